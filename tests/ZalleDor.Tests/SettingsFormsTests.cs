using System;
using System.IO;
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
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir + "/Settings");
            Directory.CreateDirectory(dir + "/Shared");
            Environment.SetEnvironmentVariable("HOME", dir);
            MainWorker.userPathSettings = dir + "/Settings";
            MainWorker.userPathShared = dir + "/Shared";
            MainWorker.userPathFile = dir + "/Settings/LogData.mdb";
            return dir;
        }

        private static T Open<T>(T f) where T : Form { f.Show(); Application.DoEvents(); return f; }

        private static Control Ctl(Form f, string name) { return f.Controls.Find(name, true)[0]; }

        private static void Call(object target, string method, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance)
                .Invoke(target is Type ? null : target, args.Length == 0 ? null : args);
        }

        private static void Click(Form f, string handler) { Call(f, handler, null, EventArgs.Empty); }

        private static void ReloadSettings() { Call(typeof(MainWorker), "LoadSettings"); }

        [Fact]
        public void SetupSavesStationAndReloadsIt()
        {
            NewFolders();
            CountryList.countryPrefix[0] = "K"; CountryList.countryName[0] = "United States";
            CountryList.countryContinent[0] = "NA"; CountryList.countryCQZone[0] = "5"; CountryList.countryITUZone[0] = "8";
            CountryList.countryLatitude[0] = 35.0; CountryList.countryLongitude[0] = 92.0;
            CountryList.countryExactMatchRequired[0] = false; CountryList.countryCounter = 1;

            var f = Open(new frmSetupSpecific());
            Ctl(f, "txtCall").Text = "k5abc";
            Ctl(f, "txtOperator").Text = "K5XYZ";
            ((RadioButton)Ctl(f, "rbSSB")).Checked = true;
            ((CheckBox)Ctl(f, "chkShowOnStartup")).Checked = false;
            Click(f, "btnDone_Click");

            Assert.Equal("United States", Variables.userCountry);
            Assert.Equal("5", Variables.userCQZone);
            Assert.True(File.Exists(MainWorker.userPathShared + "/CommonSettings.xml"));
            Variables.userCall = ""; Variables.ModeForThisContest = ""; Variables.userShowSettingsFormOnStartup = true;
            ReloadSettings();
            Assert.Equal("K5ABC", Variables.userCall);
            Assert.Equal("K5XYZ", Variables.userOperator);
            Assert.Equal("SSB", Variables.ModeForThisContest);
            Assert.False(Variables.userShowSettingsFormOnStartup);
        }
    }
}
