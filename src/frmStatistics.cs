/*
 * Builds a fixed-width text report of contact statistics from the shared QSO list and shows it in
 * a dialog's multiline text box. On load the form restores the saved sort choice and shows itself.
 * CalculateStatistics then writes a header, a band-by-mode table and one table per category, using
 * CheckAndAdd, WriteLines and GetTotal. It appends each finished section to txtStatData and calls
 * Application.DoEvents so the partial report paints while the rest is computed. Changing a sort
 * radio button clears the box, rebuilds the whole report and saves the choice to
 * Variables.StatisticsSortOnCount; the formloading flag keeps these handlers from rebuilding
 * during load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Reads its data from static state held elsewhere (QSOList, MainWorker, Variables,
    /// CountryList). The only shared value it writes is Variables.StatisticsSortOnCount.
    /// </summary>
    public class frmStatistics : Form
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not on the finalizer
            // path where disposing is false; the null check covers a container that was never
            // created.
            if (disposing && components is object)
            {
                // The `components` field stays null because InitializeComponent never assigns it,
                // so in practice this call is skipped.
                components.Dispose();
            }

            // The base Form disposal runs in every case, whether or not the container existed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nothing in this form assigns the container, so it keeps its null initial value.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Receives the whole report. Its fixed-width font (Courier New) is what makes the
        /// space-padded columns built by TabRightJustify line up on screen.
        /// </summary>
        private TextBox txtStatData;
        /// <summary>
        /// Copy button: puts the report text on the clipboard.
        /// </summary>
        private Button button2;
        /// <summary>
        /// Done button: closes and disposes the form.
        /// </summary>
        private Button button1;
        private GroupBox groupBox1;
        /// <summary>
        /// Alphabetical sort: category tables are ordered by key first, then by count.
        /// </summary>
        private RadioButton rbAlpha;
        /// <summary>
        /// Count sort: this option is checked by default in the designer, and the Load handler may
        /// switch the selection to rbAlpha.
        /// </summary>
        private RadioButton rbCount;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStatistics));
            txtStatData = new TextBox();
            button2 = new Button();
            button1 = new Button();
            groupBox1 = new GroupBox();
            rbAlpha = new RadioButton();
            rbCount = new RadioButton();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // txtStatData
            // 
            txtStatData.BackColor = Color.MidnightBlue;
            txtStatData.Font = new Font("Courier New", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtStatData.ForeColor = Color.WhiteSmoke;
            txtStatData.Location = new Point(12, 12);
            txtStatData.MaxLength = 99999;
            txtStatData.Multiline = true;
            txtStatData.Name = "txtStatData";
            txtStatData.ScrollBars = ScrollBars.Vertical;
            txtStatData.Size = new Size(910, 729);
            txtStatData.TabIndex = 2;
            txtStatData.TabStop = false;
            // 
            // button2
            // 
            button2.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button2.Location = new Point(12, 762);
            button2.Name = "button2";
            button2.Size = new Size(237, 32);
            button2.TabIndex = 0;
            button2.Text = "&Copy to Clipboard";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            // 
            // button1
            // 
            button1.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button1.Location = new Point(844, 762);
            button1.Name = "button1";
            button1.Size = new Size(78, 33);
            button1.TabIndex = 3;
            button1.Text = "&Done";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(rbAlpha);
            groupBox1.Controls.Add(rbCount);
            groupBox1.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBox1.Location = new Point(375, 761);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(353, 35);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;
            groupBox1.Text = "Sort By";
            // 
            // rbAlpha
            // 
            rbAlpha.AutoSize = true;
            rbAlpha.Location = new Point(186, 10);
            rbAlpha.Name = "rbAlpha";
            rbAlpha.Size = new Size(114, 21);
            rbAlpha.TabIndex = 1;
            rbAlpha.Text = "Alphabetically";
            rbAlpha.UseVisualStyleBackColor = true;
            rbAlpha.CheckedChanged += new EventHandler(rbAlpha_CheckedChanged);
            // 
            // rbCount
            // 
            rbCount.AutoSize = true;
            rbCount.Checked = true;
            rbCount.Location = new Point(78, 10);
            rbCount.Name = "rbCount";
            rbCount.Size = new Size(65, 21);
            rbCount.TabIndex = 0;
            rbCount.TabStop = true;
            rbCount.Text = "Count";
            rbCount.UseVisualStyleBackColor = true;
            rbCount.CheckedChanged += new EventHandler(rbCount_CheckedChanged);
            // 
            // frmStatistics
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            ClientSize = new Size(934, 808);
            ControlBox = false;
            Controls.Add(groupBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            Controls.Add(txtStatData);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "frmStatistics";
            Text = "Statistics  (Ctrl T)";
            Load += new EventHandler(frmStatistics_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Only builds the controls; no report text exists until the Load event runs
        /// CalculateStatistics.
        /// </summary>
        public frmStatistics()
        {
            InitializeComponent();
        }

        private void frmStatistics_Load(object sender, EventArgs e)
        {
            // Passes the design-time client size (934 by 808) to FormResize.Resize before any
            // report text is written.
            FormResize.Resize(this, 0, 0, 934, 808, true, true, "");
            // Changing the radio buttons here raises their CheckedChanged events. Because
            // formloading is still true, those handlers do not rebuild the report yet.
            if (Variables.StatisticsSortOnCount == false)
            {
                rbCount.Checked = false;
                rbAlpha.Checked = true;
            }

            // Showing the form and pumping messages first lets the empty window paint before the
            // calculation, which can take a while on a large log.
            Visible = true;
            Application.DoEvents();
            // The first build of the report. It reads rbCount.Checked, so it has to run after the
            // saved sort choice has been applied above.
            CalculateStatistics();
            // From here on, toggling a sort option rebuilds the report.
            formloading = false;
        }



        /// <summary>
        /// Returns EndingString preceded by enough spaces that, once appended to StartingString,
        /// its last character ends at column `tab`. The loop runs from StartingString.Length to tab
        /// - EndingString.Length - 1, giving tab - StartingString.Length - EndingString.Length
        /// spaces, or none if that is negative. Example: with " Band" (length 5), "CW" and tab 14,
        /// indexes 5 through 11 add 7 spaces, so the row becomes 14 characters long. Text that is
        /// too wide gets no padding and pushes later columns right.
        /// </summary>
        private string TabRightJustify(string StartingString, string EndingString, int tab)
        {
            // Callers append the returned value to the row they passed in, so StartingString must
            // be the row built so far.
            string TabString = "";
            for (int i = StartingString.Length, loopTo = tab - EndingString.Length - 1; i <= loopTo; i++)
                TabString += " ";
            return TabString + EndingString;
        }

        /// <summary>
        /// Left-aligning variant: it pads with tab - 1 - StartingString.Length spaces, so
        /// EndingString starts at zero-based index tab - 1 whatever its length. Example: a
        /// 5-character row with tab 18 gets indexes 5 through 16, which is 12 spaces, and the text
        /// starts at index 17.
        /// </summary>
        private string TabLeftJustify(string StartingString, string EndingString, int tab)
        {
            string TabString = "";
            for (int i = StartingString.Length, loopTo = tab - 2; i <= loopTo; i++)
                TabString += " ";
            return TabString + EndingString;
        }

        // Sub-routine to calculate statistics and output data in textbox
        private void CalculateStatistics()
        {

            // Header information
            var var_str = "\r\n " + Variables.userCall + "'s Contest Summary Report for ARQP\r\n";
            var_str = var_str + " Created by FENVIDEX's ARQP Contest Log (Out of State)\r\n Version 2.2  " + "                                                                                  www.fenvidex.com".Trim() + "\r\n\r\n";
            // The N0 format adds culture-specific thousands separators, so 1234 shows as "1,234"
            // under an en-US culture.
            var_str = var_str + " Total Contacts = " + QSOList.QSOlist.Count.ToString("N0") + "\r\n";
            // The total score is preferred. Only when it is exactly zero does the report fall back
            // to the summed contact points.
            double qPoints = MainWorker.TotalScore;
            if (qPoints is 0d)
                qPoints = MainWorker.TotalQSOPoints;
            var_str = var_str + " Total Points = " + qPoints.ToString("N0") + "\r\n\r\n";
            // The text box is replaced here, not appended to, so a rebuild starts from a fresh
            // header. Every later section appends to this text.
            txtStatData.Text = var_str;
            Application.DoEvents();

            // Create List
            var QStat = new List<VariablesQSOStatistics>();
            // The same index variable is reused by all the counting loops below.
            int i;
            // Creates one zeroed row per entry of MainWorker.BandList, in list order. That order
            // is the row order of the band table.
            var loopTo = MainWorker.BandList.Count - 1;
            for (i = 0; i <= loopTo; i++)
            {
                var q = new VariablesQSOStatistics();
                q.fldBand = MainWorker.BandList[i];
                q.CWTot = 0;
                q.PHTot = 0;
                q.DIGTot = 0;
                QStat.Add(q);
            }

            // Count for Band
            var loopTo1 = QSOList.QSOlist.Count - 1;
            // For each contact, scans the rows for its band and adds it to the matching mode
            // total. Modes are compared exactly against "CW", "PH" and "DIG". A contact whose band
            // is not in BandList, or whose mode is none of these, lands in no row but still counts
            // in QSOlist.Count.
            for (i = 0; i <= loopTo1; i++)
            {
                var loopTo2 = QStat.Count - 1;
                for (int j = 0; j <= loopTo2; j++)
                {
                    if (QSOList.QSOlist[i].fldBand == QStat[j].fldBand)
                    {
                        if (QSOList.QSOlist[i].fldModeContest == "CW")
                        {
                            QStat[j].CWTot += 1;
                            // Stops scanning rows once the contact has been counted.
                            break;
                        }

                        if (QSOList.QSOlist[i].fldModeContest == "PH")
                        {
                            QStat[j].PHTot += 1;
                            break;
                        }

                        if (QSOList.QSOlist[i].fldModeContest == "DIG")
                        {
                            QStat[j].DIGTot += 1;
                            break;
                        }
                    }
                }
            }

            // Write Band
            if (QSOList.QSOlist.Count > 0)
            {
                // The initial value is overwritten by TryParse. If parsing fails, the start time
                // is simply left blank.
                DateTime d = Convert.ToDateTime("1099/01/01");
                // The start and end of the period are the first and last entries in list order,
                // not the earliest and latest times found.
                var validStartDate = DateTime.TryParse(QSOList.QSOlist[0].fldTimeOnStr, out d);
                string sStartTime = "";
                if (validStartDate)
                    sStartTime = d.ToString("HH:mm");
                d = Convert.ToDateTime("1099/01/01");
                var validEndDate = DateTime.TryParse(QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldTimeOnStr, out d);
                string sEndTate = "";
                if (validEndDate)
                    sEndTate = d.ToString("HH:mm");
                // The date strings are printed exactly as stored; only the times are reformatted
                // as HH:mm.
                var_str = " Operating Period: " + QSOList.QSOlist[0].fldDateStr + " " + sStartTime + " - " + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldDateStr + " " + sEndTate + "\r\n\r\n";

                // Calculate operating hours
                if (QSOList.QSOlist.Count > 1)
                {
                    // Any exception abandons the rest of the op-time lines, but lines already
                    // added to var_str are kept and the report continues.
                    try
                    {
                        // The argument is in seconds: 1800 is the 30-minute break threshold shown
                        // in the label. Hours are printed as Days * 24 + Hours so totals past a
                        // day do not wrap; 90000 seconds is 1 day 1 hour and prints as "25:00:00".
                        TimeSpan opHours = TimeSpan.FromSeconds(MainWorker.RobotCalculatedSecondsWorked(1800d));
                        var_str = var_str + " Total op time (breaks > 30 min deducted): " + (opHours.Days * 24 + opHours.Hours).ToString("N0") + ":" + opHours.Minutes.ToString("D2") + ":" + opHours.Seconds.ToString("D2") + "\r\n";
                        // Same calculation again with a 3600-second (60-minute) break threshold.
                        TimeSpan opHours2 = TimeSpan.FromSeconds(MainWorker.RobotCalculatedSecondsWorked(3600d));
                        var_str = var_str + " Total op time (breaks > 60 min deducted): " + (opHours2.Days * 24 + opHours2.Hours).ToString("N0") + ":" + opHours2.Minutes.ToString("D2") + ":" + opHours2.Seconds.ToString("D2") + "\r\n\r\n";
                        // Contacts divided by the 30-minute-threshold hours. For example, 120
                        // contacts over 4 hours print as "30.0".
                        var_str = var_str + " Avg Qs/Hr (breaks > 30 min deducted): " + (QSOList.QSOlist.Count / opHours.TotalHours).ToString("N1") + "\r\n\r\n";
                    }
                    catch
                    {
                    }
                }

                // Count contacts by band / mode
                var_str += "\r\n Total Contacts by Band and Mode:\r\n\r\n";
                // Builds the header row so that each title's right edge falls at column 14, 22,
                // 30, 38 or 46. The data and total rows use the same columns.
                string nRow = "";
                nRow += " Band";
                nRow += TabRightJustify(nRow, "CW", 14);
                nRow += TabRightJustify(nRow, "Phone", 22);
                nRow += TabRightJustify(nRow, "Dig", 30);
                nRow += TabRightJustify(nRow, "Total", 38);
                nRow += TabRightJustify(nRow, "%", 46);
                var_str = var_str + nRow + "\r\n";
                nRow = "";
                nRow += " ----";
                nRow += TabRightJustify(nRow, "--", 14);
                nRow += TabRightJustify(nRow, "-----", 22);
                nRow += TabRightJustify(nRow, "---", 30);
                nRow += TabRightJustify(nRow, "-----", 38);
                nRow += TabRightJustify(nRow, "---", 46);
                var_str = var_str + nRow + "\r\n";
                i = 0;
                var loopTo3 = QStat.Count - 1;
                for (i = 0; i <= loopTo3; i++)
                {
                    // Bands with no CW, phone or digital contacts are left out of the table.
                    if (QStat[i].CWTot > 0 | QStat[i].PHTot > 0 | QStat[i].DIGTot > 0)
                    {
                        nRow = "";
                        // Right-aligns the band name so it ends at column 5.
                        nRow += TabRightJustify(nRow, QStat[i].fldBand, 5);
                        nRow += TabRightJustify(nRow, QStat[i].CWTot.ToString("N0"), 14);
                        nRow += TabRightJustify(nRow, QStat[i].PHTot.ToString("N0"), 22);
                        nRow += TabRightJustify(nRow, QStat[i].DIGTot.ToString("N0"), 30);
                        double total = QStat[i].CWTot + QStat[i].PHTot + QStat[i].DIGTot;
                        // The percentage is taken against all contacts, not the sum of this table;
                        // 30 of 200 contacts shows as "15".
                        double percent = total / QSOList.QSOlist.Count * 100d;
                        nRow += TabRightJustify(nRow, total.ToString("N0"), 38);
                        nRow += TabRightJustify(nRow, percent.ToString("N0"), 46);
                        var_str = var_str + nRow + "\r\n";
                    }
                }

                // last line
                nRow = "";
                // A single leading space, so the separator dashes land in the same columns as
                // those above.
                nRow += " ";
                nRow += TabRightJustify(nRow, "--", 14);
                nRow += TabRightJustify(nRow, "-----", 22);
                nRow += TabRightJustify(nRow, "---", 30);
                nRow += TabRightJustify(nRow, "-----", 38);
                nRow += TabRightJustify(nRow, "---", 46);
                var_str = var_str + nRow + "\r\n";
                nRow = "";
                nRow += " Total";
                // The Total row uses MainWorker's mode counters and the full list count, not sums
                // of the rows above, so it can differ from the column sums. The percentage is
                // fixed at "100".
                nRow += TabRightJustify(nRow, MainWorker.CWContactCount.ToString("N0"), 14);
                nRow += TabRightJustify(nRow, MainWorker.PHContactCount.ToString("N0"), 22);
                nRow += TabRightJustify(nRow, MainWorker.DIGContactCount.ToString("N0"), 30);
                nRow += TabRightJustify(nRow, QSOList.QSOlist.Count.ToString("N0"), 38);
                nRow += TabRightJustify(nRow, "100", 46);
                var_str = var_str + nRow + "\r\n";
                // Appends the band section and lets the UI repaint before the category tables are
                // built.
                txtStatData.Text = txtStatData.Text + var_str;
                Application.DoEvents();

                // Count contacts by section
                QStat.Clear();
                var loopTo4 = QSOList.QSOlist.Count - 1;
                for (i = 0; i <= loopTo4; i++)
                    CheckAndAdd(QSOList.QSOlist[i].fldSection, QStat);
                // A category is printed only when it has at least two distinct values. A log where
                // every contact shares one value, including all null or all empty, shows no
                // section.
                if (QStat.Count > 1)
                {
                    var_str = "\r\n\r\n\r\n Total Contacts by Section:\r\n\r\n Section     Total     %\r\n";
                    var_str += " -------     -----   ---\r\n";
                    // Count sort is descending by count with ties broken by key; alphabetical sort
                    // is ascending by key with ties broken by count. LINQ's default string
                    // comparer is culture-sensitive, and null keys sort first.
                    if (rbCount.Checked)
                        QStat = QStat.OrderByDescending(x => x.CWTot).ThenBy(x => x.fldBand).ToList();
                    else
                        QStat = QStat.OrderBy(x => x.fldBand).ThenByDescending(x => x.CWTot).ToList();
                    // WriteLines resets the row argument itself, so the leftover band-table row
                    // passed in does not appear. Tab 18 puts counts ending at column 18 and
                    // percentages at column 24, under the header's "Total" and "%".
                    txtStatData.Text = txtStatData.Text + WriteLines(nRow, var_str, QStat, 18, false);
                    // The total is the number of distinct non-empty keys, not contacts: keys "ON",
                    // "QC" and "" give "2".
                    txtStatData.Text = txtStatData.Text + "\r\n Total = " + GetTotal(QStat);
                    Application.DoEvents();
                }

                // Count contacts by state / province
                QStat.Clear();
                var loopTo5 = QSOList.QSOlist.Count - 1;
                for (i = 0; i <= loopTo5; i++)
                    CheckAndAdd(QSOList.QSOlist[i].fldState, QStat);
                // The state table follows the same pattern: at least two distinct values are
                // needed before it is printed.
                if (QStat.Count > 1)
                {
                    var_str = "\r\n\r\n\r\n Total Contacts by State \\ Prov:\r\n\r\n State       Total     %\r\n";
                    var_str += " -----       -----   ---\r\n";
                    if (rbCount.Checked)
                        QStat = QStat.OrderByDescending(x => x.CWTot).ThenBy(x => x.fldBand).ToList();
                    else
                        QStat = QStat.OrderBy(x => x.fldBand).ThenByDescending(x => x.CWTot).ToList();
                    // Same column layout as the section table: counts end at column 18 and
                    // percentages at 24.
                    txtStatData.Text = txtStatData.Text + WriteLines(nRow, var_str, QStat, 18, false);
                    txtStatData.Text = txtStatData.Text + "\r\n Total = " + GetTotal(QStat);
                    Application.DoEvents();
                }

                // Count contacts by SPC
                QStat.Clear();
                var loopTo6 = QSOList.QSOlist.Count - 1;
                for (i = 0; i <= loopTo6; i++)
                    CheckAndAdd(QSOList.QSOlist[i].fldSPC, QStat);
                // SPC values are grouped exactly as stored, so differences in case give separate
                // rows.
                if (QStat.Count > 1)
                {
                    var_str = "\r\n\r\n\r\n Total Contacts by SPC:\r\n\r\n SPC         Total     %\r\n";
                    var_str += " -----       -----   ---\r\n";
                    if (rbCount.Checked)
                        QStat = QStat.OrderByDescending(x => x.CWTot).ThenBy(x => x.fldBand).ToList();
                    else
                        QStat = QStat.OrderBy(x => x.fldBand).ThenByDescending(x => x.CWTot).ToList();
                    txtStatData.Text = txtStatData.Text + WriteLines(nRow, var_str, QStat, 18, false);
                    txtStatData.Text = txtStatData.Text + "\r\n Total = " + GetTotal(QStat);
                    Application.DoEvents();
                }

                // Count contacts by country
                QStat.Clear();
                var loopTo7 = QSOList.QSOlist.Count - 1;
                for (i = 0; i <= loopTo7; i++)
                    CheckAndAdd(QSOList.QSOlist[i].fldCountryWorked, QStat);
                // Besides gating the country table, this condition also gates the distance and
                // bearing block that reuses the sorted country list.
                if (QStat.Count > 1)
                {
                    var_str = "\r\n\r\n\r\n Total Contacts by Country:\r\n\r\n Country                      Total     %\r\n";
                    var_str += " -------                      -----   ---\r\n";
                    if (rbCount.Checked)
                        QStat = QStat.OrderByDescending(x => x.CWTot).ThenBy(x => x.fldBand).ToList();
                    else
                        QStat = QStat.OrderBy(x => x.fldBand).ThenByDescending(x => x.CWTot).ToList();
                    // A wider tab of 35 leaves room for long country names.
                    txtStatData.Text = txtStatData.Text + WriteLines(nRow, var_str, QStat, 35, false);
                    txtStatData.Text = txtStatData.Text + "\r\n Total = " + GetTotal(QStat);
                    Application.DoEvents();

                    // Total DX Miles
                    try
                    {
                        double totalMiles = 0.0d;
                        int totalWorkedInMiles = 0;
                        double dXCountryHeadingAS = 0.0d;
                        int dXCountryHeadingCountAS = 0;
                        double dXCountryHeadingEU = 0.0d;
                        int dXCountryHeadingCountEU = 0;
                        double dXCountryHeadingNA = 0.0d;
                        int dXCountryHeadingCountNA = 0;
                        double dXCountryHeadingOC = 0.0d;
                        int dXCountryHeadingCountOC = 0;
                        double dXCountryHeadingSA = 0.0d;
                        int dXCountryHeadingCountSA = 0;
                        double dXCountryHeadingAF = 0.0d;
                        int dXCountryHeadingCountAF = 0;
                        int s;
                        var loopTo8 = QStat.Count - 1;
                        for (s = 0; s <= loopTo8; s++)
                        {
                            // Skips null or empty countries and the user's own country.
                            if (QStat[s].fldBand is not null && QStat[s].fldBand.Length > 0 && QStat[s].fldBand != Variables.userCountry)
                            {
                                // A result of -1 means the name was not found in CountryList, and
                                // that country is skipped.
                                int countryIndex = CountryList.FindCountryArrayIndexNumber(QStat[s].fldBand);
                                if (countryIndex > -1)
                                {
                                    // Distance is measured from the country's single stored
                                    // coordinate to the user's position and weighted by the
                                    // contact count. Example: 3 contacts with a country at
                                    // distance 1000 add 3000 to the total and 3 to the contact
                                    // count.
                                    double coordDistance = MainWorker.CalculateDistance(CountryList.countryLatitude[countryIndex], CountryList.countryLongitude[countryIndex], Variables.userLatitude, Variables.userLongitude);
                                    totalMiles += coordDistance * QStat[s].CWTot;
                                    totalWorkedInMiles += QStat[s].CWTot;
                                    string cty = CountryList.countryContinent[countryIndex];
                                    // Bearings are summed per continent weighted by contacts, for
                                    // a mean later: 2 contacts at 40 and 1 at 70 average (80 + 70)
                                    // / 3 = 50.
                                    double coordBearing = MainWorker.CalculateBearing(CountryList.countryLatitude[countryIndex], CountryList.countryLongitude[countryIndex], Variables.userLatitude, Variables.userLongitude);
                                    // A null continent becomes an empty string and matches no
                                    // case. A contact with an unlisted continent code still counts
                                    // toward miles but not toward any bearing.
                                    switch (cty ?? "")
                                    {
                                        case "EU":
                                            {
                                                dXCountryHeadingEU += coordBearing * QStat[s].CWTot;
                                                dXCountryHeadingCountEU += QStat[s].CWTot;
                                                break;
                                            }

                                        case "NA":
                                            {
                                                dXCountryHeadingNA += coordBearing * QStat[s].CWTot;
                                                dXCountryHeadingCountNA += QStat[s].CWTot;
                                                break;
                                            }

                                        case "SA":
                                            {
                                                dXCountryHeadingSA += coordBearing * QStat[s].CWTot;
                                                dXCountryHeadingCountSA += QStat[s].CWTot;
                                                break;
                                            }

                                        case "OC":
                                            {
                                                dXCountryHeadingOC += coordBearing * QStat[s].CWTot;
                                                dXCountryHeadingCountOC += QStat[s].CWTot;
                                                break;
                                            }

                                        case "AF":
                                            {
                                                dXCountryHeadingAF += coordBearing * QStat[s].CWTot;
                                                dXCountryHeadingCountAF += QStat[s].CWTot;
                                                break;
                                            }

                                        case "AS":
                                            {
                                                dXCountryHeadingAS += coordBearing * QStat[s].CWTot;
                                                dXCountryHeadingCountAS += QStat[s].CWTot;
                                                break;
                                            }
                                    }
                                }
                            }
                        }

                        // Prints only when some distance was accumulated, so a log with no foreign
                        // countries found in CountryList shows nothing here.
                        if (totalMiles > 0d & totalWorkedInMiles > 0)
                        {
                            txtStatData.Text = txtStatData.Text + "\r\n\r\n\r\n Total DX Miles (QSOs in " + Variables.userCountry + " not counted) = " + totalMiles.ToString("N0");
                            // Average is total distance over the contacts that contributed: 3000
                            // over 3 gives "1,000".
                            txtStatData.Text = txtStatData.Text + "\r\n Average miles per DX QSO = " + (totalMiles / totalWorkedInMiles).ToString("N0");

                            // Write dx country heading
                            txtStatData.Text = txtStatData.Text + "\r\n\r\n\r\n Average bearing to the entities worked in each continent.\r\n QSOs in " + Variables.userCountry + " not counted.\r\n\r\n";
                            // Only continents with contacts are printed. TabRightJustify("",
                            // value, 3) right-aligns the bearing in three columns, so "45" prints
                            // as " 45".
                            if (dXCountryHeadingCountAF > 0d)
                                txtStatData.Text = txtStatData.Text + " AF = " + TabRightJustify("", (dXCountryHeadingAF / dXCountryHeadingCountAF).ToString("N0"), 3) + "\r\n";
                            if (dXCountryHeadingCountAS > 0d)
                                txtStatData.Text = txtStatData.Text + " AS = " + TabRightJustify("", (dXCountryHeadingAS / dXCountryHeadingCountAS).ToString("N0"), 3) + "\r\n";
                            if (dXCountryHeadingCountEU > 0d)
                                txtStatData.Text = txtStatData.Text + " EU = " + TabRightJustify("", (dXCountryHeadingEU / dXCountryHeadingCountEU).ToString("N0"), 3) + "\r\n";
                            if (dXCountryHeadingCountNA > 0d)
                                txtStatData.Text = txtStatData.Text + " NA = " + TabRightJustify("", (dXCountryHeadingNA / dXCountryHeadingCountNA).ToString("N0"), 3) + "\r\n";
                            if (dXCountryHeadingCountOC > 0d)
                                txtStatData.Text = txtStatData.Text + " OC = " + TabRightJustify("", (dXCountryHeadingOC / dXCountryHeadingCountOC).ToString("N0"), 3) + "\r\n";
                            if (dXCountryHeadingCountSA > 0d)
                                txtStatData.Text = txtStatData.Text + " SA = " + TabRightJustify("", (dXCountryHeadingSA / dXCountryHeadingCountSA).ToString("N0"), 3) + "\r\n";
                            Application.DoEvents();
                        }
                    }
                    catch
                    {
                    }
                }

                // Count contacts by continent
                QStat.Clear();
                // Continent table: same counting pattern, keyed by the contact's continent value.
                var loopTo9 = QSOList.QSOlist.Count - 1;
                for (i = 0; i <= loopTo9; i++)
                    CheckAndAdd(QSOList.QSOlist[i].fldContinent, QStat);
                if (QStat.Count > 1)
                {
                    var_str = "\r\n\r\n Total Contacts by Continent:\r\n\r\n Continent   Total     %\r\n";
                    var_str += " ---------   -----   ---\r\n";
                    if (rbCount.Checked)
                        QStat = QStat.OrderByDescending(x => x.CWTot).ThenBy(x => x.fldBand).ToList();
                    else
                        QStat = QStat.OrderBy(x => x.fldBand).ThenByDescending(x => x.CWTot).ToList();
                    txtStatData.Text = txtStatData.Text + WriteLines(nRow, var_str, QStat, 18, false);
                    txtStatData.Text = txtStatData.Text + "\r\n Total = " + GetTotal(QStat);
                    Application.DoEvents();
                }

                // Count contacts by CQZone
                QStat.Clear();
                var loopTo10 = QSOList.QSOlist.Count - 1;
                // CQ zone values are compared as stored strings.
                for (i = 0; i <= loopTo10; i++)
                    CheckAndAdd(QSOList.QSOlist[i].fldCQZone, QStat);
                if (QStat.Count > 1)
                {
                    var_str = "\r\n\r\n\r\n Total Contacts by CQ Zone:\r\n\r\n CQ Zone   Total     %\r\n";
                    var_str += " -------   -----   ---\r\n";
                    if (rbCount.Checked)
                        QStat = QStat.OrderByDescending(x => x.CWTot).ThenBy(x => x.fldBand).ToList();
                    else
                        QStat = QStat.OrderBy(x => x.fldBand).ThenByDescending(x => x.CWTot).ToList();
                    // A narrower tab of 16 matches the shorter "CQ Zone" header.
                    txtStatData.Text = txtStatData.Text + WriteLines(nRow, var_str, QStat, 16, false);
                    txtStatData.Text = txtStatData.Text + "\r\n Total = " + GetTotal(QStat);
                    Application.DoEvents();
                }

                // Count contacts by Grid
                QStat.Clear();
                var loopTo11 = QSOList.QSOlist.Count - 1;
                // Grid table: each distinct grid string becomes its own row.
                for (i = 0; i <= loopTo11; i++)
                    CheckAndAdd(QSOList.QSOlist[i].fldGridR, QStat);
                if (QStat.Count > 1)
                {
                    var_str = "\r\n\r\n\r\n Total Contacts by Grid:\r\n\r\n Grid        Total     %\r\n";
                    var_str += " ---------   -----   ---\r\n";
                    if (rbCount.Checked)
                        QStat = QStat.OrderByDescending(x => x.CWTot).ThenBy(x => x.fldBand).ToList();
                    else
                        QStat = QStat.OrderBy(x => x.fldBand).ThenByDescending(x => x.CWTot).ToList();
                    txtStatData.Text = txtStatData.Text + WriteLines(nRow, var_str, QStat, 18, false);
                    txtStatData.Text = txtStatData.Text + "\r\n Total = " + GetTotal(QStat);
                    Application.DoEvents();
                }

                // Count contacts by county
                QStat.Clear();
                var loopTo12 = QSOList.QSOlist.Count - 1;
                for (i = 0; i <= loopTo12; i++)
                {
                    // Only contacts whose state is exactly two characters and whose county is
                    // non-empty are counted. The key is the upper-cased state, a space and the
                    // county, so "ny" and "Kings" give "NY Kings".
                    if (QSOList.QSOlist[i].fldState is object && QSOList.QSOlist[i].fldState.Length == 2 && QSOList.QSOlist[i].fldCountyR is object && QSOList.QSOlist[i].fldCountyR.Length > 0)
                        CheckAndAdd(QSOList.QSOlist[i].fldState.ToUpper() + " " + QSOList.QSOlist[i].fldCountyR, QStat);
                }

                if (QStat.Count > 1)
                {
                    var_str = "\r\n\r\n\r\n Total Contacts by County:\r\n\r\n County            Total     %\r\n";
                    var_str += " ---------         -----   ---\r\n";
                    if (rbCount.Checked)
                        QStat = QStat.OrderByDescending(x => x.CWTot).ThenBy(x => x.fldBand).ToList();
                    else
                        QStat = QStat.OrderBy(x => x.fldBand).ThenByDescending(x => x.CWTot).ToList();
                    // Percentages here are still taken against all contacts, so a log with some
                    // county-less contacts sums to less than 100.
                    txtStatData.Text = txtStatData.Text + WriteLines(nRow, var_str, QStat, 24, false);
                    txtStatData.Text = txtStatData.Text + "\r\n Total = " + GetTotal(QStat);
                    Application.DoEvents();
                }

                // Count contacts by QTH Group
                QStat.Clear();
                var loopTo13 = QSOList.QSOlist.Count - 1;
                // QTH group table: counted and sorted like the other categories.
                for (i = 0; i <= loopTo13; i++)
                    CheckAndAdd(QSOList.QSOlist[i].fldQTHGroup, QStat);
                if (QStat.Count > 1)
                {
                    var_str = "\r\n\r\n\r\n Total Contacts by QTH Group:\r\n\r\n QTH Group   Total     %\r\n";
                    var_str += " --------    -----   ---\r\n";
                    if (rbCount.Checked)
                        QStat = QStat.OrderByDescending(x => x.CWTot).ThenBy(x => x.fldBand).ToList();
                    else
                        QStat = QStat.OrderBy(x => x.fldBand).ThenByDescending(x => x.CWTot).ToList();
                    txtStatData.Text = txtStatData.Text + WriteLines(nRow, var_str, QStat, 18, false);
                    txtStatData.Text = txtStatData.Text + "\r\n Total = " + GetTotal(QStat);
                    Application.DoEvents();
                }

                // Count contacts by Initials
                QStat.Clear();
                var loopTo14 = QSOList.QSOlist.Count - 1;
                // Initials table: counted and sorted like the other categories.
                for (i = 0; i <= loopTo14; i++)
                    CheckAndAdd(QSOList.QSOlist[i].fldInitials, QStat);
                if (QStat.Count > 1)
                {
                    var_str = "\r\n\r\n\r\n Total Contacts by Initials:\r\n\r\n Initials    Total     %\r\n";
                    var_str += " --------    -----   ---\r\n";
                    if (rbCount.Checked)
                        QStat = QStat.OrderByDescending(x => x.CWTot).ThenBy(x => x.fldBand).ToList();
                    else
                        QStat = QStat.OrderBy(x => x.fldBand).ThenByDescending(x => x.CWTot).ToList();
                    txtStatData.Text = txtStatData.Text + WriteLines(nRow, var_str, QStat, 18, false);
                    txtStatData.Text = txtStatData.Text + "\r\n Total = " + GetTotal(QStat);
                    Application.DoEvents();
                }

                // Count contacts by Operator
                QStat.Clear();
                var loopTo15 = QSOList.QSOlist.Count - 1;
                // Operator table: counted and sorted like the other categories.
                for (i = 0; i <= loopTo15; i++)
                    CheckAndAdd(QSOList.QSOlist[i].fldOperator, QStat);
                if (QStat.Count > 1)
                {
                    var_str = "\r\n\r\n\r\n Total Contacts by Operator:\r\n\r\n Operator    Total     %\r\n";
                    var_str += " --------    -----   ---\r\n";
                    if (rbCount.Checked)
                        QStat = QStat.OrderByDescending(x => x.CWTot).ThenBy(x => x.fldBand).ToList();
                    else
                        QStat = QStat.OrderBy(x => x.fldBand).ThenByDescending(x => x.CWTot).ToList();
                    txtStatData.Text = txtStatData.Text + WriteLines(nRow, var_str, QStat, 18, false);
                    txtStatData.Text = txtStatData.Text + "\r\n Total = " + GetTotal(QStat);
                    Application.DoEvents();
                }

                // Count contacts by Station
                QStat.Clear();
                var loopTo16 = QSOList.QSOlist.Count - 1;
                // Station table: counted like the other categories; tab 24 is used below for
                // longer names.
                for (i = 0; i <= loopTo16; i++)
                    CheckAndAdd(QSOList.QSOlist[i].fldStation, QStat);
                // Station Name Count.
                if (QStat.Count > 1)
                {
                    var_str = "\r\n\r\n\r\n Total Contacts by Station:\r\n\r\n Station           Total     %\r\n";
                    var_str += " -------           -----   ---\r\n";
                    if (rbCount.Checked)
                        QStat = QStat.OrderByDescending(x => x.CWTot).ThenBy(x => x.fldBand).ToList();
                    else
                        QStat = QStat.OrderBy(x => x.fldBand).ThenByDescending(x => x.CWTot).ToList();
                    txtStatData.Text = txtStatData.Text + WriteLines(nRow, var_str, QStat, 24, false);
                    txtStatData.Text = txtStatData.Text + "\r\n Total = " + GetTotal(QStat);
                    Application.DoEvents();
                }

                // Count contacts by Computer
                QStat.Clear();
                var loopTo17 = QSOList.QSOlist.Count - 1;
                // Computer table: keyed by the computer name stored on each contact.
                for (i = 0; i <= loopTo17; i++)
                    CheckAndAdd(QSOList.QSOlist[i].fldComputerName, QStat);
                // Computer Name Count
                if (QStat.Count > 1)
                {
                    var_str = "\r\n\r\n\r\n Total Contacts by Computer:\r\n\r\n Computer          Total     %\r\n";
                    var_str += " -------           -----   ---\r\n";
                    if (rbCount.Checked)
                        QStat = QStat.OrderByDescending(x => x.CWTot).ThenBy(x => x.fldBand).ToList();
                    else
                        QStat = QStat.OrderBy(x => x.fldBand).ThenByDescending(x => x.CWTot).ToList();
                    txtStatData.Text = txtStatData.Text + WriteLines(nRow, var_str, QStat, 24, false);
                    txtStatData.Text = txtStatData.Text + "\r\n Total = " + GetTotal(QStat);
                    Application.DoEvents();
                }

                // Count contacts by Transmitter ID (number)
                QStat.Clear();
                var loopTo18 = QSOList.QSOlist.Count - 1;
                // Transmitter ID table: IDs are grouped as stored strings.
                for (i = 0; i <= loopTo18; i++)
                    CheckAndAdd(QSOList.QSOlist[i].fldTransmitterID, QStat);
                // Trns ID Count
                if (QStat.Count > 1)
                {
                    var_str = "\r\n\r\n\r\n Total Contacts by Trns ID:" + "\r\n\r\n" + " Trns ID   Total     %\r\n";
                    var_str += " -------   -----   ---\r\n";
                    if (rbCount.Checked)
                        QStat = QStat.OrderByDescending(x => x.CWTot).ThenBy(x => x.fldBand).ToList();
                    else
                        QStat = QStat.OrderBy(x => x.fldBand).ThenByDescending(x => x.CWTot).ToList();
                    // Tab 16 matches the "Trns ID" header width.
                    txtStatData.Text = txtStatData.Text + WriteLines(nRow, var_str, QStat, 16, false);
                    txtStatData.Text = txtStatData.Text + "\r\n Total = " + GetTotal(QStat);
                    Application.DoEvents();
                }
            }
            else
                txtStatData.Text += "\r\n\r\nThere isn't currently enough data to generate additional statistics.  There must be at least two different items (such as two different states, two different sections, two different countries, etc.) for a statistical category to appear.\r\n\r\nPlease enter some contacts and try again!";
        }

        // Statistical calculations
        private void DoCount(VariablesQSOStatistics q)
        {
        }

        // Write the lines on the screen
        private string WriteLines(string sumLine, string sumtotal, List<VariablesQSOStatistics> QSOStatList, int tab, bool justifyLeft)
        {
            // Appends one row per entry to the header passed in as sumtotal. Each row is the key,
            // then the count right-aligned to `tab` (or left-aligned when justifyLeft is true),
            // then the percentage aligned to tab + 6.
            var loopTo = QSOStatList.Count - 1;
            for (int i = 0; i <= loopTo; i++)
            {
                // The incoming sumLine value is discarded; each row starts empty.
                sumLine = "";
                sumLine = sumLine + " " + QSOStatList[i].fldBand;
                // The cast forces floating-point division; with integers, 7 / 50 would give 0. As
                // a double it gives 14 percent.
                double percent = QSOStatList[i].CWTot / (double)QSOList.QSOlist.Count * 100.0d;
                if (justifyLeft)
                {
                    sumLine += TabLeftJustify(sumLine, QSOStatList[i].CWTot.ToString("N0"), tab);
                    sumLine += TabLeftJustify(sumLine, percent.ToString("N0"), tab + 6);
                }
                else
                {
                    sumLine += TabRightJustify(sumLine, QSOStatList[i].CWTot.ToString("N0"), tab);
                    sumLine += TabRightJustify(sumLine, percent.ToString("N0"), tab + 6);
                }

                // Rows accumulate onto the header text, and the combined string is returned to be
                // appended to the text box.
                sumtotal = sumtotal + sumLine + "\r\n";
            }

            return sumtotal;
        }

        /// <summary>
        /// Adds one to the entry whose fldBand equals qBand, or appends a new entry starting at 1.
        /// The comparison is exact and case-sensitive, so "oh" and "OH" become separate keys, and
        /// null is a key of its own. The search is linear, so each call costs the number of
        /// distinct keys so far.
        /// </summary>
        private void CheckAndAdd(string qBand, List<VariablesQSOStatistics> QSOStatList)
        {
            bool bandRecord = false;
            var loopTo = QSOStatList.Count - 1;
            for (int i = 0; i <= loopTo; i++)
            {
                if (qBand == QSOStatList[i].fldBand)
                {
                    QSOStatList[i].CWTot += 1;
                    bandRecord = true;
                    break;
                }
            }

            // No existing entry matched, so this value is seen for the first time.
            if (bandRecord == false)
            {
                var newBand = new VariablesQSOStatistics();
                newBand.fldBand = qBand;
                newBand.CWTot = 1;
                QSOStatList.Add(newBand);
            }
        }

        /// <summary>
        /// Copies the full report text. Clipboard.SetText rejects an empty string, but the text
        /// always holds at least the header.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtStatData.Text);
            MessageBox.Show("Data copied successfully.  To preserve column alignment, after you paste the information in your receiving program, be sure to use a fixed width font such as Courier New.", "Data Copied", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Moves focus to the Done button after the message is dismissed.
            button1.Focus();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Close raises the closing events, then Dispose releases the form; this instance
            // cannot be shown again afterwards.
            Close();
            Dispose();
        }

        // Get Totals
        private string GetTotal(List<VariablesQSOStatistics> QSOStatList)
        {
            // Counts entries with a non-null, non-empty key and returns that count as text.
            int tot = 0;
            for (int i = 0, loopTo = QSOStatList.Count - 1; i <= loopTo; i++)
            {
                if (QSOStatList[i].fldBand is not null && QSOStatList[i].fldBand.Length > 0)
                    tot += 1;
            }

            return tot.ToString();
        }

        /// <summary>
        /// True until the first CalculateStatistics in Load completes. It keeps the radio-button
        /// handlers from rebuilding while Load sets the saved sort choice.
        /// </summary>
        private bool formloading = true;

        /// <summary>
        /// Selecting the other option raises CheckedChanged on both buttons, one unchecking and one
        /// checking, and each handler runs this rebuild.
        /// </summary>
        private void rbCount_CheckedChanged(object sender, EventArgs e)
        {
            if (!formloading)
            {
                // Cleared first, although CalculateStatistics also replaces the text with a fresh
                // header.
                txtStatData.Text = "";
                CalculateStatistics();
                // Saves rbCount's state, not the sender's, so either handler stores the same
                // current choice.
                Variables.StatisticsSortOnCount = rbCount.Checked;
            }
        }

        /// <summary>
        /// Mirror of the Count handler; it also stores rbCount.Checked, so the saved value is the
        /// same whichever button raised the event.
        /// </summary>
        private void rbAlpha_CheckedChanged(object sender, EventArgs e)
        {
            if (!formloading)
            {
                txtStatData.Text = "";
                CalculateStatistics();
                Variables.StatisticsSortOnCount = rbCount.Checked;
            }
        }
    }
}
