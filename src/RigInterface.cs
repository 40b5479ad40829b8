 /*
  * Talks to a radio through a serial port, a TCP API client, a helper class or an intermediate
  * file, and keeps the radio's current frequency in MHz and its mode in static fields that the
  * rest of the program reads. LoadRigInterfaceSettings fills those fields from a preference file.
  * OpenPort then configures the port and starts a timer whose ticks alternate between two steps:
  * sendCommand writes a rig-specific read request, and ReadBuffer hands the reply to a per-rig
  * parser and raises FrequencyData through OnFrequencyData. Most writes that change the radio
  * pause the timer, flush pending input, send a rig-specific string and then re-enable the timer;
  * these are frequency and mode changes, transmit and receive switching, and raw commands. Nearly
  * all state, including the port and the timer, is static and shared by every instance; only the
  * event and the last-polled values belong to an instance.
  */
 using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using System.Diagnostics;
using System.Media;

namespace ZalleDor
{
    /// <summary>
    /// Static members hold the port, timer and settings, so every RigInterface instance sees the
    /// same radio. An instance is needed only for the FrequencyData event, the timer callback,
    /// OpenPort, ClosePort and PollRig.
    /// </summary>
    public class RigInterface
    {
        /// <summary>
        /// Created anew each time OpenPort reaches its polling setup for any rig but "Client API",
        /// with half the polling rate as its interval. It stays null until then, which is why most
        /// callers test it before enabling or stopping it.
        /// </summary>
        private static System.Timers.Timer aTimer;

        /// <summary>
        /// Frequency and mode reported by the previous OnFrequencyData call. Both start empty, and
        /// the first call seeds them with the current values so DoubleCheckData has something to
        /// report.
        /// </summary>
        private string LastModePolled = "";
        private string LastFrequencyPolled = "";

        /// <summary>
        /// Configured from the fields below inside OpenPort, and opened only when RigName is not
        /// one of the four non-serial names. Every read, write, flush and BytesToRead check in this
        /// class goes through this single shared port.
        /// </summary>
        public static SerialPort comPort = new SerialPort();  //this is for RFI
        public static string comPortName = " ";    //this is for RFI
        public static int baudRate = 4800;
        /// <summary>
        /// Parity and stop bits are kept as text because OpenPort converts them with Enum.Parse;
        /// see there for the forms that are accepted.
        /// </summary>
        public static string parity = "None";
        public static string stopBits = "2";
        public static int dataBits = 8;
        /// <summary>
        /// Read right after the port is opened. "RTS" raises only RTS, "DTR" raises only DTR and
        /// "Both" raises both; any other text leaves both lines as they were.
        /// </summary>
        public static string powerOption = "RTS";
        /// <summary>
        /// Current dial frequency in MHz. Parsers divide the rig's raw value down to MHz, and
        /// strFrequency holds the same value formatted with N5, so 14.074 becomes "14.07400".
        /// </summary>
        public static double numFrequency = 0;
        public static string strFrequency = "";
        /// <summary>
        /// Mode text as the parsers leave it: "CW", "USB", "LSB", "FM", "RTTY", or a raw character
        /// when a map has no entry. OnFrequencyData may rewrite it to "PH", "SSB" or a band-plan
        /// value before raising the event.
        /// </summary>
        public static string strMode = "";
        /// <summary>
        /// Set true by OpenPort and false by ClosePort, and also loaded and saved with the
        /// settings. ChangeFrequency, SetRigToTransmit, SetRigToReceive, SwapRigs and
        /// TuneVFOFromKeypress check it before acting.
        /// </summary>
        public static bool PollingRig = false;
        public static string RigName = "None";
        /// <summary>
        /// Milliseconds for one full send-and-read cycle. OpenPort gives the timer half of it, so
        /// the default 2000 yields a 1000 ms tick: a read request goes out every 2000 ms and its
        /// reply is read 1000 ms after it was sent.
        /// </summary>
        public static int pollingRate = 2000;
        /// <summary>
        /// Latest text read from the port by ReadBuffer, and every parser reads from it.
        /// ClearBuffer empties it, so it has to be parsed right after ReadBuffer fills it.
        /// </summary>
        public static string buffer = "";
        /// <summary>
        /// Rig-specific request strings, either plain text or space-separated hex pairs. Besides
        /// being sent, their leading characters are reused to locate replies and to build change
        /// commands. For the TCP API rig, readFrequencyCommand instead holds "host:port".
        /// </summary>
        public static string readFrequencyCommand = "";
        public static string readModeCommand = "";
        public static bool ReturnMode = true;
        public static bool ReturnFrequency = true;
        public static bool ChangeRigWhenChangingBandFromSoftware = false;
        /// <summary>
        /// When true, OnFrequencyData ignores the mode reported by the rig and derives one from
        /// numFrequency with DetermineMode.
        /// </summary>
        public static bool ModeFromFrequency = false;
        /// <summary>
        /// Consulted only by the sendCommand branch shared by the single-request text rig and the
        /// "Other" entry. Every other hex rig is converted unconditionally.
        /// </summary>
        public static bool ConvertCommandToHex = false;
        public static bool ShowUSBorLSB = false;
        /// <summary>
        /// When true, OnFrequencyData reports the values from the previous poll instead of the
        /// current ones. Unlike the other options, it is neither loaded nor saved by the settings
        /// methods.
        /// </summary>
        public static bool DoubleCheckData = false;
        /// <summary>
        /// When true, LoopingDataPause returns at once, which removes its wait of up to 2000 ms
        /// after each change command.
        /// </summary>
        public static bool ImmediatelySendCommand = false;
        /// <summary>
        /// Lets ChangeMode skip sending a CW command when the requested mode, Variables.currentMode
        /// and strMode all already read "CW".
        /// </summary>
        public static bool DontSendCWCommandIfAlreadyOnMode = false;
        /// <summary>
        /// When true, ChangeFrequency sends only the frequency and leaves the rig's mode alone, for
        /// the helper rig and serial rigs alike.
        /// </summary>
        public static bool DontSendModeCommandForFrequencyChange = false;
        /// <summary>
        /// OffsetAmount is in hertz. ChangeFrequency divides it by 1,000,000 before adding it to
        /// the MHz target, and only when the target's derived mode group is not "PH", so 700 moves
        /// 14.025 to 14.0257.
        /// </summary>
        public static bool AddOffsetToFreqChange = false;
        public static double OffsetAmount = 0;

        /// <summary>
        /// Poll sequencing: 0 means the next timer tick sends a read request, and 1 means it reads
        /// the reply. sendCommand sets it to 1 and ReadBuffer sets it back to 0. OpenPort,
        /// ClosePort, the timer's catch and ChangeFrequency reset it to 0.
        /// </summary>
        static byte readWriteSwitch = 0;
        /// <summary>
        /// Used by rigs that need separate frequency and mode requests: 0 asks for and parses the
        /// frequency, 1 the mode. It toggles after each parsed reply, so the two requests alternate
        /// on successive cycles. Single-request rigs force it to 0.
        /// </summary>
        static byte FrequencyModeSwitch = 0;
        /// <summary>
        /// Set from the character that follows the mode code in a combined "IF" reply. Only the
        /// value 1 changes ChangeFrequency's output, giving an "FB" prefix instead of "FA".
        /// </summary>
        static byte Kenwood2Function = 10;  // we set it to 10 because this results in the outcome that no match is made, sort of a false or zero condition
        public static bool TemporarilyDisableRigInterface = false;
        /// <summary>
        /// Makes OnFrequencyData pass returnSubSegment to DetermineMode and report that result
        /// unchanged, instead of collapsing it to CW or PH.
        /// </summary>
        public static bool ModeByFrequencyReturnAllModes = false;
        /// <summary>
        /// Reverses the sign of the Up and Down steps in TuneVFOFromKeypress; Left and Right are
        /// not affected.
        /// </summary>
        public static bool InvertKeyboardUpDown = false;

        /// <summary>
        /// Extra mode names that PH_CWorDig returns in the list's own spelling when the input
        /// matches one case-insensitively. This check runs before the built-in PH/CW/DIG grouping.
        /// </summary>
        public static List<string> ContestSpecificModeList = new List<string>();

        public RigInterface()              //this sets up an instance of this class - it does nothing, the real action is in the Setup method below
        {
        }

        /// <summary>
        /// Handlers receive the formatted frequency text (for example "14.07400") and the mode text
        /// after OnFrequencyData's rewriting. When raised from a timer tick, the call arrives on a
        /// thread-pool thread, because System.Timers.Timer raises Elapsed there when no
        /// SynchronizingObject is set. Handlers that touch controls therefore have to marshal to
        /// the UI thread.
        /// </summary>
        public delegate void FrequencyUpdate(string frequency, string mode);
        public event FrequencyUpdate FrequencyData;

        /// <summary>
        /// Reads a file written by SaveRigInterfaceSettings back into the static fields; nothing
        /// changes if the file is missing or holds fewer than two entries. Each numeric or boolean
        /// value goes through TryParse straight into its field, so a missing or unparsable value
        /// leaves that field at 0 or false rather than at its previous value. String values are
        /// assigned exactly as GetUserPerferences returns them.
        /// </summary>
        public static void LoadRigInterfaceSettings(string path)
        {
            if (ApplicationPath.FileExists(path))
            {
                UserPreferencesGeneric u = new UserPreferencesGeneric();
                u.LoadSettingsFile(path);
                if (u.preferenceData.Length > 1)
                {
                    comPortName = u.GetUserPerferences("Comportname");
                    bool tempbool = int.TryParse(u.GetUserPerferences("baudRate"), out baudRate);
                    parity = u.GetUserPerferences("parity");
                    stopBits = u.GetUserPerferences("stopBits");
                    tempbool = int.TryParse(u.GetUserPerferences("dataBits"), out dataBits);
                    powerOption = u.GetUserPerferences("powerOption");
                    RigName = u.GetUserPerferences("RigName");
                    tempbool = int.TryParse(u.GetUserPerferences("pollingRate"), out pollingRate);
                    readFrequencyCommand = u.GetUserPerferences("readFrequencyCommand");
                    readModeCommand = u.GetUserPerferences("readModeCommand");
                    tempbool = bool.TryParse(u.GetUserPerferences("ReturnMode"), out ReturnMode);
                    tempbool = bool.TryParse(u.GetUserPerferences("ReturnFrequency"), out ReturnFrequency);
                    tempbool = bool.TryParse(u.GetUserPerferences("ModeFromFrequency"), out ModeFromFrequency);
                    tempbool = bool.TryParse(u.GetUserPerferences("ConvertCommandToHex"), out ConvertCommandToHex);
                    tempbool = bool.TryParse(u.GetUserPerferences("PollingRig"), out PollingRig);
                    tempbool = bool.TryParse(u.GetUserPerferences("ChangeRigOnSoftwareMenuChange"), out ChangeRigWhenChangingBandFromSoftware);
                    tempbool = bool.TryParse(u.GetUserPerferences("USBorLSB"), out ShowUSBorLSB);
                    tempbool = bool.TryParse(u.GetUserPerferences("ImmediatelySendCommand"), out ImmediatelySendCommand);
                    tempbool = bool.TryParse(u.GetUserPerferences("DontSendCWCommand"), out DontSendCWCommandIfAlreadyOnMode);
                    tempbool = bool.TryParse(u.GetUserPerferences("DontChangeMode"), out DontSendModeCommandForFrequencyChange);
                    tempbool = bool.TryParse(u.GetUserPerferences("UseOffset"), out AddOffsetToFreqChange);
                    tempbool = double.TryParse(u.GetUserPerferences("OffsetAmt"), out OffsetAmount);
                    tempbool = bool.TryParse(u.GetUserPerferences("ModeByFreqReturnAllModes"), out ModeByFrequencyReturnAllModes);
                    tempbool = bool.TryParse(u.GetUserPerferences("InvertKeyboardUpDown"), out InvertKeyboardUpDown);
                }
            }
        }

        /// <summary>
        /// Writes every persisted field as text under the same keys the loader reads. Booleans
        /// become "True" or "False", which bool.TryParse accepts, and numbers use their default
        /// ToString form. DoubleCheckData and TemporarilyDisableRigInterface are not written.
        /// </summary>
        public static void SaveRigInterfaceSettings(string path)
        {
            UserPreferencesGeneric u = new UserPreferencesGeneric();
            u.UpdateUserPreferences("Comportname", comPortName);
            u.UpdateUserPreferences("baudRate", baudRate.ToString());
            u.UpdateUserPreferences("parity", parity);
            u.UpdateUserPreferences("stopBits", stopBits);
            u.UpdateUserPreferences("dataBits", dataBits.ToString());
            u.UpdateUserPreferences("powerOption", powerOption);
            u.UpdateUserPreferences("RigName", RigName);
            u.UpdateUserPreferences("pollingRate", pollingRate.ToString());
            u.UpdateUserPreferences("readFrequencyCommand", readFrequencyCommand);
            u.UpdateUserPreferences("readModeCommand", readModeCommand);
            u.UpdateUserPreferences("ReturnMode", ReturnMode.ToString());
            u.UpdateUserPreferences("ReturnFrequency", ReturnFrequency.ToString());
            u.UpdateUserPreferences("ModeFromFrequency", ModeFromFrequency.ToString());
            u.UpdateUserPreferences("ConvertCommandToHex", ConvertCommandToHex.ToString());
            u.UpdateUserPreferences("PollingRig", PollingRig.ToString());
            u.UpdateUserPreferences("ChangeRigOnSoftwareMenuChange", ChangeRigWhenChangingBandFromSoftware.ToString());
            u.UpdateUserPreferences("USBorLSB", ShowUSBorLSB.ToString());
            u.UpdateUserPreferences("ImmediatelySendCommand", ImmediatelySendCommand.ToString());
            u.UpdateUserPreferences("DontSendCWCommand", DontSendCWCommandIfAlreadyOnMode.ToString());
            u.UpdateUserPreferences("DontChangeMode", DontSendModeCommandForFrequencyChange.ToString());
            u.UpdateUserPreferences("UseOffset", AddOffsetToFreqChange.ToString());
            u.UpdateUserPreferences("OffsetAmt", OffsetAmount.ToString());
            u.UpdateUserPreferences("ModeByFreqReturnAllModes", ModeByFrequencyReturnAllModes.ToString());
            u.UpdateUserPreferences("InvertKeyboardUpDown", InvertKeyboardUpDown.ToString());
            u.SaveSettingsFile(path);
        }


