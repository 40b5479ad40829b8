/*
 * Draws a bar chart of how the spots held in DXFiltering split across eleven bands and six
 * continents, and shows hover summaries that break one bar down further. The telnet worker calls
 * TCPDataHasArrived, which only arms timer1; when timer1 fires, DrawChart walks spots
 * 0..counterSpot and sets each bar's height to that bar's share of all spots. Hovering or clicking
 * a bar or its caption calls BandSummary or ContSummary, which recount the same spot list and
 * write a text summary into lblDialogue. tmrInvisible hides that text and the two checkboxes after
 * 3.5 seconds. Moving the mouse over an axis line shows the checkboxes again and restarts that
 * countdown.
 */
using System;
using System.Windows.Forms;


namespace ZalleDor
{
    public partial class frmDXSpottingGraph2 : Form
    {
        
        public frmDXSpottingGraph2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: bars are coloured and moved to their captions before the first
        /// DrawChart. After that, DrawChart changes only the bars' Height and Top.
        /// </summary>
        private void frmDXSpottingGraph2_Load(object sender, EventArgs e)
        {
            // Setting chkTopmost.Checked below raises CheckedChanged when the value changes. That
            // handler writes the same flag back and sets TopMost again, so the result is the same.
            if (Variables.DXSpotsSumGraphOnTop)
                this.TopMost = true;

            chkTopmost.Checked = Variables.DXSpotsSumGraphOnTop;
            chkDisplayOnStart.Checked = Variables.DisplayDXSpotsSumGraphOnStartUp;

           // The subscription is removed in FormClosed. From then on, the worker's arrivals reach
           // this form only through TCPDataHasArrived.
           MainWorker.telnetWorker.Subscribe(TCPDataHasArrived);

            // 739 x 302 is the designer ClientSize, passed here together with the per-form XML
            // settings file named after the form.
            FormResize.Resize(this, 0, 0, 739, 302, true, true, MainWorker.userPathSettings + "\\" + this.Name + ".xml");

            FormResize.OpenFormLocationAndSize(this, MainWorker.userPathSettings + "\\" + this.Name + ".xml", false , true, false);


            ColorLabels();
            PositionBandLabel();

            // The form is shown and pending messages are processed before the first DrawChart.
            // This lets the initial layout paint before the spot list is scanned.
            this.Visible = true;

            Application.DoEvents();

            DrawChart();

            // Starts the 3.5-second countdown after which the hint text and checkboxes are hidden.
            tmrInvisible.Enabled = true;       
        }

        /// <summary>
        /// This handler is called with each arrival. It does not read the text it is given; it only
        /// arms timer1 (400 ms), so the redraw happens in timer1_Tick on the form's timer.
        /// </summary>
        private void TCPDataHasArrived(string t)
        {   // arrives will come very quickly.... there is no processing of the telnet stream,
            // so just set timer to delay to finish arrivals, display after delay.
            FormFunctions.SetTimerEnableSafe(this, timer1, true);
            
            return;
        }
        
        /// <summary>
        /// Each bar takes its fill colour from its caption's text colour; the designer gives every
        /// bar a white BackColor. To recolour a bar, change the caption's ForeColor.
        /// </summary>
        private void ColorLabels()
        {
            lblBar6.BackColor   = lbl6.ForeColor;
            lblBar10.BackColor  = lbl10.ForeColor;
            lblBar12.BackColor  = lbl12.ForeColor;
            lblBar15.BackColor  = lbl15.ForeColor;
            lblBar17.BackColor  = lbl17.ForeColor;
            lblBar20.BackColor  = lbl20.ForeColor;
            lblBar30.BackColor  = lbl30.ForeColor;
            lblBar40.BackColor  = lbl40.ForeColor;
            lblBar60.BackColor  = lbl60.ForeColor;
            lblBar80.BackColor  = lbl80.ForeColor;
            lblBar160.BackColor = lbl160.ForeColor;

            lblBarAF.BackColor  = lblAF.ForeColor;
            lblBarAS.BackColor  = lblAS.ForeColor;
            lblBarEU.BackColor  = lblEU.ForeColor;
            lblBarNA.BackColor  = lblNA.ForeColor;
            lblBarOC.BackColor = lblOC.ForeColor;
            lblBarSA.BackColor = lblSA.ForeColor;
        }

