/*
 * Loads a country prefix file into parallel static arrays that share one record index, and answers
 * prefix and country lookups against them. OpenCountryListFile fills the tables and a sorted list
 * of names flagged as unique, and the list-view methods show each record with its bearing and
 * distance from the user's position. DeterminePrefix reduces a call to its prefix, and
 * CountryLookup searches a sorted prefix array by dropping characters from the end until a match
 * is found; both first strip a trailing slash designation through RemoveOtherSlashDesignations.
 * CountryLookup reads the exact-match flags at the index it finds, so the tables must be loaded
 * before any lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    class CountryList
    {
        /// <summary>
        /// Number of records loaded; every per-record array below holds valid data only at indexes
        /// 0 to countryCounter - 1.
        /// </summary>
        public static int countryCounter = 0;
        /// <summary>
        /// Number of names stored in countryNameUnique, one for each line whose sixth field is "*".
        /// </summary>
        public static int countryCounterUnique = 0;
        /// <summary>
        /// Each array has 30000 slots; a record's prefix, name, continent, position, zones and
        /// exact-match flag sit at the same index in every array.
        /// </summary>
        public static string[] countryPrefix = new string[30000];
        public static string[] countryName = new string[30000];
        /// <summary>
        /// After a load that runs to the end of the file, this is cut to countryCounterUnique
        /// entries and sorted, so its length, not 30000, bounds it.
        /// </summary>
        public static string[] countryNameUnique = new string[30000];
        public static string[] countryContinent = new string[30000];
        public static double[] countryLongitude = new double[30000];
        public static double[] countryLatitude = new double[30000];
        public static string[] countryNew = new string[30000];
        public static string[] countryITUZone = new string[30000];
        public static string[] countryCQZone = new string[30000];
        /// <summary>
        /// True when the line's prefix began with "=", so CountryLookup accepts that entry only for
        /// a full-length match, never after dropping characters.
        /// </summary>
        public static bool[] countryExactMatchRequired = new bool[30000];

        /// <summary>
        /// Each line must hold eight comma-separated fields: prefix, name, continent, longitude,
        /// latitude, a "*" unique marker, ITU zone and CQ zone. A line with fewer fields throws on
        /// the missing index and goes to the per-line handler.
        /// </summary>
        public static void OpenCountryListFile(string filePath)
        {
            // A reload starts from empty tables; the unique-name list was shrunk by the last load.
            // Each slot's "=" flag is cleared as its line is read.
            countryCounter = 0;
            countryCounterUnique = 0;
            countryNameUnique = new string[countryName.Length];
            try
            {
                var lines = FileFunctions.ReadAsciiFile(filePath, true);
                foreach (string line in lines)
                {
                    try
                    {
                        List < string > d= StringFunctions.ParseCommaDelimitedData(line);
                        countryExactMatchRequired[countryCounter] = false;
                        if (d[0].Length > 0)
                        {
                            // For example "=K1AB" is stored as "K1AB" with its exact-match flag
                            // set.
                            if (d[0].Substring(0, 1) == "=")
                            {
                                d[0] = d[0].Substring(1);
                                countryExactMatchRequired[countryCounter] = true;
                            }
                        }
                        countryPrefix[countryCounter] = d[0];
                        countryName[countryCounter] = d[1];
                        countryContinent[countryCounter] = d[2];
                        // Field 3 is longitude and field 4 latitude; both are converted through
                        // StringFunctions.TryParseStringToDouble.
                        countryLongitude[countryCounter] = StringFunctions.TryParseStringToDouble(d[3]);
                        countryLatitude[countryCounter] = StringFunctions.TryParseStringToDouble(d[4]);
                        // Only an exact "*" adds the name to the unique list; any other value adds
                        // nothing.
                        if (d[5] == "*")
                        {
                            countryNameUnique[countryCounterUnique] = d[1];
                            countryCounterUnique++;
                        }
                        countryITUZone[countryCounter] = d[6];
                        countryCQZone[countryCounter] = d[7];
                        countryCounter++;
                        // The counter has already been advanced, so this fires once 30000 records
                        // are stored: after slot 29999 is filled, countryCounter is 30000, and
                        // 30000 - 1 equals the upper bound. The return also skips the resize and
                        // sort after the loop, as does answering No in the handler below.
                        if ((countryCounter - 1) == countryName.GetUpperBound(0))
                        {
                            MessageBox.Show("The current country list size exceeds this version's array capacity and can not be fully loaded.  Please upgrade to the latest version of this software so that you can load the entire country list.  Upgrades are free to registered users.", "Country List Capacity Exceeded", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Answering Yes skips the bad line; countryCounter was not incremented, so
                        // the next line overwrites the partly filled slot, its "=" flag included.
                        DialogResult LoadError = MessageBox.Show(ex.Message + "\r\n\r\nError processing country file on prefix: " + countryPrefix[countryCounter] + " Record: " + countryCounter + "\r\n\r\nLine Read: " + line + "\r\n\r\n" + filePath + "\r\n\r\nDo you want to continue loading country data?", "Error Reading Country File", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        if (LoadError == System.Windows.Forms.DialogResult.No) return;

                    }
                }
                // Cutting to the filled entries first means the sort and any caller see only the
                // stored names, not the unused slots.
                Array.Resize(ref countryNameUnique, countryCounterUnique);
                Array.Sort(countryNameUnique);
            }
            catch (Exception exc)
            {
                // Reached when reading the file itself fails; the record shown is the slot after
                // the last one stored.
                MessageBox.Show(exc.Message + "\r\n\r\nError processing country file on prefix: " + countryPrefix[countryCounter] + " Record: " + countryCounter + "\r\n\r\n" + filePath);
            }
        }

        /// <summary>
        /// Sets ten columns in the order PopulateListview fills them: the record number, then the
        /// nine values of each record, with Hdg and Miles holding the computed bearing and
        /// distance.
        /// </summary>
        public static void CreateListviewHeaders(System.Windows.Forms.ListView l)
        {
            List < string > arraynames = new List < string >();
            List < int > arraywidths = new List < int >();
            arraynames.Add("Rec");
            arraywidths.Add(75);
            arraynames.Add("Prefix");
            arraywidths.Add(75);
            arraynames.Add("Country");
            arraywidths.Add(200);
            arraynames.Add("Cnt");
            arraywidths.Add(75);
            arraynames.Add("Hdg");
            arraywidths.Add(100);
            arraynames.Add("Miles");
            arraywidths.Add(100);
            arraynames.Add("Long");
            arraywidths.Add(100);
            arraynames.Add("Lat");
            arraywidths.Add(100);
            arraynames.Add("ITUz");
            arraywidths.Add(75);
            arraynames.Add("CQz");
            arraywidths.Add(75);
            ListviewManager.SetHeaders(l, arraynames.ToArray());
            ListviewManager.SetHeaderWidths(l, arraywidths.ToArray());
        }

        public static void PopulateListview(System.Windows.Forms.ListView l)
        {
            //code to populate the country listview with all country file items
            l.Items.Clear();
            // Record number goes in the first column (qindex + 1, so display starts at 1), and
            // these nine values fill the rest, one per header.
            String[] qArray = new String[9];
            for (int qindex = 0; qindex < countryCounter; qindex++)
            {
                qArray[0] = countryPrefix[qindex];
                qArray[1] = countryName[qindex];
                qArray[2] = countryContinent[qindex];
                // Bearing and distance run from the record's latitude and longitude to the user's
                // stored position and are formatted with "N0", which rounds to a whole number with
                // group separators: 1234.6 shows as "1,235".
                qArray[3] = MainWorker.CalculateBearing(countryLatitude[qindex], countryLongitude[qindex], Variables.userLatitude, Variables.userLongitude).ToString("N0");
                qArray[4] = MainWorker.CalculateDistance(countryLatitude[qindex], countryLongitude[qindex], Variables.userLatitude, Variables.userLongitude).ToString("N0");
                qArray[5] = countryLongitude[qindex].ToString();
                qArray[6] = countryLatitude[qindex].ToString();
                qArray[7] = countryITUZone[qindex];
                qArray[8] = countryCQZone[qindex];
                ListviewManager.AddItem(l, Convert.ToString(qindex + 1), qArray);
            }
        }

        /// <summary>
        /// Shared by DeterminePrefix, CountryLookup and CheckIfPrefixFormatIsValid; each holds it
        /// only around its first length check, and the rest of each method runs outside the lock.
        /// </summary>
        private static object lockThis = new object();

        /// <summary>
        /// Strips at most one trailing designation from a call that contains a slash, testing the
        /// endings in order and stopping at the first that fits. A slash followed by one digit is
        /// removed only when the call begins with A, K, N or W: "W1AW/4" becomes "W1AW", while
        /// "VE3ABC/4" is returned unchanged.
        /// </summary>
        private static String RemoveOtherSlashDesignations(String q)
        {
            if (q.IndexOf("/") > -1)
            {
                int SlashZoneindex = 0;
                //remove /MM,/M,/P,/R,/B from the string
                if (q.Length > 3 && q.Substring(q.Length - 3) == "/MM")

                    q = q.Substring(0, q.Length - 3);
                else if (q.Length > 2 && q.Substring(q.Length - 2) == "/M")
                    q = q.Substring(0, q.Length - 2);
                else if (q.Length > 2 && q.Substring(q.Length - 2) == "/P")
                    q = q.Substring(0, q.Length - 2);
                else if (q.Length > 2 && q.Substring(q.Length - 2) == "/R")
                    q = q.Substring(0, q.Length - 2);
                else if (q.Length > 2 && q.Substring(q.Length - 2) == "/B")
                    q = q.Substring(0, q.Length - 2);
                else if (q.Length > 1 && q.Substring(q.Length - 1) == "/")
                    q = q.Substring(0, q.Length - 1);
                else if (q.Length > 2 && int.TryParse(q.Substring(q.Length - 1), out SlashZoneindex))
                {
                    if (q.Substring(0, 1) == "A" || q.Substring(0, 1) == "K" || q.Substring(0, 1) == "N" || q.Substring(0, 1) == "W")
                    {
                        if (q.Substring(q.Length - 2, 1) == "/") q = q.Substring(0, q.Length - 2);
                    }
                }
                        
                
            }
            return (q);
        }
        /// <summary>
        /// After the designation strip, a remaining slash splits the call and the shorter side is
        /// kept, with ties going to the side before the slash: "VP2E/K1ABC" keeps "VP2E" (4
        /// characters against 5), and "K1ABC/VP9" keeps "VP9". Any exception, such as a null call,
        /// returns an empty string.
        /// </summary>
        public static String DeterminePrefix(String qCall)
        {
            String wCallOriginal; //stores the original call prior to changes
            int slashindex; 
            int SecondPart;
            int FirstPart;
            try
            {
                lock (lockThis) //make this process synchronous
                {
                    if (qCall.Length == 0)
                    {
                        return ("");
                    }
                }
                qCall = RemoveOtherSlashDesignations(qCall);                
                wCallOriginal = qCall;
                slashindex = qCall.IndexOf("/");
                if (slashindex > -1)
                {
                    FirstPart = qCall.Length - 1 - slashindex;
                    SecondPart = slashindex;
                    if (SecondPart <= FirstPart)
                    {
                        qCall = qCall.Substring(0, SecondPart);
                    }
                    else
                    {
                        qCall = qCall.Substring(slashindex + 1, qCall.Length - (slashindex + 1));
                    }
                }

                // Scans from the second character; wIndex ends on the first digit followed by a
                // character above '9', such as a letter, or else on the last digit seen. "K1ABC"
                // gives "K1", "3DA0XYZ" skips its leading digit and gives "3DA0", and "VP9" gives
                // "VP9".
                int wIndex=-1;
                for (int i = 1; i < qCall.Length; i++)
                {
                    if (Convert.ToChar(qCall.Substring(i, 1)) > 47 && Convert.ToChar(qCall.Substring(i, 1)) < 58)
                    {
                        wIndex = i;
                        if (i < qCall.Length-1)                        
                            if (Convert.ToChar(qCall.Substring(i + 1, 1)) > 57)                            
                                break;                            
                        
                    }                    
                }
                // With no digit after the first character, a prefix is built instead. A lone digit
                // left by a slash split takes the original call's first letter, so "VE3ABC/4"
                // keeps "4" and returns "V4". Otherwise the result becomes its first two
                // characters plus "0": "K" gives "K0", "AB" gives "AB0" and "RAEM" gives "RA0".
                if (wIndex == -1)
                {
                    if (slashindex > -1 && qCall.Length == 1 && Convert.ToChar(qCall.Substring(0, 1)) > 47 && Convert.ToChar(qCall.Substring(0, 1)) < 58)
                    { qCall = wCallOriginal.Substring(0, 1) + qCall; }
                    else
                        if (qCall.Length < 3)
                            qCall = qCall + "0";
                    if (qCall.Length > 2) qCall = qCall.Substring(0, 2) + "0";
                    return (qCall);
                }
                return (qCall.Substring(0, wIndex+1));
            }

            catch
            {
                return("");
            }
        }
        
        /// <summary>
        /// Reports through qBegin, qEnd and SearchComplete from StringFunctions.FindSortedArray,
        /// searching qArray, a sorted prefix array of qArrayCounter entries. SearchComplete 1 is
        /// taken as a match and returns at once; only 2 starts the slash split and the shortening
        /// search, and any other value ends the method. qBegin indexes countryExactMatchRequired,
        /// so qArray must share record order with the country tables.
        /// </summary>
        public static void CountryLookup(String q, String[] qArray,
            int qArrayCounter, ref int qBegin, ref int qEnd, ref byte SearchComplete)
        {
            // Any exception ends the lookup silently, leaving qBegin, qEnd and SearchComplete as
            // last set.
            try
            {
                lock (lockThis) //make this process synchronous
                {
                    if (q.Length > 3)
                    {
                        // Calls starting "KG4" are searched as "W" unless exactly five characters
                        // long: "KG4AB" is searched as given, "KG4ABC" as "W".
                        if (q.Substring(0, 3) == "KG4")
                        {
                            if (q.Length != 5) q = "W";
                        }
                    }
                }
                q = RemoveOtherSlashDesignations(q);            
                
                StringFunctions.FindSortedArray(q, qArray, qArrayCounter, ref qBegin, ref qEnd, ref SearchComplete);
                if (SearchComplete == 1)                
                    return;                
                if (SearchComplete == 2 && q.IndexOf("/") > -1)
                {
                    //remove the slash lookup for attempt #1
                    int slashindex = q.IndexOf("/");
                    int FirstPart = q.Length - 1 - slashindex;
                    int SecondPart = slashindex;
                    // Same split as DeterminePrefix: the shorter side of the slash is kept, or the
                    // part before it on a tie.
                    if (SecondPart <= FirstPart)
                    {
                        q = q.Substring(0, SecondPart);
                    }
                    else
                    {
                        q = q.Substring(slashindex + 1, q.Length - (slashindex + 1));
                    }
                }

                //search by successively dropping characters off the prefix when searching for a country match
                if (SearchComplete == 2)
                {
                    String q2 = q;
                    // Drops one trailing character per pass until a match is accepted or the
                    // string is empty. For "K1ABC" against an exact-only entry "K1AB", the pass on
                    // "K1AB" matches but is rejected because only four of five characters were
                    // searched, so the search goes on to "K1A", "K1" and "K".
                    while (SearchComplete != 1 && q2.Length > 0)
                    {
                        SearchComplete = 0;
                        StringFunctions.FindSortedArray(q2, qArray, qArrayCounter,
                                                        ref qBegin, ref qEnd, ref SearchComplete);
                        if (SearchComplete == 1)
                        {
                            if (countryExactMatchRequired[qBegin])
                            {
                                if (q2.Length == q.Length)
                                {
                                    return;
                                }
                                // Clearing the code keeps the loop going; if no later pass
                                // matches, SearchComplete keeps the last search's value, or 0 when
                                // a rejection came last.
                                SearchComplete = 0;
                            }
                            else
                            {
                                return;
                            }   
                        }
                        q2 = q2.Substring(0, q2.Length - 1);                        
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns false for an empty string and true for one or two characters without further
        /// checks. Longer strings pass only if their first digit after the first character ends the
        /// string or is followed by exactly one more digit that ends it: "VP2", "3D2" and "VK10"
        /// pass, while "K1A" and "ABC" fail. Any exception gives false.
        /// </summary>
        public static bool CheckIfPrefixFormatIsValid(String q)
        {
            int secondletterindex;
            try
            {
                lock (lockThis) //make this process synchronous
                {
                    if (q.Length == 0)
                    {
                        return false;
                    }
                }
                if (q.Length < 3)
                {
                    return true;
                }                
                secondletterindex = 0;
                for (int qIndex = 1; qIndex < q.Length; qIndex++)
                {
                    if (Convert.ToChar(q.Substring(qIndex, 1)) > 47 && Convert.ToChar(q.Substring(qIndex, 1)) < 58)
                    {
                        secondletterindex = qIndex;
                        if (q.Length == secondletterindex + 1) return true; //end of the call
                        if (Convert.ToChar(q.Substring(secondletterindex + 1, 1)) > 47 &&
                            Convert.ToChar(q.Substring(secondletterindex + 1, 1)) < 58 && q.Length == secondletterindex + 2) return true;
                        return false;
                    }
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Case-insensitive linear search of the loaded names; returns the first matching record
        /// index, or -1 if none matches.
        /// </summary>
        public static int FindCountryArrayIndexNumber(String countryname)
        {
            countryname = countryname.ToUpper();
            for (int qIndex = 0; qIndex < countryCounter; qIndex++)
            {
                if (countryName[qIndex].ToUpper() == countryname) return qIndex;                
                
            }
            return (-1);
        }
    }
}
