/*
 * Turns a typed frequency into MHz and passes it to RigInterface.ChangeFrequency, then clears the
 * box and returns focus to the call field the caller passed in. While open the form sets
 * MainWorker.DisplayingFrequencyForm, and its position and size are read from and saved to an XML
 * file named after the form in the settings folder.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Manual frequency entry (Ctrl F, at start-up, from the band map). A value over 1799 is read
    /// as kHz, as MainWorker.ChangeFrequencyFromCallField reads the call field.
    /// </summary>
    public partial class frmFrequencyChange : Form
    {
        private TextBox callField;

        public frmFrequencyChange(TextBox t)
        {
            callField = t;
            InitializeComponent();
        }

        private void frmFrequencyChange_Load(object sender, EventArgs e)
        {
            MainWorker.DisplayingFrequencyForm = true;
            FormResize.Resize(this, 0, 0, 331, 148, true, true, MainWorker.userPathSettings + "\\" + this.Name + ".xml");
            FormResize.OpenFormLocationAndSize(this, MainWorker.userPathSettings + "\\" + this.Name + ".xml", false, false, false);
            chkCloseOnAction.Checked = Variables.CloseFreqFrmOnAction;
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            double freq;
            // Text that is not a number is ignored, leaving the box as typed and the form open.
            if (!double.TryParse(txtFrequency.Text, out freq)) return;
            // Example: 14025 becomes 14.025 MHz, 1800 becomes 1.8, while 7.030 is already MHz and
            // stays as it is.
            if (freq > 1799) freq = freq / 1000;
            RigInterface.ChangeFrequency(freq, true, false);
            txtFrequency.Text = "";
            if (Variables.CloseFreqFrmOnAction) Close();
            callField.Focus();
        }

        private void chkCloseOnAction_CheckedChanged(object sender, EventArgs e)
        {
            // The choice is kept in a shared setting, so the next opening of this form starts with
            // it checked the same way.
            Variables.CloseFreqFrmOnAction = chkCloseOnAction.Checked;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmFrequencyChange_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormResize.SaveFormLocationAndSize(this, MainWorker.userPathSettings + "\\" + this.Name + ".xml", false);
            MainWorker.DisplayingFrequencyForm = false;
        }
    }
}
