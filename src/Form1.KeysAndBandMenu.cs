/*
 * Routes the main logging form's keyboard input and band menu to the rest of the program.
 * Form1_KeyDown runs first for each keystroke: it forwards keys to the network link, stops
 * repeating CW or phone audio, and sends function and arrow keys to ProcessCWFKeys or
 * ProcessPHFKeys according to the current mode. Form1_KeyPress then handles Ctrl and Ctrl+Shift
 * character codes, Escape and keyboard CW. The two handlers share PhoneEscCheck and
 * LastFKeyPressedWasF1ForLoopTracking, which carry state from one keystroke or handler to the
 * next. txtEntryCall_TextChanged refreshes country data, duplicate hints and partial matches as a
 * call is typed, and each band menu handler sets Variables.currentBand, runs mnuBandChangeActions
 * and then checks its own item.
 */
namespace ZalleDor
{
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Linq;
    using System.Speech.Synthesis;
    using System.Windows.Forms;
    using NAudio.CoreAudioApi.Interfaces;

    public partial class Form1 : Form
    {
        // Keypress Functions
        #region Keypress Functions
        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // PhoneEscCheck is set by Form1_KeyDown when Escape stops phone audio. Swallowing the
            // matching Escape character here and clearing the flag means that press only stops
            // playback and does not also reach the Escape reset below.
            if (PhoneEscCheck)
            {
                PhoneEscCheck = false;
                e.KeyChar = '\0';
                e.Handled = true;
            }
            else if ((ModifierKeys & Keys.Control) == Keys.Control  && (ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                // With Ctrl held, KeyPress delivers control codes instead of letters (1 for Ctrl+A
                // up to 26 for Ctrl+Z), so each test below matches one Ctrl+Shift+letter. Code 3
                // flips how the bearing is shown and calls the bearing label's TextChanged handler
                // so the label is redrawn in the new format at once.
                if (e.KeyChar == 3)
                {
                    if (Variables.BearingAsCompassPoint == false)
                        Variables.BearingAsCompassPoint = true;
                    else
                        Variables.BearingAsCompassPoint = false;
                    lblFormBearing_TextChanged(sender, e);
                }

                if (e.KeyChar == 4)
                    ShowSeparateDXForm();


                if (e.KeyChar == 5)
                    MainWorker.ToggleJumpToNextDXSpotOnEntry(this, lblDialogue, jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem);


                if (e.KeyChar == 6)
                    MainWorker.ShowFrequencyColumn(listView1);


                if (e.KeyChar == 7)
                    MainWorker.GoAutoCWToggle(lblDialogue);


                // (char)Keys.Enter is 13. The mode override dialog opens modally, so this handler
                // waits here until it is closed.
                if (e.KeyChar == (char)Keys.Enter)
                {
                    frmModeOverride aa = new frmModeOverride(lblDialogue, lblRecentContacts);
                    aa.ShowDialog();
                }


                // Rig tracking can only be toggled when a rig is configured. Disabling it empties
                // the frequency, band and mode entry boxes so values taken from the rig are not
                // left behind, while enabling it only reports the change.
                if (e.KeyChar == 18 && RigInterface.RigName != "None")
                {
                    if (RigInterface.TemporarilyDisableRigInterface)
                    {
                        RigInterface.TemporarilyDisableRigInterface = false;
                        lblDialogue.Text = "Rig Interface Band and Mode Tracking Enabled.";
                    }
                    else
                    {
                        RigInterface.TemporarilyDisableRigInterface = true;
                        txtEntryFrequency.Text = "";
                        txtEntryBand.Text = "";
                        txtEntryMode.Text = "";
                        lblDialogue.Text = "Rig Interface Band and Mode Tracking Disabled.";
                    }
                }


                // Reads the next serial number aloud asynchronously, so the form keeps responding
                // while it speaks.
                if (e.KeyChar == 19)
                {
                    SpeakText sp = new SpeakText();
                    sp.SpeakASynchronously(lblSerialNext.Text);
                }

                if (e.KeyChar == 20)
                    MainWorker.ToggleSpotStationsOnEntry(this, lblDialogue, spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem);

                // The mini CW window is owned by this form, so it stays above it and closes with
                // it. Focus goes back to the call box so typing can continue.
                if (e.KeyChar == 23)
                {
                    frmCWMini aa = new frmCWMini(txtEntryCall, lblSmallDialogue);
                    aa.Owner = this;
                    aa.Show();
                    txtEntryCall.Focus();
                }

                // Removes the spot for the current call at the entered frequency. If the frequency
                // box does not parse, TryParse leaves nfreq at 0 and that value is passed on.
                // OnCompletedEnter then runs the same follow-up as a completed entry.
                if (e.KeyChar == 24)
                {
                    double nfreq = 0;
                    double.TryParse(txtEntryFrequency.Text, out nfreq);
                    DXFiltering.RemoveSpotFromList(txtEntryCall.Text, nfreq);
                    MainWorker.OnCompletedEnter();
                }

                // Focus and clearing happen before the jump, so the next spot's call and frequency
                // are written into empty boxes.
                if (e.KeyChar == 26)
                {
                    txtEntryCall.Focus();
                    ClearLocalAllEntryTextBoxes();
                    DXFiltering.JumpToNextSpot(this, txtEntryCall, txtEntryFrequency);
                }

                // Every Ctrl+Shift combination is swallowed here, whether or not it matched a
                // test, so no control character is typed into the focused box.
                e.KeyChar = '\0';
                e.Handled = true;
            }
            else
            {
                // Plain Ctrl combinations map to actions by control code. Several of them just
                // call the matching menu click handler, so keyboard and menu share one path.
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    if (e.KeyChar == 1)
                        writeCabrilloFileToolStripMenuItem_Click(sender, e);

                    if (e.KeyChar == 4)
                        dXSpottingToolStripMenuItem_Click(sender, e);


                    if (e.KeyChar == 5)
                    {
                        // The band map receives the call, frequency, date, time, band, mode, name,
                        // comment, state and county boxes directly. Owning it ties the window to
                        // this form, and focus returns to the call box.
                        frmBandMap aa = new frmBandMap(txtEntryCall, txtEntryFrequency, this.txtEntryDate, this.txtEntryTimeOn, this.txtEntryBand, this.txtEntryMode, this.txtEntryNameR, this.txtEntryComments, this.txtEntryState, this.txtEntryCountyR);
                        aa.Owner = this;
                        aa.Show();
                        txtEntryCall.Focus();
                    }

                    if (e.KeyChar == 7)
                        graphToolStripMenuItem1_Click(sender, e);

                    if (e.KeyChar == 11)
                    {
                        // The keyboard buffer window has no owner, and a new one is created on
                        // each press.
                        frmCWKeyboardBuffer keyboard = new frmCWKeyboardBuffer(lblSmallDialogue);
                        keyboard.Show();
                    }

                    if (e.KeyChar == 12)
                        countryListToolStripMenuItem_Click(sender, e);

                    if (e.KeyChar == 13)
                        mapToolStripMenuItem1_Click(sender, e);

                    if (e.KeyChar == 2)
                        mnuBackupOptionsToolStripMenuItem_Click(sender, e);

                    if (e.KeyChar == 6)
                    {
                        MainWorker.DisplayFreqChangeForm(this, txtEntryCall);
                    }

                    if (e.KeyChar == 9)
                        frequencyPrivilegesToolStripMenuItem_Click(sender, e);

                    if (e.KeyChar == 14)
                        mnuShowFormNetwork_Click(sender, e);

                    if (e.KeyChar == 16)
                        phoneSetupToolStripMenuItem_Click(sender, e);

                    if (e.KeyChar == 17)
                    {
                        // Code 17 moves focus into the main list, selects its first row if there
                        // is one, and runs the list's click handler. It sets Handled but leaves
                        // KeyChar as it is, and the pass-through test below lets it continue to
                        // the generic handler.
                        listView1.Focus();
                        if (listView1.Items.Count > 0)
                            listView1.Items[0].Selected = true;
                        listView1_Click(sender, e);
                        e.Handled = true;
                    }

                    if (e.KeyChar == 18)
                        mnuShowRigInterface_Click(sender, e);

                    if (e.KeyChar == 19)
                        setupToolStripMenuItem_Click(sender, e);

                    if (e.KeyChar == 20)
                        statisticsToolStripMenuItem_Click(sender, e);

                    if (e.KeyChar == 23)
                        cWSetupToolStripMenuItem_Click(sender, e);

                    // Swaps the active rig, passing the band, mode and frequency boxes, their
                    // labels and the dialogue label to the swap routine.
                    if (e.KeyChar == 24)
                        RigInterface.SwapRigs(RFI, txtEntryBand, txtEntryMode, txtEntryFrequency, lblBand, lblMode, lblUserFrequency, lblDialogue);

                    // The DX spot list is only focused when it is visible. The old selection is
                    // cleared first so that only the first row ends up selected.
                    if (e.KeyChar == 26 && lvDXSpot.Visible)
                    {
                        lvDXSpot.Focus();
                        if (lvDXSpot.Items.Count > 0)
                        {
                            lvDXSpot.SelectedItems.Clear();
                            lvDXSpot.Items[0].Selected = true;
                        }
                        e.Handled = true;
                    }

                    // Codes 3 and 22 are Ctrl+C and Ctrl+V. They and code 17 keep their character
                    // and fall through to the generic handler, while every other Ctrl combination
                    // is swallowed and the handler ends here.
                    if (e.KeyChar != 3 && e.KeyChar != 22 && e.KeyChar != 17)
                    {
                        // Allow ctrl-V and ctrl-C through to Form1_KeyDown
                        e.KeyChar = '\0';
                        e.Handled = true;
                        return;
                    }
                }

                // Keys without Ctrl, plus the three pass-through codes, go through the shared
                // form-wide keypress handler before the Escape and keyboard CW handling below.
                FormFunctions.formGlobalKeypressGeneric(sender, e);

                // Escape first turns keyboard CW off, so the Escape character itself is never sent
                // by the keyboard CW step at the end.
                if (e.KeyChar == (char)Keys.Escape)
                {
                    e.Handled = true;
                    CW.keyboardSending = false;
                    if (lblSmallDialogue.Visible) lblSmallDialogue.Visible = false;

                    // With keying option 3 in CW mode, an open Winkey whose status is above zero
                    // counts as still sending. Escape then stops it instead of clearing the entry.
                    if (CW.KeyingOption == 3 && Variables.currentMode == "CW" && Winkey.WinkeyOpen && Winkey.WKStatus > 0)
                    {
                        CW.processingCWBuffer = true;
                    }

                    // Escape therefore does one of two things. It stops CW that is being sent, or,
                    // when nothing is sending, it may relist calls and then resets the entry area.
                    if (CW.processingCWBuffer)
                    {
                        CW.StopSendingNow();
                    }
                    else
                    {
                        // The main list is refilled, with -1 as the last argument, when the option
                        // to list earlier matches is on or the call box is already empty.
                        if (Variables.ListPreviousMatchesOnCallTab || txtEntryCall.TextLength == 0)
                        {
                            MainWorker.ListCallsInMainList(this, listView1, -1);
                        }
                        EscReset();
                    }
                }

                // While keyboard CW is on, each typed character is sent as CW and then swallowed
                // so it does not appear in the focused box.
                if (CW.keyboardSending)
                {
                    CW.SendBuffer(Convert.ToString(e.KeyChar), lblSmallDialogue);
                    e.Handled = true;
                    e.KeyChar = '\0';
                }
            }
        }

