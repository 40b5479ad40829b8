/*
 * Converts contact records to and from a string of named fields, and saves a received record to
 * the log before deciding how the open log must be refreshed. CreateQSORecord pulls each field out
 * by tag name from text built by CreateStringRecord, and normalises the date and time-on on the
 * way in. CheckFileAndSaveRecord adds the record through MainWorker, then compares the highest
 * stored index for that call, date and time with the record's own key to choose between reopening
 * and updating the log. Each routine has its own static busy flag, and all three wait loops share
 * one lock object. A caller waits while its flag is set, for at most about ten seconds, and then
 * takes the flag itself.
 */
using System;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Globalization;

namespace ZalleDor
{
    class NetworkLogging
    {
        /// <summary>
        /// Set while CheckFileAndSaveRecord is adding a record. It is cleared after AddRecord
        /// returns, or in the catch if anything throws.
        /// </summary>
        static bool AddingNow = false;
        /// <summary>
        /// Set for the duration of CreateQSORecord's field extraction.
        /// </summary>
        static bool ParsingNow = false;
        /// <summary>
        /// Set for the duration of CreateStringRecord's concatenation.
        /// </summary>
        static bool CreatingStringNow = false;
        /// <summary>
        /// The three wait loops all use this one lock and sleep while holding it, so a thread
        /// waiting on any flag blocks threads waiting on the others too.
        /// </summary>
        static private object lockThis = new object();

        public static bool TCPNetworkLogging = false; // use TCP port
        public static bool TCPNetworkClient = false; // if true is Log Viewer, else is Logger

