/*
 * Drives the log's edit, Cabrillo, ADIF mapping, statistics and graph forms directly, without the
 * main window, and checks what they leave in the log file, in written files and in static state.
 * Every test starts from NewFolder, which resets the static paths, the TCP flag and the county
 * table that these forms read. Contacts come from Qso and are either stored in a new log file and
 * read back through OpenLogFile, or put straight into QSOList.QSOlist, which the export and
 * counting code read. Controls are reached by name through C.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZalleDor;

namespace ZalleDor.Tests
{
    // The log's own jobs: editing a contact, the Cabrillo entry, the ADIF export mapping and the
    // contacts-per-band graph.
    public class LogJobsTests
    {
        /// <summary>
        /// The statics set here outlive a test, so each test calls this first; otherwise a previous
        /// test's folders, TCP flag or county table would carry over.
        /// </summary>
        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            MainWorker.userPathSettings = dir;
            MainWorker.userPathShared = dir;
            NetworkLogging.TCPNetworkLogging = false;
            // Two counties with their abbreviations are seeded so the edit form can turn "pula"
            // into Pulaski and the Cabrillo lines can carry BENT and PULA.
            CountyList.CCounty[0] = "Benton"; CountyList.CCountyAbbr[0] = "BENT";
            CountyList.CCounty[1] = "Pulaski"; CountyList.CCountyAbbr[1] = "PULA";
            CountyList.countyCounter = 2;
            return dir;
        }

        /// <summary>
        /// The contest mode is derived from the mode by RigInterface.PH_CWorDig, so the record
        /// holds the same contest mode the program would work out; date, time, reports and section
        /// are fixed so expected output lines can be written out exactly.
        /// </summary>
        static VariablesQSORecord Qso(string call, string freq, string band, string mode, string county) =>
            new VariablesQSORecord { fldCall = call, fldFrequency = freq, fldBand = band, fldMode = mode, fldModeContest = RigInterface.PH_CWorDig(mode),
                fldDateStr = "2026/03/07", fldTimeOnStr = "14:02:10", fldRstS = "599", fldRstR = "579", fldCountyR = county, fldSPCNum = "AR" };

        /// <summary>
        /// Searches the whole control tree; a name that is not found gives an empty array, so
        /// indexing it throws IndexOutOfRangeException instead of returning null.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

        // A log file with one contact, loaded into QSOList as the program opens it.
        static int NewLogWithOneContact()
        {
            // The database file is created in the fresh folder, so the log starts empty.
            string dir = NewFolder();
            MainWorker.userPathFile = Path.Combine(dir, "LogData.mdb");
            MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
            MainWorker.AddRecord(Qso("K5ABC", "7.040", "40", "CW", "Benton"), 0);
            // Reading the file back fills QSOList as the program does, so the key returned below
            // is the one the database assigned; Single also proves exactly one contact was stored.
            MainWorker.OpenLogFile(MainWorker.userPathFile);
            return QSOList.QSOlist.Single().fldPrimaryKey;
        }

        /// <summary>
        /// Types a lower-case call and mode, a county abbreviation and a four-digit time, so the
        /// save has to upper-case, expand the county and format the time.
        /// </summary>
        static void EditThroughForm(int key)
        {
            var f = new frmEditContestSpecific(key);
            f.Show();
            C<TextBox>(f, "txtCall").Text = "n5new";
            C<TextBox>(f, "txtFrequency").Text = "14.250";
            C<TextBox>(f, "txtMode").Text = "usb";
            C<TextBox>(f, "txtCountyR").Text = "pula";
            C<TextBox>(f, "txtTimeOn").Text = "1530";
            C<Button>(f, "btnSave").PerformClick();
            // A successful save is expected to close and dispose the form.
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void EditSavedThroughTheFormIsReadBackFromTheLogFile()
        {
            int key = NewLogWithOneContact();
            EditThroughForm(key);

            // Reopening rebuilds QSOList from the file, so these checks see what the save wrote,
            // not the record the form changed in memory.
            MainWorker.OpenLogFile(MainWorker.userPathFile);
            var q = QSOList.QSOlist.Single();
            Assert.Equal(key, q.fldPrimaryKey);
            Assert.Equal("N5NEW", q.fldCall);
            // 14.250 MHz falls in the 20 m band, so the band follows the new frequency even though
            // the form's band box was not touched.
            Assert.Equal("20", q.fldBand);           // from the frequency
            Assert.Equal("PH", q.fldModeContest);
            Assert.Equal("Pulaski", q.fldCountyR);   // abbreviation turned into the county
            Assert.Equal("15:30", q.fldTimeOnStr);
            Assert.Equal("579", q.fldRstR);          // untouched fields kept
        }

        [Fact]
        public void UnderTcpLoggingTheEditChangesOnlyTheRecordInMemory()
        {
            int key = NewLogWithOneContact();
            // The flag is restored in finally so a failed edit cannot leave TCP logging on for
            // later tests.
            NetworkLogging.TCPNetworkLogging = true;
            try { EditThroughForm(key); }
            finally { NetworkLogging.TCPNetworkLogging = false; }
            Assert.Equal("N5NEW", QSOList.QSOlist.Single().fldCall);

            // Under TCP logging the file still holds the original call after reopening, while the
            // list above held the edited one.
            MainWorker.OpenLogFile(MainWorker.userPathFile);
            Assert.Equal("K5ABC", QSOList.QSOlist.Single().fldCall);
        }

        [Fact]
        public void AnEmptyCallIsRefusedWithAMessageAndNothingIsSaved()
        {
            int key = NewLogWithOneContact();
            var f = new frmEditContestSpecific(key);
            f.Show();
            C<TextBox>(f, "txtCall").Text = " ";
            string shown = "";
            // PerformClick does not return while the refusal's modal message box is open, so a
            // WinForms timer on the same message loop reads its caption and closes it.
            var t = new Timer { Interval = 300 };
            t.Tick += (s, e) =>
            {
                // Closes the message box the refusal shows, so the test does not wait on it.
                foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
                    if (m != f && m.Visible) { shown = m.Text; m.Close(); }
            };
            t.Start();
            C<Button>(f, "btnSave").PerformClick();
            t.Stop();
            Assert.Equal("Unable to Save the Edit", shown);
            // Unlike a successful save, a refused one leaves the form open.
            Assert.False(f.IsDisposed);
            f.Close();

            MainWorker.OpenLogFile(MainWorker.userPathFile);
            Assert.Equal("K5ABC", QSOList.QSOlist.Single().fldCall);
        }

        [Fact]
        public void CabrilloFileHoldsTheHeaderAndOneQsoLinePerContact()
        {
            string dir = NewFolder();
            Variables.userState = "TX";
            MainWorker.TotalScore = 12;
            // The third contact has no frequency; its expected QSO line carries 14000 for the 20 m
            // band, which comes from the band plan loaded here.
            FrequencyPrivileges.OpenBandPlanFile(SettingsBHelp.Data("BandPlan.txt"));
            QSOList.QSOlist.Clear();
            QSOList.QSOlist.Add(Qso("K5ABC", "7.040", "40", "CW", "Benton"));
            QSOList.QSOlist.Add(Qso("W5XYZ", "14.250", "20", "USB", "Pulaski"));
            QSOList.QSOlist.Add(Qso("N5RTY", "", "20", "RTTY", "Benton"));

            var f = new frmCabrillo();
            f.Show();
            C<TextBox>(f, "txtCallsign").Text = "w1aw";
            C<TextBox>(f, "txtEmail").Text = "w1aw@example.org";
            string path = Path.Combine(dir, "W1AW.log");
            // Called directly rather than through the Write button, so no save dialog or message
            // box opens.
            f.WriteCabrilloFile(path);
            f.Close();

            string[] lines = File.ReadAllLines(path);
            Assert.Equal("START-OF-LOG: 3.0", lines[0]);
            Assert.Contains("CONTEST: ARQP", lines);
            Assert.Contains("CALLSIGN: W1AW", lines);
            Assert.Contains("CLAIMED-SCORE: 12", lines);
            Assert.Contains("LOCATION: TX", lines);
            Assert.Contains("EMAIL: w1aw@example.org", lines);
            // Frequencies are written in kHz (7.040 becomes 7040), the time loses its colon and
            // seconds (14:02:10 becomes 1402), the sent exchange is the RST and the operator's
            // state, and the received one ends in the county abbreviation from CountyList.
            Assert.Equal(new[] {
                "QSO:  7040 CW 2026-03-07 1402 W1AW          599 TX     K5ABC         579 BENT",
                "QSO: 14250 PH 2026-03-07 1402 W1AW          599 TX     W5XYZ         579 PULA",
                "QSO: 14000 RY 2026-03-07 1402 W1AW          599 TX     N5RTY         579 BENT" },
                lines.Where(l => l.StartsWith("QSO:")).ToArray());
            // The log must end with the closing tag and nothing after it.
            Assert.Equal("END-OF-LOG:", lines.Last());
        }

        [Fact]
        public void CabrilloWrittenThroughItsDialogsLeavesNothingForTheFinalizersToLayOut()
        {
            string dir = NewFolder();
            QSOList.QSOlist.Clear();
            QSOList.QSOlist.Add(Qso("K5ABC", "7.040", "40", "CW", "Benton"));
            // This goes through the whole dialog chain, so the file exists only if the save
            // dialog's default answer lands in the settings folder.
            Form f = WriteCabrilloThroughItsDialogs();
            Assert.True(File.Exists(Path.Combine(dir, "W1AW.log")));

            // The program leaves the form undisposed, so the finalizers end it and what it owns, in no
            // set order. The test host ignores what throws on the finalizer thread (the program dies
            // of it), so the test runs them itself, in the order that failed: the fonts first.
            foreach (Control c in f.Controls) c.Font.Dispose();
            // Dispose(bool) with false is the path a finalizer takes; the fonts are disposed
            // first, then the owned forms, then the form, so ending the form after its fonts must
            // not throw.
            MethodInfo finalDispose = typeof(Form).GetMethod("Dispose", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(bool) }, null);
            foreach (Form owned in f.OwnedForms) finalDispose.Invoke(owned, new object[] { false });
            finalDispose.Invoke(f, new object[] { false });
        }

        /// <summary>
        /// As File > Write Cabrillo: the form, its Write button, the save dialog, the message box,
        /// Done.
        /// </summary>
        static Form WriteCabrilloThroughItsDialogs()
        {
            // Each step runs from a timer tick; written records whether Write has already been
            // pressed, so the second time the form is on top the step presses Done.
            var f = new frmCabrillo();
            bool written = false;
            EventHandler step = null;
            // The step checks the topmost visible modal window on every tick and answers it, then
            // re-arms itself with a fresh timer.
            step = (s, e) =>
            {
                // A new timer for each step, as a step may wait in a dialog of its own.
                ((Timer)s).Dispose();
                var next = new Timer { Interval = 200 };
                next.Tick += step;
                next.Start();
                // This is the Cabrillo form until Write opens the save dialog or a message box,
                // and then it is that dialog.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(m => m.Modal && m.Visible);
                // The first time only, the call is filled and Write pressed; the next time the
                // form is on top again, Done is pressed and the pending timer is disposed, which
                // ends the chain.
                if (top == f && !written) { written = true; C<TextBox>(f, "txtCallsign").Text = "w1aw"; C<Button>(f, "btnWrite").PerformClick(); }
                else if (top == f) { next.Dispose(); C<Button>(f, "btnDone").PerformClick(); }
                else if (top?.AcceptButton != null) ((Button)top.AcceptButton).PerformClick();
                else if (top != null) top.DialogResult = DialogResult.OK;
            };
            // The first timer has to be started before ShowDialog, because ShowDialog blocks until
            // Done closes the form.
            var first = new Timer { Interval = 200 };
            first.Tick += step;
            first.Start();
            f.ShowDialog();
            return f;
        }

        [Fact]
        public void CabrilloSettingsAreReadByTheOnlineScoreUploader()
        {
            NewFolder();
            var f = new frmCabrillo();
            f.Show();
            C<ComboBox>(f, "cboPower").Text = "QRP";
            C<TextBox>(f, "txtClub").Text = "Arkansas DX Club";
            // Done has to store the power and club where the uploader looks for them.
            C<Button>(f, "btnDone").PerformClick();

            // The uploader reads its preferences from the settings folder set by NewFolder, so the
            // values must come from what Done stored.
            WebContestUploadOther.LoadPrefernces();
            Assert.Equal("QRP", WebContestUploadOther.power);
            Assert.Equal("Arkansas DX Club", WebContestUploadOther.club);
        }

        [Fact]
        public void AdifExportWritesTheModeAndCommentSetInTheMappingForm()
        {
            string dir = NewFolder();
            // A one-line sub-mode list is written into the settings folder for the export to read.
            File.WriteAllText(Path.Combine(dir, "SubModeList.txt"), "USB,SSB\r\n");
            // Every mapping flag is cleared first, so only the PH-to-SSB box ticked through the
            // form decides the exported mode.
            ADIF.AllToCWPHorDIG = ADIF.PHtoFM = ADIF.PHtoSSB = ADIF.DIGtoRTTY = ADIF.DIGtoPSK = ADIF.RTTYtoDIG = ADIF.DIGtoUserDefined = false;
            QSOList.QSOlist.Clear();
            QSOList.QSOlist.Add(Qso("K5ABC", "7.190", "40", "PH", "Benton"));

            var f = new frmADIFExportMapping();
            f.Show();
            C<CheckBox>(f, "chkPHtoSSB").Checked = true;
            C<TextBox>(f, "txtComments").Text = "ARQP";
            C<Button>(f, "btnDone").PerformClick();

            string path = Path.Combine(dir, "ARQP.adi");
            ADIF.ExportADIFFile(path, new ProgressBar(), false);
            string adif = File.ReadAllText(path);
            // An ADIF field is written as its name and the value's length, then the value: SSB has
            // 3 characters and ARQP has 4.
            Assert.Contains("<Mode:3>SSB", adif);
            Assert.Contains("<Comment:4>ARQP", adif);
            // The mapping and comment are static, so they are reset here and later exports in the
            // same process are not changed.
            ADIF.PHtoSSB = false;
            ADIF.CommentsFromForm = "";
        }

        // Four bands in the band list; on 40 two CW contacts and one phone, on 20 one digital.
        static void SmallLogOnTwoBands()
        {
            NewFolder();
            MainWorker.BandList.Clear();
            // 80 and 15 are in the band list but get no contacts; the statistics test expects both
            // to be left out.
            MainWorker.BandList.AddRange(new[] { "80", "40", "20", "15" });
            QSOList.QSOlist.Clear();
            QSOList.QSOlist.Add(Qso("K5A", "7.040", "40", "CW", "Benton"));
            QSOList.QSOlist.Add(Qso("K5B", "7.041", "40", "CW", "Benton"));
            QSOList.QSOlist.Add(Qso("K5C", "7.190", "40", "LSB", "Benton"));
            QSOList.QSOlist.Add(Qso("K5D", "14.080", "20", "RTTY", "Benton"));
        }

        [Fact]
        public void StatisticsFormCountsContactsPerBandAndMode()
        {
            SmallLogOnTwoBands();
            var f = new frmStatistics();
            f.Show();
            string[] rows = C<TextBox>(f, "txtStatData").Lines;
            f.Close();
            // The columns are band, CW, phone, digital, total and percent of all four contacts: 3
            // of 4 gives 75 and 1 of 4 gives 25; LSB counts as phone and RTTY as digital.
            Assert.Contains("   40        2       1       0       3      75", rows);
            Assert.Contains("   20        0       0       1       1      25", rows);
            Assert.DoesNotContain(rows, r => r.StartsWith("   80") || r.StartsWith("   15"));
        }

        [Fact]
        public void GraphCountsContactsPerBand()
        {
            SmallLogOnTwoBands();
            // The counts are static and read from QSOList, so they are checked on their own before
            // the form draws them.
            var counts = frmGraph.CountContactsPerBand();
            var b40 = counts.Single(c => c.fldBand == "40");
            Assert.Equal((2, 1, 0), (b40.CWTot, b40.PHTot, b40.DIGTot));
            Assert.Equal(1, counts.Single(c => c.fldBand == "20").DIGTot);

            var f = new frmGraph();
            f.Show();
            // The panel holds only labels: those with text show band and total, the empty ones are
            // the bars.
            var labels = C<Panel>(f, "pnlGraph").Controls.Cast<Label>().ToList();
            Assert.Equal(new[] { "40\r\n3", "20\r\n1" }, labels.Where(l => l.Text.Length > 0).Select(l => l.Text).ToArray());
            var bars = labels.Where(l => l.Text.Length == 0).ToList();
            // Integer division: the 40 m bar stands for 3 contacts and the 20 m bar for 1, so
            // their heights must be between 3 and 4 times apart.
            Assert.Equal(3, bars[0].Height / bars[1].Height);
            f.Close();
        }
    }
}
