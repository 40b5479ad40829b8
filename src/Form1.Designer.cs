using System;
using System.Media;
using System.Windows.Forms;

namespace ZalleDor
{
    public partial class Form1 : Form
    {      
        #region private void recallToolStripMenuItem_Click(object sender, EventArgs e)
        private void recallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtEntryCall.Focus();
            if (QSOList.QSOlist.Count > 0)
            {
                int i = QSOList.QSOlist.Count - 1;
                txtEntryCall.Text = QSOList.QSOlist[i].fldCall;
                txtEntryAge.Text = QSOList.QSOlist[i].fldAge;
                txtEntryARCI.Text = QSOList.QSOlist[i].fldARCI;
                txtEntryBand.Text = QSOList.QSOlist[i].fldBand;
                txtEntryCategory.Text = QSOList.QSOlist[i].fldCategory;
                txtEntryCheck.Text = QSOList.QSOlist[i].fldCheck;
                txtEntryClass.Text = QSOList.QSOlist[i].fldClass;
                txtEntryComments.Text = QSOList.QSOlist[i].fldComments;
                txtEntryContinent.Text = QSOList.QSOlist[i].fldContinent;
                txtEntryCountryWorked.Text = QSOList.QSOlist[i].fldCountryWorked;
                txtEntryCQZone.Text = QSOList.QSOlist[i].fldCQZone;
                txtEntryDate.Text = QSOList.QSOlist[i].fldDateStr;
                txtEntryFists.Text = QSOList.QSOlist[i].fldFists;
                txtEntryFrequency.Text = QSOList.QSOlist[i].fldFrequency;
                txtEntryGrid.Text = QSOList.QSOlist[i].fldGridR;
                txtEntryIARUzone.Text = QSOList.QSOlist[i].fldIARUZone;
                txtEntryIOTA.Text = QSOList.QSOlist[i].fldIOTA;
                txtEntryITUz.Text = QSOList.QSOlist[i].fldITUZone;
                txtEntryLightHouse.Text = QSOList.QSOlist[i].fldLightHouse;
                txtEntryMode.Text = QSOList.QSOlist[i].fldMode;
                txtEntryNameR.Text = QSOList.QSOlist[i].fldNameR;
                txtEntryOther1.Text = QSOList.QSOlist[i].fldOther1;
                txtEntryOther2.Text = QSOList.QSOlist[i].fldOther2;
                txtEntryOther3.Text = QSOList.QSOlist[i].fldOther3;
                txtEntryOther4.Text = QSOList.QSOlist[i].fldOther4;
                txtEntryOther5.Text = QSOList.QSOlist[i].fldOther5;
                txtEntryOther6.Text = QSOList.QSOlist[i].fldOther6;
                txtEntryOther7.Text = QSOList.QSOlist[i].fldOther7;
                txtEntryOther8.Text = QSOList.QSOlist[i].fldOther8;
                txtEntryPoints.Text = QSOList.QSOlist[i].fldPoints.ToString();
                txtEntryPower.Text = QSOList.QSOlist[i].fldPower;
                txtEntryPrecedence.Text = QSOList.QSOlist[i].fldPrecedence;
                txtEntryPrefix.Text = QSOList.QSOlist[i].fldPrefix;
                txtEntryPropMode.Text = QSOList.QSOlist[i].fldPropMode;
                txtEntryQSLConfByR.Text = QSOList.QSOlist[i].fldQSLConfByR;
                txtEntryQSLConfByS.Text = QSOList.QSOlist[i].fldQSLConfByS;
                txtEntryQTHGroup.Text = QSOList.QSOlist[i].fldQTHGroup;
                txtEntryRSTR.Text = QSOList.QSOlist[i].fldRstR;
                txtEntryRSTS.Text = QSOList.QSOlist[i].fldRstS;
                txtEntrySatName.Text = QSOList.QSOlist[i].fldSatName;
                txtEntrySection.Text = QSOList.QSOlist[i].fldSection;
                txtEntrySerialNoR.Text = QSOList.QSOlist[i].fldSerialNoR;
                txtEntrySPC.Text = QSOList.QSOlist[i].fldSPC;
                txtEntrySpcNum.Text = QSOList.QSOlist[i].fldSPCNum;
                txtEntryState.Text = QSOList.QSOlist[i].fldState;
                txtEntryTimeOff.Text = QSOList.QSOlist[i].fldTimeOffStr;
                txtEntryTimeOn.Text = QSOList.QSOlist[i].fldTimeOnStr;
                if (txtEntryTimeOn.Text.Length > 5)
                    txtEntryTimeOn.Text = txtEntryTimeOn.Text.Substring(0, 5);
                if (txtEntryCountyR.Enabled && QSOList.QSOlist[i].fldCountyR != null && QSOList.QSOlist[i].fldCountyR.Length > 0)
                    txtEntryCountyR.Focus();
                
            }
        }
        #endregion