        /// <summary>
        /// Keeps a single large DX spot window in DXFiltering.SeparateDXForm. The first call
        /// creates it with the spot list and the entry boxes, and later calls only set that same
        /// window back to its normal state. Focus returns to the call box in both cases.
        /// </summary>
        private void ShowSeparateDXForm()
        {
            if (DXFiltering.SeparateDXForm == null)
            {
                frmDXSpotsLarge aa = new frmDXSpotsLarge(lvDXSpot, txtEntryCall, txtEntryFrequency, txtEntryDate, txtEntryTimeOn, txtEntryBand, txtEntryMode, txtEntryNameR, txtEntryComments, txtEntryState, txtEntryCountyR, txtEntryRSTR, txtEntryRSTS);
                aa.Owner = this;
                aa.Show();
                

                DXFiltering.SeparateDXForm = aa;
            }
            else
            {
                // if form already existed but it was minimized
                DXFiltering.SeparateDXForm.WindowState = FormWindowState.Normal;
            }
            txtEntryCall.Focus();
        }

        /// <summary>
        /// Returns the entry area to its idle state after Escape. The boxes are cleared,
        /// accessingDatabase is reset, fileTimer is restarted, and the dialogue label is emptied
        /// and given the same background colour that txtEntryCall_TextChanged treats as normal.
        /// </summary>
        private void EscReset()
        {
            FormFunctions.ClearAllEntryTextBoxes(this);
            accessingDatabase = false;
            txtEntryCall.Focus();
            fileTimer.Enabled = true;
            lblDialogue.Text = "";
            lblDialogue.BackColor = Color.FromArgb(0, 192, 192);
        }
        #endregion

