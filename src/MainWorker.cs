/*
 * Keeps the logger's shared state and operations in one static class: startup, saving and loading
 * settings, the .mdb log and its in-memory copy, list views, DX spotting, and the checks run as
 * each contact is entered. OnStart runs first and sets the order the rest relies on: profile
 * paths, default files, settings, the database connection, reference files and sounds. Records
 * flow from tblContacts through PopulateListQSORecordFromDatarow into QSOList.QSOlist, which the
 * score, listing, clipboard and spotting methods read, and LastLoadedPrimaryKey marks how far that
 * copy reaches. Inserts from AddRecord and the in-memory list rebuilds in OpenLogFile and
 * UpdateLogFile take LogFileLock. Edits are signalled to other instances by an .edf file beside
 * the log, whose write time CheckForEditDeleteUpdate compares with LastEditDeleteWriteDateString.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Media;
using System.Net;


namespace ZalleDor
{
    class MainWorker
    {

        public static string Copyright = "1997 - 2020";

        /// <summary>
        /// Folder for this program's own settings files and its default log. GetPathSettings fills
        /// it before anything else in OnStart reads it, and every settings load and save in this
        /// class builds its path from it.
        /// </summary>
        public static string userPathSettings = "";
        /// <summary>
        /// Folder for files other parts of the program read by name: country lists, band plan, mode
        /// lists, sound files and CommonSettings.xml. It is filled by GetPathSettings and seeded by
        /// CopyNeededFilesIfNecessaryToUserProfile.
        /// </summary>
        public static string userPathShared = "";
        /// <summary>
        /// Full path of the log database in use. GetPathSettings sets the default, LoadSettings
        /// replaces it with the saved UserPathFile value, and CheckLogOnStartup switches back to
        /// the default when the saved file no longer exists.
        /// </summary>
        public static string userPathFile = "";
        /// <summary>
        /// Number of records in QSOList.QSOlist after the last OpenLogFile, or after an
        /// UpdateLogFile that found new rows.
        /// </summary>
        public static int CCounter = 0;
        /// <summary>
        /// Copy of LastLoadedPrimaryKey taken at the end of each load that read rows; both are
        /// zeroed when a load starts.
        /// </summary>
        public static int LastLoadedPrimaryKeyNumberIncrement = 0;
        /// <summary>
        /// Highest fldPrimaryKey read from the database. UpdateLogFile treats in-memory records
        /// with a higher key as not yet read from disk, removes them and queries only keys above
        /// this value.
        /// </summary>
        public static int LastLoadedPrimaryKey = 0;
        /// <summary>
        /// UTC write time of the .edf signal file last seen, kept as yyyy/MM/dd HH:mm:ss. That
        /// zero-padded format makes string order match time order, which CheckForEditDeleteUpdate
        /// depends on.
        /// </summary>
        public static string LastEditDeleteWriteDateString = "";
        /// <summary>
        /// When true, ListCallsInMainList shows every record by default and InsertCallInMainList
        /// stops trimming the view to 20 rows.
        /// </summary>
        public static bool listAll = false;
        /// <summary>
        /// Number of filled entries in lblSecAbbr; TestSectionAbbreviation searches only indexes
        /// below it, so it must not exceed the array size of 59.
        /// </summary>
        public static int SectionCounter = 0;
        public static double TotalScore = 0;
        /// <summary>
        /// Players for the three sound cues. OnStart sets a SoundLocation only when the matching
        /// .wav exists in userPathShared, and the Play methods test for an empty location to choose
        /// between the file and the fallback.
        /// </summary>
        private static System.Media.SoundPlayer simpleSoundDuplicate = new System.Media.SoundPlayer();
        private static System.Media.SoundPlayer simpleSoundDX = new System.Media.SoundPlayer();
        private static System.Media.SoundPlayer simpleSoundNeededSpot = new System.Media.SoundPlayer();
        /// <summary>
        /// Both arrays hold 59 entries; lblSecAbbr is searched by TestSectionAbbreviation up to
        /// SectionCounter.
        /// </summary>
        public static System.Windows.Forms.Label[] lblSecCtl = new Label[(59)];
        public static string[] lblSecAbbr = new string[(59)];

        //* Globals
        public static int CWContactCount = 0;
        /// <summary>
        /// Per-mode contact counts, rebuilt by ScoreTotalsRefreshFromRam and OpenLogFile and
        /// adjusted one record at a time by UpdateScoreTotals and
        /// ReduceScoreTotalsForPartialUpdateFromFile. A record whose fldModeContest is not CW, PH
        /// or DIG adds points but no count.
        /// </summary>
        public static int PHContactCount = 0;
        public static int DIGContactCount = 0;
        public static double TotalContactPoints = 0; //  10 QSOs * 3 Points each is = to 30
        public static double TotalQSOPoints = 0;
        public static double DeductedPoints = 0;
        /// <summary>
        /// When true, the main list shows only records on the current band; ListCallsInMainList
        /// also requires the current mode group, while InsertCallInMainList compares the band only.
        /// </summary>
        public static bool ListCurrentBandOnly = false;
        /// <summary>
        /// Band names in the order SectionContactTotals reports them; CreateBandList fills it
        /// during OnStart.
        /// </summary>
        public static List<string> BandList = new List<string>();
        /// <summary>
        /// One DX cluster connection shared by every spotting method here; OnStart loads its
        /// settings from DXSpottingSettings.xml when that file exists.
        /// </summary>
        public static TelnetWorker telnetWorker = new TelnetWorker();
        /// <summary>
        /// Saved and restored under the AllowDuplicatesOption key; a missing or unparsable value
        /// restores it as false.
        /// </summary>
        public static bool AllowDuplicates = false;
        /// <summary>
        /// Interval read from Settings.xml; LoadSettings replaces any value outside 5000 to 60000,
        /// including the 0 left by a failed parse, with 15000.
        /// </summary>
        public static int RefreshRate = 60000;
        /// <summary>
        /// Operating time in seconds, saved and restored with the settings and replaceable by
        /// UpdateOpTimeClockToRobotQuestion.
        /// </summary>
        public static int ContestSecondsElapsed = 0;

        /// <summary>
        /// Reentrancy guard for list rebuilding: while ListingNow is true a new rebuild request
        /// returns at once, and the main-list methods record the missed request in NeedToList.
        /// </summary>
        public static bool ListingNow = false;
        public static bool NeedToList = false;
        /// <summary>
        /// Cached text of the remote settings file. Empty means not fetched yet; after a failed
        /// fetch it holds ERROR, which is not empty, so RetrieveWebsiteStoredSettings does not
        /// fetch again during this run.
        /// </summary>
        public static string WebsiteStoredSettings = "";

        /// <summary>
        /// While this is true DisplayFreqChangeForm does not open another frequency form.
        /// </summary>
        public static bool DisplayingFrequencyForm = false;


        /// <summary>
        /// Mode text that OverrideMode copies into the mode box, only when ModeOverrideEnabled is
        /// true and the text is not empty.
        /// </summary>
        public static string ModeUserOveride = "";
        public static bool ModeOverrideEnabled = false;


        //Shared globals.
        private static object LogFileLock = new object(); //ok to share locks

        /// <summary>
        /// Call and frequency in kHz of the last spot SpotLast sent; the same pair is not sent
        /// twice in a row.
        /// </summary>
        private static double LastDXFrequencySpotted = 0;
        private static string LastDXCallSpotted = "";
        /// <summary>
        /// County names split from a '+'-separated entry by LogMultipleCountiesPreLogCheck and
        /// consumed, then cleared, by LogMultipleCounties.
        /// </summary>
        public static List<string> MultipleCountiesReceivedList = new List<string>();


#region Public Events

        /// <summary>
        /// InsertCallInDXList raises this with each new DX row so a second spot view can show the
        /// same entry.
        /// </summary>
        public delegate void DXSpotForLargeList(System.Windows.Forms.ListViewItem lv);
        public static event DXSpotForLargeList DXSpotForBigList;
        /// <summary>
        /// The null test makes the raise a no-op when no handler is attached.
        /// </summary>
        public static void OnSpotForLargeList(System.Windows.Forms.ListViewItem lv)
        {
       if(DXSpotForBigList != null) DXSpotForBigList(lv);
        }

        public delegate void EnterComplete();
        /// <summary>
        /// Raised near the end of PostEnterProcessing, after the enter messages and the jump to the
        /// next spot, and before spotting on entry.
        /// </summary>
        public static event EnterComplete CompletedEnter;
        public static void OnCompletedEnter()
        { if(CompletedEnter != null) CompletedEnter(); }
#endregion

#region Central Operations
        /// <summary>
        /// Startup sequence in which each step depends on earlier ones. Paths must exist before
        /// files are copied, default files must be copied before settings and reference lists are
        /// read, and LoadSettings must run before the database opens because it replaces
        /// userPathFile with the saved log path.
        /// </summary>
        public static void OnStart()
        {
            //Always get the special path settings.


            GetPathSettings();

            // Seeds userPathShared from the install folder where files are missing, so the loads
            // further down in this method can find them.
            CopyNeededFilesIfNecessaryToUserProfile();

            // Starts false so it stays false when Settings.xml is missing and LoadSettings leaves
            // it alone.
            Variables.FillFieldsWhenTabbingFromCall = false;
            LoadSettings();
            LoadColorsAndFonts();

            // Opens the log LoadSettings named. CheckLogOnStartup may then close this connection
            // and switch to the default log if that file is gone.
            AccessDatabaseManager.OpenAccessPersistentConnection(userPathFile);
            CheckLogOnStartup();
            // Takes the current .edf write time as already seen, so the first
            // CheckForEditDeleteUpdate reports only edits made after startup.
            GetEditDeleteDateFromFileAttibute(userPathFile);



            // Country prefix list from the shared folder, where the copy step above placed it if
            // the install folder had one.
            CountryList.OpenCountryListFile(userPathShared + "\\arrlpre3.txt");



            // The ADIF country list is optional; without the file nothing is loaded here.
            if (ApplicationPath.FileExists(userPathShared + "\\ADIFCnt.txt")) ADIF.OpenADIFCntListFile(userPathShared + "\\ADIFCnt.txt");

            // Rig defaults load unconditionally; each feature's XML settings file below is read
            // only when present, so a missing file leaves that feature as it was.
            RigInterface.LoadRigSettings();
             if (ApplicationPath.FileExists(userPathSettings + "\\RigSettings.xml")) RigInterface.LoadRigInterfaceSettings(userPathSettings + "\\RigSettings.xml");
            if (ApplicationPath.FileExists(userPathSettings + "\\NetworkDisplaySettings.xml")) NetworkBandAndChat.LoadNetworkDisplaySettings(userPathSettings + "\\NetworkDisplaySettings.xml");
            if (ApplicationPath.FileExists(userPathSettings + "\\DXSpottingSettings.xml")) telnetWorker.LoadTelnetSettings(userPathSettings + "\\DXSpottingSettings.xml");
            if (ApplicationPath.FileExists(userPathSettings + "\\CWSettings.xml")) CW.LoadCWSettings(userPathSettings + "\\CWSettings.xml");
            if (ApplicationPath.FileExists(userPathSettings + "\\WinkeySettings.xml")) Winkey.LoadWinkeySettings(userPathSettings + "\\WinkeySettings.xml");
            if (ApplicationPath.FileExists(userPathSettings + "\\PHSettings.xml")) PhoneWaves.LoadPhoneSettings(userPathSettings + "\\PHSettings.xml");

            // The band plan is optional as well; FrequencyPrivileges gets no file to load when it
            // is absent.
            if (ApplicationPath.FileExists(userPathShared + "\\BandPlan.txt")) FrequencyPrivileges.OpenBandPlanFile(userPathShared + "\\BandPlan.txt");

            // Each call appends the full band set again, so it is run once here.
            CreateBandList();
            // Starts periodic backups; AddRecord sets Backup.needToBackup after each successful
            // insert.
            Backup.StartBackupTimer();


            if (ApplicationPath.FileExists(userPathShared + "\\Duplicate.wav")) //if wav file doesn't exist fallback mode will play normal system sound.
            {
                simpleSoundDuplicate.SoundLocation = userPathShared + "\\Duplicate.wav";
            }

            if (ApplicationPath.FileExists(userPathShared + "\\needspot.wav")) //if wav file doesn't exist fallback mode will play normal system sound.
            {
                simpleSoundNeededSpot.SoundLocation = userPathShared + "\\needspot.wav";
            }

            // Unlike the other two sounds, PlayDXSound has no beep fallback, so without this file
            // a DX cue is silent.
            if (ApplicationPath.FileExists(userPathShared + "\\dx.wav"))
            {
                simpleSoundDX.SoundLocation = userPathShared + "\\dx.wav";
            }

        }

        /// <summary>
        /// Creates or finds the shared folder and this program's settings folder in the user
        /// profile, then points userPathFile at LogData.mdb in the settings folder as the default
        /// log; LoadSettings may replace it afterwards.
        /// </summary>
        private static void GetPathSettings()
        {

            
            userPathShared = UserProfileDefaults.CreateUserProfileDataDirectories("Telvalin\\FENVIDEX Software\\Shared");

            userPathSettings = UserProfileDefaults.CreateUserProfileDataDirectories("Telvalin\\FENVIDEX Software\\AR-QSO-Party-OutOfState");
            userPathFile = userPathSettings + "\\LogData.mdb";



        }

        /// <summary>
        /// Copies each reference and sound file from the install folder to userPathShared only when
        /// the source exists and the destination does not, so downloaded or edited copies are kept.
        /// An exception ends the remaining copies silently, and later loads then find fewer files.
        /// </summary>
        private static void CopyNeededFilesIfNecessaryToUserProfile()
        {

            try
            {
                string Source = ApplicationPath.AppPath + "arrlpre3.txt";
                string Dest = userPathShared + "\\arrlpre3.txt";
                if (ApplicationPath.FileExists(Source) && !ApplicationPath.FileExists(Dest)) ApplicationPath.CopyFile(Source, Dest);

                Source = ApplicationPath.AppPath + "ADIFCnt.txt";
                Dest = userPathShared + "\\ADIFCnt.txt";
                if (ApplicationPath.FileExists(Source) && !ApplicationPath.FileExists(Dest)) ApplicationPath.CopyFile(Source, Dest);

                // Substring(4) drops the first four characters of arrlpre3.txt, leaving pre3.txt,
                // so the names built here are cqwwpre3.txt in both folders.
                Source = ApplicationPath.AppPath + "cqww" + "arrlpre3.txt".Substring(4);
                Dest = userPathShared + "\\cqww" + "arrlpre3.txt".Substring(4);
                if (ApplicationPath.FileExists(Source) && !ApplicationPath.FileExists(Dest)) ApplicationPath.CopyFile(Source, Dest);

                Source = ApplicationPath.AppPath + "BandPlan.txt";
                Dest = userPathShared + "\\BandPlan.txt";
                if (ApplicationPath.FileExists(Source) && !ApplicationPath.FileExists(Dest)) ApplicationPath.CopyFile(Source, Dest);


                Source = ApplicationPath.AppPath + "ModeList.txt";
                Dest = userPathShared + "\\ModeList.txt";
                if (ApplicationPath.FileExists(Source) && !ApplicationPath.FileExists(Dest)) ApplicationPath.CopyFile(Source, Dest);

                Source = ApplicationPath.AppPath + "SubModeList.txt";
                Dest = userPathShared + "\\SubModeList.txt";
                if (ApplicationPath.FileExists(Source) && !ApplicationPath.FileExists(Dest)) ApplicationPath.CopyFile(Source, Dest);

                Source = ApplicationPath.AppPath + "CountryToMasterPrefix.txt";
                Dest = userPathShared + "\\CountryToMasterPrefix.txt";
                if (ApplicationPath.FileExists(Source) && !ApplicationPath.FileExists(Dest)) ApplicationPath.CopyFile(Source, Dest);

                Source = ApplicationPath.AppPath + "Duplicate.wav";
                Dest = userPathShared + "\\Duplicate.wav";
                if (ApplicationPath.FileExists(Source) && !ApplicationPath.FileExists(Dest)) ApplicationPath.CopyFile(Source, Dest);

                Source = ApplicationPath.AppPath + "needspot.wav";
                Dest = userPathShared + "\\needspot.wav";
                if (ApplicationPath.FileExists(Source) && !ApplicationPath.FileExists(Dest)) ApplicationPath.CopyFile(Source, Dest);

                Source = ApplicationPath.AppPath + "dx.wav";
                Dest = userPathShared + "\\dx.wav";
                if (ApplicationPath.FileExists(Source) && !ApplicationPath.FileExists(Dest)) ApplicationPath.CopyFile(Source, Dest);

            }
            catch
            {
                // do nothing
            }


        }

        /// <summary>
        /// Makes sure a usable log exists. With no Settings.xml it creates LogData.mdb in the
        /// settings folder if needed and writes Settings.xml. Otherwise, if the remembered log path
        /// is set but the file is gone, it warns, switches to the default log and saves that
        /// choice.
        /// </summary>
        private static void CheckLogOnStartup()
        {
            //Check Pathfile setting.
            //If zero length or doesn't exist create it.
             if (!ApplicationPath.FileExists(userPathSettings + "\\Settings.xml"))
            {
              // Uses the default path; without Settings.xml, LoadSettings skipped its own body and
              // read no path.
              userPathFile = userPathSettings+"\\LogData.mdb";
              if (!ApplicationPath.FileExists(userPathFile))
                {
                    CreateNewAccessDatabase(userPathFile);
                }//end its not there.
	   
	        // Writing Settings.xml now sends the next start down the else branch.
	        SaveSettings();
             
             }
             else
              {
                 // An empty userPathFile, as when no UserPathFile key was saved, skips this
                 // recovery entirely.
                 if (userPathFile.Length > 0 && !ApplicationPath.FileExists(userPathFile))
                 {
                     MessageBox.Show("I could not find your most recent log file: \r\n\r\n " +  userPathFile + ".\r\n\r\nThis can occur when you have lost a network connection, moved or renamed the file or the directory path or folder in which the file resides.\r\n\r\nOpening " + userPathSettings + "\\LogData.mdb instead.\r\n\r\nTo locate your most recent log file manually, click File > Open, navigate to your file and select it.\r\n\r\nIf you accidentally deleted your log file, you can restore from backup by clicking File > Import ADIF, navigating to your Backup folder and selecting the appropriate backup file.", "Alert - Could not find the last log file that you used!");
                     // The connection opened in OnStart points at the missing file, so it is
                     // closed before the default log is opened.
                     AccessDatabaseManager.CloseMDBConnection();
					 userPathFile = userPathSettings + "\\LogData.mdb";
                     AccessDatabaseManager.OpenAccessPersistentConnection(userPathFile);
                      if (!ApplicationPath.FileExists(userPathFile))
                      {
                          CreateNewAccessDatabase(userPathFile);
                      }//end its not there.
	   
	                SaveSettings();
					
                 }
        	}


        }
        /// <summary>
        /// Builds an empty log at fileName. Any file already there is deleted first, so passing the
        /// path of a live log erases it. On success tblContacts is created with text fields,
        /// fldPoints as double and fldPrimaryKey as a Jet counter column that numbers each new row
        /// and serves as primary key.
        /// </summary>
        public static void CreateNewAccessDatabase(string fileName)
        {
            //Check to see if the file exists.  If so delete it.
            if (ApplicationPath.FileExists(fileName))
            {
                ApplicationPath.DeleteFile(fileName);
             }
            // When creation fails only a message is shown; by then any earlier file at that path
            // has already been deleted.
            bool creationOK = AccessDatabaseManager.CreateNewAccessDatabase(fileName);
            if (!creationOK)
            {
                MessageBox.Show("Unable to create: " + fileName, "Unable to create database." , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            } else
            {
                //Create the Table"
                string SQLString = "CREATE TABLE tblContacts(fldAge string, fldARCI string, fldBand string, fldCall string, fldCategory string, fldCheck string, fldClass string, fldComments string, fldComputerName string, fldContestID string, fldContinent string, fldCountryDXCC string, fldCountryWorked string,fldCountyR string, fldCountyS string, fldCQZone string, fldDateStr string, fldFists string, fldFrequency string, fldFuture1 string, fldFuture2 string, fldGridR string, fldGridS string, fldIARUZone string, fldInitials string,fldIOTA string, fldITUZone string, fldLightHouse string, fldMode string, fldModeContest string, fldNameR string, fldNameS string, fldOperator string, fldOther1 string, fldOther2 string, fldOther3 string, fldOther4 string,  fldOther5 string, fldOther6 string, fldOther7 string, fldOther8 string, fldPoints double, fldPower string, fldPrecedence string,fldPrefix string, fldPropMode string, fldQSLConfByR string, fldQSLConfByS string, fldQSLR string, fldQSLS string, fldQTHGroup string, fldRstR string, fldRstS string, fldSatName string, fldSection string, fldSerialNoR string, fldSerialNoS string, fldSPC string, fldSPCNum string,fldState string, fldStation string, fldTenTen string, fldTimeOffStr string, fldTimeOnStr string, fldTransmitterID string, fldPrimaryKey counter, PRIMARY KEY (fldPrimaryKey));";
                // The schema here and the column lists in AddRecord, EditExistingRecord and
                // PopulateListQSORecordFromDatarow must name the same fields, so adding a column
                // means changing all four.
                AccessDatabaseManager.SendSQLCommandResetCounter(fileName, SQLString);
            }

            return;
        }

#endregion
#region Settings and Colors and Fonts
        /// <summary>
        /// Writes current settings to Settings.xml in the settings folder. Each key string must
        /// equal the one LoadSettings reads, so renaming a key on one side alone loses that setting
        /// at the next start.
        /// </summary>
        public static void SaveSettings()
        {
            // A fresh preferences object for each save, filled only by the calls below.
            UserPreferencesGeneric UserSettings = new UserPreferencesGeneric();

            UserSettings.UpdateUserPreferences("UserBand", Variables.currentBand);
            UserSettings.UpdateUserPreferences("UserMode", Variables.currentMode);
            UserSettings.UpdateUserPreferences("UserCall", Variables.userCall);
            UserSettings.UpdateUserPreferences("RegistrationCall", Variables.RegistrationCall);

			// The log path is saved so the next start reopens the same file; CheckLogOnStartup
			// deals with it having moved.
			UserSettings.UpdateUserPreferences("UserPathFile", userPathFile);
            UserSettings.UpdateUserPreferences("UserState", Variables.userState);

            UserSettings.UpdateUserPreferences("UserPrimaryBackupOption", Backup.primaryBackupOption.ToString());
            // The key says Secondary but holds Backup.userBackupOption, and LoadSettings reads it
            // back into that same field.
            UserSettings.UpdateUserPreferences("UserSecondaryBackupOption", Backup.userBackupOption.ToString());
            UserSettings.UpdateUserPreferences("UserBackupOnClose", Backup.backupOnClose.ToString());
            UserSettings.UpdateUserPreferences("UserSecondaryBackupPath", Backup.userSelectedBackupPath);

            UserSettings.UpdateUserPreferences("UserFormSize", Variables.userFormSize.ToString());
            UserSettings.UpdateUserPreferences("UserTabOnCallOption", Variables.ListPreviousMatchesOnCallTab.ToString());

            UserSettings.UpdateUserPreferences("AllowDuplicatesOption", AllowDuplicates.ToString());
            UserSettings.UpdateUserPreferences("UserCheck", Variables.userCheck);
            UserSettings.UpdateUserPreferences("UserClass", Variables.userClass);
            UserSettings.UpdateUserPreferences("UserContinent", Variables.userContinent);
            UserSettings.UpdateUserPreferences("UserCountry", Variables.userCountry);

            UserSettings.UpdateUserPreferences("UserCounty", Variables.userCounty);
            UserSettings.UpdateUserPreferences("UserCQZone", Variables.userCQZone);
            UserSettings.UpdateUserPreferences("UserGrid", Variables.userGrid);

            UserSettings.UpdateUserPreferences("UserInitials", Variables.userInitials);
            UserSettings.UpdateUserPreferences("UserITUZone", Variables.userITUZone);
            // Latitude and longitude are written with the current culture's number format and read
            // back with TryParse in that culture.
            UserSettings.UpdateUserPreferences("UserLat", Variables.userLatitude.ToString());

            UserSettings.UpdateUserPreferences("UserLong", Variables.userLongitude.ToString());
            UserSettings.UpdateUserPreferences("UserName", Variables.userName);

            UserSettings.UpdateUserPreferences("UserOperator", Variables.userOperator);
            UserSettings.UpdateUserPreferences("UserSection", Variables.userSection);
            UserSettings.UpdateUserPreferences("UserTransID", Variables.userTransmitterID);
            UserSettings.UpdateUserPreferences("UserOther1", Variables.userOther1);
            UserSettings.UpdateUserPreferences("IncrementByAllBands", Variables.IncrementByAllBands.ToString());

            UserSettings.UpdateUserPreferences("ShowSettingsForm", Variables.userShowSettingsFormOnStartup.ToString());
            UserSettings.UpdateUserPreferences("RefreshRate", RefreshRate.ToString());

            UserSettings.UpdateUserPreferences("FillFieldsOption", Variables.FillFieldsWhenTabbingFromCall.ToString());
            UserSettings.UpdateUserPreferences("FillFieldsOption", Variables.FillFieldsWhenTabbingFromCall.ToString());

            UserSettings.UpdateUserPreferences("VoiceNavigation", Variables.VoiceNavigationEnabled.ToString());
            // Elapsed operating time is saved here so it survives a restart.
            UserSettings.UpdateUserPreferences("ContestSecondsElapsed", ContestSecondsElapsed.ToString());

            UserSettings.UpdateUserPreferences("RSTDefaultCW", Variables.RSTDefaultCW);
            UserSettings.UpdateUserPreferences("RSTDefaultDIG", Variables.RSTDefaultDIG);
            UserSettings.UpdateUserPreferences("RSTDefaultPH", Variables.RSTDefaultPH);

            UserSettings.UpdateUserPreferences("RSTRecord", Variables.RecordRST.ToString());
            UserSettings.UpdateUserPreferences("LeapRST", Variables.LeapOverRSTFields.ToString());

            UserSettings.UpdateUserPreferences("Garchrt", Variables.userPasswordStatus);
            UserSettings.UpdateUserPreferences("ModeForThisContest", Variables.ModeForThisContest);
            UserSettings.UpdateUserPreferences("TCPNetworkLogging", NetworkLogging.TCPNetworkLogging.ToString());
            UserSettings.UpdateUserPreferences("TCPNetworkClient", NetworkLogging.TCPNetworkClient.ToString());


            UserSettings.UpdateUserPreferences("BearingAsCompassPoint", Variables.BearingAsCompassPoint.ToString());
            UserSettings.UpdateUserPreferences("FormLocationX", Variables.FormLocationX.ToString());
            UserSettings.UpdateUserPreferences("FormLocationY", Variables.FormLocationY.ToString());
            UserSettings.UpdateUserPreferences("FormWidth", Variables.FormWidth.ToString());
            UserSettings.UpdateUserPreferences("FormHeight", Variables.FormHeight.ToString());

            UserSettings.UpdateUserPreferences("ShowBandMapOnStart", Variables.ShowBandMapOnStart.ToString());
            UserSettings.UpdateUserPreferences("ShowSeparateDXFormOnStart", Variables.ShowSeparateDXFormOnStart.ToString());
            UserSettings.UpdateUserPreferences("ShowFrequencyChangeFormOnStart", Variables.ShowFrequencyChangeFormOnStart.ToString());
            UserSettings.UpdateUserPreferences("FrequencyPrivilegesLicenseClass", Variables.FrequencyPrivilegesLicenseClass);
            UserSettings.UpdateUserPreferences("SuppressDXSpotsTextAutofill", Variables.SuppressDXSpotsTextAutofill.ToString());
            UserSettings.UpdateUserPreferences("N3FJPTCPEnabled", Variables.N3FJPTCPEnabled.ToString());
            UserSettings.UpdateUserPreferences("N3FJPTCPPort", Variables.N3FJPTCPPort.ToString());
            UserSettings.UpdateUserPreferences("ItalicNewMult", DXFiltering.ItalicForNewMult.ToString());
            UserSettings.UpdateUserPreferences("HideHVButton", DXFiltering.HideHVButton.ToString());
            UserSettings.UpdateUserPreferences("CloseFreqFormOnAction", Variables.CloseFreqFrmOnAction.ToString());
            UserSettings.UpdateUserPreferences("HistoryFileLookupEnabled", Variables.HistoryFileLookupEnabled.ToString());
            UserSettings.UpdateUserPreferences("HistoryFileReminderEnabled", Variables.HistoryFileReminderEnabled.ToString());
            UserSettings.UpdateUserPreferences("HistoryFileProcessingDisabled", Variables.HistoryFileProcessingDisabled.ToString());
            UserSettings.UpdateUserPreferences("HistoryFileAlternativeLocation", Variables.HistoryFileAlternativeLocation);
            UserSettings.UpdateUserPreferences("HistoryFileCallDisplayEnabled", Variables.HistoryFileNameDisplayEnabled.ToString());
            UserSettings.UpdateUserPreferences("ClientAPIPort", N3FJPAPIClient.Port.ToString());
            UserSettings.UpdateUserPreferences("ClientAPIHost", N3FJPAPIClient.Host);
            UserSettings.UpdateUserPreferences("EntityConfirmationCheck", N3FJPAPIClient.APIClientEntityLookupEnabled.ToString());


            UserSettings.UpdateUserPreferences("DisplayDXSpotsSumGraphOnStartUp", Variables.DisplayDXSpotsSumGraphOnStartUp.ToString());
            UserSettings.UpdateUserPreferences("DXSpotsSumGraphOnTop", Variables.DXSpotsSumGraphOnTop.ToString());
            UserSettings.UpdateUserPreferences("Rig1Path", Variables.Rig1Path);
            UserSettings.UpdateUserPreferences("Rig2Path", Variables.Rig2Path);
            UserSettings.UpdateUserPreferences("LastRigToggled", Variables.LastRigToggled.ToString());

            UserSettings.UpdateUserPreferences("ShowBands", Variables.ShowBands.ToString());
            UserSettings.UpdateUserPreferences("SpotStationsOnEntry", Variables.SpotStationsOnEntry.ToString());
            UserSettings.UpdateUserPreferences("JumpToNextDXSpotOnEntry", DXFiltering.JumpToNextDXSpotOnEntry.ToString());

            
            // The file is written only at this last step, so an exception in any call above leaves
            // the previous Settings.xml untouched.
            UserSettings.SaveSettingsFile(userPathSettings + "\\Settings.xml");
        }

         /// <summary>
         /// Writes the station details to CommonSettings.xml in the shared folder.
         /// LoadCommonSettings reads that file when Settings.xml is missing, so a fresh settings
         /// folder starts with these values.
         /// </summary>
         public static void SaveCommonSettings()
        {
            UserPreferencesGeneric UserSettings = new UserPreferencesGeneric();

            UserSettings.UpdateUserPreferences("UserCall", Variables.userCall);
            UserSettings.UpdateUserPreferences("UserState", Variables.userState);

            UserSettings.UpdateUserPreferences("UserContinent", Variables.userContinent);
            UserSettings.UpdateUserPreferences("UserCountry", Variables.userCountry);

            UserSettings.UpdateUserPreferences("UserCounty", Variables.userCounty);
            UserSettings.UpdateUserPreferences("UserCQZone", Variables.userCQZone);
            UserSettings.UpdateUserPreferences("UserGrid", Variables.userGrid);

            UserSettings.UpdateUserPreferences("UserITUZone", Variables.userITUZone);
            UserSettings.UpdateUserPreferences("UserLat", Variables.userLatitude.ToString());

            UserSettings.UpdateUserPreferences("UserLong", Variables.userLongitude.ToString());
            UserSettings.UpdateUserPreferences("UserName", Variables.userName);
            UserSettings.UpdateUserPreferences("UserSection", Variables.userSection);

            UserSettings.UpdateUserPreferences("VoiceNavigation", Variables.VoiceNavigationEnabled.ToString());
         
            UserSettings.SaveSettingsFile(userPathShared + "\\CommonSettings.xml");
        }
        /// <summary>
        /// Fallback that LoadSettings calls when Settings.xml is missing; if CommonSettings.xml is
        /// missing too, nothing changes.
        /// </summary>
        private static void LoadCommonSettings()
        {
           if (ApplicationPath.FileExists(userPathShared + "\\CommonSettings.xml")) 
           {
            UserPreferencesGeneric UserSettings = new UserPreferencesGeneric();
            UserSettings.LoadSettingsFile(userPathShared + "\\CommonSettings.xml");
            Variables.userCall = UserSettings.GetUserPerferences("UserCall");
            Variables.userState = UserSettings.GetUserPerferences("UserState");

            // TryParse writes its out argument even on failure, so a missing or unparsable UserLat
            // sets userLatitude to 0 instead of keeping the old value; the same applies to every
            // TryParse in these loaders.
            if (double.TryParse(UserSettings.GetUserPerferences("UserLat"), out Variables.userLatitude)) ;
            if (double.TryParse(UserSettings.GetUserPerferences("UserLong"), out Variables.userLongitude)) ;

            Variables.userContinent = UserSettings.GetUserPerferences("UserContinent");
            Variables.userCountry = UserSettings.GetUserPerferences("UserCountry");
           
            Variables.userCQZone = UserSettings.GetUserPerferences("UserCQZone");
            Variables.userITUZone = UserSettings.GetUserPerferences("UserITUZone");
            // Parsed as a byte, so any text that is not a whole number from 0 to 255 yields 0.
            byte.TryParse(UserSettings.GetUserPerferences("VoiceNavigation"), out Variables.VoiceNavigationEnabled);
           }
        }

        /// <summary>
        /// Writes colours and fonts to ColorAndFontSettings.xml, converting each through
        /// StringFunctions so LoadColorsAndFonts can turn the strings back into colours and fonts.
        /// </summary>
        public static void SaveColorsAndFonts()
        {
        UserPreferencesGeneric UserSettings = new UserPreferencesGeneric();
               
            UserSettings.UpdateUserPreferences("MultiplierColorWorked", StringFunctions.ColorToString(Variables.MultiplierColorWorked));
            UserSettings.UpdateUserPreferences("MultiplierColorRemaining", StringFunctions.ColorToString(Variables.MultiplierColorRemaining));
            UserSettings.UpdateUserPreferences("MultiplierColorNeededSpot", StringFunctions.ColorToString(Variables.MultiplierColorNeededSpot));

            UserSettings.UpdateUserPreferences("MainListForecolor", StringFunctions.ColorToString(Variables.MainListForecolor));
            UserSettings.UpdateUserPreferences("MainListBackcolor", StringFunctions.ColorToString(Variables.MainListBackcolor));
            UserSettings.UpdateUserPreferences("MainListFont", StringFunctions.FontToString(Variables.MainListFont));

            UserSettings.UpdateUserPreferences("DXListForecolor", StringFunctions.ColorToString(Variables.DXListForecolor));
            UserSettings.UpdateUserPreferences("DXListBackcolor", StringFunctions.ColorToString(Variables.DXListBackcolor));
            UserSettings.UpdateUserPreferences("DXListFont", StringFunctions.FontToString(Variables.DXListFont));

            UserSettings.UpdateUserPreferences("ActiveTextboxBackcolor", StringFunctions.ColorToString(Variables.ActiveTextBoxBackColor));

            UserSettings.UpdateUserPreferences("FormColor", StringFunctions.ColorToString(Variables.FormColor));
            UserSettings.UpdateUserPreferences("FormForecolor", StringFunctions.ColorToString(Variables.FormForeColor));
            UserSettings.UpdateUserPreferences("FormFont", StringFunctions.FontToString(Variables.FormFont));

            UserSettings.UpdateUserPreferences("LabelForecolor", StringFunctions.ColorToString(Variables.LabelForeColor));
            UserSettings.UpdateUserPreferences("LabelBackcolor", StringFunctions.ColorToString(Variables.LabelBackColor));
            UserSettings.UpdateUserPreferences("LabelFont", StringFunctions.FontToString(Variables.LabelFont));

            UserSettings.UpdateUserPreferences("TextboxForecolor", StringFunctions.ColorToString(Variables.TextBoxForeColor));
            UserSettings.UpdateUserPreferences("TextboxBackcolor", StringFunctions.ColorToString(Variables.TextBoxBackColor));
            UserSettings.UpdateUserPreferences("TextboxFont", StringFunctions.FontToString(Variables.TextBoxFont));

            UserSettings.SaveSettingsFile(userPathSettings + "\\ColorAndFontSettings.xml");
        }
        /// <summary>
        /// Reads Settings.xml into Variables and the other static holders. Where TryParse is used,
        /// a missing or bad value leaves the field at false or 0 unless a line sets another
        /// default, as for backupOnClose, userFormSize and RefreshRate. Without Settings.xml it
        /// falls back to LoadCommonSettings.
        /// </summary>
        private static void LoadSettings()
        {
            if (ApplicationPath.FileExists(userPathSettings + "\\Settings.xml") )
        	{
            UserPreferencesGeneric UserSettings = new UserPreferencesGeneric();
            
            UserSettings.LoadSettingsFile(userPathSettings + "\\Settings.xml");


            // Band and mode restore the values last in use.
            Variables.currentBand = UserSettings.GetUserPerferences("UserBand");
            Variables.currentMode = UserSettings.GetUserPerferences("UserMode");
            Variables.userCall = UserSettings.GetUserPerferences("UserCall");
            Variables.RegistrationCall = UserSettings.GetUserPerferences("RegistrationCall");
        	// May come back empty if the key was never saved; CheckLogOnStartup then skips its
        	// missing-file recovery.
        	userPathFile = UserSettings.GetUserPerferences("UserPathFile");
            Variables.userState = UserSettings.GetUserPerferences("UserState");

            // The trailing semicolon ends each if, so only the parse itself runs, and a failed
            // parse stores false in the out field.
            if (bool.TryParse(UserSettings.GetUserPerferences("UserPrimaryBackupOption"), out  Backup.primaryBackupOption));
            if (bool.TryParse(UserSettings.GetUserPerferences("UserSecondaryBackupOption"), out  Backup.userBackupOption));
            Backup.userSelectedBackupPath = UserSettings.GetUserPerferences("UserSecondaryBackupPath");

            // Backup on close defaults to true when its value cannot be parsed, unlike the other
            // flags, which fall to false.
            if (!bool.TryParse(UserSettings.GetUserPerferences("UserBackupOnClose"), out Backup.backupOnClose)) Backup.backupOnClose = true;
            // Form size scale falls back to 1.0 when unparsable.
            if (!double.TryParse(UserSettings.GetUserPerferences("UserFormSize"), out Variables.userFormSize)) Variables.userFormSize = 1.0f;
            if (!bool.TryParse(UserSettings.GetUserPerferences("UserTabOnCallOption"), out Variables.ListPreviousMatchesOnCallTab)) Variables.ListPreviousMatchesOnCallTab = false;
            // AllowDuplicates is false after a missing or bad value.
            if (bool.TryParse(UserSettings.GetUserPerferences("AllowDuplicatesOption"), out AllowDuplicates));

            if (bool.TryParse(UserSettings.GetUserPerferences("IncrementByAllBands"), out Variables.IncrementByAllBands));
            if (double.TryParse(UserSettings.GetUserPerferences("UserLat"), out Variables.userLatitude));
            if (double.TryParse(UserSettings.GetUserPerferences("UserLong"), out Variables.userLongitude));

            Variables.userCheck = UserSettings.GetUserPerferences("UserCheck");
            Variables.userClass = UserSettings.GetUserPerferences("UserClass");
            Variables.userContinent = UserSettings.GetUserPerferences("UserContinent");
            Variables.userCountry = UserSettings.GetUserPerferences("UserCountry");
            Variables.userCounty = UserSettings.GetUserPerferences("UserCounty");
            Variables.userCQZone = UserSettings.GetUserPerferences("UserCQZone");
            Variables.userGrid = UserSettings.GetUserPerferences("UserGrid");
            Variables.userInitials = UserSettings.GetUserPerferences("UserInitials");
            Variables.userITUZone = UserSettings.GetUserPerferences("UserITUZone");
            Variables.userName = UserSettings.GetUserPerferences("UserName");


            Variables.userOperator = UserSettings.GetUserPerferences("UserOperator");
            Variables.userSection = UserSettings.GetUserPerferences("UserSection");

            Variables.userTransmitterID = UserSettings.GetUserPerferences("UserTransID");
            Variables.userOther1 = UserSettings.GetUserPerferences("UserOther1");


            if (bool.TryParse(UserSettings.GetUserPerferences("ShowSettingsForm"), out Variables.userShowSettingsFormOnStartup)) ;

       		// A failed parse leaves RefreshRate 0, which the range check below then replaces.
       		if (int.TryParse(UserSettings.GetUserPerferences("RefreshRate"), out RefreshRate));
            // Example: 0 or 2000 becomes 15000, 30000 is kept, 90000 becomes 15000.
            if (RefreshRate < 5000 || RefreshRate > 60000) RefreshRate = 15000;
           
            if (bool.TryParse(UserSettings.GetUserPerferences("FillFieldsOption"), out Variables.FillFieldsWhenTabbingFromCall)) ;
            if (byte.TryParse(UserSettings.GetUserPerferences("VoiceNavigation"), out Variables.VoiceNavigationEnabled)) ;
            // A missing value resets the stored operating time to 0.
            if (int.TryParse(UserSettings.GetUserPerferences("ContestSecondsElapsed"), out ContestSecondsElapsed));
            if (bool.TryParse(UserSettings.GetUserPerferences("RSTRecord"), out Variables.RecordRST));
            if (bool.TryParse(UserSettings.GetUserPerferences("LeapRST"), out Variables.LeapOverRSTFields));
              
            Variables.RSTDefaultCW = UserSettings.GetUserPerferences("RSTDefaultCW");
            Variables.RSTDefaultPH = UserSettings.GetUserPerferences("RSTDefaultPH");
            Variables.RSTDefaultDIG = UserSettings.GetUserPerferences("RSTDefaultDIG");

            Variables.userPasswordStatus = UserSettings.GetUserPerferences("Garchrt");
            Variables.ModeForThisContest = UserSettings.GetUserPerferences("ModeForThisContest");

            bool.TryParse(UserSettings.GetUserPerferences("TCPNetworkLogging"), out NetworkLogging.TCPNetworkLogging);
            bool.TryParse(UserSettings.GetUserPerferences("TCPNetworkClient"), out NetworkLogging.TCPNetworkClient);

            bool.TryParse(UserSettings.GetUserPerferences("BearingAsCompassPoint"), out Variables.BearingAsCompassPoint);
            int.TryParse(UserSettings.GetUserPerferences("FormLocationX"), out Variables.FormLocationX);
            int.TryParse(UserSettings.GetUserPerferences("FormLocationY"), out Variables.FormLocationY);
            int.TryParse(UserSettings.GetUserPerferences("FormWidth"), out Variables.FormWidth);
            int.TryParse(UserSettings.GetUserPerferences("FormHeight"), out Variables.FormHeight);
            bool.TryParse(UserSettings.GetUserPerferences("ShowBandMapOnStart"), out Variables.ShowBandMapOnStart);
            bool.TryParse(UserSettings.GetUserPerferences("ShowSeparateDXFormOnStart"), out Variables.ShowSeparateDXFormOnStart);
            bool.TryParse(UserSettings.GetUserPerferences("ShowFrequencyChangeFormOnStart"), out Variables.ShowFrequencyChangeFormOnStart);

            Variables.FrequencyPrivilegesLicenseClass = UserSettings.GetUserPerferences("FrequencyPrivilegesLicenseClass");
            bool.TryParse(UserSettings.GetUserPerferences("SuppressDXSpotsTextAutofill"), out Variables.SuppressDXSpotsTextAutofill);
            bool.TryParse(UserSettings.GetUserPerferences("N3FJPTCPEnabled"), out Variables.N3FJPTCPEnabled);
            int Temp = 0;
            // Parsed into a temporary so that a missing, zero or negative port keeps the existing
            // value instead of becoming 0.
            int.TryParse(UserSettings.GetUserPerferences("N3FJPTCPPort"), out Temp);
            if (Temp > 0) Variables.N3FJPTCPPort = Temp;
            string tempSetting = UserSettings.GetUserPerferences("ItalicNewMult");
            // Parsed only when present, so the field's default survives a settings file without
            // this key.
            if (tempSetting.Length > 0) bool.TryParse(tempSetting, out DXFiltering.ItalicForNewMult);
            bool.TryParse(UserSettings.GetUserPerferences("HideHVButton"), out DXFiltering.HideHVButton);
            bool.TryParse(UserSettings.GetUserPerferences("CloseFreqFormOnAction"), out Variables.CloseFreqFrmOnAction);
            bool.TryParse(UserSettings.GetUserPerferences("HistoryFileLookupEnabled"), out Variables.HistoryFileLookupEnabled);
            bool.TryParse(UserSettings.GetUserPerferences("HistoryFileReminderEnabled"), out Variables.HistoryFileReminderEnabled);
            bool.TryParse(UserSettings.GetUserPerferences("HistoryFileProcessingDisabled"), out Variables.HistoryFileProcessingDisabled);
            Variables.HistoryFileAlternativeLocation = UserSettings.GetUserPerferences("HistoryFileAlternativeLocation");
            bool.TryParse(UserSettings.GetUserPerferences("HistoryFileCallDisplayEnabled"), out Variables.HistoryFileNameDisplayEnabled);
            // A missing API port becomes 0, because TryParse writes its out field even on failure.
            int.TryParse(UserSettings.GetUserPerferences("ClientAPIPort"), out N3FJPAPIClient.Port);
            N3FJPAPIClient.Host = UserSettings.GetUserPerferences("ClientAPIHost");
            bool.TryParse(UserSettings.GetUserPerferences("EntityConfirmationCheck"), out N3FJPAPIClient.APIClientEntityLookupEnabled);
            bool.TryParse(UserSettings.GetUserPerferences("DisplayDXSpotsSumGraphOnStartUp"), out Variables.DisplayDXSpotsSumGraphOnStartUp);
            bool.TryParse(UserSettings.GetUserPerferences("DXSpotsSumGraphOnTop"), out Variables.DXSpotsSumGraphOnTop);
            Variables.Rig1Path = UserSettings.GetUserPerferences("Rig1Path");
            Variables.Rig2Path = UserSettings.GetUserPerferences("Rig2Path");

            // Stored as a byte; an unparsable value gives 0.
            byte.TryParse(UserSettings.GetUserPerferences("LastRigToggled"), out Variables.LastRigToggled);
            bool.TryParse(UserSettings.GetUserPerferences("ShowBands"), out Variables.ShowBands);
            bool.TryParse(UserSettings.GetUserPerferences("SpotStationsOnEntry"), out Variables.SpotStationsOnEntry);
            bool.TryParse(UserSettings.GetUserPerferences("JumpToNextDXSpotOnEntry"), out DXFiltering.JumpToNextDXSpotOnEntry);

         
                              
        	}
            else
            {
                LoadCommonSettings();
            }
        }

        /// <summary>
        /// Loads colours and fonts only when ColorAndFontSettings.xml exists; otherwise the
        /// Variables defaults stay.
        /// </summary>
        private static void LoadColorsAndFonts()
        {
            UserPreferencesGeneric UserSettings = new UserPreferencesGeneric();

           if (ApplicationPath.FileExists(userPathSettings + "\\ColorAndFontSettings.xml") )
        	{
            UserSettings.LoadSettingsFile(userPathSettings + "\\ColorAndFontSettings.xml");

             Variables.MultiplierColorRemaining = StringFunctions.StringToColor(UserSettings.GetUserPerferences("MultiplierColorRemaining"));
             Variables.MultiplierColorWorked = StringFunctions.StringToColor(UserSettings.GetUserPerferences("MultiplierColorWorked"));
             Variables.MultiplierColorNeededSpot = StringFunctions.StringToColor(UserSettings.GetUserPerferences("MultiplierColorNeededSpot"));

             Variables.MainListForecolor = StringFunctions.StringToColor(UserSettings.GetUserPerferences("MainListForecolor"));
            Variables.MainListBackcolor = StringFunctions.StringToColor(UserSettings.GetUserPerferences("MainListBackcolor"));
            Variables.MainListFont = StringFunctions.StringToFont(UserSettings.GetUserPerferences("MainListFont"));

            Variables.DXListForecolor = StringFunctions.StringToColor(UserSettings.GetUserPerferences("DXListForecolor"));
            Variables.DXListBackcolor = StringFunctions.StringToColor(UserSettings.GetUserPerferences("DXListBackcolor"));
            Variables.DXListFont = StringFunctions.StringToFont(UserSettings.GetUserPerferences("DXListFont"));

            Variables.ActiveTextBoxBackColor = StringFunctions.StringToColor(UserSettings.GetUserPerferences("ActiveTextboxBackcolor"));

            Variables.FormColor = StringFunctions.StringToColor(UserSettings.GetUserPerferences("FormColor"));
            Variables.FormForeColor = StringFunctions.StringToColor(UserSettings.GetUserPerferences("FormForecolor"));
            Variables.FormFont = StringFunctions.StringToFont(UserSettings.GetUserPerferences("FormFont"));

            Variables.LabelForeColor = StringFunctions.StringToColor(UserSettings.GetUserPerferences("LabelForecolor"));
            Variables.LabelBackColor = StringFunctions.StringToColor(UserSettings.GetUserPerferences("LabelBackColor"));
            Variables.LabelFont = StringFunctions.StringToFont(UserSettings.GetUserPerferences("LabelFont"));

            Variables.TextBoxForeColor = StringFunctions.StringToColor(UserSettings.GetUserPerferences("TextBoxForecolor"));
            Variables.TextBoxBackColor = StringFunctions.StringToColor(UserSettings.GetUserPerferences("TextBoxBackColor"));
            Variables.TextBoxFont = StringFunctions.StringToFont(UserSettings.GetUserPerferences("TextBoxFont"));

            }
        }
#endregion
#region Log Management

        /// <summary>
        /// Inserts one QSO row into tblContacts. Each text value passes through SNSQC before being
        /// wrapped in quotes; fldPoints is written as it stands. StayOpen 0 sends through
        /// SendSQLCommandResetCounter against userPathFile, 1 through SendSQLCommandStayOpen on the
        /// open connection, and any other value sends nothing and shows the failure message. Only
        /// the database is written; QSOList.QSOlist is not changed here, and fldPrimaryKey is left
        /// to the counter column.
        /// </summary>
        public static void AddRecord(
            VariablesQSORecord qso,
            byte StayOpen)
        {
            string SQLString = "insert into tblContacts (fldAge, fldARCI, fldBand, fldCall, fldCategory, fldCheck, fldClass, fldComments, fldComputerName, fldContestID, fldContinent, fldCountryDXCC, fldCountryWorked,fldCountyR, fldCountyS, fldCQZone, fldDateStr, fldFists, fldFrequency, fldFuture1, fldFuture2, fldGridR, fldGridS, fldIARUZone, fldInitials,fldIOTA, fldITUZone, fldLightHouse, fldMode, fldModeContest, fldNameR, fldNameS, fldOperator, fldOther1, fldOther2, fldOther3, fldOther4,  fldOther5, fldOther6, fldOther7, fldOther8, fldPoints, fldPower, fldPrecedence,fldPrefix, fldPropMode, fldQSLConfByR, fldQSLConfByS, fldQSLR, fldQSLS, fldQTHGroup, fldRstR, fldRstS, fldSatName, fldSection, fldSerialNoR, fldSerialNoS, fldSPC, fldSPCNum,fldState, fldStation, fldTenTen, fldTimeOffStr, fldTimeOnStr, fldTransmitterID)VALUES ('" +
            SNSQC(qso.fldAge) + "' , '" + SNSQC(qso.fldARCI) + "' , '" + SNSQC(qso.fldBand) + "' , '" +
            SNSQC(qso.fldCall) + "' , '" + SNSQC(qso.fldCategory) + "' , '" + SNSQC(qso.fldCheck) + "' , '" +
            SNSQC(qso.fldClass) + "' , '" + SNSQC(qso.fldComments) + "' , '" +
            SNSQC(qso.fldComputerName) + "' , '" + SNSQC(qso.fldContestID) + "' , '" + SNSQC(qso.fldContinent) + "' , '" +
            SNSQC(qso.fldCountryDXCC) + "' , '" + SNSQC(qso.fldCountryWorked) + "' , '" +
            SNSQC(qso.fldCountyR) + "' , '" + SNSQC(qso.fldCountyS) + "' , '" + SNSQC(qso.fldCQZone) + "' , '" +
            SNSQC(qso.fldDateStr) + "' , '" + SNSQC(qso.fldFists) + "' , '" + SNSQC(qso.fldFrequency) + "' , '" +
            SNSQC(qso.fldFuture1) + "' , '" + SNSQC(qso.fldFuture2) + "' , '" + SNSQC(qso.fldGridR) + "' , '" + SNSQC(qso.fldGridS) + "' , '" +
            SNSQC(qso.fldIARUZone) + "' , '" + SNSQC(qso.fldInitials) + "' , '" + SNSQC(qso.fldIOTA) + "' , '" + SNSQC(qso.fldITUZone) + "' , '" +
            SNSQC(qso.fldLightHouse) + "' , '" + SNSQC(qso.fldMode) + "' , '" + SNSQC(qso.fldModeContest) + "' , '" + SNSQC(qso.fldNameR) + "' , '" +
            SNSQC(qso.fldNameS) + "' , '" + SNSQC(qso.fldOperator) + "' , '" + SNSQC(qso.fldOther1) + "' , '" + SNSQC(qso.fldOther2) + "' , '" + SNSQC(qso.fldOther3) + "' , '" +
            SNSQC(qso.fldOther4) + "' , '" + SNSQC(qso.fldOther5) + "' , '" + SNSQC(qso.fldOther6) + "' , '" + SNSQC(qso.fldOther7) + "' , '" + SNSQC(qso.fldOther8) + "' , '" +
            qso.fldPoints + "' , '" +
            SNSQC(qso.fldPower) + "' , '" + SNSQC(qso.fldPrecedence) + "' , '" + SNSQC(qso.fldPrefix) + "' , '" +
            SNSQC(qso.fldPropMode) + "' , '" + SNSQC(qso.fldQSLConfByR) + "' , '" + SNSQC(qso.fldQSLConfByS) + "' , '" + SNSQC(qso.fldQSLR) + "' , '" + SNSQC(qso.fldQSLS) + "' , '" +
            SNSQC(qso.fldQTHGroup) + "' , '" + SNSQC(qso.fldRstR) + "' , '" + SNSQC(qso.fldRstS) + "' , '" + SNSQC(qso.fldSatName) + "' , '" +
            SNSQC(qso.fldSection) + "' , '" + SNSQC(qso.fldSerialNoR) + "' , '" + SNSQC(qso.fldSerialNoS) + "' , '" +
            SNSQC(qso.fldSPC) + "' , '" + SNSQC(qso.fldSPCNum) + "' , '" + SNSQC(qso.fldState) + "' , '" +
            SNSQC(qso.fldStation) + "' , '" + SNSQC(qso.fldTenTen) + "' , '" + SNSQC(qso.fldTimeOffStr) + "' , '" + SNSQC(qso.fldTimeOnStr) + "' , '" +
            SNSQC(qso.fldTransmitterID) + "')";

                // The lock serializes this insert with OpenLogFile and UpdateLogFile, which take
                // the same lock while rebuilding the in-memory list.
                lock (LogFileLock)
                {
                    try
                    {
                        bool found = false;
                        if (StayOpen == 0)  found = AccessDatabaseManager.SendSQLCommandResetCounter(userPathFile, SQLString);
                        if (StayOpen == 1)  found = AccessDatabaseManager.SendSQLCommandStayOpen(SQLString);

                        if (found)
                        {
                            // Marks the log as changed so the backup timer has something to save.
                            Backup.needToBackup = true;
                        }
                        else
                        {
                            MessageBox.Show("Unable to save the last entry!  I couldn't connect to database.\r\n\r\n" + userPathFile + "\r\n\r\nError on Callsign record " + qso.fldCall ,"Unable to connect to the database." , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message + "\r\n\r\nI couldn't connect to the database to save this QSO.\r\n\r\nError on Callsign record " + qso.fldCall, "Unableto add record!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
        }

        /// <summary>
        /// Rewrites every field of the row whose fldPrimaryKey equals qPrimaryKey in the database
        /// at qFilePath, then writes the .edf signal so other instances sharing the log can detect
        /// the change. The result of the update is not checked before signalling.
        /// </summary>
        public static void EditExistingRecord(string qFilePath, VariablesQSORecord qso, int qPrimaryKey)
        {
            string SQLString =
            "update tblcontacts set fldAge='" + SNSQC(qso.fldAge) + "', fldARCI='" + SNSQC(qso.fldARCI) + "', fldBand='" + SNSQC(qso.fldBand) + "', " +
            "fldCall='" + SNSQC(qso.fldCall) + "', fldCategory='" + SNSQC(qso.fldCategory) + "', fldCheck='" + SNSQC(qso.fldCheck) + "', fldClass='" + SNSQC(qso.fldClass) + "', " +
            "fldComments='" + SNSQC(qso.fldComments) + "', fldComputerName='" + SNSQC(qso.fldComputerName) + "', fldContestID='" + SNSQC(qso.fldContestID) + "', fldContinent='" + SNSQC(qso.fldContinent) + "', " +
            "fldCountryDXCC='" + SNSQC(qso.fldCountryDXCC) + "', fldCountryWorked='" + SNSQC(qso.fldCountryWorked) + "', fldCountyR='" + SNSQC(qso.fldCountyR) + "', " +
            "fldCountyS='" + SNSQC(qso.fldCountyS) + "', fldCQZone='" + SNSQC(qso.fldCQZone) + "', fldDateStr='" + SNSQC(qso.fldDateStr) + "', fldFists='" + SNSQC(qso.fldFists) + "', " +
            "fldFrequency='" + SNSQC(qso.fldFrequency) + "', fldFuture1='" + SNSQC(qso.fldFuture1) + "', fldFuture2='" + SNSQC(qso.fldFuture2) + "', " +
            "fldGridR='" + SNSQC(qso.fldGridR) + "', fldGridS='" + SNSQC(qso.fldGridS) + "', fldIARUZone='" + SNSQC(qso.fldIARUZone) + "', fldInitials='" + SNSQC(qso.fldInitials) + "', " +
            "fldIOTA='" + SNSQC(qso.fldIOTA) + "', fldITUZone='" + SNSQC(qso.fldITUZone) + "', fldLightHouse='" + SNSQC(qso.fldLightHouse) + "', " +
            "fldMode='" + SNSQC(qso.fldMode) + "', fldModeContest='" + SNSQC(qso.fldModeContest) + "', fldNameR='" + SNSQC(qso.fldNameR) + "', fldNameS='" + SNSQC(qso.fldNameS) + "', " +
            "fldOperator='" + SNSQC(qso.fldOperator) + "', fldOther1='" + SNSQC(qso.fldOther1) + "', fldOther2='" + SNSQC(qso.fldOther2) + "', fldOther3='" + SNSQC(qso.fldOther3) + "', " +
            "fldOther4='" + SNSQC(qso.fldOther4) + "', fldOther5='" + SNSQC(qso.fldOther5) + "', fldOther6='" + SNSQC(qso.fldOther6) + "', fldOther7='" + SNSQC(qso.fldOther7) + "', " +
            "fldOther8='" + SNSQC(qso.fldOther8) + "', fldPoints='" + qso.fldPoints + "', " +
            "fldPower='" + SNSQC(qso.fldPower) + "', fldPrecedence='" + SNSQC(qso.fldPrecedence) + "', fldPrefix='" + SNSQC(qso.fldPrefix) + "', " +
            "fldPropMode='" + SNSQC(qso.fldPropMode) + "', fldQSLConfByR='" + SNSQC(qso.fldQSLConfByR) + "', fldQSLConfByS='" + SNSQC(qso.fldQSLConfByS) + "', fldQSLR='" + SNSQC(qso.fldQSLR) + "', " +
            "fldQSLS='" + SNSQC(qso.fldQSLS) + "', fldQTHGroup='" + SNSQC(qso.fldQTHGroup) + "', fldRstR='" + SNSQC(qso.fldRstR) + "', fldRstS='" + SNSQC(qso.fldRstS) + "', " +
            "fldSatName='" + SNSQC(qso.fldSatName) + "', fldSection='" + SNSQC(qso.fldSection) + "', fldSerialNoR='" + SNSQC(qso.fldSerialNoR) + "', fldSerialNoS='" + SNSQC(qso.fldSerialNoS) + "', " +
            "fldSPC='" + SNSQC(qso.fldSPC) + "', fldSPCNum='" + SNSQC(qso.fldSPCNum) + "', fldState='" + SNSQC(qso.fldState) + "', " +
            "fldStation='" + SNSQC(qso.fldStation) + "', fldTenTen='" + SNSQC(qso.fldTenTen) + "', fldTimeOffStr='" + SNSQC(qso.fldTimeOffStr) + "', " +
            "fldTimeOnStr='" + SNSQC(qso.fldTimeOnStr) + "', fldTransmitterID='" + SNSQC(qso.fldTransmitterID) + "' where fldPrimaryKey=" + qPrimaryKey;
            AccessDatabaseManager.SendSQLCommandResetCounter(qFilePath, SQLString);
            WriteEditDeleteFile(qFilePath);
        }



        /// <summary>
        /// Recomputes counts and points from scratch over QSOList.QSOlist, replacing any drift from
        /// the incremental adjustments. Example: two CW records worth 2 each and one PH record
        /// worth 1 give CW 2, PH 1 and 5 points. The list is read without a lock, and an exception
        /// mid-loop leaves partial totals.
        /// </summary>
        public static void ScoreTotalsRefreshFromRam()
        {
            CWContactCount = 0;
            PHContactCount = 0;
            DIGContactCount = 0;
            TotalContactPoints = 0;
            DeductedPoints = 0;

            try
            {
                for (int counter = 0; counter < QSOList.QSOlist.Count; counter++)
                {
                    TotalContactPoints = TotalContactPoints + QSOList.QSOlist[counter].fldPoints;
                    switch (QSOList.QSOlist[counter].fldModeContest)
                    {
                        case "CW":
                            CWContactCount++;
                            break;
                        case "PH":
                            PHContactCount++;
                            break;
                        case "DIG":
                            DIGContactCount++;
                            break;
                    }
                }
            }
            catch {}


        }

        /// <summary>
        /// Replaces the in-memory log with every row of tblContacts in key order and rebuilds the
        /// totals. Rows come from userPathFile; ConnectionString only gates the existence check, so
        /// a missing file leaves the list empty. Clearing takes LogFileLock and then the list, the
        /// same order UpdateLogFile uses.
        /// </summary>
        public static void OpenLogFile(string ConnectionString)
        {

            // A TCP network client returns before clearing, so its in-memory list is left as it
            // is.
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient) return;

            lock (LogFileLock)
            {
                lock (QSOList.QSOlist)
                {
                    QSOList.QSOlist.Clear();
                }
            }

            if (ApplicationPath.FileExists(ConnectionString))
            {
                string SQLString = "select * from tblcontacts order by fldPrimaryKey";
                DataSet ds = AccessDatabaseManager.GetDatasetResetCounter(userPathFile, SQLString);
                try
                {
                    // Every counter restarts at zero because UpdateScoreTotals adds to them row by
                    // row below.
                    CCounter = 0;
					CWContactCount=0;
			        PHContactCount=0;
			        DIGContactCount=0;
			        TotalContactPoints=0;
			    	DeductedPoints=0;
                    LastLoadedPrimaryKey = 0;
                    LastLoadedPrimaryKeyNumberIncrement = 0;

                    // A null dataset throws here and is reported by the catch, after the counters
                    // have already been zeroed.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            VariablesQSORecord ThisQSO = new VariablesQSORecord();
						
							 lock (ThisQSO)
                             {
								 PopulateListQSORecordFromDatarow(dr, ThisQSO);
							 }
                            QSOList.QSOlist.Add(ThisQSO);
                            // Totals grow per row here instead of one recount after the loop.
                            UpdateScoreTotals(ThisQSO);
                            // Rows arrive in ascending key order, so after the loop this holds the
                            // highest key, which UpdateLogFile starts from.
                            LastLoadedPrimaryKey = ThisQSO.fldPrimaryKey;
                        }
                        CCounter = QSOList.QSOlist.Count; //Need this when first loading the file.
						
						LastLoadedPrimaryKeyNumberIncrement = LastLoadedPrimaryKey;
						
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }        
			  }
        }


        /// <summary>
        /// Brings memory up to date with rows added to the database since the last load. It removes
        /// trailing records whose key is above LastLoadedPrimaryKey, walking back from the end,
        /// then appends every database row above that key and recounts. Example: memory holds keys
        /// 1 to 10 with LastLoadedPrimaryKey 8; keys 10 and 9 are removed, rows 9, 10 and 11 are
        /// read, and the mark becomes 11.
        /// </summary>
        public static void UpdateLogFile(string ConnectionString)
        {
            lock (LogFileLock)
            {
                lock (QSOList.QSOlist)
                {
                    if (ApplicationPath.FileExists(ConnectionString))
                    {
                        for (int i = QSOList.QSOlist.Count - 1; i >= 0; i--)
                        {
                            if (QSOList.QSOlist[i].fldPrimaryKey > LastLoadedPrimaryKey)
                            {
                                // Only the mode count is reduced; points are restored by the
                                // ScoreTotalsRefreshFromRam call that runs when new rows are
                                // found.
                                ReduceScoreTotalsForPartialUpdateFromFile(QSOList.QSOlist[i].fldModeContest);
                                QSOList.QSOlist.RemoveAt(i);
                            }
                            else
                            {
                                // Keys ascend through the list, so the first key at or below the
                                // mark ends the scan.
                                break;
                            }
                        }



                        // The key is an integer, so it goes into the SQL text without quoting.
                        string SQLString = "select * from tblcontacts where fldPrimaryKey>" + LastLoadedPrimaryKey + " order by fldPrimaryKey";

                        DataSet ds = AccessDatabaseManager.GetDatasetResetCounter(userPathFile, SQLString);
                        try
                        {
                            // Reset here and raised by each row read below; the copy into
                            // LastLoadedPrimaryKeyNumberIncrement happens only when rows were
                            // found.
                            LastLoadedPrimaryKey = 0;
                            LastLoadedPrimaryKeyNumberIncrement = 0;

                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                foreach (DataRow dr in ds.Tables[0].Rows)
                                {
                                    VariablesQSORecord ThisQSO = new VariablesQSORecord();

                                    lock (ThisQSO)
                                    {
                                        PopulateListQSORecordFromDatarow(dr, ThisQSO);
                                    }
                                    QSOList.QSOlist.Add(ThisQSO);
                                    LastLoadedPrimaryKey = ThisQSO.fldPrimaryKey;
                                }
                                CCounter = QSOList.QSOlist.Count; //Need this when first loading the file.

                                // The full recount replaces the partial mode decrements made above
                                // and brings points back in line.
                                ScoreTotalsRefreshFromRam();
                                LastLoadedPrimaryKeyNumberIncrement = LastLoadedPrimaryKey;
                            }



                        }
                        catch (Exception UpdateError)
                        {
                         MessageBox.Show("Error updating log file from UpdateLogFile method.\r\n\r\n" + UpdateError.Message, "Error Updating Log File)", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the SELECT given in SQLString against userPathFile and replaces
        /// QSOListTemp.QSOlistTemp with its rows. The temp list is cleared first even when
        /// ConnectionString names a missing file, which leaves it empty.
        /// </summary>
        public static void RetrieveTempRecordsQuery(string ConnectionString, string SQLString)
        {

            lock (QSOListTemp.QSOlistTemp)
            {
                QSOListTemp.QSOlistTemp.Clear();
            }

            if (ApplicationPath.FileExists(ConnectionString))
            {
                //Do the Connection String
                ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + ConnectionString;
                
                DataSet ds = AccessDatabaseManager.GetDatasetResetCounter(userPathFile, SQLString);

				// A query returning no rows leaves the temp list empty; a null dataset throws to
				// the caller, as there is no catch here.
				if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        VariablesQSORecord ThisQSO = new VariablesQSORecord();

						lock(ThisQSO)
                        {
                            PopulateListQSORecordFromDatarow(dr, ThisQSO);
						 }
                        QSOListTemp.QSOlistTemp.Add(ThisQSO);
                    }
                }
            }
        }

        /// <summary>
        /// Copies one tblContacts row into a record by column name. Text columns go through
        /// ToString, which turns a database null into an empty string. fldPrimaryKey and fldPoints
        /// are cast straight to int and double, so a null or another type in either throws
        /// InvalidCastException to the caller.
        /// </summary>
        private static void PopulateListQSORecordFromDatarow(DataRow Row, VariablesQSORecord qso)
        {
            qso.fldAge = Row["fldAge"].ToString();
            qso.fldARCI = Row["fldARCI"].ToString();
            qso.fldBand = Row["fldBand"].ToString();
            qso.fldCall = Row["fldCall"].ToString();
            qso.fldCategory = Row["fldCategory"].ToString();
            qso.fldCheck = Row["fldCheck"].ToString();
            qso.fldComments = Row["fldComments"].ToString();
            qso.fldComputerName = Row["fldComputerName"].ToString();
            qso.fldContestID = Row["fldContestID"].ToString();
            qso.fldContinent = Row["fldContinent"].ToString();
            qso.fldCountryWorked = Row["fldCountryWorked"].ToString();
            qso.fldCountryDXCC = Row["fldCountryDXCC"].ToString();
            qso.fldCountyR = Row["fldCountyR"].ToString();
            qso.fldCountyS = Row["fldCountyS"].ToString();
            qso.fldCQZone = Row["fldCQZone"].ToString();
            qso.fldClass = Row["fldClass"].ToString();
            qso.fldFists = Row["fldFists"].ToString();
            qso.fldFrequency = Row["fldFrequency"].ToString();
            qso.fldFuture1 = Row["fldFuture1"].ToString();
            qso.fldFuture2 = Row["fldFuture2"].ToString();
            qso.fldGridR = Row["fldGridR"].ToString();
            qso.fldGridS = Row["fldGridS"].ToString();
            qso.fldIARUZone = Row["fldIARUZone"].ToString();
            qso.fldInitials = Row["fldInitials"].ToString();
            qso.fldIOTA = Row["fldIOTA"].ToString();
            qso.fldITUZone = Row["fldITUZone"].ToString();
            qso.fldLightHouse = Row["fldLightHouse"].ToString();
            qso.fldMode = Row["fldMode"].ToString();
            qso.fldModeContest = Row["fldModeContest"].ToString();
            qso.fldNameR = Row["fldNameR"].ToString();
            qso.fldNameS = Row["fldNameS"].ToString();
            qso.fldOperator = Row["fldOperator"].ToString();
            qso.fldOther1 = Row["fldOther1"].ToString();
            qso.fldOther2 = Row["fldOther2"].ToString();
            qso.fldOther3 = Row["fldOther3"].ToString();
            qso.fldOther4 = Row["fldOther4"].ToString();
            qso.fldOther5 = Row["fldOther5"].ToString();
            qso.fldOther6 = Row["fldOther6"].ToString();
            qso.fldOther7 = Row["fldOther7"].ToString();
            qso.fldOther8 = Row["fldOther8"].ToString();
            qso.fldPrimaryKey = (int) Row["fldPrimaryKey"];
            qso.fldPoints =  (double)Row["fldPoints"];
            qso.fldPower = Row["fldPower"].ToString();
            qso.fldPrecedence = Row["fldPrecedence"].ToString();
            qso.fldPrefix = Row["fldPrefix"].ToString();
            qso.fldPropMode = Row["fldPropMode"].ToString();
            qso.fldQSLConfByR = Row["fldQSLConfByR"].ToString();
            qso.fldQSLConfByS = Row["fldQSLConfByS"].ToString();
            qso.fldQSLR = Row["fldQSLR"].ToString();
            qso.fldQSLS = Row["fldQSLS"].ToString();
            qso.fldQTHGroup = Row["fldQTHGroup"].ToString();
            qso.fldRstR = Row["fldRstR"].ToString();
            qso.fldRstS = Row["fldRstS"].ToString();
            qso.fldSatName = Row["fldSatName"].ToString();
            qso.fldSection = Row["fldSection"].ToString();
            qso.fldSerialNoR = Row["fldSerialNoR"].ToString();
            qso.fldSerialNoS = Row["fldSerialNoS"].ToString();
            qso.fldSPC = Row["fldSPC"].ToString();
            qso.fldSPCNum = Row["fldSPCNum"].ToString();
            qso.fldState = Row["fldState"].ToString();
            qso.fldStation = Row["fldStation"].ToString();
            qso.fldTenTen = Row["fldTenTen"].ToString();
            qso.fldTransmitterID = Row["fldTransmitterID"].ToString();
            qso.fldDateStr = Row["fldDateStr"].ToString();
            qso.fldTimeOnStr = Row["fldTimeOnStr"].ToString();
            qso.fldTimeOffStr = Row["fldTimeOffStr"].ToString();
      
        }




#endregion
#region ListView
 	 	 
		/// <summary>
		/// Rebuilds the main list view from QSOList.QSOlist, newest first, up to t rows; t of -1
		/// means every row when listAll is set and 20 otherwise. With ListCurrentBandOnly only
		/// records matching the current band and the current mode's CW, PH or DIG group are shown,
		/// and the limit counts shown rows. A call made during another rebuild only sets
		/// NeedToList.
		/// </summary>
		public static void ListCallsInMainList(Form f, ListView l, int t = -1)
		{
            try
            {
                if (ListingNow)
                {
                    NeedToList = true;
                    return;
                }

                
                l.Sorting = SortOrder.None;

                ListingNow = true;
                NeedToList = false;
                if (t == -1) { if (listAll) t = QSOList.QSOlist.Count; else t = 20; }
                // One array is refilled for each record; its order must match the list view's
                // columns and the subitem order in InsertCallInMainList.
                string[] s = new string[66];

                lock (QSOList.QSOlist)
                {
                    FormFunctions.SetClearListView(f, l);
                }

                // Brackets the adds with begin and end update so the view repaints once; both
                // normal exits below turn it off again.
                FormFunctions.SetUDBeginEndListView(f, l, true);

                int counter = 0;
                // The current mode's group is worked out once, outside the loop, and compared with
                // each record's fldModeContest.
                string CWorPHorDig = RigInterface.PH_CWorDig(Variables.currentMode);

                for (int i = QSOList.QSOlist.Count - 1; i > -1; i--)
                {
                    if (!ListCurrentBandOnly || (QSOList.QSOlist[i].fldBand == Variables.currentBand && QSOList.QSOlist[i].fldModeContest == CWorPHorDig))
                    {
                        s[0] = QSOList.QSOlist[i].fldAge;
                        s[1] = QSOList.QSOlist[i].fldARCI;
                        s[2] = QSOList.QSOlist[i].fldBand;
                        s[3] = QSOList.QSOlist[i].fldCall;
                        s[4] = QSOList.QSOlist[i].fldCategory;
                        s[5] = QSOList.QSOlist[i].fldCheck;
                        s[6] = QSOList.QSOlist[i].fldClass;
                        s[7] = QSOList.QSOlist[i].fldComments;
                        s[8] = QSOList.QSOlist[i].fldComputerName;
                        s[9] = QSOList.QSOlist[i].fldContestID;
                        s[10] = QSOList.QSOlist[i].fldContinent;
                        s[11] = QSOList.QSOlist[i].fldCountryDXCC;
                        s[12] = QSOList.QSOlist[i].fldCountryWorked;
                        s[13] = QSOList.QSOlist[i].fldCountyR;
                        s[14] = QSOList.QSOlist[i].fldCountyS;
                        s[15] = QSOList.QSOlist[i].fldCQZone;
                        // TryParse overwrites TempDt, so its initial value never reaches the view;
                        // a time or date that fails to parse leaves its half of the column empty.
                        // Example: a time on of 14:05:33 shows as 14:05 after the month/day part
                        // and two spaces.
                        DateTime TempDt = System.Convert.ToDateTime("1099/01/01");
                        bool TD = DateTime.TryParse(QSOList.QSOlist[i].fldTimeOnStr, out TempDt);
                        string TimeOnConverted = "";
                        if (TD) TimeOnConverted = TempDt.ToString("HH:mm");
                        string DateOnConverted = "";
                        TD = DateTime.TryParse(QSOList.QSOlist[i].fldDateStr, out TempDt);
                        if (TD) DateOnConverted = TempDt.ToString("MM/dd");
                        s[16] = DateOnConverted + "  " + TimeOnConverted;
                        s[17] = QSOList.QSOlist[i].fldFists;
                        // Frequency is reformatted for display only; the stored text is unchanged.
                        s[18] = FormatFrequencyString(QSOList.QSOlist[i].fldFrequency);
                        s[19] = QSOList.QSOlist[i].fldFuture1;
                        s[20] = QSOList.QSOlist[i].fldFuture2;
                        s[21] = QSOList.QSOlist[i].fldGridR;
                        s[22] = QSOList.QSOlist[i].fldGridS;
                        s[23] = QSOList.QSOlist[i].fldIARUZone;
                        s[24] = QSOList.QSOlist[i].fldInitials;
                        s[25] = QSOList.QSOlist[i].fldIOTA;
                        s[26] = QSOList.QSOlist[i].fldITUZone;
                        s[27] = QSOList.QSOlist[i].fldLightHouse;
                        s[28] = QSOList.QSOlist[i].fldMode;
                        s[29] = QSOList.QSOlist[i].fldModeContest;
                        s[30] = QSOList.QSOlist[i].fldNameR;
                        s[31] = QSOList.QSOlist[i].fldNameS;
                        s[32] = QSOList.QSOlist[i].fldOperator;
                        s[33] = QSOList.QSOlist[i].fldOther1;
                        s[34] = QSOList.QSOlist[i].fldOther2;
                        s[35] = QSOList.QSOlist[i].fldOther3;
                        s[36] = QSOList.QSOlist[i].fldOther4;
                     	s[37] = QSOList.QSOlist[i].fldOther5;
                        s[38] = QSOList.QSOlist[i].fldOther6;
                        s[39] = QSOList.QSOlist[i].fldOther7;
                        s[40] = QSOList.QSOlist[i].fldOther8;
                        s[41] = QSOList.QSOlist[i].fldPoints.ToString();
                        s[42] = QSOList.QSOlist[i].fldPower;
                        s[43] = QSOList.QSOlist[i].fldPrecedence;
                        s[44] = QSOList.QSOlist[i].fldPrefix;
                        s[45] = QSOList.QSOlist[i].fldPropMode;
                        s[46] = QSOList.QSOlist[i].fldQSLConfByR;
                        s[47] = QSOList.QSOlist[i].fldQSLConfByS;
                        s[48] = QSOList.QSOlist[i].fldQSLR;
                        s[49] = QSOList.QSOlist[i].fldQSLS;
                        s[50] = QSOList.QSOlist[i].fldQTHGroup;
                        s[51] = QSOList.QSOlist[i].fldRstR;
                        s[52] = QSOList.QSOlist[i].fldRstS;
                        s[53] = QSOList.QSOlist[i].fldSatName;
                        s[54] = QSOList.QSOlist[i].fldSection;
						s[55] = QSOList.QSOlist[i].fldSerialNoR;
                        s[56] = QSOList.QSOlist[i].fldSerialNoS;
                        s[57] = QSOList.QSOlist[i].fldSPC;
                        s[58] = QSOList.QSOlist[i].fldSPCNum;
                        s[59] = QSOList.QSOlist[i].fldState;
                        s[60] = QSOList.QSOlist[i].fldStation;
                        s[61] = QSOList.QSOlist[i].fldTenTen;
                        s[62] = QSOList.QSOlist[i].fldTimeOffStr;
                        s[63] = QSOList.QSOlist[i].fldTransmitterID;

                        // The primary key is the item text in column 0, so each value in s lands
                        // one column to the right of its index.
                        FormFunctions.SetAddTextListViewItem(f, l, Convert.ToString(QSOList.QSOlist[i].fldPrimaryKey), s);


                        // Most Recent list limit
                        counter++;
                        // Returning here ends the update bracket and clears ListingNow just as the
                        // normal end of the loop does.
                        if (counter >= t)
                        {
                            FormFunctions.SetUDBeginEndListView(f, l, false);
                            ListingNow = false;
                            return;
                        }
                    }
                }
                FormFunctions.SetUDBeginEndListView(f, l, false);
                ListingNow = false;
              
            }
            catch
            {
                // ListingNow is cleared on any exception so later rebuilds are not blocked.
                ListingNow = false;
            }

        }
        /// <summary>
        /// Fills a list view from QSOListTemp.QSOlistTemp, newest first, with the same column
        /// layout as the main list and every temp record included. A call made while another
        /// listing runs is dropped without setting NeedToList, and ListviewManager is used instead
        /// of the FormFunctions helpers.
        /// </summary>
        public static void ListCallsInTempList(ListView l, int t)
		{
            try
            {
                if (ListingNow)
                {
                    return;
                }

                l.Sorting = SortOrder.None;

                ListingNow = true;
                string[] s = new string[66];

                lock (QSOListTemp.QSOlistTemp)
                {
                    ListviewManager.ClearItems(l);
                }
                int counter = 0;

                for (int i = QSOListTemp.QSOlistTemp.Count - 1; i > -1; i--)
                {
                    s[0] = QSOListTemp.QSOlistTemp[i].fldAge;
                    s[1] = QSOListTemp.QSOlistTemp[i].fldARCI;
                    s[2] = QSOListTemp.QSOlistTemp[i].fldBand;
                    s[3] = QSOListTemp.QSOlistTemp[i].fldCall;
                    s[4] = QSOListTemp.QSOlistTemp[i].fldCategory;
                    s[5] = QSOListTemp.QSOlistTemp[i].fldCheck;
                    s[6] = QSOListTemp.QSOlistTemp[i].fldClass;
                    s[7] = QSOListTemp.QSOlistTemp[i].fldComments;
                    s[8] = QSOListTemp.QSOlistTemp[i].fldComputerName;
                    s[9] = QSOListTemp.QSOlistTemp[i].fldContestID;
                    s[10] = QSOListTemp.QSOlistTemp[i].fldContinent;
                    s[11] = QSOListTemp.QSOlistTemp[i].fldCountryDXCC;
                    s[12] = QSOListTemp.QSOlistTemp[i].fldCountryWorked;
                    s[13] = QSOListTemp.QSOlistTemp[i].fldCountyR;
                    s[14] = QSOListTemp.QSOlistTemp[i].fldCountyS;
                    s[15] = QSOListTemp.QSOlistTemp[i].fldCQZone;

                    // Same date and time handling as the main list: an unparsable part leaves its
                    // half of the column empty.
                    DateTime TempDt = System.Convert.ToDateTime("1099/01/01");
                    bool TD = DateTime.TryParse(QSOListTemp.QSOlistTemp[i].fldTimeOnStr, out TempDt);

                    string TimeOnConverted = "";
                    if (TD) TimeOnConverted = TempDt.ToString("HH:mm");

                    string DateOnConverted = "";
                    TD = DateTime.TryParse(QSOListTemp.QSOlistTemp[i].fldDateStr, out TempDt);
                    if (TD) DateOnConverted = TempDt.ToString("MM/dd");

                    s[16] = DateOnConverted + "  " + TimeOnConverted;
                    s[17] = QSOListTemp.QSOlistTemp[i].fldFists;
                    s[18] = FormatFrequencyString(QSOListTemp.QSOlistTemp[i].fldFrequency);
                    s[19] = QSOListTemp.QSOlistTemp[i].fldFuture1;
                    s[20] = QSOListTemp.QSOlistTemp[i].fldFuture2;
                    s[21] = QSOListTemp.QSOlistTemp[i].fldGridR;
                    s[22] = QSOListTemp.QSOlistTemp[i].fldGridS;
                    s[23] = QSOListTemp.QSOlistTemp[i].fldIARUZone;
                    s[24] = QSOListTemp.QSOlistTemp[i].fldInitials;
                    s[25] = QSOListTemp.QSOlistTemp[i].fldIOTA;
                    s[26] = QSOListTemp.QSOlistTemp[i].fldITUZone;
                    s[27] = QSOListTemp.QSOlistTemp[i].fldLightHouse;
                    s[28] = QSOListTemp.QSOlistTemp[i].fldMode;
                    s[29] = QSOListTemp.QSOlistTemp[i].fldModeContest;
                    s[30] = QSOListTemp.QSOlistTemp[i].fldNameR;
                    s[31] = QSOListTemp.QSOlistTemp[i].fldNameS;
                    s[32] = QSOListTemp.QSOlistTemp[i].fldOperator;
                    s[33] = QSOListTemp.QSOlistTemp[i].fldOther1;
                    s[34] = QSOListTemp.QSOlistTemp[i].fldOther2;
                    s[35] = QSOListTemp.QSOlistTemp[i].fldOther3;
                    s[36] = QSOListTemp.QSOlistTemp[i].fldOther4;
                    s[37] = QSOListTemp.QSOlistTemp[i].fldOther5;
                    s[38] = QSOListTemp.QSOlistTemp[i].fldOther6;
                    s[39] = QSOListTemp.QSOlistTemp[i].fldOther7;
                    s[40] = QSOListTemp.QSOlistTemp[i].fldOther8;
                    s[41] = QSOListTemp.QSOlistTemp[i].fldPoints.ToString();
                    s[42] = QSOListTemp.QSOlistTemp[i].fldPower;
                    s[43] = QSOListTemp.QSOlistTemp[i].fldPrecedence;
                    s[44] = QSOListTemp.QSOlistTemp[i].fldPrefix;
                    s[45] = QSOListTemp.QSOlistTemp[i].fldPropMode;
                    s[46] = QSOListTemp.QSOlistTemp[i].fldQSLConfByR;
                    s[47] = QSOListTemp.QSOlistTemp[i].fldQSLConfByS;
                    s[48] = QSOListTemp.QSOlistTemp[i].fldQSLR;
                    s[49] = QSOListTemp.QSOlistTemp[i].fldQSLS;
                    s[50] = QSOListTemp.QSOlistTemp[i].fldQTHGroup;
                    s[51] = QSOListTemp.QSOlistTemp[i].fldRstR;
                    s[52] = QSOListTemp.QSOlistTemp[i].fldRstS;
                    s[53] = QSOListTemp.QSOlistTemp[i].fldSatName;
                    s[54] = QSOListTemp.QSOlistTemp[i].fldSection;
                    s[55] = QSOListTemp.QSOlistTemp[i].fldSerialNoR;
                    s[56] = QSOListTemp.QSOlistTemp[i].fldSerialNoS;
                    s[57] = QSOListTemp.QSOlistTemp[i].fldSPC;
                    s[58] = QSOListTemp.QSOlistTemp[i].fldSPCNum;
                    s[59] = QSOListTemp.QSOlistTemp[i].fldState;
                    s[60] = QSOListTemp.QSOlistTemp[i].fldStation;
                    s[61] = QSOListTemp.QSOlistTemp[i].fldTenTen;
                    s[62] = QSOListTemp.QSOlistTemp[i].fldTimeOffStr;
                    s[63] = QSOListTemp.QSOlistTemp[i].fldTransmitterID;

                    ListviewManager.AddItem(l, Convert.ToString(QSOListTemp.QSOlistTemp[i].fldPrimaryKey), s);

                    counter++;
                }
                ListingNow = false;
            }
            catch
            {
                ListingNow = false;
            }

        }

        /// <summary>
        /// Rebuilds the DX spot view from DXSpotsList.DXSpotslist, newest first, capped at t rows,
        /// with -1 meaning 20. The item text is the spot's UTC time as HH:mm:ss; the following
        /// columns are call, frequency, QTH, status, de: with continent and comments, prefix and
        /// the second time field.
        /// </summary>
        public static void ListCallsinDXList(Form f, ListView l, int t)
        {
            if (t == -1) t = 20;
            string St = "";

            string[] Ss = new string[10];

            // Only the clear runs under the lock; the loop below reads the spot list unlocked.
            lock (DXSpotsList.DXSpotslist)
            {
                FormFunctions.SetClearListView(f, l);
            }
            int counter = 0;
            for (int i = DXSpotsList.DXSpotslist.Count - 1; i > -1; i--)
            {
                St = DXSpotsList.DXSpotslist[i].dxDateTimeUTC.ToString("HH:mm:ss");
                Ss[0] = DXSpotsList.DXSpotslist[i].dxCall;
                Ss[1] = DXSpotsList.DXSpotslist[i].dxFrequency;
                Ss[2] = DXSpotsList.DXSpotslist[i].dxQTH;
                Ss[3] = DXSpotsList.DXSpotslist[i].dxStatus;
                Ss[4] = "de: " + DXSpotsList.DXSpotslist[i].dxContinent + " " + DXSpotsList.DXSpotslist[i].dxComments;
                Ss[5] = DXSpotsList.DXSpotslist[i].dxPrefix;
                Ss[6] = DXSpotsList.DXSpotslist[i].dxDateTime2;
                FormFunctions.SetAddTextListViewItem(f, l, St, Ss);

                // Most Recent list limit
                counter++;
                if (counter >= t)
                {
                    return;
                }
            }

        }

        /// <summary>
        /// Adds one newly logged QSO to the top of the main list without a rebuild. Under network
        /// logging with band-only listing, a QSO on another band is ignored. Subitems follow the s
        /// array order of ListCallsInMainList after the key. If a rebuild is running the row is not
        /// inserted and NeedToList requests a full rebuild instead.
        /// </summary>
        public static void InsertCallInMainList(Form f, ListView l, int t, VariablesQSORecord qso)
		{
            if (NetworkLogging.TCPNetworkLogging && ListCurrentBandOnly && qso.fldBand != Variables.currentBand) return;
            l.Sorting = SortOrder.None;

            ListViewItem lv1 = new ListViewItem(Convert.ToString(qso.fldPrimaryKey));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldAge));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldARCI));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldBand));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldCall));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldCategory));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldCheck));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldClass));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldComments));
          	lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldComputerName));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldContestID));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldContinent));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldCountryDXCC));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldCountryWorked));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldCountyR));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldCountyS));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldCQZone));
            // TryParse replaces this initial value; unparsable parts give empty text, as in the
            // full rebuild.
            DateTime TempDt = System.Convert.ToDateTime("1099/01/01");
            bool TD = DateTime.TryParse(qso.fldTimeOnStr, out TempDt);
            string TimeOnConverted = "";
            if (TD) TimeOnConverted = TempDt.ToString("HH:mm");
            string DateOnConverted = "";
            TD = DateTime.TryParse(qso.fldDateStr, out TempDt);
            if (TD) DateOnConverted = TempDt.ToString("MM/dd");
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, DateOnConverted + "  " + TimeOnConverted));
          	lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldFists));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, FormatFrequencyString(qso.fldFrequency)));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldFuture1));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldFuture2));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldGridR));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldGridS));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldIARUZone));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldInitials));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldIOTA));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldITUZone));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldLightHouse));
	        lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldMode));
	        lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldModeContest));
	        lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldNameR));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldNameS));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldOperator));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldOther1));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldOther2));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldOther3));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldOther4));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldOther5));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldOther6));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldOther7));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldOther8));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldPoints.ToString()));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldPower));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldPrecedence));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldPrefix));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldPropMode));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldQSLConfByR));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldQSLConfByS));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldQSLR));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldQSLS));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldQTHGroup));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldRstR));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldRstS));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldSatName));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldSection));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldSerialNoR));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldSerialNoS));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldSPC));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldSPCNum));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldState));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldStation));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldTenTen));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldTimeOffStr));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, qso.fldTransmitterID));

            if (ListingNow)
            {
                NeedToList = true;
            }
            else
            {
                // Index 0 puts the newest row on top, matching the newest-first order of a full
                // rebuild.
                FormFunctions.SetInsertAddTextListViewItem(f, l, lv1, 0);
                if (!listAll)
                {
                    // Keeps the short view at 20 rows: when the insert makes 21, the bottom row,
                    // the oldest, is removed.
                    if (l.Items.Count > 20) FormFunctions.SetRemoveTextListViewItem(f, l, l.Items.Count - 1);
                }
            }


        }
        /// <summary>
        /// Builds a row from the last spot in DXSpotsList.DXSpotslist, inserts it at position index
        /// and passes the same item to DXSpotForBigList handlers. SubItems[4] is the status column,
        /// because the time occupies position 0 as item text.
        /// </summary>
        public static void InsertCallInDXList(Form f, ListView l, int index)
        {

            ListViewItem lv1 = new ListViewItem(DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1].dxDateTimeUTC.ToString("HH:mm:ss"));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1].dxCall));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1].dxFrequency));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1].dxQTH));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1].dxStatus));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, "de: " + DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1].dxFrom + " " + DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1].dxComments));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1].dxPrefix));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1].dxDateTime2));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1].dxContinent));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1].dxBearing));
            lv1.SubItems.Add(new ListViewItem.ListViewSubItem(lv1, DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1].dxDistance));
            // The status must exceed four characters and start with NEED in any case: NEEDED is
            // highlighted, NEED alone is not.
            if (DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1].dxStatus.Length > 4 && DXSpotsList.DXSpotslist[DXSpotsList.DXSpotslist.Count - 1].dxStatus.Substring(0,4).ToUpper() == "NEED") 
            {
                // WinForms applies subitem fonts and colours only when UseItemStyleForSubItems is
                // false.
                lv1.UseItemStyleForSubItems = false;
                lv1.SubItems[4].Font = new System.Drawing.Font(l.Font.Name, l.Font.Size, System.Drawing.FontStyle.Bold);
                lv1.SubItems[4].ForeColor = System.Drawing.Color.Red;
            }
            FormFunctions.SetInsertAddTextListViewItem(f, l, lv1, index);
            OnSpotForLargeList(lv1);
        }

        /// <summary>
        /// When AlternateMainListBackcolorWithDefault is on, paints rows 0, 2, 4 and so on
        /// Gainsboro; the rows between keep their colour. Errors are ignored.
        /// </summary>
        private static void ColorListForAlternatingBackcolor(ListView l)
        {
			try
             {
               if (Variables.AlternateMainListBackcolorWithDefault)
               {
                for (int index = 0; index < l.Items.Count; index = index + 2)
                            {
                                l.Items[index].BackColor = Color.Gainsboro;
                            }
                }
             }
            catch{}
        }

        

        /// <summary>
        /// Rewrites the log file from memory: CreateNewAccessDatabase deletes and recreates
        /// userPathFile, each in-memory record is inserted through the stay-open path, then the
        /// connection is closed. Rows in the file but not in memory are lost, and the rows take new
        /// keys from the counter column because AddRecord does not write fldPrimaryKey.
        /// </summary>
        public static void SaveCompleteQSOList()
        {
            //Create New Database.
            CreateNewAccessDatabase(userPathFile);
            // Save contents of Memory to Disk..

            foreach (VariablesQSORecord qso in QSOList.QSOlist)
            {
                // Stay-open mode reuses one connection for every insert; it is closed once after
                // the loop.
                AddRecord(qso, 1);
            }
            AccessDatabaseManager.CloseMDBConnection();
        }
#endregion
#region Formating Functions
        /// <summary>
        /// Formats a stored frequency with five decimals and the current culture's separators. Text
        /// that does not parse, or parses to zero or less, comes back unchanged. Example: 14.025
        /// becomes 14.02500, and with comma grouping 1296.1 becomes 1,296.10000.
        /// </summary>
        public static string FormatFrequencyString(string qfreq)
        {   
            	
            	string Temp =qfreq;
			   	double Converter = 0;
                bool ConvertSuccess = double.TryParse(qfreq, out Converter);
				// A failed parse leaves Converter at 0, which this test treats like a zero
				// frequency.
				if (Converter > 0 )
				{
				  Temp = Converter.ToString("N5");
				}				
				return Temp;
        }
        /// <summary>
        /// Prepares a value for a single-quoted SQL literal: trims it and doubles each apostrophe,
        /// so O'Neil becomes O''Neil. Null and empty strings come back as given; whitespace-only
        /// text is trimmed to empty.
        /// </summary>
        public static string SNSQC(string s)
        {
            //Stand for single single quote character in SQL.
            if (s != null && s.Length > 0)
            {
                 s = s.Trim();
                if (s.IndexOf("''") > -1) s.Replace("''", "'");
                if (s.IndexOf("'") > -1)
                {
                    string c = s.Replace("'", "''");

                    return c;
                }
                
            }
            return s;
        }



        /// <summary>
        /// Reverses the apostrophe doubling of SNSQC, so O''Neil becomes O'Neil; SNSQC's trimming
        /// is not undone.
        /// </summary>
        public static string RestoreNastySingleQuoteCharacter(string s)
        {
            //Stand for single single quote character in SQL.
            string c = s.Replace("''", "'");

            return c;
        }
#endregion
#region Other

        /// <summary>
        /// Returns the row count of tblContacts read from userPathFile, -1 when the query throws,
        /// or -2 when ConnectionString names no existing file.
        /// </summary>
        public static int CheckQSOCount(string ConnectionString)
        {

            if (ApplicationPath.FileExists(ConnectionString))
            {
                try
                {
                    //Do the Connection String
                    ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Ole DB Services=-4; Data Source=" + ConnectionString;


                    // Get a count of the number of records in the ARQP
                    string SelectString = "SELECT COUNT(*) FROM tblcontacts";

                    DataSet MyDataSet = AccessDatabaseManager.GetDatasetResetCounter(userPathFile, SelectString);
                    // COUNT(*) yields one row with one column, read here and converted to int.
                    int counter = Convert.ToInt32(MyDataSet.Tables[0].Rows[0].ItemArray[0]);
                    MyDataSet.Dispose();
                    return counter;
					
                }
                catch
                {
                	return -1;
                }
               
             }     
			else
				return -2;
            
        }


        /// <summary>
        /// Returns the highest primary key among rows whose call, date string and time-on string
        /// match exactly; keys rise with each insert, so that is the latest matching row. It
        /// returns 0 when the file is missing, nothing matches, since Rows[0] then throws and is
        /// caught, or the query fails.
        /// </summary>
        public static int DetermineLastIndexNumberEntered(string ConnectionString, string CallToCheck, string DateToCheck, string TimeToCheck)
        {

            if (ApplicationPath.FileExists(ConnectionString))
            {
                try
                {
                    ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Ole DB Services=-4; Data Source=" + ConnectionString;
                    // Each value goes through SNSQC so an apostrophe cannot end the literal early;
                    // DESC puts the highest key in the first row.
                    string SelectString = "select fldPrimaryKey from tblContacts where fldCall = '" + SNSQC(CallToCheck) + "' and fldDateStr = '" + SNSQC(DateToCheck) + "' and fldTimeOnStr = '" + SNSQC(TimeToCheck) + "' order by fldPrimaryKey DESC";
                    DataSet MyDataSet = AccessDatabaseManager.GetDatasetResetCounter(userPathFile, SelectString);
                    int counter = Convert.ToInt32(MyDataSet.Tables[0].Rows[0].ItemArray[0]);
                    MyDataSet.Dispose();
                    return counter;

                }

                catch
                {
                    return 0;
                }
            }

            else
            return 0;

        }



	/// <summary>
	/// Signals an edit or delete to instances sharing the log by writing the UTC time and this
	/// machine's host name to the log path with its last three characters replaced by edf:
	/// LogData.mdb gives LogData.edf. It then re-reads that file's write time, so this instance's
	/// next CheckForEditDeleteUpdate does not report its own change, and sends an edit-delete
	/// command message. Failures are swallowed.
	/// </summary>
	public static void WriteEditDeleteFile(string file)
	{


		// The length test keeps Substring from failing on paths of three characters or fewer.
		if (ApplicationPath.FileExists(file) && file.Length > 3)
		{
		        //Attempt to create an .edf to signal an edit or delete.
				string editDeleteFile = file.Substring(0, file.Length - 3) + "edf";
				// This text is informational; CheckForEditDeleteUpdate compares the file's write
				// time, not its content.
				string editDeleteDt = DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n" + Dns.GetHostName();
	        
			
			    try
				{
					FileFunctions.WriteAsciiFile(editDeleteDt, editDeleteFile, true);
	    			GetEditDeleteDateFromFileAttibute(file);
                    N3FJPTCP.Send("<CMD><EDITDELETEEVENT></CMD>");	        
                }
	        	catch{}
		}

	}
	/// <summary>
	/// Returns true once for each newer write of the .edf file: when its UTC write time, formatted
	/// as yyyy/MM/dd HH:mm:ss, sorts after the stored string, the stored string advances and true
	/// is returned, and later calls return false until the file is written again. Two writes in the
	/// same second count as one. A missing log, a missing signal file or an error gives false.
	/// </summary>
	public static bool CheckForEditDeleteUpdate(string file)
	{


		if (ApplicationPath.FileExists(file) && file.Length > 3)
		{

	        
			//Edit Delete Update Event check.
			string editDeleteFile = file.Substring(0, file.Length - 3) + "edf";
			if (ApplicationPath.FileExists(editDeleteFile))
			{
				try
				{
					FileInfo finfo = new FileInfo(editDeleteFile);
					// Formatted exactly like LastEditDeleteWriteDateString so the string
					// comparison below orders them by time.
					string fileWriteDate = finfo.LastWriteTimeUtc.ToString("yyyy/MM/dd HH:mm:ss");
					int outOfDateChecker = fileWriteDate.CompareTo(LastEditDeleteWriteDateString);
					if (outOfDateChecker == 1)
					{
						LastEditDeleteWriteDateString = fileWriteDate;
						return true;
					}
				}
				catch {return false;}
			}
			return false;
		}
		return false;
	 }

	/// <summary>
	/// Sets the baseline for CheckForEditDeleteUpdate: the .edf write time when that file exists,
	/// otherwise, or on error, the current UTC time, so only signals written after this call count
	/// as new.
	/// </summary>
	public static void GetEditDeleteDateFromFileAttibute(string file)
	{
	 if (ApplicationPath.FileExists(file) && file.Length > 3)
		{
			//Edit Delete Update Event check.
			string editDeleteFile = file.Substring(0, file.Length - 3) + "edf";
			if (ApplicationPath.FileExists(editDeleteFile))
			{
				try
				{
					FileInfo finfo = new FileInfo(editDeleteFile);
					string fileWriteDate = finfo.LastWriteTimeUtc.ToString("yyyy/MM/dd HH:mm:ss");
					LastEditDeleteWriteDateString = fileWriteDate;
				}
				catch {LastEditDeleteWriteDateString = DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss");}
			}
			else LastEditDeleteWriteDateString =  DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss");
		}
		else LastEditDeleteWriteDateString =  DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss");
		return;
	}


	/// <summary>
	/// Refreshes reference files in userPathShared from the web. The three country-file links start
	/// from built-in defaults; when the remote settings text is not empty they are replaced by
	/// values parsed from its tags, and four more reference files are fetched first. OnStart is the
	/// only place here that reads these files, hence the restart request. The first failed download
	/// stops the rest, and files already fetched stay.
	/// </summary>
	public static void DownloadCountryFilesFromAD1C()
	{try
		{
		//Download the country files from country-file.com for browser and ADIF matching.
		RetrieveWebsiteStoredSettings();
		//below line can be changed by settings file read on startup.
		string test = "HTTP://www.country-files.com/fenvidex/arrlpre3.txt";
		string testb = "HTTP://www.country-files.com/fenvidex/ADIFCnt.txt";
		string testc = "HTTP://www.country-files.com/fenvidex/cqwwpre3.txt";
		

		WebClient webClient = new WebClient();

		// After a failed fetch WebsiteStoredSettings holds ERROR, which is not empty, so this
		// branch runs in that case too.
		if (WebsiteStoredSettings.Length > 0)
		{
			test = StringFunctions.ParseFieldInXMLRecord(WebsiteStoredSettings, "ARRLPRE3LINK");
			testb = StringFunctions.ParseFieldInXMLRecord(WebsiteStoredSettings, "ADIFCNTLINK");
			testc = StringFunctions.ParseFieldInXMLRecord(WebsiteStoredSettings, "CQWWPRE3LINK");
			webClient.DownloadFile("http://www.contestlogger.example/downloads/BandPlan.txt", userPathShared + "\\BandPlan.txt");
			webClient.DownloadFile("HTTP://www.contestlogger.example/downloads/CountryToMasterPrefix.txt", userPathShared + "\\CountryToMasterPrefix.txt");
			webClient.DownloadFile("HTTP://www.contestlogger.example/downloads/ModeList.txt", userPathShared + "\\ModeList.txt");
			webClient.DownloadFile("HTTP://www.contestlogger.example/downloads/SubModeList.txt", userPathShared + "\\SubModeList.txt");

		}

		//below line can be changed by settings file read on startup.
		webClient.DownloadFile(test, userPathShared + "\\arrlpre3.txt");
		//below line can be changed by settings file read on startup.
		webClient.DownloadFile(testb, userPathShared + "\\ADIFCnt.txt");
		//below line can be changed by settings file read on startup.
		webClient.DownloadFile(testc, userPathShared + "\\cqwwpre3.txt");
		MessageBox.Show("All the necessary country and band plan files have been successfully downloaded.  Please close and restart this program to load the new country and band plan files.", "Country and Band Plan Files Successfully Downloaded!");
		}//end try
		catch (Exception e)
		{
			MessageBox.Show(e.Message, "Error Downloading Country Files");
		}


	}

    /// <summary>
    /// Sends a DX cluster spot for the newest QSO. The stored frequency times 1000 gives kHz, so
    /// 14.025 becomes 14025; if that is 0 the user is asked for kHz, which is used without scaling.
    /// The line is DX, the frequency with one decimal, the call and any AdditionalSpotLastText,
    /// trimmed and ended with CR LF. Without spotting enabled, or with an empty log, it only shows
    /// a message.
    /// </summary>
    public static void SpotLast( Label lblDialogue = null)
    {
        if (MainWorker.telnetWorker.TelnetEnabled() && QSOList.QSOlist.Count > 0)
        {
            String call = QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldCall;
            double freq = 0;

            double.TryParse(QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldFrequency, out freq);
            freq = freq * 1000;
            if (freq == 0)
            {
                string f = "";
                SystemSounds.Beep.Play();
                InputBox.Display("Frequency Required to Post DX Spot", "Please enter the DX Spot Frequency in Kilohertz.", ref f);
                double.TryParse(f, out freq);
            }

            // A cancelled or unparsable prompt leaves freq at 0, and nothing is sent.
            if (freq > 0)
            {

                // A new call or a new frequency is enough to spot again; the same pair twice in a
                // row is skipped.
                if (LastDXCallSpotted != call || LastDXFrequencySpotted != freq)
                {


                    // Example: 14025 with the trimmed extra text produces DX 14025.0, the call and
                    // that text, followed by CR LF.
                    string line = ("DX " + StringFunctions.CheckAndReformatForCommaInsteadOfDecimal(freq.ToString("f1")) + " " + call + MainWorker.AdditionalSpotLastText()).Trim() + "\r\n";

                    MainWorker.telnetWorker.TelnetWrite(line);
                    LastDXFrequencySpotted = freq; //prevent unwanted duplicates.
                    LastDXCallSpotted = call; //prevent unwanted duplicates.
                    // Confirmation appears only when the caller passed a label.
                    if (lblDialogue != null) lblDialogue.Text = "Thanks for spotting " + call + "!";
                }
            }
        }
        else{

            // The message tells the user which precondition failed: spotting disabled, or no
            // contact yet.
            if (QSOList.QSOlist.Count > 0) MessageBox.Show("Please first click Settings > DX Spotting from the menu options and check the check box to enable DX Spotting!", "Please Enable DX Spotting", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else MessageBox.Show("Please first enter a contact!", "A Contact Hasn't Been Entered", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Builds optional text appended to a spot from the newest QSO. If its fldOther8 contains
    /// XCVR:, MODE: or WF: in any case, that field upper-cased is returned. Otherwise, unless
    /// SuppressDXSpotsTextAutofill is set, stitle chooses the text; with the title assigned here
    /// the QSO-party branch is the one that returns, giving a space, the QSO's fldState, QSO Party:
    /// and its fldCountyR, such as AR QSO Party: followed by the county. Errors give an empty
    /// string.
    /// </summary>
    public static string AdditionalSpotLastText()
    {

        try
        {
            // stitle is compared with contest titles below to pick the text; the value assigned
            // here is fixed.
            string stitle = "FENVIDEX's ARQP Contest Log (Out of State)";
            //All All Contest QSO Party Additional Text goes here.
            try
            {
                if (QSOList.QSOlist.Count > 0)
                {
                    if (QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldOther8.Length > 0)
                    {
                        string checkExistingComment = QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldOther8.ToUpper();
                        if (checkExistingComment.IndexOf("XCVR:") > -1 || checkExistingComment.IndexOf("MODE:") > -1 || checkExistingComment.IndexOf("WF:") > -1) return " " + checkExistingComment;
                    }
                }

                if (!Variables.SuppressDXSpotsTextAutofill)
                {

                    if (stitle == "FENVIDEX's ARRL November Sweepstakes Contest Log" || stitle == "FENVIDEX's ARRL 160 Meter Contest Log" ||
                        stitle == "FENVIDEX's ARRL Field Day Contest Log" || stitle == "FENVIDEX's SPAR Winter Field Day Contest Log" || stitle == "Template")
                    {
                        // Section text is appended unless it is DX.
                        if (QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSection != null &&
                            QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSection != "DX") return " " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSection;
                    }

                    if (stitle == "FENVIDEX's ARRL 10 Meter Contest Log" || stitle == "FENVIDEX's ARRL 10 Meter Contest Log (DX Version)" ||
                        stitle == "FENVIDEX's ARRL International DX Contest Log (DX Version)" || stitle == "FENVIDEX's ARRL RTTY Roundup Contest Log" ||
                        stitle == "FENVIDEX's CQ WW 160 Contest Log" || stitle == "FENVIDEX's NAQP Contest Log" || stitle == "FENVIDEX's NA Sprint Contest Log" || stitle == "FENVIDEX's NA SSB Sprint Contest Log"
                        || stitle == "FENVIDEX's RAC Contest Log" || stitle == "FENVIDEX's Ten Ten Contest Log")
                    {
                        int temp = 0;
                        // SPC text is appended only when it is not a number, not DX and shorter
                        // than four characters.
                        if (QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSPCNum != null)
                            if (!int.TryParse(QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSPCNum, out temp) &&
                                QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSPCNum != "DX" &&
                                QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSPCNum.Length < 4)
                                return " " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSPCNum;
                    }

                    //Special Cases Section
                    if (stitle == "FENVIDEX's ARRL IARU HF Contest Log")
                    {
                        return " IARU HF Contest";
                    }

                    if (stitle == "FENVIDEX's Africa All-Mode International DX Contest")
                    {
                        return " Africa Int DX Contest";
                    }

                    if (stitle == "FENVIDEX's Oceania DX Contest Log")
                    {
                        return " Oceania DX Contest";
                    }

                    if (stitle == "FENVIDEX's All Asian DX Contest Log")
                    {
                        return " All Asian DX Contest";
                    }

                    if (stitle == "FENVIDEX's CWops CWT Contest Log")
                    {
                        return " CWops CWT Contest";
                    }

                    if (stitle == "FENVIDEX's CWops CW Open Contest Log")
                    {
                        return " CWops CW Open Contest";
                    }

                    if (stitle == "FENVIDEX's Winter Field Day Contest Log")
                    {
                        if (QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSection != null)
                            return " Winter Field Day " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSection;
                    }

                    //Special QSO Party Cases
                    if (stitle.IndexOf("QSO Party") > -1 || stitle.IndexOf("Out of") > -1)
                    {
                        string sp = Variables.userState + " QSO Party: ";
                        if (stitle.IndexOf("Out of") > -1) sp = QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldState + " QSO Party: ";
                        return " " + sp + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldCountyR;
                    }

                    if (stitle == "FENVIDEX's School Club Roundup Contest Log")
                    {
                        string scrMult = "";
                        // Class S and C add a school or club marker to the number.
                        if (QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldClass == "S") scrMult = " School!";
                        if (QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldClass == "C") scrMult = " Club Mult!";
                        return " School Club RU: " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSPCNum + scrMult;
                    }


                    if (stitle == "FENVIDEX's ARRL Kids Day Log")
                    {

                        return " Kids Day!: " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSPCNum;
                    }

                    if (stitle == "FENVIDEX's ARRL Rookie Roundup Contest Log") //SPC number has the sent state.
                    {
                        string mult = "";
                        // A point value of exactly 2 adds the Rookie marker.
                        if (QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldPoints == 2) mult = " Rookie!";

                        return " Rookie Roundup!: " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSPCNum + mult;
                    }

                    if (stitle == "FENVIDEX's Jamboree on the Air Log")
                    {
                        return " Scouts JOTA!: " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSPCNum;
                    }

                    if (stitle == "FENVIDEX's VHF Contest Log")
                    {
                        return " " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldGridR;
                    }

                    if (stitle == "FENVIDEX's Hiram P. Maxim Contest Log")
                    {
                        //all stations give spots with "H.P. Maxim 150" and station's section.
                        return " H.P. Maxim 150! " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSection;
                    }
                }

                return "";
            }
            catch
            {
                return "";
            }
        }
        catch
        {
            return "";
        }


    }


    /// <summary>
    /// Plays Duplicate.wav when OnStart found it, otherwise the system beep; an exception from
    /// playing is swallowed.
    /// </summary>
    public static void PlayDuplicateSound()
    {
        try
        {
        // SoundPlayer's SoundLocation is empty by default, which here marks the file as absent.
        if (simpleSoundDuplicate.SoundLocation.Length > 0) simpleSoundDuplicate.Play();
        else System.Media.SystemSounds.Beep.Play();
        }
        catch{}
    }

    /// <summary>
    /// Same rule as PlayDuplicateSound, with needspot.wav.
    /// </summary>
    public static void PlayNeededSpotSound()
    {
        try
        {
        if (simpleSoundNeededSpot.SoundLocation.Length > 0) simpleSoundNeededSpot.Play();
        else System.Media.SystemSounds.Beep.Play();
        }
        catch{}
    }
    /// <summary>
    /// Plays dx.wav only when OnStart found it; with no file nothing sounds.
    /// </summary>
    public static void PlayDXSound()
    {
        try
        {
        if (simpleSoundDX.SoundLocation.Length > 0) simpleSoundDX.Play();
        }
        catch{}
    }


    /// <summary>
    /// Returns an empty string for either value of AddLeadingZeroes.
    /// </summary>
    public static string DetermineSerialNumberSent(bool AddLeadingZeroes)
    {
        try
        {
            return "";
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// Exact, case-sensitive match of abbreviation against the first SectionCounter entries of
    /// lblSecAbbr.
    /// </summary>
    public static bool TestSectionAbbreviation (string abbreviation)
    {
        for (int i = 0; i < SectionCounter; i++)
        {
            if (abbreviation == lblSecAbbr[i]) return true;
        }

        return false;
    }


    /// <summary>
    /// Adds one record's points and mode count to the running totals; OpenLogFile calls it for each
    /// row it reads.
    /// </summary>
    public static void UpdateScoreTotals(VariablesQSORecord qso)
    {
        TotalContactPoints += qso.fldPoints;
        switch (qso.fldModeContest)
        {
            case "CW":
                CWContactCount += 1;
                break;
            case "PH":
                PHContactCount += 1;
                break;
            case "DIG":
                DIGContactCount += 1;
                break;
        }
    }

    /// <summary>
    /// Removes one record's mode count when UpdateLogFile drops it from memory; points are left for
    /// ScoreTotalsRefreshFromRam, which UpdateLogFile runs when it finds new rows.
    /// </summary>
    public static void ReduceScoreTotalsForPartialUpdateFromFile(string mode)
    {
        switch (mode)
        {
            case "CW":
                CWContactCount -= 1;
                break;
            case "PH":
                PHContactCount -= 1;
                break;
            case "DIG":
                DIGContactCount -= 1;
                break;
        }
    }

    /// <summary>
    /// Fills BandList in the order SectionContactTotals reports bands; a band is counted only when
    /// fldBand equals one of these strings exactly.
    /// </summary>
    private static void CreateBandList()
    {
        BandList.Add("2190");
        BandList.Add("630");
        BandList.Add("160");
        BandList.Add("80");
        BandList.Add("60");
        BandList.Add("40");
        BandList.Add("30");
        BandList.Add("20");
        BandList.Add("17");
        BandList.Add("15");
        BandList.Add("12");
        BandList.Add("10");
        BandList.Add("6");
        BandList.Add("2");
        BandList.Add("1.25");
        BandList.Add("70");
        BandList.Add("33");
        BandList.Add("23");
        BandList.Add("13");
        BandList.Add("9");
        BandList.Add("6cm");
        BandList.Add("3");
        BandList.Add("SAT");
    }

    /// <summary>
    /// Summarises contacts whose section, state, SPC number, SPC, first four grid characters or CQ
    /// zone equal sec. Example: two CW QSOs on 20 and one PH on 40 give Total = 3, then Bands:  40
    /// = 1  20 = 2 in BandList order, then CW= 2  PH= 1, on lines split by CR LF. Only CW, PH and
    /// DIG count toward the total; a zero total returns only the Total line, and errors give an
    /// empty string.
    /// </summary>
    public static string SectionContactTotals(string sec)
    {
        try
        {
            int[] BandCountList = new int[BandList.Count];

            for (int i = 0; i < BandList.Count;i++ )
            {
                BandCountList[i] = 0;
            }

            int CWCtr = 0;
            int PHCtr = 0;
            int DIGCtr = 0;
            string rtnStr = "";

            foreach (VariablesQSORecord qso in QSOList.QSOlist)
            {
                string GridOneLine = qso.fldGridR;
                // The grid is cut to four characters so a six-character locator can match a
                // four-character sec.
                if (GridOneLine.Length > 4) GridOneLine = GridOneLine.Substring(0, 4);

                if (qso.fldSection == sec || qso.fldState == sec || qso.fldSPCNum == sec || qso.fldSPC == sec || GridOneLine == sec || qso.fldCQZone == sec)
                {
                    switch (qso.fldModeContest)
                    {
                        case "PH":
                            PHCtr++;
                            break;
                        case "CW":
                            CWCtr++;
                            break;
                        case "DIG":
                            DIGCtr++;
                            break;
                    }
                    for (int i = 0; i < BandList.Count; i++)
                    {
                        // Only the first matching band counts; a band not in BandList adds to the
                        // mode totals but to no band.
                        if (qso.fldBand == BandList[i])
                        {
                            BandCountList[i]++;
                            break;
                        }
                    }
                }
            }
            rtnStr = rtnStr + "Total = " + (CWCtr + PHCtr + DIGCtr).ToString() + "\r\n";
            if (CWCtr + PHCtr + DIGCtr > 0)
            {

                rtnStr += "Bands:  ";
                for (int i = 0; i < BandList.Count; i++)
                {
                    if (BandCountList[i] > 0)
                    {
                        rtnStr = rtnStr + BandList[i] + " = " + BandCountList[i].ToString() + "  ";
                    }
                }
                // Trim removes the spaces after the last band before the line break is added.
                rtnStr = rtnStr.Trim();
                rtnStr += "\r\n";
                if (CWCtr > 0) rtnStr = rtnStr + "CW= " + CWCtr.ToString() + "  ";
                if (PHCtr > 0) rtnStr = rtnStr + "PH= " + PHCtr.ToString() + "  ";
                if (DIGCtr > 0) rtnStr = rtnStr + "DIG= " + DIGCtr.ToString() + "  ";

            }
            return rtnStr;
        }
        catch {
            return "";
        }
    }

    /// <summary>
    /// Returns the great-circle bearing in degrees from (UrLat, UrLong) to (cntlat, cntlong).
    /// Dividing by radcnstant turns degrees into radians, and Atan(-c / Sqrt(1 - c*c)) + 2*Atan(1)
    /// is arccos(c), used for both the angular distance Y and the angle x. Example: UrLat 0, UrLong
    /// 0, cntlat 0, cntlong 90 gives CosY 0, Y 90 and x 90; sin of -90 degrees is negative, so 270
    /// is returned.
    /// </summary>
    public static double CalculateBearing(double cntlat, double cntlong, double UrLat, double UrLong)
    {
        try
        {
            double CosY;
            double Y;
            double x;
            double radcnstant = 57.29577951;

            CosY = Math.Sin(UrLat / radcnstant) * Math.Sin(cntlat / radcnstant) + Math.Cos(UrLat / radcnstant) * Math.Cos(cntlat / radcnstant) * Math.Cos((UrLong - cntlong) / radcnstant);
            Y = radcnstant * (Math.Atan(-CosY / Math.Sqrt(-CosY * CosY + 1)) + 2 * Math.Atan(1));
            x = Math.Atan(-((Math.Sin(cntlat / radcnstant) - Math.Sin(UrLat / radcnstant) * CosY) / (Math.Cos(UrLat / radcnstant) * Math.Sin(Y / radcnstant))) / Math.Sqrt(-((Math.Sin(cntlat / radcnstant) - Math.Sin(UrLat / radcnstant) * CosY) / (Math.Cos(UrLat / radcnstant) * Math.Sin(Y / radcnstant))) * ((Math.Sin(cntlat / radcnstant) - Math.Sin(UrLat / radcnstant) * CosY) / (Math.Cos(UrLat / radcnstant) * Math.Sin(Y / radcnstant))) + 1)) + 2 * Math.Atan(1);

            // The sign of sin(UrLong - cntlong) chooses between x and its complement 360 - x.
            if (Math.Sin((UrLong - cntlong) / radcnstant) > 0) return radcnstant * x;
            return 360 - (radcnstant * x);

        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Returns the central angle between the points in radians, from the same arccos form as
    /// CalculateBearing, times 3955.75791314991. Example: points at 0,0 and 0,90 are pi/2 apart,
    /// giving about 6213.7.
    /// </summary>
    public static double CalculateDistance(double cntlat, double cntlong, double UrLat, double UrLong)
    {
        try
        {


            double CosY;
            CosY = Math.Sin(UrLat / 57.29577951) * Math.Sin(cntlat / 57.29577951) + Math.Cos(UrLat / 57.29577951) * Math.Cos(cntlat / 57.29577951) * Math.Cos((UrLong - cntlong) / 57.29577951);
            CosY = Math.Atan(-CosY / Math.Sqrt(-CosY * CosY + 1)) + 2 * Math.Atan(1);
            // When rounding pushes the cosine just past 1, the square root is of a negative number
            // and gives NaN; this returns 0 for that case and for infinity.
            if (Double.IsNaN(CosY) || Double.IsInfinity(CosY)) return 0;
            return 3955.75791314991 * (CosY);

        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Adds 180 and wraps at 360: 45 gives 225 and 270 gives 90.
    /// </summary>
    public static double CalculateBearingLongPath(double BearingShortPath)
    {
        try
        {
            return (BearingShortPath + 180) % 360;

        }
        catch
        {
            return -1;
        }
    }

    /// <summary>
    /// Toggles a label between short and long path. It reads the number after the last space and
    /// writes Long path: with that value plus 180 modulo 360, or Bearing: with the same calculation
    /// when the label already says Long. Example: Bearing: 45 becomes Long path: 225, and a second
    /// call gives Bearing: 45. Text with no parsable number is read as 0.
    /// </summary>
    public static void LabelBearingLongPath(Label l)
    {
        string rtni = "Long path: ";
        if (l.Text.IndexOf("Long") > -1) rtni = "Bearing: ";

        double bearing = 0;
        string strTemp = "";
        // Walks back from the end until a space, building the trailing number; index 0 is never
        // read.
        for (int i = l.Text.Length - 1; i > 0; i--)
        {
            if (l.Text.Substring(i, 1) == " ")
            {
                //Found the start of the number.
                break;
            }
            strTemp = l.Text.Substring(i, 1) + strTemp;
        }
        double.TryParse(strTemp, out bearing);
        l.Text = rtni + CalculateBearingLongPath(bearing).ToString();
    }

    /// <summary>
    /// A call of three or more characters is valid when its second or third character is a digit:
    /// A1BC and AB2C pass, ABCD fails, and two characters or fewer always fail. When invalid and
    /// DisplayMessage is true it beeps and warns that some upload services take only real call
    /// signs in the Operator tag.
    /// </summary>
    public static bool CheckIfValidCall(string s, bool DisplayMessage)
    {
        bool flag = false;
        if (s.Length > 2)
        {
            flag = true;
            int nbr = 0;
            bool isNbr2 = int.TryParse(s.Substring(1, 1), out nbr);
            bool isNbr3 = int.TryParse(s.Substring(2, 1), out nbr);
            if (!isNbr2 && !isNbr3)
            {
                flag = false;
            }
        }


        if (!flag && DisplayMessage)
        {
            if (DisplayMessage)
            {
                System.Media.SystemSounds.Beep.Play();
                string msg = "It appears you didn't enter a valid call sign in the Operator field.  That's fine for use with this software, but please be aware that some services such as QRZ will NOT accept uploads that have an Operator tag with any other value than a valid call sign.";
                MessageBox.Show(msg, "Some Services Require Call Signs", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        return flag;
    }

    /// <summary>
    /// Prepares a save by rename. For a path containing .mdb it closes the log connection, builds
    /// the lower-cased path with .mdb replaced by .tmp, opens the connection on that name and
    /// deletes any file already there. It returns the temp path, or an empty string with a message
    /// when no .mdb is found; SaveRenameProcedureEnd completes the swap.
    /// </summary>
    public static string SaveRenameProcedureStart(string PrimaryFile)
    {
        //Set Current DB name from primarypath.
        int txt = PrimaryFile.ToLower().IndexOf(".mdb");

        if (txt > -1)
        {
            AccessDatabaseManager.CloseMDBConnection();

            string tmpfile = PrimaryFile.ToLower().Replace(".mdb", ".tmp");

            AccessDatabaseManager.OpenAccessPersistentConnection(tmpfile);
            if (ApplicationPath.FileExists(tmpfile)) ApplicationPath.DeleteFile(tmpfile);
            if (tmpfile.Length == 0) MessageBox.Show("Unable to create temp file for:\r\n\r\n" + PrimaryFile, "Unable to Create Temp File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return tmpfile;
        }
        else
        {
            MessageBox.Show("Unable to create temp file because no .mdb extension was found for:\r\n\r\n" + PrimaryFile, "Unable to Create Temp File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return "";
        }
    }

    /// <summary>
    /// Completes the swap begun by SaveRenameProcedureStart: closes the connection, deletes
    /// PrimaryFile, renames the .tmp file to PrimaryFile and reopens it. PrimaryFile is deleted
    /// whether or not the temp file exists. After an error PrimaryFile is still reopened before the
    /// message.
    /// </summary>
    public static void SaveRenameProcedureEnd(string PrimaryFile)
    {
        try
        {
            AccessDatabaseManager.CloseMDBConnection();
            int txt = PrimaryFile.ToLower().IndexOf(".mdb");
            if (txt > -1)
            {
                string tmpfile = PrimaryFile.ToLower().Replace(".mdb", ".tmp");
                if (ApplicationPath.FileExists(PrimaryFile)) ApplicationPath.DeleteFile(PrimaryFile);
                if (ApplicationPath.FileExists(tmpfile)) ApplicationPath.RenameFile(tmpfile, PrimaryFile);
            }
            AccessDatabaseManager.OpenAccessPersistentConnection(PrimaryFile);
        }
        catch (Exception e)
        {
            AccessDatabaseManager.OpenAccessPersistentConnection(PrimaryFile);
            MessageBox.Show("Rename procedure error.\r\n\r\n" + e.Message, "Rename Procedure Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }
    }

    /// <summary>
    /// Fetches the remote settings text at most once per run; later calls find it non-empty and
    /// return. On error it stores ERROR and shows the message.
    /// </summary>
    public static void RetrieveWebsiteStoredSettings()
    {
        try
        {
            if (WebsiteStoredSettings.Length == 0)
                WebsiteStoredSettings = WebData.GetWebDataString("http://www.contestlogger.example/settings/settings.txt", "ISO-8859-1", false, 200000, false);
        }
        catch (Exception e)
        {
            WebsiteStoredSettings = "ERROR";
            MessageBox.Show(e.Message, "Error Retrieving Website Settings Data.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }    
    }
    
    /// <summary>
    /// Returns the value of XMLTag from the remote settings, fetching them first if this run has
    /// not tried yet. DefaultValue comes back when the settings are empty, the tag's value is empty
    /// or anything throws.
    /// </summary>
    public static string RetrieveWebsiteSettingsFunction(string XMLTag, string DefaultValue = "")
    {
      try
      {
          RetrieveWebsiteStoredSettings();

          if (WebsiteStoredSettings.Length > 0)
          {
              string rtn = StringFunctions.ParseFieldInXMLRecord(WebsiteStoredSettings, XMLTag);
              if (rtn.Length > 0) return rtn;
              return DefaultValue;
          }
          return DefaultValue;
      }
      catch
        {return DefaultValue;}
    }

    /// <summary>
    /// Copies a one-line summary of the newest QSO to the clipboard: call, then section if set,
    /// else state, else country worked, then frequency, band and mode with a closing !. Example:
    /// the call, the section, 14.025, 20 CW!. Errors, including a null field or a busy clipboard,
    /// are swallowed.
    /// </summary>
    public static void CopyLastContactToClipboard()
    {
        try
        {
            if (QSOList.QSOlist.Count > 0)
            {
                if (QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSection.Length == 0 && QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldState.Length == 0)
                {
                    Clipboard.SetText(QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldCall + ", " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldCountryWorked + ", " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldFrequency + ", " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldBand + " " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldMode + "!");
                }
                else
                {
                    if (QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSection.Length > 0)
                    {
                        Clipboard.SetText(QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldCall + ", " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldSection + ", " 
                        + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldFrequency + ", " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldBand + " " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldMode + "!");
                    }
                    else
                    {
                        Clipboard.SetText(QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldCall + ", " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldState + ", "
                        + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldFrequency + ", " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldBand + " " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldMode + "!");
                    }

                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Checks that the entry's mode group matches a single-mode contest's CW or PH group; the mode
    /// box wins over Variables.currentMode when not empty. For any other contest group it returns
    /// true. On a mismatch it explains, clears the mode box, resets currentMode to the contest's
    /// group and returns false.
    /// </summary>
    public static bool CheckCorrectModeSingleModeContest(TextBox txtEntryMode)
    {
        string mode = Variables.currentMode;
        if (txtEntryMode.TextLength > 0) mode = txtEntryMode.Text;
        mode = RigInterface.PH_CWorDig(mode);
        string contestMode = RigInterface.PH_CWorDig(Variables.ModeForThisContest);

        if (contestMode != "CW" && contestMode != "PH") return true; //This method is only for single mode contests.
        else if (contestMode != mode)
        {
            MessageBox.Show("You selected the " + Variables.ModeForThisContest + " contest in Setup, but the current mode your rig is returning is " + mode +
            ".\r\n\r\nTo select the correct contest, click Settings > Setup.\r\n\r\nTo correct your rig interface settings, click Settings > Rig Interface.  Make sure your Mode Determined By is set to Rig or Frequency.", "Incorrect Mode.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            txtEntryMode.Text = "";
            Variables.currentMode = RigInterface.PH_CWorDig(Variables.ModeForThisContest);
            return false;
        } else
        {
            return true;
        }
    }

    /// <summary>
    /// Opens a frequency change form owned by o for textbox t, unless DisplayingFrequencyForm says
    /// one is already shown.
    /// </summary>
    public static void DisplayFreqChangeForm(Form o, TextBox t)
    {
        if (!MainWorker.DisplayingFrequencyForm)
        {
            frmFrequencyChange ffc = new frmFrequencyChange(t);
            ffc.Owner = o;
            ffc.Show();
        }
    }

    /// <summary>
    /// Lets a number typed in the call box retune the rig. If StripNumbersFromString leaves any
    /// text, the entry is not a frequency and false is returned. Values above 1799 are taken as kHz
    /// and divided by 1000, so 14025 becomes 14.025 while 7.2 stays 7.2. After a change the box is
    /// cleared and true is returned, which PreLogCheck uses to stop logging; without rig polling
    /// nothing changes.
    /// </summary>
    public static bool ChangeFrequencyFromCallField(TextBox t)
    {
        try
        {
            string testV = StringFunctions.StripNumbersFromString(t.Text, false, false, false);
            if (testV.Length > 0) return false;

            double testvalue = 28.475;
            if (RigInterface.PollingRig && t.TextLength > 0 && double.TryParse(t.Text, out testvalue))
            {
                if (testvalue > 1799) testvalue = testvalue / 1000;
                if (RigInterface.PollingRig) RigInterface.ChangeFrequency(testvalue, true, false);
                t.Text = "";
                return true;
            }
            return false;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Shows or hides the frequency column. Column 19 holds frequency because the key fills column
    /// 0 and s[18] lands in column 19; a zero width takes the call column's width (column 4), any
    /// other width becomes 0. Errors such as too few columns are ignored.
    /// </summary>
    public static void ShowFrequencyColumn(ListView l)
    {
        try
        {
            if (l.Columns[19].Width == 0) l.Columns[19].Width = l.Columns[4].Width;
            else l.Columns[19].Width = 0;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Spots the QSO just logged when spot-on-entry, rig polling and spotting are all on. If the
    /// last two QSOs share the same frequency text the spot is skipped, so a run on one frequency
    /// spots only its first contact. Frequency handling and line format match SpotLast, without its
    /// last-call check.
    /// </summary>
    private static void SpotStationsOnEntry()
    {
        try
        {
            if (Variables.SpotStationsOnEntry && RigInterface.PollingRig && MainWorker.telnetWorker.TelnetEnabled() && QSOList.QSOlist.Count > 0)
            {
                if (QSOList.QSOlist.Count > 1)
                {
                    if (QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldFrequency == QSOList.QSOlist[QSOList.QSOlist.Count - 2].fldFrequency)
                    {
                        return; //no duplicate frequency spots on the next entry.
                    }
                }

                String call = QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldCall;
                double freq = 0;

                double.TryParse(QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldFrequency, out freq);
                // Stored frequency times 1000 gives kHz, as in SpotLast; a prompted value is
                // already kHz.
                freq = freq * 1000;
                if (freq == 0)
                {
                    string f = "";
                    SystemSounds.Beep.Play();
                    InputBox.Display("Frequency Required to Post DX Spot", "Please enter the DX Spot Frequency in Kilohertz.", ref f);
                    double.TryParse(f, out freq);
                }
                if (freq > 0)
                {
                    string line = ("DX " + StringFunctions.CheckAndReformatForCommaInsteadOfDecimal(freq.ToString("f1")) + " " + call + MainWorker.AdditionalSpotLastText()).Trim() + "\r\n";
                    MainWorker.telnetWorker.TelnetWrite(line);
                }
            }
        }
        catch(Exception e)
        {
            MessageBox.Show("Error Spotting Station on Entry", e.Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Estimates operating time by summing gaps between consecutive QSOs, in list order, shorter
    /// than SecondsMinimumBreak. Example: QSOs at 10:00, 10:05 and 11:00 with the default 1800 add
    /// 300 and skip the 3300-second gap, giving 300. Pairs whose date and time do not parse are
    /// skipped; a negative gap from out-of-order entries is below the limit and is added.
    /// </summary>
    public static double RobotCalculatedSecondsWorked(double SecondsMinimumBreak = 1800)
    {
        try
        {
            double toBeSent = 0;
            // Starts at 1 so each record is paired with the one before it.
            for (int i = 1; i < QSOList.QSOlist.Count; i++)
            {
                DateTime dt1;
                DateTime dt2;
                bool dt1worked = DateTime.TryParse(QSOList.QSOlist[i].fldDateStr + " " + QSOList.QSOlist[i].fldTimeOnStr, out dt1);
                bool dt2worked = DateTime.TryParse(QSOList.QSOlist[i - 1].fldDateStr + " " + QSOList.QSOlist[i - 1].fldTimeOnStr, out dt2);
                if (dt1worked && dt2worked)
                {
                    TimeSpan ts = dt1 - dt2;
                    if (ts.TotalSeconds < SecondsMinimumBreak) toBeSent = toBeSent + ts.TotalSeconds;
                }
            }
            return toBeSent;
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Asks for the break length in minutes, 60 by default, and sets ContestSecondsElapsed from
    /// RobotCalculatedSecondsWorked with minutes times 60 as the limit; 30 gives 1800 seconds.
    /// Empty or unparsable input leaves the clock unchanged, and the result is cut to whole
    /// seconds.
    /// </summary>
    public static void UpdateOpTimeClockToRobotQuestion()
    {
        string r = "60";
        SystemSounds.Beep.Play();
        InputBox.Display("Reset Your Operating Time to Robot Calculated Time?", "Use this function to reset your total operating time to the contest robot calculated value.\r\n\r\nPlease enter the total minimum number of minutes required to be considered a break for this contest." , ref r);
        if (r.ToUpper() != "")
        {
            try
            {
                double t = 0;
                bool ttype = double.TryParse(r, out t);
                if (ttype)
                {
                    MainWorker.ContestSecondsElapsed = (int)MainWorker.RobotCalculatedSecondsWorked(60 * t);
                }
            }
            catch (Exception e)
            {
              
                MessageBox.Show(e.Message);
            }
        }

    }
    /// <summary>
    /// Checks run when tabbing from the call box: a beep and message when the second and third
    /// characters are both non-digits or a character is outside the allowed set. When both fail the
    /// invalid-character message replaces the first. Errors are swallowed.
    /// </summary>
    public static void CallTab(TextBox call, Label lblDialogue, Label lblPossibleDuplicates, Label lblSmallDialogue)
    {
        try
        {
            if (!MainWorker.CheckIf2ndOr3rdIsNumeric(call.Text))
            {
            System.Media.SystemSounds.Beep.Play();
            lblDialogue.Text = "The second or third Call character isn't numeric!";
            }
            if (MainWorker.CheckIfValidCharacters(call.Text).Length > 0)
            {
            System.Media.SystemSounds.Beep.Play();
            lblDialogue.Text = "This Call field character is invalid: " + MainWorker.CheckIfValidCharacters(call.Text);
            }
        }catch {}
    }

    /// <summary>
    /// Tab-sends-message step after the call box: with GoAuto on, phone plays the F2 phone message,
    /// and CW sends the F2 string when the call has at least two characters and a keying option is
    /// set or the string starts with RI:. The CW test compares currentMode with CW directly, while
    /// the phone test uses the mode group.
    /// </summary>
    public static void SecondFieldEntry(Form frm, TextBox call, Label lblDialogue, Label lblPossibleDuplicates, Label lblSmallDialogue)
    {
        if (CW.GoAuto && RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
        {
            Label l = new Label();
            PhoneWaves.ProcessPHFKeys("F2", frm, lblSmallDialogue);
        }
        if (CW.GoAuto && Variables.currentMode == "CW" && call.TextLength > 1)
        {
            if (CW.KeyingOption > 0 || (CW.F2String.Length > 2 && CW.F2String.Substring(0, 3) == "RI:"))
            {
                CW.SendBuffer(CW.F2String, lblSmallDialogue);
            }
        }
    }

    /// <summary>
    /// Follow-up after a QSO is logged, in this order: calls EnterEvent, removes the worked
    /// station's spot when duplicates are blocked, sends the F3 phone or CW message when GoAuto is
    /// on, jumps to the next spot if enabled, raises CompletedEnter and finally spots the station
    /// if that is enabled. Nothing runs on an empty log, and an exception stops the remaining steps
    /// silently.
    /// </summary>
    public static void PostEnterProcessing(Form frm, TextBox txtCall, TextBox txtFrequency)
    {
        try
        {
            if (QSOList.QSOlist.Count > 0)
            {
                N3FJPTCP.EnterEvent();
                if (DXFiltering.BlockDuplicates)
                {
                    double temp = 0;
                    double.TryParse(QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldFrequency, out temp);
                    // The spot is matched by call and logged frequency; unparsable frequency text
                    // gives 0.
                    DXFiltering.RemoveSpotFromList(QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldCall, temp);
                }
				
								Label l = new Label();
               if (CW.GoAuto && RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                    {
                        PhoneWaves.ProcessPHFKeys("F3", frm, l);
                    }

                    if (CW.GoAuto && Variables.currentMode == "CW")
                    {
                        if (CW.KeyingOption > 0 || (CW.F3String.Length > 2 && CW.F3String.Substring(0, 3) == "RI:"))
                        {
                            l = new Label();
                            CW.SendBuffer(CW.F3String, l);                            
                        }
                    }

                if (DXFiltering.JumpToNextDXSpotOnEntry) DXFiltering.JumpToNextSpot(frm, txtCall, txtFrequency);
                OnCompletedEnter();
                SpotStationsOnEntry();
            }
        }
        catch {}
    }

    /// <summary>
    /// For QSOs arriving over network logging, PostEnterProcessing runs only when the newest QSO's
    /// fldComputerName is this machine's host name, so the station that logged it is the one that
    /// sends messages and spots.
    /// </summary>
    public static void PostEnterProcessingTCP(Form frm, TextBox txtCall, TextBox txtFrequency)
    {
        try
        {
            if (QSOList.QSOlist.Count > 0)
            {
                if (QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldComputerName == Dns.GetHostName()) PostEnterProcessing(frm, txtCall, txtFrequency); 
            }
        }
        catch { }
    }

    /// <summary>
    /// Gate before logging; true lets the contact be logged. A frequency typed in the call box
    /// retunes and returns false. If the dialogue already shows a warning ending log the contact
    /// anyway., true is returned, so a second attempt overrides it. Otherwise a call failing the
    /// digit or character check shows that warning, refocuses the call box and returns false.
    /// Errors allow logging.
    /// </summary>
    public static bool PreLogCheck(TextBox call, Label lblDialogue, Label lblPossibleDuplicates)
    {
        try
        {
            if (ChangeFrequencyFromCallField(call)) return false;
            if (lblDialogue.Text.Contains("log the contact anyway.")) return true;

            if (!MainWorker.CheckIf2ndOr3rdIsNumeric(call.Text))
            {
                System.Media.SystemSounds.Beep.Play();
                lblDialogue.Text = "The second or third Call character isn't numeric!\r\n\r\nPlease correct the call sign or press enter to log the contact anyway.";
                call.Focus();
                return false;
            }
            if (MainWorker.CheckIfValidCharacters(call.Text).Length > 0)
            {
                System.Media.SystemSounds.Beep.Play();
                lblDialogue.Text = "This Call field character is invalid: " + MainWorker.CheckIfValidCharacters(call.Text) + "\r\n\r\nPlease correct the call sign or press enter to log the contact anyway.";
                call.Focus();
                return false;
            }
            return true;
        }
        catch
        {
            return true;
        }

    }


    /// <summary>
    /// False only for calls of three or more characters, without a slash, whose second and third
    /// characters are both non-digits. Example: ABCD is false, A1BC and AB2C are true, and ABC/P is
    /// true because of the slash. Short calls and errors give true.
    /// </summary>
    public static bool CheckIf2ndOr3rdIsNumeric(string call)
    {
        try
        {
            if (call.Length > 2)
            {
                if (call.IndexOf("/") > -1) return true;
                int nbr = 0;
                bool isNbr2 = int.TryParse(call.Substring(1, 1), out nbr);
                bool isNbr3 = int.TryParse(call.Substring(2, 1), out nbr);
                if (!isNbr2 && !isNbr3)
                {
                    return false;
                }
            }
            return true;
        }
        catch
        {
            return true;
        }

    }

    /// <summary>
    /// Returns the first character whose value lies outside 47 to 57 and 65 to 90, which in ASCII
    /// cover /, the digits and A to Z, or an empty string if none. Example: K5-X gives -, and k5x
    /// gives k.
    /// </summary>
    public static string CheckIfValidCharacters(string call)
    {
        try
        {
            if (call.Length > 0)
            {
                for (int i = 0; i < call.Length; i++)
                {
                    int test = StringFunctions.AsciiValueSingleCharacterString(call.Substring(i, 1));
                    if ((test > 46 && test < 58) || (test > 64 && test < 91))
                    {
                        //Numeric or upper case.
                        //continue on.
                    }
                    else return call.Substring(i, 1);
                }
            }
            return "";
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// Splits a received-county entry such as A+B+C into MultipleCountiesReceivedList, converting
    /// each part with ConvertABBRToCounty, and leaves only A in the box for normal logging. Under
    /// TCP network logging, or with more than one sent county active, it warns and cuts the text at
    /// the first +, so no split happens. The list is cleared first, so an entry without + leaves it
    /// empty.
    /// </summary>
    public static void LogMultipleCountiesPreLogCheck(TextBox t)
    {
        try
        {

            MultipleCountiesReceivedList.Clear();
            if (t.TextLength > 0 && t.Text.Contains("+") && NetworkLogging.TCPNetworkLogging) 
            {
                MessageBox.Show("You can only add multiple counties at once using the '+' method in File Share.  In TCP Networking, please click Recall to enter additional counties.", "+ Method Only Valid in File Share Networking", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               t.Text = t.Text.Substring(0, t.Text.IndexOf("+"));
            }

            if (CountyClass.CountyLineList.Count > 1 && t.Text.Contains("+"))
            {
                MessageBox.Show("You can only add multiple counties at once using the '+' method if you are not on a county line.\r\n\r\n+ will not work if you have multiple counties listed when clicking Change County from the menu options. Please click Recall to enter additional counties.", "+ Method Only Valid With One County in Sent List", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                t.Text = t.Text.Substring(0, t.Text.IndexOf("+"));
            }

            if (!NetworkLogging.TCPNetworkLogging && CountyClass.CountyLineList.Count < 2)
            {
                if (t.TextLength > 0 && t.Text.Contains("+"))
                {

                    string[] nrarray = t.Text.Split('+');
                    if (nrarray.Count() > 1)
                    {
                        foreach (string s in nrarray)
                        {
                            MultipleCountiesReceivedList.Add(CountyClass.ConvertABBRToCounty(s, false));
                        }
                        t.Text = nrarray[0];
                    }
                }
            }
        }
        catch{}
    }

    /// <summary>
    /// Writes one extra database row per additional county after the normal entry; index 0 is
    /// skipped because the box's first county was logged normally. It borrows the newest record in
    /// QSOList.QSOlist, swaps in each validated county, calls AddRecord and restores the original
    /// county, so memory keeps one record while the database gains one per county. Invalid names
    /// are reported and skipped, and the list is cleared in every case.
    /// </summary>
    public static void LogMultipleCounties()
    {
        try
        {
            if (MultipleCountiesReceivedList != null && MultipleCountiesReceivedList.Count() > 0)
            {

                for (int i = 1; i < MultipleCountiesReceivedList.Count(); i++)
                {
                    if (MultipleCountiesReceivedList[i].Length > 0)
                    {
                        VariablesQSORecord qso = new VariablesQSORecord();

                        // qso now refers to the stored record itself, which is why fldCountyR is
                        // restored after each insert.
                        qso = QSOList.QSOlist[QSOList.QSOlist.Count - 1];
                        string tempPrevious = qso.fldCountyR;

                        qso.fldCountyR = CountyClass.CheckIfValidCounty(MultipleCountiesReceivedList[i]);

                        // An empty result from CheckIfValidCounty is treated as an invalid county.
                        if (qso.fldCountyR.Length > 0)
                        {
                            AddRecord(qso, 0);
                        }
                        else
                        {
                            MessageBox.Show(MultipleCountiesReceivedList[i] + " is an invalid county name or abbreviation.", "Invalid County Name or Abbreviation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        qso.fldCountyR = tempPrevious;

                    }
                }
            }
            MultipleCountiesReceivedList.Clear();
        }
        catch (Exception e)
        {
            MultipleCountiesReceivedList.Clear();
            MessageBox.Show(e.Message, "Error Adding Multiple Counties", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Copies the override into the mode box; it does nothing unless enabled and non-empty.
    /// </summary>
    public static void OverrideMode(TextBox txtMode)
    {
        if (ModeOverrideEnabled && ModeUserOveride.Length > 0)
        {
            txtMode.Text = ModeUserOveride;
        }
    }
    #endregion


    /// <summary>
    /// Flips jump-to-next-spot, shows the new state on the label and menu item, and adds a reminder
    /// when it is turned on.
    /// </summary>
    public static void ToggleJumpToNextDXSpotOnEntry(Form f, Label l, ToolStripMenuItem m)
    {
        if (!DXFiltering.JumpToNextDXSpotOnEntry) DXFiltering.JumpToNextDXSpotOnEntry = true;
        else DXFiltering.JumpToNextDXSpotOnEntry = false;
        l.Text = "Jump to next DX Spot on entry = " + DXFiltering.JumpToNextDXSpotOnEntry;
        FormFunctions.SetMenuItemSafe(f, m, DXFiltering.JumpToNextDXSpotOnEntry);
        if (DXFiltering.JumpToNextDXSpotOnEntry)
        {
            l.Text += "\r\nRemember to disable BEFORE calling CQ!";

        }
    }

    /// <summary>
    /// Turning spot-on-entry on requires rig polling and spotting; otherwise it beeps, explains and
    /// leaves the setting off. Turning it off needs nothing.
    /// </summary>
    public static void ToggleSpotStationsOnEntry(Form f, Label l, ToolStripMenuItem m)
    {
        if (!Variables.SpotStationsOnEntry)
        {
            if (!RigInterface.PollingRig || !telnetWorker.TelnetEnabled())
            {
                SystemSounds.Beep.Play();
                MessageBox.Show("DX Spotting & Rig Interface must first be enabled!", "DX Spotting & Rig Interface must first be enabled!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Variables.SpotStationsOnEntry = true;

        }
        else Variables.SpotStationsOnEntry = false;
        l.Text = "Automatically spot stations on entry = " + Variables.SpotStationsOnEntry.ToString();
        FormFunctions.SetMenuItemSafe(f, m, Variables.SpotStationsOnEntry);
    }

    /// <summary>
    /// Flips CW.GoAuto, which SecondFieldEntry and PostEnterProcessing check before sending the F2
    /// and F3 messages.
    /// </summary>
    public static void GoAutoCWToggle(Label l)
    {
        if (!CW.GoAuto)
        {
            CW.GoAuto = true;
            l.Text = "Tab sends msg (TSM) enabled!\r\nF2 string sent on Call Tab\r\nF3 string sent on Enter";
         }
        else
        {
            CW.GoAuto = false;
            l.Text = "Tab sends msg (TSM) disabled.";
        }
    }

    /// <summary>
    /// Ctrl+Shift with an arrow tunes the VFO with the second argument true, Ctrl with an arrow
    /// with it false; true means the key was handled. Ctrl+Shift is tested first because the
    /// Ctrl-only test would also match it.
    /// </summary>
    public static bool KeyDownMainFormAdditionalCommands(Form f, object sender, KeyEventArgs e)
    {
        if ((Control.ModifierKeys & Keys.Control) != 0 && (Control.ModifierKeys & Keys.Shift) != 0)
        {
            if (e.KeyCode.ToString() == "Up" || e.KeyCode.ToString() == "Down" || e.KeyCode.ToString() == "Left" || e.KeyCode.ToString() == "Right")
            {
                RigInterface.TuneVFOFromKeypress(e.KeyCode.ToString(), true);
                return true;
            }
        }

        if ((Control.ModifierKeys & Keys.Control) != 0)
        {
            if (e.KeyCode.ToString() == "Up" || e.KeyCode.ToString() == "Down" || e.KeyCode.ToString() == "Left" || e.KeyCode.ToString() == "Right")
            {
                RigInterface.TuneVFOFromKeypress(e.KeyCode.ToString(), false);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Startup warnings about automatic actions. If both spot-on-entry and jump-to-next-spot are
    /// on, the orange jump warning replaces the yellow spot warning on lblDialogue; errors are
    /// ignored.
    /// </summary>
    public static void OnStartAfterLoad(Form f, Label lblDialogue, Label lblPossibleDuplicates, Label lblOperatingTime, Label lblBand, Label lblMode, Label lblRecentContacts, Label lblScoreStatistics)
    {
        try 
        {        
            if(Variables.SpotStationsOnEntry)
            {
                lblDialogue.Text = "Ready to Begin!\r\n\r\nCareful, spot stations on entry is enabled.\r\nPlease disable before calling CQ.";
                lblDialogue.BackColor = Color.Yellow;
            }
            if (DXFiltering.JumpToNextDXSpotOnEntry)
            {
                lblDialogue.Text = "Ready to Begin!\r\n\r\nCareful, jump to next DX Spot on entry is enabled.\r\nPlease disable before calling CQ.";
                lblDialogue.BackColor = Color.Orange;
                lblPossibleDuplicates.Text = "Careful, jump to next DX Spot on entry is enabled.\r\nPlease disable before calling CQ.";
                lblPossibleDuplicates.BackColor = Color.Orange;
                SystemSounds.Beep.Play();
                
            } 
           
        }
        catch{}
        }
    }
}
