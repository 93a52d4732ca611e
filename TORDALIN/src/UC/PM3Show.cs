using CYDAREL.Basic.Extensions;
using TORDALIN.Models;
using System.Drawing;
using System.Windows.Forms;

namespace TORDALIN.UC
{
	/// <summary>
	/// Shows one three-phase power meter's latest readings: five values for each of phases A, B and
	/// C in the order of SNData.CSVHeader, each rounded to two decimals.
	/// </summary>
	public class PM3Show : BaseShow
	{
		private static readonly string[] Rows = { "Voltage V", "Current A", "Power W", "Energy kWh", "To Grid kWh" };

		private Label[] mValueLabels = new Label[15];

		public PM3Show()
		{
			this.InitializeComponent();
		}

		public override void SetData(SNData data)
		{
			for (int i = 0; i < 15; i++)
			{
				this.mValueLabels[i].Text = data.Data != null && data.Data.Length > i ? data.Data[i].ToDecimalString(2) : "";
			}
			base.SetData(data);
		}

		private void InitializeComponent()
		{
			var font = new Font("宋体", 8f, FontStyle.Regular, GraphicsUnit.Point, 134);
			for (int c = 0; c < 3; c++)
			{
				base.Controls.Add(new Label() { Font = font, Location = new Point(78 + c * 52, 2), Size = new Size(50, 16), Text = "ABC"[c].ToString(), TextAlign = ContentAlignment.MiddleRight });
			}
			for (int r = 0; r < 5; r++)
			{
				base.Controls.Add(new Label() { Font = font, Location = new Point(2, 20 + r * 19), Size = new Size(76, 16), Text = Rows[r] });
				for (int c = 0; c < 3; c++)
				{
					// Group c holds phase A, B or C; its five values start at index c * 5.
					var label = new Label() { Font = new Font(font, FontStyle.Bold), Location = new Point(78 + c * 52, 20 + r * 19), Size = new Size(50, 16), TextAlign = ContentAlignment.MiddleRight };
					this.mValueLabels[c * 5 + r] = label;
					base.Controls.Add(label);
				}
			}
			base.Name = "PM3Show";
			base.Size = new Size(236, 115);
		}
	}
}
