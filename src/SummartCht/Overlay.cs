using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Windows.Forms.DataVisualization.Charting;
using Subsystem;
using System.ComponentModel;

namespace SummartCht
{
    public class Overlay : System.Windows.Forms.Form
    {
        private List<string> SamCol;
        private List<string> AxisLabels;
        private DataTable combData;
        private string title = "";
        private string param1;
        private int progress = 0;

        SqlLib sqlLib;
        private IContainer components;
        private SplitContainer splitContainer1;
        private Chart SAMchart;
        private RadioButton FeSamples;
        private RadioButton NAsamples;
        private GroupBox groupBox2;
        private GroupBox groupBox6;
        private RadioButton AlloySlot;
        private RadioButton SensorSlot;
        private RadioButton ColorSlot;
        private RadioButton SidSlot;
        private RadioButton HeatSlot;
        private GroupBox groupBox10;
        private GroupBox groupBox1;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private GroupBox groupBox5;
        private CheckedListBox checkedListBox1;
        private ProgressBar progressBar;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private ToolTip toolTip1;

        public Overlay()
        {
            InitializeComponent();
            sqlLib = new SqlLib();
            SamCol = sqlLib.sql_column_to_list("lpr_settings", "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT IN ('LPR_TRAINING', 'LPR_10MIN')");
            AxisLabels = sqlLib.sql_column_to_list("lpr_settings", "SELECT name FROM pragma_table_info('LPR_TRAINING') WHERE name NOT IN ('ALLOY', 'ALLOYSID')");
            chart();
            onlyOneAlloy();
            checkedListBox1.SetItemCheckState(0, CheckState.Checked);
            SensorSlot.Checked = true;
        }

        /*Inicializacion de la grafica*/
        private void chart()
        {
            /*Crear una area para la grafica*/ /*Create an area for the chart*/
            ChartArea chartArea = new ChartArea();
            chartArea.Name = "Seltavan";
            SAMchart.ChartAreas.Add(chartArea);
            SAMchart.ChartAreas["Seltavan"].BackColor = System.Drawing.Color.White;
            /*Coleccion de paletas disponibles*/ /*Collection of available palettes*/
            SAMchart.Palette = ChartColorPalette.Bright;
            /*Crear una leyenda*/ /*Create a legend*/
            SAMchart.Legends.Add(new Legend("Legend"));
            SAMchart.Legends["Legend"].Docking = Docking.Top;
            SAMchart.Legends["Legend"].BackColor = System.Drawing.Color.White;
            SAMchart.Legends["Legend"].Alignment = System.Drawing.StringAlignment.Center;
        }

        private void funcionGrafica(DataTable dataTable, Chart Elemento)
        {
            /*Formatear el chart*/ /*Formatting the chart*/
            Elemento.Series.Clear();
            /*Generar las series*/ /*Generate the series*/
            Elemento.Series.Add("Máx");
            Elemento.Series.Add("Min");
            for (int i = 0; i < 2; i++)
            {
                Elemento.Series[i].ChartType = SeriesChartType.Radar;
                if (NAsamples.Checked)
                {
                    Elemento.Series[i]["MarkerStyle"] = "PPB"; /*1.2 - It is responsible for formatting the markers at the nodes of the radar*/
                }
                else
                {
                    Elemento.Series[i]["MarkerStyle"] = "PPM"; /*1.2 - It is responsible for formatting the markers at the nodes of the radar*/
                }
            }

            Elemento.ChartAreas["Seltavan"].AxisY.Minimum = Convert.ToDouble(numericUpDown2.Value);
            Elemento.ChartAreas["Seltavan"].AxisY.Maximum = Convert.ToDouble(numericUpDown1.Value);
            Elemento.ChartAreas["Seltavan"].AxisY.MajorGrid.LineColor = System.Drawing.Color.White;/*Tamaño y tipo para las etiquetas del eje Y*/ /*Size and type for Y axis labels*/
            Elemento.ChartAreas["Seltavan"].AxisY.LabelStyle.Font = new System.Drawing.Font("Consolas", 10, System.Drawing.FontStyle.Bold);
            Elemento.ChartAreas["Seltavan"].AxisX.LabelStyle.Font = new System.Drawing.Font("Consolas", 8, System.Drawing.FontStyle.Bold);
            /*Cambiar el color de las etiquetas del eje Y*/ /*Change the color of the Y axis labels*/
            Elemento.ChartAreas["Seltavan"].AxisY.LabelStyle.ForeColor = System.Drawing.Color.Black;
            /*Verificar el DataTable*/ /*Check the DataTable*/
            System.Threading.Thread.Sleep(100);
            int widthLine = 3;
            foreach (DataRow dr in dataTable.Rows)
            {
                Elemento.Series[0].Points.AddXY(dr[0].ToString(), dr[1]);
                Elemento.Series[0].BorderWidth = widthLine;
                Elemento.Series[1].Points.AddXY(dr[0].ToString(), dr[2]);
                Elemento.Series[1].BorderWidth = widthLine;
            }
            titleMin(param1 + "_" + groupCond() + "_" + title);
        }

