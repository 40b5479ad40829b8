using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Which property of a control SetTextToControl writes.
    /// </summary>
    public enum ControlProperty
    {
        Text = 0
    }

    /// <summary>
    /// Control changes that may come from any thread: each one runs on the form's UI thread,
    /// through Invoke when the caller is on another thread.
    /// </summary>
    public static class FormFunctions
    {
        static readonly ToolTip SharedToolTip = new ToolTip();

        private static void OnUIThread(Control c, Action a)
        {
            if (c.InvokeRequired) c.Invoke(a);
            else a();
        }

        /// <summary>
        /// Replaces the property's text, or appends to it when replace is false.
        /// </summary>
        public static void SetTextToControl(Form f, Control c, string text, ControlProperty property = ControlProperty.Text, bool replace = true)
        {
            OnUIThread(f, () => { if (replace) c.Text = text; else c.Text += text; });
        }

        public static void SetMenuItemSafe(Form f, ToolStripMenuItem item, bool check)
        {
            OnUIThread(f, () => item.Checked = check);
        }

        public static void SetTimerEnableSafe(Form f, Timer t, bool enabled)
        {
            OnUIThread(f, () => t.Enabled = enabled);
        }

        public static void SetControlVisibility(Form f, Control c, bool visible)
        {
            OnUIThread(f, () => c.Visible = visible);
        }

        public static void SetNewControlColor(Form f, Control c, Color fore, Color back)
        {
            OnUIThread(f, () => { c.ForeColor = fore; c.BackColor = back; });
        }

        public static void SetNewFont(Form f, Control c, string family, float size, FontStyle style, GraphicsUnit unit)
        {
            OnUIThread(f, () => c.Font = new Font(family, size, style, unit));
        }

        public static void SetNewControlFocus(Form f, Control c)
        {
            OnUIThread(f, () => c.Focus());
        }

        public static void SetNewControlLocation(Form f, Control c, int x, int y)
        {
            OnUIThread(f, () => c.Location = new Point(x, y));
        }

        public static void SetNewSelectionStart(Form f, TextBox t, int start)
        {
            OnUIThread(f, () => t.SelectionStart = start);
        }

        public static void SetNewToolTip(Form f, Control c, ToolTip tip, string text)
        {
            OnUIThread(f, () => tip.SetToolTip(c, text));
        }

        public static void SetNewAccessibleDefaultActionDescription(Form f, Control c, string description)
        {
            OnUIThread(f, () => c.AccessibleDefaultActionDescription = description);
        }

        public static void BringControlToFrontItem(Form f, Control c)
        {
            OnUIThread(f, () => c.BringToFront());
        }

        public static string ReadTextBoxTextSafe(Form f, TextBox t)
        {
            string text = "";
            OnUIThread(f, () => text = t.Text);
            return text;
        }

        public static void SetAddTextListboxItem(Form f, ListBox l, string text)
        {
            OnUIThread(f, () => l.Items.Add(text));
        }

        public static void SetRemoveTextListBoxItem(Form f, ListBox l, int index)
        {
            OnUIThread(f, () => l.Items.RemoveAt(index));
        }

        public static void SetClearAllListboxTextItems(Form f, ListBox l)
        {
            OnUIThread(f, () => l.Items.Clear());
        }

        public static void SetAddTextListViewItem(Form f, ListView l, string text, string[] subItems)
        {
            OnUIThread(f, () => l.Items.Add(text).SubItems.AddRange(subItems));
        }

        public static void SetInsertAddTextListViewItem(Form f, ListView l, ListViewItem item, int index)
        {
            OnUIThread(f, () => l.Items.Insert(index, item));
        }

        /// <summary>
        /// Returns a copy of the item, which may belong to another list; the copy is in no list
        /// yet, for the caller to add or insert.
        /// </summary>
        public static ListViewItem SetAddCloneListViewItem(Form f, ListView l, ListViewItem item)
        {
            ListViewItem copy = null;
            OnUIThread(f, () => copy = (ListViewItem)item.Clone());
            return copy;
        }

        public static void SetRemoveTextListViewItem(Form f, ListView l, int index)
        {
            OnUIThread(f, () => l.Items.RemoveAt(index));
        }

        public static void SetClearListView(Form f, ListView l)
        {
            OnUIThread(f, () => l.Items.Clear());
        }

        /// <summary>
        /// BeginUpdate when begin is true, else EndUpdate.
        /// </summary>
        public static void SetUDBeginEndListView(Form f, ListView l, bool begin)
        {
            OnUIThread(f, () => { if (begin) l.BeginUpdate(); else l.EndUpdate(); });
        }

        public static void AddToolTip(Control c, string text)
        {
            SharedToolTip.SetToolTip(c, text);
        }

        /// <summary>
        /// Moves the focus from the sender to the next control in the tab order.
        /// </summary>
        public static void TabToNextField(object sender, KeyPressEventArgs e)
        {
            Control c = (Control)sender;
            Form f = c.FindForm();
            if (f != null) f.SelectNextControl(c, true, true, true, true);
        }

        /// <summary>
        /// Keys typed anywhere on a form are entered in capitals.
        /// </summary>
        public static void formGlobalKeypressGeneric(object sender, KeyPressEventArgs e)
        {
            StringFunctions.CapitalForce(e);
        }

        /// <summary>
        /// Empties every entry text box (named txtEntry...) placed directly on the form.
        /// </summary>
        public static void ClearAllEntryTextBoxes(Form f)
        {
            foreach (Control c in f.Controls)
                if (c is TextBox && c.Name.StartsWith("txtEntry")) c.Text = "";
        }

        public static void Beep()
        {
            SystemSounds.Beep.Play();
        }
    }
}
