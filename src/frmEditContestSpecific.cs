using System;
using System.Windows.Forms;
using System.Globalization;

namespace ZalleDor
{
    /// <summary>
    /// Edits one logged contact, found in QSOList by its record number (fldPrimaryKey). Without TCP
    /// network logging the record is written to the log file here; with it only the in-memory
    /// record is changed and the caller sends it on as an EDIT transaction.
    /// </summary>
    public partial class frmEditContestSpecific : Form
    {
        private int PrimaryKey;
        private VariablesQSORecord QSO;

        public frmEditContestSpecific(int primaryKey)
        {
            PrimaryKey = primaryKey;
            InitializeComponent();
        }

        private void frmEditContestSpecific_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 484, 454, true, true, "");
            QSO = QSOList.QSOlist.Find(delegate(VariablesQSORecord Q) { return Q.fldPrimaryKey == PrimaryKey; });
            if (QSO == null)
            {
                btnSave.Enabled = false;
                lblRecord.Text = "Record " + PrimaryKey + " was not found in the log.";
                return;
            }
            lblRecord.Text = "Record " + PrimaryKey;
            txtCall.Text = QSO.fldCall;
            txtFrequency.Text = QSO.fldFrequency;
            txtBand.Text = QSO.fldBand;
            txtMode.Text = QSO.fldMode;
            txtDate.Text = QSO.fldDateStr;
            txtTimeOn.Text = QSO.fldTimeOnStr;
            txtRstS.Text = QSO.fldRstS;
            txtRstR.Text = QSO.fldRstR;
            txtCountyR.Text = QSO.fldCountyR;
            txtNameR.Text = QSO.fldNameR;
            txtComments.Text = QSO.fldComments;
        }

        /// <summary>
        /// The checks of the main form's PreLogCheck: a call, an abbreviation turned into its
        /// county, a valid county, and a valid date and time. Returns the message for the first
        /// failure, or "".
        /// </summary>
        private string CheckEntries()
        {
            txtCall.Text = txtCall.Text.Trim().ToUpper();
            if (txtCall.TextLength == 0) return "Please type a call sign.";

            string match = CountyClass.ConvertABBRToCounty(txtCountyR.Text, true);
            if (match.Length > 0) txtCountyR.Text = match;
            string county = CountyClass.CheckIfValidCounty(txtCountyR.Text);
            if (county.Length == 0) return "\"" + txtCountyR.Text + "\" is an invalid county name.";
            txtCountyR.Text = county;

            if (txtTimeOn.TextLength == 4 && txtTimeOn.Text.IndexOf(":") == -1) txtTimeOn.Text = txtTimeOn.Text.Substring(0, 2) + ":" + txtTimeOn.Text.Substring(2, 2);
            if (!StringFunctions.CheckValidDateTime(txtTimeOn.Text)) return txtTimeOn.Text + " is an invalid time format.";
            if (!StringFunctions.CheckValidDateTime(txtDate.Text)) return txtDate.Text + " is an invalid date format.";
            return "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string problem = CheckEntries();
            if (problem.Length > 0)
            {
                MessageBox.Show(problem, "Unable to Save the Edit", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            lock (QSOList.QSOlist)
            {
                QSO.fldCall = txtCall.Text;
                QSO.fldFrequency = txtFrequency.Text;
                // A frequency that gives a band decides the band; otherwise the typed band is kept.
                string band = BandSectionStateLookup.BandFromFrequency(txtFrequency.Text);
                QSO.fldBand = band.Length > 0 ? band : txtBand.Text;
                QSO.fldMode = txtMode.Text.ToUpper();
                QSO.fldModeContest = RigInterface.PH_CWorDig(QSO.fldMode);
                QSO.fldDateStr = Convert.ToDateTime(txtDate.Text).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                QSO.fldTimeOnStr = txtTimeOn.Text;
                QSO.fldRstS = txtRstS.Text;
                QSO.fldRstR = txtRstR.Text;
                QSO.fldCountyR = txtCountyR.Text;
                QSO.fldNameR = txtNameR.Text;
                QSO.fldComments = txtComments.Text;
                ADIF.FinalCheckBeforeAdding(ref QSO);
            }

            // A TCP client has no file access; the caller sends the in-memory record instead.
            if (!NetworkLogging.TCPNetworkLogging)
            {
                MainWorker.EditExistingRecord(MainWorker.userPathFile, QSO, PrimaryKey);
                Backup.needToBackup = true;
            }
            this.Close();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
