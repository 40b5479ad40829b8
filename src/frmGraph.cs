using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Contacts per band, drawn as label bars in the manner of the DX spots graph. Bands are
    /// counted as the statistics report counts them: per entry of MainWorker.BandList, contacts
    /// whose contest mode is CW, PH or DIG.
    /// </summary>
    public partial class frmGraph : Form
    {
        public frmGraph()
        {
            InitializeComponent();
        }

        private void frmGraph_Load(object sender, EventArgs e)
        {
            FormResize.Resize(this, 0, 0, 739, 342, true, true, MainWorker.userPathSettings + "\\" + this.Name + ".xml");
            FormResize.OpenFormLocationAndSize(this, MainWorker.userPathSettings + "\\" + this.Name + ".xml", false, true, false);
            DrawChart();
        }

        internal static List<VariablesQSOStatistics> CountContactsPerBand()
        {
            List<VariablesQSOStatistics> QStat = new List<VariablesQSOStatistics>();
            foreach (string band in MainWorker.BandList)
                QStat.Add(new VariablesQSOStatistics { fldBand = band });
            foreach (VariablesQSORecord q in QSOList.QSOlist.ToArray())
            {
                VariablesQSOStatistics s = QStat.Find(b => b.fldBand == q.fldBand);
                if (s == null) continue;
                if (q.fldModeContest == "CW") s.CWTot++;
                else if (q.fldModeContest == "PH") s.PHTot++;
                else if (q.fldModeContest == "DIG") s.DIGTot++;
            }
            return QStat;
        }

        /// <summary>
        /// One slot per band worked. Each bar's height is its share of all contacts times the
        /// height of the panel above the band labels, so a band holding every contact fills it.
        /// </summary>
        private void DrawChart()
        {
            pnlGraph.Controls.Clear();
            List<VariablesQSOStatistics> worked = CountContactsPerBand().FindAll(s => s.CWTot + s.PHTot + s.DIGTot > 0);
            if (worked.Count == 0 || QSOList.QSOlist.Count == 0) return;

            int slot = pnlGraph.ClientSize.Width / worked.Count;
            int baseline = pnlGraph.ClientSize.Height - 36;
            for (int i = 0; i < worked.Count; i++)
            {
                int total = worked[i].CWTot + worked[i].PHTot + worked[i].DIGTot;
                Label lblBand = new Label();
                lblBand.ForeColor = Color.White;
                lblBand.TextAlign = ContentAlignment.TopCenter;
                lblBand.Text = worked[i].fldBand + "\r\n" + total;
                lblBand.SetBounds(i * slot, baseline + 2, slot, 34);
                Label lblBar = new Label();
                lblBar.BackColor = Color.DodgerBlue;
                lblBar.Height = (int)(baseline * ((double)total / QSOList.QSOlist.Count));
                int width = Math.Min(slot / 2, 30);
                lblBar.SetBounds(i * slot + (slot - width) / 2, baseline - lblBar.Height, width, lblBar.Height);
                pnlGraph.Controls.Add(lblBand);
                pnlGraph.Controls.Add(lblBar);
            }
        }

        private void pnlGraph_Resize(object sender, EventArgs e)
        {
            DrawChart();
        }

        private void frmGraph_ResizeBegin(object sender, EventArgs e)
        {
            FormResize.UserManualResizeBegin(this);
        }

        private void frmGraph_ResizeEnd(object sender, EventArgs e)
        {
            FormResize.UserManualResizeEnd(this, true, true);
        }

        private void frmGraph_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormResize.SaveFormLocationAndSize(this, MainWorker.userPathSettings + "\\" + this.Name + ".xml", false);
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
