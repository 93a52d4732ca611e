using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using TORDALIN.UC;

namespace TORDALIN
{
    /// <summary>
    /// The device tiles with a bar above them to add a device by address (ip or ip:port).
    /// </summary>
    public class MainForm : Form
    {
        private UCPanel mUCPanel;
        private TextBox mIPTextBox;

        public MainForm()
        {
            InitializeComponent();
        }

        void MainForm_Shown(object sender, EventArgs e)
        {
            // Tiles exist only once UCPanel has loaded, so the saved devices are shown here.
            mUCPanel.RefreshData(true);
            new Thread(RefreshLoop) { IsBackground = true }.Start();
        }

        private void mAddButton_Click(object sender, EventArgs e)
        {
            var result = CommonHelper.GetIPData(mIPTextBox.Text.Trim());
            if (!result.Successful)
            {
                MessageBox.Show(result.Message);
                return;
            }
            DataContainer.DC.AddSNData(result.Data);
            // The panel puts a new device on the first free tile.
            DataContainer.DC.SNUpdate(result.Data);
            mIPTextBox.Text = "";
        }

        /// <summary>
        /// Runs off the UI thread until the window is closed: every RefreshTimerInterval seconds
        /// each device is read again and its tile redrawn through DataContainer's update event.
        /// </summary>
        void RefreshLoop()
        {
            while (true)
            {
                Thread.Sleep(CommonHelper.Config.RefreshTimerInterval * 1000);
                if (IsDisposed) return;
                foreach (var sn in DataContainer.DC.SNList.ToList())
                {
                    try
                    {
                        CommonHelper.RefreshSNData(sn);
                        DataContainer.DC.SNUpdate(sn);
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.WriteLog(ex);
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            var bar = new Panel() { Dock = DockStyle.Top, Height = 36 };
            var label = new Label() { AutoSize = true, Location = new Point(12, 11), Text = "Address:" };
            this.mIPTextBox = new TextBox() { Location = new Point(70, 7), Name = "mIPTextBox", Size = new Size(180, 21) };
            var addButton = new Button() { Location = new Point(258, 5), Name = "mAddButton", Size = new Size(90, 25), Text = "Add device" };
            addButton.Click += new EventHandler(this.mAddButton_Click);
            bar.Controls.AddRange(new Control[] { label, this.mIPTextBox, addButton });
            this.mUCPanel = new UCPanel() { Dock = DockStyle.Fill, Name = "mUCPanel" };
            this.AcceptButton = addButton;
            // 1290 wide gives UCPanel five tiles a row, the 12 tiles in three rows.
            this.ClientSize = new Size(1290, 700);
            this.Controls.Add(this.mUCPanel);
            this.Controls.Add(bar);
            this.Text = "TORDALIN";
            this.Shown += new EventHandler(this.MainForm_Shown);
        }
    }
}
