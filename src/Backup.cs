/*
 * Writes the in-memory contact list, QSOList.QSOlist, to ADIF text files. The primary copy goes to
 * a per-year Backup folder under MainWorker.userPathSettings, and an optional second copy goes to
 * userSelectedBackupPath. StartBackupTimer sets a one-minute timer whose handler counts to 15 and
 * then starts a worker thread. That thread, BackupOnClose and direct calls to PrimaryBackup each
 * take backupLock before touching the shared buffers. Timed and closing runs write only while
 * needToBackup is true. BuildADIFStringForBackup fills ADIFDataFull, UserSelectedBackup reuses it
 * when PrimaryBackup has just built it, and each run clears it at the end.
 */
using System;
using System.IO;
using System.Text;
using System.Timers;
using System.Threading;
using System.Windows.Forms;

namespace ZalleDor
{
    class Backup
    {
        /// <summary>
        /// Created by StartBackupTimer; its Elapsed handler counts minutes toward the next
        /// scheduled run.
        /// </summary>
        private static System.Timers.Timer aTimer;
        /// <summary>
        /// Folder that UserSelectedBackup writes into; the file name is appended after a backslash.
        /// </summary>
        public static string userSelectedBackupPath = "";
        /// <summary>
        /// Gates the primary copy in BackupOnClose only; the timed run checks primaryBackupOption
        /// instead.
        /// </summary>
        public static bool backupOnClose = true;
        /// <summary>
        /// Gates the primary copy in timed runs only.
        /// </summary>
        public static bool primaryBackupOption = false;
        /// <summary>
        /// Gates the user-folder copy in both timed and closing runs.
        /// </summary>
        public static bool userBackupOption = false;
        /// <summary>
        /// Minutes counted since the last scheduled run; OnTimedEvent resets it once it passes 14.
        /// </summary>
        private static byte backupMinuteCounter = 0;
        /// <summary>
        /// Set by other code; timed and closing runs do nothing while it is false, and only the
        /// timed run clears it.
        /// </summary>
        public static bool needToBackup = false;
        /// <summary>
        /// Text of the record currently being built by AddField; before the loop it also holds the
        /// header.
        /// </summary>
        private static string ADIFData = "";
        /// <summary>
        /// Complete export text shared by both writers, so one build can serve the primary and the
        /// user copy; runs reset it to empty so the next run rebuilds from the current records.
        /// </summary>
        private static string ADIFDataFull = "";
        /// <summary>
        /// Serialises backup runs so the timer's thread and the UI thread (on closing, or before
        /// records are removed) do not share the buffers above at the same time.
        /// </summary>
        private static readonly object backupLock = new object();

        
        /// <summary>
        /// Runs on the calling thread and blocks until both copies are written. The primary copy
        /// here depends on backupOnClose rather than primaryBackupOption, and needToBackup is left
        /// as it is.
        /// </summary>
        public static void BackupOnClose()
        {
            // A C# lock is re-entrant for the same thread, so the nested lock inside PrimaryBackup
            // does not block here.
            lock (backupLock)
            {
                if (needToBackup == true)
                {
                    if (backupOnClose == true) PrimaryBackup();
                    if (userBackupOption == true) UserSelectedBackup();
                    // Clearing the text forces the next run to rebuild from the current list
                    // instead of reusing this export.
                    ADIFDataFull = "";
                }
            }
        }