        /// <summary>
        /// Builds a new record from data by looking up each field by its tag name, so the order of
        /// tags in data does not matter. A tag that is absent gives whatever ParseFieldInXMLRecord
        /// returns for a missing field. The date, points, primary key and time-on are then
        /// converted or normalised.
        /// </summary>
        public static VariablesQSORecord CreateQSORecord(string data)
        {
            int x = 0;
            lock (lockThis)
            {

                // Polls every 100 ms while another parse is flagged, and gives up after 100 polls
                // (about 10 seconds). After that it carries on whether or not the flag has
                // cleared.
                while (ParsingNow && (x < 100))
                {
                    System.Threading.Thread.Sleep(100);
                    x++;
                }
            }
            // The flag is set after the lock has been released, not inside it.
            ParsingNow = true;
            VariablesQSORecord qso = new VariablesQSORecord();

            qso.fldAge = StringFunctions.ParseFieldInXMLRecord(data, "fldAge");
            qso.fldARCI = StringFunctions.ParseFieldInXMLRecord(data, "fldARCI");
            qso.fldBand = StringFunctions.ParseFieldInXMLRecord(data, "fldBand");
            qso.fldCall = StringFunctions.ParseFieldInXMLRecord(data, "fldCall");
            qso.fldCategory = StringFunctions.ParseFieldInXMLRecord(data, "fldCategory");
            qso.fldCheck = StringFunctions.ParseFieldInXMLRecord(data, "fldCheck");
            qso.fldClass = StringFunctions.ParseFieldInXMLRecord(data, "fldClass");
            qso.fldComments = StringFunctions.ParseFieldInXMLRecord(data, "fldComments");
            qso.fldComputerName = StringFunctions.ParseFieldInXMLRecord(data, "fldComputerName");
            qso.fldContestID = StringFunctions.ParseFieldInXMLRecord(data, "fldContestID");
            qso.fldContinent = StringFunctions.ParseFieldInXMLRecord(data, "fldContinent");
            qso.fldCountryDXCC = StringFunctions.ParseFieldInXMLRecord(data, "fldCountryDXCC");
            qso.fldCountryWorked = StringFunctions.ParseFieldInXMLRecord(data, "fldCountryWorked");
            qso.fldCountyR = StringFunctions.ParseFieldInXMLRecord(data, "fldCountyR");
            qso.fldCountyS = StringFunctions.ParseFieldInXMLRecord(data, "fldCountyS");
            qso.fldCQZone = StringFunctions.ParseFieldInXMLRecord(data, "fldCQZone");
            qso.fldDateStr = StringFunctions.ParseFieldInXMLRecord(data, "fldDateStr");
            // Starts from the current UTC date, so an empty field gives today's UTC date.
            // DateTime.TryParse uses the current culture. If a non-empty value fails to parse,
            // TryParse sets valueToParse to DateTime.MinValue, which is then what gets formatted.
            DateTime valueToParse = DateTime.UtcNow;
            if (qso.fldDateStr.Length > 0) DateTime.TryParse(qso.fldDateStr, out valueToParse);
            // The invariant culture keeps the separators as literal slashes whatever the machine's
            // locale, so the stored date is always yyyy/MM/dd.
            qso.fldDateStr = valueToParse.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            qso.fldFists = StringFunctions.ParseFieldInXMLRecord(data, "fldFists");
            qso.fldFrequency = StringFunctions.ParseFieldInXMLRecord(data, "fldFrequency");
            qso.fldFuture1 = StringFunctions.ParseFieldInXMLRecord(data, "fldFuture1");
            qso.fldFuture2 = StringFunctions.ParseFieldInXMLRecord(data, "fldFuture2");
            qso.fldGridR = StringFunctions.ParseFieldInXMLRecord(data, "fldGridR");
            qso.fldGridS = StringFunctions.ParseFieldInXMLRecord(data, "fldGridS");
            qso.fldIARUZone = StringFunctions.ParseFieldInXMLRecord(data, "fldIARUZone");
            qso.fldInitials = StringFunctions.ParseFieldInXMLRecord(data, "fldInitials");
            qso.fldIOTA = StringFunctions.ParseFieldInXMLRecord(data, "fldIOTA");
            qso.fldITUZone = StringFunctions.ParseFieldInXMLRecord(data, "fldITUZone");
            qso.fldLightHouse = StringFunctions.ParseFieldInXMLRecord(data, "fldLightHouse");
            qso.fldMode = StringFunctions.ParseFieldInXMLRecord(data, "fldMode");
            qso.fldModeContest = StringFunctions.ParseFieldInXMLRecord(data, "fldModeContest");
            qso.fldNameR = StringFunctions.ParseFieldInXMLRecord(data, "fldNameR");
            qso.fldNameS = StringFunctions.ParseFieldInXMLRecord(data, "fldNameS");
            qso.fldOperator = StringFunctions.ParseFieldInXMLRecord(data, "fldOperator");
            qso.fldOther1 = StringFunctions.ParseFieldInXMLRecord(data, "fldOther1");
            qso.fldOther2 = StringFunctions.ParseFieldInXMLRecord(data, "fldOther2");
            qso.fldOther3 = StringFunctions.ParseFieldInXMLRecord(data, "fldOther3");
            qso.fldOther4 = StringFunctions.ParseFieldInXMLRecord(data, "fldOther4");
            qso.fldOther5 = StringFunctions.ParseFieldInXMLRecord(data, "fldOther5");
            qso.fldOther6 = StringFunctions.ParseFieldInXMLRecord(data, "fldOther6");
            qso.fldOther7 = StringFunctions.ParseFieldInXMLRecord(data, "fldOther7");
            qso.fldOther8 = StringFunctions.ParseFieldInXMLRecord(data, "fldOther8");
            // TryParse writes 0 into fldPoints when the text is empty or not a number. It parses
            // with the current culture, which matches the culture-dependent ToString used in
            // CreateStringRecord.
            qso.fldPoints = 0;
            string fldPoints = StringFunctions.ParseFieldInXMLRecord(data, "fldPoints");
            double.TryParse(fldPoints, out qso.fldPoints);
            qso.fldPower = StringFunctions.ParseFieldInXMLRecord(data, "fldPower");
            qso.fldPrecedence = StringFunctions.ParseFieldInXMLRecord(data, "fldPrecedence");
            qso.fldPrefix = StringFunctions.ParseFieldInXMLRecord(data, "fldPrefix");
            qso.fldPrimaryKey = 0;
            // The local fldPoints string is reused here to hold the primary-key text.
            fldPoints = "";
            fldPoints = StringFunctions.ParseFieldInXMLRecord(data, "fldPrimaryKey");
            // Empty or non-numeric key text leaves fldPrimaryKey at 0. CheckFileAndSaveRecord
            // later compares this key with the log's last index.
            int.TryParse(fldPoints, out qso.fldPrimaryKey);
            qso.fldPropMode = StringFunctions.ParseFieldInXMLRecord(data, "fldPropMode");
            qso.fldQSLConfByR = StringFunctions.ParseFieldInXMLRecord(data, "fldQSLConfByR");
            qso.fldQSLConfByS = StringFunctions.ParseFieldInXMLRecord(data, "fldQSLConfByS");
            qso.fldQSLR = StringFunctions.ParseFieldInXMLRecord(data, "fldQSLR");
            qso.fldQSLS = StringFunctions.ParseFieldInXMLRecord(data, "fldQSLS");
            qso.fldQTHGroup = StringFunctions.ParseFieldInXMLRecord(data, "fldQTHGroup");
            qso.fldRstR = StringFunctions.ParseFieldInXMLRecord(data, "fldRstR");
            qso.fldRstS = StringFunctions.ParseFieldInXMLRecord(data, "fldRstS");
            qso.fldSatName = StringFunctions.ParseFieldInXMLRecord(data, "fldSatName");
            qso.fldSection = StringFunctions.ParseFieldInXMLRecord(data, "fldSection");
            qso.fldSerialNoR = StringFunctions.ParseFieldInXMLRecord(data, "fldSerialNoR");
            qso.fldSerialNoS = StringFunctions.ParseFieldInXMLRecord(data, "fldSerialNoS");
            qso.fldSPC = StringFunctions.ParseFieldInXMLRecord(data, "fldSPC");
            qso.fldSPCNum = StringFunctions.ParseFieldInXMLRecord(data, "fldSPCNum");
            qso.fldState = StringFunctions.ParseFieldInXMLRecord(data, "fldState");
            qso.fldStation = StringFunctions.ParseFieldInXMLRecord(data, "fldStation");
            qso.fldTenTen = StringFunctions.ParseFieldInXMLRecord(data, "fldTenTen");
            qso.fldTimeOffStr = StringFunctions.ParseFieldInXMLRecord(data, "fldTimeOffStr");
            qso.fldTimeOnStr = StringFunctions.ParseFieldInXMLRecord(data, "fldTimeOnStr");
            // The time-on goes through the same steps as the date: an empty field becomes the
            // current UTC time, and the value is rewritten as 24-hour HH:mm:ss. For example,
            // "14:05" becomes "14:05:00". The time-off field is stored exactly as read.
            valueToParse = DateTime.UtcNow;
            if (qso.fldTimeOnStr.Length > 0) DateTime.TryParse(qso.fldTimeOnStr, out valueToParse);
            qso.fldTimeOnStr = valueToParse.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            qso.fldTransmitterID = StringFunctions.ParseFieldInXMLRecord(data, "fldTransmitterID");
            ParsingNow = false;
            return qso;
        }

