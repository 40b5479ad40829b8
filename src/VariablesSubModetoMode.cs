/*
 * Pairs a SubMode string with a Mode string; both start null.
 */
namespace ZalleDor
{
    public class VariablesSubModeToMode
    {
        public string SubMode;
        public string Mode;
    }
}
