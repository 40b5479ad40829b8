/*
 * Starts up the main contest logging form, logs each contact and shuts the form down. Form1_Load
 * builds the columns of the main and DX spot listviews, keeps the default fonts and colors,
 * restores the saved size, then calls OnStart, which loads the county files, rig and network
 * links, log and history data, and hooks text changes for the TCP interface. Key presses in the
 * call, class and section boxes go through ThisFormTxtEntryKeypressGeneric, where Enter calls
 * LogTheContact. LogTheContact sets accessingDatabase and stops fileTimer while it copies the
 * entry boxes into a record and clears them, then updates the local list and score or sends the
 * record over the network. CloseForm1Routine, run from FormClosed, saves layout and settings and
 * closes the ports, services and files opened at start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Speech.Synthesis;
using System.Threading;
using System.Runtime.InteropServices;
using NAudio.Wave;
using System.IO;
using System.Data.OleDb;
using System.Media;
using System.Data.Odbc;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        private void Form1_Load(object sender, EventArgs e)
        {
            // County settings are loaded first because the autofill menu check on the next line
            // reads CountyClass.AutofillByAbbreviation.
            LoadCountySettings();
            useAbbreviationsToAutofillCountyToolStripMenuItem.Checked = CountyClass.AutofillByAbbreviation;

            this.Text = Constants.FullTitle;
            lblEntrySection.Text = "AR Cnty";

            // Headers and widths are kept as two parallel lists, so entry N of one matches entry N
            // of the other. A width of 0 keeps the column in the listview but hidden. The position
            // of each header fixes the column index used below, so inserting or removing a header
            // shifts every hard-coded index that follows it.
            List<string> ListviewHeaders = new List<string>();
            List<int> ListviewWidths = new List<int>();
            ListviewHeaders.Add("Rec"); ListviewWidths.Add(90);
            ListviewHeaders.Add("Age"); ListviewWidths.Add(0);  //  Need the column to exist in order to use an export to CSV file
            ListviewHeaders.Add("ARCI"); ListviewWidths.Add(0);  //  Need the column to exist in order to use an export to CSV file
            ListviewHeaders.Add("Bnd"); ListviewWidths.Add(80);
            ListviewHeaders.Add("Call"); ListviewWidths.Add(140);
            ListviewHeaders.Add("Category"); ListviewWidths.Add(0);  //  Need the column to exist in order to use an export to CSV file
            ListviewHeaders.Add("Check"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Class"); ListviewWidths.Add(0);  //  Need the column to exist in order to use an export to CSV file
            ListviewHeaders.Add("Comments"); ListviewWidths.Add(0);
            ListviewHeaders.Add("PC Name"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Contest ID"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Cont"); ListviewWidths.Add(0);  //  Need the column to exist in order to use an export to CSV file
            ListviewHeaders.Add("DXCC"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Country"); ListviewWidths.Add(0);
            ListviewHeaders.Add("County R"); ListviewWidths.Add(150);
            ListviewHeaders.Add("County S"); ListviewWidths.Add(0);
            ListviewHeaders.Add("CQz");  ListviewWidths.Add(0);
            ListviewHeaders.Add("Date / Time");  ListviewWidths.Add(190);
            ListviewHeaders.Add("Fists");  ListviewWidths.Add(0);  //  Need the column to exist in order to use an export to CSV file
            ListviewHeaders.Add("Frequency"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Future1");  ListviewWidths.Add(0);
            ListviewHeaders.Add("Future2");  ListviewWidths.Add(0);
            ListviewHeaders.Add("Grid R"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Grid S"); ListviewWidths.Add(0);
            ListviewHeaders.Add("IARUz");  ListviewWidths.Add(0);   
            ListviewHeaders.Add("Init");   ListviewWidths.Add(0); 
            ListviewHeaders.Add("IOTA");  ListviewWidths.Add(0);
            ListviewHeaders.Add("ITUz"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Lighthouse"); ListviewWidths.Add(0);  //  Need the column to exist in order to use an export to CSV file
            ListviewHeaders.Add("Mode");  ListviewWidths.Add(80);
            ListviewHeaders.Add("Mode Tst");  ListviewWidths.Add(0);
            ListviewHeaders.Add("Name R"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Name S"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Op"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Other 1"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Other 2"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Other 3"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Other 4"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Other 5"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Other 6"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Other 7"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Other 8"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Pnts"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Pwr"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Prec"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Pfx"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Prop Mode"); ListviewWidths.Add(0);  //  Need the column to exist in order to use an export to CSV file
            ListviewHeaders.Add("R Conf By"); ListviewWidths.Add(0);  
            ListviewHeaders.Add("S Conf By"); ListviewWidths.Add(0);  
            ListviewHeaders.Add("R"); ListviewWidths.Add(0);
            ListviewHeaders.Add("S"); ListviewWidths.Add(0);
            ListviewHeaders.Add("QTH Grp"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Rcvd");  ListviewWidths.Add(100);
            ListviewHeaders.Add("Snt");  ListviewWidths.Add(100);
            ListviewHeaders.Add("Sat Name"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Sec"); ListviewWidths.Add(0);
            ListviewHeaders.Add("# R"); ListviewWidths.Add(0);
            ListviewHeaders.Add("# S"); ListviewWidths.Add(0);
            ListviewHeaders.Add("SPC"); ListviewWidths.Add(0);
            ListviewHeaders.Add("St / Prv / Cnt"); ListviewWidths.Add(0);  //  Need the column to exist in order to use an export to CSV file
            ListviewHeaders.Add("ST"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Station"); ListviewWidths.Add(0);
            ListviewHeaders.Add("10-10"); ListviewWidths.Add(0);
            ListviewHeaders.Add("Off"); ListviewWidths.Add(0);
            ListviewHeaders.Add("TrnID"); ListviewWidths.Add(0);

            // The header list gives 65 columns, indexes 0 to 64, with Rec at 0 and TrnID at 64.
            ListviewManager.SetHeaders(listView1, ListviewHeaders.ToArray());
            ListviewManager.SetHeaderWidths(listView1, ListviewWidths.ToArray());
            
            // Reorders what is shown without changing column indexes. 4 is Call, 52 Rcvd, 59 St /
            // Prv / Cnt, 14 County R, 53 Snt, 15 County S, 17 Date / Time, 29 Mode and 3 Bnd, so
            // after Rec the row reads Call, Rcvd, St/Prv/Cnt, County R and so on, ending with Bnd.
            listView1.Columns[4].DisplayIndex = 1;
            listView1.Columns[52].DisplayIndex = 2;
            listView1.Columns[59].DisplayIndex = 3;
            listView1.Columns[14].DisplayIndex = 4;
            listView1.Columns[53].DisplayIndex = 5;
            listView1.Columns[15].DisplayIndex = 6;
            listView1.Columns[17].DisplayIndex = 7;
            listView1.Columns[29].DisplayIndex = 8;
            listView1.Columns[3].DisplayIndex = 9;

            // Right-aligns the numeric columns: 3 Bnd, 19 Frequency, 56 # R, 57 # S and 64 TrnID.
            listView1.Columns[3].TextAlign = HorizontalAlignment.Right;
            listView1.Columns[19].TextAlign = HorizontalAlignment.Right;
            listView1.Columns[56].TextAlign = HorizontalAlignment.Right;
            listView1.Columns[57].TextAlign = HorizontalAlignment.Right;
            listView1.Columns[64].TextAlign = HorizontalAlignment.Right;
            
            // These run after the defaults above, so any widths or order they apply replace the
            // hard-coded values.
            LoadColumnWidth();
            LoadColumnOrder();

            // The DX spot list has 11 columns, indexes 0 to 10. Rec has width 0 so it is present
            // but hidden.
            List<string> DXListviewHeaders = new List<string>();
            List<int> DXListviewWidths = new List<int>();
            DXListviewHeaders.Add("Rec"); DXListviewWidths.Add(0);
            DXListviewHeaders.Add("Call"); DXListviewWidths.Add(180);
            DXListviewHeaders.Add("Frequency"); DXListviewWidths.Add(150);
            DXListviewHeaders.Add("QTH"); DXListviewWidths.Add(180);
            DXListviewHeaders.Add("Status"); DXListviewWidths.Add(180);
            DXListviewHeaders.Add("Comments"); DXListviewWidths.Add(450);
            DXListviewHeaders.Add("Prefix"); DXListviewWidths.Add(90);
            DXListviewHeaders.Add("Time"); DXListviewWidths.Add(90);
            DXListviewHeaders.Add("Continent"); DXListviewWidths.Add(70);
            DXListviewHeaders.Add("Bearing"); DXListviewWidths.Add(90);
            DXListviewHeaders.Add("Distance"); DXListviewWidths.Add(90);

            ListviewManager.SetHeaders(lvDXSpot, DXListviewHeaders.ToArray());
            ListviewManager.SetHeaderWidths(lvDXSpot, DXListviewWidths.ToArray());

            // Index 2 is Frequency and 9 and 10 are Bearing and Distance, which are right-aligned;
            // 4 Status and 8 Continent are centered.
            lvDXSpot.Columns[2].TextAlign = HorizontalAlignment.Right;
            lvDXSpot.Columns[4].TextAlign = HorizontalAlignment.Center;
            lvDXSpot.Columns[8].TextAlign = HorizontalAlignment.Center;
            lvDXSpot.Columns[9].TextAlign = HorizontalAlignment.Right;
            lvDXSpot.Columns[10].TextAlign = HorizontalAlignment.Right;

            FormFunctions.ClearAllEntryTextBoxes(this);

            FormResize.Resize(this, 1, 0, 1904, 1014);
           
            //Keep the original font for later so it can restore
            Variables.RestoreTextBoxFont = txtEntryCall.Font;
            // These Restore values are taken before any customized colors or fonts are applied
            // below, so they hold the designer defaults.
            Variables.RestoreFormFont = this.Font;
            Variables.RestoreMainListFont = listView1.Font;
            Variables.RestoreDXListFont = lvDXSpot.Font;
            Variables.RestoreLabelFont = lblEntryCall.Font;

            // A non-null MainListFont is the sign that settings were already loaded; in that case
            // the stored colors and fonts are applied to the controls.
            if (Variables.MainListFont != null)  // This means we already have the XML settings
            {
                AssignColors();
                UpdateCustomizedColorsAndFonts();  //This comes from functions to update the colors
                txtEntryCall.BackColor = Variables.ActiveTextBoxBackColor;
            }
            else    // No XML settings, so this must be first time.  Assign to Variables.
            {
                // First run: the current look of the controls is copied into Variables so later
                // saves and customizing start from the designer values.
                Variables.FormColor = this.BackColor;
                Variables.FormForeColor = lblScorePoints.ForeColor;
                Variables.LabelBackColor = lblScore.BackColor;
                Variables.LabelForeColor = lblScorePoints.ForeColor;
                Variables.ActiveTextBoxBackColor = txtEntryCall.BackColor;
                Variables.MainListFont = listView1.Font;
                Variables.DXListFont = lvDXSpot.Font;
                Variables.FormFont = lblScorePoints.Font;
                Variables.LabelFont = lblScore.Font;
                Variables.TextBoxBackColor = txtEntryCall.BackColor;
                Variables.TextBoxForeColor = txtEntryCall.ForeColor;
                Variables.TextBoxFont = txtEntryCall.Font;
            }

            // The form is shrunk only when userFormSize is strictly between 0.20 and 1. For
            // example 0.8 shrinks the form, while 1, 0.2 or 0 leave it unchanged.
            if (Variables.userFormSize < 1 && Variables.userFormSize > .20) FormResize.MakeFormPercentageSmaller(this, Variables.userFormSize);

            // The saved size is only used when both height and width exceed 100. CloseForm1Routine
            // writes zeros when the form was minimized or a reset was asked for, which makes this
            // block skip the restore. The per-form XML file is tried first, and the values in
            // Variables are the fallback.
            if (Variables.FormHeight > 100 && Variables.FormWidth > 100)
            {
                if (!FormResize.OpenFormLocationAndSize(this, MainWorker.userPathSettings + @"\" + this.Name + ".xml", false, true, false))
                    FormResize.CheckForValidManualLocationAndSizeAndShow(this, Variables.FormLocationX, Variables.FormLocationY, Variables.FormHeight, Variables.FormWidth, false, true, true);
            }

            // ResizeDXSpotting works only through these static fields, so they must be set before
            // ResizeForDXSpotting or CollapseExpandListview is called.
            ResizeDXSpotting.f = this;
            ResizeDXSpotting.c = lvDXSpot;
            if (MainWorker.telnetWorker.TelnetEnabled()) ResizeDXSpotting.ResizeForDXSpotting();

            // The three side lists fill the space between the bottom of lblDXList and the top of
            // labelSectionBottom. For example, a Top of 600 for labelSectionBottom, with lblDXList
            // at Top 300 and Height 20, gives each list a height of 280.
            lstCountryWorked.Height = labelSectionBottom.Top - (lblDXList.Top + lblDXList.Height);
            lstCountyW.Height = lstCountryWorked.Height;
            lstCountyR.Height = lstCountryWorked.Height;
            Application.DoEvents();
            this.Visible = true;
            Application.DoEvents();
            // The form is made visible before OnStart so the window appears while the log loads.
            // LoadingForm1 is cleared only after OnStart returns.
            OnStart();
            LoadingForm1 = false;
            Application.DoEvents();
            this.Visible = true;

            // Only score labels that are visible pass their caption to the web status uploader;
            // hidden labels leave the uploader's value as it was.
            if (label10.Visible) WebContestStatusUploader.LabelScore1 = label10.Text;
            if (label11.Visible) WebContestStatusUploader.LabelScore3 = label11.Text;
            if (label12.Visible) WebContestStatusUploader.LabelScore4 = label12.Text;
            if (lblScorePoints.Visible) WebContestStatusUploader.LabelScore2 = lblScorePoints.Text;
        }
        private void OnStart()
        {
            // The county list in the application folder is copied to the user settings folder only
            // when no user copy exists yet, so a user's edited copy is never overwritten. After
            // that the user copy is the one that gets opened.
            string Filename1 = ApplicationPath.AppPath + "county2.txt";
            string Filename2 = MainWorker.userPathSettings + @"\county2.txt";
            if (ApplicationPath.FileExists(Filename1) && !ApplicationPath.FileExists(Filename2)) ApplicationPath.CopyFile(Filename1, Filename2);
            if (ApplicationPath.FileExists(MainWorker.userPathSettings + @"\county2.txt")) CountyList.OpenCountyListFile(MainWorker.userPathSettings + @"\county2.txt");
            CountyClass.OpenCountyLineListFile(); 

                // Band and mode menus are checked before the labels and events are assigned; these
                // calls also size the band and mode entry boxes.
                mnuBandCheckOnStartup();//from frmMainBandsMenu, also sets size of the entry box.
                mnuModeCheckOnStartup(); //from frmMainModesMenu, also sets size of the Mode entry box
                allowDuplicatesToolStripMenuItem.Checked = MainWorker.AllowDuplicates;

                aboutToolStripMenuItem.Text = "About FENVIDEX's ARQP Contest Log (Out of State) 2.2";

                //set and create events on load day
                AssignLabelsAndEventsOnLoad();//from frmMainLabelsAndEvents, also loads the lvDXspotList if activated in menu


                PopulaterMasterSectionList();

                SetToolTips();//from frmMain

                SubscribeRigInterface(RFI);//CAT Control things.
                // No port is opened when the rig is set to "None". When OpenPort reports failure,
                // ClosePort is called so the port is not left half open.
                if (RigInterface.RigName != "None")
                {
                    bool PortOpened = RFI.OpenPort();
                    if (!PortOpened) RFI.ClosePort();
                }

                // Now continue opening network band and chat in case the form doesn't get an on-focus opportunity
                formNetworkDisplay.ShowInTaskbar = false;
                // Showing the form at zero opacity and then hiding it creates the window without
                // it flashing on screen, so network band and chat can start without waiting for
                // the form to get focus.
                formNetworkDisplay.Opacity = 0;
                formNetworkDisplay.Show();
                // Set before Hide: on Mono a change of ShowInTaskbar maps a hidden window again.
                formNetworkDisplay.ShowInTaskbar = true;
                formNetworkDisplay.Hide();
                formNetworkDisplay.Opacity = 100;
                SubscribeNetworkBandAndChat(NBaC);
                // The waiting message appears only on a machine whose host name differs from the
                // configured server name, which means it is running as a client.
                if (NetworkBandAndChat.NetworkFunctionsEnabled) //that the server is on and connected from the client
                {
                    if (System.Net.Dns.GetHostName() != NetworkBandAndChat.ServerName) lblDialogue.Text = "Attempting to connect to " + NetworkBandAndChat.ServerName + " for band status and messaging options.  If " + NetworkBandAndChat.ServerName + " is inaccessible or you are not currently running this program on the server, please wait and this client will unlock momentarily.";
                    Application.DoEvents();
                }


                SubscribeCWSendingComplete();// in frmMainCW, Hamlib gives a WTF? signal when it completes sending,  this 
                //is to prevent that because it's logical to assume a WTF? means completion.
                DXFiltering.CompletedClicking += CompletedBandMapClicking;

                //only start telnet if telnet is activated, this also sets the form and options up properly.
                MainWorker.telnetWorker.StartDXSpottingFormInvisibly();  //Changed from .Enabled()  in order to open Tabs dynamically on flip from cluster to non cluster

                mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem.Text = "Start a New Contest with the &Current Database File: (" + MainWorker.userPathFile + ")";
                //Show these options from XML settings or use the default when needed
                listPreviousContactsToolStripMenuItem.Checked = Variables.ListPreviousMatchesOnCallTab;
                leapOverRSTFieldToolStripMenuItem.Checked = Variables.LeapOverRSTFields;
                recordRSTToolStripMenuItem.Checked = Variables.RecordRST;
                leapOverRSTFieldToolStripMenuItem.Enabled = Variables.RecordRST;
                jumpToNextSpotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem.Checked = DXFiltering.JumpToNextDXSpotOnEntry;
                spotOnEntryDisableWhenRunningAFrequencyToolStripMenuItem.Checked = Variables.SpotStationsOnEntry;
                fillFieldsWhenTabbingFromCallToolStripMenuItem.Checked = Variables.FillFieldsWhenTabbingFromCall;


            UpdateClocks();
            UpdateTotalOperatingTime();//calculates and then displays based on setting of TrackOperatingTime bool value

            PopulateExchangeLabels();

            WebContestStatusUploader.LoadPreferences();

            // The local log is loaded unless this instance is a TCP network logging client,
            // meaning both flags are true. Such a client skips loading here, and
            // tmrTCPCheckRequest is enabled for it further down.
            if (!NetworkLogging.TCPNetworkLogging || !NetworkLogging.TCPNetworkClient)
            {
                //populate the log and other functions.
                lblDialogue.Text = "Loading Log Data!";
                Application.DoEvents();

                MainWorker.OpenLogFile(MainWorker.userPathFile);
                // The database connection is closed again once the log has been read into memory.
                AccessDatabaseManager.CloseMDBConnection();


                // The multiplier lists, section colors and score labels are rebuilt from the log
                // that was just loaded, so they must follow OpenLogFile.
                UpdateMultiplierListsOnLoad(); //make user defined lists of multis to count mults
                ColorSectionsWorkedOnLoad();
                UpdateScoreLabels();

                MainWorker.ListCallsInMainList(this, listView1);
            }

            //notice it does not open the log file, only the history file
            HistoryFile.OpenHistoryFile();//must remain below the OpenLogFile

            // The refresh rate is set before the timer is enabled so the first tick already uses
            // it.
            fileTimer.Interval = MainWorker.RefreshRate;
            GC.KeepAlive(fileTimer);


            fileTimer.Enabled = true; //for live flat file manipulation by a network or another program
            tmrOnStartAfterLoad.Enabled = true;

            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient) tmrTCPCheckRequest.Enabled = true;

            Variables.userCounty = "";

            //***********************************
            // FENVIDEX TCP
            //***********************************
            List<Control> ControlsToTrack = new List<Control>();
            // Only the form's direct child controls are visited; controls nested inside containers
            // are not tracked. Entry text boxes or combo boxes named with the txtEntry prefix,
            // plus lblDialogue, are added to the tracked list and hooked for text changes.
            foreach (Control c in this.Controls)
            {
                if (c is TextBox || c is ComboBox || c.Name == "lblDialogue")
                {
                    if (c.Name.Substring(0, 8) == "txtEntry" || c.Name == "lblDialogue")
                    {
                        Control d = c;
                        ControlsToTrack.Add(d);
                        d.TextChanged += N3FJPTCPControlChange;
                    }
                }
                // lblBand and lblMode are hooked for TextChanged but are not added to
                // ControlsToTrack.
                if (c.Name == "lblBand" || c.Name == "lblMode") c.TextChanged += N3FJPTCPControlChange; //if the label name changes then this event doesn't recognize it
            }
            // Initialize always runs, so the control list is in place; the connection itself is
            // opened only when Variables.N3FJPTCPEnabled is set.
            N3FJPTCP.Initialize(this, ControlsToTrack, lblDialogue, RFI);
            if (Variables.N3FJPTCPEnabled)
            {
                N3FJPTCP.Open();
            }
        }
        private void N3FJPTCPControlChange(object sender, EventArgs e)
        {
            // The enabled flag is checked on every change, so turning the feature on or off later
            // needs no re-subscription.
            if (Variables.N3FJPTCPEnabled) N3FJPTCP.UpdateAllTextboxChanges(sender, e);
        }
        public void ListCallsAPI(int count = -1)
        {
            // count defaults to -1 and is passed to ListCallsInMainList as given.
            MainWorker.ListCallsInMainList(this, listView1, count);
        }
        public void SetFileTimerAPI(bool e = false)
        {
            // Routes the enable or disable through FormFunctions.SetTimerEnableSafe instead of
            // setting fileTimer.Enabled directly.
            FormFunctions.SetTimerEnableSafe(this, fileTimer, e);
        }
        private void DisplayLogo()
        {
            try
            {
                frmFENVIDEXLogo frmN3FJPlogo = new frmFENVIDEXLogo();
                // The logo is shown modally. An exception while building or showing it is written
                // to lblDialogue and does not stop the caller.
                frmN3FJPlogo.ShowDialog();
            }
            catch (Exception ex)
            {
                lblDialogue.Text = ex.ToString();
            }
            Application.DoEvents();
        }
        private void UpdateTitleBar()
        {
            // The title shows the registration call only when userPasswordStatus equals "9.5"; any
            // other value gives the unregistered title. LogTheContact compares against the same
            // value.
            if (Variables.userPasswordStatus != "9.5")
            {
                this.Text = "FENVIDEX's ARQP Contest Log (Out of State) 2.2" + "                                                 " +
                    "Unregistered" + "                                                          " + "www.fenvidex.example";
            }
            else
            {
                this.Text = "FENVIDEX's ARQP Contest Log (Out of State) 2.2" + "                                                 " +
                    "Registered to: " + Variables.RegistrationCall + "                                          " + "www.fenvidex.example";
            }
        }
        public void LogTheContact()
        {
            // A second Enter while the previous save is still running is refused with a beep and a
            // message, so two saves never overlap.
            if (accessingDatabase || backgroundWorker1.IsBusy)
            {
                System.Media.SystemSounds.Beep.Play();
                lblDialogue.Text = "I wasn't ready to log this contact yet because I was still attempting to save the previous entry.  The delay is most likely due to a slow network connection.  Please try again.";
            }
            else
            {
                // accessingDatabase is set and fileTimer stopped before the log is touched, so the
                // file refresh cannot run while the new record is added. Both are restored after
                // the logging block.
                accessingDatabase = true;//used to allow enough time for this to shut FileTimer off so I can add to the database safely
                fileTimer.Enabled = false;
                if (PreLogCheck())
                {
                    lblDialogue.BackColor = System.Drawing.Color.FromArgb(0, 192, 192);

                    // Boxes that have no field on this form are stored as empty strings; contest
                    // ID and SPCNum are fixed values.
                    VariablesQSORecord t = new VariablesQSORecord();

                    lock (QSOList.QSOlist) lock (t) t.fldAge = txtEntryAge.Text;
                    t.fldARCI = txtEntryARCI.Text;
                    t.fldBand = Variables.currentBand;
                    t.fldCall = txtEntryCall.Text;
                    t.fldCategory = txtEntryCategory.Text;
                    t.fldCheck = txtEntryCheck.Text;
                    t.fldComments = txtEntryComments.Text;
                    t.fldComputerName = System.Net.Dns.GetHostName();
                    t.fldContestID = "ARQP";
                    t.fldContinent = txtEntryContinent.Text;
                    t.fldCountryWorked = txtEntryCountryWorked.Text;
                    t.fldCountryDXCC = "";
                    t.fldCountyR = txtEntryCountyR.Text;
                    t.fldCountyS = "";
                    t.fldCQZone = txtEntryCQZone.Text;
                    t.fldClass = txtEntryClass.Text;
                    t.fldFists = txtEntryFists.Text;
                    t.fldFrequency = txtEntryFrequency.Text;
                    t.fldFuture1 = "";
                    t.fldFuture2 = "";
                    t.fldGridR = txtEntryGrid.Text;
                    t.fldGridS = "";
                    t.fldIARUZone = txtEntryIARUzone.Text;
                    t.fldInitials = Variables.userInitials;
                    t.fldIOTA = txtEntryIOTA.Text;
                    t.fldITUZone = txtEntryITUz.Text;
                    t.fldLightHouse = txtEntryLightHouse.Text;
                    // OverrideMode may change the mode box. An empty mode box falls back to the
                    // current mode, which is then converted for contest scoring.
                    MainWorker.OverrideMode(txtEntryMode);
                    if (txtEntryMode.TextLength > 0)
                        t.fldMode = txtEntryMode.Text;
                    else
                        t.fldMode = Variables.currentMode;
                    t.fldModeContest = RigInterface.PH_CWorDig(t.fldMode); // Change SSB to PH, and leave CW and Data alone
                    t.fldNameR = txtEntryNameR.Text;
                    t.fldNameS = "";
                    t.fldOperator = Variables.userOperator;
                    t.fldOther1 = txtEntryOther1.Text;
                    t.fldOther2 = txtEntryOther2.Text;
                    t.fldOther3 = txtEntryOther3.Text;
                    t.fldOther4 = txtEntryOther4.Text;
                    t.fldOther5 = txtEntryOther5.Text;
                    t.fldOther6 = txtEntryOther6.Text;
                    t.fldOther7 = txtEntryOther7.Text;
                    t.fldOther8 = txtEntryOther8.Text;
                    // The new key is one past the last loaded key. For example, a last loaded key
                    // of 41 gives this record 42.
                    t.fldPrimaryKey = MainWorker.LastLoadedPrimaryKeyNumberIncrement + 1;
                    // Points that do not parse become 0. For example, "2" gives 2, while "" or
                    // "abc" gives 0.
                    bool Result = Double.TryParse(txtEntryPoints.Text, out t.fldPoints);
                    if (!Result)
                    {
                        t.fldPoints = 0;
                    }
                    t.fldPower = txtEntryPower.Text;
                    t.fldPrecedence = txtEntryPrecedence.Text;
                    t.fldPrefix = txtEntryPrefix.Text;
                    t.fldPropMode = txtEntryPropMode.Text;
                    t.fldQSLConfByR = txtEntryQSLConfByR.Text;
                    t.fldQSLConfByS = txtEntryQSLConfByS.Text;
                    t.fldQSLR = txtEntryQSLR.Text;
                    t.fldQSLS = txtEntryQSLS.Text;
                    t.fldQTHGroup = txtEntryQTHGroup.Text;

                    //These exist in datalogger library, but here they are handled separately to allow 0-0 and blank to coexist
                    t.fldRstR = txtEntryRSTR.Text;
                    t.fldRstS = txtEntryRSTS.Text;
                    t.fldSatName = txtEntrySatName.Text;
                    t.fldSection = txtEntrySection.Text;
                    t.fldSerialNoR = txtEntrySerialNoR.Text;
                    // The sent serial number comes from the next-serial label, not from a text
                    // box.
                    t.fldSerialNoS = lblSerialNext.Text;
                    t.fldSPC = txtEntrySPC.Text;
                    t.fldSPCNum = "AR";
                    t.fldState = txtEntryState.Text;
                    t.fldStation = NetworkBandAndChat.thisClientName;
                    t.fldTenTen = txtEntry1010.Text;
                    t.fldTransmitterID = Variables.userTransmitterID;
                    DateTime n = DateTime.UtcNow;
                    // In live mode the date is today's UTC date and the time is taken from the UTC
                    // clock label. In post-contest mode both come from the date and time boxes.
                    // The date is written as a four-digit year, month and day separated by
                    // slashes.
                    if (!PostContestMode)
                    {
                        t.fldDateStr = n.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                        t.fldTimeOnStr = lblTimeUTC.Text;
                    }
                    else
                    {
                        DateTime dTime = Convert.ToDateTime(txtEntryDate.Text);
                        t.fldDateStr = dTime.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture); //This is ADIF standard.
                        t.fldTimeOnStr = txtEntryTimeOn.Text;
                    }
                    t.fldTimeOffStr = txtEntryTimeOff.Text;

                    // The record is passed by ref, so this final check can change any of its
                    // fields before it is stored or sent.
                    ADIF.FinalCheckBeforeAdding(ref t);

                    // The record is already built at this point, so clearing the boxes cannot lose
                    // data. LastEnteredCall is saved first because clearing empties txtEntryCall.
                    LastEnteredCall = txtEntryCall.Text;
                    ClearLocalAllEntryTextBoxes();
                    txtEntryCall.Focus();

                    if (!NetworkLogging.TCPNetworkLogging)
                    {
                        // On the local path the record goes into the in-memory list. The main list
                        // either gets just this row inserted or is rebuilt in full when previous
                        // matches are shown on the call tab. Sections, multipliers and score are
                        // then updated for this record alone.
                        QSOList.QSOlist.Add(t);
                        if (!Variables.ListPreviousMatchesOnCallTab) MainWorker.InsertCallInMainList(this, listView1, -1, t);
                        else MainWorker.ListCallsInMainList(this, listView1);
                        Application.DoEvents();
                        ColorSectionsWorkedSingle(t.fldSPCNum);
                        UpdateMultiplierListsSingle(t);
                        MainWorker.UpdateScoreTotals(t);
                        UpdateScoreLabels();
                        Application.DoEvents();
                    }

                    if (NetworkLogging.TCPNetworkLogging)
                    {
                        // TCPEntryVerified is reset before sending. The server broadcasts the ADD
                        // transaction to its clients, while a client sends the same message to the
                        // server.
                        TCPEntryVerified = false;
                        if (!NetworkLogging.TCPNetworkClient) NBaC.SendFromServerToClients(@"<BOR><NTWK><FROM>" + System.Net.Dns.GetHostName() + @"</FROM><TRANSACTION>ADD</TRANSACTION><XMLDATA>" + NetworkLogging.CreateStringRecord(t) + @"</XMLDATA><EOR>");
                        else NBaC.SendFromClientToServer(@"<BOR><NTWK><FROM>" + System.Net.Dns.GetHostName() + @"</FROM><TRANSACTION>ADD</TRANSACTION><XMLDATA>" + NetworkLogging.CreateStringRecord(t) + @"</XMLDATA><EOR>");
                    }
                    // Only the local path saves through the background worker, which receives the
                    // record as its argument.
                    if (!NetworkLogging.TCPNetworkLogging && !backgroundWorker1.IsBusy) backgroundWorker1.RunWorkerAsync(t);
                }
                // These two lines run whether or not PreLogCheck passed, so a rejected entry still
                // releases the timer and the flag.
                fileTimer.Enabled = true;

                accessingDatabase = false;//used to allow enough time for this to shut FileTimer off so I can add to the database safely

                // The operating-time tracker starts on the first Enter, even when PreLogCheck
                // rejected the entry.
                if (!TrackOperatingTime) //Starts Operating Timer
                {
                    TrackOperatingTime = true;
                    btnOpTime.Text = "Stop tracking op time";
                }
                // Once more than 30 contacts are in the list and the status is not "9.5", the file
                // timer is paused and the splash dialog is shown. The condition is checked again
                // after the dialog closes, because the dialog can change the status. If it still
                // holds, the end menu handler is called with null arguments.
                if (Variables.userPasswordStatus != "9.5" && QSOList.QSOlist.Count > 30)
                {
                    fileTimer.Enabled = false;
                    frmSplash Splash = new frmSplash();
                    Splash.ShowDialog();
                    if (Variables.userPasswordStatus != "9.5" && QSOList.QSOlist.Count > 30)
                    {
                        object nullSender = null;
                        EventArgs nullArgs = null;
                        endToolStripMenuItem_Click(nullSender, nullArgs);
                    }
                    fileTimer.Enabled = true;
                }
            }
        }
        public void ClearLocalAllEntryTextBoxes()
        {
            // Only these boxes are cleared; others such as txtEntryClass and txtEntrySection keep
            // their text from the previous contact.
            txtEntryCall.Text = "";
            txtEntryNameR.Text = "";
            txtEntrySpcNum.Text = "";
            txtEntryMode.Text = "";
            txtEntryBand.Text = "";
            txtEntryFrequency.Text = "";
            txtEntryContinent.Text = "";
            txtEntryCountryWorked.Text = "";
            txtEntryState.Text = "";
            txtEntryPoints.Text = "";
            txtEntryCountyR.Text = "";
            txtEntrySerialNoR.Text = "";
            txtEntryRSTR.Text = "";
            txtEntryRSTS.Text = "";
        }
        private void OpenTelnet()
        {
            MainWorker.telnetWorker.OpenTelnet();
        }

        private void CloseTelnet()
        {
            MainWorker.telnetWorker.CloseTelnet();
        }
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseForm1Routine();
        }

        private void CloseForm1Routine()
        {
            // fileTimer is stopped first so no refresh of the log file runs during shutdown.
            fileTimer.Enabled = false;
            TrackOperatingTime = false;
            lblDialogue.Text = "73 de Alex, FENVIDEX!";
            Application.DoEvents();
            // Column order and width are saved only when they were flagged as changed, and each
            // flag is cleared before its save.
            if (NeedToSaveColumnOrder)
            {
                NeedToSaveColumnOrder = false;
                SaveColumnOrder();
            }
            if (NeedToSaveColumnWidth)
            {
                NeedToSaveColumnWidth = false;
                SaveColumnWidth();
            }
            N3FJPTCP.Close();
            // The form's location and size are written to its XML file before the fields below are
            // changed.
            FormResize.SaveFormLocationAndSize(this, MainWorker.userPathSettings + @"\" + this.Name + ".xml", Variables.ResetFormWidthandHeight);
            // A minimized window or a reset request stores zeros, which makes the check for values
            // over 100 in Form1_Load skip the restore on the next start. Otherwise the current
            // bounds are kept. These are set before MainWorker.SaveSettings runs below.
            if (this.WindowState == FormWindowState.Minimized || Variables.ResetFormWidthandHeight)
            {
                Variables.FormLocationX = 0;
                Variables.FormLocationY = 0;
                Variables.FormWidth = 0;
                Variables.FormHeight = 0;
            }
            else
            {
                Variables.FormLocationX = this.Left;
                Variables.FormLocationY = this.Top;
                Variables.FormWidth = this.Width;
                Variables.FormHeight = this.Height;
            }


            RFI.ClosePort(); //Don't need any more
            NBaC.StopService();
            MainWorker.telnetWorker.CloseTelnet(); //do this instead of just fidgeting with the timer
            // Any CW still being sent is stopped before the ports and keyer are closed.
            if (CW.processingCWBuffer)
            {
                CW.StopSendingNow();
                Application.DoEvents();
            }
            if (Winkey.WinkeyOpen)
            {
                Winkey.CloseWinkey();
            }
            AccessDatabaseManager.CloseMDBConnection();//The program gets locked for a bit here
            RFI.ClosePort();
            Backup.StopBackupTimer();
            // Settings and county settings are saved after the form bounds have been put into
            // Variables.
            MainWorker.SaveSettings();
            SaveCountySettings();
            Backup.BackupOnClose();//each failure takes 200 ms, pre backup this can be close 2 seconds sometimes
            HistoryFile.CreateHistoryFile();//Takes about 1 or 2 seconds, I have to wait for this or the file written will be empty.
            N3FJPAPIClient.CloseClient();
            Application.DoEvents();
        }
        private void txtEntryCall_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing into an empty call box clears the previous dialogue message and resets its
            // color.
            if (txtEntryCall.Text.Length == 0)
            {
                lblDialogue.Text = "";
                lblDialogue.BackColor = System.Drawing.Color.FromArgb(0, 192, 192);
            }

            StringFunctions.CapitalForce(e);
            ThisFormTxtEntryKeypressGeneric(sender, e);

            //Pre-fill RST logic for certain QTs
            if (e.KeyChar > 47 && e.KeyChar < 58 && txtEntryCall.TextLength > 2) //A number was hit and the Call isn't blank
            {
                // A call containing "/" never prefills the RST field.
                int i = txtEntryCall.Text.IndexOf("/");
                if (i == -1) //this means there is no slash in the call, indicates no QT
                {
                    int Num = 0;
                    int indexShift = -1;
                    // The scan runs from the next-to-last character down to index 1 and looks for
                    // a digit; index 0 is never checked. For "5AB" it finds none, so the typed
                    // digit stays in the call box.
                    for (int x = txtEntryCall.Text.Length - 2; x > 0; x--)
                    {
                        bool Result = Int32.TryParse(txtEntryCall.Text.Substring(x, 1), out Num);
                        if (Result)
                        {
                            indexShift = x;
                            break;
                        }
                    }
                    int j = StringFunctions.AsciiValueSingleCharacterString(txtEntryCall.Text.Substring(txtEntryCall.TextLength - 1, 1));
                    // The typed digit moves into an empty RST box only when the call has a digit
                    // before its last character and ends in an uppercase A to Z (ASCII 65 to 90).
                    // For example, "W5AB" followed by "5" finds the digit at index 1 and the final
                    // B (66), so RST becomes "5" and focus moves there.
                    if (txtEntryRSTR.TextLength == 0 && indexShift > -1 && j > 64 && j < 91)
                    {
                        txtEntryRSTR.Text = e.KeyChar.ToString();
                        txtEntryRSTR.SelectionLength = 0;
                        txtEntryRSTR.SelectionStart = txtEntryRSTR.TextLength;
                        // Clearing the key and marking it handled keeps the digit out of the call
                        // box.
                        e.KeyChar = '\0';
                        e.Handled = true;
                        txtEntryRSTR.Focus();
                    }
                }
            }
        }

        private void txtEntryClass_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace returns before the capitalizing and prefill code runs.
            if (e.KeyChar == 8) return; //patch for auto capitalization after deleting, otherwise it doesn't delete
            StringFunctions.CapitalForce(e);
            ThisFormTxtEntryKeypressGeneric(sender, e);
            //Pre-fill Section logic
            if (txtEntryClass.TextLength > 1) //A letter hit and the Class isn't blank
            {
                if (txtEntrySection.TextLength == 0 && !e.Handled)
                {
                    int j = StringFunctions.AsciiValueSingleCharacterString(txtEntryClass.Text.Substring(txtEntryClass.TextLength - 1, 1));
                    // If the class already has two or more characters and ends in a character
                    // above ASCII 64, the typed key starts the section instead. For example, class
                    // "1A" followed by "E" puts "E" into an empty section box and moves focus
                    // there. Nothing moves when the section already has text or the key was
                    // already handled.
                    if (j > 64)
                    {
                        txtEntrySection.Text = e.KeyChar.ToString();
                        txtEntrySection.SelectionLength = 0;
                        txtEntrySection.SelectionStart = txtEntrySection.TextLength;
                        e.KeyChar = '\0';
                        e.Handled = true;
                        txtEntrySection.Focus();
                    }
                }
            }
        }
        private void txtEntrySection_KeyPress(object sender, KeyPressEventArgs e)
        {
            StringFunctions.CapitalForce(e);
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        /// <summary>
        /// Shared by the call, class and section boxes, and runs after CapitalForce in each of
        /// them.
        /// </summary>
        private void ThisFormTxtEntryKeypressGeneric(object sender, KeyPressEventArgs e)
        {
            //simple key handling tasks
            //**************************************************
            //  block the dingy space bar for call and textboxes
            //**************************************************
            if (e.KeyChar == ' ')
            {
                // Space moves to the next field and never enters text. Because KeyChar becomes
                // '\0', the Enter check below cannot also fire for the same key.
                e.KeyChar = '\0';
                e.Handled = true;
                FormFunctions.TabToNextField(sender, e);
            }
            //**************************************************
            //   Enter does the same thing as tab (logs contact)
            //**************************************************
            if (e.KeyChar == '\r')
            {
                e.KeyChar = '\0';
                e.Handled = true;
                // Enter is swallowed and logs the contact straight away.
                LogTheContact();
            }

            //**************************************************
            //   Turn off warning labels when manually typing
            //**************************************************
            if (!CW.keyboardSending && !CW.processingCWBuffer)
            {
                // The small warning label is hidden on manual typing, but stays visible while CW
                // is being sent from the keyboard or the buffer.
                lblSmallDialogue.Visible = false;
            }
        }
    }
}
