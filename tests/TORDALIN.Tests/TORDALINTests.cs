using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using TORDALIN.Models;
using TORDALIN.UC;
using Xunit;

namespace TORDALIN.Tests
{
    public class TORDALINTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture devices;

        public TORDALINTests(StandInFixture devices)
        {
            this.devices = devices;
            // Each test starts with an empty device list and no panel of an earlier test listening.
            DataContainer.DC.SetSNList(new List<SNData>());
            // The event fields are cleared through reflection; if either name stopped being a
            // private instance field, GetField would return null and the constructor would throw.
            foreach (var name in new[] { "OnSNUpdateMessage", "OnSNFinishMessage" })
                typeof(DataContainer).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DataContainer.DC, null);
        }

        /// <summary>
        /// Pumps messages every 20 ms until done is true or ms runs out; it never fails by itself,
        /// so callers assert afterwards.
        /// </summary>
        private static void PumpUntil(Func<bool> done, int ms = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// The default width of 1290 by 700 is the size the wide-panel tests use; a smaller width
        /// is passed for the narrow case.
        /// </summary>
        private static UCPanel ShowPanel(int width = 1290)
        {
            var form = new Form() { ClientSize = new System.Drawing.Size(width, 700) };
            var panel = new UCPanel() { Dock = DockStyle.Fill };
            form.Controls.Add(panel);
            form.Show();
            Application.DoEvents();
            return panel;
        }

        /// <summary>
        /// Searches every level below parent; Single throws when the name matches no control or
        /// more than one.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void GetIPDataReadsEachDeviceType()
        {
            // Each tuple is address, type and expected data length: 5 values for pm, 15 for pm3, 2
            // for ht. The SN is the upper-case type, a dash and the port, such as "HT-40123".
            foreach (var device in new[] { Tuple.Create(devices.Pm, "pm", 5), Tuple.Create(devices.Pm3, "pm3", 15), Tuple.Create(devices.Ht, "ht", 2) })
            {
                var result = CommonHelper.GetIPData(device.Item1);
                Assert.True(result.Successful, result.Message);
                Assert.Equal(device.Item1, result.Data.IPAddress);
                Assert.Equal(device.Item2.ToUpper() + "-" + device.Item1.Split(':')[1], result.Data.SN);
                Assert.Equal(device.Item3, result.Data.Data.Length);
                Assert.Equal(device.Item2, result.Data.Type);
                Assert.All(result.Data.Data, d => Assert.NotNull(d));
            }
        }

        [Fact]
        public void GetIPDataFailsForAnAddressWithNoDevice()
        {
            // Nothing listens on the Nobody port, so the call must fail with this message.
            var result = CommonHelper.GetIPData(devices.Nobody);
            Assert.False(result.Successful);
            Assert.Equal("Invalid api data.", result.Message);
        }

        [Fact]
        public void AddingByAddressShowsTheDeviceAndTheLoopRefreshesIt()
        {
            var form = new MainForm();
            form.Show();
            Application.DoEvents();
            Find<TextBox>(form, "mIPTextBox").Text = devices.Ht;
            Find<Button>(form, "mAddButton").PerformClick();
            // Single requires the add to leave exactly one device in the list.
            var sn = DataContainer.DC.SNList.Single();
            Assert.Contains("\"IPAddress\":\"" + devices.Ht + "\"", File.ReadAllText("list.json"));
            var tile = Find<UCBlock>(form, "uc0");
            Assert.Same(sn, tile.Data);
            var time = Find<Label>(tile, "mTotalTimeLabel");
            var shown = time.Text;
            // config.json sets a one-second interval; only a refresh writes the CSV.
            PumpUntil(() => File.Exists(sn.CSVPath) && time.Text != shown);
            Assert.True(File.Exists(sn.CSVPath));
            Assert.NotEqual(shown, time.Text);
            form.Close();
        }

        [Fact]
        public void RenameAndDeleteFromTheTileMenuPersistListJson()
        {
            var panel = ShowPanel();
            var sn = CommonHelper.GetIPData(devices.Pm).Data;
            DataContainer.DC.AddSNData(sn);
            DataContainer.DC.SNUpdate(sn);
            var tile = Find<UCBlock>(panel, "uc0");
            Assert.Same(sn, tile.Data);

            // The timer ticks on the UI thread, so it can fill in and accept the EditForm while
            // the menu click below is still running; it stops itself once it has found that form.
            var timer = new Timer() { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var edit = Application.OpenForms.OfType<EditForm>().FirstOrDefault();
                if (edit == null) return;
                timer.Stop();
                Find<TextBox>(edit, "mNameTextBox").Text = "Kitchen";
                ((Button)edit.AcceptButton).PerformClick();
            };
            timer.Start();
            tile.ContextMenuStrip.Items["editNameToolStripMenuItem"].PerformClick();
            Assert.Equal("Kitchen", sn.Name);
            Assert.Contains("\"Name\":\"Kitchen\"", File.ReadAllText("list.json"));

            // A CSV is written first so the clear can be checked to remove it.
            CommonHelper.SaveSNDataCSV(sn);
            Assert.True(File.Exists(sn.CSVPath));
            tile.ContextMenuStrip.Items["清空数据ToolStripMenuItem"].PerformClick();
            Assert.Null(tile.Data);
            Assert.Equal("[]", File.ReadAllText("list.json"));
            Assert.False(File.Exists(sn.CSVPath));
            panel.FindForm().Close();
        }

        [Fact]
        public void RefreshSNDataAppendsToTheCsv()
        {
            var sn = new SNData() { IPAddress = devices.Pm3 };
            Assert.True(CommonHelper.RefreshSNData(sn).Successful);
            Assert.True(CommonHelper.RefreshSNData(sn).Successful);
            var lines = File.ReadAllLines(sn.CSVPath);
            // Two refreshes give the header and two rows; each pm3 row is the time plus 15 values,
            // 16 fields.
            Assert.Equal(3, lines.Length);
            Assert.Equal(sn.CSVHeader, lines[0]);
            Assert.StartsWith("Time,Voltage A,", lines[0]);
            Assert.All(lines.Skip(1), line => Assert.Equal(16, line.Split(',').Length));

            var quiet = new SNData() { IPAddress = devices.Nobody };
            // A failed refresh must not create a CSV.
            Assert.False(CommonHelper.RefreshSNData(quiet).Successful);
            Assert.False(File.Exists(quiet.CSVPath));
        }

        [Fact]
        public void GetShowPicksTheViewByDeviceType()
        {
            // The view is picked by data length: 5 gives PMShow, 15 gives PM3Show, and 2 gives
            // HTShow.
            Assert.IsType<PMShow>(BaseShow.GetShow(new SNData() { Data = new decimal?[5] }));
            Assert.IsType<PM3Show>(BaseShow.GetShow(new SNData() { Data = new decimal?[15] }));
            Assert.IsType<HTShow>(BaseShow.GetShow(new SNData() { Data = new decimal?[] { 21.5m, 40m } }));
        }

        [Fact]
        public void PanelCountsOnlineAndOfflineDevices()
        {
            // A is current, B is 100 seconds old and C is 121 seconds old; the labels then count
            // two online and one offline, so the cutoff lies between 100 and 121 seconds.
            DataContainer.DC.SetSNList(new List<SNData>()
            {
                new SNData() { SN = "A", LastTime = DateTime.Now, Data = new decimal?[2] },
                new SNData() { SN = "B", LastTime = DateTime.Now.AddSeconds(-100), Data = new decimal?[2] },
                new SNData() { SN = "C", LastTime = DateTime.Now.AddSeconds(-121), Data = new decimal?[2] },
            });
            var panel = ShowPanel();
            panel.RefreshData(true);
            Assert.Equal("2", Find<Label>(panel, "ColorLabel2").Text);
            Assert.Equal("1", Find<Label>(panel, "ColorLabel4").Text);
            Assert.Equal("Total: 3", Find<Label>(panel, "mTotalCountLabel").Text);
            // Tiles follow list order, so the third tile, uc2, holds C.
            Assert.Equal("C", Find<UCBlock>(panel, "uc2").Data.SN);
            panel.FindForm().Close();
        }

        [Fact]
        public void NarrowPanelLoadsItsTilesAndARefreshDisposesTheOldView()
        {
            // Even at 240 pixels wide the panel still creates a twelfth tile, uc11.
            var panel = ShowPanel(240);
            var tile = Find<UCBlock>(panel, "uc11");
            var sn = new SNData() { SN = "A", LastTime = DateTime.Now, Data = new decimal?[2] };
            tile.RefreshData(sn);
            var view = Find<Panel>(tile, "mContainerPanel").Controls.OfType<BaseShow>().Single();
            // A second RefreshData on the same tile must dispose the view made by the first one.
            tile.RefreshData(sn);
            Assert.True(view.IsDisposed);
            panel.FindForm().Close();
        }
    }
}
