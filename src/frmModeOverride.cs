using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Ctrl+Shift+M: while the override is on, every contact is logged with the chosen mode
    /// (MainWorker.OverrideMode). The state lasts for this run only and is shown on the main
    /// form's dialogue and recent contacts labels.
    /// </summary>
    public partial class frmModeOverride : Form
    {
        private Label lblDialogue;
        private Label lblRecentContacts;
        private const string RecentContactsMarker = "  (Mode Override: ";

        public frmModeOverride(Label dialogue, Label recentContacts)
        {
            lblDialogue = dialogue;
            lblRecentContacts = recentContacts;
            InitializeComponent();
        }

        /// <summary>
        /// The modes offered are the lines of ModeList.txt in the shared folder, one mode a line;
        /// any other mode can be typed.
        /// </summary>
        private void frmModeOverride_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 400, 170, true, true, "");
            if (ApplicationPath.FileExists(MainWorker.userPathShared + "\\ModeList.txt"))
            {
                List<string> modes = FileFunctions.ReadAsciiFile(MainWorker.userPathShared + "\\ModeList.txt", true);
                foreach (string mode in modes)
                    if (mode.Trim().Length > 0) cboMode.Items.Add(mode.Trim().ToUpper());
            }
            chkEnabled.Checked = MainWorker.ModeOverrideEnabled;
            cboMode.Text = MainWorker.ModeUserOveride;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            MainWorker.ModeUserOveride = cboMode.Text.Trim().ToUpper();
            MainWorker.ModeOverrideEnabled = chkEnabled.Checked && MainWorker.ModeUserOveride.Length > 0;

            string caption = lblRecentContacts.Text;
            if (caption.IndexOf(RecentContactsMarker) > -1) caption = caption.Substring(0, caption.IndexOf(RecentContactsMarker));
            if (MainWorker.ModeOverrideEnabled)
            {
                lblDialogue.Text = "Mode override enabled!\r\nEvery contact is logged as " + MainWorker.ModeUserOveride + ".";
                caption += RecentContactsMarker + MainWorker.ModeUserOveride + ")";
            }
            else lblDialogue.Text = "Mode override disabled.";
            lblRecentContacts.Text = caption;
            Close();
        }
    }
}