        /// <summary>
        /// Always rebuilds the export, then writes it as Backup\&lt;year&gt;\yyyy-MM-dd-HHmm.adi
        /// under the settings path, so two runs in the same minute target the same name. Any
        /// failure, including one during the build, is swallowed without a message. It takes the
        /// lock itself so it can also be called from outside this class, and it leaves ADIFDataFull
        /// filled for its caller to clear.
        /// </summary>
        public static void PrimaryBackup()
        {
            lock (backupLock)
            {
                try
                {
                    // The folder is created first; the existence check below is what decides
                    // whether the write happens.
                    ApplicationPath.CreateDirectory(MainWorker.userPathSettings + "\\Backup\\" + System.DateTime.Now.ToString("yyyy"));
                    if (ApplicationPath.DirectoryExists(MainWorker.userPathSettings + "\\Backup\\" + System.DateTime.Now.ToString("yyyy")))
                    {
                        BuildADIFStringForBackup();
                        FileFunctions.WriteAsciiFile(ADIFDataFull, MainWorker.userPathSettings + "\\Backup\\" + System.DateTime.Now.ToString("yyyy")
                        + "\\" + System.DateTime.Now.ToString("yyyy-MM-dd-HHmm") + ".adi", true);
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Has no lock of its own; both callers in this class already hold backupLock. Unlike
        /// PrimaryBackup, it reports problems to the user in a message box rather than ignoring
        /// them.
        /// </summary>
        private static void UserSelectedBackup()
        {
            try
            {
                ApplicationPath.CreateDirectory(userSelectedBackupPath);
                if (ApplicationPath.DirectoryExists(userSelectedBackupPath))
                {
                    // An empty buffer means nothing was built in this run, for example when only
                    // the user copy is enabled.
                    if (ADIFDataFull.Length == 0) BuildADIFStringForBackup();
                    FileFunctions.WriteAsciiFile(ADIFDataFull, userSelectedBackupPath + "\\" + System.DateTime.Now.ToString("yyyy-MM-dd-HHmm") + ".adi", true);
                }
                else
                {
                        System.Windows.Forms.MessageBox.Show(userSelectedBackupPath + " is not a valid directory path.  Unable to perform user defined backup."
                            , "Unable to perform user defined backup.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n\r\nError saving to " + userSelectedBackupPath
                    , "Error performing user selected backup.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }



        /// <summary>
        /// Calling this again replaces aTimer with a new timer without stopping the earlier one.
        /// System.Timers.Timer raises Elapsed on a thread-pool thread and repeats by default, so
        /// OnTimedEvent runs once a minute away from the UI thread.
        /// </summary>
        public static void StartBackupTimer()
        {
            //Start timer for backup.
            aTimer = new System.Timers.Timer(60000);
            GC.KeepAlive(aTimer);
            aTimer.Elapsed += OnTimedEvent;
            aTimer.Enabled = true;
        }

        public static void StopBackupTimer()
        {
            // Does nothing when the timer was never started or is already disabled.
            if (aTimer != null && aTimer.Enabled == true)
            {
                aTimer.Enabled = false;
                aTimer.Close();
                aTimer.Dispose();
            }
        }

        /// <summary>
        /// The counter goes 1, 2, … 15. On the fifteenth tick, 15 &gt; 14 holds, so the counter
        /// returns to 0 and a run starts. With the 60000 ms interval, a backup is attempted every
        /// 15 minutes.
        /// </summary>
        private static void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            backupMinuteCounter++;
            if (backupMinuteCounter > 14)
            {
                try
                {
                    backupMinuteCounter = 0;
                    backup();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Starts the run on a new thread so the timer callback returns at once. A new Thread is a
        /// foreground thread by default, so a write in progress keeps the process alive until it
        /// ends.
        /// </summary>
        private static void backup()
        {
            backupMinuteCounter = 0;
            Thread newBackupThread = new Thread(new ThreadStart(BackupBackgroundThread));
            newBackupThread.Start();
        }

        /// <summary>
        /// Waits on backupLock if another run or a closing backup is still in progress.
        /// needToBackup is cleared only when at least one copy option is on, so with both options
        /// off the flag stays set.
        /// </summary>
        private static void BackupBackgroundThread()
        {
            lock (backupLock)
            {
                if (needToBackup == true)
                {
                    if (primaryBackupOption == true)
                    {
                        // The flag is cleared before the write starts, not after it succeeds, so a
                        // failed write is not repeated unless needToBackup is set again.
                        needToBackup = false;
                        PrimaryBackup();
                    }

                    if (userBackupOption == true)
                    {
                        needToBackup = false;
                        UserSelectedBackup();
                    }
                    ADIFDataFull = "";
                }
            }

        }

        /// <summary>
        /// Builds the whole export into ADIFDataFull: a free-text preamble, header fields and
        /// &lt;EOH&gt;, then one block per contact ending in &lt;eor&gt;. ADIFData is not cleared
        /// before the loop, so the header becomes the start of the first block and reaches the
        /// StringBuilder with it. With an empty list the loop never runs and ADIFDataFull stays
        /// empty, header included.
        /// </summary>
        private static void BuildADIFStringForBackup()
        {
            ADIFData = "";
            ADIFData = ADIFData + "ADIF Export from FENVIDEX's " + Variables.programName + " 2.2" + "\r\n";
            ADIFData = ADIFData + "Written by Sample Author" + "\r\n";
            ADIFData = ADIFData + "www.logger.example" + "\r\n";
            ADIFData = ADIFData + "Log exported on: " + System.DateTime.Now + "\r\n";
            AddField("LOG_PGM", Variables.programName);
            AddField("LOG_VER", Variables.VerNum.ToString());

            AddField("PROGRAMID", Variables.programName);
            AddField("PROGRAMVERSION", Variables.VerNum.ToString());
            ADIFData = ADIFData + "<EOH>" + "\r\n\r\n";
            StringBuilder more = new StringBuilder();
            ADIFDataFull = "";

            int i = 0;
            VariablesQSORecord row;

            VariablesQSORecord[] qso = QSOList.QSOlist.ToArray();

            for (int idx = 0; idx < qso.Length; idx++)
            {
                row = qso[idx];
                i = i + 1;
                AddField("Call", row.fldCall);
                AddField("QSO_Date", ADIF.ADIFDateFormat(row.fldDateStr));
                AddField("Time_On", ADIF.ADIFTimeFormat(row.fldTimeOnStr));
                AddField("Time_Off", ADIF.ADIFTimeFormat(row.fldTimeOffStr));
                AddField("Age", row.fldAge);
                AddField("ARCI", row.fldARCI);
                // Band is converted only when present; a null band is skipped instead of being
                // passed to the formatter.
                if (row.fldBand != null) AddField("Band", ADIF.BandFormatForExport(row.fldBand));
                AddField("Category", row.fldCategory);
                AddField("Check", row.fldCheck);
                AddField("Comment", row.fldComments);
                AddField("FENVIDEX_COMPUTERNAME", row.fldComputerName);
                AddField("Contest_ID", row.fldContestID);
                AddField("Cont", row.fldContinent);
                AddField("Country", row.fldCountryWorked);

                    // A missing DXCC value is looked up from the country name and stored back on
                    // the row before export.
                    if (row.fldCountryDXCC == null || row.fldCountryDXCC.Length == 0)
                    row.fldCountryDXCC = ADIF.DetermineADIFNumber(row.fldCountryWorked);
                AddField("DXCC", row.fldCountryDXCC);

                // County is exported only when both the state and the county are non-empty,
                // because the exported value combines the two.
                if (row.fldState != null && row.fldCountyR != null && row.fldState.Length > 0 && row.fldCountyR.Length > 0)
                    AddField("Cnty", ADIF.ProcessCountyForExport(row.fldState, row.fldCountyR));

                if (Variables.userState != null && row.fldCountyS != null && Variables.userState.Length > 0 && row.fldCountyS.Length > 0)
                    AddField("My_Cnty", ADIF.ProcessCountyForExport(Variables.userState, row.fldCountyS));

                AddField("CQz", row.fldCQZone);
                AddField("Class", row.fldClass);
                AddField("Fists", row.fldFists);
                AddField("Freq", row.fldFrequency);
                AddField("FENVIDEX_Future1", row.fldFuture1);
                AddField("FENVIDEX_Future2", row.fldFuture2);
                AddField("Gridsquare", row.fldGridR);
                AddField("My_Gridsquare", row.fldGridS);
                AddField("IARUz", row.fldIARUZone);
                AddField("FENVIDEX_Initials", row.fldInitials);
                AddField("IOTA", row.fldIOTA);
                AddField("ITUz", row.fldITUZone);
                AddField("LIGHT", row.fldLightHouse);

                // An empty mode falls back to the contest mode, which is also written back on the
                // row.
                if (row.fldMode == null || row.fldMode.Length == 0)
                {
                    if (row.fldModeContest != null) row.fldMode = row.fldModeContest;
                }
                AddField("Mode", row.fldMode);
                AddField("FENVIDEX_ModeContest", row.fldModeContest);

                AddField("Name", row.fldNameR);
                AddField("My_Name", row.fldNameS);

                AddField("OPERATOR", row.fldOperator);
                AddField("Other", row.fldOther1);
                AddField("Other2", row.fldOther2);
                AddField("Other3", row.fldOther3);
                AddField("Other4", row.fldOther4);
                AddField("Other5", row.fldOther5);
                AddField("Other6", row.fldOther6);
                AddField("Other7", row.fldOther7);
                AddField("Other8", row.fldOther8);
                // Points are written only when positive; zero and negative values are left out.
                if (row.fldPoints > 0) AddField("FENVIDEX_Points", row.fldPoints.ToString());
                AddField("Prop_Mode", row.fldPropMode);
                AddField("TX_PWR", row.fldPower);
                AddField("Precedence", row.fldPrecedence);
                AddField("Pfx", row.fldPrefix);
                AddField("QSLRCB", row.fldQSLConfByR);
                AddField("QSL_RCVD_VIA", row.fldQSLConfByR);
                AddField("QSLSCB", row.fldQSLConfByS);
                AddField("QSL_SENT_VIA", row.fldQSLConfByS);
                AddField("QSL_Sent", ADIF.QSLValue(row.fldQSLS));
                AddField("QSL_Rcvd", ADIF.QSLValue(row.fldQSLR));
                AddField("FENVIDEX_QTHGroup", row.fldQTHGroup);
                AddField("RST_Sent", row.fldRstS);
                AddField("RST_Rcvd", row.fldRstR);
                AddField("SAT_NAME", row.fldSatName);
                AddField("ARRL_Sect", row.fldSection);
                AddField("FENVIDEX_Serial_No_Rcvd", row.fldSerialNoR);
                AddField("FENVIDEX_Serial_No_Sent", row.fldSerialNoS);
                AddField("FENVIDEX_SPC", row.fldSPC);
                AddField("FENVIDEX_SPCNum", row.fldSPCNum);

                // A blank state is filled for Alaska or Hawaii from the country name, compared in
                // upper case. Other countries leave it blank, and AddField then omits State.
                if (row.fldState == null || row.fldState.Length == 0)
                {
                    if (row.fldCountryWorked != null)
                    {
                        if (row.fldCountryWorked.ToUpper() == "ALASKA") row.fldState = "AK";
                        if (row.fldCountryWorked.ToUpper() == "HAWAII") row.fldState = "HI";
                    }
                }
                AddField("State", row.fldState);
                AddField("FENVIDEX_StationID", row.fldStation);
                AddField("Ten_Ten", row.fldTenTen);
                AddField("FENVIDEX_TransmitterID", row.fldTransmitterID);

                // Closes this contact and moves its text, plus the header on the first pass, into
                // the builder.
                ADIFData = ADIFData + "<eor>" + "\r\n\r\n";
                more.Append(ADIFData);
                ADIFData = "";
            }
            ADIFDataFull = more.ToString();
            more.Clear();
        }
        /// <summary>
        /// Emits one tag of the form &lt;name:length&gt;value; for example, AddField("Mode", "SSB")
        /// adds "&lt;Mode:3&gt;SSB" and CRLF. Null or empty values add nothing, so optional fields
        /// simply drop out. The length is string.Length, a count of UTF-16 characters.
        /// </summary>
        private static void AddField(string field, string value)
        {
            if (value != null && value.Length > 0) ADIFData = ADIFData + "<" + field + ":" + value.Length + ">" + value + "\r\n";
        }
    }

}
