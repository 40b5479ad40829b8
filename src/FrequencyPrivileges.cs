using System.Collections.Generic;

namespace ZalleDor
{
    /// <summary>
    /// Loads the band plan. Each line of BandPlan.txt is comma-separated: class, band, mode,
    /// lower limit, upper limit, with the limits in MHz, for example "G,20,PH,14.225,14.350".
    /// Classes "E", "A", "G" and "T" are the licence classes, whose "CW" and "PH" rows hold the
    /// CW and phone segments; class "O" rows hold the edges of each band.
    /// </summary>
    public static class FrequencyPrivileges
    {
        /// <summary>
        /// Replaces the list with the file's rows. Lines with fewer than five fields are skipped.
        /// </summary>
        public static void OpenBandPlanFile(string filePath)
        {
            FrequencyPrivilegeList.FrequencyprivilegeList.Clear();
            try
            {
                foreach (string line in FileFunctions.ReadAsciiFile(filePath, true))
                {
                    List<string> d = StringFunctions.ParseCommaDelimitedData(line);
                    if (d.Count < 5) continue;
                    VariablesFrequencyList v = new VariablesFrequencyList();
                    v.fldLicenseClass = d[0].Trim();
                    v.fldBand = d[1].Trim();
                    v.fldModePhCwAll = d[2].Trim();
                    v.fldLowerLimit = StringFunctions.TryParseStringToDouble(d[3]);
                    v.fldUpperLimit = StringFunctions.TryParseStringToDouble(d[4]);
                    FrequencyPrivilegeList.FrequencyprivilegeList.Add(v);
                }
            }
            catch
            {
            }
        }
    }

    public class FrequencyPrivilegeList
    {
        public static List<VariablesFrequencyList> FrequencyprivilegeList = new List<VariablesFrequencyList>();
    }

    public class VariablesFrequencyList
    {
        public string fldLicenseClass;
        public string fldBand;
        public string fldModePhCwAll;
        public double fldLowerLimit;
        public double fldUpperLimit;
    }
}