        private Label lblDialogue;
        private TextBox txtEntryCall;
        private TextBox txtEntryClass;
        private TextBox txtEntrySection;
        private TextBox txtEntryAge;
        private TextBox txtEntryARCI;
        private TextBox txtEntryBand;
        private TextBox txtEntryCategory;
        private TextBox txtEntryCheck;
        private TextBox txtEntryComments;
        private TextBox txtEntryContinent;
        private TextBox txtEntryCountryWorked;
        private TextBox txtEntryCountyR;
        private TextBox txtEntryCQZone;
        private TextBox txtEntryOther1;
        private TextBox txtEntryNameR;
        private TextBox txtEntryMode;
        private TextBox txtEntryLightHouse;
        private TextBox txtEntryITUz;
        private TextBox txtEntryIOTA;
        private TextBox txtEntryIARUzone;
        private TextBox txtEntryGrid;
        private TextBox txtEntryFrequency;
        private TextBox txtEntryFists;
        private TextBox txtEntryPrecedence;
        private TextBox txtEntryPower;
        private TextBox txtEntryPoints;
        private TextBox txtEntryOther8;
        private TextBox txtEntryOther7;
        private TextBox txtEntryOther6;
        private TextBox txtEntryOther5;
        private TextBox txtEntryOther4;
        private TextBox txtEntryOther3;
        private TextBox txtEntryOther2;
        private TextBox txtEntrySatName;
        private TextBox txtEntryRSTS;
        private TextBox txtEntryRSTR;
        private TextBox txtEntryQTHGroup;
        private TextBox txtEntryQSLConfByS;
        private TextBox txtEntryQSLConfByR;
        private TextBox txtEntryPropMode;
        private TextBox txtEntryPrefix;
        private TextBox txtEntryTimeOff;
        private TextBox txtEntryTimeOn;
        private TextBox txtEntryState;
        private TextBox txtEntrySpcNum;
        private TextBox txtEntrySPC;
        private TextBox txtEntrySerialNoR;
        private Timer fileTimer;
        private TextBox txtEntryDate;
        private Label lblFormBearing;
        private ListBox lstCountryWorked;
        private ListBox lstCountyW;
        private ListBox lstCountyR;
        private ToolStripMenuItem useAbbreviationsToAutofillCountyToolStripMenuItem;
        private ToolStripMenuItem qSOsHrRateThisPCOnlyToolStripMenuItem;
        private ToolStripMenuItem spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem;
        private ToolStripMenuItem jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem;

        #region private void txtEntrySpcNum_Enter(object sender, EventArgs e)
        private void txtEntrySpcNum_Enter(object sender, EventArgs e)
        {
            if (txtEntrySpcNum.TextLength == 0)
                txtEntrySpcNum.Text = "AR";
        }
        #endregion