        /// <summary>
        /// Runs on every edit of the call box and rebuilds everything derived from the call.
        /// CW.CallField takes the untrimmed text first. When trimming changes the text, the
        /// assignment raises TextChanged again, so a second pass runs with the trimmed value.
        /// </summary>
        private void txtEntryCall_TextChanged(object sender, EventArgs e)
        {
            CW.CallField = txtEntryCall.Text;

            txtEntryCall.Text = txtEntryCall.Text.Trim();

            // A red dialogue is left untouched so a warning stays visible while typing continues.
            // Any other message is cleared on each change.
            if (lblDialogue.BackColor != Color.Red)
            {
                lblDialogue.Text = "";
                lblDialogue.BackColor = Color.FromArgb(0, 192, 192);
            }

            // An empty call clears the country, zone and prefix boxes and resets the bearing,
            // miles and continent labels to their bare captions, with no lookup.
            if (txtEntryCall.Text.Length == 0)
            {
                txtEntryContinent.Text = "";
                txtEntryCountryWorked.Text = "";
                txtEntryCQZone.Text = "";
                txtEntryITUz.Text = "";
                txtEntryPrefix.Text = "";

                lblPossibleDuplicates.Text = "";
                lblPossibleDuplicates.BackColor = Control.DefaultBackColor;
                lblFormBearing.Text = "Bearing: ";
                lblFormMiles.Text = "Miles: ";
                lblFormContinent.Text = "Cont: ";


            }
            else
            {
                // The lookup fills the country boxes and the bearing and miles labels in one call.
                // The continent label is then built from the box the lookup just filled.
                GetInfoFromCall.GetInfoMainForm(txtEntryCall.Text, txtEntryContinent, txtEntryCountryWorked, txtEntryCQZone, txtEntryITUz, txtEntryPrefix, lblFormBearing, lblFormMiles, false, true);
                lblFormContinent.Text = "Cont: " + txtEntryContinent.Text;

                // The duplicate hint depends on whether any-portion matching is checked and on the
                // user's county.
                lblPossibleDuplicates.Text = DupeCheck.PossibleDupesFromList(txtEntryCall.Text, chkAnyPortionOfCall.Checked, Variables.userCounty);

                // A non-empty hint always changes the label colour, but this first test shows the
                // warning only for calls longer than three characters.
                if (lblPossibleDuplicates.Text.Length > 0)
                {
                    lblPossibleDuplicates.BackColor = Color.FromArgb(0, 192, 192);
                    if (txtEntryCall.Text.Length > 3) lblDialogue.Text = "Possible Duplicate!";

                    // Second chance to catch a suspected duplicate when "AnyPortionOfCall" is checked.
                    string dupcall = txtEntryCall.Text + " ";
                    // The exact-match test looks for the call followed by a space inside the hint
                    // text, and it needs only two characters. For example, for XYZ, finding "XYZ "
                    // in the hint shows the warning even though the test above needed four
                    // characters.
                    string dupList = lblPossibleDuplicates.Text;
                    int index = dupList.IndexOf(dupcall); 
                    if (index > -1 && txtEntryCall.Text.Length > 1)
                                          lblDialogue.Text = "Possible Duplicate!";
                }
                else
                {
                    lblPossibleDuplicates.BackColor = Control.DefaultBackColor;
                }

                // A three-character call is checked for a digit in the second or third place.
                // int.TryParse on a single character succeeds only for a digit, and the beep fires
                // only when both checks fail. So "XYZ" beeps, while "X1Z" and "XY1" do not.
                if (txtEntryCall.TextLength == 3)
                {
                    int a = 0;
                    bool b = int.TryParse(txtEntryCall.Text.Substring(1, 1), out a);
                    bool c = int.TryParse(txtEntryCall.Text.Substring(2, 1), out a);
                    if (!b && !c)
                    {
                        System.Media.SystemSounds.Beep.Play();
                        lblDialogue.Text = "The second or third character isn't numeric!";
                    }
                }
            }

            // Super check partial matches are refreshed on every change, including an empty call.
            // The duplicate label, the any-portion option and the form's background colour are
            // passed along.
            SuperCheckPartial.ListPartials(txtEntryCall.Text, rtbSuperCP, lblPossibleDuplicates, chkAnyPortionOfCall.Checked, label4, BackColor);
        }


