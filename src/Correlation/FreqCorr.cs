using System;
using System.Windows.Forms;

namespace Correlation
{
    // Window of the correlations Coor2 computed, per array point: PV (raw) beside SV (filtered), under the CPU's title.
    public class FreqCorr : Form
    {
        private DataGridView dgvCorr;

        public FreqCorr(double[] pV, double[] sV, string title)
        {
            this.dgvCorr = new DataGridView();
            this.dgvCorr.Dock = DockStyle.Fill;
            this.dgvCorr.ReadOnly = true;
            this.dgvCorr.AllowUserToAddRows = false;
            this.dgvCorr.Columns.Add("Punto", "Punto");
            this.dgvCorr.Columns.Add("PV", "PV");
            this.dgvCorr.Columns.Add("SV", "SV");
            for (int i = 1; i < pV.Length; i++)
            {
                this.dgvCorr.Rows.Add("ArrayPoint" + i.ToString(), pV[i], sV[i]);
            }
            this.Controls.Add(this.dgvCorr);
            this.Name = "FreqCorr";
            this.Text = title;
        }
    }
}
