/*
 * Shows the spot-filter settings kept as DXFiltering statics and writes the user's choices back to
 * them. Load reads every setting into its matching check box, radio button or text box, and Done
 * copies each control back in the same pairing before closing the form. The spotter-origin setting
 * is an integer from 0 to 2 that three radio buttons stand for, so it is the one value that is
 * translated rather than copied directly.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Edits the DXFiltering spot filters. Done puts the choices into the statics; the DX
    /// spotting form that opens this one saves them.
    /// </summary>
    public partial class frmDXFilterSettings : Form
    {
        public frmDXFilterSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only reads DXFiltering, so opening the form changes no setting; the statics change once
        /// Done runs.
        /// </summary>
        private void frmDXFilterSettings_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 800, 432, true, true, "");
            chkBlockCWSegments.Checked = DXFiltering.BlockCWSegments;
            chkBlockPhoneSegments.Checked = DXFiltering.BlockPhoneSegments;
            chkBlockDigitalSegments.Checked = DXFiltering.BlockDigitalSegments;
            // The integer picks one of three buttons: 0 means all spotters, 1 continent and 2
            // country. Any other stored value, such as 5, leaves all three unchecked.
            rbSpottedByAll.Checked = DXFiltering.SpottedByAllYourContinentYourCountry == 0;
            rbSpottedByContinent.Checked = DXFiltering.SpottedByAllYourContinentYourCountry == 1;
            rbSpottedByCountry.Checked = DXFiltering.SpottedByAllYourContinentYourCountry == 2;
            txtLimitingStrings.Text = DXFiltering.LimitingStrings;
            chkGeneralClassOnly.Checked = DXFiltering.GeneralClassOnly;
            chkAdvancedClassOnly.Checked = DXFiltering.AdvancedClassOnly;
            chkTechnicianClassOnly.Checked = DXFiltering.TechnicianClassOnly;
            chkBlock160.Checked = DXFiltering.Block160;
            chkBlock80.Checked = DXFiltering.Block80;
            chkBlock60.Checked = DXFiltering.Block60;
            chkBlock40.Checked = DXFiltering.Block40;
            chkBlock30.Checked = DXFiltering.Block30;
            chkBlock20.Checked = DXFiltering.Block20;
            chkBlock17.Checked = DXFiltering.Block17;
            chkBlock15.Checked = DXFiltering.Block15;
            chkBlock12.Checked = DXFiltering.Block12;
            chkBlock10.Checked = DXFiltering.Block10;
            chkBlock6.Checked = DXFiltering.Block6;
            chkBlock2.Checked = DXFiltering.Block2;
            chkBlockDuplicates.Checked = DXFiltering.BlockDuplicates;
            chkOnlyShowSCP.Checked = DXFiltering.OnlyShowSuperCheckPartials;
            chkOnlyOutsideHomeCountry.Checked = DXFiltering.OnlyOutsideHomeCountry;
        }

        /// <summary>
        /// Writes every setting from its control with no validation, whether or not the user
        /// touched it, and then closes the form.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            DXFiltering.BlockCWSegments = chkBlockCWSegments.Checked;
            DXFiltering.BlockPhoneSegments = chkBlockPhoneSegments.Checked;
            DXFiltering.BlockDigitalSegments = chkBlockDigitalSegments.Checked;
            // Starts from 0 so that the result is 0 when neither the continent nor the country
            // button is checked. For example, a stored 5 shows no checked button at load, and Done
            // then saves 0. The two checks below can each raise the value, and only the checked
            // button among the three decides the final one.
            DXFiltering.SpottedByAllYourContinentYourCountry = 0;
            if (rbSpottedByContinent.Checked) DXFiltering.SpottedByAllYourContinentYourCountry = 1;
            if (rbSpottedByCountry.Checked) DXFiltering.SpottedByAllYourContinentYourCountry = 2;
            // Stored exactly as typed, so an empty box stores an empty string.
            DXFiltering.LimitingStrings = txtLimitingStrings.Text;
            DXFiltering.GeneralClassOnly = chkGeneralClassOnly.Checked;
            DXFiltering.AdvancedClassOnly = chkAdvancedClassOnly.Checked;
            DXFiltering.TechnicianClassOnly = chkTechnicianClassOnly.Checked;
            DXFiltering.Block160 = chkBlock160.Checked;
            DXFiltering.Block80 = chkBlock80.Checked;
            DXFiltering.Block60 = chkBlock60.Checked;
            DXFiltering.Block40 = chkBlock40.Checked;
            DXFiltering.Block30 = chkBlock30.Checked;
            DXFiltering.Block20 = chkBlock20.Checked;
            DXFiltering.Block17 = chkBlock17.Checked;
            DXFiltering.Block15 = chkBlock15.Checked;
            DXFiltering.Block12 = chkBlock12.Checked;
            DXFiltering.Block10 = chkBlock10.Checked;
            DXFiltering.Block6 = chkBlock6.Checked;
            DXFiltering.Block2 = chkBlock2.Checked;
            DXFiltering.BlockDuplicates = chkBlockDuplicates.Checked;
            DXFiltering.OnlyShowSuperCheckPartials = chkOnlyShowSCP.Checked;
            DXFiltering.OnlyOutsideHomeCountry = chkOnlyOutsideHomeCountry.Checked;
            Close();
        }
    }
}
