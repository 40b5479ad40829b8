/*
 * Holds one TCP session to a telnet host together with the display, audio and spot-filter
 * preferences that go with it. LoadTelnetSettings fills those values, also writing shared settings
 * in DXFiltering and ResizeDXSpotting, and telnetConnect opens the socket. Incoming text is then
 * taken either by polling telnetReadTimer or by running telnetRead, which blocks and hands each
 * line to the newTCPdata event; TelnetWrite sends text and TelnetClose ends the session. The read
 * methods use tcpClient without a null check, so telnetConnect must run first.
 */
using System;
using System.Text;
using System.Net.Sockets;

namespace ZalleDor
{
    public class clsTelnet
    {
        //telnet connection vars
        public bool TelnetEnabled = false;
        public string TelnetHost = "dxspots.com";
        public int TelnetPort = 23;
        public string TelnetLogin = "";
        public string LoginCommand = "SHOW/DX";
        public int TelnetDatasource = 0;
        public bool KeepAliveEnabled = false;
        public int KeepAliveMinuteCounter = 0;
        private TcpClient tcpClient;
        private NetworkStream networkStream=null;
        private System.IO.StreamReader srReceiver;
        /// <summary>
        /// A null client, a client without a socket, or an exception while reading its state all
        /// give false; the exception also drops the client reference.
        /// </summary>
        public bool Connected
        {
            get
            {
                try
                {
                    if (tcpClient == null) return false;
                    if (tcpClient.Client == null) return false;
                    return tcpClient.Connected;
                }
                catch
                {
                    tcpClient = null;
                    return false;
                }
            }
        }
        public bool contAFDisplay = true;
        public bool contASDisplay = true;
        public bool contEUDisplay = true;
        public bool contNADisplay = true;
        public bool contOCDisplay = true;
        public bool contSADisplay = true;
        public bool PlayDXAudio = false;
        public bool PlayNeededSpotAudio = false;
        public bool PlayDXSpeak = false;
        public bool PlayNeededSpotSpeak = false;
        //telnet event delegate
        public delegate void UpdateLogCallback(string strMessage);
        //event handler declaration
        public event UpdateLogCallback newTCPdata;
        /// <summary>
        /// Raises newTCPdata only when a handler is attached.
        /// </summary>
        public void RaiseNewData(string s) { if (newTCPdata != null) newTCPdata(s); }
        
