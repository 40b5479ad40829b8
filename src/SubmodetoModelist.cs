/*
 * Holds a single static, initially empty list of VariablesSubModeToMode submode-to-mode pairs.
 */
namespace ZalleDor
{
    public class SubModetoModeList
    {
        public SubModetoModeList()
        {

        }

        public static System.Collections.Generic.List<VariablesSubModeToMode> SubModeToModelist = new System.Collections.Generic.List<VariablesSubModeToMode>();
    }
}
