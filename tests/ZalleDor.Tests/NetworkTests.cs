/*
 * Runs a server and two clients of NetworkBandAndChat in this process on the loopback address, and
 * checks what each one's events deliver. Start records each TransactionFromServer event as
 * "transaction|from|data" and each MessageFromStation event as "MESG|from|text" in a queue per
 * station name. The tests then match those lines by prefix. StartNetwork comes first in every
 * test: it picks a free port, clears the shared station list and starts the server, then each
 * client in turn, waiting until the server lists it. Dispose stops the stations on a worker thread
 * while the UI thread keeps pumping.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using ZalleDor;

namespace ZalleDor.Tests
{
    /// <summary>
    /// A Logger and two Log Viewers in one process on 127.0.0.1, each a NetworkBandAndChat with
    /// its own subscribers, as Form1 subscribes NetworkTransactionFromServer.
    /// </summary>
    public class NetworkTests : IDisposable
    {
        /// <summary>
        /// Kept in start order, so index 0 is the server S, 1 is client A and 2 is client B, as the
        /// tests index them.
        /// </summary>
        readonly List<NetworkBandAndChat> stations = new List<NetworkBandAndChat>();
        /// <summary>
        /// One queue per station name; the stations' events fill them from their own threads, hence
        /// the concurrent queues.
        /// </summary>
        readonly Dictionary<string, ConcurrentQueue<string>> got = new Dictionary<string, ConcurrentQueue<string>>();

        NetworkBandAndChat Start(string name, bool client)
        {
            NetworkBandAndChat n = new NetworkBandAndChat();
            var q = got[name] = new ConcurrentQueue<string>();
            n.TransactionFromServer += (from, transaction, data) => q.Enqueue(transaction + "|" + from + "|" + data);
            n.MessageFromStation += (from, text) => q.Enqueue("MESG|" + from + "|" + text);
            // Role and name are static, so they are set just before this station's StartService,
            // and the next Start overwrites them for its own station.
            NetworkLogging.TCPNetworkClient = client;
            NetworkBandAndChat.thisClientName = name;
            n.StartService();
            stations.Add(n);
            return n;
        }

        // Logger S, Log Viewers A and B, all accepted by the server (their band reports are listed).
        void StartNetwork()
        {
            // Port 0 makes the system pick a free port; the listener is stopped again at once so
            // the server can bind that port itself.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            NetworkBandAndChat.NetworkPort = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            NetworkBandAndChat.ServerName = "127.0.0.1";
            // Cleared under the same lock Station uses, so no entry left from an earlier test is
            // found.
            lock (NetworkList.Networklist) NetworkList.Networklist.Clear();
            // The band and mode current when a station starts are what gets listed for it: S and A
            // start on 20 and CW, B on 40 and PH.
            Variables.currentBand = "20"; Variables.currentMode = "CW";
            Start("S", false);
            Start("A", true);
            // A must be listed before the band changes for B, or A could be listed with B's band.
            Wait(() => Station("A") != null);
            Variables.currentBand = "40"; Variables.currentMode = "PH";
            Start("B", true);
            Wait(() => Station("B") != null);
            Pump(100); // the server lists a client just after it starts reading from it
        }

        static VariablesNetworkList Station(string name)
        {
            // Null until the server has listed the station, which is what the waits in
            // StartNetwork poll for.
            lock (NetworkList.Networklist) return NetworkList.Networklist.FirstOrDefault(x => x.fldStationName == name);
        }

        // The tests run on the UI thread, where a station hands spots to the program's windows
        // (a spotting window left by the main window tests): waiting pumps its messages.
        static void Wait(Func<bool> done)
        {
            Assert.True(RigTests.Wait(done));
        }

        static void Pump(int ms)
        {
            // A condition that is never true turns Wait into plain pumping for the given
            // milliseconds.
            RigTests.Wait(() => false, ms);
        }

        bool Got(string name, string prefix) { return got[name].Any(x => x.StartsWith(prefix)); }

        public void Dispose()
        {
            // Stopping joins the stations' threads, which may be waiting for the UI thread.
            Task stop = Task.Run(() => { foreach (NetworkBandAndChat n in stations) n.StopService(); });
            while (!stop.IsCompleted) Pump(10);
        }

        [Fact]
        public void ContactFromClientReachesServerAndOtherClient()
        {
            StartNetwork();
            VariablesQSORecord q = new VariablesQSORecord { fldCall = "K1ABC", fldBand = "20", fldMode = "CW" };
            // Client A sends an ADD transaction carrying a record as XML; it must reach the server
            // and both clients, A included.
            stations[1].SendFromClientToServer("<BOR><NTWK><FROM>hostA</FROM><TRANSACTION>ADD</TRANSACTION><XMLDATA>" + NetworkLogging.CreateStringRecord(q) + "</XMLDATA><EOR>");
            Wait(() => Got("S", "ADD|hostA|") && Got("B", "ADD|hostA|") && Got("A", "ADD|hostA|"));
            // Splitting "ADD|hostA|data" on the bar gives transaction, sender and data; index 2 is
            // turned back into a record to check the call survived.
            string data = got["B"].First(x => x.StartsWith("ADD")).Split('|')[2];
            Assert.Equal("K1ABC", NetworkLogging.CreateQSORecord(data).fldCall);
        }

        [Fact]
        public void EditAndDeleteFromServerReachEveryStation()
        {
            StartNetwork();
            // The server's DELETE and client B's EDIT must each reach all three stations, their
            // senders included.
            stations[0].SendFromServerToClients("<BOR><NTWK><FROM>hostS</FROM><TRANSACTION>DELETE</TRANSACTION><XMLDATA>7</XMLDATA><EOR>");
            stations[2].SendFromClientToServer("<BOR><NTWK><FROM>hostB</FROM><TRANSACTION>EDIT</TRANSACTION><XMLDATA><fldPrimaryKey>3</fldPrimaryKey></XMLDATA><EOR>");
            foreach (string s in new[] { "S", "A", "B" })
                Wait(() => Got(s, "DELETE|hostS|7") && Got(s, "EDIT|hostB|<fldPrimaryKey>3"));
        }

        [Fact]
        public void BandAndModeOfEachStationAreListed()
        {
            StartNetwork();
            Variables.currentBand = "15"; Variables.currentMode = "DIG";
            stations[1].UpdateNetworkforBandAndMode();
            Wait(() => Station("A").fldBand == "15");
            Assert.Equal("DIG", Station("A").fldMode);
            Assert.Equal("127.0.0.1", Station("A").fldStationIP);
            Assert.Equal("40", Station("B").fldBand);
            Assert.Equal("PH", Station("B").fldMode);
            Assert.Equal("20", Station("S").fldBand);
        }

        [Fact]
        public void ChatReachesOnlyTheStationItIsSentTo()
        {
            StartNetwork();
            stations[1].SendMessage("B", "QSY 14.025");
            stations[2].SendMessage("ALL", "73");
            Wait(() => Got("B", "MESG|A|QSY 14.025") && Got("S", "MESG|B|73") && Got("A", "MESG|B|73"));
            // Gives a misdirected message time to arrive, so the absence checks below mean
            // something.
            Pump(200);
            // A's message went only to B, and B's message to ALL reached the others without coming
            // back to B.
            Assert.False(Got("S", "MESG|A|"));
            Assert.False(Got("B", "MESG|B|"));
        }

        [Fact]
        public void RelayedSpotReachesTelnetSubscribersOfLanRelayStations()
        {
            string xml = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(xml, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<TELNETDATASOURCE>1</TELNETDATASOURCE>");
            // As Form1.OnStart does, before the settings: relayed spots reach the spotting form on this thread.
            MainWorker.telnetWorker.StartDXSpottingFormInvisibly();
            MainWorker.telnetWorker.LoadTelnetSettings(xml);
            ConcurrentQueue<string> spots = new ConcurrentQueue<string>();
            MainWorker.telnetWorker.Subscribe(spots.Enqueue);
            StartNetwork();
            string spot = "DX de K1ABC:     14025.0  DL1XYZ       CQ                             1200Z";
            // Client A relays a spot; the subscriber on this process's telnet worker must receive
            // it, with the data source set to 1 above and set back to 0 below.
            stations[1].DistributeDXToOtherClients(spot);
            Wait(() => spots.Contains(spot));
            System.IO.File.WriteAllText(xml, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<TELNETDATASOURCE>0</TELNETDATASOURCE>");
            MainWorker.telnetWorker.LoadTelnetSettings(xml);
        }

        [Fact]
        public void ServerAnswersCheckAndOpenToTheAskingClientOnly()
        {
            StartNetwork();
            // One logged contact with primary key 1 and both counters at 1 give the CHECK answer
            // with COUNT 1 and LAST 1 that A waits for.
            QSOList.QSOlist.Clear();
            QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "W1AW", fldPrimaryKey = 1 });
            MainWorker.CCounter = 1; MainWorker.LastLoadedPrimaryKeyNumberIncrement = 1;
            stations[1].SendFromClientToServer("<BOR><NTWK><CHECK>");
            stations[1].SendFromClientToServer("<BOR><NTWK><OPEN>");
            Wait(() => Got("A", "CHECK|S|<COUNT>1</COUNT><LAST>1</LAST>") && Got("A", "LIST|"));
            // A's queue holds exactly these four answers in this order: CHECK, then CLEAR, GET and
            // LIST for OPEN, and nothing from startup.
            Assert.Equal(new[] { "CHECK", "CLEAR", "GET", "LIST" }, got["A"].Select(x => x.Split('|')[0]).ToArray());
            Assert.Contains("<FLDCALL>W1AW</FLDCALL>", got["A"].First(x => x.StartsWith("GET")).ToUpper());
            Assert.Empty(got["B"]);
            Assert.Empty(got["S"]);
            QSOList.QSOlist.Clear();
        }
    }
}
