using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Edits the counties this station sends. More than one county means county-line operation.
    /// Done keeps the list in CountyClass.CountyLineList, saves it, and makes the first county
    /// the sent county (Variables.userCounty), or "" when the list is empty.
    /// </summary>
    public partial class frmCountyChange : Form
    {
        public frmCountyChange()
        {
            InitializeComponent();
        }

        private void frmCountyChange_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 560, 460, true, true, "");
            for (int i = 0; i < CountyList.countyCounter; i++) lstCounties.Items.Add(CountyList.CCounty[i]);
            foreach (string s in CountyClass.CountyLineList) lstSent.Items.Add(s);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (lstCounties.SelectedItem != null && !lstSent.Items.Contains(lstCounties.SelectedItem)) lstSent.Items.Add(lstCounties.SelectedItem);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstSent.SelectedIndex > -1) lstSent.Items.RemoveAt(lstSent.SelectedIndex);
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            CountyClass.CountyLineList.Clear();
            foreach (object o in lstSent.Items) CountyClass.CountyLineList.Add(o.ToString());
            CountyClass.SaveCountyLineListItems();
            Variables.userCounty = CountyClass.CountyLineList.Count > 0 ? CountyClass.CountyLineList[0] : "";
            Close();
        }
    }
}
