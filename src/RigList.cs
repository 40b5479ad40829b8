/*
 * Holds one static list, shared by the whole program, of rig entries; each entry carries a name,
 * serial line parameters, frequency and mode query commands, and a hex-conversion flag.
 */
using System.Collections.Generic;

namespace ZalleDor
{
    public class RigList
    {
        public static List<RigListSettings> Riglist = new List<RigListSettings>();

        public RigList()
        {
        }
    }

    public class RigListSettings
    {
        public string RigName;
        public int baudRate;
        public string parity;
        public string stopBits;
        public int dataBits;
        public string readFrequencyCommand;
        public string readModeCommand;
        public bool ConvertToHex;

        public RigListSettings()
        {
        }
    }
}
