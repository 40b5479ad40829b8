/*
 * Loads the county, country and band plan files with the program's own loaders, then checks what
 * the list forms show and what they save. SettingsBHelp points HOME and the program's settings and
 * shared paths at a fresh temp folder, so each test writes only there. It also reads private form
 * controls by field name. The county tests read county2.txt and the band plan test reads
 * BandPlan.txt from the test output folder, while the country test writes its own three-line file.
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
    /// <summary>Temp folders for the program's paths and access to a form's private controls.</summary>
    internal static class SettingsBHelp
    {
        /// <summary>
        /// HOME is changed together with both MainWorker paths, so files placed under the user's
        /// home also go into the temp folder.
        /// </summary>
        public static string TempPaths()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("HOME", dir);
            MainWorker.userPathSettings = dir;
            MainWorker.userPathShared = dir;
            return dir;
        }

        public static T C<T>(Form f, string name)
        {
            // GetField returns null for a wrong name, so a misspelt control name fails with a
            // NullReferenceException.
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        public static string Data(string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
        }

        /// <summary>A small country file in the program's format, sorted by prefix.</summary>
        public static void LoadCountries(string dir)
        {
            string path = Path.Combine(dir, "arrlpre3.txt");
            // The K and W lines both name United States, so the unique-name list holds fewer
            // entries than there are lines.
            File.WriteAllLines(path, new[] { "DL,Germany,EU,-10.00,51.00,*,28,14", "K,United States,NA,97.00,38.00,*,7,4", "W,United States,NA,97.00,38.00,,7,4" });
            // A load keeps the shrunk unique-name array of an earlier load; start it afresh.
            CountryList.countryCounterUnique = 0;
            CountryList.countryNameUnique = new string[30000];
            CountryList.OpenCountryListFile(path);
        }
    }

    public class CountyCountryTests
    {
        [Fact]
        public void CountyListGivesTheChosenCountyOrEmpty()
        {
            SettingsBHelp.TempPaths();
            CountyList.OpenCountyListFile(SettingsBHelp.Data("county2.txt"));
            // county2.txt holds 75 counties.
            Assert.Equal(75, CountyList.countyCounter);

            frmCountyList f = new frmCountyList();
            f.Show();
            ListView lv = SettingsBHelp.C<ListView>(f, "lvCounties");
            // First throws if no row reads Pulaski, which fails the test before the code column is
            // checked.
            ListViewItem pulaski = lv.Items.Cast<ListViewItem>().First(i => i.Text == "Pulaski");
            Assert.Equal("PULA", pulaski.SubItems[1].Text);
            pulaski.Selected = true;
            SettingsBHelp.C<Button>(f, "btnDone").PerformClick();
            Assert.Equal("Pulaski", f.selection);

            // A second form closed with nothing selected must give an empty selection, not null.
            frmCountyList none = new frmCountyList();
            none.Show();
            SettingsBHelp.C<Button>(none, "btnDone").PerformClick();
            Assert.Equal("", none.selection);
        }

        [Fact]
        public void CountyChangeSetsAndSavesTheSentCounties()
        {
            string dir = SettingsBHelp.TempPaths();
            CountyList.OpenCountyListFile(SettingsBHelp.Data("county2.txt"));
            // The sent-county list is cleared so that only the two counties added below can be
            // saved.
            CountyClass.CountyLineList.Clear();

            frmCountyChange f = new frmCountyChange();
            f.Show();
            ListBox all = SettingsBHelp.C<ListBox>(f, "lstCounties");
            Button add = SettingsBHelp.C<Button>(f, "btnAdd");
            // Saline is added first, and the first county added becomes userCounty; the saved list
            // keeps the order in which the counties were added.
            all.SelectedItem = "Saline"; add.PerformClick();
            all.SelectedItem = "Pulaski"; add.PerformClick();
            SettingsBHelp.C<Button>(f, "btnDone").PerformClick();

            Assert.Equal("Saline", Variables.userCounty);
            // Reopening the list from its file shows the choice was written, not only held in
            // memory.
            CountyClass.OpenCountyLineListFile();
            Assert.Equal(new[] { "Saline", "Pulaski" }, CountyClass.CountyLineList.ToArray());
        }

        [Fact]
        public void CountryListShowsEachValueUnderItsHeader()
        {
            string dir = SettingsBHelp.TempPaths();
            SettingsBHelp.LoadCountries(dir);
            Variables.userLatitude = 35.0; Variables.userLongitude = 92.0;

            frmCountryList f = new frmCountryList();
            f.Show();
            ListView lv = SettingsBHelp.C<ListView>(f, "lvCountry");
            // Cells are found by header text, so the checks still hold if the columns are
            // reordered.
            Func<string, string> cell = h => lv.Items[0].SubItems[lv.Columns.Cast<ColumnHeader>().First(c => c.Text == h).Index].Text;
            Assert.Equal("DL", cell("Prefix"));
            Assert.Equal("EU", cell("Cnt"));
            // The expected heading and distance come from the same MainWorker functions and N0
            // format, so only the wiring of the values is tested, not the formulas.
            Assert.Equal(MainWorker.CalculateBearing(51.0, -10.0, 35.0, 92.0).ToString("N0"), cell("Hdg"));
            Assert.Equal(MainWorker.CalculateDistance(51.0, -10.0, 35.0, 92.0).ToString("N0"), cell("Miles"));
            // The file's -10.00 and 51.00 are shown without their decimals.
            Assert.Equal("-10", cell("Long"));
            Assert.Equal("51", cell("Lat"));
            Assert.Equal("28", cell("ITUz"));
            Assert.Equal("14", cell("CQz"));
            f.Close();
        }

        [Fact]
        public void BandPlanLoadsAndPrivilegesFormListsTheClassRows()
        {
            SettingsBHelp.TempPaths();
            FrequencyPrivileges.OpenBandPlanFile(SettingsBHelp.Data("BandPlan.txt"));
            Assert.Equal("20", BandSectionStateLookup.BandFromFrequency("14.2"));
            Variables.FrequencyPrivilegesLicenseClass = "G";

            frmFrequencyPrivileges f = new frmFrequencyPrivileges();
            f.Show();
            ListView lv = SettingsBHelp.C<ListView>(f, "lvPrivileges");
            // The list must hold exactly the plan's rows for class G, no more and no fewer.
            Assert.Equal(FrequencyPrivilegeList.FrequencyprivilegeList.Count(r => r.fldLicenseClass == "G"), lv.Items.Count);
            // N4 follows the current culture, so the expected text is formatted the same way.
            Assert.Contains(lv.Items.Cast<ListViewItem>(), i => i.Text == "20" && i.SubItems[1].Text == "PH" && i.SubItems[2].Text == 14.225.ToString("N4"));

            // Checking the radio button alone changes the class and refills the list; no band 20
            // row is listed for T.
            SettingsBHelp.C<RadioButton>(f, "rbTechnician").Checked = true;
            Assert.Equal("T", Variables.FrequencyPrivilegesLicenseClass);
            Assert.DoesNotContain(lv.Items.Cast<ListViewItem>(), i => i.Text == "20");
            f.Close();
        }
    }
}