        #region private void listToolStripMenuItem_Click(object sender, EventArgs e)
        private void listToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCountyList form = new frmCountyList();
            form.ShowDialog();
            if (form.selection.Length > 0)
                txtEntryCountyR.Text = form.selection;          
        }
        #endregion

        #region private void LoadCountySettings()
        private void LoadCountySettings()
        {
            try
            {
                if (ApplicationPath.FileExists(MainWorker.userPathSettings + "\\CountySettings.xml"))
                {
                    UserPreferencesGeneric GenericPreferences = new UserPreferencesGeneric();
                    GenericPreferences.LoadSettingsFile(MainWorker.userPathSettings + "\\CountySettings.xml");
                    bool.TryParse(GenericPreferences.GetUserPerferences("AutofillByAbbreviation"), out CountyClass.AutofillByAbbreviation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to load county settings file." + ex.Message, "Unable to Load File", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region private void SaveCountySettings()
        private void SaveCountySettings()
        {
            try
            {
                UserPreferencesGeneric GenericPreferences = new UserPreferencesGeneric();
                GenericPreferences.UpdateUserPreferences("AutofillByAbbreviation", CountyClass.AutofillByAbbreviation.ToString());
                GenericPreferences.SaveSettingsFile(MainWorker.userPathSettings + "\\CountySettings.xml");             
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to save county settings file." + ex.Message, "Unable to save File", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        } 
        #endregion

        #region private void useAbbreviationsToAutofillCountyToolStripMenuItem_Click(object sender, EventArgs e)
        private void useAbbreviationsToAutofillCountyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CountyClass.AutofillByAbbreviation)
                CountyClass.AutofillByAbbreviation = false;
            else
                CountyClass.AutofillByAbbreviation = true;
            useAbbreviationsToAutofillCountyToolStripMenuItem.Checked = CountyClass.AutofillByAbbreviation;
        }
        #endregion

        #region private void txtEntryCountyR_TextChanged(object sender, EventArgs e)
        private void txtEntryCountyR_TextChanged(object sender, EventArgs e)
        {
            CheckForNewCountyLabelDisplay();
        }
        #endregion

        #region private void resetCountyListToolStripMenuItem_Click(object sender, EventArgs e)
        private void resetCountyListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SystemSounds.Beep.Play();
            if (MessageBox.Show("Use this function to update your county abbreviation list if the contest sponsors have changed the county abbreviations.\r\n\r\n" +
                   "Are you sure you want to proceed?", "Proceed with Download?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    System.Net.WebClient webClient = new System.Net.WebClient();
                    webClient.DownloadFile("HTTP://www.countyfiles.example/downloads/county2.txt", MainWorker.userPathSettings + "\\county2.txt");
                    MessageBox.Show("Your county file has been successfully downloaded.  Please close and restart this program to load the new county file.", "County File Successfully Downloaded!");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error Downloading County File");
                }
            }
        }
        #endregion

        #region private void lstCountyR_Click(object sender, EventArgs e)
        private void lstCountyR_Click(object sender, EventArgs e)
        {
            if (lstCountyR.SelectedItem != null && lstCountyR.SelectedItem.ToString().Length > 0)
            {
                txtEntryCountyR.Text = lstCountyR.SelectedItem.ToString();
                lstCountyR.ClearSelected();
                txtEntryCall.Focus();
            }
        }
        #endregion

        #region private void lstCountyR_SelectedIndexChanged(object sender, EventArgs e)
        private void lstCountyR_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        #endregion

        #region private void lstCountyW_Click(object sender, EventArgs e)
        private void lstCountyW_Click(object sender, EventArgs e)
        {
            if (lstCountyW.SelectedItem != null && lstCountyW.SelectedItem.ToString().Length > 0)
            {
                txtEntryCountyR.Text = lstCountyW.SelectedItem.ToString();
                lstCountyW.ClearSelected();
                txtEntryCall.Focus();
            }
        }
        #endregion

        #region private void lstCountryWorked_Click(object sender, EventArgs e)
        private void lstCountryWorked_Click(object sender, EventArgs e)
        {
            if (lstCountryWorked.SelectedItem != null && lstCountryWorked.SelectedItem.ToString().Length > 0)
            {
                txtEntryCountryWorked.Text = lstCountryWorked.SelectedItem.ToString();
                lstCountryWorked.ClearSelected();
                txtEntryCall.Focus();
            }
        } 
        #endregion

        #region private void webUploadContestStatusToolStripMenuItem_Click(object sender, EventArgs e)
        private void webUploadContestStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            frmWebContestStatusUploader form = new frmWebContestStatusUploader();
            form.ShowDialog();
            fileTimer.Enabled = true;
        }
        #endregion

        #region private void qSOsHrRateThisPCOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        private void qSOsHrRateThisPCOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!qSOsHrRateThisPCOnlyToolStripMenuItem.Checked)
                qSOsHrRateThisPCOnlyToolStripMenuItem.Checked = true;
            else
                qSOsHrRateThisPCOnlyToolStripMenuItem.Checked = false;

            UpdateTimeLabels();
        }
        #endregion

        #region private void lblFormBearing_TextChanged(object sender, EventArgs e)
        private void lblFormBearing_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Variables.BearingAsCompassPoint && lblFormBearing.Text.Length > 8)
                {
                    double bearing = 0;
                    if (double.TryParse(lblFormBearing.Text.Substring(9, lblFormBearing.Text.Length - 9), out bearing))
                       FormFunctions.SetTextToControl(this, lblFormBearing, "Bearing: " + MiscellaneousFunctions.ConvertBearingToLetters(bearing), 0, true);
                }
            }
            catch
            {}
        }
        #endregion

        #region private void superCheckPartialToolStripMenuItem_Click(object sender, EventArgs e)
        private void superCheckPartialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSuperCPSettings form = new frmSuperCPSettings();
            form.ShowDialog();
            if (!SuperCheckPartial.currentlyShowingForm && SuperCheckPartial.SCPEnabled && SuperCheckPartial.showResultsOnSeperateForm)
            {
                frmSCP formSCP = new frmSCP(txtEntryCall);
                formSCP.Owner = this;
                formSCP.Show();
                txtEntryCall.Focus();
            }
        }
        #endregion

        #region private void widthsToolStripMenuItem_Click(object sender, EventArgs e)
        private void widthsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult DRFormResult = MessageBox.Show("Are you sure that you want to reset your column widths to default?", "Are You Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (DRFormResult == DialogResult.Yes)
            {
                NeedToSaveColumnWidth = false;  //  Don't allow form close to record widths
                if (ApplicationPath.FileExists(MainWorker.userPathSettings + "\\MainListColumnWidth.xml"))
                {
                    ApplicationPath.DeleteFile(MainWorker.userPathSettings + "\\MainListColumnWidth.xml");
                    MessageBox.Show("Please close and restart this program to complete the default reset.", "Please Close and Restart", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion

        #region private void orderToolStripMenuItem_Click(object sender, EventArgs e)
        private void orderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult DRFormResult = MessageBox.Show("Are you sure that you want to reset your column order to default?", "Are You Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (DRFormResult == DialogResult.Yes)
            {
                if (ApplicationPath.FileExists(MainWorker.userPathSettings + "\\MainListColumnOrder.xml"))
                {
                    ApplicationPath.DeleteFile(MainWorker.userPathSettings + "\\MainListColumnOrder.xml");
                    MessageBox.Show("Please close and restart this program to complete the default reset.", "Please Close and Restart", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion

        #region private void Form1_ResizeBegin(object sender, EventArgs e)
        private void Form1_ResizeBegin(object sender, EventArgs e)
        {
            FormResize.UserManualResizeBegin(this);
        }
        #endregion

        #region private void Form1_ResizeEnd(object sender, EventArgs e)
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            FormResize.UserManualResizeEnd(this, true, true);
            NeedToSaveColumnWidth = false;
        }
        #endregion

        #region private void btnSpotLast_Click(object sender, EventArgs e)
        private void btnSpotLast_Click(object sender, EventArgs e)
        {
            MainWorker.SpotLast(lblDialogue);
            txtEntryCall.Focus();
        }
        #endregion

        #region private void applicationProgramInterfaceAPIToolStripMenuItem_Click(object sender, EventArgs e)
        private void applicationProgramInterfaceAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmN3FJPTCP form = new frmN3FJPTCP();
            form.ShowDialog();
        }
        #endregion

        #region private void historyFileToolStripMenuItem_Click(object sender, EventArgs e)
        private void historyFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmHistoryFile form = new frmHistoryFile();
            form.ShowDialog();
        }
        #endregion  
      
        #region private void transferViaAPIToolStripMenuItem_Click(object sender, EventArgs e)
        private void transferViaAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            N3FJPAPIClient.AddDirect("TRUE");
        }
        #endregion

        #region private void dXSpotsSummaryGraphToolStripMenuItem_Click(object sender, EventArgs e)
        private void dXSpotsSummaryGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDXSpottingGraph2 form = new frmDXSpottingGraph2();
            form.Show();
        }
        #endregion

        #region private void lblDialogue_Click(object sender, EventArgs e)
        private void lblDialogue_Click(object sender, EventArgs e)
        {
            if (txtEntryCall.TextLength > 0)
                LogTheContact();
        }
        #endregion
        
        #region private void lblFormBearing_Click(object sender, EventArgs e)
        private void lblFormBearing_Click(object sender, EventArgs e)
        {
            MainWorker.LabelBearingLongPath(lblFormBearing);
        }

        #endregion

        #region private void lblEntryCall_Click(object sender, EventArgs e)
        private void lblEntryCall_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText("Trying: " + txtEntryCall.Text + ", " + txtEntryCountryWorked.Text + ", " + txtEntryFrequency.Text + ", " + txtEntryBand.Text + " " + txtEntryMode.Text + "!");
            }
            catch
            {}
        }
        #endregion

        #region private void lblOperatingTime_Click(object sender, EventArgs e)
        private void lblOperatingTime_Click(object sender, EventArgs e)
        {
            MainWorker.UpdateOpTimeClockToRobotQuestion();
            UpdateTotalOperatingTime();
            txtEntryCall.Focus();
        }       
        #endregion

        #region private void n3FJPHTMLFormattedToolStripMenuItem_Click(object sender, EventArgs e)
        private void n3FJPHTMLFormattedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webUploadContestStatusToolStripMenuItem_Click(sender, e);
        }
        #endregion

        #region private void otherOnlineScoreSitesToolStripMenuItem_Click(object sender, EventArgs e)
        private void otherOnlineScoreSitesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            frmWebContestUploaderOther formContestUploaderOther = new frmWebContestUploaderOther();
            formContestUploaderOther.ShowDialog();
            fileTimer.Enabled = true;
        }
        #endregion

        #region private void spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem_Click(object sender, EventArgs e)
        private void spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainWorker.ToggleSpotStationsOnEntry(this, lblDialogue, spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem);
        }
        #endregion

        #region private void jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem_Click(object sender, EventArgs e)
        private void jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainWorker.ToggleJumpToNextDXSpotOnEntry(this, lblDialogue, jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem);
        }
        #endregion

        #region private void bandMapToolStripMenuItem_Click(object sender, EventArgs e)
        private void bandMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBandMap form = new frmBandMap(txtEntryCall, txtEntryFrequency, txtEntryDate, txtEntryTimeOn, txtEntryBand, txtEntryMode, txtEntryNameR, txtEntryComments, txtEntryState, txtEntryCountyR);
            form.Owner = this;
            form.Show();
            txtEntryCall.Focus();
        }
        #endregion

        #region private void largeDXSpotsFormToolStripMenuItem_Click(object sender, EventArgs e)
        private void largeDXSpotsFormToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSeparateDXForm();
        }
        #endregion

        #region protected override void Dispose(bool disposing)
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
