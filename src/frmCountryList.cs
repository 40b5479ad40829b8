/*
 * Shows the country table in a detail list view that fills the window, with Done centred
 * underneath.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Shows the loaded country table, one row per prefix record.
    /// </summary>
    public partial class frmCountryList : Form
    {
        public frmCountryList()
        {
            InitializeComponent();
        }

        private void frmCountryList_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 1000, 600, true, true, "");
            CountryList.CreateListviewHeaders(lvCountry);
            CountryList.PopulateListview(lvCountry);
        }

        private void frmCountryList_Resize(object sender, EventArgs e)
        {
            // With a 1000 by 600 client area and a 40-high button, the list is 550 high, the
            // button top is 555 and its left is 443, matching the designer layout.
            lvCountry.Width = this.ClientSize.Width;
            lvCountry.Height = this.ClientSize.Height - btnDone.Height - 10;
            btnDone.Top = this.ClientSize.Height - btnDone.Height - 5;
            btnDone.Left = (this.ClientSize.Width - btnDone.Width) / 2;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
