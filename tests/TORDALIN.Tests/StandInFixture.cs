using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace TORDALIN.Tests
{
    /// <summary>
    /// Starts the device stand-in with a pm, a pm3 and an ht device on free 127.0.0.1 ports, and
    /// makes a fresh working folder the current directory (list.json, config.json, history/).
    /// </summary>
    public class StandInFixture : IDisposable
    {
        public readonly string Pm, Pm3, Ht, Nobody;
        private readonly Process process;
        private readonly string dir;

        public StandInFixture()
        {
            dir = Path.Combine(Path.GetTempPath(), "tordalin-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            File.WriteAllText("config.json", "{\"RefreshTimerInterval\":1}");
            Pm = "127.0.0.1:" + FreePort();
            Pm3 = "127.0.0.1:" + FreePort();
            Ht = "127.0.0.1:" + FreePort();
            Nobody = "127.0.0.1:" + FreePort();
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe");
            process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" pm:{1} pm3:{2} ht:{3}", exe,
                Pm.Split(':')[1], Pm3.Split(':')[1], Ht.Split(':')[1])) { UseShellExecute = false, RedirectStandardOutput = true });
            // The stand-in prints one line per device once it listens.
            for (int i = 0; i < 3; i++) process.StandardOutput.ReadLine();
            // A device's first answer waits on the stand-in's JIT, past GetIPData's one-second timeout.
            foreach (var address in new[] { Pm, Pm3, Ht })
            {
                using (var client = new WebClient())
                {
                    client.Credentials = new NetworkCredential("admin", "admin");
                    client.DownloadString("http://" + address + "/monitorjson");
                }
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            Directory.Delete(dir, true);
        }
    }
}
