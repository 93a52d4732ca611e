/*
 * Polls a device over HTTP for its serial number and readings, turns the reply into an SNData
 * record, and appends each successful refresh as a row to that device's CSV file. RefreshSNData is
 * the entry point: it calls GetIPData, copies the fresh values onto the caller's record, then
 * calls SaveSNDataCSV. Failures along this path are written to a log file through WriteLog rather
 * than thrown. Settings come from the app config (Server) and from a JSON file that is loaded
 * lazily into a cached ConfigData, which SaveConfig writes back.
 */
using CYDAREL.Basic;
using TORDALIN.Models;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TORDALIN
{
    public class CommonHelper
    {
        public static System.Drawing.Color[] Colors = new System.Drawing.Color[] 
        {
            System.Drawing.Color.LightGray,
            System.Drawing.Color.DeepSkyBlue,
            System.Drawing.Color.FromArgb(216,252,198),
            System.Drawing.Color.Gold,
            System.Drawing.Color.Tomato,
        };
        /// <summary>
        /// Read once from the application settings when the class is first used; it is null if the
        /// key is absent.
        /// </summary>
        public static string Server = System.Configuration.ConfigurationManager.AppSettings["Server"];
        public static void WriteLog(Exception ex)
        {
            // Message, source and stack trace go into one tab-separated log entry.
            WriteLog(string.Format("{0}\t{1}\t\t{2}", ex.Message, ex.Source, ex.StackTrace));
        }

        public static Result<SNData> GetIPData(string ip)
        {
            Result<SNData> result = new Result<SNData>();
            RestClient restClient = new RestClient("http://" + ip);
            restClient.Authenticator = new HttpBasicAuthenticator("admin", "admin");
            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                RestRequest request = new RestRequest("monitorjson", Method.GET);
                // Caps the wait for the device reply at one second.
                request.Timeout = 1000;
                IRestResponse response = restClient.Execute(request);
                string content = response.Content;

                // Every lowercase "data" in the body, in keys and values alike, becomes "Data"
                // before deserializing, so keys such as "data" and "datas" bind to the Data and
                // Datas properties.
                APIData apidata = jsSerializer.Deserialize<APIData>(content.Replace("data", "Data"));

                if (apidata == null)
                    return result.Return("Invalid api data.");

                result.Data = new SNData()
                {
                    SN = apidata.SN,
                    AddTime = DateTime.Now,
                    IPAddress = ip,
                    LastTime = DateTime.Now
                };

                // A non-empty flat Data list takes priority; the grouped Datas form is used only
                // when exactly three groups are present. If neither matches, Data stays null but
                // the call still succeeds.
                if (apidata.Data != null && apidata.Data.Count > 0)
                {
                    result.Data.Data = apidata.Data.ToArray();
                }
                else if (apidata.Datas != null && apidata.Datas.Count == 3)
                {
                    List<decimal?> list = new List<decimal?>();
                   
                    for (int i = 0; i < 3; i++)
                    {
                        var group = apidata.Datas[i];
                        if (group == null)
                        {
                            // A missing group becomes five nulls. When the other groups hold five
                            // values each, later values keep their positions: groups [a1..a5],
                            // null, [c1..c5] flatten to 15 values with positions 5 to 9 null.
                            group = new List<decimal?>() { null, null, null, null, null };
                        }

                        list.AddRange(group);
                    }

                    result.Data.Data = list.ToArray();
                }

                result.Successful = true;
                return result;
            }
            catch (Exception ex)
            {
                // Any exception while fetching or parsing the reply is logged and reported as no
                // data.
                WriteLog(ex);
                return result.Return("The IP address has no data.");
            }
        }
        public static Result RefreshSNData(SNData sn)
        {
            Result result = new Result();
            Result<SNData> ipData = GetIPData(sn.IPAddress);
            if (ipData.Successful)
            {
                // Only SN, LastTime and Data are copied, so the stored record keeps its own
                // AddTime and IPAddress.
                sn.SN = ipData.Data.SN;
                sn.LastTime = ipData.Data.LastTime;
                sn.Data = ipData.Data.Data;
                result.Successful = true;
                SaveSNDataCSV(sn);
            }
            else
            {
                // On failure the record is left unchanged and no CSV row is written.
                return result.Return(ipData.Message, false);
            }
            return result;
        }
        public static void SaveSNDataCSV(SNData sn)
        {
            try
            {
                // Nothing is written when the device reported no values.
                if (sn.Data == null) return;

                if (!System.IO.File.Exists(sn.CSVPath))
                {
                    // The header is written only when the file is first created, so later calls
                    // just append rows.
                    System.IO.File.AppendAllText(sn.CSVPath, sn.CSVHeader + "\r\n");
                }

                string line = sn.LastTime.ToString();
                foreach (var item in sn.Data)
                {
                    // Null readings are written as 0. For LastTime T and Data [1.5, null, 2] the
                    // row is "T,1.5,0,2".
                    line = string.Format("{0},{1}", line, item ?? 0);
                }

                System.IO.File.AppendAllText(sn.CSVPath, line + "\r\n");
            }
            catch (Exception ex)
            {
                // Errors are logged, not thrown, so a failed write does not fail the refresh.
                WriteLog(ex);
            }
        }

        public static void WriteLog(string message)
        {
            try
            {
                string file = Path.Combine(Environment.CurrentDirectory, "log.txt");
                // Each entry is prefixed with the current local time and appended to a file in the
                // working directory.
                System.IO.File.AppendAllText(file, DateTime.Now + ":\t\t" + message + "\r\n");
            }
            catch { }
        }

        private static string ConfigPath = Path.Combine(Environment.CurrentDirectory, "config.json");
        private static ConfigData _Config = null;
        public static ConfigData Config
        {
            get
            {
                // The file is read only on first access. After that the cached instance is
                // returned, and later file edits are not seen.
                if (_Config == null)
                {
                    try
                    {
                        var js = new System.Web.Script.Serialization.JavaScriptSerializer();
                        string data = File.ReadAllText(ConfigPath);
                        _Config = js.Deserialize<ConfigData>(data);
                    }
                    catch (Exception ex)
                    {
                        WriteLog(ex);
                    }
                }

                if (_Config == null)
                {
                    // A missing or unreadable file falls back to defaults with a 60 refresh
                    // interval.
                    _Config = new ConfigData() { RefreshTimerInterval = 60 };
                }

                return _Config;
            }
        }

        /// <summary>
        /// config保存
        /// </summary>
        public static void SaveConfig()
        {
            try
            {
                var js = new System.Web.Script.Serialization.JavaScriptSerializer();
                // Serializes the cached instance, so changes made through Config are what get
                // persisted.
                string data = js.Serialize(_Config);
                File.WriteAllText(ConfigPath, data);
            }
            catch (Exception ex)
            {
                WriteLog(ex);
            }
        }
    }
}
