/*
 * Calculates and plots correlations between "ArrayPoint" X/Y values read from the local SQLite
 * file dblpr.sqlite, in a WinForms window built around a LightningChart scatter chart. A radio
 * button picks a source. MHL or SKF lists CPU entries by IP, and choosing one loads its tag list
 * into tCorrelacion (raw X/Y) and tFiltrada (the XF/YF columns) for 30 points. The analog option
 * instead loads every row of each ArrayPoint table. updatedatafromdatable then computes one
 * Pearson coefficient per point for each table, stores them in _pV/_sV and lists them. Selecting a
 * list entry redraws the two series for that point, and the menu can open FreqCorr, export a CSV
 * or print.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.IO;
using Subsystem;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Views;
using Arction.WinForms.Charting.ViewXY;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Annotations;
using MathNet.Numerics.Statistics;

namespace Correlation
{
    public class Coor2 : Form
    {
        #region Declaración de variables

        /// <summary>
        /// Created in initchart. FreeformPointLineSeries[0] and Annotations[0] are the raw (PV)
        /// data, and index 1 of each is the filtered (SV) data; every handler relies on that order.
        /// </summary>
        LightningChartUltimate chart;
        private SqlLib sql = new SqlLib();
        /// <summary>
        /// One row per tag, with a "Nombre" column plus string columns X_n/Y_n for each point.
        /// tCorrelacion holds the raw values and tFiltrada the filtered ones, and both always get
        /// the same number of rows.
        /// </summary>
        private DataTable tCorrelacion = new DataTable();
        private DataTable tFiltrada = new DataTable();

        Boolean Habilitado = false;
        /// <summary>
        /// Pearson coefficient per point, indexed 1..30; slot 0 is left at 0 and skipped when
        /// averaging.
        /// </summary>
        double[] _pV;
        double[] _sV;

        /// <summary>
        /// Captions and point number of the current list selection, set in
        /// LB1_PV_CORR_SelectedIndexChanged and shown in the mouse-over annotations.
        /// </summary>
        string pvItem;
        string pointNumber;
        string svItem;

        private System.ComponentModel.IContainer components = null;

        public Coor2()
        {
            // InitializeComponent must run first, because crearcolumnas sets list-box widths and
            // initchart parents the chart to SplitVertical.Panel2 and reads ODTipo and txtPROVARR.
            InitializeComponent();
            crearcolumnas(30);
            initchart();
            // Length 31 so that point numbers 1..30 can be used directly as indexes.
            _pV = new double[31];
            _sV = new double[31];
            Load += Coor2_Load;
        }

        #endregion

        #region Gestion de controles
        //Crear las columnas
        private void crearcolumnas(int cpoints)
        {
            tCorrelacion.Columns.Add("Nombre", typeof(String));
            tFiltrada.Columns.Add("Nombre", typeof(String));

            // With cpoints = 30 each table gets 1 + 2*30 = 61 columns: Nombre, X_1, Y_1 … X_30,
            // Y_30.
            for (int i = 1; i < cpoints + 1; i++)
            {
                tCorrelacion.Columns.Add("X_" + i.ToString(), typeof(String));
                tCorrelacion.Columns.Add("Y_" + i.ToString(), typeof(String));

                tFiltrada.Columns.Add("X_" + i.ToString(), typeof(String));
                tFiltrada.Columns.Add("Y_" + i.ToString(), typeof(String));
            }
            LB1_PV_CORR.ColumnWidth = 90;
            LB1_SV_CORR.ColumnWidth = 90;
        }
        //Carga los cpus
        private void CargarcpusUni(string i)
        {
            // Binds the CPU list to the Data rows whose IP column equals the given text ("MHL" or
            // "SKF" from the radio handlers). Single quotes are doubled so the text stays one SQL
            // string literal.
            LB1_CPUS.DataSource = sql.sql_column_to_list("dblpr.sqlite", "select * from Data where IP ='" + i.Replace("'", "''") + "'");
        }
        //Cargar provarr
        private List<string> cargarprovarr()
        {
            String IP;
            // The selected CPU's displayed value is used as the IP key for the Cores lookup.
            IP = LB1_CPUS.GetItemText(LB1_CPUS.SelectedValue);

            List<string> list = new List<string>();

            DataTable data = sql.GetDataSet("dblpr.sqlite", "select * from Cores where IP ='" + IP.Replace("'", "''") + "'");

            // Only the first matching Cores row is read, starting at column 2. Empty cells are
            // skipped, so values "A1", "", "B2" give the list [A1, B2]. With no matching row the
            // loop does not run and an empty list is returned.
            for (int i = 2; data.Rows.Count > 0 && i < data.Columns.Count; i++)
            {
                if (data.Rows[0][i].ToString() != "")
                {
                    list.Add(data.Rows[0][i].ToString());
                }
            }


            txtPROVARR.Text = IP;
            // Shows the IP and the semicolon-joined tag list (for example "A1;B2"); update later
            // copies txtPROVARR into the chart title.
            TBoxIP1.Text = String.Join(";", list.ToArray());
            return list;
        }
        //Cargar SSV
        private List<string> CargarSVARR()
        {
            String IP;
            IP = LB1_CPUS.GetItemText(LB1_CPUS.SelectedValue);

            List<string> list = new List<string>();

            DataTable data = sql.GetDataSet("dblpr.sqlite", "select * from Cores where IP ='" + IP.Replace("'", "''") + "'");

            for (int i = 2; data.Rows.Count > 0 && i < data.Columns.Count; i++)
            {
                if (data.Rows[0][i].ToString() != "")
                {
                    list.Add(data.Rows[0][i].ToString());
                }
            }


            txtPROVARR.Text = IP;
            TBoxIP1.Text = String.Join(";", list.ToArray());
            return list;
        }
        //Rellena tabla
        private void fillfromdatabase(List<string> provarr, int xpoints)
        {
            pBCORR.Visible = true;
            // ProgressBar's default Step is 10, so one PerformStep per tag fills the bar exactly
            // at provarr.Count * 10.
            pBCORR.Maximum = provarr.Count * 10;
            // Both tables are emptied together so that row i in each refers to the same tag.
            tCorrelacion.Clear();
            tFiltrada.Clear();


            for (int i = 0; i < provarr.Count; i++)
            {

                tCorrelacion.Rows.Add();
                tFiltrada.Rows.Add();
                tCorrelacion.Rows[i]["Nombre"] = provarr[i];
                tFiltrada.Rows[i]["Nombre"] = provarr[i];
                for (int j = 1; j < xpoints + 1; j++)
                {
                    String location = "ArrayPoint" + j.ToString();
                    // Inserts a dot before the tag's last character ("ABC12" becomes "ABC1.2") and
                    // doubles quotes to match the tag column. An empty tag string would make
                    // Length - 1 negative and Insert would throw.
                    String column = provarr[i].Insert(provarr[i].Length - 1, ".").Replace("'", "''");
                    // Four scalar queries per point and tag, so 30 points cost 120 queries for
                    // each tag. X/XF come from the point's own table, and Y/YF come from the
                    // ArrayPoint{n}_Y / _YF columns of ArrayData.
                    String x = sql.ExecuteScalar("dblpr.sqlite", "SELECT X FROM '" + location + "' WHERE tag ='" + column + "'");
                    String y = sql.ExecuteScalar("dblpr.sqlite", "SELECT " + location + "_Y FROM ArrayData WHERE tag ='" + column + "'");
                    String X = sql.ExecuteScalar("dblpr.sqlite", "SELECT XF FROM '" + location + "' WHERE tag ='" + column + "'");
                    String Y = sql.ExecuteScalar("dblpr.sqlite", "SELECT " + location + "_YF FROM ArrayData WHERE tag ='" + column + "'");

                    tCorrelacion.Rows[i]["X_" + j.ToString()] = x;
                    tCorrelacion.Rows[i]["Y_" + j.ToString()] = y;
                    tFiltrada.Rows[i]["X_" + j.ToString()] = X;
                    tFiltrada.Rows[i]["Y_" + j.ToString()] = Y;
                }


                // Advances once per tag, not once per point.
                pBCORR.PerformStep();
            }
            pBCORR.Value = 0;
            pBCORR.Visible = false;
        }

        //Actualiza los campos X_n e Y_n del datatable según el total de puntos seleccionados en numeric
        private void updatedatafromdatable
            (int xpoints)
        {
            //Calculo de correlaciones
            int punto = 1;
            // For point n it gathers column X_n and column Y_n across all rows. Each table gives
            // one array pair, and Pearson correlates X against Y over the tags.
            while (punto < xpoints + 1)
            {


                // ToArray runs the query at once. The lambda captures punto, so deferred
                // evaluation after punto++ would read the wrong column.
                String[] _PV_X = tCorrelacion.AsEnumerable().Select(x => x.Field<String>("X_" + punto.ToString())).ToArray();
                String[] _PV_Y = tCorrelacion.AsEnumerable().Select(x => x.Field<String>("Y_" + punto.ToString())).ToArray();


                String[] _SV_X = tFiltrada.AsEnumerable().Select(x => x.Field<String>("X_" + punto.ToString())).ToArray();
                String[] _SV_Y = tFiltrada.AsEnumerable().Select(x => x.Field<String>("Y_" + punto.ToString())).ToArray();

                //convert strings to double


                var _pv_x = Array.ConvertAll(_PV_X, double.Parse);
                // Every cell must hold a number that double.Parse accepts in the current culture;
                // a null or non-numeric cell throws here.
                var _pv_y = Array.ConvertAll(_PV_Y, double.Parse);
                var _sv_x = Array.ConvertAll(_SV_X, double.Parse);
                var _sv_y = Array.ConvertAll(_SV_Y, double.Parse);

                _pV[punto] = MathNet.Numerics.Statistics.Correlation.Pearson(_pv_x, _pv_y);
                _sV[punto] = MathNet.Numerics.Statistics.Correlation.Pearson(_sv_x, _sv_y);

                // The text format "ArrayPoint{n} - {r}" is parsed back in
                // LB1_PV_CORR_SelectedIndexChanged, so changing it affects point selection. The
                // list boxes are appended to, which is why callers clear them first.
                LB1_PV_CORR.Items.Add("ArrayPoint" + punto.ToString() + " - " + Math.Round(_pV[punto],2).ToString());
                LB1_SV_CORR.Items.Add("ArrayPoint" + punto.ToString() + " - " + Math.Round(_sV[punto],2).ToString());

                punto++;
            }
            // Skip(1) drops the unused slot 0, so the figure is the mean of coefficients 1..30.
            // For example, values 0.5 and 0.7 in slots 1 and 2 with the rest 0 give 1.2 / 30 =
            // 0.04.
            LB1_PT_CORR.Text = Math.Round(_pV.Skip(1).Average(), 2).ToString();
            LB1_ST_CORR.Text = Math.Round(_sV.Skip(1).Average(), 2).ToString();
        }

        //Metodo que actualice los controles y el grafico
        private void update()
        {
            // The analog mode is loaded by ODTipo_CheckedChanged, so this path only refreshes the
            // MHL/SKF sources. The series and annotations stay hidden unless one of those two is
            // checked.
            if (!ODTipo.Checked)
            {
                chart.Title.Text = "";
                chart.ViewXY.FreeformPointLineSeries[0].Visible = false;
                chart.ViewXY.FreeformPointLineSeries[1].Visible = false;
                chart.ViewXY.Annotations[0].Visible = false;
                chart.ViewXY.Annotations[1].Visible = false;

                if (MHL.Checked)
                {
                    // Clears the correlation lists before the recalculation appends 30 new
                    // entries.
                    limpiargrafica();
                    fillfromdatabase(cargarprovarr(), 30);
                    updatedatafromdatable(30);
                    chart.Title.Text = txtPROVARR.Text;
                    // Draws point 1 (X_1 against Y_1) from the raw table; the empty last argument
                    // selects tCorrelacion.
                    chartdata(chart.ViewXY.FreeformPointLineSeries[0], tCorrelacion.Rows.Count, chart.ViewXY.XAxes[0].Maximum, chart.ViewXY.YAxes[0].Maximum, 1, 1, "");
                    chartdata(chart.ViewXY.FreeformPointLineSeries[1], tCorrelacion.Rows.Count, chart.ViewXY.XAxes[0].Maximum, chart.ViewXY.YAxes[0].Maximum, 1, 1, "filtrada");
                    chart.ViewXY.FreeformPointLineSeries[0].Visible = true;
                    chart.ViewXY.FreeformPointLineSeries[1].Visible = true;
                    chart.ViewXY.Annotations[0].Visible = true;
                    chart.ViewXY.Annotations[1].Visible = true;
                }

                if (SKF.Checked)
                {
                    limpiargrafica();
                    fillfromdatabase(CargarSVARR(), 30);
                    updatedatafromdatable(30);
                    chart.Title.Text = txtPROVARR.Text;
                    chartdata(chart.ViewXY.FreeformPointLineSeries[0], tCorrelacion.Rows.Count, chart.ViewXY.XAxes[0].Maximum, chart.ViewXY.YAxes[0].Maximum, 1, 1, "");
                    chartdata(chart.ViewXY.FreeformPointLineSeries[1], tCorrelacion.Rows.Count, chart.ViewXY.XAxes[0].Maximum, chart.ViewXY.YAxes[0].Maximum, 1, 1, "filtrada");
                    chart.ViewXY.FreeformPointLineSeries[0].Visible = true;
                    chart.ViewXY.FreeformPointLineSeries[1].Visible = true;
                    chart.ViewXY.Annotations[0].Visible = true;
                    chart.ViewXY.Annotations[1].Visible = true;
                }
            }

            // Selecting the first entry raises LB1_PV_CORR_SelectedIndexChanged, which redraws
            // both series for ArrayPoint1.
            if (LB1_PV_CORR.Items.Count > 0) LB1_PV_CORR.SelectedIndex = 0;
        }

        //Inicializa el grafico y lo deja preparado para mostrar datos
        private void initchart()
        {
            chart = new LightningChartUltimate("XYlcu");
            chart.ColorTheme = ColorTheme.LightGray;
            chart.ViewXY.GraphBackground.GradientColor = Color.DarkGray;
            chart.ViewXY.YAxes[0].MinorGrid.Visible = true;
            chart.ViewXY.GraphBackground.GradientFill = GradientFill.Cylindrical;
            chart.ViewXY.LegendBox.Layout = LegendBoxLayout.Flexible;

            // BeginUpdate/EndUpdate batch all the setup below into one redraw.
            chart.BeginUpdate();
            if (ODTipo.Checked) { chart.Title.Text = "Datos de señal analógica"; }
            else { chart.Title.Text = txtPROVARR.Text; }

            chart.Parent = SplitVertical.Panel2;
            chart.Dock = DockStyle.Fill;
            chart.Name = "chart";
            //definir ejes
            chart.ViewXY.XAxes[0].ScrollMode = XAxisScrollMode.None;
            chart.ViewXY.XAxes[0].ValueType = AxisValueType.Number;
            // Both axes start at -5..5; the Refresh button calls ZoomToFit to fit the data
            // instead.
            chart.ViewXY.XAxes[0].SetRange(-5, 5);
            chart.ViewXY.XAxes[0].Title.Text = "Valor directo";
            //
            chart.ViewXY.YAxes[0].ValueType = AxisValueType.Number;
            chart.ViewXY.YAxes[0].SetRange(-5, 5);

            chart.ViewXY.YAxes[0].Title.Text = "Valor proveniente";


            //Quitar legendbox

            chart.ViewXY.LegendBox.Visible = false;

            //añadir data para visualizar
            FreeformPointLineSeries s_pV = new FreeformPointLineSeries(chart.ViewXY, chart.ViewXY.XAxes[0], chart.ViewXY.YAxes[0]);

            s_pV.LineVisible = false;
            s_pV.PointsVisible = true;
            s_pV.PointStyle.Color1 = Color.White;
            s_pV.PointStyle.Color2 = Color.Red;
            s_pV.PointStyle.Shape = Shape.Down_Triangle;
            s_pV.PointStyle.BorderWidth = 1;
            s_pV.PointStyle.Width = 4;
            s_pV.PointStyle.Height = 4;
            s_pV.PointStyle.GradientFill = GradientFillPoint.Left_Light;
            s_pV.MouseInteraction = false;
            s_pV.Title.Text = "PV";
            chart.ViewXY.FreeformPointLineSeries.Add(s_pV);


            // Same style as the PV series except for the blue fill, so the two data sets differ
            // only by color.
            FreeformPointLineSeries s_sV = new FreeformPointLineSeries(chart.ViewXY, chart.ViewXY.XAxes[0], chart.ViewXY.YAxes[0]);

            s_sV.LineVisible = false;
            s_sV.PointsVisible = true;
            s_sV.PointStyle.Color1 = Color.White;
            s_sV.PointStyle.Color2 = Color.Blue;
            s_sV.PointStyle.Shape = Shape.Down_Triangle;
            s_sV.PointStyle.BorderWidth = 1;
            s_sV.PointStyle.Width = 4;
            s_sV.PointStyle.Height = 4;
            s_sV.PointStyle.GradientFill = GradientFillPoint.Left_Light;
            s_sV.MouseInteraction = false;
            s_sV.Title.Text = "SV";
            chart.ViewXY.FreeformPointLineSeries.Add(s_sV);

            // When called from the constructor the tables have no rows, so these calls assign
            // empty point arrays.
            chartdata(chart.ViewXY.FreeformPointLineSeries[0], tCorrelacion.Rows.Count, chart.ViewXY.XAxes[0].Maximum, chart.ViewXY.YAxes[0].Maximum, 1, 1, "");
            chartdata(chart.ViewXY.FreeformPointLineSeries[1], tCorrelacion.Rows.Count, chart.ViewXY.XAxes[0].Maximum, chart.ViewXY.YAxes[0].Maximum, 1, 1, "filtrada");

            //Crear puntos para mostrar
            AnnotationXY annot_pV = new AnnotationXY(chart.ViewXY, chart.ViewXY.XAxes[0], chart.ViewXY.YAxes[0]);
            AnnotationXY annot_sV = new AnnotationXY(chart.ViewXY, chart.ViewXY.XAxes[0], chart.ViewXY.YAxes[0]);

            //Hacer que se muesten donde se seleccione el puntero
            annot_pV.TargetCoordinateSystem = AnnotationTargetCoordinates.AxisValues;

            annot_pV.Visible = false;
            annot_pV.MouseInteraction = false;
            annot_pV.Style = AnnotationStyle.Rectangle;
            annot_pV.LocationCoordinateSystem = CoordinateSystem.RelativeCoordinatesToTarget;
            // The PV box is offset to the right (+60) and the SV box to the left (-100), so the
            // two boxes sit on opposite sides of their points.
            annot_pV.LocationRelativeOffset.X = 60;

            //otra anotacionXY para más arriba
            annot_sV.TargetCoordinateSystem = AnnotationTargetCoordinates.AxisValues;

            annot_sV.Visible = false;
            annot_sV.MouseInteraction = false;
            annot_sV.Style = AnnotationStyle.Rectangle;
            annot_sV.LocationCoordinateSystem = CoordinateSystem.RelativeCoordinatesToTarget;
            annot_sV.LocationRelativeOffset.X = -100;
            annot_sV.Fill.Color = Color.AliceBlue;
            annot_sV.Fill.GradientColor = Color.CornflowerBlue;
            
           
           
            //Añadir los puntos al grafico
            chart.ViewXY.Annotations.Add(annot_pV);
            chart.ViewXY.Annotations.Add(annot_sV);

            chart.MouseMove += new MouseEventHandler(chart_MouseMove);

            chart.EndUpdate();
        }

        //Mover el punto
        void chart_MouseMove(object sender, MouseEventArgs e)
        {
            double xWhenMouse, yWhenMouse;
            int i1;
            string nombre;

            chart.BeginUpdate();



            // Each series is tested on its own, so both annotations can move on one mouse event.
            // i1 is the index of the nearest point within the series, used as a row index.
            if (chart.ViewXY.FreeformPointLineSeries[0].SolveNearestDataPointByCoord(e.X, e.Y, out xWhenMouse, out yWhenMouse, out i1))
            {
                int index = i1;
                // Keeps the row index inside tCorrelacion when the solver returns an index at or
                // past the row count.
                if (index >= tCorrelacion.Rows.Count) index--;
                nombre = tCorrelacion.Rows[index]["Nombre"].ToString();

                AnnotationXY annot_pV = chart.ViewXY.Annotations[0];
                annot_pV.TargetAxisValues.X = xWhenMouse;
                annot_pV.TargetAxisValues.Y = yWhenMouse;
                annot_pV.Text = "Index: " + nombre + "\n" + pvItem + ": " + xWhenMouse.ToString("0.000") + " ; " + yWhenMouse.ToString("0.000");
                // The PV box is shown only while cbDisPV is unchecked and cbSVVis is checked;
                // cbSVVis_CheckedChanged also toggles this same series.
                if (!cbDisPV.Checked) { annot_pV.Visible = true; }
                else { annot_pV.Visible = false; }

                if (!cbSVVis.Checked)
                {
                    annot_pV.Visible = false;
                }

            }

            if (chart.ViewXY.FreeformPointLineSeries[1].SolveNearestDataPointByCoord(e.X, e.Y, out xWhenMouse, out yWhenMouse, out i1))
            {
                int index = i1;
                if (index >= tCorrelacion.Rows.Count) index--;
                // The filtered series' name is also read from tCorrelacion; both tables are filled
                // with tags in the same row order.
                nombre = tCorrelacion.Rows[index]["Nombre"].ToString();

                AnnotationXY annot_sV = chart.ViewXY.Annotations[1];
                annot_sV.TargetAxisValues.X = xWhenMouse;
                annot_sV.TargetAxisValues.Y = yWhenMouse;
                annot_sV.Text = "Index: " + nombre + "\n" + svItem + ": " + xWhenMouse.ToString("0.000") + " ; " + yWhenMouse.ToString("0.000");

                // The SV box is shown only while cbDisPV is unchecked and cbPVVis is checked.
                if (!cbDisPV.Checked) { annot_sV.Visible = true; }
                else { annot_sV.Visible = false; }

                if (!cbPVVis.Checked)
                {
                    annot_sV.Visible = false;
                }

            }

            chart.EndUpdate();
        }

        //Plotea la data estática, se tiene que llamar val variar los puntos
        private void chartdata(FreeformPointLineSeries serieort, int xpointinicial, double xinicial, double yinicial, int arraypointdeadd, int valordirecto, string arrpntprov)
        {
            // Rebuilds the whole point array on each call. arraypointdeadd picks the X_n column
            // and valordirecto picks the Y_n column; callers pass the same n for both.
            serieort.Clear();


            // SeriesPoint is a struct, so ns[m].X writes straight into the array element. The
            // array must have one slot per row, which is why callers pass Rows.Count.
            SeriesPoint[] ns = new SeriesPoint[xpointinicial];

            // An empty arrpntprov reads tCorrelacion; any other text ("filtrada") reads tFiltrada.
            if (arrpntprov == "")
            {
                for (int m = 0; m < tCorrelacion.Rows.Count; m++)
                {

                    ns[m].X = System.Convert.ToDouble(tCorrelacion.Rows[m]["X_" + arraypointdeadd.ToString()]);
                    ns[m].Y = System.Convert.ToDouble(tCorrelacion.Rows[m]["Y_" + valordirecto.ToString()]);


                }
            }
            else
            {

                // The loop bound comes from tCorrelacion but reads tFiltrada, so both tables must
                // have equal row counts.
                for (int m = 0; m < tCorrelacion.Rows.Count; m++)
                {

                    ns[m].X = System.Convert.ToDouble(tFiltrada.Rows[m]["X_" + arraypointdeadd.ToString()]);
                    ns[m].Y = System.Convert.ToDouble(tFiltrada.Rows[m]["Y_" + valordirecto.ToString()]);


                }
            }
            serieort.Points = ns;

        }
        //Limpiar grafica
        private void limpiargrafica()
        {
            // Refresh repaints the owner-drawn lists right away.
            LB1_PV_CORR.Items.Clear();
            LB1_PV_CORR.Refresh();
            LB1_SV_CORR.Items.Clear();
            LB1_SV_CORR.Refresh();
        }
        #endregion

        #region Events
        private void Coor2_Load(object sender, EventArgs e)
        {
            // Runs once the form is shown; with no radio button checked it only hides the series
            // and annotations.
            update();
        }
        private void MHL_CheckedChanged(object sender, EventArgs e)
        {
            CargarcpusUni("MHL");
        }

        private void seleccionar(object sender, EventArgs e)
        {
            // Fills txtPROVARR and TBoxIP1 for the newly selected CPU; update then reloads the
            // tables and the chart.
            if (SKF.Checked)
            {
                CargarSVARR();
            }
            else if (MHL.Checked)
            {
                cargarprovarr();
            }
            update();

        }


        private void SKF_CheckedChanged(object sender, EventArgs e)
        {
            CargarcpusUni("SKF");
        }

        private void ODTipo_CheckedChanged(object sender, EventArgs e)
        {
            // Analog mode loads every row of the ArrayPoint tables, so the CPU list is disabled
            // while it is active.
            if (ODTipo.Checked == true)
            {
                limpiargrafica();
                fillanalogdata(30);
                updatedatafromdatable(30);
                LB1_CPUS.Enabled = false;

                // The first entry is selected only while Habilitado is true, so in this path the
                // chart is not redrawn until the user picks an entry.
                if (LB1_PV_CORR.Items.Count > 0 && Habilitado) LB1_PV_CORR.SelectedIndex = 0;
            }
            else
            {
                limpiargrafica();
                LB1_CPUS.Enabled = true;
            }

        }

        private void LB1_PV_CORR_SelectedIndexChanged(object sender, EventArgs e)
        {
            var auxSelectedSeries = LB1_PV_CORR.SelectedIndex;                  //es el seleccionado en LB1_PV
            if (auxSelectedSeries < 0) return;
            // Mirrors the PV selection onto the SV list so both show the same point.
            LB1_SV_CORR.SetSelected(auxSelectedSeries, true);                   // lo pone como seleccionado en LB1_SV

            // "ArrayPoint" is 10 characters long, so Substring(10, 2) takes the point number.
            // "ArrayPoint12 - 0.5" gives "12", and "ArrayPoint5 - 0.8" gives "5 ", which Int16
            // parsing accepts because trailing white space is allowed.
            pointNumber = LB1_PV_CORR.GetItemText(LB1_PV_CORR.SelectedItem).Substring(10, 2);
            pvItem = LB1_PV_CORR.GetItemText(LB1_PV_CORR.SelectedItem);
            svItem = LB1_SV_CORR.Items[auxSelectedSeries].ToString();

            //Actualiza las rangeables
            short numerito = Convert.ToInt16(pointNumber);

            chartdata(chart.ViewXY.FreeformPointLineSeries[0], tCorrelacion.Rows.Count, chart.ViewXY.XAxes[0].Maximum, chart.ViewXY.YAxes[0].Maximum, numerito, numerito, "");
            chartdata(chart.ViewXY.FreeformPointLineSeries[1], tCorrelacion.Rows.Count, chart.ViewXY.XAxes[0].Maximum, chart.ViewXY.YAxes[0].Maximum, numerito, numerito, "filtrada");
        }

        private void SV_Corr_Recolor(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // Clears the Selected flag with XOR and supplies a custom back color, so
                // DrawBackground paints CornflowerBlue instead of the system highlight.
                e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State ^ DrawItemState.Selected, e.ForeColor, Color.CornflowerBlue);
            }

            e.DrawBackground();
            // Text is always drawn in white, whatever the item's state.
            e.Graphics.DrawString(LB1_SV_CORR.Items[e.Index].ToString(), e.Font, Brushes.White, e.Bounds, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }

        private void PV_Corr_Recolor(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // Same technique as SV_Corr_Recolor, with LightCoral for the PV list.
                e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State ^ DrawItemState.Selected, e.ForeColor, Color.LightCoral);
            }

            e.DrawBackground();
            e.Graphics.DrawString(LB1_PV_CORR.Items[e.Index].ToString(), e.Font, Brushes.White, e.Bounds, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }

        private void LB1_SV_CORR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forces the SV list back to the PV list's index, so a user click on the SV list
            // cannot give it a different point.
            LB1_SV_CORR.SelectedIndex = LB1_PV_CORR.SelectedIndex;
        }

        private void fillanalogdata(int xp)
        {
            pBCORR.Visible = false;
            tCorrelacion.Clear();
            tFiltrada.Clear();
            // The row count of ArrayPoint1 sets the size of both tables. Each later ArrayPoint
            // table is written row by row into the same indexes, so it must not have more rows
            // than this.
            int filas = sql.GetDataSet("dblpr.sqlite", "SELECT * from 'ArrayPoint1'").Rows.Count;

            for (int i = 0; i < filas; i++)
            {
                tCorrelacion.Rows.Add();
            }

            for (int i = 0; i < filas; i++)
            {
                tFiltrada.Rows.Add();
            }

            for (int loops = 1; loops < xp + 1; loops++)
            {
                String location = "ArrayPoint" + loops.ToString();

                //tabla Posiciones
                DataTable aux_corr = sql.GetDataSet("dblpr.sqlite", "SELECT * from '" + location + "'");
                //tabla array data
                DataTable aux_corrf = sql.GetDataSet("dblpr.sqlite", "SELECT * from ArrayData WHERE tipo ='" + location + "' ");


                aux_corr.Columns.Add("Nombre", typeof(String));

                for (int i = 0; i < aux_corr.Rows.Count; i++)
                {
                    for (int j = 0; j < aux_corrf.Rows.Count; j++)
                    {
                        // Nested scan over ArrayData rows of this point type. A matching tag
                        // copies ArrayData column 1 into column 2, and if a tag repeats the last
                        // match wins.
                        if (aux_corr.Rows[i][0].ToString() == aux_corrf.Rows[j][0].ToString())
                        {
                            aux_corr.Rows[i][2] = aux_corrf.Rows[j][1];
                        }
                    }

                    // Names are taken from the first point's table only, so later tables must list
                    // tags in the same row order.
                    if (loops == 1)
                    {
                        tCorrelacion.Rows[i]["Nombre"] = aux_corr.Rows[i][0];
                    }

                    tCorrelacion.Rows[i]["X_" + loops.ToString()] = aux_corr.Rows[i][1];
                    tCorrelacion.Rows[i]["Y_" + loops.ToString()] = aux_corr.Rows[i][2];
                }
            }

            for (int loops = 1; loops < xp + 1; loops++)
            {
                String location = "ArrayPoint" + loops.ToString();

                //tabla Posiciones
                DataTable aux_corr = sql.GetDataSet("dblpr.sqlite", "SELECT tag, XF, X from '" + location + "'");
                //tabla array data
                DataTable aux_corrf = sql.GetDataSet("dblpr.sqlite", "SELECT tag, YF from ArrayData WHERE tipo ='" + location + "' ");


                aux_corr.Columns.Add("Nombre", typeof(String));

                for (int i = 0; i < aux_corr.Rows.Count; i++)
                {
                    for (int j = 0; j < aux_corrf.Rows.Count; j++)
                    {
                        if (aux_corr.Rows[i][0].ToString() == aux_corrf.Rows[j][0].ToString())
                        {
                            aux_corr.Rows[i][2] = aux_corrf.Rows[j][1];
                        }
                    }

                    if (loops == 1)
                    {
                        tFiltrada.Rows[i]["Nombre"] = aux_corr.Rows[i][0];
                    }

                    tFiltrada.Rows[i]["X_" + loops.ToString()] = aux_corr.Rows[i][1];
                    tFiltrada.Rows[i]["Y_" + loops.ToString()] = aux_corr.Rows[i][2];
                }
            }
        }

        private void changeView_Click(object sender, EventArgs e)
        {
            // Zooms both axes to fit the plotted data.
            chart.ViewXY.ZoomToFit();
        }

        private void SaveGraficaMenuItem_Click(object sender, EventArgs e)
        {
            //Solo se trae una instancia del Form
            FreqCorr f1 = Application.OpenForms["FreqCorr"] as FreqCorr;
            if (f1 != null)
            {
                f1.WindowState = FormWindowState.Normal;
                f1.BringToFront();
                f1.Activate();
                return;
            }

            // Hands the current per-point coefficient arrays and the chart title to the new
            // FreqCorr window.
            f1 = new FreqCorr(_pV, _sV, chart.Title.Text);
            f1.Show();

        }

        private void FG_Click(object sender, EventArgs e)
        {
            // Unlike SaveGraficaMenuItem_Click, this always constructs a new FreqCorr; the Visible
            // check is on that fresh instance.
            FreqCorr f1 = new FreqCorr(_pV, _sV, chart.Title.Text);
            if (!f1.Visible)
            {
                f1.Show();
            }
        }

        private void exportarDatosCorr_Click(object sender, EventArgs e)
        {
            //exportar el resultado de la base de datos para las correlaciones actuales.

            List<String> csvData = new List<String>();
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Comma-separated values|*.csv";

            csvData.Clear();
            DataTable x = new DataTable();
            x.Columns.Add("PV", typeof(String));
            x.Columns.Add("SV", typeof(String));

            // Pairs PV and SV list entries by index; both lists are filled in the same loop, so
            // their counts match.
            for (int i = 0; i < LB1_PV_CORR.Items.Count; i++)
            {
                x.Rows.Add(LB1_PV_CORR.Items[i], LB1_SV_CORR.Items[i]);
            }

            DataTable aux = tCorrelacion.Copy();
            // Adds a row whose only value is Nombre = "SV" as a divider. The filtered rows
            // appended by Merge follow it, since neither table has a primary key.
            aux.Rows.Add();
            aux.Rows[aux.Rows.Count - 1]["Nombre"] = "SV";
            aux.Merge(tFiltrada);


            string[] columnNames = aux.Columns.Cast<DataColumn>().
                      Select(column => column.ColumnName).
                      ToArray();

            string columnNamesRow = string.Join(";", columnNames);
            csvData.Add(columnNamesRow);

            // Values are joined with ";". A cell that itself contains ";" would shift the
            // following columns.
            IEnumerable<String> rowValues = aux.AsEnumerable().Select(row => string.Join(";", row.ItemArray));
            csvData.AddRange(rowValues);

            // Starts a second section in the same file, holding one "PV;SV" row per list entry.
            csvData.Add("Nombre;Correlacion");

            string[] columnNames2 = x.Columns.Cast<DataColumn>().
                      Select(column => column.ColumnName).
                      ToArray();
            string columnNamesRow2 = string.Join(";", columnNames2);
            csvData.Add(columnNamesRow2);

            IEnumerable<String> rowValues2 = x.AsEnumerable().Select(row => string.Join(";", row.ItemArray));
            csvData.AddRange(rowValues2);


            // The CSV lines are built before the dialog opens, and the file is written only when
            // the user confirms a path.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllLines(dlg.FileName, csvData);
            }
        }

        private void BtnPrintPreview_Click(object sender, EventArgs e)
        {
            chart.PrintPreview();
        }
        #endregion

        private void cbPVVis_CheckedChanged(object sender, EventArgs e)
        {
            // Despite its name this checkbox toggles index 1, the filtered (SV) series and its
            // annotation.
            if (cbPVVis.Checked)
            {
                chart.ViewXY.Annotations[1].Visible = true;
                chart.ViewXY.FreeformPointLineSeries[1].Visible = true;
            }
            else
            {
                chart.ViewXY.Annotations[1].Visible = false;
                chart.ViewXY.FreeformPointLineSeries[1].Visible = false;
            }
        }

        private void cbSVVis_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles index 0, the raw (PV) series and its annotation.
            if (cbSVVis.Checked)
            {
                chart.ViewXY.Annotations[0].Visible = true;
                chart.ViewXY.FreeformPointLineSeries[0].Visible = true;
            }
            else
            {
                chart.ViewXY.Annotations[0].Visible = false;
                chart.ViewXY.FreeformPointLineSeries[0].Visible = false;
            }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and the container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Codigo generador

        /// <summary>
        /// Builds the control tree and wires the events. LB1_CPUS selection calls seleccionar, the
        /// Refresh button calls changeView_Click (zoom to fit), and both correlation lists are
        /// owner-drawn through the Recolor handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Coor2));
            this.LB1_CPUS = new System.Windows.Forms.ListBox();
            this.pBCORR = new System.Windows.Forms.ProgressBar();
            this.gbConfiguracion = new System.Windows.Forms.GroupBox();
            this.cbPVVis = new System.Windows.Forms.CheckBox();
            this.cbSVVis = new System.Windows.Forms.CheckBox();
            this.cbDisPV = new System.Windows.Forms.CheckBox();
            this.MHL = new System.Windows.Forms.RadioButton();
            this.SKF = new System.Windows.Forms.RadioButton();
            this.ODTipo = new System.Windows.Forms.RadioButton();
            this.refreshdata = new System.Windows.Forms.Button();
            this.TBoxIP1 = new System.Windows.Forms.TextBox();
            this.gbCorrPV = new System.Windows.Forms.GroupBox();
            this.LB1_PV_CORR = new System.Windows.Forms.ListBox();
            this.gbCorrSV = new System.Windows.Forms.GroupBox();
            this.LB1_SV_CORR = new System.Windows.Forms.ListBox();
            this.SplitMain = new System.Windows.Forms.SplitContainer();
            this.SplitVertical = new System.Windows.Forms.SplitContainer();
            this.SplitHorizontalTwo = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPROVARR = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LB1_PT_CORR = new System.Windows.Forms.TextBox();
            this.LB1_ST_CORR = new System.Windows.Forms.TextBox();
            this.SplitHorizontalTwoStatic = new System.Windows.Forms.SplitContainer();
            this.CSG = new System.Windows.Forms.MenuStrip();
            this.SaveGraficaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportarDatosCorr = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.gbConfiguracion.SuspendLayout();
            this.gbCorrPV.SuspendLayout();
            this.gbCorrSV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitMain)).BeginInit();
            this.SplitMain.Panel1.SuspendLayout();
            this.SplitMain.Panel2.SuspendLayout();
            this.SplitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitVertical)).BeginInit();
            this.SplitVertical.Panel1.SuspendLayout();
            this.SplitVertical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitHorizontalTwo)).BeginInit();
            this.SplitHorizontalTwo.Panel1.SuspendLayout();
            this.SplitHorizontalTwo.Panel2.SuspendLayout();
            this.SplitHorizontalTwo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitHorizontalTwoStatic)).BeginInit();
            this.SplitHorizontalTwoStatic.Panel1.SuspendLayout();
            this.SplitHorizontalTwoStatic.Panel2.SuspendLayout();
            this.SplitHorizontalTwoStatic.SuspendLayout();
            this.CSG.SuspendLayout();
            this.SuspendLayout();
            // 
            // LB1_CPUS
            // 
            this.LB1_CPUS.BackColor = System.Drawing.Color.DimGray;
            this.LB1_CPUS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LB1_CPUS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LB1_CPUS.ForeColor = System.Drawing.Color.White;
            this.LB1_CPUS.FormattingEnabled = true;
            this.LB1_CPUS.ItemHeight = 16;
            this.LB1_CPUS.Location = new System.Drawing.Point(0, 0);
            this.LB1_CPUS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.LB1_CPUS.Name = "LB1_CPUS";
            this.LB1_CPUS.Size = new System.Drawing.Size(282, 232);
            this.LB1_CPUS.TabIndex = 0;
            this.LB1_CPUS.SelectedIndexChanged += new System.EventHandler(this.seleccionar);
            // 
            // pBCORR
            // 
            this.pBCORR.BackColor = System.Drawing.Color.DimGray;
            this.pBCORR.Location = new System.Drawing.Point(10, 150);
            this.pBCORR.Maximum = 290;
            this.pBCORR.Name = "pBCORR";
            this.pBCORR.Size = new System.Drawing.Size(264, 13);
            this.pBCORR.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pBCORR.TabIndex = 8;
            // 
            // gbConfiguracion
            // 
            this.gbConfiguracion.Controls.Add(this.cbPVVis);
            this.gbConfiguracion.Controls.Add(this.cbSVVis);
            this.gbConfiguracion.Controls.Add(this.cbDisPV);
            this.gbConfiguracion.Controls.Add(this.MHL);
            this.gbConfiguracion.Controls.Add(this.SKF);
            this.gbConfiguracion.Controls.Add(this.ODTipo);
            this.gbConfiguracion.Controls.Add(this.refreshdata);
            this.gbConfiguracion.ForeColor = System.Drawing.Color.White;
            this.gbConfiguracion.Location = new System.Drawing.Point(10, 4);
            this.gbConfiguracion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbConfiguracion.Name = "gbConfiguracion";
            this.gbConfiguracion.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbConfiguracion.Size = new System.Drawing.Size(200, 119);
            this.gbConfiguracion.TabIndex = 6;
            this.gbConfiguracion.TabStop = false;
            this.gbConfiguracion.Text = "Configuración";
            // 
            // cbPVVis
            // 
            this.cbPVVis.AutoSize = true;
            this.cbPVVis.Location = new System.Drawing.Point(71, 95);
            this.cbPVVis.Name = "cbPVVis";
            this.cbPVVis.Size = new System.Drawing.Size(113, 20);
            this.cbPVVis.TabIndex = 13;
            this.cbPVVis.Text = "disp. punto sup.";
            this.cbPVVis.UseVisualStyleBackColor = true;
            this.cbPVVis.CheckedChanged += new System.EventHandler(this.cbPVVis_CheckedChanged);
            // 
            // cbSVVis
            // 
            this.cbSVVis.AutoSize = true;
            this.cbSVVis.Location = new System.Drawing.Point(9, 95);
            this.cbSVVis.Name = "cbSVVis";
            this.cbSVVis.Size = new System.Drawing.Size(68, 20);
            this.cbSVVis.TabIndex = 12;
            this.cbSVVis.Text = "Disp ant";
            this.cbSVVis.UseVisualStyleBackColor = true;
            this.cbSVVis.CheckedChanged += new System.EventHandler(this.cbSVVis_CheckedChanged);
            // 
            // cbDisPV
            // 
            this.cbDisPV.AutoSize = true;
            this.cbDisPV.Location = new System.Drawing.Point(9, 74);
            this.cbDisPV.Name = "cbDisPV";
            this.cbDisPV.Size = new System.Drawing.Size(116, 20);
            this.cbDisPV.TabIndex = 11;
            this.cbDisPV.Text = "disp. chart";
            this.cbDisPV.UseVisualStyleBackColor = true;
            // 
            // MHL
            // 
            this.MHL.AutoSize = true;
            this.MHL.Location = new System.Drawing.Point(9, 16);
            this.MHL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MHL.Name = "MHL";
            this.MHL.Size = new System.Drawing.Size(74, 20);
            this.MHL.TabIndex = 2;
            this.MHL.TabStop = true;
            this.MHL.Text = "MHL";
            this.MHL.UseVisualStyleBackColor = true;
            this.MHL.CheckedChanged += new System.EventHandler(this.MHL_CheckedChanged);
            // 
            // SKF
            // 
            this.SKF.AutoSize = true;
            this.SKF.Location = new System.Drawing.Point(9, 35);
            this.SKF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SKF.Name = "SKF";
            this.SKF.Size = new System.Drawing.Size(44, 20);
            this.SKF.TabIndex = 3;
            this.SKF.TabStop = true;
            this.SKF.Text = "SKF";
            this.SKF.UseVisualStyleBackColor = true;
            this.SKF.CheckedChanged += new System.EventHandler(this.SKF_CheckedChanged);
            // 
            // ODTipo
            // 
            this.ODTipo.AutoSize = true;
            this.ODTipo.Location = new System.Drawing.Point(9, 54);
            this.ODTipo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ODTipo.Name = "ODTipo";
            this.ODTipo.Size = new System.Drawing.Size(119, 20);
            this.ODTipo.TabIndex = 1;
            this.ODTipo.TabStop = true;
            this.ODTipo.Text = "Analog signal data";
            this.ODTipo.UseVisualStyleBackColor = true;
            this.ODTipo.CheckedChanged += new System.EventHandler(this.ODTipo_CheckedChanged);
            // 
            // refreshdata
            // 
            this.refreshdata.BackColor = System.Drawing.Color.SteelBlue;
            this.refreshdata.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refreshdata.Location = new System.Drawing.Point(131, 16);
            this.refreshdata.Name = "refreshdata";
            this.refreshdata.Size = new System.Drawing.Size(63, 30);
            this.refreshdata.TabIndex = 10;
            this.refreshdata.Text = "Refresh";
            this.refreshdata.UseVisualStyleBackColor = false;
            this.refreshdata.Click += new System.EventHandler(this.changeView_Click);
            // 
            // TBoxIP1
            // 
            this.TBoxIP1.BackColor = System.Drawing.Color.DimGray;
            this.TBoxIP1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TBoxIP1.ForeColor = System.Drawing.Color.White;
            this.TBoxIP1.Location = new System.Drawing.Point(7, 168);
            this.TBoxIP1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TBoxIP1.Multiline = true;
            this.TBoxIP1.Name = "TBoxIP1";
            this.TBoxIP1.Size = new System.Drawing.Size(270, 52);
            this.TBoxIP1.TabIndex = 5;
            // 
            // gbCorrPV
            // 
            this.gbCorrPV.Controls.Add(this.LB1_PV_CORR);
            this.gbCorrPV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCorrPV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCorrPV.ForeColor = System.Drawing.Color.DarkSalmon;
            this.gbCorrPV.Location = new System.Drawing.Point(0, 0);
            this.gbCorrPV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbCorrPV.Name = "gbCorrPV";
            this.gbCorrPV.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbCorrPV.Size = new System.Drawing.Size(465, 117);
            this.gbCorrPV.TabIndex = 0;
            this.gbCorrPV.TabStop = false;
            this.gbCorrPV.Text = "Correlacion PV";
            // 
            // LB1_PV_CORR
            // 
            this.LB1_PV_CORR.BackColor = System.Drawing.Color.DimGray;
            this.LB1_PV_CORR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LB1_PV_CORR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LB1_PV_CORR.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.LB1_PV_CORR.ForeColor = System.Drawing.Color.White;
            this.LB1_PV_CORR.FormattingEnabled = true;
            this.LB1_PV_CORR.ItemHeight = 16;
            this.LB1_PV_CORR.Location = new System.Drawing.Point(3, 17);
            this.LB1_PV_CORR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.LB1_PV_CORR.MultiColumn = true;
            this.LB1_PV_CORR.Name = "LB1_PV_CORR";
            this.LB1_PV_CORR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LB1_PV_CORR.Size = new System.Drawing.Size(459, 96);
            this.LB1_PV_CORR.TabIndex = 1;
            this.LB1_PV_CORR.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.PV_Corr_Recolor);
            this.LB1_PV_CORR.SelectedIndexChanged += new System.EventHandler(this.LB1_PV_CORR_SelectedIndexChanged);
            // 
            // gbCorrSV
            // 
            this.gbCorrSV.Controls.Add(this.LB1_SV_CORR);
            this.gbCorrSV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCorrSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCorrSV.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.gbCorrSV.Location = new System.Drawing.Point(0, 0);
            this.gbCorrSV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbCorrSV.Name = "gbCorrSV";
            this.gbCorrSV.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbCorrSV.Size = new System.Drawing.Size(504, 117);
            this.gbCorrSV.TabIndex = 0;
            this.gbCorrSV.TabStop = false;
            this.gbCorrSV.Text = "Correlacion SV";
            // 
            // LB1_SV_CORR
            // 
            this.LB1_SV_CORR.BackColor = System.Drawing.Color.DimGray;
            this.LB1_SV_CORR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LB1_SV_CORR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LB1_SV_CORR.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.LB1_SV_CORR.ForeColor = System.Drawing.Color.White;
            this.LB1_SV_CORR.FormattingEnabled = true;
            this.LB1_SV_CORR.ItemHeight = 16;
            this.LB1_SV_CORR.Location = new System.Drawing.Point(3, 17);
            this.LB1_SV_CORR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.LB1_SV_CORR.MultiColumn = true;
            this.LB1_SV_CORR.Name = "LB1_SV_CORR";
            this.LB1_SV_CORR.Size = new System.Drawing.Size(498, 96);
            this.LB1_SV_CORR.TabIndex = 0;
            this.LB1_SV_CORR.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.SV_Corr_Recolor);
            this.LB1_SV_CORR.SelectedIndexChanged += new System.EventHandler(this.LB1_SV_CORR_SelectedIndexChanged);
            // 
            // SplitMain
            // 
            this.SplitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitMain.Location = new System.Drawing.Point(0, 26);
            this.SplitMain.Name = "SplitMain";
            this.SplitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitMain.Panel1
            // 
            this.SplitMain.Panel1.Controls.Add(this.SplitVertical);
            // 
            // SplitMain.Panel2
            // 
            this.SplitMain.Panel2.Controls.Add(this.SplitHorizontalTwoStatic);
            this.SplitMain.Size = new System.Drawing.Size(973, 581);
            this.SplitMain.SplitterDistance = 460;
            this.SplitMain.TabIndex = 9;
            // 
            // SplitVertical
            // 
            this.SplitVertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitVertical.Location = new System.Drawing.Point(0, 0);
            this.SplitVertical.Name = "SplitVertical";
            // 
            // SplitVertical.Panel1
            // 
            this.SplitVertical.Panel1.Controls.Add(this.SplitHorizontalTwo);
            this.SplitVertical.Size = new System.Drawing.Size(973, 460);
            this.SplitVertical.SplitterDistance = 282;
            this.SplitVertical.TabIndex = 0;
            // 
            // SplitHorizontalTwo
            // 
            this.SplitHorizontalTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitHorizontalTwo.Location = new System.Drawing.Point(0, 0);
            this.SplitHorizontalTwo.Name = "SplitHorizontalTwo";
            this.SplitHorizontalTwo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitHorizontalTwo.Panel1
            // 
            this.SplitHorizontalTwo.Panel1.Controls.Add(this.label2);
            this.SplitHorizontalTwo.Panel1.Controls.Add(this.txtPROVARR);
            this.SplitHorizontalTwo.Panel1.Controls.Add(this.TBoxIP1);
            this.SplitHorizontalTwo.Panel1.Controls.Add(this.label1);
            this.SplitHorizontalTwo.Panel1.Controls.Add(this.LB1_PT_CORR);
            this.SplitHorizontalTwo.Panel1.Controls.Add(this.pBCORR);
            this.SplitHorizontalTwo.Panel1.Controls.Add(this.gbConfiguracion);
            this.SplitHorizontalTwo.Panel1.Controls.Add(this.LB1_ST_CORR);
            // 
            // SplitHorizontalTwo.Panel2
            // 
            this.SplitHorizontalTwo.Panel2.Controls.Add(this.LB1_CPUS);
            this.SplitHorizontalTwo.Size = new System.Drawing.Size(282, 460);
            this.SplitHorizontalTwo.SplitterDistance = 224;
            this.SplitHorizontalTwo.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(213, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 16);
            this.label2.TabIndex = 14;
            this.label2.Text = "Point CPU";
            // 
            // txtPROVARR
            // 
            this.txtPROVARR.BackColor = System.Drawing.Color.DimGray;
            this.txtPROVARR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPROVARR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPROVARR.ForeColor = System.Drawing.Color.White;
            this.txtPROVARR.Location = new System.Drawing.Point(14, 124);
            this.txtPROVARR.Name = "txtPROVARR";
            this.txtPROVARR.Size = new System.Drawing.Size(258, 13);
            this.txtPROVARR.TabIndex = 9;
            this.txtPROVARR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(213, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 16);
            this.label1.TabIndex = 13;
            this.label1.Text = "Promedio";
            // 
            // LB1_PT_CORR
            // 
            this.LB1_PT_CORR.BackColor = System.Drawing.Color.DimGray;
            this.LB1_PT_CORR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LB1_PT_CORR.ForeColor = System.Drawing.Color.DarkSalmon;
            this.LB1_PT_CORR.Location = new System.Drawing.Point(220, 37);
            this.LB1_PT_CORR.Name = "LB1_PT_CORR";
            this.LB1_PT_CORR.Size = new System.Drawing.Size(49, 13);
            this.LB1_PT_CORR.TabIndex = 11;
            this.LB1_PT_CORR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LB1_ST_CORR
            // 
            this.LB1_ST_CORR.BackColor = System.Drawing.Color.DimGray;
            this.LB1_ST_CORR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LB1_ST_CORR.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.LB1_ST_CORR.Location = new System.Drawing.Point(220, 79);
            this.LB1_ST_CORR.Name = "LB1_ST_CORR";
            this.LB1_ST_CORR.Size = new System.Drawing.Size(49, 13);
            this.LB1_ST_CORR.TabIndex = 12;
            this.LB1_ST_CORR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SplitHorizontalTwoStatic
            // 
            this.SplitHorizontalTwoStatic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitHorizontalTwoStatic.Location = new System.Drawing.Point(0, 0);
            this.SplitHorizontalTwoStatic.Name = "SplitHorizontalTwoStatic";
            // 
            // SplitHorizontalTwoStatic.Panel1
            // 
            this.SplitHorizontalTwoStatic.Panel1.Controls.Add(this.gbCorrPV);
            // 
            // SplitHorizontalTwoStatic.Panel2
            // 
            this.SplitHorizontalTwoStatic.Panel2.Controls.Add(this.gbCorrSV);
            this.SplitHorizontalTwoStatic.Size = new System.Drawing.Size(973, 117);
            this.SplitHorizontalTwoStatic.SplitterDistance = 465;
            this.SplitHorizontalTwoStatic.TabIndex = 0;
            // 
            // CSG
            // 
            this.CSG.BackColor = System.Drawing.Color.White;
            this.CSG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSG.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveGraficaMenuItem,
            this.exportarDatosCorr,
            this.BtnPrintPreview});
            this.CSG.Location = new System.Drawing.Point(0, 0);
            this.CSG.Name = "menuStrip1";
            this.CSG.Size = new System.Drawing.Size(973, 26);
            this.CSG.TabIndex = 10;
            this.CSG.Text = "menuStrip1";
            // 
            // SaveGraficaMenuItem
            // 
            this.SaveGraficaMenuItem.Name = "SaveGraficaMenuItem";
            this.SaveGraficaMenuItem.Size = new System.Drawing.Size(188, 22);
            this.SaveGraficaMenuItem.Text = "Guardar gráfica en ventana";
            this.SaveGraficaMenuItem.Click += new System.EventHandler(this.SaveGraficaMenuItem_Click);
            // 
            // exportarDatosCorr
            // 
            this.exportarDatosCorr.Name = "exportarDatosCorr";
            this.exportarDatosCorr.Size = new System.Drawing.Size(193, 22);
            this.exportarDatosCorr.Text = "Exportar datos.";
            this.exportarDatosCorr.Click += new System.EventHandler(this.exportarDatosCorr_Click);
            // 
            // BtnPrintPreview
            // 
            this.BtnPrintPreview.Name = "BtnPrintPreview";
            this.BtnPrintPreview.Size = new System.Drawing.Size(84, 22);
            this.BtnPrintPreview.Text = "Print preview";
            this.BtnPrintPreview.Click += new System.EventHandler(this.BtnPrintPreview_Click);
            // 
            // Coor2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(973, 607);
            this.Controls.Add(this.SplitMain);
            this.Controls.Add(this.CSG);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.CSG;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Coor2";
            this.Text = "Coor2";
            this.gbConfiguracion.ResumeLayout(false);
            this.gbConfiguracion.PerformLayout();
            this.gbCorrPV.ResumeLayout(false);
            this.gbCorrSV.ResumeLayout(false);
            this.SplitMain.Panel1.ResumeLayout(false);
            this.SplitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitMain)).EndInit();
            this.SplitMain.ResumeLayout(false);
            this.SplitVertical.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitVertical)).EndInit();
            this.SplitVertical.ResumeLayout(false);
            this.SplitHorizontalTwo.Panel1.ResumeLayout(false);
            this.SplitHorizontalTwo.Panel1.PerformLayout();
            this.SplitHorizontalTwo.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitHorizontalTwo)).EndInit();
            this.SplitHorizontalTwo.ResumeLayout(false);
            this.SplitHorizontalTwoStatic.Panel1.ResumeLayout(false);
            this.SplitHorizontalTwoStatic.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitHorizontalTwoStatic)).EndInit();
            this.SplitHorizontalTwoStatic.ResumeLayout(false);
            this.CSG.ResumeLayout(false);
            this.CSG.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Controls created in InitializeComponent. MHL, SKF and ODTipo sit in the same group box,
        /// so they act as one radio group.
        /// </summary>
        private System.Windows.Forms.RadioButton ODTipo;
        private System.Windows.Forms.RadioButton MHL;
        private System.Windows.Forms.RadioButton SKF;
        private System.Windows.Forms.ListBox LB1_CPUS;
        private System.Windows.Forms.TextBox TBoxIP1;
        private System.Windows.Forms.GroupBox gbConfiguracion;
        private System.Windows.Forms.ListBox LB1_PV_CORR;
        private System.Windows.Forms.ListBox LB1_SV_CORR;
        private System.Windows.Forms.GroupBox gbCorrPV;
        private System.Windows.Forms.GroupBox gbCorrSV;
        private System.Windows.Forms.ProgressBar pBCORR;
        private System.Windows.Forms.SplitContainer SplitMain;
        private System.Windows.Forms.SplitContainer SplitVertical;
        private System.Windows.Forms.SplitContainer SplitHorizontalTwo;
        private System.Windows.Forms.SplitContainer SplitHorizontalTwoStatic;
        private System.Windows.Forms.TextBox txtPROVARR;
        private System.Windows.Forms.Button refreshdata;
        private System.Windows.Forms.TextBox LB1_ST_CORR;
        private System.Windows.Forms.TextBox LB1_PT_CORR;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuStrip CSG;
        private System.Windows.Forms.ToolStripMenuItem SaveGraficaMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportarDatosCorr;
        private System.Windows.Forms.ToolStripMenuItem BtnPrintPreview;
        private System.Windows.Forms.CheckBox cbDisPV;
        private System.Windows.Forms.CheckBox cbPVVis;
        private System.Windows.Forms.CheckBox cbSVVis;
    }
}