        /// <summary>
        /// Appends one RigListSettings entry per supported rig name, each carrying the default
        /// serial settings and read commands used when that name is chosen. The list is not cleared
        /// first, so calling this twice lists every name twice. The RigName strings must match the
        /// case labels in sendCommand, ReadBuffer, ChangeFrequency, ChangeMode and the transmit and
        /// receive methods exactly, because all rig-specific behaviour is chosen by string
        /// comparison.
        /// </summary>
        public static void LoadRigSettings()
        {
            // Placeholder entry with empty read commands. sendCommand skips serial polling
            // whenever readFrequencyCommand is shorter than two characters, and ChangeFrequency
            // returns early for this name.
            RigListSettings rl = new RigListSettings();
            rl.RigName = "None";
            rl.baudRate = 4800;
            rl.dataBits = 8;
            rl.parity = "None";
            rl.readFrequencyCommand = "";
            rl.readModeCommand = "";
            rl.stopBits = "2";
            rl.ConvertToHex = false;
            RigList.Riglist.Add(rl);

            RigListSettings rl2 = new RigListSettings();
            // For this name, OpenPort opens no port and starts no timer; it only sets PollingRig.
            // ChangeFrequency sends its change notification over the TCP layer and then returns.
            rl2.RigName = "Client API";
            rl2.baudRate = 4800;
            rl2.dataBits = 8;
            rl2.parity = "None";
            rl2.readFrequencyCommand = "";
            rl2.readModeCommand = "";
            rl2.stopBits = "2";
            rl2.ConvertToHex = false;
            RigList.Riglist.Add(rl2);

            RigListSettings rl3 = new RigListSettings();
            rl3.RigName = "Elecraft";
            rl3.baudRate = 4800;
            rl3.dataBits = 8;
            rl3.parity = "None";
            // Text rigs use semicolon-terminated requests. ChangeFrequency reuses the first two
            // characters of readFrequencyCommand, here "FA", as the prefix of the set-frequency
            // command.
            rl3.readFrequencyCommand = "FA;";
            rl3.readModeCommand = "MD;";
            rl3.stopBits = "2";
            rl3.ConvertToHex = false;
            RigList.Riglist.Add(rl3);

            RigListSettings rl4 = new RigListSettings();
            // No serial commands are used here: OpenPort calls Flex.Initialize, and each send tick
            // copies values from Flex instead of writing to the port.
            rl4.RigName = "Flex API";
            rl4.baudRate = 4800;
            rl4.dataBits = 8;
            rl4.parity = "None";
            rl4.readFrequencyCommand = "";
            rl4.readModeCommand = "";
            rl4.stopBits = "2";
            rl4.ConvertToHex = false;
            RigList.Riglist.Add(rl4);

            RigListSettings rl5 = new RigListSettings();
            rl5.RigName = "FlexRadio";
            rl5.baudRate = 4800;
            rl5.dataBits = 8;
            rl5.parity = "None";
            rl5.readFrequencyCommand = "FA;";
            rl5.readModeCommand = "MD;";
            rl5.stopBits = "2";
            rl5.ConvertToHex = false;
            RigList.Riglist.Add(rl5);

            RigListSettings rl6 = new RigListSettings();
            rl6.RigName = "Icom";
            rl6.baudRate = 1200;
            rl6.dataBits = 8;
            rl6.parity = "None";
            // Hex entries are space-separated two-character pairs with ConvertToHex true. The
            // three-character stride matters: IcomProcessBuffer takes Substring(0,2), (3,2) and
            // (6,2), and the change and transmit methods take Substring(6,2), so the third pair
            // must start at index 6.
            rl6.readFrequencyCommand = "FE FE 64 E0 03 FD";
            rl6.readModeCommand = "FE FE 64 E0 04 FD";
            rl6.stopBits = "1";
            rl6.ConvertToHex = true;
            RigList.Riglist.Add(rl6);

            RigListSettings rl7 = new RigListSettings();
            rl7.RigName = "Icom2";
            rl7.baudRate = 38400;
            rl7.dataBits = 8;
            rl7.parity = "None";
            rl7.readFrequencyCommand = "FE FE 00 E0 03 FD";
            rl7.readModeCommand = "FE FE 00 E0 04 FD";
            rl7.stopBits = "1";
            rl7.ConvertToHex = true;
            RigList.Riglist.Add(rl7);

            RigListSettings rl8 = new RigListSettings();
            rl8.RigName = "Icom 735";
            rl8.baudRate = 1200;
            rl8.dataBits = 8;
            rl8.parity = "None";
            rl8.readFrequencyCommand = "FE FE 64 E0 03 FD";
            rl8.readModeCommand = "FE FE 64 E0 04 FD";
            rl8.stopBits = "1";
            rl8.ConvertToHex = true;
            RigList.Riglist.Add(rl8);

            RigListSettings rl9 = new RigListSettings();
            rl9.RigName = "Kenwood";
            rl9.baudRate = 4800;
            rl9.dataBits = 8;
            rl9.parity = "None";
            rl9.readFrequencyCommand = "FA;";
            rl9.readModeCommand = "MD;";
            rl9.stopBits = "2";
            rl9.ConvertToHex = false;
            RigList.Riglist.Add(rl9);

            RigListSettings rl10 = new RigListSettings();
            rl10.RigName = "Kenwood2";
            rl10.baudRate = 4800;
            rl10.dataBits = 8;
            rl10.parity = "None";
            // A single request whose reply carries frequency, mode and one more flag.
            // readModeCommand is therefore empty, and Kenwood2 parses everything from that one
            // reply.
            rl10.readFrequencyCommand = "IF;";
            rl10.readModeCommand = "";
            rl10.stopBits = "2";
            rl10.ConvertToHex = false;
            RigList.Riglist.Add(rl10);

            RigListSettings rl11 = new RigListSettings();
            rl11.RigName = "FENVIDEX API";
            rl11.baudRate = 4800;
            rl11.dataBits = 8;
            rl11.parity = "None";
            // The TCP API entry starts with empty commands. The user later enters "host:port" into
            // readFrequencyCommand, which OpenPort splits to connect the client.
            rl11.readFrequencyCommand = "";
            rl11.readModeCommand = "";
            rl11.stopBits = "2";
            rl11.ConvertToHex = false;
            RigList.Riglist.Add(rl11);

            RigListSettings rl12 = new RigListSettings();
            rl12.RigName = "Ten Tec Argonaut VI";
            rl12.baudRate = 56000;
            rl12.dataBits = 8;
            rl12.parity = "None";
            rl12.parity = "None";
            rl12.readFrequencyCommand = "?AF";
            rl12.readModeCommand = "?RMM";
            rl12.stopBits = "1";
            rl12.ConvertToHex = false;
            RigList.Riglist.Add(rl12);

            RigListSettings rl13 = new RigListSettings();
            rl13.RigName = "Ten Tec Eagle";
            rl13.baudRate = 56000;
            rl13.dataBits = 8;
            rl13.parity = "None";
            rl13.readFrequencyCommand = "?AF";
            rl13.readModeCommand = "?RMM";
            rl13.stopBits = "1";
            rl13.ConvertToHex = false;
            RigList.Riglist.Add(rl13);

            RigListSettings rl14 = new RigListSettings();
            rl14.RigName = "Ten Tec Fnt Pnl";
            rl14.baudRate = 56000;
            rl14.dataBits = 8;
            rl14.parity = "None";
            // Binary requests written as hex pairs. ReadBuffer parses the replies with
            // TenTecFrontPanelFrequency and TenTecFrontPanelMode on alternating cycles.
            rl14.readFrequencyCommand = "3F 41 0D";
            rl14.readModeCommand = "3F 4D 0D";
            rl14.stopBits = "1";
            rl14.ConvertToHex = true;
            RigList.Riglist.Add(rl14);

            RigListSettings rl15 = new RigListSettings();
            rl15.RigName = "Ten Tec Omni VI";
            rl15.baudRate = 1200;
            rl15.dataBits = 8;
            rl15.parity = "None";
            rl15.readFrequencyCommand = "FE FE 04 E0 03 FD";
            rl15.readModeCommand = "FE FE 04 E0 04 FD";
            rl15.stopBits = "1";
            rl15.ConvertToHex = true;
            RigList.Riglist.Add(rl15);

            RigListSettings rl16 = new RigListSettings();
            rl16.RigName = "Ten Tec Omni VII";
            rl16.baudRate = 56000;
            rl16.dataBits = 8;
            rl16.parity = "None";
            rl16.readFrequencyCommand = "?A";
            rl16.readModeCommand = "?M";
            rl16.stopBits = "1";
            rl16.ConvertToHex = true;
            RigList.Riglist.Add(rl16);

            RigListSettings rl17 = new RigListSettings();
            rl17.RigName = "Ten Tec Orion";
            rl17.baudRate = 56000;
            rl17.dataBits = 8;
            rl17.parity = "None";
            rl17.readFrequencyCommand = "?AF";
            rl17.readModeCommand = "?RMM";
            rl17.stopBits = "1";
            rl17.ConvertToHex = false;
            RigList.Riglist.Add(rl17);

            RigListSettings rl18 = new RigListSettings();
            rl18.RigName = "Ten Tec Pegasus";
            rl18.baudRate = 1200;
            rl18.dataBits = 8;
            rl18.parity = "None";
            // Empty commands: this name is read and written through text files rather than the
            // port, and ClearBuffer skips the port for it.
            rl18.readFrequencyCommand = "";
            rl18.readModeCommand = "";
            rl18.stopBits = "1";
            rl18.ConvertToHex = false;
            RigList.Riglist.Add(rl18);

            RigListSettings rl19 = new RigListSettings();
            rl19.RigName = "Yaesu - Older";
            rl19.baudRate = 4800;
            rl19.dataBits = 8;
            rl19.parity = "None";
            // Five-byte binary request whose reply carries both frequency and mode, so
            // readModeCommand stays empty and ReadBuffer forces FrequencyModeSwitch to 0.
            rl19.readFrequencyCommand = "00 00 00 00 03";
            rl19.readModeCommand = "";
            rl19.stopBits = "2";
            rl19.ConvertToHex = true;
            RigList.Riglist.Add(rl19);

            RigListSettings rl19A = new RigListSettings();
            rl19A.RigName = "Yaesu 100D";
            rl19A.baudRate = 4800;
            rl19A.dataBits = 8;
            rl19A.parity = "None";
            rl19A.readFrequencyCommand = "00 00 00 02 10";
            rl19A.readModeCommand = "";
            rl19A.stopBits = "2";
            rl19A.ConvertToHex = true;
            RigList.Riglist.Add(rl19A);

            RigListSettings rl20 = new RigListSettings();
            rl20.RigName = "Yaesu 757 GX II";
            rl20.baudRate = 4800;
            rl20.dataBits = 8;
            rl20.parity = "None";
            rl20.readFrequencyCommand = "00 00 00 00 10";
            rl20.readModeCommand = "";
            rl20.stopBits = "2";
            rl20.ConvertToHex = true;
            RigList.Riglist.Add(rl20);

            RigListSettings rl21 = new RigListSettings();
            rl21.RigName = "Yaesu 890";
            rl21.baudRate = 4800;
            rl21.dataBits = 8;
            rl21.parity = "None";
            rl21.readFrequencyCommand = "00 00 00 02 10";
            rl21.readModeCommand = "";
            rl21.stopBits = "2";
            rl21.ConvertToHex = true;
            RigList.Riglist.Add(rl21);

            RigListSettings rl22 = new RigListSettings();
            rl22.RigName = "Yaesu 891";
            rl22.baudRate = 4800;
            rl22.dataBits = 8;
            rl22.parity = "None";
            rl22.readFrequencyCommand = "FA;";
            // The first three characters, "MD0", are what YaesuNewer and Yaesu991 search for in
            // replies and what ChangeMode puts before the mode digit. This command must therefore
            // be at least three characters long.
            rl22.readModeCommand = "MD0;";
            rl22.stopBits = "2";
            rl22.ConvertToHex = false;
            RigList.Riglist.Add(rl22);

            RigListSettings rl23 = new RigListSettings();
            rl23.RigName = "Yaesu 900";
            rl23.baudRate = 4800;
            rl23.dataBits = 8;
            rl23.parity = "None";
            rl23.readFrequencyCommand = "00 00 00 02 10";
            rl23.readModeCommand = "";
            rl23.stopBits = "2";
            rl23.ConvertToHex = true;
            RigList.Riglist.Add(rl23);

            RigListSettings rl24 = new RigListSettings();
            rl24.RigName = "Yaesu 920";
            rl24.baudRate = 4800;
            rl24.dataBits = 8;
            rl24.parity = "None";
            rl24.readFrequencyCommand = "00 00 00 02 10";
            rl24.readModeCommand = "";
            rl24.stopBits = "2";
            rl24.ConvertToHex = true;
            RigList.Riglist.Add(rl24);

            RigListSettings rl24a = new RigListSettings();
            rl24a.RigName = "Yaesu 920A";
            rl24a.baudRate = 4800;
            rl24a.dataBits = 8;
            rl24a.parity = "None";
            rl24a.readFrequencyCommand = "00 00 00 02 10";
            rl24a.readModeCommand = "";
            rl24a.stopBits = "2";
            rl24a.ConvertToHex = true;
            RigList.Riglist.Add(rl24a);

            RigListSettings rl25 = new RigListSettings();
            rl25.RigName = "Yaesu 990";
            rl25.baudRate = 4800;
            rl25.dataBits = 8;
            rl25.parity = "None";
            rl25.readFrequencyCommand = "00 00 00 02 10";
            rl25.readModeCommand = "";
            rl25.stopBits = "2";
            rl25.ConvertToHex = true;
            RigList.Riglist.Add(rl25);

            RigListSettings rl26 = new RigListSettings();
            rl26.RigName = "Yaesu 991";
            rl26.baudRate = 4800;
            rl26.dataBits = 8;
            rl26.parity = "None";
            rl26.readFrequencyCommand = "FA;";
            rl26.readModeCommand = "MD0;";
            rl26.stopBits = "2";
            rl26.ConvertToHex = false;
            RigList.Riglist.Add(rl26);

            RigListSettings rl27 = new RigListSettings();
            rl27.RigName = "Yaesu 1000";
            rl27.baudRate = 4800;
            rl27.dataBits = 8;
            rl27.parity = "None";
            rl27.readFrequencyCommand = "00 00 00 02 10";
            rl27.readModeCommand = "";
            rl27.stopBits = "2";
            rl27.ConvertToHex = true;
            RigList.Riglist.Add(rl27);

            RigListSettings rl27A = new RigListSettings();
            rl27A.RigName = "Yaesu 1000 D";
            rl27A.baudRate = 4800;
            rl27A.dataBits = 8;
            rl27A.parity = "None";
            rl27A.readFrequencyCommand = "00 00 00 02 10";
            rl27A.readModeCommand = "";
            rl27A.stopBits = "2";
            rl27A.ConvertToHex = true;
            RigList.Riglist.Add(rl27A);

            RigListSettings rl28 = new RigListSettings();
            rl28.RigName = "Yaesu - Newer";
            rl28.baudRate = 4800;
            rl28.dataBits = 8;
            rl28.parity = "None";
            rl28.readFrequencyCommand = "FA;";
            rl28.readModeCommand = "MD0;";
            rl28.stopBits = "2";
            rl28.ConvertToHex = false;
            RigList.Riglist.Add(rl28);

            RigListSettings rl29 = new RigListSettings();
            rl29.RigName = "Yaesu - Newer 2";
            rl29.baudRate = 4800;
            rl29.dataBits = 8;
            rl29.parity = "None";
            rl29.readFrequencyCommand = "FA;";
            rl29.readModeCommand = "MD0;";
            rl29.stopBits = "2";
            rl29.ConvertToHex = false;
            RigList.Riglist.Add(rl29);

            RigListSettings rl30 = new RigListSettings();
            rl30.RigName = "Other";
            rl30.baudRate = 4800;
            rl30.dataBits = 8;
            rl30.parity = "None";
            rl30.readFrequencyCommand = "";
            rl30.readModeCommand = "";
            rl30.stopBits = "2";
            // The "Other" entry is polled through the same sendCommand branch as the
            // single-request text rig. That branch sends readFrequencyCommand as hex bytes when
            // ConvertCommandToHex is set. ReadBuffer has no parser case for this name, so only the
            // event is raised after a reply.
            rl30.ConvertToHex = true;
            RigList.Riglist.Add(rl30);

        }


        /// <summary>
        /// Post-processes the shared frequency and mode and raises FrequencyData; it does nothing
        /// when no handler is attached. It is called after each non-empty serial read, each file or
        /// API read tick and each helper poll, so it runs on whichever thread did the polling.
        /// </summary>
        public void OnFrequencyData()
        {
            if (FrequencyData != null)      //if there are no listeners registered, don't run the event
            {
                // A mode derived from the frequency replaces whatever the rig reported. With no
                // privilege-list match, numFrequency 14.025 gives "CW" from DetermineMode and
                // stays "CW". 14.250 gives "USB" and 7.200 gives "LSB", and this branch turns both
                // into "PH".
                if (ModeFromFrequency)
                {
                    if (!ModeByFrequencyReturnAllModes)
                    {
                        strMode = DetermineMode(numFrequency, strMode);

                        if (strMode != "CW")
                            strMode = "PH";
                    }
                    else
                    {
                        strMode = DetermineMode(numFrequency, strMode, true);
                    }
                }

                // Collapses sideband names unless the user wants them shown. With
                // ModeFromFrequency on and all-modes off this never applies, since the branch
                // above already produced "CW" or "PH".
                if (!ShowUSBorLSB)
                {
                    if (strMode == "USB" || strMode == "LSB")
                        strMode = "SSB";
                }

                // Whenever a stored value is empty (on the first event, or when the previous
                // reading was empty), it is seeded from the current one. The next DoubleCheckData
                // report then repeats the current reading instead of an empty string.
                if (LastFrequencyPolled.Length == 0)
                    LastFrequencyPolled = strFrequency;

                if (LastModePolled.Length == 0)
                    LastModePolled = strMode;

                // These two comparisons always leave the previous-value variables equal to
                // LastFrequencyPolled and LastModePolled. With DoubleCheckData on, a poll reading
                // 14.074 followed by polls reading 14.080 reports "14.07400" twice, and "14.08000"
                // only on the third event.
                string strPreviousFrequency = strFrequency;
                if (strPreviousFrequency != LastFrequencyPolled)
                    strPreviousFrequency = LastFrequencyPolled;

                string strPreviousMode = strMode;
                if (strPreviousMode != LastModePolled)
                    strPreviousMode = LastModePolled;

                
                if (DoubleCheckData)
                    FrequencyData(strPreviousFrequency, strPreviousMode);
                else
                    FrequencyData(strFrequency, strMode);
            

                // Stored after the event so the next call can report these values when
                // DoubleCheckData is set.
                LastFrequencyPolled = strFrequency;
                LastModePolled = strMode;

                // The TCP layer's CheckForBandModeFrequencyUpdates runs after every raised event,
                // so anything it sends follows the local handlers.
                N3FJPTCP.CheckForBandModeFrequencyUpdates();
            } 
        }