        private DataTable dtChart(string dataBase, string valor)
        {
            progressBar.Visible = true;
            DataTable tableValue = new DataTable();
            tableValue.Columns.Add("COL", typeof(String));
            tableValue.Columns.Add("MAX", typeof(Double));
            tableValue.Columns.Add("MIN", typeof(Double));

            String tableName = "LPR_TRAINING";
            String excludeFe = "";
            if (SidSlot.Checked)
            {
                tableName = "LPR_10MIN";
                excludeFe = "LPR_10MIN";
            }

            progress = 0;
            for (int ctn = 0; ctn < AxisLabels.Count; ctn++)
            {
                String[] rowData = new String[3];
                rowData[0] = AxisLabels[ctn];

                if (valor == "NA")
                {
                    string na_max = sqlLib.ExecuteScalar("lpr_settings", "SELECT MAX(AVG_NA_123) FROM " + dataBase + ", " + tableName + " WHERE MODEL = '" + excludeFe + "' AND " + tableName + "." + AxisLabels[ctn] + " IS NOT NULL");
                    string na_min = sqlLib.ExecuteScalar("lpr_settings", "SELECT MIN(AVG_NA_123) FROM " + dataBase + ", " + tableName + " WHERE MODEL = '" + excludeFe + "' AND " + tableName + "." + AxisLabels[ctn] + " IS NOT NULL");
                    rowData[1] = na_max;
                    if (Math.Abs(Convert.ToDouble(na_min)) > Math.Abs(Convert.ToDouble(na_max)))
                    {
                        rowData[1] = na_min;
                    }

                    na_max = sqlLib.ExecuteScalar("lpr_settings", "SELECT MAX(AVG_NA_123) FROM " + dataBase + ", " + tableName + " WHERE MODEL = '" + excludeFe + "' AND " + tableName + "." + AxisLabels[ctn] + " IS NOT NULL");
                    na_min = sqlLib.ExecuteScalar("lpr_settings", "SELECT MIN(AVG_NA_123) FROM " + dataBase + ", " + tableName + " WHERE MODEL = '" + excludeFe + "' AND " + tableName + "." + AxisLabels[ctn] + " IS NOT NULL");
                    rowData[2] = na_max;
                    if (Math.Abs(Convert.ToDouble(na_min)) < Math.Abs(Convert.ToDouble(na_max)))
                    {
                        rowData[2] = na_min;
                    }
                }
                if (valor == "FE")
                {
                    rowData[1] = sqlLib.ExecuteScalar("lpr_settings", "SELECT MAX(AVG_FE) FROM " + dataBase + "  WHERE MODEL = '" + excludeFe + "' AND " + AxisLabels[ctn] + " IS NOT NULL ");
                    rowData[2] = sqlLib.ExecuteScalar("lpr_settings", "SELECT MIN(AVG_FE) FROM " + dataBase + "  WHERE MODEL = '" + excludeFe + "' AND " + AxisLabels[ctn] + " IS NOT NULL ");
                }
                if (valor == "RELATION")
                {
                    rowData[1] = sqlLib.ExecuteScalar("lpr_settings", "SELECT MAX(VALUE) FROM " + dataBase + ", " + tableName + " WHERE MODEL = '" + excludeFe + "' AND " + tableName + "." + AxisLabels[ctn] + " IS NOT NULL");
                    rowData[2] = sqlLib.ExecuteScalar("lpr_settings", "SELECT MIN(VALUE) FROM " + dataBase + ", " + tableName + " WHERE MODEL = '" + excludeFe + "' AND " + tableName + "." + AxisLabels[ctn] + " IS NOT NULL");
                }
                tableValue.Rows.Add(rowData);
                progress++;
                backgroundWorker1.ReportProgress(progress);
            }

            progressBar.Visible = false;

            combData = tableValue;
            return tableValue;
        }

