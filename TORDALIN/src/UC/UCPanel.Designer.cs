namespace TORDALIN.UC
{
    partial class UCPanel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mMainPanel = new System.Windows.Forms.Panel();
            this.mTotalCountLabel = new System.Windows.Forms.Label();
            this.mcLabel2 = new System.Windows.Forms.Label();
            this.ColorLabel4 = new System.Windows.Forms.Label();
            this.ColorLabel3 = new System.Windows.Forms.Label();
            this.ColorLabel2 = new System.Windows.Forms.Label();
            this.mcLabel3 = new System.Windows.Forms.Label();
            this.mcLabel4 = new System.Windows.Forms.Label();
            this.mRefreshErrorTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // mMainPanel
            // 
            this.mMainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mMainPanel.AutoScroll = true;
            this.mMainPanel.Location = new System.Drawing.Point(0, 50);
            this.mMainPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mMainPanel.Name = "mMainPanel";
            this.mMainPanel.Size = new System.Drawing.Size(900, 600);
            this.mMainPanel.TabIndex = 0;
            // 
            // mTotalCountLabel
            // 
            this.mTotalCountLabel.AutoSize = true;
            this.mTotalCountLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mTotalCountLabel.Location = new System.Drawing.Point(183, 18);
            this.mTotalCountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mTotalCountLabel.Name = "mTotalCountLabel";
            this.mTotalCountLabel.Size = new System.Drawing.Size(35, 12);
            this.mTotalCountLabel.TabIndex = 22;
            this.mTotalCountLabel.Text = "共0个";
            // 
            // mcLabel2
            // 
            this.mcLabel2.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.mcLabel2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mcLabel2.ForeColor = System.Drawing.Color.Black;
            this.mcLabel2.Location = new System.Drawing.Point(12, 13);
            this.mcLabel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mcLabel2.Name = "mcLabel2";
            this.mcLabel2.Size = new System.Drawing.Size(46, 20);
            this.mcLabel2.TabIndex = 21;
            this.mcLabel2.Text = "Normal";
            this.mcLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ColorLabel4
            // 
            this.ColorLabel4.AutoSize = true;
            this.ColorLabel4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ColorLabel4.Location = new System.Drawing.Point(152, 18);
            this.ColorLabel4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ColorLabel4.Name = "ColorLabel4";
            this.ColorLabel4.Size = new System.Drawing.Size(11, 12);
            this.ColorLabel4.TabIndex = 20;
            this.ColorLabel4.Text = "1";
            // 
            // ColorLabel3
            // 
            this.ColorLabel3.AutoSize = true;
            this.ColorLabel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ColorLabel3.Location = new System.Drawing.Point(591, 22);
            this.ColorLabel3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ColorLabel3.Name = "ColorLabel3";
            this.ColorLabel3.Size = new System.Drawing.Size(11, 12);
            this.ColorLabel3.TabIndex = 18;
            this.ColorLabel3.Text = "1";
            this.ColorLabel3.Visible = false;
            // 
            // ColorLabel2
            // 
            this.ColorLabel2.AutoSize = true;
            this.ColorLabel2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ColorLabel2.Location = new System.Drawing.Point(69, 17);
            this.ColorLabel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ColorLabel2.Name = "ColorLabel2";
            this.ColorLabel2.Size = new System.Drawing.Size(11, 12);
            this.ColorLabel2.TabIndex = 16;
            this.ColorLabel2.Text = "1";
            // 
            // mcLabel3
            // 
            this.mcLabel3.BackColor = System.Drawing.Color.Gold;
            this.mcLabel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mcLabel3.ForeColor = System.Drawing.Color.Black;
            this.mcLabel3.Location = new System.Drawing.Point(558, 18);
            this.mcLabel3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mcLabel3.Name = "mcLabel3";
            this.mcLabel3.Size = new System.Drawing.Size(30, 20);
            this.mcLabel3.TabIndex = 24;
            this.mcLabel3.Text = "报警";
            this.mcLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mcLabel3.Visible = false;
            // 
            // mcLabel4
            // 
            this.mcLabel4.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.mcLabel4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mcLabel4.ForeColor = System.Drawing.Color.Black;
            this.mcLabel4.Location = new System.Drawing.Point(94, 14);
            this.mcLabel4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mcLabel4.Name = "mcLabel4";
            this.mcLabel4.Size = new System.Drawing.Size(53, 20);
            this.mcLabel4.TabIndex = 25;
            this.mcLabel4.Text = "Offline";
            this.mcLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mRefreshErrorTimer
            // 
            this.mRefreshErrorTimer.Enabled = true;
            this.mRefreshErrorTimer.Interval = 10000;
            this.mRefreshErrorTimer.Tick += new System.EventHandler(this.mRefreshErrorTimer_Tick);
            // 
            // UCPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.mcLabel4);
            this.Controls.Add(this.mcLabel3);
            this.Controls.Add(this.mTotalCountLabel);
            this.Controls.Add(this.mcLabel2);
            this.Controls.Add(this.ColorLabel4);
            this.Controls.Add(this.ColorLabel3);
            this.Controls.Add(this.ColorLabel2);
            this.Controls.Add(this.mMainPanel);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "UCPanel";
            this.Size = new System.Drawing.Size(900, 650);
            this.Load += new System.EventHandler(this.UCPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel mMainPanel;
        private System.Windows.Forms.Label mTotalCountLabel;
        private System.Windows.Forms.Label mcLabel2;
        private System.Windows.Forms.Label ColorLabel4;
        private System.Windows.Forms.Label ColorLabel3;
        private System.Windows.Forms.Label ColorLabel2;
        private System.Windows.Forms.Label mcLabel3;
        private System.Windows.Forms.Label mcLabel4;
        private System.Windows.Forms.Timer mRefreshErrorTimer;
    }
}
