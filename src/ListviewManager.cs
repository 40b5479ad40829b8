/*
 * Static helpers for a WinForms ListView: they set up detail-view columns and widths, add and
 * remove rows, and copy the grid to the clipboard as tab-separated text. They also save and load
 * column order and width through UserPreferencesGeneric settings files, using string keys and
 * values. Each load method reads the file only if it exists, and deletes it when reading or
 * applying it throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalleDor
{
    public static class ListviewManager
    {
        // Headers
        public static void SetHeaders(ListView ListView, String[] Headers) // only for manual headers setting
        {
            // Builds every header first and swaps them in with one AddRange after clearing, so old
            // columns never mix with new ones.
            ColumnHeader[] Columns = new ColumnHeader[Headers.Length];
            for (int index = 0; index < Headers.Length; index++)
            {
                Columns[index] = new ColumnHeader();
                Columns[index].Text = Headers[index];
            }
            ListView.Columns.Clear();
            ListView.Columns.AddRange(Columns);
            ListView.GridLines = true;
            ListView.FullRowSelect = true;
            ListView.HideSelection = false;
            ListView.View = View.Details;    // only for manual headers setting
        }

        /// <summary>
        /// Widths needs at least one entry per column, or indexing past its end throws.
        /// </summary>
        public static void SetHeaderWidths(ListView ListView, int[] Widths)
        {
            for (int index = 0; index < ListView.Columns.Count; index++)
            {
                if (Widths[index] > 0)
                {
                    ListView.Columns[index].Width = Widths[index];
                }
                else
                {
                    // A width of -2 tells WinForms to size the column to fit its header text. Any
                    // zero or negative entry in Widths selects this.
                    ListView.Columns[index].Width = -2;
                }
            }
        }

        public static void AddItem(ListView qlv, string qitem, string[] qsubitems)
        {
            // Items.Add returns the new row, so its subitems follow the first cell in the order
            // given.
            qlv.Items.Add(qitem).SubItems.AddRange(qsubitems);
        }

        public static void InsertItem(ListView qlv, string qitem, string[] qsubitems, int row)
        {
        }

        public static void ClearItems(ListView qlv)
        {
            qlv.Items.Clear();
        }

        public static void RemoveItem(ListView qlv, int item)
        {
            qlv.Items.RemoveAt(item);
        }

        /// <summary>
        /// Output has a header line, then one line per row. Each cell ends with a tab and each line
        /// ends with CRLF. The text always has at least the header's CRLF.
        /// </summary>
        public static void CopyListViewToClipboard(ListView lv)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < lv.Columns.Count; ++i)
            {
                sb.Append(lv.Columns[i].Text);
                sb.Append("\t");
            }
            sb.Append("\r\n");
            for (int i = 0; i < lv.Items.Count; ++i)
            {
                for (int j = 0; j < lv.Columns.Count; ++j)
                {
                    // Expects each row to have a subitem per column. A row with fewer cells makes
                    // this indexer throw, and the clipboard is not set.
                    sb.Append(lv.Items[i].SubItems[j].Text);
                    sb.Append("\t");
                }
                sb.Append("\r\n");
            }
            Clipboard.SetText(sb.ToString());
        }

        
        public static void CopyListViewSelectedToClipboard(ListView lv)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < lv.Columns.Count; ++i)
            {
                sb.Append(lv.Columns[i].Text);
                sb.Append("\t");
            }
            sb.Append("\r\n");
            for (int i = 0; i < lv.Items.Count; ++i)
            {
                // Same layout as CopyListViewToClipboard, but only selected rows are written. The
                // header line is written even if nothing is selected.
                if (lv.Items[i].Selected)
                {
                    for (int j = 0; j < lv.Columns.Count; ++j)
                    {
                        sb.Append(lv.Items[i].SubItems[j].Text);
                        sb.Append("\t");
                    }
                    sb.Append("\r\n");
                }
            }
            Clipboard.SetText(sb.ToString());
        }

        #region column order
        public static void SaveColumnOrder(ListView l, string path)
        {
            try
            {
                UserPreferencesGeneric userprefs = new UserPreferencesGeneric();
                for (int i = 0; i < l.Columns.Count; i++)
                {
                    // The key is the screen position and the value is the column's own index. If
                    // column 2 is shown first, this stores "0" → "2".
                    userprefs.UpdateUserPreferences(l.Columns[i].DisplayIndex.ToString(), l.Columns[i].Index.ToString());
                }
                userprefs.SaveSettingsFile(path);
            }
            catch (Exception e)
            {  MessageBox.Show("Error saving colum order.\r\n\r\n" + e.Message + "\r\n\r\n" + path, "Error Saving File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
        }

        public static void LoadColumnOrder(ListView l, string path)
        {
            try
            {
                if (ApplicationPath.FileExists(path))
                {
                    UserPreferencesGeneric userprefs = new UserPreferencesGeneric();
                    userprefs.LoadSettingsFile(path);

                    for (int i = 0; i < l.Columns.Count; i++)
                    {
                        int index = -1;
                        // Looks up which column belongs at display position i. With "0" → "2",
                        // column 2 gets DisplayIndex 0.
                        string col = userprefs.GetUserPerferences(i.ToString());
                        if (col.Length > 0)
                        {
                            Int32.TryParse(col, out index);
                            if (index > -1) l.Columns[index].DisplayIndex = i;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error loading column order file.\r\n\r\n" + e.Message + "\r\n\r\n" + path, "Error Loading Column Order File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // A file that failed is removed, so later loads find no file and leave the columns
                // unchanged.
                ApplicationPath.DeleteFile(path);
            }
        }
        #endregion

        #region column width
        public static void SaveColumnWidth(Form f, ListView l, string path, bool AdjustForResolution = true)
        {
            try
            {
                //get adjustment factor
                double adjust = (float)1920 / (float)Screen.PrimaryScreen.WorkingArea.Width;

                //get ratio of the program environment to screen size (program width / screen width)
                double environment = (float)f.Width / (float)Screen.PrimaryScreen.WorkingArea.Width;

                UserPreferencesGeneric userprefs = new UserPreferencesGeneric();
                // When adjusting, the stored width is width / (form width / screen width) × (1920
                // / screen width). Example: a 1920-pixel working area, a 960-pixel form and a
                // 100-pixel column give 100 / 0.5 × 1.0 = 200. Otherwise the raw pixel width is
                // stored. Keys are column indexes.
                for (int i = 0; i < l.Columns.Count; i++)
                {
                    //adjust column xidth for resolution (1920x1080)
                    // then divide by environment to reflect when screen is smaller
                    if (AdjustForResolution) userprefs.UpdateUserPreferences(l.Columns[i].Index.ToString(), Math.Round((l.Columns[i].Width / environment) * adjust, 0).ToString());
                    else userprefs.UpdateUserPreferences(l.Columns[i].Index.ToString(), l.Columns[i].Width.ToString());
                }
                userprefs.SaveSettingsFile(path);
            }
            catch (Exception e) { MessageBox.Show("Error saving colum width.\r\n\r\n" + e.Message + "\r\n\r\n" + path, "Error Saving File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
        }

        public static void LoadColumnWidth(ListView l, string path)
        {
            try
            {
                if (ApplicationPath.FileExists(path))
                {
                    UserPreferencesGeneric userprefs = new UserPreferencesGeneric();
                    userprefs.LoadSettingsFile(path);

                    for (int i = 0; i < l.Columns.Count; i++)
                    {
                        // Keys are column indexes, matching SaveColumnWidth. Values are applied as
                        // stored, with no resolution factor reversed.
                        string col = userprefs.GetUserPerferences(i.ToString());
                        if (col.Length > 0)
                        {
                            int width = 0;
                            bool success = Int32.TryParse(col, out width);
                            // Entries that are empty or not integers leave that column's width
                            // unchanged.
                            if(success) l.Columns[i].Width = width;
                        }
                    }
                }
            }
            catch (Exception e)
            { 
                MessageBox.Show("Error loading column width file.\r\n\r\n" + e.Message + "\r\n\r\n" + path, "Error Loading Column Width File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Same cleanup as LoadColumnOrder: a width file that fails to load or apply is
                // removed.
                ApplicationPath.DeleteFile(path);
            }
        }
        #endregion
    }
}
