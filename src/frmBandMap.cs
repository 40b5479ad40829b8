/*
 * Shows DX spots held in the DXFiltering arrays as labels placed by frequency between lowerlimit
 * and upperlimit, either along a horizontal scale or down a vertical strip, plus a red marker for
 * the rig frequency. Every redraw goes through AddSpotsFromList, which first recomputes the limits
 * from the band table or from the spots themselves unless ZoomingNow is set, then fills pooled
 * labels and hides the leftovers. Timers drive the refreshes: the first tmrSecond tick subscribes
 * to incoming telnet data and completed log entries, whose handlers only enable one-shot timers
 * that redraw on the form's thread, and tmrMinute redraws once a minute so spot ages stay current.
 * Wheel, keys, drag and the zoom dialog change the limits and set ZoomingNow; clicking a spot
 * fills the log fields and tunes the rig, and the layout and view options are saved on close and
 * read back on load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    public partial class frmBandMap : Form
    {
        /// <summary>
        /// True until the first tmrSecond tick, which uses it to force a full redraw and to
        /// subscribe to spot and entry events exactly once.
        /// </summary>
        bool Startup = true;
        /// <summary>
        /// Orientation: true lays spots down a tall strip with frequency increasing toward the
        /// bottom, false spreads them along lblLineHorizontal. Load clears it and calls the toggle
        /// handler, so the saved value decides the starting layout.
        /// </summary>
        bool Vertical = true;
        /// <summary>
        /// Spots whose age in whole minutes reaches this value are neither drawn nor used for auto
        /// scaling; a spot 40 minutes 59 seconds old still counts as 40 and is shown.
        /// </summary>
        private const Byte MaxMinutesElapsed = 41;
        /// <summary>
        /// Band key used to look up the band edges; tmrSecond_Tick replaces it whenever
        /// Variables.currentBand differs.
        /// </summary>
        String bandThisForm = "";
        /// <summary>
        /// The visible window, in the same units as the spot frequencies. Every position is (freq -
        /// lowerlimit) / (upperlimit - lowerlimit) scaled to pixels, so the two must differ;
        /// UpdateFrequencyLabels falls back to the band edges when they are equal.
        /// </summary>
        Double upperlimit = 0.0;
        Double lowerlimit = 0.0;
        /// <summary>
        /// Number of pooled labels filled in the current AddSpotsFromList pass, and the index
        /// CreateAndPlaceLabel writes to next.
        /// </summary>
        int LabelCount = 0;
        /// <summary>
        /// Log-window fields handed in by a constructor; these placeholders are replaced before
        /// InitializeComponent runs. With the ten-argument constructor RstSnt and RstRcvd stay
        /// placeholders, so RST text written to them reaches no field on screen.
        /// </summary>
        TextBox CallField = new TextBox();
        TextBox FrequencyField = new TextBox();
        Control DateTB = new Control();
        Control TimeTB = new Control();
        Control BandTB = new Control();
        Control ModeTB = new Control();
        Control NameTB = new Control();
        Control CommentsTB = new Control();
        Control StateTB = new Control();
        Control CountyTB = new Control();
        Control RstSnt = new Control();
        Control RstRcvd = new Control();
        /// <summary>
        /// Pool of 201 labels built once and reused on every redraw; spots past the 201st in one
        /// pass find no label, and the exception is swallowed inside CreateAndPlaceLabel, so they
        /// are simply not drawn.
        /// </summary>
        private Label[] BandMapLabelArray = new Label[201];
        /// <summary>
        /// Form size captured in Load before any orientation change and restored when switching
        /// back to horizontal.
        /// </summary>
        int startingHeight = 0;
        int startingWidth = 0;
        /// <summary>
        /// Button width at load; the vertical strip is made 1.3 times this wide.
        /// </summary>
        int BtnStartingWidth = 0;
        /// <summary>
        /// While true, AddSpotsFromList keeps the current limits instead of recomputing them from
        /// the band or from auto scaling.
        /// </summary>
        bool ZoomingNow = false;
        /// <summary>
        /// Set when zooming out reaches the full band; further zoom-out steps are ignored until a
        /// zoom-in clears it.
        /// </summary>
        bool ExitedZooming = false;
        double LastFrequencyRead = 0.0;
        /// <summary>
        /// Last pointer position over the map, used as the anchor for keyboard zoom.
        /// </summary>
        int MouseX = 0;
        int MouseY = 0;
        /// <summary>
        /// Pointer position at mouse down, compared with the mouse-up position to tell a drag (pan)
        /// from a plain click.
        /// </summary>
        int MouseDownX = 0;
        int MouseDownY = 0;

        /// <summary>
        /// When true, each rig poll recentres the window on the rig frequency with a span of
        /// FollowRange.
        /// </summary>
        bool FollowRig = false;
        /// <summary>
        /// Span of the follow window; Zoom and the zoom dialog set it to the current span, the F
        /// key sets 0.05, DisableZooming sets 0, and Load may read it from settings.
        /// </summary>
        double FollowRange = 0;

        private object eValue;

        /// <summary>
        /// Keeps references to the log window's entry fields so a clicked spot can fill them.
        /// </summary>
        public frmBandMap(TextBox c, TextBox f, Control d, Control t, Control b, Control m, Control n, Control com, Control s, Control cou)
        {
            CallField = c;
            FrequencyField = f;
            DateTB = d;
            TimeTB = t;
            BandTB = b;
            ModeTB = m;
            NameTB = n;
            CommentsTB = com;
            StateTB = s;
            CountyTB = cou;
            InitializeComponent();
        }

        /// <summary>
        /// Same as the other constructor but also wires the two RST fields, which
        /// NewLabel_MouseDown fills with the mode's default report.
        /// </summary>
        public frmBandMap(TextBox c, TextBox f, Control d, Control t, Control b, Control m, Control n, Control com, Control s, Control cou, Control rr, Control rs)
        {
            CallField = c;
            FrequencyField = f;
            DateTB = d;
            TimeTB = t;
            BandTB = b;
            ModeTB = m;
            NameTB = n;
            CommentsTB = com;
            StateTB = s;
            CountyTB = cou;
            RstRcvd = rr;
            RstSnt = rs;
            InitializeComponent();
        }

        public object e
        {
            get { return eValue; }
            set { eValue = value; }
        }

        private void frmBandMap_Load(object sender, EventArgs e)
        {
            // The wheel handler is attached in code; every wheel step goes to Zoom with the
            // pointer position.
            MouseWheel += new MouseEventHandler(frmBandMap_MouseWheel);
            FormResize.Resize(this, 0, 0, 1904, 64, true, true, "");
            bandThisForm = Variables.currentBand;
            // Parks the form just above the taskbar at the bottom of the primary screen's working
            // area.
            Rectangle NoTaskBar = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            Top = NoTaskBar.Height - Height - 5;
            CallField.Focus();
            Text = "Band Map  (Ctrl E)  Displaying " + bandThisForm + " Meters";
            startingHeight = Height;
            startingWidth = Width;
            BtnStartingWidth = btnVerticalHorizontal.Width;
            lblDXSpot.Left = 0;
            lblDXSpot.Top = 0;
            // Sentinels of -100 keep saved bounds from being applied unless the settings file
            // supplies them; a failed Int32.TryParse writes 0, which passes the range check
            // further down, and a failed Boolean.TryParse writes false.
            int t = -100;
            int l = -100;
            int w = this.Width;
            int h = this.Height;
            if (ApplicationPath.FileExists(MainWorker.userPathSettings + "\\DXBandMapSettings.xml"))
            {
                UserPreferencesGeneric UPG = new UserPreferencesGeneric();
                UPG.LoadSettingsFile(MainWorker.userPathSettings + "\\DXBandMapSettings.xml");
                Int32.TryParse(UPG.GetUserPerferences("Left"), out l);
                Int32.TryParse(UPG.GetUserPerferences("Top"), out t);
                Int32.TryParse(UPG.GetUserPerferences("Width"), out w);
                Int32.TryParse(UPG.GetUserPerferences("Height"), out h);
                Boolean.TryParse(UPG.GetUserPerferences("Orient"), out Vertical);
                Boolean a = false;
                Boolean.TryParse(UPG.GetUserPerferences("AutoScale"), out a);
                // Assigning Checked raises chkAutoScale_CheckedChanged when the value changes,
                // which clears zoom and redraws.
                chkAutoScale.Checked = a;
                Boolean.TryParse(UPG.GetUserPerferences("FollowRig"), out FollowRig);
                double.TryParse(UPG.GetUserPerferences("FollowRange"), out FollowRange);
            }

            // Builds the label pool every later placement indexes; sizing and the scale labels
            // follow once the pool and the band are known.
            CreateLabelsOnStartup();
            SizeStuff();
            UpdateFrequencyLabels();
            tmrVisible.Enabled = true;
            // The toggle handler flips Vertical, so it is cleared first to make the call land in
            // vertical mode and apply the tall right-edge layout.
            if (Vertical)
            {
                Vertical = false;
                btnVerticalHorizontal_Click(sender, e);
            }
            // Saved bounds override the layout set by the toggle, but only when the saved corner
            // lies within the virtual screen; width and height are taken as stored.
            if (t > -100 && t < SystemInformation.VirtualScreen.Height && l > -100 && l < SystemInformation.VirtualScreen.Width)
            {
                Top = t;
                Left = l;
                Width = w;
                Height = h;
            }

            ToolTip thisToolTip = new ToolTip();
            string s = "Scroll mouse wheel to zoom in (or + -)\r\nPress F to follow rig\r\nEsc or Right click Zoom label clears zoom\r\nClick and drag to reposition zoom\r\nLeft click spot to tune your rig\r\nRight click spot to remove spot";
            FormFunctions.SetNewToolTip(this, lblDXSpot, thisToolTip, s );
            FormFunctions.SetNewToolTip(this, btnVerticalHorizontal, thisToolTip, s);
            FormFunctions.SetNewToolTip(this, chkAutoScale, thisToolTip, s);
            if (DXFiltering.HideHVButton) btnVerticalHorizontal.Visible = false;
            // Starts the tick whose first run, about four seconds in, does the first full redraw
            // and the event subscriptions.
            tmrSecond.Enabled = true;
        }

        private void frmBandMap_MouseWheel(object sender, MouseEventArgs e)
        {
            Zoom(e.Delta, e.X, e.Y);
        }

        /// <summary>
        /// Zooms by one fifteenth of the current span per step, keeping the frequency under the
        /// pointer roughly fixed; only the sign of Delta matters. PercentageToClick is the
        /// pointer's fraction along the map, and the span change is split between the two ends in
        /// that ratio. Example: window 14.000–14.300 gives DeltaL 0.020; zooming in with the
        /// pointer a quarter of the way along raises lowerlimit by 0.005 to 14.005 and lowers
        /// upperlimit by 0.015 to 14.285.
        /// </summary>
        private void Zoom(int Delta, int X, int Y)
        {
            try
            {
                VariablesFrequencyList FPL = null;
                // Only the first entry with license class "O" for this band is used; without one,
                // zooming does nothing.
                FPL = FrequencyPrivilegeList.FrequencyprivilegeList.Find(c => c.fldLicenseClass == "O" && bandThisForm == c.fldBand);
                if (FPL != null)
                {
                    Double DeltaL = (upperlimit - lowerlimit) / 15.0;
                    double PercentageToClick = 0.5;
                    if (Vertical)
                        PercentageToClick = (((double)Y) / ((double)lblDXSpot.Height));
                    else
                        PercentageToClick = (((double)X) / ((double)lblDXSpot.Width));

                    if (Delta < 0)
                    {
                        // Once a zoom-out has reached the whole band, further zoom-out steps
                        // return before touching the limits.
                        if (ExitedZooming == true)
                        {
                            return;
                        }
                        lowerlimit -= DeltaL * PercentageToClick;
                        upperlimit += DeltaL * (1.0 - PercentageToClick);
                    }
                    else
                    {
                        ExitedZooming = false;
                        lowerlimit += DeltaL * PercentageToClick;
                        upperlimit -= DeltaL * (1.0 - PercentageToClick);
                    }

                    // Why adjust zoom if we are pretty much out of limits.
                    if (FPL.fldUpperLimit < upperlimit) upperlimit = FPL.fldUpperLimit;
                    if (FPL.fldLowerLimit > lowerlimit) lowerlimit = FPL.fldLowerLimit;

                    // Disable zooming if the whole band is shown
                    if (FPL.fldLowerLimit >= lowerlimit && FPL.fldUpperLimit <= upperlimit)
                    {
                        // Back at the full band: zoom is off so the next redraw recomputes the
                        // limits, and rig following stops.
                        ZoomingNow = false;
                        lblZoom.Visible = false;
                        ExitedZooming = true;
                        FollowRange = 0.0;
                        FollowRig = false;
                    }
                    else
                    {
                        lblZoom.Visible = true;
                        ZoomingNow = true;
                    }

                    lblZoom.Text = "Zoom: " + lowerlimit.ToString("N3") + " - " + upperlimit.ToString("N3");
                    if (Vertical == false)
                    {
                        // Only the horizontal layout has scale labels; false keeps the zoomed
                        // limits instead of resetting them to the band edges.
                        UpdateFrequencyLabels(false);
                    }
                    AddSpotsFromList();
                    LastFrequencyRead = 0;
                    // The follow span becomes the current window width, so later F-key following
                    // keeps it; this also replaces the 0 set above when the full band is reached.
                    FollowRange = upperlimit - lowerlimit;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds the label pool once: each label starts hidden, yellow on the map colour, in
        /// Courier New at the scale labels' size, with the shared mouse-down handler. The index
        /// stored in AccessibleDefaultActionDescription is overwritten with "call frequency"
        /// whenever the label is used for a spot.
        /// </summary>
        private void CreateLabelsOnStartup()
        {
            for (int i = 0; i < BandMapLabelArray.Length; i++)
            {
                Label label = new Label();
                label.Name = "lblDXSpot" + i.ToString();
                label.Visible = false;
                label.Font = new Font("Courier New", this.lblF1.Font.Size, FontStyle.Regular, GraphicsUnit.Point);
                label.Text = "";
                label.BackColor = Color.MidnightBlue;
                label.ForeColor = Color.Yellow;
                label.BorderStyle = System.Windows.Forms.BorderStyle.None;
                label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NewLabel_MouseDown);
                label.AutoSize = true;
                label.AccessibleDefaultActionDescription = i.ToString();
                label.Location = new Point(1, 1);
                Controls.Add(label);
                BandMapLabelArray[i] = label;
            }
        }

        /// <summary>
        /// Only enables a timer, so the work runs in tmrStartThread_Tick, which a Windows Forms
        /// timer raises on the form's thread; nothing happens while counterSpot is -1 and the spot
        /// list is empty.
        /// </summary>
        private void TCPDataHasArrived(String t)
        {
            try
            {
                if (DXFiltering.counterSpot > -1)
                {
                    FormFunctions.SetTimerEnableSafe(this, tmrStartThread, true);
                }
            }
            catch { }
        }

        /// <summary>
        /// Every size change re-lays out the controls and resets the limits to the band edges
        /// through SizeStuff.
        /// </summary>
        private void frmBandMap_Resize(object sender, EventArgs e)
        {
            SizeStuff();
        }

        /// <summary>
        /// Rebuilds the map from the DXFiltering arrays. Unless zoomed, the limits are recomputed
        /// first; then each spot from index 0 through counterSpot that parses as a number, lies
        /// strictly between the limits and is under MaxMinutesElapsed minutes old fills the next
        /// pooled label. Labels used by the previous pass but not this one are hidden afterwards;
        /// for example, 12 shown before and 9 now hides indexes 9 to 11. Errors surface in a
        /// message box.
        /// </summary>
        private void AddSpotsFromList()
        {
            int OriginalLabelCount = LabelCount;
            LabelCount = 0;
            try
            {
                if (ZoomingNow == false)
                {
                    // Auto scale narrows the window to the spread of current spots; otherwise the
                    // window is the band table's full range.
                    if (chkAutoScale.Checked == true)
                    {
                        SetUpperAndLowerDynamically();

                    }
                    else
                    {
                        VariablesFrequencyList FPL = null;
                        FPL = FrequencyPrivilegeList.FrequencyprivilegeList.Find(c => c.fldLicenseClass == "O" && bandThisForm == c.fldBand);
                        if (FPL != null)
                        {
                            lowerlimit = FPL.fldLowerLimit;
                            upperlimit = FPL.fldUpperLimit;
                        }
                    }
                }

                DateTime now = GetAndSetSystemTime.GetCurrentSystemDateAndTimeFormatted();
                // counterSpot is the index of the last spot, so the loop is inclusive and a value
                // of -1 skips it entirely.
                for (int iCounter = 0; iCounter < DXFiltering.counterSpot + 1; iCounter++)
                {
                    double F = 0;
                    if (Double.TryParse(DXFiltering.Frequency[iCounter], out F) == true)
                    {
                        if (F > lowerlimit && F < upperlimit)
                        {
                            TimeSpan elapsed = now - DXFiltering.datetime[iCounter];
                            // Summing the parts gives whole elapsed minutes, truncated: 1 h 2 min
                            // 50 s counts as 62.
                            int TotalMinutesElapsed = elapsed.Minutes + elapsed.Hours * 60 + elapsed.Days * 24 * 60;
                            if (TotalMinutesElapsed < MaxMinutesElapsed)
                            {
                                CreateAndPlaceLabel(F, DXFiltering.Call[iCounter], DXFiltering.Prefix[iCounter], DXFiltering.datetime[iCounter], DXFiltering.NewMult[iCounter], DXFiltering.LoTWUser[iCounter]);

                                // The count advances even if placement failed, so the next spot
                                // gets the next label.
                                LabelCount++;
                            }
                        }
                    }
                }

                MakeRemainingLabelsInvisible(OriginalLabelCount);
                // Placed labels are brought to the front each time, so the zoom label, button and
                // check box are raised again to stay on top of them.
                if (ZoomingNow) FormFunctions.BringControlToFrontItem(this, lblZoom);
                if (btnVerticalHorizontal.Visible)
                {
                    FormFunctions.BringControlToFrontItem(this, btnVerticalHorizontal);
                    FormFunctions.BringControlToFrontItem(this, chkAutoScale);
                }              
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Add Spots From List Error");
            }
        }

        /// <summary>
        /// Fills label number LabelCount for one spot; the caller advances LabelCount afterwards.
        /// Horizontally, X is the spot's fraction of the window times the line width, and every
        /// label sits at one height halfway down the space above the line. Vertically, all labels
        /// start at 5% of the client width and Y is the fraction times the client height, so
        /// frequency grows downward. Example: 14.025 in 14.000–14.100 on a 1000-pixel line gives X
        /// = 250.
        /// </summary>
        public void CreateAndPlaceLabel(double freq, String call, String pref, DateTime datetime, Boolean NewMult, Boolean LoTWUser)
        {
            try
            {
                int X = 0;
                int Y = 0;
                if (Vertical == false)
                {
                    X = (int)((freq - lowerlimit) / (upperlimit - lowerlimit) * ((double)lblLineHorizontal.Width));
                    Y = lblLineHorizontal.Top / 2 - lblF1.Height / 2;
                }
                else
                {
                    X = (int)(((double)this.ClientRectangle.Width) * 0.05);
                    Y = (int)((freq - lowerlimit) / (upperlimit - lowerlimit) * ((double)this.ClientRectangle.Height));
                }

                DateTime now = GetAndSetSystemTime.GetCurrentSystemDateAndTimeFormatted();
                TimeSpan elapsed = now - datetime;
                int TotalMinutesElapsed = elapsed.Minutes + elapsed.Hours * 60 + elapsed.Days * 24 * 60;
                // Spots under three minutes old are drawn bold; new multipliers get bold italic at
                // any age when ItalicForNewMult is on.
                if (TotalMinutesElapsed < 3)
                {
                    if (NewMult == true && DXFiltering.ItalicForNewMult)
                        FormFunctions.SetNewFont(this, BandMapLabelArray[LabelCount], "Courier New", this.lblF1.Font.Size, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point);
                    else
                        FormFunctions.SetNewFont(this, BandMapLabelArray[LabelCount], "Courier New", this.lblF1.Font.Size, FontStyle.Bold, GraphicsUnit.Point);
                }
                else
                {
                    if (NewMult == true && DXFiltering.ItalicForNewMult)
                        FormFunctions.SetNewFont(this, BandMapLabelArray[LabelCount], "Courier New", this.lblF1.Font.Size, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point); 
                    else
                        FormFunctions.SetNewFont(this, BandMapLabelArray[LabelCount], "Courier New", this.lblF1.Font.Size, FontStyle.Regular, GraphicsUnit.Point);
                }
                
                

                // The horizontal strip shows only the prefix; the vertical list shows the
                // frequency to four places followed by the call.
                if (Vertical == false)
                    FormFunctions.SetTextToControl(this, BandMapLabelArray[LabelCount], pref, 0, true);
                else
                    FormFunctions.SetTextToControl(this, BandMapLabelArray[LabelCount], freq.ToString("N4") + " " + call, 0, true);

                // A new multiplier from a LoTW user is drawn OrangeRed bold italic unless
                // HideLoTWUsers is set, overriding both the age-based style and the age colours.
                if (DXFiltering.HideLoTWUsers == false && LoTWUser == true && NewMult == true)
                {
                    FormFunctions.SetNewFont(this, BandMapLabelArray[LabelCount], "Courier New", this.lblF1.Font.Size, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point);
                    FormFunctions.SetNewControlColor(this, BandMapLabelArray[LabelCount], Color.OrangeRed, Color.MidnightBlue);
                }
                else
                {
                    // Otherwise colour fades with age: under 5 minutes yellow, 5–9 white, 10–19
                    // silver, 20 and over gray.
                    if (TotalMinutesElapsed < 5)
                        FormFunctions.SetNewControlColor(this, BandMapLabelArray[LabelCount], Color.Yellow, Color.MidnightBlue);
                    if (TotalMinutesElapsed >= 5 && TotalMinutesElapsed < 10)
                        FormFunctions.SetNewControlColor(this, BandMapLabelArray[LabelCount], Color.White, Color.MidnightBlue);
                    if (TotalMinutesElapsed >= 10 && TotalMinutesElapsed < 20)
                        FormFunctions.SetNewControlColor(this, BandMapLabelArray[LabelCount], Color.Silver, Color.MidnightBlue);
                    if (TotalMinutesElapsed >= 20)
                        FormFunctions.SetNewControlColor(this, BandMapLabelArray[LabelCount], Color.Gray, Color.MidnightBlue);
                }

                FormFunctions.SetNewToolTip(this, BandMapLabelArray[LabelCount], toolTip1, null);
                FormFunctions.SetNewToolTip(this, BandMapLabelArray[LabelCount], toolTip1, call + "  " + freq.ToString("N4") + "  " + datetime.ToString("HH:mm"));
                // NewLabel_MouseDown splits this "call frequency" string on the space to fill the
                // log and tune the rig, so the call must contain no space and the frequency must
                // parse back in the same culture.
                FormFunctions.SetNewAccessibleDefaultActionDescription(this, BandMapLabelArray[LabelCount], call + " " + freq.ToString());
                FormFunctions.SetNewControlLocation(this, BandMapLabelArray[LabelCount], X, Y);
                FormFunctions.SetControlVisibility(this, BandMapLabelArray[LabelCount], true);
                FormFunctions.BringControlToFrontItem(this, BandMapLabelArray[LabelCount]);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hides labels from index LabelCount up to, but not including, the count left by the
        /// previous pass; when this pass used as many or more, the loop does not run.
        /// </summary>
        private void MakeRemainingLabelsInvisible(int LastLabelCount)
        {
            try
            {
                for (int LabelCounter = LabelCount; LabelCounter < LastLabelCount; LabelCounter++)
                {
                    FormFunctions.SetControlVisibility(this, BandMapLabelArray[LabelCounter], false);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fits the window to the spots. It starts from the band edges, then scans recent spots
        /// inside the band, with UL tracking the lowest frequency found and LL the highest. At
        /// least two different frequencies are needed: with one spot or none, LL is not above UL
        /// and the limits stay at the band edges. The window is then padded by the spot spread
        /// times one label height as a fraction of the map's length, once below and twice above.
        /// </summary>
        private void SetUpperAndLowerDynamically()
        {
            Double UL, LL;
            if (chkAutoScale.Checked == true)
            {
                VariablesFrequencyList FPL = null;
                FPL = FrequencyPrivilegeList.FrequencyprivilegeList.Find(c => c.fldLicenseClass == "O" && bandThisForm == c.fldBand);
                if (FPL != null)
                {
                    lowerlimit = FPL.fldLowerLimit;
                    upperlimit = FPL.fldUpperLimit;
                }

                // UL starts at the top of the band and LL at the bottom, so the first spot found
                // replaces both.
                UL = upperlimit;
                LL = lowerlimit;
                DateTime now = GetAndSetSystemTime.GetCurrentSystemDateAndTimeFormatted();
                for (int iCounter = 0; iCounter < DXFiltering.counterSpot + 1; iCounter++)
                {
                    TimeSpan elapsed = now - DXFiltering.datetime[iCounter];
                    int TotalMinutesElapsed = elapsed.Minutes + elapsed.Hours * 60 + elapsed.Days * 24 * 60;
                    if (TotalMinutesElapsed < MaxMinutesElapsed)
                    {
                        Double F = 0;
                        Boolean b = Double.TryParse(DXFiltering.Frequency[iCounter], out F);
                        if (b == true)
                        {
                            if (F > lowerlimit && F < upperlimit)
                            {
                                if (F < UL) UL = F;
                                if (F > LL) LL = F;
                            }
                        }
                    }
                }
                if (LL > UL) // then there are frequencies in our band to display
                {
                    // This is how the text in the labels are aligned
                    Double LabelAdjustment = (float)lblF1.Height / (float)lblDXSpot.Height;
                    // Horizontally, the label height is compared with the map's width instead of
                    // its height.
                    if (Vertical == false)
                    {
                        LabelAdjustment = (float)lblF1.Height / (float)lblDXSpot.Width;
                    }
                    // Example: spots at 14.010 and 14.050 give a spread of 0.040; with an 18-pixel
                    // label on a 900-pixel map the ratio is 0.02 and the pad 0.0008, so the window
                    // becomes 14.0092 to 14.0516. The doubled pad at the top end leaves room for
                    // the highest spot's text, since each label extends from its point toward
                    // higher frequencies, downward or to the right.
                    Double FrequencyRatio = LL - UL;
                    Double AdjustForLabelSize = FrequencyRatio * LabelAdjustment;
                    lowerlimit = UL - AdjustForLabelSize;
                    upperlimit = LL + AdjustForLabelSize + AdjustForLabelSize;

                    if (Vertical == false)
                    {
                        // The horizontal scale labels are refreshed without resetting the new
                        // limits.
                        UpdateFrequencyLabels(false);
                    }
                } 
            }
        }

        /// <summary>
        /// Lays out the fixed controls for the current orientation, then resets the limits to the
        /// band edges and relabels the scale. Horizontally, the line sits a fixed stack above the
        /// bottom, ticks mark 0, 25, 50, 75 and 100 percent of it, the button and check box share
        /// the stretch between the last two ticks, and the zoom label sits below the line between
        /// the second and third ticks. Vertically, the scale is hidden and the button, check box
        /// and zoom label stack centred at the bottom.
        /// </summary>
        private void SizeStuff()
        {
            try
            {
                // Fill the whole form with this label
                lblDXSpot.Size = this.ClientRectangle.Size;

                if (Vertical == false)
                {
                    lblLineHorizontal.Left = 0;
                    // The term multiplied by zero adds nothing; with an 18-pixel scale label and
                    // 7-pixel ticks, the line sits 3 + 18 + 3 + 7 = 31 pixels above the bottom.
                    lblLineHorizontal.Top = lblDXSpot.Top + lblDXSpot.Height - (3 + lblF1.Height + 3 + lblV1.Height + btnVerticalHorizontal.Height * 0);
                    lblLineHorizontal.Width = lblDXSpot.Width;
                    lblLineHorizontal.Visible = true;

                    lblV1.Top = lblLineHorizontal.Top;
                    lblV2.Top = lblLineHorizontal.Top;
                    lblV3.Top = lblLineHorizontal.Top;
                    lblV4.Top = lblLineHorizontal.Top;
                    lblV5.Top = lblLineHorizontal.Top;
                    lblV1.Left = (1);
                    lblV2.Left = (int)((double)lblLineHorizontal.Width * 0.25);
                    lblV3.Left = (int)((double)lblLineHorizontal.Width * 0.50);
                    lblV4.Left = (int)((double)lblLineHorizontal.Width * 0.75);
                    lblV5.Left = (lblLineHorizontal.Width - 1);

                    btnVerticalHorizontal.Top = lblDXSpot.Height - btnVerticalHorizontal.Height - 3;
                    // Centres the button and check box pair, with a 5-pixel gap, on the midpoint
                    // between the 75% and 100% ticks; the check box is then placed to the button's
                    // left.
                    btnVerticalHorizontal.Left = (lblV4.Left + lblV5.Left) / 2 - ((btnVerticalHorizontal.Width + chkAutoScale.Width + 5) / 2) + (chkAutoScale.Width);

                    chkAutoScale.Left = btnVerticalHorizontal.Left - (chkAutoScale.Width + 5);
                    chkAutoScale.Top = btnVerticalHorizontal.Top + 2;

                    int ZoomTop = (lblDXSpot.Height - lblLineHorizontal.Top - lblZoom.Height) / 2 + lblLineHorizontal.Top;
                    lblZoom.Top = ZoomTop;
                    lblZoom.Left = (lblV2.Left + lblV3.Left) / 2 - ((lblZoom.Width + 5) / 2);

                    lblV1.Visible = true;
                    lblV2.Visible = true;
                    lblV3.Visible = true;
                    lblV4.Visible = true;
                    lblV5.Visible = true;

                    lblF1.Visible = true;
                    lblF2.Visible = true;
                    lblF3.Visible = true;
                    lblF4.Visible = true;
                    lblF5.Visible = true;

                }
                else
                {
                    lblLineHorizontal.Visible = false;
                    lblV1.Visible = false;
                    lblV2.Visible = false;
                    lblV3.Visible = false;
                    lblV4.Visible = false;
                    lblV5.Visible = false;

                    lblF1.Visible = false;
                    lblF2.Visible = false;
                    lblF3.Visible = false;
                    lblF4.Visible = false;
                    lblF5.Visible = false;

                    btnVerticalHorizontal.Top = this.ClientRectangle.Height - btnVerticalHorizontal.Height - 5;
                    btnVerticalHorizontal.Left = ((this.ClientRectangle.Width - btnVerticalHorizontal.Width) / 2);

                    chkAutoScale.Left = btnVerticalHorizontal.Left + ((btnVerticalHorizontal.Width - chkAutoScale.Width) / 2);
                    chkAutoScale.Top = btnVerticalHorizontal.Top - chkAutoScale.Height - 1;

                    // With the button hidden, the check box drops to the bottom edge in its place.
                    if (DXFiltering.HideHVButton == true)
                        chkAutoScale.Top = lblDXSpot.Height - chkAutoScale.Height - 3;

                    lblZoom.Top = chkAutoScale.Top - lblZoom.Height - 2;
                    lblZoom.Left = (this.ClientRectangle.Width - lblZoom.Width) / 2;
                }
                // The limits always end up at the band edges here, so callers redraw or re-zoom
                // afterwards.
                UpdateFrequencyLabels(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Sizing Error");
            }
        }

        /// <summary>
        /// Sets the scale labels under the horizontal line to the window's ends and its quarter
        /// points, three decimals each. ResetLimits, or a zero-width window, first restores the
        /// band edges in either orientation; without a band table entry nothing changes. Example:
        /// 14.000–14.400 reads 14.000, 14.100, 14.200, 14.300, 14.400. The first label is
        /// left-aligned at 0, the last right-aligned on the end tick, and the middle three are
        /// centred on their ticks.
        /// </summary>
        private void UpdateFrequencyLabels(Boolean ResetLimits = true)
        {
            VariablesFrequencyList FPL = null;
            FPL = FrequencyPrivilegeList.FrequencyprivilegeList.Find(c => c.fldLicenseClass == "O" && bandThisForm == c.fldBand);
            if (FPL != null)
            {
                if (ResetLimits || lowerlimit == upperlimit)
                {
                    lowerlimit = FPL.fldLowerLimit;
                    upperlimit = FPL.fldUpperLimit;
                }
                if (Vertical == false)
                {
                    lblF1.Text = lowerlimit.ToString("N3");
                    lblF2.Text = (lowerlimit + (upperlimit - lowerlimit) * 0.25).ToString("N3");
                    lblF3.Text = (lowerlimit + (upperlimit - lowerlimit) * 0.50).ToString("N3");
                    lblF4.Text = (lowerlimit + (upperlimit - lowerlimit) * 0.75).ToString("N3");
                    lblF5.Text = upperlimit.ToString("N3");

                    lblF1.Left = 0;
                    lblF2.Left = lblV2.Left - lblF2.Width / 2;
                    lblF3.Left = lblV3.Left - lblF3.Width / 2;
                    lblF4.Left = lblV4.Left - lblF4.Width / 2;
                    lblF5.Left = lblV5.Left - lblF5.Width;

                    lblF1.Top = lblV1.Top + lblV1.Height + 3;
                    lblF2.Top = lblF1.Top;
                    lblF3.Top = lblF1.Top;
                    lblF4.Top = lblF1.Top;
                    lblF5.Top = lblF1.Top;
                }
            }
        }

        /// <summary>
        /// Handles any mouse button on a spot label, reading the call and frequency back from the
        /// "call frequency" string that CreateAndPlaceLabel stored. A left click loads the spot
        /// into the log: it clears the entry fields, writes the call, tunes the rig when it is
        /// being polled, and sets mode, band, RST and frequency. Any other button removes the spot.
        /// </summary>
        private void NewLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Label label = (Label)sender;
                string tag = label.AccessibleDefaultActionDescription;
                string[] item = tag.Split(' ');
                string call = item[0];
                string f = item[1];
                double F = 0;
                Double.TryParse(f, out F);

                if (e.Button.ToString() == "Left")
                {
                    // Every entry field is emptied first, so nothing from the previous contact is
                    // left beside the new call.
                    CallField.Text = "";
                    DateTB.Text = "";
                    TimeTB.Text = "";
                    BandTB.Text = "";
                    ModeTB.Text = "";
                    NameTB.Text = "";
                    CommentsTB.Text = "";
                    StateTB.Text = "";
                    CountyTB.Text = "";
                    Application.DoEvents();
                    CallField.Text = call;
                    CallField.Focus();
                    // The caret goes to the end of the call with nothing selected.
                    CallField.SelectionLength = 0;
                    CallField.SelectionStart = CallField.TextLength;
                    // Tuning happens only while the rig is being polled and the frequency parsed
                    // as positive; the marker moves at once instead of waiting for the next tick.
                    if (RigInterface.PollingRig == true)
                    {
                        if (F > 0)
                        {
                            RigInterface.ChangeFrequency(F);
                            PlaceRigLabel();
                        }
                    }
                    Application.DoEvents();
                    // Only CW or SSB come out of this, since anything else DetermineMode returns
                    // becomes SSB. On 160 meters the current mode is kept, and in an RTTY contest
                    // Variables.currentMode is left alone, although the mode field still gets the
                    // CW or SSB value.
                    string mode = "SSB";
                    mode = RigInterface.DetermineMode(F, mode);
                    if (mode != "CW") mode = "SSB";
                    Variables.currentBand = BandSectionStateLookup.BandFromFrequency(F.ToString());
                    if (Variables.currentBand == "160") mode = Variables.currentMode;
                    if (Variables.ModeForThisContest != "RTTY")
                    {
                        Variables.currentMode = mode;
                    }

                    FormFunctions.SetTextToControl(this, ModeTB, mode, 0, true);
                    FormFunctions.SetTextToControl(this, BandTB, Variables.currentBand, 0, true);
                    
                    DXFiltering.OnCompletedClicking();

                    // The RST fields get the mode's default report, then are blanked again when
                    // FillFieldsWhenTabbingFromCall is off.
                    if (mode == "CW")
                    {
                        FormFunctions.SetTextToControl(this, RstRcvd, Variables.RSTDefaultCW, 0, true);
                        FormFunctions.SetTextToControl(this, RstSnt, Variables.RSTDefaultCW, 0, true);
                    }
                    else
                    {
                        FormFunctions.SetTextToControl(this, RstRcvd, Variables.RSTDefaultPH, 0, true);
                        FormFunctions.SetTextToControl(this, RstSnt, Variables.RSTDefaultPH, 0, true);
                    }
                    if (Variables.FillFieldsWhenTabbingFromCall == false)
                    {
                        FormFunctions.SetTextToControl(this, RstRcvd, "", 0, true);
                        FormFunctions.SetTextToControl(this, RstSnt, "", 0, true);
                    }
                    if (F > 0)
                        FormFunctions.SetTextToControl(this, FrequencyField, F.ToString("N5"), 0, true);
                    Application.DoEvents();
                }
                else
                {
                    // Any non-left button deletes the spot by call and frequency and redraws at
                    // once; focus goes back to the call field.
                    DXFiltering.RemoveSpotFromList(call, F);
                    AddSpotsFromList();
                    CallField.Focus();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs every 4 s until the first tick, then every second. A band change, or the first
        /// tick, clears zoom, retitles the form, re-lays it out and redraws; an empty band falls
        /// back to "15". Every tick also moves the rig marker while the rig is polled, or hides it
        /// and stops following when it is not.
        /// </summary>
        private void tmrSecond_Tick(object sender, EventArgs e)
        {           
            if (bandThisForm != Variables.currentBand || Startup == true)
            {
                bandThisForm = Variables.currentBand;
                if (bandThisForm == "") bandThisForm = "15";
                lblZoom.Visible = false;
                ZoomingNow = false;
                Text = "Band Map  (Ctrl E)  Displaying " + bandThisForm + " Meters";
                SizeStuff();
                UpdateFrequencyLabels(true);
                tmrVisible.Enabled = true;
                AddSpotsFromList();
                // Subscriptions happen once, here, and are released in frmBandMap_FormClosed; the
                // faster ticks from then on keep the rig marker current.
                if (Startup == true)
                {
                    Startup = false;
                    MainWorker.telnetWorker.Subscribe(TCPDataHasArrived);
                    tmrSecond.Interval = 1000;
                    MainWorker.CompletedEnter += new MainWorker.EnterComplete(EnterEvent);
                }
            }

            if (RigInterface.PollingRig == true)
            {
                PlaceRigLabel();
            }
            else
            {
                if (lblRigSpot.Visible == true) lblRigSpot.Visible = false;
                FollowRig = false;
            }
        }

        /// <summary>
        /// Entry-completed handler; like TCPDataHasArrived, it only enables a timer, so the redraw
        /// runs in tmrAddEnteredSpot_Tick.
        /// </summary>
        private void EnterEvent()
        {
            FormFunctions.SetTimerEnableSafe(this, tmrAddEnteredSpot, true);
        }

        /// <summary>
        /// Moves the red marker to the rig frequency in RigInterface.strFrequency, first recentring
        /// the window when FollowRig is set, and hides the marker when the frequency is outside the
        /// window. Horizontally the marker is centred on the line; vertically it sits at the right
        /// edge, shifted by half its height difference from a scale label so it lines up with the
        /// spot text.
        /// </summary>
        private void PlaceRigLabel()
        {
            try
            {
                if (lblRigSpot.Visible != true) lblRigSpot.Visible = true;
                double QRG = 0.0;
                if (Double.TryParse(RigInterface.strFrequency, out QRG) == true)
                {
                    // Following runs before the range test, so with a positive FollowRange the
                    // recentred window contains the rig frequency.
                    if (FollowRig == true) FollowAlongWithRig(QRG);
                    if (QRG >= lowerlimit && QRG <= upperlimit)
                    {
                        int X = 0;
                        int Y = 0;
                        if (Vertical == false)
                        {
                            X = (int)((QRG - lowerlimit) / (upperlimit - lowerlimit) * ((double)lblLineHorizontal.Width));
                            Y = lblLineHorizontal.Top - lblRigSpot.Height / 2;
                        }
                        else
                        {
                            X = (int)(ClientSize.Width - lblRigSpot.Width - 2);
                            Y = (int)((QRG - lowerlimit) / (upperlimit - lowerlimit) * ((double)this.ClientRectangle.Height)) + (lblF1.Height - lblRigSpot.Height) / 2;
                        }

                        lblRigSpot.Left = X;
                        lblRigSpot.Top = Y;
                        lblRigSpot.BringToFront();
                        LastFrequencyRead = QRG;
                    }
                    else
                    {
                        lblRigSpot.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// Centres a window of FollowRange on the rig frequency and redraws, with ZoomingNow
        /// keeping AddSpotsFromList from undoing it. Example: FollowRange 0.05 with the rig on
        /// 14.025 gives 14.000–14.050. PlaceRigLabel calls this, so while following, the map
        /// redraws on every one-second tick.
        /// </summary>
        private void FollowAlongWithRig(double qfreq)
        {
            ZoomingNow = true;
            lowerlimit = qfreq - (FollowRange * 0.5);
            upperlimit = qfreq + (FollowRange * 0.5);
            if (Vertical == false) UpdateFrequencyLabels(false);
            lblZoom.Text = "Zoom: " + lowerlimit.ToString("N3") + " - " + upperlimit.ToString("N3");
            if (lblZoom.Visible != true) lblZoom.Visible = true;
            AddSpotsFromList();
        }

        /// <summary>
        /// In vertical mode, hovering over the map reveals the button and check box, re-enables
        /// tmrVisible to hide them again, and lifts the zoom label above them; the pointer position
        /// is kept in both modes as the keyboard-zoom anchor.
        /// </summary>
        private void lblDXSpot_MouseMove(object sender, MouseEventArgs e)
        {
            if (Vertical == true)
            {
                if (DXFiltering.HideHVButton == false)
                {
                    btnVerticalHorizontal.Visible = true;
                }
                chkAutoScale.Visible = true;
                tmrVisible.Enabled = true;
                lblZoom.Top = chkAutoScale.Top - lblZoom.Height - 2;
            }
            MouseX = e.X;
            MouseY = e.Y;
        }

        /// <summary>
        /// One-shot: hides the controls and turns itself off; in vertical mode the zoom label drops
        /// to the bottom edge the controls occupied.
        /// </summary>
        private void tmrVisible_Tick(object sender, EventArgs e)
        {
            btnVerticalHorizontal.Visible = false;
            chkAutoScale.Visible = false;
            cmbBamd.Visible = false;
            tmrVisible.Enabled = false;
            if (Vertical == true)
            {
                lblZoom.Top = lblDXSpot.Height - lblZoom.Height - 2;
                lblZoom.BringToFront();

            }
        }

        /// <summary>
        /// In horizontal mode, the controls reappear only when the pointer crosses the one-pixel
        /// line, since lblDXSpot_MouseMove does this only in vertical mode.
        /// </summary>
        private void lblLineHorizontal_MouseMove(object sender, MouseEventArgs e)
        {
            if (DXFiltering.HideHVButton == false)
            {
                btnVerticalHorizontal.Visible = true;
            }
            chkAutoScale.Visible = true;
            tmrVisible.Enabled = true;
        }

        /// <summary>
        /// Minute redraw so spot ages, colours and the 41-minute cutoff stay current; skipped while
        /// CW.processingCWBuffer is set.
        /// </summary>
        private void tmrMinute_Tick(object sender, EventArgs e)
        {
            if (CW.processingCWBuffer == false)
            {
                AddSpotsFromList();
            }
        }

        /// <summary>
        /// Any finished resize drops zoom and following, since SizeStuff has already reset the
        /// limits to the band edges.
        /// </summary>
        private void frmBandMap_ResizeEnd(object sender, EventArgs e)
        {
            DisableZooming();
        }

        /// <summary>
        /// Flips orientation and resizes the form. Vertical becomes a strip 1.3 times the button's
        /// starting width and the full working-area height, at the top right; horizontal goes back
        /// to the size captured in Load, at the bottom left. The minute timer is off during the
        /// change and zoom is cleared, so the redraw that follows recomputes the limits.
        /// </summary>
        private void btnVerticalHorizontal_Click(object sender, EventArgs e)
        {
            tmrMinute.Enabled = false;
            ZoomingNow = false;
            lblZoom.Visible = false;

            if (Vertical == true)
            {
                Vertical = false;
            }
            else
            {
                Vertical = true;
            }


            Rectangle NoTaskBarPlease = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            if (Vertical == true)
            {
                this.Width = (int)(BtnStartingWidth * 1.3);
                this.Height = NoTaskBarPlease.Height - 5;
                Top = 1;
                Left = NoTaskBarPlease.Width - Width - 1;
            }
            else
            {
                this.Height = startingHeight;
                this.Width = startingWidth;
                Top = NoTaskBarPlease.Height - Height - 5;
                Left = 1;
            }


            SizeStuff();
            AddSpotsFromList();
            tmrMinute.Enabled = true;
            LastFrequencyRead = 0.0;
        }

        /// <summary>
        /// Saves position, size, orientation, auto scale and follow settings to
        /// DXBandMapSettings.xml, which frmBandMap_Load reads back, and also stores the form
        /// geometry through FormResize.
        /// </summary>
        private void frmBandMap_FormClosed(object sender, FormClosedEventArgs e)
        {
            UserPreferencesGeneric UPG = new UserPreferencesGeneric();
            UPG.UpdateUserPreferences("Left", Left.ToString());
            UPG.UpdateUserPreferences("Top", Top.ToString());
            UPG.UpdateUserPreferences("Orient", Vertical.ToString());
            UPG.UpdateUserPreferences("Width", Width.ToString());
            UPG.UpdateUserPreferences("Height", Height.ToString());
            UPG.UpdateUserPreferences("AutoScale", chkAutoScale.Checked.ToString());
            UPG.UpdateUserPreferences("FollowRig", FollowRig.ToString());
            UPG.UpdateUserPreferences("FollowRange", FollowRange.ToString());
            UPG.SaveSettingsFile(MainWorker.userPathSettings + "\\DXBandMapSettings.xml");

            FormResize.SaveFormLocationAndSize(this, MainWorker.userPathSettings + "\\" + this.Name + ".xml");
            // The handlers taken on the first tick are let go, so spots and entries no longer
            // reach the closed form.
            MainWorker.telnetWorker.Unsubscribe(TCPDataHasArrived);
            MainWorker.CompletedEnter -= EnterEvent;
        }

        /// <summary>
        /// One-shot redraw triggered by incoming spot data. Only the newest spot, at index
        /// counterSpot, is checked, and against the full band edges rather than the zoomed window;
        /// without a band table entry both edges are 0 and nothing is redrawn. tmrMinute is
        /// re-enabled even when the CW buffer blocks the redraw.
        /// </summary>
        private void tmrStartThread_Tick(object sender, EventArgs e)
        {
            tmrStartThread.Enabled = false;
            try
            {
                double a = 0;

                if (Double.TryParse(DXFiltering.Frequency[DXFiltering.counterSpot], out a) == true)
                {
                    VariablesFrequencyList FPL = null;
                    FPL = FrequencyPrivilegeList.FrequencyprivilegeList.Find(c => c.fldLicenseClass == "O" && bandThisForm == c.fldBand);
                    double L = 0;
                    double U = 0;
                    if (FPL != null)
                    {
                        L = FPL.fldLowerLimit;
                        U = FPL.fldUpperLimit;
                    }
                    if (a > L && a < U)
                    {
                        if (CW.processingCWBuffer == false)
                        {
                            FormFunctions.SetTimerEnableSafe(this, tmrMinute, false);
                            AddSpotsFromList();
                        }
                        FormFunctions.SetTimerEnableSafe(this, tmrMinute, true);
                    }
                } 
            }
            catch { }
        }

        /// <summary>
        /// Toggling auto scale clears zoom. Turning it off restores the band edges on the scale
        /// before redrawing, while turning it on lets AddSpotsFromList fit the window to the spots.
        /// </summary>
        private void chkAutoScale_CheckedChanged(object sender, EventArgs e)
        {
            ZoomingNow = false;
            lblZoom.Visible = false;
            LastFrequencyRead = 0.0;
            if (chkAutoScale.Checked == false)
            {
                UpdateFrequencyLabels(true);
            }
            AddSpotsFromList();
        }

        /// <summary>
        /// Keys reach this handler before the focused control because KeyPreview is on. Esc clears
        /// zoom; Shift+C sets counterSpot to -1, which empties every loop over the spot list, so
        /// the redraw hides all labels.
        /// </summary>
        private void frmBandMap_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                DisableZooming();
            }
            if ((Control.ModifierKeys & Keys.Shift) != 0)
            {
                if (e.KeyChar == 'C')
                {
                    DXFiltering.counterSpot = -1;
                    AddSpotsFromList();
                }
            }
            // With Ctrl and Shift held, control characters select toggles: 8 (Ctrl+Shift+H) shows
            // or hides the orientation button and re-lays out the form, since bottom positions
            // depend on it, 12 (Ctrl+Shift+L) switches the LoTW new-multiplier highlight, and 14
            // the italic style for new multipliers.
            if ((Control.ModifierKeys & Keys.Control) != 0 && (Control.ModifierKeys & Keys.Shift) != 0)
            {
                if (e.KeyChar == 8)
                {
                    if (DXFiltering.HideHVButton == true)
                    {
                        DXFiltering.HideHVButton = false;
                        btnVerticalHorizontal.Visible = true;
                    }
                    else
                    {
                        DXFiltering.HideHVButton = true;
                        btnVerticalHorizontal.Visible = false;
                    }
                    SizeStuff();
                }
                if (e.KeyChar == 12)
                {
                    if (DXFiltering.HideLoTWUsers == true)
                    {
                        DXFiltering.HideLoTWUsers = false;
                    }
                    else
                    {
                        DXFiltering.HideLoTWUsers = true;
                    }
                    AddSpotsFromList();
                }

                // Ctrl ShiftN
                if (e.KeyChar == 14)
                {
                    if (DXFiltering.ItalicForNewMult == true)
                    {
                        DXFiltering.ItalicForNewMult = false;
                        AddSpotsFromList();
                    }
                    else
                    {
                        DXFiltering.ItalicForNewMult = true;
                        AddSpotsFromList();
                    }
                }


            }
        }

        private void lblZoom_Click(object sender, EventArgs e)
        {
        
        }

        /// <summary>
        /// Drops zoom and following and redraws, which restores the band or auto-scaled limits. In
        /// horizontal mode without auto scale the scale labels are refreshed here, since only auto
        /// scaling relabels them during a redraw.
        /// </summary>
        private void DisableZooming()
        {
            ZoomingNow = false;
            lblZoom.Visible = false;
            FollowRig = false;
            FollowRange = 0;
            AddSpotsFromList();
            if (Vertical == false && chkAutoScale.Checked == false) UpdateFrequencyLabels(true);
            LastFrequencyRead = 0.0;
        }

        /// <summary>
        /// The right button clears zoom. Any other button opens frmZoomSettings modally with the
        /// current limits, takes back whatever limits it holds when closed, and makes that span the
        /// follow span.
        /// </summary>
        private void lblZoom_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.ToString() == "Right")
            {
                DisableZooming();
            }
            else
            {
                frmZoomSettings a = new frmZoomSettings();
                a.upper = upperlimit;
                a.lower = lowerlimit;
                a.ShowDialog();
                upperlimit = a.upper;
                lowerlimit = a.lower;
                lblZoom.Text = "Zoom: " + lowerlimit.ToString("N3") + " - " + upperlimit.ToString("N3");
                FollowRange = upperlimit - lowerlimit;
                if (Vertical == false) UpdateFrequencyLabels(false);
                AddSpotsFromList();
            }
            LastFrequencyRead = 0.0;
        }

        private void frmBandMap_MouseMove(object sender, MouseEventArgs e)
        {
            

        }

        /// <summary>
        /// Keyboard zoom anchored at the last pointer position: Up or keypad plus (Keys.Add is 107)
        /// zooms in, and Down or keypad minus (Keys.Subtract is 109) zooms out, one step each. F
        /// starts following the rig with a 0.05 span and, when the rig is polled, runs the tick at
        /// once so the map recentres without waiting.
        /// </summary>
        private void frmBandMap_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyValue == 107)
            {
                Zoom(120, MouseX, MouseY);
            }
            if (e.KeyCode == Keys.Down || e.KeyValue == 109)
            {
                Zoom(-120, MouseX, MouseY);
            }
            if (e.KeyCode == Keys.F)
            {
                FollowRig = true;
                LastFrequencyRead = 0.0;
                FollowRange = 0.05;
                if (RigInterface.PollingRig == true) tmrSecond_Tick(sender, e);
                    
            }
        }

        private void frmBandMap_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        private void frmBandMap_MouseUp(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Start of a possible drag; the matching mouse-up compares against this point.
        /// </summary>
        private void lblDXSpot_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownX = e.X;
            MouseDownY = e.Y;
        }

        /// <summary>
        /// A press and release at different points pans the window by the drag distance, as a
        /// fraction of the map, times the span; a click without movement does nothing. Both limits
        /// move down when dragging right or down, so the content follows the pointer. Example: a
        /// 200-pixel drag right on a 1000-pixel map showing 0.100 shifts both limits down by 0.020.
        /// Panning turns zoom on and stops following.
        /// </summary>
        private void lblDXSpot_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (MouseDownX != e.X || MouseDownY != e.Y)
                {
                    double PercentageMouseMovedY = 0.0;
                    if (Vertical == false)
                    {
                        PercentageMouseMovedY = ((double)(e.X - MouseDownX)) / ((double)lblDXSpot.Width) * (upperlimit - lowerlimit);
                    }
                    else
                    {
                        PercentageMouseMovedY = ((double)(e.Y - MouseDownY)) / ((double)lblDXSpot.Height) * (upperlimit - lowerlimit);
                    }
                    upperlimit -= PercentageMouseMovedY;
                    lowerlimit -= PercentageMouseMovedY;
                    if (Vertical == false) UpdateFrequencyLabels(false);
                    FollowRig = false;
                    lblZoom.Visible = true;
                    ZoomingNow = true;
                    lblZoom.Text = "Zoom: " + lowerlimit.ToString("N3") + " - " + upperlimit.ToString("N3");
                    if (Vertical == false) UpdateFrequencyLabels(false);
                    AddSpotsFromList();
                    LastFrequencyRead = 0.0;
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens frmFrequencyChange non-modally with a new TextBox that belongs to no form.
        /// </summary>
        private void lblRigSpot_Click(object sender, EventArgs e)
        {
            TextBox t = new TextBox();
            frmFrequencyChange ff = new frmFrequencyChange(t);
            ff.Show();
            
        }

        /// <summary>
        /// One-shot redraw after a log entry completes, under the same CW-buffer rule as
        /// tmrStartThread_Tick; tmrMinute is switched back on afterwards either way.
        /// </summary>
        private void tmrAddEnteredSpot_Tick(object sender, EventArgs e)
        {
            FormFunctions.SetTimerEnableSafe(this, tmrAddEnteredSpot, false);
            try
            {
                if (CW.processingCWBuffer == false)
                {
                    FormFunctions.SetTimerEnableSafe(this, tmrMinute, false);
                    AddSpotsFromList();
                } 
                FormFunctions.SetTimerEnableSafe(this, tmrMinute, true);
            }
            catch { }
        }
    }
}