        // PHF_Keys
        #region PHF_Keys

        private void ProcessPHFKeys(string FKey)
        {
            // The loop flag is cleared before any phone key and set again only for F1. After F1,
            // the next non-arrow key in Form1_KeyDown runs the stop step and clears the flag.
            LastFKeyPressedWasF1ForLoopTracking = false;
            PhoneWaves.ProcessPHFKeys(FKey, this, lblSmallDialogue);
            if (FKey == "F1")
            {
                LastFKeyPressedWasF1ForLoopTracking = true;
            }
        }
        #endregion

        // CWF_Keys
        #region CWF_Keys
        internal void ProcessCWFKeys(string FKey)
        {
            // Nothing is sent unless a keying option is chosen. The loop flag is cleared first and
            // set again only by F1 on keying option 3 or by the speed keys.
            if (CW.KeyingOption > 0)
            {
                LastFKeyPressedWasF1ForLoopTracking = false;
                // Options 1 and 2 use CW.comPort, which is opened on demand when a port name is
                // set. Options 3 and 4 go ahead without that port being open.
                if (!CW.comPort.IsOpen && CW.comPortName != null && CW.KeyingOption < 3)
                    CW.OpenPort();

                if (CW.comPort.IsOpen || CW.KeyingOption == 3 || CW.KeyingOption == 4)
                {
                    if (FKey == "F1")
                    {
                        // F1 marks the message as repeating before sending it. With option 3 it
                        // also checks for the log marker, starts Winkey's completion timer, polls
                        // status every 1000 ms through tmrWinkeyStatus, and sets the loop flag so
                        // the next key stops the loop.
                        CW.RepeatOn = true;
                        CW.SendBuffer(CW.F1String, lblSmallDialogue);
                        if (CW.KeyingOption == 3)
                        {
                            CheckForWinkeyEntryCharacter(CW.F1String);
                            Winkey.StartTimerForCompleteNotification();
                            tmrWinkeyStatus.Interval = 1000;
                            tmrWinkeyStatus.Enabled = true;
                            LastFKeyPressedWasF1ForLoopTracking = true;
                        }
                    }

                    // F2 to F11 send their stored message, and only keying option 3 checks that
                    // message for the log marker.
                    if (FKey == "F2")
                    {
                        CW.SendBuffer(CW.F2String, lblSmallDialogue);
                        if (CW.KeyingOption == 3) CheckForWinkeyEntryCharacter(CW.F2String);
                    }

                    if (FKey == "F3")
                    {
                        CW.SendBuffer(CW.F3String, lblSmallDialogue);
                        if (CW.KeyingOption == 3) CheckForWinkeyEntryCharacter(CW.F3String);
                    }

                    if (FKey == "F4")
                    {
                        CW.SendBuffer(CW.F4String, lblSmallDialogue);
                        if (CW.KeyingOption == 3) CheckForWinkeyEntryCharacter(CW.F4String);
                    }

                    if (FKey == "F5")
                    {
                        CW.SendBuffer(CW.F5String, lblSmallDialogue);
                        if (CW.KeyingOption == 3) CheckForWinkeyEntryCharacter(CW.F5String);
                    }

                    if (FKey == "F6")
                    {
                        CW.SendBuffer(CW.F6String, lblSmallDialogue);
                        if (CW.KeyingOption == 3) CheckForWinkeyEntryCharacter(CW.F6String);
                    }

                    if (FKey == "F7")
                    {
                        CW.SendBuffer(CW.F7String, lblSmallDialogue);
                        if (CW.KeyingOption == 3) CheckForWinkeyEntryCharacter(CW.F7String);
                    }

                    if (FKey == "F8")
                    {
                        CW.SendBuffer(CW.F8String, lblSmallDialogue);
                        if (CW.KeyingOption == 3) CheckForWinkeyEntryCharacter(CW.F8String);
                    }

                    if (FKey == "F9")
                    {
                        CW.SendBuffer(CW.F9String, lblSmallDialogue);
                        if (CW.KeyingOption == 3) CheckForWinkeyEntryCharacter(CW.F9String);
                    }

                    if (FKey == "F10")
                    {
                        CW.SendBuffer(CW.F10String, lblSmallDialogue);
                        if (CW.KeyingOption == 3) CheckForWinkeyEntryCharacter(CW.F10String);
                    }

                    if (FKey == "F11")
                    {
                        CW.SendBuffer(CW.F11String, lblSmallDialogue);
                        if (CW.KeyingOption == 3) CheckForWinkeyEntryCharacter(CW.F11String);
                    }

                    // F12 toggles keyboard CW, which Form1_KeyPress then uses to send each typed
                    // character. The small dialogue label shows how to leave it and is hidden when
                    // it ends.
                    if (FKey == "F12")
                    {
                        if (CW.keyboardSending)
                        {
                            CW.keyboardSending = false;
                            lblSmallDialogue.Visible = false;
                        }
                        else
                        {
                            CW.keyboardSending = true;
                            lblSmallDialogue.Text = "Press F12 to exit keyboard CW.";
                            lblSmallDialogue.Visible = true;
                        }
                    }

                    // The arrows change speed by one word per minute and show the new rate. They
                    // set the loop flag, so the next key other than an arrow calls
                    // CW.StopSendingNow in Form1_KeyDown, while the arrows themselves never stop
                    // sending.
                    if (FKey == "Down")
                    {
                        CW.CWSpeedSlower(1);
                        lblSmallDialogue.Text = "WPM = " + CW.WordsPerMinute.ToString();
                        lblSmallDialogue.Visible = true;
                        LastFKeyPressedWasF1ForLoopTracking = true;
                    }

                    if (FKey == "Up")
                    {
                        CW.CWSpeedFaster(1);
                        lblSmallDialogue.Text = "WPM = " + CW.WordsPerMinute.ToString();
                        lblSmallDialogue.Visible = true;
                        LastFKeyPressedWasF1ForLoopTracking = true;
                    }
                }
            }
        }

