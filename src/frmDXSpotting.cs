/*
 * Edits and saves the settings for the telnet DX spot feed, and shows the feed itself in a
 * scrolling text box. The settings live in the shared cTelnet object. Load copies them into the
 * controls, UpdateDxSpottingSettings copies the connection fields back, and most check boxes write
 * their value straight through. SaveSettings then writes cTelnet and the DXFiltering values to an
 * XML file. Incoming lines arrive through the TelnetWorker subscription made in the constructor
 * and are appended to txtDXData, which trims itself past 10,000 characters. Known hosts are kept
 * as "host:port" strings in DXSitesList, mirrored in a shared text file and in the host drop-down.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    public partial class frmDXSpotting : Form
    {
        /// <summary>
        /// Worker that opens, closes and writes to the connection and delivers received lines;
        /// cTelnet is the settings object this form reads and edits in place.
        /// </summary>
        TelnetWorker telnetWorker;
        clsTelnet cTelnet;
        public frmDXSpotting(TelnetWorker telnetWorker, clsTelnet cTelnet)
        {

            this.telnetWorker = telnetWorker;
            this.cTelnet = cTelnet;
            FormClosing += new FormClosingEventHandler(frmDXSpotting_FormClosing);
            // Subscribed once per instance. Closing only hides the form, so the same instance and
            // subscription keep receiving lines while the form is not visible.
            telnetWorker.Subscribe(TCPDataHasArrived);
            InitializeComponent();

        }
        void frmDXSpotting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding keeps this instance alive, so control values, the
            // spot text and the feed subscription survive. Load does not run again on later shows,
            // but Activated does.
            e.Cancel = true;
            this.Hide();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Copies the typed connection fields into cTelnet before saving, so SaveSettings
            // writes what is on screen. If SaveSettings throws, the empty catch skips Close and
            // the form stays open without any message.
            UpdateDxSpottingSettings();
            try
            {
                SaveSettings();
                Close();
            }
            catch
            { }
        }

        private void SaveSettings()
        {

            // The settings file lives in the per-user settings folder; the host list goes to the
            // shared folder instead, through SaveDXSiteList.
            string TelnetSettingsFile = MainWorker.userPathSettings + "\\DXSpottingSettings.xml";
            UserPreferencesGeneric u = new UserPreferencesGeneric();
            // Each value is stored as a string under the key given here, so changing a key leaves
            // any value saved under the old key behind. Several keys differ from their property
            // names (SpottedByLocation, ItalicNewMult, OnlyShowSCP), so match on the key, not the
            // property.
            u.UpdateUserPreferences("TelnetEnabled", cTelnet.TelnetEnabled.ToString());
            u.UpdateUserPreferences("TelnetHost", cTelnet.TelnetHost);
            u.UpdateUserPreferences("TelnetPort", cTelnet.TelnetPort.ToString());
            u.UpdateUserPreferences("TelnetLogin", cTelnet.TelnetLogin);
            u.UpdateUserPreferences("LogInCommand", cTelnet.LoginCommand);
            u.UpdateUserPreferences("TelnetDataSource", cTelnet.TelnetDatasource.ToString());
            // ControlSizeToForm is a fraction, e.g. 0.12 for 12%, as set by checkFormSizeSettings.
            u.UpdateUserPreferences("TelnetControlSize", ResizeDXSpotting.ControlSizeToForm.ToString());
            u.UpdateUserPreferences("TelnetKeepAliveEnabled", cTelnet.KeepAliveEnabled.ToString());
            u.UpdateUserPreferences("TelnetcontAFDisplay", cTelnet.contAFDisplay.ToString());
            u.UpdateUserPreferences("TelnetcontASDisplay", cTelnet.contASDisplay.ToString());
            u.UpdateUserPreferences("TelnetcontEUDisplay", cTelnet.contEUDisplay.ToString());
            u.UpdateUserPreferences("TelnetcontNADisplay", cTelnet.contNADisplay.ToString());
            u.UpdateUserPreferences("TelnetcontOCDisplay", cTelnet.contOCDisplay.ToString());
            u.UpdateUserPreferences("TelnetcontSADisplay", cTelnet.contSADisplay.ToString());
            u.UpdateUserPreferences("TelnetPlayDXAudio", cTelnet.PlayDXAudio.ToString());
            u.UpdateUserPreferences("TelnetPlayNeededSpotAudio", cTelnet.PlayNeededSpotAudio.ToString());
            u.UpdateUserPreferences("TelnetPlayDXSpeak", cTelnet.PlayDXSpeak.ToString());
            u.UpdateUserPreferences("TelnetPlayNeededSpotSpeak", cTelnet.PlayNeededSpotSpeak.ToString());
           
            //DX Filtering
            u.UpdateUserPreferences("AllCWorPhone", DXFiltering.AllCWorPhone.ToString());
            u.UpdateUserPreferences("BlockDigitalSegments", DXFiltering.BlockDigitalSegments.ToString());
            u.UpdateUserPreferences("BlockPhoneSegments", DXFiltering.BlockPhoneSegments.ToString());
            u.UpdateUserPreferences("BlockCWSegments", DXFiltering.BlockCWSegments.ToString());
            u.UpdateUserPreferences("SpottedByLocation", DXFiltering.SpottedByAllYourContinentYourCountry.ToString());
            u.UpdateUserPreferences("LimitingStrings", DXFiltering.LimitingStrings);
            u.UpdateUserPreferences("GeneralClassOnly", DXFiltering.GeneralClassOnly.ToString());
            u.UpdateUserPreferences("AdvancedClassOnly", DXFiltering.AdvancedClassOnly.ToString());
            u.UpdateUserPreferences("TechnicianClassOnly", DXFiltering.TechnicianClassOnly.ToString());
            u.UpdateUserPreferences("Block160", DXFiltering.Block160.ToString());
            u.UpdateUserPreferences("Block80", DXFiltering.Block80.ToString());
            u.UpdateUserPreferences("Block60", DXFiltering.Block60.ToString());
            u.UpdateUserPreferences("Block40", DXFiltering.Block40.ToString());
            u.UpdateUserPreferences("Block30", DXFiltering.Block30.ToString());
            u.UpdateUserPreferences("Block20", DXFiltering.Block20.ToString());
            u.UpdateUserPreferences("Block17", DXFiltering.Block17.ToString());
            u.UpdateUserPreferences("Block15", DXFiltering.Block15.ToString());
            u.UpdateUserPreferences("Block12", DXFiltering.Block12.ToString());
            u.UpdateUserPreferences("Block10", DXFiltering.Block10.ToString());
            u.UpdateUserPreferences("Block6", DXFiltering.Block6.ToString());
            u.UpdateUserPreferences("Block2", DXFiltering.Block2.ToString());
            u.UpdateUserPreferences("BlockDuplicates", DXFiltering.BlockDuplicates.ToString());
            u.UpdateUserPreferences("ItalicNewMult", DXFiltering.ItalicForNewMult.ToString());
            u.UpdateUserPreferences("HideHVButton", DXFiltering.HideHVButton.ToString());
            u.UpdateUserPreferences("OnlyShowSCP", DXFiltering.OnlyShowSuperCheckPartials.ToString());
            u.UpdateUserPreferences("OnlyOutsideHomeCountry", DXFiltering.OnlyOutsideHomeCountry.ToString());
            u.UpdateUserPreferences("ReturnSubSegmentModesOnDXSpots", DXFiltering.ReturnSubSegmentModesOnDXSpots.ToString());
            

            u.SaveSettingsFile(TelnetSettingsFile);

            // The host list is updated only while the worker reports telnet enabled and both the
            // host and port fields hold text, so a host that was typed but never enabled is not
            // added.
            if (telnetWorker.TelnetEnabled() && txtTelnetHost.Text.Length > 0 && txtTelnetPort.TextLength > 0)
            {
                SaveDXSiteList();
            }

        }

        private void frmDXSpotting_Load(object sender, EventArgs e)
        {
            // Fields are filled while formLoading is still true, so the CheckedChanged handlers
            // guarded by it neither write back into cTelnet nor open a connection.
            txtTelnetHost.Text = cTelnet.TelnetHost;
            txtTelnetLogin.Text = cTelnet.TelnetLogin;
            txtTelnetPort.Text = cTelnet.TelnetPort.ToString();
            txtLoginCommand.Text = cTelnet.LoginCommand;
            // This raises chkEnableTelnet_CheckedChanged, which shows the reminder label but skips
            // connecting because formLoading is set.
            chkEnableTelnet.Checked = cTelnet.TelnetEnabled;
            // Data source 0 selects the telnet host button; any other value selects the LAN relay
            // button.
            if (cTelnet.TelnetDatasource == 0)
            {
                radioButton1.Checked = true;
                radioButton2.Checked = false;
            }
            else
            {
                radioButton2.Checked = true;
                radioButton1.Checked = false;
            }

            // An empty login falls back to the user's call sign.
            if (txtTelnetLogin.TextLength == 0) txtTelnetLogin.Text = Variables.userCall;

            // The fraction is shown as a whole percentage: 0.12 * 100 = 12, formatted with N0 as
            // "12".
            txtPercentOfForm.Text = (ResizeDXSpotting.ControlSizeToForm * 100f).ToString("N0");

            // A connection that is already enabled locks the connection fields and unlocks
            // sending.
            if (chkEnableTelnet.Checked) DisableControls();

            chk5Min.Checked = cTelnet.KeepAliveEnabled;
            chkAF.Checked = cTelnet.contAFDisplay;
            chkAS.Checked = cTelnet.contASDisplay;
            chkEU.Checked = cTelnet.contEUDisplay;
            chkNA.Checked = cTelnet.contNADisplay;
            chkOC.Checked = cTelnet.contOCDisplay;
            chkSA.Checked = cTelnet.contSADisplay;
            chkDXAudio.Checked = cTelnet.PlayDXAudio;
            chkNeededSpotAudio.Checked = cTelnet.PlayNeededSpotAudio;
            chkDXSpeak.Checked = cTelnet.PlayDXSpeak;
            chkNeedSpotSpeak.Checked = cTelnet.PlayNeededSpotSpeak;

            // These two go through handlers not guarded by formLoading, which store the same value
            // back into Variables.
            chkBandMap.Checked = Variables.ShowBandMapOnStart;
            chkLargeList.Checked = Variables.ShowSeparateDXFormOnStart;

            // Fills the host drop-down from the saved list.
            InitializeDXSitesList();

            string sendText;
            // Help text placed in the spot box before any feed lines. Received lines follow it,
            // and it is trimmed like any other text once the box grows past 10,000 characters.
            sendText = "\r\nTo enable Telnet DX spotting, enter your call sign in the login field above and then click the check box to enable DX spotting.  You can also optionally add a command to be sent automatically when you log in such as SHOW/DX to retrieve recent DX spots immediately when you connect.\r\n\r\nYou can change the size of the DX spots list on the main form by adjusting the percentage above.\r\n\r\n";
            sendText = sendText + "Press Ctrl E from the main form to also display a band map.  The color codes on the band map are:\r\n\r\nYellow Bold = < 3 minutes\r\nYellow = 3 - 5 minutes\r\nWhite = 5 - 10 minutes\r\nLight Gray = 10 - 20 minutes\r\nGray = 20+ minutes\r\nItalics = New Multiplier / Entity (in programs where applicable - not in state QSO programs)\r\nRed = New Entity LoTW user (AC Log only - must enable ID of LoTW Users on LoTW setup form)\r\n\r\nNote these color codes only apply to the band map, not the list on the main form.  Also, only the last 200 spots are held in RAM, so during busy times, depending on your filtering, you may not see any gray spots.\r\n\r\n";
            sendText = sendText + "You can display the band map horizontally or vertically by clicking the Horz / Vert button at the bottom of the map.  The button disappears after five seconds, but you can redisplay it anytime by mousing over the band map.  Horizontally, the map only displays the prefix.  Vertically, it displays the frequency and full call.  In either orientation, as long as the form has the focus (click the title bar at the top if it doesn't) you can hover your mouse over the spot to see the full call, frequency and time of the spot.\r\n\r\n";
            sendText = sendText + "You can click on the spots on the list and band map to tune your rig to the spot frequency.\r\n\r\n";
            sendText = sendText + "To zoom in on a section of the band map, first click on the title bar of the form to give it focus.  Then, put your mouse over the area of the map you want to zoom in on and turn your mouse wheel forward (or use the  + and - keyboard buttons).  Move your mouse to a new location to update the target of the zoom.  After scrolling, you can click on the Zoom label to enter a specific frequency range.  To clear the zoom, scroll out, Right click the Zoom label or press Esc.\r\n\r\n";
            sendText = sendText + "With rig interface enabled, to have the band map follow along with your rig's current frequency, click the title bar of the band map to give it focus.  Then press F.  The segment will default to 50 KHz, but you can place your mouse over the red dot that indicates your rig's frequency and scroll your mouse wheel to narrow or enlarge the segment display.\r\n\r\n";
            sendText = sendText + "Please visit this link for more details and instruction for using the band map: http://www.fenvidex.com/help/bandmaphelp.html  \r\n\r\n";
            sendText = sendText + "Press Ctrl+Shift D from the main form to display the DX Spots list as a separate form.\r\n\r\n";
            sendText = sendText + "Depending on whether you are running AC Log or a contesting program, the fields displayed on the main form include:\r\n\r\n";
            sendText = sendText + "- Call sign of the station spotted\r\n";
            sendText = sendText + "- Frequency\r\n";
            sendText = sendText + "- Country (retrieved from a lookup to the country list based on the call sign)\r\n";
            sendText = sendText + "- Status (if a needed spot where applicable)\r\n";
            sendText = sendText + "- Call sign of the spotting station and any comments\r\n";
            sendText = sendText + "- Prefix (retrieved from a lookup to the country list based on the call sign)\r\n";
            sendText = sendText + "- Time from the telnet host spot post\r\n";
            sendText = sendText + "- Continent (retrieved from a lookup to the country list based on the call sign).\r\n";
            sendText = sendText + "- Bearing (calculated from your Long and Lat to the country list Long and Lat)\r\n";
            sendText = sendText + "- Distance (calculated from your Long and Lat to the country list Long and Lat)\r\n";
            sendText = sendText + "\r\nPlease note that the bearing and distance will be most useful for DX as there are often only one set of coordinates for each country in the country list.";
            sendText = sendText + "\r\n\r\nConnecting to a telnet host should be very easy.  If you have any trouble, make sure your Internet and Virus Protection Software are allowing this program to access the Internet.\r\n\r\n";
            sendText = sendText + "In addition to dxspots.com on port 23, there are many telnet DX spotting host options available.  If you would like to try others, just Google dx spotting sites.\r\n\r\n";
            sendText = sendText + "Note that you can filter which continents you would like to see on the main form above, which can be very useful for contests such as November Sweepstakes and other contests that are largely continent specific.  There are even more filters available by clicking the More Filtering button.\r\n\r\n";
            sendText = sendText + "Since many telnet hosts only allow one connection per IP, I've added a feature to enable you to see DX spots on all the PCs on your LAN at once!  If you are set up with multiple clients, just connect to the telnet host with one client.  On the other client(s), select LAN Relay as your data source from the option buttons above.  If you have enabled the network status functions (Settings > Network) on all the PCs on your LAN, you will see DX spots relayed from the PC connected to the telnet host to all your other clients as well!  ";
            sendText = sendText + "In this configuration, only the server PC connected to the telnet host can post DX spots out to the Internet.\r\n\r\n";

            txtDXData.Text = sendText;

            // The size passed matches the designer ClientSize of 1160 by 857.
            FormResize.Resize(this, 0, 0, 1160, 857, true, true, "");

            // From here on, the check box and host handlers act on user changes.
            formLoading = false;

        }

        public void TCPDataHasArrived(string t)
        {
            // The line end ReadLine stripped is put back: one cluster line per line.
            FormFunctions.SetTextToControl(this, txtDXData, t + "\r\n", ControlProperty.Text, false);
        }
        /// <summary>
        /// True until the end of Load; handlers test it so that filling controls from cTelnet does
        /// not write back, show prompts or connect.
        /// </summary>
        private Boolean formLoading = true;
        private void chkEnableTelnet_CheckedChanged(object sender, EventArgs e)
        {
            // The reminder follows the check box in every case, including while loading.
            lblDisableReminder.Visible = chkEnableTelnet.Checked;
            
            if (!formLoading)
            {
                // Pushes the current fields into cTelnet first, so the message below and
                // OpenTelnet use the host and port now on screen.
                UpdateDxSpottingSettings();
                if (chkEnableTelnet.Checked)
                {
                    txtDXData.AppendText("\r\nAttempting to connect to " + cTelnet.TelnetHost + " on port " + cTelnet.TelnetPort + "\r\n\r\n");
                    DisableControls();
                    // Only data source 0 (telnet host) opens a connection here. With LAN relay the
                    // box still locks the fields and resizes the main form, but nothing is opened.
                    if (telnetWorker.TelnetDXDataSource() == 0) telnetWorker.OpenTelnet();
                    // Lets the appended text and the disabled controls paint before the main form
                    // resize runs.
                    Application.DoEvents();
                    ResizeDXSpotting.ResizeForDXSpotting();
                }
                else
                {
                    // Unchecking closes the connection whatever the data source.
                    telnetWorker.CloseTelnet();
                    ResizeDXSpotting.ResizeForNODXSpotting();
                    EnableControls();
                }
            }

            // Runs during loading too.
            txtTextToSend.Focus();
            this.BringToFront();


        }

        /// <summary>
        /// Reads the connection fields into cTelnet; called from Done and from toggling Enable.
        /// </summary>
        private void UpdateDxSpottingSettings()
        {
            cTelnet.TelnetHost = txtTelnetHost.Text;
            cTelnet.TelnetLogin = txtTelnetLogin.Text;
            cTelnet.LoginCommand = txtLoginCommand.Text;
            // TryParse writes 0 into TelnetPort when the text is not a whole number, e.g. "" or
            // "23a".
            Int32.TryParse(txtTelnetPort.Text, out cTelnet.TelnetPort);
            cTelnet.TelnetEnabled = chkEnableTelnet.Checked;
            // May show a message box and reset the percent box to 12 if the value is out of range.
            checkFormSizeSettings();

            // If neither button is checked, the data source keeps its previous value.
            if (radioButton1.Checked) cTelnet.TelnetDatasource = 0;
            if (radioButton2.Checked) cTelnet.TelnetDatasource = 1;
        }

        private void txtTelnetHost_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtTelnetLogin_KeyPress(object sender, KeyPressEventArgs e)
        {
            StringFunctions.CapitalForce(e);
        }

        private void txtTextToSend_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) sends the line with a CR LF ending and empties the box. Setting
            // KeyChar to 0 and Handled stops the TextBox from processing the key itself.
            if (e.KeyChar == 13)
            {
                telnetWorker.TelnetWrite(txtTextToSend.Text + "\r\n");
                txtTextToSend.Text = "";
                e.KeyChar = (char)0; e.Handled = true;
            }

        }

        private void txtDXData_TextChanged(object sender, EventArgs e)
        {
            // Once the box passes 10,000 characters, the oldest 7,000 are dropped: 10,050
            // characters become 3,050. Reassigning Text raises this handler again, but the shorter
            // text is under the limit, so it stops there. The cut is by character count, so the
            // first remaining line may start mid-line.
            if (txtDXData.TextLength > 10000)
            {
                txtDXData.Text = txtDXData.Text.Substring(7000);
                // Moves the caret to the end so the newest lines stay in view.
                txtDXData.SelectionStart = txtDXData.TextLength;
                txtDXData.ScrollToCaret();
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {
            // Clicking the login caption sends the login text over the connection as a line of its
            // own.
            telnetWorker.TelnetWrite(txtTelnetLogin.Text + "\r\n");
        }

        private void frmDXSpotting_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so a login cleared before switching windows is refilled
            // with the user's call.
            if (txtTelnetLogin.Text.Length == 0) txtTelnetLogin.Text = Variables.userCall;


            // Scrolls to the newest text only while telnet is enabled; otherwise the help text
            // stays at its top.
            if ((txtDXData.TextLength > 1) && (cTelnet.TelnetEnabled))
            {
                txtDXData.SelectionStart = txtDXData.TextLength;
                txtDXData.ScrollToCaret();
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Only radioButton1 has a handler. Because the two buttons share a group, its change
            // covers switching in either direction. It is not guarded by formLoading, so it also
            // fires while Load sets the buttons.
            if (radioButton1.Checked) cTelnet.TelnetDatasource = 0; else cTelnet.TelnetDatasource = 1;
        }

        private void txtPercentOfForm_Leave(object sender, EventArgs e)
        {
            double pct = 0f;
            // Only negative numbers are caught here. Text that does not parse is left alone, and
            // the upper limit is applied later by checkFormSizeSettings.
            if (double.TryParse(txtPercentOfForm.Text, out pct))
            {
                if (pct < 0f)
                {
                    txtPercentOfForm.Text = "12";
                    txtPercentOfForm.Focus();
                    MessageBox.Show("Please enter a value of at least 0%.", "Value must be at least 0%.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void txtPercentOfForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            StringFunctions.NumberForce(e, true);
        }

        private void checkFormSizeSettings()
        {
            // Converts the percent box to the fraction stored in
            // ResizeDXSpotting.ControlSizeToForm. Values from 0 to 51 inclusive are accepted, so
            // "25" becomes 0.25. Outside that range, e.g. "60", the box is reset to "12", a
            // message is shown and 0.12 is used. Text that does not parse gives 0.12 without a
            // message and leaves the box unchanged.
            float pct = 0f;
            bool parsed = float.TryParse(txtPercentOfForm.Text, out pct);
            if (parsed)
            {
                if (pct > 51f || pct < 0f)
                {
                    pct = 0.12f;
                    txtPercentOfForm.Text = "12";
                    MessageBox.Show("The display size of the DX spotting window must be 50% or less of the form size.  Resetting to default.", "Incorrect DX Window Size Selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else pct = pct / 100f;
            }
            else pct = 0.12f;

            ResizeDXSpotting.ControlSizeToForm = pct;
        }

        private void txtPercentOfForm_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Inverse of DisableControls. Connection settings are editable only while spotting is
        /// disabled, and the send box and Spot Last work only while it is enabled; keep the two
        /// lists in step.
        /// </summary>
        private void EnableControls()
        {
            groupBox1.Enabled = true;
            txtTelnetHost.Enabled = true;
            txtTelnetLogin.Enabled = true;
            txtTelnetPort.Enabled = true;
            txtPercentOfForm.Enabled = true;
            txtLoginCommand.Enabled = true;
            txtTextToSend.Enabled = false;
            btnSpotLast.Enabled = false;
           
        }

        private void DisableControls()
        {
            groupBox1.Enabled = false;
            txtTelnetHost.Enabled = false;
            txtTelnetLogin.Enabled = false;
            txtTelnetPort.Enabled = false;
            txtPercentOfForm.Enabled = false;
            txtLoginCommand.Enabled = false;
            txtTextToSend.Enabled = true;
            btnSpotLast.Enabled = true;
        }

        private void btnSpotLast_Click(object sender, EventArgs e)
        {
            // Builds a spot command from the last entry in QSOList but does not send it; the user
            // confirms with Enter or Send.
            if (QSOList.QSOlist.Count > 0)
            {
                // Any exception while reading the entry is swallowed by the empty catch, and the
                // send box is left as it was.
                try
                {
                    string call = QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldCall;
                    // The stored frequency is MHz text; a value that does not parse leaves freq at
                    // 0.
                    double freq = 0; double.TryParse(QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldFrequency, out freq);
                    freq = freq * 1000d;  //multiply by 1000 to turn MHz into kHz

                    // With no usable frequency, a placeholder is inserted and selected for typing
                    // over: start 3 skips "DX ", and length 16 covers "Frequency in kHz".
                    if (freq == 0)
                    {
                        txtTextToSend.Text = ("DX Frequency in kHz " + call + MainWorker.AdditionalSpotLastText()).Trim();
                        txtTextToSend.SelectionStart = 3;
                        txtTextToSend.SelectionLength = 16;
                    }
                    else
                    {
                        // Example: "14.025" MHz gives 14025, formatted "f1" as "14025.0", so the
                        // text reads "DX 14025.0 " followed by the call and any extra text. Trim
                        // drops the trailing space when the extra text is empty.
                        txtTextToSend.Text = ("DX " + StringFunctions.CheckAndReformatForCommaInsteadOfDecimal(freq.ToString("f1")) + " " + call + MainWorker.AdditionalSpotLastText()).Trim();
                        txtTextToSend.SelectionStart = txtTextToSend.TextLength;
                        txtTextToSend.SelectionLength = 0;
                    }

                    txtTextToSend.Focus();

                }
                catch
                {
                }
            }
        }

        private void txtTextToSend_TextChanged(object sender, EventArgs e)
        {
            // Send is enabled only while there is text to send.
            if (txtTextToSend.TextLength > 0) btnSend.Enabled = true; else btnSend.Enabled = false; 
        }

        private void chk5Min_CheckedChanged(object sender, EventArgs e)
        {
            if (!formLoading)
            {
                // Stored only when the user changes the box; turning it on also shows a message
                // about the keep-alive.
                cTelnet.KeepAliveEnabled = chk5Min.Checked;
                if (chk5Min.Checked) MessageBox.Show("Please use this feature with caution.  Some DX Spotting hosts have their own keep alive routines and don't want the additional overhead of keep alive from users.\r\n\r\nFirst, try and see if you can maintain a reliable connection without enabling keep alive.  If you can't, check with the DX Spotting host to see if it is okay to enable this feature on their system before enabling it.\r\n\r\nWhen keep alive is enabled, the program will send a carriage return after each 3 minutes of inactivity.  The timer is reset to 0 on receipt of each new DX spot.", "Please Enable Keep Alive with Caution.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void chkAF_CheckedChanged(object sender, EventArgs e)
        {
            // The continent, audio and speak boxes write into cTelnet immediately. They reach the
            // settings file only when SaveSettings runs from Done or More Filtering.
            if (!formLoading) cTelnet.contAFDisplay = chkAF.Checked; 
        }

        private void chkAS_CheckedChanged(object sender, EventArgs e)
        { if (!formLoading)cTelnet.contASDisplay = chkAS.Checked; }

        private void chkEU_CheckedChanged(object sender, EventArgs e)
        { if (!formLoading)cTelnet.contEUDisplay = chkEU.Checked; }

        private void chkNA_CheckedChanged(object sender, EventArgs e)
        { if (!formLoading) cTelnet.contNADisplay = chkNA.Checked; }

        private void chkOC_CheckedChanged(object sender, EventArgs e)
        { if (!formLoading)cTelnet.contOCDisplay = chkOC.Checked; }

        private void chkSA_CheckedChanged(object sender, EventArgs e)
        { if (!formLoading)cTelnet.contSADisplay = chkSA.Checked; }

        private void chkDXAudio_CheckedChanged(object sender, EventArgs e)
        { if (!formLoading)cTelnet.PlayDXAudio = chkDXAudio.Checked; }

        private void chkNeededSpotAudio_CheckedChanged(object sender, EventArgs e)
        { if (!formLoading)cTelnet.PlayNeededSpotAudio = chkNeededSpotAudio.Checked; }

        private void txtTelnetHost_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtTelnetLogin_TextChanged(object sender, EventArgs e)
        {
        }

        private void chkDXSpeak_CheckedChanged(object sender, EventArgs e)
        { if (!formLoading)cTelnet.PlayDXSpeak = chkDXSpeak.Checked; }

        private void chkNeedSpotSpeak_CheckedChanged(object sender, EventArgs e)
        { if (!formLoading)cTelnet.PlayNeededSpotSpeak = chkNeedSpotSpeak.Checked; }

        private void button2_Click(object sender, EventArgs e)
        {
            // Shows the filter dialog modally, then saves. Unlike Done, it does not call
            // UpdateDxSpottingSettings first, so host, port, login and size values typed since the
            // last update are not part of this save.
            frmDXFilterSettings f = new frmDXFilterSettings();
            f.ShowDialog();
            button1.Focus();
            SaveSettings();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Uses the same line ending and clearing as pressing Enter in the send box.
            telnetWorker.TelnetWrite(txtTextToSend.Text + "\r\n");
            txtTextToSend.Text = "";
            txtTextToSend.Focus();
        }

        private void txtTelnetHost_Leave(object sender, EventArgs e)
        {
            // Leaving the host box sets a port for a few fixed hosts, then GetPortForDXSite looks
            // the host up in the saved list. A listed host therefore gets the list's port, which
            // overrides the fixed values.
            if (!formLoading)
            {
                // WinTest DXspots updated to new port. 3/2014
                if (txtTelnetHost.Text.ToUpper() == "DXC.LEADMON.NET"){
                    txtTelnetPort.Text = "7300";
                }
                // Some programs are moving back to port 23 for all hosts. 9/2014
                if (txtTelnetHost.Text.ToUpper() == "DXSPOTS.COM" || txtTelnetHost.Text.ToUpper() == "DXC.VE7CC.NET" ||
                                txtTelnetHost.Text.ToUpper() == "DXC.K1TTT.NET")
                {
                    txtTelnetPort.Text = "23";
                }

                GetPortForDXSite();
            }
        }

        private void chkBandMap_CheckedChanged(object sender, EventArgs e)
        {
            // Written at once, with no formLoading guard.
            Variables.ShowBandMapOnStart = chkBandMap.Checked;

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the help page through the shell's default handler; any failure to start it
                // is swallowed.
                System.Diagnostics.Process ie = new System.Diagnostics.Process();
                ie.StartInfo.FileName = "http://www.fenvidex.com/help/bandmaphelp.html";
                ie.StartInfo.UseShellExecute = true;
                ie.StartInfo.CreateNoWindow = false;
                ie.Start();
            }
            catch
            {
            }
        }

        private void chkLargeList_CheckedChanged(object sender, EventArgs e)
        {
            Variables.ShowSeparateDXFormOnStart = chkLargeList.Checked;
        }

        private void frmDXSpotting_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview on the form lets this handler see keys before the focused control does.
            // With Ctrl held, S arrives as control character 19, and Shift must be down as well.
            if (((ModifierKeys & Keys.Control) != 0) && ((ModifierKeys & Keys.Shift) != 0))
            {
                if (e.KeyChar == 19) //ctrl shft s
                {
                    // Flips the flag and echoes its new value into the spot box.
                    if (Variables.SuppressDXSpotsTextAutofill) Variables.SuppressDXSpotsTextAutofill = false; else Variables.SuppressDXSpotsTextAutofill = true;
                    txtDXData.AppendText("Suppress DX Spots Text Autofill = " + Variables.SuppressDXSpotsTextAutofill.ToString() + "\r\n");
                    e.Handled = true;
                }
            }
        }

        private void txtTelnetLogin_Leave(object sender, EventArgs e)
        {
            // One reserved login, compared case-insensitively, is refused unless both the user
            // call and the registration call equal it. The box then reverts to the user's call and
            // keeps focus.
            if (txtTelnetLogin.Text.ToUpper() == "FENVIDEX")
            {
                if (Variables.userCall != "FENVIDEX" || Variables.RegistrationCall != "FENVIDEX")
                {
                    MessageBox.Show("FENVIDEX is the author of this software.  Please use your call sign for your DX Spotting login instead.", "Invalid Call Sign.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);     
                    txtTelnetLogin.Text = Variables.userCall;
                    txtTelnetLogin.Focus();
                }
            }
        }

        /// <summary>
        /// Known hosts as "host:port" strings. The drop-down shows only the part before the first
        /// colon.
        /// </summary>
        List<string> DXSitesList = new List<string>();
        private void InitializeDXSitesList()
        {
            try
            {
                //load global
                DXSitesList.Clear();
                // The three built-in hosts are used only when the shared list file is missing; if
                // it exists, its lines replace them entirely.
                DXSitesList.Add("dxspots.com:23");
                DXSitesList.Add("dxc.leadmon.net:7300");
                DXSitesList.Add("dxc.ve7cc.net:23");

                if (ApplicationPath.FileExists(MainWorker.userPathShared + "\\DXSitesList.txt"))
                {
                    DXSitesList.Clear();
                    var l = FileFunctions.ReadAsciiFile(MainWorker.userPathShared + "\\DXSitesList.txt", true);
                    foreach (var s in l)
                    {
                        DXSitesList.Add(s);
                    }
                }

                txtTelnetHost.Items.Clear();
                for (int i = 0; i < DXSitesList.Count; i++)
                {
                    // Each entry must contain a colon. Otherwise IndexOf returns -1 and Substring
                    // throws, and the empty catch ends the fill with the remaining entries not
                    // added and Sorted not set.
                    txtTelnetHost.Items.Add(DXSitesList[i].Substring(0, DXSitesList[i].IndexOf(":")));
                }
                // Sorting the combo affects the display only; DXSitesList keeps its own order.
                txtTelnetHost.Sorted = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Updates the entry for the host in the box, or adds one, then rewrites the shared file
        /// and reloads the list and the drop-down.
        /// </summary>
        public void SaveDXSiteList()
        {
            try
            {
                Boolean found = false;
                for (int i = 0; i < DXSitesList.Count; i++)
                {
                    // Host matching ignores case. A match replaces the whole entry with the host
                    // as typed and the current port, so "host:23" becomes "Host:7300" if typed
                    // that way.
                    if (DXSitesList[i].Substring(0, DXSitesList[i].IndexOf(":")).ToUpper() == txtTelnetHost.Text.ToUpper())
                    {
                        DXSitesList[i] = txtTelnetHost.Text + ":" + txtTelnetPort.Text;
                        found = true;
                        break;
                    }
                }

                // A new entry is added only when both host and port hold text.
                if (!found && txtTelnetHost.Text.Length > 0 && txtTelnetPort.TextLength > 0)
                {
                    DXSitesList.Add(txtTelnetHost.Text + ":" + txtTelnetPort.Text);
                }

                // An empty list is not written, so removing the last host leaves the file
                // unchanged and the next load reads it back.
                if (DXSitesList.Count > 0)
                {
                    // Sorted with the default string comparer before writing, one entry per CR
                    // LF-ended line.
                    DXSitesList.Sort();
                    string s = "";
                    for (int i = 0; i < DXSitesList.Count; i++)
                    {
                        s = s + DXSitesList[i] + "\r\n";
                    }
                    FileFunctions.WriteAsciiFile(s, MainWorker.userPathShared + "\\DXSitesList.txt", true);


                    // Reloading rebuilds DXSitesList and the drop-down items from the file just
                    // written.
                    InitializeDXSitesList();
                }
            }
            catch
            {
            }
        }

        public void GetPortForDXSite()
        {
            try
            {
                // Skipped while loading, so the port restored from cTelnet is not replaced. On a
                // case-insensitive host match, the port box gets everything after the first colon.
                if (DXSitesList.Count > 0 && !formLoading)
                {
                    for (int i = 0; i < DXSitesList.Count; i++)
                    {
                        if (DXSitesList[i].Substring(0, DXSitesList[i].IndexOf(":")).ToUpper() == txtTelnetHost.Text.ToUpper())
                        {
                            txtTelnetPort.Text = DXSitesList[i].Substring(DXSitesList[i].IndexOf(":")+1);
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void txtTelnetHost_SelectedValueChanged(object sender, EventArgs e)
        {
            // Choosing a host from the drop-down fills in its saved port.
            GetPortForDXSite();
        }

        private void txtTelnetHost_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void butDelDXSite_Click(object sender, EventArgs e)
        {
            try
            {
                // There is nothing to delete without a host name.
                if (txtTelnetHost.Text.Length == 0)
                {
                    MessageBox.Show("Please first select the host you wish to delete from the drop down list.", "Please select the host you wish to delete.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtTelnetHost.Focus();
                    return;
                }

                //ask are you sure
                DialogResult dlg =  MessageBox.Show("Are you sure you want to remove " + txtTelnetHost.Text + "?" + "\r\n\r\nYou can always add it back later by manually typing in the site, enabling DX spotting and then clicking Done.", "Are You Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question,  MessageBoxDefaultButton.Button2);
                // With Button2 as the default, pressing Enter at the prompt answers No.
                if (dlg == DialogResult.No)
                {
                    button1.Focus();
                    return;
                }

                // Turning spotting off raises chkEnableTelnet_CheckedChanged, which (after
                // loading) closes the connection and unlocks the fields.
                chkEnableTelnet.Checked = false;
                for (int i = 0; i < DXSitesList.Count; i++)
                {
                    if (DXSitesList[i].Substring(0, DXSitesList[i].IndexOf(":")).ToUpper() == txtTelnetHost.Text
                        .ToUpper())
                    {
                        DXSitesList.RemoveAt(i);
                        // Host and port are emptied before SaveDXSiteList runs, so it cannot add
                        // the removed host back as a new entry. The port is set to 23 afterwards
                        // for the next host typed.
                        txtTelnetHost.Text = "";
                        txtTelnetPort.Text = "";
                        SaveDXSiteList();
                        txtTelnetHost.Focus();
                        txtTelnetPort.Text = "23";
                        break;
                    }
                }
            }
            catch
            {
            }
        }

    }
}
