/*
 * Compares two ListViewItems by the text of one column for ListView sorting, either as text with
 * string.CompareTo or as floats. For descending order it swaps the operands, which reverses the
 * result. Column, NumericSort and Order are set by the caller before sorting.
 */
using System.Windows.Forms;

namespace ZalleDor
{
    class Sorter : System.Collections.IComparer
    {
        public int Column = 0;
        public bool NumericSort = false;
        public SortOrder Order = SortOrder.Ascending;
        public int Compare(object x, object y) // Compare the items in the index.
        {

            // Anything that isn't a ListViewItem compares as equal to everything.
            if (!(x is ListViewItem))
                return (0);
            if (!(y is ListViewItem))
                return (0);

            ListViewItem l1 = (ListViewItem)x;
            ListViewItem l2 = (ListViewItem)y;

            // Side effect: a column header with no Tag gets the Tag "Text"; the comparison itself
            // doesn't read it.
            if (l1.ListView.Columns[Column].Tag == null)
            {
                l1.ListView.Columns[Column].Tag = "Text";
            }
            // Example: "10" and "9" ascending come out as 9 then 10 here, but as "10" then "9" in
            // text mode, where "1" sorts before "9".
            if (NumericSort)
            {
                // float.TryParse uses the current culture; empty or non-numeric text counts as NaN,
                // which sorts before every number.
                float fl1, fl2;
                if (!float.TryParse(l1.SubItems[Column].Text, out fl1)) fl1 = float.NaN;
                if (!float.TryParse(l2.SubItems[Column].Text, out fl2)) fl2 = float.NaN;

                if (Order == SortOrder.Ascending)
                {
                    return fl1.CompareTo(fl2);
                }
                else
                {
                    return fl2.CompareTo(fl1);
                }
            }
            else
            {
                // SubItems[Column] throws ArgumentOutOfRangeException if an item has fewer
                // subitems than Column + 1.
                string str1 = l1.SubItems[Column].Text;
                string str2 = l2.SubItems[Column].Text;
                if (Order == SortOrder.Ascending)
                {                    
                    return str1.CompareTo(str2);
                }
                else
                {
                    return str2.CompareTo(str1);
                }
            }
        }
    }
}