        /// <summary>
        /// Spreads the eleven band captions evenly between axis lines lblY0 and lblY1, and the six
        /// continent captions between lblY1 and lblY2. Each bar is then centred under its caption.
        /// With designer positions, every shift is 0 because the captions touch: 67 - (26 + 41) =
        /// 0. lbl80.Left then becomes (int)((470 - 11) / 11 * 1) + 11 = 41 + 11 = 52. The shifts
        /// are read from the captions' current positions, so a second call would start from the
        /// positions set by the first.
        /// </summary>
        private void PositionBandLabel()
        {
            // shifts labels over to center between bar charts

            int shift = (int)(double)(lbl80.Left - (lbl160.Left + lbl160.Width))/2;

            lbl160.Left = (int)((double)(lblY1.Left - lblY0.Left) / 11f * 0f) + lblY0.Left + shift;
            lbl80.Left  = (int)((double)(lblY1.Left - lblY0.Left) / 11f * 1f) + lblY0.Left + shift;
            lbl60.Left  = (int)((double)(lblY1.Left - lblY0.Left) / 11f * 2f) + lblY0.Left + shift;
            lbl40.Left  = (int)((double)(lblY1.Left - lblY0.Left) / 11f * 3f) + lblY0.Left + shift;
            lbl30.Left  = (int)((double)(lblY1.Left - lblY0.Left) / 11f * 4f) + lblY0.Left + shift;
            lbl20.Left  = (int)((double)(lblY1.Left - lblY0.Left) / 11f * 5f) + lblY0.Left + shift;
            lbl17.Left  = (int)((double)(lblY1.Left - lblY0.Left) / 11f * 6f) + lblY0.Left + shift;
            lbl15.Left  = (int)((double)(lblY1.Left - lblY0.Left) / 11f * 7f) + lblY0.Left + shift;
            lbl12.Left  = (int)((double)(lblY1.Left - lblY0.Left) / 11f * 8f) + lblY0.Left + shift;
            lbl10.Left  = (int)((double)(lblY1.Left - lblY0.Left) / 11f * 9f) + lblY0.Left + shift;
            lbl6.Left  = (int)((double)(lblY1.Left - lblY0.Left) / 11f * 10f) + lblY0.Left + shift;

            // shifts labels over to center between bar charts

            shift = (int)(double)(lblAS.Left - (lblAF.Left + lblAF.Width))/2;

            // Same spacing for the continents over lblY1..lblY2. With designer values that span is
            // 250 px, so lblAS.Left = (int)(250 / 6) + 470 = 511.
            lblAF.Left  = (int)((double)(lblY2.Left - lblY1.Left) / 6f * 0f) + lblY1.Left + shift;
            lblAS.Left  = (int)((double)(lblY2.Left - lblY1.Left) / 6f * 1f) + lblY1.Left + shift;
            lblEU.Left  = (int)((double)(lblY2.Left - lblY1.Left) / 6f * 2f) + lblY1.Left + shift;
            lblNA.Left  = (int)((double)(lblY2.Left - lblY1.Left) / 6f * 3f) + lblY1.Left + shift;
            lblOC.Left = (int)((double)(lblY2.Left - lblY1.Left) / 6f * 4f) + lblY1.Left + shift;
            lblSA.Left = (int)((double)(lblY2.Left - lblY1.Left) / 6f * 5f) + lblY1.Left + shift;

            // shift bars to center under bands

            shift = (int)(double)(lbl160.Width - lblBar160.Width) / 2;

            lblBar160.Left = lbl160.Left + shift;
            lblBar80.Left  = lbl80.Left + shift;
            lblBar60.Left  = lbl60.Left + shift;
            lblBar40.Left  = lbl40.Left + shift;
            lblBar30.Left  = lbl30.Left + shift;
            lblBar20.Left  = lbl20.Left + shift;
            lblBar17.Left  = lbl17.Left + shift;
            lblBar15.Left  = lbl15.Left + shift;
            lblBar12.Left  = lbl12.Left + shift;
            lblBar10.Left  = lbl10.Left + shift;
            lblBar6.Left  = lbl6.Left + shift;

            lblBarAF.Left  = lblAF.Left + shift;
            lblBarAS.Left  = lblAS.Left + shift;
            lblBarEU.Left  = lblEU.Left + shift;
            lblBarNA.Left  = lblNA.Left + shift;
            lblBarOC.Left = lblOC.Left + shift;
            lblBarSA.Left = lblSA.Left + shift;
        }

