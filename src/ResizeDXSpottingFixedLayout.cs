/*
 * Sets a fixed layout for the main form and its DX spot listview when DX spotting is enabled. The
 * caller must set f and c first, because both methods work only through these static fields.
 * ResizeForDXSpotting sets the form width, the listview's position and column order, and then its
 * height. CollapseExpandListview can also be called on its own when the previous-matches setting
 * changes.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    public class ResizeDXSpotting
    {
        public static Form f;
        public static ListView c;

        public static void ResizeForDXSpotting()
        {
            f.Left = 1;
            // The form width is 65% of the video resolution width plus 6. For example, 1920 gives
            // 1254.
            f.Width = (int)(Scaling.VideoResolutionWidth() * 0.65 + 6);

            c.Top = 133;
            c.Left = 5;
            c.Width = 608;
            if (!Variables.ListPreviousMatchesOnCallTab) c.Height = 113;
            else c.Height = 93;

            // Display order is set through the Columns.LvDXList enum values, so column indexes
            // come from that enum and not from literals.
            c.Columns[(int)Columns.LvDXList.Band].DisplayIndex = 0;
            c.Columns[(int)Columns.LvDXList.Freq].DisplayIndex = 1;
            c.Columns[(int)Columns.LvDXList.DateTime].DisplayIndex = 2;
            c.Columns[(int)Columns.LvDXList.Call].DisplayIndex = 3;
            c.Columns[(int)Columns.LvDXList.Mode].DisplayIndex = 4;
            c.Columns[(int)Columns.LvDXList.OpName].DisplayIndex = 5;
            c.Columns[(int)Columns.LvDXList.Comment].DisplayIndex = 6;
            c.Columns[(int)Columns.LvDXList.Country].DisplayIndex = 7;
            c.Columns[(int)Columns.LvDXList.Time].DisplayIndex = 8;
            c.Columns[(int)Columns.LvDXList.CQz].DisplayIndex = 9;
            c.Columns[(int)Columns.LvDXList.TZ].DisplayIndex = 10;
            c.Columns[(int)Columns.LvDXList.Cont].DisplayIndex = 11;
            c.Columns[(int)Columns.LvDXList.P].DisplayIndex = 12;
            c.Columns[(int)Columns.LvDXList.ITUz].DisplayIndex = 13;

            CollapseExpandListview();
        }

        public static void CollapseExpandListview()
        {
            // The list is 113 tall when previous matches are not listed on the call tab, and 93
            // tall when they are.
            if (!Variables.ListPreviousMatchesOnCallTab)
            {
                c.Height = 113;
            }
            else
            {
                c.Height = 93;
            }
        }
    }
}
