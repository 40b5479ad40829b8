/*
 * Moves the live score upload settings between the shared static fields of WebContestUploadOther
 * and this form's controls. Load copies the fields into the controls. SaveSettings copies every
 * control back and then persists the fields through SavePrefernces. Each test button saves first,
 * so the upload uses what is on screen, then builds the upload text, sends it to one site and
 * shows that site's reply. In this form, only Done and the three test buttons write edits back.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Settings of the live score uploads to the three score sites (WebContestUploadOther), with a
    /// test upload per site showing the server's reply. Automatic uploads run every third minute
    /// from WebContestStatusUploader.MinuteTick.
    /// </summary>
    public partial class frmWebContestUploaderOther : Form
    {
        public frmWebContestUploaderOther()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills every control from the current static values, so reopening the form shows the last
        /// saved settings.
        /// </summary>
        private void frmWebContestUploaderOther_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 702, 590, true, true, "");
            // The contest name is derived by GetContestName only while it is empty, so a name the
            // user typed earlier is kept. The derived name is stored in the shared field at once,
            // before the user has confirmed it.
            if (WebContestUploadOther.contestName.Length == 0) WebContestUploadOther.contestName = WebContestUploadOther.GetContestName();
            txtContestName.Text = WebContestUploadOther.contestName;
            txtCall.Text = WebContestUploadOther.call;
            txtOps.Text = WebContestUploadOther.ops;
            txtClub.Text = WebContestUploadOther.club;
            txtSection.Text = WebContestUploadOther.section;
            cboPower.Text = WebContestUploadOther.power;
            cboAssisted.Text = WebContestUploadOther.assisted;
            cboTransmitter.Text = WebContestUploadOther.transmitter;
            cboOpsCat.Text = WebContestUploadOther.opsCat;
            cboBands.Text = WebContestUploadOther.bands;
            cboMode.Text = WebContestUploadOther.mode;
            cboStationCat.Text = WebContestUploadOther.stationCat;
            cboOverlay.Text = WebContestUploadOther.categoryOverlay;
            // Each of the three sites has its own enable flag, URL, user name and password, and
            // each is saved separately.
            chkCQUploadEnabled.Checked = WebContestUploadOther.CQUploadEnabled;
            txtCQURL.Text = WebContestUploadOther.CQURL;
            txtCQUserName.Text = WebContestUploadOther.CQUserName;
            txtCQPassword.Text = WebContestUploadOther.CQPassword;
            chkCOLUploadEnabled.Checked = WebContestUploadOther.COLUploadEnabled;
            txtCOLURL.Text = WebContestUploadOther.COLURL;
            txtCOLUserName.Text = WebContestUploadOther.COLUserName;
            txtCOLPassword.Text = WebContestUploadOther.COLPassword;
            chkOTHUploadEnabled.Checked = WebContestUploadOther.OTHUploadEnabled;
            txtOTHURL.Text = WebContestUploadOther.OTHURL;
            txtOTHUserName.Text = WebContestUploadOther.OTHUserName;
            txtOTHPassword.Text = WebContestUploadOther.OTHPassword;
        }

        /// <summary>
        /// Static fields are the only channel to the upload code, so they must hold the screen
        /// values before any upload or save reads them.
        /// </summary>
        private void SaveSettings()
        {
            WebContestUploadOther.contestName = txtContestName.Text;
            WebContestUploadOther.call = txtCall.Text;
            WebContestUploadOther.ops = txtOps.Text;
            WebContestUploadOther.club = txtClub.Text;
            WebContestUploadOther.section = txtSection.Text;
            WebContestUploadOther.power = cboPower.Text;
            WebContestUploadOther.assisted = cboAssisted.Text;
            WebContestUploadOther.transmitter = cboTransmitter.Text;
            WebContestUploadOther.opsCat = cboOpsCat.Text;
            WebContestUploadOther.bands = cboBands.Text;
            WebContestUploadOther.mode = cboMode.Text;
            WebContestUploadOther.stationCat = cboStationCat.Text;
            WebContestUploadOther.categoryOverlay = cboOverlay.Text;
            WebContestUploadOther.CQUploadEnabled = chkCQUploadEnabled.Checked;
            WebContestUploadOther.CQURL = txtCQURL.Text;
            WebContestUploadOther.CQUserName = txtCQUserName.Text;
            WebContestUploadOther.CQPassword = txtCQPassword.Text;
            WebContestUploadOther.COLUploadEnabled = chkCOLUploadEnabled.Checked;
            WebContestUploadOther.COLURL = txtCOLURL.Text;
            WebContestUploadOther.COLUserName = txtCOLUserName.Text;
            WebContestUploadOther.COLPassword = txtCOLPassword.Text;
            WebContestUploadOther.OTHUploadEnabled = chkOTHUploadEnabled.Checked;
            WebContestUploadOther.OTHURL = txtOTHURL.Text;
            WebContestUploadOther.OTHUserName = txtOTHUserName.Text;
            WebContestUploadOther.OTHPassword = txtOTHPassword.Text;
            // Called after all assignments, so the persisted preferences match what was just
            // copied from the controls.
            WebContestUploadOther.SavePrefernces();
        }

        private void btnCQTest_Click(object sender, EventArgs e)
        {
            SaveSettings();
            // The reply string is shown exactly as returned, whether it is a server answer or an
            // error text from the upload method.
            txtReply.Text = WebContestUploadOther.UploadCQ(WebContestUploadOther.CreateUploadText(""));
        }

        private void btnCOLTest_Click(object sender, EventArgs e)
        {
            SaveSettings();
            // The COL test differs from the other two only in passing "COL" to CreateUploadText,
            // where the CQ and OTH tests pass an empty string.
            txtReply.Text = WebContestUploadOther.UploadCOL(WebContestUploadOther.CreateUploadText("COL"));
        }

        private void btnOTHTest_Click(object sender, EventArgs e)
        {
            SaveSettings();
            // Uses the same empty-string upload text as the CQ test, sent through UploadOther with
            // the OTH settings.
            txtReply.Text = WebContestUploadOther.UploadOther(WebContestUploadOther.CreateUploadText(""));
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // Saving before Close keeps the edits, because the static fields are only updated in
            // SaveSettings.
            SaveSettings();
            Close();
        }
    }
}
