/*
 * Plays recorded voice messages through NAudio and keys the transmitter around each one. Keying is
 * done by raising RTS or DTR on a serial port, or by switching the rig through the rig interface.
 * NAudioPlay keys down, shows a status label and only rebuilds the audio reader and device when
 * the file or sound card changes. When playback ends, the stopped handler keys up; for a repeating
 * F1 message it also arms a one-shot timer that plays F1 again. Function-key strings, keying mode,
 * repeat delay and device number are saved and loaded through a generic preferences file. All
 * state is static and is shared with the timer and playback-stopped callbacks.
 */
using System;

using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;

using NAudio;
using NAudio.Wave;
using NAudio.Gui;




namespace ZalleDor
{
    class PhoneWaves
    {
        /// <summary>
        /// Selects the keying method: 1 raises RTS on comPort, 2 raises DTR, and 3 switches the rig
        /// through the rig interface. 0 or any other value keys nothing.
        /// </summary>
        public static byte KeyWhilePlaying = 0;
        /// <summary>
        /// Opened on demand by KeyDown and left open between messages until ClosePort is called.
        /// </summary>
        public static SerialPort comPort = new SerialPort();
        public static string comPortName = ""; //  set this prior to calling the playwav functions so that they can ffound

        /// <summary>
        /// Set by KeyDown and cleared by KeyUp, and also cleared on the failure paths of
        /// NAudioPlay.
        /// </summary>
        public static bool PlayingAudioNow = false;
        /// <summary>
        /// Set only when a keying action was actually issued, either an open port or a configured
        /// rig in mode 3.
        /// </summary>
        public static bool keyingNow = false;

        /// <summary>
        /// Turned on only by F1 when RepeatDelay is positive, and turned off by NAudioStop.
        /// </summary>
        public static bool RepeatOn = false;
        /// <summary>
        /// Delay in seconds before F1 is replayed; the timer interval is this times 1000, so 2.3
        /// gives 2300 ms.
        /// </summary>
        public static double RepeatDelay = 2.3;

        /// <summary>
        /// Each function-key string is either a path to an audio file or an "RI:"-prefixed command
        /// for the rig; see ProcessPHFKeys.
        /// </summary>
        public static string F1String = "";
        public static string F2String = "";
        public static string F3String = "";
        public static string F4String = "";
        public static string F5String = "";
        public static string F6String = "";
        public static string F7String = "";
        public static string F8String = "";
        public static string F9String = "";
        public static string F10String = "";
        public static string F11String = "";
        public static string F12String = "";

        /// <summary>
        /// Output device number handed to NAudio's WaveOut; -1 selects the default wave mapper.
        /// </summary>
        public static int SoundCardSelection = -1;

