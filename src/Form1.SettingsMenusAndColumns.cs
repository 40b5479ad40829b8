/*
 * Menu, timer and control handlers for the main logging form, sharing state through the static
 * MainWorker, Variables, CW, RigInterface and DXSpotsList classes and the form's own flags. Most
 * handlers that open a modal dialog or rewrite the log first disable fileTimer, so the periodic
 * log-file refresh cannot run while the dialog is open or the database is rebuilt, and re-enable
 * it afterwards. A one-shot startup timer opens the telnet link, the optional companion forms and
 * the startup dialogs in a fixed order once the form has loaded. The reset-counter and sort-log
 * commands share one rebuild sequence: back up, recreate the database file, re-add records, reload
 * from disk, then refresh the multiplier, score and list displays. Column order and widths are
 * kept in XML preference files under the user settings folder, and width is stored scaled to a
 * 1920-pixel-wide screen.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Microsoft.Win32;

using System.Xml.Serialization;
using System.Xml.XPath;

using System.Data.OleDb;

using System.Media;


namespace ZalleDor
{
    public partial class Form1 : Form
    {
        // Methods that handle menu button clicks and keyboard shortcuts
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is set before the list is rebuilt, because ListCallsInMainList reads it to
            // choose which contacts to show.
            MainWorker.ListCurrentBandOnly = checkBox1.Checked;
            MainWorker.ListCallsInMainList(this, listView1, -1);
            txtEntryCall.Focus();
        }
        private void btnFind_Click(object sender, EventArgs e)
        {
            // The log-refresh timer stays off while the search prompt is open, and is turned back
            // on below whatever the user answers.
            fileTimer.Enabled = false;
            string strSearch = "";
            System.Media.SystemSounds.Asterisk.Play();
            DialogResult r = System.Windows.Forms.DialogResult.None;

            r = InputBox.Display("Call Sign Search", "Please enter any part of the call sign you are searching for such as the suffix, prefix or whole call.  All partial matches will be returned.", ref strSearch);
            // A cancelled prompt or an empty search string leaves the list unchanged; otherwise
            // the text is upper-cased before the partial-match lookup.
            if (r != DialogResult.Cancel)
            {
                if (strSearch.Length > 0)
                {
                    DupeCheck.ListPrevousContactsIncludingPartials(strSearch.ToUpper(), listView1);
                }
            }
            fileTimer.Enabled = true;
            txtEntryCall.Focus();
        }
        private void listPreviousContactsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the menu check and copies the new state into Variables, where the call tab
            // reads it.
            if (listPreviousContactsToolStripMenuItem.Checked)
            {
                listPreviousContactsToolStripMenuItem.Checked = false;
            }
            else
            {
                listPreviousContactsToolStripMenuItem.Checked = true;
            }
            Variables.ListPreviousMatchesOnCallTab = listPreviousContactsToolStripMenuItem.Checked;
        }
        private void configureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainWorker.telnetWorker.ShowDXSpottingForm();
        }

        /// <summary>
        /// Fires once after the form has loaded; the timer disables itself first so that a slow
        /// dialog below cannot let it tick again.
        /// </summary>
        private void tmrOnStartAfterLoad_Tick(object sender, EventArgs e)
        {
            Application.DoEvents();

            tmrOnStartAfterLoad.Enabled = false;
            lblDialogue.Text = "";
            Application.DoEvents();
            bool shutDown = false;
            // Only when the status differs from this value is the splash dialog shown; choosing
            // Abort there exits the application and skips the rest of startup.
            if (Variables.userPasswordStatus != "9.5")
            {
                fileTimer.Enabled = false;
                frmSplash frmSplashScreen = new frmSplash();
                if (frmSplashScreen.ShowDialog() != DialogResult.Abort)// ok
                {
                    // Settings are saved only when the splash closes without Abort.
                    MainWorker.SaveSettings();
                    fileTimer.Enabled = true;
                }
                else
                {
                    shutDown = true;
                    Application.Exit();
                }
            }
            if (!shutDown)
            {
                // Telnet is opened before any optional form, so the DX spotting features have
                // their connection when those forms appear.
                MainWorker.telnetWorker.OpenTelnet();
                if (Variables.userShowSettingsFormOnStartup)
                {
                    Application.DoEvents();
                    ShowSetupForm();
                }

                /// This is the separate form for Super Check Partial
                SuperCheckPartial.LoadSettings();
                // The SCP file is opened only when LoadSettings has just enabled the feature, and
                // the separate results form is created only after that.
                if (SuperCheckPartial.SCPEnabled)
                {
                    SuperCheckPartial.OpenSCPFile();
                }

                if (SuperCheckPartial.SCPEnabled && SuperCheckPartial.showResultsOnSeperateForm)
                {
                    frmSCP frmSuperCheck = new frmSCP(txtEntryCall);
                    frmSuperCheck.Owner = this;
                    frmSuperCheck.Show();
                    txtEntryCall.Focus();
                }
                // The SCP rich text box is laid exactly over the possible-duplicates label, so
                // both occupy the same area of the form.
                rtbSuperCP.Location = lblPossibleDuplicates.Location;
                rtbSuperCP.Size = lblPossibleDuplicates.Size;
                // The band map needs the DX spot list to be visible; each companion form is owned
                // by this form and gives focus back to the call field.
                if (Variables.ShowBandMapOnStart && lvDXSpot.Visible)
                {
                    frmBandMap f = new frmBandMap(txtEntryCall, txtEntryFrequency, txtEntryDate, txtEntryTimeOn, txtEntryBand, txtEntryMode, txtEntryNameR, txtEntryComments, txtEntryState, txtEntryCountyR);
                    f.Owner = this;
                    f.Show();
                    txtEntryCall.Focus();
                }
                if (Variables.ShowFrequencyChangeFormOnStart)
                {
                    frmFrequencyChange f = new frmFrequencyChange(txtEntryCall);
                    f.Owner = this;
                    f.Show();
                    txtEntryCall.Focus();
                }

                if (CW.ShowMiniOnStartup)
                {
                    frmCWMini f = new frmCWMini(txtEntryCall, lblSmallDialogue);
                    f.Owner = this;
                    f.Show();
                    txtEntryCall.Focus();
                }
                if (Variables.ShowSeparateDXFormOnStart && lvDXSpot.Visible)
                {
                    ShowSeparateDXForm();
                }
                if (Variables.DisplayDXSpotsSumGraphOnStartUp)
                {
                    // Reuses the menu handler so the summary graph opens exactly as it does from
                    // the menu.
                    dXSpotsSummaryGraphToolStripMenuItem_Click(sender, e);
                    txtEntryCall.Focus();
                }


                lblDialogue.Text = "Ready to begin!\r\n\r\n" +
                "Please select your band and mode from the menu options!";

                // Runs last, after every optional form is open, to fill the main labels for the
                // first time.
                MainWorker.OnStartAfterLoad(this, lblDialogue, lblPossibleDuplicates, lblOperatingTime, lblBand, lblMode, lblRecentContacts, lblScore);
            }
        }


        string NeededSpotCheck(VariablesDXSpotRecord dx)
        {
            return "";
        }

        /// <summary>
        /// Scans the 59 section abbreviations and resets the first one found in the text, if its
        /// label still shows the needed-spot colour, to the remaining-multiplier colour. Labels
        /// shown in any other colour are left as they are.
        /// </summary>
        void RemoveOldSpotCheck(string t)
        {
            t = t.ToUpper();
            // Only the first matching label is changed because the method returns at once; later
            // matches are never examined.
            for (int x = 0; x < 59; ++x)
            {
                if (StringFunctions.InStringSpaceBeginningEndCheck(t, MainWorker.lblSecAbbr[x]) == true)
                {
                    if (MainWorker.lblSecCtl[x].ForeColor == Variables.MultiplierColorNeededSpot)
                    {
                        MainWorker.lblSecCtl[x].ForeColor = Variables.MultiplierColorRemaining;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the DX spot list from the last index backwards and uses the first spot whose
        /// comments contain the section, so the spot nearest the end of the list wins.
        /// </summary>
        void TuneToLastSpotAfterLblSectionClick(string sec)
        {
            for (int j = (DXSpotsList.DXSpotslist.Count - 1); j > -1; j--)
            {
                if (StringFunctions.InStringSpaceBeginningEndCheck(DXSpotsList.DXSpotslist[j].dxComments.ToUpper(), sec) == true)
                {
                    double r = 0;
                    // Spots with a frequency that does not parse as a number are skipped, and the
                    // search carries on to earlier entries.
                    bool temp = Double.TryParse(DXSpotsList.DXSpotslist[j].dxFrequency, out r);
                    if (temp)
                    {
                        txtEntryCall.Text = DXSpotsList.DXSpotslist[j].dxCall;
                        txtEntryCall.Focus();
                        // Puts the caret after the call text with nothing selected, so further
                        // typing adds to the call rather than replacing it.
                        txtEntryCall.SelectionLength = 0;
                        txtEntryCall.SelectionStart = txtEntryCall.TextLength;

                        lblDialogue.Text = DXSpotsList.DXSpotslist[j].dxCall + ": " + sec + " on " + DXSpotsList.DXSpotslist[j].dxFrequency + "!";
                        Application.DoEvents();
                        // The rig is retuned only while it is being polled; without polling only
                        // the call field and the dialogue label change.
                        if (RigInterface.PollingRig)
                        {
                            RigInterface.ChangeFrequency(r, true, false);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same backward search and frequency test as the click handler, but only writes a
        /// one-line summary into the possible-duplicates label.
        /// </summary>
        void DisplaySpotOnMouseHover(string sec)
        {
            try
            {
                for (int j = (DXSpotsList.DXSpotslist.Count - 1); j > -1; j--)
                {
                    if (StringFunctions.InStringSpaceBeginningEndCheck(DXSpotsList.DXSpotslist[j].dxComments.ToUpper(), sec) == true)
                    {
                        double r = 0;
                        bool temp = Double.TryParse(DXSpotsList.DXSpotslist[j].dxFrequency, out r);
                        if (temp)
                        {
                            string strSummary = DXSpotsList.DXSpotslist[j].dxCall + ": " + sec + " on " + DXSpotsList.DXSpotslist[j].dxFrequency + "!";
                            lblPossibleDuplicates.Text = strSummary;
                            return;
                        }
                    }
                }
            }
            catch { }
        }

        private void lvDXSpot_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The information message appears only when duplicates are being enabled; disabling is
        /// silent.
        /// </summary>
        private void allowDuplicatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (allowDuplicatesToolStripMenuItem.Checked)
            {
                allowDuplicatesToolStripMenuItem.Checked = false;
            }
            else
            {
                allowDuplicatesToolStripMenuItem.Checked = true;
                string str = "With Allow Duplicates enabled, you will still be alerted to duplicates, but you will be able to log them from the main form.\r\n\r\n";
                MessageBox.Show(str, "Allow Duplicates Enabled", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // MainWorker takes the menu's new checked state after the toggle.
            MainWorker.AllowDuplicates = allowDuplicatesToolStripMenuItem.Checked;
        }

        private void cWSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sending stops and the port is closed before the setup form opens, so the form starts
            // with the CW port released.
            CW.StopSendingNow();
            CW.ClosePort();
            frmCW f = new frmCW();
            f.Show();
        }

        /// <summary>
        /// Sends the F1 message once the delay timer fires; an F1 message that begins with the RI:
        /// prefix is sent as a rig command instead of as CW.
        /// </summary>
        private void CWtimerDelay_Tick(object sender, EventArgs e)
        {
            try
            {
                // The rig-command route applies only in CW mode, with keying option 0, a rig other
                // than None, and rig polling active.
                if (Variables.currentMode == "CW" && CW.KeyingOption == 0 && RigInterface.RigName != "None" && RigInterface.PollingRig)
                {
                    // The length test keeps Substring(0, 3) from throwing on strings shorter than
                    // three characters.
                    if (CW.F1String.Length > 2)
                    {
                        if (CW.F1String.Substring(0, 3) == "RI:")
                        {
                            // Everything after the three-character prefix is the command; for
                            // example "RI:XYZ" sends "XYZ".
                            string commandString = CW.F1String.Substring(3);
                            RigInterface.SendRigAPICommand(commandString, RigInterface.ConvertCommandToHex);
                            Application.DoEvents();
                            // Returning here leaves LooptimerDelay enabled and sends no CW.
                            return;
                        }
                    }
                }
                LooptimerDelay.Enabled = false;
                if (Variables.currentMode == "CW")
                {
                    CW.SendBuffer(CW.F1String, lblSmallDialogue);
                    // With keying option 3 the Winkey status timer is started after the buffer is
                    // handed over.
                    if (CW.KeyingOption == 3) //winkey
                    {
                        tmrWinkeyStatus.Enabled = true;
                    }
                }
            }
            catch { }
        }

        private void txtEntryRSTS_TextChanged(object sender, EventArgs e)
        {
            // Keeps the CW module's RST-sent value equal to the text box on every edit.
            CW.RSTSentField = txtEntryRSTS.Text;
        }
        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void phoneSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPhone f = new frmPhone();
            f.Show();
        }

        private void txtEntryOther7_TextChanged(object sender, EventArgs e)
        {

        }

        private void WMPlayer_Enter(object sender, EventArgs e)
        {

        }
        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSetupForm();
        }

        /// <summary>
        /// Shows the contest setup dialog modally, then reapplies everything that depends on it:
        /// exchange labels, a mode fixed by the contest, and the score labels.
        /// </summary>
        void ShowSetupForm()
        {
            frmSetupSpecific f5 = new frmSetupSpecific();
            fileTimer.Enabled = false;
            f5.ShowDialog();
            PopulateExchangeLabels();
            // An empty contest mode leaves the current mode alone; CW, SSB and RTTY switch through
            // the same handlers the mode menu uses.
            if (Variables.ModeForThisContest.Length > 0)
            {
                if (Variables.ModeForThisContest == "CW") mnuModeCW_Click(lblMode, null);
                if (Variables.ModeForThisContest == "SSB") mnuModePH_Click(lblMode, null);
                if (Variables.ModeForThisContest == "RTTY") mnuModeDIG_Click(lblMode, null);
            }
            UpdateScoreLabels();
            fileTimer.Enabled = true;
        }
        /// <summary>
        /// After the colour dialog closes the colour assignments, list fonts and section colours
        /// are recomputed, in that order, before the refresh timer resumes.
        /// </summary>
        private void colorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            frmColorSelect f4 = new frmColorSelect();
            f4.ShowDialog();
            txtEntryCall.Focus();
            AssignColors();
            UpdateCustomizedColorsAndFonts();
            ColorSectionsWorkedOnLoad();
            fileTimer.Enabled = true;
        }
        /// <summary>
        /// Applies the stored colours and fonts to both list views and the form; a text box that
        /// has focus also gets the active-box highlight colour.
        /// </summary>
        void UpdateCustomizedColorsAndFonts()
        {
            this.listView1.ForeColor = Variables.MainListForecolor;
            this.listView1.BackColor = Variables.MainListBackcolor;
            this.listView1.Font = Variables.MainListFont;
            this.lvDXSpot.ForeColor = Variables.DXListForecolor;
            this.lvDXSpot.BackColor = Variables.DXListBackcolor;
            this.lvDXSpot.Font = Variables.DXListFont;
            this.BackColor = Variables.FormColor;
            if (this.ActiveControl is TextBox)
            {
                this.ActiveControl.BackColor = Variables.ActiveTextBoxBackColor;
            }
        }
        private void lblBand_MouseClick(object sender, MouseEventArgs e)
        {
            // The left button steps the band up; any other button steps it down.
            if (e.Button.ToString() == "Left")
            {
                IncrementBandUp();
            }
            else
            {
                IncrementBandDown();
            }
        }
        /// <summary>
        /// Moves to another band by calling that band's menu handler, so a click on the label works
        /// exactly like choosing the band from the menu. For example 20 goes to 15, and 17 also
        /// goes to 15; 3 wraps round to 160. A band not listed here leaves the band unchanged.
        /// </summary>
        void IncrementBandUp()
        {
            switch (Variables.currentBand)
            {
                case "160":
                    mnuBand80_Click(lblBand, null);
                    break;
                case "80":
                    mnuBand40_Click(lblBand, null);
                    break;
                case "60":
                    mnuBand40_Click(lblBand, null);
                    break;
                case "40":
                    mnuBand20_Click(lblBand, null);
                    break;
                case "30":
                    mnuBand20_Click(lblBand, null);
                    break;
                case "20":
                    mnuBand15_Click(lblBand, null);
                    break;
                case "17":
                    mnuBand15_Click(lblBand, null);
                    break;
                case "15":
                    mnuBand10_Click(lblBand, null);
                    break;
                case "12":
                    mnuBand10_Click(lblBand, null);
                    break;
                case "10":
                    mnuBand6_Click(lblBand, null);
                    break;
                case "6":
                    mnuBand2_Click(lblBand, null);
                    break;
                case "2":
                    mnuBand80_Click(lblBand, null);
                    break;
                case "1.25":
                    mnuBand70_Click(lblBand, null);
                    break;
                case "70":
                    mnuBand80_Click(lblBand, null);
                    break;
                case "33":
                    mnuBand23_Click(lblBand, null);
                    break;
                case "23":
                    mnuBand13_Click(lblBand, null);
                    break;
                case "13":
                    mnuBand9_Click(lblBand, null);
                    break;
                case "9":
                    mnuBand6cm_Click(lblBand, null);
                    break;
                case "6cm":
                    mnuBand3_Click(lblBand, null);
                    break;
                case "3":
                    mnuBand160_Click(lblBand, null);
                    break;
            }
        }

        /// <summary>
        /// Steps the band the other way by calling the matching menu handler; for example 15 goes
        /// to 20 and 12 goes to 15. A band not listed here leaves the band unchanged.
        /// </summary>
        void IncrementBandDown()
        {
            switch (Variables.currentBand)
            {
                case "160":
                    mnuBand2_Click(lblBand, null);
                    break;
                case "80":
                    mnuBand2_Click(lblBand, null);
                    break;
                case "60":
                    mnuBand80_Click(lblBand, null);
                    break;
                case "40":
                    mnuBand80_Click(lblBand, null);
                    break;
                case "30":
                    mnuBand40_Click(lblBand, null);
                    break;
                case "20":
                    mnuBand40_Click(lblBand, null);
                    break;
                case "17":
                    mnuBand20_Click(lblBand, null);
                    break;
                case "15":
                    mnuBand20_Click(lblBand, null);
                    break;
                case "12":
                    mnuBand15_Click(lblBand, null);
                    break;
                case "10":
                    mnuBand15_Click(lblBand, null);
                    break;
                case "6":
                    mnuBand10_Click(lblBand, null);
                    break;
                case "2":
                    mnuBand6_Click(lblBand, null);
                    break;
                case "1.25":
                    mnuBand2_Click(lblBand, null);
                    break;
                case "70":
                    mnuBand125_Click(lblBand, null);
                    break;
                case "33":
                    mnuBand70_Click(lblBand, null);
                    break;
                case "23":
                    mnuBand33_Click(lblBand, null);
                    break;
                case "13":
                    mnuBand23_Click(lblBand, null);
                    break;
                case "9":
                    mnuBand13_Click(lblBand, null);
                    break;
                case "6cm":
                    mnuBand9_Click(lblBand, null);
                    break;
                case "3":
                    mnuBand6cm_Click(lblBand, null);
                    break;
            }
        }

        private void lblMode_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.ToString() == "Left")
            {
                IncrementModeUp();
            }
            else
            {
                IncrementModeDown();
            }
        }

        /// <summary>
        /// The current mode is first reduced by RigInterface.PH_CWorDig to CW, PH or DIG, and the
        /// matching mode menu handler is called; any other result does nothing.
        /// </summary>
        void IncrementModeUp()
        {
            switch (RigInterface.PH_CWorDig(Variables.currentMode))
            {
                case "CW":
                    mnuModePH_Click(lblMode, null);
                    break;
                case "PH":
                    mnuModeDIG_Click(lblMode, null);
                    break;
                case "DIG":
                    mnuModeCW_Click(lblMode, null);
                    break;
            }
        }
        void IncrementModeDown()
        {
            switch (RigInterface.PH_CWorDig(Variables.currentMode))
            {
                case "CW":
                    mnuModePH_Click(lblMode, null);
                    break;
                case "PH":
                    mnuModeDIG_Click(lblMode, null);
                    break;
                case "DIG":
                    mnuModeCW_Click(lblMode, null);
                    break;
            }
        }

        /// <summary>
        /// Post-contest mode shows the date and time-on entry fields with their labels so older
        /// contacts can be entered; switching it off hides them again.
        /// </summary>
        private void postContestModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PostContestMode == false)
            {
                PostContestMode = true;
                txtEntryDate.Visible = true;
                txtEntryTimeOn.Visible = true;
                lblEntryDate.Visible = true;
                lblEntryTimeOn.Visible = true;
                postContestModeToolStripMenuItem.Checked = true;
            }
            else
            {
                PostContestMode = false;
                txtEntryDate.Visible = false;
                txtEntryTimeOn.Visible = false;
                lblEntryDate.Visible = false;
                lblEntryTimeOn.Visible = false;
                postContestModeToolStripMenuItem.Checked = false;
            }
        }
        private void txtEntryDate_TextChanged(object sender, EventArgs e)
        {

        }
        private void txtEntryTimeOn_TextChanged(object sender, EventArgs e)
        {

        }
        private void txtEntryDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (character 8) is let through without passing the generic handler or the
            // date filter.
            if ((int)e.KeyChar == 8)
            {
                return;
            }
            ThisFormTxtEntryKeypressGeneric(sender, e);
            // The date and time filter runs only when the generic handler has left a non-zero
            // character, so a key it set to 0 is not processed again.
            if ((int)e.KeyChar != 0)
                StringFunctions.NumberForceDateTime(e, true);
        }
        private void txtEntryTimeOn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)e.KeyChar == 8)
            {
                return;
            }
            ThisFormTxtEntryKeypressGeneric(sender, e);
            if ((int)e.KeyChar != 0)
                StringFunctions.NumberForceDateTime(e, true);
        }
        private void txtEntryDate_Leave(object sender, EventArgs e)
        {
            // An empty date is accepted; a non-empty one that fails validation puts focus back in
            // the box and shows a message.
            if (txtEntryDate.TextLength > 0)
            {
                if (!StringFunctions.CheckValidDateTime(txtEntryDate.Text))
                {
                    txtEntryDate.Focus();
                    MessageBox.Show(txtEntryDate.Text + " is an invalid date format.", "Invalid Date Format", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
        }
        private void txtEntryDate_Enter(object sender, EventArgs e)
        {
            // An empty date box is filled with the date of the last contact in the list, or
            // today's UTC date as yyyy/MM/dd when the list is empty.
            if (txtEntryDate.TextLength == 0)
            {
                if (QSOList.QSOlist.Count > 0)
                {
                    txtEntryDate.Text = QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldDateStr;
                }
                else
                {
                    txtEntryDate.Text = DateTime.UtcNow.ToString("yyyy/MM/dd");
                }
            }
            // Selecting all of the text lets the next keystroke replace the default date.
            txtEntryDate.SelectionLength = txtEntryDate.TextLength;
            txtEntryDate.SelectionStart = 0;
        }
        private void txtEntryTimeOn_Enter(object sender, EventArgs e)
        {
            // Works like the date box: an empty box takes the last contact's time-on, or the
            // current UTC time as HH:mm.
            if (txtEntryTimeOn.TextLength == 0)
            {
                if (QSOList.QSOlist.Count > 0)
                {
                    txtEntryTimeOn.Text = QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldTimeOnStr;
                }
                else
                {
                    txtEntryTimeOn.Text = DateTime.UtcNow.ToString("HH:mm");
                }
            }
            txtEntryTimeOn.SelectionLength = txtEntryTimeOn.TextLength;
            txtEntryTimeOn.SelectionStart = 0;
        }

        private void refreshRateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            // The current interval is offered in whole seconds; for example 60000 ms shows as
            // "60".
            string strInput = (fileTimer.Interval / 1000).ToString("N0");
            System.Media.SystemSounds.Asterisk.Play();
            DialogResult r = InputBox.Display("Refresh Rate", "The refresh rate determines how often your log file is checked to see if another client has updated it.  If so, the new data is loaded.\r\n\r\n" +
            "Your log file is also checked for new entries from all clients and updated each time you enter a contact.\r\n\r\n" +
            "For fast entry response and crisp CW, the check is temporarily suspended while there are any characters in the Call field\r\nor while you are transmitting CW from the software.\r\n\r\n" +
            "High refresh rates require more overhead and increase network traffic, so select a longer duration if you notice a lag on your system.\r\n\r\n" +
            "A 60 second refresh rate is fine in most cases.\r\n\r\n" +
            "Please enter your desired refresh rate interval in seconds (between 60 and 5).", ref strInput);
            int result = 0;
            // Text that does not parse gives 0, which skips the update below and leaves the
            // interval as it was.
            int.TryParse(strInput, out result);
            if (result > 0)
            {
                // Only 5 to 60 seconds are accepted; for example 30 sets 30000 ms. A positive
                // value outside that range keeps the old interval, but MainWorker.RefreshRate is
                // still set to it.
                if (result > 4 && result < 61)
                {
                    fileTimer.Interval = result * 1000;
                }
                MainWorker.RefreshRate = fileTimer.Interval;
            }
            fileTimer.Enabled = true;
        }
        private void resetCounterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A TCP network client cannot rewrite the database file, so it only gets a message
            // pointing to the server or the file-share method.
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show("This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + " can perform this function." +
                    "\r\n\r\nPlease either switch to the File Share Network method (Settings > Network) or have the server perform this function."
                    , "Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                fileTimer.Enabled = false;
                // Offers the last loaded primary-key counter as the default highest record number
                // to keep.
                string strMaxCounter = MainWorker.LastLoadedPrimaryKeyNumberIncrement.ToString();
                System.Media.SystemSounds.Asterisk.Play();
                DialogResult r = InputBox.Display("Reset Counter", "Use this function to clear record numbers from your log file that are higher than the value you specify below.\r\n\r\n" +
                "Note that after you execute this function, if you previously deleted QSO records below the number you enter,\r\n" +
                "some of your QSOs may be assigned new, lower record numbers.\r\n\r\n" +
                MainWorker.userPathFile + "\r\n\r\nTo prevent data loss, please close all other clients before continuing!\r\n\r\n" +
                "Please enter the highest record number that you would like to keep.\r\n\r\n" +
                "ALL RECORDS HIGHER THAN THE NUMBER THAT YOU ENTER BELOW WILL BE DELETED!", ref strMaxCounter);
                int result = 0;
                bool success = int.TryParse(strMaxCounter, out result);
                // Nothing is changed unless the input parses as an integer.
                if (success)
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // The connection is closed before the backup and before the file is
                        // recreated at the same path; the records come back from the in-memory QSO
                        // list.
                        AccessDatabaseManager.CloseMDBConnection();
                        Backup.PrimaryBackup();
                        MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
                        // The bar's maximum is the number entered and it moves one step per kept
                        // record.
                        progressBar1.Maximum = result;
                        progressBar1.Value = 0;
                        progressBar1.Visible = true;
                        foreach (VariablesQSORecord item in QSOList.QSOlist)
                        {
                            // Only records whose primary key is at or below the number entered are
                            // written back, each passing the ADIF final check first.
                            if (item.fldPrimaryKey <= result)
                            {
                                VariablesQSORecord qso = item;
                                ADIF.FinalCheckBeforeAdding(ref qso);
                                MainWorker.AddRecord(qso, 1);
                                progressBar1.Value += 1;
                            }
                        }

                        // After rebuilding, the in-memory list and the list view are cleared and
                        // everything is reloaded from the new file, so the display shows what was
                        // actually written.
                        AccessDatabaseManager.CloseMDBConnection();
                        QSOList.QSOlist.Clear();
                        listView1.Items.Clear();
                        progressBar1.Visible = false;
                        MainWorker.OpenLogFile(MainWorker.userPathFile);
                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        UpdateScoreLabels();
                        MainWorker.ListCallsInMainList(this, listView1, -1);
                        MainWorker.WriteEditDeleteFile(MainWorker.userPathFile);
                        // Connected TCP clients are told that the file changed once the rebuild is
                        // complete.
                        TellTCPClientsAboutFileChange();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "\r\n\r\nError during counter reset.");
                        fileTimer.Enabled = true;
                        progressBar1.Visible = false;
                        this.Cursor = Cursors.Default;
                    }
                }
                this.Cursor = Cursors.Default;
                fileTimer.Enabled = true;
            }
        }

        private void sortLogOnDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show("This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + " can perform this function." +
                    "\r\n\r\nPlease either switch to the File Share Network method (Settings > Network) or have the server perform this function."
                    , "Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                fileTimer.Enabled = false;
                string strMaxCounter = MainWorker.LastLoadedPrimaryKeyNumberIncrement.ToString();
                System.Media.SystemSounds.Asterisk.Play();
                DialogResult r = MessageBox.Show("Use this function to sort your log by date and time.\r\n\r\n" +
                "Note that after you execute this function, if you previously deleted QSO records, some of your QSOs may be assigned new, lower record numbers.\r\n\r\n" +
                 "Before continuing, please close any other clients connected to:\r\n\r\n" + MainWorker.userPathFile + ".\r\n\r\n" +
                 "Once executed, this function can not be undone.  If you are uncertain, please first create a backup by clicking File > Export ADIF.\r\n\r\n" +

                 "Please click OK to continue or Cancel to exit.", "Sort Log on Date", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                // Nothing happens unless the user clicks OK in the confirmation box.
                if (r.ToString() == "OK")
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // The backup is taken before the log is read back in date order into the
                        // temporary list.
                        Backup.PrimaryBackup();
                        // Sorts on the date string and then the time-on string, so the order comes
                        // from comparing the stored strings.
                        string strQuery = "select * from tblcontacts order by fldDateStr, fldTimeOnStr";
                        MainWorker.RetrieveTempRecordsQuery(MainWorker.userPathFile, strQuery);
                        // The log is rebuilt only when the sorted read returned as many records as
                        // the in-memory list holds; otherwise nothing is rewritten and no message
                        // is shown.
                        if (QSOListTemp.QSOlistTemp.Count == QSOList.QSOlist.Count)
                        {

                            AccessDatabaseManager.CloseMDBConnection();

                            MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
                            // The maximum is one above the record count, so the bar stops one step
                            // short of full.
                            progressBar1.Maximum = QSOListTemp.QSOlistTemp.Count + 1;
                            progressBar1.Value = 0;
                            progressBar1.Visible = true;

                            // Records are re-added in sorted order, so the rebuilt file holds them
                            // by date and time.
                            foreach (VariablesQSORecord item in QSOListTemp.QSOlistTemp)
                            {
                                VariablesQSORecord qso = item;
                                ADIF.FinalCheckBeforeAdding(ref qso);
                                MainWorker.AddRecord(qso, 1);
                                progressBar1.Value += 1;
                            }

                            AccessDatabaseManager.CloseMDBConnection();
                            QSOList.QSOlist.Clear();
                            listView1.Items.Clear();
                            progressBar1.Visible = false;
                            MainWorker.OpenLogFile(MainWorker.userPathFile);
                            UpdateMultiplierListsOnLoad();
                            ColorSectionsWorkedOnLoad();
                            UpdateScoreLabels();
                            MainWorker.ListCallsInMainList(this, listView1, -1);
                            MainWorker.WriteEditDeleteFile(MainWorker.userPathFile);
                            TellTCPClientsAboutFileChange();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "\r\n\r\nError sorting log file.");
                        fileTimer.Enabled = true;
                        progressBar1.Visible = false;
                        this.Cursor = Cursors.Default;
                    }
                }
                fileTimer.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        private void tmrTest_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds one contact in the background and reports in e.Result whether the log must be
        /// reloaded: "None", "Open" for a full reload, or "Update".
        /// </summary>
        void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The refresh timer and the accessingDatabase flag stay set until
                // RunWorkerCompleted clears them.
                fileTimer.Enabled = false; // prevents database timer from reading and we hope the crash that is occurring
                accessingDatabase = true;
                VariablesQSORecord qso = e.Argument as VariablesQSORecord;
                MainWorker.AddRecord(qso, 0);
                MainWorker.LogMultipleCounties();

                // Both counters are advanced after the record is added, whatever the check below
                // finds.
                MainWorker.LastLoadedPrimaryKeyNumberIncrement++;
                MainWorker.CCounter++;

                e.Result = "None";
                // The index read back from the file for this call, date and time is compared with
                // the key given to the new record; any difference means another record was written
                // in the meantime.
                int temp = MainWorker.DetermineLastIndexNumberEntered(MainWorker.userPathFile, qso.fldCall, qso.fldDateStr, qso.fldTimeOnStr);
                if (temp != qso.fldPrimaryKey) //some sort of duplicate has occurred so verify if we just need to update, or open (refresh) the entire database
                {
                    // A lower index on file means a full reopen; a higher one means only an
                    // update.
                    if (temp < qso.fldPrimaryKey)
                    {
                        e.Result = "Open";
                    }
                    else
                    {
                        e.Result = "Update";
                    }
                }
                MainWorker.PostEnterProcessing(this, txtEntryCall, txtEntryFrequency);
            }
            catch { }
        }

        /// <summary>
        /// Runs after the background add; only "None" skips reloading, any other result reloads the
        /// log and rebuilds the multiplier, section, score and list displays.
        /// </summary>
        void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A null result (when DoWork failed) matches neither "None" nor "Open", so
                // UpdateLogFile is called.
                string s = e.Result as string;
                if (s == "None")
                {
                    fileTimer.Enabled = true;
                    accessingDatabase = false;
                    return; // No need to reload the database file on an add
                }
                else if (s == "Open") MainWorker.OpenLogFile(MainWorker.userPathFile); else MainWorker.UpdateLogFile(MainWorker.userPathFile);
                UpdateMultiplierListsOnLoad();
                ColorSectionsWorkedOnLoad();
                UpdateScoreLabels();
                MainWorker.ListCallsInMainList(this, listView1, -1);
                fileTimer.Enabled = true;
                accessingDatabase = false;
            }
            catch
            {
            }
        }
        private void listView1_MouseDown(object sender, MouseEventArgs e)
        {
            // The flag is cleared on every press and set only for the right button, so it always
            // describes the latest mouse press.
            Listview1RightClickDetect = false;
            if (e.Button.ToString() == "Right") Listview1RightClickDetect = true;
        }
        private void fillFieldsWhenTabbingFromCallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the preference and keeps the menu check mark in step with it.
            if (Variables.FillFieldsWhenTabbingFromCall) Variables.FillFieldsWhenTabbingFromCall = false;
            else Variables.FillFieldsWhenTabbingFromCall = true;
            fillFieldsWhenTabbingFromCallToolStripMenuItem.Checked = Variables.FillFieldsWhenTabbingFromCall;
        }
        /// <summary>
        /// Band and mode are copied from the current settings only when the rig is not polled;
        /// without the rig they are not filled in any other way.
        /// </summary>
        private void FillFieldsWhenTabbingFromCallField()
        {
            if (!RigInterface.PollingRig)
            {
                txtEntryBand.Text = Variables.currentBand;
                txtEntryMode.Text = Variables.currentMode;
            }
            // CW contacts default to a three-digit report of 599 and other modes to 59, both sent
            // and received.
            if (Variables.currentMode == "CW")
            {
                txtEntryRSTR.Text = "599";
                txtEntryRSTS.Text = "599";
            }
            else
            {
                txtEntryRSTR.Text = "59";
                txtEntryRSTS.Text = "59";
            }
            DateTime utc = System.DateTime.UtcNow;
            txtEntryDate.Text = utc.ToString("yyyy/MM/dd");
            // Time-on is copied from the UTC clock label, while the date is computed from the
            // system UTC time.
            txtEntryTimeOn.Text = lblTimeUTC.Text;
        }
        private void listView1_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            // Changes made while the form is loading do not count; otherwise the order is only
            // marked as needing to be saved.
            if (LoadingForm1 == false)
            {
                NeedToSaveColumnOrder = true;
            }
        }
        /// <summary>
        /// Stores each column's display position under its header text in MainListColumnOrder.xml.
        /// </summary>
        private void SaveColumnOrder()
        {
            UserPreferencesGeneric uG = new UserPreferencesGeneric();
            for (int j = 0; j < listView1.Columns.Count; j++ )
            {
                uG.UpdateUserPreferences(listView1.Columns[j].Text, listView1.Columns[j].DisplayIndex.ToString());
            }
            uG.SaveSettingsFile(MainWorker.userPathSettings + @"\MainListColumnOrder.xml");
        }
        private void LoadColumnOrder()
        {
            // When the file is missing the columns keep their designer order; entries that are
            // empty or not numeric are skipped.
            if (ApplicationPath.FileExists(MainWorker.userPathSettings + @"\MainListColumnOrder.xml"))
            {
                UserPreferencesGeneric uG = new UserPreferencesGeneric();
                uG.LoadSettingsFile(MainWorker.userPathSettings + @"\MainListColumnOrder.xml");
                for (int j = 0; j < listView1.Columns.Count; j++)
                {
                    string s = uG.GetUserPerferences(listView1.Columns[j].Text);
                    if (s.Length > 0)
                    {
                        int temp = 0;
                        bool Btemp = int.TryParse(s, out temp);
                        if (Btemp)
                            listView1.Columns[j].DisplayIndex = temp;
                    }
                }
            }
        }

        private void listView1_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // As with reordering, width changes while loading are ignored and later changes only
            // set the save flag.
            if (LoadingForm1 == false)
            {
                NeedToSaveColumnWidth = true;
            }
        }

        /// <summary>
        /// Widths are stored scaled to a 1920-pixel working area with the form at full width, so
        /// they can be scaled back on another screen or window size.
        /// </summary>
        private void SaveColumnWidth()
        {
            // Nothing is saved while the form is minimised.
            if (WindowState != FormWindowState.Minimized)
            {
                UserPreferencesGeneric uG = new UserPreferencesGeneric();
                // For example, a 1280-pixel working area gives lrg 1.5; a 640-pixel form gives
                // widthChg 0.5, so a 100-pixel column is saved as 100 / 0.5 × 1.5 = 300.
                double lrg = 1920f / Screen.PrimaryScreen.WorkingArea.Width;
                double widthChg = ((float)this.Width/(float)Screen.PrimaryScreen.WorkingArea.Width);
                for (int j = 0; j < listView1.Columns.Count; j++)
                {
                    uG.UpdateUserPreferences(listView1.Columns[j].Text, Math.Round((listView1.Columns[j].Width / widthChg) * lrg,0).ToString());
                }
                uG.SaveSettingsFile(MainWorker.userPathSettings + @"\MainListColumnWidth.xml");
            }
        }
    }
}
