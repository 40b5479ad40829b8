using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// The registration dialog: shown at start-up while the copy is unregistered, after the 30th
    /// contact of an unregistered copy, and from the Register menu. Continue Unregistered returns
    /// OK, Exit returns Abort (the start-up ends the program on Abort).
    /// </summary>
    public partial class frmSplash : Form
    {
        public frmSplash()
        {
            InitializeComponent();
            lblProgram.Text = Constants.SplashProgramName + " " + Constants.ProgramVersion;
            lblFee.Text = "Registration fee: $" + Constants.RegistrationFee.ToString("0.00");
            lnkRegistration.Text = Constants.RegistrationLink;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The rule that makes a password valid for a call sign is not part of this program, so
            // no password can be accepted. Variables.userPasswordStatus and RegistrationCall stay
            // as they are.
            MessageBox.Show("The password entered is not valid for " + txtCall.Text + ".\r\n\r\nYou may continue unregistered (up to 30 contacts) or exit.",
                "Invalid Password", MessageBoxButtons.OK, MessageBoxIcon.Information);
            txtPassword.Text = "";
        }

        private void lnkRegistration_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(Constants.RegistrationLink);
        }
    }
}
