/*
 * Readings view for the remaining device types: SetData writes the first reading, with a degree
 * sign, and the second, with a percent sign, into bold value labels beside fixed captions, and
 * blanks a label whose reading is missing.
 */
using CYDAREL.Basic.Extensions;
using TORDALIN.Models;
using System.Drawing;
using System.Windows.Forms;

namespace TORDALIN.UC
{
	/// <summary>
	/// Shows one temperature/humidity sensor's latest readings: index 0 temperature, 1 humidity.
	/// </summary>
	public class HTShow : BaseShow
	{
		private Label mTempLabel;

		private Label mHumLabel;

		public HTShow()
		{
			this.InitializeComponent();
		}

		public override void SetData(SNData data)
		{
			var d = data.Data;
			// A null or short Data array blanks the label instead of throwing, so a one-element
			// array fills only the temperature.
			this.mTempLabel.Text = d != null && d.Length > 0 ? d[0].ToDecimalString(1) + "℃" : "";
			this.mHumLabel.Text = d != null && d.Length > 1 ? d[1].ToDecimalString(1) + "%" : "";
			base.SetData(data);
		}

		private void InitializeComponent()
		{
			this.mTempLabel = NewLabel(40, true);
			this.mHumLabel = NewLabel(70, true);
			base.Controls.Add(NewLabel(40, false, "Temperature:"));
			base.Controls.Add(NewLabel(70, false, "Humidity:"));
			base.Controls.Add(this.mTempLabel);
			base.Controls.Add(this.mHumLabel);
			base.Name = "HTShow";
			base.Size = new Size(230, 121);
		}

		/// <summary>
		/// Captions sit at x 30 and values at x 130 with the same top, so each pair shares a row.
		/// </summary>
		private static Label NewLabel(int top, bool value, string text = "")
		{
			return new Label()
			{
				AutoSize = true,
				Font = new Font("宋体", 10f, value ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point, 134),
				Location = new Point(value ? 130 : 30, top),
				Text = text
			};
		}
	}
}
