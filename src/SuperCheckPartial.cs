/*
 * Keeps a sorted in-memory list of callsigns read from MASTER.SCP in the shared user folder. As a
 * call is typed, it shows the entries containing that call in a rich text box, led by any
 * possible-duplicate text, or passes the same results to UpdateFormSCP subscribers when a separate
 * form is showing. OpenSCPFile loads the list, and DownloadSPCFile fetches the file and then calls
 * OpenSCPFile; ListPartials offers that download when the feature is on but no list is loaded. An
 * entry is shown only if its continent's switch is on, and the switches, the enabled flag and the
 * form placement are static state that SaveSettings and LoadSettings write to and read from an XML
 * file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Net;

namespace ZalleDor
{
    class SuperCheckPartial
    {
        /// <summary>
        /// While false, ListPartials does nothing: no matching, no event and no download prompt.
        /// </summary>
        public static bool SCPEnabled = false;
        /// <summary>
        /// Per-continent switches read by PassedFilter; an entry whose looked-up continent has its
        /// switch off is left out of the partials.
        /// </summary>
        public static bool contAFDisplay = true;
        public static bool contASDisplay = true;
        public static bool contEUDisplay = true;
        public static bool contNADisplay = true;
        public static bool contOCDisplay = true;
        public static bool contSADisplay = true;

        /// <summary>
        /// Placement of the separate results form; -1 until LoadSettings runs, after which a
        /// missing or unparseable value becomes 0 through int.TryParse.
        /// </summary>
        public static int frmLeft = -1;
        public static int frmTop = -1;
        public static int frmWidth = -1;
        public static int frmHeight = -1;

        /// <summary>
        /// ListPartials raises UpdateFormSCP only while this is true.
        /// </summary>
        public static bool currentlyShowingForm = false;
        /// <summary>
        /// When true, ListPartials hides the in-form box and neither clears nor refills it, so
        /// results reach the user only through UpdateFormSCP.
        /// </summary>
        public static bool showResultsOnSeperateForm = false;
        /// <summary>
        /// ListPartials passes the possible-duplicate text, the joined partials, the typed call,
        /// and the offset of an exact match in the box text (or -1).
        /// </summary>
        public delegate void SCPUpdate( string s1, string s2, string s3, int i1);
        public static event SCPUpdate UpdateFormSCP;
		/// <summary>
		/// Null until OpenSCPFile first finds the file; ListPartials offers a download when it is
		/// null, while SeeIfCallIsInSPCList then reports every call as found.
		/// </summary>
		public static List<string> SCPList;
		
		public static void OpenSCPFile()
		{
			string path = MainWorker.userPathShared + @"\MASTER.SCP";
			
			if ( ApplicationPath.FileExists(path) )
            {
                // A reload replaces the whole list; when the file is missing, the old list is
                // kept.
                if (SCPList != null) SCPList.Clear();
                SCPList = FileFunctions.ReadAsciiFile(path, true);
                SCPList.Sort();

                string s;
                // Iterates over a copy because entries are removed from SCPList inside the loop,
                // which would break enumeration of the list itself.
                foreach (string s1 in SCPList.ToArray())
                {
                    s = s1;
                    // Drops blank lines and lines starting with '#'; Remove takes the first equal
                    // entry, so each duplicate is removed on its own pass.
                    if (s.Length == 0 || s.Substring(0, 1) == "#") SCPList.Remove(s);
                }
            }
			else
			{
				MessageBox.Show( @"Unable to locate " + path + ".", "Super Check Partial File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
		}
        
		/// <summary>
		/// Only checks that the file is present; it does not load it.
		/// </summary>
		public static bool CheckIfFileExists()
        {
            string path = MainWorker.userPathShared + @"\MASTER.SCP";

            return ApplicationPath.FileExists(path);

        }
        /// <summary>
        /// Everything runs inside a try with an empty catch, so any exception ends the update
        /// silently, possibly leaving the box hidden.
        /// </summary>
        public static void ListPartials(string call, RichTextBox rtb, Label pd, bool anyportion, Label ldesc, Color color)
        {
            try
            {
                // Captured before the controls change; it becomes the first event argument.
                string pdtext = pd.Text;
                if (SCPEnabled && SCPList != null && SCPList.Count > 0)
                {
                    ldesc.Text = "Possible Duplicates";
                    rtb.Visible = false;
                    if (!showResultsOnSeperateForm)
                    {
                        rtb.Text = "";
                        rtb.BackColor = color;
                    }
                    string st = "";
                    int pdlength = -1;
                    // Calls of zero or one character match nothing, so st stays empty and the box
                    // stays hidden and cleared.
                    if (call.Length > 1)
                    {
                        for (int i = 0; i < SCPList.Count; i++)
                        {
                            int ix = SCPList[i].IndexOf(call);
                            if (ix > -1)
                            {
                                // With anyportion, a match anywhere counts; without it, only
                                // entries that start with the call. Call "K1A" matches "K1AR"
                                // either way, but matches "WK1A" only with anyportion.
                                if (anyportion || !anyportion && ix == 0)
                                {
                                    if (PassedFilter(SCPList[i]))
                                    {
                                        // pdlength is where the exact entry will start in the box:
                                        // its offset in st, plus the possible-duplicate text and
                                        // two spaces appended before st. With pd "W1AW" and st
                                        // "K1AB  " before it: 6 + 4 + 2 = 12.
                                        if (call == SCPList[i])
                                        {
                                            pdlength = st.Length;
                                            if (pd.Text.Length > 0) pdlength = pdlength + pd.Text.Length + 2;
                                        }
                                        // Entries are joined in sorted-list order, each followed
                                        // by two spaces.
                                        st = st + SCPList[i] + "  ";
                                    }
                                }
                            }

                        }
                    }

                    // When no partials were found, the label keeps "Possible Duplicates" and the
                    // box is not redrawn here.
                    if (st.Length > 0 && !showResultsOnSeperateForm)
                    {

                        if (pd.Text.Length > 0) ldesc.Text = "Pos Dupes / Partials"; else ldesc.Text = "Super Check Partials";
                        if (pd.Text.Length > 0)
                        {
                            // Possible-duplicate text is written first, in white on dark red,
                            // followed by the partials in black on gainsboro.
                            rtb.SelectionColor = Color.WhiteSmoke;
                            rtb.SelectionBackColor = Color.DarkRed;
                            rtb.AppendText(pd.Text);
                        }
                        rtb.SelectionColor = Color.Black;
                        rtb.SelectionBackColor = Color.Gainsboro;
                        if (pd.Text.Length > 0) rtb.AppendText("  ");
                        rtb.AppendText(st);
                        if (pd.Text.Length > 0 && st.Length == 0)
                        {
                            rtb.BackColor = pd.BackColor;
                        }
                        else { rtb.BackColor = Color.Gainsboro; }

                        if (st.Length > 0)
                        {
                            if (pdlength > -1)
                            {
                                // Selects the exact match so that only its background changes.
                                rtb.SelectionStart = pdlength;
                                rtb.SelectionLength = call.Length;
                                // Light yellow when the possible-duplicate text holds the call
                                // followed by a space, so the exact call is also a possible dupe;
                                // light green otherwise.
                                if (pd.Text.IndexOf(call + " ") > -1)
                                {
                                    rtb.SelectionBackColor = Color.LightYellow;
                                }
                                else
                                {
                                    rtb.SelectionBackColor = Color.LightGreen;
                                }
                            }

                        }
                        rtb.Visible = true;
                    }
                    // Raised even when st is empty, so the separate form gets empty results too.
                    if ( SCPEnabled && currentlyShowingForm ) UpdateFormSCP(pdtext, st, call, pdlength);

                }
                // Only a null list prompts; a loaded but empty list does not. The prompt comes
                // back on each call while the list stays null and the user declines.
                if ( SCPEnabled && SCPList == null && call.Length > 1 )
                {
                    if ( MessageBox.Show("To implement this feature, you will need the Super Check Partial master file.  Would you like to download the file now?", "Download Super Check Partial File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
                    {
                        DownloadSPCFile();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A stored website setting named SUPERCHECKPARTIALLINK can replace the built-in link; the
        /// file is saved over any existing MASTER.SCP and then reloaded.
        /// </summary>
        public static void DownloadSPCFile()
        {
            try
            {
                MainWorker.RetrieveWebsiteStoredSettings();
                string WebsiteLink = "http://www.supercheckpartial.com/MASTER.SCP";
                WebsiteLink = MainWorker.RetrieveWebsiteSettingsFunction("SUPERCHECKPARTIALLINK", WebsiteLink);

                WebClient Client = new WebClient();
                Client.DownloadFile(WebsiteLink, MainWorker.userPathShared + "\\MASTER.SCP");
                MessageBox.Show("Success!  The Super Check Partial file MASTER.SCP has been successfully downloaded.", "Super Check Partial File Successfully Downloaded!");
                OpenSCPFile();
                
            }
            catch (Exception ex)
            {
                // Any failure, whether in the settings lookup, the download or the reload, ends
                // here; a failed download leaves the loaded list as it was.
                MessageBox.Show(ex.Message, "Error Downloading Super Check Partial Master File");
            }
        }
        public static void SaveSettings()
        {
            //save settings in the setting file here
            UserPreferencesGeneric SCPSettings = new UserPreferencesGeneric();
            // Booleans are written through ToString as "True"/"False", and the form numbers as
            // decimal text, under the keys LoadSettings reads back.
            SCPSettings.UpdateUserPreferences("Enabled", SCPEnabled.ToString());
            SCPSettings.UpdateUserPreferences("AF", contAFDisplay.ToString());
            SCPSettings.UpdateUserPreferences("AS", contASDisplay.ToString());
            SCPSettings.UpdateUserPreferences("EU", contEUDisplay.ToString());
            SCPSettings.UpdateUserPreferences("NA", contNADisplay.ToString());
            SCPSettings.UpdateUserPreferences("OC", contOCDisplay.ToString());
            SCPSettings.UpdateUserPreferences("SA", contSADisplay.ToString());
            SCPSettings.UpdateUserPreferences("Form", showResultsOnSeperateForm.ToString());
            SCPSettings.UpdateUserPreferences("Left", frmLeft.ToString());
            SCPSettings.UpdateUserPreferences("Top", frmTop.ToString());
            SCPSettings.UpdateUserPreferences("Width", frmWidth.ToString());
            SCPSettings.UpdateUserPreferences("Height", frmHeight.ToString());
            SCPSettings.SaveSettingsFile(MainWorker.userPathSettings + "\\SuperCheckPartialSettings.xml");
        }
        /// <summary>
        /// Without the settings file, every field keeps its current value.
        /// </summary>
        public static void LoadSettings()
        {
            if (ApplicationPath.FileExists(MainWorker.userPathSettings + "\\SuperCheckPartialSettings.xml"))
            {
                UserPreferencesGeneric SCPSettings = new UserPreferencesGeneric();
                SCPSettings.LoadSettingsFile(MainWorker.userPathSettings + "\\SuperCheckPartialSettings.xml");
                // bool.TryParse sets its out field to false when a key is missing or unreadable,
                // so such a setting turns off instead of keeping its default.
                bool.TryParse(SCPSettings.GetUserPerferences("Enabled"), out SCPEnabled);
                bool.TryParse(SCPSettings.GetUserPerferences("AF"), out contAFDisplay);
                bool.TryParse(SCPSettings.GetUserPerferences("AS"), out contASDisplay);
                bool.TryParse(SCPSettings.GetUserPerferences("EU"), out contEUDisplay);
                bool.TryParse(SCPSettings.GetUserPerferences("NA"), out contNADisplay);
                bool.TryParse(SCPSettings.GetUserPerferences("OC"), out contOCDisplay);
                bool.TryParse(SCPSettings.GetUserPerferences("SA"), out contSADisplay);
                bool.TryParse(SCPSettings.GetUserPerferences("Form"), out showResultsOnSeperateForm);
                int.TryParse(SCPSettings.GetUserPerferences("Left"), out frmLeft);
                int.TryParse(SCPSettings.GetUserPerferences("Top"), out frmTop);
                int.TryParse(SCPSettings.GetUserPerferences("Width"), out frmWidth);
                int.TryParse(SCPSettings.GetUserPerferences("Height"), out frmHeight);



            }
        }
        /// <summary>
        /// CountryLookup fills idx when it sets nadded to 1; otherwise continent stays empty, no
        /// switch matches, and the entry is filtered out.
        /// </summary>
        static bool PassedFilter(string callsign)
        {
            try
            {
                string continent = "";
                int idx = 0;
                int countrylen = 0;
                byte nadded = (byte)0;
                CountryList.CountryLookup(callsign, CountryList.countryPrefix, CountryList.countryCounter, ref idx, ref countrylen, ref nadded);

                if (nadded == (byte)1)
                {
                    continent = CountryList.countryContinent[idx];
                }

                if (contAFDisplay && continent == "AF") return true;
                if (contASDisplay && continent == "AS") return true;
                if (contEUDisplay && continent == "EU") return true;
                if (contNADisplay && continent == "NA") return true;
                if (contOCDisplay && continent == "OC") return true;
                if (contSADisplay && continent == "SA") return true;

                return false;
            }
            catch
            {
                // A lookup error lets the entry through rather than hiding it.
                return true;
            }


        }
		
		/// <summary>
		/// With no list or fewer than 10 entries, every call counts as found, so nothing is flagged
		/// without a usable file; otherwise it needs an exact, case-sensitive match.
		/// </summary>
		public static bool SeeIfCallIsInSPCList(string call)
        {
            try
            {
				if (SCPList == null) return true;
				if (SCPList.Count < 10) return true;

                if (SCPList.Contains(call))
                    return true;
                else
                    return false;
            }
            catch
            {
                // An exception reports the call as not found.
                return false;
            }
        }
    }
}
