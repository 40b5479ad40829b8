/*
 * Keeps a user list of county lines in a text file and converts between county names and their
 * abbreviations stored in CountyList. The two Check methods tidy a pair of text boxes for USA,
 * Canada, Alaska and Hawaii entries: a county abbreviation or name typed into the SPC box moves
 * into the county box, and a two-character entry in the county box moves into the SPC box. Every
 * match against CountyList is case-insensitive and linear and stops at the first entry that fits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

namespace ZalleDor
{
    class CountyClass
    {
        public static Boolean AutofillByAbbreviation = false;
        /// <summary>
        /// OpenCountyLineListFile clears this before reading, so a reload replaces the items rather
        /// than adding to them.
        /// </summary>
        public static List<String> CountyLineList = new List<String>();

        /// <summary>
        /// Writes every item wrapped in double quotes on its own line to CountyLineList.txt in the
        /// user settings folder.
        /// </summary>
        public static void SaveCountyLineListItems()
        {
            StringBuilder sb1 = new StringBuilder();
            sb1.Append("");
            for (int i=0; i < CountyLineList.Count; i++)
            {
                sb1.Append("\"" + CountyLineList[i] + "\"" + "\r\n");
            }
            string qPath = MainWorker.userPathSettings + "\\CountyLineList.txt";
            FileFunctions.WriteAsciiFile(sb1.ToString(), qPath, true);
        }

        /// <summary>
        /// A missing file leaves the list empty without a message; each line contributes only its
        /// first comma-delimited field, and a failure shows its message and keeps the items read
        /// before it.
        /// </summary>
        public static void OpenCountyLineListFile()
        {
            string qCtyLineFilePath = MainWorker.userPathSettings + "\\CountyLineList.txt";
            try
            {
                CountyLineList.Clear();
                if (ApplicationPath.FileExists(qCtyLineFilePath))
                {
                    var lines = FileFunctions.ReadAsciiFile(qCtyLineFilePath, true);
                    foreach (string line in lines)
                    {
                        List<string> d = StringFunctions.ParseCommaDelimitedData(line);
                        CountyLineList.Add(d[0]);
                    }
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error County Line List", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns the county as spelled in CountyList, so "kent" comes back in the stored casing;
        /// empty or unknown input gives an empty string.
        /// </summary>
        public static string CheckIfValidCounty(string county)
        {
            if (county.Length > 0)
            {
                for (int i = 0; i < CountyList.countyCounter; i++)
                {
                    if (CountyList.CCounty[i].ToUpper() == county.ToUpper())
                    {
                        return CountyList.CCounty[i];
                    }
                }
            }
            return "";    
        }

        /// <summary>
        /// The input is upper-cased before the search, so when nothing matches BlankIfNotFound
        /// chooses between "" and that upper-cased text: an unknown "kent" gives "" or "KENT".
        /// </summary>
        public static string ConvertCountyToABBR(string value, bool BlankIfNotFound)
        {
            if (value.Length > 0)
            {
                value = value.ToUpper();
                for (int i = 0; i < CountyList.countyCounter; i++)
                {
                    if (CountyList.CCounty[i].ToUpper() == value) return CountyList.CCountyAbbr[i];
                }
            }
            if (BlankIfNotFound) return "";
            else return value;
        }

        /// <summary>
        /// Reverse of ConvertCountyToABBR, matching on the abbreviation column with the same
        /// not-found rule.
        /// </summary>
        public static string ConvertABBRToCounty(string value, bool BlankIfNotFound)
        {
            if (value.Length > 0)
            {
                value = value.ToUpper();
                for (int i = 0; i < CountyList.countyCounter; i++)
                {
                    if (CountyList.CCountyAbbr[i].ToUpper() == value) return CountyList.CCounty[i];
                }
            }
            if (BlankIfNotFound) return "";
            else return value;
        }

        /// <summary>
        /// Does nothing when the SPC box holds the country name itself, the country is not one of
        /// the four listed, the county box already has text, or the SPC entry is shorter than three
        /// characters.
        /// </summary>
        public static void CheckIfCountyInSPCField(System.Windows.Forms.TextBox txtSPCnum, System.Windows.Forms.TextBox txtCounty, string defaultSPCvalue, string country)
        {
            try
            {
                if (txtSPCnum.Text == country) return;
                if (country != "USA" && country != "Canada" && country != "Alaska" && country != "Hawaii") return;
                if (txtCounty.TextLength > 0) return;
                if (txtSPCnum.TextLength < 3) return;
                // Passing false returns the typed text upper-cased when it is no known
                // abbreviation, so a full county name typed into the SPC box still reaches the
                // checks below.
                string county = CountyClass.ConvertABBRToCounty(txtSPCnum.Text, false);
                if (county.Length > 0)
                {
                    string chkCounty = CountyClass.CheckIfValidCounty(county);
                    if (chkCounty.Length > 0)
                    {
                        txtCounty.Text = chkCounty;
                        txtSPCnum.Text = defaultSPCvalue;
                        return;
                    }
                    // An entry that is not a known county moves only when longer than three
                    // characters and not a country name, so a three-letter unknown such as "ABC"
                    // stays in the SPC box.
                    if (county.Length > 3)
                    {
                        if (CountryList.FindCountryArrayIndexNumber(county) == -1)
                        {
                            txtCounty.Text = county;
                            txtSPCnum.Text = defaultSPCvalue;
                            txtCounty.Focus();
                            txtCounty.SelectionStart = txtCounty.TextLength; 
                        }
                    }
                }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves a county entry of exactly two characters into the empty SPC box and puts the
        /// cursor at its end; entries of any other length are left alone.
        /// </summary>
        public static void CheckIfSPInCountyField(System.Windows.Forms.TextBox txtSPCnum, System.Windows.Forms.TextBox txtCounty, string defaultSPCvalue, string country)
        {
            try
            {
                if (country != "USA" && country != "Canada" && country != "Alaska" && country != "Hawaii") return;
                if (txtSPCnum.TextLength > 0) return;
                if (txtCounty.TextLength == 2)
                {
                    string q = txtCounty.Text;
                    txtCounty.Text = "";
                    txtSPCnum.Text = q;
                    txtSPCnum.Focus();
                    txtSPCnum.SelectionStart = txtSPCnum.TextLength;
                }
            }
            catch
            {
            }
        }
    }
    
}
