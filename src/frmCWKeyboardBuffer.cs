using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Type-ahead CW: each character typed is queued for sending through CW.SendBuffer, which
    /// keeps taking characters while it sends. Backspace takes back the last queued character; Esc
    /// stops sending and empties the queue.
    /// </summary>
    public partial class frmCWKeyboardBuffer : Form
    {
        private Label lblSmallDialogue;

        public frmCWKeyboardBuffer(Label l)
        {
            lblSmallDialogue = l;
            InitializeComponent();
        }

        private void frmCWKeyboardBuffer_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 600, 212, true, true, "");
        }

        private void txtBuffer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                CW.StopSendingNow();
                e.SuppressKeyPress = true;
            }
        }

        private void txtBuffer_KeyPress(object sender, KeyPressEventArgs e)
        {
            CW.SendBuffer(e.KeyChar.ToString(), lblSmallDialogue);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            CW.StopSendingNow();
            txtBuffer.Focus();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
