/*
 * Loads a comma-delimited county file into parallel static arrays, keeping only lines whose first
 * field starts with "AR". That field is split into a two-letter state and the county text, and the
 * second field becomes the county abbreviation. Consecutive rows with the same state form a group,
 * and the CStateTrack arrays record each group's starting row index and row count.
 */
using System.Collections.Generic;

namespace ZalleDor
{
    class CountyList
    {
        /// <summary>
        /// Next free slot in the four parallel county arrays, and after a load, the number of rows
        /// stored.
        /// </summary>
        public static int countyCounter = 0;
        public static string[] CStateCountyCombind = new string[350];
        public static string[] CState = new string[350];
        public static string[] CCounty = new string[350];
        public static string[] CCountyAbbr = new string[350];
        /// <summary>
        /// Index of the current state group; -1 means no group yet.
        /// </summary>
        public static int CStateTrackCount = -1;
        public static string[] CStateTrackAbbr = new string[60];
        public static int[] CStateStart = new int[60];
        public static int[] CStateCount = new int[60];


        public static void OpenCountyListFile(string filePath)
        {
            // Only the row counter is reset here; the group index and group arrays keep their
            // values from earlier calls.
            countyCounter = 0;
            try
            {
                List<string> f = FileFunctions.ReadAsciiFile(filePath, true);
                int counter = 0;
                List<string> dataList;
                foreach (string streamString in f)
                {
                    dataList = StringFunctions.ParseCommaDelimitedData(streamString);
                    // A first field shorter than two characters makes Substring throw, and the
                    // empty catch then ends the load, keeping the rows already stored.
                    if (dataList[0].Substring(0, 2) == "AR")
                    {
                        CStateCountyCombind[countyCounter] = dataList[0];
                        CState[countyCounter] = dataList[0].Substring(0, 2);
                        CCounty[countyCounter] = dataList[0].Substring(2);
                        CCountyAbbr[countyCounter] = dataList[1];
                        // A new group starts at the first row or whenever the state differs from
                        // the previous stored row, e.g. rows AR,AR,TX give groups starting at 0
                        // (count 2) and 2 (count 1).
                        if (countyCounter == 0 || (CState[countyCounter] != CState[countyCounter - 1]))
                        {
                            counter = 0;
                            CStateTrackCount++;
                            CStateTrackAbbr[CStateTrackCount] = CState[countyCounter];
                            CStateStart[CStateTrackCount] = countyCounter;
                        }
                        counter++;
                        // The count is rewritten after every row, so it always holds the running
                        // total of the current group.
                        CStateCount[CStateTrackCount] = counter;
                        countyCounter++;
                    }
                }
            }
            catch
            {
            }
        }
    }



}
