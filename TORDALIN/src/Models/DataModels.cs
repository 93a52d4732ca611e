/*
 * Holds the serializable records the app keeps: the refresh settings, the readings a device posts,
 * and the per-device record that the tiles display. SNData derives its kind, CSV file and header,
 * label and online state from its stored fields. The count of readings in Data decides the CSV
 * layout, and the seconds since LastTime decide the tile color.
 */
using System;
using System.Collections.Generic;
using System.IO;

using CYDAREL.Basic.Extensions;

namespace TORDALIN.Models
{
    [Serializable]
    public class ConfigData
    {
        public int RefreshTimerInterval { get; set; } //刷新时间间隔
    }

    [Serializable]
    public class APIData
    {
        public string SN { get; set; }
        public List<decimal?> Data { get; set; }
        public List<List<decimal?>> Datas { get; set; }  //三项
    }

    [Serializable]
    public class SNData
    {
        public string SN { get; set; }
        public string Name { get; set; }
        string type { get; set; }

        #region 需要过滤
        /// <summary>
        /// Derived members carry XmlIgnore and ScriptIgnore, so XML and JavaScriptSerializer output
        /// holds only the stored fields.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public string Type
        {
            get
            {
                // With no stored type, the count of readings picks one: 5 values give pm, 15 or
                // more give pm3, and anything else, including null Data or 10 values, gives ht.
                if (type.IsNullOrEmpty())
                {
                    if (Data != null && Data.Length == 5) return "pm";
                    else if (Data != null && Data.Length >= 15) return "pm3";
                    else return "ht";
                }
                return type;
            }
        }

        /// <summary>
        /// 本机保存
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public string CSVPath
        {
            get
            {
                // The file is named by SN, or by IPAddress when SN is empty; e.g. SN A1 gives
                // history\A1.csv under the working directory. Reading this property also creates
                // the history folder.
                var fileName = string.Format("{0}.csv", string.IsNullOrEmpty(SN) ? IPAddress : SN);
                var folder = Path.Combine(Environment.CurrentDirectory, "history");
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                return Path.Combine(folder, fileName);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public string CSVHeader
        {
            get
            {
                // The columns follow Type: pm has Time plus 5 values, pm3 has Time plus the same 5
                // values for each of phases A, B and C, and ht has Time, temperature and humidity.
                if (Type == "pm")
                {
                    return "Time,Voltage,Current,Power,Energy,ToGrid";
                }
                else if (Type == "pm3")
                    return "Time,Voltage A,Current A,Power A,Energy A,ToGrid A,Voltage B,Current B,Power B,Energy B,ToGrid B,Voltage C,Current C,Power C,Energy C,ToGrid C";
                else
                    return "Time,Temperature,Humidity";
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public string DisplayName
        {
            get
            {
                if (string.IsNullOrEmpty(SN)) return Name;
                else if (string.IsNullOrEmpty(Name)) return SN;
                else return string.Format("{1}[{0}]", SN, Name);
            }
        }
        #endregion

        public string IPAddress { get; set; }
        public DateTime AddTime { get; set; }
        public DateTime LastTime { get; set; }
        public Nullable<decimal>[] Data { get; set; }
        public bool Online
        {
            get
            {
                // A device is online while its last report is at most 120 seconds old. The value
                // is computed on each read, so it turns false without any new data arriving.
                return (DateTime.Now - LastTime).TotalSeconds <= 120;
            }
        }
    }
}
