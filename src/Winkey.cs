/*
 * Drives a keyer on a serial port. OpenWinkey opens the port at 1200 baud, checks it with an echo
 * byte, sends the stored settings and starts a background reader that sorts incoming bytes into
 * status, speed-pot and echo notifications. WKTransmit expands marker characters in CW.CWBuffer
 * and then feeds it to the device one byte at a time, pausing while the status the reader stored
 * shows the device is not ready. Device settings live in static WK_* fields: the wk_* setters
 * update and write them, SaveWinkeySettings and LoadWinkeySettings persist them, and
 * wk_loaddefaults sends them as one block. The wk_* methods that write send nothing unless the
 * port exists and is open. CircularBuffer is a fixed-size byte queue that each open allocates
 * anew.
 */
using System;
using System.Text;
using System.IO.Ports;

namespace ZalleDor
{
    /// <summary>
    /// All state is static, so the class drives a single port. That port, the settings and the
    /// reader flags are shared by the calling thread, the reader thread and the timer thread.
    /// </summary>
    class Winkey
    {
        /// <summary>
        /// Raised from OnTimedEvent, so handlers run on a System.Timers.Timer thread-pool thread,
        /// not on the thread that started sending.
        /// </summary>
        public delegate void SendingWKComplete();
        public static event SendingWKComplete CompletedWKSending;
        /// <summary>
        /// Does nothing when no handler is attached. The other three On* raisers below behave the
        /// same way.
        /// </summary>
        public static void OnCompletedWKSending()
        {
            if (CompletedWKSending != null)
                CompletedWKSending();
        }

        /// <summary>
        /// Raised on the reader thread for each byte that is neither a status byte nor a speed-pot
        /// byte.
        /// </summary>
        public delegate void WKCharSent(byte letter);
        public static event WKCharSent WKEcho;
        public static void OnWKEcho(byte letter)
        {
            if (WKEcho != null)
                WKEcho(letter);
        }

        /// <summary>
        /// Raised on the reader thread with the pot value already offset by WK_WpmMin.
        /// </summary>
        public delegate void SendSpeedPot(byte wpm);
        public static event SendSpeedPot WKNewSpeedPot;
        public static void OnSpeedPot(byte wpm)
        {
            if (WKNewSpeedPot != null)
                WKNewSpeedPot(wpm);
        }

        /// <summary>
        /// Raised on the thread that runs WKTransmit: once with the unsent remainder after each
        /// byte, and again with the trimmed original text when an echo has arrived.
        /// </summary>
        public delegate void SendProgress(string msg);
        public static event SendProgress WKMsgProgress;
        public static void OnMsgProgress(string msg)
        {
            if (WKMsgProgress != null)
                WKMsgProgress(msg);
        }

        // winkey 1.2 admin commands included here
        const byte ADMIN_CMD = 0x00;

        const byte FREQ_CMD = 0x01;
        const byte SPEED_CMD = 0x02;
        const byte WEIGHT_CMD = 0x03;
        const byte LEADTAIL_CMD = 0x04;
        const byte WPMRANGE_CMD = 0x05;
        const byte PAUSE_CMD = 0x06;
        const byte GETPOT_CMD = 0x07;
        const byte BACKSP_CMD = 0x08;
        const byte PINCFG_CMD = 0x09;
        const byte CLRBUF_CMD = 0x0a;
        const byte KEYIMM_CMD = 0x0b;
        const byte HSCW_CMD = 0x0c;	// hi speed cw
        const byte SETFARNS_CMD = 0x0d;
        const byte MODE_CMD = 0x0e;
        const byte DFLTS_CMD = 0x0f;
        const byte XTND_CMD = 0x10;	// extended mode commands introduced in 2.3

        // vintage 2.3+ extended commands
        const byte KCOMP_CMD = 0x11;
        const byte SAMPADJ_CMD = 0x12;
        const byte NULLIMM_CMD = 0x13;	// just to get version non-destructively
        const byte DIRECTKEY_CMD = 0x14;	// key directly without clearing buffers
        const byte GETSTAT_CMD = 0x15;
        const byte POINTER_CMD = 0x16;
        const byte DUTY_CMD = 0x17;	// block in-line CW memory strings

