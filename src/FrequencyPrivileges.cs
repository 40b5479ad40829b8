using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    // Scaffold: replaced by the class itself.
    public static class FrequencyPrivileges { public static void OpenBandPlanFile(string path) { } }
    public class FrequencyPrivilegeList { public static List<VariablesFrequencyList> FrequencyprivilegeList = new List<VariablesFrequencyList>(); }
    public class VariablesFrequencyList { public string fldLicenseClass; public string fldBand; public string fldModePhCwAll; public double fldLowerLimit; public double fldUpperLimit; }
}
