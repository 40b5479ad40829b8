using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Lists the loaded counties with their abbreviations. The chosen county name is left in
    /// selection, which stays "" when the form closes without a choice.
    /// </summary>
    public partial class frmCountyList : Form
    {
        public string selection = "";

        public frmCountyList()
        {
            InitializeComponent();
        }

        private void frmCountyList_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 400, 560, true, true, "");
            for (int i = 0; i < CountyList.countyCounter; i++)
                ListviewManager.AddItem(lvCounties, CountyList.CCounty[i], new string[] { CountyList.CCountyAbbr[i] });
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            if (lvCounties.SelectedItems.Count > 0) selection = lvCounties.SelectedItems[0].Text;
            Close();
        }

        private void lvCounties_DoubleClick(object sender, EventArgs e)
        {
            btnDone_Click(sender, e);
        }
    }
}
