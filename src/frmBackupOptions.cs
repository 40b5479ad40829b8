/*
 * Edits the backup settings kept in static fields on Backup: Load copies them into the controls,
 * Browse fills the folder box, and Done writes the controls back, calls MainWorker.SaveSettings
 * and closes. Closing the form any other way keeps none of the edits.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// The Backup options (ADIF copies of the log every fifteen minutes and on close), saved in
    /// Settings.xml.
    /// </summary>
    public partial class frmBackupOptions : Form
    {
        public frmBackupOptions()
        {
            InitializeComponent();
        }

        private void frmBackupOptions_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 620, 300, true, true, "");
            chkPrimary.Checked = Backup.primaryBackupOption;
            chkOnClose.Checked = Backup.backupOnClose;
            // Shows the folder for the current four-digit year under the settings path.
            lblPrimaryFolder.Text = MainWorker.userPathSettings + "\\Backup\\" + DateTime.Now.ToString("yyyy");
            chkUser.Checked = Backup.userBackupOption;
            txtUserPath.Text = Backup.userSelectedBackupPath;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Seeding SelectedPath opens the dialog at the typed folder; Cancel leaves the text
            // box unchanged.
            folderBrowserDialog1.SelectedPath = txtUserPath.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) txtUserPath.Text = folderBrowserDialog1.SelectedPath;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            Backup.primaryBackupOption = chkPrimary.Checked;
            Backup.backupOnClose = chkOnClose.Checked;
            Backup.userBackupOption = chkUser.Checked;
            // Trimmed so stray spaces typed around the path are not saved.
            Backup.userSelectedBackupPath = txtUserPath.Text.Trim();
            MainWorker.SaveSettings();
            Close();
        }
    }
}