        // admin commands that follow the 0x00, admin command marker
        const byte ADMIN_CAL = 0x00;		// adjusts internal sidetone oscillator
        const byte ADMIN_RESET = 0x01;	// reset  (equivalent to reset pin)
        const byte ADMIN_OPEN = 0x02;	// returns two bytes: 2 version, 3 ADCPOT
        const byte ADMIN_CLOSE = 0x03;
        const byte ADMIN_ECHO = 0x04;
        const byte ADMIN_A2DPDL = 0x05;	// read port 2 which is paddle dah (hidden pin on IC)
        const byte ADMIN_A2DPOT = 0x06;	// now we provide ADC pin on DB9 out for speed pot.
        const byte ADMIN_STATE = 0x07;	// returns two bytes, 1st has state, 2nd has error code
        const byte ADMIN_DEBUG = 0x08;	// returns one byte with a boat-load of bit encoded info
        const byte ADMIN_GETVERS = 0x09;	// returns20 or above
        const byte ADMIN_SETWK1 = 0x0A;	// puts winkey in it's version 1 mode
        const byte ADMIN_SETWK2 = 0x0B;	// puts winkey in it's version 2 mode (for programming)
        const byte ADMIN_DUMPEEP = 0x0C;	// dumps eeprom to host
        const byte ADMIN_LOADEEP = 0x0D;	// loads eeprom with 256 bytes from host
        const byte ADMIN_SENDMSG = 0x0E;	// sends message:  <msg_number> <msg_number

        // admin commands new to winkey 2.1
        const byte ADMIN_LOADX1MODE = 0x0F;	// 1 bytes:  mode pin configuration (input/kden config)
        const byte ADMIN_UPDATE = 0x10;	// jump to bootloader for updating firmware
        const byte ADMIN_SETLOBAUD = 0x11;	// set baud rate to 1200
        const byte ADMIN_SETHIBAUD = 0x12;	// set baud rate to 9600
        const byte ADMIN_ANTSWITCH = 0x13;	// sets red button ant switch mode
        const byte ADMIN_SETWK3 = 0x14;
        const byte ADMIN_READVOLTS = 0x15;	// returns 2 bytes in 2.225 mode, single byte otherwise
        const byte ADMIN_LOADX2MODE = 0x16;	// 1 byte:  mode pin configuration for second ptt

        // ==============================================================
        // bits in the status register  reg = WinKeyerRegister
        const byte LOCALXOFF = 0x80;  // sends xoff to host
        const byte KWAIT = 0x10;
        const byte KTUNE = 0x08;
        const byte KBUSY = 0x04;
        const byte BREAKIN = 0x02;
        const byte XOFF = 0x01;

        // bits in the WK_Mode_Reg  reg = mode register 
        const byte DITPRI = 0x80;
        const byte DAHPRI = 0x40;
        const byte HANG1 = 0x20;
        const byte HANG0 = 0x10;
        const byte KEYPORT1 = 0x08;
        const byte KEYPORT0 = 0x04;
        const byte USESTONE = 0x02;
        const byte USEPTT = 0x01;
        // bits in the ??? reg
        const byte NONSTICK = 0x80;
        const byte PDL_ECHO = 0x40;
        const byte NIAMBIC = 0x20;
        const byte KEYERMODE = 0x10;
        const byte PDL_SWAP = 0x08;
        const byte SER_ECHO = 0x04;
        const byte ASPACE = 0x02;
        const byte CT_SPACE = 0x01;

        /// <summary>
        /// Set to true only after the echo test and the version read both succeed. WKTransmit
        /// checks it to decide whether to open the port first.
        /// </summary>
        public static bool WinkeyOpen = false;
        /// <summary>
        /// Replaced on every OpenWinkey. Read keeps its own reference and compares it with this
        /// field, so an old reader stops once a newer port exists.
        /// </summary>
        private static SerialPort _serialPort;

        /// <summary>
        /// Version byte returned by the admin open command. It is 0 while closed, and
        /// wk_loaddefaults compares it with 20.
        /// </summary>
        public static byte WKVersion = 0;
        /// <summary>
        /// Low six bits of the last status byte, written by Read. WKTransmit waits on it, and
        /// OnTimedEvent treats 0 as finished.
        /// </summary>
        public static byte WKStatus = 0;
        public static byte WKSpeedPot = 0;
        /// <summary>
        /// The setters change these fields only when the port is open, so each field holds the
        /// value last written or loaded from the settings file.
        /// </summary>
        public static byte WK_ModeReg = 0x04;
        public static byte WK_Speed = 0;
        public static byte WK_Sidetone = 5;
        public static byte WK_Weight = 50;
        public static byte WK_LeadIn = 0;
        public static byte WK_Tail = 1;
        public static byte WK_WpmMin = 5;
        /// <summary>
        /// Stores the span above WK_WpmMin, not a maximum. With the defaults, 25 above a minimum of
        /// 5.
        /// </summary>
        public static byte WK_WpmRange = 5 + 20;
        public static byte WK_1stExtent = 0;
        public static byte WK_Kcomp = 0;
        public static byte WK_Farns = 0;
        public static byte WK_SampAdj = 50;
        public static byte WK_DitDahRatio = 50;
        public static byte WK_PinCfg = 0x06;
        public static byte WK_X1mode = 0;
        public static byte WK_X2mode = 0;

        /// <summary>
        /// Allocated with 256 slots on each OpenWinkey and read by wk_getEcho.
        /// </summary>
        private static CircularBuffer _echoBuf;

