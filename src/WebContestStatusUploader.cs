/*
 * Keeps the status-report settings in static fields and saves them to two XML files: a full
 * settings file and a shared file that holds only the connection settings. It builds a report from
 * the running score, the QSO list and the rig frequency in two forms: an XHTML page written to
 * fdstatus.html under the user settings path and sent by FTP, and a plain-text file with padded
 * columns written to PacketFileLocation. LoadPreferences fills the fields, SavePreferences writes
 * them back, and other code fills the score labels, score values and rate strings before a report
 * is built. Upload runs one build and FTP send on the caller's thread. Each MinuteTick call adds
 * to a counter and starts a background thread to rebuild and upload once the counter reaches
 * UploadFrequency. Most methods catch every exception and carry on silently.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Runtime.InteropServices;



namespace ZalleDor
{
    /// <summary>
    /// Static holder for the report settings and the report builders. Nothing is instanced; every
    /// member is shared process-wide and read by both the UI thread and the upload threads.
    /// </summary>
    internal class WebContestStatusUploader
    {

        /// <summary>
        /// Shown as the page heading and title and as the first line of the packet text.
        /// </summary>
        public static string GroupName = "";
        /// <summary>
        /// Included in either report only when it is not blank after trimming.
        /// </summary>
        public static string Message = "";

        /// <summary>
        /// Gates the HTML build and FTP send on the automatic path only; Upload ignores it.
        /// </summary>
        public static bool UploadEnabled = true;
        /// <summary>
        /// LoadPreferences treats this exact default, together with empty credentials, as "not
        /// configured" and then falls back to the shared settings file.
        /// </summary>
        public static string URL = "ftp://";
        /// <summary>
        /// Saved only in encoded form under the USERE key in both settings files.
        /// </summary>
        public static string UserName = "";
        public static string Password = "";
        public static string FileNameOnWebsite = "";

        public static bool PacketEnabled = false;
        public static string PacketFileLocation = "";

        /// <summary>
        /// Compared against MinuteCounter, so it counts MinuteTick calls. With 3 the upload starts
        /// on the third tick, and with 2.5 it also starts on the third, since 3 &gt;= 2.5.
        /// </summary>
        public static double UploadFrequency = 3;
        /// <summary>
        /// Cast to int when slicing the QSO list, so 7.9 shows 7 rows; zero or below hides the
        /// Recent Contacts section entirely.
        /// </summary>
        public static double NoOfContacts = 10;
        public static bool IncludeScoreStats = true;
        /// <summary>
        /// Controls both the per-contact frequency column in the HTML table and the current rig
        /// frequency line in both reports.
        /// </summary>
        public static bool IncludeFrequency = true;
        public static bool EnableAutomaticUpload = false;

        /// <summary>
        /// Passed negated as the last argument of FTP.FTPUploadFile.
        /// </summary>
        public static bool UseActiveMode = false;

        /// <summary>
        /// Preformatted rate strings set elsewhere and inserted verbatim into both reports.
        /// </summary>
        public static string Q20 = "";
        public static string Q60 = "";

        /// <summary>
        /// A score row is written only when its label is non-empty; the matching ValueScore string
        /// is printed as is.
        /// </summary>
        public static string LabelScore1 = "";
        public static string LabelScore2 = "";
        public static string LabelScore3 = "";
        public static string LabelScore4 = "";
        public static string LabelScore5 = "";

        public static string ValueScore1 = "";
        public static string ValueScore2 = "";
        public static string ValueScore3 = "";
        public static string ValueScore4 = "";
        public static string ValueScore5 = "";

        /// <summary>
        /// Minutes since the last automatic upload; raised only while EnableAutomaticUpload is true
        /// and reset to 0 when an upload thread is started.
        /// </summary>
        public static int MinuteCounter = 0;

        /// <summary>
        /// CSS colour values written straight into the page's style block; forecolor is used for
        /// headings, paragraphs and tables, backcolor for the body.
        /// </summary>
        public static string forecolor = "Black";
        public static string backcolor = "LightBlue";

        /// <summary>
        /// Writes two files in sequence: UploaderSettings.xml with every setting, then
        /// UploaderSettingsShared.xml with only the connection settings. An exception anywhere
        /// abandons the rest silently, so the first file may be written while the second is not.
        /// </summary>
        public static void SavePreferences()
        {
            try
            {
                UserPreferencesGeneric UserPreferences = new UserPreferencesGeneric();
                
                UserPreferences.UpdateUserPreferences("Group", WebContestStatusUploader.GroupName);
                UserPreferences.UpdateUserPreferences("Message", WebContestStatusUploader.Message);

                UserPreferences.UpdateUserPreferences("UploadEnabled", WebContestStatusUploader.UploadEnabled.ToString());
                UserPreferences.UpdateUserPreferences("URL", WebContestStatusUploader.URL);
                // The username and password go through StringFunctions.EncryptLight with 2.
                // LoadPreferences reads them back with DecryptLight and -2.
                UserPreferences.UpdateUserPreferences("USERE", StringFunctions.EncryptLight(WebContestStatusUploader.UserName, 2));
                UserPreferences.UpdateUserPreferences("PE", StringFunctions.EncryptLight(WebContestStatusUploader.Password, 2));
                UserPreferences.UpdateUserPreferences("FileNameOnWebsite", WebContestStatusUploader.FileNameOnWebsite);

                UserPreferences.UpdateUserPreferences("PacketEnabled", WebContestStatusUploader.PacketEnabled.ToString());
                UserPreferences.UpdateUserPreferences("PacketFileLocation", WebContestStatusUploader.PacketFileLocation);

                // The doubles and bools are stored as ToString text, which the matching TryParse
                // calls in LoadPreferences read back.
                UserPreferences.UpdateUserPreferences("UploadFrequency", WebContestStatusUploader.UploadFrequency.ToString());
                UserPreferences.UpdateUserPreferences("NoOfContacts", WebContestStatusUploader.NoOfContacts.ToString());
                UserPreferences.UpdateUserPreferences("IncludeScoreStats", WebContestStatusUploader.IncludeScoreStats.ToString());
                UserPreferences.UpdateUserPreferences("IncludeFrequency", WebContestStatusUploader.IncludeFrequency.ToString());

                UserPreferences.UpdateUserPreferences("EnableAutomaticUpload", WebContestStatusUploader.EnableAutomaticUpload.ToString());
                UserPreferences.UpdateUserPreferences("Forecolor", WebContestStatusUploader.forecolor);
                UserPreferences.UpdateUserPreferences("Backcolor", WebContestStatusUploader.backcolor);

                UserPreferences.UpdateUserPreferences("UseActiveMode", WebContestStatusUploader.UseActiveMode.ToString());

                String strFileLocation = MainWorker.userPathSettings + "\\UploaderSettings.xml";
                UserPreferences.SaveSettingsFile(strFileLocation);

                // A fresh object is used so that the shared file holds only these five keys, not
                // the whole preference set.
                UserPreferencesGeneric UserPreferences2 = new UserPreferencesGeneric();

                UserPreferences2.UpdateUserPreferences("URL", WebContestStatusUploader.URL);
                UserPreferences2.UpdateUserPreferences("USERE", StringFunctions.EncryptLight(WebContestStatusUploader.UserName, 2));
                UserPreferences2.UpdateUserPreferences("PE", StringFunctions.EncryptLight(WebContestStatusUploader.Password, 2));
                // The shared file stores the remote file name under "FileName", not
                // "FileNameOnWebsite"; LoadPreferences reads each file with its own key.
                UserPreferences2.UpdateUserPreferences("FileName", WebContestStatusUploader.FileNameOnWebsite);

                UserPreferences2.UpdateUserPreferences("UseActiveMode", WebContestStatusUploader.UseActiveMode.ToString());

                strFileLocation = MainWorker.userPathShared + "\\UploaderSettingsShared.xml";
                UserPreferences2.SaveSettingsFile(strFileLocation);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the main settings file if present, then falls back to the shared file when the
        /// connection settings are still at their defaults. Finally it always loads the other
        /// uploader's preferences.
        /// </summary>
        public static void LoadPreferences()
        {
            String strFileLocation = MainWorker.userPathSettings + "\\UploaderSettings.xml";

            if (ApplicationPath.FileExists(MainWorker.userPathSettings + "\\UploaderSettings.xml") == true)
            {
                UserPreferencesGeneric UserPreferences = new UserPreferencesGeneric();

                // Fields are assigned one at a time, so an exception part-way leaves the earlier
                // fields loaded and the later ones at their previous values.
                try
                {

                    UserPreferences.LoadSettingsFile(strFileLocation);
                    WebContestStatusUploader.GroupName = UserPreferences.GetUserPerferences("Group");
                    WebContestStatusUploader.Message = UserPreferences.GetUserPerferences("Message");
                    // When the stored text does not parse, Boolean.TryParse writes false into the
                    // field, so a missing entry turns UploadEnabled off even though its initial
                    // value is true.
                    Boolean.TryParse(UserPreferences.GetUserPerferences("UploadEnabled"), out WebContestStatusUploader.UploadEnabled);
                    WebContestStatusUploader.URL = UserPreferences.GetUserPerferences("URL");
                    // A value under the plain USER key wins; only when it is empty is USERE
                    // decoded. The password follows the same pattern with P and PE.
                    WebContestStatusUploader.UserName = UserPreferences.GetUserPerferences("USER");
                    if (WebContestStatusUploader.UserName.Length == 0)
                        WebContestStatusUploader.UserName = StringFunctions.DecryptLight(UserPreferences.GetUserPerferences("USERE"), -2);
                    WebContestStatusUploader.Password = UserPreferences.GetUserPerferences("P");
                    if (WebContestStatusUploader.Password.Length == 0)
                        WebContestStatusUploader.Password = StringFunctions.DecryptLight(UserPreferences.GetUserPerferences("PE"), -2);
                    WebContestStatusUploader.FileNameOnWebsite = UserPreferences.GetUserPerferences("FileNameOnWebsite");

                    Boolean.TryParse(UserPreferences.GetUserPerferences("PacketEnabled"), out WebContestStatusUploader.PacketEnabled);
                    WebContestStatusUploader.PacketFileLocation = UserPreferences.GetUserPerferences("PacketFileLocation");

                    // When the text does not parse, Double.TryParse writes 0. An UploadFrequency
                    // of 0 makes every tick qualify for upload, and a NoOfContacts of 0 hides the
                    // contact list.
                    Double.TryParse(UserPreferences.GetUserPerferences("UploadFrequency"), out WebContestStatusUploader.UploadFrequency);
                    Double.TryParse(UserPreferences.GetUserPerferences("NoOfContacts"), out WebContestStatusUploader.NoOfContacts);
                    Boolean.TryParse(UserPreferences.GetUserPerferences("IncludeScoreStats"), out WebContestStatusUploader.IncludeScoreStats);
                    Boolean.TryParse(UserPreferences.GetUserPerferences("IncludeFrequency"), out WebContestStatusUploader.IncludeFrequency);
                    Boolean.TryParse(UserPreferences.GetUserPerferences("EnableAutomaticUpload"), out WebContestStatusUploader.EnableAutomaticUpload);
                    // Colours are taken as raw text with no check, so whatever is stored ends up
                    // in the CSS.
                    WebContestStatusUploader.forecolor = UserPreferences.GetUserPerferences("Forecolor");
                    WebContestStatusUploader.backcolor = UserPreferences.GetUserPerferences("Backcolor");

                    Boolean.TryParse(UserPreferences.GetUserPerferences("UseActiveMode"), out WebContestStatusUploader.UseActiveMode);
                }
                catch
                {

                }
            }

            if (WebContestStatusUploader.UserName == "" && WebContestStatusUploader.Password == "" && WebContestStatusUploader.URL == "ftp://" && ApplicationPath.FileExists(MainWorker.userPathShared + "\\UploaderSettingsShared.xml") == true)
            {
                UserPreferencesGeneric UserPreferences2 = new UserPreferencesGeneric();

                try
                {
                    UserPreferences2.LoadSettingsFile(MainWorker.userPathShared + "\\UploaderSettingsShared.xml");
                    WebContestStatusUploader.URL = UserPreferences2.GetUserPerferences("URL");
                    // The shared file has no plain USER/P keys, so the credentials are always
                    // decoded here.
                    WebContestStatusUploader.UserName = StringFunctions.DecryptLight(UserPreferences2.GetUserPerferences("USERE"), -2);
                    WebContestStatusUploader.Password = StringFunctions.DecryptLight(UserPreferences2.GetUserPerferences("PE"), -2);
                    WebContestStatusUploader.FileNameOnWebsite = UserPreferences2.GetUserPerferences("FileName");

                    Boolean.TryParse(UserPreferences2.GetUserPerferences("UseActiveMode"), out WebContestStatusUploader.UseActiveMode);
                }
                catch
                {

                }
            }

            // Runs whether or not either settings file was found.
            WebContestUploadOther.LoadPrefernces();
        }

        /// <summary>
        /// Builds the page and uploads it on the caller's thread, writing progress and then the FTP
        /// result or the exception message into the label.
        /// </summary>
        public static void Upload(Label l)
        {
            try
            {
                l.Text = "Creating File!";
                // Lets the form repaint the new label text before the blocking file build and
                // transfer begin.
                Application.DoEvents();
                // CreateHTMLFile swallows its own errors, so if it fails the upload that follows
                // sends whatever fdstatus.html was last written.
                CreateHTMLFile();

                l.Text = "Uploading!";
                Application.DoEvents();
                // Passes true as the sixth argument, where the automatic path passes false; the
                // label then shows the string FTPUploadFile returns.
                l.Text = FTP.FTPUploadFile(MainWorker.userPathSettings + "\\fdstatus.html", WebContestStatusUploader.URL, WebContestStatusUploader.FileNameOnWebsite, WebContestStatusUploader.UserName, WebContestStatusUploader.Password, true, !WebContestStatusUploader.UseActiveMode);
            }
            catch (Exception exc)
            {
                l.Text = exc.Message;
            }
        }

        /// <summary>
        /// Builds the entire XHTML page as one string and writes it to fdstatus.html in the user
        /// settings folder, which is the path both upload paths send.
        /// </summary>
        private static void CreateHTMLFile()
        {
            try
            {
                // Falls back to the QSO point total when TotalScore is exactly zero. In the title,
                // N0 adds group separators and no decimals, so 12345 appears as 12,345 under an
                // en-US culture.
                double Score = MainWorker.TotalScore;

                if (Score == 0)
                    Score = MainWorker.TotalQSOPoints;

                String strLine = "";
                strLine = strLine + "<!DOCTYPE html PUBLIC " + '"' + "-//W3C//DTD XHTML 1.0 Strict//EN" + '"' + " " + '"' + "http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd" + '"' + ">" + "\r\n";
                strLine = strLine + "<html xmlns=" + '"' + "http://www.w3.org/1999/xhtml" + '"' + "xml:lang=" + '"' + "en" + '"' + ">" + "\r\n";
                strLine = strLine + "<head>" + "\r\n" + "<title>" + WebContestStatusUploader.GroupName + ":  Current Score = " + Score.ToString("N0") + "</title>" + "\r\n";
                strLine = strLine + "<meta http-equiv=" + '"' + "content-type" + '"' + " content=" + '"' + "text/html; charset=ISO-8859-1" + '"' + " />" + "\r\n";
                // The browser refreshes every 60 seconds regardless of UploadFrequency, which is
                // why the page text says "every minute".
                strLine = strLine + "<meta http-equiv=" + '"' + "refresh" + '"' + " content=" + '"' + "60" + '"' + " />" + "\r\n";
                strLine = strLine + "<style type=" + '"' + "text/css" + '"' + ">" + "\r\n";
                strLine = strLine + "body {background-color: " + WebContestStatusUploader.backcolor + "; font-family:" + '"' + "Arial" + '"' + ";}" + "\r\n";
                strLine = strLine + "h2 {color:" + forecolor + "; font-size:20px; font-family:" + '"' + "Verdana" + '"' + ";}" + "\r\n";
                strLine = strLine + "td {padding:5px 10px; min-width:30px;}" + "\r\n";
                strLine = strLine + "span {font-weight:bold;}" + "\r\n";
                strLine = strLine + ".italic {font-style:italic;}" + "\r\n";
                strLine = strLine + "p, table {color:" + forecolor + "; font-size:18px;}" + "\r\n";
                strLine = strLine + "</style>" + "\r\n";
                strLine = strLine + "</head>" + "\r\n\r\n";

                strLine = strLine + "<body>" + "\r\n" + "<h2>" + WebContestStatusUploader.GroupName + "</h2>" + "\r\n";
                strLine = strLine + "<p><span>Current status</span> as of:<br/>" + "\r\n";
                // UTC is shown on a 24-hour clock, and local time on a 12-hour clock with an AM/PM
                // marker.
                strLine = strLine + System.DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss") + " UTC<br/>" + "\r\n";
                strLine = strLine + System.DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss tt") + " Local<br/>" + "\r\n";
                strLine = strLine + "Updates are set to upload every " + WebContestStatusUploader.UploadFrequency.ToString() + " minute(s).<br/>" + "\r\n";
                strLine = strLine + "Your Internet browser will refresh this page automatically every minute.</p>" + "\r\n\r\n";
                
                if (WebContestStatusUploader.Message.Trim().Length > 0)
                    strLine = strLine + "<h2>Message:</h2>" + "\r\n" + "<p>" + WebContestStatusUploader.Message + "</p>" + "\r\n\r\n";


                if (WebContestStatusUploader.IncludeScoreStats == true)
                {
                    strLine = strLine + "<a name=" + '"' + "scorestats" + '"' + "></a>" + "\r\n";
                    strLine = strLine + "<h2>Current Score Statistics:</h2>" + "\r\n";
                    if (LabelScore1.Length > 0)
                        strLine = strLine + "<p>" + LabelScore1 + " = " + ValueScore1 + "</p>" + "\r\n";
                    if (LabelScore2.Length > 0)
                        strLine = strLine + "<p>" + LabelScore2 + " = " + ValueScore2 + "</p>" + "\r\n";
                    if (LabelScore3.Length > 0)
                        strLine = strLine + "<p>" + LabelScore3 + " = " + ValueScore3 + "</p>" + "\r\n";
                    if (LabelScore4.Length > 0)
                        strLine = strLine + "<p>" + LabelScore4 + " = " + ValueScore4 + "</p>" + "\r\n";
                    if (LabelScore5.Length > 0)
                        strLine = strLine + "<p>" + LabelScore5 + " = " + ValueScore5 + "</p>" + "\r\n";

                    // The contact count is placed inside an HTML comment, so it is
                    // machine-readable in the page source but not displayed.
                    strLine = strLine + "<!--<TOTALQSOS>" + QSOList.QSOlist.Count.ToString() + "</TOTALQSOS>-->" + "\r\n";
                    strLine = strLine + "<p>QSOs / Hour Last 20 Minutes = " + Q20 + "</p>" + "\r\n";
                    strLine = strLine + "<p>QSOs / Hour Last 60 Minutes = " + Q60 + "</p>" + "\r\n";


                    try
                    {
                        // Passes 1800 seconds, the 30-minute break threshold named in the label,
                        // to get the worked time. The inner try keeps a failure here from losing
                        // the rest of the page.
                        TimeSpan TT = TimeSpan.FromSeconds(MainWorker.RobotCalculatedSecondsWorked(1800));

                        // Hours are computed as Days*24+Hours so long totals don't wrap. For
                        // example, 1 day 3 h 5 m 9 s prints as 27:05:09.
                        strLine = strLine + "<p>Total Op Time (breaks > 30 min deducted): " + ((TT.Days * 24) + TT.Hours).ToString("N0") + ":" + TT.Minutes.ToString("D2") + ":" + TT.Seconds.ToString("D2") + "\r\n";
                        // Skips the average when no time has been worked, avoiding a division by
                        // zero. For example, 120 QSOs over 8 hours prints 15.0.
                        if (TT.TotalHours > 0)
                        {
                            strLine = strLine + "<p>Avg Qs/Hr (breaks > 30 min deducted): " + (QSOList.QSOlist.Count / TT.TotalHours).ToString("N1") + "\r\n";
                        }
                    }
                    catch
                    {

                    }
                }

                if (WebContestStatusUploader.NoOfContacts > 0)
                {
                    strLine = strLine + "<h2>Recent Contacts:</h2>" + "\r\n";

                    // The last column's header is chosen from the first QSO only: "Sec" if it has
                    // a section, otherwise "ST" if it has a state, otherwise blank. Each row still
                    // fills that column from its own section or state.
                    String Label4 = "Sec";

                    if (QSOList.QSOlist.Count > 0)
                    {
                        if (QSOList.QSOlist[0].fldSection == null || QSOList.QSOlist[0].fldSection.Length == 0)
                        {
                            Label4 = "ST";

                            if (QSOList.QSOlist[0].fldState == null || QSOList.QSOlist[0].fldState.Length == 0)
                                Label4 = "";
                        }
                    }
                    else
                        Label4 = "";

                    strLine = strLine + "<a name=" + '"' + "list" + '"' + "></a>" + "\r\n";
                    strLine = strLine + "<table>" + "\r\n" + "<tr><th>Date</th><th>Time</th><th>Band</th><th>Mode</th><th>Callsign</th><th>Frequency</th><th>Country</th><th>" + Label4 + "</th></tr>" + "\r\n";

                    // The table keeps the last NoOfContacts entries. With 4 QSOs and 10 requested,
                    // the start of -6 is clamped to 0 and all 4 rows are shown.
                    int intStart = QSOList.QSOlist.Count - (int)WebContestStatusUploader.NoOfContacts;
                    if (intStart < 0) intStart = 0;

                    // Walks backwards so the newest contact appears first.
                    for (int i = QSOList.QSOlist.Count - 1; i >= intStart; i--)
                    {
                        String strFreq = "";

                        if (WebContestStatusUploader.IncludeFrequency == true)
                        {
                            // The raw text is kept unless it parses to a positive number, which is
                            // then shown with five decimals. For example, "14.025" becomes
                            // 14.02500.
                            strFreq = QSOList.QSOlist[i].fldFrequency;

                            double Freq = 0;
                            Double.TryParse(QSOList.QSOlist[i].fldFrequency, out Freq);
                            if (Freq > 0)
                                strFreq = Freq.ToString("N5");
                        }

                        String Value4 = "";

                        if (QSOList.QSOlist[i].fldSection != null && QSOList.QSOlist[i].fldSection.Length > 0)
                        {
                            Value4 = QSOList.QSOlist[i].fldSection;
                        }
                        
                        // A section takes priority over a state; the state is used only when the
                        // section is null or empty.
                        if ((Value4.Length == 0) && (QSOList.QSOlist[i].fldState != null) && (QSOList.QSOlist[i].fldState.Length > 0))
                        {
                            Value4 = QSOList.QSOlist[i].fldState;
                        }

                        strLine = strLine + "<tr><td>" + QSOList.QSOlist[i].fldDateStr + "</td><td>" + QSOList.QSOlist[i].fldTimeOnStr + "</td><td>" + QSOList.QSOlist[i].fldBand;
                        strLine = strLine + "</td><td>" + QSOList.QSOlist[i].fldMode + "</td><td>" + QSOList.QSOlist[i].fldCall + "</td><td>" + strFreq + "</td><td>" + QSOList.QSOlist[i].fldCountryWorked + "</td><td>" + Value4 + "</td></tr>" + "\r\n";

                    }

                    strLine = strLine + "</table>" + "\r\n\r\n";
                }

                
                // The live frequency is added only while the rig is being polled; it is
                // reformatted to five decimals the same way as the table values.
                if (WebContestStatusUploader.IncludeFrequency == true && RigInterface.PollingRig == true)
                {
                    String thenum = RigInterface.strFrequency;
                    double Freq = 0;
                    Double.TryParse(thenum, out Freq);
                    if (Freq > 0)
                        thenum = Freq.ToString("N5");
                    strLine = strLine + "<p><span>Current Frequency:</span> " + thenum + "</p>" + "\r\n\r\n";
                }

                strLine = strLine + "<p><br/><span>Created by:</span> FENVIDEX's ARQP Contest Log (Out of State) 2.2</p>" + "\r\n";
                strLine = strLine + "<p><span>FENVIDEX Software:</span> <a href=" + '"' + "http://www.fenvidex.com" + '"' + " >www.fenvidex.com</a></p>" + "\r\n";
                strLine = strLine + "<p class='italic'>Serving the Amateur Radio community with contesting and general logging software since 1997.</p>" + "\r\n\r\n";

                strLine = strLine + "</body>" + "\r\n" + "</html>";


                // The output path is the one both Upload and WorkThreadFunction hand to FTP.
                FileFunctions.WriteAsciiFile(strLine, MainWorker.userPathSettings + "\\fdstatus.html", true);
            }
            catch
            {

            }
        }


        /// <summary>
        /// Writes a plain-text version of the report, with no markup, to PacketFileLocation. The
        /// contact lines are padded into fixed columns by TabLeftJustify, and the frequency values
        /// are kept raw instead of being reformatted.
        /// </summary>
        public static void CreatePacketFile()
        {
            // With no location set, nothing is written and a message box asks for one, on either
            // the manual or the automatic path.
            if(WebContestStatusUploader.PacketFileLocation.Length > 0)
            {
                try
                {
                    String strLine1 = "";
                    strLine1 = strLine1 + WebContestStatusUploader.GroupName + "\r\n\r\n";
                    strLine1 = strLine1 + "Current status as of:" + "\r\n";
                    strLine1 = strLine1 + System.DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss") + " UTC" + "\r\n";
                    strLine1 = strLine1 + System.DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss tt") + " Local" + "\r\n";
                    strLine1 = strLine1 + "Updates are set to upload every " + WebContestStatusUploader.UploadFrequency.ToString() + " minute(s).\r\n\r\n";
                    
                    if (WebContestStatusUploader.Message.Trim().Length > 0)
                        strLine1 = strLine1 + "Message:\r\n\r\n" + WebContestStatusUploader.Message + "\r\n\r\n";
                    

                    if (WebContestStatusUploader.IncludeScoreStats == true)
                    {
                        strLine1 = strLine1 + "Current Score Statistics:\r\n\r\n";
                        if (LabelScore1.Length > 0)
                            strLine1 = strLine1 + LabelScore1 + " = " + ValueScore1 + "\r\n";
                        if (LabelScore2.Length > 0)
                            strLine1 = strLine1 + LabelScore2 + " = " + ValueScore2 + "\r\n";
                        if (LabelScore3.Length > 0)
                            strLine1 = strLine1 + LabelScore3 + " = " + ValueScore3 + "\r\n";
                        if (LabelScore4.Length > 0)
                            strLine1 = strLine1 + LabelScore4 + " = " + ValueScore4 + "\r\n";
                        if (LabelScore5.Length > 0)
                            strLine1 = strLine1 + LabelScore5 + " = " + ValueScore5 + "\r\n";

                        strLine1 = strLine1 + "QSOs / Hour Last 20 Minutes = " + Q20 + "\r\n";
                        strLine1 = strLine1 + "QSOs / Hour Last 60 Minutes = " + Q60 + "\r\n\r\n";
                    }

                    if (WebContestStatusUploader.NoOfContacts > 0)
                    {
                        strLine1 = strLine1 + "Recent Contacts:\r\n\r\n";
                        // The header's spacing matches the column starts passed to TabLeftJustify
                        // below (12, 18, 24 and 35, counted from 1).
                        strLine1 = strLine1 + "Time       Band  Mode  Call       Frequency" + "\r\n";

                        int intStart = QSOList.QSOlist.Count - (int)WebContestStatusUploader.NoOfContacts;
                        if (intStart < 0) intStart = 0;

                        for (int i = QSOList.QSOlist.Count - 1; i >= intStart; i--)
                        {
                            string strLine2 = "";

                            // Each padding call measures the line built so far. For example, time
                            // "1234" (4 characters) gets 7 spaces, so the band starts at column
                            // 12.
                            strLine2 = strLine2 + QSOList.QSOlist[i].fldTimeOnStr;
                            strLine2 = strLine2 + TabLeftJustify(strLine2, QSOList.QSOlist[i].fldBand, 12);
                            strLine2 = strLine2 + TabLeftJustify(strLine2, QSOList.QSOlist[i].fldModeContest, 18);
                            strLine2 = strLine2 + TabLeftJustify(strLine2, QSOList.QSOlist[i].fldCall, 24);
                            strLine2 = strLine2 + TabLeftJustify(strLine2, QSOList.QSOlist[i].fldFrequency, 35) + "\r\n";
                            strLine1 = strLine1 + strLine2;
                        }
                        strLine1 = strLine1 + "\r\n";
                    }

                    
                    if (WebContestStatusUploader.IncludeFrequency == true && RigInterface.PollingRig == true)
                    {
                        strLine1 = strLine1 + "Current Frequency: " + RigInterface.strFrequency + "\r\n\r\n";
                    }

                    strLine1 = strLine1 + "Created by: FENVIDEX's ARQP Contest Log (Out of State) 2.2" + "\r\n";
                    strLine1 = strLine1 + "FENVIDEX Software: http://www.fenvidex.com" + "\r\n";

                    FileFunctions.WriteAsciiFile(strLine1, WebContestStatusUploader.PacketFileLocation, true);
                }
                catch
                {

                }
            }
            else
            {
                MessageBox.Show("Please enter a location where you would like your file for packet distribution saved.", "File Location Required!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Called once per minute by other code. It counts ticks toward UploadFrequency and starts
        /// the automatic build and upload on a new thread, then always runs the other uploader's
        /// automatic routine.
        /// </summary>
        public static void MinuteTick()
        {

            try
            {
                if (WebContestStatusUploader.EnableAutomaticUpload == true)
                {
                    WebContestStatusUploader.MinuteCounter = WebContestStatusUploader.MinuteCounter + 1;
                    // While the CW buffer is being processed the upload is held back, but the
                    // counter keeps rising, so the upload starts on the first tick after CW
                    // finishes.
                    if (CW.processingCWBuffer == false)
                    {
                        if (WebContestStatusUploader.MinuteCounter >= WebContestStatusUploader.UploadFrequency)
                        {
                            WebContestStatusUploader.MinuteCounter = 0;
                            // The build and FTP transfer run on a separate thread so the caller of
                            // MinuteTick is not blocked by the network.
                            System.Threading.Thread t1 = new System.Threading.Thread(WorkThreadFunction);
                            t1.Start();
                        }
                    }
                }
                // Runs on every tick, even when automatic upload of this report is disabled.
                WebContestUploadOther.AutomaticUploadRoutine();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Thread body for the automatic path: it writes the packet file if PacketEnabled is set,
        /// then builds and uploads the page if UploadEnabled is set, each step independently.
        /// </summary>
        public static void WorkThreadFunction()
        {
            try
            {
                if (WebContestStatusUploader.PacketEnabled == true)
                {
                    CreatePacketFile();
                }
                if (WebContestStatusUploader.UploadEnabled == true)
                {
                    CreateHTMLFile();
                    // Same call as in Upload except for false as the sixth argument; the returned
                    // text is discarded.
                    FTP.FTPUploadFile(MainWorker.userPathSettings + "\\fdstatus.html", WebContestStatusUploader.URL, WebContestStatusUploader.FileNameOnWebsite, WebContestStatusUploader.UserName, WebContestStatusUploader.Password, false, !WebContestStatusUploader.UseActiveMode);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the spaces needed to bring StartingString up to length tab-1, followed by
        /// EndingString, so appending the result starts EndingString at 1-based column tab. If the
        /// line already reaches that length, no spaces are added and the text follows directly.
        /// </summary>
        private static String TabLeftJustify(String StartingString, String EndingString, int tab)
        {
            String NewString = "";

            for(int i = StartingString.Length; i < (tab-1); i++)
            {
                NewString = NewString + " ";
            }

            NewString = NewString + EndingString;

            return NewString;
        }
    }
}
