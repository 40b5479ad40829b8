using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.IO;

namespace AuroraEngine
{
    /// <summary>
    /// One TCP connection with a background reader that splits incoming text on TerminalSignal and
    /// raises DataProcess once per message.
    /// </summary>
    public class Client
    {
        const int buffersize = 8192;

        TcpClient client;
        Thread service;
        Stream stream;
        String catchData;
        
        public EndPoint IP;
        
        public Encoding Encoding { get; set; }
        public String TerminalSignal { get; set; }
        public Boolean SkipSendCheck { get; set; }
        
        /// <summary>
        /// False before any connection and after Close, because it reflects the TcpClient state.
        /// </summary>
        public Boolean Connected { get { if (client != null) return client.Connected; else return false; } }

        public object Tag { get; set; }

        public event EventHandler DisconnectProcess;
        public event EventHandler<DataProcessEventArgs> DataProcess;

        //--------------------------------------------------------------------
        // Constructors
        //--------------------------------------------------------------------

        public Client()
        {
            Encoding = System.Text.Encoding.Unicode;
            TerminalSignal = new string(new char[] { (char)3, (char)4, (char)7 });
            SkipSendCheck = false;
        }

        public Client(TcpClient client, EventHandler disconnectProcess, EventHandler<DataProcessEventArgs> dataProcess,
                        String terminalSignal, Encoding encoding)
            : this()
        {
            DisconnectProcess += disconnectProcess;
            DataProcess += dataProcess;

            Encoding = encoding;
            TerminalSignal = terminalSignal;

            // A null TcpClient leaves the instance unconnected so Connect can be used later; a
            // non-null one must already be connected.
            if (client != null)
            {
                this.client = client;
                if (Connected) StartService();
                else throw new Exception("Expects already connected TcpClient");
            }
        }

        //--------------------------------------------------------------------
        // Public methods
        //--------------------------------------------------------------------

        public void Connect(string host, int port)
        {
            // Errors are logged, not thrown, so callers must check Connected afterwards.
            if (!Connected)
            {
                try
                {
                    client = new TcpClient();
                    client.Connect(host, port);
                    if (Connected)
                    {
                        StartService();
                        Console.WriteLine("Connected to " + IP);
                    }
                }
                catch (Exception err)
                { Console.WriteLine(err.Message); }
            }
        }

        /// <summary>
        /// Does nothing if not connected
        /// Cannot be "re"-connected after closing
        /// </summary>
        public void Close()
        {
            if (Connected)
            {
                client.Close();
                // Closing the socket makes the blocked Read throw; Join waits for the reader to
                // raise DisconnectProcess.
                // Pumping messages while waiting lets control-owned handlers invoked by the reader complete.
                while (!service.Join(50))
                    System.Windows.Forms.Application.DoEvents();
            }
        }

        void StartService()
        {
            stream = client.GetStream();
            // A write blocked longer than 10 seconds throws, which WriteLine logs rather than
            // hanging.
            stream.WriteTimeout = 10000;
            IP = client.Client.RemoteEndPoint;

            service = new Thread(ListenForIncomingData);
            service.Start();
        }