        /// <summary>
        /// Set to true just before the reader thread starts and to false in CloseWinkey. Read
        /// checks it once per read attempt, which is at least every 500 ms because of the read
        /// timeout.
        /// </summary>
        private static bool _readThreadContinue;

        /// <summary>
        /// Writes each WK_* field as a decimal string under a key equal to the field name, then
        /// saves to path. LoadWinkeySettings reads the same keys back.
        /// </summary>
        public static void SaveWinkeySettings(string path)
        {
            UserPreferencesGeneric u = new UserPreferencesGeneric();
            u.UpdateUserPreferences("WK_Weight", WK_Weight.ToString());
            u.UpdateUserPreferences("WK_LeadIn", WK_LeadIn.ToString());
            u.UpdateUserPreferences("WK_Tail", WK_Tail.ToString());
            u.UpdateUserPreferences("WK_DitDahRatio", WK_DitDahRatio.ToString());
            u.UpdateUserPreferences("WK_PinCfg", WK_PinCfg.ToString());
            u.UpdateUserPreferences("WK_ModeReg", WK_ModeReg.ToString());
            u.UpdateUserPreferences("WK_Sidetone", WK_Sidetone.ToString());
            u.UpdateUserPreferences("WK_WpmMin", WK_WpmMin.ToString());
            u.UpdateUserPreferences("WK_WpmRange", WK_WpmRange.ToString());
            u.UpdateUserPreferences("WK_1stExtent", WK_1stExtent.ToString());
            u.UpdateUserPreferences("WK_Kcomp", WK_Kcomp.ToString());
            u.UpdateUserPreferences("WK_Farns", WK_Farns.ToString());
            u.UpdateUserPreferences("WK_SampAdj", WK_SampAdj.ToString());
            u.UpdateUserPreferences("WK_X1mode", WK_X1mode.ToString());
            u.UpdateUserPreferences("WK_ModeReg", WK_ModeReg.ToString());
            u.UpdateUserPreferences("WK_X2mode", WK_X2mode.ToString());
            u.SaveSettingsFile(path);
        }