        /// <summary>
        /// Prepares the selected rig for polling and returns true on success. Serial rigs get the
        /// port configured from the static settings and opened; the helper rig is initialized; the
        /// TCP API rig connects a client to the host:port held in readFrequencyCommand. Every rig
        /// but "Client API" then gets a fresh timer and an immediate first poll. Any exception runs
        /// ClosePort, shows a message and returns false.
        /// </summary>
        public bool OpenPort()
        {
            try
            {
                // These four names never touch the serial port. Every other RigName, including
                // "None" and "Other", opens comPort with the settings below.
                if (RigName != "Ten Tec Pegasus" && RigName != "FENVIDEX API" && RigName != "Client API" && RigName != "Flex API")       //then we are using the comPort for RFI
                {
                    comPort.PortName = comPortName;
                    comPort.BaudRate = baudRate;
                    // Enum.Parse accepts either a member name or its numeric value: "None" selects
                    // Parity.None, and "2" selects StopBits value 2, StopBits.Two. Any other text
                    // throws, and the catch below reports it.
                    comPort.Parity = (Parity)Enum.Parse(typeof(Parity), parity);
                    comPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), stopBits);
                    comPort.DataBits = dataBits;
                    comPort.Encoding = System.Text.Encoding.GetEncoding(28591);   //this is equivalent to iso-8859-1, a single byte encoding scheme that allows all values of a byte to be converted to a character
                    // Both timeouts are 3000 ms and bound blocking writes. ReadExisting in
                    // ReadBuffer returns whatever is already buffered without waiting.
                    comPort.ReadTimeout = 3000;
                    comPort.WriteTimeout = 3000;

                    comPort.Open();

                    // Control lines are raised after Open; ClosePort lowers both again before
                    // closing the port.
                    if (powerOption == "RTS" || powerOption == "Both")
                        comPort.RtsEnable = true;

                    if (powerOption == "DTR" || powerOption == "Both")
                        comPort.DtrEnable = true;
                }

                if (RigName == "Flex API")
                {
                    Flex.Initialize();
                }

