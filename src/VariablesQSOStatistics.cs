namespace ZalleDor
{
    /// <summary>
    /// Contacts counted per band and mode group for the statistics and the contact graph.
    /// </summary>
    public class VariablesQSOStatistics
    {
        public string fldBand;
        public int CWTot;
        public int PHTot;
        public int DIGTot;
    }
}