        /// <summary>
        /// Logs the contact as soon as a message sent through keying option 3 contains a "!"
        /// anywhere in its text. A message without one, or any other keying option, logs nothing.
        /// </summary>
        private void CheckForWinkeyEntryCharacter(string s)
        {
            if (CW.KeyingOption == 3)
            {
                int a = s.IndexOf(@"!");
                if (a > -1)
                    LogTheContact();
            }
        }

        #endregion

        /// <summary>
        /// Runs before Form1_KeyPress for the same keystroke and sets state that handler reads. The
        /// steps run in a fixed order: forward the key to the network link, let extra commands
        /// consume it, let CW rig messages consume it, stop phone audio, stop a repeating CW loop,
        /// clear repeat state, then dispatch function and arrow keys by mode.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // Key names are forwarded only when the TCP link asks for them. This happens before
            // any other handling, so a key consumed below is still reported.
            if (N3FJPTCP.SendKeypressValues > 0) N3FJPTCP.SendKeypress(e.KeyCode.ToString(), ModifierKeys.ToString());

            // An extra command that handles the key ends processing here, before any repeat or
            // loop state is touched.
            if (MainWorker.KeyDownMainFormAdditionalCommands(this, sender, e))
            {
                e.Handled = true;
                return;
            }

            // F10 has its key press suppressed, but it still goes on to the function key dispatch
            // below.
            if (e.KeyData == Keys.F10)
                e.SuppressKeyPress = true;

