/*
 * Holds the single shared list of monitored devices, persists it as JSON to list.json in the
 * working directory, and carries events that let other code react to per-device changes. The
 * instance is reached only through DC, since the constructor is private. AddSNData and
 * RemoveSNData save the whole list right after each change, while SetSNList and Load replace it
 * without saving.
 */
using TORDALIN;
using TORDALIN.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TORDALIN
{
    public class DataContainer
    {
        private static DataContainer _DC = new DataContainer();
        public static DataContainer DC
        {
            get { return _DC; }
        }

        private List<SNData> _SNList = new List<SNData>();

        /// <summary>
        /// Returns the live list, so changes made directly through it are persisted only by a later
        /// Save.
        /// </summary>
        public List<SNData> SNList
        {
            get { return _SNList; }
        }

        public void SetSNList(List<SNData> list)
        {
            _SNList = list;
        }

        public void AddSNData(SNData data)
        {
            _SNList.Add(data);
            Save();
        }

        public void RemoveSNData(SNData data)
        {
            _SNList.Remove(data);
            Save();

            // The device's CSV history is deleted after the shortened list has been saved.
            if (File.Exists(data.CSVPath)) File.Delete(data.CSVPath);
        }

        private string ListPath = Path.Combine(Environment.CurrentDirectory, "list.json");

        /// <summary>
        /// Each handler receives the container plus either the device record or a serial string.
        /// </summary>
        public delegate void SNUpdateMessage(DataContainer dc, SNData snData);
        public event SNUpdateMessage OnSNUpdateMessage;

        public delegate void SNResetMessage(DataContainer dc, string sn);
        public event SNResetMessage OnSNResetMessage;

        public delegate void SNFinishMessage(DataContainer dc, SNData snData);
        public event SNFinishMessage OnSNFinishMessage;

        public delegate void SNRestoreMessage(DataContainer dc, string sn);
        public event SNRestoreMessage OnSNRestoreMessage;

        /// <summary>
        /// Tells the panel that a device was added or refreshed, so its tile is redrawn.
        /// </summary>
        public void SNUpdate(SNData data)
        {
            if (OnSNUpdateMessage != null) OnSNUpdateMessage(this, data);
        }
        /// <summary>
        /// Overwrites the file with the full list. A failure shows a message box and is logged.
        /// </summary>
        public void Save()
        {
            try
            {
                var js = new System.Web.Script.Serialization.JavaScriptSerializer();
                string data = js.Serialize(_SNList);
                File.WriteAllText(ListPath, data);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Save config json failed.");
                CommonHelper.WriteLog(ex);
            }
        }

        public void Load()
        {
            try
            {
                var js = new System.Web.Script.Serialization.JavaScriptSerializer();
                string data = File.ReadAllText(ListPath);
                // Replaces the whole list. If reading or parsing fails, the current list is kept
                // as it was.
                _SNList = js.Deserialize<List<SNData>>(data);
            }
            catch (Exception ex)
            {
                CommonHelper.WriteLog(ex);
            }
        }

        private DataContainer()
        {

        }
    }
}