        /// <summary>
        /// Applies settings only when the loaded preference data has more than one entry. Each
        /// TryParse writes its out value even on failure, so a missing or unreadable key sets that
        /// value to false or 0 instead of keeping its default: an absent TelnetPort becomes 0.
        /// </summary>
        public void LoadTelnetSettings(string path)
         {
             try
             {
                 ZalleDor.UserPreferencesGeneric UPG = new ZalleDor.UserPreferencesGeneric();
                 UPG.LoadSettingsFile(path);
                 if (UPG.preferenceData.Length > 1)
                 {
                     bool btemp = Boolean.TryParse(UPG.GetUserPerferences("TelnetEnabled"), out TelnetEnabled);
                     TelnetHost = UPG.GetUserPerferences("TelnetHost");
                     btemp = int.TryParse(UPG.GetUserPerferences("TelnetPort"), out TelnetPort);
                     TelnetLogin = UPG.GetUserPerferences("TelnetLogin");
                     LoginCommand = UPG.GetUserPerferences("LogInCommand");
                     btemp = int.TryParse(UPG.GetUserPerferences("TelnetDataSource"), out TelnetDatasource);
                     float.TryParse(UPG.GetUserPerferences("TelnetControlSize"), out ResizeDXSpotting.ControlSizeToForm);
                     // An unreadable size becomes 0 through TryParse and is kept; only a negative
                     // parsed value is replaced by 0.12.
                     if (ResizeDXSpotting.ControlSizeToForm < 0) ResizeDXSpotting.ControlSizeToForm = 0.12f;
                     btemp = bool.TryParse(UPG.GetUserPerferences("TelnetKeepAliveEnabled"), out KeepAliveEnabled);
                     btemp = bool.TryParse(UPG.GetUserPerferences("TelnetcontAFDisplay"), out contAFDisplay);
                     btemp = bool.TryParse(UPG.GetUserPerferences("TelnetcontASDisplay"), out contASDisplay);
                     btemp = bool.TryParse(UPG.GetUserPerferences("TelnetcontEUDisplay"), out contEUDisplay);
                     btemp = bool.TryParse(UPG.GetUserPerferences("TelnetcontNADisplay"), out contNADisplay);
                     btemp = bool.TryParse(UPG.GetUserPerferences("TelnetcontOCDisplay"), out contOCDisplay);
                     btemp = bool.TryParse(UPG.GetUserPerferences("TelnetcontSADisplay"), out contSADisplay);
                     btemp = bool.TryParse(UPG.GetUserPerferences("TelnetPlayDXAudio"), out PlayDXAudio);
                     btemp = bool.TryParse(UPG.GetUserPerferences("TelnetPlayNeededSpotAudio"), out PlayNeededSpotAudio);
                     btemp = bool.TryParse(UPG.GetUserPerferences("TelnetPlayDXSpeak"), out PlayDXSpeak);
                     btemp = bool.TryParse(UPG.GetUserPerferences("TelnetPlayNeededSpotSpeak"), out PlayNeededSpotSpeak);
                     //spot filtering
                     byte.TryParse(UPG.GetUserPerferences("AllCWorPhone"), out DXFiltering.AllCWorPhone);
                     Boolean.TryParse(UPG.GetUserPerferences("BlockDigitalSegments"), out DXFiltering.BlockDigitalSegments);
                     Boolean.TryParse(UPG.GetUserPerferences("BlockPhoneSegments"), out DXFiltering.BlockPhoneSegments);
                     Boolean.TryParse(UPG.GetUserPerferences("BlockCWSegments"), out DXFiltering.BlockCWSegments);
                     byte.TryParse(UPG.GetUserPerferences("SpottedByLocation"), out DXFiltering.SpottedByAllYourContinentYourCountry);
                     DXFiltering.LimitingStrings = UPG.GetUserPerferences("LimitingStrings");
                     Boolean.TryParse(UPG.GetUserPerferences("GeneralClassOnly"), out DXFiltering.GeneralClassOnly);
                     Boolean.TryParse(UPG.GetUserPerferences("AdvancedClassOnly"), out DXFiltering.AdvancedClassOnly);
                     Boolean.TryParse(UPG.GetUserPerferences("TechnicianClassOnly"), out DXFiltering.TechnicianClassOnly);
                     Boolean.TryParse(UPG.GetUserPerferences("Block160"), out DXFiltering.Block160);
                     Boolean.TryParse(UPG.GetUserPerferences("Block80"), out DXFiltering.Block80);
                     Boolean.TryParse(UPG.GetUserPerferences("Block60"), out DXFiltering.Block60);
                     Boolean.TryParse(UPG.GetUserPerferences("Block40"), out DXFiltering.Block40);
                     Boolean.TryParse(UPG.GetUserPerferences("Block30"), out DXFiltering.Block30);
                     Boolean.TryParse(UPG.GetUserPerferences("Block20"), out DXFiltering.Block20);
                     Boolean.TryParse(UPG.GetUserPerferences("Block17"), out DXFiltering.Block17);
                     Boolean.TryParse(UPG.GetUserPerferences("Block15"), out DXFiltering.Block15);
                     Boolean.TryParse(UPG.GetUserPerferences("Block12"), out DXFiltering.Block12);
                     Boolean.TryParse(UPG.GetUserPerferences("Block10"), out DXFiltering.Block10);
                     Boolean.TryParse(UPG.GetUserPerferences("Block6"), out DXFiltering.Block6);
                     Boolean.TryParse(UPG.GetUserPerferences("Block2"), out DXFiltering.Block2);
                     Boolean.TryParse(UPG.GetUserPerferences("BlockDuplicates"), out DXFiltering.BlockDuplicates);
                     Boolean.TryParse(UPG.GetUserPerferences("OnlyShowSCP"), out DXFiltering.OnlyShowSuperCheckPartials);
                     Boolean.TryParse(UPG.GetUserPerferences("OnlyOutsideHomeCountry"), out DXFiltering.OnlyOutsideHomeCountry);
                     Boolean.TryParse(UPG.GetUserPerferences("ReturnSubSegmentModesOnDXSpots"), out DXFiltering.ReturnSubSegmentModesOnDXSpots);
                 }
             }
             catch { }
            
        }
        /// <summary>
        /// Returns 1 when the new connection's stream can both read and write, otherwise 0; a
        /// failed connect or any exception also gives 0. The stream stored here is the one
        /// TelnetWrite uses.
        /// </summary>
        public byte telnetConnect(String qHost, int qPort)
        {
            try
            {
               tcpClient = new TcpClient();
               tcpClient.Connect(qHost, qPort);
               networkStream = tcpClient.GetStream();
               if (networkStream.CanWrite && networkStream.CanRead)
               {                    
                   return (1);
               }
               else
               {
                   if (!networkStream.CanRead)
                   {
                       System.Windows.Forms.MessageBox.Show("Can't read data from this stream");
                       tcpClient.Close();
                       return (0);
                   }
                   else
                   {
                       if (!networkStream.CanWrite)
                       {
                           System.Windows.Forms.MessageBox.Show("Can't write data to this stream");
                           tcpClient.Close();
                           return (0);
                       }
                   }
               }
               return (0);
            }
            catch
            {
                return (0);
            }
        }
        
