/*
 * Tests show the two upload forms, click their buttons and check what reached a local server. For
 * FTP, they check the files a pyftpdlib child process wrote into a temp folder; for HTTP, they
 * check the request an HttpListener captured on a background task. Each test first points
 * MainWorker's settings and shared paths at a fresh temp folder through TempDir, so the settings
 * files the forms save land there and can be asserted on. The uploaders, QSO list and score are
 * static fields, so their values carry over between tests unless a test resets them. Wait and Get
 * are used unqualified through the static import of RigTests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using ZalleDor;
using static ZalleDor.Tests.RigTests;

namespace ZalleDor.Tests
{
    // The two web upload forms against servers on 127.0.0.1: pyftpdlib for the status page, an
    // HttpListener for the score sites.
    public class WebTests
    {
        /// <summary>
        /// Binds a listener to port 0 so the OS picks an unused loopback port, reads the chosen
        /// number back, then releases it for the real server to bind.
        /// </summary>
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Makes a uniquely named folder under the system temp path and uses it as both the
        /// settings and shared path, so settings written by one test are not read by another.
        /// </summary>
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            MainWorker.userPathSettings = MainWorker.userPathShared = dir;
            return dir;
        }

        [Fact]
        public void UploadNowPutsTheStatusPageOnTheFtpServer()
        {
            TempDir();
            string site = Path.Combine(MainWorker.userPathSettings, "site");
            Directory.CreateDirectory(site);
            int port = FreePort();
            // Runs pyftpdlib rooted at the site folder with write access (-w) for user ham and
            // password secret, on the free port.
            var ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d " + site + " -u ham -P secret")
            { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                // Polls until a TCP connect succeeds, because the server process starts
                // asynchronously; the message names the package to install if it never comes up.
                Assert.True(Wait(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch { return false; } }),
                    "pyftpdlib did not start (apt-get install python3-pyftpdlib)");
                QSOList.QSOlist.Clear();
                QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "K5ABC", fldBand = "20", fldMode = "CW", fldFrequency = "14.025" });
                QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "W1XYZ", fldBand = "40", fldMode = "SSB", fldFrequency = "7.2" });
                // With group "Test Club" and a score of 1234, the page is expected to contain
                // "Test Club:  Current Score = 1,234", with a thousands separator.
                MainWorker.TotalScore = 1234;
                WebContestStatusUploader.URL = "ftp://127.0.0.1:" + port + "/";
                WebContestStatusUploader.UserName = "ham";
                WebContestStatusUploader.Password = "secret";
                WebContestStatusUploader.FileNameOnWebsite = "fdstatus.html";
                WebContestStatusUploader.GroupName = "Test Club";
                WebContestStatusUploader.NoOfContacts = 10;
                WebContestStatusUploader.PacketEnabled = WebContestStatusUploader.UseActiveMode = false;

                var f = new frmWebContestStatusUploader();
                f.Show();
                // The assertion right after the click relies on the upload having finished; 226 is
                // the FTP reply for a completed transfer.
                Get<Button>(f, "btnUploadNow").PerformClick();
                Assert.StartsWith("226", Get<Label>(f, "lblStatus").Text);
                string page = File.ReadAllText(Path.Combine(site, "fdstatus.html"));
                Assert.Contains("Test Club:  Current Score = 1,234", page);
                Assert.Contains("K5ABC", page);
                Assert.Contains("W1XYZ", page);
                // The upload also saves the uploader settings into the temp settings folder.
                Assert.True(File.Exists(Path.Combine(MainWorker.userPathSettings, "UploaderSettings.xml")));
                f.Close();
            }
            finally
            {
                // Kills the server and resets the shared QSO list and score even when an assertion
                // fails, so later tests start clean.
                ftp.Kill();
                QSOList.QSOlist.Clear();
                MainWorker.TotalScore = 0;
            }
        }

        /// <summary>
        /// Sets the shared call, URL and credentials before the form is constructed and shown.
        /// </summary>
        static frmWebContestUploaderOther ScoreForm(string url, string call)
        {
            TempDir();
            Variables.userCall = call;
            WebContestUploadOther.call = "";
            WebContestUploadOther.CQURL = url;
            WebContestUploadOther.CQUserName = "ham";
            WebContestUploadOther.CQPassword = "secret";
            var f = new frmWebContestUploaderOther();
            f.Show();
            return f;
        }

        [Fact]
        public void ScoreTestUploadPostsTheXmlWithCredentialsAndShowsTheReply()
        {
            string prefix = "http://127.0.0.1:" + FreePort() + "/score/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            string body = "", auth = "", type = "";
            // Handles exactly one request on a background task, copying the body, Authorization
            // header and content type into the outer locals for the asserts after the click.
            var serve = Task.Run(() =>
            {
                var c = listener.GetContext();
                body = new StreamReader(c.Request.InputStream).ReadToEnd();
                auth = c.Request.Headers["Authorization"];
                type = c.Request.ContentType;
                byte[] reply = Encoding.ASCII.GetBytes("Score accepted");
                c.Response.OutputStream.Write(reply, 0, reply.Length);
                c.Response.Close();
            });
            try
            {
                var f = ScoreForm(prefix, "K5TST");
                Get<ComboBox>(f, "cboPower").Text = "LOW";
                Get<ComboBox>(f, "cboMode").Text = "CW";
                Get<Button>(f, "btnCQTest").PerformClick();
                Assert.Equal("Score accepted", Get<TextBox>(f, "txtReply").Text);
                // Waits up to five seconds for the handler so the captured locals are fully
                // written before they are compared.
                Assert.True(serve.Wait(5000));
                Assert.Equal("text/xml", type);
                // Basic authentication sends "Basic " plus the Base64 of "ham:secret".
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("ham:secret")), auth);
                Assert.Contains("<call>K5TST</call>", body);
                Assert.Contains("<class power=\"LOW\" assisted=", body);
                Assert.Contains("mode=\"CW\"", body);
                Assert.Contains("<score>", body);
                Assert.True(File.Exists(Path.Combine(MainWorker.userPathSettings, "OnlineUploadSettingsOther.xml")));
                f.Close();
            }
            finally { listener.Close(); }
        }

        [Fact]
        public void ScoreUploadWithoutACallIsRefused()
        {
            // With an empty user call, the expected reply is the validation text ending in CRLF
            // rather than anything from a server.
            var f = ScoreForm("http://127.0.0.1:9/score/", "");
            Get<Button>(f, "btnCQTest").PerformClick();
            Assert.Equal("Invalid Call Sign\r\n", Get<TextBox>(f, "txtReply").Text);
            f.Close();
        }
    }
}
