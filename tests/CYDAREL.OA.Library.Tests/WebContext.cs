using System;
using System.IO;
using System.Web;
using System.Xml.Linq;
using CYDAREL.OA.Sys.Tests;

namespace CYDAREL.OA.Library.Tests
{
    /// <summary>
    /// Once System.Web's HttpRuntime is touched, Mono reads config as a web site's; so the tests run in an ASP.NET
    /// application domain (SysSite) over a folder whose Web.config is this test config plus the given sections.
    /// </summary>
    public static class Host
    {
        /// <summary>Runs the static method LibraryJobTests.{name} in a new site domain, then unloads it; its failure fails the caller.</summary>
        public static void Run(string name, string sectionDeclarations = null, string sections = null)
        {
            var dir = Path.Combine(Path.GetTempPath(), "library-tests-site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "bin"));
            foreach (var dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                File.Copy(dll, Path.Combine(dir, "bin", Path.GetFileName(dll)));
            var config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            if (sectionDeclarations != null)
                config.Root.AddFirst(XElement.Parse("<configSections>" + sectionDeclarations + "</configSections>"));
            config.Root.Add(XElement.Parse("<x>" + sections + "</x>").Elements());
            config.Save(Path.Combine(dir, "Web.config"));

            var host = SysSite.Create(dir);
            try { SysSite.InSite(typeof(LibraryJobTests), name, host); }
            finally { AppDomain.Unload(host.Domain); Directory.Delete(dir, true); }
        }
    }

    /// <summary>Sets HttpContext.Current to a real request in the site's folder with a new session; with a form, as its POST.</summary>
    public static class WebContext
    {
        public static HttpContext Create(string form = null)
        {
            return SysSite.Context("upload", "", TextWriter.Null, form, null, SysSite.NewSession());
        }
    }
}
