using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Shown before an ADIF export and before an API transfer. Sets the ADIF mode mapping and the
    /// comment and power written for contacts that have none. The settings last for the session;
    /// closing the form does not cancel the export.
    /// </summary>
    public partial class frmADIFExportMapping : Form
    {
        public frmADIFExportMapping()
        {
            InitializeComponent();
        }

        private void frmADIFExportMapping_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 434, 404, true, true, "");
            chkAllToCWPHorDIG.Checked = ADIF.AllToCWPHorDIG;
            chkPHtoFM.Checked = ADIF.PHtoFM;
            chkPHtoSSB.Checked = ADIF.PHtoSSB;
            chkDIGtoRTTY.Checked = ADIF.DIGtoRTTY;
            chkDIGtoPSK.Checked = ADIF.DIGtoPSK;
            chkRTTYtoDIG.Checked = ADIF.RTTYtoDIG;
            chkDIGtoUserDefined.Checked = ADIF.DIGtoUserDefined;
            txtUserDefined.Text = ADIF.DIGtoUserDefinedValue;
            txtComments.Text = ADIF.CommentsFromForm;
            txtPower.Text = ADIF.PowerFromForm;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            ADIF.AllToCWPHorDIG = chkAllToCWPHorDIG.Checked;
            ADIF.PHtoFM = chkPHtoFM.Checked;
            ADIF.PHtoSSB = chkPHtoSSB.Checked;
            ADIF.DIGtoRTTY = chkDIGtoRTTY.Checked;
            ADIF.DIGtoPSK = chkDIGtoPSK.Checked;
            ADIF.RTTYtoDIG = chkRTTYtoDIG.Checked;
            ADIF.DIGtoUserDefined = chkDIGtoUserDefined.Checked;
            ADIF.DIGtoUserDefinedValue = txtUserDefined.Text.ToUpper();
            ADIF.CommentsFromForm = txtComments.Text;
            ADIF.PowerFromForm = txtPower.Text;
            this.Close();
        }
    }
}
