using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// The logo shown modally while the main window starts. It closes itself when its timer
    /// runs out, or at once on a click.
    /// </summary>
    public partial class frmFENVIDEXLogo : Form
    {
        public frmFENVIDEXLogo()
        {
            InitializeComponent();
            lblProgramName.Text = Constants.ProgramName;
            lblSplashName.Text = Constants.SplashProgramName;
            lblVersion.Text = "Version " + Constants.ProgramVersion;
        }

        private void tmrClose_Tick(object sender, EventArgs e)
        {
            tmrClose.Enabled = false;
            Close();
        }

        private void Logo_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
