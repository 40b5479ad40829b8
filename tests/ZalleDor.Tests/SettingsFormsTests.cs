/*
 * Checks settings windows by setting their controls, clicking Done and proving the values come
 * back from the saved files. Each test makes fresh Settings and Shared folders under a temporary
 * HOME and points the MainWorker path statics at them. Controls are found by name, and private
 * click handlers and MainWorker's LoadSettings are invoked by reflection. After Done, the statics
 * are cleared or changed and LoadSettings is called, so the assertions can only pass on what was
 * written to disk.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZalleDor;

namespace ZalleDor.Tests
{
    public class SettingsFormsTests
    {
        // Fresh settings and shared folders for each test.
        private static string NewFolders()
        {
            // A random folder name keeps each test's saved files apart; HOME is changed too, for
            // code that builds paths from it.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir + "/Settings");
            Directory.CreateDirectory(dir + "/Shared");
            Environment.SetEnvironmentVariable("HOME", dir);
            MainWorker.userPathSettings = dir + "/Settings";
            MainWorker.userPathShared = dir + "/Shared";
            MainWorker.userPathFile = dir + "/Settings/LogData.mdb";
            return dir;
        }

        /// <summary>
        /// Showing the form and pumping once lets its Load handler fill the controls before the
        /// test touches them.
        /// </summary>
        private static T Open<T>(T f) where T : Form { f.Show(); Application.DoEvents(); return f; }

        /// <summary>
        /// Searches nested containers too and takes the first match; a name that is not found
        /// throws on the index.
        /// </summary>
        private static Control Ctl(Form f, string name) { return f.Controls.Find(name, true)[0]; }

        private static void Call(object target, string method, params object[] args)
        {
            // A Type target means a static method, invoked with no instance; an empty argument
            // list is passed as null for parameterless methods.
            Type t = target as Type ?? target.GetType();
            t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance)
                .Invoke(target is Type ? null : target, args.Length == 0 ? null : args);
        }

        /// <summary>
        /// Handlers take (sender, EventArgs); null is passed as the sender.
        /// </summary>
        private static void Click(Form f, string handler) { Call(f, handler, null, EventArgs.Empty); }

        private static void ReloadSettings() { Call(typeof(MainWorker), "LoadSettings"); }

        [Fact]
        public void SetupSavesStationAndReloadsIt()
        {
            NewFolders();
            // A one-entry country table whose prefix matches the call, so saving resolves the
            // country and zones from it.
            CountryList.countryPrefix[0] = "K"; CountryList.countryName[0] = "United States";
            CountryList.countryContinent[0] = "NA"; CountryList.countryCQZone[0] = "5"; CountryList.countryITUZone[0] = "8";
            CountryList.countryLatitude[0] = 35.0; CountryList.countryLongitude[0] = 92.0;
            CountryList.countryExactMatchRequired[0] = false; CountryList.countryCounter = 1;

            var f = Open(new frmSetupSpecific());
            // Typed in lower case; the reload below expects it upper-cased.
            Ctl(f, "txtCall").Text = "k5abc";
            Ctl(f, "txtOperator").Text = "K5XYZ";
            ((RadioButton)Ctl(f, "rbSSB")).Checked = true;
            ((CheckBox)Ctl(f, "chkShowOnStartup")).Checked = false;
            Click(f, "btnDone_Click");

            Assert.Equal("United States", Variables.userCountry);
            Assert.Equal("5", Variables.userCQZone);
            Assert.True(File.Exists(MainWorker.userPathShared + "/CommonSettings.xml"));
            // Cleared before reloading, so the checks below can only pass through the saved file.
            Variables.userCall = ""; Variables.ModeForThisContest = ""; Variables.userShowSettingsFormOnStartup = true;
            ReloadSettings();
            Assert.Equal("K5ABC", Variables.userCall);
            Assert.Equal("K5XYZ", Variables.userOperator);
            Assert.Equal("SSB", Variables.ModeForThisContest);
            Assert.False(Variables.userShowSettingsFormOnStartup);
        }
        [Fact]
        public void ColorsRestoreDefaultFontsAndSave()
        {
            NewFolders();
            Font def = new Font("Arial", 9F);
            // Every restore font is the same instance, and Assert.Same checks that this very
            // instance is put back.
            Variables.RestoreTextBoxFont = Variables.RestoreFormFont = Variables.RestoreMainListFont = Variables.RestoreDXListFont = Variables.RestoreLabelFont = def;
            Variables.TextBoxFont = Variables.LabelFont = new Font("Arial", 20F);
            var f = Open(new frmColorSelect());
            Click(f, "btnRestoreFonts_Click");
            Click(f, "btnDone_Click");
            Assert.Same(def, Variables.TextBoxFont);
            Assert.Same(def, Variables.LabelFont);
            string saved = File.ReadAllText(MainWorker.userPathSettings + "/ColorAndFontSettings.xml");
            Assert.Contains(StringFunctions.FontToString(def), saved);
            // The 20-point font set before must be gone from the saved file.
            Assert.DoesNotContain("20pt", saved);
        }

        [Fact]
        public void FileLocationsShowsTheFolders()
        {
            NewFolders();
            Backup.userSelectedBackupPath = "/media/usb/backup";
            var f = Open(new frmFileLocations());
            string shown = Ctl(f, "txtLocations").Text;
            Assert.True(((TextBox)Ctl(f, "txtLocations")).ReadOnly);
            // The text must show the data file, the shared folder, the backup folder under
            // Settings and the user's backup path.
            foreach (string path in new[] { MainWorker.userPathFile, MainWorker.userPathShared, MainWorker.userPathSettings + "\\Backup", "/media/usb/backup" })
                Assert.Contains(path, shown);
            f.Close();
        }

        [Fact]
        public void VoiceNavigationLevelIsSaved()
        {
            NewFolders();
            // Starts at 0, so reading 2 after the reload can only come from the All Fields choice
            // being saved.
            Variables.VoiceNavigationEnabled = 0;
            var f = Open(new frmVoiceNavigation());
            Assert.Contains(MainWorker.userPathShared, Ctl(f, "lblExplanation").Text);
            ((RadioButton)Ctl(f, "rbAllFields")).Checked = true;
            Click(f, "btnDone_Click");
            Variables.VoiceNavigationEnabled = 0;
            ReloadSettings();
            Assert.Equal(2, Variables.VoiceNavigationEnabled);
        }

        [Fact]
        public void BackupOptionsAreSaved()
        {
            string dir = NewFolders();
            // Start opposite to what the form will set, and are reset the same way before the
            // reload.
            Backup.userBackupOption = false; Backup.backupOnClose = true;
            var f = Open(new frmBackupOptions());
            ((CheckBox)Ctl(f, "chkUser")).Checked = true;
            ((CheckBox)Ctl(f, "chkOnClose")).Checked = false;
            Ctl(f, "txtUserPath").Text = dir + "/usb";
            Click(f, "btnDone_Click");
            Backup.userBackupOption = false; Backup.backupOnClose = true; Backup.userSelectedBackupPath = "";
            ReloadSettings();
            Assert.True(Backup.userBackupOption);
            Assert.False(Backup.backupOnClose);
            Assert.Equal(dir + "/usb", Backup.userSelectedBackupPath);
            // Set back afterwards so later tests do not back up to the test folder.
            Backup.userBackupOption = false; Backup.backupOnClose = true;
        }

        private static string HistoryLine(string call, string name)
        {
            // Builds one history line of quoted comma-separated fields: call first, today's UTC
            // date second, the name ninth and AR tenth.
            return "\"" + call + "\",\"" + DateTime.UtcNow.ToString("yyyy/MM/dd") + "\",\"\",\"\",\"\",\"\",\"\",\"\",\"" + name + "\",\"AR\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\"";
        }

        [Fact]
        public void HistoryFileMergesAnotherFile()
        {
            string dir = NewFolders();
            // History processing on, at its usual place, and with an empty contact list, so only
            // the two files supply calls.
            Variables.HistoryFileProcessingDisabled = false; Variables.HistoryFileAlternativeLocation = "";
            QSOList.QSOlist.Clear();
            File.WriteAllText(MainWorker.userPathShared + "/ContestHistory.txt", HistoryLine("W1AW", "HIRAM") + "\r\n");
            File.WriteAllText(dir + "/other.txt", HistoryLine("K5XYZ", "JOE") + "\r\n");
            // Loads the shared history file with one call before the merge adds the other file's
            // call.
            HistoryFile.OpenHistoryFile();
            var f = Open(new frmHistoryFile());
            Call(f, "MergeFile", dir + "/other.txt");
            // After the merge both calls are held, in this order, the merged name reaches the
            // shared file and the label reports 2 calls.
            Assert.Equal(new[] { "K5XYZ", "W1AW" }, HistoryFile.CallToArray);
            Assert.Contains("JOE", File.ReadAllText(MainWorker.userPathShared + "/ContestHistory.txt"));
            Assert.Contains("2 calls", Ctl(f, "lblRecords").Text);
            f.Close();
        }

        [Fact]
        public void ModeOverrideSetsTheModeAndReportsIt()
        {
            NewFolders();
            // The program copies ModeList.txt from beside itself into the shared folder at start.
            File.Copy(Path.Combine(ApplicationPath.AppPath, "ModeList.txt"), MainWorker.userPathShared + "/ModeList.txt");
            // The form writes its status into both labels; recent starts with the plain title so
            // the added marker can be checked exactly.
            Label dialogue = new Label(), recent = new Label { Text = "Recent Contacts" };
            var f = Open(new frmModeOverride(dialogue, recent));
            Assert.Contains("RTTY", ((ComboBox)Ctl(f, "cboMode")).Items.Cast<string>());
            ((CheckBox)Ctl(f, "chkEnabled")).Checked = true;
            // Typed in lower case; OverrideMode below sets the upper-case mode.
            Ctl(f, "cboMode").Text = "rtty";
            Click(f, "btnDone_Click");
            TextBox mode = new TextBox { Text = "SSB" };
            MainWorker.OverrideMode(mode);
            Assert.Equal("RTTY", mode.Text);
            Assert.Contains("RTTY", dialogue.Text);
            // The marker is appended after two spaces and removed again once the override is
            // turned off.
            Assert.Equal("Recent Contacts  (Mode Override: RTTY)", recent.Text);

            // Turned off again, the marker goes and the mode is left alone.
            f = Open(new frmModeOverride(dialogue, recent));
            ((CheckBox)Ctl(f, "chkEnabled")).Checked = false;
            Click(f, "btnDone_Click");
            mode.Text = "SSB";
            MainWorker.OverrideMode(mode);
            Assert.Equal("SSB", mode.Text);
            Assert.Equal("Recent Contacts", recent.Text);
        }
    }
}