        /// <summary>
        /// Serialises a record into one string by appending one tagged field per member, using the
        /// same tag names that CreateQSORecord looks up. A field added to one method has to be
        /// added to the other for the record to round-trip. Every field is passed true as the third
        /// argument.
        /// </summary>
        public static string CreateStringRecord(VariablesQSORecord qso)
        {
            int x = 0;
            lock (lockThis)
            {
                // Uses the same wait as CreateQSORecord, but on its own flag: up to 100 sleeps of
                // 100 ms.
                while (CreatingStringNow && (x < 100))
                {
                    System.Threading.Thread.Sleep(100);
                    x++;
                }
            }
            CreatingStringNow = true;

            string data = "";
            data += StringFunctions.CreateFieldForXMLRecord("fldAge", qso.fldAge, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldARCI", qso.fldARCI, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldBand", qso.fldBand, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldCall", qso.fldCall, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldCategory", qso.fldCategory, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldCheck", qso.fldCheck, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldClass", qso.fldClass, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldComments", qso.fldComments, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldComputerName", qso.fldComputerName, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldContestID", qso.fldContestID, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldContinent", qso.fldContinent, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldCountryDXCC", qso.fldCountryDXCC, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldCountryWorked", qso.fldCountryWorked, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldCountyR", qso.fldCountyR, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldCountyS", qso.fldCountyS, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldCQZone", qso.fldCQZone, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldDateStr", qso.fldDateStr, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldFists", qso.fldFists, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldFrequency", qso.fldFrequency, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldFuture1", qso.fldFuture1, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldFuture2", qso.fldFuture2, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldGridR", qso.fldGridR, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldGridS", qso.fldGridS, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldIARUZone", qso.fldIARUZone, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldInitials", qso.fldInitials, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldIOTA", qso.fldIOTA, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldITUZone", qso.fldITUZone, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldLightHouse", qso.fldLightHouse, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldMode", qso.fldMode, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldModeContest", qso.fldModeContest, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldNameR", qso.fldNameR, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldNameS", qso.fldNameS, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldOperator", qso.fldOperator, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldOther1", qso.fldOther1, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldOther2", qso.fldOther2, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldOther3", qso.fldOther3, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldOther4", qso.fldOther4, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldOther5", qso.fldOther5, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldOther6", qso.fldOther6, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldOther7", qso.fldOther7, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldOther8", qso.fldOther8, true);
            // The double is written with the current culture's ToString, which is the form
            // double.TryParse expects on the reading side.
            data += StringFunctions.CreateFieldForXMLRecord("fldPoints", qso.fldPoints.ToString(), true);
            data += StringFunctions.CreateFieldForXMLRecord("fldPower", qso.fldPower, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldPrecedence", qso.fldPrecedence, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldPrefix", qso.fldPrefix, true);
            // The integer key is written as plain digits, which int.TryParse reads back in
            // CreateQSORecord.
            data += StringFunctions.CreateFieldForXMLRecord("fldPrimaryKey", qso.fldPrimaryKey.ToString(), true);
            data += StringFunctions.CreateFieldForXMLRecord("fldPropMode", qso.fldPropMode, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldQSLConfByR", qso.fldQSLConfByR, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldQSLConfByS", qso.fldQSLConfByS, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldQSLR", qso.fldQSLR, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldQSLS", qso.fldQSLS, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldQTHGroup", qso.fldQTHGroup, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldRstR", qso.fldRstR, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldRstS", qso.fldRstS, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldSatName", qso.fldSatName, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldSection", qso.fldSection, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldSerialNoR", qso.fldSerialNoR, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldSerialNoS", qso.fldSerialNoS, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldSPC", qso.fldSPC, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldSPCNum", qso.fldSPCNum, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldState", qso.fldState, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldStation", qso.fldStation, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldTenTen", qso.fldTenTen, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldTimeOffStr", qso.fldTimeOffStr, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldTimeOnStr", qso.fldTimeOnStr, true);
            data += StringFunctions.CreateFieldForXMLRecord("fldTransmitterID", qso.fldTransmitterID, true);

            CreatingStringNow = false;
            return data;
        }

