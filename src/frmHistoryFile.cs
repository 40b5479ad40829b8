/*
 * Edits the history file options and runs merge and clear on it. Load copies the Variables values
 * into the controls. ApplySettings copies them back and reloads the history when needed. Merge,
 * clear and Done all call ApplySettings first, so each action sees what the form shows, and Done
 * then saves the settings. The record count label is refreshed from HistoryFileList.HFList after
 * every change that can alter the history.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// The history file options kept in Variables and saved in Settings.xml, and the merge and
    /// clear actions of HistoryFile.
    /// </summary>
    public partial class frmHistoryFile : Form
    {
        public frmHistoryFile()
        {
            InitializeComponent();
        }

        private void frmHistoryFile_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 640, 400, true, true, "");
            chkLookup.Checked = Variables.HistoryFileLookupEnabled;
            chkReminder.Checked = Variables.HistoryFileReminderEnabled;
            chkNameDisplay.Checked = Variables.HistoryFileNameDisplayEnabled;
            chkProcessingDisabled.Checked = Variables.HistoryFileProcessingDisabled;
            txtLocation.Text = Variables.HistoryFileAlternativeLocation;
            // The prompt shows the default path, ContestHistory.txt in the shared folder, that an
            // empty box falls back to.
            lblLocation.Text = "Alternative history file (leave empty to use " + MainWorker.userPathShared + "\\ContestHistory.txt):";
            ShowRecordCount();
        }

        private void ShowRecordCount()
        {
            lblRecords.Text = HistoryFileList.HFList.Count.ToString() + " calls in the history file";
        }

        /// <summary>
        /// Takes the form's settings; the history is read again when its file, or whether it is
        /// used at all, has changed.
        /// </summary>
        private void ApplySettings()
        {
            // This must be worked out before the assignments below, which would make both sides
            // equal. The location is compared trimmed, so "  C:\h.txt " against a stored
            // "C:\h.txt" does not reload.
            bool reload = Variables.HistoryFileAlternativeLocation != txtLocation.Text.Trim() || Variables.HistoryFileProcessingDisabled != chkProcessingDisabled.Checked;
            Variables.HistoryFileLookupEnabled = chkLookup.Checked;
            Variables.HistoryFileReminderEnabled = chkReminder.Checked;
            Variables.HistoryFileNameDisplayEnabled = chkNameDisplay.Checked;
            Variables.HistoryFileProcessingDisabled = chkProcessingDisabled.Checked;
            Variables.HistoryFileAlternativeLocation = txtLocation.Text.Trim();
            if (reload) HistoryFile.OpenHistoryFile();
            ShowRecordCount();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The dialog is shared with merge, so this flag is set on each click. Browse may name
            // a file that does not exist yet.
            openFileDialog1.CheckFileExists = false;
            openFileDialog1.FileName = txtLocation.Text;
            if (openFileDialog1.ShowDialog() == DialogResult.OK) txtLocation.Text = openFileDialog1.FileName;
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {
            ApplySettings();
            openFileDialog1.CheckFileExists = true;
            // The name is cleared so the merge dialog does not open on the location left by
            // Browse.
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK) MergeFile(openFileDialog1.FileName);
        }

        private void MergeFile(string path)
        {
            HistoryFile.MergeHistoryFiles(path);
            ShowRecordCount();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The settings are applied even when the answer below is No.
            ApplySettings();
            // Button2 makes No the default answer.
            DialogResult resx = MessageBox.Show("Are you sure that you want to delete your history file?", "Are You Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (resx == DialogResult.Yes)
            {
                HistoryFile.ClearHistoryFile();
                ShowRecordCount();
            }
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // Merge and clear only apply the settings; Done is the only path here that also saves
            // them.
            ApplySettings();
            MainWorker.SaveSettings();
            Close();
        }
    }
}
