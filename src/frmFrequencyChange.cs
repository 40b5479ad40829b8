using System.Windows.Forms;

namespace ZalleDor
{
    // Scaffold: replaced by the form itself.
    public partial class frmFrequencyChange : Form
    {
        public frmFrequencyChange(TextBox t) { }
    }
}
