using System.Collections.Generic;
using System.Data;
using Subsystem;

namespace FFT_ProtocolEd
{
    // Shapes the band values of FFTbands for the editor's grid.
    public class Util
    {
        // The metric views the grid shows (a copy of the list read).
        public List<MetricView> ToMetricViews(List<MetricView> source, List<string> rows)
        {
            return new List<MetricView>(source);
        }

        // Location, then the ten bands Delta..Hbeta, as in MetricView; the columns exist even for an empty list.
        public DataTable ToDataTable(List<MetricView> views)
        {
            var table = new DataTable();
            table.Columns.Add("Location");
            foreach (var band in new[] {"Delta", "Theta", "Alpha", "Alpha1", "Alpha2", "Beta", "Beta1", "Beta2", "Beta3", "Hbeta"})
            {
                table.Columns.Add(band, typeof (double));
            }
            foreach (var v in views)
            {
                table.Rows.Add(v.Location, v.Delta, v.Theta, v.Alpha, v.Alpha1, v.Alpha2, v.Beta, v.Beta1, v.Beta2, v.Beta3, v.Hbeta);
            }
            return table;
        }
    }
}
