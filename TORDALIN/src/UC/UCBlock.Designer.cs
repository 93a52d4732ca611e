namespace TORDALIN.UC
{
    partial class UCBlock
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
            this.mBlockPanel = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.mSelectedCheckBox = new System.Windows.Forms.CheckBox();
            this.mTotalTimeLabel = new System.Windows.Forms.Label();
            this.mSNLabel = new System.Windows.Forms.Label();
            this.mContainerPanel = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清空数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.mBlockPanel.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mBlockPanel
            // 
            this.mBlockPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mBlockPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mBlockPanel.Controls.Add(this.label6);
            this.mBlockPanel.Controls.Add(this.mSelectedCheckBox);
            this.mBlockPanel.Controls.Add(this.mTotalTimeLabel);
            this.mBlockPanel.Controls.Add(this.mSNLabel);
            this.mBlockPanel.Controls.Add(this.mContainerPanel);
            this.mBlockPanel.Location = new System.Drawing.Point(2, 2);
            this.mBlockPanel.Margin = new System.Windows.Forms.Padding(2);
            this.mBlockPanel.Name = "mBlockPanel";
            this.mBlockPanel.Size = new System.Drawing.Size(246, 196);
            this.mBlockPanel.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(75, 153);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 14);
            this.label6.TabIndex = 9;
            this.label6.Text = "192.168.1.31";
            this.label6.Visible = false;
            // 
            // mSelectedCheckBox
            // 
            this.mSelectedCheckBox.AutoSize = true;
            this.mSelectedCheckBox.Location = new System.Drawing.Point(2, 98);
            this.mSelectedCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.mSelectedCheckBox.Name = "mSelectedCheckBox";
            this.mSelectedCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mSelectedCheckBox.TabIndex = 1;
            this.mSelectedCheckBox.UseVisualStyleBackColor = true;
            this.mSelectedCheckBox.Visible = false;
            // 
            // mTotalTimeLabel
            // 
            this.mTotalTimeLabel.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mTotalTimeLabel.Location = new System.Drawing.Point(52, 167);
            this.mTotalTimeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mTotalTimeLabel.Name = "mTotalTimeLabel";
            this.mTotalTimeLabel.Size = new System.Drawing.Size(140, 26);
            this.mTotalTimeLabel.TabIndex = 0;
            this.mTotalTimeLabel.Text = "等待接入";
            this.mTotalTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mSNLabel
            // 
            this.mSNLabel.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mSNLabel.Location = new System.Drawing.Point(44, 6);
            this.mSNLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mSNLabel.Name = "mSNLabel";
            this.mSNLabel.Size = new System.Drawing.Size(150, 18);
            this.mSNLabel.TabIndex = 0;
            this.mSNLabel.Text = "XSSE23SX";
            this.mSNLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mContainerPanel
            // 
            this.mContainerPanel.Location = new System.Drawing.Point(3, 27);
            this.mContainerPanel.Name = "mContainerPanel";
            this.mContainerPanel.Size = new System.Drawing.Size(238, 117);
            this.mContainerPanel.TabIndex = 15;
            this.mContainerPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.mContainerPanel_Paint);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem,
            this.editNameToolStripMenuItem,
            this.清空数据ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(190, 70);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.viewToolStripMenuItem.Text = "View historical data";
            this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // editNameToolStripMenuItem
            // 
            this.editNameToolStripMenuItem.Name = "editNameToolStripMenuItem";
            this.editNameToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.editNameToolStripMenuItem.Text = "Edit Name";
            this.editNameToolStripMenuItem.Click += new System.EventHandler(this.editNameToolStripMenuItem_Click);
            // 
            // 清空数据ToolStripMenuItem
            // 
            this.清空数据ToolStripMenuItem.Name = "清空数据ToolStripMenuItem";
            this.清空数据ToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.清空数据ToolStripMenuItem.Text = "Delete";
            this.清空数据ToolStripMenuItem.Click += new System.EventHandler(this.清空数据ToolStripMenuItem_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // UCBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            // No scaling by the system font: UCPanel.LoadBlocks places the tiles 250 x 200 apart.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.mBlockPanel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UCBlock";
            this.Size = new System.Drawing.Size(250, 200);
            this.mBlockPanel.ResumeLayout(false);
            this.mBlockPanel.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mBlockPanel;
        private System.Windows.Forms.Label mSNLabel;
        private System.Windows.Forms.CheckBox mSelectedCheckBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Label mTotalTimeLabel;
        private System.Windows.Forms.ToolStripMenuItem 清空数据ToolStripMenuItem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStripMenuItem editNameToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.Panel mContainerPanel;
    }
}
