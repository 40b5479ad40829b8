using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Static helpers that build a ListView's columns from parallel arrays of header texts and
    /// widths.
    /// </summary>
    public class ListviewManager
    {
        // Headers
        public static void SetHeaders(ListView ListView, String[] Headers) // only for manual headers setting
        {
            // One header per entry, so the column order, and every later index into Columns,
            // follows the order of Headers.
            ColumnHeader[] Columns = new ColumnHeader[Headers.Length];
            for (int index = 0; index < Headers.Length; index++)
            {
                Columns[index] = new ColumnHeader();
                Columns[index].Text = Headers[index];
            }
            // Any existing columns are dropped first, so calling this twice does not append a
            // second set.
            ListView.Columns.Clear();
            ListView.Columns.AddRange(Columns);
            ListView.GridLines = true;
            ListView.FullRowSelect = true;
            ListView.HideSelection = false;
            ListView.View = View.Details;    // only for manual headers setting
        }

        /// <summary>
        /// Widths must have at least as many entries as the list has columns, or indexing past its
        /// end throws.
        /// </summary>
        public static void SetHeaderWidths(ListView ListView, int[] Widths)
        {
            for (int index = 0; index < ListView.Columns.Count; index++)
            {
                // Zero or a negative width means "fit the column to its header text" rather than
                // hiding it.
                if (Widths[index] > 0)
                {
                    ListView.Columns[index].Width = Widths[index];
                }
                else
                {
                    // In Windows Forms a width of -2 sizes the column to its header text, so a 0
                    // in the widths list still gives a visible, narrow column.
                    ListView.Columns[index].Width = -2;
                }
            }
        }

    }
}
