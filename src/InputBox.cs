using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>A modal question with one line of answer.</summary>
    public static class InputBox
    {
        /// <summary>
        /// Shows prompt with value filled in. OK returns DialogResult.OK and the typed text in
        /// value; Cancel (or closing) returns Cancel and sets value to "", which callers take as
        /// no answer.
        /// </summary>
        public static DialogResult Display(string title, string prompt, ref string value)
        {
            using (Form form = new Form())
            {
                // The prompt wraps at 760 pixels and grows downward, so long prompts show whole.
                Label label = new Label { AutoSize = true, MaximumSize = new Size(760, 0), Location = new Point(12, 12), Text = prompt };
                TextBox textBox = new TextBox { Text = value, Width = 360 };
                Button buttonOK = new Button { Text = "&OK", DialogResult = DialogResult.OK };
                Button buttonCancel = new Button { Text = "&Cancel", DialogResult = DialogResult.Cancel };
                form.Controls.AddRange(new Control[] { label, textBox, buttonOK, buttonCancel });

                textBox.Location = new Point(12, label.Bottom + 12);
                buttonOK.Location = new Point(12, textBox.Bottom + 12);
                buttonCancel.Location = new Point(buttonOK.Right + 12, buttonOK.Top);

                form.Text = title;
                form.ClientSize = new Size(System.Math.Max(label.Right, textBox.Right) + 12, buttonOK.Bottom + 12);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.AcceptButton = buttonOK;
                form.CancelButton = buttonCancel;

                DialogResult result = form.ShowDialog();
                value = result == DialogResult.OK ? textBox.Text : "";
                return result;
            }
        }
    }
}
