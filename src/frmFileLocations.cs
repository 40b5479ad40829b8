using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Shows where the log, the settings, the shared files and the backups are kept. The text is
    /// read-only so it can be copied but not changed.
    /// </summary>
    public partial class frmFileLocations : Form
    {
        public frmFileLocations()
        {
            InitializeComponent();
        }

        private void frmFileLocations_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 720, 380, true, true, "");
            txtLocations.Text = "Log File:\r\n" + MainWorker.userPathFile +
                "\r\n\r\nSettings Folder:\r\n" + MainWorker.userPathSettings +
                "\r\n\r\nShared Folder:\r\n" + MainWorker.userPathShared +
                "\r\n\r\nBackup Folder:\r\n" + MainWorker.userPathSettings + "\\Backup" +
                "\r\n\r\nUser Selected Backup Folder:\r\n" + Backup.userSelectedBackupPath;
            txtLocations.SelectionStart = 0;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
