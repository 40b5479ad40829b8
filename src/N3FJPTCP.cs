/*
 * Runs a text command server over TCP for the main form: received text builds up in a buffer, is
 * cut into <CMD>…</CMD> records, moved onto the form's UI thread and sent by tag to handlers. The
 * handlers read or change entry controls, rig state, CW keying, log records and window settings,
 * and most of them reply with a <CMD>…RESPONSE</CMD> string through Send. Initialize must run
 * first to bind the form, the control list and the rig interface and to wire the server's data
 * event. Open starts listening on the configured port and Close stops it. Flags set by clients
 * decide which unsolicited notifications the public event methods push, and the last band, mode
 * and frequency sent keep repeats from being pushed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using AuroraEngine;
using System.IO.Ports;
using System.Runtime.InteropServices; 

namespace ZalleDor
{
    class N3FJPTCP
    {
        /// <summary>
        /// Reported to clients by the PROGRAM and APIVER queries.
        /// </summary>
        public static string APIVersion = "1.5";
        /// <summary>
        /// Created at class load with port 1100; Open overwrites Port with Variables.N3FJPTCPPort
        /// before each start.
        /// </summary>
        public static Server serverTCP = new Server(1100);
        /// <summary>
        /// Guards the one-time server setup in Initialize. Subscribing server_DataProcess a second
        /// time would make every received chunk go through ProcessBuffer twice.
        /// </summary>
        static bool Initialized = false;
        /// <summary>
        /// Set by SETUPDATESTATE; when true, UpdateAllTextboxChanges pushes each reported control
        /// change to clients.
        /// </summary>
        public static bool UpdateAllTextboxEnabled = false;
        /// <summary>
        /// Set by SETKEYBOARDSTATE. In SendKeypress, 0 sends nothing, 2 sends every key, and any
        /// other value sends only function-style keys.
        /// </summary>
        public static byte SendKeypressValues = 0;
        /// <summary>
        /// Set by RELAYDXSPOTS; RelayDXSpots writes nothing while this is false.
        /// </summary>
        public static bool DXSpotsRelayEnabled = false;
        /// <summary>
        /// Set by CALLTABENTEREVENTS; gates CallTabEvent and EnterEvent.
        /// </summary>
        public static bool SendTabAndEnterEvents = true;
        /// <summary>
        /// While true, ProcessBuffer still takes complete records out of the buffer but drops them
        /// without running them, so commands that arrive during that time are lost rather than
        /// queued.
        /// </summary>
        public static bool SortingOrDeleting = false;
        /// <summary>
        /// Holds the VALUE of the most recent ACTION record, even when it matched none of the known
        /// actions.
        /// </summary>
        public static string Form1Action = "";
        /// <summary>
        /// The last band, mode and frequency sent in a READBMFRESPONSE.
        /// CheckForBandModeFrequencyUpdates compares the current values with these to decide
        /// whether to push again. The frequency is stored in the same "N6" text form it is compared
        /// in.
        /// </summary>
        static string LastBandSent = "";
        static string LastModeSent = "";
        static string LastFrequencySent = "";
        /// <summary>
        /// Set by Close and cleared by Open. While set, incoming data is ignored and Send writes
        /// nothing.
        /// </summary>
        static bool ClosingNow = false;
        /// <summary>
        /// Every control passed to Initialize. Initialize appends to this list and never clears it,
        /// so controls from earlier calls stay in it. Name lookups compare names without regard to
        /// case.
        /// </summary>
        static List<Control> tbList = new List<Control>();
        /// <summary>
        /// The visible "txtEntry…" controls in TabIndex order. ContestExchange fills them word by
        /// word, and CallFieldTab moves focus between the first two.
        /// </summary>
        static List<Control> tbContestList = new List<Control>();
        /// <summary>
        /// Holds received text across DataProcess events, so a record split over several reads is
        /// put back together before it is parsed. ProcessBuffer removes only complete records.
        /// </summary>
        static StringBuilder buffer = new StringBuilder();
        /// <summary>
        /// Initialize replaces both of these. Several handlers cast f1 to Form1, so the form passed
        /// in must be a Form1 for those commands to work.
        /// </summary>
        public static Form f1 = new Form();
        public static RigInterface rfi = new RigInterface();

        /// <summary>
        /// Raised with the full record text of each RECEIVE command, which lets other parts of the
        /// program take messages from clients that this class does not interpret itself.
        /// </summary>
        public delegate void NewEvent(string RecData);
        public static event NewEvent NewEventNow;
        public static void OnNewEvent(string RecData)
        {
            // With no subscribers the record is dropped silently.
            if (NewEventNow != null) { NewEventNow(RecData); }
        }

        /// <summary>
        /// All state and behaviour are static; an instance carries nothing.
        /// </summary>
        public N3FJPTCP()
        {

        }

        /// <summary>
        /// Can be called more than once. Every call rebinds the form, the rig interface and the
        /// dialogue control, appends controls and rebuilds the contest list. Only the first call
        /// configures the server and the API client.
        /// </summary>
        public static void Initialize(Form f, List<Control> c, Control l, RigInterface r)
        {
            f1 = f;
            rfi = r;

            // UpdateDialogue later writes text and colours straight to this control.
            N3FJPAPIClient.ControlToUpdate = l;

            foreach (Control tb in c) { tbList.Add(tb); }

            if (Initialized == false)
            {
                // Sets CR LF as the server's terminal signal and ASCII as its encoding before the
                // data handler is attached, so the first chunk is already read with these
                // settings.
                serverTCP.TerminalSignal = "\r\n";
                serverTCP.Encoding = Encoding.ASCII;
                serverTCP.DataProcess += new EventHandler<DataProcessEventArgs>(server_DataProcess);
                N3FJPAPIClient.Initialize();
                Initialized = true;
                // Connects the outgoing API client at start-up only when entity lookup is enabled,
                // using the host and port held by that client class.
                if (N3FJPAPIClient.APIClientEntityLookupEnabled) N3FJPAPIClient.ConnectClient(N3FJPAPIClient.Host, N3FJPAPIClient.Port);
            }

            // The contest list is rebuilt from the whole accumulated tbList on every call, so
            // controls registered by earlier calls still take part.
            if (tbList.Count > 0)
            {
                tbContestList.Clear();
                // Substring(0, 8) needs every visible control name in the list to have at least
                // eight characters. Only visible controls are kept, so a field hidden at this
                // moment gets no exchange word.
                foreach (Control tb in tbList) { if (tb.Visible && tb.Name.Substring(0,8) == "txtEntry") tbContestList.Add(tb); }
                // Sorting by TabIndex makes word i of a contest exchange land in the i-th entry
                // field in tab order, whatever order the caller listed the controls in.
                tbContestList = tbContestList.OrderBy(x => x.TabIndex).ToList();
            }
        }

        /// <summary>
        /// Called by the server for each received chunk. The chunk is appended before parsing, so a
        /// record cut in half waits in the buffer until the rest arrives.
        /// </summary>
        static void server_DataProcess(object sender, DataProcessEventArgs e)
        {
            if (!ClosingNow)
            {
                buffer.Append(e.IncomingData.ToString());
                ProcessBuffer();
            }
        }

        /// <summary>
        /// Replies and events all pass through here. Writes happen only while the server runs, has
        /// at least one client and is not closing. Exceptions are swallowed, so a failed write
        /// looks the same to the caller as a successful one.
        /// </summary>
        public static void Send(string t)
        {
            try
            {
                if (serverTCP.IsRunning && serverTCP.ConnectedClients > 0 && !ClosingNow)
                    serverTCP.WriteLine(t);
            }
            catch { }
        }

        /// <summary>
        /// Does nothing when the server is not running, so it is safe to call twice.
        /// </summary>
        public static void Close()
        {
            try
            {
                if (serverTCP.IsRunning)
                {
                    // The blank line must go out before ClosingNow is set, because Send refuses to
                    // write once that flag is true.
                    Send("\r\n");
                    ClosingNow = true;
                    // Pending window messages are pumped before and after Stop. Any record still
                    // in the buffer is not processed, because ClosingNow now blocks new data from
                    // reaching ProcessBuffer.
                    Application.DoEvents();
                    serverTCP.Stop();
                    Application.DoEvents();
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears ClosingNow even when the server is already running, so a Close followed by Open
        /// takes traffic again.
        /// </summary>
        public static void Open()
        {
            try
            {
                ClosingNow = false;

                if (serverTCP.IsRunning == false)
                {
                    // The port is read from settings only when the server is stopped, so a changed
                    // port takes effect only after Close and then Open.
                    serverTCP.Port = Variables.N3FJPTCPPort;
                    serverTCP.Start();
                }
            }
            catch (Exception ex)
            {
                // A failed start, for example when the port is in use, is reported to the user in
                // a message box instead of being swallowed like the other errors here.
                MessageBox.Show("There was an error starting the TCP Application Program Interface server connection.  Only one program can act as a server for a given port.  Also, make sure your Internet protection software is allowing this program to access the port.  Please click Settings > Application Program Interface for more information.\r\n\r\n" + ex.Message, "Error Starting TCP API Server Connection.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
            }
        }

        /// <summary>
        /// Takes every complete &lt;CMD&gt;…&lt;/CMD&gt; record from the front of the buffer and
        /// hands it on, leaving any unfinished tail. For a buffer of
        /// "x&lt;CMD&gt;AB&lt;/CMD&gt;&lt;CMD&gt;C", start is 1 and end is 8, the record is
        /// Substring(6, 2) = "AB", and Remove(0, 14) leaves "&lt;CMD&gt;C" to wait for its closing
        /// tag.
        /// </summary>
        private static void ProcessBuffer()
        {
            try
            {
                // Searches the whole buffer each time, so any text before the first <CMD> is
                // skipped and then removed together with the record.
                int start = buffer.ToString().IndexOf("<CMD>");
                // Length above 5 means at least one character follows the five-character "<CMD>"
                // tag.
                if (start > -1 && buffer.Length > 5)
                {
                    // The search for the closing tag starts after the opening tag, so an earlier
                    // "</CMD>" is not paired with this record.
                    int end = buffer.ToString().IndexOf("</CMD>", start + 5);
                    while (start > -1 && end > -1)
                    {
                        string currentRecord = buffer.ToString().Substring(start + 5, end - start - 5);
                        // Removes everything up to and including "</CMD>" (6 characters), which
                        // also drops any stray text before the record.
                        buffer.Remove(0, end + 6);
                        // The record is taken out of the buffer before it runs, so a record that
                        // throws further down is not retried.
                        if (!SortingOrDeleting) FormAction(currentRecord);
                        
                        // The loop ends when no further <CMD> exists or its closing tag has not
                        // arrived yet; in both cases the remaining text stays buffered for the
                        // next chunk.
                        start = buffer.ToString().IndexOf("<CMD>");
                        if (start > -1 && buffer.Length > 5)
                        {
                            end = buffer.ToString().IndexOf("</CMD>");
                        }
                    }
                }
            }
            catch { }
        }

        delegate void formActionDelegate(string currentRecord);
        /// <summary>
        /// Every record runs on the form's thread. When called from another thread, the method
        /// calls itself through f1.Invoke, which waits until that second pass finishes. Any
        /// exception inside a handler is swallowed here, so the client gets no reply for that
        /// record.
        /// </summary>
        public static void FormAction(string currentRecord)
        {
            try
            {
                // Invoke blocks the calling thread until the form has handled the record, so
                // records from one connection are handled one at a time and in order.
                if (f1.InvokeRequired)
                {
                    formActionDelegate fad = new formActionDelegate(FormAction);
                    f1.Invoke(fad, new object[] { currentRecord });
                }
                else
                {
                    // ACTION records carry the action name in VALUE and run form-level operations.
                    // Of these only ENTER sends a reply.
                    if (currentRecord.IndexOf("<ACTION>") > -1)
                    {
                        // The comparisons are exact and case-sensitive. A VALUE matching none of
                        // the five names does nothing and sends no CMD_NOT_FOUND reply.
                        Form1Action = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                        if (Form1Action == "CLEAR") ClearFields((Form1)f1);
                        if (Form1Action == "ENTER") Enter((Form1)f1);
                        if (Form1Action == "DUPECHECK") DupeCheckForm1((Form1)f1);
                        if (Form1Action == "CALLTAB") CallFieldTab((Form1)f1);
                        if (Form1Action == "CALLTAB2") CallFieldTab2((Form1)f1);
                    }

                    // Non-ACTION records are matched by searching for each tag anywhere in the
                    // record. The first tag in the chain that appears wins, so a record holding
                    // several known tags runs only the earliest one listed. A record with no known
                    // tag gets CMD_NOT_FOUND.
                    if (currentRecord.IndexOf("<ACTION>") == -1)
                    {
                        // Each tag includes its closing '>', so "<ALLFIELDS>" does not match
                        // inside "<ALLFIELDSTAB>". Both SENDRIGPOLE and SENDRIGPOLL lead to the
                        // same handler.
                        if (currentRecord.IndexOf("<UPDATE>") > -1)
                            UpdateTextbox(currentRecord);
                        else if (currentRecord.IndexOf("<FOCUS>") > -1)
                            FocusTextbox(currentRecord);
                        else if (currentRecord.IndexOf("<READ>") > -1)
                            ReadTextbox(currentRecord);
                        else if (currentRecord.IndexOf("<READBMF>") > -1)
                            ReadBandModeFrequency(currentRecord);
                        else if (currentRecord.IndexOf("<CHANGEFREQ>") > -1)
                            ChangeFrequency(currentRecord);
                        else if (currentRecord.IndexOf("<CHANGEMODE>") > -1)
                            ChangeMode(currentRecord);
                        else if (currentRecord.IndexOf("<DUPECHECK>") > -1)
                            DupeChecker(currentRecord);
                        else if (currentRecord.IndexOf("<NEXTSERIALNUMBER>") > -1)
                            QueryNextSerialNumber(currentRecord);
                        else if (currentRecord.IndexOf("<SETSERIALNUMBER>") > -1)
                            SetSerialNumber(currentRecord);
                        else if (currentRecord.IndexOf("<CHANGEBM>") > -1)
                        ChangeBandMode(currentRecord);
                        else if (currentRecord.IndexOf("<PROGRAM>") > -1)
                            QueryProgram(currentRecord);
                        else if (currentRecord.IndexOf("<APIVER>") > -1)
                            QueryAPIVER(currentRecord);
                        else if (currentRecord.IndexOf("<RIGENABLED>") > -1)
                            QueryRig(currentRecord);
                        else if (currentRecord.IndexOf("<OPINFO>") > -1)
                            QueryOp(currentRecord);
                        else if (currentRecord.IndexOf("<FORMINFO>") > -1)
                            QueryForm(currentRecord);
                        else if (currentRecord.IndexOf("<FORMSET>") > -1)
                            FormSet(currentRecord);
                        else if (currentRecord.IndexOf("<FILEPATH>") > -1)
                            QueryFile(currentRecord);
                        else if (currentRecord.IndexOf("<SETTINGSPATH>") > -1)
                            QuerySettings(currentRecord);
                        else if (currentRecord.IndexOf("<SETTINGSPATHSHARED>") > -1)
                            QuerySettingsShared(currentRecord);
                        else if (currentRecord.IndexOf("<QSOCOUNT>") > -1)
                            QueryQSOs(currentRecord);
                        else if (currentRecord.IndexOf("<QSORATE>") > -1)
                            QueryQSORate(currentRecord);
                        else if (currentRecord.IndexOf("<SETUPDATESTATE>") > -1)
                            SetUpdateAllState(currentRecord);
                        else if (currentRecord.IndexOf("<SETKEYBOARDSTATE>") > -1)
                            SetKeyboardState(currentRecord);
                        else if (currentRecord.IndexOf("<CALLTABENTEREVENTS>") > -1)
                            SetCallEnterEventState(currentRecord);
                        else if (currentRecord.IndexOf("<ALLFIELDS>") > -1)
                            QueryAllFields(currentRecord);
                        else if (currentRecord.IndexOf("<ALLFIELDSTAB>") > -1)
                            QueryAllFieldsTab(currentRecord);
                        else if (currentRecord.IndexOf("<VISIBLEFIELDS>") > -1)
                            QueryVisibleFields(currentRecord);
                        else if (currentRecord.IndexOf("<VISIBLEFIELDSTAB>") > -1)
                            QueryVisibleFieldsTab(currentRecord);
                        else if (currentRecord.IndexOf("<ALLFIELDSWITHVALUES>") > -1)
                            QueryAllFieldsWithValues();
                        else if (currentRecord.IndexOf("<LIST>") > -1)
                            ListRecords(currentRecord);
                        else if (currentRecord.IndexOf("<SEARCH>") > -1)
                            SearchRecords(currentRecord);
                        else if (currentRecord.IndexOf("<ATNO>") > -1)
                            ATNO(currentRecord);
                        else if (currentRecord.IndexOf("<MAINFORMLIST>") > -1)
                            MainFormList(currentRecord, (Form1)f1);
                        else if (currentRecord.IndexOf("<OPENLOG>") > -1)
                            OpenLog(currentRecord, (Form1)f1);
                        else if (currentRecord.IndexOf("<CHECKLOG>") > -1)
                            CheckLog(currentRecord, (Form1)f1);
                        else if (currentRecord.IndexOf("<OPENLOGNEWRECORDS>") > -1)
                            OpenLogNewRecords((Form1)f1);
                        else if (currentRecord.IndexOf("<SENDSQL>") > -1)
                            SendSQL(currentRecord, (Form1)f1);
                        else if (currentRecord.IndexOf("<SENDSQLSTAYOPEN>") > -1)
                            SendSQLStayOpen(currentRecord, (Form1)f1);
                        else if (currentRecord.IndexOf("<SQLCLOSE>") > -1)
                            CloseSQLConnection(currentRecord, (Form1)f1);
                        else if (currentRecord.IndexOf("<RELAYDXSPOTS>") > -1)
                            RelayDXSpotsState(currentRecord);
                        else if (currentRecord.IndexOf("<IGNORERIGPOLLS>") > -1)
                            IgnoreRigPolls(currentRecord);
                        else if (currentRecord.IndexOf("<SPEAKTEXT>") > -1)
                            SpeakAPIText(currentRecord);
                        else if (currentRecord.IndexOf("<ADDDIRECT>") > -1)
                            AddDirect(currentRecord, (Form1)f1);
                        else if (currentRecord.IndexOf("<COUNTRYLISTLOOKUP>") > -1)
                            CountryListLookup(currentRecord);
                        else if (currentRecord.IndexOf("<CWSEND>") > -1)
                            CWSend(currentRecord);
                        else if (currentRecord.IndexOf("<CWSTOP>") > -1)
                            CWStop(currentRecord);
                        else if (currentRecord.IndexOf("<CWFASTER>") > -1)
                            CWFaster(currentRecord);
                        else if (currentRecord.IndexOf("<CWSLOWER>") > -1)
                            CWSlower(currentRecord);
                        else if (currentRecord.IndexOf("<CWSETSPEED>") > -1)
                            CWSetSpeed(currentRecord);
                        else if (currentRecord.IndexOf("<UPDATEDIALOGUE>") > -1)
                            UpdateDialogue(currentRecord);
                        else if (currentRecord.IndexOf("<CWCOMPORTKEYDOWN>") > -1)
                            CWComPortKeyDown(currentRecord);
                        else if (currentRecord.IndexOf("<CWCOMPORTKEYUP>") > -1)
                            CWComPortKeyUp(currentRecord);
                        else if (currentRecord.IndexOf("<RIGTX>") > -1)
                            RigTX(currentRecord);
                        else if (currentRecord.IndexOf("<RIGRX>") > -1)
                            RigRX(currentRecord);
                        else if (currentRecord.IndexOf("<SENDRIGPOLE>") > -1 || currentRecord.IndexOf("<SENDRIGPOLL>") > -1)
                            SendRigPole(currentRecord);
                        else if (currentRecord.IndexOf("<READOFFSET>") > -1)
                            ReadOffset();
                        else if (currentRecord.IndexOf("<SETOFFSET>") > -1)
                            SetOffset(currentRecord);
                        else if (currentRecord.IndexOf("<READMODEDEFAULTSUPPRESS>") > -1)
                            ReadModeDefaultSuppress();
                        else if (currentRecord.IndexOf("<SETMODEDEFAULTSUPPRESS>") > -1)
                            SetModeDefaultSuppress(currentRecord);
                        else if (currentRecord.IndexOf("<READOFFSETENABLED>") > -1)
                            ReadOffsetEnabled();
                        else if (currentRecord.IndexOf("<SETOFFSETENABLED>") > -1)
                            SetOffsetEnabled(currentRecord);
                        else if (currentRecord.IndexOf("<SENDRIGCOMMAND>") > -1)
                            SendRigCommand(currentRecord);
                        else if (currentRecord.IndexOf("<RECEIVE>") > -1)
                            Receive(currentRecord);
                        else if (currentRecord.IndexOf("<CONTESTEX>") > -1)
                            ContestExchange(currentRecord);
                        else
                            Send("<CMD><CMD_NOT_FOUND></CMD>");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the text of the first control in tbList whose name matches CONTROL without regard
        /// to case, then stops. No reply is sent, and an unknown name does nothing. ChangeBandMode
        /// also calls this with records it builds itself.
        /// </summary>
        private static void UpdateTextbox(string currentRecord)
        {
            try
            {
                string cName = StringFunctions.ParseFieldInXMLRecord(currentRecord, "CONTROL");
                string val = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                foreach (Control tb in tbList)
                {
                    if (tb.Name.ToUpper() == cName.ToUpper())
                    {
                        FormFunctions.SetTextToControl(f1, tb, val, 0, true);
                        break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Spreads a contest exchange over the ordered contest fields. VALUE is split on spaces
        /// unless it contains '|', in which case it is split on '|' so one field can hold spaces.
        /// Empty pieces still use up a field position: "W1AW||5" fills field 0 and field 2 and
        /// leaves field 1 as it was.
        /// </summary>
        private static void ContestExchange(string currentRecord)
        {
            try
            {
                string val = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                string[] words = val.Split(' ');
                if (val.IndexOf("|") > -1) words = val.Split('|'); 

                // Only the exact text "TRUE" suppresses the call-field tab that follows; any other
                // value, or none, lets it run.
                string param = StringFunctions.ParseFieldInXMLRecord(currentRecord, "SUPPRESSCALLTAB");
                
                int i = 0;
                foreach (string w in words)
                {
                    if (w.Length > 0)
                    {
                        // Words beyond the number of visible contest fields are dropped.
                        if (i > tbContestList.Count - 1) break;
                        FormFunctions.SetTextToControl(f1, tbContestList[i], w, 0, true);
                    }
                    i++;
                }
                // Pending window messages are pumped so the text just set is handled before the
                // call-field tab logic reads the fields.
                Application.DoEvents();
                if (param != "TRUE") { CallFieldTab((Form1)f1); }
            }
            catch { }
        }

        /// <summary>
        /// Moves focus to the first control whose name matches CONTROL without regard to case. No
        /// reply is sent.
        /// </summary>
        private static void FocusTextbox(string currentRecord)
        {
            try
            {
                string cName = StringFunctions.ParseFieldInXMLRecord(currentRecord, "CONTROL");
                string val = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                foreach (Control tb in tbList)
                {
                    if (tb.Name.ToUpper() == cName.ToUpper())
                    {
                        FormFunctions.SetNewControlFocus(f1, tb);
                        break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Replies with the control's current text and with the name in upper case as the client
        /// sent it. The loop does not stop at the first match, so each control with that name sends
        /// a reply, and none is sent when no name matches.
        /// </summary>
        private static void ReadTextbox(string currentRecord)
        {
            try
            {
                string cName = StringFunctions.ParseFieldInXMLRecord(currentRecord, "CONTROL");
                foreach (Control tb in tbList)
                {
                    if (tb.Name.ToUpper() == cName.ToUpper())
                    {
                        Send("<CMD><READRESPONSE><CONTROL>" + cName.ToUpper() + "</CONTROL><VALUE>" + tb.Text + "</VALUE></CMD>");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The mode comes from the rig while it is being polled and from the program's current mode
        /// otherwise. The frequency uses the culture-dependent "N6" format, so with en-US settings
        /// 14074.5 becomes "14,074.500000".
        /// </summary>
        private static void ReadBandModeFrequency(string currentRecord)
        {
            try
            {
                string tempMode = Variables.currentMode;
                if (RigInterface.PollingRig) tempMode = RigInterface.strMode; 
                Send("<CMD><READBMFRESPONSE><BAND>" + Variables.currentBand + "</BAND>" +
                         "<MODE>" + tempMode + "</MODE><MODETEST>" + RigInterface.PH_CWorDig(tempMode) + "</MODETEST>" +
                         "<FREQ>" + RigInterface.numFrequency.ToString("N6") + "</FREQ></CMD>");
                // Recording what was sent keeps CheckForBandModeFrequencyUpdates from sending the
                // same values again.
                LastBandSent = Variables.currentBand;
                LastModeSent = tempMode;
                LastFrequencySent = RigInterface.numFrequency.ToString("N6");
            }
            catch { }
        }

        /// <summary>
        /// Only acts while the rig is polled and the parsed frequency is above zero; VALUE that
        /// does not parse gives 0 and is ignored. No reply is sent.
        /// </summary>
        private static void ChangeFrequency(string currentRecord)
        {
            try
            {
                double n = 0;
                double.TryParse(StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE"), out n);
                if(RigInterface.PollingRig && n > 0)
                {
                    bool chngMode = true;
                    // bool.TryParse always writes its out value, so the starting true is lost: a
                    // missing or non-boolean SUPPRESSMODEDEFAULT gives false, and only "true" in
                    // any case gives true. false leads to ChangeFrequency(n, true, true), true to
                    // ChangeFrequency(n, false, true).
                    bool.TryParse(StringFunctions.ParseFieldInXMLRecord(currentRecord, "SUPPRESSMODEDEFAULT"), out chngMode);
                    if (chngMode) RigInterface.ChangeFrequency(n, false, true);
                    else RigInterface.ChangeFrequency(n, true, true);
                }
            }
            catch { }
        }

        /// <summary>
        /// Passes the raw VALUE, with 1 as the first argument, to the rig interface, but only while
        /// the rig is polled. No reply is sent.
        /// </summary>
        private static void ChangeMode(string currentRecord)
        {
            try
            {
                string m = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                if(RigInterface.PollingRig)
                        RigInterface.ChangeMode(1, m);
            }
            catch { }
        }

        /// <summary>
        /// Checks the call against the band and mode given in the record by changing the global
        /// band and mode for the length of the check. Both globals are put back on the normal path
        /// and in the catch, so other code sees no lasting change even when the check throws.
        /// </summary>
        private static void DupeChecker(string currentRecord)
        {
            string originalBand = Variables.currentBand;
            string originalMode = Variables.currentMode;

            try
            {
                string call = StringFunctions.ParseFieldInXMLRecord(currentRecord, "CALL");
                string newBand = StringFunctions.ParseFieldInXMLRecord(currentRecord, "BAND");
                string newMode = StringFunctions.ParseFieldInXMLRecord(currentRecord, "MODE");

                // An empty BAND or MODE keeps the current value, so the check can run against the
                // current band, mode or both.
                if (newBand.Length > 0) Variables.currentBand = newBand;
                if (newMode.Length > 0) Variables.currentMode = newMode.ToUpper();

                string curRecords = DupeCheck.DupeCheckFromList(call, "", "");

                Variables.currentMode = originalMode;
                Variables.currentBand = originalBand;  
                
                // The reply is sent after the globals are restored. Its VALUE is whatever
                // DupeCheckFromList returned.
                Send("<CMD><DUPECHECKRESPONSE><CALL>" + call +
                    "</CALL><VALUE>" + curRecords + "</VALUE></CMD>");
            }
            catch
            {
                Variables.currentMode = originalMode;
                Variables.currentBand = originalBand;  
            }
        }

        /// <summary>
        /// Asks the main worker for the next serial number with false as its argument and replies
        /// with it.
        /// </summary>
        private static void QueryNextSerialNumber(string currentRecord)
        {
            try
            {
                string sn = MainWorker.DetermineSerialNumberSent(false);
                Send("<CMD><NEXTSERIALNUMBERRESPONSE><VALUE>" + sn +
                        "</VALUE></CMD>");
            }
            catch { }
        }

        /// <summary>
        /// Unlike the other lookups here, the name comparison is case-sensitive and sets every
        /// control named exactly "lblSerialNext". The reply echoes the requested VALUE even when no
        /// control matched.
        /// </summary>
        private static void SetSerialNumber(string currentRecord)
        {
            try
            {
                string val = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                for (int i = 0; i < tbList.Count; i++)
                {
                    if (tbList[i].Name == "lblSerialNext") tbList[i].Text = val;
                }
                Send("<CMD><SETSERIALNUMBERRESPONSE><VALUE>" + val +
                        "</VALUE></CMD>");
            }
            catch { }
        }

        /// <summary>
        /// Replies with a fixed program name and program version together with APIVersion.
        /// </summary>
        private static void QueryProgram(string currentRecord)
        {
            try
            {
                Send("<CMD><PROGRAMRESPONSE><PGM>FENVIDEX's ARQP Contest Log (Out of State)" +
                                            "</PGM><VER>2.2</VER><APIVER>" + APIVersion + "</APIVER></CMD>");
            }
            catch { }
        }

        private static void QueryAPIVER(string currentRecord)
        {
            try
            {
                // Lets a client check the API version without the program details.
                Send("<CMD><APIVERRESPONSE><APIVER>" + APIVersion + "</APIVER></CMD>");
            }
            catch { }
        }

        /// <summary>
        /// RIGINDEX is Variables.LastRigToggled as text.
        /// </summary>
        private static void QueryRig(string currentRecord)
        {
            try
            {
                Send("<CMD><RIGRESPONSE><RIG>" + RigInterface.RigName +
                    "</RIG><RIGINDEX>" + Variables.LastRigToggled.ToString() + "</RIGINDEX></CMD>");
            }
            catch { }
        }

        /// <summary>
        /// Each field is built by CreateFieldForXMLRecord. Latitude and longitude use plain
        /// ToString, so their decimal separator follows the current culture.
        /// </summary>
        private static void QueryOp(string currentRecord)
        {
            try
            {
                Send("<CMD><OPINFORESPONSE>" +
                     StringFunctions.CreateFieldForXMLRecord("CALL", Variables.userCall, true) +
                     StringFunctions.CreateFieldForXMLRecord("NAME", Variables.userName, true) +
                     StringFunctions.CreateFieldForXMLRecord("STATE", Variables.userState, true) +
                     StringFunctions.CreateFieldForXMLRecord("SECTION", Variables.userSection, true) +
                     StringFunctions.CreateFieldForXMLRecord("CLASS", Variables.userClass, true) +
                     StringFunctions.CreateFieldForXMLRecord("COUNTRY", Variables.userCountry, true) +
                     StringFunctions.CreateFieldForXMLRecord("CQZ", Variables.userCQZone, true) +
                     StringFunctions.CreateFieldForXMLRecord("ITUZ", Variables.userITUZone, true) +
                     StringFunctions.CreateFieldForXMLRecord("LAT", Variables.userLatitude.ToString(), true) +
                     StringFunctions.CreateFieldForXMLRecord("LONG", Variables.userLongitude.ToString(), true) +
                     StringFunctions.CreateFieldForXMLRecord("CNTY", Variables.userCounty, true) +
                     StringFunctions.CreateFieldForXMLRecord("CONT", Variables.userContinent, true) +
                     "</CMD>");
            }
            catch { }
        }

        /// <summary>
        /// WINDOWSTATE is the enum name, for example "Maximized", which FormSet accepts back in any
        /// case.
        /// </summary>
        private static void QueryForm(string currentRecord)
        {
            try
            {
                Send("<CMD><FORMINFORESPONSE><LEFT>" + f1.Left.ToString() +
                    "</LEFT><TOP>" + f1.Top.ToString() +
                    "</TOP><WIDTH>" + f1.Width.ToString() +
                    "</WIDTH><HEIGHT>" + f1.Height.ToString() +
                    "</HEIGHT><WINDOWSTATE>" + f1.WindowState.ToString() + "</WINDOWSTATE></CMD>");
            }
            catch { }

        }

        /// <summary>
        /// Window state is applied first, so the position and size that follow apply to the new
        /// state. Each of LEFT, TOP, WIDTH and HEIGHT is applied only when present. A present value
        /// that does not parse becomes 0, so &lt;LEFT&gt;abc&lt;/LEFT&gt; moves the form to x = 0.
        /// </summary>
        private static void FormSet(string currentRecord)
        {
            try
            {
                string val = StringFunctions.ParseFieldInXMLRecord(currentRecord, "WINDOWSTATE");
                val = val.ToUpper();
                if (val == "MAXIMIZED" && f1.WindowState != FormWindowState.Maximized) f1.WindowState = FormWindowState.Maximized;
                if (val == "NORMAL" && f1.WindowState != FormWindowState.Normal) f1.WindowState = FormWindowState.Normal;
                if (val == "MINIMIZED" && f1.WindowState != FormWindowState.Minimized) f1.WindowState = FormWindowState.Minimized;

                int lft = f1.Left;
                int tp = f1.Top;
                int wdt = f1.Width;
                int hgt = f1.Height;

                val = StringFunctions.ParseFieldInXMLRecord(currentRecord, "LEFT");
                if (val.Length > 0)
                {
                    int.TryParse(val, out lft);
                    if (f1.Left != lft) f1.Left = lft;
                }

                val = StringFunctions.ParseFieldInXMLRecord(currentRecord, "TOP");
                if (val.Length > 0)
                {
                    int.TryParse(val, out tp);
                    if (f1.Top != tp) f1.Top = tp;
                }

                val = StringFunctions.ParseFieldInXMLRecord(currentRecord, "WIDTH");
                if (val.Length > 0)
                {
                    int.TryParse(val, out wdt);
                    // Width and height changes go between UserManualResizeBegin and
                    // UserManualResizeEnd so the form's resize handling runs as it does for a
                    // manual resize; move-only changes skip this.
                    if (f1.Width != wdt) { FormResize.UserManualResizeBegin(f1); f1.Width = wdt; FormResize.UserManualResizeEnd(f1, true, true); }
                }

                val = StringFunctions.ParseFieldInXMLRecord(currentRecord, "HEIGHT");
                if (val.Length > 0)
                {
                    int.TryParse(val, out hgt);
                    if (f1.Height != hgt) { FormResize.UserManualResizeBegin(f1); f1.Height = hgt; FormResize.UserManualResizeEnd(f1, true, true); }
                }

                // The reply reads the form's properties back after the changes instead of echoing
                // the request.
                Send("<CMD><FORMSETRESPONSE><LEFT>" + f1.Left.ToString() +
                        "</LEFT><TOP>" + f1.Top.ToString() +
                        "</TOP><WIDTH>" + f1.Width.ToString() +
                        "</WIDTH><HEIGHT>" + f1.Height.ToString() +
                        "</HEIGHT><WINDOWSTATE>" + f1.WindowState.ToString() + "</WINDOWSTATE></CMD>");
            }
            catch { }
        }

        private static void QueryFile(string currentRecord)
        {
            try
            {
                // Replies with the open log file path from MainWorker.
                Send("<CMD><FILEPATHRESPONSE><VALUE>" + MainWorker.userPathFile +
                    "</VALUE></CMD>");
            }
            catch { }

        }

        private static void QuerySettings(string currentRecord)
        {
            try
            {
                // Appends "\Settings.xml" to the settings folder, so the reply names the file
                // itself, not the folder.
                Send("<CMD><SETTINGSPATHRESPONSE><VALUE>" + MainWorker.userPathSettings + @"\Settings.xml" +
                    "</VALUE></CMD>");
            }
            catch { }
        }

        private static void QuerySettingsShared(string currentRecord)
        {
            try
            {
                // Replies with the shared settings path as MainWorker holds it.
                Send("<CMD><SETTINGSPATHSHAREDRESPONSE><VALUE>" + MainWorker.userPathShared +
                    "</VALUE></CMD>");
            }
            catch { }
        }

        private static void QueryQSOs(string currentRecord)
        {
            try
            {
                // The count is the number of entries in the in-memory QSO list.
                Send("<CMD><QSOCOUNTRESPONSE><VALUE>" + QSOList.QSOlist.Count.ToString() +
                    "</VALUE></CMD>");
            }
            catch { }
        }

        private static void QueryQSORate(string currentRecord)
        {
            try
            {
                // A total score of exactly 0 falls back to the QSO points total, so the client
                // still sees progress when the score formula returns nothing.
                double score = MainWorker.TotalScore;
                if (score == 0) score = MainWorker.TotalQSOPoints;
                Send("<CMD><QSORATERESPONSE><TOTSCORE>" + score.ToString() +
                    "</TOTSCORE><TOTQSOS>" + QSOList.QSOlist.Count.ToString() +
                    "</TOTQSOS><20MIN>" + WebContestStatusUploader.Q20 +
                    "</20MIN><60MIN>" + WebContestStatusUploader.Q60 +
                    "</60MIN><L1>" + WebContestStatusUploader.LabelScore1 + 
                    "</L1><V1>" + WebContestStatusUploader.ValueScore1 +
                    "</V1><L2>" + WebContestStatusUploader.LabelScore2 +
                    "</L2><V2>" + WebContestStatusUploader.ValueScore2 +
                    "</V2><L3>" + WebContestStatusUploader.LabelScore3 +
                    "</L3><V3>" + WebContestStatusUploader.ValueScore3 +
                    "</V3><L4>" + WebContestStatusUploader.LabelScore4 +
                    "</L4><V4>" + WebContestStatusUploader.ValueScore4 +
                    "</V4><L5>" + WebContestStatusUploader.LabelScore5 +
                    "</L5><V5>" + WebContestStatusUploader.ValueScore5 + "</V5></CMD>");
            }
            catch { }
        }

        /// <summary>
        /// Builds one VISIBLEFIELDSRESPONSE record per visible control and sends them all in one
        /// write. When no control is visible the string stays empty and Send is still called with
        /// it.
        /// </summary>
        private static void QueryVisibleFields(string currentRecord)
        {
            try
            {
                string s = "";
                foreach (Control tb in tbList)
                {
                    if (tb.Visible) s = s + "<CMD><VISIBLEFIELDSRESPONSE><CONTROL>" +
                        tb.Name.ToUpper() + "</CONTROL><VALUE>" + tb.Text + "</VALUE></CMD>";
                }
                Send(s);
            }
            catch { }
        }
        /// <summary>
        /// Same as the visible-fields query, but each VALUE is the control's TabIndex instead of
        /// its text.
        /// </summary>
        private static void QueryVisibleFieldsTab(string currentRecord)
        {
            try
            {
                string s = "";
                foreach (Control tb in tbList)
                {
                    if (tb.Visible) s = s + "<CMD><VISIBLEFIELDSTABRESPONSE><CONTROL>" +
                        tb.Name.ToUpper() + "</CONTROL><VALUE>" + tb.TabIndex.ToString() + "</VALUE></CMD>";
                }
                Send(s);
            }
            catch { }
        }

        /// <summary>
        /// Includes hidden controls as well, one record each, in tbList order.
        /// </summary>
        private static void QueryAllFields(string currentRecord)
        {
            try
            {
                string s = "";
                foreach (Control tb in tbList)
                {
                    s = s + "<CMD><ALLFIELDSRESPONSE><CONTROL>" +
                        tb.Name.ToUpper() + "</CONTROL><VALUE>" + tb.Text + "</VALUE></CMD>";
                }
                Send(s);
            }
            catch { }
        }

        /// <summary>
        /// All controls with their TabIndex, hidden ones included.
        /// </summary>
        private static void QueryAllFieldsTab(string currentRecord)
        {
            try
            {
                string s = "";
                foreach (Control tb in tbList)
                {
                    s = s + "<CMD><ALLFIELDSTABRESPONSE><CONTROL>" +
                        tb.Name.ToUpper() + "</CONTROL><VALUE>" + tb.TabIndex.ToString() + "</VALUE></CMD>";
                }
                Send(s);
            }
            catch { }
        }

        /// <summary>
        /// Only controls with text are reported. An empty record is sent when none have text, so
        /// the client always gets an answer.
        /// </summary>
        private static void QueryAllFieldsWithValues()
        {
            try
            {
                string s = "";
                foreach (Control tb in tbList)
                {
                    if (tb.Text.Length > 0) s = s + "<CMD><ALLFIELDSWVRESPONSE><CONTROL>" +
                        tb.Name.ToUpper() + "</CONTROL><VALUE>" + tb.Text + "</VALUE></CMD>";
                }
                // The empty answer keeps the same response tag so a client can tell "no values"
                // apart from no reply.
                if (s.Length == 0) s = "<CMD><ALLFIELDSWVRESPONSE></CMD>";
                Send(s);
            }
            catch { }
        }

        /// <summary>
        /// Clears all entry boxes through the form, focuses the call entry, blanks the dialogue
        /// label, resets its colour to RGB(0, 192, 192) and then refreshes the form's call list.
        /// </summary>
        private static void ClearFields(Form1 form1)
        {
            try
            {
                form1.ClearLocalAllEntryTextBoxes();
                foreach (Control tb in tbList)
                {
                    if (tb.Name.ToUpper() == "TXTENTRYCALL")
                    {
                        FormFunctions.SetNewControlFocus(f1, tb);
                    }
                    if (tb.Name.ToUpper() == "LBLDIALOGUE")
                    {
                        FormFunctions.SetTextToControl(f1, tb, "", 0, true);
                        bool isForeColor = true;
                        FormFunctions.SetNewControlColor(f1, tb, tb.ForeColor, Color.FromArgb(0, 192, 192));
                    }
                }
                // An empty record has no VALUE, so MainFormList passes -1 to ListCallsAPI.
                MainFormList("", form1);
            }
            catch { }
        }

        /// <summary>
        /// The reply is the growth of the QSO list across LogTheContact: 10 entries before and 11
        /// after sends "1", and a rejected entry sends "0". There is no try here, so an exception
        /// goes up to FormAction's catch and no reply is sent.
        /// </summary>
        private static void Enter(Form1 form1)
        {
            int startCount = QSOList.QSOlist.Count;
            form1.LogTheContact();
            Send("<CMD><ENTERRESPONSE><VALUE>" + (QSOList.QSOlist.Count - startCount).ToString() + "</VALUE></CMD>");
        }

        private static void DupeCheckForm1(Form1 form1)
        {
            // Runs the form's own duplicate check for the call field; no reply is sent.
            form1.DupeCheckForm1TabFromCall();
        }

        /// <summary>
        /// Moves focus from the first contest field to the second and back, so the first field goes
        /// through a focus change as if the user had tabbed out. If a field will not take focus,
        /// CallFieldTab2 calls the call-entry leave handler directly. With fewer than two contest
        /// fields the index throws and the catch does the same.
        /// </summary>
        private static void CallFieldTab(Form1 form1)
        {
            object sender = null;
            EventArgs e = null;
            try
            {
                bool shiftkeydown = true;
                FormFunctions.SetNewControlFocus(form1, tbContestList[0]);
                // Returns at once when the first field cannot be focused, since moving focus on
                // from it would do nothing.
                if (tbContestList[0].Focused == false) { CallFieldTab2(form1); return; }
                FormFunctions.SetNewControlFocus(form1, tbContestList[1]);
                // When the second field will not take focus the leave handler runs directly; focus
                // is still returned to the first field afterwards.
                if (tbContestList[1].Focused == false) { CallFieldTab2(form1); } 
                FormFunctions.SetNewControlFocus(form1, tbContestList[0]);
            }
            catch { CallFieldTab2(form1); }
        }

        /// <summary>
        /// Calls the form's call-entry leave handler with a null sender and null arguments, so that
        /// handler must not depend on either.
        /// </summary>
        private static void CallFieldTab2(Form1 form1)
        {
            object sender = null;
            EventArgs e = null;
            try
            {
                form1.txtEntryCall_Leave(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// Sets the global band and mode from BAND and MODE, ignoring empty ones. Mode is
        /// upper-cased and then normalised with PH_CWorDig. When either was given, the form's band
        /// and mode routines run and the band and mode entry boxes are updated. The mode box gets
        /// the MODE text as received, not the normalised value.
        /// </summary>
        private static void ChangeBandMode(string currentRecord)
        {
            try
            {
                string b = StringFunctions.ParseFieldInXMLRecord(currentRecord, "BAND");
                string m = StringFunctions.ParseFieldInXMLRecord(currentRecord, "MODE");
                if (b.Length > 0) Variables.currentBand = b;
                if (m.Length > 0) Variables.currentMode = m.ToUpper();

                bool hasChanged = false;

                // This normalisation runs even when no MODE was given, so the current global mode
                // is also passed through PH_CWorDig.
                Variables.currentMode = RigInterface.PH_CWorDig(Variables.currentMode);

                if (b.Length > 0 || m.Length > 0)
                {
                    ChangeBandModeForm1((Form1)f1);
                    // The entry boxes are updated by handing UpdateTextbox records built here, the
                    // same path a client's UPDATE command takes.
                    if (m.Length > 0) UpdateTextbox("<CMD><UPDATE><CONTROL>TXTENTRYMODE</CONTROL><VALUE>" + m + "</VALUE></CMD>");
                    if (b.Length > 0) UpdateTextbox("<CMD><UPDATE><CONTROL>TXTENTRYBAND</CONTROL><VALUE>" + b + "</VALUE></CMD>");
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs the form's band and mode change routines in this fixed order, band first; they read
        /// the globals ChangeBandMode just set.
        /// </summary>
        private static void ChangeBandModeForm1(Form1 form1)
        {
            try
            {
                form1.mnuBandChangeActions();
                form1.mnuBandCheckOnStartup();
                form1.mnuModeChangeActions();
                form1.mnuModeCheckOnStartup();
            }
            catch { }
        }
        
        /// <summary>
        /// Fits the EventHandler signature so it can be attached to control change events; the
        /// sender must be a Control. The control update is pushed only when enabled and clients are
        /// connected. The band, mode and frequency check runs on every call, unless the cast throws
        /// first.
        /// </summary>
        public static void UpdateAllTextboxChanges(object sender, EventArgs e)
        {
            try
            {
                if (UpdateAllTextboxEnabled && serverTCP.IsRunning && serverTCP.ConnectedClients > 0)
                {
                    Control tb = (Control)sender;
                    string tbname = tb.Name;
                    string tbtext = tb.Text;
                    Send("<CMD><UPDATERESPONSE><CONTROL>" + tbname.ToUpper() + "</CONTROL><VALUE>" + tbtext + "</VALUE></CMD>");
                }
                CheckForBandModeFrequencyUpdates();
            }
            catch { }
        }

        /// <summary>
        /// Pushes a READBMFRESPONSE when band, mode or formatted frequency differs from what was
        /// last sent, and only while a client is connected.
        /// </summary>
        public static void CheckForBandModeFrequencyUpdates()
        {
            try
            {
                if (serverTCP.IsRunning && serverTCP.ConnectedClients > 0)
                {
                    string tempMode = Variables.currentMode;
                    if (RigInterface.PollingRig) tempMode = RigInterface.strMode;                    
                    if (RigInterface.numFrequency.ToString("N6") != LastFrequencySent || tempMode != LastModeSent || Variables.currentBand != LastBandSent)
                    {
                        // A change where only the frequency differs and it is now 0 is not pushed.
                        // For example, when the last sent frequency was "14,074.000000" and the
                        // frequency reads 0 with the same band and mode, nothing is sent.
                        if (RigInterface.numFrequency == 0 && tempMode == LastModeSent && Variables.currentBand == LastBandSent) return;
                        ReadBandModeFrequency("");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes directly to the server instead of going through Send, so it needs no connected
        /// clients and is not stopped by ClosingNow; only the relay flag and IsRunning decide.
        /// </summary>
        public static void RelayDXSpots(string s)
        {
            try
            { 
                if (DXSpotsRelayEnabled && serverTCP.IsRunning)
                {
                    serverTCP.WriteLine("<CMD><DXSPOT>" + s + "</CMD>");
                }
            }
            catch { }
        }

        /// <summary>
        /// Only the exact, case-sensitive text "TRUE" turns updates on; any other value, including
        /// "true", turns them off. The reply states the resulting setting.
        /// </summary>
        private static void SetUpdateAllState(string currentRecord)
        {
            try
            {
                string v = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                if (v == "TRUE")
                {
                    UpdateAllTextboxEnabled = true;
                    Send("<CMD><SETUPDATESTATERESPONSE><VALUE>TRUE</VALUE></CMD>");
                }
                else
                {
                    UpdateAllTextboxEnabled = false;
                    Send("<CMD><SETUPDATESTATERESPONSE><VALUE>FALSE</VALUE></CMD>");
                }
            }
            catch { }
        }

        /// <summary>
        /// byte.TryParse writes straight into SendKeypressValues. Any value that does not fit a
        /// byte, such as "300", "-1" or text, sets it to 0 and turns keypress reporting off.
        /// </summary>
        private static void SetKeyboardState(string currentRecord)
        {
            try
            {
                string v = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                byte.TryParse(v, out SendKeypressValues);

                Send("<CMD><SETKEYBOARDSTATERESPONSE><VALUE>" + SendKeypressValues.ToString() + "</VALUE></CMD>");
            }
            catch { }
        }

        /// <summary>
        /// Exact "TRUE" turns DX spot relaying on and anything else turns it off; the reply states
        /// the result.
        /// </summary>
        private static void RelayDXSpotsState(string currentRecord)
        {
            try
            {
                string v = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                if (v == "TRUE")
                {
                    DXSpotsRelayEnabled = true;
                    Send("<CMD><DXSPOTSSTATERESPONSE><VALUE>TRUE</VALUE></CMD>");
                }
                else
                {
                    DXSpotsRelayEnabled = false;
                    Send("<CMD><DXSPOTSSTATERESPONSE><VALUE>FALSE</VALUE></CMD>");
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets RigInterface.TemporarilyDisableRigInterface; only the exact "TRUE" sets it,
        /// anything else clears it.
        /// </summary>
        private static void IgnoreRigPolls(string currentRecord)
        {
            try
            {
                string v = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                if (v == "TRUE")
                {
                    RigInterface.TemporarilyDisableRigInterface = true;
                    Send("<CMD><IGNORERIGPOLLSRESPONSE><VALUE>TRUE</VALUE></CMD>");
                }
                else
                {
                    RigInterface.TemporarilyDisableRigInterface = false;
                    Send("<CMD><IGNORERIGPOLLSRESPONSE><VALUE>FALSE</VALUE></CMD>");
                }
            }
            catch { }
        }

        /// <summary>
        /// Each request gets a new SpeakText object and speaks asynchronously, so the handler
        /// returns before the speech ends. An empty VALUE does nothing.
        /// </summary>
        private static void SpeakAPIText(string currentRecord)
        {
            try
            {
                string vc = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                if (vc.Length > 0)
                {
                    SpeakText thethread = new SpeakText();
                    thethread.SpeakASynchronously(vc);
                }
            }
            catch { }
        }

        /// <summary>
        /// Text and colours go straight to the dialogue control registered in Initialize; this is
        /// possible because FormAction already runs on the form's thread. Color.FromName gives a
        /// colour with all ARGB parts zero for a name it does not know. The text is spoken only
        /// when voice navigation is enabled.
        /// </summary>
        private static void UpdateDialogue(string currentRecord)
        {
            try
            {
                string vc = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                string ct = StringFunctions.ParseFieldInXMLRecord(currentRecord, "FORECOLOR");
                string cb = StringFunctions.ParseFieldInXMLRecord(currentRecord, "BACKCOLOR");
                // An empty VALUE leaves the text as it is but still lets FORECOLOR and BACKCOLOR
                // apply, so colours can be changed alone.
                if (vc.Length > 0)
                {
                    N3FJPAPIClient.ControlToUpdate.Text = vc;
                    if (Variables.VoiceNavigationEnabled > 0)
                    {
                        SpeakText thethread = new SpeakText();
                        thethread.SpeakASynchronously(vc);
                    }
                }
                if (ct.Length > 0) N3FJPAPIClient.ControlToUpdate.ForeColor = Color.FromName(ct);
                if (cb.Length > 0) N3FJPAPIClient.ControlToUpdate.BackColor = Color.FromName(cb);
            }
            catch { }
        }

        /// <summary>
        /// VALUE is the number of calls to list, and -1 is used when it is absent. A VALUE that is
        /// present but does not parse gives 0, not -1, because int.TryParse writes 0 on failure.
        /// </summary>
        private static void MainFormList(string currentRecord, Form1 form1)
        {
            try
            {
                string cnt = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                int intcnt = -1;
                if (cnt.Length > 0)
                {
                    int.TryParse(cnt, out intcnt);
                }
                form1.ListCallsAPI(intcnt);
            }
            catch { }
        }

        /// <summary>
        /// Reloads the whole log file and relists all calls with the file timer paused; no reply is
        /// sent.
        /// </summary>
        private static void OpenLog(string currentRecord, Form1 form1)
        {
            form1.SetFileTimerAPI(false);
            MainWorker.OpenLogFile(MainWorker.userPathFile);
            form1.ListCallsAPI(-1);
            form1.SetFileTimerAPI(true);
        }

        /// <summary>
        /// Runs the form's file timer tick once by hand with the timer paused, so a scheduled tick
        /// cannot overlap it.
        /// </summary>
        private static void CheckLog(string currentRecord, Form1 form1)
        {
            try
            {
                object sender = new object();
                EventArgs e = new EventArgs();
                form1.SetFileTimerAPI(false);
                form1.fileTimer_Tick(sender, e);
                form1.SetFileTimerAPI(true);
            }
            catch { }
        }

        /// <summary>
        /// Loads only the new records from the log file, relists all calls and marks a backup as
        /// due.
        /// </summary>
        private static void OpenLogNewRecords(Form1 form1)
        {
            form1.SetFileTimerAPI(false);
            MainWorker.UpdateLogFile(MainWorker.userPathFile);
            form1.ListCallsAPI(-1);
            form1.SetFileTimerAPI(true);
            Backup.needToBackup = true;
        }

        /// <summary>
        /// Passes VALUE as the command for the log file, with the file timer paused, and marks a
        /// backup as due. An empty VALUE does nothing. No result or reply is sent.
        /// </summary>
        private static void SendSQL(string currentRecord, Form1 form1)
        {
            try
            {
                string sc = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                if (sc.Length > 0)
                {
                    form1.SetFileTimerAPI(false);
                    AccessDatabaseManager.SendSQLCommand(MainWorker.userPathFile, sc);
                    form1.SetFileTimerAPI(true);
                    Backup.needToBackup = true;
                }
            }
            catch { }
        }
        
        /// <summary>
        /// Leaves the file timer off after sending. A later SQLCLOSE command turns it back on, so
        /// clients using this mode must end with SQLCLOSE.
        /// </summary>
        private static void SendSQLStayOpen(string currentRecord, Form1 form1)
        {
            try
            {
                string sc = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                if (sc.Length > 0)
                {
                    form1.SetFileTimerAPI(false);
                    AccessDatabaseManager.SendSQLCommandStayOpen(sc);
                }
            }
            catch { }
        }

        /// <summary>
        /// Closes the connection left open by SENDSQLSTAYOPEN and turns the file timer back on.
        /// </summary>
        private static void CloseSQLConnection(string currentRecord, Form1 form1)
        {
            try
            {
                form1.SetFileTimerAPI(false);
                AccessDatabaseManager.CloseMDBConnection();
                form1.SetFileTimerAPI(true);
            }
            catch { }
        }

        /// <summary>
        /// Adds a record built from the fields in the command straight to the log. EXCLUDEDUPES and
        /// STAYOPEN act only on the exact text "TRUE"; STAYOPEN becomes the 0 or 1 passed to
        /// AddRecord. The file timer is turned back on in both the normal and the exception path.
        /// No reply is sent.
        /// </summary>
        private static void AddDirect(string currentRecord, Form1 form1)
        {
            try
            {
                form1.SetFileTimerAPI (false);
                bool excludeDupes = false;
                byte stayopen = 0;
                string s = StringFunctions.ParseFieldInXMLRecord(currentRecord, "EXCLUDEDUPES");
                if (s == "TRUE") excludeDupes = true;
                s = StringFunctions.ParseFieldInXMLRecord(currentRecord, "STAYOPEN");
                if (s == "TRUE") stayopen = 1;

                // The || stops early, so the duplicate scan runs only when the client asked to
                // exclude duplicates.
                if (!excludeDupes || !CheckForDuplicateACLogTransferCriteria(currentRecord))
                {
                    VariablesQSORecord addRecord = NetworkLogging.CreateQSORecord(currentRecord);
                    ADIF.FinalCheckBeforeAdding(ref addRecord);
                    MainWorker.AddRecord(addRecord, stayopen);
                }
                
                form1.SetFileTimerAPI(true);
            }
            catch
            {
                form1.SetFileTimerAPI(true);
            }
        }

        /// <summary>
        /// Treats a record as a duplicate when an existing QSO has the same call, date, hour and
        /// minute, band, mode, both grids, state and both counties. Every comparison is exact and
        /// case-sensitive. Any exception gives false, so the record is then added.
        /// </summary>
        private static bool CheckForDuplicateACLogTransferCriteria(string currentRecord)
        {
            try
            {
                string call = StringFunctions.ParseFieldInXMLRecord(currentRecord, "fldCall");
                string date = StringFunctions.ParseFieldInXMLRecord(currentRecord, "fldDateStr");
                string time = StringFunctions.ParseFieldInXMLRecord(currentRecord, "fldTimeOnStr");
                string band = StringFunctions.ParseFieldInXMLRecord(currentRecord, "fldBand");
                string mode = StringFunctions.ParseFieldInXMLRecord(currentRecord, "fldMode");
                string gridr = StringFunctions.ParseFieldInXMLRecord(currentRecord, "fldGridR");
                string grids = StringFunctions.ParseFieldInXMLRecord(currentRecord, "fldGridS");
                string state = StringFunctions.ParseFieldInXMLRecord(currentRecord, "fldState");
                string cntyr = StringFunctions.ParseFieldInXMLRecord(currentRecord, "fldCountyR");
                string cntys = StringFunctions.ParseFieldInXMLRecord(currentRecord, "fldCountyS");

                DateTime ndate = DateTime.UtcNow;
                // A missing date falls back to the current UTC date. A date that does not parse
                // becomes DateTime.MinValue, because TryParse writes that on failure, and is
                // formatted as "0001/01/01".
                if (date.Length > 0) DateTime.TryParse(date, out ndate);
                date = ndate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);

                ndate = DateTime.UtcNow;
                if (time.Length > 0) DateTime.TryParse(time, out ndate);
                // Times are rebuilt as HH:mm:ss in the same way, defaulting to the current UTC
                // time when missing.
                time = ndate.ToString("HH:mm:ss", CultureInfo.InvariantCulture);

                string checkTime = time;
                // Only hours and minutes are compared, so "14:05:33" matches a stored "14:05:00".
                if (checkTime.Length > 5) checkTime = checkTime.Substring(0, 5);

                for (int thecall = 0; thecall < QSOList.QSOlist.Count; thecall++)
                {
                    string curTime = QSOList.QSOlist[thecall].fldTimeOnStr;
                    if (curTime.Length > 5) curTime = curTime.Substring(0, 5);
                    if (call == QSOList.QSOlist[thecall].fldCall
                        && date == QSOList.QSOlist[thecall].fldDateStr
                        && checkTime == curTime
                        && band == QSOList.QSOlist[thecall].fldBand
                        && mode == QSOList.QSOlist[thecall].fldMode
                        && gridr == QSOList.QSOlist[thecall].fldGridR
                        && grids == QSOList.QSOlist[thecall].fldGridS
                        && state == QSOList.QSOlist[thecall].fldState
                        && cntyr == QSOList.QSOlist[thecall].fldCountyR
                        && cntys == QSOList.QSOlist[thecall].fldCountyS)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Lists matching log entries from newest to oldest, up to MAXRECORDS (all entries by
        /// default). Empty filters match everything and the rest compare without regard to case
        /// through CheckSearch. A MAXRECORDS that does not parse becomes 0, so nothing is listed
        /// and the empty response is sent. Errors are shown in a message box.
        /// </summary>
        private static void SearchRecords(string currentRecord)
        {
            try
            {
                string call = StringFunctions.ParseFieldInXMLRecord(currentRecord, "CALL");
                string band = StringFunctions.ParseFieldInXMLRecord(currentRecord, "BAND");
                string mode = StringFunctions.ParseFieldInXMLRecord(currentRecord, "MODE");
                string country = StringFunctions.ParseFieldInXMLRecord(currentRecord, "COUNTRYWORKED");
                string dxcc = StringFunctions.ParseFieldInXMLRecord(currentRecord, "DXCC");
                string confirmed = StringFunctions.ParseFieldInXMLRecord(currentRecord, "CONFIRMED");
                string maxrecords = StringFunctions.ParseFieldInXMLRecord(currentRecord, "MAXRECORDS");
                int maxrecs = QSOList.QSOlist.Count;
                if (maxrecords.Length > 0) int.TryParse(maxrecords, out maxrecs);

                // The mode filter is normalised with PH_CWorDig and compared with the contest mode
                // field, so a client can ask for a mode group instead of an exact mode.
                if (mode.Length > 0) mode = RigInterface.PH_CWorDig(mode);

                // TRUE and FALSE become the "Y" and "N" kept in the received-QSL field; any other
                // text is compared as it is.
                if (confirmed == "TRUE") confirmed = "Y";
                if (confirmed == "FALSE") confirmed = "N";

                StringBuilder s = new StringBuilder();
                s.Append("");
                bool includeAll = false;
                // <INCLUDEALL> anywhere in the record asks AppendRecord for every field instead of
                // the short set.
                if (currentRecord.IndexOf("<INCLUDEALL>") > -1) includeAll = true;
                for (int i = QSOList.QSOlist.Count - 1; i > -1; i--)
                {
                    if (maxrecs > 0)
                    {
                        if (CheckSearch(QSOList.QSOlist[i].fldCall, call) &&
                            CheckSearch(QSOList.QSOlist[i].fldBand, band) &&
                            CheckSearch(QSOList.QSOlist[i].fldModeContest, mode) &&
                            CheckSearch(QSOList.QSOlist[i].fldCountryWorked, country) &&
                            CheckSearch(QSOList.QSOlist[i].fldCountryDXCC, dxcc) &&
                            CheckSearch(QSOList.QSOlist[i].fldQSLR, confirmed))
                        {
                            s.Append(AppendRecord(i, includeAll, "<SEARCHRESPONSE>"));
                            // The count goes down for each match even when AppendRecord returns
                            // nothing because the entry has no call, so such entries use up the
                            // limit without being sent.
                            maxrecs--;
                        }
                    }
                    else break;
                }

                if (s.Length == 0) Send("<CMD><SEARCHRESPONSE></SEARCHRESPONSE></CMD>"); else Send(s.ToString());
            }
            catch (System.Exception ex2)
            {
                MessageBox.Show(ex2.Message);
            }
        }

        /// <summary>
        /// Empty or null filter means "match anything"; a null field never matches a non-empty
        /// filter. The comparison ignores case, so ("20m", "20M") is true.
        /// </summary>
        private static bool CheckSearch(string record, string v)
        {           
            if (v == null || v.Length == 0) return true;
            if (record == null) return false;
            if (record.ToUpper() != v.ToUpper()) return false;
            return true;
        }

        /// <summary>
        /// Looks up the call in the country list. CountryLookup sets n to the country index and
        /// sets l to 1 on a match through ref parameters. On a match the reply carries that entry's
        /// country data plus the DXCC number and prefix. Otherwise COUNTRY is "NOT FOUND". An empty
        /// CALL gets no reply.
        /// </summary>
        private static void CountryListLookup(string currentRecord)
        {
            try
            {
                string call = StringFunctions.ParseFieldInXMLRecord(currentRecord, "CALL");
                if (call.Length > 0)
                {
                    int n = 0;
                    int k = 0;
                    byte l = 0;
                    CountryList.CountryLookup(call, CountryList.countryPrefix, CountryList.countryCounter, ref n, ref k, ref l);
                    if (l == 1)
                    {
                        string country = CountryList.countryName[n];
                        string s = "<CMD><COUNTRYLISTLOOKUPRESPONSE>" +
                            StringFunctions.CreateFieldForXMLRecord("CALL", call, true);
                        s += StringFunctions.CreateFieldForXMLRecord("COUNTRY", country, true);
                        s += StringFunctions.CreateFieldForXMLRecord("DXCC", ADIF.DetermineADIFNumber(country), true);
                        s += StringFunctions.CreateFieldForXMLRecord("CONT", CountryList.countryContinent[n], true);
                        s += StringFunctions.CreateFieldForXMLRecord("CQZ", CountryList.countryCQZone[n], true);
                        s += StringFunctions.CreateFieldForXMLRecord("ITUZ", CountryList.countryITUZone[n], true);
                        s += StringFunctions.CreateFieldForXMLRecord("LAT", CountryList.countryLatitude[n].ToString(), true);
                        s += StringFunctions.CreateFieldForXMLRecord("LON", CountryList.countryLongitude[n].ToString(), true);
                        s += StringFunctions.CreateFieldForXMLRecord("PFX", CountryList.DeterminePrefix(call), true);
                        s += "</CMD>";
                        Send(s);
                    }
                    else
                    {
                        Send("<CMD><COUNTRYLISTLOOKUPRESPONSE>" +
                        StringFunctions.CreateFieldForXMLRecord("CALL", call, true) +
                        StringFunctions.CreateFieldForXMLRecord("COUNTRY", "NOT FOUND", true) + "</CMD>");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Scans the log from newest to oldest and sets four flags from the band, mode, country and
        /// DXCC filters. Each log mode is normalised with PH_CWorDig before it is compared. Empty
        /// filters match everything, so with no country or DXCC given, any logged QSO sets the
        /// worked flag. The scan stops as soon as the last, strictest condition is met.
        /// </summary>
        private static void ATNO(string currentRecord)
        {
            try
            {
                string band = StringFunctions.ParseFieldInXMLRecord(currentRecord, "BAND");
                string mode = StringFunctions.ParseFieldInXMLRecord(currentRecord, "MODE");
                string country = StringFunctions.ParseFieldInXMLRecord(currentRecord, "COUNTRYWORKED");
                string dxcc = StringFunctions.ParseFieldInXMLRecord(currentRecord, "DXCC");

                if (mode.Length > 0) mode = RigInterface.PH_CWorDig(mode);

                Boolean isNewOneWorked = false;
                Boolean isNewOneConfirmed = false;
                Boolean isNewBandModeWorked = false;
                Boolean isNewBMC = false;
                for (int i = QSOList.QSOlist.Count - 1; i > -1; i--)
                {
                    if (isNewOneWorked == false && CheckSearch(QSOList.QSOlist[i].fldCountryWorked, country) && 
                        CheckSearch(QSOList.QSOlist[i].fldCountryDXCC, dxcc)) isNewOneWorked = true;
                    // This condition is the worked condition plus a received QSL of "Y", so
                    // whenever it is met the worked flag is also met.
                    if (isNewOneConfirmed == false && CheckSearch(QSOList.QSOlist[i].fldCountryWorked, country) &&
                        CheckSearch(QSOList.QSOlist[i].fldCountryDXCC, dxcc) && CheckSearch(QSOList.QSOlist[i].fldQSLR, "Y")) isNewOneConfirmed = true;
                    if (isNewBandModeWorked == false && CheckSearch(QSOList.QSOlist[i].fldBand, band) &&
                        CheckSearch(RigInterface.PH_CWorDig(QSOList.QSOlist[i].fldMode), mode) &&
                        CheckSearch(QSOList.QSOlist[i].fldCountryWorked, country) &&
                        CheckSearch(QSOList.QSOlist[i].fldCountryDXCC, dxcc)) isNewBandModeWorked = true;
                    if (CheckSearch(QSOList.QSOlist[i].fldBand, band) &&
                        CheckSearch(RigInterface.PH_CWorDig(QSOList.QSOlist[i].fldMode), mode) &&
                        CheckSearch(QSOList.QSOlist[i].fldCountryWorked, country) &&
                        CheckSearch(QSOList.QSOlist[i].fldCountryDXCC, dxcc) &&
                        CheckSearch(QSOList.QSOlist[i].fldQSLR, "Y"))
                    {
                        isNewBMC = true;
                        break;
                    }
                }

                    // Later assignments win. The result is BMC if that flag is set, else OCBMW,
                    // OWBMW, OC, OW, or "ATNO" when nothing matched. For example, a country logged
                    // only on another band with no QSL gives "OW".
                    string s = "ATNO";
                    if (isNewOneWorked) s = "OW";
                    if (isNewOneConfirmed) s = "OC";
                    if (isNewOneWorked && isNewBandModeWorked) s = "OWBMW";
                    if (isNewOneConfirmed && isNewBandModeWorked) s = "OCBMW";
                if (isNewBMC) s = "BMC";

                Send("<CMD><ATNORESPONSE><COUNTRYWORKED>" + country + "</COUNTRYWORKED><DXCC>" + dxcc + "</DXCC><VALUE>" + s + "</VALUE><BAND>" + band + "</BAND><MODE>" + mode + "</MODE></CMD>");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// VALUE is how many of the newest entries to send, newest first; 0 or a value that does
        /// not parse sends the whole log. With 50 entries and VALUE 10, startPoint is 40 and
        /// entries 49 down to 40 are sent. With VALUE 100 startPoint drops to 0 and all 50 are
        /// sent.
        /// </summary>
        private static void ListRecords(string currentRecord)
        {
            try
            {
                string listrecords = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                int maxrec = 0;
                int.TryParse(listrecords, out maxrec);

                int startPoint = 0;
                if (maxrec > 0) startPoint = QSOList.QSOlist.Count - maxrec;
                if (startPoint < 0) startPoint = 0;

                StringBuilder s = new StringBuilder();
                s.Append("");
                bool includeAll = false;
                if (currentRecord.IndexOf("<INCLUDEALL>") > -1) includeAll = true;
                for (int i = QSOList.QSOlist.Count - 1; i > startPoint - 1; i--)
                {
                    s.Append(AppendRecord(i, includeAll, "<LISTRESPONSE>")); 
                }
                // Nothing is sent when the log is empty or every entry in range has no call;
                // unlike SEARCH there is no empty response.
                if (s.Length > 0) Send(s.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Removes every '!' and upper-cases the text before handing it to the CW sender along with
        /// a new, unattached Label. No reply is sent.
        /// </summary>
        private static void CWSend(string currentRecord)
        {
            try
            {
                string cw = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                
                cw = cw.Replace("!", "");
                cw = cw.ToUpper();
                Label o = new Label();
                CW.SendBuffer(cw, o);
            }
            catch { }
        }

        private static void CWStop(string currentRecord)
        {
            try
            {
                // Stops CW sending at once; no reply is sent.
                CW.StopSendingNow();

            }
            catch { }
        }

        /// <summary>
        /// The step is 1 when VALUE is absent. A VALUE that is present but does not parse becomes
        /// 0, because int.TryParse writes 0 on failure.
        /// </summary>
        private static void CWFaster(string currentRecord)
        {
            try
            {
                int i = 1;
                string s = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                if (s.Length > 0) int.TryParse(s, out i);
                CW.CWSpeedFaster(i);
            }
            catch { }
        }

        /// <summary>
        /// Same defaults as CWFaster: 1 when absent, 0 when it does not parse.
        /// </summary>
        private static void CWSlower(string currentRecord)
        {
            try
            {
                int i = 1;
                string s = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                if (s.Length > 0) int.TryParse(s, out i);
                CW.CWSpeedSlower(i);
            }
            catch { }
        }

        /// <summary>
        /// The speed is 20 when VALUE is absent and 0 when it does not parse, with no range check.
        /// With keying option 3 the new speed is also pushed to the Winkey device.
        /// </summary>
        private static void CWSetSpeed(string currentRecord)
        {
            try
            {
                int i = 20;
                string s = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                if (s.Length > 0) int.TryParse(s, out i);
                CW.WordsPerMinute = i;

                if (CW.KeyingOption == 3) Winkey.SetWinkeySpeed();
            }
            catch { }
        }

        /// <summary>
        /// Builds one record for log entry i, or returns an empty string when the entry has no
        /// call. The short form carries call, date, time, band, mode and contest mode, and
        /// allFields adds the rest. Empty fields are left out, and tag names are upper-cased by
        /// AddListField.
        /// </summary>
        private static string AppendRecord(int i, bool allFields, string tag)
        {
            string s = "";
            if ((QSOList.QSOlist[i].fldCall != null) && (QSOList.QSOlist[i].fldCall.Length > 0))
            {
                s = "<CMD>" + tag;
                s += AddListField(QSOList.QSOlist[i].fldCall, "CALL");
                s += AddListField(QSOList.QSOlist[i].fldDateStr, "DATE");
                s += AddListField(QSOList.QSOlist[i].fldTimeOnStr, "TimeOn");
                s += AddListField(QSOList.QSOlist[i].fldBand, "Band");
                s += AddListField(QSOList.QSOlist[i].fldMode, "Mode");
                s += AddListField(QSOList.QSOlist[i].fldModeContest, "MODETEST");
                if (allFields)
                {
                    s += AddListField(QSOList.QSOlist[i].fldTenTen, "1010");
                    s += AddListField(QSOList.QSOlist[i].fldAge, "Age");
                    s += AddListField(QSOList.QSOlist[i].fldARCI, "ARCI");
                    s += AddListField(QSOList.QSOlist[i].fldCategory, "Category");
                    s += AddListField(QSOList.QSOlist[i].fldCheck, "Check");
                    s += AddListField(QSOList.QSOlist[i].fldClass, "Class");
                    s += AddListField(QSOList.QSOlist[i].fldComments, "Comments");
                    s += AddListField(QSOList.QSOlist[i].fldContinent, "Continent");
                    s += AddListField(QSOList.QSOlist[i].fldCountryWorked, "CountryWorked");
                    s += AddListField(QSOList.QSOlist[i].fldCountryDXCC, "fldCountryDXCC");
                    s += AddListField(QSOList.QSOlist[i].fldCountyR, "CountyR");
                    s += AddListField(QSOList.QSOlist[i].fldCQZone, "CQZone");
                    s += AddListField(QSOList.QSOlist[i].fldFists, "Fists");
                    s += AddListField(QSOList.QSOlist[i].fldFrequency, "Frequency");
                    s += AddListField(QSOList.QSOlist[i].fldGridR, "Grid");
                    s += AddListField(QSOList.QSOlist[i].fldIARUZone, "IARUzone");
                    s += AddListField(QSOList.QSOlist[i].fldIOTA, "IOTA");
                    s += AddListField(QSOList.QSOlist[i].fldITUZone, "ITUz");
                    s += AddListField(QSOList.QSOlist[i].fldLightHouse, "LightHouse");
                    s += AddListField(QSOList.QSOlist[i].fldNameR, "NameR");
                    s += AddListField(QSOList.QSOlist[i].fldOther1, "Other1");
                    s += AddListField(QSOList.QSOlist[i].fldOther2, "Other2");
                    s += AddListField(QSOList.QSOlist[i].fldOther3, "Other3");
                    s += AddListField(QSOList.QSOlist[i].fldOther4, "Other4");
                    s += AddListField(QSOList.QSOlist[i].fldOther5, "Other5");
                    s += AddListField(QSOList.QSOlist[i].fldOther6, "Other6");
                    s += AddListField(QSOList.QSOlist[i].fldOther7, "Other7");
                    s += AddListField(QSOList.QSOlist[i].fldOther8, "Other8");
                    // Points are sent only when above zero, so a zero-point entry has no POINTS
                    // element.
                    if (QSOList.QSOlist[i].fldPoints > 0)
                    {
                        s += AddListField(QSOList.QSOlist[i].fldPoints.ToString(), "Points");
                    }
                    s += AddListField(QSOList.QSOlist[i].fldPower, "Power");
                    s += AddListField(QSOList.QSOlist[i].fldPrecedence, "Precedence");
                    s += AddListField(QSOList.QSOlist[i].fldPrefix, "Prefix");
                    s += AddListField(QSOList.QSOlist[i].fldPropMode, "PropMode");
                    s += AddListField(QSOList.QSOlist[i].fldQSLConfByR, "QSLConfByR");
                    s += AddListField(QSOList.QSOlist[i].fldQSLConfByS, "QSLConfByS");
                    s += AddListField(QSOList.QSOlist[i].fldQTHGroup, "txtEntryQTHGroup");
                    s += AddListField(QSOList.QSOlist[i].fldRstR, "RSTR");
                    s += AddListField(QSOList.QSOlist[i].fldRstS, "RSTS");
                    s += AddListField(QSOList.QSOlist[i].fldSatName, "SatName");
                    s += AddListField(QSOList.QSOlist[i].fldSection, "Section");
                    s += AddListField(QSOList.QSOlist[i].fldSerialNoR, "SerialNoR");
                    s += AddListField(QSOList.QSOlist[i].fldSPC, "SPC");
                    s += AddListField(QSOList.QSOlist[i].fldSPCNum, "SpcNum");
                    s += AddListField(QSOList.QSOlist[i].fldState, "State");
                    s += AddListField(QSOList.QSOlist[i].fldTimeOffStr, "TimeOff");
                    s += AddListField(QSOList.QSOlist[i].fldCountyS, "fldCountyS");
                    s += AddListField(QSOList.QSOlist[i].fldGridS, "fldGridS");
                    s += AddListField(QSOList.QSOlist[i].fldInitials, "fldInitials");
                    s += AddListField(QSOList.QSOlist[i].fldNameS, "fldNameS");
                    s += AddListField(QSOList.QSOlist[i].fldOperator, "fldOperator");
                    s += AddListField(QSOList.QSOlist[i].fldQSLR, "fldQSLR");
                    s += AddListField(QSOList.QSOlist[i].fldQSLS, "fldQSLS");
                    s += AddListField(QSOList.QSOlist[i].fldSerialNoS, "fldSerialNoS");
                    s += AddListField(QSOList.QSOlist[i].fldStation, "fldStation");
                    s += AddListField(QSOList.QSOlist[i].fldTransmitterID, "fldTransmitterID");
                    s += AddListField(QSOList.QSOlist[i].fldPrimaryKey.ToString(), "fldPrimaryKey");
                }
                s += "</CMD>";
            }
            return s;
        }

        /// <summary>
        /// Wraps a value in an upper-cased tag: ("20M", "Band") gives
        /// "&lt;BAND&gt;20M&lt;/BAND&gt;". A null or empty value gives an empty string, so the
        /// element is left out entirely.
        /// </summary>
        private static string AddListField(string f, string tbname)
        {
            string s = "";
            tbname = tbname.ToUpper();
            if (f != null && f.Length > 0)
            {
                s = "<" + tbname + ">" + f + "</" + tbname + ">";
            }
            return s;
        }

        /// <summary>
        /// Returns the text between the first '&lt;' and the first '&gt;' found from index 2 on.
        /// For "&lt;READ&gt;&lt;CONTROL&gt;", p1 is 0 and p2 is 5, giving "READ". Records of two
        /// characters or fewer, or without both brackets, give an empty string.
        /// </summary>
        private static string GetCurrentInstruction(string currentRecord)
        {
            if (currentRecord.Length > 2)
            {
                int p1 = currentRecord.ToUpper().IndexOf("<");
                int p2 = currentRecord.ToUpper().IndexOf(">", 2);
                if (p1 > -1 && p2 > -1)
                {
                    p1++;
                    return currentRecord.Substring(p1, p2 - p1);
                }
                else { return ""; }
            }
            else return "";
        }

        /// <summary>
        /// Key down and key up are passed straight to the CW keyer; neither sends a reply and
        /// errors are swallowed.
        /// </summary>
        private static void CWComPortKeyDown(string currentRecord)
        {
            try
            {
                CW.KeyDown();
            }
            catch { }
        }

        private static void CWComPortKeyUp(string currentRecord)
        {
            try
            {
                CW.KeyUp();
            }
            catch { }
        }

        /// <summary>
        /// Switches the rig to transmit; RIGRX switches it back. No reply is sent.
        /// </summary>
        private static void RigTX(string currentRecord)
        {
            try
            {
                RigInterface.SetRigToTransmit();
            }
            catch { }
        }

        private static void RigRX(string currentRecord)
        {
            try
            {
                RigInterface.SetRigToReceive();
            }
            catch { }
        }

        /// <summary>
        /// Called with each key the program reports. With mode 2 every key is sent. With any other
        /// non-zero mode only keys whose name starts with "F" and has more than one character are
        /// sent, such as "F1" or "F12", so a plain "F" is not.
        /// </summary>
        public static void SendKeypress(string key, string modifier)
        {
            try
            {
                if (SendKeypressValues > 0)
                {
                    if (SendKeypressValues == 2)
                        Send("<CMD><KEYDOWN><KEYCODE>" + key + "</KEYCODE><MODIFIERKEYS>" + modifier + "</MODIFIERKEYS></CMD>");
                    else
                    {
                        if (key.Length > 1 && key.Substring(0, 1) == "F")
                        {
                            Send("<CMD><KEYDOWN><KEYCODE>" + key + "</KEYCODE><MODIFIERKEYS>" + modifier + "</MODIFIERKEYS></CMD>");
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Exact "TRUE" turns the call-tab and enter notifications on; anything else turns them
        /// off. The reply states the result.
        /// </summary>
        private static void SetCallEnterEventState(string currentRecord)
        {
            try
            {
                string v = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                if (v == "TRUE")
                {
                    SendTabAndEnterEvents = true;
                    Send("<CMD><CALLTABENTEREVENTSSTATERESPONSE><VALUE>TRUE</VALUE></CMD>");
                }
                else
                {
                    SendTabAndEnterEvents = false;
                    Send("<CMD><CALLTABENTEREVENTSSTATERESPONSE><VALUE>FALSE</VALUE></CMD>");
                }
            }
            catch { }
        }

        /// <summary>
        /// Sent when the user leaves the call field. It needs the notification flag, the API
        /// setting, a non-empty call and a connected client. qCountry is passed through as COUNTRY
        /// without checks.
        /// </summary>
        public static void CallTabEvent(string qCountry)
        {
            try
            {
                if (SendTabAndEnterEvents && Variables.N3FJPTCPEnabled && CW.CallField.Length > 0)
                {
                    if (serverTCP.ConnectedClients > 0)
                    {
                        Send("<CMD><CALLTABEVENT>" +
                          StringFunctions.CreateFieldForXMLRecord("CALL", CW.CallField, true) +
                          StringFunctions.CreateFieldForXMLRecord("BAND", Variables.currentBand, true) +
                          StringFunctions.CreateFieldForXMLRecord("MODE", Variables.currentMode, true) +
                          StringFunctions.CreateFieldForXMLRecord("MODETEST", RigInterface.PH_CWorDig(Variables.currentMode), true) +
                          StringFunctions.CreateFieldForXMLRecord("FREQ", RigInterface.strFrequency, true) +
                          StringFunctions.CreateFieldForXMLRecord("COUNTRY", qCountry, true) +
                          "</CMD>");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Reports the entry at the end of the QSO list after a contact is logged, with the running
        /// count. Date and time are converted to ADIF format. Nothing is sent while the log is
        /// empty.
        /// </summary>
        public static void EnterEvent()
        {
            try
            {
                if (SendTabAndEnterEvents && Variables.N3FJPTCPEnabled)
                {
                    if (serverTCP.ConnectedClients > 0 && QSOList.QSOlist.Count > 0)
                    {
                        int i = QSOList.QSOlist.Count - 1;
                        Send("<CMD><ENTEREVENT>" +
                          StringFunctions.CreateFieldForXMLRecord("QSOCOUNT", QSOList.QSOlist.Count.ToString(), true) +
                          StringFunctions.CreateFieldForXMLRecord("CALL", QSOList.QSOlist[i].fldCall, true) +
                          StringFunctions.CreateFieldForXMLRecord("BAND", QSOList.QSOlist[i].fldBand, true) +
                          StringFunctions.CreateFieldForXMLRecord("MODE", QSOList.QSOlist[i].fldMode, true) +
                          StringFunctions.CreateFieldForXMLRecord("MODETEST", RigInterface.PH_CWorDig(QSOList.QSOlist[i].fldModeContest), true) +
                          StringFunctions.CreateFieldForXMLRecord("FREQ", QSOList.QSOlist[i].fldFrequency, true) +
                          StringFunctions.CreateFieldForXMLRecord("COUNTRY", QSOList.QSOlist[i].fldCountryWorked, true) +
                          StringFunctions.CreateFieldForXMLRecord("DXCC", QSOList.QSOlist[i].fldCountryDXCC, true) +
                          StringFunctions.CreateFieldForXMLRecord("STATE", QSOList.QSOlist[i].fldState, true) +
                          StringFunctions.CreateFieldForXMLRecord("ARRL_SECT", QSOList.QSOlist[i].fldSection, true) +
                          StringFunctions.CreateFieldForXMLRecord("CONT", QSOList.QSOlist[i].fldContinent, true) +
                          StringFunctions.CreateFieldForXMLRecord("QSO_DATE", ADIF.ADIFDateFormat(QSOList.QSOlist[i].fldDateStr), true) +
                          StringFunctions.CreateFieldForXMLRecord("TIME_ON", ADIF.ADIFTimeFormat(QSOList.QSOlist[i].fldTimeOnStr), true) +
                          "</CMD>");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Lets a client act as the rig: FREQ and MODE are stored as if they had been polled. A
        /// FREQ that does not parse becomes 0 and is stored as "0.000000" in en-US. The rig
        /// interface is told about the new data before PollingRig is set. From then on
        /// ChangeFrequency, ChangeMode and band, mode and frequency reports use these values.
        /// </summary>
        public static void SendRigPole(string currentRecord)
        {
            try
            {
                RigInterface.strFrequency = StringFunctions.ParseFieldInXMLRecord(currentRecord, "FREQ");
                RigInterface.strMode = StringFunctions.ParseFieldInXMLRecord(currentRecord, "MODE");
                double.TryParse(RigInterface.strFrequency, out RigInterface.numFrequency);
                RigInterface.strFrequency = RigInterface.numFrequency.ToString("N6");
                rfi.OnFrequencyData();
                RigInterface.PollingRig = true;
            }
            catch { }
        }

        /// <summary>
        /// Sends nothing for an empty message or when no client is connected. This method has no
        /// try, so an exception from Send's checks would reach the caller.
        /// </summary>
        public static void CallTabDupeEvent(string call, string message)
        {
            if (message.Length > 0 && serverTCP.IsRunning && serverTCP.ConnectedClients > 0)
            {
                Send("<CMD><CALLTABDUPEEVENT><CALL>" + call + "</CALL><BAND>" + Variables.currentBand + "</BAND><MODE>" +
                         Variables.currentMode + "</MODE><MODETEST>" + RigInterface.PH_CWorDig(Variables.currentMode) +
                         "</MODETEST><VALUE>" + message + "</VALUE></CMD>");
            }
        }

        private static void ReadOffset()
        {
            try
            {
                // Replies with the current offset amount using plain ToString.
                Send("<CMD><READOFFSETRESPONSE><VALUE>" + RigInterface.OffsetAmount.ToString() + "</VALUE></CMD>");
            }
            catch { }
        }

        private static void SetOffset(string currentRecord)
        {
            try
            {
                // double.TryParse writes straight into RigInterface.OffsetAmount, so a value that
                // does not parse resets the offset to 0. The reply shows the value actually
                // stored.
                double.TryParse(StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE"), out RigInterface.OffsetAmount);
                Send("<CMD><SETOFFSETRESPONSE><VALUE>" + RigInterface.OffsetAmount.ToString() + "</VALUE></CMD>");
            }
            catch { }
        }

        private static void ReadOffsetEnabled()
        {
            try
            {
                // Booleans are upper-cased because bool.ToString gives "True" and "False".
                Send("<CMD><READOFFSETENABLEDRESPONSE><VALUE>" + RigInterface.AddOffsetToFreqChange.ToString().ToUpper() + "</VALUE></CMD>");
            }
            catch { }
        }

        private static void SetOffsetEnabled(string currentRecord)
        {
            try
            {
                // bool.TryParse accepts "true" or "false" in any case; any other value, or none,
                // sets the flag to false.
                bool.TryParse(StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE"), out RigInterface.AddOffsetToFreqChange);
                Send("<CMD><SETOFFSETENABLEDRESPONSE><VALUE>" + RigInterface.AddOffsetToFreqChange.ToString().ToUpper() + "</VALUE></CMD>");
            }
            catch { }
        }

        private static void ReadModeDefaultSuppress()
        {
            try
            {
                // Reports the flag that keeps a mode command from being sent when the frequency
                // changes.
                Send("<CMD><READMODEDEFAULTSUPPRESSRESPONSE><VALUE>" + RigInterface.DontSendModeCommandForFrequencyChange.ToString().ToUpper() + "</VALUE></CMD>");
            }
            catch { }
        }

        private static void SetModeDefaultSuppress(string currentRecord)
        {
            try
            {
                // Same parsing as SETOFFSETENABLED: only a boolean word in any case gives true,
                // and anything else gives false.
                bool.TryParse(StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE"), out RigInterface.DontSendModeCommandForFrequencyChange);
                Send("<CMD><SETMODEDEFAULTSUPPRESSRESPONSE><VALUE>" + RigInterface.DontSendModeCommandForFrequencyChange.ToString().ToUpper() + "</VALUE></CMD>");
            }
            catch { }
        }

        private static void SendRigCommand(string currentRecord)
        {
            try
            {
                string hexcommand = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");
                // Passes VALUE to the rig together with the current ConvertCommandToHex setting,
                // which decides how the text is treated. No reply is sent.
                RigInterface.SendRigAPICommand(hexcommand, RigInterface.ConvertCommandToHex);
            }
            catch { }
        }

        private static void Receive(string currentRecord)
        {
            try
            {
                // Hands the whole record to NewEventNow subscribers; they run on the form's thread
                // because FormAction has already moved there.
                OnNewEvent(currentRecord);
            }
            catch { }
        }
    }
}
