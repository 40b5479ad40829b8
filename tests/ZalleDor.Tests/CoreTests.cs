/*
 * Tests for the logging core. Each test points the program's settings and shared paths at a fresh
 * temp folder and loads the country tables. It then drives ADIF export and import, country
 * look-up, call look-up, the input box and form placement, and checks what lands in QSOList, text
 * boxes, labels and files. The state is shared statics (MainWorker paths, CountryList tables,
 * QSOList.QSOlist), so each test loads what it relies on itself. Modal dialogs are answered by a
 * WinForms Timer started before the blocking call; its ticks run inside the dialog's own message
 * loop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalleDor;

namespace ZalleDor.Tests
{
    // ADIF, the shipped country list, the call look-up, the input box and the form geometry.
    public class CoreTests
    {
        /// <summary>
        /// Data files are read from beside the test assembly, where the shipped lists sit.
        /// </summary>
        static readonly string AppDir = AppDomain.CurrentDomain.BaseDirectory;

        static string TempDir()
        {
            // A random name gives each call its own empty folder.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // Both paths are pointed at the folder, so anything the code writes or looks for lands
            // there; each call replaces the folder set by the previous one.
            MainWorker.userPathSettings = MainWorker.userPathShared = dir;
            return dir;
        }

        static void LoadCountries(string file = "arrlpre3.txt")
        {
            // The prefix list is loaded first and then the ADIF country list, which the exporter
            // needs to write the DXCC number.
            CountryList.OpenCountryListFile(Path.Combine(AppDir, file));
            ADIF.OpenADIFCntListFile(Path.Combine(AppDir, "ADIFCnt.txt"));
        }

        [Fact]
        public void AdifExportThenImportGivesTheContactBack()
        {
            string dir = TempDir();
            // Where the exporter looks, joined as the program joins it (a missing file would be downloaded).
            File.Copy(Path.Combine(AppDir, "SubModeList.txt"), dir + "\\SubModeList.txt");
            LoadCountries();
            // The exporter writes whatever the shared list holds, so it must hold only this
            // contact.
            QSOList.QSOlist.Clear();
            QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "DL1ABC", fldDateStr = "2026/03/07", fldTimeOnStr = "01:30:00",
                fldBand = "20", fldFrequency = "14.02500", fldMode = "USB", fldModeContest = "PH", fldRstS = "59", fldRstR = "57",
                fldSerialNoR = "007", fldCountryWorked = "Germany", fldPoints = 3 });
            string adi = Path.Combine(dir, "log.adi");
            ADIF.ExportADIFFile(adi, new ProgressBar(), false);

            string text = File.ReadAllText(adi);
            // ADIF tags carry the value's length after the colon; for example DL1ABC gives
            // "<Call:6>". The date and time lose their separators, the band gains an "M", and USB
            // is written as mode SSB with submode USB.
            foreach (string field in new[] { "<Call:6>DL1ABC", "<QSO_Date:8>20260307", "<Time_On:6>013000", "<Band:3>20M", "<DXCC:3>230", "<Mode:3>SSB", "<Submode:3>USB", "<SRX:3>007" })
                Assert.Contains(field, text);

            // A new database is created and its connection opened before the import writes into
            // it; OpenLogFile then reads the rows back into QSOlist.
            MainWorker.userPathFile = dir + "\\LogData.mdb";
            MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
            AccessDatabaseManager.OpenAccessPersistentConnection(MainWorker.userPathFile);
            ADIF.ImportADIFFile(adi, new ProgressBar());
            MainWorker.OpenLogFile(MainWorker.userPathFile);

            VariablesQSORecord q = QSOList.QSOlist.Single();
            // Besides the exported fields, the check covers DXCC, continent and zones, which the
            // original record never set; they can only come from the country tables on the round
            // trip.
            Assert.Equal(new[] { "DL1ABC", "2026/03/07", "01:30:00", "20", "14.02500", "USB", "PH", "59", "57", "007", "Germany", "230", "EU", "14", "28" },
                new[] { q.fldCall, q.fldDateStr, q.fldTimeOnStr, q.fldBand, q.fldFrequency, q.fldMode, q.fldModeContest, q.fldRstS, q.fldRstR,
                    q.fldSerialNoR, q.fldCountryWorked, q.fldCountryDXCC, q.fldContinent, q.fldCQZone, q.fldITUZone });
            Assert.Equal(3.0, q.fldPoints);

            // A value that runs over a line break keeps its break, so the field after it is read;
            // a tag with neither a length nor a closing ">" ends its record instead of hanging.
            File.WriteAllText(adi, "Import test\r\n<EOH>\r\n<CALL:5>K5ABC<QSO_DATE:8>20260308<TIME_ON:4>1200<COMMENT:12>line1\r\nline2<RST_SENT:2>59<EOR>\r\n<CALL:5>W1XYZ<QSO_DATE:8>20260308<TIME_ON:4>1201<NOTES:<EOR>\r\n");
            // This import adds to the same database, so the rows are picked out by call rather
            // than with Single().
            ADIF.ImportADIFFile(adi, new ProgressBar());
            MainWorker.OpenLogFile(MainWorker.userPathFile);
            VariablesQSORecord k5 = QSOList.QSOlist.Single(r => r.fldCall == "K5ABC");
            // The COMMENT length of 12 is exactly "line1" (5), CR LF (2) and "line2" (5), so the
            // break is part of the value.
            Assert.Equal(new[] { "line1\r\nline2", "59" }, new[] { k5.fldComments, k5.fldRstS });
            // The record with the malformed NOTES tag is still stored, once.
            Assert.Single(QSOList.QSOlist, r => r.fldCall == "W1XYZ");
        }

        [Fact]
        public void ShippedCountryListsFindTheLongestPrefix()
        {
            // A bad "=" line is skipped at the prompt; the record loaded into its slot next is not
            // an exact-match one.
            string file = Path.Combine(TempDir(), "bad.txt");
            // The "=" line has only two fields; the K line carries name, continent, coordinates
            // and zones.
            File.WriteAllLines(file, new[] { "=K5BAD,Bad", "K,USA,NA,91.87,37.53,*,08,05" });
            // The tick answers Yes to any visible modal form, which is the prompt raised while the
            // file loads.
            Timer yes = new Timer { Interval = 100 };
            yes.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (box != null) box.DialogResult = DialogResult.Yes;
            };
            yes.Start();
            CountryList.OpenCountryListFile(file);
            // Disposing stops the timer, so it cannot answer a dialog in a later test.
            yes.Dispose();
            int at = 0, end = 0; byte hit = 0;
            // The look-up reports through its ref arguments; hit 1 means a match, here the plain K
            // record.
            CountryList.CountryLookup("K5ABC", CountryList.countryPrefix, CountryList.countryCounter, ref at, ref end, ref hit);
            Assert.Equal(1, hit);

            LoadCountries("cqwwpre3.txt");
            LoadCountries();   // a second load starts from empty tables
            // This count is what the shipped arrlpre3.txt gives on its own, so the earlier
            // cqwwpre3.txt entries are gone.
            Assert.Equal(32, CountryList.countryNameUnique.Length);
            // In each call the leading characters also match a shorter or related prefix (K in
            // KH6, UA in UA9 and UA3), so only the right match gives the named country.
            foreach (var c in new[] { Tuple.Create("W1AW", "USA"), Tuple.Create("KH6XYZ", "Hawaii"), Tuple.Create("VE3ABC", "Canada"),
                Tuple.Create("UA9ABC", "Asiatic Russia"), Tuple.Create("UA3ABC", "European Russia"), Tuple.Create("IT9ABC", "Italy") })
            {
                int entry = 0, last = 0; byte found = 0;
                CountryList.CountryLookup(c.Item1, CountryList.countryPrefix, CountryList.countryCounter, ref entry, ref last, ref found);
                Assert.Equal(1, found);
                Assert.Equal(c.Item2, CountryList.countryName[entry]);
            }
        }

        [Fact]
        public void GetInfoFromCallFillsTheFields()
        {
            LoadCountries();
            // The station is placed at 35 degrees north, 92 degrees west.
            Variables.userLatitude = 35.0;
            Variables.userLongitude = 92.0;   // west is positive, as in the country list
            TextBox cont = new TextBox(), country = new TextBox(), cq = new TextBox(), itu = new TextBox(), prefix = new TextBox();
            Label bearing = new Label(), miles = new Label();

            GetInfoFromCall.GetInfoMainForm("DL1ABC", cont, country, cq, itu, prefix, bearing, miles, false, true);
            Assert.Equal(new[] { "EU", "Germany", "14", "28", "DL1" }, new[] { cont.Text, country.Text, cq.Text, itu.Text, prefix.Text });
            // "Bearing: " is 9 characters, so Substring(9) leaves just the number of degrees.
            Assert.InRange(double.Parse(bearing.Text.Substring(9)), 30, 50);
            Assert.StartsWith("Miles: ", miles.Text);
            // "Miles: " is 7 characters; commas are removed so a thousands separator does not
            // break the parse.
            Assert.InRange(double.Parse(miles.Text.Substring(7).Replace(",", "")), 4500, 5300);

            // A Q call matches no prefix, so the fields are emptied and the labels keep only their
            // captions.
            GetInfoFromCall.GetInfoMainForm("Q1ZZZ", cont, country, cq, itu, prefix, bearing, miles, false, true);
            Assert.Equal(new[] { "", "", "Bearing: ", "Miles: " }, new[] { cont.Text, country.Text, bearing.Text, miles.Text });
        }

        // Answers the open input box from a timer: types text and presses the named button.
        static DialogResult Answer(string typed, string button, ref string value, out int textBoxTop)
        {
            // The lambda cannot write the out parameter, so it captures this local, which is
            // copied out afterwards.
            int top = 0;
            Timer t = new Timer { Interval = 300 };
            t.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Question");
                if (box == null) return;
                // The timer stops at the first tick that finds the box, so the button is clicked
                // only once.
                t.Stop();
                top = box.Controls.OfType<TextBox>().Single().Top;
                box.Controls.OfType<TextBox>().Single().Text = typed;
                box.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            };
            t.Start();
            // Display blocks until a button closes the box, while the timer's ticks run inside its
            // message loop.
            DialogResult r = InputBox.Display("Question", "Line one\r\nLine two\r\nLine three", ref value);
            t.Dispose();
            textBoxTop = top;
            return r;
        }

        [Fact]
        public void InputBoxReturnsTheTextOrEmptyOnCancel()
        {
            string value = "60";
            int top;
            Assert.Equal(DialogResult.OK, Answer("90", "&OK", ref value, out top));
            Assert.Equal("90", value);
            // Three prompt lines at about 13 pixels each put the text box's top below 39.
            Assert.True(top > 3 * 13, "the text box sits below all three prompt lines");
            value = "60";
            // Cancel empties the value even though "90" was typed.
            Assert.Equal(DialogResult.Cancel, Answer("90", "&Cancel", ref value, out top));
            Assert.Equal("", value);
        }

        [Fact]
        public void FormPlaceAndSizeAreSavedAndRestoredWithTheControls()
        {
            string xml = Path.Combine(TempDir(), "frmTest.xml");
            // A Manual start position lets the given Bounds stand as the place and size to save.
            using (Form saved = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(50, 60, 400, 300) })
                FormResize.SaveFormLocationAndSize(saved, xml);

            using (Form f = new Form { Size = new Size(200, 150) })
            {
                Button b = new Button { Left = 100, Width = 50 };
                f.Controls.Add(b);
                // The client width before the restore is kept so the button's scaling can be
                // checked.
                int clientWidth = f.ClientSize.Width;
                Assert.True(FormResize.OpenFormLocationAndSize(f, xml, false, true, false));
                Assert.Equal(new Rectangle(50, 60, 400, 300), f.Bounds);
                // The restore scales the button's Left by the ratio of new to old client width; ±1
                // allows for integer rounding.
                Assert.InRange(b.Left, 100 * f.ClientSize.Width / clientWidth - 1, 100 * f.ClientSize.Width / clientWidth + 1);
            }

            using (Form minimized = new Form())
                FormResize.SaveFormLocationAndSize(minimized, xml, true);   // a reset saves zeros
            using (Form f = new Form())
                Assert.False(FormResize.OpenFormLocationAndSize(f, xml, false, true, false));
        }
    }
}