        private void frmDXSpottingGraph2_ResizeBegin(object sender, EventArgs e)
        {
            FormResize.UserManualResizeBegin(this);
        }

        private void frmDXSpottingGraph2_ResizeEnd(object sender, EventArgs e)
        {
            FormResize.UserManualResizeEnd(this, true, true);
        }

        private void frmDXSpottingGraph2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the window position to the same XML file that Load reads. Unsubscribing stops
            // the telnet worker from calling into the closed form.
            FormResize.SaveFormLocationAndSize(this,MainWorker.userPathSettings + "\\" +  this.Name + ".xml" , false) ;
            MainWorker.telnetWorker.Unsubscribe(TCPDataHasArrived);
        }

        /// <summary>
        /// timer1 is one-shot: it turns itself off first and is armed again only by the next
        /// arrival. If CW.processingCWBuffer is true, this tick is dropped without drawing, and the
        /// chart waits for a later arrival.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            
            if (CW.processingCWBuffer == true)
                return;

            DrawChart();

            return;
        }

        /// <summary>
        /// Counts each spot once by band and once by continent, then sizes every bar as a fraction
        /// of the whole spot count. Spots whose band is not one of the eleven listed, or whose
        /// prefix does not resolve to a continent, still count in the divisor. For that reason, the
        /// band bars or the continent bars can total less than the full plot height.
        /// </summary>
        private void DrawChart()
        {
            int i;
            string band, cont;
            double Bcnt160, Bcnt80, Bcnt60, Bcnt40, Bcnt30, Bcnt20, Bcnt17, Bcnt15, Bcnt12, Bcnt10, Bcnt6;
            double Ccnt_AF, Ccnt_AS, Ccnt_EU, Ccnt_NA, Ccnt_OC, Ccnt_SA;
            double ycoord;
                               
            try
            {
                // The counters are doubles, so the divisions below are floating point rather than
                // integer division.
                Bcnt160 = Bcnt80 = Bcnt60 = Bcnt40 = Bcnt30 = Bcnt20 = Bcnt17 = Bcnt15 = Bcnt12 = Bcnt10 = Bcnt6 = 0f;
                Ccnt_AF = Ccnt_AS = Ccnt_EU = Ccnt_NA = Ccnt_OC = Ccnt_SA = 0f;
                
                // counterSpot is the index of the last spot, not the count. The loop is inclusive,
                // and -1 means the list is empty.
                for (i = 0; i <= DXFiltering.counterSpot; i++)
                {
                    band = BandSectionStateLookup.BandFromFrequency(DXFiltering.Frequency[i]);

                    // An empty prefix, or one CountryLookup cannot match, leaves cont empty, so
                    // the spot adds to no continent counter.
                    cont = "";
                    if (DXFiltering.Prefix[i].Length > 0)
                    {
                        int k = 0;
                        int p = 0;
                        byte f = 0;

                        // Judging by how the results are used, f is 1 when the prefix was found,
                        // and k is then the row to read in countryContinent. p is not used here.
                        CountryList.CountryLookup(DXFiltering.Prefix[i], CountryList.countryPrefix, CountryList.countryCounter, ref k, ref p, ref f);

                        if (f == 1)
                        {
                            cont = CountryList.countryContinent[k];
                        }
                    }

                    // Band strings are compared exactly. Any other value from BandFromFrequency,
                    // including an empty one, counts toward no band.
                    if (band == "160") Bcnt160++;
                    else if (band == "80") Bcnt80++;
                    else if (band == "60") Bcnt60++;
                    else if (band == "40") Bcnt40++;
                    else if (band == "30") Bcnt30++;
                    else if (band == "20") Bcnt20++;
                    else if (band == "17") Bcnt17++;
                    else if (band == "15") Bcnt15++;
                    else if (band == "12") Bcnt12++;
                    else if (band == "10") Bcnt10++;
                    else if (band == "6") Bcnt6++;
                                                        
                    if (cont == "AF") Ccnt_AF++;
                    else if  (cont == "AS") Ccnt_AS++;
                    else if (cont == "EU") Ccnt_EU++;
                    else if  (cont == "NA") Ccnt_NA++;
                    else if (cont == "OC") Ccnt_OC++;
                    else if  (cont == "SA") Ccnt_SA++;                    
                }

                // Plot height in pixels between the baseline lblX0 and the top line lblX1: 249
                // with designer positions.
                ycoord = lblX0.Top - lblX1.Top;

                // With no spots, the bars are left at whatever heights they already had instead of
                // being zeroed.
                if (DXFiltering.counterSpot > -1)
                {
                    double counterspot1;
                    
                    counterspot1 = (double)(DXFiltering.counterSpot + 1);

                    // Height is truncated toward zero, and Top is moved so the bar grows upward
                    // from the baseline. Example: 200 spots with 50 on 160 gives (int)(249 * 0.25)
                    // = 62, and Top = 262 - 62 = 200.
                    lblBar160.Height = (int)(ycoord * (Bcnt160 / counterspot1));
                    lblBar160.Top = lblX0.Top - lblBar160.Height;

                    lblBar80.Height = (int)(ycoord * (Bcnt80 / counterspot1));
                    lblBar80.Top = lblX0.Top - lblBar80.Height;

                    lblBar60.Height = (int)(ycoord * (Bcnt60 / counterspot1));
                    lblBar60.Top = lblX0.Top - lblBar60.Height;

                    lblBar40.Height = (int)(ycoord * (Bcnt40 / counterspot1));
                    lblBar40.Top = lblX0.Top - lblBar40.Height;

                    lblBar30.Height = (int)(ycoord * (Bcnt30 / counterspot1));
                    lblBar30.Top = lblX0.Top - lblBar30.Height;

                    lblBar20.Height = (int)(ycoord * (Bcnt20 / counterspot1));
                    lblBar20.Top = lblX0.Top - lblBar20.Height;

                    lblBar17.Height = (int)(ycoord * (Bcnt17 / counterspot1));
                    lblBar17.Top = lblX0.Top - lblBar17.Height;

                    lblBar15.Height = (int)(ycoord * (Bcnt15 / counterspot1));
                    lblBar15.Top = lblX0.Top - lblBar15.Height;

                    lblBar12.Height = (int)(ycoord * (Bcnt12 / counterspot1));
                    lblBar12.Top = lblX0.Top - lblBar12.Height;

                    lblBar10.Height = (int)(ycoord * (Bcnt10 / counterspot1));
                    lblBar10.Top = lblX0.Top - lblBar10.Height;

                    lblBar6.Height = (int)(ycoord * (Bcnt6 / counterspot1));
                    lblBar6.Top = lblX0.Top - lblBar6.Height;
                    

                    lblBarAF.Height = (int)(ycoord * (Ccnt_AF / counterspot1));
                    lblBarAF.Top = lblX0.Top - lblBarAF.Height;

                    lblBarAS.Height = (int)(ycoord * (Ccnt_AS / counterspot1));
                    lblBarAS.Top = lblX0.Top - lblBarAS.Height;

                    lblBarEU.Height = (int)(ycoord * (Ccnt_EU / counterspot1));
                    lblBarEU.Top = lblX0.Top - lblBarEU.Height;

                    lblBarNA.Height = (int)(ycoord * (Ccnt_NA / counterspot1));
                    lblBarNA.Top = lblX0.Top - lblBarNA.Height;

                    lblBarOC.Height = (int)(ycoord * (Ccnt_OC / counterspot1));
                    lblBarOC.Top = lblX0.Top - lblBarOC.Height;

                    lblBarSA.Height = (int)(ycoord * (Ccnt_SA / counterspot1));
                    lblBarSA.Top = lblX0.Top -  lblBarSA.Height;
                }

            }
            catch
            { }
            return;
        }

        /// <summary>
        /// The flag is stored in Variables so that Load can restore it the next time the form
        /// opens.
        /// </summary>
        private void chkTopmost_CheckedChanged(object sender, EventArgs e)
        {
            Variables.DXSpotsSumGraphOnTop = chkTopmost.Checked;

            if (Variables.DXSpotsSumGraphOnTop)
                this.TopMost = true;
            else
                this.TopMost = false;
        }

        /// <summary>
        /// Only records the setting; this form never reads it back except to set the checkbox in
        /// Load.
        /// </summary>
        private void chkDisplayOnStart_CheckedChanged(object sender, EventArgs e)
        {
            Variables.DisplayDXSpotsSumGraphOnStartUp = chkDisplayOnStart.Checked;
        }

        /// <summary>
        /// Fired 3.5 seconds after the last enable. It stops itself so it runs once, then hides the
        /// hint or summary text and both checkboxes.
        /// </summary>
        private void tmrInvisible_Tick(object sender, EventArgs e)
        {
            tmrInvisible.Enabled = false;
            lblDialogue.Visible = false;

            chkDisplayOnStart.Visible = false;
            chkTopmost.Visible = false;

            return;
        }

        /// <summary>
        /// Brings back only the checkboxes. lblDialogue is made visible again by BandSummary and
        /// ContSummary.
        /// </summary>
        private void MakeVisible()
        {
            chkDisplayOnStart.Visible = true;
            chkTopmost.Visible = true;

            return;
        }
        
        /// <summary>
        /// Moving over the bare form background blanks the summary text. The label itself stays
        /// visible until tmrInvisible hides it.
        /// </summary>
        private void frmDXSpottingGraph2_MouseMove(object sender, MouseEventArgs e)
        {
            lblDialogue.Text = "";

            return;
        }
        

        /// <summary>
        /// Recounts every spot on each call, since it runs on every mouse move over a continent bar
        /// or caption. Only spots whose prefix resolves to continent cont are kept, and they are
        /// split by band. The first line gives the continent's share of all spots; the rest gives
        /// each non-zero band's share within that continent. Example: 200 spots, 60 in EU and 30 of
        /// those on 20 gives "30% of spots" and "20 = 50%". The exact percent text from "p0"
        /// depends on the current culture.
        /// </summary>
        private void ContSummary(string cont)
        {   
            try
            {
                int i;
                string band;
                double bcnt160, bcnt80, bcnt60, bcnt40, bcnt30, bcnt20, bcnt17, bcnt15, bcnt12, bcnt10, bcnt6;
                double cntcont;

                bcnt160 = bcnt80 = bcnt60 = bcnt40 = bcnt30 = bcnt20 = bcnt17 = bcnt15 = bcnt12 = bcnt10 = bcnt6 = 0f;
                cntcont = 0f;

                for (i = 0; i <= DXFiltering.counterSpot; i++)
                {
                    int k = 0;
                    int p = 0;
                    byte f = 0;

                    // Unlike DrawChart, the prefix is passed to CountryLookup even when it is
                    // empty. Spots that do not resolve are skipped through the f check.
                    CountryList.CountryLookup(DXFiltering.Prefix[i], CountryList.countryPrefix, CountryList.countryCounter, ref k, ref p, ref f);

                    if (f == 1)
                    {
                        string t = CountryList.countryContinent[k];

                        if (t == cont)
                        {
                            cntcont++;

                            band = BandSectionStateLookup.BandFromFrequency(DXFiltering.Frequency[i]);

                            if (band == "160") bcnt160++;
                            else if (band == "80") bcnt80++;
                            else if (band == "60") bcnt60++;
                            else if (band == "40") bcnt40++;
                            else if (band == "30") bcnt30++;
                            else if (band == "20") bcnt20++;
                            else if (band == "17") bcnt17++;
                            else if (band == "15") bcnt15++;
                            else if (band == "12") bcnt12++;
                            else if (band == "10") bcnt10++;
                            else if (band == "6") bcnt6++;
                        }
                    }
                }

                // The hide timer is turned off here and back on after the text is set. This
                // restarts the 3.5-second countdown from the moment of this summary.
                tmrInvisible.Enabled = false;

                if (cntcont > 0f)
                {
                    string summaryLine;
                    int position;

                    summaryLine = "Continent:  " + cont + "   " + (cntcont / (double)(DXFiltering.counterSpot + 1)).ToString("p0") + " of spots.\r\n";

                    // position is the length of the header line, including its line break. It is
                    // passed to AddCarriageReturns together with the width 40 and "%".
                    position = summaryLine.Length;

                    // Bands with no spots for this continent are left out of the breakdown instead
                    // of being shown as 0%.
                    if (bcnt160 > 0f) summaryLine = summaryLine + "160 = " + (bcnt160 / cntcont).ToString("p0") + "  ";
                    if (bcnt80 > 0f) summaryLine = summaryLine + "80 = " + (bcnt80 / cntcont).ToString("p0") + "  ";
                    if (bcnt60 > 0f) summaryLine = summaryLine + "60 = " + (bcnt60 / cntcont).ToString("p0") + "  ";
                    if (bcnt40 > 0f) summaryLine = summaryLine + "40 = " + (bcnt40 / cntcont).ToString("p0") + "  ";
                    if (bcnt30 > 0f) summaryLine = summaryLine + "30 = " + (bcnt30 / cntcont).ToString("p0") + "  ";
                    if (bcnt20 > 0f) summaryLine = summaryLine + "20 = " + (bcnt20 / cntcont).ToString("p0") + "  ";
                    if (bcnt17 > 0f) summaryLine = summaryLine + "17 = " + (bcnt17 / cntcont).ToString("p0") + "  ";
                    if (bcnt15 > 0f) summaryLine = summaryLine + "15 = " + (bcnt15 / cntcont).ToString("p0") + "  ";
                    if (bcnt12 > 0f) summaryLine = summaryLine + "12 = " + (bcnt12 / cntcont).ToString("p0") + "  ";
                    if (bcnt10 > 0f) summaryLine = summaryLine + "10 = " + (bcnt10 / cntcont).ToString("p0") + "  ";
                    if (bcnt6 > 0f) summaryLine = summaryLine + "6 = " + (bcnt6 / cntcont).ToString("p0") + "  ";

                    summaryLine = StringFunctions.AddCarriageReturns(summaryLine, 40, "%", position);

                    lblDialogue.Text = summaryLine;
                }
                else
                    lblDialogue.Text = "Continent = " + cont + ": None.";

                lblDialogue.Visible = true;
                tmrInvisible.Enabled = true;
            }
            catch { }

            return;
        }

        /// <summary>
        /// Mirror of ContSummary for one band. Only spots on Band whose prefix resolves to a
        /// continent are counted in Cnttot, so a band whose spots all lack a known prefix reports
        /// "None.". Example: 200 spots with 40 on 20, of which 10 resolve to EU and 20 to NA, gives
        /// a header of 15% and a breakdown of EU = 33%, NA = 67%.
        /// </summary>
        private void BandSummary(string Band)
        {   
            try
            {
                int i;
                string cont;
                double Ccnt_AF, Ccnt_AS, Ccnt_EU, Ccnt_NA, Ccnt_OC, Ccnt_SA, Cnttot;

                Ccnt_AF = Ccnt_AS = Ccnt_EU = Ccnt_NA = Ccnt_OC = Ccnt_SA = 0f;
                Cnttot = 0f;

                for (i = 0; i <= DXFiltering.counterSpot; i++)
                {
                    string t = BandSectionStateLookup.BandFromFrequency(DXFiltering.Frequency[i]);
                    cont = "";
                    
                    // The band filter is applied first, so the country lookup runs only for spots
                    // on the requested band.
                    if (t == Band)
                    {
                        if (DXFiltering.Prefix[i].Length > 0)
                        {
                            int y = 0;
                            int p = 0;
                            byte f = 0;

                            CountryList.CountryLookup(DXFiltering.Prefix[i], CountryList.countryPrefix, CountryList.countryCounter, ref y, ref p, ref f);
                
                            if (f == 1)
                            {
                                cont = CountryList.countryContinent[y];
                                // Cnttot counts every resolved continent, including values other
                                // than the six listed. The header below adds only the six
                                // counters, so the header share and the breakdown's divisor can
                                // differ.
                                Cnttot++;
                            }
                        }

                        if (cont == "AF") Ccnt_AF++;
                        else if (cont == "AS") Ccnt_AS++;
                        else if (cont == "EU") Ccnt_EU++;
                        else if (cont == "NA") Ccnt_NA++;
                        else if (cont == "OC") Ccnt_OC++;
                        else if (cont == "SA") Ccnt_SA++;
                    }
                }

                tmrInvisible.Enabled = false;

                if (Cnttot > 0f)
                {
                    string summaryLine;
                    int position;

                    // The header share is divided by all spots (counterSpot + 1), while each
                    // continent's share below is divided by Cnttot.
                    summaryLine = "Band:  " + Band + " Meters    " + ((Ccnt_AF + Ccnt_AS + Ccnt_EU + Ccnt_NA + Ccnt_OC + Ccnt_SA) /
                        (double)(DXFiltering.counterSpot + 1)).ToString("p0") + " of spots.\r\n";

                    position = summaryLine.Length;

                    if (Ccnt_AF > 0f) summaryLine = summaryLine + "AF = " + (Ccnt_AF / Cnttot).ToString("p0") + "  ";
                    if (Ccnt_AS > 0f) summaryLine = summaryLine + "AS = " + (Ccnt_AS / Cnttot).ToString("p0") + "  ";
                    if (Ccnt_EU > 0f) summaryLine = summaryLine + "EU = " + (Ccnt_EU / Cnttot).ToString("p0") + "  ";
                    if (Ccnt_NA > 0f) summaryLine = summaryLine + "NA = " + (Ccnt_NA / Cnttot).ToString("p0") + "  ";
                    if (Ccnt_OC > 0f) summaryLine = summaryLine + "OC = " + (Ccnt_OC / Cnttot).ToString("p0") + "  ";
                    if (Ccnt_SA > 0f) summaryLine = summaryLine + "SA = " + (Ccnt_SA / Cnttot).ToString("p0") + "  ";

                    summaryLine = StringFunctions.AddCarriageReturns(summaryLine, 40, "%", position);

                    lblDialogue.Text = summaryLine;
                }
                else
                    lblDialogue.Text = "Band = " + Band + ": None.";

                lblDialogue.Visible = true;
                tmrInvisible.Enabled = true;
            }
            catch
            { }
                      
            return;
        }

        /// <summary>
        /// Clicking a band bar shows the same summary that hovering shows. The continent bars have
        /// no click handler.
        /// </summary>
        private void lblBar160_Click(object sender, EventArgs e)
        {
            
                BandSummary("160");
            return;
        }

        private void lblBar80_Click(object sender, EventArgs e)
        {

                BandSummary("80");
            return;
        }

        private void lblBar60_Click(object sender, EventArgs e)
        {

                BandSummary("60");
            return;
        }

        private void lblBar40_Click(object sender, EventArgs e)
        {
 
                BandSummary("40");
            return;
        }

        private void lblBar30_Click(object sender, EventArgs e)
        {

                BandSummary("30");
            return;
        }

        private void lblBar20_Click(object sender, EventArgs e)
        {

                BandSummary("20");
            return;
        }

        private void lblBar17_Click(object sender, EventArgs e)
        {

                BandSummary("17");
            return;
        }

        private void lblBar15_Click(object sender, EventArgs e)
        {

                BandSummary("15");
            return;
        }

        private void lblBar12_Click(object sender, EventArgs e)
        {

                BandSummary("12");
            return;
        }

        private void lblBar10_Click(object sender, EventArgs e)
        {

                BandSummary("10");
            return;
        }

        private void lblBar6_Click(object sender, EventArgs e)
        {

                BandSummary("6");
            return;
        }
        
                
        /// <summary>
        /// For every band, both the bar and its caption under the axis call BandSummary on mouse
        /// move. The summary is rebuilt on each mouse move event while the pointer stays over
        /// either control.
        /// </summary>
        private void lblBar160_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("160");

            return;
        }

        private void lbl160_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("160");
            return;
        }

        private void lblBar80_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("80");
            return;
        }

        private void lbl80_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("80");

            return;
        }

        private void lblBar60_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("60");

            return;
        }

        private void lbl60_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("60");

            return;
        }

        private void lblBar40_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("40");

            return;
        }

        private void lbl40_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("40");

            return;
        }

        private void lblBar30_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("30");

            return;
        }

        private void lbl30_Move(object sender, EventArgs e)
        {
            return;
        }

        private void lblBar20_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("20");
            return;
        }

        private void lbl20_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("20");

            return;
        }

        private void lblBar17_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("17");

            return;
        }

        private void lbl17_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("17");

            return;
        }

        private void lblBar15_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("15");

            return;
        }

        private void lbl15_Move(object sender, EventArgs e)
        {
            return;
        }

        private void lblBar12_Move(object sender, EventArgs e)
        {
            return;
        }

        private void lbl12_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("12");
            return;
        }

        private void lblBar10_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("10");
            return;
        }

        private void lbl10_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("10");

            return;
        }

        private void lblBar6_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("6");

            return;
        }

        private void lbl6_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("6");

            return;
        }

        

        private void lbl15_Click(object sender, EventArgs e)
        {

        }

        private void lbl15_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("15");
            return;
        }

        private void lblBar12_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("12");
            return;
        }

        private void lbl30_MouseMove(object sender, MouseEventArgs e)
        {
                BandSummary("30");
            return;
        }

        /// <summary>
        /// Continent bars and their captions call ContSummary the same way the band controls call
        /// BandSummary.
        /// </summary>
        private void lblBarAF_MouseMove(object sender, MouseEventArgs e)
        {
                ContSummary("AF");

            return;
        }

        private void lblAF_MouseMove(object sender, MouseEventArgs e)
        {
                ContSummary("AF");

            return;
        }

        private void lblBarAS_MouseMove(object sender, MouseEventArgs e)
        {
                ContSummary("AS");

            return;
        }

        private void lblAS_MouseMove(object sender, MouseEventArgs e)
        {
                ContSummary("AS");

            return;
        }

        private void lblBarEU_MouseMove(object sender, MouseEventArgs e)
        {
                ContSummary("EU");

            return;
        }

        private void lblEU_MouseMove(object sender, MouseEventArgs e)
        {
                ContSummary("EU");

            return;
        }

        private void lblBarNA_MouseMove(object sender, MouseEventArgs e)
        {
                ContSummary("NA");

            return;
        }

        private void lblNA_MouseMove(object sender, MouseEventArgs e)
        {
                ContSummary("NA");

            return;
        }

        private void lblBarOC_MouseMove(object sender, MouseEventArgs e)
        {
                ContSummary("OC");

            return;
        }

        private void lblOC_MouseMove(object sender, MouseEventArgs e)
        {
                ContSummary("OC");

            return;
        }

        private void lblBarSA_MouseMove(object sender, MouseEventArgs e)
        {
                ContSummary("SA");

            return;
        }

        private void lblSA_MouseMove(object sender, MouseEventArgs e)
        {
                ContSummary("SA");

            return;
        }

        /// <summary>
        /// The axis lines act as the hover area for the settings. Toggling tmrInvisible off and on
        /// around MakeVisible restarts the 3.5-second hide countdown, so the checkboxes stay up
        /// while the pointer keeps moving over a line.
        /// </summary>
        private void lblY0_MouseMove(object sender, MouseEventArgs e)
        {
            tmrInvisible.Enabled = false;

            MakeVisible();

            tmrInvisible.Enabled = true;

            return;
        }

        private void lblX1_MouseMove(object sender, MouseEventArgs e)
        {
            tmrInvisible.Enabled = false;

            MakeVisible();

            tmrInvisible.Enabled = true;

            return;
        }

        private void lblY2_MouseMove(object sender, MouseEventArgs e)
        {
            tmrInvisible.Enabled = false;

            MakeVisible();

            tmrInvisible.Enabled = true;

            return;
        }

        private void lblX0_MouseMove(object sender, MouseEventArgs e)
        {
            tmrInvisible.Enabled = false;

            MakeVisible();

            tmrInvisible.Enabled = true;


            return;
        }

        private void lblY1_MouseMove(object sender, MouseEventArgs e)
        {
            tmrInvisible.Enabled = false;

            MakeVisible();

            tmrInvisible.Enabled = true;

            return;
        }     
      }
}
