using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Separate Super Check Partial results window. While it is open SuperCheckPartial raises
    /// UpdateFormSCP for each typed call, and the results are drawn as ListPartials draws them in
    /// the main window. Its place and size are kept in SuperCheckPartial's frm fields.
    /// </summary>
    public partial class frmSCP : Form
    {
        private TextBox CallField;

        public frmSCP(TextBox call)
        {
            CallField = call;
            InitializeComponent();
        }

        private void frmSCP_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 500, 160, true, true, "");
            if (SuperCheckPartial.frmWidth > 100 && SuperCheckPartial.frmHeight > 50)
            {
                Location = new Point(SuperCheckPartial.frmLeft, SuperCheckPartial.frmTop);
                Size = new Size(SuperCheckPartial.frmWidth, SuperCheckPartial.frmHeight);
            }
            SuperCheckPartial.UpdateFormSCP += UpdateSCP;
            SuperCheckPartial.currentlyShowingForm = true;
        }

        /// <summary>
        /// Possible dupes are drawn WhiteSmoke on DarkRed, the partials on Gainsboro, and an exact
        /// match at offset is marked LightYellow when it is also a dupe, otherwise LightGreen.
        /// </summary>
        private void UpdateSCP(string possibleDupes, string partials, string call, int offset)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SuperCheckPartial.SCPUpdate(UpdateSCP), possibleDupes, partials, call, offset);
                return;
            }
            rtbSCP.Text = "";
            rtbSCP.BackColor = Color.Gainsboro;
            if (partials.Length == 0) return;
            if (possibleDupes.Length > 0)
            {
                rtbSCP.SelectionColor = Color.WhiteSmoke;
                rtbSCP.SelectionBackColor = Color.DarkRed;
                rtbSCP.AppendText(possibleDupes);
            }
            rtbSCP.SelectionColor = Color.Black;
            rtbSCP.SelectionBackColor = Color.Gainsboro;
            if (possibleDupes.Length > 0) rtbSCP.AppendText("  ");
            rtbSCP.AppendText(partials);
            if (offset > -1)
            {
                rtbSCP.SelectionStart = offset;
                rtbSCP.SelectionLength = call.Length;
                rtbSCP.SelectionBackColor = possibleDupes.IndexOf(call + " ") > -1 ? Color.LightYellow : Color.LightGreen;
            }
        }

        private void frmSCP_Resize(object sender, EventArgs e)
        {
            rtbSCP.Size = ClientSize;
        }

        private void rtbSCP_Click(object sender, EventArgs e)
        {
            CallField.Focus();
        }

        private void frmSCP_FormClosed(object sender, FormClosedEventArgs e)
        {
            SuperCheckPartial.UpdateFormSCP -= UpdateSCP;
            SuperCheckPartial.currentlyShowingForm = false;
            if (WindowState == FormWindowState.Normal)
            {
                SuperCheckPartial.frmLeft = Left;
                SuperCheckPartial.frmTop = Top;
                SuperCheckPartial.frmWidth = Width;
                SuperCheckPartial.frmHeight = Height;
            }
            SuperCheckPartial.SaveSettings();
        }
    }
}
