/*
 * Single static list of history records shared by all HistoryFile methods.
 */
using System.Collections.Generic;

namespace ZalleDor
{
    public class HistoryFileList
    {
        public static List<HistoryFileVariables> HFList = new List<HistoryFileVariables>();
    }
}
