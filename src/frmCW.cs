/*
 * Fills the form from the static CW and Winkey settings when it loads, and copies the controls
 * back through ApplySettings before the Winkey test and before saving. Both buttons apply first,
 * so the test and the saved files use what is on screen. Done is the only path shown that writes
 * the two XML files.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// CW keyer setup: port, keying option, speed and spacing, the F1-F11 messages, the linear and
    /// timing options and the Winkey values. Done writes CWSettings.xml and WinkeySettings.xml.
    /// </summary>
    public partial class frmCW : Form
    {
        public frmCW()
        {
            InitializeComponent();
        }

        private void frmCW_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 920, 600, true, true, "");
            // The list holds only the ports present now. The saved name is written to Text
            // afterwards, so it is still shown if that port is absent.
            cboPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            cboPort.Text = CW.comPortName;
            RadioButton[] keying = { rbKeying0, rbKeying1, rbKeying2, rbKeying3, rbKeying4 };
            // A stored KeyingOption of 5 or more would index past the array, so no button is
            // checked. ApplySettings then leaves the old value in place.
            if (CW.KeyingOption < keying.Length) keying[CW.KeyingOption].Checked = true;
            // A timerOption outside 1 to 3 leaves all three unchecked, and ApplySettings then
            // keeps the stored value.
            rbTimer1.Checked = CW.timerOption == 1;
            rbTimer2.Checked = CW.timerOption == 2;
            rbTimer3.Checked = CW.timerOption == 3;
            // Setting NumericUpDown.Value outside the control's Minimum..Maximum throws
            // ArgumentOutOfRangeException. Stored values must therefore fit the ranges set on
            // these controls.
            nudWPM.Value = (decimal)CW.WordsPerMinute;
            nudWordSpace.Value = CW.WordSpace;
            nudCharacterSpace.Value = CW.CharacterSpace;
            nudRepeatDelay.Value = (decimal)CW.RepeatDelay;
            chkFasterEsc.Checked = CW.FasterEsc;
            chkShowMiniOnStartup.Checked = CW.ShowMiniOnStartup;
            chkLinear.Checked = CW.LinearKeydownEnabled;
            nudLinearLead.Value = CW.LinearLead;
            nudLinearTail.Value = CW.LinearTail;
            txtF1.Text = CW.F1String;
            txtF2.Text = CW.F2String;
            txtF3.Text = CW.F3String;
            txtF4.Text = CW.F4String;
            txtF5.Text = CW.F5String;
            txtF6.Text = CW.F6String;
            txtF7.Text = CW.F7String;
            txtF8.Text = CW.F8String;
            txtF9.Text = CW.F9String;
            txtF10.Text = CW.F10String;
            txtF11.Text = CW.F11String;
            nudWKSidetone.Value = Winkey.WK_Sidetone;
            nudWKWeight.Value = Winkey.WK_Weight;
            nudWKLeadIn.Value = Winkey.WK_LeadIn;
            nudWKTail.Value = Winkey.WK_Tail;
            nudWKWpmMin.Value = Winkey.WK_WpmMin;
            nudWKWpmRange.Value = Winkey.WK_WpmRange;
            nudWKDitDahRatio.Value = Winkey.WK_DitDahRatio;
            nudWKFarns.Value = Winkey.WK_Farns;
            nudWKKcomp.Value = Winkey.WK_Kcomp;
        }

        /// <summary>
        /// Puts the form's values into CW and Winkey, where the keyer code reads them.
        /// </summary>
        private void ApplySettings()
        {
            CW.comPortName = cboPort.Text;
            RadioButton[] keying = { rbKeying0, rbKeying1, rbKeying2, rbKeying3, rbKeying4 };
            // If more than one button were checked, the highest index would win. If none is
            // checked, KeyingOption keeps its old value.
            for (byte i = 0; i < keying.Length; i++)
                if (keying[i].Checked) CW.KeyingOption = i;
            if (rbTimer1.Checked) CW.timerOption = 1;
            if (rbTimer2.Checked) CW.timerOption = 2;
            if (rbTimer3.Checked) CW.timerOption = 3;
            CW.WordsPerMinute = (double)nudWPM.Value;
            // Casting decimal to int drops the fraction, so 2.7 becomes 2.
            CW.WordSpace = (int)nudWordSpace.Value;
            CW.CharacterSpace = (int)nudCharacterSpace.Value;
            CW.RepeatDelay = (double)nudRepeatDelay.Value;
            CW.FasterEsc = chkFasterEsc.Checked;
            CW.ShowMiniOnStartup = chkShowMiniOnStartup.Checked;
            CW.LinearKeydownEnabled = chkLinear.Checked;
            CW.LinearLead = (int)nudLinearLead.Value;
            CW.LinearTail = (int)nudLinearTail.Value;
            CW.F1String = txtF1.Text;
            CW.F2String = txtF2.Text;
            CW.F3String = txtF3.Text;
            CW.F4String = txtF4.Text;
            CW.F5String = txtF5.Text;
            CW.F6String = txtF6.Text;
            CW.F7String = txtF7.Text;
            CW.F8String = txtF8.Text;
            CW.F9String = txtF9.Text;
            CW.F10String = txtF10.Text;
            CW.F11String = txtF11.Text;
            // An explicit decimal-to-byte conversion throws OverflowException for values outside
            // 0..255. The control ranges must stay within a byte.
            Winkey.WK_Sidetone = (byte)nudWKSidetone.Value;
            Winkey.WK_Weight = (byte)nudWKWeight.Value;
            Winkey.WK_LeadIn = (byte)nudWKLeadIn.Value;
            Winkey.WK_Tail = (byte)nudWKTail.Value;
            Winkey.WK_WpmMin = (byte)nudWKWpmMin.Value;
            Winkey.WK_WpmRange = (byte)nudWKWpmRange.Value;
            Winkey.WK_DitDahRatio = (byte)nudWKDitDahRatio.Value;
            Winkey.WK_Farns = (byte)nudWKFarns.Value;
            Winkey.WK_Kcomp = (byte)nudWKKcomp.Value;
        }

        /// <summary>
        /// Opens the Winkey on the chosen port with the values above (OpenWinkey runs the echo test
        /// and sends them as its defaults) and shows the result.
        /// </summary>
        private void btnWinkeyTest_Click(object sender, EventArgs e)
        {
            // The values are pushed into CW and Winkey before opening. They stay applied even if
            // the form is then left without Done, but they are not written to disk.
            ApplySettings();
            lblWinkeyStatus.Text = Winkey.OpenWinkey();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            ApplySettings();
            // Files are written only after ApplySettings, so each file holds the values shown on
            // the form.
            CW.SaveCWSettings(MainWorker.userPathSettings + "\\CWSettings.xml");
            Winkey.SaveWinkeySettings(MainWorker.userPathSettings + "\\WinkeySettings.xml");
            // The form is disposed only after both files are written, so an exception while saving
            // leaves it open.
            Dispose();
        }
    }
}
