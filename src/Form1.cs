/*
 * Connects the main logging form to three incoming streams. Telnet lines are parsed as DX spots,
 * looked up by country, filtered, optionally spoken, and shown in a spot list capped at 100 rows.
 * Server transactions add, reload, check, delete or edit contacts in the shared QSOList.QSOlist
 * and MainWorker's key counters, then rebuild the multiplier, section and score displays. Rig
 * updates move the form's band and mode. The ADD, DELETE and EDIT handlers stop fileTimer and
 * tmrTCPCheckRequest while they work and restart both at the end; CLEAR stops them and LIST
 * restarts them once a full reload is done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using System.Speech.Synthesis;
using System.Media;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        #region MY CLASS IMPLEMENTATIONS

        /// <summary>
        /// Rig interface instance. SubscribeRigInterface connects a rig interface's FrequencyData
        /// event to SetTextRig.
        /// </summary>
        RigInterface RFI = new RigInterface();
        /// <summary>
        /// Created in the constructor. Used to send messages to the server and to pass DX spots on
        /// to other clients.
        /// </summary>
        NetworkBandAndChat NBaC;
        frmNetworkDisplay formNetworkDisplay;
        frmRigInterface formRigInterface;

        #endregion MY CLASS IMPLEMENTATIONS

        #region CONSTRUCTORS AND FORM SUPPORT

        /// <summary>
        /// Starts MainWorker and subscribes TCPDataHasArrived to telnet data. It then builds the
        /// network object and the network display form before the designer controls exist. On any
        /// exception it shows the details, copies them to the clipboard and returns without
        /// rethrowing, so the form can open partly set up.
        /// </summary>
        public Form1()
        {
            try
            {
                MainWorker.OnStart();
                DisplayLogo();  //SHOW TOP LOGO
                MainWorker.telnetWorker.Subscribe(this.TCPDataHasArrived);
                NBaC = new NetworkBandAndChat();
                formNetworkDisplay = new frmNetworkDisplay(NBaC);
                this.InitializeComponent();
            }
            catch (Exception ex)
            {
                // The exception details are built twice, once for this message and once for the
                // clipboard copy below.
                MessageBox.Show("Error starting program from Form1().\r\n\r\n" + StringFunctions.GetExceptionDetails(ex), "Error Starting Program", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                System.Windows.Forms.Clipboard.SetText(StringFunctions.GetExceptionDetails(ex));
            }
        }

        #endregion CONSTRUCTORS AND FORM SUPPORT

        #region DECLARATIONS

        public bool accessingDatabase = false;
        private int sortColumn = -1;
        private int LastSortOrder = 0;
        public bool PostContestMode = false;
        private bool Listview1RightClickDetect = false;
        private bool LoadingForm1 = true;
        private bool NeedToSaveColumnOrder = false;
        private bool NeedToSaveColumnWidth = false;
        private bool LastFKeyPressedWasF1ForLoopTracking = false;
        private byte SoftwareRegisterIterationCounter = 0;
        private bool PhoneEscCheck = false;
        bool TrackOperatingTime = false;
        /// <summary>
        /// Band of the last overlap warning. BandOverlapAlert compares against it so each band
        /// warns only once in a row; an empty value means no warning has been shown yet.
        /// </summary>
        string LastBandOverlapAlert = "";
        string[] LookupSectionAbbreviation = new string[59];
        string[] LookupSectionName = new string[59];
        /// <summary>
        /// Works with LastEnteredCall. When this is false, an ADD from the server whose FLDCALL
        /// matches LastEnteredCall sets it back to true and resets TCPSecondsElapsedForVerification
        /// to zero.
        /// </summary>
        bool TCPEntryVerified = true;
        byte TCPSecondsElapsedForVerification = 0;
        string LastEnteredCall = "";
        private System.ComponentModel.IContainer components = null;

        #endregion DECLARATIONS

        #region TCP NETWORKING

        /// <summary>
        /// Reads spots by fixed column positions: spotter from index 6, frequency up to index 24,
        /// call at 26 to 38, comment at 39 to 69 and time at 70 to 74. The method reads up to index
        /// 74, so a line shorter than 75 characters throws. The empty catch then drops it silently,
        /// as it does with any other error. A spot can end early at the continent check or the
        /// filter. Otherwise it is stored, may be spoken, and is inserted at the top of lvDXSpot.
        /// </summary>
        public void TCPDataHasArrived(string t)
        {
            //t can be either a network data from server, or a text DX spot.
            try
            {
                // Any incoming text, spot or not, counts as activity for the keep-alive counter.
                MainWorker.telnetWorker.ResetKeepAliveCounter();
                // Lines longer than 69 characters that do not start with "DX" are passed to
                // ConvertShowDXToDX, which is expected to return the DX-line layout read below.
                if (t.Length > 69 && t.Substring(0, 2).ToUpper() != "DX") t = DXFiltering.ConvertShowDXToDX(t);
                if (t.Length > 38 && t.Substring(0, 2).ToUpper() == "DX")
                {
                    // Sharing happens before the continent and spot filters run. Other clients
                    // therefore also receive spots that this PC drops later.
                    if (NetworkBandAndChat.NetworkFunctionsEnabled && MainWorker.telnetWorker.TelnetDXDataSource() == 0)
                    {
                        NBaC.DistributeDXToOtherClients(t);
                    }

                    // If a colon appears before index 20, the spotter field ends just after it and
                    // the frequency starts there. For example, in "DX de K1ABC:   14025.0 ..." the
                    // colon is at 11, so frequencyEnd is 12 and the frequency is read from indices
                    // 12 to 24. Without a colon in that range the split stays at 16.
                    int frequencyEnd = 16;
                    int iColonFound = t.IndexOf(":");
                    if (iColonFound > -1 && iColonFound < 20) frequencyEnd = iColonFound + 1;
                    VariablesDXSpotRecord newRecord = new VariablesDXSpotRecord();
                    newRecord.dxCall = t.Substring(26, 13).ToUpper().Trim();
                    newRecord.dxComments = t.Substring(39, 31).Trim();
                    newRecord.dxDateTime2 = t.Substring(70, 5).Trim();
                    newRecord.dxDateTimeUTC = DateTime.UtcNow;
                    double frequency = 0;
                    frequency = StringFunctions.TryParseStringToDouble(t.Substring(frequencyEnd, 25 - frequencyEnd).Trim());
                    // The spot gives kilohertz, which this converts to megahertz with four
                    // decimals in the current culture. For example, 14025.0 becomes "14.0250". A
                    // frequency that fails to parse comes out as "0.0000".
                    newRecord.dxFrequency = (frequency / 1000).ToString("N4");
                    newRecord.dxFrom = t.Substring(6, frequencyEnd - 6).Trim();
                    newRecord.dxPrefix = CountryList.DeterminePrefix(newRecord.dxCall);
                    
                    int Prefix_CountryEntry = 0, Prefix_Prefix = 0; byte countryFound = 0;
                    // countryFound is set to 1 on a match. Prefix_CountryEntry then indexes the
                    // parallel CountryList arrays.
                    CountryList.CountryLookup(newRecord.dxCall, CountryList.countryPrefix, CountryList.countryCounter, ref Prefix_CountryEntry, ref Prefix_Prefix, ref countryFound);

                    if (countryFound == 1)
                    {
                        newRecord.dxQTH = CountryList.countryName[Prefix_CountryEntry];
                        newRecord.dxPrefix = CountryList.countryPrefix[Prefix_CountryEntry];
                        newRecord.dxContinent = CountryList.countryContinent[Prefix_CountryEntry];
                        // Bearing and distance are worked out from the country's stored latitude
                        // and longitude, not from the station's own location, and are shown as
                        // whole numbers.
                        newRecord.dxBearing = MainWorker.CalculateBearing(CountryList.countryLatitude[Prefix_CountryEntry], CountryList.countryLongitude[Prefix_CountryEntry], Variables.userLatitude, Variables.userLongitude).ToString("N0");
                        newRecord.dxDistance = MainWorker.CalculateDistance(CountryList.countryLatitude[Prefix_CountryEntry], CountryList.countryLongitude[Prefix_CountryEntry], Variables.userLatitude, Variables.userLongitude).ToString("N0");
                        // A spot from a continent the user has switched off ends here. It is not
                        // filtered, stored, spoken or shown.
                        if (newRecord.dxContinent == "AF" && !MainWorker.telnetWorker.DisplayAF()) return;
                        if (newRecord.dxContinent == "AS" && !MainWorker.telnetWorker.DisplayAS()) return;
                        if (newRecord.dxContinent == "EU" && !MainWorker.telnetWorker.DisplayEU()) return;
                        if (newRecord.dxContinent == "NA" && !MainWorker.telnetWorker.DisplayNA()) return;
                        if (newRecord.dxContinent == "OC" && !MainWorker.telnetWorker.DisplayOC()) return;
                        if (newRecord.dxContinent == "SA" && !MainWorker.telnetWorker.DisplaySA()) return;
                    }
                    else
                    {
                        newRecord.dxQTH = "";
                        // An unmatched call keeps its guessed prefix with " *" added as a marker.
                        // Its empty continent skips the continent checks above.
                        newRecord.dxPrefix = CountryList.DeterminePrefix(newRecord.dxCall) + " *";
                        newRecord.dxContinent = "";
                        newRecord.dxBearing = "";
                        newRecord.dxDistance = "";
                    }

                    // Every field is passed to the user's spot filter; a rejected spot is neither
                    // stored nor shown.
                    if (!DXFiltering.PassFilter(newRecord.dxDateTimeUTC, newRecord.dxCall, newRecord.dxFrequency, newRecord.dxQTH, newRecord.dxStatus, newRecord.dxComments, newRecord.dxFrom, newRecord.dxPrefix, newRecord.dxDateTime2, newRecord.dxContinent, newRecord.dxBearing, newRecord.dxDistance, newRecord.dxCQZone, newRecord.dxITUZone, "", "")) return;

                    //ADD SPOT TO MENU LIST, checking for dups in the process
                    DXFiltering.AddDXSpotToArray(newRecord.dxCall, newRecord.dxPrefix, newRecord.dxFrequency, newRecord.dxDateTimeUTC, "", "", "", "", "");
                    // Reads out QTH, band and mode. The QTH is empty for unmatched countries.
                    if (MainWorker.telnetWorker.PlayDXSpeak())
                    {
                        double TestFrequency = 0;
                        if (double.TryParse(newRecord.dxFrequency, out TestFrequency))
                        {
                            string Band = BandSectionStateLookup.BandFromFrequency(newRecord.dxFrequency);
                            string Mode = "SSB";
                            Mode = RigInterface.DetermineMode(TestFrequency, Mode, false);
                            // Speech only says CW or SSB, so any other mode DetermineMode returns,
                            // digital included, is spoken as SSB.
                            if (Mode != "CW") Mode = "SSB";
                            SpeakText sa = new SpeakText();

                            sa.SpeakASynchronously(", " + newRecord.dxQTH + ", " + Band + ", " + Mode);
                        }
                    }
                    // The needed status is set after filtering and speech and before the record is
                    // added to the list and shown.
                    newRecord.dxStatus = NeededSpotCheck(newRecord);

                    //ADD TO DXSpot Record List
                    DXSpotsList.DXSpotslist.Add(newRecord);
                    // The record has already been added at the end of DXSpotslist, so index 0 is
                    // the oldest. Once the view holds 100 rows, the oldest record and the view's
                    // bottom row (index 99) are removed before the new spot goes in at the top,
                    // which keeps the view at 100 rows.
                    if (lvDXSpot.Items.Count > 99)
                    {
                        RemoveOldSpotCheck(DXSpotsList.DXSpotslist[0].dxComments);
                        DXSpotsList.DXSpotslist.RemoveAt(0);
                        FormFunctions.SetRemoveTextListViewItem(this, lvDXSpot, 99);
                    }
                    MainWorker.InsertCallInDXList(this, lvDXSpot, 0);

                    // A spot of the user's own call beeps and shows the same notice in both
                    // labels, recolored so it stands out.
                    if (newRecord.dxCall == Variables.userCall)
                    {
                        System.Media.SystemSounds.Beep.Play();

                        FormFunctions.SetTextToControl(this, lblDialogue, "You've been spotted!\r\nby " + newRecord.dxFrom + " " + newRecord.dxFrequency + "!", 0, true);
                        FormFunctions.SetNewControlColor(this, lblDialogue, Color.Black, Color.White);
                        FormFunctions.SetTextToControl(this, lblPossibleDuplicates, "You've been spotted!\r\nby " + newRecord.dxFrom + " " + newRecord.dxFrequency + "!", 0, true);
                        FormFunctions.SetNewControlColor(this, lblPossibleDuplicates, Color.Black, Color.White);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles server transactions by name. In File Share mode (TCP logging off), a server that
        /// receives a named transaction messages the sender, and every PC shows a local warning. In
        /// TCP mode, each transaction name is tested in turn, and exceptions are shown in a message
        /// box naming the sender and transaction.
        /// </summary>
        private void NetworkTransactionFromServer(string transactionFrom, string Transaction, string data)
        {
            if (!NetworkLogging.TCPNetworkLogging)
            {
                if (!NetworkLogging.TCPNetworkClient && transactionFrom.Length > 0)
                {
                    // The notice goes back only to the sending client, wrapped in the BOR/MESG/EOR
                    // record format that SendFromClientToServer carries.
                    NBaC.SendFromClientToServer("<BOR><MESG><TO>" + transactionFrom + "</TO><FROM>" + NetworkBandAndChat.thisClientName + "</FROM><MSGTXT>MESSAGE FROM SERVER:  WARNING, " + transactionFrom + " attempted a transaction by TCP Networking, but the server " + NetworkBandAndChat.ServerName + " is set to File Share!  If you are networking by TCP, the server must also be set to TCP or your record will not be saved to a file.  ALL PCs on your network MUST either be set to File Share or TCP.  Click Settings > Network to configure your network settings on this client or the server to correct the problem.  Then reenter the contact.</MSGTXT><EOR>");
                }
                FormFunctions.SetTextToControl(this, lblDialogue, "Warning, a PC on your network attempted a transaction by TCP Networking, but this PC is set to file share!  Click Settings > Network to configure your network settings.",0,true);
            }
            else if (NetworkLogging.TCPNetworkLogging)
            {
                try
                {
                    // After checking the pending call, a contact added elsewhere on the network is
                    // appended locally. The server also saves it to its file. Both roles then
                    // rescore and relist, and finish with the post-entry processing.
                    if (Transaction == "ADD")
                    {
                        //new code to validate call through net
                        if (!TCPEntryVerified)
                        {
                            if (StringFunctions.ParseFieldInXMLRecord(data, "FLDCALL") == LastEnteredCall)
                            {
                                TCPEntryVerified = true;
                                TCPSecondsElapsedForVerification = 0;
                            }
                        }
                        Backup.needToBackup = true;
                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, false);
                        VariablesQSORecord qso = NetworkLogging.CreateQSORecord(data);

                        // Unlike GET, ADD ignores any key in the data and takes the next local
                        // number. For example, a counter of 41 gives this record key 42 and leaves
                        // the counter at 42.
                        MainWorker.LastLoadedPrimaryKeyNumberIncrement++;
                        qso.fldPrimaryKey = MainWorker.LastLoadedPrimaryKeyNumberIncrement;
                        QSOList.QSOlist.Add(qso);

                        MainWorker.CCounter = QSOList.QSOlist.Count;
                        // Without previous-match listing the row is inserted straight into the
                        // main list. Otherwise TCPNetworkListCalls decides whether to relist now
                        // or mark a relist as needed.
                        if (!Variables.ListPreviousMatchesOnCallTab) MainWorker.InsertCallInMainList(this, listView1, -1, qso);
                        else
                        {
                            TCPNetworkListCalls();
                        }
                        // Processes queued window messages before the file save, so pending
                        // repaints and input run with the new record already in the list.
                        System.Windows.Forms.Application.DoEvents();
                        // Only the server writes the record to the log file.
                        if (!NetworkLogging.TCPNetworkClient)
                        {
                            FormFunctions.SetTimerEnableSafe(this, fileTimer, false);
                            string fileSaveResults = NetworkLogging.CheckFileAndSaveRecord(qso);
                            // Any save result other than "None" leads to a full rescore from the
                            // in-memory list and a relist. "None" takes the incremental path that
                            // only adds this contact's totals.
                            if (fileSaveResults != "None")
                            {
                                UpdateMultiplierListsOnLoad();
                                ColorSectionsWorkedOnLoad();
                                MainWorker.ScoreTotalsRefreshFromRam();
                                TCPNetworkListCalls();
                            }
                            else
                            {
                                UpdateMultiplierListsOnLoad();
                                ColorSectionsWorkedOnLoad();
                                MainWorker.UpdateScoreTotals(qso);
                            }
                            UpdateScoreLabels();
                            FormFunctions.SetTimerEnableSafe(this, fileTimer, true);
                            accessingDatabase = false;
                        }
                        else
                        {
                            UpdateMultiplierListsOnLoad();
                            ColorSectionsWorkedOnLoad();
                            MainWorker.UpdateScoreTotals(qso);
                            UpdateScoreLabels();
                        }
                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, true);
                        FormFunctions.SetTimerEnableSafe(this, fileTimer, true);
                        MainWorker.PostEnterProcessingTCP(this, txtEntryCall, txtEntryFrequency);
                    }
                    // GET records arrive one at a time during a full reload after CLEAR. Each
                    // record keeps the key the server sent, and the counter follows the highest key
                    // received. The display is refreshed only once LIST arrives.
                    if (Transaction == "GET")
                    {
                        VariablesQSORecord qso = NetworkLogging.CreateQSORecord(data);
                        QSOList.QSOlist.Add(qso);
                        MainWorker.CCounter = QSOList.QSOlist.Count;
                        if (qso.fldPrimaryKey > MainWorker.LastLoadedPrimaryKeyNumberIncrement) MainWorker.LastLoadedPrimaryKeyNumberIncrement = qso.fldPrimaryKey;
                    }
                    // Starts a full reload. Counts, points and both key counters go to zero. The
                    // timers stay off until LIST arrives, so no periodic check or file work runs
                    // against a half-loaded list.
                    if (Transaction == "CLEAR")
                    {
                        FormFunctions.SetTimerEnableSafe(this, fileTimer, false);
                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, false);
                        QSOList.QSOlist.Clear();
                        MainWorker.CCounter = 0;
                        MainWorker.CWContactCount = 0;
                        MainWorker.PHContactCount = 0;
                        MainWorker.DIGContactCount = 0;
                        MainWorker.TotalContactPoints = 0;
                        MainWorker.DeductedPoints = 0;
                        MainWorker.LastLoadedPrimaryKey = 0;
                        MainWorker.LastLoadedPrimaryKeyNumberIncrement = 0;
                        FormFunctions.SetTextToControl(this, lblDialogue, "Retrieving full log via TCP, please wait... ", 0, true);
                    }
                    if (Transaction == "LIST")
                    {
                        // GET records may arrive in any key order. Sorting by key makes the last
                        // list entry the highest key, which the DELETE handler relies on when it
                        // trims LastLoadedPrimaryKey.
                        QSOList.QSOlist = QSOList.QSOlist.OrderBy(x => x.fldPrimaryKey).ToList();
                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        MainWorker.ScoreTotalsRefreshFromRam();
                        UpdateScoreLabels();
                        MainWorker.ListCallsInMainList(this, listView1, -1);
                        FormFunctions.SetTextToControl(this, lblDialogue, "", 0, true);
                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, true);
                        FormFunctions.SetTimerEnableSafe(this, fileTimer, true);
                    }
                    // Only clients act on CHECK; the server ignores it. Values that fail to parse
                    // become 0. For example, a server COUNT of 120 against a local count of 119
                    // sends the NTWK OPEN request, as does any mismatch in the last key.
                    if (Transaction == "CHECK")
                    {
                        if (NetworkLogging.TCPNetworkClient)
                        {
                            int count = 0, last = 0;
                            int.TryParse(StringFunctions.ParseFieldInXMLRecord(data, "COUNT"), out count);
                            int.TryParse(StringFunctions.ParseFieldInXMLRecord(data, "LAST"), out last);
                            if (count != MainWorker.CCounter || last != MainWorker.LastLoadedPrimaryKeyNumberIncrement) NBaC.SendFromClientToServer("<BOR><NTWK><OPEN>");
                        }
                    }
                    if (Transaction == "DELETE")
                    {
                        Backup.needToBackup = true;
                        FormFunctions.SetTimerEnableSafe(this, fileTimer, false);
                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, false);

                        // If the key does not parse, qRecordint is 0, and no record is removed
                        // unless one has key 0. The score reduction below is then skipped.
                        string s = data; int qRecordint = -1;
                        bool validKey = int.TryParse(s, out qRecordint);

                        // Finds the record by key. IndexOf then locates that same object, so a
                        // missing key gives null and an index of -1, and nothing is removed.
                        VariablesQSORecord recordToDelete = QSOList.QSOlist.Find(delegate(VariablesQSORecord x)
                        {
                            return x.fldPrimaryKey == qRecordint;
                        });
                        int index = QSOList.QSOlist.IndexOf(recordToDelete);
                        if (index > -1)
                        {
                            QSOList.QSOlist.RemoveAt(index);
                        }
                        MainWorker.CCounter = QSOList.QSOlist.Count;
                        if (QSOList.QSOlist.Count > 0)
                        {
                            // LastLoadedPrimaryKey is lowered to the highest remaining key. For
                            // example, deleting key 10 from keys 1 to 10 lowers it from 10 to 9.
                            // LastLoadedPrimaryKeyNumberIncrement is reset only when the list
                            // becomes empty, so the next ADD still takes 11.
                            if (MainWorker.LastLoadedPrimaryKey > QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldPrimaryKey) MainWorker.LastLoadedPrimaryKey = QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldPrimaryKey;
                        }
                        else
                        {
                            MainWorker.LastLoadedPrimaryKey = 0;
                            MainWorker.LastLoadedPrimaryKeyNumberIncrement = 0;
                        }
                        if (recordToDelete != null)
                        {
                            // Mode-specific totals and the record's points are taken off directly
                            // instead of being recomputed from the whole list.
                            MainWorker.ReduceScoreTotalsForPartialUpdateFromFile(recordToDelete.fldModeContest);
                            MainWorker.TotalContactPoints -= recordToDelete.fldPoints;
                        }
                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        UpdateScoreLabels();
                        MainWorker.ListCallsInMainList(this, listView1, -1);

                        // Only the server changes the database, and only for a key that parsed.
                        // The key goes into the SQL as an invariant-culture integer.
                        if (!NetworkLogging.TCPNetworkClient && validKey)
                        {
                            string sqlCommand = "delete from tblcontacts where fldPrimaryKey=" + qRecordint.ToString(CultureInfo.InvariantCulture);
                            AccessDatabaseManager.SendSQLCommandResetCounter(MainWorker.userPathFile, sqlCommand);
                        }
                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, true);
                        FormFunctions.SetTimerEnableSafe(this, fileTimer, true);
                    }
                    // The server writes the edit to its database first. Then every PC copies the
                    // new values onto the existing in-memory object, so anything holding a
                    // reference to that record sees the change. A key with no match changes
                    // nothing in memory, yet the rescore and relist below still run.
                    if (Transaction == "EDIT")
                    {
                        Backup.needToBackup = true;
                        FormFunctions.SetTimerEnableSafe(this, fileTimer, false);
                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, false);
                        VariablesQSORecord qso = NetworkLogging.CreateQSORecord(data);
                        
                        if (!NetworkLogging.TCPNetworkClient)
                        {
                            MainWorker.EditExistingRecord(MainWorker.userPathFile, qso, qso.fldPrimaryKey);
                        }
                        
                        VariablesQSORecord recordToModify = QSOList.QSOlist.Find(delegate(VariablesQSORecord x)
                        {
                            return x.fldPrimaryKey == qso.fldPrimaryKey;
                        });
                        int index = QSOList.QSOlist.IndexOf(recordToModify);
                        if (index > -1)
                        {
                            QSOList.QSOlist[index].fldAge = qso.fldAge;
                            QSOList.QSOlist[index].fldARCI = qso.fldARCI;
                            QSOList.QSOlist[index].fldBand = qso.fldBand;
                            QSOList.QSOlist[index].fldCall = qso.fldCall;
                            QSOList.QSOlist[index].fldCategory = qso.fldCategory;
                            QSOList.QSOlist[index].fldCheck = qso.fldCheck;
                            QSOList.QSOlist[index].fldComments = qso.fldComments;
                            QSOList.QSOlist[index].fldComputerName = qso.fldComputerName;
                            QSOList.QSOlist[index].fldContestID = qso.fldContestID;
                            QSOList.QSOlist[index].fldContinent = qso.fldContinent;
                            QSOList.QSOlist[index].fldCountryWorked = qso.fldCountryWorked;
                            QSOList.QSOlist[index].fldCountryDXCC = qso.fldCountryDXCC;
                            QSOList.QSOlist[index].fldCountyR = qso.fldCountyR;
                            QSOList.QSOlist[index].fldCountyS = qso.fldCountyS;
                            QSOList.QSOlist[index].fldCQZone = qso.fldCQZone;
                            QSOList.QSOlist[index].fldClass = qso.fldClass;
                            QSOList.QSOlist[index].fldFists = qso.fldFists;
                            QSOList.QSOlist[index].fldFrequency = qso.fldFrequency;
                            QSOList.QSOlist[index].fldFuture1 = qso.fldFuture1;
                            QSOList.QSOlist[index].fldFuture2 = qso.fldFuture2;
                            QSOList.QSOlist[index].fldGridR = qso.fldGridR;
                            QSOList.QSOlist[index].fldGridS = qso.fldGridS;
                            QSOList.QSOlist[index].fldIARUZone = qso.fldIARUZone;
                            QSOList.QSOlist[index].fldInitials = qso.fldInitials;
                            QSOList.QSOlist[index].fldIOTA = qso.fldIOTA;
                            QSOList.QSOlist[index].fldITUZone = qso.fldITUZone;
                            QSOList.QSOlist[index].fldLightHouse = qso.fldLightHouse;
                            QSOList.QSOlist[index].fldMode = qso.fldMode;
                            QSOList.QSOlist[index].fldModeContest = qso.fldModeContest;
                            QSOList.QSOlist[index].fldNameR = qso.fldNameR;
                            QSOList.QSOlist[index].fldNameS = qso.fldNameS;
                            QSOList.QSOlist[index].fldOperator = qso.fldOperator;
                            QSOList.QSOlist[index].fldOther1 = qso.fldOther1;
                            QSOList.QSOlist[index].fldOther2 = qso.fldOther2;
                            QSOList.QSOlist[index].fldOther3 = qso.fldOther3;
                            QSOList.QSOlist[index].fldOther4 = qso.fldOther4;
                            QSOList.QSOlist[index].fldOther5 = qso.fldOther5;
                            QSOList.QSOlist[index].fldOther6 = qso.fldOther6;
                            QSOList.QSOlist[index].fldOther7 = qso.fldOther7;
                            QSOList.QSOlist[index].fldOther8 = qso.fldOther8;
                            QSOList.QSOlist[index].fldPrimaryKey = qso.fldPrimaryKey;
                            QSOList.QSOlist[index].fldPoints = qso.fldPoints;
                            QSOList.QSOlist[index].fldPower = qso.fldPower;
                            QSOList.QSOlist[index].fldPrecedence = qso.fldPrecedence;
                            QSOList.QSOlist[index].fldPrefix = qso.fldPrefix;
                            QSOList.QSOlist[index].fldPropMode = qso.fldPropMode;
                            QSOList.QSOlist[index].fldQSLConfByR = qso.fldQSLConfByR;
                            QSOList.QSOlist[index].fldQSLConfByS = qso.fldQSLConfByS;
                            QSOList.QSOlist[index].fldQSLR = qso.fldQSLR;
                            QSOList.QSOlist[index].fldQSLS = qso.fldQSLS;
                            QSOList.QSOlist[index].fldQTHGroup = qso.fldQTHGroup;
                            QSOList.QSOlist[index].fldRstR = qso.fldRstR;
                            QSOList.QSOlist[index].fldRstS = qso.fldRstS;
                            QSOList.QSOlist[index].fldSatName = qso.fldSatName;
                            QSOList.QSOlist[index].fldSection = qso.fldSection;
                            QSOList.QSOlist[index].fldSerialNoR = qso.fldSerialNoR;
                            QSOList.QSOlist[index].fldSerialNoS = qso.fldSerialNoS;
                            QSOList.QSOlist[index].fldSPC = qso.fldSPC;
                            QSOList.QSOlist[index].fldSPCNum = qso.fldSPCNum;
                            QSOList.QSOlist[index].fldState = qso.fldState;
                            QSOList.QSOlist[index].fldStation = qso.fldStation;
                            QSOList.QSOlist[index].fldTenTen = qso.fldTenTen;
                            QSOList.QSOlist[index].fldTransmitterID = qso.fldTransmitterID;
                            QSOList.QSOlist[index].fldDateStr = qso.fldDateStr;
                            QSOList.QSOlist[index].fldTimeOnStr = qso.fldTimeOnStr;
                            QSOList.QSOlist[index].fldTimeOffStr = qso.fldTimeOffStr;
                        }
                        UpdateMultiplierListsOnLoad();
                        ColorSectionsWorkedOnLoad();
                        // Editing can change points, mode or multipliers, so totals are rebuilt
                        // from the whole list rather than adjusted.
                        MainWorker.ScoreTotalsRefreshFromRam();
                        TCPNetworkListCalls();
                        UpdateScoreLabels();
                        FormFunctions.SetTimerEnableSafe(this, tmrTCPCheckRequest, true);
                        FormFunctions.SetTimerEnableSafe(this, fileTimer, true);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error processing TCP request from " + transactionFrom + " to " + Transaction + ".\r\n\r\n" + ex.Message, "Error Processing TCP Request", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Sends the network object's TransactionFromServer event to NetworkTransactionFromServer.
        /// Each call adds another handler, so subscribing twice would handle every transaction
        /// twice.
        /// </summary>
        private void SubscribeNetworkBandAndChat(NetworkBandAndChat nbac)
        {
            nbac.TransactionFromServer += new NetworkBandAndChat.TransactionArrived(NetworkTransactionFromServer);
        }

        /// <summary>
        /// Warns once per band that another station of the network is on this band. The caller can
        /// run on the rig-poll thread, so the label is written through FormFunctions.
        /// </summary>
        private void BandOverlapAlert(string stationName)
        {
            // Only the last warned band is remembered. For example, warnings on 20M, then 40M,
            // then 20M again each show, while a second warning on 20M right after the first does
            // not. The check uses this PC's current band; the station name is only used in the
            // text.
            if (LastBandOverlapAlert == Variables.currentBand) return;
            LastBandOverlapAlert = Variables.currentBand;
            FormFunctions.SetTextToControl(this, lblDialogue, "Band overlap!  " + stationName + " is also operating on " + Variables.currentBand + ".", 0, true);
            FormFunctions.SetNewControlColor(this, lblDialogue, Color.Black, Color.Yellow);
        }

        /// <summary>
        /// Turns fileTimer off and leaves it off; the callers turn it back on. The main list is
        /// relisted at once only when not listing all, the call entry box is empty and the delete
        /// button is hidden. Otherwise MainWorker.NeedToList marks a relist as needed.
        /// </summary>
        private void TCPNetworkListCalls()
        {
            FormFunctions.SetTimerEnableSafe(this, fileTimer, false);
            if (!MainWorker.listAll && FormFunctions.ReadTextBoxTextSafe(this, txtEntryCall).Length == 0 && !btnDelete.Visible) MainWorker.ListCallsInMainList(this, listView1, -1);
            else MainWorker.NeedToList = true;
        }

        #endregion TCP NETWORKING

        #region RIG/BAND SUPPORT

        /// <summary>
        /// The parameter shares the field's name and hides it, so the passed instance is the one
        /// that gets subscribed.
        /// </summary>
        private void SubscribeRigInterface(RigInterface RFI)
        {
            RFI.FrequencyData += new RigInterface.FrequencyUpdate(SetTextRig);
        }

        /// <summary>
        /// A click in the band map, the large DX form or the spot list has tuned the rig and set
        /// the band and mode; the form follows them here. The rig is not sent to the band's default
        /// frequency, which would undo the tuning.
        /// </summary>
        private void CompletedBandMapClicking()
        {
            // The flag is saved, cleared only for mnuBandChangeActions, and put back before the
            // other calls. This keeps the band change from retuning the rig and leaves the user's
            // setting unchanged afterwards.
            bool changeRig = RigInterface.ChangeRigWhenChangingBandFromSoftware;
            RigInterface.ChangeRigWhenChangingBandFromSoftware = false;
            mnuBandChangeActions();
            RigInterface.ChangeRigWhenChangingBandFromSoftware = changeRig;
            mnuBandCheckOnStartup();
            mnuModeChangeActions();
            mnuModeCheckOnStartup();
        }

        /// <summary>
        /// Fires for every rig poll result. Text boxes are written only when their values differ,
        /// and menu actions run only when the band or mode category actually changes.
        /// </summary>
        private void SetTextRig(string frequency, string mode)
        {
            // While the rig interface is paused, rig readings leave the form as it is.
            if (RigInterface.TemporarilyDisableRigInterface) return;
            if (frequency.Length > 0 && txtEntryFrequency.Text != frequency) FormFunctions.SetTextToControl(this, txtEntryFrequency, frequency, 0, true);
            if (RigInterface.ReturnMode && mode.Length > 0 && txtEntryMode.Text != mode) FormFunctions.SetTextToControl(this, txtEntryMode, mode, 0, true);

            string band = BandSectionStateLookup.BandFromFrequency(frequency);

            FormFunctions.SetTextToControl(this, txtEntryBand, Variables.currentBand, 0, true);
            // A frequency outside every band gives an empty band and leaves the current band
            // unchanged.
            if (band.Length > 0 && band != Variables.currentBand)
            {
                Variables.currentBand = band;
                mnuBandChangeActions();
                mnuBandCheckOnStartup();
            }

            if (RigInterface.ReturnMode && mode.Length > 0)
            {
                // Modes are compared by the category PH_CWorDig returns, not by name. Two rig
                // modes with the same category trigger no mode actions, and Variables.currentMode
                // stores that category rather than the rig's own mode text.
                string result = RigInterface.PH_CWorDig(mode);
                if (result.Length > 0 && result != RigInterface.PH_CWorDig(Variables.currentMode))
                {
                    Variables.currentMode = result;
                    mnuModeChangeActions();
                    mnuModeCheckOnStartup();
                }
            }
        }

        #endregion RIG/BAND SUPPORT
    }
}
