/*
 * Connects as a TCP client to a logging program's XML command API, sends commands wrapped in
 * <CMD>…</CMD>, and turns the replies into UI updates. Outgoing traffic goes through Send, which
 * writes nothing while a close is in progress and can reconnect on demand. Incoming chunks arrive
 * through the DataProcess event and are accumulated in a buffer. ProcessBuffer splits that buffer
 * into complete <CMD> records, and ClientAction dispatches them on the UI thread. A version query
 * right after connecting fills in the host's name and API version, which decide the lookup command
 * format and whether bulk transfer is allowed. Initialize must run before connecting, or no reply
 * is ever handled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AuroraEngine;
using System.Diagnostics;
using System.Timers;
using System.Globalization;

namespace ZalleDor
{
    /// <summary>
    /// All state is static, so the whole program shares one connection, one receive buffer and one
    /// pending entity lookup.
    /// </summary>
    class N3FJPAPIClient
    {
        public static string APIClientVersion = "0.1";
        /// <summary>
        /// The single connection used by every method; its DataProcess event is wired up only in
        /// Initialize.
        /// </summary>
        public static Client APIClient = new Client();
        /// <summary>
        /// When false, CheckMasterFileForEntity still raises the tab event and records the target
        /// control, but it sends no query.
        /// </summary>
        public static bool APIClientEntityLookupEnabled = false;
        /// <summary>
        /// Host and Port are the target for every automatic reconnect. ConnectClient writes them
        /// back only when it fills in defaults for an empty host.
        /// </summary>
        public static string Host = "";
        public static int Port = 1100;
        /// <summary>
        /// Receives lookup results and connection status text, and CheckMasterFileForEntity
        /// replaces it on each call. It starts as an unattached Control, so the null check in Send
        /// passes even before any lookup.
        /// </summary>
        public static Control ControlToUpdate = new Control();
        /// <summary>
        /// Entity of the lookup awaiting a reply; empty means none is pending. While it is empty,
        /// ClientAction ignores search and ATNO replies, and both of their handlers reset it.
        /// </summary>
        private static string CurrentEntity = "";
        /// <summary>
        /// Keeps received text across DataProcess events until ProcessBuffer finds a complete
        /// record. An unfinished record stays here until the next chunk arrives.
        /// </summary>
        static StringBuilder APIClientbuffer = new StringBuilder();
        /// <summary>
        /// Set by CloseClient just before closing. While it is true, Send writes nothing and
        /// incoming data is discarded, and ConnectClient clears it after closing the old
        /// connection.
        /// </summary>
        static bool ClientClosingNow = false;
        /// <summary>
        /// Signature used to re-enter ClientAction through Invoke on the UI thread.
        /// </summary>
        private delegate void formActionDelegate(string currentRecord);
        /// <summary>
        /// The host's API version as parsed by EnsureOneDecimal, with 0.0 meaning unknown. Anything
        /// below 0.7, including unknown, selects the older search command and blocks bulk transfer.
        /// </summary>
        public static double APIHostVersion = 0.0;
        /// <summary>
        /// Empty until a version reply arrives. GetVersion's wait loop watches exactly this field.
        /// </summary>
        public static string APIHostProgramName = "";
        public static double APIHostProgramVersion = 0.0;
        static System.Timers.Timer aTimer = new System.Timers.Timer();
        static Stopwatch StopWatch = new Stopwatch();

        public static void Initialize()
        {
            // Attaching the handler routes all received data into the buffer. Without it,
            // GetVersion always waits its full second and every lookup goes unanswered.
            APIClient.DataProcess += new EventHandler<DataProcessEventArgs>(APIClient_DataProcess);
            APIClient.TerminalSignal = "\r\n";  //Server won't expect anything but new lines from us.
            APIClient.SkipSendCheck = true;     //Makes sure that the buffer is sent regardless of terminalsignal or len.
            APIClient.Encoding = Encoding.ASCII;
        }

        /// <summary>
        /// Returns true only when the connection is up, and the version query has already run by
        /// then, so callers can read APIHostVersion straight away. It declines to connect when this
        /// program's own server is running on the requested port.
        /// </summary>
        static public bool ConnectClient(string host, int port)
        {
            try
            {
                if (N3FJPTCP.serverTCP.IsRunning && N3FJPTCP.serverTCP.Port == port)
                {
                    MessageBox.Show("This program's server is already running on port " + port + ".  Please click Settings > Application Program Interface (API) to select another port for the client to use (and configure the receiving program similarly) or disable the server to free the port.", "Port Already In Use by Server", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // Clearing these first stops an earlier host's details from carrying over, and
                // GetVersion's wait loop depends on the name being empty.
                APIHostVersion = 0.0;
                APIHostProgramName = "";
                APIHostProgramVersion = 0.0;

                // Defaults apply only to an empty host: the local machine name is stored in Host,
                // and port 0 becomes 1100 only in that case. A named host with port 0 is passed
                // through unchanged.
                if (host == "")
                {
                    host = System.Net.Dns.GetHostName(); //Use the local machine if none specified
                    Host = host;
                    if (port == 0)
                    {
                        port = 1100;  //Defaults to AC Log API port
                        Port = port;
                    }
                }

                // CloseClient sets ClientClosingNow, so the flag has to be cleared on the next
                // step or Send would drop every later command.
                CloseClient();  //Close any open connection first
                
                ClientClosingNow = false;

                APIClient.Connect(host, port);

                if (APIClient.Connected)
                {
                    // Blocks for up to a second while pumping UI messages, waiting for the program
                    // reply.
                    GetVersion();
                    return true;
                }
                else
                {
                    MessageBox.Show("This program's client is unable to connect to the server " + host + " on port " + port + " via API.\r\n\r\nPlease start the server program (usually Amateur Contact Log), verify the server is running by clicking Settings > API, make sure the Enable TCP API server check box is checked and then try connecting again from this program.\r\n\r\nIf you continue to have trouble after starting the server, make sure your Internet Protection software isn't blocking the connection.\r\n\r\nTo disable the entity lookup option, click Settings > Application Program Interface (API) and deselect the check box on the bottom of the form that appears.\r\n\r\nTo disable rig interface via API, click Settings > Rig Interface and select another option or None from the rig list.", "Unable to Connect to Server", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from Connect, is reported in a dialog and yields
                // false rather than propagating.
                MessageBox.Show("Unable to connect to server " + host + " on port " + port + ".\r\n\r\n" + ex.Message, "Unable to Connect to Server", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

        }

        /// <summary>
        /// Sends a bare line break first, then sets the closing flag so that incoming data and
        /// further sends are ignored. DoEvents before and after Close lets queued UI messages, such
        /// as pending Invoke calls from ClientAction, run around the close. Nothing happens when
        /// already disconnected, and errors are swallowed.
        /// </summary>
        static public void CloseClient()
        {
            try
            {
                if (APIClient.Connected)
                {
                    Send("\r\n");  //flush the buffer of anything unprocessed
                    ClientClosingNow  = true;
                    Application.DoEvents();
                    APIClient.Close();
                    Application.DoEvents();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Single path for every outgoing command. With ConnectIfDisconnected set, a dropped
        /// connection triggers one ConnectClient attempt using the stored Host and Port; if that
        /// still fails, status text goes to ControlToUpdate instead. Without the flag, a
        /// disconnected send is simply dropped. Exceptions are swallowed, so callers can only
        /// detect failure through APIClient.Connected.
        /// </summary>
        static public void Send(string s, bool ConnectIfDisconnected = false)
        {
            try
            {
                if (!ClientClosingNow)
                {
                    if (APIClient.Connected == false && ConnectIfDisconnected)
                        ConnectClient(Host, Port);

                    if (APIClient.Connected)
                        APIClient.WriteLine(s);
                    else
                    {
                        if (ConnectIfDisconnected && ControlToUpdate != null)
                        {
                            ControlToUpdate.Text = "Unable to connect on port " + Port + " for client communication to the server.  Please start the Server program (usually AC Log) or click Settings > Application Program Interface (API) to correct or disable.";
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Starts a lookup whose answer arrives asynchronously: the query goes out here, and
        /// SEARCHRESPONSE or ATNORESPONSE later writes the result into c. The tab event and the
        /// control assignment happen even for an empty entity or with lookups disabled. XMLTag is
        /// used only by the pre-0.7 search; the newer ATNO command always sends COUNTRYWORKED.
        /// </summary>
        static public void CheckMasterFileForEntity(string entity, Control c, string XMLTag = "COUNTRYWORKED")
        {
            try
            {
                N3FJPTCP.CallTabEvent(entity);
                ControlToUpdate = c;

                if (entity.Length > 0 && APIClientEntityLookupEnabled)
                {
                    if (APIClient.Connected == false)
                    {
                        ConnectClient(Host, Port);
                    }
                    // An empty program name means the version is unknown, so it is fetched first
                    // to pick the command format below.
                    if (APIHostProgramName == "")
                        GetVersion();

                    // Recorded before sending so that ClientAction accepts the reply and
                    // ATNORESPONSE can compare the echoed entity against it.
                    CurrentEntity = entity;

                    //Server API 0.7 supports band + mode confirmed + unconfirmed and ATNO
                    if (APIHostVersion < 0.7)
                    { //ACLog API 0.6 and older version support
                        // Asks for at most one confirmed record on the current band and mode.
                        // SEARCHRESPONSE treats an empty result as unconfirmed.
                        Send("<CMD><SEARCH><BAND>" + Variables.currentBand + "</BAND>" + "<MODE>" + RigInterface.PH_CWorDig(Variables.currentMode) + "</MODE>" + "<" + XMLTag + ">" + entity + "</" + XMLTag + ">" + "<CONFIRMED>TRUE</CONFIRMED><MAXRECORDS>1</MAXRECORDS></CMD>");
                    }
                    else
                    { //ACLog API 0.7 and newer version method
                        // Asks the host to classify the entity; ATNORESPONSE maps the returned
                        // VALUE code to a message.
                        Send("<CMD><ATNO><BAND>" + Variables.currentBand + "</BAND>" + "<MODE>" + RigInterface.PH_CWorDig(Variables.currentMode) + "</MODE>" + "<COUNTRYWORKED>" + entity + "</COUNTRYWORKED></CMD>");
                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Sends the program query, then busy-waits until PROGRAMRESPONSE fills APIHostProgramName
        /// or 1000 ms pass. When called on the UI thread, DoEvents lets the Invoke in ClientAction
        /// run, so the reply can be handled during the wait. Without a reply in time the version
        /// stays 0.0, which later checks treat as older than 0.7. Does nothing when disconnected.
        /// </summary>
        static public void GetVersion()   //Getting API Host version info so we can determine which API format versions to send
        {
            try
            {
                if (APIClient.Connected)
                {
                    Send("<CMD><PROGRAM></CMD>");

                    //Wait a second for response but don't hang UI
                    Stopwatch aStopWatch = new Stopwatch();
                    aStopWatch.Start();
                    while (aStopWatch.ElapsedMilliseconds < 1000 && APIHostProgramName == "")
                    {
                        Application.DoEvents();
                    }
                    aStopWatch.Stop();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sends every logged QSO as its own ADDDIRECT command, then sends SQLCLOSE and CHECKLOG.
        /// Nothing is sent until every gate passes: size warning, connection, API 0.7 or later (an
        /// unknown 0.0 also fails), user confirmation, then the mapping dialog. Any No answer ends
        /// the method. excludeDupes becomes each record's EXCLUDEDUPES value, and every failure is
        /// reported by the outer catch's dialog.
        /// </summary>
        static public void AddDirect(string excludeDupes = "TRUE")
        {
            //<ADDDIRECT><EXCLUDEDUPES>TRUE</EXCLUDEDUPES>...</ADDDIRECT>
            //XML keys can be any valid ADDDIRECT field

            try
            {
                // Above 8000 records the user is asked whether to continue, with No as the default
                // button.
                if (QSOList.QSOlist.Count > 8000)
                {
                    DialogResult d = MessageBox.Show("While you can transfer any number of records via API, it is designed with transferring 8,000 records or less in mind.  Transferring large data sets via API can take a minute or two, depening on the total number of records.  ADIF transfer will be quicker with this large transfer.  Do you wish to continue with the API transfer method?", "Continue with API Transfer Method?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (d == DialogResult.No)
                        return;
                }

                if (APIClient.Connected == false)
                {
                    ConnectClient(Host, Port);
                }

                // A failed reconnect has already shown ConnectClient's own message, so this
                // returns quietly.
                if (!APIClient.Connected)
                    return;

                if (APIHostProgramName == "" || APIHostVersion == 0.0)
                {
                    GetVersion();
                }

                if (APIHostVersion < 0.7)
                {
                    MessageBox.Show("API Transfer isn't supported in " + APIHostProgramName + " version " + APIHostProgramVersion + ".\r\n\r\nPlease upgrade to the latest version of " + APIHostProgramName + " to utilize this feature.", "API 0.7 or Later Required", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (MessageBox.Show("You are currently connected to " + APIHostProgramName + " on " + Host  + ".  Are you sure you want to add your QSO records to this log file?", "Are You Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) 
                    return;

                // Modal, so building and sending start only after the dialog closes.
                new frmADIFExportMapping { Text = "API Transfer Mapping" }.ShowDialog();

                // One builder is reused for every record and cleared at the start of each pass.
                StringBuilder AddDirect = new StringBuilder();

                for (int x = 0; x < QSOList.QSOlist.Count; x++)
                {
                    AddDirect.Clear();
                    // STAYOPEN TRUE goes with every record; the closing commands follow once after
                    // the loop.
                    AddDirect.Append("<CMD><ADDDIRECT>" + StringFunctions.CreateFieldForXMLRecord("EXCLUDEDUPES", excludeDupes, true) + "<STAYOPEN>TRUE</STAYOPEN>");
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldAge", QSOList.QSOlist[x].fldAge, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldARCI", QSOList.QSOlist[x].fldARCI, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldBand", QSOList.QSOlist[x].fldBand, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldCall", QSOList.QSOlist[x].fldCall, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldCategory", QSOList.QSOlist[x].fldCategory, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldCheck", QSOList.QSOlist[x].fldCheck, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldClass", QSOList.QSOlist[x].fldClass, true));
                    // A null or empty comment falls back to the comment text taken from the form.
                    if (QSOList.QSOlist[x].fldComments == null || QSOList.QSOlist[x].fldComments.Length == 0)
                        AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldComments", ADIF.CommentsFromForm, true));
                    else
                        AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldComments", QSOList.QSOlist[x].fldComments, true));

                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldComputerName", QSOList.QSOlist[x].fldComputerName, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldContestID", QSOList.QSOlist[x].fldContestID, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldContinent", QSOList.QSOlist[x].fldContinent, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldCountryDXCC", QSOList.QSOlist[x].fldCountryDXCC, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldCountryWorked", QSOList.QSOlist[x].fldCountryWorked, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldCountyR", QSOList.QSOlist[x].fldCountyR, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldCountyS", QSOList.QSOlist[x].fldCountyS, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldCQZone", QSOList.QSOlist[x].fldCQZone, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldDateStr", QSOList.QSOlist[x].fldDateStr, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldFists", QSOList.QSOlist[x].fldFists, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldFrequency", QSOList.QSOlist[x].fldFrequency, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldFuture1", QSOList.QSOlist[x].fldFuture1, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldFuture2", QSOList.QSOlist[x].fldFuture2, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldGridR", QSOList.QSOlist[x].fldGridR, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldGridS", QSOList.QSOlist[x].fldGridS, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldIARUZone", QSOList.QSOlist[x].fldIARUZone, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldInitials", QSOList.QSOlist[x].fldInitials, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldIOTA", QSOList.QSOlist[x].fldIOTA, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldITUZone", QSOList.QSOlist[x].fldITUZone, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldLightHouse", QSOList.QSOlist[x].fldLightHouse, true));
                    // Mode is passed through ADIF.ModeMapping rather than sent as stored.
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldMode", ADIF.ModeMapping(QSOList.QSOlist[x].fldMode), true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldModeContest", QSOList.QSOlist[x].fldModeContest, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldNameR", QSOList.QSOlist[x].fldNameR, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldNameS", QSOList.QSOlist[x].fldNameS, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldOperator", QSOList.QSOlist[x].fldOperator, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldOther1", QSOList.QSOlist[x].fldOther1, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldOther2", QSOList.QSOlist[x].fldOther2, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldOther3", QSOList.QSOlist[x].fldOther3, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldOther4", QSOList.QSOlist[x].fldOther4, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldOther5", QSOList.QSOlist[x].fldOther5, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldOther6", QSOList.QSOlist[x].fldOther6, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldOther7", QSOList.QSOlist[x].fldOther7, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldOther8", QSOList.QSOlist[x].fldOther8, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldPoints", QSOList.QSOlist[x].fldPoints.ToString(), true));
                    // Same fallback as comments: a null or empty power uses the form's power
                    // value.
                    if (QSOList.QSOlist[x].fldPower == null || QSOList.QSOlist[x].fldPower.Length == 0)
                        AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldPower", ADIF.PowerFromForm, true));
                    else
                        AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldPower", QSOList.QSOlist[x].fldPower, true));

                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldPrecedence", QSOList.QSOlist[x].fldPrecedence, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldPrefix", QSOList.QSOlist[x].fldPrefix, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldPrimaryKey", QSOList.QSOlist[x].fldPrimaryKey.ToString(), true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldPropMode", QSOList.QSOlist[x].fldPropMode, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldQSLConfByR", QSOList.QSOlist[x].fldQSLConfByR, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldQSLConfByS", QSOList.QSOlist[x].fldQSLConfByS, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldQSLR", QSOList.QSOlist[x].fldQSLR, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldQSLS", QSOList.QSOlist[x].fldQSLS, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldQTHGroup", QSOList.QSOlist[x].fldQTHGroup, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldRstR", QSOList.QSOlist[x].fldRstR, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldRstS", QSOList.QSOlist[x].fldRstS, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldSatName", QSOList.QSOlist[x].fldSatName, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldSection", QSOList.QSOlist[x].fldSection, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldSerialNoR", QSOList.QSOlist[x].fldSerialNoR, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldSerialNoS", QSOList.QSOlist[x].fldSerialNoS, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldSPC", QSOList.QSOlist[x].fldSPC, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldSPCNum", QSOList.QSOlist[x].fldSPCNum, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldState", QSOList.QSOlist[x].fldState, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldStation", QSOList.QSOlist[x].fldStation, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldTenTen", QSOList.QSOlist[x].fldTenTen, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldTimeOffStr", QSOList.QSOlist[x].fldTimeOffStr, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldTimeOnStr", QSOList.QSOlist[x].fldTimeOnStr, true));
                    AddDirect.Append(StringFunctions.CreateFieldForXMLRecord("fldTransmitterID", QSOList.QSOlist[x].fldTransmitterID, true));
                    AddDirect.Append("</CMD>");

                    Send(AddDirect.ToString());
                    // Checked after every send, so a dropped connection stops the loop. The thrown
                    // message carries the loop index x and ends up in the outer catch's dialog.
                    if (!APIClient.Connected)
                        throw new Exception("The connection closed after " + x + " of " + QSOList.QSOlist.Count + " records were sent.");
                }

                //Force a save and recalc
                Send("<CMD><SQLCLOSE></CMD><CMD><CHECKLOG></CMD>");

                // When the host never sent its name, the message reads "N records successfully
                // transferred" without naming a program.
                string s = "transferred to " + APIHostProgramName;
                if (APIHostProgramName.Length == 0)
                    s = "successfully transferred";

                string s2 = "\r\n\r\nThe receiving program's main list will update after it finishes processing the transferred records.\r\n\r\nDuplicate transferred records are ignored.  Designed for transfer to Amateur Contact Log in mind, each transferred record will be added unless ALL of the following fields match an existing record identically:\r\n\r\n- Call\r\n- Date\r\n- Time On (minute resolution)\r\n- Band\r\n- Mode\r\n- Grid Received\r\n- Grid Sent\r\n- County Received\r\n- County Sent\r\n- State";
                MessageBox.Show(QSOList.QSOlist.Count + " records " + s + "." + s2, "QSO Records Successfully Transferred", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to transfer direct via API.\r\n\r\n" + ex.Message, "Unable to Transfer Direct via API", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Runs for each chunk the connection delivers. Chunks can split or join commands, so they
        /// are only appended here and ProcessBuffer extracts whole records. Data arriving after
        /// CloseClient has set the closing flag is dropped.
        /// </summary>
        static void APIClient_DataProcess(object sender, DataProcessEventArgs e)
        {
            try
            {
                if (!ClientClosingNow)
                {
                    //Hold buffer until a “lucky” packet comes through (AKA Client buffers and reassembles)
                    //A partial response will have an incomplete <CMD> in AC LOGs
                    APIClientbuffer.Append(e.IncomingData.ToString());
                    ProcessBuffer();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Repeatedly takes the first complete record out of the buffer and passes its inner text
        /// to ClientAction, stopping when no start or end tag remains. Example: buffer
        /// "&lt;CMD&gt;AB&lt;/CMD&gt;&lt;CMD&gt;C" gives StartPosition 0 and EndPosition 7.
        /// Substring(5, 2) yields "AB" and Remove(0, 13) leaves "&lt;CMD&gt;C". The loop then stops
        /// because no end tag follows, and "&lt;CMD&gt;C" waits for the next chunk.
        /// </summary>
        private static void ProcessBuffer()
        {
            try
            {
                //See if we can decipher a full command
                int StartPosition = APIClientbuffer.ToString().IndexOf("<CMD>");

                // A length over 5 means there is text past the five-character start tag in which
                // an end tag could appear.
                if (StartPosition > -1 && APIClientbuffer.Length > 5)
                {

                    // Searching from just after the start tag keeps an end tag that lies before it
                    // from being matched.
                    int EndPosition = APIClientbuffer.ToString().IndexOf("</CMD>", StartPosition + 5);

                    while (StartPosition > -1 && EndPosition > -1)
                    {
                        string CurrentRecord;

                        // The inner text skips the five-character start tag. The removal below
                        // then cuts through the six-character end tag, also discarding any text
                        // that came before the start tag.
                        CurrentRecord  = APIClientbuffer.ToString().Substring(StartPosition+5, EndPosition - StartPosition - 5);  //Parse out current record without the 5 char <CMD> or EndPosition

                        //Clear buffer for remaining records
                        APIClientbuffer.Remove(0, EndPosition + 6);  //Remove the CMD tags as well

                        //ParseResponse
                        ClientAction(CurrentRecord);

                        //Search for other records
                        StartPosition = APIClientbuffer .ToString().IndexOf("<CMD>");

                        // When no start tag remains, StartPosition is -1 and the loop ends.
                        if (StartPosition > -1  &&  APIClientbuffer.Length > 5)
                        {
                            EndPosition = APIClientbuffer.ToString().IndexOf("</CMD>");
                        }
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Routes one record to its handler on the UI thread. When called from another thread it
        /// re-enters itself through f1.Invoke, which blocks until the UI thread has run it. Tags
        /// are tested in the order shown, and only the first match is handled. Search and ATNO
        /// replies are ignored while no lookup is pending, but rig and program replies are always
        /// applied. Unrecognized records are dropped and exceptions swallowed.
        /// </summary>
        static public void ClientAction(string currentRecord)
        {
            try
            {
                if (N3FJPTCP.f1.InvokeRequired)
                {
                    formActionDelegate Delegate = new formActionDelegate(ClientAction);
                    N3FJPTCP.f1.Invoke(Delegate, new object[] { currentRecord });
                }
                else
                {
                    try
                    {
                        if (currentRecord.IndexOf("<READBMFRESPONSE>") > -1)
                            BMFRESPONSE(currentRecord);
                        else if (CurrentEntity.Length > 0 && currentRecord.IndexOf("<SEARCHRESPONSE>") > -1)
                            SEARCHRESPONSE(currentRecord);
                        else if (CurrentEntity.Length > 0 && currentRecord.IndexOf("<ATNORESPONSE>") > -1)
                            ATNORESPONSE(currentRecord);
                        else if (currentRecord.IndexOf("<PROGRAMRESPONSE>") > -1)
                            PROGRAMRESPONSE(currentRecord);
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the reported frequency and mode into RigInterface. The frequency text is kept as
        /// received, while the numeric copy comes from Double.TryParse with the current culture and
        /// becomes 0 when the text doesn't parse. USB and LSB fold into SSB unless ShowUSBorLSB is
        /// set; other modes pass through unchanged.
        /// </summary>
        static void BMFRESPONSE(string currentRecord)
        {
            try
            {
                RigInterface.strFrequency = StringFunctions.ParseFieldInXMLRecord(currentRecord, "FREQ");
                Double.TryParse(RigInterface.strFrequency, out RigInterface.numFrequency);

                RigInterface.strMode = StringFunctions.ParseFieldInXMLRecord(currentRecord, "MODE");
                if (!RigInterface.ShowUSBorLSB)
                {
                    if (RigInterface.strMode == "USB" || RigInterface.strMode == "LSB")
                        RigInterface.strMode = "SSB";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the pre-0.7 search reply. The query asked only for confirmed records, so an
        /// empty response body means the entity has no confirmed contact on this band and mode. The
        /// control then gets that message, recolored with DarkSeaGreen, and the message is spoken
        /// when voice navigation is on. A returned record leaves the control as it was.
        /// CurrentEntity is cleared either way, ending the lookup.
        /// </summary>
        static void SEARCHRESPONSE(string currentRecord)
        {
            try
            {
                if (currentRecord.IndexOf("<SEARCHRESPONSE></SEARCHRESPONSE>") > -1)
                {
                    //Any result returned for ACLOG 0.6 or earlier means entity is band mode confirmed
                    string programName = "API connected log";
                    // Falls back to a generic label when the host never sent its name, and strips
                    // a fixed prefix from the name for display.
                    if (APIHostProgramName.Length > 0)
                    {
                        programName = APIHostProgramName;
                        programName = programName.Replace("FENVIDEX's ", ""); //For display we don't need to know it's FENVIDEX's ACLog 
                    }

                    FormFunctions.SetTextToControl(N3FJPTCP.f1, ControlToUpdate, CurrentEntity + " is unconfirmed in your " + programName + " file on " + Variables.currentBand + " " + RigInterface.PH_CWorDig(Variables.currentMode) + "!");
                    FormFunctions.SetNewControlColor(N3FJPTCP.f1, ControlToUpdate, ControlToUpdate.ForeColor, Color.DarkSeaGreen);
                    if (Variables.VoiceNavigationEnabled > 0)
                    {
                        SpeakText SpeakText = new SpeakText();
                        SpeakText.SpeakASynchronously(ControlToUpdate.Text);
                    }

                }

                CurrentEntity = "";
            }
            catch
            {

            }
        }

        /// <summary>
        /// Handles the 0.7+ ATNO reply. The echoed COUNTRYWORKED must equal CurrentEntity exactly,
        /// so a reply belonging to an earlier lookup is not shown. CurrentEntity is cleared even
        /// when the entity doesn't match.
        /// </summary>
        static void ATNORESPONSE(string currentRecord)
        {
            try
            {
                //If not using ACKEY for ENTITY then the COUNTRYWORKED may need to be changed
                string Entity = StringFunctions.ParseFieldInXMLRecord(currentRecord, "COUNTRYWORKED");
                if (Entity == CurrentEntity)
                {
                    string Value = StringFunctions.ParseFieldInXMLRecord(currentRecord, "VALUE");

                    string programName = "API connected log";
                    if (APIHostProgramName.Length > 0)
                    {
                        programName = APIHostProgramName;
                        programName = programName.Replace("FENVIDEX's ", ""); //For display we don't need to know it's FENVIDEX's ACLog 
                    }

                    string result = "";
                    // Recognized codes are ATNO, OW or OWBMW, OC and OCBMW; any other code leaves
                    // result empty, and the control is left unchanged.
                    if (Value == "ATNO")
                        result = " is an All Time New One in your " + programName + " file!";
                    else if (Value == "OW" || Value == "OWBMW")
                        result = " isn't confirmed on any band or mode in your " + programName + " file!";
                    else if (Value == "OC")
                        result = " is confirmed, but hasn't been worked on " + Variables.currentBand + " " + RigInterface.PH_CWorDig(Variables.currentMode) + " in your " + programName + " file!";
                    else if (Value == "OCBMW")
                        result = " is confirmed, but is unconfirmed on " + Variables.currentBand + " " + RigInterface.PH_CWorDig(Variables.currentMode) + " in your " + programName + " file!";

                    if (result.Length > 0)
                    {
                        FormFunctions.SetTextToControl(N3FJPTCP.f1, ControlToUpdate, CurrentEntity + result);
                        FormFunctions.SetNewControlColor(N3FJPTCP.f1, ControlToUpdate, ControlToUpdate.ForeColor, Color.DarkSeaGreen);
                        if (Variables.VoiceNavigationEnabled > 0)
                        {
                            SpeakText SpeakText = new SpeakText();
                            SpeakText.SpeakASynchronously(ControlToUpdate.Text);
                        }
                    }
                }
                CurrentEntity = "";
            }
            catch
            {

            }
       } 

        /// <summary>
        /// Fills the three host fields from the program reply. The name is set last, so once
        /// GetVersion's wait loop sees a name, both version fields are already in place.
        /// </summary>
        static void PROGRAMRESPONSE(string currentRecord)
        {
            try
            {
                APIHostProgramVersion = EnsureOneDecimal(StringFunctions.ParseFieldInXMLRecord(currentRecord, "VER"));
                APIHostVersion = EnsureOneDecimal(StringFunctions.ParseFieldInXMLRecord(currentRecord, "APIVER"));
                APIHostProgramName = StringFunctions.ParseFieldInXMLRecord(currentRecord, "PGM");
            }
            catch
            {

            }
        }

        static double EnsureOneDecimal(string s)  //ACLog sends back incorrectly coded 1.20 version in some responses, so ensure the correct decimal is present
        {
            string tmpString = "";
            int DecimalCount = 0;
            double Result = 0.0;
            int TestInteger = 0;

            try
            {
                for (int x = 0; x < s.Length; x++)
                {
                    // Points are counted before the keep test. The first point makes the count 1
                    // and is kept, and later points push it to 2 or more and are skipped.
                    if (s.Substring(x, 1) == ".") DecimalCount++;

                    if (s.Substring(x, 1) == "." || Int32.TryParse(s.Substring(x, 1), out TestInteger))  //adding a decimal if "."
                    {
                        if (!(DecimalCount >= 2 && s.Substring(x, 1) == "."))  //make sure we don't add more than one decimal (like version numbers like 0.8.3.1)
                        {
                            tmpString = tmpString + s.Substring(x, 1);
                        }
                    }
                }
                
                // Commas never reach this point, because only digits and one point are kept.
                Double.TryParse(tmpString, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Result);

                return Result;
            }
            catch
            {

                return 0.0;
            }
       }

        /// <summary>
        /// Expands placeholders in a CW macro and sends it upper-cased for keying, reconnecting if
        /// needed. "$" becomes the call field, "*" the RST sent, and "#" the value from
        /// MainWorker.DetermineSerialNumberSent. Example: "TU $ *" with call field "abc" and an
        /// empty RST field sends "&lt;CMD&gt;&lt;CWSEND&gt;&lt;VALUE&gt;TU ABC
        /// 5NN&lt;/VALUE&gt;&lt;/CMD&gt;". The version check runs after the send, so on a pre-0.7
        /// host the command has already gone out when the warning appears.
        /// </summary>
        static public void CWSend(string s)
        {
            try
            {
                //We need to replace #, *, $ with stuff specifically for the var
                s = s.Replace("$", CW.CallField);

                string RSTSent = CW.RSTSentField;
                // An empty RST field is sent as 5NN too, not only 599.
                if (CW.RSTSentField.Length == 0 || CW.RSTSentField == "599")
                    RSTSent = "5NN"; //Send cut numbers for the standard report
                s = s.Replace("*",RSTSent);
                // Replacements run in sequence, so a placeholder character inside an earlier
                // substitution is also replaced: a "*" inside the call field would become the RST.
                s = s.Replace("#", MainWorker.DetermineSerialNumberSent(false));

                Send("<CMD><CWSEND><VALUE>" + s.ToUpper() + "</VALUE></CMD>", true);

                if (APIHostProgramName == "" || APIHostVersion == 0.0)
                {
                    GetVersion();
                }

                // The Connected test keeps the warning from showing when the send could not
                // connect, in which case the version stays 0.0.
                if (APIHostVersion < 0.7 && APIClient.Connected)
                {
                    MessageBox.Show("CW via API isn't supported in " + APIHostProgramName + " version " + APIHostProgramVersion + ".\r\n\r\nPlease upgrade to the latest version of " + APIHostProgramName + " to utilize this feature.", "API 0.7 or Later Required", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Asks the host to stop sending CW, reconnecting first if needed.
        /// </summary>
        static public void CWStop()
        {
            try
            {
                Send("<CMD><CWSTOP></CMD>", true);
            }
            catch
            {

            }
        }

        /// <summary>
        /// The step is inserted into VALUE exactly as passed, with "1" as the default.
        /// </summary>
        static public void CWFaster(string speed = "1")
        {
            try
            {
                Send("<CMD><CWFASTER><VALUE>" + speed + "</VALUE></CMD>", true);
            }
            catch
            {

            }

        }

        /// <summary>
        /// Mirrors CWFaster with the CWSLOWER command.
        /// </summary>
        static public void CWSlower(string speed = "1")
        {
            try
            {
                Send("<CMD><CWSLOWER><VALUE>" + speed + "</VALUE></CMD>", true);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sets an absolute speed, passed through as text, with "20" as the default.
        /// </summary>
        static public void CWSetSpeed(string speed = "20")
        {
            try
            {
                Send("<CMD><CWSETSPEED><VALUE>" + speed + "</VALUE></CMD>", true);
            }
            catch
            {

            }
        }
    }
}
