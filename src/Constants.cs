using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZalleDor
{
    /// <summary>
    /// Run-Time Constants.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Full Program Title
        /// </summary>
        public static string FullTitle { get { return Constants.ProgramName + " " + Constants.ProgramVersion + 
                                                                  Constants.URL; } }           
        /// <summary>
        /// Short Name for Program 
        /// </summary>
        public const string ProgramName = "FENVIDEX's ARQP Contest Log (Out of State)";

        /// <summary>
        /// Short Name for Program for splash(to shorten splash size)
        /// </summary>
        public const string SplashProgramName = "ARQP Contest Log (Out of State)";

        /// <summary>
        ///  Program Name for ADIF Export
        /// </summary>
        public const string ProgramADIFName = "FENVIDEX's ARQP Contest Log (Out of State)";

        /// <summary>
        /// Contest Name for cabrillo export
        /// </summary>
        public const string CabrilloContestName = "ARQP";

        /// <summary>
        /// Copyright Year
        /// </summary>
        public const string Copyright = "1997 - 2014";

        /// <summary>
        /// Share Directory Name
        /// </summary>
        public const string Directory = "AR-QSO-Party-OutOfState";

        /// <summary>
        /// State Party Name
        /// </summary>
        public const string StateParty = "AR";

        /// <summary>
        /// False - for cross-state contest, and Variables.UserState set by Setup section
        /// True - will use County List from Contest (updated via auto-update) to Set Variables.UserState
        /// </summary>
        public const bool InState = false;

        /// <summary>
        /// Control wheter County Line is Allowed
        /// </summary>
        public const bool CountyLineAllowed = true;

        /// <summary>
        /// Number of Sections for Contest - for Number of Sections Dropbox
        /// </summary>
        public const int SectionCount = 59;

        /// <summary>
        /// Dupe Criteria
        /// 1 = Call and Band
        /// 2 = Call, Band and Mode
        /// 3 = Call Only
        /// </summary>
        public const int DupeCriteria = 3;

        /// <summary>
        /// Multiplier Criteria - County
        /// 0 = Don't Care
        /// 1 = Count Each County on Each Band (Mode)
        /// 2 = Count Each County as One
        /// </summary>
        public const int MultiplierCriteriaCounties = 1;

        /// <summary>
        /// Mutiplier Criteria - Sections
        /// 0 = Don't Care
        /// 1 = Count Each Section on Each Band (Mode)
        /// 2 = Count Each Section as One
        /// </summary>
        public const int MultiplierCriteriaSections = 0;

        /// <summary>
        /// Multiplier Criteria - DX
        /// 0 = Don't Care
        /// 1 = Count Each DX DXCC Prefix on Each Band (Mode)
        /// 2 = Count Each DX DXCC Prefix as One 
        /// -    (Note: Set to 2 when using any Country or Zone Multiplier)
        /// </summary>
        public const int MultiplierCriteriaDX = 0;

        /// <summary>
        /// Set to true to only count 1 for DX Multiplier - no multiple for each band or mode for DX
        /// </summary>
        public const bool OnlyCount1ForDXMultiplier = false;

        /// <summary>
        /// Set to true to Count the hosting state for any mults - overrides Multiplier Criteria (county) settings
        /// </summary>
        public const bool CountHostingStateAsMultiplier = true;

        /// <summary>
        /// Points per CW QSO
        /// </summary>
        public const double PointsPerCWQSO = 2;

        /// <summary>
        /// Points per Digital QSO
        /// </summary>
        public const double PointsPerDIGQSO = 3;

        /// <summary>
        /// Points per Phone QSO
        /// </summary>
        public const double PointsPerPHQSO = 1;

        /// <summary>
        /// For State Party with same exchange for in-state and out-of-state - Converts SPC that is numeric into a
        /// number to cause the correct match to call area multiplier for in-state:
        /// N1 = 1 QSO Point (recalulates QSO Points), RST Received = '599'+SPC, County 'MAS'
        /// N2 = 2 QSO Points (recalulates QSO Points), RST Received = '599'+SPC, County 'ESS'
        /// N3 = 3 QSO Points (recalulates QSO Points), RST Received = '599'+SPC, County 'MID'
        /// N4 = 4 QSO Points (recalulates QSO Points), RST Received = '599'+SPC, County 'NOR'
        /// N5 = 5 QSO Points (recalulates QSO Points), RST Received = '599'+SPC, County 'SOU'
        /// </summary>
        public const bool SPCNumToSerialforADIF = false;

        /// <summary>
        /// For contest where a serial number to send is not needed - will disable landing on the
        /// serial number sent field
        /// (normally should be false for a Sweeptakes or State Qso Party)
        /// </summary>
        public const bool SerialNumberSentNeeded = false;

        /// <summary>
        /// Log Digital QSO as CW
        /// </summary>
        public const bool LogDigitalAsCW = false;

        /// <summary>
        /// True - will auto fill exchange fields based on information in callHistory
        /// if there is a call match and our variable filling preference is 'determined by call'.
        /// </summary>
        public const bool DefaultUserFillFieldsDeterminedByCallOptionOnOrOff = false;

        /// <summary>
        /// CountryList File name
        /// </summary>
        public const string CountryListFileName = "arrlpre3.txt";

        /// <summary>
        /// County File name
        /// </summary>
        public const string CountyFileName = "county2.txt";

        /// <summary>
        /// True - will change the RST Received box from '' to '599' for State Qso Party, Sweeptakes, and Fieldday
        /// </summary>
        public const bool RecordRSTDefault = true;

        /// <summary>
        /// Program Version
        /// </summary>
        public const string ProgramVersion = "2.2";

        /// <summary>
        /// Registcation Fee for display on Registration Tab
        /// </summary>
        public const double RegistrationFee = 8.99;

        /// <summary>
        /// Password calculation multiplier
        /// </summary>
        public const double PasswordMultiplier = 137.0;

        /// <summary>
        /// 2nd Password calculation multiplier
        /// </summary>
        public const double PasswordMultiplier2 = 50.0;

        /// <summary>
        /// Password value returned from Registered program
        /// </summary>
        public const string PasswordRegisteredValue = "9.5";

        /// <summary>
        /// Password value returned from non-registered program
        /// </summary>
        public const string PasswordNotRegisteredValue = "2112";

        /// <summary>
        /// SetTitle URL
        /// </summary>
        public const string URL = "                                                                                  " + "www.contestlog.example";

        /// <summary>
        /// URL for Registration Link
        /// </summary>
        public const string RegistrationLink = "http://www.contestlog.example";

        /// <summary>
        /// Link for help
        /// </summary>
        public const string HelpLink = "http://www.contestlog.example/help";

        /// <summary>
        /// Directory toplevel name in LocalApplicationData
        /// </summary>
        public const string DirectoryToplevel = "Telvalin\\FENVIDEX Software";

        /// <summary>
        /// Directory toplevel name in LocalApplicationData
        /// </summary>
        public const string DirectoryShared = "Telvalin\\FENVIDEX Software\\Shared";

        /// <summary>
        /// File name for Settings.xml
        /// </summary>
        public const string SettingsFileName = "Settings.xml";

        /// <summary>
        /// File name for ProgramData.xml
        /// </summary>
        public const string ProgramDataFileName = "Garchrt.xml";

        /// <summary>
        /// File name for RigInterface settings
        /// </summary>
        public const string RigInterfaceSettingsFileName = "RigSettings.xml";

        /// <summary>
        /// File name for NetworkDisplay Settings
        /// </summary>
        public const string NetworkDisplaySettingsFileName = "NetworkDisplaySettings.xml";


        /// <summary>
        /// File name for DXSpottingSettings Settings
        /// </summary>
        public const string DXSpottingSettingsFileName = "DXSpottingSettings.xml";

        /// <summary>
        /// File name for settings shared across programs. Other names in this class follow the same
        /// pattern and are combined with the LocalApplicationData folders above.
        /// </summary>
        public const string CommonSettingsFileName = "CommonSettings.xml";

        /// <summary>
        /// File name for ADIFCnt.txt
        /// </summary>
        public const string ADIFCntFileName = "ADIFCnt.txt";

        /// <summary>
        /// File name for LogData.mdb
        /// </summary>
        public const string DefaultLogFileName = "LogData.mdb";

        /// <summary>
        /// File name for CWSettings.xml
        /// </summary>
        public const string CWSettingsFileName = "CWSettings.xml";
    
        /// <summary>
        /// File name for Winkey Settings
        /// </summary>
        public const string WinkeySettingsFileName = "WinkeySettings.xml";

        /// <summary>
        /// File name for PhoneWaves.xml  
        /// </summary>
        public const string PHSettingsFileName = "PHSettings.xml";

        /// <summary>
        /// File name for BandPlanfile
        /// </summary>
        public const string BandPlanFileName = "BandPlan.txt";
        
        /// <summary>
        /// File name for listView1 column width for Main form
        /// </summary>
        public const string Form1Listview1ColumnWidthFileName = "MainListColumnWidth.xml";
        
        /// <summary>
        /// File name for listView1 column order for Main form
        /// </summary>
        public const string Form1Listview1ColumnOrderFileName = "MainListColumnOrder.xml";
        
        /// <summary>
        /// File name for Colors and Fonts
        /// </summary>
        public const string ColorsAndFontsFileName = "ColorAndFontSettings.xml";
    }
}