        void ListenForIncomingData()
        {
            try
            {
                StringBuilder pushback = new StringBuilder();
                Decoder decoder = Encoding.GetDecoder();
                Boolean quitListening = false;
                while (Connected && !quitListening)
                {
                    // A fresh zeroed buffer each pass; only the bytes returned by Read are decoded,
                    // and trailing zero characters are trimmed off the decoded text.
                    Byte[] buffer = new Byte[buffersize];
                    int read = stream.Read(buffer, 0, buffersize);
                    if (read == 0) break;
                    char[] chars = new char[Encoding.GetMaxCharCount(read)];
                    int charCount = decoder.GetChars(buffer, 0, read, chars, 0);
                    String str = new String(chars, 0, charCount).Trim((char)(0));

                    // If blank then no complete character arrived yet; wait for more data ...
                    if (str == "")
                        continue;
                    else
                        pushback.Append(str);

                    // Pushback (the incoming data)
                    int t = buffersize + TerminalSignal.Length; // 8192 + length of terminal signal (3)
                    // Only the last 8192 + marker-length characters are searched, e.g. 8195 with
                    // the three-character marker, so a marker split across two reads is still
                    // found.
                    string str2;
                    if (pushback.Length > buffersize + TerminalSignal.Length)  // if pushback length > buffersize (8192) + length of terminal signal
                        str2 = pushback.ToString(pushback.Length - t, t);
                    else
                        str2 = pushback.ToString();

                    if (str2.Contains(TerminalSignal)) // if the pushed message contains the terminal signal
                    {
                        String catchstrpre = pushback.ToString();

                        do
                        {
                            // A buffer holding nothing but the marker ends listening.
                            if (catchstrpre == TerminalSignal) // if the catchstrpre string is nothing more than the terminal signal
                            {
                                quitListening = true; // no point in continuing
                                break;
                            }


                            int indstr = catchstrpre.IndexOf(TerminalSignal); // find the index of theh terminal signal in the pushed message
                            String catchstr = catchstrpre.Substring(0, indstr); // get the message preceding the terminal signal

                            // Drops the message and its marker; any partial next message stays
                            // buffered for the following read.
                            pushback.Remove(0, indstr + TerminalSignal.Length); // remove the message from the push back buffer
                            catchstrpre = pushback.ToString(); // set catchstrpre to be the string in the push back data buffer, which we will continue to parse while it contains TS

                            // Control-owned handlers run on the UI thread via Invoke, which blocks
                            // this reader until they return.
                            if (DataProcess != null)
                                foreach (EventHandler<DataProcessEventArgs> en in DataProcess.GetInvocationList())
                                    if (en.Target is System.Windows.Forms.Control)
                                    {
                                        ((System.Windows.Forms.Control)en.Target).Invoke(en, new object[] { this, new DataProcessEventArgs(catchstr) });
                                    }
                                    else
                                    {
                                        en(this, new DataProcessEventArgs(catchstr));
                                    }
                        } while (catchstrpre.Contains(TerminalSignal)); // while the push back data buffer contains the TS
                    }
                }
                
                // the listening loop has ended, so close the client
                Console.WriteLine(IP + " disconnected");
                // Reached only when the loop ends normally; a failed Read goes to the catch
                // instead.
                client.Close();
            }
            catch (Exception err)
            {
                Console.WriteLine("Disconnected from " + IP);
                // An exception from Read is the normal disconnect path; any other is rethrown on
                // this thread.
                if (err.TargetSite.Name != "Read") throw err;
            }

            if (DisconnectProcess != null)
                foreach (EventHandler en in DisconnectProcess.GetInvocationList())
                    if (en.Target is System.Windows.Forms.Control)
                    {
                        ((System.Windows.Forms.Control)en.Target).Invoke(en, null);
                    }
                    else
                    {
                        en(this, null);
                    }
        }

        //--------------------------------------------------------------------
        // Send message to remote host
        //--------------------------------------------------------------------

        /// <summary>
        /// Does nothing if client is not connected
        /// </summary>
        /// <param name="value">Message</param>
        public void WriteLine(string value)
        {
            // The marker is appended here, so callers must not include it in value.
            if (Connected)
            {
                Byte[] buffer = Encoding.GetBytes(value + TerminalSignal);
                try
                { stream.Write(buffer, 0, buffer.Length); }
                catch (Exception err)
                { Console.WriteLine("Problem sending message to: " + IP + "\n" + err.Message); }
            }
        }

        public String WriteLineWait(String value, String expectedPrefix)
        {
            // Returns null when not connected.
            catchData = null;
            if (Connected)
            {
                // catchData starts equal to the prefix; the wait ends once a reply starting with
                // the prefix replaces it.
                catchData = expectedPrefix;
                EventHandler<DataProcessEventArgs> ehdpe = new EventHandler<DataProcessEventArgs>(Client_DataProcessWait);
                DataProcess += ehdpe;
                WriteLine(value);
                DateTime dt = DateTime.Now;
                // A reply identical to the prefix alone does not end the wait because the value is
                // unchanged.
                while (catchData == expectedPrefix && Connected)
                {
                    // Pumps the UI message queue so control-owned handlers, invoked onto the UI
                    // thread, can deliver the reply while this waits.
                    System.Windows.Forms.Application.DoEvents();
                    // Throws after 60 seconds without removing the temporary handler.
                    if ((DateTime.Now - dt).TotalSeconds > 60) throw new Exception("Expected response from server not received within a reasonable timeframe");
                }
                DataProcess -= ehdpe;
            }
            return catchData;
        }

        void Client_DataProcessWait(object sender, DataProcessEventArgs e)
        {
            if (e.IncomingData.StartsWith(catchData)) catchData = e.IncomingData;
        }

        //--------------------------------------------------------------------
        // Debug
        //--------------------------------------------------------------------

        public void DisplayDataProcessList()
        {
            foreach (EventHandler<DataProcessEventArgs> d in DataProcess.GetInvocationList())
                Console.WriteLine(d.Target.ToString());
        }

        public void DisplayDisconnectProcessList()
        {
            foreach (EventHandler d in DisconnectProcess.GetInvocationList())
                Console.WriteLine(d.Target.ToString());
        }
    }
}
