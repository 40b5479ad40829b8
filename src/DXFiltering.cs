/*
 * Keeps a bounded, oldest-first list of recent DX spots in static parallel arrays. It decides
 * whether an incoming spot passes the user's filter settings, and it tunes the rig to the next
 * spot on the current band. AddDXSpotToArray first calls RemoveSpotFromList to drop any earlier
 * entry for the same call on the same band and mode, then appends the new spot, shifting out the
 * oldest when full, and may relay it over TCP or post it to a Flex radio. PassFilter reads the
 * static settings fields in a fixed order and returns false at the first rejection.
 * ConvertShowDXToDX rewrites a fixed-column spot line into "DX de" layout. JumpToNextSpot reads
 * the same arrays, which stay in step only while every insert or shift updates all of them
 * together.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    public static class DXFiltering
    {
        /// <summary>
        /// counterSpot never goes above this value, so live entries use indexes 0 through at most
        /// 200.
        /// </summary>
        public const int DXSpottingListArraySize = 200;

        /// <summary>
        /// Call, Prefix, Frequency, datetime, NewMult and LoTWUser are parallel arrays: index n in
        /// each describes the same spot, so every insert or shift must touch all six.
        /// </summary>
        public static string[] Call = new string[DXSpottingListArraySize + 1]; // The max amout of spots is 200, so an array size of 201 is needed here for zero fill
        public static string[] Prefix = new string[DXSpottingListArraySize + 1];
        public static string[] Frequency = new string[DXSpottingListArraySize + 1];
        public static DateTime[] datetime = new DateTime[DXSpottingListArraySize + 1]; //The date and time that the spot was entered on
        public static bool[] NewMult = new bool[DXSpottingListArraySize + 1]; // Whether a spot is a needed mult
        public static bool[] LoTWUser = new bool[DXSpottingListArraySize + 1]; // Whether a spot is a LoTW user
        /// <summary>
        /// Index of the newest live entry, with the oldest at 0; -1 means the list is empty.
        /// </summary>
        public static int counterSpot = -1;
        public static byte AllCWorPhone = 0;
        public static bool BlockDigitalSegments = false;
        public static bool BlockPhoneSegments = false;
        public static bool BlockCWSegments = false;
        /// <summary>
        /// PassFilter reads 0 as no check. With 1 it keeps only spots whose dxFrom call looks up to
        /// the user's continent, and with 2 only those that look up to the user's country.
        /// </summary>
        public static byte SpottedByAllYourContinentYourCountry = 0;
        /// <summary>
        /// Fragments separated by commas or spaces; when non-blank, PassFilter keeps only spots
        /// whose dxFrom contains at least one of them.
        /// </summary>
        public static string LimitingStrings = "";
        /// <summary>
        /// If more than one class flag is set, the privilege lookup uses Advanced before Technician
        /// before General.
        /// </summary>
        public static bool GeneralClassOnly = false;
        public static bool AdvancedClassOnly = false;
        public static bool TechnicianClassOnly = false;
        public static bool OnlyShowSuperCheckPartials = false;
        public static bool OnlyOutsideHomeCountry = false;
        /// <summary>
        /// Each BlockNN flag rejects spots whose band string is exactly that number; Block2 instead
        /// rejects any frequency above 54.
        /// </summary>
        public static bool Block160 = false;
        public static bool Block80 = false;
        public static bool Block60 = false;
        public static bool Block40 = false;
        public static bool Block30 = false;
        public static bool Block20 = false;
        public static bool Block17 = false;
        public static bool Block15 = false;
        public static bool Block12 = false;
        public static bool Block10 = false;
        public static bool Block6 = false;
        public static bool Block2 = false;
        public static bool BlockDuplicates = false;
        public static bool ItalicForNewMult = true;
        public static bool HideHVButton = false;
        public static bool HideLoTWUsers = false;
        public static bool JumpToNextDXSpotOnEntry = false;
        public static bool ReturnSubSegmentModesOnDXSpots = false;
        public static Form SeparateDXForm = null;

        public delegate void ClickComplete();

        public static event ClickComplete CompletedClicking;
        /// <summary>
        /// Raises CompletedClicking only when a handler is attached, so calling it with no
        /// subscribers does nothing.
        /// </summary>
        public static void OnCompletedClicking()
        {
            if (CompletedClicking != null)
            {
                CompletedClicking();
            }
        }

        /// <summary>
        /// Short status text of one character or less gives false. "UNCONFIRMED!" in any case gives
        /// true, and this check has to come first because that text also contains CONFIRMED. Any
        /// other text containing CONFIRMED or SECTION WORKED gives false, and everything else gives
        /// true. For example, "unconfirmed!" gives true, "Confirmed" gives false and "NEW" gives
        /// true. A null argument throws, and the catch returns false.
        /// </summary>
        private static bool DetermineIfNewMult(string newMultiplier)
        {
            try
            {

                if (newMultiplier.Length > 1)
                {
                    string newMult = newMultiplier.ToUpper();
                    if (newMult == "UNCONFIRMED!") return true;
                    if (newMult.IndexOf("CONFIRMED") > -1 || newMult.IndexOf("SECTION WORKED") > -1) return false;

                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        public static void AddDXSpotToArray(string call, string prefix, string freq, DateTime d, string newMultiplier = "", string LoTW = "", string country = "", string band = "", string mode = "")
        {
            try
            {
                double numFreq = 0;

                // When freq does not parse, numFreq stays 0, and RemoveSpotFromList then falls
                // back to the current band and mode.
                double.TryParse(freq, out numFreq);

                // Removing first keeps one entry per call per band and mode, so a re-spot lands at
                // the newest position with its fresh frequency and time.
                RemoveSpotFromList(call, numFreq);

                int j;
                // When full, every entry moves down one index and index 0 is lost, so the new spot
                // overwrites index 200 while counterSpot stays at 200. For example, the entry at 1
                // becomes 0.
                if (counterSpot == DXSpottingListArraySize) //move all spots up and delete spot in position 0 of array
                {
                    for (j = 0; j < DXSpottingListArraySize; j++)
                    {
                        Call[j] = Call[j + 1];
                        Prefix[j] = Prefix[j + 1];
                        Frequency[j] = Frequency[j + 1];
                        datetime[j] = datetime[j + 1];
                        NewMult[j] = NewMult[j + 1];
                        LoTWUser[j] = LoTWUser[j + 1];
                    }
                }

                // Grows only below capacity; at capacity the shift above has already freed the
                // last slot.
                if (counterSpot < DXSpottingListArraySize) counterSpot++;

                Call[counterSpot] = call;
                Prefix[counterSpot] = prefix;
                Frequency[counterSpot] = freq;
                datetime[counterSpot] = d;
                NewMult[counterSpot] = DetermineIfNewMult(newMultiplier);
                bool isLoTW = false;
                // Only the exact text "L" marks a LoTW user; anything else, including "l" or an
                // empty string, stores false.
                if (LoTW == "L") isLoTW = true;
                LoTWUser[counterSpot] = isLoTW;

                // The relay record is built from CreateFieldForXMLRecord fields. FREQ and TIME
                // (24-hour HH:mm of d) are always included, and every other field is added only
                // when its text is non-empty.
                if (Variables.N3FJPTCPEnabled && N3FJPTCP.DXSpotsRelayEnabled) // this only applies to FENVIDEX TCP Server
                {
                    string data = "";
                    if (call.Length > 0) data = StringFunctions.CreateFieldForXMLRecord("CALL", call, true);
                    if (prefix.Length > 0) data += StringFunctions.CreateFieldForXMLRecord("PFX", prefix, true);
                    data += StringFunctions.CreateFieldForXMLRecord("FREQ", freq, true);
                    data += StringFunctions.CreateFieldForXMLRecord("TIME", d.ToString("HH:mm"), true);
                    if (country.Length > 0) data += StringFunctions.CreateFieldForXMLRecord("COUNTRY", country, true);
                    if (band.Length > 0) data += StringFunctions.CreateFieldForXMLRecord("BAND", band, true);
                    if (mode.Length > 0) data += StringFunctions.CreateFieldForXMLRecord("MODE", mode, true);
                    if (newMultiplier.Length > 0) data += StringFunctions.CreateFieldForXMLRecord("MULT", newMultiplier, true);
                    if (LoTW.Length > 0) data += StringFunctions.CreateFieldForXMLRecord("LOTW", LoTW, true);

                    N3FJPTCP.RelayDXSpots(data);
                }


                // Spots are also posted when the rig name is exactly "Flex API"; PostSpotToFlex
                // initializes the Flex library itself if needed.
                if (RigInterface.RigName == "Flex API")
                {
                    Flex.PostSpotToFlex(call, prefix, freq, d, newMultiplier, LoTW, country, band, mode);
                }

            }
            catch { }
        }

        /// <summary>
        /// Returns true only if the spot survives every enabled filter, checked in this order:
        /// limiting strings, sub-segment blocking, license privileges, spotter continent or
        /// country, log duplicates, per-band blocks, the above-54 block, the super-check partial
        /// list and the home country. Any exception shows its message and lets the spot through.
        /// </summary>
        public static bool PassFilter(DateTime dxDateTimeUTC, string dxCall, string dxFrequency, string dxQTH, string dxStatus, string dxComments, string dxFrom, string dxPrefix, string dxDateTime2, string dxContinent, string dxBearing, string dxDistance, string dxCQZone, string dxITUZone, string dxBand, string dxMode)
        {

            try
            {
                dxFrom = dxFrom.Replace(":", "");  // Some tune ups show minutes, some do not
                string dxContinent2 = "", dxCountry = "";

                #region Limiting Strings

                if (LimitingStrings.Trim().Length > 0)
                {
                    bool found = false;
                    // Splitting on both separators yields empty parts for ", ", and the length
                    // check skips them. For example, "W1, K2" gives "W1", "" and "K2", and a
                    // dxFrom of "K2ABC" matches "K2". Matching is a case-sensitive substring
                    // search.
                    string[] limits = LimitingStrings.Split(',', ' ');
                    foreach (string s in limits)
                    {
                        string t = s.Trim(); //this string now has no leading or trailing spaces if it has any
                        if (t.Length > 0)
                        {
                            int i = dxFrom.IndexOf(t);
                            if (i > -1)
                            {
                                found = true; break;
                            }
                        }
                    }
                    if (!found) return false;
                }
                #endregion


                // When band or mode is missing, both are derived from the frequency, with mode
                // reduced to CW or SSB. An unparseable frequency leaves them as they came in.
                if (dxBand.Length == 0 || dxMode.Length == 0)
                {
                    double freq = 0;
                    if (double.TryParse(dxFrequency, out freq))
                    {
                        string mode = "SSB"; mode = RigInterface.DetermineMode(freq, mode, false);
                        if (mode != "CW") mode = "SSB";
                        dxMode = mode;
                        dxBand = BandSectionStateLookup.BandFromFrequency(freq.ToString());
                    }
                }

                #region Do not Spot in subsegments if Check box is marked.
                double f = 0;
                if (double.TryParse(dxFrequency, out f))
                {
                    string mode = "SSB";
                    // Uses the sub-segment mode (third argument true), reduced to a value compared
                    // against CW, PH and DIG. An unparseable frequency skips all three blocks.
                    mode = RigInterface.PH_CWorDig(RigInterface.DetermineMode(f, mode, true));
                    if (dxBand != "160")
                    {                                         // CW and phone segment blocking does not apply on 160 meters
                        if (BlockCWSegments && mode == "CW") return false;
                        if (BlockPhoneSegments && mode == "PH") return false;
                    }
                    if (BlockDigitalSegments && mode == "DIG") return false;
                }
                #endregion

                #region License Class

                if (GeneralClassOnly || AdvancedClassOnly || TechnicianClassOnly)
                {
                    // Any mode other than CW counts as phone for the privilege lookup.
                    string qmode = "CW"; if (dxMode != "CW") qmode = "PH";
                    double f2;
                    f2 = 0;
                    if (double.TryParse(dxFrequency, out f2))
                    {
                        string LicenseClass = "G";
                        if (TechnicianClassOnly) LicenseClass = "T";
                        if (AdvancedClassOnly) LicenseClass = "A";
                        VariablesFrequencyList fList = null;
                        // Needs an entry that matches class, band and mode, with the frequency
                        // strictly between its limits, so a frequency exactly on a limit is
                        // rejected. An unparseable frequency skips this check.
                        fList = FrequencyPrivilegeList.FrequencyprivilegeList.Find(delegate(VariablesFrequencyList c)
                        {
                            return c.fldLicenseClass == LicenseClass && c.fldBand == dxBand && c.fldModePhCwAll == qmode
                                && c.fldLowerLimit < f2 && c.fldUpperLimit > f2;
                        });
                        if (fList == null) return false;
                    }
                }
                #endregion

                int countryCount = 0;
                int lookupStringCount = 0;
                byte exactMatchIndicator = 0;
                // Country and continent are set only on an exact match (indicator 1). Otherwise
                // they stay empty, and settings 1 and 2 then reject the spot unless the user's own
                // value is also empty.
                CountryList.CountryLookup(dxFrom, CountryList.countryPrefix, CountryList.countryCounter,
                    ref countryCount, ref lookupStringCount, ref exactMatchIndicator);
                if (exactMatchIndicator == 1)
                {
                    dxCountry = CountryList.countryName[countryCount];
                    dxContinent2 = CountryList.countryContinent[countryCount];
                }
                if (SpottedByAllYourContinentYourCountry > 0)
                {
                    // Comparisons ignore case because both sides are upper-cased.
                    if (SpottedByAllYourContinentYourCountry == 1 && dxContinent2.ToUpper() != Variables.userContinent.ToUpper()) return false;
                    if (SpottedByAllYourContinentYourCountry == 2 && dxCountry.ToUpper() != Variables.userCountry.ToUpper()) return false;
                }

                #region Dont want duplicate DX spots

                if (BlockDuplicates)
                {
                    // Checks the log for the same call on this band and mode; see
                    // OtherCriteriaForDupesFromList for how band and mode are matched.
                    if (DupeCheckFromListForDXSpotsFilter(dxCall, dxBand, RigInterface.PH_CWorDig(dxMode), dxQTH)) return false;
                }

                #endregion



                // Band strings must match exactly, so a band derived above or passed in as "40m"
                // would not be blocked by Block40.
                if (Block160 && dxBand == "160") return false;
                if (Block80 && dxBand == "80") return false;
                if (Block60 && dxBand == "60") return false;
                if (Block40 && dxBand == "40") return false;
                if (Block30 && dxBand == "30") return false;
                if (Block20 && dxBand == "20") return false;
                if (Block17 && dxBand == "17") return false;
                if (Block15 && dxBand == "15") return false;
                if (Block12 && dxBand == "12") return false;
                if (Block10 && dxBand == "10") return false;
                if (Block6 && dxBand == "6") return false;


                if (Block2)
                {
                    double n2 = 54.1;
                    // double.TryParse writes 0 to n2 when parsing fails, so an unreadable
                    // frequency is not blocked here; only values above 54 are.
                    double.TryParse(dxFrequency, out n2);
                    if (n2 > 54) return false;
                }

                if (OnlyShowSuperCheckPartials)
                {
                    if (!SuperCheckPartial.SeeIfCallIsInSPCList(dxCall)) return false;
                }

                if (OnlyOutsideHomeCountry)
                {
                    // Compares the spot's dxQTH text, not the looked-up country, with the user's
                    // country, ignoring case.
                    if (Variables.userCountry.ToUpper() == dxQTH.ToUpper())
                    {
                        return false;
                    }
                }


                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return true;
            }
        }
        /// <summary>
        /// Reads a fixed-column line longer than 69 characters: frequency at 0-7, call at 10-21,
        /// time at 34-38 and info at 41-65, with the spotter between "&lt;" and "&gt;" searched
        /// from 67 and 68. The output is "DX de spotter:", then the frequency right-aligned to end
        /// at column 23, and the call, info and time starting at columns 26, 39 and 70. It returns
        /// "" if the line is too short, the frequency does not parse, the call is empty or anything
        /// throws.
        /// </summary>
        public static string ConvertShowDXToDX(string s)
        {
            try
            {
                if (s.Length > 69)
                {

                    string freq = s.Substring(0, 8).Trim();
                    double f = 0;
                    if (double.TryParse(freq, out f))
                    {
                        string deWho = "";
                        string info = s.Substring(41, 25).Trim();
                        string dxCall = s.Substring(10, 12).Trim();
                        string timZ = s.Substring(34, 5).Trim();
                        //this just gets the skimmer call that spotted and strips off the skimmer spot indicator signatures
                        int firstPos = s.IndexOf("<", 67);
                        int lastPos = s.IndexOf(">", 68);
                        // The spotter is taken only when both markers lie past index 8 with at
                        // least one character between them; otherwise the line starts "DX de :".
                        if (firstPos > 8 && lastPos > 8 && lastPos - firstPos > 1) deWho = s.Substring(firstPos + 1, lastPos - firstPos - 1);
                        //end of skimmer spot indicator signator stripping
                        if (dxCall.Length > 0)
                        {
                            string spot = "DX de " + deWho + ":";
                            // Each call receives the text built so far. For example, "DX de W1AW:"
                            // (11 characters) plus "14025.0" (7) gets 6 spaces, making 24
                            // characters; the call then gets 2 spaces and starts at index 26.
                            spot += TabRightJustify(spot, freq, 24);
                            spot += TabLeftJustify(spot, dxCall, 27);
                            spot += TabLeftJustify(spot, info, 40);
                            spot += TabLeftJustify(spot, timZ, 71);
                            return spot;
                        }
                    }
                }
                return "";
            }
            catch { return ""; }
        }


        /// <summary>
        /// Returns EndingString preceded by enough spaces that, appended to StartingString, it
        /// starts at index tab-1; if StartingString is already that long, no spaces are added.
        /// </summary>
        private static string TabLeftJustify(string StartingString, string EndingString, int tab)
        {
            string spot = "";
            for (int n = StartingString.Length; n < tab - 1; n++)
            {
                spot += " ";
            }
            return spot + EndingString;
        }
        /// <summary>
        /// Pads so that StartingString plus the result totals exactly tab characters, with
        /// EndingString's last character at index tab-1; longer inputs get no padding.
        /// </summary>
        private static string TabRightJustify(string StartingString, string EndingString, int tab)
        {
            string spot = ""; for (int n = StartingString.Length; n < tab - EndingString.Length; n++)
            {
                spot += " ";
            }
            return spot + EndingString;
        }
        /// <summary>
        /// Scans the log records and returns true at the first one whose call equals CallToCheck
        /// exactly (case-sensitive) and that meets the band and mode rule. An empty call or any
        /// exception gives false.
        /// </summary>
        private static bool DupeCheckFromListForDXSpotsFilter(string CallToCheck, string band, string mode, string DXEntity)
        {
            try
            {
                if (CallToCheck.Length > 0)
                {
                    VariablesQSORecord q;
                    bool otherCriteria;

                    VariablesQSORecord[] al;
                    al = QSOList.QSOlist.ToArray();

                    foreach (VariablesQSORecord variablesQSORecord in al)
                    {
                        q = (VariablesQSORecord)variablesQSORecord;
                        otherCriteria = OtherCriteriaForDupesFromList(q, CallToCheck, band,
                            RigInterface.PH_CWorDig(mode));

                        if (otherCriteria)
                        {
                            if (q.fldCall == CallToCheck)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// dupeBoth is 3 unless the band is 160, in which case it is 2. So a match normally needs
        /// the same band and contest mode, and on 160 only the same band.
        /// </summary>
        private static bool OtherCriteriaForDupesFromList(VariablesQSORecord qso, string CallToCheck, string band, string mode)
        {
            bool bDupe = false;

            //1 dupe in log
            //2 dupe in band
            //3 dupe in band and mode
            //4 dupe per mode
            //5 band incl same mode QSLR=yes

            int dupeBoth = 3;
            if (band == "160") dupeBoth = 2; // Do not want 160m to be block for same mode.
            switch (dupeBoth)
            {
                case 1:
                    bDupe = true;
                    break;
                case 2:
                    if (qso.fldBand == band) bDupe = true;
                    break;
                case 3:
                    if (qso.fldBand == band && qso.fldModeContest == mode) bDupe = true;
                    break;
                case 4:
                    if (qso.fldModeContest == mode) bDupe = true;
                    break;
                case 5:
                    if (band == "160")  // Do not want 160m to be block for same mode.
                    {
                        break;
                    }
                    if (qso.fldBand == band && RigInterface.PH_CWorDig(qso.fldMode) == mode
                    && qso.fldQSLR == "Y") bDupe = true;
                    break;
            }
            return bDupe;
        }
        /// <summary>
        /// Works out the band and mode of the target frequency, or uses the current band and mode
        /// when qfreq is 0. It then removes each entry with the same call whose stored frequency
        /// maps to that band and mode, shifting later entries down and decrementing counterSpot.
        /// </summary>
        public static void RemoveSpotFromList(string Call, double qfreq)
        {
            try
            {
                {
                    string band = BandSectionStateLookup.BandFromFrequency(qfreq.ToString());
                    string mode = RigInterface.PH_CWorDig(RigInterface.DetermineMode(qfreq, "", false));
                    if (qfreq == 0) { band = Variables.currentBand; mode = RigInterface.PH_CWorDig(Variables.currentMode); }

                    for (int n = 0; n < counterSpot + 1; n++)
                    {
                        if (DXFiltering.Call[n] == Call)
                        {
                            double dfreq = 0;
                            double.TryParse(Frequency[n], out dfreq);
                            string dband = BandSectionStateLookup.BandFromFrequency(dfreq.ToString());
                            string dmode = RigInterface.PH_CWorDig(RigInterface.DetermineMode(dfreq, "", false));
                            if (dband == band && dmode == mode)
                            {
                                // The shift copies j+1 into j up to index 199, so slot 200 keeps
                                // its old values, which fall outside the live range once
                                // counterSpot drops.
                                for (int j = n; j < DXSpottingListArraySize; j++)
                                {
                                    DXFiltering.Call[j] = DXFiltering.Call[j + 1];
                                    Prefix[j] = Prefix[j + 1];
                                    Frequency[j] = Frequency[j + 1];
                                    datetime[j] = datetime[j + 1];
                                    NewMult[j] = NewMult[j + 1];
                                    LoTWUser[j] = LoTWUser[j + 1];
                                }
                                if (counterSpot > -1) counterSpot--;
                            }
                        }

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Works only while the rig is being polled; otherwise it shows a message. Among spots on
        /// the current band younger than 41 whole minutes, it tunes to the lowest frequency above
        /// the rig's frequency. If there is none, it wraps to the lowest spot on the band, and it
        /// fills the call and frequency boxes. For example, with the rig at 14025 and spots at
        /// 14010, 14030 and 14040 it picks 14030; with the rig at 14045 it picks 14010.
        /// </summary>
        public static void JumpToNextSpot(Form frm, TextBox call, TextBox frequency)
        {
            try
            {
                if (RigInterface.PollingRig)
                {
                    // Large sentinels: distance1 tracks the nearest spot above the rig, and
                    // distance2 tracks the lowest spot on the band.
                    double distance1 = 1000000000000;
                    double distance2 = 1000000000000;
                    double Qfreq = 0;

                    double.TryParse(RigInterface.strFrequency, out Qfreq);
                    string tempCall1 = "";
                    string tempFreq1 = "";
                    string tempCall2 = "";
                    string tempFreq2 = "";
                    DateTime d = GetAndSetSystemTime.GetCurrentSystemDateAndTimeFormatted();
                    for (int k = 0; k < counterSpot + 1; k++)
                    {
                        TimeSpan diff = d - datetime[k];
                        // Age in whole minutes from days, hours and minutes; seconds are dropped.
                        int timespan = ((diff.Minutes + (diff.Hours * 60) + (diff.Days * 24 * 60)));

                        if (timespan < 41) //expire after 41 minutes
                        {
                            double qfreq1 = 0;
                            double.TryParse(Frequency[k], out qfreq1);
                            if (qfreq1 > 0)
                            {
                                string dxband = BandSectionStateLookup.BandFromFrequency(qfreq1.ToString());
                                if (dxband == Variables.currentBand)
                                {
                                    if (qfreq1 < distance2)
                                    {
                                        distance2 = qfreq1;
                                        tempCall1 = Call[k];
                                        tempFreq1 = Frequency[k];
                                    }
                                    if (qfreq1 > Qfreq && qfreq1 < distance1)
                                    {
                                        distance1 = qfreq1;
                                        tempCall2 = Call[k];
                                        tempFreq2 = Frequency[k];
                                    }
                                }
                            }
                        }
                    }
                    if (distance1 < 1000000000000)
                    {

                        RigInterface.ChangeFrequency(distance1, true, false);
                        FormFunctions.SetTextToControl(frm, call, tempCall2, 0, true);
                        FormFunctions.SetTextToControl(frm, frequency, tempFreq2, 0, true);
                    }
                    else if (distance2 < 1000000000000)
                    {

                        RigInterface.ChangeFrequency(distance2, true, false);
                        FormFunctions.SetTextToControl(frm, call, tempCall1, 0, true);
                        FormFunctions.SetTextToControl(frm, frequency, tempFreq1, 0, true);
                    }
                    // Places the caret at the end of the call text so typing continues after it.
                    if (call.Text.Length > 0)
                        FormFunctions.SetNewSelectionStart(frm, call, call.Text.Length);
                }
                else
                    MessageBox.Show("Please first enable rig interface to use the automated jump to next spot feature (Settings > Rig Interface).\r\n\r\nIf you do not wish to enable rig interface, press Ctrl + Shift + E to disable the jump to next spot on entry feature.",
                  "Rig Interface Required", MessageBoxButtons.OK,
                  MessageBoxIcon.Information);
            }
            catch { }
        }
    }
}
