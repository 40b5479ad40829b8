using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Settings > Setup (Ctrl+S, and at start-up while userShowSettingsFormOnStartup): the station
    /// and contest settings kept in Variables, written to Settings.xml and CommonSettings.xml.
    /// </summary>
    public partial class frmSetupSpecific : Form
    {
        public frmSetupSpecific()
        {
            InitializeComponent();
        }

        private void frmSetupSpecific_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 520, 430, true, true, "");
            txtCall.Text = Variables.userCall;
            txtName.Text = Variables.userName;
            txtState.Text = Variables.userState;
            txtCounty.Text = Variables.userCounty;
            txtOperator.Text = Variables.userOperator;
            txtInitials.Text = Variables.userInitials;
            txtTransmitterID.Text = Variables.userTransmitterID;
            // An empty contest mode is the mixed-mode contest: the main form then keeps its mode
            // and the contest name carries no mode.
            rbCW.Checked = Variables.ModeForThisContest == "CW";
            rbSSB.Checked = Variables.ModeForThisContest == "SSB";
            rbRTTY.Checked = Variables.ModeForThisContest == "RTTY";
            rbMixed.Checked = !rbCW.Checked && !rbSSB.Checked && !rbRTTY.Checked;
            chkShowOnStartup.Checked = Variables.userShowSettingsFormOnStartup;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // The check only warns; an operator that is not a call sign is still kept.
            if (txtOperator.TextLength > 0) MainWorker.CheckIfValidCall(txtOperator.Text.Trim().ToUpper(), true);

            Variables.userCall = txtCall.Text.Trim().ToUpper();
            Variables.userName = txtName.Text.Trim();
            Variables.userState = txtState.Text.Trim().ToUpper();
            Variables.userCounty = txtCounty.Text.Trim();
            Variables.userOperator = txtOperator.Text.Trim().ToUpper();
            Variables.userInitials = txtInitials.Text.Trim().ToUpper();
            Variables.userTransmitterID = txtTransmitterID.Text.Trim();
            if (rbCW.Checked) Variables.ModeForThisContest = "CW";
            if (rbSSB.Checked) Variables.ModeForThisContest = "SSB";
            if (rbRTTY.Checked) Variables.ModeForThisContest = "RTTY";
            if (rbMixed.Checked) Variables.ModeForThisContest = "";
            Variables.userShowSettingsFormOnStartup = chkShowOnStartup.Checked;

            // Country, continent, zones and position follow the call through the country list;
            // a call the list does not know leaves them as they were.
            int Prefix_CountryEntry = 0, Prefix_Prefix = 0; byte countryFound = 0;
            CountryList.CountryLookup(Variables.userCall, CountryList.countryPrefix, CountryList.countryCounter, ref Prefix_CountryEntry, ref Prefix_Prefix, ref countryFound);
            if (countryFound == 1)
            {
                Variables.userCountry = CountryList.countryName[Prefix_CountryEntry];
                Variables.userContinent = CountryList.countryContinent[Prefix_CountryEntry];
                Variables.userCQZone = CountryList.countryCQZone[Prefix_CountryEntry];
                Variables.userITUZone = CountryList.countryITUZone[Prefix_CountryEntry];
                Variables.userLatitude = CountryList.countryLatitude[Prefix_CountryEntry];
                Variables.userLongitude = CountryList.countryLongitude[Prefix_CountryEntry];
            }

            MainWorker.SaveSettings();
            MainWorker.SaveCommonSettings();
            Close();
        }
    }
}