        /// <summary>
        /// Reads only when the file exists and holds more than one preference entry. Any value that
        /// does not parse as 0 to 255 sets its field to 0, because byte.TryParse writes 0 to its
        /// out argument on failure. Exceptions are shown in a message box and not rethrown.
        /// </summary>
        public static void LoadWinkeySettings(string path)
        {
            try
            {
                if (ZalleDor.ApplicationPath.FileExists(path))
                {
                    UserPreferencesGeneric u = new UserPreferencesGeneric();
                    u.LoadSettingsFile(path);

                    if (u.preferenceData.Length > 1)
                    {
                        byte.TryParse(u.GetUserPerferences("WK_Weight"), out WK_Weight);
                        byte.TryParse(u.GetUserPerferences("WK_LeadIn"), out WK_LeadIn);
                        byte.TryParse(u.GetUserPerferences("WK_Tail"), out WK_Tail);
                        byte.TryParse(u.GetUserPerferences("WK_DitDahRatio"), out WK_DitDahRatio);
                        byte.TryParse(u.GetUserPerferences("WK_PinCfg"), out WK_PinCfg);
                        byte.TryParse(u.GetUserPerferences("WK_ModeReg"), out WK_ModeReg);
                        byte.TryParse(u.GetUserPerferences("WK_Sidetone"), out WK_Sidetone);
                        byte.TryParse(u.GetUserPerferences("WK_WpmMin"), out WK_WpmMin);
                        byte.TryParse(u.GetUserPerferences("WK_WpmRange"), out WK_WpmRange);
                        byte.TryParse(u.GetUserPerferences("WK_1stExtent"), out WK_1stExtent);
                        byte.TryParse(u.GetUserPerferences("WK_Kcomp"), out WK_Kcomp);
                        byte.TryParse(u.GetUserPerferences("WK_Farns"), out WK_Farns);
                        byte.TryParse(u.GetUserPerferences("WK_SampAdj"), out WK_SampAdj);
                        byte.TryParse(u.GetUserPerferences("WK_X1mode"), out WK_X1mode);
                        byte.TryParse(u.GetUserPerferences("WK_ModeReg"), out WK_ModeReg);
                        byte.TryParse(u.GetUserPerferences("WK_X2mode"), out WK_X2mode);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error Loading winkeyer Data", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns a status string instead of throwing: "WK Success!", the echo-failure text, or
        /// the exception message after it has been shown in a message box. The port name comes from
        /// CW.comPortName.
        /// </summary>
        public static string OpenWinkey()
        {
            try
            {
                ZalleDor.CW.ClosePort();
                ZalleDor.PhoneWaves.ClosePort();

                // A previous port is closed before the field is replaced. Its reader thread then
                // sees the field change and leaves its loop.
                if (_serialPort != null)
                    if (_serialPort.IsOpen)
                    {
                        _serialPort.Close();
                        Winkey.WinkeyOpen = false;
                    }

                _echoBuf = new CircularBuffer(256);

                _serialPort = new SerialPort();
                // The port is set to 1200 baud, 8 data bits, no parity, one stop bit and no
                // handshake, with DTR raised and RTS low. The 500 ms timeouts make a missing echo
                // or version reply throw TimeoutException into the catch below.
                _serialPort.BaudRate = 1200;
                _serialPort.DataBits = 8;
                _serialPort.Handshake = Handshake.None;
                _serialPort.Parity = Parity.None;
                _serialPort.PortName = ZalleDor.CW.comPortName;
                _serialPort.StopBits = StopBits.One;
                _serialPort.RtsEnable = false;
                _serialPort.DtrEnable = true;
                _serialPort.ReadTimeout = 500;
                _serialPort.WriteTimeout = 500;
                _serialPort.Open();

                System.Threading.Thread.Sleep(400);
                wk_nullcmd();
                wk_nullcmd();
                // The admin echo command carries 0x55 and expects the same byte back. Any other
                // reply closes the port and returns the failure text without setting WinkeyOpen.
                _serialPort.Write(new byte[] { ADMIN_CMD, ADMIN_ECHO, 0x55 }, 0, 3);
                System.Threading.Thread.Sleep(250);
                byte echoResult = (byte)_serialPort.ReadByte();

                if (echoResult != '\x0055')
                {
                    _serialPort.Close();
                    return "WK Echo test failed !";
                }

                // The version byte is read synchronously here, before the reader thread exists, so
                // Read cannot take it first.
                _serialPort.Write(new byte[] { ADMIN_CMD, ADMIN_OPEN }, 0, 2);
                byte version = (byte)_serialPort.ReadByte();
                // wk_loaddefaults tests WKVersion, so the version is stored before the defaults
                // are sent.
                Winkey.WinkeyOpen = true;
                Winkey.WKVersion = version;
                SetWinkeyDefaults();
                // The pot and status requests at the end of the defaults block are answered before
                // the reader starts. Those reply bytes wait in the port's input buffer until Read
                // picks them up.
                _readThreadContinue = true;

                // Started last, once the flag is true. The thread captures whichever port
                // _serialPort holds at that moment.
                System.Threading.Thread tWinKey = new System.Threading.Thread(new System.Threading.ThreadStart(Read));
                tWinKey.Start();
                return "WK Success!";
            }
            catch (Exception ex)
            {
                _serialPort.Close();
                Winkey.WinkeyOpen = false;
                System.Windows.Forms.MessageBox.Show(ex.Message, "Unable to Open Winkeyer", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return ex.Message;
            }
        }

        /// <summary>
        /// Does nothing unless WinkeyOpen is true. The reader flag is cleared first, so Read stops
        /// after its current read attempt. wk_close then sends clear-buffer and admin close, and
        /// WKVersion returns to 0.
        /// </summary>
        public static void CloseWinkey()
        {
            if (Winkey.WinkeyOpen)
            {
                _readThreadContinue = false;
                wk_close();
                Winkey.WinkeyOpen = false;
                Winkey.WKVersion = 0;
                _serialPort.Close();
            }
        }

        /// <summary>
        /// Reader loop that sorts each incoming byte into a status, speed-pot or echo byte. Read
        /// timeouts and other exceptions are swallowed, so the loop only ends when
        /// _readThreadContinue goes false or the port is replaced by a new open.
        /// </summary>
        public static void Read()
        {
            SerialPort port = _serialPort;
            while (_readThreadContinue && port == _serialPort)
            {
                try
                {
                    byte received = (byte)port.ReadByte();
                    // parse the byte stream

                    if ((received & 0xC0) == 0xC0) // top 2 bits of 2 indicates a status byte
                    {
                        // Example: 0xC6 gives WKStatus 0x06. The 0x02 bit tested next comes from
                        // the raw byte.
                        WKStatus = (byte)(received & 0x3f);  // top byte indicates status

                        if ((received & 0x02) != 0) // Host mode aborts sending if Breakin event happens
                        {
                            // A status byte with bit 0x02 set while nothing is being sent changes
                            // only WKStatus.
                            if (CW.processingCWBuffer)
                            {
                                CW.StopSendingNow();
                                wk_clearbuf(); // Clears the serial buffer of the winkey to stop sending               
                            }
                        }
                    }
                    else if ((received & 0x80) != 0) // unsolicited speedpot
                    {
                        // A byte with the top bit set but not both top bits carries a pot value in
                        // its low seven bits. For example, 0x8A with WK_WpmMin 5 gives 10 + 5 =
                        // 15.
                        WKSpeedPot = (byte)((received & 0x7f) + WK_WpmMin);
                        OnSpeedPot(WKSpeedPot);
                    }
                    else
                    {
                        // Any byte with the top bit clear counts as an echoed character. gotEcho
                        // and echo pass only the latest one to WKTransmit, so two echoes between
                        // its checks leave just the second.
                        OnWKEcho(received);
                        gotEcho = true;
                        echo = received;
                    }
                }
                catch
                {
                }
            }


        }



        /// <summary>
        /// Sends nothing unless the port is open, because wk_loaddefaults checks the port.
        /// </summary>
        public static void SetWinkeyDefaults()
        {
            wk_loaddefaults();
        }


        /// <summary>
        /// Convert.ToByte throws OverflowException when CW.WordsPerMinute is outside 0 to 255.
        /// </summary>
        public static void SetWinkeySpeed()
        {
            wk_setwpm(Convert.ToByte(CW.WordsPerMinute));
        }

        /// <summary>
        /// Opens the port on demand, and discards the pending text if that fails. Otherwise it
        /// expands every marker character and then sends the text on the calling thread. It returns
        /// only when CW.CWBuffer is empty.
        /// </summary>
        public static void WKTransmit()
        {
            if (!Winkey.WinkeyOpen)
            {
                Winkey.OpenWinkey();
            }

            if (Winkey.WinkeyOpen)
            {
                int result;
                int i;
                // Snapshot taken before marker expansion. The echo tracking below trims this copy,
                // not the expanded buffer.
                string strTemp = CW.CWBuffer;

                // Each loop replaces the first remaining marker until IndexOf returns -1, so every
                // occurrence is replaced. This loop replaces $ with CW.CallField.
                do
                {
                    i = CW.CWBuffer.IndexOf("$");
                    if (i > -1)
                    {
                        CW.CWBuffer = CW.CWBuffer.Substring(0, i) + ZalleDor.CW.CallField + CW.CWBuffer.Substring(i + 1);
                    }
                } while (i > -1);

                string rst;
                do
                {
                    i = CW.CWBuffer.IndexOf("*");
                    if (i > -1)
                    {
                        rst = CW.RSTSentField;
                        // An RST of "599" or an empty one is sent as 5NN. Any other value is sent
                        // as entered, so "579" stays "579".
                        if (rst == "599" || rst.Length == 0)
                            rst = "5NN";
                        CW.CWBuffer = CW.CWBuffer.Substring(0, i) + rst + CW.CWBuffer.Substring(i + 1);
                    }
                } while (i > -1);

                do
                {
                    i = CW.CWBuffer.IndexOf("[");
                    if (i > -1)
                    {
                        CW.CWBuffer = CW.CWBuffer.Substring(0, i) + "QRZ" + CW.CWBuffer.Substring(i + 1);
                    }
                } while (i > -1);

                do
                {
                    i = CW.CWBuffer.IndexOf("]");
                    if (i > -1)
                    {
                        CW.CWBuffer = CW.CWBuffer.Substring(0, i) + "QSL" + CW.CWBuffer.Substring(i + 1);
                    }
                } while (i > -1);

                do
                {
                    i = CW.CWBuffer.IndexOf("^");
                    if (i > -1)
                    {
                        // ^ becomes "|HH", and the sending loop later turns that '|' into byte
                        // 0x1b before the two H characters.
                        CW.CWBuffer = CW.CWBuffer.Substring(0, i) + "|HH" + CW.CWBuffer.Substring(i + 1);
                    }
                } while (i > -1);

                string sn;
                do
                {
                    i = CW.CWBuffer.IndexOf("#");
                    if (i > -1)
                    {
                        // DetermineSerialNumberSent is called once for each # found.
                        sn = MainWorker.DetermineSerialNumberSent(false);
                        CW.CWBuffer = CW.CWBuffer.Substring(0, i) + sn + CW.CWBuffer.Substring(i + 1);
                    }
                } while (i > -1);

                do
                {
                    i = CW.CWBuffer.IndexOf("%");
                    if (i > -1)
                    {
                        // % becomes the upper-cased county abbreviation returned by
                        // CountyClass.ConvertCountyToABBR for Variables.userCounty.
                        CW.CWBuffer = CW.CWBuffer.Substring(0, i) + CountyClass.ConvertCountyToABBR(Variables.userCounty, false).ToUpper() + CW.CWBuffer.Substring(i + 1);
                    }
                } while (i > -1);

                while (CW.CWBuffer.Length > 0)
                {
                    // Status values 0 to 4 let sending go on. For example, 0x04 alone passes,
                    // while 0x06 or 0x10 waits. DoEvents keeps the calling thread's window
                    // messages processed while Read updates WKStatus from its own thread.
                    while (Winkey.WKStatus > 4)
                    {
                        System.Threading.Thread.Sleep(10);
                        System.Windows.Forms.Application.DoEvents();
                    }

                    if (CW.CWBuffer.Length > 0)
                    {
                        // Asc converts the first character. A result of 0 is sent as nothing, but
                        // the character is still removed below.
                        result = Asc(Convert.ToChar(CW.CWBuffer.Substring(0, 1)));
                        if (result > 0)
                        {
                            switch (result)
                            {
                                // The character '|' from the buffer goes out as byte 0x1b.
                                case 0x7c:
                                    wk_char(0x1b); //backspace char from our buffer
                                    break;
                                // The character '@' goes out as byte 0x5b.
                                case 0x40:
                                    wk_char(0x5b); // phonetic override
                                    break;
                                // The speed change persists after the message. With
                                // CW.WordsPerMinute at 25, '(' sends 0x1C then 27 and leaves the
                                // field at 27, and a later ')' sends 0x1C then 25.
                                case 0x28:
                                    wk_char(0x1C); // speed up 2 wpm
                                    wk_char((byte)(CW.WordsPerMinute += 2));
                                    break;
                                case 0x29:    // )
                                    wk_char(0x1C); // speed down 2 wpm
                                    wk_char((byte)(CW.WordsPerMinute -= 2));
                                    break;
                                default:
                                    // Any other character goes out as its code cut to one byte.
                                    wk_char((byte)result);
                                    break;
                            }
                        }
                        // The sent character is removed whether or not anything was written, and
                        // the progress event reports what remains.
                        CW.CWBuffer = CW.CWBuffer.Substring(1);
                        OnMsgProgress(CW.CWBuffer);

                        // strTemp is cut just after the first occurrence of the echoed character.
                        // For example, "CQ TEST" with echo 'Q' becomes " TEST". If the character
                        // is absent, IndexOf returns -1 and Substring(0) leaves strTemp unchanged.
                        if (gotEcho == true)
                        {
                            i = strTemp.IndexOf(((char)echo).ToString());
                            strTemp = strTemp.Substring(i + 1);
                            gotEcho = false;
                            OnMsgProgress(strTemp);
                        }
                    }
                }
            }
            else
            {
                // Nothing can be sent, so the pending text is dropped.
                CW.CWBuffer = "";
            }
        }

        // Quick and dirty function that gives you the ASCII char code of a
        // character, handling Unicode and extended charsets.
        private static int Asc(char c)
        {
            // Characters below 128 return their own code, so 'A' gives 65. Higher characters are
            // converted through Encoding.Default, with a one-byte result used as is and a two-byte
            // result combined as bytes[0] << 16 plus bytes[1].
            int result = (int)c;
            if (result >= 128) // Only bother to check non-ASCII chars
            {
                byte[] bytes = new byte[2];
                if (System.Text.Encoding.Default.GetBytes(new char[] { c }, 0, 1, bytes, 0) == 1)
                {
                    result = (int)bytes[0];
                }
                else
                {
                    result = ((int)bytes[0] << 16) + (int)bytes[1];
                }
            }
            return result;
        }



        /// <summary>
        /// Only the device buffer is cleared. CW.CWBuffer is left as it is.
        /// </summary>
        public static void WKStopSending()
        {
            wk_clearbuf();
        }

        /// <summary>
        /// Shared by StartTimerForCompleteNotification, which replaces it, and OnTimedEvent, which
        /// disables it.
        /// </summary>
        static System.Timers.Timer aTimer;

        /// <summary>
        /// Polls the keyer status every 50 ms on a timer thread and raises CompletedWKSending once
        /// it reads 0. Each call makes a new timer and disposes the one before it.
        /// </summary>
        public static void StartTimerForCompleteNotification()
        {
            if (aTimer != null)
                aTimer.Dispose();
            // Create a timer with a 50 millisecond interval.
            aTimer = new System.Timers.Timer(50);
            // Hook up the Elapsed event for the timer. 
            aTimer.Enabled = true;
            aTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
        }

        /// <summary>
        /// Each tick checks WKStatus. The timer is disabled before the event is raised, so polling
        /// stops at the first tick that reads 0.
        /// </summary>
        public static void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (Winkey.WKStatus == 0)
            {
                aTimer.Enabled = false;
                OnCompletedWKSending();
            }
        }


        /// <summary>
        /// Writes clear-buffer and then the bytes ADMIN_CMD, ADMIN_CLOSE, waits 100 ms and closes
        /// the port. It sends nothing when the port is null or already closed.
        /// </summary>
        public static void wk_close()
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    wk_clearbuf();
                    _serialPort.Write(new byte[] { 0x00, 0x03 }, 0, 2);
                    System.Threading.Thread.Sleep(100);
                    _serialPort.Close();
                }
        }


        /// <summary>
        /// Each setter follows the same pattern: it stores the value in its WK_* field and writes
        /// the command byte followed by the value. When the port is null or closed, neither the
        /// field nor the device changes.
        /// </summary>
        public static void wk_sidetone(byte value)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    WK_Sidetone = value;
                    _serialPort.Write(new byte[] { FREQ_CMD, WK_Sidetone }, 0, 2);
                }
        }