            // When the CW rig message routine reports that it handled the key, the rest is
            // skipped, including stopping loops and disabling the loop timer.
            if (CW.CWFKeyRigMessages(e, lblSmallDialogue, LooptimerDelay, this)) return;


            // In phone modes, any key other than F1 to F12 stops audio that is playing or
            // repeating. Function keys are left for ProcessPHFKeys.
            if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
            {
                if (PhoneWaves.PlayingAudioNow || PhoneWaves.RepeatOn)
                {
                    if (e.KeyData != Keys.F1 && e.KeyData != Keys.F2 && e.KeyData != Keys.F3 && e.KeyData != Keys.F4 && e.KeyData != Keys.F5 && e.KeyData != Keys.F6 && e.KeyData != Keys.F7 && e.KeyData != Keys.F8 && e.KeyData != Keys.F9 && e.KeyData != Keys.F10 && e.KeyData != Keys.F11 && e.KeyData != Keys.F12)
                        PhoneWaves.NAudioStop();

                    // Escape (key value 27) only stops audio here. PhoneEscCheck tells
                    // Form1_KeyPress to swallow the Escape character, so the entry is not reset as
                    // well.
                    if (e.KeyValue == 27)
                        PhoneEscCheck = true;
                }
            }

            // A repeating CW loop, or the loop flag set by F1 or the speed keys, is stopped by any
            // key except the arrows. This lets the speed change while a message keeps repeating.
            if ((Variables.currentMode == "CW" && CW.processingCWBuffer && CW.RepeatOn) || LastFKeyPressedWasF1ForLoopTracking)
            {
                if ((e.KeyCode.ToString() != "Up") && (e.KeyCode.ToString() != "Down"))
                {
                    CW.StopSendingNow();
                    LastFKeyPressedWasF1ForLoopTracking = false;
                }
            }

            // On every key that gets this far, the repeat flags are cleared and the loop delay
            // timer is disabled, except that arrows keep CW.RepeatOn. A function key dispatched
            // below can set them again.
            if (e.KeyCode.ToString() != "Up" && e.KeyCode.ToString() != "Down")
                CW.RepeatOn = false;

            PhoneWaves.RepeatOn = false;
            LooptimerDelay.Enabled = false;


            //  Process Function (F1-F12) Keys

