/*
 * Shows one device as a tile. The tile stays blank in the offline color until it gets an SNData;
 * then it shows a data view, a background colored by online state, the name, the IP and the last
 * report time. UCPanel feeds it through RefreshData. The context menu lets the user open the
 * device's CSV, rename the device or delete it from DataContainer.DC.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using CYDAREL.Basic;
using CYDAREL.Basic.Extensions;
using TORDALIN.Models;

namespace TORDALIN.UC
{
    public partial class UCBlock : UserControl
    {
        /// <summary>
        /// The current data view inside mContainerPanel; SetData rebuilds it on every refresh.
        /// </summary>
        BaseShow BS;
        public UCBlock()
        {
            InitializeComponent();
            this.Load += UCBlock_Load;
        }

        void UCBlock_Load(object sender, EventArgs e)
        {
            // SetNull runs on Load, so it clears any data that was set before the control was
            // first created.
            this.SetNull();
        }

        public UCPanel Panel { get; set; }
        /// <summary>
        /// 设备数据
        /// </summary>
        public SNData Data { get; set; }

        /// <summary>
        /// 设置为空值,未安装显示的内容
        /// </summary>
        void SetNull()
        {
            Data = null;
            mSNLabel.Text = "";
            mTotalTimeLabel.Text = "";
            label6.Visible = false;
            // The menu is disabled here so that its handlers, which all use Data, cannot run on an
            // empty tile.
            contextMenuStrip1.Enabled = false;
            mBlockPanel.BackColor = CommonHelper.Colors[0];
            mContainerPanel.Visible = false;
        }

        /// <summary>
        /// 填充数据
        /// </summary>
        /// <param name="data"></param>
        void SetData(SNData data)
        {
            mContainerPanel.Visible = true;
            // Drop and dispose the previous view first, or each refresh would stack another one
            // inside the container or keep its handles.
            if (mContainerPanel.Controls.IndexOf(BS) > -1) mContainerPanel.Controls.Remove(BS);
            BS?.Dispose();
            BS = BaseShow.GetShow(data);
            BS.Width = mContainerPanel.Width - 2;
            BS.Height = mContainerPanel.Height - 2;
            BS.Location = new Point(1, 1);
            mContainerPanel.Controls.Add(BS);
            Data = data;
            contextMenuStrip1.Enabled = true;
            // Uses the same color indexes as the legend in UCPanel.LoadColor: 2 when online, 0
            // when offline or empty.
            mBlockPanel.BackColor = CommonHelper.Colors[data.Online ? 2 : 0];
            mSNLabel.Text = Data.DisplayName;
            // tooltip
            toolTip1.SetToolTip(mSNLabel, data.DisplayName);
            label6.Text = Data.IPAddress;
            label6.Visible = true;
            mTotalTimeLabel.Text = Data.LastTime.ToDateTimeString();
        }

        public void SetSelected(bool sel)
        {
            mSelectedCheckBox.Visible = sel;
        }

        public void RefreshData(SNData data)
        {
            Data = data;
            if (Data != null)
            {
                SetData(Data);
            }
            else
            {
                SetNull();
            }
        }

        private void 清空数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes the device from the container, blanks this tile, then has the panel recount
            // its legend. Without reload, the other tiles keep their devices.
            DataContainer.DC.RemoveSNData(Data);
            RefreshData(null);
            Panel.RefreshData();
        }

        private void editNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using var frm = new EditForm();
            frm.setData(Data);
            // Only an OK saves the container and redraws the tile, so the new display name reaches
            // the label and the tooltip.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DataContainer.DC.Save();
                this.RefreshData(Data);
            }
        }

        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the CSV with the program the system associates with .csv files. Reading
            // CSVPath also creates the history folder.
            Process.Start(Data.CSVPath);
        }

        private void mContainerPanel_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, mContainerPanel.ClientRectangle, Color.FromArgb(0xBF, 0xE7, 0xBA), ButtonBorderStyle.Solid);
        }
    }
}