        /// <summary>
        /// Marks audio as playing, then keys the transmitter using the method chosen by
        /// KeyWhilePlaying.
        /// </summary>
        public static void KeyDown()
        {
            PlayingAudioNow = true;
            if ((KeyWhilePlaying > 0) && (KeyWhilePlaying < 3))
            {
                try
                {
                    if (!comPort.IsOpen)
                    {
                        // When this port has the same name as the CW port, the CW port and keyer
                        // link are closed first so that this Open can take the port.
                        if (comPortName == CW.comPortName) // if we are sharing the port make sure that Winkey is not attached
                        {
                            CW.ClosePort();
                            Winkey.CloseWinkey();
                        }
                        comPort.PortName = comPortName;
                        comPort.Open();
                    }
                    // Only after a successful open is keyingNow set and the chosen line raised.
                    if (comPort.IsOpen)
                    {
                        keyingNow = true;
                        if (KeyWhilePlaying == 1) comPort.RtsEnable = true;
                        else if (KeyWhilePlaying == 2) comPort.DtrEnable = true;
                    }
                }
                catch (Exception error)
                {
                    // If the open fails, a message is shown and nothing is keyed, while
                    // PlayingAudioNow stays true.
                    MessageBox.Show("Unable to open " + comPortName + ".\r\n\r\nMake sure that you have selected a valid port and you are not attempting to share the port with any other function such as rig interface.\r\n\r\n" + error.Message, "Error Opening Com Port for playing wave files",
                                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                if ((RigInterface.RigName != "None") && (KeyWhilePlaying == 3))
                {
                    keyingNow = true;

                    // For most rigs, transmit is set on a separate thread and this thread sleeps
                    // 150 ms so the rig can switch before audio starts. For the API rig name, a TX
                    // command is sent over the API client instead, with no pause.
                    if (RigInterface.RigName != "FENVIDEX API")
                    {
                        System.Threading.Thread runThread = new System.Threading.Thread(SetRigTransmitThread);
                        runThread.Start();
                        System.Threading.Thread.Sleep(150);
                    }
                    else N3FJPAPIClient.Send("<CMD><RIGTX></CMD>", false);
                }
            }
        }

        /// <summary>
        /// Reverses KeyDown: it drops RTS or DTR, or sends the rig back to receive, and leaves the
        /// serial port open. Both flags are cleared even when nothing had been keyed.
        /// </summary>
        public static void KeyUp()
        {
            if ((KeyWhilePlaying > 0) && (KeyWhilePlaying < 3))
            {
                if (KeyWhilePlaying == 1) comPort.RtsEnable = false;
                else if (KeyWhilePlaying == 2) comPort.DtrEnable = false;
            }
            else
            {
                if ((RigInterface.RigName != "None") && (KeyWhilePlaying == 3))
                {
                    if (RigInterface.RigName != "FENVIDEX API")
                    {
                        // Receive is set on a separate thread, and this method does not wait for
                        // it.
                        System.Threading.Thread runThread = new System.Threading.Thread(SetRigReceiveThread);
                        runThread.Start();
                    }
                    else N3FJPAPIClient.Send("<CMD><RIGRX></CMD>", false);
                }
            }
            keyingNow = false;
            PlayingAudioNow = false;
        }

        public static void ClosePort()
        {
            if (comPort.IsOpen) comPort.Close();
        }

        /// <summary>
        /// Writes each setting under a fixed key, which LoadPhoneSettings reads back by the same
        /// names. RepeatDelay is written with the current culture, matching the culture-dependent
        /// double.TryParse on load.
        /// </summary>
        public static void SavePhoneSettings(string path)
        {
            UserPreferencesGeneric settings = new UserPreferencesGeneric();
            settings.UpdateUserPreferences("Comportname", comPortName);
            settings.UpdateUserPreferences("KeyWhilePlaying", KeyWhilePlaying.ToString());
            settings.UpdateUserPreferences("RepeatDelay", RepeatDelay.ToString());
            settings.UpdateUserPreferences("F1", F1String);
            settings.UpdateUserPreferences("F2", F2String);
            settings.UpdateUserPreferences("F3", F3String);
            settings.UpdateUserPreferences("F4", F4String);
            settings.UpdateUserPreferences("F5", F5String);
            settings.UpdateUserPreferences("F6", F6String);
            settings.UpdateUserPreferences("F7", F7String);
            settings.UpdateUserPreferences("F8", F8String);
            settings.UpdateUserPreferences("F9", F9String);
            settings.UpdateUserPreferences("F10", F10String);
            settings.UpdateUserPreferences("F11", F11String);
            settings.UpdateUserPreferences("F12", F12String);
            settings.UpdateUserPreferences("SoundCardSelection", SoundCardSelection.ToString());
            settings.SaveSettingsFile(path);
        }

        /// <summary>
        /// Does nothing if the file is missing or holds at most one preference entry, so the
        /// current values stay as they are. A value that fails TryParse sets its target to 0:
        /// keying becomes off, repeating is disabled, and the device becomes number 0.
        /// </summary>
        public static void LoadPhoneSettings(string path)
        {
            if (ApplicationPath.FileExists(path))
            {
                UserPreferencesGeneric settings = new UserPreferencesGeneric();
                settings.LoadSettingsFile(path);
                if (settings.preferenceData.Length > 1)
                {
                    comPortName = settings.GetUserPerferences("Comportname");
                    byte.TryParse(settings.GetUserPerferences("KeyWhilePlaying"), out KeyWhilePlaying);
                    double.TryParse(settings.GetUserPerferences("RepeatDelay"), out RepeatDelay);
                    F1String = settings.GetUserPerferences("F1");
                    F2String = settings.GetUserPerferences("F2");
                    F3String = settings.GetUserPerferences("F3");
                    F4String = settings.GetUserPerferences("F4");
                    F5String = settings.GetUserPerferences("F5");
                    F6String = settings.GetUserPerferences("F6");
                    F7String = settings.GetUserPerferences("F7");
                    F8String = settings.GetUserPerferences("F8");
                    F9String = settings.GetUserPerferences("F9");
                    F10String = settings.GetUserPerferences("F10");
                    F11String = settings.GetUserPerferences("F11");
                    F12String = settings.GetUserPerferences("F12");
                    int.TryParse(settings.GetUserPerferences("SoundCardSelection"), out SoundCardSelection);
                }
            }
        }



        /// <summary>
        /// Makes sure the PlaybackStopped handler and the timer are set up only once.
        /// </summary>
        private static bool Initialized = false;
        /// <summary>
        /// A single output device is reused for every message.
        /// </summary>
        private static WaveOut NAudioDevice = new WaveOut();
        /// <summary>
        /// The reader stays open after playback so the same file can be replayed by rewinding it
        /// instead of reopening.
        /// </summary>
        private static AudioFileReader afr;
        /// <summary>
        /// Compared in NAudioPlay to decide whether the reader must be rebuilt; clearing it forces
        /// a rebuild.
        /// </summary>
        public static string LastFilePlayed = "";

        /// <summary>
        /// Replay timer. Its 2100 ms starting interval is replaced by RepeatDelay before it is ever
        /// enabled.
        /// </summary>
        private static System.Timers.Timer aTimer;
        private static Label statusLabel = new Label();
        private static Boolean statusLabelVisibleOnStop = false;
        /// <summary>
        /// The form and label are placeholders until a caller passes real ones. The callbacks use
        /// them to reach the UI through FormFunctions.
        /// </summary>
        private static Form FormForThreading = new Form();

        public static void InitializeNAudio()
        {
            if (!Initialized)
            {
                NAudioDevice.PlaybackStopped += new EventHandler<StoppedEventArgs>(device_PlaybackStopped);
                aTimer = new System.Timers.Timer(2100);
                aTimer.Elapsed += OnTimedEvent;
                Initialized = true;
            }
        }

        /// <summary>
        /// Starts playing file and returns true once playback has begun. An empty or missing file
        /// shows a message and returns false without keying. Any exception unkeys, shows the error
        /// and returns false.
        /// </summary>
        public static bool NAudioPlay(string file, Form f, Label l, bool lblVisibleOnStop = false)
        {
            try
            {
                if (!Initialized) InitializeNAudio();
                
                if ((file.Length > 0) && ApplicationPath.FileExists(file))
                {
                    // A message already playing is stopped first. NAudioStop also keys up and
                    // clears RepeatOn, so interrupting a message turns repeating off. DoEvents
                    // lets queued UI messages run before keying again.
                    if (NAudioDevice.PlaybackState == PlaybackState.Playing)
                    {
                        NAudioStop();
                        Application.DoEvents();
                    }

                    // The transmitter is keyed before the device starts playing.
                    KeyDown();                 

                    statusLabel = l;
                    FormForThreading = f;
                    FormFunctions.SetControlVisibility(FormForThreading, statusLabel, true);
                    FormFunctions.SetTextToControl(FormForThreading, statusLabel, "Playing\r\n" + StringFunctions.GetFileNameFromFilePath(file), 0, true);
                    // Saved for the stopped handler, which hides the label or resets its text.
                    statusLabelVisibleOnStop = lblVisibleOnStop;
                    

                    // The reader and device are rebuilt only when the file or the selected device
                    // has changed. For example, pressing F2 twice reuses the reader, while F2
                    // followed by F3 rebuilds it.
                    if ((LastFilePlayed != file) || (NAudioDevice.DeviceNumber != SoundCardSelection))
                    {
                        ReleaseNAudioResource();
                        NAudioDevice.DeviceNumber = SoundCardSelection; 
                        afr = new AudioFileReader(file);
                        NAudioDevice.Init(afr);
                        LastFilePlayed = file;
                    }

                    // Rewinds the reader so that a reused file plays from the start.
                    afr.Position = 0;
                    NAudioDevice.Play();
                    return true;
                }
                PlayingAudioNow = false;
                MessageBox.Show("Unable to find:\r\n\r\n" + file, "Audio File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            catch (Exception error)
            {
                KeyUp();
                PlayingAudioNow = false;
                MessageBox.Show("Unable to play:\r\n\r\n" + file + "\r\n\r\n" + error.Message, "Unable to Play Audio File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);              
                return false;
            }
        }

        /// <summary>
        /// Unkeys and stops playback, swallowing any exception. RepeatOn is cleared before Stop, so
        /// the PlaybackStopped event that follows does not arm the replay timer.
        /// </summary>
        public static void NAudioStop()
        {
            try
            {
                KeyUp();
                RepeatOn = false;
                if (Initialized) NAudioDevice.Stop();

                if (!statusLabelVisibleOnStop) FormFunctions.SetControlVisibility(FormForThreading, statusLabel, false);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs both when a message finishes on its own and after Stop. It always unkeys, and arms
        /// the replay timer only while repeating is still on.
        /// </summary>
        static void device_PlaybackStopped(object sender, StoppedEventArgs e)
        {
            try
            {
                KeyUp();

                if (RepeatOn && (RepeatDelay > 0))
                {
                    aTimer.Interval = RepeatDelay * 1000;
                    aTimer.Enabled = true;
                }

                // A label the caller asked to keep visible is reset to "Player Status" instead of
                // being hidden.
                if (!statusLabelVisibleOnStop) FormFunctions.SetControlVisibility(FormForThreading, statusLabel, false);
                else FormFunctions.SetTextToControl(FormForThreading, statusLabel, "Player Status", 0, true);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error on NAudio Device Playback Stopped Callback",
                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);  
            }
        }

        /// <summary>
        /// Fires once per arming, because it disables itself before replaying F1.
        /// </summary>
        private static void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            try
            {

                aTimer.Enabled = false;

                if (RepeatOn)
                {
                    // Always replays F1String, the only key that turns repeating on, using the
                    // form and label saved from the last play.
                    NAudioPlay(F1String, FormForThreading, statusLabel, statusLabelVisibleOnStop);
                }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes the current reader and clears LastFilePlayed so the next play must open a new
        /// one. Errors while closing are ignored.
        /// </summary>
        public static void ReleaseNAudioResource(bool showmessage = true)
        {
            try
            {
                if (afr != null)
                {
                    afr.Close();
                    LastFilePlayed = "";
                    Application.DoEvents();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Maps a key name from "F1" to "F12" to its stored string. Any other name, or an empty
        /// string, does nothing. Only F1 enables repeating, and only when RepeatDelay is positive.
        /// </summary>
        public static void ProcessPHFKeys(string FKey, Form f, Label l)
        {
            try
            {
                FormForThreading = f;
                statusLabel = l;

                string s = "";
                if (FKey == "F1")
                {
                    s = F1String;
                    if (RepeatDelay > 0) RepeatOn = true;
                }
                else if (FKey == "F2") s = F2String;
                else if (FKey == "F3") s = F3String;
                else if (FKey == "F4") s = F4String;
                else if (FKey == "F5") s = F5String;
                else if (FKey == "F6") s = F6String;
                else if (FKey == "F7") s = F7String;
                else if (FKey == "F8") s = F8String;
                else if (FKey == "F9") s = F9String;
                else if (FKey == "F10") s = F10String;
                else if (FKey == "F11") s = F11String;
                else if (FKey == "F12") s = F12String;

                if (s.Length > 0)
                {
                    // A string starting with "RI:" is a rig command: the text after the prefix,
                    // such as "ABC" from "RI:ABC", is sent with the rig interface's hex-conversion
                    // setting. Any other string is played as a file, with the label hidden when it
                    // stops.
                    if ((s.Length > 2) && (s.Substring(0,3) == "RI:"))
                    {
                        string cat = s.Substring(3);
                        RigInterface.SendRigAPICommand(cat, RigInterface.ConvertCommandToHex);
                    }
                    else NAudioPlay(s, FormForThreading, statusLabel, false);
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Thread entry point so that setting the rig to transmit does not block the caller.
        /// </summary>
        private static void SetRigTransmitThread()
        {
            RigInterface.SetRigToTransmit();
        }

        /// <summary>
        /// Thread entry point for returning the rig to receive.
        /// </summary>
        private static void SetRigReceiveThread()
        {
            RigInterface.SetRigToReceive();
        }
    }
}