        private void onlyOneAlloy()
        {
            checkedListBox1.Items.Clear();
            int n = SamCol.Count;
            if (!SidSlot.Checked)
            {
                n = SamCol.Count - 2;
            }

            for (int i = 0; i < n; i++)
            {
                checkedListBox1.Items.Add(SamCol[i]);
            }

            if (SidSlot.Checked)
            {
                param1 = "MIN_10MIN_" + sqlLib.GetSinglefield("lpr_settings", "SELECT COLOR FROM LPR_10MIN") + "_PROCESS" + sqlLib.GetSinglefield("lpr_settings", "SELECT HEAT FROM LPR_10MIN");
            }
            else
            {
                param1 = "MIN_10MIN_" + sqlLib.GetSinglefield("lpr_settings", "SELECT ALLOY FROM LPR_TRAINING") + "_PROCESS" + sqlLib.GetSinglefield("lpr_settings", "SELECT ALLOYSID FROM LPR_TRAINING");
            }
        }

        private void titleMin(string title)
        {
            SAMchart.Titles.Clear();
            Title newTitle = new Title(title, Docking.Top, new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold), System.Drawing.Color.DimGray);
            SAMchart.Titles.Add(newTitle);
        }

        private void generateChart()
        {
            MessageForm wait = new MessageForm();
            wait.Show();
            wait.Refresh();
            if (SensorSlot.Checked)
            {
                title = "RELATION";
                funcionGrafica(dtChart(groupCond(), "NA"), SAMchart);
            }
            if (AlloySlot.Checked)
            {
                title = "COMB";
                funcionGrafica(dtChart(groupCond(), "FE"), SAMchart);
            }
            if (ColorSlot.Checked)
            {
                title = "FE/NA";
                funcionGrafica(dtChart(groupCond(), "RELATION"), SAMchart);
            }
            wait.Close();
        }

        private string groupCond()
        {
            string get = "";
            foreach (int index in checkedListBox1.CheckedIndices)
            {
                get = SamCol[index];
            }

            return get;
        }

        /*###################################################################################################*/
        /*Funcion para activar los diferentes gráficos */                  /*Function to activate different graphics */
        private void FeSamples_CheckedChanged(Object sender, System.EventArgs e) { generateChart(); }
        private void NAsamples_CheckedChanged(Object sender, System.EventArgs e) { generateChart(); }
        private void checkedListBox1_SelectedIndexChanged(System.Object sender, System.EventArgs e) { generateChart(); }
        private void numericUpDown1_ValueChanged(System.Object sender, System.EventArgs e) { funcionGrafica(combData, SAMchart); }
        private void numericUpDown2_ValueChanged(System.Object sender, System.EventArgs e) { funcionGrafica(combData, SAMchart); }
        private void SidSlot_CheckedChanged(object sender, EventArgs e)/*Function to select the type of chart "SidSamples" clicked*/
        {
            onlyOneAlloy();
            checkedListBox1.SetItemCheckState(0, CheckState.Checked);
            generateChart();
        }
        private void HeatSlot_CheckedChanged(object sender, EventArgs e) { funcionGrafica(combData, SAMchart); }

        private void ColorSlot_CheckedChanged(object sender, EventArgs e) { generateChart(); }

