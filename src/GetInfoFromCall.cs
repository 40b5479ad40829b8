using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    // Scaffold: replaced by the class itself.
    public static class GetInfoFromCall { public static void GetInfoMainForm(string call, TextBox a, TextBox b, TextBox c, TextBox d, TextBox e, Label f, Label g, bool h, bool i) { } }
}
