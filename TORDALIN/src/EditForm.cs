/*
 * Lets the user rename one device: the caller hands the SNData to setData before showing the
 * dialog, and OK stores the trimmed text as that object's Name and sets DialogResult.OK, which
 * ends a modal ShowDialog; Cancel leaves Name unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TORDALIN.Models;

namespace TORDALIN
{
    /// <summary>
    /// Edits a device's display name; OK writes it to the device and closes with DialogResult.OK.
    /// </summary>
    public class EditForm : Form
    {
        private SNData Data;
        private TextBox mNameTextBox;

        public EditForm()
        {
            InitializeComponent();
        }

        public void setData(SNData data)
        {
            Data = data;
            // The title shows DisplayName while the box edits Name, so the two can differ.
            this.Text = data.DisplayName;
            mNameTextBox.Text = data.Name;
        }

        private void mOKButton_Click(object sender, EventArgs e)
        {
            // Data is still null unless setData ran first, so this line would throw.
            Data.Name = mNameTextBox.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            var label = new Label() { AutoSize = true, Location = new Point(12, 18), Text = "Name:" };
            this.mNameTextBox = new TextBox() { Location = new Point(60, 14), Name = "mNameTextBox", Size = new Size(200, 21) };
            var okButton = new Button() { Location = new Point(104, 50), Name = "mOKButton", Size = new Size(75, 25), Text = "OK" };
            var cancelButton = new Button() { DialogResult = DialogResult.Cancel, Location = new Point(185, 50), Size = new Size(75, 25), Text = "Cancel" };
            okButton.Click += new EventHandler(this.mOKButton_Click);
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
            this.ClientSize = new Size(276, 88);
            this.Controls.AddRange(new Control[] { label, this.mNameTextBox, okButton, cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
