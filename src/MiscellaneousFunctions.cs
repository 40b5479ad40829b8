/*
 * Two helpers for showing where a contact lies relative to the user. One names the compass point
 * for a bearing in degrees. The other turns a US or Canadian state, province or section code into
 * a fixed latitude and longitude and writes the bearing and distance to two labels. That second
 * helper passes the table point and Variables.userLatitude/userLongitude to
 * MainWorker.CalculateBearing and CalculateDistance, so the user position must be set first.
 * Neither method lets an exception escape; errors end in "NA" or leave the labels unchanged.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    class MiscellaneousFunctions
    {

        /// <summary>
        /// Splits the circle into 16 sectors of 22.5 degrees centred on each point, with each lower
        /// bound inclusive. For example, 100 falls in 78.75 &lt;= d &lt; 101.25 and gives "E",
        /// while 348.75 and 5 both give "N". The first test also catches negative values and values
        /// of 360 and above as "N", because the input is not reduced modulo 360: 400 gives "N", not
        /// "NE".
        /// </summary>
        public static string ConvertBearingToLetters(double d)
        {
            try
            {
                if (d < 11.25 || d >= 348.75) return "N";
                if (d < 33.75 && d >= 11.25) return "NNE";
                if (d < 56.25 && d >= 33.75) return "NE";
                if (d < 78.75 && d >= 56.25) return "ENE";
                if (d < 101.25 && d >= 78.75) return "E";
                if (d < 123.75 && d >= 101.25) return "ESE";
                if (d < 146.25 && d >= 123.75) return "SE";
                if (d < 168.75 && d >= 146.25) return "SSE";
                if (d < 191.25 && d >= 168.75) return "S";
                if (d < 213.75 && d >= 191.25) return "SSW";
                if (d < 236.25 && d >= 213.75) return "SW";
                if (d < 258.75 && d >= 236.25) return "WSW";
                if (d < 281.25 && d >= 258.75) return "W";
                if (d < 303.75 && d >= 281.25) return "WNW";
                if (d < 326.25 && d >= 303.75) return "NW";
                if (d < 348.75 && d >= 326.25) return "NNW";
                // Reached only by NaN, because the tests above cover every other double,
                // infinities included.
                return "NA";
            }
            catch
            {
                return "NA";
            }
        }

        /// <summary>
        /// Acts only when cntry is USA or Canada in any case and s is a two- or three-character
        /// code that does not parse as a number. The code is matched exactly against the table
        /// below. On a match both labels are overwritten with "Bearing: " and "Miles: " plus the
        /// rounded values; on no match they keep what they showed before. A null s or cntry throws
        /// inside the try and is swallowed, which again leaves the labels as they were.
        /// </summary>
        public static void StateAndSectionLatLong(string s, string cntry, Label bearing, Label miles)
        {
            try
            {
                // Only the country is upper-cased; s is compared as given, so a lowercase code
                // such as "tx" finds no entry.
                cntry = cntry.ToUpper();
                if (cntry != "USA" && cntry != "CANADA") return;
                double x;
                // Purely numeric text such as "12" is rejected here even though it has the right
                // length.
                bool val = double.TryParse(s, out x);
                if (val == true) return;
                // Limits the lookup to codes of two or three characters: "ON" and "GTA" pass,
                // "ONTARIO" does not.
                if (s.Length < 2 || s.Length > 3) return;
                // 999 is the not-found marker tested after the table; no entry assigns it.
                double lat = 999;
                double lon = 999;

                if (s.Length > 1 && s.Length < 4)
                {
                    // The table has an entry for every section listed in StateFromSection's cases,
                    // every code CheckIfStateOrProvince accepts and every value
                    // CanadianSectionFromCall returns. In every entry both numbers are positive,
                    // and they are passed unchanged to the bearing and distance calls.
                    if (s == "AB")
                    {
                        lat = 55;
                        lon = 116;
                    }
                    else if (s == "AK")
                    {
                        lat = 61.40;
                        lon = 148.90;
                    }
                    else if (s == "AL")
                    {
                        lat = 32.3666;
                        lon = 86.30;
                    }
                    else if (s == "AR")
                    {
                        lat = 34.74638;
                        lon = 92.2894;
                    }
                    else if (s == "AZ")
                    {
                        lat = 33.4483;
                        lon = 112.0733;
                    }
                    else if (s == "BC")
                    {
                        lat = 54;
                        lon = 124;
                    }
                    else if (s == "CA")
                    {
                        lat = 38.58166;
                        lon = 121.49333;
                    }
                    else if (s == "CO")
                    {
                        lat = 39.73916;
                        lon = 104.98416;
                    }
                    else if (s == "CT")
                    {
                        lat = 41.76361;
                        lon = 72.6855;
                    }
                    else if (s == "DC")
                    {
                        // DC has its own point here, although CheckIfStateOrProvince counts it
                        // only when IncludeDC is set.
                        lat = 39;
                        lon = 77;
                    }
                    else if (s == "DE")
                    {
                        lat = 39.15805;
                        lon = 75.52472;
                    }
                    else if (s == "EB")
                    {
                        lat = 39;
                        lon = 122;
                    }
                    else if (s == "EMA")
                    {
                        lat = 42.50;
                        lon = 71;
                    }
                    else if (s == "ENY")
                    {
                        lat = 42.50;
                        lon = 74;
                    }
                    else if (s == "EPA")
                    {
                        lat = 41;
                        lon = 75;
                    }
                    else if (s == "EWA")
                    {
                        lat = 47.50;
                        lon = 119;
                    }
                    else if (s == "FL")
                    {
                        lat = 30.438055;
                        lon = 84.28083;
                    }
                    else if (s == "GA")
                    {
                        lat = 33.74888;
                        lon = 84.38805;
                    }
                    else if (s == "GTA")
                    {
                        // GTA and the ONE, ONN and ONS entries produced by the key-press helper
                        // each have points separate from plain ON.
                        lat = 44;
                        lon = 80;
                    }
                    else if (s == "IA")
                    {
                        lat = 41.60055;
                        lon = 93.60888;
                    }
                    else if (s == "ID")
                    {
                        lat = 43.61361;
                        lon = 116.2025;
                    }
                    else if (s == "IL")
                    {
                        lat = 39.8016;
                        lon = 89.64361;
                    }
                    else if (s == "IN")
                    {
                        lat = 39.7683;
                        lon = 86.15805;
                    }
                    else if (s == "KS")
                    {
                        lat = 39.048333;
                        lon = 95.67777;
                    }
                    else if (s == "KY")
                    {
                        lat = 38.20083;
                        lon = 84.87333;
                    }
                    else if (s == "LA")
                    {
                        lat = 30.45055;
                        lon = 91.15440;
                    }
                    else if (s == "LAX")
                    {
                        lat = 34;
                        lon = 118;
                    }
                    else if (s == "LB")
                    {
                        // LB, NF, NWT and PEI are the labels CanadianSectionFromCall returns with
                        // ProvOption 1, so a lookup succeeds whichever option produced the
                        // section.
                        lat = 54;
                        lon = 61;
                    }
                    else if (s == "MA")
                    {
                        lat = 42.35833;
                        lon = 71.06027;
                    }
                    else if (s == "MAR")
                    {
                        // MAR, the grouped ProvOption 0 label from CanadianSectionFromCall, gets a
                        // single point of its own.
                        lat = 46;
                        lon = 64;
                    }
                    else if (s == "MB")
                    {
                        lat = 55;
                        lon = 97;
                    }
                    else if ((s == "MDC") || (s == "MD"))
                    {
                        // MDC and MD resolve to the same coordinates, matching StateFromSection's
                        // mapping of MDC to MD.
                        lat = 38.97833;
                        lon = 76.49250;
                    }
                    else if (s == "ME")
                    {
                        lat = 44.31050;
                        lon = 69.78000;
                    }
                    else if (s == "MI")
                    {
                        lat = 42.73250;
                        lon = 84.55550;
                    }
                    else if (s == "MN")
                    {
                        lat = 44.94440;
                        lon = 93.09305;
                    }
                    else if (s == "MO")
                    {
                        lat = 38.57666;
                        lon = 92.17330;
                    }
                    else if (s == "MS")
                    {
                        lat = 32.29861;
                        lon = 90.18472;
                    }
                    else if (s == "MT")
                    {
                        lat = 46.592777;
                        lon = 112.03527;
                    }
                    else if (s == "NB")
                    {
                        lat = 47;
                        lon = 66;
                    }
                    else if (s == "NC")
                    {
                        lat = 35.77194;
                        lon = 78.63888;
                    }
                    else if (s == "ND")
                    {
                        lat = 46.80833;
                        lon = 100.78333;
                    }
                    else if (s == "NE")
                    {
                        lat = 40.80000;
                        lon = 96.666666;
                    }
                    else if (s == "NF")
                    {
                        lat = 48;
                        lon = 56;
                    }
                    else if (s == "NFL")
                    {
                        lat = 30;
                        lon = 82.50;
                    }
                    else if (s == "NH")
                    {
                        lat = 43.20805;
                        lon = 71.53805;
                    }
                    else if (s == "NJ")
                    {
                        lat = 40.21694;
                        lon = 74.743333;
                    }
                    else if (s == "NL")
                    {
                        lat = 55;
                        lon = 62;
                    }
                    else if (s == "NLI")
                    {
                        lat = 40.75;
                        lon = 73;
                    }
                    else if (s == "NM")
                    {
                        lat = 35.686944;
                        lon = 105.9372;
                    }
                    else if (s == "NNJ")
                    {
                        lat = 40.75;
                        lon = 74.50;
                    }
                    else if (s == "NNY")
                    {
                        lat = 44.50;
                        lon = 74.50;
                    }
                    else if (s == "NS")
                    {
                        lat = 45;
                        lon = 64;
                    }
                    else if (s == "NT")
                    {
                        lat = 62;
                        lon = 112;
                    }
                    else if (s == "NTX")
                    {
                        lat = 34;
                        lon = 102;
                    }
                    else if (s == "NU")
                    {
                        // NU is both a code CheckIfStateOrProvince accepts and the ProvOption 1
                        // result for VY0.
                        lat = 66;
                        lon = 94;
                    }
                    else if (s == "NV")
                    {
                        lat = 39.163888;
                        lon = 119.7663;
                    }
                    else if (s == "NWT")
                    {
                        // NWT, the ProvOption 1 label for VE8, and NT, the ProvOption 0 label, use
                        // different points.
                        lat = 64;
                        lon = 120;
                    }
                    else if (s == "NY")
                    {
                        lat = 42.6525;
                        lon = 73.75666;
                    }
                    else if (s == "OH")
                    {
                        lat = 39.96111;
                        lon = 82.99888;
                    }
                    else if (s == "OK")
                    {
                        lat = 35.4675;
                        lon = 97.516111;
                    }
                    else if (s == "ON")
                    {
                        // Plain ON uses a point different from each Ontario sub-section entry.
                        lat = 52;
                        lon = 88;
                    }
                    else if (s == "ONE")
                    {
                        lat = 44.50;
                        lon = 76;
                    }
                    else if (s == "ONN")
                    {
                        lat = 52;
                        lon = 86;
                    }
                    else if (s == "ONS")
                    {
                        lat = 44;
                        lon = 81.50;
                    }
                    else if (s == "OR")
                    {
                        lat = 44.94305;
                        lon = 123.03388;
                    }
                    else if (s == "ORG")
                    {
                        lat = 35;
                        lon = 116;
                    }
                    else if (s == "PA")
                    {
                        lat = 40.27361;
                        lon = 76.88472;
                    }
                    else if ((s == "PAC") || (s == "HI"))
                    {
                        // PAC and HI share this point, matching StateFromSection's mapping of PAC
                        // to HI.
                        lat = 21.10;
                        lon = 157.50;
                    }
                    else if ((s == "PE") || (s == "PEI"))
                    {
                        // PE, the code CheckIfStateOrProvince accepts, and PEI, the label
                        // CanadianSectionFromCall returns, share this point.
                        lat = 46.25;
                        lon = 63;
                    }
                    else if (s == "PR")
                    {
                        // PR and VI have coordinates even though StateFromSection maps both to an
                        // empty state; cntry must still be USA or Canada for them to be reached.
                        lat = 18.25;
                        lon = 66.50;
                    }
                    else if (s == "QC")
                    {
                        lat = 52;
                        lon = 74;
                    }
                    else if (s == "RI")
                    {
                        lat = 41.823888;
                        lon = 71.413333;
                    }
                    else if (s == "SB")
                    {
                        lat = 34.60;
                        lon = 120.50;
                    }
                    else if (s == "SC")
                    {
                        lat = 34.000555;
                        lon = 81.035;
                    }
                    else if (s == "SCV")
                    {
                        lat = 36.50;
                        lon = 121.60;
                    }
                    else if (s == "SD")
                    {
                        lat = 44.368333;
                        lon = 100.35050;
                    }
                    else if (s == "SDG")
                    {
                        lat = 32.75;
                        lon = 118.25;
                    }
                    else if (s == "SF")
                    {
                        lat = 37.75;
                        lon = 122.50;
                    }
                    else if (s == "SFL")
                    {
                        lat = 26.50;
                        lon = 81;
                    }
                    else if (s == "SJV")
                    {
                        lat = 38;
                        lon = 120;
                    }
                    else if (s == "SK")
                    {
                        lat = 54;
                        lon = 105;
                    }
                    else if (s == "SNJ")
                    {
                        lat = 39.50;
                        lon = 75;
                    }
                    else if (s == "STX")
                    {
                        lat = 30;
                        lon = 97;
                    }
                    else if (s == "SV")
                    {
                        lat = 40;
                        lon = 121;
                    }
                    else if (s == "TN")
                    {
                        lat = 36.165833;
                        lon = 86.78444;
                    }
                    else if (s == "TX")
                    {
                        lat = 30.266944;
                        lon = 97.74277;
                    }
                    else if (s == "UT")
                    {
                        lat = 40.760833;
                        lon = 111.89027;
                    }
                    else if (s == "VA")
                    {
                        lat = 37.553611;
                        lon = 77.46055;
                    }
                    else if (s == "VI")
                    {
                        lat = 17.75;
                        lon = 64.75;
                    }
                    else if (s == "VT")
                    {
                        lat = 44.26;
                        lon = 72.5758333;
                    }
                    else if (s == "WA")
                    {
                        lat = 47.03805;
                        lon = 122.89944;
                    }
                    else if (s == "WCF")
                    {
                        lat = 27.25;
                        lon = 82;
                    }
                    else if (s == "WI")
                    {
                        lat = 43.07305;
                        lon = 89.40111;
                    }
                    else if (s == "WMA")
                    {
                        lat = 42.50;
                        lon = 73;
                    }
                    else if (s == "WNY")
                    {
                        lat = 43;
                        lon = 77.50;
                    }
                    else if (s == "WPA")
                    {
                        lat = 41;
                        lon = 79;
                    }
                    else if (s == "WTX")
                    {
                        lat = 33;
                        lon = 102;
                    }
                    else if (s == "WV")
                    {
                        lat = 38.34972;
                        lon = 81.632777;
                    }
                    else if (s == "WWA")
                    {
                        // WA, EWA and WWA each have their own point; only the exact code given
                        // selects one.
                        lat = 47.50;
                        lon = 122;
                    }
                    else if (s == "WY")
                    {
                        lat = 41.14;
                        lon = 104.81972;
                    }
                    else if (s == "YT")
                    {
                        // This is the last entry, and the chain has no final else, so an unmatched
                        // code leaves lat and lon at 999.
                        lat = 63;
                        lon = 136;
                    }                    
                }

                // Both values must have been replaced; a code missing from the table keeps both at
                // 999 and skips the label update.
                if (lat != 999 && lon != 999)
                {
                    // ToString("N0") rounds to a whole number and adds the current culture's group
                    // separator, so 1234.6 shows as "1,235" under an English culture.
                    string qBearing = MainWorker.CalculateBearing(lat, lon, Variables.userLatitude, Variables.userLongitude).ToString("N0");
                    string qMiles = MainWorker.CalculateDistance(lat, lon, Variables.userLatitude, Variables.userLongitude).ToString("N0");
                    bearing.Text = "Bearing: " + qBearing;
                    miles.Text = "Miles: " + qMiles;
                }

            }
            catch
            {
            }
        }

    }
}
