/*
 * Runs a TCP server that accepts connections on a background thread, wraps each socket in a Client
 * that shares the server's terminal signal and encoding, and keeps those clients in a list. Each
 * Client hands complete messages to ReceivedClientData, which passes them to the server's
 * DataProcess subscribers. When a Client ends, it reports to ClientDisconnected, which drops it
 * from the list. Stop stops the listener, which makes the blocked accept fail, and the accept
 * thread then closes every client and raises ServerClosed before Stop's Join returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Threading;

namespace AuroraEngine
{
    public class Server
    {
        TcpListener tcpListener;
        /// <summary>
        /// Background thread running ListenForNewConnections; Stop joins it.
        /// </summary>
        Thread service;

        /// <summary>
        /// Live clients in connection order; the list is also the lock object for additions,
        /// removals and snapshots made from different threads.
        /// </summary>
        LinkedList<Client> clientList;

        public int Port { get; set; }
        /// <summary>
        /// True from a successful Start until Stop finishes, because both Start's failure path and
        /// Stop set the listener back to null.
        /// </summary>
        public bool IsRunning { get { return !(tcpListener == null); } }
        public int ConnectedClients { get { return clientList.Count; } }

        public event EventHandler ServerClosed;
        /// <summary>
        /// Raised once per terminated message, with the sending Client as sender, on that client's
        /// reader thread unless a handler belongs to a control.
        /// </summary>
        public event EventHandler<DataProcessEventArgs> DataProcess;

        public Encoding Encoding { get; set; }
        /// <summary>
        /// Handed to each Client when it is accepted, so a change affects only later connections.
        /// </summary>
        public string TerminalSignal { get; set; }

        //--------------------------------------------------------------------
        // Constructor
        //--------------------------------------------------------------------

        public Server(int port)
        {
            Port = port;
            clientList = new LinkedList<Client>();
            Encoding = System.Text.Encoding.Unicode;
            // Characters 3, 4 and 7, the same default as Client's parameterless constructor.
            TerminalSignal = new string(new char[] { (char)3, (char)4, (char)7 });
        }

        //--------------------------------------------------------------------
        // Public methods
        //--------------------------------------------------------------------

        public void Start()
        {
            // A second Start while the server is running only logs a message.
            if (tcpListener == null)
            {
                try
                {
                    tcpListener = new TcpListener(IPAddress.Any, Port);
                    tcpListener.Start();
                    service = new Thread(ListenForNewConnections);
                    service.Start();
                }
                catch (Exception err)
                {
                    // Clearing the listener lets a later Start try again after a bind or thread
                    // failure; the exception still reaches the caller.
                    tcpListener = null;
                    Console.WriteLine(err.Message);
                    throw err;
                }
            }
            else
                Console.WriteLine("Server already running");
        }

        public void Stop()
        {
            if (tcpListener != null)
            {
                // Stopping the listener makes the blocked AcceptTcpClient throw, which is how the
                // accept loop ends; Join then waits until that thread has closed every client and
                // raised ServerClosed, and only after that is the listener cleared.
                tcpListener.Stop();
                service.Join();
                tcpListener = null;
            }
        }

        //--------------------------------------------------------------------
        // Private methods
        //--------------------------------------------------------------------

        void ListenForNewConnections()
        {
            try
            {
                // The listener is cleared only after Join, so this check stays true and the loop
                // leaves through the exception from AcceptTcpClient.
                while (tcpListener != null)
                {
                    TcpClient newclient = tcpListener.AcceptTcpClient();
                    // The Client constructor starts its reader thread at once, so its messages can
                    // be forwarded before it is added to the list.
                    Client c = new Client(newclient, ClientDisconnected, ReceivedClientData, TerminalSignal, Encoding);
                    // Added from the accept thread under the same lock ClientDisconnected uses
                    // when removing from client threads.
                    lock (clientList)
                        clientList.AddLast(c);
                    Console.WriteLine(c.IP + " connected");
                }
            }
            catch (Exception err)
            {
                // Each Client.Close waits for that client's reader thread to end and report its
                // disconnect, which removes it from the list.
                CloseAllConnections();
                // An exception from the accept call is the normal shutdown path and is swallowed;
                // any other is rethrown after the clients are closed.
                if (err.TargetSite.Name != "Accept") throw err;
            }

            // Handlers owned by a Windows Forms control are marshalled to its UI thread; BeginInvoke
            // does not wait for them, so a Stop joining from the UI thread can complete.
            if (ServerClosed != null)
                foreach (EventHandler en in ServerClosed.GetInvocationList())
                    if (en.Target is System.Windows.Forms.Control)
                    {
                        ((System.Windows.Forms.Control)en.Target).BeginInvoke(en, new object[] { this, null });
                    }
                    else
                    {
                        en(this, null);
                    }
        }

        /// <summary>
        /// Runs on the disconnecting client's reader thread; sender is that Client.
        /// </summary>
        void ClientDisconnected(object sender, EventArgs e)
        {
            lock (clientList)
                clientList.Remove((Client)sender);
        }

        void ReceivedClientData(object sender, DataProcessEventArgs e)
        {
            if (DataProcess == null)
                return;
            // Handlers owned by a control run on its UI thread through Invoke, which blocks this
            // client's reader until they return; the rest run directly on the reader thread, and
            // each gets its own DataProcessEventArgs with the same text.
            foreach (EventHandler<DataProcessEventArgs> en in DataProcess.GetInvocationList())
                if (en.Target is System.Windows.Forms.Control)
                {
                    ((System.Windows.Forms.Control)en.Target).Invoke(en, new object[] { sender, new DataProcessEventArgs(e.IncomingData) });
                }
                else
                {
                    en(sender, new DataProcessEventArgs(e.IncomingData));
                }
        }

        //--------------------------------------------------------------------
        // Send message to client(s)
        //--------------------------------------------------------------------

        public void CloseAllConnections()
        {
            // Closing from a snapshot lets ClientDisconnected remove entries under the lock while
            // this loop runs.
            Client[] loopClient;
            lock (clientList)
                loopClient = clientList.ToArray();
            foreach (Client clnt in loopClient)
                clnt.Close();
        }

        /// <summary>
        /// Broadcast to all connected clients
        /// </summary>
        /// <param name="value">Message</param>
        public void WriteLine(string value)
        {
            // Sends from a snapshot; each Client.WriteLine appends the terminal signal and skips
            // itself if not connected.
            Client[] loopClient;
            lock (clientList)
                loopClient = clientList.ToArray();
            foreach (Client clnt in loopClient)
                clnt.WriteLine(value);
        }

        //--------------------------------------------------------------------
        // Debug
        //--------------------------------------------------------------------

        public void DisplayDataProcessList()
        {
            Console.WriteLine("Server data processes:");
            // Prints the target object of each handler.
            foreach (EventHandler<DataProcessEventArgs> item in DataProcess.GetInvocationList())
                Console.WriteLine(item.Target.ToString());
            Console.WriteLine("Client data processes:");
            foreach (Client c in clientList)
                c.DisplayDataProcessList();
        }

        public void DisplayDisconnectProcessList()
        {
            Console.WriteLine("Client disconnect processes:");
            foreach (Client c in clientList)
                c.DisplayDisconnectProcessList();
        }
    }
}
