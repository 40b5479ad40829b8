/*
 * A dialog that collects the Cabrillo header fields and writes the whole log as one Cabrillo file.
 * On load it fills the fields from the station setup and the upload defaults, then replaces most
 * of them with values from the settings file when that file exists. Both buttons save the fields
 * first, so the next load shows the last entries even if no file was written. Writing builds the
 * full text in memory: header lines from the controls, one QSO line per logged contact, then
 * END-OF-LOG. The text goes to FileFunctions.WriteAsciiFile in a single call.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// File > Write Cabrillo (Contest Submittal): the entry's header fields, kept in
    /// Shared\CabrilloSettings2.txt (the file WebContestUploadOther falls back to), and a Cabrillo
    /// 3.0 file of the whole log to e-mail to the contest.
    /// </summary>
    public partial class frmCabrillo : Form
    {
        /// <summary>
        /// The same path is read in frmCabrillo_Load and written by SaveCabrilloSettings.
        /// </summary>
        private string SettingsFile = MainWorker.userPathShared + "\\CabrilloSettings2.txt";

        public frmCabrillo()
        {
            InitializeComponent();
        }

        private void frmCabrillo_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 484, 594, true, true, "");
            // Without a settings file the categories start from the online score uploader's
            // defaults, and call, name and location from the station setup.
            txtCallsign.Text = Variables.userCall;
            cboOperator.Text = WebContestUploadOther.opsCat;
            cboTransmitter.Text = WebContestUploadOther.transmitter;
            cboPower.Text = WebContestUploadOther.power;
            cboAssisted.Text = WebContestUploadOther.assisted;
            cboBand.Text = "ALL";
            cboMode.Text = "MIXED";
            cboStation.Text = WebContestUploadOther.stationCat;
            txtName.Text = Variables.userName;
            txtLocation.Text = Variables.userState;
            // The call sign is not a key in this file, so it always starts from
            // Variables.userCall. Every other field loaded here overrides the default set above.
            if (ApplicationPath.FileExists(SettingsFile))
            {
                UserPreferencesGeneric UPG = new UserPreferencesGeneric();
                UPG.LoadSettingsFile(SettingsFile);
                cboOperator.Text = UPG.GetUserPerferences("OPERATOR");
                cboTransmitter.Text = UPG.GetUserPerferences("TRANSMITTER");
                cboPower.Text = UPG.GetUserPerferences("POWER");
                cboAssisted.Text = UPG.GetUserPerferences("ASSISTED");
                cboBand.Text = UPG.GetUserPerferences("BAND");
                cboMode.Text = UPG.GetUserPerferences("MODE");
                cboStation.Text = UPG.GetUserPerferences("STATION");
                txtOperators.Text = UPG.GetUserPerferences("OPERATORS");
                txtClub.Text = UPG.GetUserPerferences("CLUBNAME");
                txtLocation.Text = UPG.GetUserPerferences("LOCATION");
                txtName.Text = UPG.GetUserPerferences("NAME");
                txtAddress.Text = UPG.GetUserPerferences("ADDRESS");
                txtEmail.Text = UPG.GetUserPerferences("EMAIL");
            }
        }

        private void SaveCabrilloSettings()
        {
            // A new, empty preferences object is used, so the saved set is exactly the thirteen
            // keys below and nothing read earlier is carried over.
            UserPreferencesGeneric UPG = new UserPreferencesGeneric();
            UPG.UpdateUserPreferences("OPERATOR", cboOperator.Text);
            UPG.UpdateUserPreferences("TRANSMITTER", cboTransmitter.Text);
            UPG.UpdateUserPreferences("POWER", cboPower.Text);
            UPG.UpdateUserPreferences("ASSISTED", cboAssisted.Text);
            UPG.UpdateUserPreferences("BAND", cboBand.Text);
            UPG.UpdateUserPreferences("MODE", cboMode.Text);
            UPG.UpdateUserPreferences("STATION", cboStation.Text);
            UPG.UpdateUserPreferences("OPERATORS", txtOperators.Text);
            UPG.UpdateUserPreferences("CLUBNAME", txtClub.Text);
            UPG.UpdateUserPreferences("LOCATION", txtLocation.Text);
            UPG.UpdateUserPreferences("NAME", txtName.Text);
            UPG.UpdateUserPreferences("ADDRESS", txtAddress.Text);
            UPG.UpdateUserPreferences("EMAIL", txtEmail.Text);
            UPG.SaveSettingsFile(SettingsFile);
        }

        /// <summary>
        /// Writes the header from the form and one QSO line per contact. Frequency is in kHz (the
        /// band's lower edge from the band plan's class "O" row, else the band, when no frequency
        /// was logged), mode CW, PH or RY, the sent exchange is RST and the station's state, the
        /// received one RST and the county abbreviation.
        /// </summary>
        internal void WriteCabrilloFile(string path)
        {
            StringBuilder c = new StringBuilder();
            // Lines end in "\r\n" explicitly, whatever the platform's newline is.
            c.Append("START-OF-LOG: 3.0\r\n");
            c.Append("CONTEST: " + Constants.CabrilloContestName + "\r\n");
            c.Append("CALLSIGN: " + txtCallsign.Text.ToUpper() + "\r\n");
            c.Append("CATEGORY-OPERATOR: " + cboOperator.Text + "\r\n");
            c.Append("CATEGORY-ASSISTED: " + cboAssisted.Text + "\r\n");
            c.Append("CATEGORY-BAND: " + cboBand.Text + "\r\n");
            c.Append("CATEGORY-MODE: " + cboMode.Text + "\r\n");
            c.Append("CATEGORY-POWER: " + cboPower.Text + "\r\n");
            c.Append("CATEGORY-STATION: " + cboStation.Text + "\r\n");
            c.Append("CATEGORY-TRANSMITTER: " + cboTransmitter.Text + "\r\n");
            // The claimed score is whatever MainWorker.TotalScore holds at the moment of writing.
            c.Append("CLAIMED-SCORE: " + MainWorker.TotalScore + "\r\n");
            c.Append("OPERATORS: " + txtOperators.Text.ToUpper() + "\r\n");
            c.Append("CLUB: " + txtClub.Text + "\r\n");
            c.Append("LOCATION: " + txtLocation.Text.ToUpper() + "\r\n");
            c.Append("NAME: " + txtName.Text + "\r\n");
            // Each non-blank line of the multiline address box becomes its own trimmed ADDRESS
            // line. For example, two text lines with a blank line between them give two ADDRESS
            // lines.
            foreach (string line in txtAddress.Lines)
                if (line.Trim().Length > 0) c.Append("ADDRESS: " + line.Trim() + "\r\n");
            c.Append("EMAIL: " + txtEmail.Text + "\r\n");
            c.Append("CREATED-BY: " + Constants.ProgramName + " " + Constants.ProgramVersion + "\r\n");

            string sentCall = txtCallsign.Text.ToUpper();
            // Iterates over a snapshot array of the log rather than the live list.
            foreach (VariablesQSORecord q in QSOList.QSOlist.ToArray())
            {
                double mhz;
                string freq;
                // A logged frequency in MHz becomes whole kHz. For example, "14.0253" gives
                // 14025.3, which rounds to 14025. A value that is empty, unparsable or not
                // positive falls to the band plan lookup instead.
                if (double.TryParse(q.fldFrequency, out mhz) && mhz > 0) freq = Math.Round(mhz * 1000).ToString();
                else
                {
                    // Find returns the first class "O" row for the QSO's band, or null. With no
                    // matching row, the band text itself is written in the frequency column.
                    VariablesFrequencyList edge = FrequencyPrivilegeList.FrequencyprivilegeList.Find(c => c.fldLicenseClass == "O" && c.fldBand == q.fldBand);
                    freq = edge != null ? Math.Round(edge.fldLowerLimit * 1000).ToString() : q.fldBand;
                }
                // Only "DIG" is renamed, to RY; every other contest mode is written as stored.
                string mode = q.fldModeContest == "DIG" ? "RY" : q.fldModeContest;
                DateTime d;
                // If the date fails to parse, d keeps DateTime's default value, and the line shows
                // 0001-01-01.
                DateTime.TryParse(q.fldDateStr, out d);
                string time = ADIF.ADIFTimeFormat(q.fldTimeOnStr);
                // Cabrillo wants HHMM, so a longer value such as 143015 is cut to 1430.
                if (time.Length > 4) time = time.Substring(0, 4);
                // The fields are padded to fixed widths: frequency right-aligned in 5 (7025
                // becomes " 7025"), calls in 13, RST in 3. The sent state comes from
                // Variables.userState, not the Location box. A null county is passed on as an
                // empty string.
                c.Append(string.Format("QSO: {0,5} {1,-2} {2} {3} {4,-13} {5,-3} {6,-6} {7,-13} {8,-3} {9}\r\n",
                    freq, mode, d.ToString("yyyy-MM-dd"), time, sentCall, q.fldRstS, Variables.userState,
                    q.fldCall, q.fldRstR, CountyClass.ConvertCountyToABBR(q.fldCountyR ?? "", false)));
            }
            c.Append("END-OF-LOG:\r\n");
            FileFunctions.WriteAsciiFile(c.ToString(), path);
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            SaveCabrilloSettings();
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = MainWorker.userPathSettings;
            saveFileDialog1.Filter = "Cabrillo files (*.log)|*.log|All files (*.*)|*.*";
            // A slash in the call is replaced so it can be used as a file name; for example,
            // W1AW/4 gives W1AW-4.log.
            saveFileDialog1.FileName = txtCallsign.Text.ToUpper().Replace("/", "-") + ".log";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            // On Cancel the settings are already saved, but no file is written.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                WriteCabrilloFile(saveFileDialog1.FileName);
                MessageBox.Show("The file was written to:\r\n\r\n" + saveFileDialog1.FileName + "\r\n\r\nPlease e-mail it to the contest as your entry.", "Cabrillo File Written", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // Done also saves, so header edits are kept without writing a file.
            SaveCabrilloSettings();
            this.Close();
        }
    }
}
