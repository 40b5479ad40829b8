using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    // Scaffold: replaced by the class itself.
    public static class FormResize
    {
        public static void Resize(Form f, int a, int b, int w, int h, bool c = true, bool d = true, string xml = "") { }
        public static bool OpenFormLocationAndSize(Form f, string xml, bool a, bool b, bool c) { return false; }
        public static void SaveFormLocationAndSize(Form f, string xml, bool reset = false) { }
        public static void UserManualResizeBegin(Form f) { }
        public static void UserManualResizeEnd(Form f, bool a, bool b) { }
        public static void MakeFormPercentageSmaller(Form f, double p) { }
        public static void CheckForValidManualLocationAndSizeAndShow(Form f, int x, int y, int h, int w, bool a, bool b, bool c) { }
    }
}
