/*
 * Tests for the DX-cluster path and the forms around it. A local TcpListener acts as the cluster,
 * and a saved settings file aims TelnetWorker at it. The test reads the login lines the program
 * sends, writes back one fixed-width spot, and cuts that line at the same columns the main form
 * uses before passing it through the filter into the spot arrays. Other tests open the filter,
 * spotting, band map, graph, SCP and zoom forms, press their buttons, and check the statics and
 * files these change. Reflection reads private fields to count each form's event handlers before
 * and after it closes.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZalleDor;

namespace ZalleDor.Tests
{
    public class DXSpottingTests
    {
        /// <summary>
        /// A cluster on 127.0.0.1: the settings file points the program at it; it hands back the
        /// accepted connection.
        /// </summary>
        private static TcpListener Cluster(string dir, out string settings)
        {
            // Port 0 lets the system choose a free port; the chosen port is read back from
            // LocalEndpoint for the settings.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            UserPreferencesGeneric u = new UserPreferencesGeneric();
            u.UpdateUserPreferences("TelnetEnabled", "True");
            u.UpdateUserPreferences("TelnetHost", "127.0.0.1");
            u.UpdateUserPreferences("TelnetPort", ((IPEndPoint)l.LocalEndpoint).Port.ToString());
            u.UpdateUserPreferences("TelnetLogin", "N0CALL");
            u.UpdateUserPreferences("LogInCommand", "SHOW/DX");
            // Every preference is stored as a string, including flags and numbers.
            u.UpdateUserPreferences("TelnetDataSource", "0");
            settings = Path.Combine(dir, "DXSpottingSettings.xml");
            u.SaveSettingsFile(settings);
            return l;
        }

        /// <summary>The program's connection to the cluster; a read gives up after 30 s.</summary>
        private static TcpClient Accept(TcpListener l)
        {
            Assert.True(RigTests.Wait(() => l.Pending()), "the program did not connect to the cluster");
            TcpClient c = l.AcceptTcpClient();
            c.ReceiveTimeout = 30000;
            return c;
        }

        [Fact]
        public void SpotFromTheClusterArrivesParsedAndStored()
        {
            string dir = SettingsBHelp.TempPaths();
            string settings;
            TcpListener l = Cluster(dir, out settings);
            FrequencyPrivileges.OpenBandPlanFile(SettingsBHelp.Data("BandPlan.txt"));
            TelnetWorker w = new TelnetWorker();
            // As Form1.OnStart does, before the settings: the spotting form gets its handle, so lines reach it on this thread.
            w.StartDXSpottingFormInvisibly();
            w.LoadTelnetSettings(settings);
            // Every line the worker hands its subscribers is added here; TryTake takes one without
            // blocking.
            BlockingCollection<string> got = new BlockingCollection<string>();
            w.Subscribe(got.Add);
            w.OpenTelnet();
            using (TcpClient c = Accept(l))
            {
                StreamReader r = new StreamReader(c.GetStream());
                // The program sends the login and then the log-in command, one per line, before
                // any spot arrives.
                Assert.Equal("N0CALL", r.ReadLine());
                Assert.Equal("SHOW/DX", r.ReadLine());
                // This builds the spot at fixed columns. "DX de W1AW:" is 11 characters and the
                // frequency is padded to 13, for 24, then the line is padded to 26. The call fills
                // columns 26 to 39, the comment 39 to 70, and the time starts at 70.
                string spot = ("DX de W1AW:" + "14025.0".PadLeft(13)).PadRight(26) + "K5ABC".PadRight(13) + "CQ AR QSO Party".PadRight(31) + "1234Z";
                byte[] b = System.Text.Encoding.ASCII.GetBytes(spot + "\r\n");
                c.GetStream().Write(b, 0, b.Length);

                string t = null;
                // Once TryTake has set t, the t != null test keeps the condition true on later
                // polls.
                Assert.True(RigTests.Wait(() => t != null || got.TryTake(out t)));
                // The cluster closing the connection ends the program's session as well.
                c.Close();
                Assert.True(RigTests.Wait(() => !w.TelnetEnabled(), 5000), "the session stayed open after the cluster closed it");
                w.CloseTelnet();
                // The columns Form1.TCPDataHasArrived cuts, then the filter and the spot list.
                int frequencyEnd = t.IndexOf(":") > -1 && t.IndexOf(":") < 20 ? t.IndexOf(":") + 1 : 16;
                string call = t.Substring(26, 13).ToUpper().Trim();
                string freq = (StringFunctions.TryParseStringToDouble(t.Substring(frequencyEnd, 25 - frequencyEnd).Trim()) / 1000).ToString("N4");
                // From index 6 for 11 − 6 = 5 characters gives "W1AW:", colon included.
                string from = t.Substring(6, frequencyEnd - 6).Trim();
                Assert.Equal("1234Z", t.Substring(70, 5).Trim());
                Assert.Equal("W1AW:", from);
                Assert.True(DXFiltering.PassFilter(DateTime.UtcNow, call, freq, "", "", t.Substring(39, 31).Trim(), from, "K", "1234Z", "NA", "", "", "", "", "", ""));
                DXFiltering.AddDXSpotToArray(call, "K", freq, DateTime.UtcNow);
                // counterSpot indexes the spot just stored, so the call and the four-decimal
                // frequency can be read back there.
                Assert.Equal("K5ABC", DXFiltering.Call[DXFiltering.counterSpot]);
                Assert.Equal("14.0250", DXFiltering.Frequency[DXFiltering.counterSpot]);
            }
            l.Stop();
        }

        [Fact]
        public void FilterFormDropsSpotsOutsideTheChosenClass()
        {
            SettingsBHelp.TempPaths();
            FrequencyPrivileges.OpenBandPlanFile(SettingsBHelp.Data("BandPlan.txt"));
            frmDXFilterSettings f = new frmDXFilterSettings();
            f.Show();
            // Done copies the check box into DXFiltering.GeneralClassOnly.
            SettingsBHelp.C<CheckBox>(f, "chkGeneralClassOnly").Checked = true;
            SettingsBHelp.C<Button>(f, "btnDone").PerformClick();
            try
            {
                Assert.True(DXFiltering.GeneralClassOnly);
                // 14.200 is phone for Extra and Advanced but not General (from 14.225).
                Assert.False(DXFiltering.PassFilter(DateTime.UtcNow, "K5ABC", "14.2000", "", "", "", "W1AW", "K", "", "NA", "", "", "", "", "", ""));
                Assert.True(DXFiltering.PassFilter(DateTime.UtcNow, "K5ABC", "14.2500", "", "", "", "W1AW", "K", "", "NA", "", "", "", "", "", ""));
            }
            finally { DXFiltering.GeneralClassOnly = false; }

            // The spotting form's Done saves the hide-button choice under its own key.
            DXFiltering.HideHVButton = true;
            DXFiltering.ItalicForNewMult = false;
            TelnetWorker w = new TelnetWorker();
            w.StartDXSpottingFormInvisibly();
            Form spotting = (Form)typeof(TelnetWorker).GetField("fdx", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w);
            spotting.Show();
            SettingsBHelp.C<Button>(spotting, "button1").PerformClick();
            // The values are flipped after the click, so a "True" read from the file can only have
            // been written by the click.
            DXFiltering.HideHVButton = false;
            DXFiltering.ItalicForNewMult = true;
            UserPreferencesGeneric saved = new UserPreferencesGeneric();
            saved.LoadSettingsFile(Path.Combine(MainWorker.userPathSettings, "DXSpottingSettings.xml"));
            Assert.Equal("True", saved.GetUserPerferences("HideHVButton"));
        }

        /// <summary>How many handlers of the event's delegate belong to the form.</summary>
        static int Held(object eventField, Form f) => eventField == null ? 0 : ((Delegate)eventField).GetInvocationList().Count(d => d.Target == f);

        [Fact]
        public void BandMapAndGraphLetGoOfSpotsAndEntriesWhenClosed()
        {
            SettingsBHelp.TempPaths();
            // The spot event lives on the clsTelnet object held by the shared
            // MainWorker.telnetWorker.
            FieldInfo spots = typeof(clsTelnet).GetField("newTCPdata", BindingFlags.NonPublic | BindingFlags.Instance);
            object telnet = typeof(TelnetWorker).GetField("cTelnet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MainWorker.telnetWorker);
            FieldInfo entries = typeof(MainWorker).GetField("CompletedEnter", BindingFlags.NonPublic | BindingFlags.Static);
            TextBox[] b = Enumerable.Range(0, 10).Select(i => new TextBox()).ToArray();
            frmBandMap map = new frmBandMap(b[0], b[1], b[2], b[3], b[4], b[5], b[6], b[7], b[8], b[9]);
            map.Show();
            // The first tick of the one-second timer takes the handlers.
            typeof(frmBandMap).GetMethod("tmrSecond_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(map, new object[] { null, EventArgs.Empty });
            Assert.Equal(1, Held(spots.GetValue(telnet), map));
            Assert.Equal(1, Held(entries.GetValue(null), map));
            // Closing must remove both handlers; a delegate left behind keeps the closed form as
            // its target and still calls it.
            map.Close();
            Assert.Equal(0, Held(spots.GetValue(telnet), map));
            Assert.Equal(0, Held(entries.GetValue(null), map));

            frmDXSpottingGraph2 graph = new frmDXSpottingGraph2();
            graph.Show();
            // The graph subscribes as soon as it is shown, without a timer tick.
            Assert.Equal(1, Held(spots.GetValue(telnet), graph));
            graph.Close();
            Assert.Equal(0, Held(spots.GetValue(telnet), graph));
        }

        [Fact]
        public void SpotLastSendsTheClusterLine()
        {
            string dir = SettingsBHelp.TempPaths();
            string settings;
            TcpListener l = Cluster(dir, out settings);
            // The shared worker is used because SpotLast sends through MainWorker.telnetWorker.
            MainWorker.telnetWorker.StartDXSpottingFormInvisibly();
            MainWorker.telnetWorker.LoadTelnetSettings(settings);
            MainWorker.telnetWorker.OpenTelnet();
            // The expected line turns 14.025 MHz into "14025.0" and builds its text from the state
            // and the county.
            VariablesQSORecord q = new VariablesQSORecord { fldCall = "K5XYZ", fldFrequency = "14.025", fldOther8 = "", fldState = "AR", fldCountyR = "Pulaski" };
            QSOList.QSOlist.Add(q);
            try
            {
                using (TcpClient c = Accept(l))
                {
                    StreamReader r = new StreamReader(c.GetStream());
                    // The two login lines are read and discarded so the next line is the spot.
                    r.ReadLine(); r.ReadLine();
                    MainWorker.SpotLast();
                    Assert.Equal("DX 14025.0 K5XYZ AR QSO Party: Pulaski", r.ReadLine());
                }
            }
            finally
            {
                // The record is taken out of the shared list and the session closed even when the
                // assertion fails.
                QSOList.QSOlist.Remove(q);
                MainWorker.telnetWorker.CloseTelnet();
                l.Stop();
            }
        }

        [Fact]
        public void SCPWindowListsPartialsOfTheTypedCall()
        {
            string dir = SettingsBHelp.TempPaths();
            SettingsBHelp.LoadCountries(dir);
            File.WriteAllLines(Path.Combine(dir, "MASTER.SCP"), new[] { "# test", "K5ABC", "K5ABD", "W1AW", "DL1ABC", "K5XYZ" });
            SuperCheckPartial.OpenSCPFile();
            SuperCheckPartial.SCPEnabled = true;
            SuperCheckPartial.showResultsOnSeperateForm = true;

            frmSCP f = new frmSCP(new TextBox());
            f.Show();
            // Showing the form sets the flag that sends results to it.
            Assert.True(SuperCheckPartial.currentlyShowingForm);
            Label pd = new Label { Text = "K5ABC " };
            // Because the form is showing, the results go to its rtbSCP and not to the RichTextBox
            // passed in. The text starts with the label's "K5ABC", then each partial of "K5AB"
            // followed by two spaces.
            SuperCheckPartial.ListPartials("K5AB", new RichTextBox(), pd, false, new Label(), Color.White);
            RichTextBox rtb = SettingsBHelp.C<RichTextBox>(f, "rtbSCP");
            Assert.Equal("K5ABC   K5ABC  K5ABD  ", rtb.Text);
            rtb.Select(0, 1);
            Assert.Equal(Color.WhiteSmoke, rtb.SelectionColor);

            // With contNADisplay off, the window is emptied; the flag is set back afterwards since
            // it is static.
            SuperCheckPartial.contNADisplay = false;
            SuperCheckPartial.ListPartials("K5AB", new RichTextBox(), new Label(), false, new Label(), Color.White);
            Assert.Equal("", rtb.Text);
            SuperCheckPartial.contNADisplay = true;

            // Closing clears the flag and writes the SCP settings file into the temp folder.
            f.Close();
            Assert.False(SuperCheckPartial.currentlyShowingForm);
            Assert.True(File.Exists(Path.Combine(dir, "SuperCheckPartialSettings.xml")));
        }

        [Fact]
        public void ZoomFormKeepsLimitsOnCancelAndLowerUnderUpper()
        {
            frmZoomSettings f = new frmZoomSettings { lower = 14.0, upper = 14.35 };
            f.Show();
            TextBox lo = SettingsBHelp.C<TextBox>(f, "txtLower"), up = SettingsBHelp.C<TextBox>(f, "txtUpper");
            lo.Text = "14.100";
            // Cancel leaves lower at its starting value although the box was changed.
            SettingsBHelp.C<Button>(f, "btnCancel").PerformClick();
            Assert.Equal(14.0, f.lower);

            f = new frmZoomSettings { lower = 14.0, upper = 14.35 };
            f.Show();
            lo = SettingsBHelp.C<TextBox>(f, "txtLower"); up = SettingsBHelp.C<TextBox>(f, "txtUpper");
            lo.Text = "14.400";
            // 14.400 is above the upper limit of 14.35, so Done keeps the old value and the form
            // stays open.
            SettingsBHelp.C<Button>(f, "btnDone").PerformClick();
            Assert.Equal(14.0, f.lower);
            Assert.True(f.Visible);
            lo.Text = "14.100"; up.Text = "14.200";
            // A lower limit under the upper one is accepted, and both fields take the typed
            // values.
            SettingsBHelp.C<Button>(f, "btnDone").PerformClick();
            Assert.Equal(14.1, f.lower);
            Assert.Equal(14.2, f.upper);
        }
    }
}
