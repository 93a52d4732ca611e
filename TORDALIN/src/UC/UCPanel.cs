/*
 * Lays out a fixed grid of 12 device tiles and keeps them in step with DataContainer.DC. Load
 * builds the tiles, sets the legend, then subscribes to the container's update and finish events.
 * Each event finds the tile for its SN, or a free tile, and redraws it on the UI thread.
 * RefreshData(true) reassigns the tiles in SNList order, and every call recounts the online,
 * offline and total labels. A 10-second timer redraws each known device, so online colors follow
 * the 120-second rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TORDALIN.Models;

namespace TORDALIN.UC
{
    public partial class UCPanel : UserControl
    {
        public UCPanel()
        {
            InitializeComponent();
        }

        public DataContainer DC = DataContainer.DC;
        private List<UCBlock> Blocks = new List<UCBlock>();

        private void UCPanel_Load(object sender, EventArgs e)
        {
            // The tiles must exist before the events are subscribed, because the handlers look
            // them up in Blocks.
            LoadBlocks();
            LoadColor();
            DC.OnSNUpdateMessage += new DataContainer.SNUpdateMessage(DC_OnSNUpdateMessage);
            DC.OnSNFinishMessage += new DataContainer.SNFinishMessage(DC_OnSNFinishMessage);
        }

        void DC_OnSNFinishMessage(DataContainer dc, SNData snData)
        {
            var block = GetTheBlock(snData.SN);
            if (block != null)
            {
                // Invoke runs the change on the control's UI thread, whichever thread raised the
                // event, and waits for it to finish.
                this.Invoke(new EventHandler((sender2, e2) =>
                {
                    block.RefreshData(null);
                    RefreshData();
                }));
            }
        }

        void DC_OnSNUpdateMessage(DataContainer dc, SNData snData)
        {
            var block = GetTheBlock(snData.SN);
            if (block != null)
            {
                this.Invoke(new EventHandler((sender2, e2) =>
                {
                    block.RefreshData(snData);
                    RefreshData();
                }));
            }
        }

        private UCBlock GetTheBlock(string sn)
        {
            // A tile already showing this SN comes first; otherwise the first empty tile is used,
            // so a new device takes the lowest free slot. When all 12 tiles are busy, this returns
            // null and the device is not shown.
            var ucb = Blocks.FirstOrDefault(o => o.Data != null && o.Data.SN == sn);
            if (ucb != null)
                return ucb;
            return Blocks.FirstOrDefault(o => o.Data == null);
        }

        /// <summary>
        /// 其它组件的颜色Label
        /// </summary>
        void LoadColor()
        {
            mcLabel2.BackColor = CommonHelper.Colors[2];//正常
            mcLabel3.BackColor = CommonHelper.Colors[3];//报警
            mcLabel4.BackColor = CommonHelper.Colors[0];//离线
            ColorLabel2.Text = "0";
            ColorLabel3.Text = "0";
            ColorLabel4.Text = "0";
        }

        void LoadBlocks()
        {
            var max = 12;
            int height = 200;
            int width = 250;
            // Tiles are 250 by 200 and 12 in all; e.g. a width of 1270 gives 5 per row and 3 rows,
            // the last holding 2; a panel narrower than one tile still gets 1 per row.
            int widthCount = Math.Max(1, (this.Width - 20) / width);
            int heightCount = max / widthCount;
            if (max % widthCount != 0) heightCount++;

            bool IsEnd = false;
            for (int j = 0; j < heightCount; j++)
            {
                for (int p = 0; p < widthCount; p++)
                {
                    // i is the tile index in row-major order. Reaching 12 ends both loops, which
                    // leaves the last row short.
                    var i = j * widthCount + p;
                    if (i >= max)
                    {
                        IsEnd = true;
                        break;
                    }
                    var uc = new UCBlock();
                    uc.Panel = this;
                    mMainPanel.Controls.Add(uc);
                    uc.Top = height * j;
                    uc.Left = width * p;
                    uc.Name = "uc" + i.ToString();
                    Blocks.Add(uc);
                }
                if (IsEnd) return;
            }
        }

        /// <summary>
        /// 清空面板所有的数据
        /// </summary>
        public void ClearData()
        {
            foreach (var item in Blocks)
            {
                item.RefreshData(null);
            }
        }

        DateTime LastRefreshTime = DateTime.Now.AddYears(-1);
        public void RefreshData(bool reload = false)
        {
            if (reload)
            {
                int i = 0;
                // Tile i shows SNList[i]. The loop stops when either the list or the tiles run
                // out, so devices past the 12th are not drawn.
                for (i = 0; i < DC.SNList.Count && i < Blocks.Count; i++)
                {
                    Blocks[i].RefreshData(DC.SNList[i]);
                }
                //清任务显示的数据
                for (int j = i; j < Blocks.Count; j++)
                {
                    // Tiles past the end of the list are blanked; tiles that are already empty are
                    // skipped.
                    if (Blocks[j].Data != null) Blocks[j].RefreshData(null);
                }
            }

            ColorLabel2.Text = DC.SNList.Count(o => o.Online).ToString();
            ColorLabel4.Text = DC.SNList.Count(o => !o.Online).ToString();
            mTotalCountLabel.Text = string.Format("Total: {0}", DC.SNList.Count);
        }

        private void mRefreshErrorTimer_Tick(object sender, EventArgs e)
        {
            // Iterates a copy of SNList and redraws each device, so Online, which depends on the
            // current time, updates the tile color without a new report.
            foreach (var sn in DataContainer.DC.SNList.ToList())
            {
                var block = GetTheBlock(sn.SN);
                //再显示
                if (block != null) block.RefreshData(sn);
            }
        }
    }
}
