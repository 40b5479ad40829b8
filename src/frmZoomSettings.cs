using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Edits the band map zoom limits in MHz. The caller reads lower and upper back whatever the
    /// result, so they change only when Done is pressed with a lower limit below the upper one.
    /// </summary>
    public partial class frmZoomSettings : Form
    {
        public double lower, upper;

        public frmZoomSettings()
        {
            InitializeComponent();
        }

        private void frmZoomSettings_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 300, 170, true, true, "");
            txtLower.Text = lower.ToString("F3");
            txtUpper.Text = upper.ToString("F3");
        }

        private void txtLimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            StringFunctions.NumberForceDecimal(e, true);
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            double l, u;
            if (double.TryParse(txtLower.Text, out l) && double.TryParse(txtUpper.Text, out u) && l < u)
            {
                lower = l;
                upper = u;
                Close();
            }
            else
            {
                lblMessage.Text = "The lower limit must be below the upper limit.";
                System.Media.SystemSounds.Beep.Play();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