        /// <summary>
        /// Also called through SetWinkeySpeed with CW.WordsPerMinute.
        /// </summary>
        public static void wk_setwpm(byte value)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    WK_Speed = value;
                    _serialPort.Write(new byte[] { SPEED_CMD, WK_Speed }, 0, 2);
                }
        }

        public static void wk_weight(byte value)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    WK_Weight = value;
                    _serialPort.Write(new byte[] { WEIGHT_CMD, WK_Weight }, 0, 2);
                }
        }

        /// <summary>
        /// Sends three bytes: the command, the lead-in and the tail.
        /// </summary>
        public static void wk_ptt_leadtail(byte value1, byte value2)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    WK_LeadIn = value1;
                    WK_Tail = value2;
                    _serialPort.Write(new byte[] { LEADTAIL_CMD, WK_LeadIn, WK_Tail }, 0, 3);
                }
        }

        /// <summary>
        /// Stores the difference, not the maximum. For example, min 10 and max 35 store 25 and send
        /// the four bytes 0x05, 10, 25, 0. A max below the min wraps in the byte cast, so 10 and 5
        /// give 251.
        /// </summary>
        public static void wk_wpm_range(byte minval, byte maxval)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    WK_WpmMin = minval;
                    WK_WpmRange = (byte)(maxval - minval);
                    _serialPort.Write(new byte[] { WPMRANGE_CMD, WK_WpmMin, WK_WpmRange, 0 }, 0, 4);
                }
        }

        public static void wk_pause()
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    _serialPort.Write(new byte[] { PAUSE_CMD }, 0, 1);
                }
        }

        /// <summary>
        /// Any reply to this request is parsed by Read, not here.
        /// </summary>
        public static void wk_getspeedpot()
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    _serialPort.Write(new byte[] { GETPOT_CMD }, 0, 1);
                }
        }

        public static void wk_backspace()
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    _serialPort.Write(new byte[] { BACKSP_CMD }, 0, 1);
                }
        }

        public static void wk_pincfg(byte value)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    WK_PinCfg = value;
                    _serialPort.Write(new byte[] { PINCFG_CMD, WK_PinCfg }, 0, 2);
                }
        }

        /// <summary>
        /// Used by Read on break-in, by WKStopSending and by wk_close.
        /// </summary>
        public static void wk_clearbuf()
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    _serialPort.Write(new byte[] { CLRBUF_CMD }, 0, 1);
                }
        }

        public static void wk_keydown()
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    _serialPort.Write(new byte[] { KEYIMM_CMD }, 0, 1);
                }
        }

        public static void wk_setfarns(byte value)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    WK_Farns = value;
                    _serialPort.Write(new byte[] { SETFARNS_CMD, WK_Farns }, 0, 2);
                }
        }

        /// <summary>
        /// The mode value is also the first setting sent in the wk_loaddefaults block.
        /// </summary>
        public static void wk_setmode(byte value)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    WK_ModeReg = value;
                    _serialPort.Write(new byte[] { MODE_CMD, WK_ModeReg }, 0, 2);
                }
        }

        /// <summary>
        /// Sends 18 bytes in a fixed order: DFLTS_CMD, then the 15 setting bytes from WK_ModeReg
        /// through WK_X1mode, then GETPOT_CMD and GETSTAT_CMD. Reordering the array changes which
        /// setting lands in which position.
        /// </summary>
        public static void wk_loaddefaults()
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    // This overwrites the stored field, so a later SaveWinkeySettings writes 255
                    // for WK_X1mode.
                    if (WKVersion < 20)
                        WK_X1mode = 0xff;

                    _serialPort.Write(new byte[] { DFLTS_CMD, WK_ModeReg, WK_Speed, WK_Sidetone, WK_Weight, WK_LeadIn, WK_Tail, WK_WpmMin, WK_WpmRange, WK_1stExtent, WK_Kcomp, WK_Farns, WK_SampAdj, WK_DitDahRatio, WK_PinCfg, WK_X1mode, GETPOT_CMD, GETSTAT_CMD }, 0, 18);
                }
        }

        public static void wk_kcomp(byte value)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    WK_Kcomp = value;
                    _serialPort.Write(new byte[] { KCOMP_CMD, WK_Kcomp }, 0, 2);
                }
        }

        public static void wk_sampadj(byte value)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    WK_SampAdj = value;
                    _serialPort.Write(new byte[] { SAMPADJ_CMD, WK_SampAdj }, 0, 2);
                }
        }

        /// <summary>
        /// OpenWinkey sends this twice before the echo test.
        /// </summary>
        public static void wk_nullcmd()
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    _serialPort.Write(new byte[] { NULLIMM_CMD }, 0, 1);
                }
        }

        /// <summary>
        /// Unlike the setters, the value is not stored in any field.
        /// </summary>
        public static void wk_directpaddle(byte value)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    _serialPort.Write(new byte[] { DIRECTKEY_CMD, value }, 0, 2);
                }
        }

        /// <summary>
        /// Any reply to this request is parsed by Read.
        /// </summary>
        public static void wk_getstatus()
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    _serialPort.Write(new byte[] { GETSTAT_CMD }, 0, 1);
                }
        }

        /// <summary>
        /// The value is stored in WK_DitDahRatio and written with DUTY_CMD.
        /// </summary>
        public static void wk_ditdah_ratio(byte value)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    WK_DitDahRatio = value;
                    _serialPort.Write(new byte[] { DUTY_CMD, WK_DitDahRatio }, 0, 2);
                }
        }

        /// <summary>
        /// Sent as a three-byte admin sequence: ADMIN_CMD, ADMIN_LOADX1MODE and the value.
        /// </summary>
        public static void wk_setX1mode(byte value)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    WK_X1mode = value;
                    _serialPort.Write(new byte[] { ADMIN_CMD, ADMIN_LOADX1MODE, WK_X1mode }, 0, 3);
                }
        }

        /// <summary>
        /// Written with XTND_CMD, followed by the value.
        /// </summary>
        public static void wk_set1stExtent(byte value)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    WK_1stExtent = value;
                    _serialPort.Write(new byte[] { XTND_CMD, WK_1stExtent }, 0, 2);
                }
        }

        /// <summary>
        /// The admin mode switches keep no state in this class, so WKVersion is not updated.
        /// </summary>
        public static void wk_setWK1mode()
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    _serialPort.Write(new byte[] { ADMIN_CMD, ADMIN_SETWK1 }, 0, 2);
                }
        }

        public static void wk_setWK2mode()
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    _serialPort.Write(new byte[] { ADMIN_CMD, ADMIN_SETWK2 }, 0, 2);
                }
        }

        public static void wk_setWK3mode()
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    _serialPort.Write(new byte[] { ADMIN_CMD, ADMIN_SETWK3 }, 0, 2);
                }
        }

        public static void wk_reset()
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    _serialPort.Write(new byte[] { ADMIN_CMD, ADMIN_RESET }, 0, 2);
                }
        }

        /// <summary>
        /// Writes a single raw byte. WKTransmit uses it for text characters, prefix bytes and speed
        /// values.
        /// </summary>
        public static void wk_char(byte q)
        {
            if (_serialPort != null)
                if (_serialPort.IsOpen)
                {
                    _serialPort.Write(new byte[] { q }, 0, 1);
                }
        }

        /// <summary>
        /// Set by Read on the reader thread, then consumed and cleared by WKTransmit.
        /// </summary>
        static bool gotEcho;
        static byte echo;

        /// <summary>
        /// Returns 0 when the buffer is empty and otherwise the oldest byte. _echoBuf is allocated
        /// in OpenWinkey, so this needs an earlier open.
        /// </summary>
        public static byte wk_getEcho()
        {

            if (_echoBuf.IsEmpty())
            {
                return 0;
            }
            else
            {
                return _echoBuf.Get();
            }

        }

    }
}

