using System.Windows.Forms;

namespace ZalleDor
{
    // Scaffold: replaced by the form itself.
    public partial class frmModeOverride : Form
    {
        public frmModeOverride(Label a, Label b) { }
    }
}
