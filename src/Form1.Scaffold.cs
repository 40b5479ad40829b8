using System.Windows.Forms;

namespace ZalleDor
{
    // Scaffold: replaced by the designer of Form1 (issue 13).
    public partial class Form1
    {
        private System.Windows.Forms.Timer LooptimerDelay;
        private System.Windows.Forms.Timer tmrOnStartAfterLoad;
        private System.Windows.Forms.Timer tmrTCPCheckRequest;
        private System.Windows.Forms.Timer tmrWinkeyStatus;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private ListView listView1;
        private ListView lvDXSpot;
        private ProgressBar progressBar1;
        private RichTextBox rtbSuperCP;
        private Button btnDelete;
        private Button btnEdit;
        private Button btnOpTime;
        private CheckBox checkBox1;
        private CheckBox chkAnyPortionOfCall;
        private RadioButton radioButtonAl;
        private TextBox txtEntry1010;
        private TextBox txtEntryQSLR;
        private TextBox txtEntryQSLS;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label4;
        private Label labelSectionBottom;
        private Label lblAMPM;
        private Label lblBand;
        private Label lblCountyR;
        private Label lblCountyW;
        private Label lblDXList;
        private Label lblEntryCall;
        private Label lblEntryDate;
        private Label lblEntrySection;
        private Label lblEntrySpcNum;
        private Label lblEntryTimeOn;
        private Label lblFormContinent;
        private Label lblFormMiles;
        private Label lblMode;
        private Label lblNew;
        private Label lblNew2;
        private Label lblOperatingTime;
        private Label lblPossibleDuplicates;
        private Label lblQSO1;
        private Label lblQSO2;
        private Label lblQSO3;
        private Label lblQSO20;
        private Label lblQSO60;
        private Label lblQSOPoints;
        private Label lblRecentContacts;
        private Label lblScore;
        private Label lblScorePoints;
        private Label lblSerialNext;
        private Label lblSmallDialogue;
        private Label lblTimeRegular;
        private Label lblTimeUTC;
        private Label lblUrCall;
        private Label lblUrClass;
        private Label lblUrCounty;
        private Label lblUrSec;
        private Label lblUserFrequency;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem allowDuplicatesToolStripMenuItem;
        private ToolStripMenuItem fillFieldsWhenTabbingFromCallToolStripMenuItem;
        private ToolStripMenuItem leapOverRSTFieldToolStripMenuItem;
        private ToolStripMenuItem listPreviousContactsToolStripMenuItem;
        private ToolStripMenuItem mnuBand160;
        private ToolStripMenuItem mnuBand80;
        private ToolStripMenuItem mnuBand60;
        private ToolStripMenuItem mnuBand40;
        private ToolStripMenuItem mnuBand30;
        private ToolStripMenuItem mnuBand20;
        private ToolStripMenuItem mnuBand17;
        private ToolStripMenuItem mnuBand15;
        private ToolStripMenuItem mnuBand12;
        private ToolStripMenuItem mnuBand10;
        private ToolStripMenuItem mnuBand6;
        private ToolStripMenuItem mnuBand2;
        private ToolStripMenuItem mnuBand125;
        private ToolStripMenuItem mnuBand70;
        private ToolStripMenuItem mnuBand33;
        private ToolStripMenuItem mnuBand23;
        private ToolStripMenuItem mnuBand13;
        private ToolStripMenuItem mnuBand9;
        private ToolStripMenuItem mnuBand6cm;
        private ToolStripMenuItem mnuBand3;
        private ToolStripMenuItem mnuBandSat;
        private ToolStripMenuItem mnuBandOther;
        private ToolStripMenuItem mnuModeCW;
        private ToolStripMenuItem mnuModePH;
        private ToolStripMenuItem mnuModeDIG;
        private ToolStripMenuItem mnuStartANewContestUsingTheCurrentDatabaseToolStripMenuItem;
        private ToolStripMenuItem postContestModeToolStripMenuItem;
        private ToolStripMenuItem recordRSTToolStripMenuItem;

        NetworkBandAndChat NBaC;
        frmNetworkDisplay formNetworkDisplay;
        frmRigInterface formRigInterface;

        private void InitializeComponent() { }
        private void SubscribeRigInterface(RigInterface rfi) { }
        private void SubscribeNetworkBandAndChat(NetworkBandAndChat nbac) { }
        private void SubscribeCWSendingComplete() { }
        private void BandOverlapAlert(string stationName) { }
        private void CompletedBandMapClicking() { }
    }
}
