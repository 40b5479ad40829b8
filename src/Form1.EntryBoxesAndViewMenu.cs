/*
 * Handles the contact-entry text boxes and several menu, button and timer events of the main
 * logging form. Focus events recolour each entry box and can play a per-field sound prompt. Most
 * keypress handlers forward to the shared ThisFormTxtEntryKeypressGeneric, while the county, name,
 * report, serial and SPC boxes add capitalisation, list completion or moving non-digits into the
 * county box. Menu handlers pause fileTimer around modal dialogs, toggle the RST options and edit
 * the mode-specific report defaults that the RST Enter events use to prefill empty boxes. Other
 * methods rebuild or extend the multiplier list boxes from QSOList, show or hide the New labels,
 * continue CW repeat timing and send network check messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FlexData;
using NAudio;
using NAudio.Wave;
using System.Runtime.InteropServices;
using System.Timers;
using System.Net.NetworkInformation;   //need to add to references or will hang up!
using System.Net.Sockets;
using System.Globalization;   //need this to embed a new line into resource strings...
using System.Speech.Synthesis;  //added for speech synthesis using SAPI

using System.Media;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Restores listView1 column widths from MainListColumnWidth.xml in the user settings
        /// folder, keyed by each column's header text. If the file is missing, every column keeps
        /// its current width.
        /// </summary>
        private void LoadColumnWidth()
        {
            if (ApplicationPath.FileExists(MainWorker.userPathSettings + "\\MainListColumnWidth.xml"))
            {
                UserPreferencesGeneric UPG = new UserPreferencesGeneric();
                UPG.LoadSettingsFile(MainWorker.userPathSettings + "\\MainListColumnWidth.xml");

                // Columns are matched by header text rather than position, so a saved width still
                // finds its column after columns are reordered, but a renamed header no longer
                // matches its stored entry.
                for (int i = 0; i < listView1.Columns.Count; i++)
                {
                    string KeyName = listView1.Columns[i].Text;
                    string KeyEntry = UPG.GetUserPerferences(KeyName);
                    // An empty entry is skipped, so a file that holds only some columns changes
                    // only those.
                    if (KeyEntry.Length > 0)
                    {
                        int OutValue = 0;
                        // An entry of "120" sets the width to 120; an entry such as "wide" fails
                        // TryParse and the column keeps its width.
                        bool IsItANumber = Int32.TryParse(KeyEntry, out OutValue);
                        if (IsItANumber)
                            listView1.Columns[i].Width = OutValue;
                    }
                }
            }
        }

        //main actions for textentries on leave events......
        private void TextEntryGenericEnterEvent(System.Object sender, System.EventArgs e)
        {

            // The sender is cast to TextBox, so this handler must only be wired to text boxes. The
            // colour is assigned only when it differs from the active colour.
            TextBox X = (TextBox)sender;
            if (X.BackColor != Variables.ActiveTextBoxBackColor)
                X.BackColor = Variables.ActiveTextBoxBackColor;

            // VoiceNavigationEnabled 0 plays nothing, 1 plays a prompt only when entering
            // txtEntryCall, and 2 plays a prompt for whichever field gains focus.
            if (Variables.VoiceNavigationEnabled > 0)
            {
                // SoundPlayer.Play plays asynchronously, so focus moves on without waiting for the
                // prompt to finish.
                SoundPlayer simpleSound = new System.Media.SoundPlayer();
                if (Variables.VoiceNavigationEnabled == 1 && X.Name == "txtEntryCall")  //just say call sign in this case....
                {
                    // The file is checked first, so a missing Call.wav in the shared folder just
                    // means no prompt.
                    if (ApplicationPath.FileExists(MainWorker.userPathShared + "\\Call.wav"))
                    {
                        simpleSound.SoundLocation = MainWorker.userPathShared + "\\Call.wav";
                        simpleSound.Play();
                    }
                }
                // Drops the first eight characters of the control name: txtEntryGrid gives Grid,
                // so mode 2 looks for Grid.wav in the shared folder. This runs whenever voice
                // navigation is on, so each box using this handler needs a name at least eight
                // characters long.
                string Ans = X.Name.Substring(8);
                if (Variables.VoiceNavigationEnabled == 2)  //all say each field as they go into them....
                {
                    // A field with no matching .wav file in the shared folder stays silent instead
                    // of failing.
                    if (ApplicationPath.FileExists(MainWorker.userPathShared + "\\" + Ans + ".wav"))
                    {
                        simpleSound.SoundLocation = MainWorker.userPathShared + "\\" + Ans + ".wav";
                        simpleSound.Play();
                    }
                }
            }
        }

        /// <summary>
        /// Restores the normal background that TextEntryGenericEnterEvent replaced; like that
        /// handler, the sender must be a TextBox.
        /// </summary>
        private void TextEntryGenericLeaveEvent(System.Object sender, System.EventArgs e)
        {
            TextBox X = (TextBox)sender;
            if (X.BackColor != Variables.TextBoxBackColor)
                X.BackColor = Variables.TextBoxBackColor;
        }


        /// <summary>
        /// This and the other one-line keypress handlers below only forward to
        /// ThisFormTxtEntryKeypressGeneric, so keystroke behaviour common to these boxes changes in
        /// one place.
        /// </summary>
        private void txtEntryAge_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryARCI_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryBand_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryCheck_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryComments_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryContinent_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        /// <summary>
        /// Completes the received county as it is typed. The first character is forced to upper
        /// case, because the lookup matches against whole entries. Spaces stay out of the generic
        /// handler, a doubled space ends the entry, and completion comes from full county names or
        /// abbreviations depending on CountyClass.AutofillByAbbreviation.
        /// </summary>
        private void txtEntryCountyR_KeyPress(object sender, KeyPressEventArgs e)
        {
            //this makes sure that the first character is a capital letter!  otherwise nothing else will work since matching is done on the entire section of fields for speed!
            if (txtEntryCountyR.Text.Length == 0) StringFunctions.CapitalForce(e);
            // Only non-space keys reach the generic handler, so a single space can stay inside a
            // county name of more than one word.
            if (e.KeyChar != ' ')
                this.ThisFormTxtEntryKeypressGeneric(sender, e);
            // A space typed right after another space ends the entry: with text "Lake " a second
            // space trims it to "Lake" and tabs to the next field.
            if (e.KeyChar == ' ' && txtEntryCountyR.TextLength > 0 && txtEntryCountyR.Text.Substring(txtEntryCountyR.TextLength - 1, 1) == " ")
            {
                //  we want to trim off any extra space if there's any excess!
                txtEntryCountyR.Text = txtEntryCountyR.Text.Trim();
                FormFunctions.TabToNextField(sender, e);
            }
            // Both lookups use CountyList.countyCounter as the entry count, so the abbreviation
            // list must hold the same number of entries as the full-name list.
            if (CountyClass.AutofillByAbbreviation == false)
                StringFunctions.InStringKeyPressLookup(e, txtEntryCountyR, CountyList.CCounty, CountyList.countyCounter);
            else
                StringFunctions.InStringKeyPressLookup(e, txtEntryCountyR, CountyList.CCountyAbbr, CountyList.countyCounter);

            // After completion, if SeeIfTabRequiredForInStringKeypressLookup reports that a tab is
            // needed, the generic handler runs a second time for this same key.
            if (StringFunctions.SeeIfTabRequiredForInStringKeypressLookup(e, txtEntryCountyR) == true)
                this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryCQZone_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryFists_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryIARUzone_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryIOTA_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryITUz_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryLightHouse_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        /// <summary>
        /// The generic handler runs first; then a key typed with the caret at position 0 is forced
        /// to upper case, so names start with a capital even when the caret goes back to the front.
        /// </summary>
        private void txtEntryNameR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);

            TextBox TBT = (TextBox)sender;
            if (TBT.SelectionStart == 0) StringFunctions.CapitalForce(e);
        }

        private void txtEntryOther1_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther2_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther3_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther4_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther5_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther6_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther7_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther8_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }



        private void txtEntryPoints_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryPower_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryPrecedence_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryPrefix_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryPropMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQSLConfByR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQSLConfByS_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQSLR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQSLS_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQTHGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        /// <summary>
        /// The received report takes only digits. Any other character starts the county entry
        /// instead, so a report followed by a county can be typed in one run without moving fields
        /// by hand.
        /// </summary>
        private void txtEntryRSTR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);

            // Forcing upper case comes before the digit test, so a letter arrives in the county
            // box already capitalised.
            StringFunctions.CapitalForce(e);  //should be all caps and also makes auto duplicate and new checks work correctly!
            // Backspace (8), enter (13) and the null character (0), which marks a key already
            // cancelled, pass through without the redirect below.
            if (e.KeyChar != 8 && e.KeyChar != 13 && e.KeyChar != 0)  //'this allows backspace, enter, and control keys....
            {
                //'we have to pay attention to caps toggling.....
                ////'the below allows contests that require an RST entry with an SPC entry where county is ignored without going to the county field!!!!
                ////'as soon as a character other than a digit is typed into county, the field redirects to county and puts the character there, dropping the
                ////'cursor at the end of the actual character string!!!
                //'use this same code for all contests!
                if (e.KeyChar < '0' || e.KeyChar > '9')  //so let's see if it's a character other than digits...
                {
                    // Replaces whatever the county box held with the typed character: typing "L"
                    // after "59" leaves the report as "59" and the county as "L", with the caret
                    // after the "L".
                    txtEntryCountyR.Text = e.KeyChar.ToString();
                    txtEntryCountyR.SelectionLength = 0;
                    txtEntryCountyR.SelectionStart = txtEntryCountyR.TextLength;
                    // The key is cancelled so it does not also land in the report box.
                    e.KeyChar = '\0';
                    e.Handled = true;
                    // Focus moves last, after the county text and caret are set, so typing
                    // continues in the county box.
                    txtEntryCountyR.Focus();
                }

                //'this code should place the cursor at the end of the county field, even if it's already filled with a character string.....
            }


        }

        private void txtEntryRSTS_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntrySatName_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        /// <summary>
        /// Same digit-only rule as the received report: the generic handler runs, the key is
        /// upper-cased, and any character other than a digit, backspace, enter or null replaces the
        /// county text and takes focus there.
        /// </summary>
        private void txtEntrySerialNoR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);

            StringFunctions.CapitalForce(e);  //should be all caps and also makes auto duplicate and new checks work correctly!
            if (e.KeyChar != 8 && e.KeyChar != 13 && e.KeyChar != 0)  //'this allows backspace, enter, and control keys....
            {
                //'we have to pay attention to caps toggling.....
                ////'the below allows contests that require an RST entry with an SPC entry where county is ignored without going to the county field!!!!
                ////'as soon as a character other than a digit is typed into county, the field redirects to county and puts the character there, dropping the
                ////'cursor at the end of the actual character string!!!
                //'use this same code for all contests!
                if (e.KeyChar < '0' || e.KeyChar > '9')  //so let's see if it's a character other than digits...
                {
                    txtEntryCountyR.Text = e.KeyChar.ToString();
                    txtEntryCountyR.SelectionLength = 0;
                    txtEntryCountyR.SelectionStart = txtEntryCountyR.TextLength;
                    e.KeyChar = '\0';
                    e.Handled = true;
                    txtEntryCountyR.Focus();
                }

                //'this code should place the cursor at the end of the county field, even if it's already filled with a character string.....
            }

        }

        private void txtEntrySPC_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        /// <summary>
        /// With the caret in the first three positions the key is only forced to upper case, so
        /// section abbreviations such as "ON" stay capitalised. From the fourth position on, the
        /// text is completed from the unique country name list.
        /// </summary>
        private void txtEntrySpcNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);

            //here's the easiest way I can figure to get upper case to stick when using the sendkeys for validations!  aarl too!      
            TextBox TBT = (TextBox)sender;
            if (TBT.SelectionStart <3) StringFunctions.CapitalForce(e); else StringFunctions.InStringKeyPressLookup(e, txtEntrySpcNum, CountryList.countryNameUnique, CountryList.countryCounterUnique);
        }

        private void txtEntry1010_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtEntry1010_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryState_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtEntryState_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryTimeOff_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryCategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ThisFormTxtEntryKeypressGeneric(sender, e);
        }



        /// <summary>
        /// fileTimer is stopped while the modal dialog is open and restarted after it closes, so
        /// its ticks do not fire behind the dialog. The statistics item below uses the same
        /// pattern.
        /// </summary>
        private void voiceNavigationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            frmVoiceNavigation VN = new frmVoiceNavigation();
            VN.ShowDialog();
            fileTimer.Enabled = true;
        }

        private void statisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            frmStatistics statf = new frmStatistics();
            statf.ShowDialog();
            fileTimer.Enabled = true;
        }

        /// <summary>
        /// Opened modeless with Show, so fileTimer keeps running and the log stays usable while the
        /// window is open; the country list and graph windows below behave the same way.
        /// </summary>
        private void frequencyPrivilegesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmFrequencyPrivileges FreqPriv = new frmFrequencyPrivileges();
            FreqPriv.Show();
        }


        private void txtEntryCountryWorked_TextChanged(object sender, EventArgs e)
        {

        }

        private void countryListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCountryList CList = new frmCountryList();
            CList.Show();
        }

        private void graphToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmGraph Graph = new frmGraph();
            Graph.Show();
        }

        private void mapToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// Counts register attempts across clicks. The splash dialog opens directly unless
        /// userPasswordStatus already equals "9.5", in which case the user must first confirm with
        /// Yes, and No is the default button. If three or more attempts leave the status different
        /// from "9.5", the form is closed and the application exits.
        /// </summary>
        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            // Incremented before any dialog, so the third click without reaching "9.5" makes the
            // count 3 and triggers the exit below; a click answered No still counts.
            SoftwareRegisterIterationCounter++;

            frmSplash SRF;
            if (Variables.userPasswordStatus != "9.5")  
            {
                SRF = new frmSplash();
                SRF.ShowDialog();
                // The title bar is refreshed after the splash dialog closes so it reflects the
                // registration state left by that dialog.
                UpdateTitleBar();
            }
            else  //must be registered so warn that they'll be registered to another callsign and will lose their old password if they're not careful....
            {
                string MessageS = "This software is already registered.  If you would like to update the software for a new callsign, please click Yes.  Otherwise, click No.\r\n\r\n";
                MessageS += "Proceeding will temporarily place this program in an unregistered status until you enter your new callsign and a new, valid password for the callsign you wish to register!\r\n\r\nPlease be sure you have already received a NEW password for the callsign you wish to register from us before continuing.  Otherwise, you will revert to the 30 contact limit.\r\n\r\n";
                MessageS += "Only click Yes if you are sure you wish to proceed!";
                DialogResult DR = MessageBox.Show(MessageS, "Software Already Registered!", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                if (DR == DialogResult.Yes)
                {
                    SRF = new frmSplash();
                    SRF.ShowDialog();
                    UpdateTitleBar();
                }
            }

            //we should automatically close if they've tried too many times.....
            if (SoftwareRegisterIterationCounter >2 && Variables.userPasswordStatus != "9.5") 
            {
                MessageBox.Show("There were too many invalid attempts.  Please restart this program to try again.", "Please Resart to Try Again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // CloseForm1Routine runs before the form is disposed and the application exits.
                CloseForm1Routine();  //close this puppy out before exiting...
                this.Dispose();      //close this puppy out before exiting...
                System.Windows.Forms.Application.Exit();
            }

            // Reaching "9.5" resets the counter, so a later re-registration starts again from zero
            // attempts.
            if (Variables.userPasswordStatus == "9.5") SoftwareRegisterIterationCounter = 0;  //reset this since they've succesfully registered.

            fileTimer.Enabled = true;

        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// CheckClass runs only when the class box has text, so leaving it empty passes without a
        /// check.
        /// </summary>
        private void txtEntryClass_Leave(object sender, EventArgs e)
        {
            if (txtEntryClass.TextLength > 0) CheckClass();
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles TrackOperatingTime together with the button caption. Stopping appends the date
        /// and time of the last logged contact to lblDialogue when the log has any; starting clears
        /// that label. Focus returns to the call box either way.
        /// </summary>
        private void btnOpTime_Click(object sender, EventArgs e)
        {
            //show date and time of first contact and allow for pausing of the op time clock which will be shown in clock listbox!
            if (TrackOperatingTime == true)
            {
                TrackOperatingTime = false;
                this.btnOpTime.Text = "Start tracking op time";
                if (QSOList.QSOlist.Count > 0)
                {
                    // The last element of QSOlist is taken as the most recent contact; the Count
                    // check above keeps an empty log from being indexed.
                    lblDialogue.Text += "Last QSO Logged:\r\n" + QSOList.QSOlist[QSOList.QSOlist.Count -1].fldDateStr + "\r\n" + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldTimeOnStr;
                }
            }
            else
            {
                TrackOperatingTime = true;
                this.btnOpTime.Text = "Stop tracking op time";
                lblDialogue.Text = "";
            }
            txtEntryCall.Focus();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string temp = "Example Software's ARQP Contest Log (Out of State) version 2.2 (Copyright, " + MainWorker.Copyright + "), written by Pat Example - N0CALL\r\n\r\n";
            temp += "If you find this program useful, please tell a friend about it!\r\n\r\nThanks for using Example Software!\r\n\r\nwww.logger.example";
            MessageBox.Show(temp, "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void veiwOnlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string temp = "If you are just getting started with Example Software's ARQP Contest Log (Out of State) and you need additional help, you'll find the online help resources useful, but please don’t begin there!\r\n\r\n";
            temp += "First, please enter some test contacts, try some of the settings and see what happens.\r\n\r\n";
            temp += "After using Example Software's ARQP Contest Log (Out of State) for just a few minutes, I hope that you will find the basic features very easy and intuitive.\r\n\r\n";
            temp += "The best way to learn is by experience.  Once you get the feel of the software, you'll likely find that you won't need any additional help at all!\r\n\r\n";
            temp += "To enter a contact, just type the data in the appropriate fields and press enter.\r\n\r\nYou can move from one field to the next by pressing space bar or tab.\r\n\r\n";
            temp += "To edit or delete a contact, just click on it and then click the appropriate command button that appears.\r\n\r\n";
            temp += "To clear all the fields at once, press Esc.\r\n\r\n";
            temp += "After the contest, to submit your entry, just click File > Write Cabrillo (Contest Submittal) from the menu options, complete the form that appears and e-mail the file that is created.\r\n\r\n";
            temp += "After experimenting, to clear your test data and start a new contest, click File > New.\r\n\r\n";
            temp += "If you would like to proceed to the online help page now for lots more details, please click Yes.";
            // Shows quick-start instructions, and only a Yes answer opens the online help page
            // through the system's default handler for the address.
            if (MessageBox.Show(temp, "Proceed To Online Help?  Much of what you need to know is right here!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start("http://www.logger.example/help");
            }
        }

        //fill in both multiplier lists on load event makeing sure you don't include gray side counties....
        private void UpdateMultiplierListsOnLoad()
        {

            // Rebuilds the multiplier lists from every logged contact. Clearing first keeps a
            // reload from counting contacts twice; each record then adds its SPC number and its
            // received county, keyed by its own band and contest mode.
            OtherMultiplierLists.ClearMultiplierLists();
            for (int i = 0; i < QSOList.QSOlist.Count; i++)
            {
                OtherMultiplierLists.AddToList(QSOList.QSOlist[i].fldBand, QSOList.QSOlist[i].fldModeContest, QSOList.QSOlist[i].fldSPCNum);
                OtherMultiplierLists.AddToListCounty(QSOList.QSOlist[i].fldBand, QSOList.QSOlist[i].fldModeContest, QSOList.QSOlist[i].fldCountyR);
            }
            // The list boxes show only entries for Variables.currentBand and the mode group
            // returned by PH_CWorDig, such as CW, PH or DIG. Each label is set from its list box's
            // item count after the refresh.
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, lstCountryWorked, Variables.currentBand, RigInterface.PH_CWorDig(Variables.currentMode));
            FormFunctions.SetTextToControl(this, lblDXList, "DX - " + lstCountryWorked.Items.Count.ToString(), 0, true);
            OtherMultiplierLists.RefreshListboxForCurrentBandCounties(this, lstCountyW, Variables.currentBand, RigInterface.PH_CWorDig(Variables.currentMode));
            // lstCountyW is refreshed just before this call, so the remaining-county list is
            // worked out against the current worked counties.
            OtherMultiplierLists.RefreshCountyRemainingListboxOnLoad(this, lstCountyW, lstCountyR);
            FormFunctions.SetTextToControl(this, lblCountyW, "Cty Wkd - " + lstCountyW.Items.Count.ToString(), 0, true);
            FormFunctions.SetTextToControl(this, lblCountyR, "Cty Rem - " + lstCountyR.Items.Count.ToString(), 0, true);

        }

        //add to multiplier lists from a single callsign........
        private void UpdateMultiplierListsSingle(VariablesQSORecord qso)
        {
            // Adds one contact without a rebuild, using the current band and mode group rather
            // than the record's own band and mode, so it fits a contact just logged on the current
            // settings.
            OtherMultiplierLists.AddSingleToList(Variables.currentBand, RigInterface.PH_CWorDig(Variables.currentMode), qso.fldSPCNum, this, lstCountryWorked);
            FormFunctions.SetTextToControl(this, lblDXList, "DX - " + lstCountryWorked.Items.Count.ToString(), 0, true);
            // County lists and labels change only when the record has a county, so a null or empty
            // county leaves both county counts as they were.
            if (qso.fldCountyR != null && qso.fldCountyR.Length > 0)  //this should operate when CQ zones, DXCC counties and US states are all a county list....
            {
                OtherMultiplierLists.AddSingleToListCounties(Variables.currentBand, RigInterface.PH_CWorDig(Variables.currentMode), qso.fldCountyR, this, lstCountyW);
                // The remaining list is updated for this one county, and both labels are then set
                // from the new item counts.
                OtherMultiplierLists.RefreshCountyRemainingListboxSingle(this, lstCountyR, qso.fldCountyR);
                FormFunctions.SetTextToControl(this, lblCountyW, "Cty Wkd - " + lstCountyW.Items.Count.ToString(), 0, true);
                FormFunctions.SetTextToControl(this, lblCountyR, "Cty Rem - " + lstCountyR.Items.Count.ToString(), 0, true);
            }
        }


        private void cWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the input box with the current CW default already filled in. An empty answer
            // keeps the old value, so clearing the box cannot erase the default. Phone and digital
            // below follow the same rules.
            fileTimer.Enabled = false;
            string Ans = Variables.RSTDefaultCW;
            System.Media.SystemSounds.Beep.Play();
            InputBox.Display("CW RST Default?", "Please enter the RST default you would like to use for CW.", ref Ans);
            if (Ans.Length > 0) Variables.RSTDefaultCW = Ans;
            fileTimer.Enabled = true;
        }

        private void phoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            string Ans = Variables.RSTDefaultPH;
            System.Media.SystemSounds.Beep.Play();
            InputBox.Display("Phone RS Default?", "Please enter the RS default you would like to use for Phone.", ref Ans);
            if (Ans.Length > 0) Variables.RSTDefaultPH = Ans;
            fileTimer.Enabled = true;

        }

        private void digitalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            string Ans = Variables.RSTDefaultDIG;
            System.Media.SystemSounds.Beep.Play();
            InputBox.Display("Digital RST Default?", "Please enter the RST default you would like to use for Digital.", ref Ans);
            if (Ans.Length > 0) Variables.RSTDefaultDIG = Ans;
            fileTimer.Enabled = true;

        }

        private void txtEntryRSTR_Enter(object sender, EventArgs e)
        {
            // MainWorker.SecondFieldEntry runs each time the received report box is entered,
            // before any tab-away, so it runs even when the report field is skipped.
            MainWorker.SecondFieldEntry(this, txtEntryCall, lblDialogue, lblPossibleDuplicates, lblSmallDialogue);

            // A Tab keystroke moves focus on when reports are not recorded, or when the box
            // already has text and leap-over is on.
            if (!Variables.RecordRST || (txtEntryRSTR.Text.Length > 0 && Variables.LeapOverRSTFields))
                System.Windows.Forms.SendKeys.Send("{tab}");
            else
            {
                // Only an empty box gets a default, so a report typed earlier is never overwritten
                // when focus returns.
                if (txtEntryRSTR.Text.Length == 0)
                {
                    // PH_CWorDig groups the current mode; a result other than CW, PH or DIG leaves
                    // the box empty.
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW")
                        txtEntryRSTR.Text = Variables.RSTDefaultCW;
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                        txtEntryRSTR.Text = Variables.RSTDefaultPH;
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG")
                        txtEntryRSTR.Text = Variables.RSTDefaultDIG;
                    // With leap-over on, the default just filled in is accepted and focus tabs
                    // past it.
                    if (Variables.LeapOverRSTFields) System.Windows.Forms.SendKeys.Send("{tab}");
                }
                // The sent report is prefilled here too, without tabbing, so it already holds its
                // default when focus reaches it.
                if (txtEntryRSTS.TextLength == 0)
                {
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW")
                        txtEntryRSTS.Text = Variables.RSTDefaultCW;
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                        txtEntryRSTS.Text = Variables.RSTDefaultPH;
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG")
                        txtEntryRSTS.Text = Variables.RSTDefaultDIG;
                }
            }
        }

        private void txtEntryRSTS_Enter(object sender, EventArgs e)
        {
            // Same rules as the received report, for the sent box alone: skip when reports are off
            // or leap-over applies to existing text, otherwise fill an empty box with the mode
            // default.
            if (!Variables.RecordRST || (txtEntryRSTS.Text.Length > 0 && Variables.LeapOverRSTFields))
                System.Windows.Forms.SendKeys.Send("{tab}");
            else
            {
                if (txtEntryRSTS.Text.Length == 0)
                {
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW")
                        txtEntryRSTS.Text = Variables.RSTDefaultCW;
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                        txtEntryRSTS.Text = Variables.RSTDefaultPH;
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG")
                        txtEntryRSTS.Text = Variables.RSTDefaultDIG;
                    if (Variables.LeapOverRSTFields) System.Windows.Forms.SendKeys.Send("{tab}");
                }
            }

        }

        private void leapOverRSTFieldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu check mark and the setting are flipped together so the menu always matches
            // Variables.LeapOverRSTFields.
            if (Variables.LeapOverRSTFields)
            {
                leapOverRSTFieldToolStripMenuItem.Checked = false;
                Variables.LeapOverRSTFields = false;
            }
            else
            {
                leapOverRSTFieldToolStripMenuItem.Checked = true;
                Variables.LeapOverRSTFields = true;
            }
        }

        private void recordRSTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //can't have leap over checked when rst not recorded!
            if (Variables.RecordRST)
            {
                // Turning recording off also clears and disables leap-over, keeping the rule that
                // leap-over can only be on while reports are recorded.
                Variables.RecordRST = false;
                recordRSTToolStripMenuItem.Checked = false;
                leapOverRSTFieldToolStripMenuItem.Checked = false;
                Variables.LeapOverRSTFields = false;
                leapOverRSTFieldToolStripMenuItem.Enabled = false;
            }
            else
            {
                // Turning recording on re-enables the leap-over item but leaves it unchecked, so
                // leap-over has to be chosen again.
                Variables.RecordRST = true;
                recordRSTToolStripMenuItem.Checked = true;
                leapOverRSTFieldToolStripMenuItem.Enabled = true;
            }

        }

        private void lstCountryWorked_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtEntrySpcNum_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows lblNew when the SPC entry names a multiplier not yet worked. Texts of one
        /// character are ignored. Four or more characters are taken as a country; two or three are
        /// matched against the contest section labels.
        /// </summary>
        private void CheckForNewLabelDisplay()
        {
            lblNew.Visible = false;

            if (txtEntrySpcNum.TextLength > 1)
            {
                bool SPCIsValid = false;
                if (txtEntrySpcNum.TextLength > 3)
                {
                    SPCIsValid = true;
                    // A country counts as new only when the continent box reads "NA"; any other
                    // continent hides the label.
                    if (txtEntryContinent.Text != "NA") return;

                    //needs to be new so look at listbox to see if it has worked this band mode....
                    int Answer = lstCountryWorked.FindString(txtEntrySpcNum.Text);
                    // FindString returns the first item that begins with the text, or -1; a prefix
                    // already in the worked list counts as worked.
                    if (Answer > -1) return;
                }

                // A two- or three-character text such as "AR" must equal a section label exactly;
                // with no match SPCIsValid stays false and the label stays hidden.
                if (txtEntrySpcNum.TextLength < 4)
                {
                    for (int i = 0; i < MainWorker.SectionCounter; i++)
                    {
                        if (txtEntrySpcNum.Text == MainWorker.lblSecCtl[i].Text)  //so this is a contest section....
                        {
                            SPCIsValid = true;
                            // A section whose label already has the worked colour hides the New
                            // label; otherwise the loop stops at the first match.
                            if (MainWorker.lblSecCtl[i].ForeColor == Variables.MultiplierColorWorked) return;  //work this section so just return....
                            break;
                        }
                    }
                }
                if (SPCIsValid) lblNew.Visible = true;

            }

        }


        /// <summary>
        /// Shows lblNew2 when the received county resolves to a county missing from lstCountyW.
        /// Texts of one character are ignored.
        /// </summary>
        private void CheckForNewCountyLabelDisplay()
        {
            lblNew2.Visible = false;
            if (txtEntryCountyR.TextLength > 1)
            {
                string testStateorProv = txtEntryCountyR.Text;
                //check abbrev first by converting....
                if (CountyClass.CheckIfValidCounty(testStateorProv).Length == 0) testStateorProv = CountyClass.ConvertABBRToCounty(testStateorProv, true);
                if (testStateorProv.Length > 0)
                {
                    // A worked-list item that begins with the resolved name counts as already
                    // worked.
                    int Answer = lstCountyW.FindString(testStateorProv);
                    if (Answer > -1) return;
                    lblNew2.Visible = true;
                }
            }
        }


        private void btnClear_Click(object sender, EventArgs e)
        {
            // The Clear button runs the same EscReset as the other clear paths.
            EscReset();
        }

        /// <summary>
        /// Polls while the CW repeat is on. The interval is held at 50 ms on every tick. When
        /// repeat is off, the timer stops.
        /// </summary>
        private void tmrWinkeyStatus_Tick(object sender, EventArgs e)
        {
            try
            {
                if (tmrWinkeyStatus.Interval != 50) tmrWinkeyStatus.Interval = 50;
                if (CW.RepeatOn == false)
                {
                    tmrWinkeyStatus.Enabled = false;
                    return;
                }
                // When WKStatus reads 0 the poll stops and LooptimerDelay starts with RepeatDelay
                // converted from seconds to milliseconds, so a RepeatDelay of 2.5 gives an
                // interval of 2500.
                if (Winkey.WKStatus == 0)
                {
                    tmrWinkeyStatus.Enabled = false;
                    LooptimerDelay.Interval = System.Convert.ToInt32(CW.RepeatDelay * 1000d);
                    LooptimerDelay.Enabled = true;

                }
            }
            catch
            {
                //do nothing.
            }

        }


        private void SubscribeCWSendingComplete()
        {
            // Each call adds another subscription, so calling this twice would run
            // CWSendingComplete twice for each finished buffer.
            CW.CompletedSending += new CW.SendingComplete(CWSendingComplete);
        }

        /// <summary>
        /// When a keyed buffer is complete, a "!" in it logs the contact (as
        /// CheckForWinkeyEntryCharacter does for the Winkey), and the F1 repeat starts its delay
        /// again, as tmrWinkeyStatus_Tick does for the Winkey.
        /// </summary>
        private void CWSendingComplete()
        {
            if (CW.NeedToEnterContact)
            {
                // The flag is cleared before LogTheContact, so one finished buffer logs at most
                // one contact.
                CW.NeedToEnterContact = false;
                LogTheContact();
            }
            if (CW.RepeatOn)
            {
                // RepeatDelay in seconds becomes milliseconds, for example 3 gives 3000, and the
                // timer is then enabled through FormFunctions.SetTimerEnableSafe with this form.
                LooptimerDelay.Interval = System.Convert.ToInt32(CW.RepeatDelay * 1000d);
                FormFunctions.SetTimerEnableSafe(this, LooptimerDelay, true);
            }
        }

        private void tmrTCPCheckRequest_Tick(object sender, EventArgs e)
        {
            // Only a TCP network client sends the check request; a server or a log without TCP
            // networking does nothing on each tick.
            if (!NetworkLogging.TCPNetworkLogging || !NetworkLogging.TCPNetworkClient) return;

            NBaC.SendFromClientToServer("<BOR><NTWK><CHECK>");
        }

        private void TellTCPClientsAboutFileChange()
        { 
            // Only the TCP server side broadcasts. The message carries this station's name,
            // MainWorker.CCounter as COUNT and LastLoadedPrimaryKeyNumberIncrement as LAST.
            if (NetworkLogging.TCPNetworkLogging && !NetworkLogging.TCPNetworkClient)
                NBaC.SendFromServerToClients("<BOR><NTWK><FROM>" + NetworkBandAndChat.thisClientName + "</FROM><TRANSACTION>CHECK</TRANSACTION><XMLDATA><COUNT>" + MainWorker.CCounter.ToString() + "</COUNT><LAST>" + MainWorker.LastLoadedPrimaryKeyNumberIncrement.ToString() + "</LAST></XMLDATA><EOR>");
        }

        private void donateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Media.SystemSounds.Beep.Play();
            // Shows the donation message, and only a Yes answer opens the donation page through
            // the system's default handler.
            DialogResult DR = MessageBox.Show("In response to the often asked question, for which Jordan and I are extremely grateful...\r\n\r\n'I know your upgrades are free, but I also realize how much time and effort coding enhancements and new programs takes and that your pricing policy doesn't fully reflect that. Can I send you something to show my appreciation for your continued efforts?'\r\n\r\nYes, thanks so much, your continued support in any amount is very welcome and deeply appreciated!\r\n\r\nPlease click Yes to easily donate on line, or send cash, a check or money order, payable to Example Corp. to:\r\n\r\nPat Example, N0CALL\r\n100 Main St\r\nSpringfield, ST, 00000\r\n\r\nThanks so much for your continued support!", "Thanks so much for your continued support!", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (DR == DialogResult.Yes)
                System.Diagnostics.Process.Start("http://www.logger.example/donations.html");
        }

        private void lvDXSpot_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) is marked handled and passed to the spot list's click handler, so the
            // keyboard can act on the selected spot the same way a click does.
            if (e.KeyChar == 13)  //enter key...
            {
                e.Handled = true;
                this.lvDXSpot_Click(sender, e);
            }

        }

        private void changeQTHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCountyChange CC = new frmCountyChange();
            CC.ShowDialog();
            // Exchange labels are refreshed after the modal county-change dialog closes, so they
            // show any QTH change made in it.
            PopulateExchangeLabels();
        }
    }
}
