/*
 * One history row: a call, its latest QSO date kept as text, and exchange fields, in the same
 * order as the file's twenty columns. Fut3 to Fut7 are reserved and are written empty for new
 * calls.
 */
namespace ZalleDor
{
    public class HistoryFileVariables
    {
        public string Call;
        public string DateQSO;
        public string fldPrecedence;
        public string fldCheck;
        public string fldSection;
        public string fldClass; // FD
        public string fldClassWFD;
        public string fldSpcNum;
        public string fldName;
        public string fldState;
        public string fldCounty;
        public string fldGrid;
        public string fld1010;
        public string fldCWOps;
        public string fldPower;
        public string fldFut3;
        public string fldFut4;
        public string fldFut5;
        public string fldFut6;
        public string fldFut7;

    }
}