        /*Funcion para dejar marcada una sola muestra*/
        private void checkedListBox1_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; ++i)
            {
                if (i != e.Index)
                {
                    checkedListBox1.SetItemChecked(i, false);
                }
            }
        }
        /*Funcion para el progreso de carga de la grafica */
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) { progressBar.Value = e.ProgressPercentage; }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Overlay));
            splitContainer1 = new SplitContainer();
            groupBox5 = new GroupBox();
            numericUpDown2 = new NumericUpDown();
            numericUpDown1 = new NumericUpDown();
            groupBox10 = new GroupBox();
            checkedListBox1 = new CheckedListBox();
            groupBox1 = new GroupBox();
            HeatSlot = new RadioButton();
            SidSlot = new RadioButton();
            groupBox6 = new GroupBox();
            progressBar = new ProgressBar();
            AlloySlot = new RadioButton();
            SensorSlot = new RadioButton();
            ColorSlot = new RadioButton();
            groupBox2 = new GroupBox();
            FeSamples = new RadioButton();
            NAsamples = new RadioButton();
            SAMchart = new Chart();
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            toolTip1 = new ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).BeginInit();
            groupBox10.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(SAMchart)).BeginInit();
            SuspendLayout();
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(groupBox5);
            splitContainer1.Panel1.Controls.Add(groupBox10);
            splitContainer1.Panel1.Controls.Add(groupBox1);
            splitContainer1.Panel1.Controls.Add(groupBox6);
            splitContainer1.Panel1.Controls.Add(groupBox2);
            splitContainer1.Panel2.Controls.Add(SAMchart);
            splitContainer1.Size = new System.Drawing.Size(878, 599);
            splitContainer1.SplitterDistance = 147;
            splitContainer1.TabIndex = 0;
            groupBox5.Controls.Add(numericUpDown2);
            groupBox5.Controls.Add(numericUpDown1);
            groupBox5.ForeColor = System.Drawing.Color.White;
            groupBox5.Location = new System.Drawing.Point(17, 495);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(116, 48);
            groupBox5.TabIndex = 13;
            groupBox5.TabStop = false;
            groupBox5.Text = "SCALE";
            numericUpDown2.BackColor = System.Drawing.Color.CornflowerBlue;
            numericUpDown2.DecimalPlaces = 1;
            numericUpDown2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            numericUpDown2.Location = new System.Drawing.Point(60, 19);
            numericUpDown2.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            numericUpDown2.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            numericUpDown2.Name = "numericUpDown2";
            numericUpDown2.Size = new System.Drawing.Size(51, 20);
            numericUpDown2.TabIndex = 11;
            numericUpDown2.TextAlign = HorizontalAlignment.Center;
            numericUpDown2.Value = new decimal(new int[] {
            3,
            0,
            0,
            -2147483648});
            numericUpDown2.ValueChanged += new System.EventHandler(numericUpDown1_ValueChanged);
            numericUpDown1.BackColor = System.Drawing.Color.Salmon;
            numericUpDown1.DecimalPlaces = 1;
            numericUpDown1.ForeColor = System.Drawing.SystemColors.WindowText;
            numericUpDown1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            numericUpDown1.Location = new System.Drawing.Point(3, 19);
            numericUpDown1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new System.Drawing.Size(51, 20);
            numericUpDown1.TabIndex = 12;
            numericUpDown1.TextAlign = HorizontalAlignment.Center;
            numericUpDown1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            numericUpDown1.ValueChanged += new System.EventHandler(numericUpDown2_ValueChanged);
            groupBox10.Controls.Add(checkedListBox1);
            groupBox10.ForeColor = System.Drawing.Color.White;
            groupBox10.Location = new System.Drawing.Point(15, 228);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new System.Drawing.Size(119, 251);
            groupBox10.TabIndex = 10;
            groupBox10.TabStop = false;
            groupBox10.Text = "SAMPLES";
            toolTip1.SetToolTip(groupBox10, resources.GetString("groupBox10.ToolTip"));
            checkedListBox1.BackColor = System.Drawing.Color.DimGray;
            checkedListBox1.BorderStyle = BorderStyle.None;
            checkedListBox1.CheckOnClick = true;
            checkedListBox1.ForeColor = System.Drawing.Color.White;
            checkedListBox1.FormattingEnabled = true;
            checkedListBox1.Location = new System.Drawing.Point(13, 22);
            checkedListBox1.Name = "checkedListBox1";
            checkedListBox1.Size = new System.Drawing.Size(93, 210);
            checkedListBox1.TabIndex = 0;
            toolTip1.SetToolTip(checkedListBox1, "Template");
            checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(checkedListBox1_ItemCheck);
            checkedListBox1.SelectedIndexChanged += new System.EventHandler(checkedListBox1_SelectedIndexChanged);
            groupBox1.Controls.Add(HeatSlot);
            groupBox1.Controls.Add(SidSlot);
            groupBox1.ForeColor = System.Drawing.Color.White;
            groupBox1.Location = new System.Drawing.Point(15, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(119, 53);
            groupBox1.TabIndex = 9;
            groupBox1.TabStop = false;
            groupBox1.Text = "CONFIG";
            toolTip1.SetToolTip(groupBox1, resources.GetString("groupBox1.ToolTip"));
            HeatSlot.AutoSize = true;
            HeatSlot.Checked = true;
            HeatSlot.Location = new System.Drawing.Point(5, 19);
            HeatSlot.Name = "HeatSlot";
            HeatSlot.Size = new System.Drawing.Size(61, 17);
            HeatSlot.TabIndex = 7;
            HeatSlot.TabStop = true;
            HeatSlot.Text = "PROCESS";
            HeatSlot.UseVisualStyleBackColor = true;
            SidSlot.AutoSize = true;
            SidSlot.Location = new System.Drawing.Point(68, 19);
            SidSlot.Name = "SidSlot";
            SidSlot.Size = new System.Drawing.Size(47, 17);
            SidSlot.TabIndex = 8;
            SidSlot.Text = "SID";
            SidSlot.UseVisualStyleBackColor = true;
            SidSlot.CheckedChanged += new System.EventHandler(SidSlot_CheckedChanged);
            groupBox6.Controls.Add(progressBar);
            groupBox6.Controls.Add(AlloySlot);
            groupBox6.Controls.Add(SensorSlot);
            groupBox6.Controls.Add(ColorSlot);
            groupBox6.ForeColor = System.Drawing.Color.White;
            groupBox6.Location = new System.Drawing.Point(15, 71);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(119, 100);
            groupBox6.TabIndex = 6;
            groupBox6.TabStop = false;
            groupBox6.Text = "FORMULA";
            toolTip1.SetToolTip(groupBox6, resources.GetString("groupBox6.ToolTip"));
            progressBar.Anchor = AnchorStyles.Bottom;
            progressBar.BackColor = System.Drawing.Color.DimGray;
            progressBar.Location = new System.Drawing.Point(-1, 90);
            progressBar.Maximum = 88;
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(119, 10);
            progressBar.TabIndex = 14;
            AlloySlot.AutoSize = true;
            AlloySlot.Location = new System.Drawing.Point(14, 67);
            AlloySlot.Name = "AlloySlot";
            AlloySlot.Size = new System.Drawing.Size(56, 17);
            AlloySlot.TabIndex = 5;
            AlloySlot.TabStop = true;
            AlloySlot.Text = "COMB";
            AlloySlot.UseVisualStyleBackColor = true;
            AlloySlot.CheckedChanged += new System.EventHandler(ColorSlot_CheckedChanged);
            SensorSlot.AutoSize = true;
            SensorSlot.Location = new System.Drawing.Point(14, 19);
            SensorSlot.Name = "SensorSlot";
            SensorSlot.Size = new System.Drawing.Size(69, 17);
            SensorSlot.TabIndex = 3;
            SensorSlot.TabStop = true;
            SensorSlot.Text = "RELATION";
            SensorSlot.UseVisualStyleBackColor = true;
            SensorSlot.CheckedChanged += new System.EventHandler(FeSamples_CheckedChanged);
            ColorSlot.AutoSize = true;
            ColorSlot.Location = new System.Drawing.Point(14, 43);
            ColorSlot.Name = "ColorSlot";
            ColorSlot.Size = new System.Drawing.Size(65, 17);
            ColorSlot.TabIndex = 4;
            ColorSlot.TabStop = true;
            ColorSlot.Text = "FE/NA";
            ColorSlot.UseVisualStyleBackColor = true;
            ColorSlot.CheckedChanged += new System.EventHandler(NAsamples_CheckedChanged);
            groupBox2.Controls.Add(FeSamples);
            groupBox2.Controls.Add(NAsamples);
            groupBox2.ForeColor = System.Drawing.Color.White;
            groupBox2.Location = new System.Drawing.Point(18, 177);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(116, 45);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "MARKER";
            FeSamples.AutoSize = true;
            FeSamples.Checked = true;
            FeSamples.Location = new System.Drawing.Point(6, 19);
            FeSamples.Name = "FeSamples";
            FeSamples.Size = new System.Drawing.Size(45, 17);
            FeSamples.TabIndex = 1;
            FeSamples.TabStop = true;
            FeSamples.Text = "PPM";
            FeSamples.UseVisualStyleBackColor = true;
            NAsamples.AutoSize = true;
            NAsamples.Location = new System.Drawing.Point(57, 19);
            NAsamples.Name = "NAsamples";
            NAsamples.Size = new System.Drawing.Size(47, 17);
            NAsamples.TabIndex = 0;
            NAsamples.Text = "PPB";
            NAsamples.UseVisualStyleBackColor = true;
            NAsamples.CheckedChanged += new System.EventHandler(HeatSlot_CheckedChanged);
            SAMchart.Dock = DockStyle.Fill;
            SAMchart.Location = new System.Drawing.Point(0, 0);
            SAMchart.Name = "SAMchart";
            SAMchart.Size = new System.Drawing.Size(727, 599);
            SAMchart.TabIndex = 0;
            SAMchart.Text = "SAMchart";
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.DimGray;
            ClientSize = new System.Drawing.Size(878, 599);
            Controls.Add(splitContainer1);
            ForeColor = System.Drawing.Color.WhiteSmoke;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "Overlay";
            Text = "Overlay";
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).EndInit();
            groupBox10.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(SAMchart)).EndInit();
            ResumeLayout(false);
        }
    }
}
