using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// F key panel: buttons for the CW messages F1-F11, speed and stop. The buttons do what the F
    /// keys do in the main window (Form1.ProcessCWFKeys) and give the focus back to the call box.
    /// </summary>
    public partial class frmCWMini : Form
    {
        private TextBox txtCall;
        private Label lblSmallDialogue;

        public frmCWMini(TextBox t, Label l)
        {
            txtCall = t;
            lblSmallDialogue = l;
            InitializeComponent();
        }

        private void frmCWMini_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 1280, 48, true, true, "");
            CW.UpdatedSettings += ShowSettings;
            ShowSettings();
        }

        private void frmCWMini_FormClosed(object sender, FormClosedEventArgs e)
        {
            CW.UpdatedSettings -= ShowSettings;
        }

        /// <summary>
        /// Captions the buttons from the messages; runs again whenever the CW settings are saved.
        /// </summary>
        private void ShowSettings()
        {
            string[] macros = Macros();
            Button[] buttons = { btnF1, btnF2, btnF3, btnF4, btnF5, btnF6, btnF7, btnF8, btnF9, btnF10, btnF11 };
            for (int i = 0; i < buttons.Length; i++) buttons[i].Text = "F" + (i + 1) + " " + macros[i];
            lblWPM.Text = CW.WordsPerMinute + " WPM";
        }

        private static string[] Macros()
        {
            return new string[] { CW.F1String, CW.F2String, CW.F3String, CW.F4String, CW.F5String, CW.F6String, CW.F7String, CW.F8String, CW.F9String, CW.F10String, CW.F11String };
        }

        private void btnF_Click(object sender, EventArgs e)
        {
            ((Form1)Owner).ProcessCWFKeys("F" + ((int)((Button)sender).Tag + 1));
            txtCall.Focus();
        }

        private void btnSlower_Click(object sender, EventArgs e)
        {
            CW.CWSpeedSlower(1);
            ShowSpeed();
        }

        private void btnFaster_Click(object sender, EventArgs e)
        {
            CW.CWSpeedFaster(1);
            ShowSpeed();
        }

        private void ShowSpeed()
        {
            lblWPM.Text = CW.WordsPerMinute + " WPM";
            lblSmallDialogue.Text = "WPM = " + CW.WordsPerMinute.ToString();
            lblSmallDialogue.Visible = true;
            txtCall.Focus();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            CW.RepeatOn = false;
            // A repeat delay already running would key F1 once more.
            ((Form1)Owner).LooptimerDelay.Enabled = false;
            CW.StopSendingNow();
            txtCall.Focus();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
