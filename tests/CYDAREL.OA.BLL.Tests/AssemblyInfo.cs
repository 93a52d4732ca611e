using Xunit;

// The mail tests set the application's HttpContext.Current and paths, which the other tests must not see.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
