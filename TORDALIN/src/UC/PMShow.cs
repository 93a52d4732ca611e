/*
 * Shows up to five readings from an SNData array as voltage, current, power and two energy values,
 * each formatted with ToDecimalString(2) plus a unit. The constructor runs InitializeComponent to
 * build the panel and labels, which SetData needs before it can write to them. SetData then hands
 * the same data to the base class.
 */
using CYDAREL.Basic.Extensions;
using TORDALIN.Models;
using System.ComponentModel;
using System.Drawing;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace TORDALIN.UC
{
	public class PMShow : BaseShow
	{
		private IContainer components;

		private Panel mPMPanel;

		private Label label9;

		private Label label11;

		private Label mPMLabel0;

		private Label label10;

		private Label mPMLabel1;

		private Label mPMLabel2;

		private Label label8;

		private Label mPMLabel3;

		private Label label7;

		private Label mPMLabel4;

		public PMShow()
		{
			this.InitializeComponent();
		}

		public override void SetData(SNData data)
		{
			if (data.Data != null)
			{
				// A label is set only when its index exists. With three values, labels 0 to 2
				// update and labels 3 and 4 keep their previous text.
				if (data.Data.Length > 0)
				{
					this.mPMLabel0.Text = data.Data[0].ToDecimalString(2) + "V";
				}
				if (data.Data.Length > 1)
				{
					this.mPMLabel1.Text = data.Data[1].ToDecimalString(2) + "A";
				}
				if (data.Data.Length > 2)
				{
					this.mPMLabel2.Text = data.Data[2].ToDecimalString(2) + "W";
				}
				if (data.Data.Length > 3)
				{
					this.mPMLabel3.Text = data.Data[3].ToDecimalString(2) + "kWh";
				}
				if (data.Data.Length > 4)
				{
					this.mPMLabel4.Text = data.Data[4].ToDecimalString(2) + "kWh";
				}
			}
			else
			{
				// A null array clears all five value labels. An empty array changes none of them.
				this.mPMLabel0.Text = "";
				this.mPMLabel1.Text = "";
				this.mPMLabel2.Text = "";
				this.mPMLabel3.Text = "";
				this.mPMLabel4.Text = "";
			}
			// This runs on both paths, after the labels have been updated.
			base.SetData(data);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.mPMPanel = new Panel();
			this.label9 = new Label();
			this.label11 = new Label();
			this.mPMLabel0 = new Label();
			this.label10 = new Label();
			this.mPMLabel1 = new Label();
			this.mPMLabel2 = new Label();
			this.label8 = new Label();
			this.mPMLabel3 = new Label();
			this.label7 = new Label();
			this.mPMLabel4 = new Label();
			this.mPMPanel.SuspendLayout();
			base.SuspendLayout();
			this.mPMPanel.Controls.Add(this.label9);
			this.mPMPanel.Controls.Add(this.label11);
			this.mPMPanel.Controls.Add(this.mPMLabel0);
			this.mPMPanel.Controls.Add(this.label10);
			this.mPMPanel.Controls.Add(this.mPMLabel1);
			this.mPMPanel.Controls.Add(this.mPMLabel2);
			this.mPMPanel.Controls.Add(this.label8);
			this.mPMPanel.Controls.Add(this.mPMLabel3);
			this.mPMPanel.Controls.Add(this.label7);
			this.mPMPanel.Controls.Add(this.mPMLabel4);
			this.mPMPanel.Location = new Point(3, 3);
			this.mPMPanel.Name = "mPMPanel";
			this.mPMPanel.Size = new Size(230, 115);
			this.mPMPanel.TabIndex = 16;
			this.label9.AutoSize = true;
			this.label9.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label9.Location = new Point(58, 47);
			this.label9.Name = "label9";
			this.label9.Size = new Size(49, 14);
			this.label9.TabIndex = 12;
			this.label9.Text = "Power:";
			this.label11.AutoSize = true;
			this.label11.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label11.Location = new Point(52, 89);
			this.label11.Name = "label11";
			this.label11.Size = new Size(63, 14);
			this.label11.TabIndex = 14;
			this.label11.Text = "To Grid:";
			this.mPMLabel0.AutoSize = true;
			this.mPMLabel0.Font = new Font("宋体", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.mPMLabel0.Location = new Point(117, 6);
			this.mPMLabel0.Name = "mPMLabel0";
			this.mPMLabel0.Size = new Size(55, 14);
			this.mPMLabel0.TabIndex = 4;
			this.mPMLabel0.Text = "label1";
			this.label10.AutoSize = true;
			this.label10.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label10.Location = new Point(58, 68);
			this.label10.Name = "label10";
			this.label10.Size = new Size(56, 14);
			this.label10.TabIndex = 13;
			this.label10.Text = "Energy:";
			this.mPMLabel1.AutoSize = true;
			this.mPMLabel1.Font = new Font("宋体", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.mPMLabel1.Location = new Point(117, 26);
			this.mPMLabel1.Name = "mPMLabel1";
			this.mPMLabel1.Size = new Size(55, 14);
			this.mPMLabel1.TabIndex = 5;
			this.mPMLabel1.Text = "label2";
			this.mPMLabel2.AutoSize = true;
			this.mPMLabel2.Font = new Font("宋体", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.mPMLabel2.Location = new Point(117, 47);
			this.mPMLabel2.Name = "mPMLabel2";
			this.mPMLabel2.Size = new Size(55, 14);
			this.mPMLabel2.TabIndex = 6;
			this.mPMLabel2.Text = "label3";
			this.label8.AutoSize = true;
			this.label8.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label8.Location = new Point(52, 26);
			this.label8.Name = "label8";
			this.label8.Size = new Size(63, 14);
			this.label8.TabIndex = 11;
			this.label8.Text = "Current:";
			this.mPMLabel3.AutoSize = true;
			this.mPMLabel3.Font = new Font("宋体", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.mPMLabel3.Location = new Point(117, 69);
			this.mPMLabel3.Name = "mPMLabel3";
			this.mPMLabel3.Size = new Size(55, 14);
			this.mPMLabel3.TabIndex = 7;
			this.mPMLabel3.Text = "label4";
			this.label7.AutoSize = true;
			this.label7.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label7.Location = new Point(52, 6);
			this.label7.Name = "label7";
			this.label7.Size = new Size(63, 14);
			this.label7.TabIndex = 10;
			this.label7.Text = "Voltage:";
			this.mPMLabel4.AutoSize = true;
			this.mPMLabel4.Font = new Font("宋体", 10f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.mPMLabel4.Location = new Point(117, 89);
			this.mPMLabel4.Name = "mPMLabel4";
			this.mPMLabel4.Size = new Size(55, 14);
			this.mPMLabel4.TabIndex = 8;
			this.mPMLabel4.Text = "label5";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.mPMPanel);
			this.Margin = new System.Windows.Forms.Padding(2);
			base.Name = "PMShow";
			base.Size = new Size(230, 121);
			this.mPMPanel.ResumeLayout(false);
			this.mPMPanel.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
