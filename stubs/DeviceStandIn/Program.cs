// Stands in for the power meters (pm, three-phase pm3) and temperature/humidity sensors (ht) that
// TORDALIN polls: each device answers GET /monitorjson with basic auth admin/admin on 127.0.0.1.
// Usage: DeviceStandIn TYPE:PORT [TYPE:PORT ...]   e.g. DeviceStandIn pm:8091 pm3:8092 ht:8093
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    class Program
    {
        static readonly DateTime Start = DateTime.Now;
        const string Credentials = "Basic YWRtaW46YWRtaW4="; // admin:admin

        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: DeviceStandIn TYPE:PORT [TYPE:PORT ...]  (TYPE = pm, pm3 or ht)");
                return 2;
            }
            foreach (var arg in args)
            {
                var parts = arg.Split(':');
                var listener = new HttpListener();
                listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", parts[1]));
                listener.Start();
                string type = parts[0], sn = type.ToUpperInvariant() + "-" + parts[1];
                new Thread(() => Serve(listener, type, sn)) { IsBackground = true }.Start();
                Console.WriteLine("{0} {1} on http://127.0.0.1:{2}/monitorjson", type, sn, parts[1]);
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static void Serve(HttpListener listener, string type, string sn)
        {
            while (true)
            {
                var ctx = listener.GetContext();
                string body = "";
                if (ctx.Request.Headers["Authorization"] != Credentials)
                {
                    ctx.Response.StatusCode = 401;
                    ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"device\"");
                }
                else if (ctx.Request.Url.AbsolutePath != "/monitorjson")
                    ctx.Response.StatusCode = 404;
                else
                {
                    body = Reading(type, sn);
                    ctx.Response.ContentType = "application/json";
                }
                var bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        // Readings follow the clock: mains voltage and load swing slowly, energy adds up power over
        // the time since start, a tenth of it goes to the grid.
        static decimal[] Meter(double t, double phase)
        {
            double v = 230 + 4 * Math.Sin(t / 30 + phase);
            double a = 5 + 2 * Math.Sin(t / 45 + phase);
            double w = v * a;
            double kwh = 1150 * t / 3600000;
            return new[] { v, a, w, kwh, kwh / 10 }.Select(d => Math.Round((decimal)d, 3)).ToArray();
        }

        static string Reading(string type, string sn)
        {
            double t = (DateTime.Now - Start).TotalSeconds;
            string values;
            if (type == "pm")
                values = "\"data\":" + Json(Meter(t, 0));
            else if (type == "pm3")
                values = "\"datas\":[" + string.Join(",", new[] { 0, 2.094, 4.189 }.Select(p => Json(Meter(t, p)))) + "]";
            else
                values = "\"data\":" + Json(new[] { 22 + 3 * Math.Sin(t / 60), 50 + 10 * Math.Cos(t / 90) }
                    .Select(d => Math.Round((decimal)d, 2)).ToArray());
            return "{\"SN\":\"" + sn + "\"," + values + "}";
        }

        static string Json(decimal[] values)
        {
            return "[" + string.Join(",", values.Select(d => d.ToString(CultureInfo.InvariantCulture))) + "]";
        }
    }
}
