using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    // Scaffold: replaced by the class itself.
    public static class InputBox { public static DialogResult Display(string title, string prompt, ref string value) { value = ""; return DialogResult.Cancel; } }
}
