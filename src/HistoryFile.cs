/*
 * Keeps a per-call history of exchange details in the shared HistoryFileList.HFList and a quoted
 * CSV file, and fills empty entry boxes from it. OpenHistoryFile loads the file into HFList, sorts
 * it by call and builds CallToArray in the same order. LookupCall binary-searches CallToArray and
 * uses the found index straight into HFList, so both lists must stay aligned. CreateHistoryFile
 * blanks aged rows, folds every logged QSO from QSOList.QSOlist into HFList field by field through
 * GetFieldValue, sorts and writes the file. MergeHistoryFiles folds another file's rows in the
 * same way, then writes and reloads so CallToArray is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Static helpers only; all shared state lives in CallToArray and HistoryFileList.HFList.
    /// </summary>
    class HistoryFile
    {
        /// <summary>
        /// Calls in the same order as HFList, filled by OpenHistoryFile and emptied by
        /// ClearHistoryFile. If HFList is reordered or resized without a reload, LookupCall's index
        /// points at the wrong record.
        /// </summary>
        public static List<string> CallToArray = new List<string>();
        
        /// <summary>
        /// Merges into whatever HFList already holds, so the history should be loaded first. When
        /// processing is disabled it returns without touching memory or disk.
        /// </summary>
        public static void CreateHistoryFile()
        {
            if (Variables.HistoryFileProcessingDisabled)
                return;

            try
            {
                // Only the Year of this UTC value is used, for the age purge below.
                DateTime TodayDate = DateTime.UtcNow;
                int x, y;
                y = 0;
                // Aged rows are blanked (Call set to "") rather than removed, so indexes stay
                // valid while looping. Blank calls are skipped when writing, so they drop out of
                // the file. Example: current year minus record year of 6 blanks the row, 5 keeps
                // it. An empty or unparsable DateQSO also blanks it.
                while (y < HistoryFileList.HFList.Count)
                {
                    DateTime HistRecordDate = DateTime.UtcNow;

                    // On failure TryParse sets HistRecordDate to DateTime.MinValue, so only
                    // dateAvailable is relied on.
                    bool dateAvailable = DateTime.TryParse(HistoryFileList.HFList[y].DateQSO, out HistRecordDate);
                    
                    // Delete blank or old records
                    if (!dateAvailable || (TodayDate.Year - HistRecordDate.Year > 5))
                        HistoryFileList.HFList[y].Call = "";
                    y++;
                }

                // Update list
                for (x = 0; x < QSOList.QSOlist.Count; x++)
                {
                    // Set when an existing record for this call is found; the new-record branch
                    // below runs only while it stays false. HFList.Count is re-read on each pass,
                    // so records added for earlier QSOs in this loop are searched too, and repeat
                    // calls in the log update that one record.
                    bool NewCall = false;
                    for (y = 0; y < HistoryFileList.HFList.Count; y++)
                    {
                        // Exact, case-sensitive comparison of the call text.
                        if (QSOList.QSOlist[x].fldCall == HistoryFileList.HFList[y].Call)
                        {
                            NewCall = true; // Will ensure there is only one record per call
                            
                            // HistRecordDate keeps the record's date from before DateQSO may be
                            // advanced below, so every GetFieldValue call in this block compares
                            // against the old date.
                            DateTime HistRecordDate = DateTime.UtcNow;
                            bool HistoryOK = DateTime.TryParse(HistoryFileList.HFList[y].DateQSO, out HistRecordDate);

                            DateTime CurrentRecordDate = DateTime.UtcNow;
                            bool CurrentRecordOK = DateTime.TryParse(QSOList.QSOlist[x].fldDateStr, out CurrentRecordDate);

                            // If either date fails to parse, the record is left as it is. It still
                            // counts as found, so no second record is added.
                            if (HistoryOK && CurrentRecordOK)
                            {
                                HistoryFileList.HFList[y].Call = QSOList.QSOlist[x].fldCall;

                                // Append most recent date to HistoryFileList.HFList
                                if (DateTime.Compare(CurrentRecordDate, HistRecordDate) > -1)
                                    HistoryFileList.HFList[y].DateQSO = QSOList.QSOlist[x].fldDateStr;

                                // Update Precedence
                                HistoryFileList.HFList[y].fldPrecedence = GetFieldValue(QSOList.QSOlist[x].fldPrecedence, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldPrecedence);

                                // Update Check - not JOTA
                                if (QSOList.QSOlist[x].fldContestID != "JOTA")
                                {
                                    // For the contest ID tested above, the stored check is kept.
                                    // The new-record branch stores an empty check for that contest
                                    // instead.
                                    HistoryFileList.HFList[y].fldCheck = GetFieldValue(QSOList.QSOlist[x].fldCheck, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldCheck);
                                }

                                // Update Section
                                HistoryFileList.HFList[y].fldSection = GetFieldValue(QSOList.QSOlist[x].fldSection, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldSection);

                                // Update Class - FD Only
                                if (QSOList.QSOlist[x].fldContestID == "ARRL-FIELD-DAY")
                                    HistoryFileList.HFList[y].fldClass = GetFieldValue(QSOList.QSOlist[x].fldClass, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldClass);
                                else HistoryFileList.HFList[y].fldClass = HistoryFileList.HFList[y].fldClass; // just hold on no change

                                // Update Class - WFD Only
                                if (QSOList.QSOlist[x].fldContestID == "WFD")
                                    HistoryFileList.HFList[y].fldClassWFD = GetFieldValue(QSOList.QSOlist[x].fldClass, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldClassWFD);
                                else HistoryFileList.HFList[y].fldClassWFD = HistoryFileList.HFList[y].fldClassWFD; // just hold on no change

                                // Update Null SPC (like SEC)
                                double xs = 0;
                                // An SPC value is stored only when it is non-numeric, shorter than
                                // four characters and not "USA". Example: "ON" is taken; "599",
                                // "USA" and "TEXAS" are not, and the stored value stays.
                                bool isNumber = double.TryParse(QSOList.QSOlist[x].fldSPCNum, out xs);
                                if (!isNumber && QSOList.QSOlist[x].fldSPCNum.Length < 4 && QSOList.QSOlist[x].fldSPCNum != "USA")
                                    HistoryFileList.HFList[y].fldSpcNum = GetFieldValue(QSOList.QSOlist[x].fldSPCNum, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldSpcNum);
                                else HistoryFileList.HFList[y].fldSpcNum = HistoryFileList.HFList[y].fldSpcNum; // just hold

                                // Update Name 
                                HistoryFileList.HFList[y].fldName = GetFieldValue(QSOList.QSOlist[x].fldNameR, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldName);

                                // Update State 
                                HistoryFileList.HFList[y].fldState = GetFieldValue(QSOList.QSOlist[x].fldState, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldState);

                                // Update County 
                                HistoryFileList.HFList[y].fldCounty = GetFieldValue(QSOList.QSOlist[x].fldCountyR, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldCounty);

                                // Update Grid 
                                HistoryFileList.HFList[y].fldGrid = GetFieldValue(QSOList.QSOlist[x].fldGridR, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldGrid);

                                // Update 1010 
                                HistoryFileList.HFList[y].fld1010 = GetFieldValue(QSOList.QSOlist[x].fldTenTen, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fld1010);

                                // Update CWOps
                                if (QSOList.QSOlist[x].fldContestID == "CWOPS-CWT")
                                    HistoryFileList.HFList[y].fldCWOps = GetFieldValue(QSOList.QSOlist[x].fldSPCNum, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldCWOps);
                                else HistoryFileList.HFList[y].fldCWOps = HistoryFileList.HFList[y].fldCWOps; // no change

                                // Update Power 
                                if (QSOList.QSOlist[x].fldContestID == "ARRL-DX")
                                {
                                    // For this contest the QSO's SPC field is read as power.
                                    // GetFieldValue may return the stored power instead when the
                                    // QSO is older, and that result is validated too.
                                    string strPower = GetFieldValue(QSOList.QSOlist[x].fldSPCNum, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldPower);

                                    double xPower;
                                    bool NumericTest = false;
                                    // Accepted when the first character parses as a number, or
                                    // when the whole value is "K" or "KW" in any case. Example:
                                    // "100W" and "1.5KW" pass; "HIGH" and "" are stored as empty.
                                    if (strPower.Length > 0)
                                    {
                                        NumericTest = double.TryParse(strPower.Substring(0, 1), out xPower);
                                    // 100w, 500W or 1.5KW
                                        if (!NumericTest)
                                        {
                                            if (strPower.ToUpper() == "K" || strPower.ToUpper() == "KW")
                                                NumericTest = true;
                                        }
                                    }
                                                                   
                                    if (NumericTest)
                                        HistoryFileList.HFList[y].fldPower = strPower;
                                    else HistoryFileList.HFList[y].fldPower = "";
                                }
                                else HistoryFileList.HFList[y].fldPower = HistoryFileList.HFList[y].fldPower;
                            }
                            // Reached on every match, even when the dates did not parse, so only
                            // the first matching record is considered.
                            break; // No need to search further
                        }
                    }
                    if (!NewCall)
                    {
                        // A call not yet in HFList gets a record copied straight from the QSO.
                        // Contest-specific fields are filled only for their contest and left blank
                        // otherwise, using the same SPC and power tests as the update path.
                        HistoryFileVariables tmpHist = new HistoryFileVariables();
                        tmpHist.Call = QSOList.QSOlist[x].fldCall;
                        tmpHist.DateQSO = QSOList.QSOlist[x].fldDateStr;
                        tmpHist.fldPrecedence = QSOList.QSOlist[x].fldPrecedence;
                        // The check is recorded for every contest except the one tested, which
                        // agrees with the update path.
                        if (QSOList.QSOlist[x].fldContestID != "JOTA")
                            tmpHist.fldCheck = QSOList.QSOlist[x].fldCheck;
                        else tmpHist.fldCheck = "";
                        tmpHist.fldSection = QSOList.QSOlist[x].fldSection;
                        if (QSOList.QSOlist[x].fldContestID == "ARRL-FIELD-DAY")
                            tmpHist.fldClass = QSOList.QSOlist[x].fldClass;
                        else tmpHist.fldClass = "";
                        if (QSOList.QSOlist[x].fldContestID == "WFD")
                            tmpHist.fldClassWFD = QSOList.QSOlist[x].fldClass;
                        else tmpHist.fldClassWFD = "";
                        double xs = 0;
                        bool isNumber = double.TryParse(QSOList.QSOlist[x].fldSPCNum, out xs);
                        if (!isNumber && QSOList.QSOlist[x].fldSPCNum.Length < 4 && QSOList.QSOlist[x].fldSPCNum != "USA")
                            tmpHist.fldSpcNum = QSOList.QSOlist[x].fldSPCNum;
                        else tmpHist.fldSpcNum = "";

                        tmpHist.fldName = QSOList.QSOlist[x].fldNameR;
                        tmpHist.fldState = QSOList.QSOlist[x].fldState;
                        tmpHist.fldCounty = QSOList.QSOlist[x].fldCountyR;
                        tmpHist.fldGrid = QSOList.QSOlist[x].fldGridR;
                        tmpHist.fld1010 = QSOList.QSOlist[x].fldTenTen;
                        if (QSOList.QSOlist[x].fldContestID == "CWOPS-CWT")
                            tmpHist.fldCWOps = QSOList.QSOlist[x].fldSPCNum;
                        else tmpHist.fldCWOps = "";
                        if (QSOList.QSOlist[x].fldContestID == "ARRL-DX")
                        {
                            double xPower;
                            bool NumericTest = false;
                            // Here the raw QSO value is tested, while the update path tests the
                            // result of GetFieldValue.
                            string strPower = QSOList.QSOlist[x].fldSPCNum;

                            if (strPower.Length > 0)
                            {
                                NumericTest = double.TryParse(strPower.Substring(0, 1), out xPower);
                                if (!NumericTest)
                                {
                                    if (strPower.ToUpper() == "K" || strPower.ToUpper() == "KW")
                                    NumericTest = true;
                                }
                            }
                                
                            if (NumericTest)
                                tmpHist.fldPower = strPower;
                            else tmpHist.fldPower = "";
                        }
                        else tmpHist.fldPower = "";

                        // Reserved columns, written as the last five fields of each row, start
                        // empty.
                        tmpHist.fldFut3 = "";
                        tmpHist.fldFut4 = "";
                        tmpHist.fldFut5 = "";
                        tmpHist.fldFut6 = "";
                        tmpHist.fldFut7 = "";
                        // Appended unsorted; the sort after the loop puts it in call order.
                        HistoryFileList.HFList.Add(tmpHist); 
                    }
                }

                // Sort list
                HistoryFileList.HFList = HistoryFileList.HFList.OrderBy(rec => rec.Call).ThenByDescending(rec => rec.DateQSO).ToList();

                // Create Disk file
                char c = '"';
                // t is the quote-comma-quote separator and h a lone quote, so each row becomes
                // twenty quoted, comma-separated fields ending in CRLF. Field text is written as
                // is.
                string s = ",";
                string t = c.ToString() + s + c.ToString();
                string h = c.ToString();

                // The header row's first field is "Call", and the readers skip any row whose first
                // field is that word.
                StringBuilder flout = new StringBuilder();
                // Header
                flout.Append(h + "Call" + t + "Date" + t + "Prec" + t + "Check" + t + "Sec" + t + "Class" + t + "ClassWFD" + t + "SpcNum" + t +
                    "Name" + t + "State" + t + "County" + t + "Grid" + t + "1010" + t + "CWOps" + t + "Pwr" + t + 
                    "Future" + t + "Future" + t + "Future" + t + "Future" + t + "Future" + h + "\r\n");

                // HFList is now sorted by call, then by DateQSO as text, descending. CallToArray
                // is not rebuilt in this method; MergeHistoryFiles calls OpenHistoryFile
                // afterwards, which rebuilds it.
                for (x = 0; x < HistoryFileList.HFList.Count; x++)
                {
                    // Blanked (aged-out) and null calls are left out, so the file drops them.
                    if (HistoryFileList.HFList[x].Call != null && HistoryFileList.HFList[x].Call.Length > 0)
                    {
                        flout.Append(h + HistoryFileList.HFList[x].Call + t);
                        flout.Append(HistoryFileList.HFList[x].DateQSO + t);
                        flout.Append(HistoryFileList.HFList[x].fldPrecedence + t);
                        flout.Append(HistoryFileList.HFList[x].fldCheck + t);
                        flout.Append(HistoryFileList.HFList[x].fldSection + t);
                        flout.Append(HistoryFileList.HFList[x].fldClass + t);
                        flout.Append(HistoryFileList.HFList[x].fldClassWFD + t);
                        flout.Append(HistoryFileList.HFList[x].fldSpcNum + t);
                        flout.Append(HistoryFileList.HFList[x].fldName + t);
                        flout.Append(HistoryFileList.HFList[x].fldState + t);
                        flout.Append(HistoryFileList.HFList[x].fldCounty + t);
                        flout.Append(HistoryFileList.HFList[x].fldGrid + t);
                        flout.Append(HistoryFileList.HFList[x].fld1010 + t);
                        flout.Append(HistoryFileList.HFList[x].fldCWOps + t);
                        flout.Append(HistoryFileList.HFList[x].fldPower + t);
                        flout.Append(HistoryFileList.HFList[x].fldFut3 + t);
                        flout.Append(HistoryFileList.HFList[x].fldFut4 + t);
                        flout.Append(HistoryFileList.HFList[x].fldFut5 + t);
                        flout.Append(HistoryFileList.HFList[x].fldFut6 + t);
                        flout.Append(HistoryFileList.HFList[x].fldFut7 + h + "\r\n");
                    }
                }

                // Same path rule as OpenHistoryFile and ClearHistoryFile: the shared user folder
                // unless an alternative location is set. All three must agree.
                String fl = MainWorker.userPathShared + "\\ContestHistory.txt";
                if (Variables.HistoryFileAlternativeLocation.Length > 0)
                    fl = Variables.HistoryFileAlternativeLocation;
                FileFunctions.WriteAsciiFile(flout.ToString(), fl, true);

            }
            catch (System.Exception ex)
            {
                // Any failure, including the write, is shown to the user. HFList keeps whatever
                // changes were made before the failure.
                MessageBox.Show(ex.Message, "Error Creating Histroy File");
            }
        }


        /// <summary>
        /// Picks the value to keep for one field. The QSO value wins when it is non-empty and
        /// either its date is the same as or later than the record's date, or the stored value is
        /// "". Example: stored "JOE" with a later date and QSO "BOB" with an earlier one gives
        /// "JOE"; with "" stored it gives "BOB". An empty QSO value never erases a stored one. A
        /// null QSO value throws inside the try, so the stored value is returned.
        /// </summary>
        static string GetFieldValue(string QSOField, DateTime CurrentRecordDate, DateTime HistRecordDate, string HistField)
        {
            string rtnItem = HistField;


            try
            {
                if (QSOField.Length > 0)
                {
                    if ((DateTime.Compare(CurrentRecordDate, HistRecordDate) > -1) || HistField == "")
                        rtnItem = QSOField;
                }
                return rtnItem;
            }
            catch
            {
                return rtnItem;
            }

        }

        /// <summary>
        /// Replaces HFList and CallToArray with the file's contents. Both are cleared first, so a
        /// missing file leaves an empty history. When processing is disabled it returns at once and
        /// keeps whatever is in memory.
        /// </summary>
        public static void OpenHistoryFile()
        {

            if (Variables.HistoryFileProcessingDisabled)
                return;

            try
            {
                // Just to make sure things are clear before opening
                HistoryFileList.HFList.Clear();
                CallToArray.Clear();

                string fileName = MainWorker.userPathShared + "\\ContestHistory.txt";

                if (Variables.HistoryFileAlternativeLocation.Length > 0)
                    fileName = Variables.HistoryFileAlternativeLocation;

                if (ApplicationPath.FileExists(fileName))
                {
                    // Read the file
                    List<string> CV = FileFunctions.ReadAsciiFile(fileName, true);
                    foreach (string cv in CV)
                    {
                        // Each row is expected to give at least 20 fields. Indexing past the end
                        // of the parsed list throws, and the catch below reports it. HFList then
                        // holds the rows read so far and CallToArray stays empty.
                        List<string> CList = StringFunctions.ParseCommaDelimitedData(cv);
                        if (CList[0] != null && CList[0].ToUpper() != "CALL") // Eliminatre any header
                        {
                            HistoryFileVariables rtn = new HistoryFileVariables();
                            // Calls are upper-cased on load, so CallToArray holds upper-case
                            // calls.
                            rtn.Call = CList[0].ToUpper();
                            rtn.DateQSO = CList[1];
                            rtn.fldPrecedence = CList[2];
                            rtn.fldCheck = CList[3];
                            rtn.fldSection = CList[4];
                            rtn.fldClass = CList[5];
                            rtn.fldClassWFD = CList[6];
                            rtn.fldSpcNum = CList[7];
                            rtn.fldName = CList[8];
                            rtn.fldState = CList[9];
                            rtn.fldCounty = CList[10];
                            rtn.fldGrid = CList[11];
                            rtn.fld1010 = CList[12];
                            rtn.fldCWOps = CList[13];
                            rtn.fldPower = CList[14];
                            rtn.fldFut3 = CList[15];
                            rtn.fldFut4 = CList[16];
                            rtn.fldFut5 = CList[17];
                            rtn.fldFut6 = CList[18];
                            rtn.fldFut7 = CList[19];

                            HistoryFileList.HFList.Add(rtn);
                        }

                    }

                    // Fix in Case there are duplicates in file 6 Dec 16
                    HistoryFileList.HFList = HistoryFileList.HFList.OrderBy(rec => rec.Call).ThenByDescending(rec => rec.DateQSO).ToList();
                }

                // Fill Call Array
                int x;
                // Built after sorting, so CallToArray[i] equals HFList[i].Call; LookupCall depends
                // on this alignment.
                for (x = 0; x < HistoryFileList.HFList.Count; x++)
                {
                    CallToArray.Add(HistoryFileList.HFList[x].Call);
                }

                
            }
            catch (Exception ex)
            {
                // Errors are reported here, not rethrown, so callers cannot tell a failed load
                // from an absent file.
                MessageBox.Show(ex.Message, "Error Opening History File");
            }
            
        }

        /// <summary>
        /// Uses existing History File List to adds another History File List,
        /// Then writes merged list to defined location.
        /// </summary>
        public static void MergeHistoryFiles(string path)
        {
            try
            {

                // This method does not check the disabled flag. When processing is disabled,
                // CreateHistoryFile and OpenHistoryFile below return early and nothing is written
                // or reloaded.
                if (ApplicationPath.FileExists(path))
                {
                    // Read the file
                    List<string> CV = FileFunctions.ReadAsciiFile(path, true);
                    // After all rows are read, the list is sorted. CreateHistoryFile then folds in
                    // the current log, purges aged rows and writes the file, and OpenHistoryFile
                    // reloads it, which rebuilds CallToArray to match HFList. Without the reload,
                    // lookups would index a reordered HFList.
                    foreach (string cv in CV)
                    {
                        // Same 20-field layout and header skip as OpenHistoryFile.
                        List<string> CList = StringFunctions.ParseCommaDelimitedData(cv);
                        if (CList[0] != null && CList[0].ToUpper() != "CALL") // Eliminatre any header
                        {
                            HistoryFileVariables rtn = new HistoryFileVariables();
                            rtn.Call = CList[0].ToUpper();
                            rtn.DateQSO = CList[1];
                            rtn.fldPrecedence = CList[2];
                            rtn.fldCheck = CList[3];
                            rtn.fldSection = CList[4];
                            rtn.fldClass = CList[5];
                            rtn.fldClassWFD = CList[6];
                            rtn.fldSpcNum = CList[7];
                            rtn.fldName = CList[8];
                            rtn.fldState = CList[9];
                            rtn.fldCounty = CList[10];
                            rtn.fldGrid = CList[11];
                            rtn.fld1010 = CList[12];
                            rtn.fldCWOps = CList[13];
                            rtn.fldPower = CList[14];
                            rtn.fldFut3 = CList[15];
                            rtn.fldFut4 = CList[16];
                            rtn.fldFut5 = CList[17];
                            rtn.fldFut6 = CList[18];
                            rtn.fldFut7 = CList[19];

                            // Merge Updated Call Logs - logic is pretty much a repeat of CreateHistoryFile()
                            // Essentially we either create a new record or replace a new record with a log from the new file.
                            bool NewCall = false;
                            // Unlike CreateHistoryFile, every field goes through GetFieldValue
                            // with no contest filters, because incoming rows are already in
                            // history form.
                            for (int y = 0; y < HistoryFileList.HFList.Count; y++)
                            {
                                // The incoming call has been upper-cased, and it is compared to
                                // the stored call as exact text.
                                if (rtn.Call == HistoryFileList.HFList[y].Call)
                                {
                                    NewCall = true; // Will ensure there is only one record per call

                                    // As in CreateHistoryFile, HistRecordDate is the record's date
                                    // from before DateQSO may be replaced, and every field
                                    // compares against it.
                                    DateTime HistRecordDate = DateTime.UtcNow;
                                    bool HistoryOK = DateTime.TryParse(HistoryFileList.HFList[y].DateQSO, out HistRecordDate);

                                    DateTime CurrentRecordDate = DateTime.UtcNow;
                                    bool CurrentRecordOK = DateTime.TryParse(rtn.DateQSO, out CurrentRecordDate);

                                    if (HistoryOK && CurrentRecordOK)
                                    {
                                        HistoryFileList.HFList[y].Call = rtn.Call;

                                        // Append most recent date to HistoryFileList.HFList
                                        if (DateTime.Compare(CurrentRecordDate, HistRecordDate) > -1)
                                            HistoryFileList.HFList[y].DateQSO = rtn.DateQSO;

                                        // Update Precedence
                                        HistoryFileList.HFList[y].fldPrecedence = GetFieldValue(rtn.fldPrecedence, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldPrecedence);

                                        // Update Check
                                        HistoryFileList.HFList[y].fldCheck = GetFieldValue(rtn.fldCheck, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldCheck);

                                        // Update Section
                                        HistoryFileList.HFList[y].fldSection = GetFieldValue(rtn.fldSection, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldSection);

                                        // Update Class - FD Only
                                        HistoryFileList.HFList[y].fldClass = GetFieldValue(rtn.fldClass, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldClass);

                                        // Update Class - WFD Only
                                        HistoryFileList.HFList[y].fldClassWFD = GetFieldValue(rtn.fldClassWFD, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldClassWFD);

                                        // Update Null SPC (like SEC)
                                        HistoryFileList.HFList[y].fldSpcNum = GetFieldValue(rtn.fldSpcNum, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldSpcNum);

                                        // Update Name 
                                        HistoryFileList.HFList[y].fldName = GetFieldValue(rtn.fldName, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldName);

                                        // Update State 
                                        HistoryFileList.HFList[y].fldState = GetFieldValue(rtn.fldState, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldState);

                                        // Update County 
                                        HistoryFileList.HFList[y].fldCounty = GetFieldValue(rtn.fldCounty, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldCounty);

                                        // Update Grid 
                                        HistoryFileList.HFList[y].fldGrid = GetFieldValue(rtn.fldGrid, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldGrid);

                                        // Update 1010 
                                        HistoryFileList.HFList[y].fld1010 = GetFieldValue(rtn.fld1010, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fld1010);

                                        // Update CWOps
                                        HistoryFileList.HFList[y].fldCWOps = GetFieldValue(rtn.fldCWOps, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldCWOps);

                                        // Update Power 
                                        HistoryFileList.HFList[y].fldPower = GetFieldValue(rtn.fldPower, CurrentRecordDate, HistRecordDate, HistoryFileList.HFList[y].fldPower);

                                        // Here the break sits inside the date check. If a matched
                                        // record's dates don't parse, the search goes on to later
                                        // records with the same call, and NewCall stays true, so
                                        // the row is not added.
                                        break; // No need to search further
                                    }
                                }
                            }
                            if (!NewCall)
                            {
                                // An unmatched row is appended as read, so a call new to HFList
                                // keeps every field from the incoming file.
                                HistoryFileList.HFList.Add(rtn);
                            }

                            
 
                        }

                    }

                    // Sort list
                    HistoryFileList.HFList = HistoryFileList.HFList.OrderBy(x => x.Call).ThenByDescending(x => x.DateQSO).ToList();

                    // Create Merged History File
                    CreateHistoryFile();

                    // Make Merged History File Active
                    OpenHistoryFile();

                }
                else
                {
                    // A missing path is reported, and HFList is left unchanged.
                    MessageBox.Show("Unable to find: \r\n\r\n" + path, "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                
            }
            catch (Exception ex)
            {
                // An exception, such as one from a short row, stops the merge part way. Rows
                // merged before it stay in HFList but are not written.
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(ex.Message + "\r\n\r\n"+ path, "Error Merging / Processing History File");
            }

        }

        /// <summary>
        /// Fills the given empty boxes from the history record for call and returns true on a hit.
        /// It returns false when lookup is disabled, call is empty, either list is empty, the call
        /// is not found, or anything throws. Boxes that already hold text are never overwritten, so
        /// several CheckAndAdd calls aimed at one box act as a priority list: the first non-empty
        /// value wins.
        /// </summary>
        public static bool LookupCall(
            string call,
            Label lblDialogue,
            TextBox txt1010,
            TextBox txtChk,
            TextBox txtClass,
            TextBox txtCounty,
            TextBox txtGrid,
            TextBox txtName,
            TextBox txtPre,
            TextBox txtSec,
            TextBox txtSPCNum,
            TextBox txtState,
            TextBox txtCWOps,
            TextBox txtFut2,
            TextBox txtFut3,
            TextBox txtFut4,
            TextBox txtFut5,
            TextBox txtFut6,
            TextBox txtFut7,
            byte SPCOption=0)
        {
            try
            {
                if (Variables.HistoryFileLookupEnabled == true && call != null && call.Length > 0)
                {
                    // An empty CallToArray, as after a failed load, makes every lookup return
                    // false.
                    if (HistoryFileList.HFList != null && CallToArray != null && HistoryFileList.HFList.Count > 0 && CallToArray.Count > 0)
                    {
                        byte State = 0;
                        int LowerBound = 0;
                        int UpperBound = 0;

                        // State 1 is taken as found and LowerBound as the index. That index is
                        // used directly into HFList, so the two lists must be in the same order.
                        StringFunctions.FindSortedArray(call, CallToArray.ToArray(), CallToArray.Count, ref LowerBound, ref UpperBound, ref State, false);

                        if (State == 1)
                        {
                            CheckAndAdd(HistoryFileList.HFList[LowerBound].fld1010, txt1010, lblDialogue, call);
                            CheckAndAdd(HistoryFileList.HFList[LowerBound].fldCheck, txtChk, lblDialogue, call);
                            CheckAndAdd(HistoryFileList.HFList[LowerBound].fldCounty, txtCounty, lblDialogue, call);

                            CheckAndAdd(HistoryFileList.HFList[LowerBound].fldGrid, txtGrid, lblDialogue, call);
                            // Grid text longer than four characters is cut to four, whether it
                            // came from history or was already in the box.
                            if(txtGrid.TextLength > 4)
                            {
                                txtGrid.Text = txtGrid.Text.Substring(0, 4);
                              
                            }
                            CheckAndAdd(HistoryFileList.HFList[LowerBound].fldName, txtName, lblDialogue, call);
                            CheckAndAdd(HistoryFileList.HFList[LowerBound].fldPrecedence, txtPre, lblDialogue, call);
                            CheckAndAdd(HistoryFileList.HFList[LowerBound].fldSection, txtSec, lblDialogue, call);
                            // SPCOption picks what feeds txtSPCNum. Options 0 and 1 try the stored
                            // SPC value first (option 0 only when CheckIfStateOrProvince returns
                            // more than zero). They then try the stored state, StateFromSection of
                            // the section, StateFromSection of the SPC value, and last the SPC
                            // value itself.
                            if (SPCOption < 2)
                            {
                                if (SPCOption == 1 || (BandSectionStateLookup.CheckIfStateOrProvince(HistoryFileList.HFList[LowerBound].fldSpcNum, false) > 0))
                                CheckAndAdd(HistoryFileList.HFList[LowerBound].fldSpcNum, txtSPCNum, lblDialogue, call);
                                CheckAndAdd(HistoryFileList.HFList[LowerBound].fldState, txtSPCNum, lblDialogue, call);
                                CheckAndAdd(BandSectionStateLookup.StateFromSection(HistoryFileList.HFList[LowerBound].fldSection), txtSPCNum, lblDialogue, call);
                                CheckAndAdd(BandSectionStateLookup.StateFromSection(HistoryFileList.HFList[LowerBound].fldSpcNum), txtSPCNum, lblDialogue, call);
                                // Final fallback: the stored SPC value as is, whether or not it
                                // passed the state check above.
                                CheckAndAdd(HistoryFileList.HFList[LowerBound].fldSpcNum, txtSPCNum, lblDialogue, call);

                            }
                            // Option 2 tries section first, then the SPC value, then state.
                            if (SPCOption == 2)
                            {
                                    CheckAndAdd(HistoryFileList.HFList[LowerBound].fldSection, txtSPCNum, lblDialogue, call);
                                    CheckAndAdd(HistoryFileList.HFList[LowerBound].fldSpcNum, txtSPCNum, lblDialogue, call);
                                    CheckAndAdd(HistoryFileList.HFList[LowerBound].fldState, txtSPCNum, lblDialogue, call);
                             }
                            // Option 3 fills txtCWOps from the stored CWOps value, falling back to
                            // state and then to StateFromSection of the section. Option values
                            // above 3 fill neither box.
                            if (SPCOption == 3)
                            {
                                CheckAndAdd(HistoryFileList.HFList[LowerBound].fldCWOps, txtCWOps, lblDialogue, call);
                                CheckAndAdd(HistoryFileList.HFList[LowerBound].fldState, txtCWOps, lblDialogue, call);
                                CheckAndAdd(BandSectionStateLookup.StateFromSection(HistoryFileList.HFList[LowerBound].fldSection), txtCWOps, lblDialogue, call);
                            }
                            CheckAndAdd(HistoryFileList.HFList[LowerBound].fldState, txtState, lblDialogue, call);
                            // Stored power goes into txtFut2.
                            CheckAndAdd(HistoryFileList.HFList[LowerBound].fldPower, txtFut2, lblDialogue, call);
                            CheckAndAdd(HistoryFileList.HFList[LowerBound].fldFut3, txtFut3, lblDialogue, call);
                            CheckAndAdd(HistoryFileList.HFList[LowerBound].fldFut4, txtFut4, lblDialogue, call);
                            CheckAndAdd(HistoryFileList.HFList[LowerBound].fldFut5, txtFut5, lblDialogue, call);
                            CheckAndAdd(HistoryFileList.HFList[LowerBound].fldFut6, txtFut6, lblDialogue, call);
                            CheckAndAdd(HistoryFileList.HFList[LowerBound].fldFut7, txtFut7, lblDialogue, call);
                        
                            return true;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            catch { return false; }
            
        }


        /// <summary>
        /// Writes value into t only when t has a non-empty Name, holds no text, and value is
        /// non-empty. With reminders enabled, it then sets lblDialogue to a caution about history
        /// values, unless the label already contains "DUPLICATE" in any case or t is hidden. Any
        /// exception is swallowed, so a failed fill is silent.
        /// </summary>
        public static void CheckAndAdd(string value, TextBox t, Label lblDialogue, string call)
        {
            try
            {
                if (t.Name != "")
                    if (t.TextLength == 0)
                        if (value != null && value.Length > 0)
                        {
                            t.Text = value;
                            if (Variables.HistoryFileReminderEnabled)
                            {
                                // This test keeps an existing duplicate warning from being
                                // replaced by the history caution.
                                if(lblDialogue.Text.ToUpper().IndexOf("DUPLICATE") == -1)
                                    if (t.Visible != false)
                                    {
                                        lblDialogue.Text = "Careful, " + call + " value(s) are from your history file and may require editing.";
                                        lblDialogue.BackColor = System.Drawing.Color.NavajoWhite;
                                    }
                            }
                        }
            }
            catch { }
            
        }

        /// <summary>
        /// Empties both in-memory lists and deletes the file at the active path, using the same
        /// rule as Open and Create. Unlike those, it does not check the disabled flag.
        /// </summary>
        public static void ClearHistoryFile()
        {
            try
            {
                HistoryFileList.HFList.Clear();
                CallToArray.Clear();
                string fileName = MainWorker.userPathShared + "\\ContestHistory.txt";
                if (Variables.HistoryFileAlternativeLocation.Length > 0)
                    fileName = Variables.HistoryFileAlternativeLocation;

                // If deletion fails, the catch below shows the error; the in-memory lists are
                // already empty by then.
                if (ApplicationPath.FileExists(fileName))
                    System.IO.File.Delete(fileName);
            }

            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Deleting History File", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// With lookup and name display both enabled, prefixes the name and a line break to
        /// lDialogue. This happens when the label is empty or already mentions call, the name box
        /// has text, call is non-empty, and the label doesn't contain "DUPLICATE".
        /// </summary>
        public static void NameForDialogue(TextBox tName, Label lDialogue, string call)
        {
            try
            {
                if (Variables.HistoryFileLookupEnabled == true && Variables.HistoryFileNameDisplayEnabled == true)
                {
                    // With an empty call, IndexOf returns 0 and this test passes, but the call
                    // length check below still stops the update.
                    if (lDialogue.Text.Length == 0 || lDialogue.Text.IndexOf(call) > -1)
                    {
                        if (tName.TextLength > 0 && call.Length > 0)
                            if (lDialogue.Text.ToUpper().IndexOf("DUPLICATE") == -1)
                                lDialogue.Text = tName.Text + "\r\n" + lDialogue.Text;
                    }
                }
                // Runs after the label update, so a hidden name box can still feed the label
                // before it is cleared. This step runs whatever the enabled flags are.
                if (tName.Visible == false)
                    tName.Text = "";
            }
            catch { }

        }


    }
}
