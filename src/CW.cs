/*
 * Keys a transmitter in Morse code. Text queued in CWBuffer is turned, one character at a time,
 * into unit-length on/off patterns that drive the RTS or DTR line of a serial port, or it is
 * handed to the Winkey class (option 3) or N3FJPAPIClient (option 4). SendBuffer is the entry
 * point: it appends text and, for serial keying, runs LoopThroughBuffer. That loop sends the first
 * buffered character through sendCharacter and TransmitCharacterArray, then drops it, until the
 * buffer is empty or StopSendingNow clears processingCWBuffer. Each unit lasts the time Delay
 * derives from WordsPerMinute, and Application.DoEvents calls between units let UI handlers change
 * this shared static state mid-send. Settings round-trip through a preferences file, and two
 * events report that sending has finished and that settings were saved.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using System.Threading;
using System.Diagnostics;

namespace ZalleDor
{
    class CW
    {
        /// <summary>
        /// Single shared port, used for the keying line and, when enabled, for the second "linear"
        /// line driven by LinearKeydownUpdate.
        /// </summary>
        public static SerialPort comPort = new SerialPort();
        public static string comPortName = "";
        /// <summary>
        /// Selects the output path: 0 sends nothing, 1 keys RTS, 2 keys DTR, 3 routes to the Winkey
        /// class and 4 forwards to N3FJPAPIClient.
        /// </summary>
        public static byte KeyingOption = 0;
        /// <summary>
        /// Set true by KeyDown and false by KeyUp and StopSendingNow.
        /// </summary>
        public static bool keyingNow = false;
        /// <summary>
        /// Queue of upper-cased text still to send; while LoopThroughBuffer runs, index 0 is the
        /// character currently being keyed and is removed only after it finishes.
        /// </summary>
        public static string CWBuffer = "";
        /// <summary>
        /// True while LoopThroughBuffer is running; it blocks a second loop from starting, and
        /// clearing it ends both the loop and the Stopwatch wait in Delay.
        /// </summary>
        public static bool processingCWBuffer = false;
        /// <summary>
        /// Picks how Delay waits: 1 is a Stopwatch busy-wait, 2 is a calibrated counting loop and 3
        /// is Thread.Sleep; any other value gives no delay at all.
        /// </summary>
        public static byte timerOption = 1;
        public static double WordsPerMinute = 18;
        /// <summary>
        /// Calibration for timer option 2; zero means not measured yet, and Delay then calls
        /// CalculateLoopDelay on first use.
        /// </summary>
        public static double LoopOptionDelayNumberOfLoopsPerMillisecond = 0;

        public static bool keyboardSending = false;

        /// <summary>
        /// Counted in units: positive values append silent units to a space, and values from -1 to
        /// -8 shorten it.
        /// </summary>
        public static int WordSpace = 0; // extra spacing characters between words
        /// <summary>
        /// Silent units appended after every character, including characters that produce no
        /// pattern.
        /// </summary>
        public static int CharacterSpace = 0; //extra spacing between chracters

        public static bool RepeatOn = false; // checked when using the repeat F key option
        /// <summary>
        /// Seconds; CWFKeyRigMessages multiplies it by 1000 for a timer interval, so 2.3 becomes
        /// 2300 ms.
        /// </summary>
        public static double RepeatDelay = 2.3; //time between start of repeats
        /// <summary>
        /// Spliced into the buffer by the "$" macro character.
        /// </summary>
        public static string CallField = "";
        /// <summary>
        /// Spliced in by "*" unless empty or "599".
        /// </summary>
        public static string RSTSentField = "";

        public static bool FasterEsc = true; // attempt to use process all window messages to detect Esc key if faster between key strokes.
        //If false, escape key will not be tested until the character completes sending.
        public static bool NeedToEnterContact = false;

        public static bool ShowMiniOnStartup = false; // whether to show the F key panel on startup

        public static bool GoAuto = false;

        public static bool LinearKeydownEnabled = false;
        /// <summary>
        /// Tracks whether the linear line is asserted, so the lead and tail delays run only on a
        /// change of state and not on every element.
        /// </summary>
        public static bool LinearKeyedNow = false;
        /// <summary>
        /// Milliseconds to wait after asserting the linear line and before the first key-down.
        /// </summary>
        public static int LinearLead = 10;
        /// <summary>
        /// Milliseconds to hold the linear line after the last key-up before releasing it.
        /// </summary>
        public static int LinearTail = 5;

        // F key programmable strings
        public static string F1String = "TEST";
        public static string F2String = "";
        public static string F3String = "";
        public static string F4String = "";
        public static string F5String = "";
        public static string F6String = "";
        public static string F7String = "";
        public static string F8String = "";
        public static string F9String = "VVV DE";
        public static string F10String = "";
        public static string F11String = "";

        // signals that there are no more characters left in the buffer to send.
        public delegate void SendingComplete();
        /// <summary>
        /// Backing delegate for CompletedSending; LoopThroughBuffer raises it through
        /// OnCompletedSending.
        /// </summary>
        private static SendingComplete SendingCompleteEvent;
        public static event SendingComplete CompletedSending
        {
            // Lock-free subscribe: it builds the combined delegate from a snapshot and publishes
            // it with CompareExchange only if the field still holds that snapshot, otherwise it
            // retries with the newer value, so concurrent subscribers are not lost.
            add
            {
                SendingComplete newSendingCompleteEvent = SendingCompleteEvent;
                SendingComplete temp;
                do
                {
                    temp = newSendingCompleteEvent;
                    SendingComplete newTemp = (SendingComplete)Delegate.Combine(temp, value);
                    newSendingCompleteEvent = System.Threading.Interlocked.CompareExchange<SendingComplete>(ref SendingCompleteEvent, newTemp, temp);
                }
                while (newSendingCompleteEvent != temp);
            }
            // Same retry loop as add, using Delegate.Remove.
            remove
            {
                SendingComplete newSendingCompleteEvent = SendingCompleteEvent;
                SendingComplete temp;
                do
                {
                    temp = newSendingCompleteEvent;
                    SendingComplete newTemp = (SendingComplete)Delegate.Remove(temp, value);
                    newSendingCompleteEvent = System.Threading.Interlocked.CompareExchange<SendingComplete>(ref SendingCompleteEvent, newTemp, temp);
                }
                while (newSendingCompleteEvent != temp);
            }
        }

        /// <summary>
        /// Invokes every subscriber, if any exist.
        /// </summary>
        public static void OnCompletedSending()
        {
            if (SendingCompleteEvent != null) SendingCompleteEvent();
        }

        public delegate void SettingsUpdated();
        private static SettingsUpdated SettingsUpdatedEvent;
        /// <summary>
        /// Raised by SaveCWSettings after the file is written, using the same CompareExchange retry
        /// pattern as CompletedSending.
        /// </summary>
        public static event SettingsUpdated UpdatedSettings
        {
            add
            {
                SettingsUpdated newSettingsUpdatedEvent = SettingsUpdatedEvent;
                SettingsUpdated temp;
                do
                {
                    temp = newSettingsUpdatedEvent;
                    SettingsUpdated newTemp = (SettingsUpdated)Delegate.Combine(temp, value);
                    newSettingsUpdatedEvent = System.Threading.Interlocked.CompareExchange<SettingsUpdated>(ref SettingsUpdatedEvent, newTemp, temp);
                }
                while (newSettingsUpdatedEvent != temp);
            }
            remove
            {
                SettingsUpdated newSettingsUpdatedEvent = SettingsUpdatedEvent;
                SettingsUpdated temp;
                do
                {
                    temp = newSettingsUpdatedEvent;
                    SettingsUpdated newTemp = (SettingsUpdated)Delegate.Remove(temp, value);
                    newSettingsUpdatedEvent = System.Threading.Interlocked.CompareExchange<SettingsUpdated>(ref SettingsUpdatedEvent, newTemp, temp);
                }
                while (newSettingsUpdatedEvent != temp);
            }
        }

        public static void OnSettingsUpdated()
        {
            if (SettingsUpdatedEvent != null) SettingsUpdatedEvent();
        }

        public static void OnStart()
        {
        }

        /// <summary>
        /// Does nothing when the file is missing or holds at most one preference entry. Otherwise
        /// every setting is read from the file; the key names must match those written by
        /// SaveCWSettings.
        /// </summary>
        public static void LoadCWSettings(string path)
        {
            if (ApplicationPath.FileExists(path))
            {
                UserPreferencesGeneric userPreferences = new UserPreferencesGeneric();
                userPreferences.LoadSettingsFile(path);
                if (userPreferences.preferenceData.Length > 1)
                {

                    comPortName = userPreferences.GetUserPerferences("Comportname");
                    // TryParse writes zero or false into the field when parsing fails, so an
                    // unparseable or absent value resets the setting rather than keeping its
                    // previous value.
                    Byte.TryParse(userPreferences.GetUserPerferences("KeyingOption"), out KeyingOption);
                    Byte.TryParse(userPreferences.GetUserPerferences("TimerOption"), out timerOption);
                    double.TryParse(userPreferences.GetUserPerferences("WordsPerMinute"), out WordsPerMinute);
                    int.TryParse(userPreferences.GetUserPerferences("WordSpace"), out WordSpace);
                    int.TryParse(userPreferences.GetUserPerferences("CharacterSpace"), out CharacterSpace);
                    double.TryParse(userPreferences.GetUserPerferences("RepeatDelay"), out RepeatDelay);

                    F1String = userPreferences.GetUserPerferences("F1");
                    F2String = userPreferences.GetUserPerferences("F2");
                    F3String = userPreferences.GetUserPerferences("F3");
                    F4String = userPreferences.GetUserPerferences("F4");
                    F5String = userPreferences.GetUserPerferences("F5");
                    F6String = userPreferences.GetUserPerferences("F6");
                    F7String = userPreferences.GetUserPerferences("F7");
                    F8String = userPreferences.GetUserPerferences("F8");
                    F9String = userPreferences.GetUserPerferences("F9");
                    F10String = userPreferences.GetUserPerferences("F10");
                    F11String = userPreferences.GetUserPerferences("F11");
                    // The saved "LoopDelay" calibration is reused; a stored zero makes Delay
                    // recalibrate on first use.
                    double.TryParse(userPreferences.GetUserPerferences("LoopDelay"), out LoopOptionDelayNumberOfLoopsPerMillisecond);
                    bool.TryParse(userPreferences.GetUserPerferences("FasterEsc"), out FasterEsc);
                    bool.TryParse(userPreferences.GetUserPerferences("ShowMiniOnStartup"), out ShowMiniOnStartup);
                    bool.TryParse(userPreferences.GetUserPerferences("LinearKeyDown"), out LinearKeydownEnabled);
                    int.TryParse(userPreferences.GetUserPerferences("LinearLead"), out LinearLead);
                    int.TryParse(userPreferences.GetUserPerferences("LinearTail"), out LinearTail);
                }

            }
        }

        /// <summary>
        /// Writes every setting into a fresh preferences object, so the file holds exactly these
        /// keys, then notifies UpdatedSettings subscribers.
        /// </summary>
        public static void SaveCWSettings(string path)
        {
            UserPreferencesGeneric userPreferences = new UserPreferencesGeneric();
            userPreferences.UpdateUserPreferences("Comportname", comPortName);
            userPreferences.UpdateUserPreferences("KeyingOption", KeyingOption.ToString());
            userPreferences.UpdateUserPreferences("TimerOption", timerOption.ToString());
            userPreferences.UpdateUserPreferences("WordsPerMinute", WordsPerMinute.ToString());
            userPreferences.UpdateUserPreferences("WordSpace", WordSpace.ToString());
            userPreferences.UpdateUserPreferences("CharacterSpace", CharacterSpace.ToString());
            userPreferences.UpdateUserPreferences("RepeatDelay", RepeatDelay.ToString());
            userPreferences.UpdateUserPreferences("F1", F1String);
            userPreferences.UpdateUserPreferences("F2", F2String);
            userPreferences.UpdateUserPreferences("F3", F3String);
            userPreferences.UpdateUserPreferences("F4", F4String);
            userPreferences.UpdateUserPreferences("F5", F5String);
            userPreferences.UpdateUserPreferences("F6", F6String);
            userPreferences.UpdateUserPreferences("F7", F7String);
            userPreferences.UpdateUserPreferences("F8", F8String);
            userPreferences.UpdateUserPreferences("F9", F9String);
            userPreferences.UpdateUserPreferences("F10", F10String);
            userPreferences.UpdateUserPreferences("F11", F11String);
            userPreferences.UpdateUserPreferences("LoopDelay", LoopOptionDelayNumberOfLoopsPerMillisecond.ToString());
            userPreferences.UpdateUserPreferences("FasterEsc", FasterEsc.ToString());
            userPreferences.UpdateUserPreferences("ShowMiniOnStartup", ShowMiniOnStartup.ToString());
            userPreferences.UpdateUserPreferences("LinearKeyDown", LinearKeydownEnabled.ToString());
            userPreferences.UpdateUserPreferences("LinearLead", LinearLead.ToString());
            userPreferences.UpdateUserPreferences("LinearTail", LinearTail.ToString());

            userPreferences.SaveSettingsFile(path);
            OnSettingsUpdated();
        }

        /// <summary>
        /// Frees the port from other users before opening it: the Winkey connection is always
        /// closed, and PhoneWaves only if it uses the same port name.
        /// </summary>
        public static void OpenPort()
        {
            if (Winkey.WinkeyOpen) Winkey.CloseWinkey(); //if we are trying to open a port, the Winkey should be closed
            if (PhoneWaves.comPortName == comPortName) PhoneWaves.ClosePort(); //if this port is open for PhoneWaves, close it
            try
            {
                comPort.PortName = comPortName;
                comPort.Open();
            }
            catch (System.Exception e)
            {
                // The exception is not rethrown; callers such as KeyDown carry on with the port
                // still closed.
                MessageBox.Show("Unable to open " + comPortName + ".\r\n\r\nMake sure that you have selected a valid port and you are not attempting to share the port with any other function such as rig interface or another application.\r\n\r\n" + e.Message, "Error Opening Com Port for Sending CW", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public static void OnTimedEvent(object source, ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// Also closes the Winkey connection, but only when option 3 is selected.
        /// </summary>
        public static void ClosePort()
        {
            if (comPort.IsOpen) comPort.Close();
            if (KeyingOption == 3 && Winkey.WinkeyOpen) Winkey.CloseWinkey(); //close winkey if that was the keying option
        }

        /// <summary>
        /// For option 4 a fixed step of "1" is forwarded and WordsPerMinute is left unchanged.
        /// Otherwise the speed rises by the given step with no upper limit, and Winkey is told the
        /// new speed when option 3 is active.
        /// </summary>
        public static void CWSpeedFaster(int i)
        {
            if (KeyingOption == 4)
            {
                N3FJPAPIClient.CWFaster("1");
                return;
            }
            WordsPerMinute += i;
            if (KeyingOption == 3) Winkey.SetWinkeySpeed();
        }

        /// <summary>
        /// Mirror of CWSpeedFaster, but the local speed is clamped to at least 1 wpm; at 2 wpm a
        /// step of 2 gives 1.
        /// </summary>
        public static void CWSpeedSlower(int i)
        {
            if (KeyingOption == 4)
            {
                N3FJPAPIClient.CWSlower("1");
                return;
            }
            WordsPerMinute -= i;
            if (WordsPerMinute < 1) WordsPerMinute = 1;
            if (KeyingOption == 3) Winkey.SetWinkeySpeed();
        }

        /// <summary>
        /// Asserts the key line for one unit, acting only for RTS or DTR keying (options 1 and 2).
        /// </summary>
        public static void KeyDown()
        {
            try
            {
                if (KeyingOption > 0 && KeyingOption < 3) //if a keying option has been selected //0 is nothing, 1 is RTS, 2 is DTR
                {
                    // Opens the port lazily on the first key-down.
                    if (!comPort.IsOpen) OpenPort();
                    // Runs before the key line is raised, so the linear lead delay passes before
                    // the first element is keyed.
                    LinearKeydownUpdate(true);
                    if (KeyingOption == 1) comPort.RtsEnable = true;
                    if (KeyingOption == 2) comPort.DtrEnable = true;
                    keyingNow = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Releases the key line, and any failure is swallowed.
        /// </summary>
        public static void KeyUp()
        {
            try
            {
                if (KeyingOption == 1) comPort.RtsEnable = false;
                if (KeyingOption == 2) comPort.DtrEnable = false;

                // During LoopThroughBuffer the current character is still at index 0, so the
                // buffer is never empty here mid-message and the linear line stays up between
                // elements. It drops here only after StopSendingNow has cleared the buffer.
                if (CW.CWBuffer.Length == 0)    //don't unkey if there are still characters left to send
                {
                    LinearKeydownUpdate(false);
                }
                keyingNow = false;
            }
            catch { }
        }

        /// <summary>
        /// Each "1" in a pattern is one unit key-down and each "0" one unit key-up, so a dit is
        /// "1", a dah is "111" and elements are separated by "0". Each letter ends in "000", a
        /// three-unit gap; for example "A" is "10111000" (dit, gap, dah, letter gap).
        /// </summary>
        private static void sendCharacter(string CWCharacter)
        {
            string characterArray = "";
            // Lower-case input maps to the same patterns as upper case.
            CWCharacter = CWCharacter.ToUpper();
            switch (CWCharacter)
            {
                // A space is eight silent units, which together with the previous letter's
                // trailing three makes an eleven-unit word gap at default settings.
                case " ":
                    {
                        characterArray = "00000000";
                        // WordSpace of 2 gives "0000000000" (ten units).
                        if (CW.WordSpace > 0)
                            for (int i = 0; i < CW.WordSpace; i++) characterArray = characterArray + "0";
                        // WordSpace of -3 gives Substring(0, 5), five units; -9 or below leaves
                        // the eight units unchanged.
                        if (CW.WordSpace < 0 && CW.WordSpace > -9) characterArray = characterArray.Substring(0, 8 + CW.WordSpace);
                        break;
                    }
                case "A":
                    {
                        characterArray = "10111000";
                        break;
                    }
                case "B":
                    {
                        characterArray = "111010101000";
                        break;
                    }
                case "C":
                    {
                        characterArray = "11101011101000";
                        break;
                    }
                case "D":
                    {
                        characterArray = "1110101000";
                        break;
                    }
                case "E":
                    {
                        characterArray = "1000";
                        break;
                    }

                case "F":
                    {
                        characterArray = "101011101000";
                        break;
                    }
                case "G":
                    {
                        characterArray = "111011101000";
                        break;
                    }
                case "H":
                    {
                        characterArray = "1010101000";
                        break;
                    }
                case "I":
                    {
                        characterArray = "101000";
                        break;
                    }
                case "J":
                    {
                        characterArray = "1011101110111000";
                        break;
                    }
                case "K":
                    {
                        characterArray = "111010111000";
                        break;
                    }
                case "L":
                    {
                        characterArray = "101110101000";
                        break;
                    }
                case "M":
                    {
                        characterArray = "1110111000";
                        break;
                    }
                case "N":
                    {
                        characterArray = "11101000";
                        break;
                    }
                case "O":
                    {
                        characterArray = "11101110111000";
                        break;
                    }
                case "P":
                    {
                        characterArray = "10111011101000";
                        break;
                    }
                case "Q":
                    {
                        characterArray = "1110111010111000";
                        break;
                    }
                case "R":
                    {
                        characterArray = "1011101000";
                        break;
                    }
                case "S":
                    {
                        characterArray = "10101000";
                        break;
                    }
                case "T":
                    {
                        characterArray = "111000";
                        break;
                    }
                case "U":
                    {
                        characterArray = "1010111000";
                        break;
                    }
                case "V":
                    {
                        characterArray = "101010111000";
                        break;
                    }
                case "W":
                    {
                        characterArray = "101110111000";
                        break;
                    }
                case "X":
                    {
                        characterArray = "11101010111000";
                        break;
                    }
                case "Y":
                    {
                        characterArray = "1110101110111000";
                        break;
                    }
                case "Z":
                    {
                        characterArray = "11101110101000";
                        break;
                    }
                case "0":
                    {
                        characterArray = "1110111011101110111000";
                        break;
                    }
                case "1":
                    {
                        characterArray = "10111011101110111000";
                        break;
                    }
                case "2":
                    {
                        characterArray = "101011101110111000";
                        break;
                    }
                case "3":
                    {
                        characterArray = "1010101110111000";
                        break;
                    }
                case "4":
                    {
                        characterArray = "10101010111000";
                        break;
                    }
                case "5":
                    {
                        characterArray = "101010101000";
                        break;
                    }
                case "6":
                    {
                        characterArray = "11101010101000";
                        break;
                    }
                case "7":
                    {
                        characterArray = "1110111010101000";
                        break;
                    }
                case "8":
                    {
                        characterArray = "111011101110101000";
                        break;
                    }
                case "9":
                    {
                        characterArray = "11101110111011101000";
                        break;
                    }
                case ".":
                    {
                        characterArray = "10111010111010111000";
                        break;
                    }
                case ",":
                    {
                        characterArray = "1110111010101110111000";
                        break;
                    }
                case "?":
                    {
                        characterArray = "101011101110101000";
                        break;
                    }
                case "/":
                    {
                        characterArray = "1110101011101000";
                        break;
                    }
                case "\\":
                    {
                        characterArray = "111010101000111010111000";
                        break;
                    }
                case "-":
                    {
                        characterArray = "1110101010111000";
                        break;
                    }
                case ":":
                    {
                        characterArray = "111010111011101000";
                        break;
                    }
                case "<":
                    {
                        characterArray = "1011101011101000";
                        break;
                    }
                case "=":
                    {
                        characterArray = "1110101010111000";
                        break;
                    }
                case ">":
                    {
                        characterArray = "101010111010111000";
                        break;
                    }
                case "@":
                    {
                        characterArray = "10111010101000";
                        break;
                    }
                // The speed-change characters send no pattern. TransmitCharacterArray still
                // receives an empty string, so only the CharacterSpace units (if any) are keyed,
                // as with any unmatched character.
                case "(":
                    {
                        CW.CWSpeedFaster(2);
                        break;
                    }
                case ")":
                    {
                        CW.CWSpeedSlower(2);
                        break;
                    }
                case "[":
                    {
                        characterArray = "11101110101110001011101000111011101010000";
                        break;
                    }
                case "]":
                    {
                        characterArray = "1110111010111000101010001011101010000";
                        break;
                    }
                case "^":
                    {
                        characterArray = "1001001001001001001001000";
                        break;
                    }

                //special strings go here
                case "!":
                    {
                        // called by the enter button, don't send another character
                        CW.NeedToEnterContact = true;
                        // Returns without transmitting; LoopThroughBuffer then drops the "!" like
                        // any sent character.
                        return;
                    }
                // The macro characters below replace the buffer's first character (themselves)
                // with a space plus expanded text and send nothing. LoopThroughBuffer then strips
                // the placeholder space, so the expansion is keyed next. For example, with
                // CallField "ABC", "$ TU" becomes " ABC TU" and then "ABC TU". This relies on the
                // macro being at index 0, as it is when called from LoopThroughBuffer.
                case "$":
                    {
                        CW.CWBuffer = " " + CW.CallField + CW.CWBuffer.Substring(1);
                        return;
                    }
                case "*":
                    {
                        // An RST of "579" is sent as typed; an empty field or "599" falls through
                        // to "5NN".
                        if (CW.RSTSentField.Length > 0)
                        {
                            if (CW.RSTSentField != "599")
                            {
                                CW.CWBuffer = " " + CW.RSTSentField + CW.CWBuffer.Substring(1);
                                return;
                            }
                        }
                        CW.CWBuffer = " 5NN" + CW.CWBuffer.Substring(1);
                        return;
                    }
                case "#":
                    {
                        // The false argument is passed through to MainWorker as-is; the returned
                        // text is spliced in like the other macros.
                        string serialNumberText = MainWorker.DetermineSerialNumberSent(false);
                        CW.CWBuffer = " " + serialNumberText + CW.CWBuffer.Substring(1);
                        return;
                    }
                case "%":
                    {
                        // The user's county is converted by CountyClass and upper-cased so it
                        // matches the upper-case pattern table.
                        CW.CWBuffer = " " + CountyClass.ConvertCountyToABBR(Variables.userCounty, false).ToUpper() + CW.CWBuffer.Substring(1);
                        return;
                    }

            }
            // Reached for every pattern character and for unmatched characters, which arrive with
            // an empty pattern.
            TransmitCharacterArray(characterArray);
        }

        /// <summary>
        /// Blocks the UI thread for the whole character: each unit sets the key line, then waits
        /// one Delay.
        /// </summary>
        private static void TransmitCharacterArray(string characterArray)
        {
            // Processes pending window messages once before keying, even when FasterEsc is off.
            Application.DoEvents();
            // CharacterSpace of 2 turns "1000" into "100000", adding two silent units after the
            // letter gap.
            for (int i = 0; i < CW.CharacterSpace; i++)
            {
                characterArray = characterArray + "0";
            }

            for (int i = 0; i < characterArray.Length; i++)
            {
                // Any character other than "1" counts as key-up.
                if (characterArray.Substring(i, 1) == "1") KeyDown();
                else KeyUp();
                Delay();
                // With FasterEsc, window messages are handled after every unit. A handler can
                // therefore call StopSendingNow or append text in the middle of a character, and
                // the Stopwatch wait then returns at once for the remaining units.
                if (FasterEsc) Application.DoEvents(); //caused problem with test control in contest entries, testing for problem updating fs appears to have resolved this and fasteresc is needed
                //improved stating and tuning with FasterEsc added to process Esc keys between every dit
            }
        }

        /// <summary>
        /// Routes one piece of input in a fixed order: rig command, backspace, stop, option 4
        /// forwarding, then queueing. Exceptions are swallowed, so a failure anywhere leaves the
        /// buffer as it was at that point.
        /// </summary>
        public static void SendBuffer(string q, Control c)
        {
            try
            {
                //RigInterface commands
                if (q.Length > 2 && q.Substring(0, 3) == "RI:") //record can send rig commands by using RI: at the start of the macro field and then a semi-colon delimited list of commands to send
                {
                    // Everything after the "RI:" prefix goes to the rig and nothing is queued for
                    // keying.
                    string toSend = q.Substring(3);

                    RigInterface.SendRigAPICommand(toSend, RigInterface.ConvertCommandToHex);
                    return;
                }



                // A backspace removes the last queued character; the rest is still sent.
                if (CW.CWBuffer.Length > 0 && q == "\b")
                {
                    // Handled only when something is queued; the removed character is the newest
                    // one, so the character being keyed at index 0 survives unless it is the only
                    // one left.
                    CW.CWBuffer = CW.CWBuffer.Substring(0, CW.CWBuffer.Length - 1);
                    return;
                }

                // For keying options 0 to 3 an empty string means stop: the queue is cleared and
                // the key released.
                if (q.Length == 0 && KeyingOption < 4) //if zero length string sent, stop sending
                {
                    StopSendingNow();
                    return;
                }

                // Option 4 keeps no local queue; the raw text, not upper-cased, is forwarded, and
                // an empty string becomes a stop request.
                if (KeyingOption == 4)
                {
                    if (q.Length == 0) N3FJPAPIClient.CWStop();
                    else N3FJPAPIClient.CWSend(q);
                    return;
                }

                //adding characters to buffer
                CW.CWBuffer = CW.CWBuffer + q.ToUpper();
                if (KeyingOption == 3)
                {
                    // Only the first "!" is removed before the Winkey class sends the buffer, so
                    // later ones remain in the text.
                    int enterIndex = CW.CWBuffer.IndexOf("!");
                    if (enterIndex > -1) CW.CWBuffer = CW.CWBuffer.Substring(0, enterIndex) + CW.CWBuffer.Substring(enterIndex + 1);
                    Winkey.WKTransmit();
                    return; //go directly to winkey function which sends out the buffer. Winkey typically 'busy' loop looking for command response, not possible to send extra buffer while this is ongoing
                }

                // If a loop is already running (for example, this call arrived through a DoEvents
                // inside it), the appended text is simply picked up by that loop, because it
                // rereads CWBuffer on every pass.
                if ((processingCWBuffer == false) && (CW.CWBuffer.Length > 0)) //if not already sending, start sending
                {
                    LoopThroughBuffer(c);
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs on the UI thread until the queue is empty or processingCWBuffer is cleared, keeping
        /// the control c showing the text still to send.
        /// </summary>
        private static void LoopThroughBuffer(Control c)
        {
            processingCWBuffer = true;
            c.Text = CW.CWBuffer;
            c.Visible = true;
            while (CW.CWBuffer.Length > 0 && processingCWBuffer)
            {
                // The character stays at index 0 while it is keyed, which KeyUp and the macro
                // splicing both rely on.
                sendCharacter(CW.CWBuffer.Substring(0, 1));

                //check if the last character in the buffer has been processed, stop sending if so
                if (CW.CWBuffer.Length == 0)
                {
                    // The buffer is empty here only if something cleared it during the character,
                    // such as StopSendingNow from a handler. This path returns without raising
                    // CompletedSending.
                    StopSendingNow();
                    if (!CW.keyboardSending) //if sending from the keyboard, don't hide control
                    {
                        c.Visible = false;
                    }
                    return;
                }

                // Removes the character just sent, or the placeholder space left by a macro
                // expansion.
                CW.CWBuffer = CW.CWBuffer.Substring(1);
                c.Text = CW.CWBuffer;
            }
            // Normal end: in keyboard mode the control stays visible with a prompt, otherwise it
            // is hidden; then the linear line is released and subscribers are told sending is
            // complete.
            processingCWBuffer = false;
            if (keyboardSending)
            {
                c.Text = "Press F12 to exit keyboard CW.";
            }
            else c.Visible = false;
            CW.LinearKeydownUpdate(false);
            OnCompletedSending();
        }

        /// <summary>
        /// One unit lasts 1200 / WordsPerMinute ms: at 18 wpm that is 66.7 ms, at 1 wpm 1200 ms.
        /// </summary>
        private static void Delay()
        {
            double ms = 60.0 / (CW.WordsPerMinute * 50.0) * 1000.0;

            // Busy-waits on a Stopwatch and exits early as soon as processingCWBuffer turns false.
            if (timerOption == 1) //timer option is set from the menu
            {
                Stopwatch s = new Stopwatch(); //stopwatch is more accurate than datetime.now++
                s.Start();
                while (s.ElapsedMilliseconds < ms && processingCWBuffer) ;
                s.Stop();
            }
            else if (timerOption == 2)
            {
                //test for the number of loops per second and then count that...
                if (LoopOptionDelayNumberOfLoopsPerMillisecond == 0) CalculateLoopDelay();
                // Counts to ms times the calibrated loops per millisecond; at 400,000 loops/ms and
                // 66.7 ms that is about 26.7 million iterations.
                int loopDelayCounter = 0;
                while (loopDelayCounter < ms * LoopOptionDelayNumberOfLoopsPerMillisecond) loopDelayCounter++;
            }
            else if (timerOption == 3)
            {
                // Convert.ToInt16 rounds to the nearest whole millisecond, so 66.7 sleeps 67 ms.
                Thread.Sleep((int)Convert.ToInt16(ms));
            }
        }

        /// <summary>
        /// Times a count to ten million with a Stopwatch; if that takes 25 ms the result is 400,000
        /// loops per millisecond. The long division truncates, so 3 ms gives 3,333,333.
        /// </summary>
        public static void CalculateLoopDelay()
        {
            Stopwatch stopW = new Stopwatch();
            stopW.Start();
            int i = 0;
            while (i < 10000000) i++; //count to 10 million
            stopW.Stop();
            LoopOptionDelayNumberOfLoopsPerMillisecond = 10000000 / stopW.ElapsedMilliseconds;
        }

        /// <summary>
        /// Clears the buffer before KeyUp so that KeyUp sees an empty queue and also drops the
        /// linear line. Clearing processingCWBuffer ends LoopThroughBuffer and any Stopwatch wait
        /// in Delay.
        /// </summary>
        public static void StopSendingNow()
        {
            if (KeyingOption == 4)
            {
                N3FJPAPIClient.CWStop();
            }
            CW.keyingNow = false;


            CW.CWBuffer = "";
            // Option 4 has no local key line, so its stop goes only through N3FJPAPIClient.
            if (CW.KeyingOption < 4) CW.KeyUp();
            CW.processingCWBuffer = false;
            if (KeyingOption == 3 && Winkey.WinkeyOpen) Winkey.WKStopSending();
        }

        /// <summary>
        /// Drives the opposite line from the key line (DTR when keying on RTS, RTS when keying on
        /// DTR), only when enabled and the port is open.
        /// </summary>
        public static void LinearKeydownUpdate(bool key)
        {
            try
            {
                if (LinearKeydownEnabled && comPort.IsOpen)
                {
                    if (key)
                    {
                        if (KeyingOption == 2) comPort.RtsEnable = true;
                        if (KeyingOption == 1) comPort.DtrEnable = true;

                        // The lead delay runs only on the unkeyed-to-keyed change, so repeated
                        // key-downs within a message do not wait again.
                        if (!LinearKeyedNow)
                        {
                            LinearDelay(LinearLead);
                        }
                        LinearKeyedNow = true;
                    }
                    else
                    {
                        if (LinearKeyedNow)
                        {
                            // The tail wait happens while the line is still asserted, holding it
                            // LinearTail ms past the last key-up before release.
                            LinearDelay(LinearTail);
                        }
                        LinearKeyedNow = false;
                        if (KeyingOption == 2) comPort.RtsEnable = false;
                        if (KeyingOption == 1) comPort.DtrEnable = false;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles pending window messages, then sleeps the given number of milliseconds on the UI
        /// thread.
        /// </summary>
        private static void LinearDelay(int duration)
        {
            Application.DoEvents();
            Thread.Sleep(duration);
        }

        /// <summary>
        /// Returns true only when the pressed F key's macro was sent to the rig as an "RI:"
        /// command; any exception also yields false.
        /// </summary>
        public static bool CWFKeyRigMessages(KeyEventArgs e, Label lblSmallDialogue, System.Windows.Forms.Timer t, Form f)
        {
            //returns true if sent an F message to the rig and false if rig not in use or no F message sent

            try
            {
                bool rigMessageSent = false;

                // The rig path applies only in CW mode with a named rig that is being polled.
                if ((Variables.currentMode == "CW") && (RigInterface.RigName != "None") && (RigInterface.PollingRig)) //if rig is not polling, no need for this extra work
                {
                    // KeyData includes modifier keys, so only an unmodified F1 to F11 matches;
                    // Shift+F1, for example, returns false.
                    if ((e.KeyData == Keys.F1) || (e.KeyData == Keys.F2) || (e.KeyData == Keys.F3) || (e.KeyData == Keys.F4) || (e.KeyData == Keys.F5) || (e.KeyData == Keys.F6) || (e.KeyData == Keys.F7) || (e.KeyData == Keys.F8) || (e.KeyData == Keys.F9) || (e.KeyData == Keys.F10) || (e.KeyData == Keys.F11))
                    {
                        string userMacroString = "";
                        if (e.KeyData == Keys.F1) userMacroString = CW.F1String;
                        if (e.KeyData == Keys.F2) userMacroString = CW.F2String;
                        if (e.KeyData == Keys.F3) userMacroString = CW.F3String;
                        if (e.KeyData == Keys.F4) userMacroString = CW.F4String;
                        if (e.KeyData == Keys.F5) userMacroString = CW.F5String;
                        if (e.KeyData == Keys.F6) userMacroString = CW.F6String;
                        if (e.KeyData == Keys.F7) userMacroString = CW.F7String;
                        if (e.KeyData == Keys.F8) userMacroString = CW.F8String;
                        if (e.KeyData == Keys.F9) userMacroString = CW.F9String;
                        if (e.KeyData == Keys.F10) userMacroString = CW.F10String;
                        if (e.KeyData == Keys.F11) userMacroString = CW.F11String;

                        // A macro without the "RI:" prefix sends nothing here and the method
                        // returns false for it.
                        if (userMacroString.Length > 2 && userMacroString.Substring(0, 3) == "RI:") //record can send rig commands by using RI: at the start of the macro field and then a semi-colon delimited list of commands to send
                        {
                            userMacroString = userMacroString.Substring(3);

                            RigInterface.SendRigAPICommand(userMacroString, RigInterface.ConvertCommandToHex);
                            rigMessageSent = true;
                        }

                        // Only F1 starts the repeat timer, and only after its rig message was
                        // sent.
                        if (rigMessageSent && e.KeyData == Keys.F1)
                        {
                            // Convert.ToInt32 rounds the product, so a RepeatDelay of 2.3 gives
                            // 2300 ms.
                            t.Interval = System.Convert.ToInt32(CW.RepeatDelay * 1000);
                            FormFunctions.SetTimerEnableSafe(f, t, true);
                            //add timer for Repeat Delay
                        }

                        return rigMessageSent;
                    }
                }
                return false;
            }
            catch { return false; }
        }

    }
}
