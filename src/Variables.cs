/*
 * Holds program-wide static state that other code reads and writes directly: fonts, colors, the
 * user's station details, the current band and mode, form geometry and option flags. It also
 * declares shared static lists of QSO and DX spot records, and the record classes with one public
 * field per logged item. Nothing here loads, saves or checks these values; they hold their
 * initializers until changed elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Drawing;

namespace ZalleDor
{
    public class Variables
    {
        /// <summary>
        /// Every font field starts null, and none is assigned here, so each must be set before it
        /// is used.
        /// </summary>
        public static Font MainListFont;
        public static Font DXListFont;
        public static Font FormFont;
        public static Font LabelFont;
        public static Font TextBoxFont;
        public static Font RestoreTextBoxFont;
        public static Font RestoreFormFont;
        public static Font RestoreMainListFont;
        public static Font RestoreDXListFont;
        public static Font RestoreLabelFont;
        /// <summary>
        /// Band and mode are held as text, starting at "15" and "CW".
        /// </summary>
        public static string currentBand = "15";
        public static string currentMode = "CW";
        /// <summary>
        /// Station fields start as empty strings, not null, so their Length can be read before any
        /// value is set.
        /// </summary>
        public static string userCall = "";
        /// <summary>
        /// Starts as "Unregistered" until another value is stored.
        /// </summary>
        public static string RegistrationCall = "Unregistered";
        public static string userState = "";
        public static string userSection = "";
        public static string userClass = "";
        public static string userCountry = "";
        public static string userCounty = "";
        public static string userGrid = "";
        public static string userInitials = "";
        public static string userName = "";
        public static string userOperator = "";
        public static string userCheck = "";
        public static string userContinent = "";
        public static string userCQZone = "";
        public static string userITUZone = "";
        public static string userOther1 = "";
        public static string ModeForThisContest = "CW";
        /// <summary>
        /// Colors for multipliers that are worked, still remaining, or present in a needed spot.
        /// </summary>
        public static System.Drawing.Color MultiplierColorWorked = Color.Blue;
        public static System.Drawing.Color MultiplierColorRemaining = Color.DarkRed;
        public static System.Drawing.Color MultiplierColorNeededSpot = Color.Green;
        public static Color MainListBackcolor = Color.WhiteSmoke;
        public static Color MainListForecolor = Color.Black;
        public static Color DXListBackcolor = Color.MidnightBlue;
        public static Color DXListForecolor = Color.White;
        public static Color ActiveTextBoxBackColor = Color.White; 
        public static System.Drawing.Color FormColor = System.Drawing.Color.LightGray;
        public static System.Drawing.Color FormForeColor = System.Drawing.Color.Black;
        public static System.Drawing.Color LabelBackColor = System.Drawing.Color.Navy;
        public static System.Drawing.Color LabelForeColor = System.Drawing.Color.White;
        public static System.Drawing.Color TextBoxBackColor = System.Drawing.Color.White;
        public static System.Drawing.Color TextBoxForeColor = System.Drawing.Color.Black;
        /// <summary>
        /// Main form geometry starts at zero; ResetFormWidthandHeight starts false.
        /// </summary>
        public static int FormLocationX = 0;
        public static int FormLocationY = 0;
        public static int FormWidth = 0;
        public static int FormHeight = 0;
        public static bool ResetFormWidthandHeight = false;
        /// <summary>
        /// Kept as strings that start at "0", not as numbers.
        /// </summary>
        public static string userTransmitterID = "0";
        public static string userPasswordStatus = "0";
        /// <summary>
        /// The program's name and version as the ADIF header of a backup names them.
        /// </summary>
        public static string programName = Constants.SplashProgramName;
        /// <summary>
        /// Both programName and VerNum are copied from Constants when the class is first used.
        /// </summary>
        public static string VerNum = Constants.ProgramVersion;
        /// <summary>
        /// Starts at 40.00 and 95.00.
        /// </summary>
        public static double userLatitude = 40.00;
        public static double userLongitude = 95.00;
        public static double userFormSize = 1.00;
        public static bool userShowSettingsFormOnStartup = true;
        public static bool ListPreviousMatchesOnCallTab = false;
        public static bool IncrementByAllBands = true;
        public static bool FillFieldsWhenTabbingFromCall = false;
        /// <summary>
        /// A byte that starts at 0, not a bool.
        /// </summary>
        public static byte VoiceNavigationEnabled = 0;
        /// <summary>
        /// Default reports: three digits for CW and digital, two for phone, as in the RST and RS
        /// forms.
        /// </summary>
        public static string RSTDefaultCW = "599";
        public static string RSTDefaultPH = "59";
        public static string RSTDefaultDIG = "599";
        public static bool RecordRST = true;
        public static bool LeapOverRSTFields = false;
        public static bool BearingAsCompassPoint = false;
        public static bool StatisticsSortOnCount = true;
        public static bool ShowBandMapOnStart = true;
        public static bool ShowSeparateDXFormOnStart = false;
        public static bool ShowFrequencyChangeFormOnStart = false;
        public static bool SuppressDXSpotsTextAutofill = false;
        /// <summary>
        /// License class letter, "E" to start.
        /// </summary>
        public static string FrequencyPrivilegesLicenseClass = "E";
        public static bool N3FJPTCPEnabled = false;
        /// <summary>
        /// Port number, 1100 by default; N3FJPTCPEnabled starts false.
        /// </summary>
        public static int N3FJPTCPPort = 1100;
        public static bool CloseFreqFrmOnAction = true;
        public static bool HistoryFileLookupEnabled = false;
        public static bool HistoryFileReminderEnabled = false;
        public static bool HistoryFileProcessingDisabled = false;
        public static bool HistoryFileNameDisplayEnabled = false;
        public static string HistoryFileAlternativeLocation = "";
        public static bool DisplayDXSpotsSumGraphOnStartUp = false;
        public static bool DXSpotsSumGraphOnTop = false;
        public static string Rig1Path = "";
        public static string Rig2Path = "";
        /// <summary>
        /// A byte that starts at 0; the rig paths start empty.
        /// </summary>
        public static byte LastRigToggled = 0;
        public static bool SpotStationsOnEntry = false;
        public static bool ShowBands = false;
        public static bool AlternateMainListBackcolorWithDefault = false;
    }
    /// <summary>
    /// A second static list of the same record type, separate from QSOList; both start empty.
    /// </summary>
    public class QSOListTemp
    {
        public static List<VariablesQSORecord> QSOlistTemp = new List<VariablesQSORecord>();

    }
    
    public class QSOList
    {
        public static List<VariablesQSORecord> QSOlist = new List<VariablesQSORecord>();
        
    }
    /// <summary>
    /// Fields have no initializers, so every string starts null, fldPrimaryKey starts at 0 and
    /// fldPoints at 0.0.
    /// </summary>
    public class VariablesQSORecord
    {
        public string fldAge;
        public string fldARCI;
        public string fldBand;
        public string fldCall;
        public string fldCategory;
        public string fldCheck;
        public string fldComments;
        public string fldComputerName;
        public string fldContestID;
        public string fldContinent;
        public string fldCountryWorked;
        public string fldCountryDXCC;
        public string fldCountyR;
        public string fldCountyS;
        public string fldCQZone;
        public string fldClass;
        public string fldFists;
        public string fldFrequency;
        public string fldFuture1;
        public string fldFuture2;
        public string fldGridR;
        public string fldGridS;
        public string fldIARUZone;
        public string fldInitials;
        public string fldIOTA;
        public string fldITUZone;
        public string fldLightHouse;
        public string fldMode;
        public string fldModeContest;
        public string fldNameR;
        public string fldNameS;
        public string fldOperator;
        public string fldOther1;
        public string fldOther2;
        public string fldOther3;
        public string fldOther4;
        public string fldOther5;
        public string fldOther6;
        public string fldOther7;
        public string fldOther8;
        /// <summary>
        /// The only integer field; every other item except fldPoints is text.
        /// </summary>
        public int fldPrimaryKey;
        /// <summary>
        /// Points are a double, so fractional scores can be held.
        /// </summary>
        public double fldPoints;
        public string fldPower;
        public string fldPrecedence;
        public string fldPrefix;
        public string fldPropMode;
        public string fldQSLConfByR;
        public string fldQSLConfByS;
        public string fldQSLR;
        public string fldQSLS;
        public string fldQTHGroup;
        public string fldRstR;
        public string fldRstS;
        public string fldSatName;
        public string fldSection;
        public string fldSerialNoR;
        public string fldSerialNoS;
        public string fldSPC;
        public string fldSPCNum;
        public string fldState;
        public string fldStation;
        public string fldTenTen;
        public string fldTransmitterID;

        /// <summary>
        /// Date and times are held as strings here, unlike the DateTime in the DX spot record.
        /// </summary>
        public string fldDateStr;
        public string fldTimeOnStr;
        public string fldTimeOffStr;
    }
    /// <summary>
    /// A static list shared program-wide; it starts empty.
    /// </summary>
    public class DXSpotsList
    {
        public static List<VariablesDXSpotRecord> DXSpotslist = new List<VariablesDXSpotRecord>();
    }
    public class VariablesDXSpotRecord
    {
        /// <summary>
        /// Holds DateTime.MinValue until set; dxDateTime2 holds a separate text form.
        /// </summary>
        public DateTime dxDateTimeUTC;
        /// <summary>
        /// The other spot fields are strings that start null, including frequency, bearing,
        /// distance and zones.
        /// </summary>
        public string dxCall;
        public string dxFrequency;
        public string dxQTH;
        public string dxStatus;
        public string dxComments;
        public string dxFrom;
        public string dxPrefix;
        public string dxDateTime2;
        public string dxContinent;
        public string dxBearing;
        public string dxDistance;
        public string dxCQZone;
        public string dxITUZone;
    }
}
