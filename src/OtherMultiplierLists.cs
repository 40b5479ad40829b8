/*
 * Keeps thirty static string lists of multipliers entered outside the normal multiplier logic (DX,
 * section and county entries, ten lists per kind, one per band string) and shows them on a form
 * through list boxes and section label colors. The add methods store a value only if it is not
 * already in the chosen list, and the single-add variants also put each newly stored DX or county
 * value into a given ListBox through FormFunctions. DX and section values share the same add
 * methods and are told apart by string length. The add, refresh and coloring methods pick the list
 * through DetermineBandValueForProperMultiplier, which reduces band and mode to one band string.
 * The refresh and color methods wipe a display and rebuild it from the lists, and the county
 * methods keep a remaining-counties box equal to the full county list minus the worked box.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;

namespace ZalleDor
{
    class OtherMultiplierLists
    {
        /// <summary>
        /// The following declarations are multiplier values entered via the multiplier alert button and add multiplier text box.
        /// Values entered this way (like plot points) are handled by a different multiplier logic.
        /// </summary>
        public static List<string> OtherMultipliersDX160 = new List<string>();
        /// <summary>
        /// The DX family keeps one list per band string ("160" through "70", with "1.25" stored in
        /// the 125 list), and the add methods check Contains first, so no list holds a duplicate.
        /// Equality is ordinal and case-sensitive, so "ab" and "AB" count as two entries.
        /// </summary>
        public static List<string> OtherMultipliersDX80 = new List<string>();
        public static List<string> OtherMultipliersDX40 = new List<string>();
        public static List<string> OtherMultipliersDX20 = new List<string>();
        public static List<string> OtherMultipliersDX15 = new List<string>();
        public static List<string> OtherMultipliersDX10 = new List<string>();
        public static List<string> OtherMultipliersDX6 = new List<string>();
        public static List<string> OtherMultipliersDX2 = new List<string>();
        public static List<string> OtherMultipliersDX125 = new List<string>();
        public static List<string> OtherMultipliersDX70 = new List<string>();
        /// <summary>
        /// Section lists use the same band keys as the DX lists. They hold values of one to three
        /// characters, and ColorSectionsOnLoad reads them to color section labels instead of
        /// filling a listbox.
        /// </summary>
        public static List<string> OtherMultipliersSections160 = new List<string>();
        public static List<string> OtherMultipliersSections80 = new List<string>();
        public static List<string> OtherMultipliersSections40 = new List<string>();
        public static List<string> OtherMultipliersSections20 = new List<string>();
        public static List<string> OtherMultipliersSections15 = new List<string>();
        public static List<string> OtherMultipliersSections10 = new List<string>();
        public static List<string> OtherMultipliersSections6 = new List<string>();
        public static List<string> OtherMultipliersSections2 = new List<string>();
        public static List<string> OtherMultipliersSections125 = new List<string>();
        public static List<string> OtherMultipliersSections70 = new List<string>();
        /// <summary>
        /// County lists take any non-empty string, with no length split. They are filled only by
        /// the county add methods and are the only lists counted by TotalMultipliers.
        /// </summary>
        public static List<string> OtherMultipliersCounties160 = new List<string>();
        public static List<string> OtherMultipliersCounties80 = new List<string>();
        public static List<string> OtherMultipliersCounties40 = new List<string>();
        public static List<string> OtherMultipliersCounties20 = new List<string>();
        public static List<string> OtherMultipliersCounties15 = new List<string>();
        public static List<string> OtherMultipliersCounties10 = new List<string>();
        public static List<string> OtherMultipliersCounties6 = new List<string>();
        public static List<string> OtherMultipliersCounties2 = new List<string>();
        public static List<string> OtherMultipliersCounties125 = new List<string>();
        public static List<string> OtherMultipliersCounties70 = new List<string>();
        /// <summary>
        /// Empties all thirty lists but leaves listboxes and section label colors alone. Those
        /// displays change when the refresh and color methods rebuild them from the now empty
        /// lists.
        /// </summary>
        public static void ClearMultiplierLists()
        {
            // Delete all entries created by adding multipliers via the "Add multiplier" listbox
            OtherMultipliersDX160.Clear();
            OtherMultipliersDX80.Clear();
            OtherMultipliersDX40.Clear();
            OtherMultipliersDX20.Clear();
            OtherMultipliersDX15.Clear();
            OtherMultipliersDX10.Clear();
            OtherMultipliersDX6.Clear();
            OtherMultipliersDX2.Clear();
            OtherMultipliersDX125.Clear();
            OtherMultipliersDX70.Clear();
            OtherMultipliersSections160.Clear();
            OtherMultipliersSections80.Clear();
            OtherMultipliersSections40.Clear();
            OtherMultipliersSections20.Clear();
            OtherMultipliersSections15.Clear();
            OtherMultipliersSections10.Clear();
            OtherMultipliersSections6.Clear();
            OtherMultipliersSections2.Clear();
            OtherMultipliersSections125.Clear();
            OtherMultipliersSections70.Clear();
            OtherMultipliersCounties160.Clear();
            OtherMultipliersCounties80.Clear();
            OtherMultipliersCounties40.Clear();
            OtherMultipliersCounties20.Clear();
            OtherMultipliersCounties15.Clear();
            OtherMultipliersCounties10.Clear();
            OtherMultipliersCounties6.Clear();
            OtherMultipliersCounties2.Clear();
            OtherMultipliersCounties125.Clear();
            OtherMultipliersCounties70.Clear();
        }  // End clear multiplier list method

        /// <summary>
        /// Handles addition of sections and DX to the open listboxes via the plot points or the "alert multipliers" forms
        /// </summary>
        public static void AddToList(string band, string mode, string value)
        {
            // The string "DX" is length 2, so without this exact, case-sensitive check it would
            // fall into the sections branch below. A value such as "dx" is not caught here and is
            // stored as a section.
            if (value == "DX")
                return;

            // Values of four or more characters are treated as DX. A null or empty value fails
            // both this test and the sections test, so nothing is stored.
            if (value != null && value.Length > 3)
            {
                // Method 0 is below 2, so band becomes "160" whatever band and mode are passed.
                // For example, band "20" with mode "CW" still adds the value to
                // OtherMultipliersDX160.
                band = DetermineBandValueForProperMultiplier(band, mode, 0);
                // band now holds a single string, so at most one of these independent ifs can
                // match. A band string outside the ten listed stores nothing.
                if (band == "160" && !OtherMultipliersDX160.Contains(value))
                    OtherMultipliersDX160.Add(value);
                if (band == "80" && !OtherMultipliersDX80.Contains(value))
                    OtherMultipliersDX80.Add(value);
                if (band == "40" && !OtherMultipliersDX40.Contains(value))
                    OtherMultipliersDX40.Add(value);
                if (band == "20" && !OtherMultipliersDX20.Contains(value))
                    OtherMultipliersDX20.Add(value);
                if (band == "15" && !OtherMultipliersDX15.Contains(value))
                    OtherMultipliersDX15.Add(value);
                if (band == "10" && !OtherMultipliersDX10.Contains(value))
                    OtherMultipliersDX10.Add(value);
                if (band == "6" && !OtherMultipliersDX6.Contains(value))
                    OtherMultipliersDX6.Add(value);
                if (band == "2" && !OtherMultipliersDX2.Contains(value))
                    OtherMultipliersDX2.Add(value);
                if (band == "1.25" && !OtherMultipliersDX125.Contains(value))
                    OtherMultipliersDX125.Add(value);
                if (band == "70" && !OtherMultipliersDX70.Contains(value))
                    OtherMultipliersDX70.Add(value);
            } // end DX

            // Lengths 1 to 3 go to sections. This range cannot overlap the DX test above, so a
            // value lands in at most one family. For example, "ABCD" goes to DX and "AB" goes to
            // sections.
            if (value != null && value.Length > 0 && value.Length < 4)
            {
                band = DetermineBandValueForProperMultiplier(band, mode, 0);
                if (band == "160" && !OtherMultipliersSections160.Contains(value))
                    OtherMultipliersSections160.Add(value);
                if (band == "80" && !OtherMultipliersSections80.Contains(value))
                    OtherMultipliersSections80.Add(value);
                if (band == "40" && !OtherMultipliersSections40.Contains(value))
                    OtherMultipliersSections40.Add(value);
                if (band == "20" && !OtherMultipliersSections20.Contains(value))
                    OtherMultipliersSections20.Add(value);
                if (band == "15" && !OtherMultipliersSections15.Contains(value))
                    OtherMultipliersSections15.Add(value);
                if (band == "10" && !OtherMultipliersSections10.Contains(value))
                    OtherMultipliersSections10.Add(value);
                if (band == "6" && !OtherMultipliersSections6.Contains(value))
                    OtherMultipliersSections6.Add(value);
                if (band == "2" && !OtherMultipliersSections2.Contains(value))
                    OtherMultipliersSections2.Add(value);
                if (band == "1.25" && !OtherMultipliersSections125.Contains(value))
                    OtherMultipliersSections125.Add(value);
                if (band == "70" && !OtherMultipliersSections70.Contains(value))
                    OtherMultipliersSections70.Add(value);
            } // end sections
        } // End add to list master method

        /// <summary>
        /// Stores any non-null, non-empty value in a county list. There is no "DX" exclusion and no
        /// length split, and nothing is written to any listbox.
        /// </summary>
        public static void AddToListCounty(string band, string mode, string value)
        {
            if (value != null && value.Length > 0)
            {
                // Method 1 is also below 2, so the county value goes to
                // OtherMultipliersCounties160 for every band and mode passed in.
                band = DetermineBandValueForProperMultiplier(band, mode, 1);
                if (band == "160" && !OtherMultipliersCounties160.Contains(value))
                    OtherMultipliersCounties160.Add(value);
                if (band == "80" && !OtherMultipliersCounties80.Contains(value))
                    OtherMultipliersCounties80.Add(value);
                if (band == "40" && !OtherMultipliersCounties40.Contains(value))
                    OtherMultipliersCounties40.Add(value);
                if (band == "20" && !OtherMultipliersCounties20.Contains(value))
                    OtherMultipliersCounties20.Add(value);
                if (band == "15" && !OtherMultipliersCounties15.Contains(value))
                    OtherMultipliersCounties15.Add(value);
                if (band == "10" && !OtherMultipliersCounties10.Contains(value))
                    OtherMultipliersCounties10.Add(value);
                if (band == "6" && !OtherMultipliersCounties6.Contains(value))
                    OtherMultipliersCounties6.Add(value);
                if (band == "2" && !OtherMultipliersCounties2.Contains(value))
                    OtherMultipliersCounties2.Add(value);
                if (band == "1.25" && !OtherMultipliersCounties125.Contains(value))
                    OtherMultipliersCounties125.Add(value);
                if (band == "70" && !OtherMultipliersCounties70.Contains(value))
                    OtherMultipliersCounties70.Add(value);
            }
        } // End add to list county master method

        /// <summary>
        /// Same sorting rules as AddToList, except that the sections branch needs length 2 or 3
        /// here. A DX value newly stored is also appended to listbox l on form f.
        /// </summary>
        public static void AddSingleToList(string band, string mode, string value, Form f, ListBox l)
        {
            if (value == "DX")
                return;

            // Four characters or more means DX. Null skips both branches.
            if (value != null && value.Length > 3)
            {
                // Method 0 gives "160", so a new DX value is stored in OtherMultipliersDX160 and
                // shown once.
                band = DetermineBandValueForProperMultiplier(band, mode, 0);
                if (band == "160" && !OtherMultipliersDX160.Contains(value))
                {
                    OtherMultipliersDX160.Add(value);
                    // The listbox gets the value only when the list did not already hold it. A
                    // repeated value therefore adds no second line, so list and listbox stay in
                    // step as long as the listbox was last filled from this list by
                    // RefreshListboxForCurrentBand.
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "80" && !OtherMultipliersDX80.Contains(value))
                {
                    OtherMultipliersDX80.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "40" && !OtherMultipliersDX40.Contains(value))
                {
                    OtherMultipliersDX40.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "20" && !OtherMultipliersDX20.Contains(value))
                {
                    OtherMultipliersDX20.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "15" && !OtherMultipliersDX15.Contains(value))
                {
                    OtherMultipliersDX15.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "10" && !OtherMultipliersDX10.Contains(value))
                {
                    OtherMultipliersDX10.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "6" && !OtherMultipliersDX6.Contains(value))
                {
                    OtherMultipliersDX6.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "2" && !OtherMultipliersDX2.Contains(value))
                {
                    OtherMultipliersDX2.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "1.25" && !OtherMultipliersDX125.Contains(value))
                {
                    OtherMultipliersDX125.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "70" && !OtherMultipliersDX70.Contains(value))
                {
                    OtherMultipliersDX70.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
            } // end DX

            // A one-character value is stored by neither branch of this method, while AddToList
            // would store it as a section. Section entries are only stored here, and they become
            // visible through ColorSectionsOnLoad or ColorSectionsSingle, not through listbox l.
            if (value != null && value.Length > 1 && value.Length < 4)
            {
                band = DetermineBandValueForProperMultiplier(band, mode, 0);
                if (band == "160" && !OtherMultipliersSections160.Contains(value))
                    OtherMultipliersSections160.Add(value);
                if (band == "80" && !OtherMultipliersSections80.Contains(value))
                    OtherMultipliersSections80.Add(value);
                if (band == "40" && !OtherMultipliersSections40.Contains(value))
                    OtherMultipliersSections40.Add(value);
                if (band == "20" && !OtherMultipliersSections20.Contains(value))
                    OtherMultipliersSections20.Add(value);
                if (band == "15" && !OtherMultipliersSections15.Contains(value))
                    OtherMultipliersSections15.Add(value);
                if (band == "10" && !OtherMultipliersSections10.Contains(value))
                    OtherMultipliersSections10.Add(value);
                if (band == "6" && !OtherMultipliersSections6.Contains(value))
                    OtherMultipliersSections6.Add(value);
                if (band == "2" && !OtherMultipliersSections2.Contains(value))
                    OtherMultipliersSections2.Add(value);
                if (band == "1.25" && !OtherMultipliersSections125.Contains(value))
                    OtherMultipliersSections125.Add(value);
                if (band == "70" && !OtherMultipliersSections70.Contains(value))
                    OtherMultipliersSections70.Add(value);
            } // end sections

        } // End add

        /// <summary>
        /// County counterpart of AddSingleToList. Any non-empty value is stored once in the
        /// resolved county list and, only when newly added, appended to listbox l.
        /// </summary>
        public static void AddSingleToListCounties(string band, string mode, string value, Form f, ListBox l)
        {
            if (value != null && value.Length > 0)
            {
                // Method 1 resolves to "160", so every county lands in OtherMultipliersCounties160
                // whatever the band.
                band = DetermineBandValueForProperMultiplier(band, mode, 1);
                if (band == "160" && !OtherMultipliersCounties160.Contains(value))
                {
                    OtherMultipliersCounties160.Add(value);
                    // Skipped for duplicates, so the listbox never shows a county twice through
                    // this path.
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "80" && !OtherMultipliersCounties80.Contains(value))
                {
                    OtherMultipliersCounties80.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "40" && !OtherMultipliersCounties40.Contains(value))
                {
                    OtherMultipliersCounties40.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "20" && !OtherMultipliersCounties20.Contains(value))
                {
                    OtherMultipliersCounties20.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "15" && !OtherMultipliersCounties15.Contains(value))
                {
                    OtherMultipliersCounties15.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "10" && !OtherMultipliersCounties10.Contains(value))
                {
                    OtherMultipliersCounties10.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "6" && !OtherMultipliersCounties6.Contains(value))
                {
                    OtherMultipliersCounties6.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "2" && !OtherMultipliersCounties2.Contains(value))
                {
                    OtherMultipliersCounties2.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "1.25" && !OtherMultipliersCounties125.Contains(value))
                {
                    OtherMultipliersCounties125.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "70" && !OtherMultipliersCounties70.Contains(value))
                {
                    OtherMultipliersCounties70.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
            } // end counties
        } // End add to list county single

        /// <summary>
        /// Clears listbox l and refills it with the DX list for the resolved band, in the order the
        /// entries were added. Section lists are not shown here.
        /// </summary>
        public static void RefreshListboxForCurrentBand(Form f, ListBox l, string band, string mode)
        {
            // Method 0 makes band "160", so the listbox is refilled from OtherMultipliersDX160.
            band = DetermineBandValueForProperMultiplier(band, mode, 0);
            // Clearing first means entries removed by ClearMultiplierLists also disappear from the
            // display, and no item is listed twice after repeated refreshes.
            FormFunctions.SetClearAllListboxTextItems(f, l);

            string S;
            // Only the block whose band string matches runs. If band matches none of the ten, the
            // listbox is left empty.
            if (band == "160")
                foreach (string s in OtherMultipliersDX160)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "80")
                foreach (string s in OtherMultipliersDX80)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "40")
                foreach (string s in OtherMultipliersDX40)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "20")
                foreach (string s in OtherMultipliersDX20)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "15")
                foreach (string s in OtherMultipliersDX15)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "10")
                foreach (string s in OtherMultipliersDX10)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "6")
                foreach (string s in OtherMultipliersDX6)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "2")
                foreach (string s in OtherMultipliersDX2)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "1.25")
                foreach (string s in OtherMultipliersDX125)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "70")
                foreach (string s in OtherMultipliersDX70)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
        } // End refresh

        /// <summary>
        /// County version of RefreshListboxForCurrentBand: clears l, then lists the resolved county
        /// list in insertion order.
        /// </summary>
        public static void RefreshListboxForCurrentBandCounties(Form f, ListBox l, string band, string mode)
        {
            // Method 1 resolves to "160", so the listbox shows OtherMultipliersCounties160.
            band = DetermineBandValueForProperMultiplier(band, mode, 1);
            FormFunctions.SetClearAllListboxTextItems(f, l);

            string S;
            if (band == "160")
                foreach (string s in OtherMultipliersCounties160)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "80")
                foreach (string s in OtherMultipliersCounties80)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "40")
                foreach (string s in OtherMultipliersCounties40)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "20")
                foreach (string s in OtherMultipliersCounties20)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "15")
                foreach (string s in OtherMultipliersCounties15)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "10")
                foreach (string s in OtherMultipliersCounties10)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "6")
                foreach (string s in OtherMultipliersCounties6)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "2")
                foreach (string s in OtherMultipliersCounties2)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "1.25")
                foreach (string s in OtherMultipliersCounties125)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
            if (band == "70")
                foreach (string s in OtherMultipliersCounties70)
                {
                    S = s;
                    FormFunctions.SetAddTextListboxItem(f, l, S);
                }
        } // End refresh counties

        /// <summary>
        /// Sets every section label, indexes 0 to SectionCounter - 1 of MainWorker.lblSecCtl, back
        /// to the remaining-multiplier color, passing the form's back color along.
        /// </summary>
        public static void ResetSectionColors(Form f)
        {
            for (int i = 0; i < MainWorker.SectionCounter; i++)
            {
                // Called for every label regardless of its current color, so after this call no
                // label keeps the worked color.
                FormFunctions.SetNewControlColor(f, MainWorker.lblSecCtl[i], Variables.MultiplierColorRemaining, f.BackColor);
            }
        } // End reset colors

        /// <summary>
        /// Rebuilds section label colors from the section list of the current band and mode held in
        /// Variables.
        /// </summary>
        public static void ColorSectionsOnLoad(Form f)
        {
            // Resetting first returns labels of sections no longer in the list, for example after
            // ClearMultiplierLists, to the remaining color. Without it, old worked colors would
            // survive the rebuild.
            ResetSectionColors(f);
            string S;
            // The current mode is passed through RigInterface.PH_CWorDig before resolution. With
            // method 0 the result is "160", so OtherMultipliersSections160 drives the coloring,
            // and a result outside the ten cases leaves every label in the remaining color.
            switch (DetermineBandValueForProperMultiplier(Variables.currentBand, RigInterface.PH_CWorDig(Variables.currentMode), 0))
            {
                case "160":
                    foreach (string s in OtherMultipliersSections160)
                    {
                        S = s;
                        ColorSectionsSingle(f, S);
                    }
                    break;
                case "80":
                    foreach (string s in OtherMultipliersSections80)
                    {
                        S = s;
                        ColorSectionsSingle(f, S);
                    }
                    break;
                case "40":
                    foreach (string s in OtherMultipliersSections40)
                    {
                        S = s;
                        ColorSectionsSingle(f, S);
                    }
                    break;
                case "20":
                    foreach (string s in OtherMultipliersSections20)
                    {
                        S = s;
                        ColorSectionsSingle(f, S);
                    }
                    break;
                case "15":
                    foreach (string s in OtherMultipliersSections15)
                    {
                        S = s;
                        ColorSectionsSingle(f, S);
                    }
                    break;
                case "10":
                    foreach (string s in OtherMultipliersSections10)
                    {
                        S = s;
                        ColorSectionsSingle(f, S);
                    }
                    break;
                case "6":
                    foreach (string s in OtherMultipliersSections6)
                    {
                        S = s;
                        ColorSectionsSingle(f, S);
                    }
                    break;
                case "2":
                    foreach (string s in OtherMultipliersSections2)
                    {
                        S = s;
                        ColorSectionsSingle(f, S);
                    }
                    break;
                case "1.25":
                    foreach (string s in OtherMultipliersSections125)
                    {
                        S = s;
                        ColorSectionsSingle(f, S);
                    }
                    break;
                case "70":
                    foreach (string s in OtherMultipliersSections70)
                    {
                        S = s;
                        ColorSectionsSingle(f, S);
                    }
                    break;
            }
        } // End color sections method

        /// <summary>
        /// Colors the one label whose abbreviation equals section, using a linear search over the
        /// first SectionCounter entries of MainWorker.lblSecAbbr. An unknown section changes
        /// nothing.
        /// </summary>
        public static void ColorSectionsSingle(Form f, string section)
        {
            int i;
            for (i = 0; i < MainWorker.SectionCounter; i++)
            {
                // Exact, case-sensitive match, so "on" does not color a label whose abbreviation
                // is "ON".
                if (section == MainWorker.lblSecAbbr[i])
                {
                    // Skips the color call when the label already has the worked color, avoiding a
                    // redundant update while ColorSectionsOnLoad recolors many sections.
                    if (MainWorker.lblSecCtl[i].ForeColor != Variables.MultiplierColorWorked)
                    {
                        FormFunctions.SetNewControlColor(f, MainWorker.lblSecCtl[i], Variables.MultiplierColorWorked, f.BackColor);
                    }
                    // Stops at the first matching index, so if an abbreviation appeared twice in
                    // lblSecAbbr only the earlier label would change.
                    return;
                }
            }
            
        } // End color sections method

        /// <summary>
        /// Returns the sum of the ten county list counts. DX and section lists are not included.
        /// </summary>
        public static int TotalMultipliers()
        {
            int i = 0;
            int j = 0;
            int k = 0;
            // For example, 3 counties in OtherMultipliersCounties160 and none elsewhere gives i =
            // 3.
            i = OtherMultipliersCounties160.Count + OtherMultipliersCounties80.Count + OtherMultipliersCounties40.Count + OtherMultipliersCounties20.Count + OtherMultipliersCounties15.Count + OtherMultipliersCounties10.Count + OtherMultipliersCounties6.Count + OtherMultipliersCounties2.Count + OtherMultipliersCounties125.Count + OtherMultipliersCounties70.Count;
            // j and k are set to 0 and add nothing, so the return value equals i.
            j = 0;
            k = 0;
            return i + j + k;
        } // End total multipliers

        /// <summary>
        /// Rebuilds lRemain as the full county list minus every county shown in lWorked. The result
        /// depends on both CountyList and lWorked's current items.
        /// </summary>
        public static void RefreshCountyRemainingListboxOnLoad(Form f, ListBox lWorked, ListBox lRemain)
        {
            // Clearing first keeps counties from being listed twice when this runs more than once.
            FormFunctions.SetClearAllListboxTextItems(f, lRemain);
            int i;
            // Loads CountyList.CCounty entries 0 to countyCounter - 1 in array order.
            for (i = 0; i < CountyList.countyCounter; i++)
            {
                FormFunctions.SetAddTextListboxItem(f, lRemain, CountyList.CCounty[i]);
            }
            // lWorked is read directly through its Items collection, while writes to lRemain go
            // through FormFunctions.
            for (i = 0; i < lWorked.Items.Count; i++)
            {
                // Trimmed so padded items still match. Blank items are skipped because they cannot
                // name a county.
                string S = lWorked.Items[i].ToString().Trim();
                if (S.Length > 0)
                {
                    // ListBox.FindStringExact matches a whole item text ignoring case and returns
                    // -1 when there is none. For example, a worked "Adams" removes an "ADAMS"
                    // entry.
                    int Index = lRemain.FindStringExact(S);
                    if (Index > -1)
                    {
                        // Removes only the first match, so a county listed twice in CCounty leaves
                        // one copy unless lWorked also holds it twice.
                        FormFunctions.SetRemoveTextListBoxItem(f, lRemain, Index);
                    }
                }
            }
        }

        /// <summary>
        /// Removes one county from lRemain after it is worked, so the box stays equal to what
        /// RefreshCountyRemainingListboxOnLoad would build. s must not be null, and unlike the
        /// on-load method it is matched without trimming.
        /// </summary>
        public static void RefreshCountyRemainingListboxSingle(Form f, ListBox lRemain, string s)
        {
            // An empty string is skipped. A name not in lRemain gives -1, which leaves the box
            // unchanged.
            if (s.Length > 0)
            {
                int Index = lRemain.FindStringExact(s);
                if (Index > -1)
                {
                    FormFunctions.SetRemoveTextListBoxItem(f, lRemain, Index);
                }
            }
        } // End remove counties from remaining box

        /// <summary>
        /// Maps band and mode to the band string that picks a list. Method 2 passes band through
        /// unchanged, and method 3 maps mode "CW" to "160", "PH" to "80" and anything else to "40",
        /// reusing band lists as per-mode slots.
        /// </summary>
        private static string DetermineBandValueForProperMultiplier(string band, string mode, int MultiplierMethod)
        {
            // Methods 0 and 1, the only ones passed from this class, both return "160". Any value
            // other than 2 or 3, including a negative one, also ends in "160".
            if (MultiplierMethod < 2)
                // 160 band multipliers - valid on all bands
                return "160";
            else if (MultiplierMethod == 2)
            {
                // Mult per band
                return band;
            }
            else if (MultiplierMethod == 3)
            {
                // Mult per band and mode
                if (mode == "CW")
                    // 160
                    return "160";
                else if (mode == "PH")
                    // 80
                    return "80";
                else
                    // Digital 40
                    return "40";
            }
            else // Any other method
                return "160";
        }  // End determine band value method

    } // End OtherMultiplierLists class
} // End namespace
