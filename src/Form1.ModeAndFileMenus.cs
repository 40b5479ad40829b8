/*
 * Menu handlers for the main logging form switch band and mode, open, create, archive, import and
 * export the contest log file, and edit or delete logged records. Most file actions follow one
 * order: stop fileTimer, change the file or its connection, reload the log with
 * MainWorker.OpenLogFile, then rebuild the multiplier lists, section colours, score labels and the
 * call list before restarting the timer. TCP network clients are refused every action that needs
 * the database file directly, and TCP edits and deletes are sent as tagged messages instead of
 * written to the file. fileTimer_Tick polls the shared file and reloads when another client has
 * changed it, but only while the operator is not typing or has no record selected.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.IO.Ports;                          //this lets getting serial port information
using System.Runtime.InteropServices;           //This lets me use windows dlls
using System.Drawing.Text;
using System.Net.Sockets;
using System.Net;
using System.Drawing;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        #region Form1 Menu Actions

        /// <summary>
        /// Marks the band menu entry that matches Variables.currentBand and shows the band on
        /// lblBand. The comparisons are exact and case-sensitive strings, so "6" and "6cm" pick
        /// different items. No entry is cleared first, and a band that matches none of the listed
        /// strings leaves every item as it was.
        /// </summary>
        public void mnuBandCheckOnStartup()
        {
            FormFunctions.SetTextToControl(this, lblBand, Variables.currentBand, 0, true);
            if (Variables.currentBand == "160") FormFunctions.SetMenuItemSafe(this, mnuBand160, true);
            if (Variables.currentBand == "80") FormFunctions.SetMenuItemSafe(this, mnuBand80, true);
            if (Variables.currentBand == "60") FormFunctions.SetMenuItemSafe(this, mnuBand60, true);
            if (Variables.currentBand == "40") FormFunctions.SetMenuItemSafe(this, mnuBand40, true);
            if (Variables.currentBand == "30") FormFunctions.SetMenuItemSafe(this, mnuBand30, true);
            if (Variables.currentBand == "20") FormFunctions.SetMenuItemSafe(this, mnuBand20, true);
            if (Variables.currentBand == "17") FormFunctions.SetMenuItemSafe(this, mnuBand17, true);
            if (Variables.currentBand == "15") FormFunctions.SetMenuItemSafe(this, mnuBand15, true);
            if (Variables.currentBand == "12") FormFunctions.SetMenuItemSafe(this, mnuBand12, true);
            if (Variables.currentBand == "10") FormFunctions.SetMenuItemSafe(this, mnuBand10, true);
            if (Variables.currentBand == "6") FormFunctions.SetMenuItemSafe(this, mnuBand6, true);
            if (Variables.currentBand == "2") FormFunctions.SetMenuItemSafe(this, mnuBand2, true);
            if (Variables.currentBand == "1.25") FormFunctions.SetMenuItemSafe(this, mnuBand125, true);
            if (Variables.currentBand == "70") FormFunctions.SetMenuItemSafe(this, mnuBand70, true);
            if (Variables.currentBand == "33") FormFunctions.SetMenuItemSafe(this, mnuBand33, true);
            if (Variables.currentBand == "23") FormFunctions.SetMenuItemSafe(this, mnuBand23, true);
            if (Variables.currentBand == "13") FormFunctions.SetMenuItemSafe(this, mnuBand13, true);
            if (Variables.currentBand == "9") FormFunctions.SetMenuItemSafe(this, mnuBand9, true);
            if (Variables.currentBand == "6cm") FormFunctions.SetMenuItemSafe(this, mnuBand6cm, true);
            if (Variables.currentBand == "3") FormFunctions.SetMenuItemSafe(this, mnuBand3, true);
            if (Variables.currentBand == "SAT") FormFunctions.SetMenuItemSafe(this, mnuBandSat, true);
            if (Variables.currentBand == "OTH") FormFunctions.SetMenuItemSafe(this, mnuBandOther, true);
        }

        /// <summary>
        /// The mode is stored before mnuModeChangeActions runs, because that method reads
        /// currentMode for the label and the recalculations. The chosen item is set only
        /// afterwards, since mnuModeChangeActions clears all three mode items and would otherwise
        /// undo it.
        /// </summary>
        private void mnuModeCW_Click(object sender, EventArgs e)
        {
            Variables.currentMode = "CW";
            mnuModeChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuModeCW, true);
        }

        private void mnuModePH_Click(object sender, EventArgs e)
        {
            Variables.currentMode = "PH";
            mnuModeChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuModePH, true);
        }

        private void mnuModeDIG_Click(object sender, EventArgs e)
        {
            Variables.currentMode = "DIG";
            mnuModeChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuModeDIG, true);
        }

        /// <summary>
        /// Shared work after any mode change: clears the mode menu items, updates band and mode
        /// status, and stops all CW sending before the multipliers, section colours and scores are
        /// recalculated for the new mode.
        /// </summary>
        public void mnuModeChangeActions()
        {
            mnuModeChecksClear();
            UpdateBandAndModeStatus();

            // lblMode shows the value PH_CWorDig returns for currentMode, not the raw stored
            // string.
            FormFunctions.SetTextToControl(this, lblMode, RigInterface.PH_CWorDig(Variables.currentMode), 0, true);

            // When the CW port and the phone port have the same name, both handlers and Winkey are
            // closed so that neither keeps the shared port open after the mode changes.
            if (CW.comPortName == PhoneWaves.comPortName)
            {
                CW.ClosePort();
                Winkey.CloseWinkey();
                PhoneWaves.ClosePort();
            }

            // Keyboard sending is turned off and its small dialogue hidden so typed CW does not
            // continue in the new mode.
            if (CW.keyboardSending)
            {
                CW.keyboardSending = false;
                lblSmallDialogue.Visible = false;
            }

            // The repeat loop is stopped on both sides: its delay timer is disabled and RepeatOn
            // is cleared before StopSendingNow is called.
            LooptimerDelay.Enabled = false;
            CW.RepeatOn = false;
            CW.StopSendingNow();
            ColorSectionsWorkedOnLoad();
            UpdateMultiplierListsOnLoad();
            UpdateScoreLabels();
        }

        private void mnuModeChecksClear()
        {
            FormFunctions.SetMenuItemSafe(this, mnuModeCW, false);
            FormFunctions.SetMenuItemSafe(this, mnuModePH, false);
            FormFunctions.SetMenuItemSafe(this, mnuModeDIG, false);
        }

        /// <summary>
        /// At startup the stored mode is passed through PH_CWorDig and checked against "PH", "CW"
        /// and "DIG", so one of those three items is marked when the result matches. Unlike
        /// mnuModeChangeActions, nothing is cleared first.
        /// </summary>
        public void mnuModeCheckOnStartup()
        {
            FormFunctions.SetTextToControl(this, lblMode, RigInterface.PH_CWorDig(Variables.currentMode), 0, true);
            if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH") FormFunctions.SetMenuItemSafe(this, mnuModePH, true);
            if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW") FormFunctions.SetMenuItemSafe(this, mnuModeCW, true);
            if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG") FormFunctions.SetMenuItemSafe(this, mnuModeDIG, true);
        }

        /// <summary>
        /// Copies the current log to a new .mdb path and makes the copy the active log. The
        /// settings and the menu caption then point at the new file.
        /// </summary>
        private void archiveLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A TCP network client has no direct access to the database file, so it only gets an
            // explanation.
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show("This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + " can perform this function.\r\n\r\nPlease either switch to the File Share Network method (Settings > Network) or have the server perform this function.", "Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The timer stays off while the file is copied and reopened, so a tick cannot poll
                // a closed or half-switched file. It is turned back on after the dialog, whether
                // or not the user saved.
                fileTimer.Enabled = false;

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = MainWorker.userPathSettings;
                saveFileDialog1.FileName = "LogData";
                saveFileDialog1.Filter = "MDB files (*.mdb)|*.mdb";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;
                string fn = "";

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // The connection is closed before the copy so the open database does not
                        // hold the source file while it is read.
                        AccessDatabaseManager.CloseMDBConnection();

                        fn = saveFileDialog1.FileName;
                        // userPathFile changes only after the copy returns. If the copy throws,
                        // the old path stays active and the catch just reports the error.
                        ApplicationPath.CopyFile(MainWorker.userPathFile, fn);
                        MainWorker.userPathFile = fn;

                        // Closed again before the persistent connection is reopened on the new
                        // path, so only one connection is open, and it is on the copy.
                        AccessDatabaseManager.CloseMDBConnection();
                        AccessDatabaseManager.OpenAccessPersistentConnection(MainWorker.userPathFile);

                        MainWorker.OpenLogFile(MainWorker.userPathFile);

                        mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem.Text = "Start a New Contest with the &Current Database File: (" + MainWorker.userPathFile + ")";
                        MainWorker.SaveSettings();

                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        UpdateScoreLabels();

                        // Records the moment of this write in UTC as "yyyy/MM/dd HH:mm:ss". In
                        // .NET custom formats the '/' and ':' become the current culture's date
                        // and time separators.
                        MainWorker.LastEditDeleteWriteDateString = DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    catch (Exception Error)
                    {
                        MessageBox.Show(Error.Message + "\r\n\r\nError saving file to a new location.");
                    }
                }

                fileTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Imports an ADIF file into the current log, then reloads the log and tells TCP clients
        /// the file changed.
        /// </summary>
        private void mnuImportAdif_Click(object sender, EventArgs e)
        {
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show("This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + " can perform this function.\r\n\r\nPlease either switch to the File Share Network method (Settings > Network) or have the server perform this function.", "Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // This warning appears before the file dialog, so it is shown even when the user
                // then cancels.
                MessageBox.Show("If you have multiple clients connected to the database, please first close them before continuing.\r\n\r\nSince contest exchange fields are dynamic, reused and named in versatile ways, depending on the contest, ADIF imports may only be fully compatible from the newer C# versions of my software.  Some fields may not import from the older VB6 versions, or programs written by others.", "Please Be Sure Only One Client is Connected During Import", MessageBoxButtons.OK, MessageBoxIcon.Information);

                fileTimer.Enabled = false;

                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.InitialDirectory = MainWorker.userPathSettings;
                openFileDialog1.Filter = "ADIF files (*.adi)|*.adi|All files (*.*)|*.*";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The wait cursor is set and DoEvents pumps messages so the cursor change is
                    // painted before the import blocks the UI thread.
                    this.Cursor = Cursors.WaitCursor;
                    Application.DoEvents();

                    string fn = openFileDialog1.FileName;
                    ADIF.ImportADIFFile(fn, progressBar1);

                    // After the import the whole log is reloaded from userPathFile, so the
                    // in-memory list and every count reflect the imported records.
                    MainWorker.OpenLogFile(MainWorker.userPathFile);

                    UpdateMultiplierListsOnLoad();
                    ColorSectionsWorkedOnLoad();
                    UpdateScoreLabels();

                    MainWorker.ListCallsInMainList(this, listView1, -1);
                    this.Cursor = Cursors.Default;
                    TellTCPClientsAboutFileChange();
                }

                fileTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the log to an ADIF file. There is no TCP client check here, so a TCP client can
        /// export too.
        /// </summary>
        private void mnuExportADIF_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = MainWorker.userPathSettings;
            saveFileDialog1.Filter = "ADIF files (*.adi)|*.adi|All files (*.*)|*.*";
            saveFileDialog1.FileName = "ARQP.adi";

            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                string fn = saveFileDialog1.FileName;
                // The progress bar is passed so the export can report progress. The two flags are
                // passed as they stand.
                ADIF.ExportADIFFile(fn, progressBar1, true, false);

                MessageBox.Show("The file was written to the directory:\r\n\r\n" + fn + ".", "ADIF Export Complete.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Cursor = Cursors.Default;
            }

            fileTimer.Enabled = true;
        }

        /// <summary>
        /// Erases the current log by recreating the database at the same path. The user must type
        /// YES to go ahead.
        /// </summary>
        private void mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show("This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + " can perform this function.\r\n\r\nPlease either switch to the File Share Network method (Settings > Network) or have the server perform this function.", "Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                fileTimer.Enabled = false;

                string answer = "";
                System.Media.SystemSounds.Beep.Play();
                InputBox.Display("Are you sure?", "Warning - this will permanently erase the data that resides in " + MainWorker.userPathFile + ".\r\n\r\nIf you are sure you would like to proceed, please type YES.", ref answer);

                // The answer is upper-cased before comparing, so "yes" or "Yes" also confirm.
                // Anything else, including an empty answer, changes nothing.
                if (answer.ToUpper() == "YES")
                {
                    try
                    {
                        // Operating-time tracking is stopped and the elapsed contest seconds
                        // zeroed, so the new contest's time starts from zero.
                        TrackOperatingTime = false;
                        MainWorker.ContestSecondsElapsed = 0;
                        UpdateTotalOperatingTime();
                        // The connection is closed before CreateNewAccessDatabase rebuilds the
                        // file at the same path. The in-memory QSO list and the list view are
                        // emptied so no old contacts stay on screen.
                        AccessDatabaseManager.CloseMDBConnection();
                        QSOList.QSOlist.Clear();
                        listView1.Items.Clear();
                        MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);

                        // Both primary-key counters go back to zero because the recreated file has
                        // no records, and the next load starts from the beginning.
                        MainWorker.LastLoadedPrimaryKey = 0;
                        MainWorker.LastLoadedPrimaryKeyNumberIncrement = 0;

                        MainWorker.OpenLogFile(MainWorker.userPathFile);

                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        UpdateScoreLabels();
                        MainWorker.ListCallsInMainList(this, listView1, -1);
                        TellTCPClientsAboutFileChange();

                    }
                    catch (Exception Error)
                    {
                        MessageBox.Show(Error.Message + "\r\n\r\nError clearing existing data file.");
                        fileTimer.Enabled = true;
                    }
                }

                fileTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Starts a new contest in a new .mdb file chosen by the user, then makes it the active
        /// log. The previous path is restored if anything fails.
        /// </summary>
        private void mnuStartANewContestWithANewDatabaseFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show("This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + " can perform this function.\r\n\r\nPlease either switch to the File Share Network method (Settings > Network) or have the server perform this function.", "Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                fileTimer.Enabled = false;

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = MainWorker.userPathSettings;
                saveFileDialog1.FileName = "LogData";
                saveFileDialog1.Filter = "MDB files (*.mdb)|*.mdb";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Holds the current path so the catch can put it back and re-save the
                    // settings. That way a failed creation does not leave the settings pointing at
                    // a file that was never built.
                    string fnTemp = MainWorker.userPathFile;

                    try
                    {
                        TrackOperatingTime = false;
                        MainWorker.ContestSecondsElapsed = 0;
                        UpdateTotalOperatingTime();
                        AccessDatabaseManager.CloseMDBConnection();
                        // The path is switched before the connection is opened and the database
                        // created. Every following call therefore works on the new file.
                        MainWorker.userPathFile = saveFileDialog1.FileName;
                        AccessDatabaseManager.OpenAccessPersistentConnection(MainWorker.userPathFile);

                        QSOList.QSOlist.Clear();
                        listView1.Items.Clear();

                        MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);

                        MainWorker.LastLoadedPrimaryKey = 0;
                        MainWorker.LastLoadedPrimaryKeyNumberIncrement = 0;

                        MainWorker.OpenLogFile(MainWorker.userPathFile);

                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        UpdateScoreLabels();
                        MainWorker.ListCallsInMainList(this, listView1, -1);
                        TellTCPClientsAboutFileChange();

                        // Settings are saved and the menu caption updated only after the new file
                        // has been loaded and listed.
                        MainWorker.SaveSettings();
                        mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem.Text = "Start a New Contest with the &Current Database File: (" + MainWorker.userPathFile + ")";

                    }
                    catch (Exception Error)
                    {
                        MainWorker.userPathFile = fnTemp;
                        MainWorker.SaveSettings();
                        MessageBox.Show(Error.Message + "\r\n\r\nError creating new data file.");
                    }
                }
                fileTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Opens an existing .mdb log chosen by the user and makes it the active log. The previous
        /// path is restored if loading fails.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                MessageBox.Show("This is a TCP Network client.  When using the TCP Network logging method, only the server " + NetworkBandAndChat.ServerName + " can perform this function.\r\n\r\nPlease either switch to the File Share Network method (Settings > Network) or have the server perform this function.", "Direct Database File Access is Required", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                fileTimer.Enabled = false;

                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.InitialDirectory = MainWorker.userPathSettings;
                openFileDialog1.Filter = "MDB files (*.mdb)|*.mdb";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Held so the catch can restore the previous path. The settings are saved only
                    // late in the try, so a failure before that point leaves the stored settings
                    // on the old path too.
                    string fnTemp = MainWorker.userPathFile;

                    try
                    {
                        TrackOperatingTime = false;
                        MainWorker.ContestSecondsElapsed = 0;
                        UpdateTotalOperatingTime();

                        AccessDatabaseManager.CloseMDBConnection();
                        MainWorker.userPathFile = openFileDialog1.FileName;

                        AccessDatabaseManager.OpenAccessPersistentConnection(MainWorker.userPathFile);

                        // The in-memory list and the view are cleared before loading so no
                        // contacts from the previous file stay mixed in.
                        QSOList.QSOlist.Clear();
                        listView1.Items.Clear();
                        MainWorker.OpenLogFile(MainWorker.userPathFile);

                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        UpdateScoreLabels();
                        MainWorker.ListCallsInMainList(this, listView1, -1);

                        MainWorker.SaveSettings();
                        mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem.Text = "Start a New Contest with the &Current Database File: (" + MainWorker.userPathFile + ")";

                        // Reads the edit/delete date for the newly opened path after the log and
                        // the settings are in place, before clients are told about the change.
                        MainWorker.GetEditDeleteDateFromFileAttibute(MainWorker.userPathFile);
                        TellTCPClientsAboutFileChange();

                    }
                    catch (Exception Error)
                    {
                        MainWorker.userPathFile = fnTemp;
                        MessageBox.Show(Error.Message + "\r\n\r\nError opening file.");
                    }
                }

                fileTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Polls the shared log file and reloads it when another client has changed it. TCP clients
        /// return at once because they never read the file directly.
        /// </summary>
        public void fileTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient) return;

                // A refresh runs only while CW is not being sent, the call entry box is empty and
                // the Delete button is hidden (no record selected). This keeps a reload from
                // replacing the list under the operator's typing or selection.
                if (!CW.processingCWBuffer && txtEntryCall.TextLength == 0 && !btnDelete.Visible)
                {
                    // An edit or delete by another client needs a full reload, because records
                    // already loaded may have changed or disappeared.
                    if (MainWorker.CheckForEditDeleteUpdate(MainWorker.userPathFile))
                    {
                        fileTimer.Enabled = false;
                        // needToBackup is set on every reload path, so a backup follows any change
                        // picked up from another client.
                        Backup.needToBackup = true;
                        lblDialogue.Text = "Refreshing log!\r\n\r\n(Another client edited or deleted a record).";
                        // DoEvents lets the "Refreshing log" text paint before the blocking
                        // reload.
                        Application.DoEvents();

                        MainWorker.OpenLogFile(MainWorker.userPathFile);
                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        UpdateScoreLabels();
                        MainWorker.ListCallsInMainList(this, listView1, -1);

                        fileTimer.Enabled = true;
                        lblDialogue.Text = "";
                    }
                    else
                    {
                        // CheckQSOCount returns the record count, or -1 when it is unchanged, or
                        // -2 when the file cannot be reached.
                        int count = MainWorker.CheckQSOCount(MainWorker.userPathFile);
                        if (count == -1)
                        {
                            //The count hasn't changed.  We'll loop and check again.
                            return;
                        }
                        else if (count == -2)
                        {
                            // On -2 the timer is turned off and stays off after this branch, so
                            // the error message is not repeated every tick. The in-memory log and
                            // all counters are emptied so the screen does not show stale contacts.
                            fileTimer.Enabled = false;
                            MessageBox.Show("Unable to connect to your log file.  The most likely causes are that a network error caused this client to become disconnected or the file path is no longer valid.\r\n\r\nIf the server is down but will be up shortly, click OK to close this message box and then press Esc to reconnect to the server after it is back on line.\r\n\r\nIf the file has been moved to a new location, please click File > Open, navigate to your log file and select it.\r\n\r\n" + MainWorker.userPathFile, "Unable To Connect to the Log File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            QSOList.QSOlist.Clear();
                            MainWorker.CCounter = 0;
                            MainWorker.LastLoadedPrimaryKey = 0;
                            MainWorker.LastLoadedPrimaryKeyNumberIncrement = 0;
                            MainWorker.ListCallsInMainList(this, listView1, -1);
                            UpdateMultiplierListsOnLoad();
                            ColorSectionsWorkedOnLoad();
                            UpdateScoreLabels();
                        }

                        // The count is compared with the last loaded count CCounter; the -1 and -2
                        // results are excluded by count > -1. With CCounter 50 and count 53, only
                        // the new records are fetched through UpdateLogFile. With count 48, or
                        // with CCounter 0 and count 5, the whole file is reloaded through
                        // OpenLogFile, because records went missing or nothing was loaded yet.
                        if (count != MainWorker.CCounter && count > -1)
                        {
                            fileTimer.Enabled = false;
                            if (count < MainWorker.CCounter || MainWorker.CCounter == 0)
                                MainWorker.OpenLogFile(MainWorker.userPathFile);
                            else
                                MainWorker.UpdateLogFile(MainWorker.userPathFile);
                            Backup.needToBackup = true;
                            UpdateMultiplierListsOnLoad();
                            ColorSectionsWorkedOnLoad();
                            UpdateScoreLabels();
                            MainWorker.ListCallsInMainList(this, listView1, -1);
                            fileTimer.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception Error)
            {
                // An error is reported only when the timer was already off, which means it
                // happened inside a refresh. Errors in the plain checks, while the timer is
                // running, are dropped so a failing poll does not open a message box on every
                // tick.
                if (!fileTimer.Enabled)
                {
                    lblDialogue.Text = "";
                    MessageBox.Show(Error.Message + "\r\n\r\nError refreshing the log file.");
                    fileTimer.Enabled = true;
                }
            }
        }

        #endregion File Actions

        #region File Utilities

        /// <summary>
        /// Copies what the list view shows to the clipboard, then tells the user how to paste it.
        /// </summary>
        private void copyListedItemsToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListviewManager.CopyListViewToClipboard(listView1);
            MessageBox.Show("The listed items have been copied to your Windows clipboard.  Start your spreadsheet or word processsing program and from the menu items in that program click Edit > Paste.", "Copy Successful.", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows the file-locations form modally.
        /// </summary>
        private void showFileLocationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmFileLocations fl = new frmFileLocations();
            fl.ShowDialog();
        }

        

        /// <summary>
        /// Opens the DX spotting form through the telnet worker held by MainWorker.
        /// </summary>
        private void dXSpottingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainWorker.telnetWorker.ShowDXSpottingForm();
        }

        #endregion File Utilities

        #region Options Actions

        
        /// <summary>
        /// Shows the backup options form modally.
        /// </summary>
        private void mnuBackupOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBackupOptions bu = new frmBackupOptions();
            bu.ShowDialog();
        }

        #endregion Options Actions Actions

        #region Help Content Actions

        /// <summary>
        /// Downloads the country files with the wait cursor shown during the call.
        /// </summary>
        private void mnuDownloadCountryFiles_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            MainWorker.DownloadCountryFilesFromAD1C();
            this.Cursor = Cursors.Default;
        }

        #endregion Help Content Actions

        #region Form1 Generic Actions

        /// <summary>
        /// Shows Delete for any selection and Edit only when exactly one row is selected. A visible
        /// Delete button also pauses fileTimer_Tick refreshes.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                btnDelete.Visible = true;
                if (listView1.SelectedItems.Count == 1)
                    btnEdit.Visible = true;
                else
                    btnEdit.Visible = false;

                // When Listview1RightClickDetect is set, the click opens the edit dialog straight
                // away for the first selected row.
                if (Listview1RightClickDetect) btnEdit_Click(sender, e);
            }
        }

        /// <summary>
        /// Entering the call box hides Edit and Delete, which lets fileTimer_Tick refresh again.
        /// The caret goes to the end of the text with nothing selected, so typing appends instead
        /// of replacing.
        /// </summary>
        private void txtEntryCall_Enter(object sender, EventArgs e)
        {
            btnDelete.Visible = false;
            btnEdit.Visible = false;

            txtEntryCall.SelectionLength = 0;
            txtEntryCall.SelectionStart = txtEntryCall.Text.Length;
        }

        /// <summary>
        /// Opens the edit form for the first selected record. The file is then reloaded, or the
        /// edited record is sent over TCP.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The timer stays off while the modal edit form is open and during the reload, so a
            // tick cannot reload the list under the edit.
            fileTimer.Enabled = false;

            if (listView1.SelectedItems.Count > 0)
            {
                // The first sub-item holds the record's primary key. int.Parse throws if that text
                // is not a whole number.
                int qRecord = int.Parse(listView1.SelectedItems[0].SubItems[0].Text);
                
                frmEditContestSpecific fm1 = new frmEditContestSpecific(qRecord);

                fm1.ShowDialog();

                // In file mode the edit has already been written to the file, so everything is
                // reloaded from it.
                if (!NetworkLogging.TCPNetworkLogging)
                {
                    MainWorker.OpenLogFile(MainWorker.userPathFile);
                    UpdateMultiplierListsOnLoad();
                    ColorSectionsWorkedOnLoad();
                    UpdateScoreLabels();
                    MainWorker.ListCallsInMainList(this, listView1, -1);
                }
                else
                {
                    VariablesQSORecord Qedit = new VariablesQSORecord();
                    // In TCP mode the edited record is found in the in-memory list by primary key.
                    // If no match is found Find returns null and nothing is sent.
                    Qedit = QSOList.QSOlist.Find(delegate(VariablesQSORecord Q) { return Q.fldPrimaryKey == qRecord; });

                    if (Qedit != null)
                    {
                        // The message is framed <BOR>...<EOR> with the host name in FROM. A server
                        // broadcasts the edit to its clients; a client sends it to the server.
                        if (NetworkLogging.TCPNetworkClient == false)
                            NBaC.SendFromServerToClients("<BOR><NTWK><FROM>" + System.Net.Dns.GetHostName() + "</FROM><TRANSACTION>EDIT</TRANSACTION><XMLDATA>" + NetworkLogging.CreateStringRecord(Qedit) + "</XMLDATA><EOR>");
                        else
                            NBaC.SendFromClientToServer("<BOR><NTWK><FROM>" + System.Net.Dns.GetHostName() + "</FROM><TRANSACTION>EDIT</TRANSACTION><XMLDATA>" + NetworkLogging.CreateStringRecord(Qedit) + "</XMLDATA><EOR>");
                    }
                }
                txtEntryCall.Focus();
            }

            fileTimer.Enabled = true;
        }

        /// <summary>
        /// Deletes every selected record after one confirmation, either with SQL on the file or as
        /// DELETE messages over TCP.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;

            if (listView1.SelectedItems.Count > 0)
            {
                // Only the first selected key goes into the single-record prompt. With several
                // rows selected a general prompt replaces it.
                int qRecord = int.Parse(listView1.SelectedItems[0].SubItems[0].Text);
                // Focus moves to the call box before the prompt. Its Enter handler hides Edit and
                // Delete, but the list view keeps its selection for the loop below.
                txtEntryCall.Focus();

                DialogResult dlgResult;
                string msg = "Are you sure you want to delete record " + qRecord.ToString();
                if (listView1.SelectedItems.Count > 1) msg = "Are you sure you want to delete the selected records";

                dlgResult = MessageBox.Show(msg + "?", "Confirm Delete.", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;

                    int ss;
                    // The loop reads listView1.SelectedItems directly. The list is rebuilt only
                    // after the loop, so the selection being walked stays intact.
                    for (ss = 0; ss <= listView1.SelectedItems.Count - 1; ss++)
                    {
                        qRecord = int.Parse(listView1.SelectedItems[ss].SubItems[0].Text);

                        if (!NetworkLogging.TCPNetworkLogging)
                        {
                            string sql;
                            // qRecord is an int, so the key goes into the SQL as a plain number.
                            sql = "delete from tblcontacts where fldPrimaryKey=" + qRecord;
                            AccessDatabaseManager.SendSQLCommandResetCounter(MainWorker.userPathFile, sql);
                        }
                        else
                        {
                            if (NetworkLogging.TCPNetworkClient == false)
                                NBaC.SendFromServerToClients("<BOR><NTWK><FROM>" + System.Net.Dns.GetHostName() + "</FROM><TRANSACTION>DELETE</TRANSACTION><XMLDATA>" + qRecord + "</XMLDATA><EOR>");
                            else
                                NBaC.SendFromClientToServer("<BOR><NTWK><FROM>" + System.Net.Dns.GetHostName() + "</FROM><TRANSACTION>DELETE</TRANSACTION><XMLDATA>" + qRecord + "</XMLDATA><EOR>");
                        }
                    }

                    // In TCP mode the file is not reloaded here and no resequencing is offered.
                    if (!NetworkLogging.TCPNetworkLogging)
                    {
                        MainWorker.OpenLogFile(MainWorker.userPathFile);
                        // The edit/delete marker is written on the same path that fileTimer_Tick
                        // passes to CheckForEditDeleteUpdate.
                        MainWorker.WriteEditDeleteFile(MainWorker.userPathFile);
                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        UpdateScoreLabels();
                        MainWorker.ListCallsInMainList(this, listView1, -1);
                        this.Cursor = Cursors.Default;
                        // Button2 makes No the default, so pressing Enter does not resequence. Yes
                        // runs the reset-counter handler with null sender and arguments.
                        dlgResult = MessageBox.Show("Deletion successful.\r\n\r\nRecord numbers will now be higher than your current contact count.\r\n\r\nThe program will continue to work just fine as is, but if you prefer to resequence your record numbers, you can click Yes to do so now.\r\n\r\nCAUTION - if multiple clients are connected to your database, click NO and wait until they disconnect before performing this function.", "Do You Want to Resequence Your Record Numbers?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (dlgResult == DialogResult.Yes)
                        {
                            object sender1 = null;
                            EventArgs e1 = null;
                            resetCounterToolStripMenuItem_Click(sender1, e1);
                        }
                    }
                }
            }
            this.Cursor = Cursors.Default;
            fileTimer.Enabled = true;

        }

        #endregion Form1 Generic Actions

        /// <summary>
        /// Key handling for the worked-country box. It mixes the form's generic key handling with
        /// an in-string lookup against the unique country names.
        /// </summary>
        private void txtEntryCountryWorked_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Non-space keys go to the generic handler first. Space is held back so it can be
            // typed inside a country name.
            if (e.KeyChar != ' ') ThisFormTxtEntryKeypressGeneric(sender, e);

            StringFunctions.InStringKeyPressLookup(e, txtEntryCountryWorked, CountryList.countryNameUnique, CountryList.countryCounterUnique);

            //Make sure when spacebar is hit that first, string is empty or last char, & is highlighted - indicates that they
            //are trying to finish typing the string, not overwrite it
            //And second, if they are backspaceing through an existing & symbol, treat it as if a null string was present
            //i.e., clear the filters

            if ((e.KeyChar == ' ' && (txtEntryCountryWorked.TextLength == 0 || txtEntryCountryWorked.SelectionLength == txtEntryCountryWorked.TextLength)
                || (txtEntryCountryWorked.TextLength > txtEntryCountryWorked.SelectionStart && txtEntryCountryWorked.Text.Substring(
                txtEntryCountryWorked.SelectionStart, 1) != " "))) ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        /// <summary>
        /// Asks for the form size as a percentage, stores it as a fraction and saves it for the
        /// next start. The resize takes effect only after the program restarts.
        /// </summary>
        private void formSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The prompt starts with the current value as a percentage, so a stored 0.85 shows as
            // "85".
            string answer = (Variables.userFormSize * 100).ToString();
            InputBox.Display("Form Size?", "Please enter the percentage of the screen you would like to use.  Below 70 may not display well, depending on your resolution.", ref answer);

            // An empty answer leaves the stored size as it was.
            if (answer.Length == 0) return;

            // TryParse writes straight into Variables.userFormSize. On failure it leaves 0 there,
            // which the else branch replaces with 1.00.
            bool b = double.TryParse(answer, out Variables.userFormSize);

            if (b)
            {
                // The percentage becomes a fraction with a floor of 0.3 and no ceiling: "20" gives
                // 0.2, raised to 0.3, while "150" stays 1.5.
                Variables.userFormSize /= 100;
                if (Variables.userFormSize < .3) Variables.userFormSize = .3;
                Variables.ResetFormWidthandHeight = true;
                MainWorker.SaveSettings();
                MessageBox.Show("Please close and restart this program to display the form at your selected size.", "Please restart this program to complete the resize process.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                Variables.userFormSize = 1.00;
                MainWorker.SaveSettings();
                MessageBox.Show("Please enter a value between 30 and 100.", "Invalid value.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


    }
}
