/*
 * Edits the upload settings kept in static fields of WebContestStatusUploader. On load, each
 * stored value is copied into its matching control. SaveSettings copies the controls back into
 * those fields and then persists them through SavePreferences. Both buttons save before they act,
 * so an on-demand upload or a close works with exactly what is on screen.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Settings of the web contest status page (WebContestStatusUploader), and an upload on demand.
    /// Automatic uploads run from the main window's minute timer (WebContestStatusUploader.MinuteTick).
    /// </summary>
    public partial class frmWebContestStatusUploader : Form
    {
        public frmWebContestStatusUploader()
        {
            InitializeComponent();
        }

        private void frmWebContestStatusUploader_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 555, 496, true, true, "");
            txtGroupName.Text = WebContestStatusUploader.GroupName;
            txtMessage.Text = WebContestStatusUploader.Message;
            txtURL.Text = WebContestStatusUploader.URL;
            txtUserName.Text = WebContestStatusUploader.UserName;
            txtPassword.Text = WebContestStatusUploader.Password;
            txtFileNameOnWebsite.Text = WebContestStatusUploader.FileNameOnWebsite;
            // Numbers are shown with ToString in the current culture, and SaveSettings parses them
            // back with double.TryParse in that same culture.
            txtUploadFrequency.Text = WebContestStatusUploader.UploadFrequency.ToString();
            txtNoOfContacts.Text = WebContestStatusUploader.NoOfContacts.ToString();
            txtForecolor.Text = WebContestStatusUploader.forecolor;
            txtBackcolor.Text = WebContestStatusUploader.backcolor;
            txtPacketFileLocation.Text = WebContestStatusUploader.PacketFileLocation;
            chkUploadEnabled.Checked = WebContestStatusUploader.UploadEnabled;
            chkEnableAutomaticUpload.Checked = WebContestStatusUploader.EnableAutomaticUpload;
            chkUseActiveMode.Checked = WebContestStatusUploader.UseActiveMode;
            chkIncludeScoreStats.Checked = WebContestStatusUploader.IncludeScoreStats;
            chkIncludeFrequency.Checked = WebContestStatusUploader.IncludeFrequency;
            chkPacketEnabled.Checked = WebContestStatusUploader.PacketEnabled;
        }

        private void SaveSettings()
        {
            WebContestStatusUploader.GroupName = txtGroupName.Text;
            WebContestStatusUploader.Message = txtMessage.Text;
            WebContestStatusUploader.URL = txtURL.Text;
            WebContestStatusUploader.UserName = txtUserName.Text;
            WebContestStatusUploader.Password = txtPassword.Text;
            WebContestStatusUploader.FileNameOnWebsite = txtFileNameOnWebsite.Text;
            // The static fields are passed by out, so they must be fields, not properties. When
            // parsing fails, TryParse writes 0 into the field: text such as "abc" or an empty box
            // replaces the earlier value with 0 instead of keeping it.
            double.TryParse(txtUploadFrequency.Text, out WebContestStatusUploader.UploadFrequency);
            double.TryParse(txtNoOfContacts.Text, out WebContestStatusUploader.NoOfContacts);
            WebContestStatusUploader.forecolor = txtForecolor.Text;
            WebContestStatusUploader.backcolor = txtBackcolor.Text;
            WebContestStatusUploader.PacketFileLocation = txtPacketFileLocation.Text;
            WebContestStatusUploader.UploadEnabled = chkUploadEnabled.Checked;
            WebContestStatusUploader.EnableAutomaticUpload = chkEnableAutomaticUpload.Checked;
            WebContestStatusUploader.UseActiveMode = chkUseActiveMode.Checked;
            WebContestStatusUploader.IncludeScoreStats = chkIncludeScoreStats.Checked;
            WebContestStatusUploader.IncludeFrequency = chkIncludeFrequency.Checked;
            WebContestStatusUploader.PacketEnabled = chkPacketEnabled.Checked;
            // SavePreferences runs after every field is assigned, so the persisted copy holds all
            // of this form's edits together.
            WebContestStatusUploader.SavePreferences();
        }

        private void btnUploadNow_Click(object sender, EventArgs e)
        {
            // Saving first means Upload reads the values currently typed, not the ones stored when
            // the form opened.
            SaveSettings();
            // The packet file is written only when the packet box is checked, and always before
            // Upload starts. Upload reports its progress in lblStatus.
            if (WebContestStatusUploader.PacketEnabled) WebContestStatusUploader.CreatePacketFile();
            WebContestStatusUploader.Upload(lblStatus);
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // Saving before Close keeps the edits even though no upload happens.
            SaveSettings();
            Close();
        }
    }
}
