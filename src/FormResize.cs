using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Fits forms laid out for one screen to the screen in use, follows a manual resize with the
    /// controls, and keeps a form's place and size in its own XML file (Left, Top, Width, Height
    /// through UserPreferencesGeneric).
    /// </summary>
    public static class FormResize
    {
        /// <summary>
        /// The forms were laid out on a screen whose working area held the main window's client
        /// area of 1904 x 1014.
        /// </summary>
        static readonly Size DesignScreen = new Size(1904, 1014);
        static readonly Dictionary<Form, Size> sizeAtResizeBegin = new Dictionary<Form, Size>();

        /// <summary>
        /// Scales form f, laid out with a client area of width x height, to the working area of its
        /// screen. mainWindow = 1 fills the working area from its top left corner (the main window);
        /// the second number is 0 at every call. xmlPath is not read here: the callers restore the
        /// saved place and size with OpenFormLocationAndSize afterwards.
        /// </summary>
        public static void Resize(Form f, int mainWindow, int unused, int width, int height, bool scaleControls = true, bool scaleFonts = true, string xmlPath = "")
        {
            Rectangle area = Screen.FromControl(f).WorkingArea;
            Size client;
            if (mainWindow == 1)
            {
                f.StartPosition = FormStartPosition.Manual;
                f.Location = area.Location;
                f.Size = area.Size;
                client = f.ClientSize;
            }
            else
            {
                client = new Size(width * area.Width / DesignScreen.Width, height * area.Height / DesignScreen.Height);
                f.ClientSize = client;
            }
            if (scaleControls) ScaleControls(f, (float)client.Width / width, (float)client.Height / height, scaleFonts);
            // Mono makes a message box shown in a dialog an owned form of the dialog. The dialogs
            // are not disposed, so the form lets go of it on closing; else a finalizer would lay the
            // form out after its fonts had been finalized, and the program would end.
            f.FormClosed += (s, e) => { foreach (Form owned in f.OwnedForms) f.RemoveOwnedForm(owned); };
        }

        /// <summary>Shrinks the form and its controls to part of their size (0.9 = 90%).</summary>
        public static void MakeFormPercentageSmaller(Form f, double part)
        {
            UserManualResizeBegin(f);
            f.Size = new Size((int)(f.Width * part), (int)(f.Height * part));
            UserManualResizeEnd(f, true, true);
        }

        public static void UserManualResizeBegin(Form f)
        {
            sizeAtResizeBegin[f] = f.ClientSize;
        }

        /// <summary>Scales the controls by the change of the client area since UserManualResizeBegin.</summary>
        public static void UserManualResizeEnd(Form f, bool scaleControls, bool scaleFonts)
        {
            Size before;
            if (!sizeAtResizeBegin.TryGetValue(f, out before)) return;
            sizeAtResizeBegin.Remove(f);
            if (!scaleControls || before.Width == 0 || before.Height == 0 || before == f.ClientSize) return;
            ScaleControls(f, (float)f.ClientSize.Width / before.Width, (float)f.ClientSize.Height / before.Height, scaleFonts);
        }

        /// <summary>
        /// Places and sizes the form as saved in xmlPath. False when there is no file or the saved
        /// place is not usable; the form then stays as it is.
        /// </summary>
        public static bool OpenFormLocationAndSize(Form f, string xmlPath, bool locationOnly, bool scaleControls, bool show)
        {
            if (!ApplicationPath.FileExists(xmlPath)) return false;
            UserPreferencesGeneric saved = new UserPreferencesGeneric();
            saved.LoadSettingsFile(xmlPath);
            int x, y, w, h;
            int.TryParse(saved.GetUserPerferences("Left"), out x);
            int.TryParse(saved.GetUserPerferences("Top"), out y);
            int.TryParse(saved.GetUserPerferences("Width"), out w);
            int.TryParse(saved.GetUserPerferences("Height"), out h);
            return CheckForValidManualLocationAndSizeAndShow(f, x, y, h, w, locationOnly, scaleControls, show);
        }

        /// <summary>
        /// Saves the place and size; a minimized form or reset saves zeros, which the next
        /// OpenFormLocationAndSize ignores.
        /// </summary>
        public static void SaveFormLocationAndSize(Form f, string xmlPath, bool reset = false)
        {
            Rectangle r = f.WindowState == FormWindowState.Normal ? f.Bounds : f.RestoreBounds;
            if (reset || f.WindowState == FormWindowState.Minimized) r = Rectangle.Empty;
            UserPreferencesGeneric saved = new UserPreferencesGeneric();
            saved.UpdateUserPreferences("Left", r.Left.ToString());
            saved.UpdateUserPreferences("Top", r.Top.ToString());
            saved.UpdateUserPreferences("Width", r.Width.ToString());
            saved.UpdateUserPreferences("Height", r.Height.ToString());
            saved.SaveSettingsFile(xmlPath);
        }

        /// <summary>
        /// Uses the place and size only if both sides exceed 100 pixels and the form would show on a
        /// screen; returns whether it did. show makes the form visible either way.
        /// </summary>
        public static bool CheckForValidManualLocationAndSizeAndShow(Form f, int x, int y, int h, int w, bool locationOnly, bool scaleControls, bool show)
        {
            bool valid = w > 100 && h > 100;
            if (valid)
            {
                valid = false;
                foreach (Screen s in Screen.AllScreens)
                    if (s.WorkingArea.IntersectsWith(new Rectangle(x, y, w, h))) valid = true;
            }
            if (valid)
            {
                f.StartPosition = FormStartPosition.Manual;
                f.Location = new Point(x, y);
                if (!locationOnly)
                {
                    UserManualResizeBegin(f);
                    f.Size = new Size(w, h);
                    UserManualResizeEnd(f, scaleControls, true);
                }
            }
            if (show) f.Visible = true;
            return valid;
        }

        /// <summary>
        /// Moves and sizes every control (list columns too) by fx and fy, and fonts by the smaller;
        /// below the form's own controls only fonts not taken from the parent are scaled.
        /// </summary>
        static void ScaleControls(Control parent, float fx, float fy, bool scaleFonts)
        {
            parent.SuspendLayout();
            foreach (Control c in parent.Controls)
            {
                if (scaleFonts && (parent is Form || !ReferenceEquals(c.Font, parent.Font))) c.Font = new Font(c.Font.FontFamily, c.Font.Size * Math.Min(fx, fy), c.Font.Style, c.Font.Unit);
                c.SetBounds((int)Math.Round(c.Left * fx), (int)Math.Round(c.Top * fy), (int)Math.Round(c.Width * fx), (int)Math.Round(c.Height * fy));
                ListView l = c as ListView;
                if (l != null) foreach (ColumnHeader column in l.Columns) column.Width = (int)Math.Round(column.Width * fx);
                ScaleControls(c, fx, fy, scaleFonts);
            }
            parent.ResumeLayout();
        }
    }
}