// A single-threaded, circular buffer which can hold byte values
public class CircularBuffer
{
    /// <summary>
    /// Fixed array of size slots. Its length never changes after construction.
    /// </summary>
    private Byte[] buffer;

    /// <summary>
    /// readPos is the next slot to read and writePos the next to write, and both wrap to 0 at size.
    /// They are equal both when empty and when full, so used is what tells those two cases apart.
    /// </summary>
    public int readPos, writePos;
    public int size;			// maximum number of elements
    public int used;          // number of elements used

    // Constructs a new buffer of the given size
    public CircularBuffer(int size)
    {
        // With size 0, IsFull and IsEmpty are both true, so Put and Get each throw on their first
        // call.
        this.size = size;
        buffer = new Byte[size];
        readPos = 0;
        writePos = 0;
        used = 0;
    }

    // Places an element into the buffer. Calling this function
    // when the buffer is full will throw an exception
    public void Put(Byte ch)
    {
        if (IsFull()) throw new ApplicationException("Buffer is Full.");
        buffer[writePos] = ch;
        // Wraps at the end of the array, so with size 256 a writePos of 255 becomes 0.
        writePos = (writePos + 1) % size;
        used++;
    }

    // Retrieves an element from the buffer. Calling this function
    // when the buffer is empty will throw an exception
    public Byte Get()
    {
        if (IsEmpty()) throw new ApplicationException("Buffer is Empty.");
        Byte result = buffer[readPos];
        // Wraps the same way as writePos, and used drops by one.
        readPos = (readPos + 1) % size;
        used--;
        return result;
    }

    // Returns whether or not the buffer is full
    public bool IsFull()
    {
        return (used == size);
    }

    // Returns whether or not the buffer is empty
    public bool IsEmpty()
    {
        return (used == 0);
    }

    // Property for getting the number of free elements
    public int Free
    {
        // Equals size minus used, so a new buffer of 256 reports 256 free.
        get { return size - used; }
    }
}
