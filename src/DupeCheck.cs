/*
 * Checks for duplicate contacts in two ways: by running SQL COUNT queries against tblcontacts in
 * the Access file at MainWorker.userPathFile, and by scanning the in-memory QSOList.QSOlist. Both
 * match on call, current band, current mode (mapped through RigInterface.PH_CWorDig) and the
 * county fields. Database queries are serialized by a shared lock and return a count, or -1 after
 * showing a message box. The class can also strip duplicates from the in-memory list and then
 * rebuild the database file from what remains. It can copy matching contacts into the shared temp
 * list for display in a ListView.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    //--------------------
    //
    // Class
    //
    //-------------------- 
    class DupeCheck
    {
        /// <summary>
        /// Shared lock object, so that only one CheckifDupe query touches the database file at a
        /// time.
        /// </summary>
        private static object DupeCheckLock = new Object();

        //--------------------
        //
        // Method
        //
        //--------------------
        public static int DupeCheckFromFile(string CallToCheck, string CountyR, string CountyS)
        {
            // Band and mode come from the current global state, not from the caller. The result is
            // the matching row count: 0 means not worked, and -1 means a database error.
            int result = CallBandModeContest(CallToCheck,
                Variables.currentBand, 
                RigInterface.PH_CWorDig(Variables.currentMode),
                CountyR,
                CountyS);

            return (result);
        }

        //--------------------
        //
        // Method
        //
        // Escapes a value for use inside
        // a quoted SQL string literal.
        //
        //--------------------

        static string SqlText(string value)
        {
            // Doubling each single quote keeps a value like O'NEIL inside the literal as
            // 'O''NEIL'. Null becomes an empty string, so it only matches empty fields.
            return (value == null ? "" : value.Replace("'", "''"));
        }

        //--------------------
        //
        // Method
        //
        //--------------------

        static int CallOnly(string CallToCheck, string CountyR, string CountyS)
        {
            // Matches on call and both counties only, so contacts on any band or mode count.
            string readCommand = "SELECT COUNT(*) FROM tblcontacts where fldCall = '" +
            SqlText(CallToCheck) + "' and fldCountyR = '" + SqlText(CountyR) + "' and fldCountyS = '" + SqlText(CountyS) + "'";

            int result = CheckifDupe(readCommand);
            return (result);
        }

        //--------------------
        //
        // Method
        //
        //--------------------

        static int CallBand(string CallToCheck, string BandToCheck, string CountyR, string CountyS)
        {
            // Same as CallOnly but also requires the same band.
            string readCommand = "SELECT COUNT(*) FROM tblcontacts where fldCall = '" +
            SqlText(CallToCheck) + "' and fldBand = '" + SqlText(BandToCheck) + "' and fldCountyR = '" + SqlText(CountyR) + "' and fldCountyS = '" + SqlText(CountyS) + "'";

            int result = CheckifDupe(readCommand);
            return (result);
        }

        //--------------------
        //
        // Method
        //
        //--------------------

        static int CallBandModeContest(string CallToCheck, string BandToCheck, string ModeContestToCheck, string CountyR, string CountyS)
        {
            // The query used by DupeCheckFromFile, filtering on all five fields.
            string readCommand = "SELECT COUNT(*) FROM tblcontacts where fldCall = '" +
            SqlText(CallToCheck) + "' and fldBand = '" + SqlText(BandToCheck) + "' and fldModeContest = '" + SqlText(ModeContestToCheck) + "' and fldCountyR = '" + SqlText(CountyR) + "' and fldCountyS = '" + SqlText(CountyS) + "'";

            int result = CheckifDupe(readCommand);
            return (result);
        }


        //--------------------
        //
        // Method
        //
        //--------------------

        static int CallModeContest(string CallToCheck, string ModeContestToCheck, string CountyR, string CountyS)
        {
            // Same as CallBandModeContest without the band filter.
            string readCommand = "SELECT COUNT(*) FROM tblcontacts where fldCall = '" +
            SqlText(CallToCheck) + "' and fldModeContest = '" + SqlText(ModeContestToCheck) + "' and fldCountyR = '" + SqlText(CountyR) + "' and fldCountyS = '" + SqlText(CountyS) + "'";

            int result = CheckifDupe(readCommand);
            return (result);
        }


        //--------------------
        //
        // Method
        //
        //--------------------

        static int CheckifDupe(string SQLCommand)
        {
            // Concurrent callers wait here until the previous query has finished.
            lock (DupeCheckLock)
            {
                if (ApplicationPath.FileExists(MainWorker.userPathFile))
                {
                    try
                    {
                        string dataSourceString = @"Provider=Microsoft.Jet.OLEDB.4.0; Ole DB Services=-4; Data Source=" + MainWorker.userPathFile;
                        System.Data.DataSet ds = AccessDatabaseManager.GetDatasetResetCounter(dataSourceString, SQLCommand);

                        // Only the first row's first column is read, which holds the COUNT result.
                        // If the table has no rows, the loop exits and control falls through to
                        // the "Unable to connect" message and -1.
                        foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                        {
                            int ret = Convert.ToInt32(dr[0]);
                            return (ret);
                        }
                    }
                    catch
                    {
                        // Any exception here, including a null dataset, shows the error box and
                        // returns -1.
                        MessageBox.Show("Dupe Check Error.  Error accessing\r\n\r\n" + MainWorker.userPathFile, "Dupe Check Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return (-1);

                    }
                }
            }

            // Reached when the file does not exist or the query produced no rows.
            MessageBox.Show("Unable to connect to " + MainWorker.userPathFile, "Unable to read database.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return (-1);  // db not found
        }



        //--------------------
        //
        // Method
        //
        //--------------------

        public static void RemoveAllDuplicatesFromFile(ProgressBar p)
        {
            p.Value = 0;
            p.Maximum = QSOList.QSOlist.Count;
            p.Visible = true;
            // Pairwise scan that keeps the earliest record of each call, band, mode and county
            // combination and removes later copies.
            for (int i = 0; i < QSOList.QSOlist.Count; i++)
            {
                // Maximum is re-set on each pass because removals shrink the list.
                p.Maximum = QSOList.QSOlist.Count;
                p.Value = i;
                for (int j = i + 1; j < QSOList.QSOlist.Count; j++)
                {
                    if (QSOList.QSOlist[j].fldCall == QSOList.QSOlist[i].fldCall &&
                       QSOList.QSOlist[j].fldBand == QSOList.QSOlist[i].fldBand &&
                       QSOList.QSOlist[j].fldModeContest == QSOList.QSOlist[i].fldModeContest &&
                       QSOList.QSOlist[j].fldCountyR == QSOList.QSOlist[i].fldCountyR &&
                        QSOList.QSOlist[j].fldCountyS == QSOList.QSOlist[i].fldCountyS)
                    {
                        QSOList.QSOlist.RemoveAt(j);
                        // RemoveAt shifts later items down one place, so j is stepped back.
                        // Otherwise the record that moved into slot j would be skipped, and two
                        // consecutive duplicates would leave one behind.
                        j--;
                    }
                }
            }
            // The database file is recreated, and then every surviving record is written back in
            // list order.
            MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
            int cnt = 0;
            p.Value = 0;
            p.Maximum = QSOList.QSOlist.Count;
            foreach (VariablesQSORecord rec in QSOList.QSOlist)
            {
                p.Value = cnt;
                MainWorker.AddRecord(rec, 1);
                cnt++;
            }
            // Closes the connection left open by the bulk AddRecord calls.
            AccessDatabaseManager.CloseMDBConnection();
            p.Visible = false;
        }

        //--------------------
        //
        // Method
        //
        //--------------------

        public static void ListPrevousContacts(string CallToCheck, ListView l)
        {
            // The temp list is shared and cleared first. Matching is exact and case-sensitive, and
            // the ListView is filled from that list.
            QSOListTemp.QSOlistTemp.Clear();
            foreach (VariablesQSORecord rec in QSOList.QSOlist)
            {
                if (rec.fldCall == CallToCheck)
                    QSOListTemp.QSOlistTemp.Add(rec);
            }

            MainWorker.ListCallsInTempList(l, QSOListTemp.QSOlistTemp.Count);
        }

        public static void ListPrevousContactsIncludingPartials(string CallToCheck, ListView l)
        {
            QSOListTemp.QSOlistTemp.Clear();
            foreach (VariablesQSORecord rec in QSOList.QSOlist)
            {
                // Case-sensitive substring match at any position, e.g. "5AB" matches "K5ABC".
                int pos = rec.fldCall.IndexOf(CallToCheck);
                if (pos > -1)
                    QSOListTemp.QSOlistTemp.Add(rec);
            }

            MainWorker.ListCallsInTempList(l, QSOListTemp.QSOlistTemp.Count);
        }

        //--------------------
        //
        // Method
        //
        // Makes a list of possible duplicates
        // from the list that was read from 
        // tblContacts.
        //
        //--------------------
        public static string PossibleDupesFromList(string CallToCheck, bool AnyPortionOfCall, string CountyS)
        {
            string result = "";
            // An empty call returns an empty string without scanning.
            if (CallToCheck.Length > 0)
            {
                bool otherCriteria;

                foreach (VariablesQSORecord rec in QSOList.QSOlist)
                {
                    // Passes an empty CountyR, so only current band, current mode and CountyS
                    // filter the records.
                    otherCriteria = OtherCriteriaForDupesFromList(rec, CallToCheck, "", CountyS);
                    if (otherCriteria)
                    {
                        // Shorter calls cannot match; skipping them also keeps the Substring below
                        // in range.
                        if (rec.fldCall.Length >= CallToCheck.Length)
                        {

                            int position = -1;
                            if (!AnyPortionOfCall)
                            {
                                // Prefix match: CompareTo returns 0 only when the leading
                                // characters are equal, e.g. "K5" matches "K5ABC". A call logged
                                // in several matching records is appended once per record.
                                position = CallToCheck.CompareTo(rec.fldCall.Substring(0, CallToCheck.Length));
                                if (position == 0)
                                    result = result + rec.fldCall + " ";
                                // The length check follows each append, so the result can pass 130
                                // characters by one call plus a space before returning.
                                if (result.Length > 130)
                                    return (result);
                            }
                            else
                            {
                                position = rec.fldCall.IndexOf(CallToCheck);
                                if (position > -1)
                                    result = result + rec.fldCall + " ";
                                if (result.Length > 130)
                                    return (result);
                            }
                        }
                    }
                }
            }
            return (result);
        }

        //--------------------
        //
        // Method
        //
        //--------------------
        public static string DupeCheckFromList(string CallToCheck, string CountyR = "", string CountyS = "")
        {
            // Returns a message for the first exact call match that passes the band, mode and
            // county filter, or an empty string if none matches.
            string result = "";
            if (CallToCheck.Length > 0)
            {
                bool otherCriteria;
                string c, d, b, t;
                DateTime dt;
                bool parsed;
                int p;
                foreach (VariablesQSORecord rec in QSOList.QSOlist)
                {
                    otherCriteria = OtherCriteriaForDupesFromList(rec, CallToCheck, CountyR, CountyS);

                    if (otherCriteria)
                    {
                        if (rec.fldCall == CallToCheck)
                        {
                            c = rec.fldCall + " at ";
                            d = rec.fldDateStr;
                            b = rec.fldTimeOnStr;
                            dt = Convert.ToDateTime("1900-01-01");
                            // If date and time do not parse together, d keeps the raw date string.
                            // Otherwise it is reformatted as month/day hour:minute.
                            parsed = DateTime.TryParse(d + " " + b, out dt);
                            if (parsed)
                                d = dt.ToString("M/dd H:mm");
                            t = rec.fldBand + " " + rec.fldModeContest;
                            p = rec.fldPrimaryKey;
                            // A plain "Duplicate!" is reported when a receive county was supplied
                            // or the record's fldSPCNum is not "AR". Otherwise the wording leaves
                            // room for a rover contact.
                            if(CountyR.Length > 0 || rec.fldSPCNum != "AR")
                            {
                                result = "Duplicate!  " + c + d + " on " + t + ", Rec# " + p.ToString();
                            }
                            else
                            {
                                result = "Duplicate if not Rover!  " + c + d + " on " + t + ", Rec# " + p.ToString();
                            }
                            // The match is sent as a TCP dupe event before returning.
                            N3FJPTCP.CallTabDupeEvent(CallToCheck, result);
                            return (result);
                        }
                    }
                }
            }
            return (result);
        }

        //--------------------
        //
        // Method
        //
        //--------------------
        static bool OtherCriteriaForDupesFromList(VariablesQSORecord qso, string CallToCheck, string CountyR, string CountyS)
        {
            bool result = false;
            // With an empty CountyR the record's receive county is ignored; otherwise it must
            // match as well. Band and mode are compared against the current global values on every
            // call.
            if(CountyR.Length == 0)
            {
                if (qso.fldBand == Variables.currentBand && qso.fldModeContest == RigInterface.PH_CWorDig(Variables.currentMode) && qso.fldCountyS == CountyS)
                    result = true;
            }
            else
            {
                if (qso.fldBand == Variables.currentBand && qso.fldModeContest == RigInterface.PH_CWorDig(Variables.currentMode) && qso.fldCountyR == CountyR && qso.fldCountyS == CountyS)
                    result = true;
            }
   
            return (result);
        }
    }
}
