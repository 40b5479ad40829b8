/*
 * Converts the in-memory QSO log to and from ADIF text. Export walks QSOList.QSOlist, builds each
 * record as length-prefixed tags in the static ADIFData buffer through AddField, maps bands,
 * modes, dates, times and counties into ADIF forms, and writes the text with SaveADIFData. Import
 * reads the file line by line into the same buffer; once an <EOR> appears, ProcessADIFImport cuts
 * off complete records and ProcessRecord turns each into a VariablesQSORecord that
 * FinalCheckBeforeAdding completes before MainWorker.AddRecord. OpenADIFCntListFile must fill the
 * country tables before the DXCC lookups can succeed, and the mode flags and form defaults are
 * static state that callers set before exporting. Export and import both use the shared ADIFData
 * buffer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;

namespace ZalleDor
{
    class ADIF
    {
        /// <summary>
        /// Working buffer shared by export and import. On export it holds the header and then one
        /// record at a time, cleared after each record is copied out. On import it holds text read
        /// but not yet parsed.
        /// </summary>
        private static string ADIFData;
        /// <summary>
        /// Set by every CALL tag that ProcessRecord reads, so an import error message can name the
        /// last callsign reached.
        /// </summary>
        public static string LastCallProcessed = "";
        /// <summary>
        /// Number of filled slots in the two parallel country arrays. DetermineADIFNumber and
        /// DetermineADIFCountryName scan only indexes 0 to ADIFCounter - 1.
        /// </summary>
        public static int ADIFCounter = 0;
        /// <summary>
        /// Country names and DXCC numbers are parallel arrays: index i of one matches index i of
        /// the other. Capacity is fixed at 1000 entries.
        /// </summary>
        public static string[] ADIFCountryName = new string[1000];
        public static string[] ADIFCountryNumber = new string[1000];
        /// <summary>
        /// The mode flags below are read only by ModeMapping, in declaration order. Each flag sees
        /// the result left by the flags before it.
        /// </summary>
        public static bool AllToCWPHorDIG = false;
        public static bool PHtoFM = false;
        public static bool PHtoSSB = false;
        public static bool DIGtoRTTY = false;
        public static bool DIGtoPSK = false;
        public static bool RTTYtoDIG = false;
        public static bool DIGtoUserDefined = false;
        /// <summary>
        /// Replacement text used for DIG when DIGtoUserDefined is set. It is taken as typed, with
        /// no case change.
        /// </summary>
        public static string DIGtoUserDefinedValue = "";
        /// <summary>
        /// Fallback comment written for any exported QSO whose own comment is null or empty.
        /// </summary>
        public static string CommentsFromForm = "";
        /// <summary>
        /// Fallback TX_PWR value written for any exported QSO that has no power of its own.
        /// </summary>
        public static string PowerFromForm = "";
        /// <summary>
        /// Refreshed at the start of both export and import. When true, the frequency is written
        /// with a dot on export and read back with commas on import.
        /// </summary>
        public static bool CommaDecimalSeparator = false;

        /// <summary>
        /// Optional modal mapping dialog first, so any settings it changes apply to this export.
        /// Then the sub-mode table is loaded and any old file is removed. A header ending in
        /// &lt;EOH&gt; is written, followed by one tag block per QSO, each closed by &lt;eor&gt;.
        /// When ExcludeQTCs is true, QSOs with a non-empty fldOther8 are skipped. Some record
        /// fields (DXCC, mode, state) are filled in on the live QSO objects as a side effect.
        /// </summary>
        public static void ExportADIFFile(String path, ProgressBar p, bool ShowADIFMap, bool ExcludeQTCs = false)
        {
            if (ShowADIFMap)
            {
                frmADIFExportMapping frmADIFMap = new frmADIFExportMapping();
                frmADIFMap.ShowDialog();
            }
            CommaDecimalSeparator = StringFunctions.CheckIfCommaForDecimalFormat();
            LoadSubModeList();
            // SaveADIFData opens with AppendText. Without this delete, the new export would be
            // added after the old file's content.
            if (ApplicationPath.FileExists(path)) ApplicationPath.DeleteFile(path);

            lock (QSOList.QSOlist) { p.Value = 0; }
            p.Visible = true;
            // Maximum counts every QSO, including any skipped by ExcludeQTCs. With exclusions, the
            // bar therefore never reaches its end.
            p.Maximum = QSOList.QSOlist.Count;
            ADIFData = "";
            // Text before <EOH> is the ADIF header. On import, ProcessADIFImport skips everything
            // up to <EOH>, so these lines are never parsed as tags.
            ADIFData += "ADIF Export from FENVIDEX's ARQP Contest Log (Out of State) 2.2\r\n";
            ADIFData += "Written by Pat Sample\r\n";
            ADIFData += "www.logger.example\r\n";
            ADIFData += "Log exported on: " + DateTime.Now + "\r\n";
            AddField("LOG_PGM", "FENVIDEX's ARQP Contest Log (Out of State)");
            AddField("LOG_VER", "2.2");
            AddField("PROGRAMID", "FENVIDEX's ARQP Contest Log (Out of State)");
            AddField("PROGRAMVERSION", "2.2");
            ADIFData += "<EOH>\r\n\r\n";
            // Finished records are collected here. The file is written once, after the loop.
            StringBuilder ExportData = new StringBuilder();
            int counter = 0;
            foreach (VariablesQSORecord QSORecord in QSOList.QSOlist.ToArray())
            {
                // A QSO is exported when exclusion is off or its fldOther8 is empty. For example,
                // fldOther8 = "1" with ExcludeQTCs true drops the QSO.
                if (!ExcludeQTCs || QSORecord.fldOther8 == null || QSORecord.fldOther8.Length == 0)
                {
                    // The bar is set before counter is incremented, so the first record shows 0
                    // and the last shows one less than the number exported.
                    p.Value = counter;
                    counter++;
                    AddField("Call", QSORecord.fldCall);
                    // The date and time helpers return "" for text that fails to parse. AddField
                    // then omits the tag instead of writing a bad value.
                    AddField("QSO_Date", ADIFDateFormat(QSORecord.fldDateStr));
                    AddField("Time_On", ADIFTimeFormat(QSORecord.fldTimeOnStr));
                    AddField("Time_Off", ADIFTimeFormat(QSORecord.fldTimeOffStr));
                    AddField("Age", QSORecord.fldAge);
                    AddField("ARCI", QSORecord.fldARCI);
                    if (QSORecord.fldBand != null) AddField("Band", BandFormatForExport(QSORecord.fldBand));
                    AddField("Category", QSORecord.fldCategory);
                    AddField("Check", QSORecord.fldCheck);
                    // The QSO's own comment takes precedence. The form-wide comment is used only
                    // when the QSO has none.
                    if (QSORecord.fldComments == null || QSORecord.fldComments.Length == 0) AddField("Comment", CommentsFromForm); 
                    else AddField("Comment", QSORecord.fldComments);
                    AddField("FENVIDEX_COMPUTERNAME", QSORecord.fldComputerName);
											AddField("Contest_ID", QSORecord.fldContestID);
                    AddField("Cont", QSORecord.fldContinent);
                    AddField("Country", QSORecord.fldCountryWorked);
                    // A missing DXCC number is looked up by country name and stored back into the
                    // QSO. A name not in the table yields "", and no DXCC tag is written.
                    if (QSORecord.fldCountryDXCC == null || QSORecord.fldCountryDXCC.Length == 0) 
                        QSORecord.fldCountryDXCC = DetermineADIFNumber(QSORecord.fldCountryWorked);
                    AddField("DXCC", QSORecord.fldCountryDXCC);
                    // Both state and county must be present. They are joined as "state,county":
                    // for example "TX" and "Travis" become <Cnty:9>TX,Travis.
                    // ProcessCountyForImport strips the prefix again on import.
                    if (QSORecord.fldState != null && QSORecord.fldCountyR != null && QSORecord.fldState.Length > 0 && QSORecord.fldCountyR.Length > 0)
                        AddField("Cnty", ProcessCountyForExport(QSORecord.fldState, QSORecord.fldCountyR));
                    // My_Cnty uses the operator's own state from Variables.userState together with
                    // the QSO's sent-county field.
                    if (Variables.userState != null && QSORecord.fldCountyS != null && Variables.userState.Length > 0 && QSORecord.fldCountyS.Length > 0)
                        AddField("My_Cnty", ProcessCountyForExport(Variables.userState, QSORecord.fldCountyS));
                    AddField("CQz", QSORecord.fldCQZone);
                    AddField("Class", QSORecord.fldClass);
                    AddField("Fists", QSORecord.fldFists);
                    // ADIF frequencies use a dot. With comma decimals, "14,025" becomes "14.025".
                    // Otherwise commas are treated as grouping marks and removed, so "14,025.5"
                    // becomes "14025.5".
                    string fqsoFreq = QSORecord.fldFrequency ?? "";
                    if (CommaDecimalSeparator) fqsoFreq = fqsoFreq.Replace(",", ".");
                    else fqsoFreq = fqsoFreq.Replace(",", "");
                    AddField("Freq", fqsoFreq);
                    AddField("FENVIDEX_Future1", QSORecord.fldFuture1);
                    AddField("FENVIDEX_Future2", QSORecord.fldFuture2);
                    AddField("Gridsquare", QSORecord.fldGridR);
                    AddField("My_Gridsquare", QSORecord.fldGridS);
                    AddField("IARUz", QSORecord.fldIARUZone);
                    AddField("FENVIDEX_Initials", QSORecord.fldInitials);
                    AddField("IOTA", QSORecord.fldIOTA);
                    AddField("ITUz", QSORecord.fldITUZone);
                    AddField("LIGHT", QSORecord.fldLightHouse);
                    // A QSO with no mode takes its contest mode. The value is stored back into the
                    // QSO before mapping.
                    if (QSORecord.fldMode == null || QSORecord.fldMode.Length == 0)
                    {
                        if (QSORecord.fldModeContest != null) QSORecord.fldMode = QSORecord.fldModeContest;
                    }
                    // Only non-empty modes reach ModeMapping. CheckForSubModeExport then writes
                    // the Mode tag, plus a Submode tag when the mapped value is a known sub-mode.
                    if (QSORecord.fldMode != null && QSORecord.fldMode.Length > 0) CheckForSubModeExport(ModeMapping(QSORecord.fldMode));
                    AddField("FENVIDEX_ModeContest", QSORecord.fldModeContest);
                    AddField("Name", QSORecord.fldNameR);
                    AddField("My_Name", QSORecord.fldNameS);
                    AddField("OPERATOR", QSORecord.fldOperator);
                    AddField("Other", QSORecord.fldOther1);
                    AddField("Other2", QSORecord.fldOther2);
                    AddField("Other3", QSORecord.fldOther3);
                    AddField("Other4", QSORecord.fldOther4);
                    AddField("Other5", QSORecord.fldOther5);
                    AddField("Other6", QSORecord.fldOther6);
                    AddField("Other7", QSORecord.fldOther7);
                    AddField("Other8", QSORecord.fldOther8);
                    // Points are written only when positive. Zero or negative points produce no
                    // tag.
                    if (QSORecord.fldPoints > 0) AddField("FENVIDEX_Points", QSORecord.fldPoints.ToString());
                    AddField("Prop_Mode", QSORecord.fldPropMode);
                    if (QSORecord.fldPower == null || QSORecord.fldPower.Length == 0) AddField("TX_PWR", PowerFromForm); 
                    else AddField("TX_PWR", QSORecord.fldPower);
                    AddField("Precedence", QSORecord.fldPrecedence);
                    AddField("Pfx", QSORecord.fldPrefix);
                    // The received and sent QSL routes are each written under two tag names with
                    // the same value. Import maps both names back to the same field.
                    AddField("QSLRCB", QSORecord.fldQSLConfByR);
                    AddField("QSL_RCVD_VIA", QSORecord.fldQSLConfByR);
                    AddField("QSLSCB", QSORecord.fldQSLConfByS);
                    AddField("QSL_SENT_VIA", QSORecord.fldQSLConfByS);
                    // QSLValue never returns an empty string, so QSL_Sent and QSL_Rcvd are always
                    // written, as Y or N.
                    AddField("QSL_Sent", QSLValue(QSORecord.fldQSLS));
                    AddField("QSL_Rcvd", QSLValue(QSORecord.fldQSLR));
                    AddField("FENVIDEX_QTHGroup", QSORecord.fldQTHGroup);
                    AddField("RST_Sent", QSORecord.fldRstS);
                    AddField("RST_Rcvd", QSORecord.fldRstR);
                    AddField("SAT_NAME", QSORecord.fldSatName);
                    AddField("ARRL_Sect", QSORecord.fldSection);
                    AddField("SRX", QSORecord.fldSerialNoR);
                    AddField("FENVIDEX_Serial_No_Rcvd", QSORecord.fldSerialNoR);
                    AddField("STX", QSORecord.fldSerialNoS);
                    AddField("FENVIDEX_Serial_No_Sent", QSORecord.fldSerialNoS);
                    AddField("FENVIDEX_SPC", QSORecord.fldSPC);
                    AddField("FENVIDEX_SPCNum", QSORecord.fldSPCNum);
                    // When state is empty, a worked country of Alaska or Hawaii (any case) fills
                    // it with AK or HI. The value is stored into the QSO before the State tag is
                    // written.
                    if (QSORecord.fldState == null || QSORecord.fldState.Length == 0)
                    {
                        if (QSORecord.fldCountryWorked != null)
                        {
                            if (QSORecord.fldCountryWorked.ToUpper() == "ALASKA") QSORecord.fldState = "AK";
                            if (QSORecord.fldCountryWorked.ToUpper() == "HAWAII") QSORecord.fldState = "HI";
                        }
                    }
                    AddField("State", QSORecord.fldState);
                    AddField("FENVIDEX_StationID", QSORecord.fldStation);
                    AddField("Ten_Ten", QSORecord.fldTenTen);
                    AddField("FENVIDEX_TransmitterID", QSORecord.fldTransmitterID);
                    // The end-of-record marker closes this QSO. Clearing ADIFData afterwards keeps
                    // each record from carrying over into the next.
                    ADIFData += "<eor>\r\n\r\n";
                    ExportData.Append(ADIFData);
                    ADIFData = "";
                }
            }
            SaveADIFData(path, ExportData.ToString());
            p.Visible = false;
        }

        /// <summary>
        /// Adds an ADIF compliant data field to ADIFData.
        /// </summary>
        /// <param name="field">Field to add (string) e.g. "Call". If the value is empty, nothing is added.</param>
        /// <param name="value">Parameter value (string)</param>
        private static void AddField(string field, string value)
        {
            // Null or empty values are dropped entirely. The length is the string's character
            // count. For example, AddField("Call", "W1AW") appends <Call:4>W1AW and a line break.
            if (value != null && value.Length > 0)
            {
                ADIFData += "<" + field + ":" + value.Length + ">" + value + "\r\n";
            }
        }

        /// <summary>
        /// Applies the flags in fixed order, each to the current value. With DIGtoRTTY and
        /// RTTYtoDIG both set, DIG becomes RTTY and then DIG again. With DIGtoPSK set, DIG is
        /// already PSK31 when DIGtoUserDefined is checked, so the user value is not applied.
        /// Matches ignore case; replacements are upper case except the user-defined value.
        /// </summary>
        public static string ModeMapping(string q)
        {
            // RigInterface.PH_CWorDig runs first, so the later PH and DIG checks see the category
            // it returns.
            if (AllToCWPHorDIG)
                q = RigInterface.PH_CWorDig(q);

            if (PHtoFM)
            {
                if (q.ToUpper() == "PH") q = "FM";
            }
            if (PHtoSSB)
            {
                if (q.ToUpper() == "PH") q = "SSB";
            }
            if (DIGtoRTTY)
            {
                if (q.ToUpper() == "DIG") q = "RTTY";
            }
            if (DIGtoPSK)
            {
                if (q.ToUpper() == "DIG") q = "PSK31";
            }
            if (RTTYtoDIG)
            {
                if (q.ToUpper() == "RTTY") q = "DIG";
            }
            if (DIGtoUserDefined)
            {
                if (q.ToUpper() == "DIG") q = DIGtoUserDefinedValue;
            }
            return q;
        }

        /// <summary>
        /// Reduces any QSL flag to Y or N. Null, "", "n" and "R" all give N; "y" and "Y" give Y.
        /// </summary>
        public static string QSLValue(string s)
        {
            if (s == null) { s = "N"; }
            else
            {
                s = s.ToUpper(); // enforce capital Y or N
                if (s != "Y") s = "N"; // if not capital Y, then N
            }
            return s;
        }

        //write the exported QSOs to file
        private static void SaveADIFData(string filePath, String data)
        {
            // AppendText creates the file when it is absent. A write error is shown in a message
            // box instead of being thrown to the caller.
            using (System.IO.StreamWriter sw = System.IO.File.AppendText(filePath))
            {
                try
                {
                    sw.Write(data.ToString());
                    sw.Close();
                }
                catch (Exception ex)
                {
                    sw.Close();
                    MessageBox.Show(ex.Message + "\r\n\r\nError saving settings file to: " + filePath);
                }
            }
        }

        /// <summary>
        /// Opens the file twice. The first reader only measures total length to size the progress
        /// bar; the second feeds lines to the parser. After each line, ProcessADIFImport removes
        /// every complete record, so ADIFData holds at most a partial record plus the new line. The
        /// Access connection is closed on both the success and error paths.
        /// </summary>
        public static void ImportADIFFile(String filePath, ProgressBar p)
        {
            CommaDecimalSeparator = StringFunctions.CheckIfCommaForDecimalFormat();
            ADIFData = "";
            using (System.IO.StreamReader sr = new System.IO.StreamReader(filePath))
            {
                using (System.IO.StreamReader sr2 = new System.IO.StreamReader(filePath))
                {
                    try
                    {
                        ADIFData = sr.ReadToEnd();
                        // Maximum is the character count plus 5. The counter below adds line
                        // lengths without line breaks, so it stays under Maximum.
                        p.Maximum = ADIFData.Length + 5;
                        ADIFData = "";
                        int counter = 0;
                        p.Value = 0;
                        p.Visible = true;
                        sr.Close();
                        while (sr2.Peek() >= 0)
                        {
                            String line = sr2.ReadLine();
                            // Each line is joined with "\r\n", so a value that crosses a line
                            // break keeps its newline and its declared length still fits.
                            ADIFData += line + "\r\n";
                            counter += line.Length;
                            // The bar moves only after advancing by more than Maximum / 300
                            // characters, about 300 updates per file. For example, Maximum 300005
                            // gives steps of 1000 characters.
                            if (counter > p.Value + p.Maximum / 300)
                            {
                                p.Value = counter;
                            }
                            // Called after every line, so records are parsed as soon as their
                            // <EOR> has been read.
                            ProcessADIFImport();
                        }
                        p.Visible = false;
                        sr2.Close();
                        AccessDatabaseManager.CloseMDBConnection();
                    }
                    catch (Exception ex)
                    {
                        AccessDatabaseManager.CloseMDBConnection();
                        sr2.Close();
                        MessageBox.Show(ex.Message + "\r\n\r\nError reading ADIF file from: " + filePath);
                    }
                }
            }
            p.Visible = false;
        }

        /// <summary>
        /// Does nothing until the buffer holds an &lt;EOR&gt; (any case). Each pass takes the text
        /// from the first "&lt;" up to the next &lt;EOR&gt; as one record and hands it to
        /// ProcessRecord. The buffer is then cut to start just after the "&lt;", leaving
        /// "EOR&gt;..." in place. That leftover is harmless, because the next search looks for
        /// "&lt;". A trailing partial record stays in ADIFData to be completed by later lines.
        /// </summary>
        private static void ProcessADIFImport()
        {
            try
            {
                int endOfRecord = ADIFData.ToUpper().IndexOf("<EOR>");
                if (endOfRecord > -1)
                {
                    bool recFound = false;
                    // The header is skipped by starting after <EOH>; the +5 is the tag's length.
                    // Once the first record is cut away the header is gone, and later calls start
                    // at 0.
                    int startPosition = ADIFData.ToUpper().IndexOf("<EOH>");
                    if (startPosition < 0) startPosition = 0;
                    if (startPosition > 0) startPosition += 5;
                    while (!recFound)
                    {
                        int FirstAngle =  ADIFData.IndexOf("<", startPosition);
                        if (FirstAngle == -1)
                        {
                            recFound = true;
                            break;
                        }
                        endOfRecord = ADIFData.ToUpper().IndexOf("<EOR>", FirstAngle);
                        if (endOfRecord == -1)
                        {
                            recFound = true;
                            break;
                        }
                        // The record excludes the <EOR> tag itself. ProcessRecord therefore ends
                        // when it runs out of "<", not when it meets an end marker.
                        String record = ADIFData.Substring(FirstAngle, (endOfRecord - FirstAngle));
                        ProcessRecord(record);
                        ADIFData = ADIFData.Substring(endOfRecord + 1);
                        startPosition = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error importing data.  The last Callsign read before the error occurred was " +
                LastCallProcessed + "\r\n\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Parses tags of the form &lt;FIELD:LENGTH&gt; or &lt;FIELD:LENGTH:TYPE&gt; followed by
        /// exactly LENGTH characters of value. For example, &lt;CALL:4&gt;W1AW&lt;BAND:3&gt;20M
        /// gives fldCall "W1AW" and fldBand "20". Unknown field names are read past and ignored.
        /// The finished record goes through FinalCheckBeforeAdding and is added with
        /// MainWorker.AddRecord.
        /// </summary>
        private static void ProcessRecord(String record)
        {
            bool recFinished = false;
            int beginningLocation = 0;
            VariablesQSORecord VarQSORecord = new VariablesQSORecord();

            try
            {
                while (!recFinished)
                {
                    int FirstAngle = record.IndexOf("<", beginningLocation);
                    // A record is added only when no more tags are found. That is, when the record
                    // runs out of "<", or the last tag has no colon or no ">".
                    if (FirstAngle == -1)
                    {
                        FinalCheckBeforeAdding(ref VarQSORecord);
                        MainWorker.AddRecord(VarQSORecord, 1);
                        recFinished = true;
                        break;
                    }
                    int FirstColon = record.IndexOf(":", FirstAngle);
                    if (FirstColon == -1)
                    {
                        FinalCheckBeforeAdding(ref VarQSORecord);
                        MainWorker.AddRecord(VarQSORecord, 1);
                        recFinished = true;
                        break;
                    }
                    String field = record.Substring(FirstAngle + 1, FirstColon - FirstAngle - 1);
                    String size = "";
                    int length = 0;
                    String sizingcharacter = "";
                    int sizingcharacternumber = 0;
                    // Length digits are collected until the first non-digit. In <QSO_DATE:8:D>,
                    // the ":D" type indicator stops the scan and is then passed over by the search
                    // for ">".
                    for (int i = FirstColon + 1; i < record.Length; i++)
                    {
                        sizingcharacter = record.Substring(i, 1);
                        bool Success = int.TryParse(sizingcharacter, out sizingcharacternumber);
                        if (Success)
                        {
                            size += sizingcharacter;  // digit found
                        }
                        else
                        {
                            break;  // a non-digit was found, so we're done with this sizing.
                        }
                    }
                    // When no digits follow the colon, parsing fails and length stays 0. The field
                    // is then set to an empty string, as in <CALL:>.
                    bool Success2 = int.TryParse(size, out length);
                    // When a record has no ">" after the colon, the tag is malformed and no more
                    // tags can follow, so the record is added as it stands.
                    beginningLocation = record.IndexOf(">", FirstColon) + 1;
                    if (beginningLocation == 0)
                    {
                        FinalCheckBeforeAdding(ref VarQSORecord);
                        MainWorker.AddRecord(VarQSORecord, 1);
                        recFinished = true;
                        break;
                    }
                    // A declared length longer than the rest of the record is cut to what remains.
                    // For example, <NAME:20> with 6 characters left reads 6.
                    if (length > (record.Length - beginningLocation)) length = record.Length - beginningLocation;
                    String valueData = record.Substring(beginningLocation, length);
                    // Upper-casing the field name makes tag matching case-insensitive: <call:4>
                    // and <CALL:4> fill the same field.
                    field = field.ToUpper();
                    // The next "<" search starts after the value, so a "<" inside a value is not
                    // mistaken for a tag.
                    beginningLocation += length;

                    switch (field)
                    {
                        case "CALL": VarQSORecord.fldCall = valueData;
                            LastCallProcessed = VarQSORecord.fldCall;
                            break;
                        case "AGE": VarQSORecord.fldAge = valueData;
                            break;
                        case "ARCI": VarQSORecord.fldARCI = valueData;
                            break;
                        // The band is converted here and again in FinalCheckBeforeAdding. The
                        // second pass leaves converted values unchanged: "20" stays "20" and "6cm"
                        // stays "6cm".
                        case "BAND": VarQSORecord.fldBand = BandFormatForImport(valueData);
                            break;
                        case "CATEGORY": VarQSORecord.fldCategory = valueData;
                            break;
                        case "CHECK": VarQSORecord.fldCheck = valueData;
                            break;
                        case "COMMENT": VarQSORecord.fldComments = valueData;
                            break;
                        case "CONTEST_ID": VarQSORecord.fldContestID = valueData;
                            break;
                        case "CONT": VarQSORecord.fldContinent = valueData;
                            break;
                        case "COUNTRY": VarQSORecord.fldCountryWorked = valueData;
                            break;
                        case "DXCC": VarQSORecord.fldCountryDXCC = valueData;
                            break;
                        case "CNTY": VarQSORecord.fldCountyR = valueData;
                            break;
                        case "MY_CNTY": VarQSORecord.fldCountyS = valueData;
                            break;
                        case "FENVIDEX_COMPUTERNAME": VarQSORecord.fldComputerName = valueData;
                            break;
                        case "CQZ": VarQSORecord.fldCQZone = valueData;
                            break;
                        case "CLASS": VarQSORecord.fldClass = valueData;
                            break;
                        case "FISTS": VarQSORecord.fldFists = valueData;
                            break;
                        case "FREQ":
                            // In comma-decimal locales, every dot in the frequency becomes a
                            // comma. For example, "14.025" is stored as "14,025".
                            if (CommaDecimalSeparator)
                                for (int i = 0; i < valueData.Length; i++)
                                {
                                    if (valueData.Substring(i, 1) == ".")
                                        valueData = valueData.Substring(0, i) + ","
                                            + valueData.Substring(i + 1, valueData.Length - i - 1);
                                }
                            VarQSORecord.fldFrequency = valueData;
                            break;
                        case "FENVIDEX_FUTURE1": VarQSORecord.fldFuture1 = valueData;
                            break;
                        case "FENVIDEX_FUTURE2": VarQSORecord.fldFuture2 = valueData;
                            break;
                        case "GRIDSQUARE": VarQSORecord.fldGridR = valueData;
                            break;
                        case "MY_GRIDSQUARE": VarQSORecord.fldGridS = valueData;
                            break;
                        case "IARUZ": VarQSORecord.fldIARUZone = valueData;
                            break;
                        case "FENVIDEX_INITIALS": VarQSORecord.fldInitials = valueData;
                            break;
                        case "IOTA": VarQSORecord.fldIOTA = valueData;
                            break;
                        case "ITUZ": VarQSORecord.fldITUZone = valueData;
                            break;
                        case "LIGHT": VarQSORecord.fldLightHouse = valueData;
                            break;
                        // MODE fills the field only while it is empty, and SUBMODE always
                        // overwrites it. The sub-mode therefore wins in either tag order: MODE PSK
                        // with SUBMODE PSK31 stores PSK31.
                        case "MODE":
                            if (VarQSORecord.fldMode == null || VarQSORecord.fldMode.Length == 0)
                            {
                                VarQSORecord.fldMode = valueData;
                            }
                            break;
                        case "SUBMODE": VarQSORecord.fldMode = valueData;
                            break;
                        case "FENVIDEX_MODECONTEST": VarQSORecord.fldModeContest = valueData;
                            break;
                        case "NAME": VarQSORecord.fldNameR = valueData;
                            break;
                        case "MY_NAME": VarQSORecord.fldNameS = valueData;
                            break;
                        case "OPERATOR": VarQSORecord.fldOperator = valueData;
                            break;
                        case "OTHER": VarQSORecord.fldOther1 = valueData;
                            break;
                        case "OTHER2": VarQSORecord.fldOther2 = valueData;
                            break;
                        case "OTHER3": VarQSORecord.fldOther3 = valueData;
                            break;
                        case "OTHER4": VarQSORecord.fldOther4 = valueData;
                            break;
                        case "OTHER5": VarQSORecord.fldOther5 = valueData;
                            break;
                        case "OTHER6": VarQSORecord.fldOther6 = valueData;
                            break;
                        case "OTHER7": VarQSORecord.fldOther7 = valueData;
                            break;
                        case "OTHER8": VarQSORecord.fldOther8 = valueData;
                            break;
                        // Points are parsed as a double. Text that fails to parse leaves fldPoints
                        // at 0, because TryParse assigns 0 on failure.
                        case "FENVIDEX_POINTS": Success2 = double.TryParse(valueData, out VarQSORecord.fldPoints);
                            break;
                        case "TX_PWR": VarQSORecord.fldPower = valueData;
                            break;
                        case "PRECEDENCE": VarQSORecord.fldPrecedence = valueData;
                            break;
                        case "PFX": VarQSORecord.fldPrefix = valueData;
                            break;
                        case "PROP_MODE": VarQSORecord.fldPropMode = valueData;
                            break;
                        // The two tag names feed one field each for received and sent QSL routes.
                        // When both appear in a record, the later one in the record is kept.
                        case "QSLRCB": VarQSORecord.fldQSLConfByR = valueData;
                            break;
                        case "QSL_RCVD_VIA": VarQSORecord.fldQSLConfByR = valueData;
                            break;
                        case "QSLSCB": VarQSORecord.fldQSLConfByS = valueData;
                            break;
                        case "QSL_SENT_VIA": VarQSORecord.fldQSLConfByS = valueData;
                            break;
                        case "QSL_SENT": VarQSORecord.fldQSLS = valueData;
                            break;
                        case "QSL_RCVD": VarQSORecord.fldQSLR = valueData;
                            break;
                        case "QSO_DATE": VarQSORecord.fldDateStr = valueData;
                            break;
                        case "TIME_ON": VarQSORecord.fldTimeOnStr = valueData;
                            break;
                        case "TIME_OFF": VarQSORecord.fldTimeOffStr = valueData;
                            break;
                        case "FENVIDEX_QTHGROUP": VarQSORecord.fldQTHGroup = valueData;
                            break;
                        case "RST_SENT": VarQSORecord.fldRstS = valueData;
                            break;
                        case "RST_RCVD": VarQSORecord.fldRstR = valueData;
                            break;
                        case "SAT_NAME": VarQSORecord.fldSatName = valueData;
                            break;
                        case "ARRL_SECT": VarQSORecord.fldSection = valueData;
                            break;
                        // SRX and the program's own serial tags share fields the same way, so the
                        // last of each pair read wins.
                        case "SRX": VarQSORecord.fldSerialNoR = valueData;
                            break;
                        case "FENVIDEX_SERIAL_NO_RCVD": VarQSORecord.fldSerialNoR = valueData;
                            break;
                        case "STX": VarQSORecord.fldSerialNoS = valueData;
                            break;
                        case "FENVIDEX_SERIAL_NO_SENT": VarQSORecord.fldSerialNoS = valueData;
                            break;
                        case "FENVIDEX_SPC": VarQSORecord.fldSPC = valueData;
                            break;
                        case "FENVIDEX_SPCNUM": VarQSORecord.fldSPCNum = valueData;
                            break;
                        case "STATE": VarQSORecord.fldState = valueData;
                            break;
                        case "FENVIDEX_STATIONID": VarQSORecord.fldStation = valueData;
                            break;
                        case "TEN_TEN": VarQSORecord.fldTenTen = valueData;
                            break;
                        case "FENVIDEX_TRANSMITTERID": VarQSORecord.fldTransmitterID = valueData;
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception while parsing stops this record, shows the callsign read so far,
                // and lets ProcessADIFImport continue with the next record.
                MessageBox.Show("Error importing callsign " + VarQSORecord.fldCall + "\r\n\r\n" + ex.Message, "ADIF Import Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Resets ADIFCounter, then fills the parallel arrays from comma-delimited lines: the first
        /// value is the country name, the second the DXCC number. If a line fails, a message is
        /// shown, and the entries loaded before it stay counted.
        /// </summary>
        public static void OpenADIFCntListFile(String filePath)
        {
            ADIFCounter = 0;
            try
            {
                List<string> fileLines = FileFunctions.ReadAsciiFile(filePath, true);
                foreach (string fileLine in fileLines)
                {
                    List<string> fileValues = StringFunctions.ParseCommaDelimitedData(fileLine);
                    ADIFCountryName[ADIFCounter] = fileValues[0];
                    ADIFCountryNumber[ADIFCounter] = fileValues[1];
                    ADIFCounter++;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\nError processing ADIF file: " + filePath);
            }
        }

        /// <summary>
        /// Linear scan for an exact, case-sensitive name match; the first match wins. Returns ""
        /// when the name is not in the table, including when the table has not been loaded.
        /// </summary>
        public static String DetermineADIFNumber(String CountryName)
        {
            for (int i = 0; i < ADIFCounter; i++)
            {
                if (ADIFCountryName[i] == CountryName) return ADIFCountryNumber[i];
            }
            return "";
        }

        /// <summary>
        /// Reverse of DetermineADIFNumber: exact match on the number text, returning the first
        /// country name or "".
        /// </summary>
        public static String DetermineADIFCountryName(String ADIFNumber)
        {
            for (int i = 0; i < ADIFCounter; i++)
            {
                if (ADIFCountryNumber[i] == ADIFNumber) return ADIFCountryName[i];
            }
            return "";
        }

        /// <summary>
        /// Maps the log's band text to ADIF band names. Plain numbers are metre bands ("20" becomes
        /// "20M"), except 70, 33, 23, 13, 9 and 3, which are centimetre bands ("70" becomes
        /// "70CM"). Input is upper-cased first, so "6mm" comes back as "6MM" through the final
        /// return. Any other number gets "M" added ("222" becomes "222M"). Null is returned as
        /// null.
        /// </summary>
        public static String BandFormatForExport (String qBand)
        {
            try
            {
                if (qBand != null)
                {
                    qBand = qBand.ToUpper();
                    if (qBand == "2190") return "2190M";
                    if (qBand == "630") return "630M";
                    if (qBand == "160") return "160M";
                    if (qBand == "80") return "80M";
                    if (qBand == "60") return "60M";
                    if (qBand == "40") return "40M";
                    if (qBand == "30") return "30M";
                    if (qBand == "20") return "20M";
                    if (qBand == "17") return "17M";
                    if (qBand == "15") return "15M";
                    if (qBand == "12") return "12M";
                    if (qBand == "10") return "10M";
                    if (qBand == "6") return "6M";
                    if (qBand == "4") return "4M";
                    if (qBand == "2") return "2M";
                    if (qBand == "1.25") return "1.25M";
                    if (qBand == "70") return "70CM";
                    if (qBand == "33") return "33CM";
                    if (qBand == "23") return "23CM";
                    if (qBand == "13") return "13CM";
                    if (qBand == "9") return "9CM";
                    if (qBand == "6CM") return "6CM";
                    if (qBand == "3") return "3CM";
                    if (qBand == "1.25cm") return "1.25CM";
                    if (qBand == "6mm") return "6MM";
                    if (qBand == "4mm") return "4MM";
                    if (qBand == "2.5mm") return "2.5MM";
                    if (qBand == "2mm") return "2MM";
                    if (qBand == "1mm") return "1MM";
                    if (qBand == ".5mm") return ".5MM";
                    double frqTest = 0;
                    if (double.TryParse(qBand, out frqTest))
                    {
                        qBand = qBand + "M";
                        return qBand;
                    }
                    return qBand;
                }
                return qBand;
            }
            catch
            {
                return qBand;
            }
        }

        /// <summary>
        /// Reverse of BandFormatForExport. Metre and most centimetre bands become bare numbers
        /// ("40M" becomes "40", "23CM" becomes "23"). 6cm, 1.25cm and the millimetre bands keep a
        /// lower-case unit so they stay distinct from the metre bands with the same number. Other
        /// numeric names ending in M lose the M ("222M" becomes "222"); anything else comes back
        /// upper-cased.
        /// </summary>
        public static String BandFormatForImport(String qBand)
        {
            try
            {
                if (qBand != null)
                {
                    qBand = qBand.ToUpper();
                    if (qBand == "2190M") return "2190";
                    if (qBand == "630M") return "630";
                    if (qBand == "160M") return "160";
                    if (qBand == "80M") return "80";
                    if (qBand == "60M") return "60";
                    if (qBand == "40M") return "40";
                    if (qBand == "30M") return "30";
                    if (qBand == "20M") return "20";
                    if (qBand == "17M") return "17";
                    if (qBand == "15M") return "15";
                    if (qBand == "12M") return "12";
                    if (qBand == "10M") return "10";
                    if (qBand == "6M") return "6";
                    if (qBand == "4M") return "4";
                    if (qBand == "2M") return "2";
                    if (qBand == "1.25M") return "1.25";
                    if (qBand == "70CM") return "70";
                    if (qBand == "33CM") return "33";
                    if (qBand == "23CM") return "23";
                    if (qBand == "13CM") return "13";
                    if (qBand == "9CM") return "9";
                    if (qBand == "6CM") return "6cm";
                    if (qBand == "3CM") return "3";
                    if (qBand == "1.25CM") return "1.25cm";
                    if (qBand == "6MM") return "6mm";
                    if (qBand == "4MM") return "4mm";
                    if (qBand == "2.5MM") return "2.5mm";
                    if (qBand == "2MM") return "2mm";
                    if (qBand == "1MM") return "1mm";
                    if (qBand == ".5MM") return ".5mm";
                    if (qBand.Length > 1 && qBand.Substring(qBand.Length - 1) == "M")
                    {
                        double frqTest = 0;
                        if (double.TryParse(qBand.Substring(0, qBand.Length - 1), out frqTest))
                        {
                            return qBand.Substring(0, qBand.Length - 1);
                        }
                    }
                    return qBand;
                }
                return qBand;
            }
            catch
            {
                return qBand;
            }
        }

        /// <summary>
        /// Returns the date in ADIF format
        /// </summary>
        /// <param name="d">string date to format</param>
        public static String ADIFDateFormat(String d)
        {
            if(d != null)
            {
                DateTime Test = Convert.ToDateTime("1900/01/01");
                Boolean Success = DateTime.TryParse(d, out Test);
                if (Success)
                {
                    return Test.ToString("yyyyMMdd");                    
                }
                else return "";
            }
            else return "";
        }
        /// <summary>
        /// Returns the time in ADIF format
        /// </summary>
        /// <param name="t">string time to format</param>
        public static String ADIFTimeFormat(String t)
        {
            if(t != null)
            {
                DateTime Test = Convert.ToDateTime("1900/01/01");
                Boolean Success = DateTime.TryParse(t, out Test);
                if (Success)
                {
                    return Test.ToString("HHmmss");
                }
            }
            else
            {
                return "";
            }
            return "";
        }

        /// <summary>
        /// Returns the date in regular format e.g (YYYY/MM/DD)
        /// </summary>
        /// <param name="d">string date to format</param>
        public static String RegularDateFormat(String d)
        {
            if (d != null)
            {
                if (d.Length == 8)
                {
                    d = d.Substring(0, 4) + "/" + d.Substring(4, 2) + "/" + d.Substring(6, 2);
                    DateTime Test = Convert.ToDateTime("1900/01/01");
                    Boolean Success = DateTime.TryParse(d, out Test);
                    if (Success) return d;
                }
                else 
                {
                    return d;
                }
            }
            return "";
        }
        /// <summary>
        /// Returns the time in regular format e.g (12:00:00) if seconds are included
        /// or (12:00) if seconds are not included in the time format.
        /// </summary>
        /// <param name="d">string time to format</param>
        public static String RegularTimeFormat(String d)
        {
            if (d != null)
            {
                DateTime Test;
                Boolean Success;
                if (d.Length == 4)
                {
                    d = d.Substring(0, 2) + ":" + d.Substring(2, 2);
                    Test = Convert.ToDateTime("12:00");
                    Success = DateTime.TryParse(d, out Test);
                    if (Success) return d;
                }
                if (d.Length == 6)
                {
                    d = d.Substring(0, 2) + ":" + d.Substring(2, 2) + ":" + d.Substring(4, 2);
                    Test = Convert.ToDateTime("12:00:00");
                    Success = DateTime.TryParse(d, out Test);
                    if (Success) return d;
                }
                return d;
            }
            else return "";
        }

        /// <summary>
        /// Completes an imported record before it is added. The order of steps matters: a DXCC
        /// number replaces the country name; the callsign lookup fills only still-empty continent,
        /// country and zones; the country then supplies a missing DXCC number. State is tried from
        /// section, SPC, Alaska/Hawaii and SPCNum in turn. After that come band from frequency,
        /// mode cross-fill, regular date and time formats, county prefixes, zone padding and Y/N
        /// QSL flags.
        /// </summary>
        public static void FinalCheckBeforeAdding(ref VariablesQSORecord qso)
        {
            if (qso.fldComments != null)
            {
                // Comments longer than 250 characters are cut to their first 250.
                if (qso.fldComments.Length > 250) qso.fldComments = qso.fldComments.Substring(0, 250);
            }
            
            // If DXCC is included in the imported data, the country name is determined from it
            if (qso.fldCountryDXCC != null && qso.fldCountryDXCC.Length > 0)
                qso.fldCountryWorked = DetermineADIFCountryName(qso.fldCountryDXCC);

            // Convert band from ADIF to Band.CAB format
            if (qso.fldBand != null && qso.fldBand.Length > 0)
                qso.fldBand = BandFormatForImport(qso.fldBand);
            
            // try to determine continent info
            if (qso.fldCall != null && qso.fldCall.Length > 0)
            {
                int indexNumber = 0, partialScore = 0; byte newOneAlLocation = 0;
                // The lookup returns its results through the ref arguments. Its index is used only
                // when newOneAlLocation comes back as 1.
                CountryList.CountryLookup(qso.fldCall, CountryList.countryPrefix, CountryList.countryCounter, ref indexNumber, ref partialScore, ref newOneAlLocation);
                if (newOneAlLocation == 1)
                {
                    if (qso.fldContinent == null || qso.fldContinent.Length == 0) qso.fldContinent = CountryList.countryContinent[indexNumber];
                    if (qso.fldCountryWorked == null || qso.fldCountryWorked.Length == 0)
                        qso.fldCountryWorked = CountryList.countryName[indexNumber];
                    if (qso.fldCQZone == null || qso.fldCQZone.Length == 0) qso.fldCQZone = CountryList.countryCQZone[indexNumber];
                    if (qso.fldITUZone == null || qso.fldITUZone.Length == 0) qso.fldITUZone = CountryList.countryITUZone[indexNumber];
                }
            }

            // Determine the DXCC number from the country name if it was not included.
            if (qso.fldCountryDXCC == null || qso.fldCountryDXCC.Length == 0)
            {
                if (qso.fldCountryWorked != null && qso.fldCountryWorked.Length > 0)
                    qso.fldCountryDXCC = DetermineADIFNumber(qso.fldCountryWorked);
            }

            // Convert prefix if needed.  Should apply only when prefix not included
            if (qso.fldCall != null && qso.fldCall.Length > 0)
            {
                if (qso.fldPrefix == null || qso.fldPrefix.Length == 0) qso.fldPrefix = CountryList.DeterminePrefix(qso.fldCall);
            }
            // do SPC lookup
		 	if (qso.fldState == null || qso.fldState.Length == 0)
			{
				// A state derived from the ARRL section is kept only if CheckIfStateOrProvince
				// does not return 0 for it; otherwise it is cleared to "".
				if (qso.fldSection != null && qso.fldSection.Length > 0) qso.fldState = BandSectionStateLookup.StateFromSection(qso.fldSection);
				if (BandSectionStateLookup.CheckIfStateOrProvince(qso.fldState, false) == 0) qso.fldState = "";
			}
			
            if (qso.fldState == null || qso.fldState.Length == 0)
            {
                // SPC values of one to three characters are treated like a section code when state
                // is still empty.
                if (qso.fldSPC != null && qso.fldSPC.Length < 4 && qso.fldSPC.Length > 0) qso.fldState = BandSectionStateLookup.StateFromSection(qso.fldSPC);
            }

            if (qso.fldState == null || qso.fldState.Length == 0)
            {
                if (qso.fldCountryWorked != null)
                {
                    if (qso.fldCountryWorked.ToUpper() == "ALASKA") qso.fldState = "AK";
                    if (qso.fldCountryWorked.ToUpper() == "HAWAII") qso.fldState = "HI";
                }
            }
            
            // An SPCNum of one to three characters that is not an integer, such as "OH", is tried
            // as a section code for the state. The result is checked the same way as the
            // section-derived state.
            if (qso.fldSPCNum != null && qso.fldSPCNum.Length < 4 && qso.fldSPCNum.Length > 0)
            {
                int iResult = 0;
                bool numberFoundInSPCNum = int.TryParse(qso.fldSPCNum, out iResult);
                if (!numberFoundInSPCNum)
                {
                    if (qso.fldState == null || qso.fldState.Length == 0)
                    {
                        if (qso.fldSPCNum != null && qso.fldSPCNum.Length < 4 && qso.fldSPCNum.Length > 0) qso.fldState = BandSectionStateLookup.StateFromSection(qso.fldSPCNum);
                        if (BandSectionStateLookup.CheckIfStateOrProvince(qso.fldState, false) == 0) qso.fldState = "";                  
                    }
                }
            }
            // Later assignments override earlier ones, so an empty SPCNum takes the first
            // non-empty value in this order: serial received, then section, then state, then
            // country worked.
            if (qso.fldSPCNum == null || qso.fldSPCNum.Length == 0)
            {
                if (qso.fldCountryWorked != null && qso.fldCountryWorked.Length > 0) qso.fldSPCNum = qso.fldCountryWorked;
                if (qso.fldState != null && qso.fldState.Length > 0) qso.fldSPCNum = qso.fldState;
                if (qso.fldSection != null && qso.fldSection.Length > 0) qso.fldSPCNum = qso.fldSection;
                if (qso.fldSerialNoR != null && qso.fldSerialNoR.Length > 0) qso.fldSPCNum = qso.fldSerialNoR;
            }
            // A missing band is derived from the frequency by
            // BandSectionStateLookup.BandFromFrequency.
            if (qso.fldBand == null || qso.fldBand.Length == 0)
            {
                if (qso.fldFrequency != null && qso.fldFrequency.Length > 0) qso.fldBand = BandSectionStateLookup.BandFromFrequency(qso.fldFrequency);
            }
            if (qso.fldMode == null || qso.fldMode.Length == 0)
            {
                if (qso.fldModeContest != null && qso.fldModeContest.Length > 0) qso.fldMode = qso.fldModeContest;
            }
            // Mode and contest mode fill each other. An empty contest mode gets the category
            // RigInterface.PH_CWorDig returns for the mode.
            if (qso.fldModeContest == null || qso.fldModeContest.Length == 0)
            {
                if (qso.fldMode != null && qso.fldMode.Length > 0) qso.fldModeContest = RigInterface.PH_CWorDig(qso.fldMode);
            }
            if (qso.fldDateStr != null && qso.fldDateStr.Length > 0) qso.fldDateStr = RegularDateFormat(qso.fldDateStr);
            if (qso.fldTimeOnStr != null && qso.fldTimeOnStr.Length > 0) qso.fldTimeOnStr = RegularTimeFormat(qso.fldTimeOnStr);
            if (qso.fldTimeOffStr != null && qso.fldTimeOffStr.Length > 0) qso.fldTimeOffStr = RegularTimeFormat(qso.fldTimeOffStr);

            // County fields arrive as "state,county" from exports like this one, and the state
            // prefix is removed.
            if (qso.fldCountyR != null && qso.fldCountyR.Length > 0) qso.fldCountyR = ProcessCountyForImport(qso.fldCountyR);
            if (qso.fldCountyS != null && qso.fldCountyS.Length > 0) qso.fldCountyS = ProcessCountyForImport(qso.fldCountyS); 
               
            // Single-digit zones are zero-padded to two characters. For example, CQ zone "5"
            // becomes "05", and longer values are left alone.
            if (qso.fldCQZone != null && qso.fldCQZone.Length == 1) qso.fldCQZone = "0" + qso.fldCQZone;
            if (qso.fldCQZone != null && qso.fldCQZone.Length == 1) qso.fldCQZone = "0" + qso.fldCQZone;
            if (qso.fldITUZone != null && qso.fldITUZone.Length == 1) qso.fldITUZone = "0" + qso.fldITUZone;

            qso.fldQSLR = QSLValue(qso.fldQSLR);
            qso.fldQSLS = QSLValue(qso.fldQSLS);
        }

        /// <summary>
        /// Strips a two-character state prefix and its comma. For example, "TX,Travis" becomes
        /// "Travis". Text without a comma at index 2, or of three characters or fewer, is returned
        /// as is.
        /// </summary>
        private static String ProcessCountyForImport(String qCounty)
        {
            if(qCounty.Length > 3 && qCounty.Substring(2,1) == ",")
                return qCounty.Substring(3);
            else
                return qCounty;
        }

        /// <summary>
        /// Joins state and county with a comma. For example, "TX" and "Travis" give "TX,Travis",
        /// the form ProcessCountyForImport expects.
        /// </summary>
        public static String ProcessCountyForExport(String qState, String qCounty)
        {
            return qState + "," + qCounty;
        }


        /// <summary>
        /// Rebuilds SubModetoModeList from SubModeList.txt in the shared user folder. When the file
        /// is missing, it tries to download it there, ignoring any download error. Each line gives
        /// a sub-mode and its parent mode. Without the file, a message is shown and export goes on
        /// with an empty list, so modes are written without sub-modes.
        /// </summary>
        private static void LoadSubModeList()
        {
            SubModetoModeList.SubModeToModelist.Clear();
            string QueryFile = MainWorker.userPathShared + "\\SubModeList.txt";
            if (!ApplicationPath.FileExists(QueryFile))
            {
                try
                {                        
                        WebClient client = new WebClient();
                        client.DownloadFile("HTTP://www.logger.example/downloads/SubModeList.txt", MainWorker.userPathShared + "\\SubModeList.txt");
                }
                catch { }
            }
            if (ApplicationPath.FileExists(QueryFile))
            {
                try
                {
                    List<string> fileLines = FileFunctions.ReadAsciiFile(QueryFile, true);
                    foreach (string fileLine in fileLines)
                    {
                        List<string> fileValues = StringFunctions.ParseCommaDelimitedData(fileLine);
                        VariablesSubModeToMode VarSubModeToMode = new VariablesSubModeToMode();
                        VarSubModeToMode.SubMode = fileValues[0];
                        VarSubModeToMode.Mode = fileValues[1];
                        SubModetoModeList.SubModeToModelist.Add(VarSubModeToMode);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error Reading SubMode List Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Unable to find \r\n" + QueryFile  + "\r\n\r\nTo properly export sub modes, please retrieve the sub mode mapping file.  From the main form's menu options, please click File > Download Country Files from AD1C.", 
                    "Unable to find the SubModeList.txt File", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Looks for an exact, case-sensitive match of the mapped mode among the loaded sub-modes;
        /// the first match wins. For example, a row PSK31,PSK gives &lt;Mode:3&gt;PSK followed by
        /// &lt;Submode:5&gt;PSK31. With no match, the mode is written alone as the Mode tag.
        /// </summary>
        private static void CheckForSubModeExport(String mode)
        {
            for (int i = 0; i < SubModetoModeList.SubModeToModelist.Count; i++)
            {   
                if (mode == SubModetoModeList.SubModeToModelist[i].SubMode)
                {
                    AddField("Mode", SubModetoModeList.SubModeToModelist[i].Mode);
                    AddField("Submode", SubModetoModeList.SubModeToModelist[i].SubMode);
                    return;
                }
            }
            AddField("Mode", mode);
        }
    }
}
