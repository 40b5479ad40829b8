/*
 * Lets the user pick how entry fields are announced by voice. Load maps the stored setting onto
 * three radio buttons and explains where the recordings are read from. Done writes the chosen
 * button back and calls both MainWorker save methods before closing.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Variables.VoiceNavigationEnabled: 0 off, 1 the call field is announced, 2 every entry
    /// field is announced, each from a .wav file in the shared folder.
    /// </summary>
    public partial class frmVoiceNavigation : Form
    {
        public frmVoiceNavigation()
        {
            InitializeComponent();
        }

        private void frmVoiceNavigation_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 560, 330, true, true, "");
            // One button is checked only when the stored value is 0, 1 or 2. Any other value
            // leaves all three clear.
            rbOff.Checked = Variables.VoiceNavigationEnabled == 0;
            rbCallOnly.Checked = Variables.VoiceNavigationEnabled == 1;
            rbAllFields.Checked = Variables.VoiceNavigationEnabled == 2;
            lblExplanation.Text = "When an entry field gets the focus, a recording is played from:\r\n" + MainWorker.userPathShared +
                "\r\n\r\nCall Sign Field Only plays Call.wav when the call sign field gets the focus." +
                "\r\n\r\nAll Fields plays the file named after each field, for example Call.wav, RSTS.wav, RSTR.wav, CountyR.wav." +
                " A field without its file stays silent.";
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // If no button is checked, the stored value stays as it was but is still saved.
            if (rbOff.Checked) Variables.VoiceNavigationEnabled = 0;
            if (rbCallOnly.Checked) Variables.VoiceNavigationEnabled = 1;
            if (rbAllFields.Checked) Variables.VoiceNavigationEnabled = 2;
            MainWorker.SaveSettings();
            MainWorker.SaveCommonSettings();
            Close();
        }
    }
}