                if (RigName == "FENVIDEX API")
                {
                    // readFrequencyCommand holds "host:port" for this rig and is split at the
                    // first colon, so "LOGPC:1100" gives Host "LOGPC" and Port 1100.
                    int strPos = readFrequencyCommand.IndexOf(":");
                    if (strPos > -1)
                    {
                        N3FJPAPIClient.Host = readFrequencyCommand.Substring(0, strPos);
                        bool success = int.TryParse(readFrequencyCommand.Substring(strPos + 1), out N3FJPAPIClient.Port);
                        // This check runs before the parse result is tested. It refuses a port
                        // equal to the one this program listens on as a server while that server
                        // is enabled.
                        if (N3FJPAPIClient.Port == Variables.N3FJPTCPPort && Variables.N3FJPTCPEnabled)
                        {
                            MessageBox.Show("You are already using port " + N3FJPAPIClient.Port.ToString() + " as a server to listen for incoming connections, so the same port can't also be used as a client." +
                                 "\r\n\r\nTo use this port for rig interface, click Settings > Application Program Interface (API) and disable the server on the form that appears.", "Rig Interace Connection Error - Port Already in Use", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        // A non-numeric port fails TryParse, which also sets Port to 0, and
                        // OpenPort returns false with a message. Text with no colon takes the else
                        // branch below.
                        if (!success)
                        {
                            MessageBox.Show("Please enter the host PC name, a colon and then a port number.", "Invalid Port", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please enter the host PC name, a colon and then a port number.", "Invalid Host / Port", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                    // A failed connection only beeps and returns false; unlike the other failures
                    // here, it shows no message.
                    if(!N3FJPAPIClient.ConnectClient(N3FJPAPIClient.Host, N3FJPAPIClient.Port))
                    {
                        SystemSounds.Beep.Play();
                        return false;
                    }
                }

                // Sequencing restarts so the first tick sends a frequency request.
                readWriteSwitch = 0;
                FrequencyModeSwitch = 0;

                if (RigName != "Client API")
                {
                    // pollingRate is an int, so 2001 gives 1000 ms. A pollingRate of 0 or 1 gives
                    // 0, which the Timer constructor rejects with an exception that the catch
                    // below reports.
                    aTimer = new System.Timers.Timer((int)(pollingRate / 2));   //sets up the timer for polling, adjusted in 1/2 since we need to send the commands both directions
                    GC.KeepAlive(aTimer);                                       //this keeps the timer object from being garbage collected
                    aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);    //adds a handler to the Elapsed event so we can catch it and poll on our own thread
                    PollingRig = true;                                          //turns on polling, not just the timer on and off, but also all the code so that we poll when the port is open and leave it closed when a client tries to open the port
                    if (RigName == "Yaesu - Older" && comPort.IsOpen)                                      //this is only done once, when polling stops and starts (which we never do unless we change radios, in which case we need to get the data out of memory because we may have to wait a while for polling to return
                    {
                        comPort.Write(StringFunctions.HexValuesSplitAndCreateCharacters("00 00 00 00 00"));
                    }
                    PollRig();                                                  //we do this because there is a 1 second delay on firing the timer once its turned on
                    aTimer.Enabled = true;
                }
                else
                {
                    PollingRig = true;                                          //turns on polling, not just the timer on and off, but also all the code so that we poll when the port is open and leave it closed when a client tries to open the port
                }

                return true;
            }
            catch (Exception ex)
            {
                // ClosePort also clears the frequency, the mode and the sequencing, so a failed
                // open leaves no stale reading behind.
                ClosePort();
                MessageBox.Show(ex.Message + "\r\n\r\nMake sure that you have selected a valid port and you are not attempting to share the port with any other function such as sending CW.", "Error Opening Com Port for Rig Interface", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// Timer callback, run on a thread-pool thread every half polling period. Any exception
        /// from sending, reading or parsing is swallowed here and resets both switches, so the next
        /// tick starts over with a frequency request.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            try
            {
                if (RigName != "Client API")
                    PollRig();
            }
            catch
            {
                readWriteSwitch = 0;
                FrequencyModeSwitch = 0;
            }
        }

        /// <summary>
        /// Stops polling for the selected channel and clears the shared reading. The TCP API rig
        /// closes its client when one exists; other non-helper rigs lower DTR and RTS and close the
        /// serial port; the helper rig only stops the timer. Errors are shown in a message box
        /// rather than thrown.
        /// </summary>
        public void ClosePort()
        {
            try
            {
               

                if(RigName == "FENVIDEX API" && N3FJPAPIClient.APIClient != null)
                {
                    PollingRig = false;
                    N3FJPAPIClient.CloseClient();
                    if (aTimer != null)
                        aTimer.Enabled = false;
                }
                else
                {
                    // Besides serial rigs, this branch is also reached by the TCP API rig when its
                    // client is null, and by "Client API" and the file-based rig, whose port was
                    // never opened.
                    if (RigName != "Flex API")
                    {
                        comPort.DtrEnable = false;
                        comPort.RtsEnable = false;
                        PollingRig = false;
                        if (comPort.IsOpen)
                        {
                            aTimer.Enabled = false;
                        }
                        comPort.Close();
                    }
                }

                if (RigName == "Flex API")
                {
                    PollingRig = false;
                    if (aTimer != null)
                        aTimer.Enabled = false;
                }

                // Reset for every rig, so reopening starts with a frequency request and no stale
                // reading.
                numFrequency = 0;
                strFrequency = "";
                strMode = "";
                readWriteSwitch = 0;
                FrequencyModeSwitch = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Unable to Close Port", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Alternates between the two halves of a poll. With the default 1000 ms tick, a request
        /// goes out at one tick and its reply is read at the next, giving the rig a full tick to
        /// answer before ReadExisting runs.
        /// </summary>
        public void PollRig()
        {

            if (readWriteSwitch == 0)              //polls then reads every other time
                sendCommand();
            else
                ReadBuffer();

        }

      
        
        /// <summary>
        /// Sends the read request for the selected rig and, for most rigs, sets readWriteSwitch to
        /// 1 so the next tick reads. The helper branch never sets it, so that rig is polled and
        /// reported on every tick. The serial branch leaves it at 0 when the port is closed or the
        /// command is too short, so later ticks simply retry the send.
        /// </summary>
        public void sendCommand()
        {
                 if (RigName == "Ten Tec Pegasus")       //new function added to deal with the Pegasus being weird, overrides the regular commands for reading frequency and mode
                {
                    // Nothing is written; the next tick reads the rig's output file in ReadBuffer.
                    readWriteSwitch = 1;
                }
                else if (RigName == "FENVIDEX API")
                {
                    readWriteSwitch = 1;

                    // The reply is not parsed in this class. The following ReadBuffer tick raises
                    // the event with whatever the shared fields hold and sets the switch back to
                    // 0.
                    if (N3FJPAPIClient.APIClient.Connected)
                        N3FJPAPIClient.Send("<CMD><READBMF></CMD>", false);
                    else
                    {
                        // Polling is shut down through ClosePort before the beep and the message.
                        ClosePort();
                        SystemSounds.Beep.Play();

                        MessageBox.Show("Lost connection to an FENVIDEX Program with the server API enabled on " + N3FJPAPIClient.Host + ":" + N3FJPAPIClient.Port + " for rig interface.\r\n\r\nPlease start the program that is actually interfaced directly with your rig (usually Amateur Contact Log).  From that program's menu options click Settings > Application Program Interface (API) and enable the server.  Then try connecting again from this program.", "Rig Interface API Server Connection Lost", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (RigName == "Flex API")
                {
                    // Flex.Poll fills Flex's own fields, which are copied into the shared ones and
                    // reported at once, without waiting for a read tick.
                    Flex.Poll();
                    numFrequency = Flex.numFrequency;
                    strFrequency = Flex.strFrequency;
                    strMode = Flex.strMode;
                OnFrequencyData();
                }
                else if (comPort.IsOpen && readFrequencyCommand.Length > 1)
                {

                        switch (RigName)
                        {
                            // Rigs that answer one value per request alternate.
                            // FrequencyModeSwitch chooses which text request goes out, and
                            // ReadBuffer toggles it after parsing, so requests go frequency, mode,
                            // frequency on successive cycles.
                            case "Kenwood":
                            case "FlexRadio":
                            case "Elecraft":
                                if (FrequencyModeSwitch == 0)
                                    comPort.Write(readFrequencyCommand);
                                else
                                    comPort.Write(readModeCommand);
                                break;

                            // Single-request rigs always send the frequency request. For "Other",
                            // the hex conversion depends on ConvertCommandToHex.
                            case "Kenwood2":
                            case "Other":
                                FrequencyModeSwitch = 0;
                                if (ConvertCommandToHex)
                                    comPort.Write(StringFunctions.HexValuesSplitAndCreateCharacters(readFrequencyCommand));
                                else
                                    comPort.Write(readFrequencyCommand);
                                break;

                            // Stored hex text is turned into characters by
                            // HexValuesSplitAndCreateCharacters. The port's code page 28591
                            // encoding then writes each character as a single byte.
                            case "Icom":
                            case "Icom2":
                            case "Icom 735":
                            case "Ten Tec Omni VI":
                            case "Ten Tec Fnt Pnl":
                                if (FrequencyModeSwitch == 0)
                                {
                                    string outval = StringFunctions.HexValuesSplitAndCreateCharacters(readFrequencyCommand);
                                    comPort.Write(outval);
                                }
                                else
                                    comPort.Write(StringFunctions.HexValuesSplitAndCreateCharacters(readModeCommand));
                                break;
                            // This group sends only the frequency request, because its reply also
                            // carries the mode.
                            case "Yaesu - Older":
                            case "Yaesu 100D":
                            case "Yaesu 757 GX II":
                            case "Yaesu 890":
                            case "Yaesu 900":
                            case "Yaesu 920":
                            case "Yaesu 920A":
                            case "Yaesu 990":
                            case "Yaesu 1000":
                            case "Yaesu 1000 D":
                                FrequencyModeSwitch = 0;
                                comPort.Write(StringFunctions.HexValuesSplitAndCreateCharacters(readFrequencyCommand));
                                string tempRead = StringFunctions.HexValuesSplitAndCreateCharacters(readFrequencyCommand);
                                string tempFrequency = StringFunctions.ConvertFromHex(tempRead, true);
                                break;
                            case "Yaesu - Newer":
                            case "Yaesu - Newer 2":
                            case "Yaesu 891":
                            case "Yaesu 991":
                                if (FrequencyModeSwitch == 0)
                                    comPort.Write(readFrequencyCommand);

                                else
                                    comPort.Write(readModeCommand);
                                break;
                            // Both requests go out in one cycle, each ending with a carriage
                            // return. TenTecOrion later finds both answers in the same buffer by
                            // their prefixes.
                            case "Ten Tec Orion":
                            case "Ten Tec Eagle":
                            case "Ten Tec Argonaut VI":
                                if (readFrequencyCommand.Length > 0)
                                    comPort.Write(readFrequencyCommand + "\r");

                                if (readModeCommand.Length > 0)
                                    comPort.Write(readModeCommand + "\r");

                                break;
                            // Same alternation as the text rigs above, with a carriage return
                            // after each request; an empty command sends nothing.
                            case "Ten Tec Omni VII":
                                if (FrequencyModeSwitch == 0)
                                {
                                    if (readFrequencyCommand.Length > 0)
                                        comPort.Write(readFrequencyCommand + "\r");
                                }
                                else
                                    if (readModeCommand.Length > 0)
                                        comPort.Write(readModeCommand + "\r");
                                break;
                        }


                    // Reached only when a serial write branch ran; the next tick reads.
                    readWriteSwitch = 1;
                }
            }

        /// <summary>
        /// Reads the pending reply, hands it to the parser for the selected rig, and then raises
        /// the event. Only serial rigs depend on the port here; the file-based and TCP API rigs
        /// raise the event from their own state. After a serial read, readWriteSwitch returns to 0
        /// even when nothing arrived, so the next tick sends a new request.
        /// </summary>
        public void ReadBuffer()
        {

            // The file read sets frequency and mode. readWriteSwitch is not reset here, so after
            // the first send tick every later tick reads the file again.
            if (RigName == "Ten Tec Pegasus")
            {
                TenTecPegasus();                        //read from a 3rd party software provided
                OnFrequencyData();

            }
            else if (RigName == "FENVIDEX API")
            {
                readWriteSwitch = 0;
                OnFrequencyData();
            }
            else
            {
                if (comPort.IsOpen)
                {
                    // ReadExisting returns only what has already arrived, decoded with the port's
                    // single-byte encoding, so a slow rig can leave a partial reply. Each parser
                    // checks lengths or prefixes before using it.
                    buffer = comPort.ReadExisting();

                    // An empty read parses nothing and raises no event, so the shared frequency
                    // and mode keep their previous values.
                    if (buffer.Length > 0)
                    {
                        switch (RigName)
                        {
                            case "Kenwood":
                            case "FlexRadio":
                            case "Elecraft":
                                // The switch is toggled after parsing whether or not the parser
                                // found a value, so a lost mode reply still moves the next request
                                // back to frequency.
                                if (FrequencyModeSwitch == 0)
                                {
                                    KenwoodFrequency();
                                }
                                else
                                {
                                    KenwoodMode();
                                }
                                ToggleFrequencyModeSwitch();
                                break;

                            case "Kenwood2":
                                FrequencyModeSwitch = 0;       //will get both Frequency and Mode with 1 command
                                Kenwood2();
                                break;

                            case "Icom":
                            case "Icom2":
                            case "Icom 735":
                            case "Ten Tec Omni VI":
                                if (FrequencyModeSwitch == 0)
                                {
                                    ICOMFrequency();
                                }
                                else
                                {
                                    ICOMMode();
                                }
                                ToggleFrequencyModeSwitch();
                                break;

                            case "Yaesu - Older":
                                FrequencyModeSwitch = 0;       //will get both Frequency and Mode with 1 command
                                YaesuOlder();
                                break;

                            case "Yaesu 100D":
                                FrequencyModeSwitch = 0;       //will get both Frequency and Mode with 1 command
                                Yaesu100D();
                                break;

                            case "Yaesu 757 GX II":
                                FrequencyModeSwitch = 0;       //will get both Frequency and Mode with 1 command
                                Yaesu757GXII();
                                break;

                            case "Yaesu 890":
                            case "Yaesu 900":
                                FrequencyModeSwitch = 0;       //will get both Frequency and Mode with 1 command
                                Yaesu890();
                                break;

                            case "Yaesu 920":
                                FrequencyModeSwitch = 0;       //will get both Frequency and Mode with 1 command
                                Yaesu920();
                                break;

                            case "Yaesu 920A":
                                FrequencyModeSwitch = 0;       //will get both Frequency and Mode with 1 command
                                Yaesu920A();
                                break;

                            case "Yaesu 990":
                            case "Yaesu 1000 D":
                                FrequencyModeSwitch = 0;       //will get both Frequency and Mode with 1 command
                                Yaesu990();
                                break;

                            case "Yaesu 1000":
                                FrequencyModeSwitch = 0;       //will get both Frequency and Mode with 1 command
                                Yaesu1000();
                                break;

                            // YaesuNewer and Yaesu991 look for both replies in the buffer and
                            // toggle the switch themselves, which is why these cases do not call
                            // ToggleFrequencyModeSwitch.
                            case "Yaesu - Newer":
                                YaesuNewer();
                                break;
                            case "Yaesu - Newer 2":
                            case "Yaesu 891":
                            case "Yaesu 991":
                                Yaesu991();
                                break;
                            case "Ten Tec Orion":
                            case "Ten Tec Eagle":
                            case "Ten Tec Argonaut VI":
                                // Both requests were sent in one cycle, so a single parse covers
                                // frequency and mode.
                                FrequencyModeSwitch = 0;
                                TenTecOrion();
                            break;
                            case "Ten Tec Omni VII":
                                if (FrequencyModeSwitch == 0)
                                {
                                    TenTecOmniVIIFrequency();
                                }
                                else
                                {
                                    TenTecOmniVIIMode();
                                }
                                ToggleFrequencyModeSwitch();
                            break;
                            case "Ten Tec Fnt Pnl":
                                if (FrequencyModeSwitch == 0)
                                {
                                    TenTecFrontPanelFrequency();
                                }
                                else
                                {
                                    TenTecFrontPanelMode();
                                }
                                ToggleFrequencyModeSwitch();
                            break;
                        }
                        // Raised after any non-empty read, even one no parser understood; fields
                        // the parser did not set keep their earlier values.
                        OnFrequencyData();
                    }
                }
                readWriteSwitch = 0;
            }
        }

        /// <summary>
        /// Flips between the two request kinds; only the values 0 and 1 are ever stored.
        /// </summary>
        private void ToggleFrequencyModeSwitch()
        {
            if (FrequencyModeSwitch == 0)
                FrequencyModeSwitch = 1;
            else
                FrequencyModeSwitch = 0;
        }

        /// <summary>
        /// Parses a text frequency reply: the digits between "FA" (or "FB" when no "FA" is present)
        /// and the first semicolon are read as hertz. For example, "FA00014074000;" gives
        /// 00014074000, which is 14074000 Hz, numFrequency 14.074 and strFrequency "14.07400".
        /// </summary>
        private void KenwoodFrequency()
        {
            if (buffer.Length > 2)
            {
                int strIndex = buffer.IndexOf("FA");
                
                if(strIndex == -1)
                    strIndex = buffer.IndexOf("FB");
                
                int flagIndex = buffer.IndexOf(";");

                // Requires at least one character between the prefix and the semicolon; otherwise
                // the fields are left as they were.
                if (flagIndex > strIndex + 2)
                {
                    strFrequency = buffer.Substring(strIndex + 2, flagIndex - (strIndex + 2));

                    // If the digits do not parse, TryParse sets numFrequency to 0 and strFrequency
                    // keeps the raw substring.
                    bool success = double.TryParse(strFrequency, out numFrequency);
                    if (success)
                    {
                        numFrequency = numFrequency / 1000000;
                        // N5 uses the current culture's separators and includes group separators,
                        // so frequencies of 1000 MHz or more gain a thousands separator.
                        strFrequency = numFrequency.ToString("N5");
                    }

                }
            }
        }

        /// <summary>
        /// Takes the single character after the first "MD" and maps it, so "MD3;" gives "3" and
        /// then "CW".
        /// </summary>
        private void KenwoodMode()
        {
            if (buffer.Length > 2)
            {
                int strIndex = buffer.IndexOf("MD");
                    strMode = buffer.Substring(strIndex + 2, 1);

                ModeMapKenwood(strMode);
            }
        }

        /// <summary>
        /// Maps a one-character mode code to a mode name. Callers first store the raw character in
        /// strMode, so a code with no entry here (for example "8" or "0") stays in strMode as that
        /// character.
        /// </summary>
        private void ModeMapKenwood(string i)
        {
            if (i == "3" || i == "7")
                strMode = "CW";
            else if (i == "1")
                strMode = "LSB";
            else if (i == "2")
                strMode = "USB";
            else if (i == "4")
                strMode = "FM";
            else if (i == "5")
                strMode = "AM";
            else if (i == "6")
                strMode = "RTTY";
            else if (i == "9")
                strMode = "FSK";
            else if (i == "A" || i == "B")
                strMode = "PSK";
            else if (i == "C")
                strMode = "LSB";
            else if (i == "D")
                strMode = "USB";
            else if (i == "E")
                strMode = "FM";
            else if (i == "F")
                strMode = "AM";
            else if (i == "G")
                strMode = "LSB";
            else if (i == "H")
                strMode = "USB";
            else if (i == "I")
                strMode = "FM";
            else if (i == "J")
                strMode = "AM";
            else if (i == "K")
                strMode = "LSB";
            else if (i == "L")
                strMode = "USB";
            else if (i == "M")
                strMode = "FM";
            else if (i == "N")
                strMode = "AM";
        }

        /// <summary>
        /// Parses a combined reply whose fields sit at fixed offsets from "IF": 11 frequency digits
        /// start two characters after it, the mode code sits 29 after it, and one more digit sits
        /// 30 after it. The reply must be longer than 30 characters. With "IF" at index 0,
        /// characters 2 to 12 hold the hertz value, so 00014074000 gives 14.074 MHz.
        /// </summary>
        private void Kenwood2()
        {
            if (buffer.Length > 30)
            {
                var IFIndex = buffer.IndexOf("IF");

                if(IFIndex > -1)
                {
                    strFrequency = buffer.Substring(IFIndex + 2, 11);

                    bool success = double.TryParse(strFrequency, out numFrequency);
                    if (success)
                    {
                        numFrequency = numFrequency / 1000000;
                        strFrequency = numFrequency.ToString("N5");
                    }

                    strMode = buffer.Substring(IFIndex + 29, 1);

                    ModeMapKenwood(strMode);
                    var temp = buffer.Substring(IFIndex + 30, 1);
                    // byte.TryParse sets Kenwood2Function to 0 when the character is not a digit,
                    // so only a literal "1" makes ChangeFrequency use the "FB" prefix.
                    success = byte.TryParse(temp, out Kenwood2Function);
                }
            }
        }

        /// <summary>
        /// Reads the pair-reversed digit string from IcomProcessBuffer as hertz, and accepts it
        /// only when it has more than seven digits. For example, "0014074000" parses to 14074000
        /// and becomes 14.074 MHz, "14.07400".
        /// </summary>
        private void ICOMFrequency()
        {
            string temp = IcomProcessBuffer();


            // An empty result from a rejected frame fails this test, so the previous frequency
            // stays in place.
            if (temp.Length > 7)
            {
                bool success = double.TryParse(temp, out numFrequency);
                if (success)
                {
                    numFrequency = numFrequency / 1000000;
                    strFrequency = numFrequency.ToString("N5");
                }
            }
        }

        /// <summary>
        /// Uses the last two digits of the pair-reversed data, which are the first data pair of the
        /// frame. For example, data pairs 03 01 come back as "0103"; the last two characters, "03",
        /// parse to 3, and the map gives "CW".
        /// </summary>
        private void ICOMMode()
        {
            string temp = IcomProcessBuffer();

            if (temp.Length > 1)
            {
                temp = temp.Substring(temp.Length - 2, 2);
                int temp2 = 0;
                bool success = int.TryParse(temp, out temp2);
                if (success)
                    ModeMapIcom(temp2);
            }
        }

        /// <summary>
        /// The two hex digits are parsed as a decimal number, so the pair written 12 maps through
        /// the value 12. Numbers with no entry leave strMode unchanged.
        /// </summary>
        private void ModeMapIcom(int i)
        {
            if (i == 3) strMode = "CW";
            if (i == 0) strMode = "LSB";
            if (i == 1) strMode = "USB";
            if (i == 4) strMode = "RTTY";
            if (i == 2) strMode = "AM";
            if (i == 5) strMode = "FM";
            if (i == 12) strMode = "PSK";      //only available with USB
            if (i == 13) strMode = "PSK-R";    //only available with USB
        }

        /// <summary>
        /// Extracts the data part of the rig's reply from buffer. The received characters become
        /// hex text, and the echo of the request is located using the first three pairs of
        /// readFrequencyCommand without spaces. The next frame starting with "FEFE" after the
        /// echo's terminator is then taken. That frame must end exactly at the end of the text; the
        /// pairs after its first five are returned in reverse pair order. Any mismatch returns an
        /// empty string.
        /// </summary>
        private string IcomProcessBuffer()
        {
            string tempvalue = "";
            string tempValue2 = "";
            string workValue = "";

            // Hex text with two characters per received byte, which is what the index arithmetic
            // below assumes.
            tempValue2 = StringFunctions.ConvertFromHex(buffer, false);

            // The second rig name in this family uses a different frame search and returns
            // straight away.
            if(RigName == "Icom2")
                return IcomProcessBuffer2(tempValue2);

            // The second condition makes readFrequencyCommand long enough for the three Substring
            // calls that build the echo pattern.
            if ((tempValue2.Length > 10) && (readFrequencyCommand.Length > 8))     //must at least have a valid reply
            {
                //the reply goes in reverse order of the command, so a command goes one way, the reply comes back the other
                string tempRead = readFrequencyCommand.Substring(0, 2) + readFrequencyCommand.Substring(3, 2) + readFrequencyCommand.Substring(6, 2);
                
                int findReadingStart = -1;        //where is the command found in the response
                int findReadingEnd = -1;          //where is the first termination byte FD after the command
                int secondReadingStart = -1;      //where is the second command start
                int secondReadingEnd = -1;        //where is the second command end

                findReadingStart = tempValue2.IndexOf(tempRead);                //this is the command we issued, we are looking for its echo / reply

                if (findReadingStart > -1)
                {
                    findReadingEnd = tempValue2.IndexOf("FD", findReadingStart + 6);        //look for the termination character after the command
                    if (findReadingEnd > 6)
                    {
                        // The reply frame is searched for only after the echo's terminator, so a
                        // buffer holding just the echo yields nothing.
                        secondReadingStart = tempValue2.IndexOf("FEFE", findReadingEnd);         //get the readout if we issued a second command

                        if (secondReadingStart > -1)
                        {
                            secondReadingEnd = tempValue2.IndexOf("FD", secondReadingStart);
                        }

                        // The reply's terminator must be the last pair of the text; trailing bytes
                        // after it, or a missing terminator, reject the whole read.
                        if (secondReadingEnd > secondReadingStart && secondReadingStart > -1 && secondReadingEnd > 5 && secondReadingEnd == tempValue2.Length - 2)
                        {
                            // Skips ten hex characters (five pairs) from the start of the reply
                            // frame and keeps the data before the terminator. If that data is
                            // "0040071400", the loop below builds "00"+"14"+"07"+"40"+"00" =
                            // "0014074000".
                            tempvalue = tempValue2.Substring(secondReadingStart + 10, secondReadingEnd - (secondReadingStart + 10));
                            tempValue2 = "";

                            for (int looper = tempvalue.Length; looper >= 2; looper -= 2)       //we receive the digits out of order so we reverse them BUT we have to reverse 1 byte at a time, not all the digits around
                            {
                                workValue += tempvalue.Substring(looper - 2, 2);
                            }
                        }
                    }
                }
            }
            // Empty unless every check passed; the callers' length tests then leave the shared
            // fields unchanged.
            return workValue;
        }

        /// <summary>
        /// Variant that IcomProcessBuffer delegates to for one rig name; it receives the hex text
        /// already built there. If the request's echo appears anywhere, the first 12 hex characters
        /// (six pairs) are removed. The first "FEFE" frame is then used under the same end-of-text
        /// rule and pair reversal.
        /// </summary>
        private string IcomProcessBuffer2(string q)
        {
            string tempvalue = "";
            string tempValue2 = "";
 
            string tempRead = readFrequencyCommand.Substring(0, 2) + readFrequencyCommand.Substring(3, 2) + readFrequencyCommand.Substring(6, 2);

            int findReadingStart = -1;        //where is the command found in the response
            int findReadingEnd = -1;          //where is the first termination byte FD after the command

            findReadingStart = q.IndexOf(tempRead);
            if (findReadingStart > -1)
            {
                q = q.Substring(12);       //the optional reply may only be a single command not 2, so we remove it
            }

            // After any removal, the first frame start is used, and its terminator is searched for
            // from that point.
            findReadingStart = q.IndexOf("FEFE");
            if (findReadingStart > -1)
            {
                findReadingEnd = q.IndexOf("FD", findReadingStart);        //look for the termination character after the command
            }

            // Same acceptance rule as the main parser: the terminator found must be the final pair
            // of the text.
            if (findReadingEnd > findReadingStart && findReadingStart > -1 && findReadingEnd > 5 && findReadingEnd == q.Length - 2)
            {
                tempvalue = q.Substring(findReadingStart + 10, findReadingEnd - (findReadingStart + 10));
                q = "";

                for (int looper = tempvalue.Length; looper >= 2; looper -= 2)       //we receive the digits out of order so we reverse them BUT we have to reverse 1 byte at a time, not all the digits around
                {
                    tempValue2 += tempvalue.Substring(looper - 2, 2);
                }
            }

            return tempValue2;
        }

        /// <summary>
        /// Reads a five-byte reply. The first five characters become hex digits, which
        /// FormatDisplayYaesu formats into a dotted MHz string that is then parsed. The mode comes
        /// from the fifth character; values whose case only breaks leave strMode as it was.
        /// </summary>
        private void YaesuOlder()
        {
            if (buffer.Length > 4)
            {
                string tempValue = buffer.Substring(0, 5);
                tempValue = StringFunctions.ConvertFromHex(tempValue);

                strFrequency = FormatDisplayYaesu(tempValue);
                // FormatStringFrequencyToNumeric parses the dotted text with the current culture
                // and reformats it as N5.
                FormatStringFrequencyToNumeric();

                // Index 4 is the fifth received character. After hex conversion,
                // DecodeHexTwoCharacterALREADYNumericDecimal turns it into the number the switch
                // uses.
                tempValue = buffer.Substring(4, 1);
                tempValue = StringFunctions.ConvertFromHex(tempValue);

                int numValue = StringFunctions.DecodeHexTwoCharacterALREADYNumericDecimal(tempValue);

                switch (numValue)
                {
                    case 0: strMode = "LSB"; break;
                    case 1: strMode = "USB"; break;
                    case 2: strMode = "CW"; break;
                    case 3: strMode = "CW"; break;
                    case 4: strMode = "AM"; break;
                    case 5: break;
                    case 6: break;
                    case 7: break;
                    case 8: strMode = "FM"; break;
                    case 9: break;
                    case 10: strMode = "DIG"; break;
                    case 11: break;
                    case 12: strMode = "PKT"; break;
                    case 82: strMode = "CW"; break;
                    case 83: strMode = "CW"; break;
                    case 84: strMode = "AM"; break;
                    case 85: break;
                    case 86: break;
                    case 87: break;
                    case 88: strMode = "FM"; break;
                    case 89: break;
                    case 90: strMode = "DIG"; break;
                }
            }
        }

        /// <summary>
        /// Takes hex characters 2 to 9 as one base-16 number (see YaesuCrazyCalc) and divides it by
        /// 800000 to get numFrequency. The mode is the hex character at index 11, and replies
        /// shorter than twelve hex characters are ignored.
        /// </summary>
        private void Yaesu100D()
        {
            string tempValue = StringFunctions.ConvertFromHex(buffer);

            if (tempValue.Length > 11)
            {
                string temp2 = tempValue.Substring(2, 8);
                string mode = tempValue.Substring(11, 1);

                double tempFrequency = YaesuCrazyCalc(temp2);

                numFrequency = tempFrequency / 800000;
                strFrequency = numFrequency.ToString("N5");

                switch (mode)
                {
                    case "0": strMode = "LSB"; break;
                    case "1": strMode = "USB"; break;
                    case "2": strMode = "CW"; break;
                    case "3": strMode = "CW"; break;
                    case "4": strMode = "AM"; break;
                    case "5": strMode = "DIG"; break;
                    case "6": strMode = "FM"; break;
                    case "7": strMode = "FM"; break;
                }
            }
        }

        /// <summary>
        /// Reads four digit pairs at hex positions 16, 14, 12 and 10, in that order. For example,
        /// pairs 00 74 40 01 at positions 10 to 17 give "01407400", which is 1407400, divided by
        /// 100000 to 14.074. The two characters at positions 18 and 19 parse as the mode number.
        /// </summary>
        private void Yaesu757GXII()
        {
            if (buffer.Length > 1)
            {
                string tempValue = StringFunctions.ConvertFromHex(buffer);
                string temp2 = "";
                int temp3 = 16;
                for (int looper = temp3; looper > 9; looper -= 2)       //the string is in reverse order, so reverse it
                {
                    temp2 += tempValue.Substring(looper, 2);
                }

                bool success = double.TryParse(temp2, out numFrequency);
                if (success)
                {
                    numFrequency = numFrequency / 100000;               //arrives in 10s of hertz or hundredths of kilohertz
                    strFrequency = numFrequency.ToString("N5");
                }

                int temp4 = 0;
                success = int.TryParse(tempValue.Substring(18, 2), out temp4);
                switch (temp4)
                {
                    case 0: strMode = "LSB"; break;
                    case 1: strMode = "USB"; break;
                    case 2: strMode = "CW"; break;
                    case 3: strMode = "CW"; break;
                    case 4: strMode = "AM"; break;
                    case 5: strMode = "FM"; break;
                }
            }
        }

        /// <summary>
        /// Hex characters 4 to 9 form a base-16 number that is divided by 100000, and the mode is
        /// hex character 15. Yaesu990 and Yaesu1000 differ only in where their six digits start
        /// (index 2 and index 3). Yaesu920 and Yaesu920A instead read eight digits from index 2 and
        /// divide by 1000000.
        /// </summary>
        private void Yaesu890()
        {
            string tempValue = StringFunctions.ConvertFromHex(buffer);

            if (tempValue.Length > 15)
            {
                string temp2 = tempValue.Substring(4, 6);
                string mode = tempValue.Substring(15, 1);

                double tempFrequency = YaesuCrazyCalc(temp2);

                numFrequency = tempFrequency / 100000;
                strFrequency = numFrequency.ToString("N5");

                switch (mode)
                {
                    case "0": strMode = "LSB"; break;
                    case "1": strMode = "USB"; break;
                    case "2": strMode = "CW"; break;
                    case "3": strMode = "SSB"; break;
                    case "4": strMode = "AM"; break;
                    case "5": strMode = "AM"; break;
                    case "6": strMode = "FM"; break;
                    case "7": strMode = "FM"; break;
                }
            }
        }

        /// <summary>
        /// Eight hex digits from index 2, divided by 1000000; the mode map matches Yaesu890.
        /// </summary>
        private void Yaesu920()
        {
            string tempValue = StringFunctions.ConvertFromHex(buffer);

            if (tempValue.Length > 15)
            {
                string temp2 = tempValue.Substring(2, 8);
                string mode = tempValue.Substring(15, 1);

                double tempFrequency = YaesuCrazyCalc(temp2);

                numFrequency = tempFrequency / 1000000;
                strFrequency = numFrequency.ToString("N5");

                switch (mode)
                {
                    case "0": strMode = "LSB"; break;
                    case "1": strMode = "USB"; break;
                    case "2": strMode = "CW"; break;
                    case "3": strMode = "SSB"; break;
                    case "4": strMode = "AM"; break;
                    case "5": strMode = "AM"; break;
                    case "6": strMode = "FM"; break;
                    case "7": strMode = "FM"; break;
                }
            }
        }

        /// <summary>
        /// Same frequency layout as Yaesu920 but a different mode map; the mode is a single
        /// character compared against the listed strings.
        /// </summary>
        private void Yaesu920A()
        {
            string tempValue = StringFunctions.ConvertFromHex(buffer);

            if (tempValue.Length > 15)
            {
                string temp2 = tempValue.Substring(2, 8);
                string mode = tempValue.Substring(15, 1);

                double tempFrequency = YaesuCrazyCalc(temp2);

                numFrequency = tempFrequency / 1000000;
                strFrequency = numFrequency.ToString("N5");

                switch (mode)
                {
                    case "0": strMode = "LSB"; break;
                    case "1": strMode = "CW"; break;
                    case "2": strMode = "AM"; break;
                    case "3": strMode = "FM"; break;
                    case "4": strMode = "DATA-LSB"; break;
                    case "5": strMode = "DATA-USB"; break;
                    case "6": strMode = "DATA-FM"; break;
                    case "64": strMode = "USB"; break;
                    case "65": strMode = "CW"; break;
                    case "@": strMode = "USB"; break;
                    case "A": strMode = "CW"; break;
                }
            }
        }

        /// <summary>
        /// Six hex digits from index 2, divided by 100000. ReadBuffer also uses this parser for one
        /// more rig name.
        /// </summary>
        private void Yaesu990()
        {
            string tempValue = StringFunctions.ConvertFromHex(buffer);

            if (tempValue.Length > 15)
            {
                string temp2 = tempValue.Substring(2, 6);
                string mode = tempValue.Substring(15, 1);

                double tempFrequency = YaesuCrazyCalc(temp2);

                numFrequency = tempFrequency / 100000;
                strFrequency = numFrequency.ToString("N5");

                switch (mode)
                {
                    case "0": strMode = "LSB"; break;
                    case "1": strMode = "USB"; break;
                    case "2": strMode = "CW"; break;
                    case "3": strMode = "SSB"; break;
                    case "4": strMode = "AM"; break;
                    case "5": strMode = "AM"; break;
                    case "6": strMode = "FM"; break;
                    case "7": strMode = "FM"; break;
                }
            }
        }

        /// <summary>
        /// Six hex digits from index 3, divided by 100000, with the same mode map as Yaesu890.
        /// </summary>
        private void Yaesu1000()
        {
            string tempValue = StringFunctions.ConvertFromHex(buffer);

            if (tempValue.Length > 15)
            {
                string temp2 = tempValue.Substring(3, 6);
                string mode = tempValue.Substring(15, 1);

                double tempFrequency = YaesuCrazyCalc(temp2);

                numFrequency = tempFrequency / 100000;
                strFrequency = numFrequency.ToString("N5");

                switch (mode)
                {
                    case "0": strMode = "LSB"; break;
                    case "1": strMode = "USB"; break;
                    case "2": strMode = "CW"; break;
                    case "3": strMode = "SSB"; break;
                    case "4": strMode = "AM"; break;
                    case "5": strMode = "AM"; break;
                    case "6": strMode = "FM"; break;
                    case "7": strMode = "FM"; break;
                }
            }
        }

        /// <summary>
        /// On every call, searches the buffer for both replies, whichever request was sent: the
        /// frequency after the first two characters of readFrequencyCommand, and the mode after the
        /// first three of readModeCommand. For example, "FA14074000;" gives 14074000 and 14.074
        /// MHz, and "MD02;" gives "2" and "USB". Both commands must be at least that long, and the
        /// switch is toggled at the end.
        /// </summary>
        private void YaesuNewer()
        {
            int temp = buffer.IndexOf(readFrequencyCommand.Substring(0, 2));
            if (temp > -1)
            {
                // Needs at least eight characters after the prefix.
                if (buffer.Length > temp + 7)
                {
                    strFrequency = buffer.Substring(temp + 2, 8);

                    bool success = double.TryParse(strFrequency, out numFrequency);
                    if (success)
                    {
                        numFrequency = numFrequency / 1000000;
                        strFrequency = numFrequency.ToString("N5");
                    }
                }
            }

            temp = buffer.IndexOf(readModeCommand.Substring(0, 3));
            if (temp > -1)
            {
                if (buffer.Length > temp + 2)
                {
                    string tempValue = buffer.Substring(temp + 3, 1);
                    if (tempValue == "1") strMode = "LSB";
                    if (tempValue == "2") strMode = "USB";
                    if (tempValue == "3") strMode = "CW";
                    if (tempValue == "4") strMode = "FM";
                    if (tempValue == "5") strMode = "AM";
                    if (tempValue == "6") strMode = "RTTY";
                    if (tempValue == "7") strMode = "CW";
                }
            }

            ToggleFrequencyModeSwitch();
        }

        /// <summary>
        /// Same search as YaesuNewer, but the reply carries nine digits and only the first eight
        /// are taken, so the divisor is 100000. For example, "FA014074000;" gives "01407400", then
        /// 1407400 and 14.074 MHz. This matches the nine-digit D9 command that ChangeFrequency
        /// sends for these rigs.
        /// </summary>
        private void Yaesu991()
        {
            int temp = buffer.IndexOf(readFrequencyCommand.Substring(0, 2));
            if (temp > -1)
            {
                if (buffer.Length > temp + 7)
                {
                    strFrequency = buffer.Substring(temp + 2, 8);

                    bool success = double.TryParse(strFrequency, out numFrequency);
                    if (success)
                    {
                        numFrequency = numFrequency / 100000;
                        strFrequency = numFrequency.ToString("N5");
                    }
                }
            }

            temp = buffer.IndexOf(readModeCommand.Substring(0, 3));
            if (temp > -1)
            {
                if (buffer.Length > temp + 2)
                {
                    string tempValue = buffer.Substring(temp + 3, 1);
                    //0: LSB 
                    //1: USB 
                    //2: CW-U (CW USB) 
                    //3: CW-L (CW LSB) 
                    //4: FM 
                    //5: AM 
                    //6: RTTY-L 
                    //7: CW-R 
                    //8: DIG-L (DATA LSB) 
                    //9: RTTY-U 
                    //A: DIG-FM (DATA FM) 
                    //B: FM-N 
                    //C: DIG-U (DATA USB) 
                    //D: AM-N 
                    //E: PSK 
                    //F: RTTY-R (RTTY Reverse)

                    if (tempValue == "1") strMode = "LSB";
                    if (tempValue == "2") strMode = "USB";
                    if (tempValue == "3") strMode = "CW";
                    if (tempValue == "4") strMode = "FM";
                    if (tempValue == "5") strMode = "AM";
                    if (tempValue == "6") strMode = "RTTY";
                    if (tempValue == "7") strMode = "CW";
                    if (tempValue == "8") strMode = "DIG";
                    if (tempValue == "9") strMode = "RTTY";
                    if (tempValue == "A") strMode = "DIG";
                    if (tempValue == "B") strMode = "FM";
                    if (tempValue == "C") strMode = "DIG";
                    if (tempValue == "D") strMode = "AM";
                    if (tempValue == "E") strMode = "DIG";
                }
            }

            ToggleFrequencyModeSwitch();
        }

        private void TenTecOrion()
        {
            int temp = buffer.IndexOf("@AF");
            if (temp > -1)
            {
                int temp2 = buffer.IndexOf("\r", temp);
                if(temp2 > temp)
                {
                    strFrequency = buffer.Substring(temp + 3, temp2 - (temp + 3));

                    bool success = double.TryParse(strFrequency, out numFrequency);  
                    numFrequency = numFrequency / 1000000;
                    strFrequency = numFrequency.ToString("N5");
                }
            }

            temp = buffer.IndexOf("@RMM");
            if (temp > -1)
            {
                string tempvalue = buffer.Substring(temp + 4, 1);
                //0: USB 
                //1: LSB 
                //2: CW 
                //3: CW-R 
                //4: AM 
                //5: FM 
                //6: RTTY

                if (tempvalue == "0") strMode = "USB";
                if (tempvalue == "1") strMode = "LSB";
                if (tempvalue == "2") strMode = "CW";
                if (tempvalue == "3") strMode = "CW";
                if (tempvalue == "4") strMode = "AM";
                if (tempvalue == "5") strMode = "FM";
                if (tempvalue == "6") strMode = "RTTY";
            }
        }

        private void TenTecOmniVIIFrequency()
        {
            var indicator = buffer.Substring(0, 3).CompareTo("@AF");
            if (indicator != 0)
            {
                TenTecFrontPanelFrequency();
            }
            else
            {
                var tempBuffer = buffer;

                if (tempBuffer.Length > 7)
                {
                    int temp = tempBuffer.IndexOf("A");
                    if (temp > -1)
                    {

                        int temp2 = tempBuffer.IndexOf("\r", temp);
                        if (temp2 > temp)
                        {
                            strFrequency = tempBuffer.Substring(temp + 2, temp2 - 3);

                            bool success = double.TryParse(strFrequency, out numFrequency);
                            numFrequency = numFrequency / 1000000;
                            strFrequency = numFrequency.ToString("N5");
                        }
                    }
                }
            }
        }

        private void TenTecOmniVIIMode()                //only reads the active receiver
        {
            if (buffer.Length > 1)
            {
                // Uses the character after the first "M". Digits 0 to 6 are mapped, and any other
                // character stays in strMode as it was read.
                int temp = buffer.IndexOf("M");
                if (temp > -1)
                {
                    strMode = buffer.Substring(temp + 1, 1);

                    switch (strMode)
                    {
                        case "0":
                            strMode = "AM";
                            break;
                        case "1":
                            strMode = "USB";
                            break;
                        case "2":
                            strMode = "LSB";
                            break;
                        case "3":
                            strMode = "CW";
                            break;
                        case "4":
                            strMode = "FM";
                            break;
                        case "5":
                            strMode = "CW";
                            break;
                        case "6":
                            strMode = "RTTY";
                            break;
                    }
                }


                //00 - AM, 01 - USB, 02 - LSB, 03 - CW, 04 - FM, 05 - CWI, 06 – RTTY, 07&08 - SSB I, 09-10 - CW I, 11-12 - RTTY I
            }
        }

        /// <summary>
        /// Takes hex characters 2 to 9 of the binary reply as a base-16 hertz value. For example,
        /// "00D6C3B0" is 14074800, which gives 14.0748 MHz.
        /// </summary>
        private void TenTecFrontPanelFrequency()         
        {
            string tempValue = StringFunctions.ConvertFromHex(buffer);

            if (tempValue.Length > 9)
            {
                tempValue = tempValue.Substring(2, 8);

                double tempFrequency = YaesuCrazyCalc(tempValue);

                numFrequency = tempFrequency / 1000000;
                strFrequency = numFrequency.ToString("N5");
            }


        }

        private void TenTecFrontPanelMode()             //reads the same bits used for frequency
        {
            string tempValue = StringFunctions.ConvertFromHex(buffer);

            // Only the hex character at index 3 is used; characters other than 0 to 4 leave
            // strMode unchanged.
            if (tempValue.Length > 2)
            {
                tempValue = tempValue.Substring(3, 1);

                //00 = AM, 01 = SSB (USB), 02 = SSB (LSB), 03 = CW, 04 = narrow FM

                switch (tempValue)
                {
                    case "0":
                        strMode = "AM";
                        break;
                    case "1":
                        strMode = "USB";
                        break;
                    case "2":
                        strMode = "LSB";
                        break;
                    case "3":
                        strMode = "CW";
                        break;
                    case "4":
                        strMode = "FM";
                        break;
                    default:
                        break;
                }
            }
        }


        private void TenTecPegasus()                                         //special function to read from an intermediate ASCII file, 2nd file is used because writing within same process ends up defaulting hard to sync
        {
            // The first line is the frequency and the second the mode. A file with fewer than two
            // lines throws, and OnTimedEvent catches that and resets the switches.
            List<String> list = FileFunctions.ReadAsciiFile("c:\\Pegasus\\PEGASUS.OUT");
            strFrequency = list[0];
            // The frequency line is parsed and reformatted as N5; the mode line is taken verbatim.
            FormatStringFrequencyToNumeric();
            strMode = list[1];
        }

        /// <summary>
        /// Formats eight digit characters as a dotted MHz string with the decimal point after the
        /// third digit, dropping leading zeros among the first three. For example, "01407400" gives
        /// "14.07400" and "00350000" gives "3.50000". The input must hold at least eight
        /// characters.
        /// </summary>
        private string FormatDisplayYaesu(string strDisplay)
        {
            string returnValue = "";

            for (int strPosition = 1; strPosition < 9; strPosition++)
            {
                switch (strPosition)
                {
                    case 1:
                        if (strDisplay.Substring(0, 1) != "0")
                            returnValue = returnValue + strDisplay.Substring(0, 1);
                        break;
                    case 2:
                        if (strDisplay.Substring(0, 2) != "00")
                            returnValue = returnValue + strDisplay.Substring(1, 1);
                        break;
                    case 3:
                        if (strDisplay.Substring(0, 3) != "000")
                            returnValue = returnValue + strDisplay.Substring(2, 1);
                        returnValue = returnValue + ".";
                        break;
                    case 4:
                        returnValue = returnValue + strDisplay.Substring(3, 1);
                        break;
                    case 5:
                        returnValue = returnValue + strDisplay.Substring(4, 1);
                        break;
                    case 6:
                        returnValue = returnValue + strDisplay.Substring(5, 1);
                        break;
                    case 7:
                        returnValue = returnValue + strDisplay.Substring(6, 1);
                        break;
                    case 8:
                        returnValue = returnValue + strDisplay.Substring(7, 1);
                        break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Reads a string of hex digits as one base-16 number, most significant digit first, with
        /// each digit weighted by 16 to the power of its distance from the end. For example, "1A"
        /// gives 1×16 + 10 = 26, and "D6C3B0" gives 14074800. Each digit's value comes from
        /// StringFunctions.DecodeHexSingleCharacterToNumeric.
        /// </summary>
        private static double YaesuCrazyCalc(string qFrequency)
        {
            double returnValue = 0;
            double tempValue = 0;
            double tempValue3 = 0;

            for (int looper = 0; looper < qFrequency.Length; looper++)
            {
                tempValue3 = StringFunctions.DecodeHexSingleCharacterToNumeric(qFrequency.Substring(looper, 1));
                tempValue = tempValue3 * Math.Pow(16, (qFrequency.Length - (looper+1)));
                returnValue = returnValue + tempValue;
            }
            return returnValue;
        }

        /// <summary>
        /// Parses strFrequency into numFrequency and, on success, rewrites strFrequency as N5. On
        /// failure numFrequency becomes 0 and strFrequency keeps its text.
        /// </summary>
        private static void FormatStringFrequencyToNumeric()
        {
            bool success = double.TryParse(strFrequency, out numFrequency);
            if (success)
            {
                strFrequency = numFrequency.ToString("N5");
            } 
        }

        /// <summary>
        /// Tunes the rig to a frequency in MHz. It applies the optional offset, updates the shared
        /// reading and notifies API clients, then dispatches on RigName. File, TCP API and helper
        /// rigs return after their own call. Serial rigs pause polling, optionally change the mode,
        /// send a rig-specific set command and resume with the sequencing reset. A false
        /// ChangeModeOption or DontSendModeCommandForFrequencyChange suppresses the mode command,
        /// and CalledFromAPI selects the response form of the notification.
        /// </summary>
        public static void ChangeFrequency(double qfrequencyChange, bool ChangeModeOption = true, bool CalledFromAPI = false)
        {
            try
            {
                string tempMode;

                if (AddOffsetToFreqChange)
                {
                    tempMode = "";
                    // The offset is skipped for targets in the phone group. For example, 14.025
                    // derives "CW", so an OffsetAmount of 700 makes it 14.0257, while 14.250
                    // derives "USB", grouped as "PH", and stays unchanged.
                    tempMode = PH_CWorDig(DetermineMode(qfrequencyChange, tempMode));
                    if(tempMode != "PH")
                        qfrequencyChange = qfrequencyChange + (OffsetAmount / 1000000);
                }

                // Updating the shared values at once lets the display follow the change before the
                // next poll confirms it; when polling is off they are left alone.
                if (PollingRig)
                {
                    numFrequency = qfrequencyChange;
                    strFrequency = numFrequency.ToString("N5");
                }

                // The notification goes out before any rig-specific dispatch, so API clients hear
                // about the change even for "None" and "Client API".
                if (!CalledFromAPI)
                    N3FJPTCP.Send("<CMD><CHANGEFREQ><VALUE>" + qfrequencyChange.ToString() + "</VALUE></CMD>");
                else
                    N3FJPTCP.Send("<CMD><CHANGEFREQRESPONSE><VALUE>" + qfrequencyChange.ToString() + "</VALUE></CMD>");     //used for the logger to respond to the API
        
                if (RigName == "Client API" || RigName == "None")
                    return;

                string tempValue;
                if (RigName == "Ten Tec Pegasus")
                {
                    // After a 205 ms pause, the frequency and a derived mode are written as two
                    // lines to the rig's input file; the mode-change options do not apply on this
                    // path.
                    GeneralDelay(205);
                    tempValue = qfrequencyChange.ToString().Trim() + "\r\n" + DetermineMode(qfrequencyChange, "").Trim() + "\r\n";
                    FileFunctions.WriteAsciiFile(tempValue, "c:\\Pegasus\\PEGASUS.IN", true);
                    return;
                }

                if (RigName == "FENVIDEX API")
                {
                    RFIAPIN3FJPChangeFrequency(qfrequencyChange);
                    return;
                }

                if (RigName == "Flex API")
                {
                    // For the helper rig, the mode is changed before the frequency.
                    if (ChangeModeOption && !DontSendModeCommandForFrequencyChange)
                    {
                        ChangeMode(qfrequencyChange, "");
                    }
                    Flex.ChangeFrequency(qfrequencyChange);
                    return;
                }

                if (comPort.IsOpen)
                {
                    // Polling is stopped while the change is written, so a tick cannot interleave
                    // a read request or consume the reply. It is re-enabled at the end of this
                    // block or in the catch.
                    if(aTimer != null)
                    aTimer.Enabled = false;
                    ClearBuffer();
                    // For every serial rig except the name excluded here, the mode is set first;
                    // that rig receives its mode after the frequency, further down. ChangeMode
                    // gets the target frequency and an empty mode, so it derives the mode through
                    // DetermineMode.
                    if (RigName != "Elecraft" && ChangeModeOption != false && !DontSendModeCommandForFrequencyChange)
                    {
                        ChangeMode(qfrequencyChange, "");
                        ClearBuffer();
                        LoopingDataPause();
                        // DoEvents keeps the window responsive between the mode command and the
                        // frequency command.
                        System.Windows.Forms.Application.DoEvents();
                    }

                    //for Ten Tec Omni VI, this needs to work because without powering on the Rx, it won't recognize CAT commands

                    string workString;
                    switch (RigName)
                    {
                        case "Kenwood":
                        case "Kenwood2":
                        case "FlexRadio":
                        case "Elecraft":
                            GeneralDelay(205);
                            // Builds an 11-digit hertz string. For example, 14.074 becomes
                            // 14074000, formatted "14074000" and padded to "00014074000"; a zero
                            // frequency formats as empty text and pads to eleven zeros.
                            workString = Math.Round((qfrequencyChange * 1000000), 0).ToString("###########");      //this makes a 11 character string, containing nothing but digits

                            for (int looper = workString.Length; looper < 11; looper++)
                            {
                                workString = "0" + workString;               //this prepends one more 0 to the begining of the string until we have an 11 character string, it won't pad if the length is already 11 
                            }

                            // The prefix is the first two characters of readFrequencyCommand,
                            // which gives "FA00014074000;" with the default command.
                            if (RigName == "Kenwood" || RigName == "FlexRadio")
                                workString = readFrequencyCommand.Substring(0, 2) + workString + ";";

                            if (RigName == "Kenwood2")
                            {
                                // Uses the flag parsed from the last combined reply: 1 selects the
                                // "FB" prefix, and any other value selects "FA".
                                if (Kenwood2Function == 1)
                                {
                                    workString = "FB" + workString + ";";
                                }
                                else
                                {
                                    workString = "FA" + workString + ";";
                                }
                            }

                            if (RigName == "Elecraft")
                            {
                                // This rig waits about 1.2 seconds longer, across two delays and a
                                // round of message pumping, before the command is written, and
                                // gets its mode only after the frequency write.
                                GeneralDelay(205);
                                System.Windows.Forms.Application.DoEvents();
                                GeneralDelay(1000);
                                workString = readFrequencyCommand.Substring(0, 2) + workString + ";";
                            }
                            comPort.Write(workString);
                            if (RigName == "Elecraft")
                            {
                                LoopingDataPause();
                                ChangeMode(qfrequencyChange, "");
                            }

                            break;

                        case "Icom":
                        case "Icom2":
                        case "Ten Tec Omni VI":
                            // These rigs get a 140 ms pause, and one of the names waits 220 ms
                            // more.
                            GeneralDelay(140);
                            if (RigName == "Ten Tec Omni VI")
                                GeneralDelay(220);

                            // Ten hertz digits are regrouped as five pairs in reverse order and
                            // then framed. For example, 14.074 gives "0014074000", which the loop
                            // below turns into "0040071400". The frame is "FEFE", then the third
                            // pair of readFrequencyCommand, "E005", the data and "FD", converted
                            // pair by pair into bytes.
                            workString = Math.Round((qfrequencyChange * 1000000), 0).ToString("##########");          //this makes a 10 character string, containing nothing but digits

                            for (int looper = workString.Length; looper < 10; looper++)
                            {
                                workString = "0" + workString;               //this prepends one more 0 to the begining of the string until we have a 10 character string, it won't pad if the length is already 10 
                            }

                            tempValue = "";
                            for (int looper = 0; looper < workString.Length - 1; looper += 2)       //this moves the two digit pair and places it in the first 2 positions
                            {
                                tempValue = workString.Substring(looper, 2) + tempValue;
                            }
                            workString = tempValue;

                            workString = "FEFE" + readFrequencyCommand.Substring(6, 2) + "E005" + tempValue + "FD";
                            workString = StringFunctions.ConvertTwoCharacterPairsToHex(workString);
                            comPort.Write(workString);

                            break;
                        case "Icom 735":

                            {
                                GeneralDelay(140);
                            if (RigName == "Ten Tec Omni VI")
                                GeneralDelay(220);

                            // Same framing with eight digits and "E000": 14.074 gives "14074000",
                            // which is reversed by pairs to "00400714".
                            workString = Math.Round((qfrequencyChange * 1000000), 0).ToString("########");             //this makes a 8 character string, containing nothing but digits

                            for (int looper = workString.Length; looper < 8; looper++)
                            {
                                workString = "0" + workString;               //this prepends one more 0 to the begining of the string until we have an 8 character string, it won't pad if the length is already 8 
                            }

                            tempValue = "";
                            for (int looper = 0; looper < workString.Length - 1; looper += 2)       //this moves the two digit pair and places it in the first 2 positions
                            {
                                tempValue = workString.Substring(looper, 2) + tempValue;
                            }
                            workString = tempValue;

                            workString = "FEFE" + readFrequencyCommand.Substring(6, 2) + "E000" + tempValue + "FD";
                            workString = StringFunctions.ConvertTwoCharacterPairsToHex(workString);
                            comPort.Write(workString);

                            break;
                            }
                        case "Ten Tec Fnt Pnl":
                        case "Ten Tec Omni VII":
                            GeneralDelay(205);
                                // The frequency becomes whole hertz and then uppercase hex digits
                                // by repeated division by 16, least significant digit first. For
                                // example, 14074000 Hz yields "D6C090"; the padding below adds two
                                // zeros to make "00D6C090", which is framed as "2A41" + digits +
                                // "0D" and sent as bytes.
                                qfrequencyChange = Math.Round((qfrequencyChange * 1000000), 0);

                                tempValue = "";
                                int workVar1 = 1;

                                // The quotient is computed before the digit is appended, so the
                                // loop ends right after emitting the most significant digit; an
                                // input of 0 emits a single "0".
                                while (workVar1 > 0)
                                {
                                    workVar1 = (int)Math.Floor(qfrequencyChange / 16);
                                    int workVar2 = (int)Math.Floor(Math.Round(qfrequencyChange - (Math.Floor(qfrequencyChange / 16) * 16), 0));
                                    string workVar3 = "";

                                    //the max value we can append for each digit is F, anything else is 0-F in decimal
                                    switch (workVar2)
                                    {
                                        case 10:
                                            workVar3 = "A";
                                            break;
                                        case 11:
                                            workVar3 = "B";
                                            break;
                                        case 12:
                                            workVar3 = "C";
                                            break;
                                        case 13:
                                            workVar3 = "D";
                                            break;
                                        case 14:
                                            workVar3 = "E";
                                            break;
                                        case 15:
                                            workVar3 = "F";
                                            break;
                                    }
                                    if (workVar2 < 10)
                                    { tempValue = workVar2.ToString().Trim() + tempValue; }
                                    else
                                    {
                                        tempValue = workVar3.Trim() + tempValue;
                                    }

                                    qfrequencyChange = Math.Floor(qfrequencyChange / 16);
                                }

                                workString = tempValue;

                                //pad the string to 8 digits using the leading zeros
                                int workStringLength = 9 - workString.Length;
                                // The loop runs workStringLength − 1 times, padding to eight
                                // digits; longer strings are left unpadded.
                                for (int looper = 1; looper < workStringLength; looper++)
                                {
                                    workString = "0" + workString;               //this prepends one more 0 to the begining of the string
                                }
                                

                                workString = "2A41" + workString + "0D";
                                workString = StringFunctions.ConvertTwoCharacterPairsToHex(workString);
                                comPort.Write(workString);
  
                            break;

                        case "Ten Tec Orion":
                        case "Ten Tec Eagle":
                        case "Ten Tec Argonaut VI":
                            GeneralDelay(205);
                            // The MHz value is sent as text in the current culture's default
                            // format, for example "*AF14.074" followed by a carriage return.
                            comPort.Write("*AF" + qfrequencyChange.ToString().Trim() + "\r");
                            break;

                        case "Yaesu - Older":
                            GeneralDelay(205);
                            // The frequency is sent in tens of hertz as eight digits plus a
                            // trailing pair. For example, 14.074 gives 1407400, then "01407400",
                            // then "0140740001", converted to five bytes.
                            workString = (Convert.ToInt64(Math.Round((qfrequencyChange * 100000), 0)).ToString("D8")).Trim();

                            workString = workString + "01";
                            workString = StringFunctions.ConvertTwoCharacterPairsToHex(workString);

                            comPort.Write(workString);
                            break;

                        case "Yaesu 890":
                        case "Yaesu 900":
                        case "Yaesu 920":
                        case "Yaesu 920A":
                        case "Yaesu 990":
                        case "Yaesu 1000 D":
                        case "Yaesu 1000":
                        case "Yaesu 757 GX II":
                        case "Yaesu 100D":

                            // One rig name in this group waits only 10 ms; the others wait 205 ms.
                            if (RigName != "Yaesu 1000")
                            {
                                GeneralDelay(205);
                            }
                            else
                            { GeneralDelay(10); }

                            // Eight digits in tens of hertz are reversed by pairs and given a
                            // trailing "0A". For example, 14.074 gives "01407400", then
                            // "00744001", then "007440010A", sent as five bytes.
                            workString = (Convert.ToInt64(Math.Round((qfrequencyChange * 100000), 0)).ToString("D8")).Trim();

                            tempValue = "";
                            for (int looper = 0; looper < workString.Length; looper += 2)       //this moves the two digit pair and places it in the first 2 positions
                            {
                                tempValue = workString.Substring(looper, 2) + tempValue;
                            }
                            workString = tempValue + "0A";
                            workString = StringFunctions.ConvertTwoCharacterPairsToHex(workString);
                            comPort.Write(workString);
                            break;

                        case "Yaesu - Newer":
                            GeneralDelay(205);
                            // Eight hertz digits follow the two-character prefix, so 14.074 gives
                            // "FA14074000;". D8 pads below 10 MHz, so 7.0 gives "07000000".
                            workString = (Convert.ToInt64(Math.Round((qfrequencyChange * 1000000), 0)).ToString("D8")).Trim();
                            workString = readFrequencyCommand.Substring(0, 2) + workString + ";";
                            comPort.Write(workString);
                            break;

                        case "Yaesu - Newer 2":
                        case "Yaesu 891":
                        case "Yaesu 991":
                            GeneralDelay(205);
                            // Nine digits here: 14.074 gives "FA014074000;", the form Yaesu991
                            // reads back.
                            workString = (Convert.ToInt64(Math.Round((qfrequencyChange * 1000000), 0)).ToString("D9")).Trim();
                            workString = readFrequencyCommand.Substring(0, 2) + workString + ";";
                            comPort.Write(workString);
                            break;
                    }

                    // After the write, pending input is discarded and the port is given time to
                    // drain. Both switches then go to 0 so the next tick starts with a fresh
                    // frequency request, and the timer is re-enabled.
                    ClearBuffer();
                    LoopingDataPause();
                    FrequencyModeSwitch = 0;
                    readWriteSwitch = 0;
                    if(aTimer != null)
                    aTimer.Enabled = true;
                }
            }
            catch
            {
                // On failure, the timer is restarted only while polling is still on.
                FrequencyModeSwitch = 0;
                readWriteSwitch = 0;
                if (aTimer != null && PollingRig)
                    aTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the rig's mode, replacing an empty ModeToChangeTo with DetermineMode's result for
        /// qfrequencyChange unless RigName is "None". The file, TCP API, "Client API" and helper
        /// rigs return after their own call. Serial rigs get a rig-specific command between a
        /// settle pause and a flush. Any exception is swallowed.
        /// </summary>
        public static void ChangeMode(double qfrequencyChange, string ModeToChangeTo)
        {
            try
            {
                //don't want to send a frequency but mode based on the mode inside DetermineMode - if mode isn't empty, use it, otherwise use a dummy frequency and get it from DetermineMode
                if (RigName != "None" && ModeToChangeTo == "")
                    ModeToChangeTo = DetermineMode(qfrequencyChange, ModeToChangeTo);

                string tempValue;
                if (RigName == "Ten Tec Pegasus")
                {
                    GeneralDelay(205);
                    // The frequency line is the current strFrequency, so only the mode actually
                    // changes.
                    tempValue = strFrequency + "\r\n" + ModeToChangeTo + "\r\n";
                    FileFunctions.WriteAsciiFile(tempValue, "c:\\Pegasus\\PEGASUS.IN", true);
                    return;
                }

                if (RigName == "FENVIDEX API")
                {
                    RFIAPIN3FJPChangeMode(ModeToChangeTo);
                    return;
                }

                if (RigName == "Client API")
                {
                    N3FJPTCP.Send("<CMD><CHANGEMODE><VALUE>" + ModeToChangeTo + "</VALUE></CMD>");
                    return;
                }

                if (RigName == "Flex API")
                {
                    if (ModeToChangeTo.Length > 0) // this is a dummy value because you really don't need a mode change that much, passing a non-empty value in it will know what to do
                    {   
                        Flex.ChangeMode(ModeToChangeTo);   
                    }
                    return;
                }

                string workString = "";
                  if (comPort.IsOpen)
                {
                    //we pass 1 as a double when the frequency is to be multiplied by 1 and we know this code is initiallized from when the port is opened
                    if (qfrequencyChange == 1)
                    {
                        //we are changing the mode from it's initial value when the port was opened so we are safe to read from the port
                        aTimer.Enabled = false;
                        // Standalone calls stop the timer and let the port settle before the
                        // command; the timer is switched back on at the end of this block.
                        GeneralDelay(205);
                        ClearBuffer();
                        LoopingDataPause();
                    }

                    if (RigName != "None")
                    {
                        if (ModeToChangeTo != "")
                        {
                            if (ModeToChangeTo == "CW" && Variables.currentMode == "CW" && strMode == "CW" && DontSendCWCommandIfAlreadyOnMode)  //buffer should match
                            {
                                strMode = "CW";
                                System.Windows.Forms.Application.DoEvents();
                                return;  
                            }

                            // Pending data gets up to 2000 ms to drain, then 99 ms more, before
                            // the mode command goes out.
                            System.Windows.Forms.Application.DoEvents();
                            LoopingDataPause();
                            GeneralDelay(99);

                            switch (RigName)
                            {
                                case "Kenwood":
                                case "FlexRadio":
                                case "Kenwood2":
                                case "Elecraft":
                                    // Modes with no entry leave workString empty, and writing an
                                    // empty string sends nothing, so "PSK" or "DIG" produce no
                                    // command for this family.
                                    if (ModeToChangeTo == "CW") workString = "MD3;";
                                    if (ModeToChangeTo == "LSB") workString = "MD1;";
                                    if (ModeToChangeTo == "USB") workString = "MD2;";
                                    if (ModeToChangeTo == "AM") workString = "MD5;";
                                    if (ModeToChangeTo == "RTTY") workString = "MD6;";
                                    if (ModeToChangeTo == "FM") workString = "MD4;";
                                    if (ModeToChangeTo == "FSK") workString = "MD6;";
                                    comPort.Write(workString);
                                    break;

                                case "Icom":
                                case "Icom2":
                                case "Ten Tec Omni VI":
                                case "Icom 735":

                                    // The frame reuses the third pair of readFrequencyCommand, so
                                    // that command must be at least eight characters long.
                                    workString = "FEFE" + readFrequencyCommand.Substring(6, 2);

                                    if (ModeToChangeTo == "CW") workString = workString + "E00603FD";
                                    if (ModeToChangeTo == "LSB") workString = workString + "E00600FD";
                                    if (ModeToChangeTo == "USB") workString = workString + "E00601FD";
                                    if (ModeToChangeTo == "AM") workString = workString + "E00602FD";
                                    if (ModeToChangeTo == "RTTY") workString = workString + "E00604FD";
                                    if (ModeToChangeTo == "FM") workString = workString + "E00605FD";
                                    if (ModeToChangeTo == "CW-R") workString = workString + "E00607FD";
                                    if (ModeToChangeTo == "RTTY-R") workString = workString + "E00608FD";
                                    comPort.Write(StringFunctions.ConvertTwoCharacterPairsToHex(workString));
                                    break;

                                case "Ten Tec Orion":
                                case "Ten Tec Eagle":
                                case "Ten Tec Argonaut VI":
                                    //32 = AM  33 = USB  34 = LSB  35 = CW  36 = FM  37 = CWI  38 = RTTY 39 = (SSB I/II), 41 = (CW I/II)
                                    //42 = (RTTY I/II)  46 = SSB (?) 

                                    if (ModeToChangeTo == "CW") workString = "3";
                                    if (ModeToChangeTo == "LSB") workString = "1";
                                    if (ModeToChangeTo == "USB") workString = "0";
                                    if (ModeToChangeTo == "AM") workString = "4";
                                    if (ModeToChangeTo == "RTTY") workString = "6";
                                    if (ModeToChangeTo == "FM") workString = "5";
                                    if (ModeToChangeTo == "CW-R") workString = "2";
                                    //0: USB 1: LSB 2: CW 3: CW-R 4: AM 5: FM 6: RTTY
                                    comPort.Write("*RMM" + workString + "\r");
                                    break;

                                    case "Ten Tec Fnt Pnl":
                                case "Ten Tec Omni VII":
                                    //32 = AM  33 = USB  34 = LSB  35 = CW  36 = FM  37 = CWI  38 = RTTY 39 = (SSB I/II), 41 = (CW I/II)
                                    //42 = (RTTY I/II)  46 = SSB (?) 

                                    if (ModeToChangeTo == "CW") workString = "3";
                                    if (ModeToChangeTo == "LSB") workString = "2";
                                    if (ModeToChangeTo == "USB") workString = "1";
                                    if (ModeToChangeTo == "AM") workString = "0";
                                    if (ModeToChangeTo == "RTTY") workString = "6";
                                    if (ModeToChangeTo == "FM") workString = "4";
                                    //00 - AM, 01 - USB, 02 - LSB, 03 - CW, 04 - FM, 05 - CWI, 06 – RTTY, 07 - SSB I
                                    comPort.Write("*M" + workString + workString + "\r");
                                    break;

                                case "Yaesu - Older":
                                    if (ModeToChangeTo == "CW") workString = "0200000007";
                                    if (ModeToChangeTo == "LSB") workString = "0000000007";
                                    if (ModeToChangeTo == "USB") workString = "0100000007";
                                    if (ModeToChangeTo == "AM") workString = "0400000007";
                                    if (ModeToChangeTo == "DIG") workString = "0A00000007";
                                    if (ModeToChangeTo == "RTTY") workString = "0A00000007";
                                    if (ModeToChangeTo == "FM") workString = "0800000007";
                                    if (ModeToChangeTo == "PKT") workString = "0C00000007";
                                    // Each mode is a fixed ten-character hex string converted to
                                    // five bytes; unmatched modes send nothing.
                                    comPort.Write(StringFunctions.ConvertTwoCharacterPairsToHex(workString));
                                    break;

                                case "Yaesu 757 GX II":
                                case "Yaesu 890":
                                case "Yaesu 900":
                                case "Yaesu 920":
                                case "Yaesu 920A":
                                case "Yaesu 990":
                                case "Yaesu 1000":
                                case "Yaesu 1000 D":
                                case "Yaesu 100D":
                                    if (ModeToChangeTo == "CW") workString = "000000020C";
                                    if (ModeToChangeTo == "CW-R") workString = "000000030C";
                                    if (ModeToChangeTo == "LSB") workString = "000000000C";
                                    if (ModeToChangeTo == "USB") workString = "000000010C";
                                    if (ModeToChangeTo == "AM") workString = "000000040C";
                                    // DIG has no command for this group, so nothing is written for
                                    // it.
                                    if (ModeToChangeTo == "DIG") workString = "";
                                    if (ModeToChangeTo == "RTTY") workString = "000000080C";
                                    if (ModeToChangeTo == "FM") workString = "000000060C";
                                    if (ModeToChangeTo == "PKT") workString = "0000000A0C";
                                    comPort.Write(StringFunctions.ConvertTwoCharacterPairsToHex(workString));
                                    break;

                                case "Yaesu - Newer":
                                case "Yaesu - Newer 2":
                                case "Yaesu 891":
                                case "Yaesu 991":
                                    // The prefix is the first three characters of readModeCommand,
                                    // so "MD0;" with CW gives "MD03;".
                                    if (ModeToChangeTo == "CW") workString = readModeCommand.Substring(0, 3) + "3;";
                                    if (ModeToChangeTo == "LSB") workString = readModeCommand.Substring(0, 3) + "1;";
                                    if (ModeToChangeTo == "USB") workString = readModeCommand.Substring(0, 3) + "2;";
                                    if (ModeToChangeTo == "FM") workString = readModeCommand.Substring(0, 3) + "4;";
                                    if (ModeToChangeTo == "AM") workString = readModeCommand.Substring(0, 3) + "5;";
                                    if (ModeToChangeTo == "RTTY") workString = readModeCommand.Substring(0, 3) + "6;";
                                    if (ModeToChangeTo == "CW-R") workString = readModeCommand.Substring(0, 3) + "7;";
                                    comPort.Write(workString);
                                    break;
                            }

                            // Input produced by the change is discarded so the next read starts
                            // clean.
                            ClearBuffer();
                            LoopingDataPause();
                        }
                    }

                    //we passed 1 as a double for frequency which is just a dummy value to know we are initializing
                    if (qfrequencyChange == 1)
                        aTimer.Enabled = true;
                }

            }
            catch
            { }
        }

        /// <summary>
        /// Picks the mode for a frequency in MHz. Below 222 MHz the privilege list is searched
        /// first for an "E" entry containing the frequency, giving "CW" or "USB". With
        /// returnSubSegment set, the first "S" entry containing it returns its mode text directly.
        /// Otherwise a built-in table gives "CW" inside the listed segments and "USB" elsewhere.
        /// Then 1.8–2.0 gives "", "USB" below 7.3001 becomes "LSB", and 5.3–5.45 forces "USB". Any
        /// exception returns "".
        /// </summary>
        public static string DetermineMode(double qFrequencyChange, string ModeToChangeTo, bool returnSubSegment = false)
        {
            try
            {
                //200M code tweak private part 1 of 2
                bool privateCWSSB = false;
                
                if (qFrequencyChange < 222 && FrequencyPrivilegeList.FrequencyprivilegeList.Count > 0)
                {
                    VariablesFrequencyList checkdic = null;

                    // Limits are compared strictly, so a frequency exactly on a boundary does not
                    // match.
                    checkdic = FrequencyPrivilegeList.FrequencyprivilegeList.Find(c => c.fldLicenseClass == "E" && c.fldModePhCwAll == "CW" && c.fldLowerLimit < qFrequencyChange && c.fldUpperLimit > qFrequencyChange);
                    if (checkdic != null)
                    {
                        privateCWSSB = true;
                        ModeToChangeTo = "CW";
                    }
                    else
                    {
                        checkdic = FrequencyPrivilegeList.FrequencyprivilegeList.Find(c => c.fldLicenseClass == "E" && c.fldModePhCwAll == "PH" && c.fldLowerLimit < qFrequencyChange && c.fldUpperLimit > qFrequencyChange);
                        if (checkdic != null)
                        {
                            privateCWSSB = true;
                            ModeToChangeTo = "USB";
                        }
                    }
                } 

                if(returnSubSegment && FrequencyPrivilegeList.FrequencyprivilegeList.Count > 0)
                {
                    // The lower limit is inclusive here, unlike the checks above, and the returned
                    // text is not passed through the rules below.
                    int matchIndex = FrequencyPrivilegeList.FrequencyprivilegeList.FindIndex(a => a.fldLicenseClass == "S" && a.fldLowerLimit <= qFrequencyChange && a.fldUpperLimit > qFrequencyChange);
                    if (matchIndex > -1)
                    {
                        return FrequencyPrivilegeList.FrequencyprivilegeList[matchIndex].fldModePhCwAll;
                    }
                }

                if (!privateCWSSB)
                {
                    ModeToChangeTo = "USB";

                    // Ranges are inclusive at both ends, so 14.150 gives CW and 14.151 gives USB.
                    if (qFrequencyChange >= 3.500 && qFrequencyChange <= 3.600) ModeToChangeTo = "CW";
                    else if (qFrequencyChange >= 7.000 && qFrequencyChange <= 7.125) ModeToChangeTo = "CW";
                    else if (qFrequencyChange >= 10.100 && qFrequencyChange <= 10.150) ModeToChangeTo = "CW";
                    else if (qFrequencyChange >= 14.000 && qFrequencyChange <= 14.150) ModeToChangeTo = "CW";
                    else if (qFrequencyChange >= 18.068 && qFrequencyChange <= 18.110) ModeToChangeTo = "CW";
                    else if (qFrequencyChange >= 21.000 && qFrequencyChange <= 21.200) ModeToChangeTo = "CW";
                    else if (qFrequencyChange >= 24.890 && qFrequencyChange <= 24.930) ModeToChangeTo = "CW";
                    else if (qFrequencyChange >= 28.000 && qFrequencyChange <= 28.300) ModeToChangeTo = "CW";
                    else if (qFrequencyChange >= 50.000 && qFrequencyChange <= 50.100) ModeToChangeTo = "CW";
                    else if (qFrequencyChange >= 144.000 && qFrequencyChange <= 144.100) ModeToChangeTo = "CW";
                }

                //run the changes that would change mode regardless of private status
                if (qFrequencyChange >= 1.800 && qFrequencyChange <= 2.000) ModeToChangeTo = ""; //160 - don't change the mode through this method so in contest decides mode
                
                // Runs after the table, so 3.800 becomes "LSB" while 14.250 stays "USB"; it also
                // changes privilege-list "USB" results below 7.3001.
                if (ModeToChangeTo == "USB" && qFrequencyChange < 7.3001) ModeToChangeTo = "LSB";

                // Applied last: 5.35 first becomes "LSB" through the previous rule and is then
                // forced back to "USB".
                if (qFrequencyChange >= 5.3 && qFrequencyChange <= 5.45) ModeToChangeTo = "USB"; 

                return ModeToChangeTo;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Waits on the calling thread until the port has no unread bytes or 2000 ms have passed,
        /// whichever comes first, spinning without sleeping. It returns at once when
        /// ImmediatelySendCommand is set.
        /// </summary>
        private static void LoopingDataPause()
        {
            if (ImmediatelySendCommand)
                return;

            //3600 for 4800 baud (a char every .0028 seconds), 360000 for 5600 baud, a char every .0025
            //this code is looping waiting for data to send and process before changing to a new frequency / mode.  While there may be a smarter way to do this, it takes less than .5 seconds all above rigs tested at highest baud rates
            //it needs to be a tad longer for lower baud rates, so doubling it to 2000 milliseconds didn't cause any issues and a few rigs behave intermittently if we change modes too fast
            double pollTimeOut = 2000;
            Stopwatch pollLoop = new Stopwatch();
            pollLoop.Start();
            while (pollLoop.ElapsedMilliseconds < pollTimeOut && comPort.BytesToRead > 0)
            {
                //don't do anything, just wait, this loop goes on until the buffer bytes to read is zero because the SerialDataReceived routine catches it even if we don't 
            }
            pollLoop.Stop();
        }

        /// <summary>
        /// Reads and discards whatever is pending and empties the shared buffer too, so anything a
        /// parser had not yet used is lost. It is skipped for the file-based and helper rigs, and
        /// errors are ignored.
        /// </summary>
        public static void ClearBuffer()
        {
            try
            {
                if (comPort != null && comPort.IsOpen)
                {
                    if (RigName != "Ten Tec Pegasus" && RigName != "Flex API")      //I have seen situations where a Pegasus will hang us calling the function, so in the event we are using a pegasus, just skip this routine for now, don't worry yet because the IsOpen function should prevent it from being a problem
                    {
                        if (comPort.BytesToRead > 0)
                        {
                            buffer = comPort.ReadExisting();
                            buffer = "";
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Thread.Sleep blocks the calling thread for the whole delay, and the change methods chain
        /// several of these delays.
        /// </summary>
        private static void GeneralDelay(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// Lock object used around the upper-casing step in PH_CWorDig.
        /// </summary>
        private static object lockThis = new object();

        /// <summary>
        /// Reduces a mode name to a group. A case-insensitive match in ContestSpecificModeList
        /// comes first and is returned in the list's spelling. Then SSB, LSB, USB, FM, AM, PH and
        /// the empty string give "PH"; CW and CW-R give "CW"; everything else, such as "RTTY" or
        /// "PSK", gives "DIG". A null input makes ToUpper throw, which returns "DIG".
        /// </summary>
        public static string PH_CWorDig(string q)
        {
            try
            {
                lock(lockThis)
                {
                    q = q.ToUpper();
                }
                //for large contests but small mode efficiencies 200M we need a custom mode value for the mode groups, do not remove comparison logic in the data grid for this
                if (ContestSpecificModeList.Count > 0)
                {
                    for (int looper = 0; looper < ContestSpecificModeList.Count; looper++)
                    {
                        if (q == ContestSpecificModeList[looper].ToUpper())
                            return ContestSpecificModeList[looper];
                    }
                }

                if (q == "SSB" || q == "LSB" || q == "USB" || q == "FM" || q == "AM" || q == "PH" || q == "") return "PH";
                if (q == "CW" || q == "CW-R") return "CW";
                return "DIG";
            }
            catch
            {
                return "DIG";
            }
        }

        //FENVIDEX API calls

        private static void RFIAPIN3FJPChangeFrequency(double qFreqChange)
        {
            // Sends the frequency in MHz as double.ToString text inside the command; send errors
            // are ignored.
            try
            {
                //<CMD><CHANGEFREQ><VALUE>14.075</VALUE></CMD>
                N3FJPAPIClient.Send("<CMD><CHANGEFREQ><VALUE>" + qFreqChange.ToString() + "</VALUE></CMD>", false);
            }
            catch
            { }

        }

        private static void RFIAPIN3FJPChangeMode(string ModeToChangeTo)
        {
            // Sends the mode text unchanged; send errors are ignored.
            try
            {
                //<CMD><CHANGEMODE><VALUE>SSB</VALUE></CMD>
                N3FJPAPIClient.Send("<CMD><CHANGEMODE><VALUE>" + ModeToChangeTo + "</VALUE></CMD>", false);
            }
            catch
            { }
        }

        public static void TestCommandFromRigInterfaceFormPollingRig()
        {
            string valueToSend = "";
            switch (RigName)
            {
                default:
                valueToSend = "";
                string v5 = StringFunctions.HexValuesSplitAndCreateCharacters(valueToSend);

                ClearBuffer();
                System.Windows.Forms.Application.DoEvents();

                comPort.Write(valueToSend);

                break;
            }
        }

        /// <summary>
        /// Keys the transmitter for the selected rig, but only while polling. The timer is stopped
        /// and pending input flushed, a rig-specific command is written, and after 500 ms the timer
        /// is started again, even after an exception. Rig names with no case, such as "None",
        /// "Other", "Client API" and the TCP API rig, send nothing but still pause polling.
        /// </summary>
        public static void SetRigToTransmit()
        {
            try
            {
                if (!PollingRig)
                    return;

                if(aTimer != null)
                aTimer.Stop();
                ClearBuffer();
                System.Windows.Forms.Application.DoEvents();

                if (RigName != "Flex API")
                {
                    // The helper rig skips the 50 ms settle delay.
                    GeneralDelay(50);
                }

                string tx;

                
                switch (RigName)
                {
                    case "Icom":
                    case "Icom2":
                    case "Icom 735":
                        // Built from the third pair of readFrequencyCommand, then converted from
                        // spaced hex pairs to bytes.
                        tx = "FE FE " + readFrequencyCommand.Substring(6, 2) + " E0 1C 00 01 FD";
                        comPort.Write(StringFunctions.HexValuesSplitAndCreateCharacters(tx));
                        break;
                    case "FlexRadio":
                    case "Elecraft":
                    case "Kenwood":
                    case "Kenwood2":
                        tx = "TX;";
                        comPort.Write(tx);
                        break;
                    case "Flex API":
                        Flex.SetRigToTransmit();
                        break;                    
                    case "Ten Tec Orion":
                    case "Ten Tec Eagle":
                    case "Ten Tec Fnt Pnl":
                    case "Ten Tec Argonaut VI":
                    case "Ten Tec Omni VI":
                    case "Ten Tec Omni VII":
                        comPort.Write("2A 54 4B 0D\r");
                        break;
                    case  "Yaesu - Older":
                    case "Yaesu 890":
                    case "Yaesu 900":
                    case "Yaesu 920":
                    case "Yaesu 920A":
                    case "Yaesu 990":
                    case "Yaesu 1000 D":
                    case "Yaesu 1000":
                    case "Yaesu 757 GX II":
                    case "Yaesu 100D":
                        tx = "00 00 00 01 0F";
                        comPort.Write(StringFunctions.HexValuesSplitAndCreateCharacters(tx));

                        // One rig name gets a second command 100 ms after the first.
                        if (RigName == "Yaesu - Older")
                        {
                            Application.DoEvents();
                            GeneralDelay(100);
                            tx = "00 00 00 00 08";
                            comPort.Write(StringFunctions.HexValuesSplitAndCreateCharacters(tx));
                        }
                        break;
                    case "Yaesu - Newer":
                    case "Yaesu - Newer 2":
                    case "Yaesu 891":
                    case "Yaesu 991":
                        tx = "TX1;";
                        comPort.Write(tx);
                        break;
                    default:
                        break;
                }

                // 500 ms lets the rig act on the command before polling resumes; Start runs
                // whether or not the timer was running before the call.
                GeneralDelay(500);
                if(aTimer != null)
                aTimer.Start();
            }
            catch
            {
                if(aTimer != null)
                aTimer.Start();
            }
        }

        /// <summary>
        /// Counterpart of SetRigToTransmit that returns the rig to receive. It waits 150 ms before
        /// writing for every rig, including the helper, and sends the matching receive command for
        /// each family.
        /// </summary>
        public static void SetRigToReceive()
        {
            try
            {
                if (!PollingRig)
                    return;

                if(aTimer != null)
                aTimer.Stop();
                ClearBuffer();
                System.Windows.Forms.Application.DoEvents();
                
                GeneralDelay(150);

                string rx;
                
                switch (RigName)
                {
                    case "Icom":
                    case "Icom2":
                    case "Icom 735":
                        // Same frame as the transmit command, with a different final data pair.
                        rx = "FE FE " + readFrequencyCommand.Substring(6, 2) + " E0 1C 00 00 FD";
                        comPort.Write(StringFunctions.HexValuesSplitAndCreateCharacters(rx));
                        break;
                    case "FlexRadio":
                    case "Elecraft":
                    case "Kenwood":
                    case "Kenwood2":
                        rx = "RX;";
                        comPort.Write(rx);
                        break;
                    case "Flex API":
                        Flex.SetRigToReceive();
                        break;
                    case "Ten Tec Orion":
                    case "Ten Tec Eagle":
                    case "Ten Tec Fnt Pnl":
                    case "Ten Tec Argonaut VI":
                    case "Ten Tec Omni VI":
                    case "Ten Tec Omni VII":
                        comPort.Write("2A 54 55 0D\r");
                        break;
                    case "Yaesu - Older":
                    case "Yaesu 890":
                    case "Yaesu 900":
                    case "Yaesu 920":
                    case "Yaesu 920A":
                    case "Yaesu 990":
                    case "Yaesu 1000 D":
                    case "Yaesu 1000":
                    case "Yaesu 757 GX II":
                    case "Yaesu 100D":
                        rx = "00 00 00 00 0F";
                        comPort.Write(StringFunctions.HexValuesSplitAndCreateCharacters(rx));

                        // As in SetRigToTransmit, one rig name gets a second command after 100 ms.
                        if (RigName == "Yaesu - Older")
                        {
                            Application.DoEvents();
                            GeneralDelay(100);
                            rx = "00 00 00 00 88";
                            comPort.Write(StringFunctions.HexValuesSplitAndCreateCharacters(rx));

                        }

                        break;
                    case "Yaesu - Newer":
                    case "Yaesu - Newer 2":
                    case "Yaesu 891":
                    case "Yaesu 991":
                        rx = "TX0;";
                        comPort.Write(rx); 
                        break;
                    default:
                        break;
                }

                GeneralDelay(500);
                if(aTimer != null)
                aTimer.Start();
            }
            catch
            {
                if(aTimer != null)
                aTimer.Start();
            }
        }

        /// <summary>
        /// Switches between two saved rig setups, but only while polling. Variables.LastRigToggled
        /// picks the file: 1 loads Rig1Path and stores 0, and any other value loads Rig2Path and
        /// stores 1. The index flips before the file is checked, so when the chosen file is missing
        /// the next call tries the other one. Otherwise it clears the controls and the shared
        /// reading, closes the port, loads the settings, reopens, and announces the swap over the
        /// TCP layer.
        /// </summary>
        public static void SwapRigs(RigInterface rfi, Control bnd, Control mode, TextBox freq, Label bndl, Label model, Label freql, Label lblDialogue = null)
        {
            try
            {
                if (PollingRig)
                {
                    string filePath = "";

                    if (Variables.LastRigToggled == 1)
                    {
                        filePath = Variables.Rig1Path;
                        Variables.LastRigToggled = 0;
                    }
                    else
                    {
                        filePath = Variables.Rig2Path;
                        Variables.LastRigToggled = 1;
                    }

                    // A missing or empty path leaves the current rig open and only marks the
                    // frequency label.
                    if(filePath.Length == 0 || !ApplicationPath.FileExists(filePath))
                    {
                        freql.Text = "Rig?";
                        return;
                    }

                    bnd.Text = "";
                    mode.Text = "";
                    freq.Text = "";
                    freql.Text = "";
                    strFrequency = "";
                    strMode = "";

                    // The port has to close before the new settings overwrite the static fields,
                    // because ClosePort branches on RigName.
                    rfi.ClosePort();

                    Application.DoEvents();

                    LoadRigInterfaceSettings(filePath);
                    // LastRigToggled has already flipped, so loading Rig1Path shows "Rig 1" and
                    // loading Rig2Path shows "Rig 2".
                    if (lblDialogue != null)
                        lblDialogue.Text = "Rig " + (Variables.LastRigToggled + 1).ToString() + " selected = " + RigName;

                    Application.DoEvents();

                    // The swap event below is sent whatever OpenPort returns.
                    rfi.OpenPort();

                    N3FJPTCP.Send("<CMD><RIGSWAPEVENT><RIG>" + RigName + "</RIG><RIGINDEX>" + Variables.LastRigToggled.ToString() + "</RIGINDEX></CMD>");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sends a raw command. The TCP API rig forwards it inside a SENDRIGCOMMAND message, while
        /// a serial rig gets it written directly with polling paused and pending input flushed.
        /// With ConvertToHexIfNeeded, the command is treated as unspaced two-character hex pairs,
        /// so "FEFE" becomes two bytes. Errors restart the timer if polling is on and are shown in
        /// a message box.
        /// </summary>
        public static void SendRigAPICommand(string command, bool ConvertToHexIfNeeded)
        {
            try
            {
                if (RigName == "FENVIDEX API")
                {
                    N3FJPAPIClient.Send("<CMD><SENDRIGCOMMAND><VALUE>" + command + "</VALUE></CMD>", false);
                    return;
                }

                if (comPort.IsOpen)
                {
                    aTimer.Enabled = false;
                    ClearBuffer();

                    if (ConvertToHexIfNeeded)
                        command = StringFunctions.ConvertTwoCharacterPairsToHex(command);

                    comPort.Write(command);
                    Application.DoEvents();

                    aTimer.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                if (aTimer != null && PollingRig)
                    aTimer.Enabled = true;
                MessageBox.Show(ex.Message, "Unable to Send Rig Command", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Nudges the frequency for an arrow key, with steps in hertz that depend on the current
        /// mode group. Phone uses 500 (fine 150) for Right/Left and 50 (fine 10) for Down/Up; other
        /// groups use 250/80 and 20/5. Left and Up are negative unless InvertKeyboardUpDown flips
        /// Up and Down. For example, phone Right from 14.250 gives 14.2505 MHz, sent through
        /// ChangeFrequency with a mode change allowed. Any other direction resends the current
        /// frequency.
        /// </summary>
        public static void TuneVFOFromKeypress(string direction, bool FineTune = false)
        {
            try
            {
                if(PollingRig)
                {
                    double freqChange = 0;

                    if (PH_CWorDig(Variables.currentMode) == "PH")
                    {
                        if (direction == "Right")
                        {
                            freqChange = 500; if (FineTune) freqChange = 150;
                        }

                        if (direction == "Left")
                        {
                            freqChange = -500; if (FineTune) freqChange = -150;
                        }

                        if (direction == "Down")
                        {
                            freqChange = 50; if (FineTune) freqChange = 10;
                        }

                        if (direction == "Up")
                        {
                            freqChange = -50; if (FineTune) freqChange = -10;
                        }
                    }
                    else
                    {
                        if (direction == "Right")
                        {
                            freqChange = 250; if (FineTune) freqChange = 80;
                        }

                        if (direction == "Left")
                        {
                            freqChange = -250; if (FineTune) freqChange = -80;
                        }

                        if (direction == "Down")
                        {
                            freqChange = 20; if (FineTune) freqChange = 5;
                        }

                        if (direction == "Up")
                        {
                            freqChange = -20; if (FineTune) freqChange = -5;
                        }
                    }

                    if(InvertKeyboardUpDown)
                    {
                        if (direction == "Up" || direction == "Down")
                            freqChange = freqChange * -1;
                    }

                    freqChange = freqChange / 1000000;

                    // The step is applied to the last polled numFrequency, which ChangeFrequency
                    // updates at once while polling, so repeated key presses accumulate.
                    ChangeFrequency((numFrequency + freqChange), true, false);
                }
            }
            catch
            { }
        }
    }
}
