using System;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using AuroraEngine;

namespace ZalleDor
{
    /// <summary>
    /// Band/mode status, chat, relayed DX spots and TCP log transactions between the stations of a
    /// network. The Logger (NetworkLogging.TCPNetworkClient false) runs the server and handles its
    /// own messages in place; each Log Viewer connects a client to ServerName. The server answers
    /// CHECK and OPEN requests itself and relays everything else to every station, itself included.
    /// </summary>
    public class NetworkBandAndChat
    {
        public delegate void TransactionArrived(string transactionFrom, string transaction, string data);
        public event TransactionArrived TransactionFromServer;
        public delegate void MessageArrived(string messageFrom, string message);
        public event MessageArrived MessageFromStation;

        public static string ServerName = "", thisClientName = "";
        public static bool NetworkFunctionsEnabled;
        public static int NetworkPort = 1101;

        Server server;
        Client client;
        string stationName = "";
        bool connecting;

        public static void LoadNetworkDisplaySettings(string path)
        {
            UserPreferencesGeneric u = new UserPreferencesGeneric();
            u.LoadSettingsFile(path);
            bool.TryParse(u.GetUserPerferences("NetworkFunctionsEnabled"), out NetworkFunctionsEnabled);
            ServerName = u.GetUserPerferences("ServerName");
            thisClientName = u.GetUserPerferences("ThisClientName");
            int port;
            if (int.TryParse(u.GetUserPerferences("NetworkPort"), out port)) NetworkPort = port;
        }

        public static void SaveNetworkDisplaySettings(string path)
        {
            UserPreferencesGeneric u = new UserPreferencesGeneric();
            u.UpdateUserPreferences("NetworkFunctionsEnabled", NetworkFunctionsEnabled.ToString());
            u.UpdateUserPreferences("ServerName", ServerName);
            u.UpdateUserPreferences("ThisClientName", thisClientName);
            u.UpdateUserPreferences("NetworkPort", NetworkPort.ToString());
            u.SaveSettingsFile(path);
        }

        /// <summary>
        /// Starts the server (Logger) or connects the client (Log Viewer) with the current settings.
        /// A running service is left as it is; the client connects on its own thread and then sends
        /// this station's band and mode. A port already in use throws from Server.Start.
        /// </summary>
        public void StartService()
        {
            stationName = thisClientName;
            if (!NetworkLogging.TCPNetworkClient)
            {
                if (server == null)
                {
                    server = new Server(NetworkPort);
                    server.DataProcess += FromStation;
                }
                if (!server.IsRunning) server.Start();
                UpdateNetworkforBandAndMode();
            }
            else
            {
                if (client == null)
                {
                    client = new Client();
                    client.DataProcess += FromServer;
                }
                if (client.Connected || connecting) return;
                connecting = true;
                Client c = client;
                Thread t = new Thread(() =>
                {
                    c.Connect(ServerName, NetworkPort);
                    connecting = false;
                    if (c.Connected) UpdateNetworkforBandAndMode();
                });
                t.IsBackground = true;
                t.Start();
            }
        }

        public void StopService()
        {
            if (server != null) server.Stop();
            if (client != null) client.Close();
            server = null;
            client = null;
        }

        public bool ClientConnectionStatus()
        {
            if (server != null) return server.IsRunning;
            return client != null && client.Connected;
        }

        public void SendFromClientToServer(string s)
        {
            if (server != null) Relay(s, null);
            else if (client != null) client.WriteLine(s);
        }

        public void SendFromServerToClients(string s)
        {
            if (server != null) Broadcast(s);
        }

        public void DistributeDXToOtherClients(string spotLine)
        {
            SendFromClientToServer("<BOR><DXSP>" + spotLine + "<EOR>");
        }

        public void UpdateNetworkforBandAndMode()
        {
            SendFromClientToServer("<BOR><STAT><FROM>" + stationName + "</FROM><BAND>" + Variables.currentBand + "</BAND><MODE>" + Variables.currentMode + "</MODE><EOR>");
        }

        /// <summary>
        /// A chat line to one station (by station or host name) or to "ALL".
        /// </summary>
        public void SendMessage(string to, string text)
        {
            SendFromClientToServer("<BOR><MESG><TO>" + to + "</TO><FROM>" + stationName + "</FROM><MSGTXT>" + text + "</MSGTXT><EOR>");
        }

        void FromStation(object sender, DataProcessEventArgs e)
        {
            // An exception left on a reader thread would end the program.
            try { Relay(e.IncomingData, (Client)sender); }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
        }

        void FromServer(object sender, DataProcessEventArgs e)
        {
            try { Arrived(e.IncomingData); }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
        }

