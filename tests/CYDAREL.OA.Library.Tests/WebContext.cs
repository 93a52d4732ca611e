using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.SessionState;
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

    /// <summary>Sets HttpContext.Current to a real context with a session; with a file, as a multipart POST.</summary>
    public static class WebContext
    {
        public static HttpContext Create(string root, string fileField = null, string fileName = null, byte[] content = null)
        {
            var context = new HttpContext(new Request(root, fileField, fileName, content));
            SessionStateUtility.AddHttpSessionStateToContext(context, SysSite.NewSession());
            HttpContext.Current = context;
            return context;
        }

        class Request : HttpWorkerRequest
        {
            const string Boundary = "----xunitboundary";
            readonly string root;
            readonly byte[] body = new byte[0];

            public Request(string root, string field, string fileName, byte[] content)
            {
                this.root = root;
                if (field == null) return;
                var head = Encoding.UTF8.GetBytes(string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: application/octet-stream\r\n\r\n", Boundary, field, fileName));
                var tail = Encoding.UTF8.GetBytes(string.Format("\r\n--{0}--\r\n", Boundary));
                body = new byte[head.Length + content.Length + tail.Length];
                head.CopyTo(body, 0); content.CopyTo(body, head.Length); tail.CopyTo(body, head.Length + content.Length);
            }

            public override string MapPath(string virtualPath) { return Path.Combine(root, virtualPath.TrimStart('/')); }
            public override string GetUriPath() { return "/upload"; }
            public override string GetQueryString() { return ""; }
            public override string GetRawUrl() { return "/upload"; }
            public override string GetHttpVerbName() { return body.Length > 0 ? "POST" : "GET"; }
            public override string GetHttpVersion() { return "HTTP/1.1"; }
            public override string GetRemoteAddress() { return "127.0.0.1"; }
            public override int GetRemotePort() { return 0; }
            public override string GetLocalAddress() { return "127.0.0.1"; }
            public override int GetLocalPort() { return 80; }
            public override string GetAppPath() { return "/"; }
            public override string GetAppPathTranslated() { return root; }
            public override string GetFilePath() { return "/upload"; }
            public override string GetFilePathTranslated() { return Path.Combine(root, "upload"); }
            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderContentType && body.Length > 0) return "multipart/form-data; boundary=" + Boundary;
                if (index == HeaderContentLength) return body.Length.ToString();
                if (index == HeaderHost) return "localhost";
                return null;
            }
            public override byte[] GetPreloadedEntityBody() { return body; }
            public override int GetPreloadedEntityBodyLength() { return body.Length; }
            public override int GetTotalEntityBodyLength() { return body.Length; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override int ReadEntityBody(byte[] buffer, int size) { return 0; }
            public override void SendStatus(int statusCode, string statusDescription) { }
            public override void SendKnownResponseHeader(int index, string value) { }
            public override void SendUnknownResponseHeader(string name, string value) { }
            public override void SendResponseFromMemory(byte[] data, int length) { }
            public override void SendResponseFromFile(string filename, long offset, long length) { }
            public override void SendResponseFromFile(IntPtr handle, long offset, long length) { }
            public override void FlushResponse(bool finalFlush) { }
            public override void EndOfRequest() { }
        }
    }
}