        /// <summary>
        /// Saves qso to the log and returns a word describing the follow-up action. "None" means
        /// the log's last index already equals the record's key. "Open" means the log was reopened,
        /// "Update" means it was updated, and "Error" means an exception occurred at any step.
        /// </summary>
        public static string CheckFileAndSaveRecord(VariablesQSORecord qso)
        {
            try
            {
                int x = 0;
                lock (lockThis)
                {
                    // Here the flag is set inside the lock once the wait ends, which also happens
                    // after the 10-second limit if the flag never clears.
                    while (AddingNow && (x < 100))
                    {
                        System.Threading.Thread.Sleep(100);
                        x++;
                    }
                    AddingNow = true;
                }

                // The flag is released right after the add, so the lookup and refresh below run
                // without it.
                MainWorker.AddRecord(qso, 0);
                
                AddingNow = false;
                // check if we are current logger or receiver; if the close and open occurred before an add the newly added QSO will not appear in the loader

                string action = "None";
                // Gets the last index number stored in the user's log for this call sign, date and
                // time-on. These are the values already normalised by CreateQSORecord when the
                // record came from the network.
                int lastKey = MainWorker.DetermineLastIndexNumberEntered(MainWorker.userPathFile, qso.fldCall, qso.fldDateStr, qso.fldTimeOnStr);
                // Equal keys leave the action as "None". For example, with a record key of 120, a
                // last key of 118 takes the smaller-than branch and gives "Open", while a last key
                // of 125 gives "Update".
                if (lastKey != qso.fldPrimaryKey)
                {
                    if (lastKey < qso.fldPrimaryKey) action = "Open";
                    else action = "Update";
                }
                
                // No reload or update is done when nothing differs.
                if (action == "None")
                {
                    return action;
                }
                else if (action == "Open") MainWorker.OpenLogFile(MainWorker.userPathFile);
                else MainWorker.UpdateLogFile(MainWorker.userPathFile);

                return action;
            }
            catch
            {
                // The flag is cleared here so a failure does not make later callers wait. The
                // exception itself is discarded.
                AddingNow = false;
                return "Error";
            }
        }
    }
}
