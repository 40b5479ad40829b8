/*
 * Drives the program's API in both directions. As server, a loopback TcpClient writes CMD lines to
 * N3FJPTCP and reads the replies. As client, N3FJPAPIClient talks to a Python peer script started
 * on a free port, and the test reads the log file that the peer writes. Every test works through
 * static state in N3FJPTCP, N3FJPAPIClient, Variables, MainWorker and QSOList. So each one sets
 * the values it needs, and Dispose closes the server, the client and the peer after each test. All
 * waiting is polling through RigTests.Wait, because the replies are handled away from the test's
 * own statements.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalleDor;

namespace ZalleDor.Tests
{
    /// <summary>
    /// The program's API server (N3FJPTCP) spoken to over 127.0.0.1, and its API client
    /// (N3FJPAPIClient) talking to the stand-in stubs/APIPeer/api_peer.py.
    /// </summary>
    public class ApiTests : IDisposable
    {
        /// <summary>
        /// The Python process from StartPeer; it stays null in the server-only tests, and then
        /// Dispose has nothing to kill.
        /// </summary>
        Process peer;

        /// <summary>
        /// Listening on port 0 lets the operating system choose an unused port. Stopping the
        /// listener at once frees that number so the server or peer can bind it.
        /// </summary>
        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Turns a poll into an assertion. When a control is passed, its Text at the time out
        /// becomes the failure message, so a stuck lookup shows the status label's last words.
        /// </summary>
        static void Wait(Func<bool> done, Control shown = null)
        {
            Assert.True(RigTests.Wait(done), shown?.Text);
        }

        // The server as Form1 starts it (Initialize, then Open), without the main window.
        static StreamReader OpenServer(out StreamWriter w)
        {
            // A bare Form, an empty control list and a new Label are enough as the host here; rfi
            // is passed as the value the server already holds.
            N3FJPTCP.Initialize(new Form(), new List<Control>(), new Label(), N3FJPTCP.rfi);
            // The port is chosen before Open so that the TcpClient below connects to the same
            // number.
            Variables.N3FJPTCPPort = FreePort();
            N3FJPTCP.Open();
            TcpClient c = new TcpClient("127.0.0.1", Variables.N3FJPTCPPort);
            // With a receive timeout, a missing reply makes ReadLine throw after 30 s instead of
            // blocking the test run.
            c.ReceiveTimeout = 30000;
            // Replies go only to clients the server has listed, which it does just after accepting.
            Wait(() => N3FJPTCP.serverTCP.ConnectedClients == 1);
            // AutoFlush sends each WriteLine at once, and NewLine ends every command with CRLF;
            // the reader and the writer share the one network stream.
            w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
            return new StreamReader(c.GetStream());
        }

        string StartPeer(string log)
        {
            int port = FreePort();
            // Climbs five folders from the test output directory to the repository root. The port
            // and the log path are passed as arguments, and both paths are quoted so spaces
            // survive.
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/APIPeer/api_peer.py");
            peer = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + port + " \"" + log + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Each failed connect throws and counts as not ready; the first connection that
            // succeeds shows the peer is listening, and it is closed straight away.
            Wait(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch { return false; } });
            N3FJPAPIClient.Host = "127.0.0.1";
            N3FJPAPIClient.Port = port;
            // The host form has its handle, as the main window has, so the peer's replies run on this
            // thread while the test pumps, one after another, and not on the socket's thread.
            Form host = new Form();
            // Reading Handle forces the window handle to be created on this thread.
            _ = host.Handle;
            N3FJPTCP.Initialize(host, new List<Control>(), new Label(), N3FJPTCP.rfi);
            return log;
        }

        public void Dispose()
        {
            // xUnit disposes the test class after each test, so the server and the client are
            // closed before the next test calls Initialize and Open again. The peer is killed and
            // awaited so its port and log file are released.
            N3FJPTCP.Close();
            N3FJPAPIClient.CloseClient();
            if (peer != null) { peer.Kill(); peer.WaitForExit(); }
        }

        [Fact]
        public void ProgramGetsProgramResponse()
        {
            StreamReader r = OpenServer(out StreamWriter w);
            w.WriteLine("<CMD><PROGRAM></CMD>");
            string reply = r.ReadLine();
            // Only the start of the reply and the API version element are fixed; the program
            // fields in between are not checked.
            Assert.StartsWith("<CMD><PROGRAMRESPONSE><PGM>", reply);
            Assert.Contains("<APIVER>" + N3FJPTCP.APIVersion + "</APIVER>", reply);
        }

        [Fact]
        public void UnknownCommandGetsCmdNotFound()
        {
            StreamReader r = OpenServer(out StreamWriter w);
            w.WriteLine("<CMD><NOSUCHVERB></CMD>");
            // A verb the server does not know gets this exact line back, not silence.
            Assert.Equal("<CMD><CMD_NOT_FOUND></CMD>", r.ReadLine());
        }

        [Fact]
        public void AddDirectLogsContactIntoLogFile()
        {
            // A fresh folder and an empty database make the single row counted below the contact
            // just sent.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            MainWorker.userPathFile = Path.Combine(dir, "LogData.mdb");
            MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
            StreamReader r = OpenServer(out StreamWriter w);
            // ADDDIRECT runs against the main window (Form1) only to switch its file timer, so an
            // unconstructed Form1 with that timer stands for it.
            Form1 main = (Form1)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Form1));
            // The object's constructor never ran, so its finalizer is suppressed and cannot run
            // over fields that were never set.
            GC.SuppressFinalize(main);
            // fileTimer is private, so reflection places a real Timer in it for the command to
            // switch.
            typeof(Form1).GetField("fileTimer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, new System.Windows.Forms.Timer());
            // The finally below puts a plain Form back in f1, so later tests do not reach the
            // half-built Form1.
            N3FJPTCP.f1 = main;
            try
            {
                w.WriteLine("<CMD><ADDDIRECT><FLDCALL>DL1ABC</FLDCALL><FLDBAND>20</FLDBAND><FLDMODE>CW</FLDMODE><FLDDATESTR>2026/01/02</FLDDATESTR></CMD>");
                string cs = "Provider=Microsoft.Jet.OLEDB.4.0; Ole DB Services=-4; Data Source=" + MainWorker.userPathFile;
                // WriteLine returns before the server has stored anything, so the test polls the
                // table until exactly one row exists.
                Wait(() => AccessDatabaseManager.GetDatasetResetCounter(cs, "select fldCall, fldDateStr from tblContacts").Tables[0].Rows.Count == 1);
                var row = AccessDatabaseManager.GetDatasetResetCounter(cs, "select fldCall, fldDateStr from tblContacts").Tables[0].Rows[0];
                Assert.Equal("DL1ABC", row["fldCall"]);
                Assert.Equal("2026/01/02", row["fldDateStr"]);
            }
            finally { N3FJPTCP.f1 = new Form(); }
        }

        [Fact]
        public void EntityLookupReportsCountryWorkedOnceThePeerLogHoldsIt()
        {
            StartPeer(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            // Lookups are turned on only for this test and switched off again at its end.
            N3FJPAPIClient.APIClientEntityLookupEnabled = true;
            Variables.currentBand = "20"; Variables.currentMode = "CW";
            Label status = new Label();
            // The lookup asks in the form the peer's version takes; the version comes back just after connecting.
            N3FJPAPIClient.ConnectClient(N3FJPAPIClient.Host, N3FJPAPIClient.Port);
            // A version above zero shows that the peer's reply to the connect has been handled.
            Wait(() => N3FJPAPIClient.APIHostVersion > 0);
            N3FJPAPIClient.CheckMasterFileForEntity("Germany", status);
            // The peer's log starts empty, so the first lookup reports Germany as never worked.
            Wait(() => status.Text.Contains("Germany is an All Time New One"), status);
            // The contact is logged on 40 CW with the country set, while the current band stays
            // 20. The next lookup then reports the entity as worked but not confirmed.
            N3FJPAPIClient.Send("<CMD><ADDDIRECT><FLDCALL>DL1ABC</FLDCALL><FLDBAND>40</FLDBAND><FLDMODE>CW</FLDMODE><FLDCOUNTRYWORKED>Germany</FLDCOUNTRYWORKED></CMD>");
            N3FJPAPIClient.CheckMasterFileForEntity("Germany", status);
            Wait(() => status.Text.Contains("Germany isn't confirmed on any band or mode"), status);
            N3FJPAPIClient.APIClientEntityLookupEnabled = false;
        }

        [Fact]
        public void TransferSendsOneAddDirectPerContact()
        {
            string log = StartPeer(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            QSOList.QSOlist.Clear();
            QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "K1ABC", fldBand = "20", fldMode = "CW", fldDateStr = "2026/01/02", fldTimeOnStr = "10:00:00" });
            QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "W9XYZ", fldBand = "40", fldMode = "SSB", fldDateStr = "2026/01/02", fldTimeOnStr = "10:05:00" });
            // Answers the transfer's dialogs (are you sure, mode mapping, done) as the user would.
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 300 };
            answer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList()) f.DialogResult = DialogResult.Yes; };
            answer.Start();
            // AddDirect returns only after its dialogs are closed, which is why the timer is
            // started first.
            N3FJPAPIClient.AddDirect();
            answer.Stop();
            // The peer writes one line per ADDDIRECT it receives, in the order received, so two
            // lines stand for the two contacts.
            Wait(() => File.Exists(log) && File.ReadAllLines(log).Length == 2);
            string[] lines = File.ReadAllLines(log);
            Assert.Contains("<FLDCALL>K1ABC</FLDCALL>", lines[0]);
            Assert.Contains("<FLDCALL>W9XYZ</FLDCALL>", lines[1]);
            QSOList.QSOlist.Clear();
        }
    }
}
