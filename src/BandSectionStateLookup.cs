/*
 * Lookups for logging entries: a band label from a frequency string, a state or province from a
 * section abbreviation, a US/Canada classification of a code, a Canadian section from a call
 * prefix, and a key-press helper that turns an Ontario entry into its sub-sections. The methods
 * are independent static functions that share no state. String comparisons are exact and
 * case-sensitive, apart from the country check in the key-press helper. Failures inside the try
 * blocks end as empty strings or no action rather than exceptions.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    class BandSectionStateLookup
    {
        /// <summary>
        /// Parses the text, then asks FrequencyprivilegeList for the first entry with license class
        /// "O" whose limits strictly enclose the value, and returns that entry's band. Only when no
        /// entry matches does the built-in table apply, with inclusive bounds; the first matching
        /// range wins. For example, "14.2" with no list match fails the 7–7.3 test, passes 14–14.35
        /// and gives "20". Unparsable, null, zero or negative input returns "".
        /// </summary>
        public static string BandFromFrequency(string qFrequency)
        {
            try
            {
                double dblfreq;
                // The result flag is not checked; a failed parse leaves dblfreq at 0, which the
                // test below turns into "".
                bool val = double.TryParse(qFrequency, out dblfreq);
                if (dblfreq > 0)
                {
                    VariablesFrequencyList freqList = null;

                    // Strict < and > mean a value exactly on an entry's limit does not match that
                    // entry and falls through to the table.
                    freqList = FrequencyPrivilegeList.FrequencyprivilegeList.Find(c => c.fldLicenseClass == "O" && c.fldLowerLimit < dblfreq && c.fldUpperLimit > dblfreq);

                    if (freqList != null)
                    {
                        return freqList.fldBand;
                    }
                    else
                    {
                        if (dblfreq >= .1357 && dblfreq <= .1378) return "2190";
                        if (dblfreq >= .472 && dblfreq <= .479) return "630";
                        if (dblfreq >= .501 && dblfreq <= .504) return "560";
                        if (dblfreq >= 1.800 && dblfreq <= 2) return "160";
                        if (dblfreq >= 3.5 && dblfreq <= 4) return "80";
                        if (dblfreq >= 5.1 && dblfreq <= 5.6) return "60";
                        if (dblfreq >= 7 && dblfreq <= 7.3) return "40";
                        if (dblfreq >= 10 && dblfreq <= 10.15) return "30";
                        if (dblfreq >= 14 && dblfreq <= 14.35) return "20";
                        if (dblfreq >= 18.068 && dblfreq <= 18.168) return "17";
                        if (dblfreq >= 21 && dblfreq <= 21.45) return "15";
                        if (dblfreq >= 24.890 && dblfreq <= 24.990) return "12";
                        if (dblfreq >= 28 && dblfreq <= 29.7) return "10";
                        if (dblfreq >= 50 && dblfreq <= 54) return "6";
                        if (dblfreq >= 70 && dblfreq <= 71) return "4";
                        if (dblfreq >= 144 && dblfreq <= 148) return "2";
                        if (dblfreq >= 222 && dblfreq <= 225) return "1.25";
                        if (dblfreq >= 420 && dblfreq <= 450) return "70";
                        if (dblfreq >= 902 && dblfreq <= 928) return "33";
                        if (dblfreq >= 1240 && dblfreq <= 1300) return "23";
                        if (dblfreq >= 2300 && dblfreq <= 2450) return "13";
                        if (dblfreq >= 3300 && dblfreq <= 3500) return "9";
                        if (dblfreq >= 5650 && dblfreq <= 5925) return "6cm";
                        if (dblfreq >= 10000 && dblfreq <= 10500) return "3";
                        if (dblfreq >= 24000 && dblfreq <= 24250) return "1.25cm";
                        if (dblfreq >= 47000 && dblfreq <= 47200) return "6mm";
                        if (dblfreq >= 75500 && dblfreq <= 81000) return "4mm";
                        if (dblfreq >= 119980 && dblfreq <= 123000) return "2.5mm";
                        if (dblfreq >= 134000 && dblfreq <= 149000) return "2mm";
                        if (dblfreq >= 241000 && dblfreq <= 250000) return "1mm";
                        // Values outside every range, including the gaps between ranges, give "".
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Maps sub-section codes to the code of the state or province that contains them, for
        /// example "WTX" to "TX" and "GTA" to "ON". "PR" and "VI" map to "". Anything else,
        /// including a plain state code such as "OH", comes back unchanged, and a null argument
        /// falls to default and returns null.
        /// </summary>
        public static string StateFromSection(string qSection)
        {
            string state = "";

            switch (qSection)
            {
                case "EMA":
                    state = "MA";
                    break;
                case "NNY":
                    state = "NY";
                    break;
                case "ENY":
                    state = "NY";
                    break;
                case "WNY":
                    state = "NY";
                    break;
                case "NLI":
                    state = "NY";
                    break;
                case "WMA":
                    state = "MA";
                    break;
                case "NNJ":
                    state = "NJ";
                    break;
                case "SNJ":
                    state = "NJ";
                    break;
                case "EPA":
                    state = "PA";
                    break;
                case "WPA":
                    state = "PA";
                    break;
                case "NFL":
                    state = "FL";
                    break;
                case "WCF":
                    state = "FL";
                    break;
                case "MDC":
                    state = "MD";
                    break;
                case "SFL":
                    state = "FL";
                    break;
                case "NTX":
                    state = "TX";
                    break;
                case "STX":
                    state = "TX";
                    break;
                case "WTX":
                    state = "TX";
                    break;
                case "PR":
                    state = "";
                    break;
                case "EB":
                    state = "CA";
                    break;
                case "LAX":
                    state = "CA";
                    break;
                case "ORG":
                    state = "CA";
                    break;
                case "SB":
                    state = "CA";
                    break;
                case "SCV":
                    state = "CA";
                    break;
                case "SDG":
                    state = "CA";
                    break;
                case "SJV":
                    state = "CA";
                    break;
                case "SF":
                    state = "CA";
                    break;
                case "SV":
                    state = "CA";
                    break;
                case "PAC":
                    state = "HI";
                    break;
                case "EWA":
                    state = "WA";
                    break;
                case "WWA":
                    state = "WA";
                    break;
                case "VI":
                    state = "";
                    break;
                case "ONE":
                    state = "ON";
                    break;
                case "ONN":
                    state = "ON";
                    break;
                case "ONS":
                    state = "ON";
                    break;
                case "GTA":
                    state = "ON";
                    break;
                default:
                    state = qSection;
                    break;

            }
            return state;
        }

        /// <summary>
        /// Returns 1 for a listed US state code, 2 for a listed Canadian province or territory code
        /// and 0 otherwise. "DC" counts as 1 only when IncludeDC is true. Matching is exact, so
        /// "ca" or "CA " give 0. Section codes such as "WTX" also give 0 unless they are first
        /// mapped with StateFromSection.
        /// </summary>
        public static byte CheckIfStateOrProvince(string qSection, bool IncludeDC = false)
        {
            if (qSection == "AL") return 1;
            if (qSection == "AK") return 1;
            if (qSection == "AZ") return 1;
            if (qSection == "AR") return 1;
            if (qSection == "CA") return 1;
            if (qSection == "CO") return 1;
            if (qSection == "CT") return 1;
            if ((qSection == "DC") && IncludeDC == true) return 1;
            if (qSection == "DE") return 1;
            if (qSection == "FL") return 1;
            if (qSection == "GA") return 1;
            if (qSection == "HI") return 1;
            if (qSection == "ID") return 1;
            if (qSection == "IL") return 1;
            if (qSection == "IN") return 1;
            if (qSection == "IA") return 1;
            if (qSection == "KS") return 1;
            if (qSection == "KY") return 1;
            if (qSection == "LA") return 1;
            if (qSection == "ME") return 1;
            if (qSection == "MD") return 1;
            if (qSection == "MA") return 1;
            if (qSection == "MI") return 1;
            if (qSection == "MN") return 1;
            if (qSection == "MS") return 1;
            if (qSection == "MO") return 1;
            if (qSection == "MT") return 1;
            if (qSection == "NE") return 1;
            if (qSection == "NV") return 1;
            if (qSection == "NH") return 1;
            if (qSection == "NJ") return 1;
            if (qSection == "NM") return 1;
            if (qSection == "NY") return 1;
            if (qSection == "NC") return 1;
            if (qSection == "ND") return 1;
            if (qSection == "OH") return 1;
            if (qSection == "OK") return 1;
            if (qSection == "OR") return 1;
            if (qSection == "PA") return 1;
            if (qSection == "RI") return 1;
            if (qSection == "SC") return 1;
            if (qSection == "SD") return 1;
            if (qSection == "TN") return 1;
            if (qSection == "TX") return 1;
            if (qSection == "UT") return 1;
            if (qSection == "VT") return 1;
            if (qSection == "VA") return 1;
            if (qSection == "WA") return 1;
            if (qSection == "WV") return 1;
            if (qSection == "WI") return 1;
            if (qSection == "WY") return 1;
            if (qSection == "AB") return 2;
            if (qSection == "BC") return 2;
            if (qSection == "MB") return 2;
            if (qSection == "NB") return 2;
            if (qSection == "NL") return 2;
            if (qSection == "NT") return 2;
            if (qSection == "NS") return 2;
            if (qSection == "NU") return 2;
            if (qSection == "ON") return 2;
            if (qSection == "PE") return 2;
            if (qSection == "QC") return 2;
            if (qSection == "SK") return 2;
            if (qSection == "YT") return 2;

            return 0;
        }

        /// <summary>
        /// Maps a call-sign prefix such as "VE3" to a Canadian section, matching exactly, including
        /// case. ProvOption 0 returns "MAR" for VE1, VA1, VE9, VY2, CY0 and CY9, and "NT" for VE8,
        /// VY1 and VY0. ProvOption 1 splits these, so "VE9" gives "NB" and "VY0" gives "NU", and it
        /// has no entry for CY0 or CY9. Any other ProvOption value or unknown prefix returns "".
        /// </summary>
        public static string CanadianSectionFromCall(string prefix, int ProvOption = 0)
        {
            try
            {
                if (ProvOption == 0)
                {
                    if (prefix == "VE1" || prefix == "VA1" || prefix == "VE9" || prefix == "VY2" || prefix == "CY0" || prefix == "CY9") return "MAR";
                    if (prefix == "VO1" || prefix == "VO2") return "NL";
                    if (prefix == "VE2" || prefix == "VA2") return "QC";
                    if (prefix == "VE3" || prefix == "VA3") return "ON";
                    if (prefix == "VE4" || prefix == "VA4") return "MB";
                    if (prefix == "VE5" || prefix == "VA5") return "SK";
                    if (prefix == "VE6" || prefix == "VA6") return "AB";
                    if (prefix == "VE7" || prefix == "VA7") return "BC";
                    if (prefix == "VE8" || prefix == "VY1" || prefix == "VY0") return "NT";
                }
                if (ProvOption == 1)
                {
                    if (prefix == "VE1" || prefix == "VA1") return "NS";
                    if (prefix == "VE9") return "NB";
                    if (prefix == "VY2") return "PEI";
                    if (prefix == "VO1") return "NF";
                    if (prefix == "VO2") return "LB";
                    if (prefix == "VE2" || prefix == "VA2") return "QC";
                    if (prefix == "VE3" || prefix == "VA3") return "ON";
                    if (prefix == "VE4" || prefix == "VA4") return "MB";
                    if (prefix == "VE5" || prefix == "VA5") return "SK";
                    if (prefix == "VE6" || prefix == "VA6") return "AB";
                    if (prefix == "VE7" || prefix == "VA7") return "BC";
                    if (prefix == "VE8") return "NWT";
                    if (prefix == "VY1") return "YT";
                    if (prefix == "VY0") return "NU";
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// KeyPress helper that acts only while the country box reads Canada (any case) and the
        /// section box is exactly "ON". A capital 'G' is swallowed and the box becomes "GTA". E, N
        /// or S moves the caret after "ON" so the letter is appended, giving ONE, ONN or ONS. Any
        /// other key code above 64, which includes lowercase letters, clears the box so the key
        /// starts a new entry. Digits and control keys leave the text alone, and exceptions such as
        /// a null box are swallowed.
        /// </summary>
        public static void ONtoGTAKeypressConversion(TextBox tsec, TextBox tcountry, KeyPressEventArgs e)
        {
            try
            {
                if (tcountry.Text.ToUpper() != "CANADA" || tsec.Text != "ON") return;

                if (e.KeyChar == 'G')
                {
                    tsec.Text = "GTA";
                    // Zeroing KeyChar and setting Handled stop the text box from also inserting
                    // the 'G'.
                    e.KeyChar = (char)(0);
                    e.Handled = true;
                    // Selects characters 1–2, so the next typed letter replaces "TA".
                    tsec.SelectionStart = 1;
                    tsec.SelectionLength = 2;
                }

                // After the 'G' branch the text is "GTA", so this test is skipped for that key.
                if (tsec.Text == "ON" && e.KeyChar > 64)
                {
                    if (e.KeyChar != 'E' && e.KeyChar != 'N' && e.KeyChar != 'S')
                        tsec.Text = "";
                    else
                        tsec.SelectionStart = 2;
                }

            }
            catch
            {

            }

        }


    }
}
