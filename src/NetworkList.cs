/*
 * Holds a shared static list of network stations, each entry recording a station's IP, name, band,
 * mode and timestamp.
 */
using System.Collections.Generic;

namespace ZalleDor
{
    public class NetworkList
    {
        public static List<VariablesNetworkList> Networklist = new List<VariablesNetworkList>();
    }

    public class VariablesNetworkList
    {
        public string fldStationIP;
        public string fldStationName;
        public string fldBand;
        public string fldMode;
        public System.DateTime fldDateTime;
    }
}
