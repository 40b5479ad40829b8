using System.Windows.Forms;

namespace ZalleDor
{
    // Scaffold: replaced by the form itself.
    public partial class frmCWMini : Form
    {
        public frmCWMini(TextBox t, Label l) { }
    }
}
