// all tests share one hosted site, its session and the BLL's one ObjectContext
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