            if (Variables.currentMode == "CW" && ActiveControl.Name != "lvDXSpot" && ActiveControl.Name != "listView1")
            {
               // CW keys are not dispatched while either list view has focus. KeyCode names such
               // as "F1" or "Up" are the strings ProcessCWFKeys compares, and arrows are then
               // marked handled.
               ProcessCWFKeys(e.KeyCode.ToString());

                if (e.KeyCode.ToString() == "Up" || e.KeyCode.ToString() == "Down")
                    e.Handled = true;

            }

            // Every key name is passed on when the mode is "PH" or is classed as phone, not only
            // function keys.
            if (Variables.currentMode == "PH" || RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                ProcessPHFKeys(e.KeyCode.ToString());
        }

        #region Menu Routines

        private void txtEntrySection_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Creates the rig window on first use, or after it has been closed and disposed. Otherwise
        /// the existing window is brought to the front.
        /// </summary>
        private void mnuShowRigInterface_Click(object sender, EventArgs e)
        {
            if (formRigInterface == null || formRigInterface.IsDisposed)
            {
                formRigInterface = new frmRigInterface(RFI);
                formRigInterface.Show();
            }
            else
                formRigInterface.BringToFront();
        }
        /// <summary>
        /// The shutdown routine runs while the form is still undisposed. Dispose then releases the
        /// form, and Application.Exit ends the message loops.
        /// </summary>
        private void endToolStripMenuItem_Click(object sender, EventArgs e)
        {
              CloseForm1Routine();
              Dispose();
              Application.Exit();
        }

        private void mnuShowFormNetwork_Click(object sender, EventArgs e)
        {
            // Shows the existing network window and raises it above other windows. No new window
            // object is created here.
            formNetworkDisplay.Show();

            formNetworkDisplay.BringToFront();
        }

