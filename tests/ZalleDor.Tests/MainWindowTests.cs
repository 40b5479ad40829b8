/*
 * Runs the main window as the program starts it, on the tests' shared UI thread, and drives it as
 * an operator would: typing into entry boxes, pressing Enter, clicking menus and buttons, and
 * feeding in spots and network transactions. WithMainWindow builds a fresh HOME with a settings
 * file and county list. It starts a timer that answers modal windows through the answer delegate
 * and waits for start-up to finish. After running the test body, it stops the window's timers and
 * unhooks its static event handlers. Logging is asynchronous, so checks on QSOList, the list view
 * and the counters come after pumping messages until the background worker and database access are
 * idle. Serial tests start an external pty pair or a Winkey stub and, in finally, close the port
 * and kill the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalleDor;

namespace ZalleDor.Tests
{
    /// <summary>
    /// The main window as Program starts it, under Xvfb, with HOME in a fresh folder. A timer
    /// answers every modal window the program opens (logo, splash, message boxes).
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Gives the result for each modal window the closer timer finds; a test may replace it,
        /// and WithMainWindow puts OK back after every run so the change does not reach the next
        /// test.
        /// </summary>
        static Func<Form, DialogResult> answer = f => DialogResult.OK;

        /// <summary>Runs on the tests' one UI thread (TestSetup.cs), as the program's windows do.</summary>
        static void OnUIThread(Action a) => UIThreadFramework.UI.Invoke(a);

        /// <summary>
        /// All window work runs inside one Invoke on the UI thread; an exception there is caught
        /// and rethrown on the test thread after the call returns.
        /// </summary>
        static void WithMainWindow(Action<Form1> body)
        {
            Exception error = null;
            OnUIThread(() =>
            {
                try
                {
                    string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                    string settings = home + "/My Documents/Telvalin/FENVIDEX Software/AR-QSO-Party-OutOfState";
                    Directory.CreateDirectory(settings);
                    // The program builds its settings path under HOME, so a fresh HOME gives each
                    // run its own empty settings and log.
                    Environment.SetEnvironmentVariable("HOME", home);
                    // Preferences preset band 20, mode CW, the operator call and the log path, and
                    // turn the settings form off so start-up does not stop on it.
                    var prefs = new UserPreferencesGeneric();
                    prefs.UpdateUserPreferences("UserBand", "20");
                    prefs.UpdateUserPreferences("UserMode", "CW");
                    prefs.UpdateUserPreferences("UserCall", "N0CALL");
                    prefs.UpdateUserPreferences("UserPathFile", settings + "\\LogData.mdb");
                    prefs.UpdateUserPreferences("ShowSettingsForm", "False");
                    prefs.SaveSettingsFile(settings + "\\Settings.xml");
                    // Each line holds the state and county name with its abbreviation, so PUL, BEN
                    // and WAS resolve to counties in the tests.
                    File.WriteAllText(settings + "/county2.txt", "ARPulaski,PUL\r\nARBenton,BEN\r\nARWashington,WAS\r\n");
                    QSOList.QSOlist.Clear();

                    // The timer ticks on the UI thread's message loop, so it still runs while a
                    // modal window blocks the code that opened it; it answers only the first
                    // visible modal window per tick, and setting DialogResult closes that window.
                    var closer = new System.Windows.Forms.Timer { Interval = 100 };
                    closer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms)
                            if (f.Modal && f.Visible) { f.DialogResult = answer(f); break; }
                    };
                    closer.Start();
                    var form = new Form1();
                    form.Show();
                    // Start-up counts as finished once tmrOnStartAfterLoad is no longer enabled,
                    // waiting at most 30 s; the extra 500 ms lets pending messages settle before
                    // the body runs.
                    Pump(30000, () => !Field<System.Windows.Forms.Timer>(form, "tmrOnStartAfterLoad").Enabled);
                    Pump(500);
                    body(form);
                    if (!form.IsDisposed) form.Close();
                    closer.Stop();
                    // Where the program ends, it re-enables fileTimer after disposing the window;
                    // the process would end there, so no timer of the window may tick on here.
                    foreach (FieldInfo t in typeof(Form1).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(System.Windows.Forms.Timer)))
                        ((System.Windows.Forms.Timer)t.GetValue(form)).Enabled = false;
                    // A closed window must not take the program's static events in later tests.
                    var telnet = (clsTelnet)typeof(TelnetWorker).GetField("cTelnet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MainWorker.telnetWorker);
                    // A delegate created for the same target and method compares equal to the one
                    // the window added, so -= removes the window's handler from the static event.
                    telnet.newTCPdata -= (clsTelnet.UpdateLogCallback)Delegate.CreateDelegate(typeof(clsTelnet.UpdateLogCallback), form, "TCPDataHasArrived");
                    CW.CompletedSending -= (CW.SendingComplete)Delegate.CreateDelegate(typeof(CW.SendingComplete), form, "CWSendingComplete");
                    DXFiltering.CompletedClicking -= (DXFiltering.ClickComplete)Delegate.CreateDelegate(typeof(DXFiltering.ClickComplete), form, "CompletedBandMapClicking");
                }
                catch (Exception ex) { error = ex; }
            });
            // Reset outside the Invoke, so a test that replaced answer cannot affect the next one
            // even if its body threw.
            answer = f => DialogResult.OK;
            // The caught exception is kept as the inner exception, so its original stack is
            // reported.
            if (error != null) throw new Exception("In the main window", error);
        }

        /// <summary>
        /// Mono posts WinForms completions through a control of the first UI thread of the process;
        /// each test has its own thread, so the background save reports back through the form.
        /// </summary>
        class FormContext : SynchronizationContext
        {
            readonly Control form;
            public FormContext(Control form) { this.form = form; }
            /// <summary>
            /// Post returns at once through BeginInvoke, and Send blocks through Invoke until the
            /// callback has run on the form's thread.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => form.BeginInvoke(d, state);
            public override void Send(SendOrPostCallback d, object state) => form.Invoke(d, state);
        }

        /// <summary>
        /// Processes messages every 10 ms until the condition holds or the time runs out; a timeout
        /// returns silently, so the asserts that follow report the failure.
        /// </summary>
        static void Pump(int ms, Func<bool> until = null)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms && (until == null || !until()))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a wrong name throws NullReferenceException
        /// here.
        /// </summary>
        static T Field<T>(Form1 f, string name) => (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        /// <summary>
        /// Looks up a direct child of the form by name only, unlike Find, which searches nested
        /// controls.
        /// </summary>
        static T Get<T>(Form1 f, string name) where T : Control => (T)f.Controls[name];

        /// <summary>
        /// Flattens the menu depth-first, each item followed by its sub-items; separators and other
        /// non-menu items are skipped.
        /// </summary>
        static System.Collections.Generic.IEnumerable<ToolStripMenuItem> MenuItems(ToolStripItemCollection items) =>
            items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(MenuItems(i.DropDownItems)));

        static string Text(Form1 f, string name) => f.Controls[name].Text;

        /// <summary>Fills the entry boxes, as the operator does before the contact is logged.</summary>
        static void Fill(Form1 f, string call, string county)
        {
            Get<TextBox>(f, "txtEntryCall").Text = call;
            Get<TextBox>(f, "txtEntryRSTR").Text = "599";
            Get<TextBox>(f, "txtEntryRSTS").Text = "599";
            Get<TextBox>(f, "txtEntryCountyR").Text = county;
            // Set on the current thread so the background work started by Enter reports its
            // completion back through this form.
            SynchronizationContext.SetSynchronizationContext(new FormContext(f));
        }

        /// <summary>Fills the entry boxes and presses Enter in the call box, as the operator does.</summary>
        static void Enter(Form1 f, string call, string county)
        {
            Fill(f, call, county);
            // '\r' is the Enter key, which logs the contact from the call box.
            Key(Get<TextBox>(f, "txtEntryCall"), '\r');
            var worker = Field<System.ComponentModel.BackgroundWorker>(f, "backgroundWorker1");
            // Logging ends only when the worker has finished and the window no longer reports
            // database access.
            Pump(30000, () => !worker.IsBusy && !f.accessingDatabase);
        }

        /// <summary>
        /// Calls the protected OnKeyPress, which raises KeyPress as a typed key would, without the
        /// box needing focus.
        /// </summary>
        static void Key(Control c, char k) =>
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyPressEventArgs(k) });

        /// <summary>
        /// Takes the newest in-memory record for the call and asks the log file for the index
        /// stored under its call, date and time, so the tests can compare it with the record's
        /// primary key.
        /// </summary>
        static int InLog(string call)
        {
            VariablesQSORecord q = QSOList.QSOlist.FindLast(r => r.fldCall == call);
            return MainWorker.DetermineLastIndexNumberEntered(MainWorker.userPathFile, call, q.fldDateStr, q.fldTimeOnStr);
        }

        [Fact]
        public void LogsContactEndToEnd()
        {
            WithMainWindow(f =>
            {
                // Enter with an empty call box must only show a prompt and log nothing.
                Key(Get<TextBox>(f, "txtEntryCall"), '\r');
                Assert.StartsWith("Please type a call sign before pressing enter.", Text(f, "lblDialogue"));
                Assert.Empty(QSOList.QSOlist);

                Enter(f, "K5ABC", "PUL");
                VariablesQSORecord first = QSOList.QSOlist.Single();
                Assert.Equal("Pulaski", first.fldCountyR);
                Assert.Equal(first.fldPrimaryKey, InLog("K5ABC"));
                ListViewItem row = Get<ListView>(f, "listView1").Items.Cast<ListViewItem>().Single();
                Assert.Equal("K5ABC", row.SubItems[4].Text);
                // After one contact each counter reads as listed; the second contact raises the
                // points label to 8, so points are not a fixed amount per contact.
                Assert.Equal(new[] { "1", "2", "1", "2", "3", "1" }, new[] { "lblQSO1", "lblQSO2", "lblQSO3", "lblQSOPoints", "lblQSO20", "lblQSO60" }.Select(n => Text(f, n)));
                Assert.Equal("", Text(f, "txtEntryCall"));

                Enter(f, "W5XYZ", "BEN");
                // The second contact gets the next key in the file.
                Assert.Equal(first.fldPrimaryKey + 1, InLog("W5XYZ"));
                Assert.Equal("8", Text(f, "lblQSOPoints"));
            });
        }

        [Fact]
        public void CWMessageWithEnterMarkLogsTheContactWhenSent()
        {
            WithMainWindow(f =>
            {
                // Keying option 0 at 60 wpm lets the text run through without a port; the trailing
                // ! in the buffer is the mark that logs the contact once sending completes.
                CW.KeyingOption = 0;
                CW.WordsPerMinute = 60;
                Fill(f, "K5ABC", "PUL");
                CW.SendBuffer("TU!", f.Controls["lblSmallDialogue"]);
                var worker = Field<System.ComponentModel.BackgroundWorker>(f, "backgroundWorker1");
                Pump(30000, () => QSOList.QSOlist.Count > 0 && !worker.IsBusy && !f.accessingDatabase);
                Assert.Equal("K5ABC", QSOList.QSOlist.Single().fldCall);
                // The flag set by the enter mark is cleared once the contact has been logged.
                Assert.False(CW.NeedToEnterContact);
            });
        }

        /// <summary>The F key panel, owned by the main window as Ctrl+Shift+W opens it.</summary>
        static frmCWMini Panel(Form1 f)
        {
            // The panel writes into the main window's call box and dialogue label; owning it to
            // the window matches how the window opens it.
            var panel = new frmCWMini(Get<TextBox>(f, "txtEntryCall"), (Label)f.Controls["lblSmallDialogue"]) { Owner = f };
            panel.Show();
            return panel;
        }

        [Fact]
        public void FKeyPanelKeysTheMacroAsCWExpandsIt()
        {
            CWPhoneTests.RequireSerialShim();
            Process socat = CWPhoneTests.Start("socat", "-d -d pty,raw,echo=0 pty,raw,echo=0");
            try
            {
                // socat reports the two pty ends on standard error; the first end named is used as
                // the keying port.
                CW.comPortName = Regex.Match(socat.StandardError.ReadLine(), @"PTY is (\S+)").Groups[1].Value;
                // Zero character and word spacing at 60 wpm keep the keying short.
                CW.KeyingOption = 1; CW.timerOption = 3; CW.WordsPerMinute = 60; CW.CharacterSpace = 0; CW.WordSpace = 0;
                CW.LinearKeydownEnabled = false; CW.keyboardSending = false;
                CW.F2String = "$ * #";
                WithMainWindow(f =>
                {
                    Fill(f, "K5ABC", "PUL");
                    Label shown = (Label)f.Controls["lblSmallDialogue"];
                    StringBuilder texts = new StringBuilder();
                    // Every change of the label is recorded with a | after it, so the order in
                    // which the macro is expanded and sent can be compared as one string.
                    shown.TextChanged += (s, e) => texts.Append(shown.Text).Append('|');
                    frmCWMini panel = Panel(f);
                    Button f2 = (Button)panel.Controls.Find("btnF2", true)[0];
                    Assert.Equal("F2 $ * #", f2.Text);
                    f2.PerformClick();
                    // Pressing the key opens the serial port on demand.
                    Assert.True(CW.comPort.IsOpen);
                    // The call is put in for $, 5NN for a 599 report, the serial (none in this contest) for #.
                    Assert.Equal("$ * #|K5ABC * #|5ABC * #|ABC * #|BC * #|C * #| * #|* #|5NN #|NN #|N #| #|#||", texts.ToString());
                    // The whole expanded macro was sent, so nothing is left in the buffer.
                    Assert.Equal("", CW.CWBuffer);
                    panel.Close();
                });
            }
            finally
            {
                CW.ClosePort();
                socat.Kill();
            }
        }

        [Fact]
        public void FKeyPanelUnderWinkeyRepeatsF1UntilStopAndLogsTheContactOnTheEnterMark()
        {
            CWPhoneTests.RequireSerialShim();
            // The stub prints its port name on the first line, then echoes each character it is
            // sent to keyed.
            Process winkey = CWPhoneTests.Start("python3", Path.Combine(CWPhoneTests.Root(), "stubs", "Winkey", "winkey.py"));
            try
            {
                WithMainWindow(f =>
                {
                    CW.comPortName = winkey.StandardOutput.ReadLine();
                    var keyed = new StringBuilder();
                    // A background reader collects the keyed characters one by one; reading and
                    // the check below share the lock, so neither sees a half-written string.
                    new Thread(() => { int c; while ((c = winkey.StandardOutput.Read()) >= 0) lock (keyed) keyed.Append((char)c); }) { IsBackground = true }.Start();
                    string Keyed() { lock (keyed) return keyed.ToString(); }
                    // Option 3 keys through the Winkey; with a repeat delay of 1, F1 keeps
                    // repeating CQ, and the trailing ! of F3 is the enter mark.
                    CW.KeyingOption = 3; CW.WordsPerMinute = 40; CW.RepeatDelay = 1; CW.F1String = "CQ"; CW.F3String = "TU $!";
                    Fill(f, "K5ABC", "PUL");
                    frmCWMini panel = Panel(f);
                    Button Button(string name) => (Button)panel.Controls.Find(name, true)[0];
                    Button("btnF1").PerformClick();
                    // Waits until CQ has been keyed twice, which shows the repeat.
                    Pump(15000, () => Keyed() == "CQCQ");
                    // Stopped within the repeat delay: nothing more is keyed.
                    Pump(300);
                    Button("btnStop").PerformClick();
                    // After Stop, 2.5 s is ample time for another repeat, so an unchanged count
                    // shows that the repeat has ended.
                    Pump(2500);
                    Assert.Equal("CQCQ", Keyed());

                    // F3 sends its text and, on the enter mark, logs the contact filled above.
                    Button("btnF3").PerformClick();
                    var worker = Field<System.ComponentModel.BackgroundWorker>(f, "backgroundWorker1");
                    Pump(30000, () => QSOList.QSOlist.Count > 0 && !worker.IsBusy && !f.accessingDatabase);
                    Assert.Equal("K5ABC", QSOList.QSOlist.Single().fldCall);
                    panel.Close();
                });
            }
            finally
            {
                Winkey.CloseWinkey();
                // These settings are static, so they are put back before the stub is killed.
                CW.KeyingOption = 0; CW.RepeatDelay = 0;
                winkey.Kill();
            }
        }

        [Fact]
        public void LargeDXSpotsFormHoldsEverySpotOfTheMainListNewestFirst()
        {
            WithMainWindow(f =>
            {
                // Builds a fixed-column cluster line: spotter, frequency 14010 + i kHz with one
                // decimal, call K5A followed by a letter for i, comment and time, so each spot has
                // its own call.
                string Spot(int i) => ("DX de W1AW:" + (14010 + i).ToString("0.0").PadLeft(13)).PadRight(26) + ("K5A" + (char)('A' + i)).PadRight(13) + "CQ".PadRight(31) + "1234Z";
                string[] Calls(ListView l) => l.Items.Cast<ListViewItem>().Select(r => r.SubItems[1].Text).ToArray();
                // The spots arrive as network lines would, through the window's handler.
                for (int i = 0; i < 8; i++) f.TCPDataHasArrived(Spot(i));
                ListView main = Get<ListView>(f, "lvDXSpot");
                // The main list puts the newest spot on top.
                Assert.Equal(new[] { "K5AH", "K5AG", "K5AF", "K5AE", "K5AD", "K5AC", "K5AB", "K5AA" }, Calls(main));
                MenuItems(f.MainMenuStrip.Items).Single(i => i.Name == "largeDXSpotsFormToolStripMenuItem").PerformClick();
                // The large form is reached through the static DXFiltering.SeparateDXForm that the
                // menu command sets.
                Form large = DXFiltering.SeparateDXForm;
                ListView list = (ListView)large.Controls.Find("lvDXSpotLarge", true)[0];
                Assert.Equal(Calls(main), Calls(list));
                f.TCPDataHasArrived(Spot(8));
                // The large list is updated asynchronously, so the test polls until the ninth spot
                // appears.
                Assert.True(RigTests.Wait(() => list.Items.Count == 9));
                Assert.Equal(Calls(main), Calls(list));
                large.Close();
            });
        }

        [Fact]
        public void BandAndModeMenus()
        {
            WithMainWindow(f =>
            {
                ToolStripMenuItem Item(string n) => MenuItems(f.MainMenuStrip.Items).Single(i => i.Name == n);
                // The band menu starts checked on 20, as set in the preferences.
                Assert.True(Item("mnuBand20").Checked);
                Item("mnuBand40").PerformClick();
                Item("mnuModePH").PerformClick();
                Assert.Equal(new[] { "40", "PH" }, new[] { Text(f, "lblBand"), Text(f, "lblMode") });
                // Picking a band or mode also unchecks the other item in its menu.
                Assert.Equal(new[] { false, true, false, true }, new[] { "mnuBand20", "mnuBand40", "mnuModeCW", "mnuModePH" }.Select(n => Item(n).Checked));
                Enter(f, "K5ABC", "PUL");
                VariablesQSORecord q = QSOList.QSOlist.Single();
                Assert.Equal(new[] { "40", "PH" }, new[] { q.fldBand, q.fldModeContest });
                // The contact is counted under the newly selected band and mode.
                Assert.Equal("1", Text(f, "lblQSO2"));
            });
        }

        [Fact]
        public void FlagsDuplicate()
        {
            WithMainWindow(f =>
            {
                Enter(f, "K5ABC", "PUL");
                // The second Enter with the same call is expected to be refused as a duplicate.
                Enter(f, "K5ABC", "PUL");
                Assert.StartsWith("Duplicate!  K5ABC at ", Text(f, "lblDialogue"));
                Assert.Equal(System.Drawing.Color.Red, f.Controls["lblDialogue"].BackColor);
                // The duplicate is not added, so the count stays at 1.
                Assert.Single(QSOList.QSOlist);
                Assert.Equal("1", Text(f, "lblQSO1"));
            });
        }

        [Fact]
        public void DeletesSelectedContact()
        {
            WithMainWindow(f =>
            {
                Enter(f, "K5ABC", "PUL");
                Enter(f, "W5XYZ", "BEN");
                ListView list = Get<ListView>(f, "listView1");
                list.Items.Cast<ListViewItem>().Single(r => r.SubItems[4].Text == "K5ABC").Selected = true;
                // Selecting alone is not enough: the list's click handler shows the Delete button,
                // so OnClick is raised too.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
                Button delete = Get<Button>(f, "btnDelete");
                Assert.True(delete.Visible);
                // Only the confirmation window is answered Yes; any other window gets No.
                answer = m => m.Text == "Confirm Delete." ? DialogResult.Yes : DialogResult.No;
                delete.PerformClick();
                Assert.Equal("W5XYZ", QSOList.QSOlist.Single().fldCall);
                Assert.Equal("W5XYZ", list.Items.Cast<ListViewItem>().Single().SubItems[4].Text);
                Assert.Equal("1", Text(f, "lblQSO1"));

                // A delete from the server for a contact that this client does not hold leaves its refresh timers running.
                NetworkLogging.TCPNetworkLogging = NetworkLogging.TCPNetworkClient = true;
                // The private handler receives what the server sent: host, command and key; key
                // 999 matches no contact held here.
                try { typeof(Form1).GetMethod("NetworkTransactionFromServer", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { "hostS", "DELETE", "999" }); }
                finally { NetworkLogging.TCPNetworkLogging = NetworkLogging.TCPNetworkClient = false; }
                // Both refresh timers must still be running, and the only remaining contact must
                // stay untouched.
                Assert.True(Field<System.Windows.Forms.Timer>(f, "fileTimer").Enabled && Field<System.Windows.Forms.Timer>(f, "tmrTCPCheckRequest").Enabled);
                Assert.Equal("W5XYZ", QSOList.QSOlist.Single().fldCall);
            });
        }

        [Fact]
        public void UnregisteredCopyEndsAfterThirtyContacts()
        {
            WithMainWindow(f =>
            {
                var shown = new System.Collections.Generic.List<string>();
                answer = m => { shown.Add(m.GetType().Name); return DialogResult.OK; };
                string[] counties = { "PUL", "BEN", "WAS" };
                // Thirty distinct calls, K5AA to K5AZ and then K5BA to K5BD, with the county
                // rotating through all three.
                for (int i = 0; i < 30; i++) Enter(f, "K5" + (char)('A' + i / 26) + (char)('A' + i % 26), counties[i % 3]);
                Assert.Equal(30, QSOList.QSOlist.Count);
                Assert.DoesNotContain("frmSplash", shown);
                Assert.False(f.IsDisposed);

                // The 31st contact is expected to open frmSplash and then dispose the main window.
                Enter(f, "W5ZZ", "PUL");
                Assert.Contains("frmSplash", shown);
                Assert.True(f.IsDisposed);
                Assert.NotEqual("9.5", Variables.userPasswordStatus);
            });
        }
    }
}
