/*
 * Maps country names to master prefixes using a two-field text file in the shared user folder,
 * held in a static list of country and prefix pairs. LoadList fills the list, trying one download
 * when the file is absent, and ConvertCountryToMasterPrefix loads the list on first use and
 * searches it by upper-cased country name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    public class VariablesCountryToMasterPrefix
    {
        public string Country;
        public string PrefixMaster;
    }

    public class CountrytoMasterPrefixList
    {
        /// <summary>
        /// Filled only by LoadList, with country names stored upper-cased to match the comparison
        /// in ConvertCountryToMasterPrefix.
        /// </summary>
        public static List<VariablesCountryToMasterPrefix> CountryToMasterPrefixlist = new List<VariablesCountryToMasterPrefix>();
    }

    class CountryToMasterPrefix
    {
            public static void LoadList()
            {
                CountrytoMasterPrefixList.CountryToMasterPrefixlist.Clear();
                string qPath = MainWorker.userPathShared + "\\CountryToMasterPrefix.txt";
                // Download failures are ignored; the existence check below then decides between
                // reading the file and telling the user it is missing.
                if (!ApplicationPath.FileExists(qPath))
                {                  
                    try
                    {
                        System.Net.WebClient webClient = new System.Net.WebClient();
                        webClient.DownloadFile(@"HTTP://www.downloads.example/downloads/CountryToMasterPrefix.txt", MainWorker.userPathShared + "\\CountryToMasterPrefix.txt");
                    }
                    catch
                    {
                    }  
                }
                if (ApplicationPath.FileExists(qPath))
                {                    
                    // The handler sits outside the loop, so a malformed line stops reading there
                    // and keeps the pairs added before it.
                    try
                    {   
                        var lines = FileFunctions.ReadAsciiFile(qPath, true);
                        foreach (string line in lines)
                        {
                            List<string> d = StringFunctions.ParseCommaDelimitedData(line);
                            VariablesCountryToMasterPrefix v = new VariablesCountryToMasterPrefix();
                            v.Country = d[0].ToUpper();
                            v.PrefixMaster = d[1];
                            CountrytoMasterPrefixList.CountryToMasterPrefixlist.Add(v);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error Processing Country to Prefix Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Unable to find \r\n" + qPath + "\r\n\r\nFrom the main form please click File > Download Country Files from AD1C.", "Unabable to find the Country to Master Prefix file", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            /// <summary>
            /// Returns the first master prefix whose country matches case-insensitively, or
            /// defaultvalue when none matches or an error occurs. While the list is empty, every
            /// call runs LoadList again, including its download attempt and any message.
            /// </summary>
            public static String ConvertCountryToMasterPrefix(string countryname, string defaultvalue="")
            {
                try
                {
                    countryname = countryname.ToUpper();
                    if (CountrytoMasterPrefixList.CountryToMasterPrefixlist.Count < 1)
                    {
                        LoadList();
                    }
                    for (int i = 0; i < CountrytoMasterPrefixList.CountryToMasterPrefixlist.Count; i++)
                    {
                        if (countryname == CountrytoMasterPrefixList.CountryToMasterPrefixlist[i].Country)
                            return CountrytoMasterPrefixList.CountryToMasterPrefixlist[i].PrefixMaster;
                    }
                    return defaultvalue;
                }
                catch
                {

                    return defaultvalue;
                }
            }
    }

   
}