        /// <summary>
        /// Every band handler follows the same order: set the band label, rebuild through
        /// mnuBandChangeActions, then check its own item. The check must come last because
        /// mnuBandChangeActions clears all band checks.
        /// </summary>
        private void mnuBand160_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "160";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand160, true);
        }

        private void mnuBand80_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "80";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand80, true);
        }

        private void mnuBand60_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "60";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand60, true);
        }

        private void mnuBand40_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "40";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand40, true);
        }

        private void mnuBand30_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "30";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand30, true);
        }

        private void mnuBand20_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "20";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand20, true);
        }

        private void mnuBand17_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "17";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand17, true);
        }

        private void mnuBand15_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "15";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand15, true);
        }

        private void mnuBand12_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "12";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand12, true);
        }

        private void mnuBand10_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "10";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand10, true);
        }

        private void mnuBand6_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "6";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand6, true);
        }

        private void mnuBand2_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "2";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand2, true);
        }

        /// <summary>
        /// This item stores "1.25", which is the label the retune switch in mnuBandChangeActions
        /// matches.
        /// </summary>
        private void mnuBand125_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "1.25";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand125, true);
        }

        private void mnuBand70_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "70";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand70, true);
        }

        private void mnuBand33_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "33";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand33, true);
        }

        private void mnuBand23_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "23";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand23, true);
        }

        private void mnuBand13_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "13";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand13, true);
        }

        private void mnuBand9_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "9";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand9, true);
        }

        private void mnuBand3_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "3";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand3, true);
        }

        /// <summary>
        /// Labels such as "6cm" must match the switch in mnuBandChangeActions exactly for a retune
        /// to use their frequency.
        /// </summary>
        private void mnuBand6cm_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "6cm";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand6cm, true);
        }

        /// <summary>
        /// "SAT" and "OTH" have no case in that switch, so a retune for either goes to the 1.9
        /// default.
        /// </summary>
        private void mnuBandSat_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "SAT";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBandSat, true);
        }

        private void mnuBandOther_Click(object sender, EventArgs e)
        {
            Variables.currentBand = "OTH";
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBandOther, true);
        }

        /// <summary>
        /// When network features are on, pushes this station's band and mode to the network. It
        /// then raises an alert and a beep for each other station listed on the same band, so two
        /// such stations give two alerts and two beeps. This station's own entry is skipped by
        /// name.
        /// </summary>
        private void UpdateBandAndModeStatus()
        {
            if (NetworkBandAndChat.NetworkFunctionsEnabled)
            {
                NBaC.UpdateNetworkforBandAndMode();
                foreach (VariablesNetworkList item in NetworkList.Networklist)
                {
                    if (item.fldBand == Variables.currentBand && item.fldStationName != NetworkBandAndChat.thisClientName)
                    {
                        BandOverlapAlert(item.fldStationName);
                        System.Media.SystemSounds.Beep.Play();
                    }
                }
            }

        }

        public void mnuBandChangeActions()
        {
            // Clears the record of the last overlap alert before the network check below can raise
            // alerts for the new band.
            LastBandOverlapAlert = "";


            // All band checks are cleared here, and the calling menu handler checks its own item
            // afterwards.
            MnuBandChecksClear();

            UpdateBandAndModeStatus();
            FormFunctions.SetTextToControl(this, lblBand, Variables.currentBand, 0, true);

            // The next serial number is recomputed and shown for the new band.
            FormFunctions.SetTextToControl(this, lblSerialNext, MainWorker.DetermineSerialNumberSent(true), 0, true);

            // The worked-country and county lists are rebuilt for the new band and for the mode
            // class returned by RigInterface.PH_CWorDig, then counted into their labels. The
            // remaining-county list is built from the freshly rebuilt worked-county list, so it
            // must come after it.
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, lstCountryWorked, Variables.currentBand, RigInterface.PH_CWorDig(Variables.currentMode));

            FormFunctions.SetTextToControl(this, lblDXList, "DX - " + lstCountryWorked.Items.Count, 0, true);

            OtherMultiplierLists.RefreshListboxForCurrentBandCounties(this, lstCountyW, Variables.currentBand, RigInterface.PH_CWorDig(Variables.currentMode));

            OtherMultiplierLists.RefreshCountyRemainingListboxOnLoad(this, lstCountyW, lstCountyR);

            FormFunctions.SetTextToControl(this, lblCountyW, "Cty Wkd - " + lstCountyW.Items.Count, 0, true);
            FormFunctions.SetTextToControl(this, lblCountyR, "Cty Rem - " + lstCountyR.Items.Count, 0, true);

            // Section colours and scores are refreshed after all the lists have been rebuilt.
            ColorSectionsWorkedOnLoad();
            UpdateScoreLabels();

            // The rig is retuned only while it is being polled and the option to follow software
            // band changes is on. Each known band label picks a fixed frequency: for example, "20"
            // gives 14.175 and "2" gives 146.520. Unmatched labels such as "SAT" or "OTH" keep the
            // starting value of 1.9.
            if (RigInterface.PollingRig && RigInterface.ChangeRigWhenChangingBandFromSoftware)
            {
                double nfreq = 1.9;
                string bandBeforeSlash = Variables.currentBand;

                switch (bandBeforeSlash)
                {
                    case "160":
                        nfreq = 1.900;
                        break;
                    case "80":
                        nfreq = 3.800;
                        break;
                    case "60":
                        nfreq = 5.3585;
                        break;
                    case "40":
                        nfreq = 7.150;
                        break;
                    case "30":
                        nfreq = 10.135;
                        break;
                    case "20":
                        nfreq = 14.175;
                        break;
                    case "17":
                        nfreq = 18.118;
                        break;
                    case "15":
                        nfreq = 21.225;
                        break;
                    case "12":
                        nfreq = 24.940;
                        break;
                    case "10":
                        nfreq = 28.500;
                        break;
                    case "6":
                        nfreq = 50.125;
                        break;
                    case "2":
                        nfreq = 146.520;
                        break;
                    case "1.25":
                        nfreq = 223.000;
                        break;
                    case "70":
                        nfreq = 430.000;
                        break;
                    case "33":
                        nfreq = 904.000;
                        break;
                    case "23":
                        nfreq = 1250.000;
                        break;
                    case "13":
                        nfreq = 3525.000;
                        break;
                    case "9":
                        nfreq = 5050.000;
                        break;
                    case "6cm":
                        nfreq = 8612.000;
                        break;
                    case "3":
                        nfreq = 15250.000;
                        break;
                }

                RigInterface.ChangeFrequency(nfreq, true, false);
            }
        }

        /// <summary>
        /// Unchecks every band menu item, the same 22 items the band handlers check one at a time.
        /// A new band item needs an entry here, or its check would stay set after a band change.
        /// </summary>
        private void MnuBandChecksClear()
        {
            FormFunctions.SetMenuItemSafe(this, mnuBand160, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand80, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand60, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand40, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand30, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand20, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand17, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand15, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand12, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand10, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand6, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand2, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand125, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand70, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand33, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand23, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand13, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand9, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand6cm, false);
            FormFunctions.SetMenuItemSafe(this, mnuBand3, false);
            FormFunctions.SetMenuItemSafe(this, mnuBandSat, false);
            FormFunctions.SetMenuItemSafe(this, mnuBandOther, false);

            
        }
        #endregion
    }
}