        /// <summary>
        /// Polls without waiting: returns "" when not connected or no data is ready, otherwise the
        /// ASCII text of one read of at most ReceiveBufferSize bytes. The loop returns on its first
        /// pass, so further waiting data is left for the next call, and a chunk may end partway
        /// through a line.
        /// </summary>
        public String telnetReadTimer()
        {
            if (tcpClient.Connected)
            {
                networkStream = tcpClient.GetStream();

                if (networkStream.CanRead)
                {
                    if (networkStream.DataAvailable)
                    {

                        byte[] myReadBuffer = new byte[tcpClient.ReceiveBufferSize + 1]; //read in 1 extra byte 
                        while (networkStream.DataAvailable)
                        {
                            Int32 lengthRead;

                            // Get the number of bytes read from the stream.
                            //This blocks if there is no data in the stream to read
                            lengthRead = networkStream.Read(myReadBuffer, 0, tcpClient.ReceiveBufferSize);
                            String myCompleteMessage = System.Text.Encoding.ASCII.GetString(myReadBuffer, 0, lengthRead);
                            return (myCompleteMessage);
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
                return "";
            }
            else return "";
        }

        /// <summary>
        /// Blocks the calling thread, passing each received line without its line ending to
        /// newTCPdata, until the server closes the stream or an error occurs; either way the
        /// connection is closed.
        /// </summary>
        public void telnetRead()
        {
            try
            {
                //blocking call until telnet sends data
                srReceiver = new System.IO.StreamReader(tcpClient.GetStream());
                while (tcpClient.Connected)
                {
                    String myCompleteMessage = srReceiver.ReadLine();
                    // A null line means the stream reached its end, so the session is closed and
                    // the loop ends.
                    if (myCompleteMessage != null)
                    {    
                        // A handler must be attached before this runs: with none, the call throws
                        // and the catch below closes the connection.
                        newTCPdata(myCompleteMessage);                     
                    }
                    else
                    {
                        TelnetClose();
                        break;
                    }
                }
            }
            catch
            {
                TelnetClose();                
            }
        }

        /// <summary>
        /// Sends exactly the ASCII bytes of q with no line ending added, so a command must carry
        /// its own. Nothing is sent without a live client, and a failed write closes the
        /// connection.
        /// </summary>
        public void TelnetWrite(String q)
        {
            try
            {
                if (tcpClient != null)
                {
                    if (tcpClient.Connected)
                    {
                        Byte[] mySendString = System.Text.Encoding.ASCII.GetBytes(q);
                        networkStream.Write(mySendString, 0, mySendString.Length);
                        networkStream.Flush();
                    }
                }
            }
            catch
            {
                TelnetClose();
            }
        }
        
        /// <summary>
        /// Closes the client and clears TelnetEnabled; the client reference is kept, so Connected
        /// afterwards reports on the closed client.
        /// </summary>
        public void TelnetClose()
        {
            if (tcpClient != null)
            {
                tcpClient.Close();
                TelnetEnabled = false;
            }
        }
    }
}
