using System;
using System.Windows.Forms;
using NAudio.Wave;

namespace ZalleDor
{
    /// <summary>
    /// Voice keyer setup: a sound file or an "RI:" rig command for each of F1-F12, the PTT port and
    /// keying, the F1 repeat delay and the sound card. Browse and Play act on the F box last
    /// selected. Done writes PHSettings.xml.
    /// </summary>
    public partial class frmPhone : Form
    {
        private TextBox selected;

        public frmPhone()
        {
            InitializeComponent();
            selected = txtF1;
        }

        private void frmPhone_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 752, 472, true, true, "");
            cboPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            cboPort.Text = PhoneWaves.comPortName;
            RadioButton[] keying = { rbKey0, rbKey1, rbKey2, rbKey3 };
            if (PhoneWaves.KeyWhilePlaying < keying.Length) keying[PhoneWaves.KeyWhilePlaying].Checked = true;
            nudRepeatDelay.Value = (decimal)PhoneWaves.RepeatDelay;
            // Item n is device n - 1, so the first item is the default device (-1).
            cboSoundCard.Items.Add("Default");
            for (int i = 0; i < WaveOut.DeviceCount; i++) cboSoundCard.Items.Add("Device " + i);
            if (PhoneWaves.SoundCardSelection + 1 < cboSoundCard.Items.Count) cboSoundCard.SelectedIndex = PhoneWaves.SoundCardSelection + 1;
            txtF1.Text = PhoneWaves.F1String;
            txtF2.Text = PhoneWaves.F2String;
            txtF3.Text = PhoneWaves.F3String;
            txtF4.Text = PhoneWaves.F4String;
            txtF5.Text = PhoneWaves.F5String;
            txtF6.Text = PhoneWaves.F6String;
            txtF7.Text = PhoneWaves.F7String;
            txtF8.Text = PhoneWaves.F8String;
            txtF9.Text = PhoneWaves.F9String;
            txtF10.Text = PhoneWaves.F10String;
            txtF11.Text = PhoneWaves.F11String;
            txtF12.Text = PhoneWaves.F12String;
        }

        /// <summary>
        /// Puts the form's values into PhoneWaves, so a test play keys and plays as set.
        /// </summary>
        private void ApplySettings()
        {
            PhoneWaves.comPortName = cboPort.Text;
            RadioButton[] keying = { rbKey0, rbKey1, rbKey2, rbKey3 };
            for (byte i = 0; i < keying.Length; i++)
                if (keying[i].Checked) PhoneWaves.KeyWhilePlaying = i;
            PhoneWaves.RepeatDelay = (double)nudRepeatDelay.Value;
            PhoneWaves.SoundCardSelection = cboSoundCard.SelectedIndex - 1;
            PhoneWaves.F1String = txtF1.Text;
            PhoneWaves.F2String = txtF2.Text;
            PhoneWaves.F3String = txtF3.Text;
            PhoneWaves.F4String = txtF4.Text;
            PhoneWaves.F5String = txtF5.Text;
            PhoneWaves.F6String = txtF6.Text;
            PhoneWaves.F7String = txtF7.Text;
            PhoneWaves.F8String = txtF8.Text;
            PhoneWaves.F9String = txtF9.Text;
            PhoneWaves.F10String = txtF10.Text;
            PhoneWaves.F11String = txtF11.Text;
            PhoneWaves.F12String = txtF12.Text;
        }

        private void txtF_Enter(object sender, EventArgs e)
        {
            selected = (TextBox)sender;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog d = new OpenFileDialog())
            {
                d.Filter = "Sound files (*.wav;*.mp3)|*.wav;*.mp3|All files (*.*)|*.*";
                if (d.ShowDialog() == DialogResult.OK) selected.Text = d.FileName;
            }
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            ApplySettings();
            PhoneWaves.NAudioPlay(selected.Text, this, lblStatus, true);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            PhoneWaves.NAudioStop();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            ApplySettings();
            PhoneWaves.SavePhoneSettings(MainWorker.userPathSettings + "\\PHSettings.xml");
            Close();
        }

        private void frmPhone_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The player's stop handler writes to this form's label, so it stops while the form is there.
            if (PhoneWaves.PlayingAudioNow) PhoneWaves.NAudioStop();
            PhoneWaves.ReleaseNAudioResource();
        }
    }
}
