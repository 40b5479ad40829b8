/*
 * Shows the FrequencyPrivilegeList rows of the licence class picked by the radio buttons, with
 * band, mode and the lower and upper limits in MHz to four decimals. Load checks the button for
 * the stored class, where anything other than A, G or T selects Extra, then clears formLoading and
 * fills the list once; from then on each newly checked button refills it.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Lists the band plan rows of one licence class (E, A, G or T). The class chosen here is
    /// kept in Variables.FrequencyPrivilegesLicenseClass, which the settings file stores.
    /// </summary>
    public partial class frmFrequencyPrivileges : Form
    {
        /// <summary>
        /// While true, the CheckedChanged event raised when Load checks a button is ignored, so the
        /// list is filled only once at load.
        /// </summary>
        private bool formLoading = true;

        public frmFrequencyPrivileges()
        {
            InitializeComponent();
        }

        private void frmFrequencyPrivileges_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 460, 560, true, true, "");
            if (Variables.FrequencyPrivilegesLicenseClass == "A") rbAdvanced.Checked = true;
            else if (Variables.FrequencyPrivilegesLicenseClass == "G") rbGeneral.Checked = true;
            else if (Variables.FrequencyPrivilegesLicenseClass == "T") rbTechnician.Checked = true;
            else rbExtra.Checked = true;
            formLoading = false;
            ShowPrivileges();
        }

        private void rbClass_CheckedChanged(object sender, EventArgs e)
        {
            // A switch raises CheckedChanged for both the button being cleared and the one being
            // checked; only the checked one refills the list.
            if (formLoading || !((RadioButton)sender).Checked) return;
            ShowPrivileges();
        }

        private void ShowPrivileges()
        {
            // Extra is the default; the four buttons share one container, so at most one of the
            // later checks matches.
            string c = "E";
            if (rbAdvanced.Checked) c = "A";
            if (rbGeneral.Checked) c = "G";
            if (rbTechnician.Checked) c = "T";
            // Stored here, so the saved class follows every change of button and not only the one
            // at load.
            Variables.FrequencyPrivilegesLicenseClass = c;
            lvPrivileges.Items.Clear();
            foreach (VariablesFrequencyList f in FrequencyPrivilegeList.FrequencyprivilegeList)
            {
                if (f.fldLicenseClass == c)
                    ListviewManager.AddItem(lvPrivileges, f.fldBand, new string[] { f.fldModePhCwAll, f.fldLowerLimit.ToString("N4"), f.fldUpperLimit.ToString("N4") });
            }
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