        /// <summary>
        /// On the server: what a station sent (from null is this station).
        /// </summary>
        void Relay(string s, Client from)
        {
            if (s.StartsWith("<BOR><NTWK><CHECK>"))
                Reply(from, "<BOR><NTWK><FROM>" + stationName + "</FROM><TRANSACTION>CHECK</TRANSACTION><XMLDATA><COUNT>" + MainWorker.CCounter.ToString() + "</COUNT><LAST>" + MainWorker.LastLoadedPrimaryKeyNumberIncrement.ToString() + "</LAST></XMLDATA><EOR>");
            else if (s.StartsWith("<BOR><NTWK><OPEN>"))
            {
                // The full log: CLEAR, one GET per record, then LIST (Form1.NetworkTransactionFromServer).
                Reply(from, Transaction("CLEAR", ""));
                foreach (VariablesQSORecord q in QSOList.QSOlist.ToArray())
                    Reply(from, Transaction("GET", NetworkLogging.CreateStringRecord(q)));
                Reply(from, Transaction("LIST", ""));
            }
            else if (s.StartsWith("<BOR><STAT>"))
            {
                string ip = from == null ? "" : ((IPEndPoint)from.IP).Address.ToString();
                SetStation(Field(s, "FROM"), ip, Field(s, "BAND"), Field(s, "MODE"), DateTime.UtcNow);
                VariablesNetworkList[] list;
                lock (NetworkList.Networklist) list = NetworkList.Networklist.ToArray();
                foreach (VariablesNetworkList v in list)
                    Broadcast("<BOR><STAT><FROM>" + v.fldStationName + "</FROM><IP>" + v.fldStationIP + "</IP><BAND>" + v.fldBand + "</BAND><MODE>" + v.fldMode + "</MODE><TIME>" + v.fldDateTime.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "</TIME><EOR>");
            }
            else Broadcast(s);
        }

        string Transaction(string transaction, string data)
        {
            return "<BOR><NTWK><FROM>" + stationName + "</FROM><TRANSACTION>" + transaction + "</TRANSACTION><XMLDATA>" + data + "</XMLDATA><EOR>";
        }

        void Reply(Client to, string s)
        {
            if (to == null) Arrived(s); else to.WriteLine(s);
        }

        void Broadcast(string s)
        {
            server.WriteLine(s);
            Arrived(s);
        }

        /// <summary>
        /// On every station: what the server sent.
        /// </summary>
        void Arrived(string s)
        {
            if (s.StartsWith("<BOR><NTWK>"))
                Raise(TransactionFromServer, Field(s, "FROM"), Field(s, "TRANSACTION"), Field(s, "XMLDATA"));
            else if (s.StartsWith("<BOR><MESG>"))
            {
                string to = Field(s, "TO"), from = Field(s, "FROM");
                if (from != stationName && (to == "ALL" || to == stationName || to == Dns.GetHostName()))
                    Raise(MessageFromStation, from, Field(s, "MSGTXT"));
            }
            else if (s.StartsWith("<BOR><STAT>"))
            {
                DateTime time;
                DateTime.TryParseExact(Field(s, "TIME"), "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
                SetStation(Field(s, "FROM"), Field(s, "IP"), Field(s, "BAND"), Field(s, "MODE"), time);
            }
            else if (s.StartsWith("<BOR><DXSP>") && s.EndsWith("<EOR>"))
            {
                // Only a station set to LAN Relay takes spots from the network.
                if (MainWorker.telnetWorker.TelnetDXDataSource() != 0)
                    MainWorker.telnetWorker.SpotFromNetwork(s.Substring(11, s.Length - 16));
            }
        }

        static string Field(string s, string tag)
        {
            return StringFunctions.ParseFieldInXMLRecord(s, tag);
        }

        static void SetStation(string name, string ip, string band, string mode, DateTime time)
        {
            lock (NetworkList.Networklist)
            {
                VariablesNetworkList v = NetworkList.Networklist.Find(x => x.fldStationName == name);
                if (v == null)
                {
                    v = new VariablesNetworkList();
                    v.fldStationName = name;
                    NetworkList.Networklist.Add(v);
                }
                v.fldStationIP = ip;
                v.fldBand = band;
                v.fldMode = mode;
                v.fldDateTime = time;
            }
        }

        /// <summary>
        /// Handlers owned by a control run on its UI thread, as AuroraEngine.Client does.
        /// </summary>
        static void Raise(Delegate d, params object[] args)
        {
            if (d == null) return;
            foreach (Delegate en in d.GetInvocationList())
                if (en.Target is Control) ((Control)en.Target).Invoke(en, args);
                else en.DynamicInvoke(args);
        }
    }
}
