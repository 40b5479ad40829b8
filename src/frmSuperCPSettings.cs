using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Super Check Partial options: on or off, the continents whose calls are listed, the
    /// separate results window, and the MASTER.SCP download. Done keeps and saves them.
    /// </summary>
    public partial class frmSuperCPSettings : Form
    {
        public frmSuperCPSettings()
        {
            InitializeComponent();
        }

        private void frmSuperCPSettings_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 420, 314, true, true, "");
            chkSCPEnabled.Checked = SuperCheckPartial.SCPEnabled;
            chkContAF.Checked = SuperCheckPartial.contAFDisplay;
            chkContAS.Checked = SuperCheckPartial.contASDisplay;
            chkContEU.Checked = SuperCheckPartial.contEUDisplay;
            chkContNA.Checked = SuperCheckPartial.contNADisplay;
            chkContOC.Checked = SuperCheckPartial.contOCDisplay;
            chkContSA.Checked = SuperCheckPartial.contSADisplay;
            chkSeparateForm.Checked = SuperCheckPartial.showResultsOnSeperateForm;
            ShowFileStatus();
        }

        private void ShowFileStatus()
        {
            if (!SuperCheckPartial.CheckIfFileExists()) lblFileStatus.Text = "MASTER.SCP was not found in " + MainWorker.userPathShared + ". Click Download.";
            else if (SuperCheckPartial.SCPList == null) lblFileStatus.Text = "MASTER.SCP is present but not loaded.";
            else lblFileStatus.Text = "MASTER.SCP is loaded with " + SuperCheckPartial.SCPList.Count + " calls.";
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            SuperCheckPartial.DownloadSPCFile();
            ShowFileStatus();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            SuperCheckPartial.SCPEnabled = chkSCPEnabled.Checked;
            SuperCheckPartial.contAFDisplay = chkContAF.Checked;
            SuperCheckPartial.contASDisplay = chkContAS.Checked;
            SuperCheckPartial.contEUDisplay = chkContEU.Checked;
            SuperCheckPartial.contNADisplay = chkContNA.Checked;
            SuperCheckPartial.contOCDisplay = chkContOC.Checked;
            SuperCheckPartial.contSADisplay = chkContSA.Checked;
            SuperCheckPartial.showResultsOnSeperateForm = chkSeparateForm.Checked;
            // At startup the file is only loaded when the feature is on, so it is loaded here
            // when the feature has just been switched on.
            if (SuperCheckPartial.SCPEnabled && SuperCheckPartial.SCPList == null && SuperCheckPartial.CheckIfFileExists()) SuperCheckPartial.OpenSCPFile();
            SuperCheckPartial.SaveSettings();
            Close();
        }
    }
}
