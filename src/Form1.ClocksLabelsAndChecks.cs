/*
 * Handles the main logging form's menu commands, clocks, score and rate labels, and the checks
 * made before a contact is logged. A once-a-second timer refreshes the clocks, the rig frequency,
 * operating time and TCP entry checks, and a once-a-minute timer refreshes the 20- and 60-minute
 * rates and telnet keep-alive. Leaving the call box runs the dupe check, fills fields from earlier
 * contacts and history, and validates the county. PreLogCheck makes the same checks in a fixed
 * order and stops at the first failure. Section labels found on load fill the parallel arrays in
 * MainWorker that tool tips, hover text and clicks rely on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Globalization;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes every duplicate record from the log file and then rebuilds all on-screen state
        /// from the rewritten file. It needs direct file access, so a TCP network client is turned
        /// away before anything is changed.
        /// </summary>
        private void mnuRemoveDuplicates_Click(object sender, EventArgs e)
        {
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                System.Windows.Forms.MessageBox.Show("This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + " can perform this function.\r\n\r\nPlease either switch to the File Share Network method (Settings > Network) or have the server perform this function.", "Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // File polling is paused so the timer cannot reload the log while records are being
            // deleted. The early return above comes before this line, so the timer is never left
            // off on that path.
            fileTimer.Enabled = false; 
            ZalleDor.FormFunctions.Beep();
            if (MessageBox.Show("Are you sure?  This action will delete all duplicate records under the rules for this contest.  The deleted records will not be recoverable!\r\n\r\nPlease close any other connected clients before continuing.\r\n\r\nIf you are unsure, first backup your data by clicking File > Export ADIF before executing this function.\r\n\r\nPlease click Yes to continue.  Please click No if you have any doubt!", "Confirm delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                // The backup is taken before any record is removed, because the confirmation text
                // tells the user the deleted records cannot be recovered.
                Backup.PrimaryBackup();
                DupeCheck.RemoveAllDuplicatesFromFile(progressBar1);
                // The log is reopened from disk so the in-memory list matches the file after
                // duplicates are removed; the multiplier, section colour and score refreshes below
                // all read that reloaded list.
                MainWorker.OpenLogFile(MainWorker.userPathFile);
                
                UpdateMultiplierListsOnLoad();
                ColorSectionsWorkedOnLoad();
                UpdateScoreLabels();
                txtEntryCall.Focus();

                // Passing -1 relists the main list without selecting any particular contact.
                MainWorker.ListCallsInMainList(this, listView1, -1);

                // This won't have any duplicate contacts in the file.  Write the file
                MainWorker.WriteEditDeleteFile(MainWorker.userPathFile);

                this.Cursor = Cursors.Default;
                // Other TCP stations are told about the change only after the file has been
                // rewritten, so they never pick up a half-finished file.
                TellTCPClientsAboutFileChange();
            }
            // Polling resumes whether the user clicked Yes or No.
            fileTimer.Enabled = true;
        }
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
      
        /// <summary>
        /// Switches the recent contacts list between showing all contacts and the shorter view,
        /// then relists at once so the choice takes effect right away.
        /// </summary>
        private void radioButtonAl_CheckedChanged(object sender, EventArgs e)
        {
            MainWorker.listAll = radioButtonAl.Checked;
            MainWorker.ListCallsInMainList(this, listView1, -1);
        }

        private void writeCabrilloFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // File polling is paused while the modal Cabrillo dialog is open and resumes once it
            // closes.
            fileTimer.Enabled = false;
            frmCabrillo f = new frmCabrillo();
            f.ShowDialog();
            txtEntryCall.Focus();
            fileTimer.Enabled = true;
        }

        /// <summary>
        /// Sorts the contact list by the clicked column. Clicking the same column again toggles
        /// between ascending and descending, and clicking a new column always starts ascending.
        /// sortColumn and LastSortOrder are the only state kept between clicks.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A new Sorter is made on every click, so NumericSort is true only for column 0 and
            // every other column sorts with the Sorter's default.
            listView1.ListViewItemSorter = new Sorter();

            Sorter s =(Sorter)this.listView1.ListViewItemSorter;
            // Get the sort column.
            s.Column = e.Column;

            if (e.Column == 0) s.NumericSort = true;
          
            if (e.Column == sortColumn)
            {
                if (this.LastSortOrder == 0)
                {
                    // Set the sort order to descending.
                    s.Order = SortOrder.Descending;
                    LastSortOrder = 1;
                }
                else
                {
                    // Set the sort order to ascending.
                    s.Order = SortOrder.Ascending;
                    LastSortOrder = 0;
                }
            }
            else
            {
                s.Order = SortOrder.Ascending;
                LastSortOrder = 0;
            }
            listView1.Sort();
            sortColumn = s.Column;

            // Clearing the sorter after this one sort keeps it from applying to items added when
            // the list is refilled later.
            listView1.ListViewItemSorter = null;
            s = null;
            
            txtEntryCall.Focus();
        }
         
        /// <summary>
        /// Returns 1 when the dupe check produced a message and 0 when it did not; PreLogCheck uses
        /// that value to decide whether to block logging. Any message is shown on a red background.
        /// </summary>
        public int DupeCheckForm1TabFromCall()
        {            
            this.lblDialogue.Text = "";
            this.lblDialogue.Text = DupeCheck.DupeCheckFromList(this.txtEntryCall.Text, this.txtEntryCountyR.Text, Variables.userCounty);
            if (this.lblDialogue.Text.Length > 0)
            {
                this.lblDialogue.BackColor = System.Drawing.Color.Red;

                lblPossibleDuplicates.Text = "";
                lblPossibleDuplicates.BackColor = DefaultBackColor;
                bool playSound = false;
                // The prefix is 12 characters long, so only messages longer than 12 characters
                // that do not start with "DUPLICATE IF" (any case) count as a real duplicate.
                // Shorter messages and conditional ones fall through to the plain system beep.
                if (lblDialogue.Text.Length > 12 && lblDialogue.Text.Substring(0, 12).ToUpper() != "DUPLICATE IF")
                {  // Beep for duplicate or dupe-able CW, but always beep for "DUPE IF" messages
                    playSound = true;
                    MainWorker.PlayDuplicateSound();
                }
                else System.Media.SystemSounds.Beep.Play(); // use system sound for "DUPE IF" or invalid county

                // The entry boxes are cleared only for a real duplicate when duplicates are not
                // allowed; a conditional message leaves what the operator typed in place.
                if (!MainWorker.AllowDuplicates && playSound)
                {
                    ClearLocalAllEntryTextBoxes();
                    txtEntryCall.Focus();                      
                }
                return 1;
            }
            else return 0;
        }
          
        /// <summary>
        /// Runs when focus leaves the call box, and does nothing if the box is empty. The dupe
        /// check runs first so its message is in lblDialogue before the previous-contact and
        /// history lookups write into the same label.
        /// </summary>
        public void txtEntryCall_Leave(object sender, EventArgs e)
        {
            if (this.txtEntryCall.TextLength > 0)
            {
                if(Variables.ListPreviousMatchesOnCallTab)
                {
                    DupeCheck.ListPrevousContacts(this.txtEntryCall.Text,listView1);                   
                }
                if (Variables.FillFieldsWhenTabbingFromCall) FillFieldsWhenTabbingFromCallField();
               
                DupeCheckForm1TabFromCall();
                // Fills name, state and county from the latest logged contact with this exact
                // call, but only into boxes that are still empty.
                PreviousContactInfo(this.txtEntryCall.Text);                
                // A single throwaway text box takes every lookup output this form does not show;
                // only county, name and the state/province box are real targets.
                TextBox _ = new TextBox();
                HistoryFile.LookupCall(this.txtEntryCall.Text, this.lblDialogue, _, _, _, this.txtEntryCountyR, _, this.txtEntryNameR, _, _, this.txtEntrySpcNum, _, _, _, _, _, _, _, _, 0);
                HistoryFile.NameForDialogue(this.txtEntryNameR, this.lblDialogue, this.txtEntryCall.Text);
                if (Variables.HistoryFileLookupEnabled && this.txtEntryCountyR.TextLength > 0)
                {
                    // The state/province text is saved and put back, so the county check changes
                    // only the county box, whatever it does to the other fields.
                    string saveState = txtEntrySpcNum.Text;
                    txtEntryCountyR.Text = CountyClass.CheckIfValidCounty(this.txtEntryCountyR.Text);
                    txtEntrySpcNum.Text = saveState;
                }

                N3FJPAPIClient.CheckMasterFileForEntity(txtEntryCountryWorked.Text, lblDialogue, "COUNTRYWORKED");

                // CallTab runs last among the lookups, so its changes to the dialogue labels come
                // after those of the dupe check and history lookups.
                MainWorker.CallTab(txtEntryCall, lblDialogue, lblPossibleDuplicates, lblSmallDialogue);
                if (txtEntryCall.Text == "FENVIDEX")
                {
                    System.Media.SystemSounds.Beep.Play();
                    lblDialogue.BackColor = Color.LightCyan;
                    lblDialogue.Text = "FENVIDEX, Alex, wrote this software!  Please say hi!";
                }
            }
        }

        private void txtDXSpotting_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// These Enter handlers send focus straight back to the call box, so clicking a list option
        /// never leaves the cursor away from call entry.
        /// </summary>
        private void radioButtonLast20_Enter(object sender, EventArgs e)
        {
            txtEntryCall.Focus();
        }

        private void radioButtonAl_Enter(object sender, EventArgs e)
        {
            txtEntryCall.Focus();
        }

        private void chkAnyPortionOfCall_Enter(object sender, EventArgs e)
        {
            txtEntryCall.Focus();
        }

        // Changed from minute to second for faster rig display
        // If the user interface gets slow again, adjust what this function does or add a global flag to further slow it down
        private void tmrSecond_Tick(object sender, EventArgs e)
        {
            // Any exception in a tick is swallowed. A step that throws also skips every step after
            // it for that second, and the next tick tries again.
            try
            {
                UpdateClocks();
                DisplayFrequencyIfPolling();
                // Under TCP logging the list is refreshed here only when a refresh is pending, the
                // call box is empty, no listing is already running and the delete button is
                // hidden, so the list does not change under an operator who is typing or editing.
                if (NetworkLogging.TCPNetworkLogging && MainWorker.NeedToList && txtEntryCall.TextLength == 0 && !MainWorker.ListingNow && !btnDelete.Visible)
                {
                    fileTimer.Enabled = false;
                    MainWorker.ListCallsInMainList(this, listView1, -1);
                    fileTimer.Enabled = true;
                }
                // Operating time is counted one second per tick, so it is only as exact as the
                // timer's one-second interval.
                if (TrackOperatingTime)
                {
                    MainWorker.ContestSecondsElapsed++;
                    UpdateTotalOperatingTime();
                }
                // In keying option 3 with CW mode, once the Winkey status reads 0 the small
                // dialogue label is hidden unless keyboard sending is active. In either case its
                // text is set to the F12 hint.
                if (CW.KeyingOption == 3 && Variables.currentMode == "CW")
                {
                    if (lblSmallDialogue.Visible && Winkey.WKStatus == 0)
                    {
                        if (!CW.keyboardSending)
                        {
                            FormFunctions.SetControlVisibility(this, this.lblSmallDialogue, false);
                        }
                        FormFunctions.SetTextToControl(this, this.lblSmallDialogue, "Press F12 to exit keyboard CW.");
                    }
                }
                CheckTCPEntryVerification();
            }
            catch { }
        }
        /// <summary>
        /// Shows local time in 12-hour form with AM/PM in its own label, and UTC in 24-hour form
        /// with the invariant culture so the format does not follow the PC's regional settings.
        /// </summary>
        private void UpdateClocks()
        {
            // Show the user the current time and UTC time.
            lblTimeRegular.Text = DateTime.Now.ToString("h:mm:ss");
            lblAMPM.Text = DateTime.Now.ToString("tt");
            lblTimeUTC.Text = DateTime.UtcNow.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// ContestSecondsElapsed is turned into a TimeSpan, so 3725 seconds becomes 1 hour, 2
        /// minutes and 5 seconds before formatting.
        /// </summary>
        private void UpdateTotalOperatingTime()
        {
            TimeSpan t = new TimeSpan(0, 0, MainWorker.ContestSecondsElapsed);
            lblOperatingTime.Text = StringFunctions.FormatElapsedTime(t);
        }

        /// <summary>
        /// Hides the frequency label once polling stops and shows it while polling runs. The text
        /// is rewritten only when the polled frequency differs from what is shown.
        /// </summary>
        private void DisplayFrequencyIfPolling()  // Checks for rig control polling and displays rig frequency           
        {
            if (this.lblUserFrequency.Visible && !RigInterface.PollingRig) this.lblUserFrequency.Visible = false; // turning off polling so hide frequency display
            if (RigInterface.PollingRig)
            {
                if (!this.lblUserFrequency.Visible) this.lblUserFrequency.Visible = true;
                // Need to use the cross-thread function below because the frequency is being updated from another thread
                if (RigInterface.strFrequency != lblUserFrequency.Text) FormFunctions.SetTextToControl(this, this.lblUserFrequency, RigInterface.strFrequency);
            }
        }
        /// <summary>
        /// Under TCP logging, counts the seconds an entry has waited for server confirmation. After
        /// more than 4 ticks, so on the fifth second, it gives up: it resets the counter, marks the
        /// entry verified so the warning appears once, puts the last call back in the call box and
        /// warns the user.
        /// </summary>
        private void CheckTCPEntryVerification()
        {
            if (NetworkLogging.TCPNetworkLogging)
            {
                if (!TCPEntryVerified)
                {
                    TCPSecondsElapsedForVerification++;
                    if (TCPSecondsElapsedForVerification > 4)
                    {
                        TCPSecondsElapsedForVerification = 0;
                        TCPEntryVerified = true;
                        System.Media.SystemSounds.Beep.Play();
                        txtEntryCall.Text = LastEnteredCall;
                        FormFunctions.SetTextToControl(this, lblDialogue, "The server is taking an unexpectedly long time to process your last entry.  If the contact does not appear in your Recent Contacts list above, please check the server and then try entering the contact again.");
                        System.Windows.Forms.MessageBox.Show("The server is taking an unexpectedly long time to process your last entry.  If the contact does not appear in your Recent Contacts list above, please check the server and then try entering the contact again.\r\n\r\nIf you continue to have trouble with the server, try using a PC with a faster processor for your server and make sure that there aren't any programs such as virus protection software blocking the TCP ports or adding unnecessary encryption overhead.  Also, for faster performance, make sure that your server is hosting your log file on its local hard drive, not over the network.\r\n\r\nIf that doesn't correct the problem, switch to the File Share networking option by clicking Settings > Network from the menu options and following the directions on the form that appears.", "Server Failed to Respond.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the operator's own exchange labels from the saved settings.
        /// </summary>
        private void PopulateExchangeLabels()
        {
            lblUrCall.Text = Variables.userCall;
            lblUrClass.Text = Variables.userName;
            lblUrSec.Text = Variables.userState;  // make sure to change the labels when the setting is changed, see mnuSettings_Click in SettingsForm1.cs
            lblUrCounty.Text = Variables.userCounty;
        }

        /// <summary>
        /// Walks only the form's top-level controls, so labels and text boxes inside containers are
        /// not found. Each label named lblSec… is stored, in enumeration order, at the same index
        /// of MainWorker.lblSecAbbr and lblSecCtl. SetToolTips and LookupFullSectionName read
        /// SectionCounter, so this must run before them.
        /// </summary>
        private void AssignLabelsAndEventsOnLoad()
        {
            // Here we assign mouse overs and mouse clicks to any control in the file box starting with "lblSec"
            // and we set a mouse leave event to any object starting with txtEntry
            System.Collections.IEnumerator ie = this.Controls.GetEnumerator();
            int i = 0;
            while (ie.MoveNext())
            {
                if (ie.Current is Label)
                {
                    Label l = (Label)ie.Current;
                    if (l.Name.StartsWith("lblSec"))
                    {
                        // Abbreviations are stored upper-case so they match the upper-case section
                        // text used elsewhere.
                        MainWorker.lblSecAbbr[i] = l.Text.ToUpper();
                        MainWorker.lblSecCtl[i] = l;                        
                        l.MouseMove += new MouseEventHandler(SectionMouseHover);
                        l.MouseClick += new MouseEventHandler(SectionMouseClick);
                        i++;
                    }
                }
                if (ie.Current is TextBox)
                {
                    TextBox t = (TextBox)ie.Current;
                    if (t.Name.StartsWith("txtEntry"))
                    {
                        // Every top-level txtEntry box gets the shared enter and leave handlers.
                        // Running this method twice would attach them twice.
                        t.Enter += new EventHandler(TextEntryGenericEnterEvent);
                        t.Leave += new EventHandler(TextEntryGenericLeaveEvent);
                    }
                }
            }
            // After the loop i equals the number of section labels found, which sets the length of
            // both arrays in use.
            MainWorker.SectionCounter = i;

            ZalleDor.FormFunctions.AddToolTip(lblEntryCall, "The call sign of the station worked.");
            ZalleDor.FormFunctions.AddToolTip(txtEntryCall, "The call sign of the station worked.");
            ZalleDor.FormFunctions.AddToolTip(lblEntrySpcNum, "State, Province or Country (if outside USA and Canada)");
            ZalleDor.FormFunctions.AddToolTip(txtEntrySpcNum, "State, Province or Country (if outside USA and Canada)");
            ZalleDor.FormFunctions.AddToolTip(lblEntrySection, "The county being worked.  If working a station on a county line, enter each county on its own QSO record.  Click Recall to quickly log county line contacts.");
            ZalleDor.FormFunctions.AddToolTip(txtEntryCountyR, "The county being worked.  If working a station on a county line, enter each county on its own QSO record.  Click Recall to quickly log county line contacts.");
        }
        /// <summary>
        /// Applies the saved text colours and font to every top-level txtEntry box; boxes nested in
        /// containers are not reached.
        /// </summary>
        private void AssignColors()
        {
            System.Collections.IEnumerator ie = this.Controls.GetEnumerator();
            while (ie.MoveNext())
            {
                if (ie.Current is TextBox)
                {
                    TextBox t = (TextBox)ie.Current;
                    if (t.Name.StartsWith("txtEntry"))
                    {
                        t.ForeColor = Variables.TextBoxForeColor;
                        t.BackColor = Variables.TextBoxBackColor;
                        t.Font = Variables.TextBoxFont;
                    }
                }
                
            }            
        }

        private void lblRecentContacts_Click(object sender, System.EventArgs e)
        {
            MainWorker.CopyLastContactToClipboard();
        }

        //***************************methods to color the multipliers

        private void ColorSectionsWorkedSingle(string section)
        {
            OtherMultiplierLists.ColorSectionsSingle(this, section);
        }

        private void ColorSectionsWorkedOnLoad()
        {
            OtherMultiplierLists.ColorSectionsOnLoad(this);
        }
    
        /// <summary>
        /// A four-digit time with no colon gets one added, so 1234 becomes 12:34. An invalid time
        /// puts focus back on the box before the message appears.
        /// </summary>
        private void txtEntryTimeOn_Leave(object sender, EventArgs e)
        {
            // Add a colon if needed
            if (txtEntryTimeOn.TextLength == 4 && txtEntryTimeOn.Text.IndexOf(":") == -1) txtEntryTimeOn.Text = txtEntryTimeOn.Text.Substring(0, 2) + ":" + txtEntryTimeOn.Text.Substring(2, 2);

            if (txtEntryTimeOn.TextLength > 0 && !StringFunctions.CheckValidDateTime(txtEntryTimeOn.Text))
            {
                txtEntryTimeOn.Focus();
                System.Windows.Forms.MessageBox.Show(txtEntryTimeOn.Text + " is an invalid time format.", "Invalid Time Format.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Contacts score 2 points for CW, 1 for phone and 3 for digital, and the total is
        /// multiplied by the multiplier count. For example 10 CW, 5 phone and 2 digital give 20 + 5
        /// + 6 = 31 points, and with 12 multipliers the score is 372.
        /// </summary>
        private void UpdateScoreLabels()
        {
            FormFunctions.SetTextToControl(this, lblQSO1, QSOList.QSOlist.Count.ToString("N0"));
            int q2 = (int)(MainWorker.CWContactCount * 2d + MainWorker.PHContactCount * 1d + MainWorker.DIGContactCount * 3d);
            FormFunctions.SetTextToControl(this, lblQSO2, q2.ToString("N0"));
                       
            int q3 = OtherMultiplierLists.TotalMultipliers();
            FormFunctions.SetTextToControl(this, lblQSO3, q3.ToString("N0"));
            FormFunctions.SetTextToControl(this, lblQSOPoints, (q2 * q3).ToString("N0"));
            // The time labels are refreshed before the Q20 and Q60 values below are copied to the
            // status uploader, so it gets current rates.
            UpdateTimeLabels();
            MainWorker.TotalScore = Convert.ToDouble(lblQSOPoints.Text);
            FormFunctions.SetTextToControl(this, lblSerialNext, MainWorker.DetermineSerialNumberSent(true));

            WebContestStatusUploader.ValueScore1 = lblQSO1.Text;
            WebContestStatusUploader.ValueScore2 = lblQSO2.Text;
            WebContestStatusUploader.ValueScore3 = lblQSO3.Text;
            WebContestStatusUploader.ValueScore4 = lblQSOPoints.Text;
            WebContestStatusUploader.Q20 = lblQSO20.Text;
            WebContestStatusUploader.Q60 = lblQSO60.Text;
        }
        /// <summary>
        /// Counts recent contacts from the newest end of the list. The 60-minute label shows the
        /// count in the last hour, and the 20-minute count is multiplied by 3 to give an hourly
        /// rate, so 7 contacts in 20 minutes shows 21.
        /// </summary>
        private void UpdateTimeLabels()
        {
            int m = 0;  // minute count
            int m20 = 0;  // 20 minute count
            DateTime tryDateTime = Convert.ToDateTime("1900/01/01");
            string thispc = System.Net.Dns.GetHostName();
            // The walk stops at the first counted contact older than 60 minutes, so it relies on
            // the list being in time order. Records whose date or time does not parse, and records
            // filtered out as another PC's, are skipped without stopping the walk.
            for (int i = QSOList.QSOlist.Count - 1; i > -1; i--)
            {
                bool success = DateTime.TryParse(QSOList.QSOlist[i].fldDateStr + " " + QSOList.QSOlist[i].fldTimeOnStr, out tryDateTime);
                if (success)
                {
                    // With the this-PC-only option checked, only records whose computer name
                    // equals this machine's host name are counted.
                    if (!qSOsHrRateThisPCOnlyToolStripMenuItem.Checked || (qSOsHrRateThisPCOnlyToolStripMenuItem.Checked && QSOList.QSOlist[i].fldComputerName == thispc))
                    {
                        DateTime dt = GetAndSetSystemTime.GetCurrentSystemDateAndTimeFormatted();
                        TimeSpan ts = dt - tryDateTime;
                        // Days, hours and minutes together give the whole minutes elapsed. A
                        // contact dated in the future gives a negative value and is counted in
                        // both rates.
                        int tm = ts.Minutes + ts.Hours * 60 + ts.Days * 24 * 60;
                        if (tm < 21) m20++;
                        if (tm < 61)
                        {
                            m++;
                        }
                        else
                        {
                            // Saves a LOT of processing to break out as soon as we get to something logged more than 60 minutes ago instead of going through the whole list                       
                            break;
                        }
                    }
                }
            }            
            int q4 = m20 * 3;
            FormFunctions.SetTextToControl(this, lblQSO20, q4.ToString());
            FormFunctions.SetTextToControl(this, lblQSO60, m.ToString());
        }
        /// <summary>
        /// Runs every minute with all exceptions swallowed. Telnet keep-alive is counted only when
        /// telnet is enabled, the DX data source is 0 and keep-alive is turned on.
        /// </summary>
        private void tmrMinute_Tick(object sender, EventArgs e)
        {
            try
            {
                UpdateTimeLabels();
                if (MainWorker.telnetWorker.TelnetEnabled() && MainWorker.telnetWorker.TelnetDXDataSource() == 0 && MainWorker.telnetWorker.TelnetKeepAliveEnabled()) MainWorker.telnetWorker.IncrementKeepAliveCounter();

                WebContestStatusUploader.MinuteTick();
            }
            catch { }
        }
        /// <summary>
        /// Checks the entry in a fixed order and returns false at the first failure, leaving a
        /// message in lblDialogue or a message box. The order is the MainWorker checks, county
        /// abbreviation expansion, call, both RSTs, county validity, time and date in post-contest
        /// mode, dupe status, then TCP connection. Only true lets the caller log the contact.
        /// </summary>
        private bool PreLogCheck()
        {
            // The call is upper-cased first so every later check and lookup sees the same
            // spelling.
            this.txtEntryCall.Text = this.txtEntryCall.Text.ToUpper();
            
            if (!MainWorker.PreLogCheck(txtEntryCall, lblDialogue, lblPossibleDuplicates)) return false;
            
            MainWorker.LogMultipleCountiesPreLogCheck(txtEntryCountyR);

            // Lookup and change spelling if only abbreviation is entered in County box.  If user enters full name, leave it and assume they know what they are doing.
            string match = CountyClass.ConvertABBRToCounty(txtEntryCountyR.Text,true); // Check user counties first, then the big list
            if (match.Length > 0) txtEntryCountyR.Text = match;         
            
            // This empty-call check runs after the MainWorker checks and the county lookups, so
            // those already run when the call is empty.
            if (this.txtEntryCall.TextLength == 0)	// Did not enter a call
            {
                System.Media.SystemSounds.Beep.Play();
                this.lblDialogue.Text = "Please type a call sign before pressing enter.\r\n\r\nYou can use the space bar or tab key to tab between fields.";
                this.txtEntryCall.Focus();
                return false;
            }
            if (this.txtEntryRSTR.TextLength == 0)	// Did not enter an RST
            {
                this.lblDialogue.Text = "Please type an RST Received before pressing enter.\r\n\r\nYou can use the space bar or tab key to tab between fields.";
                System.Media.SystemSounds.Beep.Play();
                return false;
            }
            if (this.txtEntryRSTS.TextLength == 0)
            {
                this.lblDialogue.Text = "Please type an RST Sent before pressing enter.\r\n\r\nYou can use the space bar or tab key to tab between fields.";
                System.Media.SystemSounds.Beep.Play();
                return false;
            }
            // Check for valid county, make corrections if not valid
            string loggedCounty = CountyClass.CheckIfValidCounty(txtEntryCountyR.Text); 
            if (loggedCounty.Length > 0)
            {                                           
                txtEntryCountyR.Text = loggedCounty;                
            }
            else  // Did not enter a valid county. Ask the user to correct it. 
            {
                if (txtEntryCountyR.TextLength == 0)
                {
                    lblDialogue.Text = "Please enter a valid county name.";
                    System.Media.SystemSounds.Beep.Play();
                    return false;
                }
                lblDialogue.Text = txtEntryCountyR.Text + " is an invalid county name.";
                System.Media.SystemSounds.Beep.Play();
                return false;
            }

            // Time and date are checked only in post-contest mode; during the contest they are not
            // validated here.
            if(PostContestMode)
            {
                // Add a colon (:) if needed
                if (txtEntryTimeOn.TextLength == 4 && txtEntryTimeOn.Text.IndexOf(":") == -1) txtEntryTimeOn.Text = txtEntryTimeOn.Text.Substring(0, 2) + ":" + txtEntryTimeOn.Text.Substring(2, 2);
                if (!StringFunctions.CheckValidDateTime(txtEntryTimeOn.Text))
                {
                    txtEntryTimeOn.Focus();
                    System.Windows.Forms.MessageBox.Show(txtEntryTimeOn.Text + " is an invalid time format.", "Invalid Time Format.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (!StringFunctions.CheckValidDateTime(txtEntryDate.Text))
                {
                    txtEntryDate.Focus();
                    System.Windows.Forms.MessageBox.Show(txtEntryDate.Text + " is an invalid date format.", "Invalid Date Format", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            // Besides showing the dupe message, this call may clear the entry boxes when
            // duplicates are not allowed.
            int dupeCheckStatus = DupeCheckForm1TabFromCall();
            
            if (dupeCheckStatus > 0 && !MainWorker.AllowDuplicates)
            {
                return false;
            }
            else if (NetworkLogging.TCPNetworkLogging && !NBaC.ClientConnectionStatus())
            {
                System.Windows.Forms.MessageBox.Show("You are networking via TCP, however, you have lost connection to the server.  Please wait until you reestablish TCP connection to the server and try again.\r\n\r\nAlternatively, switch to file share networking.  Click File > Open, navigate to the shared log file and select it.\r\n\r\nFor best results, All PCs on your network should either all be using file share networking or TCP networking.\r\n\r\nPlease try again.", "TCP Server Connection Lost", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// A class must be at least two characters, start with a digit and end with a character
        /// that compares at or after "A". For example "2A" passes, while "22" fails with the
        /// message asking for a letter after the number.
        /// </summary>
        private bool CheckClass()
        {
            if (txtEntryClass.TextLength < 2)
            {
                System.Media.SystemSounds.Beep.Play();
                this.txtEntryClass.Focus();
                lblDialogue.Text = "Please type a valid class before pressing enter, such as 2A.\r\n\r\nYou can use the space bar or tab key to tab between fields.";
                return false;
            }

            int val = 0;
            bool num = int.TryParse(txtEntryClass.Text.Substring(0, 1), out val);
            // CompareTo uses culture-aware string comparison, and a result of 0 or more is read as
            // a valid letter.
            int letter = txtEntryClass.Text.Substring(txtEntryClass.Text.Length - 1).CompareTo("A");
            if (letter > -1 && num) return true; // letter = A-Z

            // outside range of valid class
            System.Media.SystemSounds.Beep.Play();
            if (letter < 0 && !num) lblDialogue.Text = "Invalid class.  Please type a number followed by a letter, such as 2A.";
            if (letter < 0 && num) lblDialogue.Text = "Invalid class.  Please type a letter after the number, such as 2A.";
            if (letter > -1 && !num) lblDialogue.Text = "Invalid class.  Please type a number before the letter, such as 2A.";
            return false;
        }

        /// <summary>
        /// Gives each section label found on load a tool tip with its full name, using the same
        /// index in lblSecCtl and lblSecAbbr; SectionCounter must already be set.
        /// </summary>
        private void SetToolTips()
        {
            ToolTip[] toolTip1 = new ToolTip[MainWorker.SectionCounter];
            for (int i = 0; i < MainWorker.SectionCounter; i++)
            {
                toolTip1[i] = new ToolTip();
                toolTip1[i].SetToolTip(MainWorker.lblSecCtl[i], LookupFullSectionName(MainWorker.lblSecAbbr[i]));
            }
        }
        /// <summary>
        /// Hovering shows the section's full name and contact totals; if the label has the
        /// needed-spot colour, the matching spot is shown too.
        /// </summary>
        private void SectionMouseHover(object sender, EventArgs e)
        {
            Label l = (Label)sender;
            lblPossibleDuplicates.Text = LookupFullSectionName(l.Text) + "   " + MainWorker.SectionContactTotals(l.Text);
            if (l.ForeColor == Variables.MultiplierColorNeededSpot) DisplaySpotOnMouseHover(l.Text);
        }
        /// <summary>
        /// Clicking a section label puts its text into the state/province box and tunes to the last
        /// spot for that section.
        /// </summary>
        private void SectionMouseClick(object sender, EventArgs e)
        {
            Label l = (Label)sender;
            txtEntrySpcNum.Text = l.Text;
            txtEntrySpcNum.Focus();
            TuneToLastSpotAfterLblSectionClick(l.Text);
        }
        
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
             
        }
        /// <summary>
        /// Fills indexes 1 to 58 of the abbreviation and name tables; index 0 is not set here.
        /// </summary>
        private void PopulaterMasterSectionList()
        {
            LookupSectionAbbreviation[1] = "CT";
            LookupSectionName[1] = "Connecticut";
            LookupSectionAbbreviation[2] = "MA";
            LookupSectionName[2] = "Massachusetts";
            LookupSectionAbbreviation[3] = "ME";
            LookupSectionName[3] = "Maine";
            LookupSectionAbbreviation[4] = "NH";
            LookupSectionName[4] = "New Hampshire";
            LookupSectionAbbreviation[5] = "RI";
            LookupSectionName[5] = "Rhode Island";
            LookupSectionAbbreviation[6] = "VT";
            LookupSectionName[6] = "Vermont";
            LookupSectionAbbreviation[7] = "NY";
            LookupSectionName[7] = "New York";
            LookupSectionAbbreviation[8] = "NJ";
            LookupSectionName[8] = "New Jersey";
            LookupSectionAbbreviation[9] = "DE";
            LookupSectionName[9] = "Delaware";
            LookupSectionAbbreviation[10] = "MD";
            LookupSectionName[10] = "Maryland-DC"; //Maryland / DC
            LookupSectionAbbreviation[11] = "PA";
            LookupSectionName[11] = "Pennsylvania";
            LookupSectionAbbreviation[12] = "AL";
            LookupSectionName[12] = "Alabama";
            LookupSectionAbbreviation[13] = "FL";
            LookupSectionName[13] = "Florida";
            LookupSectionAbbreviation[14] = "GA";
            LookupSectionName[14] = "Georgia";
            LookupSectionAbbreviation[15] = "KY";
            LookupSectionName[15] = "Kentucky";
            LookupSectionAbbreviation[16] = "NC";
            LookupSectionName[16] = "North Carolina";
            LookupSectionAbbreviation[17] = "SC";
            LookupSectionName[17] = "South Carolina";
            LookupSectionAbbreviation[18] = "TN";
            LookupSectionName[18] = "Tennessee";
            LookupSectionAbbreviation[19] = "VA";
            LookupSectionName[19] = "Virginia";
            LookupSectionAbbreviation[20] = "AR";
            LookupSectionName[20] = "Arkansas";
            LookupSectionAbbreviation[21] = "LA";
            LookupSectionName[21] = "Louisiana";
            LookupSectionAbbreviation[22] = "MS";
            LookupSectionName[22] = "Mississippi";
            LookupSectionAbbreviation[23] = "NM";
            LookupSectionName[23] = "New Mexico";
            LookupSectionAbbreviation[24] = "TX";
            LookupSectionName[24] = "Texas";
            LookupSectionAbbreviation[25] = "OK";
            LookupSectionName[25] = "Oklahoma";
            LookupSectionAbbreviation[26] = "CA";
            LookupSectionName[26] = "California";
            LookupSectionAbbreviation[27] = "HI";
            LookupSectionName[27] = "Hawaii";
            LookupSectionAbbreviation[28] = "AZ";
            LookupSectionName[28] = "Arizona";
            LookupSectionAbbreviation[29] = "WA";
            LookupSectionName[29] = "Washington";
            LookupSectionAbbreviation[30] = "ID";
            LookupSectionName[30] = "Idaho";
            LookupSectionAbbreviation[31] = "MT";
            LookupSectionName[31] = "Montana";
            LookupSectionAbbreviation[32] = "NV";
            LookupSectionName[32] = "Nevada";
            LookupSectionAbbreviation[33] = "OR";
            LookupSectionName[33] = "Oregon";
            LookupSectionAbbreviation[34] = "UT";
            LookupSectionName[34] = "Utah";
            LookupSectionAbbreviation[35] = "WY";
            LookupSectionName[35] = "Wyoming";
            LookupSectionAbbreviation[36] = "AK";
            LookupSectionName[36] = "Alaska";
            LookupSectionAbbreviation[37] = "MI";
            LookupSectionName[37] = "Michigan";
            LookupSectionAbbreviation[38] = "OH";
            LookupSectionName[38] = "Ohio";
            LookupSectionAbbreviation[39] = "WV";
            LookupSectionName[39] = "West Virginia";
            LookupSectionAbbreviation[40] = "IL";
            LookupSectionName[40] = "Illinois";
            LookupSectionAbbreviation[41] = "IN";
            LookupSectionName[41] = "Indiana";
            LookupSectionAbbreviation[42] = "WI";
            LookupSectionName[42] = "Wisconsin";
            LookupSectionAbbreviation[43] = "CO";
            LookupSectionName[43] = "Colorado";
            LookupSectionAbbreviation[44] = "IA";
            LookupSectionName[44] = "Iowa";
            LookupSectionAbbreviation[45] = "KS";
            LookupSectionName[45] = "Kansas";
            LookupSectionAbbreviation[46] = "MN";
            LookupSectionName[46] = "Minnesota";
            LookupSectionAbbreviation[47] = "MO";
            LookupSectionName[47] = "Missouri";
            LookupSectionAbbreviation[48] = "NE";
            LookupSectionName[48] = "Nebraska";
            LookupSectionAbbreviation[49] = "ND";
            LookupSectionName[49] = "North Dakota";
            LookupSectionAbbreviation[50] = "SD";
            LookupSectionName[50] = "South Dakota";
            LookupSectionAbbreviation[51] = "MR";
            LookupSectionName[51] = "NB, NL, NS, PE";  // NB = New Brunswick, NL = Newfoundland/Labrador, NS = Nova Scotia, PE = Prince Edward Island           
            LookupSectionAbbreviation[52] = "QC";
            LookupSectionName[52] = "Quebec";
            LookupSectionAbbreviation[53] = "ON";
            LookupSectionName[53] = "Ontario";
            LookupSectionAbbreviation[54] = "MB";
            LookupSectionName[54] = "Manitoba";
            LookupSectionAbbreviation[55] = "SK";
            LookupSectionName[55] = "Saskatchewan";
            LookupSectionAbbreviation[56] = "AB";
            LookupSectionName[56] = "Alberta";
            LookupSectionAbbreviation[57] = "BC";
            LookupSectionName[57] = "British Columbia";
            LookupSectionAbbreviation[58] = "NT";
            LookupSectionName[58] = "Northern Territories"; // NT, NU, YT                       
        }
        /// <summary>
        /// Returns the name at the first index below SectionCounter whose abbreviation equals q
        /// exactly, or an empty string when none matches.
        /// </summary>
        private string LookupFullSectionName(string q)
        {            
             for (int i = 0; i < MainWorker.SectionCounter; i++)
             {
                 if (LookupSectionAbbreviation[i] == q)
                 {
                     return LookupSectionName[i];
                 }
             }
             return "";            
        }
        /// <summary>
        /// Searches from the newest record so the most recent contact with this exact call is used.
        /// Only empty boxes are filled, so anything the operator typed is kept.
        /// </summary>
        private void PreviousContactInfo(string call)
        {
            for (int i = QSOList.QSOlist.Count - 1; i > -1; i--)
            {
                if (QSOList.QSOlist[i].fldCall == call)
                {
                    if (txtEntryNameR.TextLength == 0) txtEntryNameR.Text = QSOList.QSOlist[i].fldNameR;
                    if (txtEntrySpcNum.TextLength == 0) txtEntrySpcNum.Text = QSOList.QSOlist[i].fldSPCNum;
                    if (txtEntryCountyR.TextLength == 0) txtEntryCountyR.Text = QSOList.QSOlist[i].fldCountyR;
                    break;
                }
            }
        }
        /// <summary>
        /// Loads the clicked DX spot into a cleared entry form. Subitem 1 is the call, subitem 2
        /// the frequency and subitem 3 the text shown after the colon. Exceptions are swallowed, so
        /// a spot row with too few columns does nothing further.
        /// </summary>
        private void lvDXSpot_Click(object sender, EventArgs e)
        {
            try
            {
                this.ClearLocalAllEntryTextBoxes();
                txtEntryCall.Focus();

                // don't paint it red - the user might interpret to mean the call is a dupe
                this.lblDialogue.BackColor = Color.FromArgb(0, 192, 192);
                if (lvDXSpot.SelectedItems.Count > 0)
                {
                    txtEntryCall.Text = lvDXSpot.SelectedItems[0].SubItems[1].Text;
                    // The caret goes to the end of the call so the operator can keep typing
                    // without selecting text first.
                    txtEntryCall.SelectionLength = 0;
                    txtEntryCall.SelectionStart = txtEntryCall.TextLength;
                    lblDialogue.Text = lvDXSpot.SelectedItems[0].SubItems[1].Text + ": " + lvDXSpot.SelectedItems[0].SubItems[3].Text + " on " + lvDXSpot.SelectedItems[0].SubItems[2].Text + "!";
                    double d = 0;
                    // A frequency that does not parse leaves d at 0. Then the rig is not tuned,
                    // the band is looked up from "0" and the frequency box is left unchanged.
                    double.TryParse(lvDXSpot.SelectedItems[0].SubItems[2].Text, out d);
                    if (RigInterface.PollingRig && d > 0)
                    {
                        RigInterface.ChangeFrequency(d, true, false);   // tune the rig
                    }
                    string tempMode = "SSB";
                    tempMode = RigInterface.DetermineMode(d, tempMode, false);  // the telnet spot does not carry the mode, we have to guess at it                    
                    // Any guessed mode other than CW becomes SSB. On 160 meters the current mode
                    // is kept instead of the guess.
                    if (tempMode != "CW") tempMode = "SSB";
                    Variables.currentBand = BandSectionStateLookup.BandFromFrequency(d.ToString());
                    if (Variables.currentBand == "160") tempMode = Variables.currentMode; // ready to work DX 160 meters!
                    Variables.currentMode = tempMode;
                    FormFunctions.SetTextToControl(this, this.txtEntryMode, tempMode);
                    FormFunctions.SetTextToControl(this, this.txtEntryBand, Variables.currentBand);
                    CompletedBandMapClicking();                    
                    if(d > 0) FormFunctions.SetTextToControl(this, this.txtEntryFrequency, d.ToString("N5")); 
                }
            }
            catch { }
        }
    }
}
