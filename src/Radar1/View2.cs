/*
 * Shows two tables of the same layout as side-by-side charts and compares one chosen column
 * between them. The constructor stores the tables and display options in fields, loads the series
 * names, then fills chart1 and chart2 from the first and second table, fills chart3 again from the
 * first table, and prepares an empty chart4. DrawSeries does the plotting for the first three
 * charts and reads its options from those fields, so they must be set before it runs. Columns from
 * index 2 onward are listed in lineList; picking one runs ShowFiveNumberSummary, which fills the
 * two groups of text boxes and redraws chart4 as bars. Initialize creates every control and has to
 * run before anything else touches them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using MathNet.Numerics.Statistics;
using System.Data;

namespace Radar1
{
    /// <summary>
    /// 数据详细查询图形统计界面
    /// </summary>
    public class View2 : Form
    {
        /// <summary>
        /// 曲线系列名称列表
        /// </summary>
        private List<string> seriesNames;
        /// <summary>
        /// 五数概括各项的名称
        /// </summary>
        private List<string> summaryLabels;
        /// <summary>
        /// 雷达图标签样式标志
        /// </summary>
        private int radarLabelStyle;
        /// <summary>
        /// 为1时绘制全部系列，否则不绘制最后两个系列
        /// </summary>
        private int bAdd;
        /// <summary>
        /// 需要隐藏的系列索引
        /// </summary>
        private List<int> hiddenSeries;
        /// <summary>
        /// 图形类型（波段为折线图，否则为雷达图）
        /// </summary>
        private string type;
        /// <summary>
        /// 要显示的记录的列名称列表
        /// </summary>
        List<string> SelectMartic;
        /// <summary>
        /// 第一条线的标题
        /// </summary>
        string line1Title;
        /// <summary>
        /// 第二条线的标题
        /// </summary>
        string line2Title;
        /// <summary>
        /// 返回的整体统计结果
        /// </summary>
        private DataTable dtallBase;
        /// <summary>
        /// 返回的整体统计结果
        /// </summary>
        private DataTable dtpredict;
        /// <summary>
        /// 组件容器
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 比较两组数据（第一组：流入，第二组：流出）
        /// </summary>
        public View2(DataTable dtfirst, DataTable dtsecond, int radarmode, int avgmode, List<int> hidden, string line1info, string line2info, double top, double down, string title, string chtype)
        {
            // Initialize creates chart1 to chart4, lineList and the text boxes, and every later
            // step here uses them, so this call has to stay first.
            Initialize();
            // These go into fields rather than being passed along because DrawSeries reads bAdd,
            // hiddenSeries, type and radarLabelStyle from fields, and the list-selection handler
            // later reads both tables from fields long after the constructor has returned.
            dtallBase = dtfirst;
            dtpredict = dtsecond;
            radarLabelStyle = radarmode;
            bAdd = avgmode;
            hiddenSeries = hidden;
            // Both titles must be stored before chartArea2 runs, since it reads them from the
            // fields to caption chart1 and chart2.
            line1Title = line1info;
            line2Title = line2info;
            // Only "Area" is mapped to "波段", which DrawSeries draws as line series; any other
            // value, for example "Radar" or "Pie", falls into DrawSeries' radar branch.
            type = chtype == "Area" ? "波段" : chtype;
            Text = title;
            // The number of names returned decides how many series each chart gets, and series i
            // is labelled with the i-th name. It has to be loaded before the chartArea calls
            // because DrawSeries reads it.
            seriesNames = new Subsystem.SqlLib().CreateStringList("db1", "SELECT DISTINCT LineUD FROM db1 WHERE LineUD IS NOT NULL");
            // The order matches the array returned by FiveNumberSummary (minimum, lower quartile,
            // median, upper quartile, maximum), and DrawSummaryBars pairs label and value by
            // index.
            summaryLabels = new List<string> { "Min", "LowerQ", "Mid", "UpperQ", "Max" };
            // DrawSeries assigns these straight to AxisY.Minimum and Maximum, where NaN is the
            // chart's automatic setting; without this, top = down = 0 would fix both ends of the Y
            // axis at 0.
            if (top == down) { top = double.NaN; down = double.NaN; } //未设Y范围时自动缩放
            // chartArea2 draws the first table into chart1 and the second into chart2, chartArea
            // draws the first table again into chart3, and chartArea3 only prepares chart4, whose
            // bars appear after the first list selection.
            chartArea2(top, down, dtfirst, dtsecond);
            chartArea(top, down, dtfirst);
            chartArea3();
            // Starts at 2 because columns 0 and 1 are row keys: DrawSeries uses column 0 as the X
            // label and ComputeDifference copies both unchanged. Adding items selects none, so the
            // text boxes and chart4 stay empty until the user picks a column.
            for (int i = 2; i < dtfirst.Columns.Count; i++)
            {
                lineList.Items.Add(dtfirst.Columns[i].ColumnName);
            }
        }
       /// <summary>
       /// 绘制两个波段图
       /// </summary>
       /// <param name="top">波段上限</param>
       /// <param name="down">波段下限</param>
       /// <param name="tempdataTable">第一个图的数据</param>
       /// <param name="tempdataTable1">第二个图的数据</param>
        private void chartArea2(double top, double down, DataTable tempdataTable, DataTable tempdataTable1)
        {
            #region 历史曲线绘制
            //绘制显示结果
            ChartArea area = new ChartArea();
            // This name must equal "Area" plus the last argument given to DrawSeries below
            // ("Series流入"), because DrawSeries finds the area by that composed name and a mismatch
            // fails the lookup.
            area.Name = "AreaSeries流入";
            chart1.ChartAreas.Add(area);
            // Docking to Fill replaces the designer location and size, so chart1 fills the top
            // panel of splitContainer3.
            this.chart1.Dock = DockStyle.Fill;  
            this.chart1.Palette = ChartColorPalette.Bright; //配置渲染颜色
            this.chart1.Legends.Add(new Legend("备注")); //显示控件
            // line1Title was stored by the constructor before this method runs.
            Title title = new Title(line1Title, Docking.Top, new Font("微软雅黑", 8, FontStyle.Italic), Color.Blue);
            title.Name = "流出标题";
            this.chart1.Titles.Add(title);
            // Replaces any series on chart1 and plots the first table.
            DrawSeries(top, down, chart1, tempdataTable, "Series流入");
            #endregion

            #region 预测曲线绘制
            ChartArea area2 = new ChartArea();
            // Pairs with the "Series流出" argument below in the same way "AreaSeries流入" pairs with
            // "Series流入".
            area2.Name = "AreaSeries流出";
            chart2.ChartAreas.Add(area2);
            this.chart2.Dock = DockStyle.Fill;
            this.chart2.Palette = ChartColorPalette.Bright; //配置渲染颜色
            this.chart2.Legends.Add(new Legend("备注")); //显示控件
            Title title2 = new Title(line2Title, Docking.Top, new Font("微软雅黑", 8, FontStyle.Italic), Color.Blue);
            title2.Name = "流入标题";
            this.chart2.Titles.Add(title2);
            // chart2 is plotted from the second table with the same series layout, Y bounds and
            // hidden indices as chart1.
            DrawSeries(top, down, chart2, tempdataTable1, "Series流出");
            #endregion
        }
        /// <summary>
        /// Plots the first table a third time into chart3 under a fixed caption. The area reuses
        /// the name "AreaSeries流入", which works because area names only have to be unique within
        /// one chart, and it matches the "Series流入" passed to DrawSeries.
        /// </summary>
        private void chartArea(double top, double down, DataTable tempdataTable)
        {
            #region 预测曲线绘制
            ChartArea area3 = new ChartArea();
            area3.Name = "AreaSeries流入";
            this.chart3.ChartAreas.Add(area3);
            // Fills the lower panel of splitContainer2, replacing the designer size of chart3.
            this.chart3.Dock = DockStyle.Fill;
            this.chart3.Palette = ChartColorPalette.Bright; //配置渲染颜色

            this.chart3.Legends.Add(new Legend("备注")); //显示控件
            Title title3 = new Title("历史对比雷达图（流入）", Docking.Top, new Font("微软雅黑", 8, FontStyle.Italic), Color.Blue);
            title3.Name = "流出标题";
            this.chart3.Titles.Add(title3);
            DrawSeries(top, down, chart3, tempdataTable, "Series流入");
            #endregion
        }
        /// <summary>
        /// Prepares chart4 with an area, a legend and a title but adds no series; DrawSummaryBars
        /// adds them when a column is picked. Dock is not set here, so chart4 keeps its designer
        /// position below the list and group boxes.
        /// </summary>
        private void chartArea3()
        {
            #region 雷达图绘制
            //绘制显示结果
            ChartArea area = new ChartArea();
            area.Name = "雷达图";
            chart4.ChartAreas.Add(area);
            this.chart4.Palette = ChartColorPalette.Bright; //配置渲染颜色
            this.chart4.Legends.Add(new Legend("备注")); //显示控件
            Title title = new Title("雷达图", Docking.Top, new Font("微软雅黑", 8, FontStyle.Italic), Color.DodgerBlue);
            title.Name = "流出标题";
            this.chart4.Titles.Add(title);
            #endregion
        }
        /// <summary>
        /// 绘制图形历史曲线和预测曲线图
        /// </summary>
        /// <param name="top">波段上限</param>
        /// <param name="down">波段下限</param>
        /// <param name="chart">绘图区域</param>
        /// <param name="infodataTable">数据</param>
        /// <param name="SubTitle">标题</param>
        private void DrawSeries(double top,double down,Chart chart, DataTable infodataTable,string SubTitle)
        {
            // With 12 names, ln is 10 when bAdd is not 1 and 12 when it is. The row loop below
            // writes to series 0 to 9 in every case and to 10 and 11 when bAdd is 1, so both cases
            // need at least 12 names.
            int ln;
            //绘制图形
            ln = seriesNames.Count - 2;
            if (bAdd==1)
            {
                ln = seriesNames.Count;
            }
            // Clearing first means the chart holds exactly ln series, created in seriesNames order
            // so that series index i shows under seriesNames[i] in the legend.
            chart.Series.Clear();            
            for (int i = 0; i < ln; i++)
            {
                chart.Series.Add(seriesNames[i]);
            }
            // The chart type is set per series from type and radarLabelStyle; the X axis settings
            // in the line branch are rewritten with the same values on every pass.
            for (int i = 0; i < ln; i++)
            {
                if (type == "波段")
                {
                    chart.Series[i].ChartType =System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                    // A minimum of 0 and an interval of 1 put one axis step at each point
                    // position, so every row's X label has its own slot.
                    chart.ChartAreas[0].AxisX.Minimum = 0;
                    chart.ChartAreas[0].AxisX.Interval = 1;
                }
                else //雷达图
                {
                    chart.Series[i].ChartType =System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Radar;
                    // The custom property LabelStyle gets this first value for every radar series,
                    // and it is replaced below only when radarLabelStyle is 1.
                    chart.Series[i]["LabelStyle"] = "波段";
                    if (radarLabelStyle == 1)
                    {
                        chart.Series[i]["LabelStyle"] ="上半部";
                    }
                }
            }
            // The area name is composed from the argument, for example "Series流出" becomes
            // "AreaSeries流出", which is the name chartArea2 gave chart2's area.
            chart.ChartAreas["Area" + SubTitle ].AxisY.LabelStyle.Font = new Font("微软雅黑", 14, FontStyle.Regular);
            chart.ChartAreas["Area" + SubTitle ].AxisY.LabelStyle.ForeColor = Color.Black;
            // down and top are NaN here when the constructor found them equal, which leaves the Y
            // range to the chart.
            chart.ChartAreas["Area" + SubTitle ].AxisY.Minimum = down;
            chart.ChartAreas["Area" + SubTitle ].AxisY.Maximum = top;
            // Blocks the calling thread for 100 ms before any point is added and changes no chart
            // state.
            Thread.Sleep(100);
            int BorderWidth = 3;
            // Each row adds one point to each series: X is column 0 as text and series i takes its
            // Y from column i + 2. For example, a row ("A", k, 5, 7, …) adds ("A", 5) to series 0
            // and ("A", 7) to series 1. The table needs at least 12 columns, or 14 when bAdd is 1.
            // Series 0 is drawn 5 pixels wide and the others 3. With no rows, the series stay
            // empty at default width.
            foreach (DataRow dr in infodataTable.Rows)
            {
                chart.Series[0].Points.AddXY(dr[0].ToString(), dr[2]);//加点 
                chart.Series[0].BorderWidth = 5;//线条宽度
                chart.Series[1].Points.AddXY(dr[0].ToString(), dr[3]);
                chart.Series[1].BorderWidth = BorderWidth;
                chart.Series[2].Points.AddXY(dr[0].ToString(), dr[4]);
                chart.Series[2].BorderWidth = BorderWidth;
                chart.Series[3].Points.AddXY(dr[0].ToString(), dr[5]);
                chart.Series[3].BorderWidth = BorderWidth;
                chart.Series[4].Points.AddXY(dr[0].ToString(), dr[6]);
                chart.Series[4].BorderWidth = BorderWidth;
                chart.Series[5].Points.AddXY(dr[0].ToString(), dr[7]);
                chart.Series[5].BorderWidth = BorderWidth;
                chart.Series[6].Points.AddXY(dr[0].ToString(), dr[8]);
                chart.Series[6].BorderWidth = BorderWidth;
                chart.Series[7].Points.AddXY(dr[0].ToString(), dr[9]);
                chart.Series[7].BorderWidth = BorderWidth;
                chart.Series[8].Points.AddXY(dr[0].ToString(), dr[10]);
                chart.Series[8].BorderWidth = BorderWidth;
                chart.Series[9].Points.AddXY(dr[0].ToString(), dr[11]);
                chart.Series[9].BorderWidth = BorderWidth;
                // Columns 12 and 13 are read only when the last two series were created above.
                if (bAdd== 1)
                {
                    chart.Series[10].Points.AddXY(dr[0].ToString(), dr[12]);
                    chart.Series[10].BorderWidth = BorderWidth;
                    chart.Series[11].Points.AddXY(dr[0].ToString(), dr[13]);
                    chart.Series[11].BorderWidth = BorderWidth;
                }
            }
            // Each index refers to a series position, so it must be below ln. Disabling a series
            // keeps its points, so nothing needs to be redrawn to show it again.
            if (hiddenSeries.Count> 0)
            {
                for (int i = 0; i < hiddenSeries.Count; i++)
                {
                    chart.Series[hiddenSeries[i]].Enabled = false;
                }
            }
        }
        /// <summary>
        /// 绘制图形
        /// </summary>
        /// <param name="hei">第一组数值</param>
        /// <param name="hei2">第二组数值</param>
        private void DrawSummaryBars(double[] hei, double[] hei2)
        {
            // Clearing lets each new selection replace the previous bars; series names in one
            // chart must be unique, so adding "流入" a second time would not work.
            chart4.Series.Clear();
            chart4.Series.Add("流入");            
            chart4.Series.Add("流出");   
            // The Bar type draws horizontal bars, so the five summary labels run along the
            // vertical axis, with one 流入 and one 流出 bar for each.
            chart4.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar;
            chart4.Series[1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar;
             Thread.Sleep(100);
            // Runs over hei.Length and indexes hei2 and summaryLabels by the same i, so hei2 must
            // be at least as long and both at most five long. The arrays from FiveNumberSummary
            // are exactly five, giving for example the point ("Mid", median) at i = 2.
            for (int i = 0; i < hei.Length; i++)
            {
                chart4.Series[0].Points.AddXY(summaryLabels[i], hei[i]);                //加点            
                chart4.Series[0].BorderWidth = 1;                                //线条宽度
                chart4.Series[1].Points.AddXY(summaryLabels[i], hei2[i]);             //加点  
                chart4.Series[1].BorderWidth = 1;                                //线条宽度
            }
        }

        /// <summary>
        /// 计算两表各数值列的差值（第二个表减第一个表）
        /// </summary>
        /// <param name="dtallBase">基准数据</param>
        /// <param name="dtpredict">对比数据</param>
        /// <returns>差值表</returns>
        private DataTable ComputeDifference(DataTable dtallBase, DataTable dtpredict)
        {
            // Clone copies the column layout but no rows, so the result has the same columns and
            // types as the base table. Rows are matched by position, so dtpredict needs at least
            // as many rows in the same order. Example: base row ("A", x, 10, 4) and compared row
            // ("A", x, 12, 3) give ("A", x, 2, -1).
            DataTable modelData = dtallBase.Clone();
            for (int i = 0; i < dtallBase.Rows.Count; i++)
            {
                DataRow dr = modelData.NewRow();
                dr[0] = dtallBase.Rows[i][0];
                dr[1] = dtallBase.Rows[i][1];
                for (int j = 2; j < dtallBase.Columns.Count; j++)
                {
                    double dbase = System.Convert.ToDouble(dtallBase.Rows[i][j]);
                    double rat = System.Convert.ToDouble(dtpredict.Rows[i][j]);                    
                    dr[j] = rat - dbase;
                }
                modelData.Rows.Add(dr);
            }
            return modelData;
        }

        /// <summary>
        ///选择单车道，则浏览当前车道统计情况
        /// </summary>
        private void lineList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads both tables from the fields and recomputes everything from scratch on every
            // selection change.
            ShowFiveNumberSummary(dtallBase, dtpredict);
        }

        /// <summary>
        /// 波段统计
        /// </summary>
        /// <param name="dtallBase">第一组数据</param>
        /// <param name="dtpredict">第二组数据</param>
        private void ShowFiveNumberSummary(DataTable dtallBase, DataTable dtpredict)
        {
            // Both arrays are sized from the first table, and the second is read at the same row
            // indices, so it needs at least that many rows. The selected item is a column name
            // from the first table, and the second must have a column with the same name.
            double[] heisAll = new double[dtallBase.Rows.Count];
            double[] heisAll2 = new double[dtallBase.Rows.Count];
            for (int i = 0; i < dtallBase.Rows.Count; i++)
            {
                heisAll[i] = System.Convert.ToDouble(dtallBase.Rows[i][lineList.GetItemText(lineList.SelectedItem)]);
                heisAll2[i] = System.Convert.ToDouble(dtpredict.Rows[i][lineList.GetItemText(lineList.SelectedItem)]);
            }
            // MathNet's FiveNumberSummary returns minimum, lower quartile, median, upper quartile
            // and maximum, in that order. For the values 1 to 5, the minimum is 1, the median is 3
            // and the maximum is 5.
            double[] summary1 = heisAll.FiveNumberSummary();
            double[] summary2 = heisAll2.FiveNumberSummary();
            // Rounding to two decimals affects only the text, for example 3.14159 shows as "3.14".
            // chart4 gets the unrounded values, and ToString formats with the current culture.
            txt_Min.Text = Math.Round(summary1[0], 2).ToString();
            txt_LowerQ.Text = Math.Round(summary1[1], 2).ToString();
            txt_Mid.Text = Math.Round(summary1[2], 2).ToString();
            txt_UpperQ.Text = Math.Round(summary1[3], 2).ToString();
            txt_Max.Text = Math.Round(summary1[4], 2).ToString();
            // The second table's figures go into the boxes of groupBox2, captioned 流出.
            txt_Min1.Text = Math.Round(summary2[0], 2).ToString();
            txt_LowerQ1.Text = Math.Round(summary2[1], 2).ToString();
            txt_Mid1.Text = Math.Round(summary2[2], 2).ToString();
            txt_UpperQ1.Text = Math.Round(summary2[3], 2).ToString();
            txt_Max1.Text = Math.Round(summary2[4], 2).ToString();
            // The bars are drawn after the text boxes are filled, from the same unrounded arrays.
            DrawSummaryBars(summary1, summary2);
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the Dispose() path, not from a finalizer;
            // base.Dispose then disposes the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 流入波段图
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private Splitter splitter1;
        /// <summary>
        /// 左右分割
        /// </summary>
        private SplitContainer splitContainer1;
        /// <summary>
        /// 左边上下分割界面
        /// </summary>
        private SplitContainer splitContainer3;
        /// <summary>
        /// 流出波段图
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        /// <summary>
        /// 右边上下分割界面
        /// </summary>
        private SplitContainer splitContainer2;
        /// <summary>
        /// 雷达图
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart3;
        /// <summary>
        /// 指标列表
        /// </summary>
        private ListBox lineList;
        /// <summary>
        /// 统计标签
        /// </summary>
        private Label lab_Min;
        private Label lab_Mid;
        private Label lab_Max;
        private Label lab_LowerQ;
        private TextBox txt_Mid;
        private TextBox txt_LowerQ;
        private TextBox txt_Min;
        private GroupBox groupBox1;
        private Label lab_UpperQ;
        private TextBox txt_UpperQ;
        private TextBox txt_Max;
        private GroupBox groupBox2;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private TextBox txt_Min1;
        private TextBox txt_LowerQ1;
        private TextBox txt_Mid1;
        private TextBox txt_UpperQ1;
        private TextBox txt_Max1;
        /// <summary>
        /// 雷达图
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart4;


        /// <summary>
        /// Creates and lays out all controls. A 3-pixel splitter sits at the left, and
        /// splitContainer1 divides the rest into left and right. The left side holds
        /// splitContainer3, with chart1 above and chart4, both group boxes and lineList below. The
        /// right side holds splitContainer2, with chart2 above and chart3 below. The BeginInit and
        /// SuspendLayout calls are paired with EndInit and ResumeLayout at the end, so properties
        /// are applied without layout passes in between.
        /// </summary>
        private void Initialize()
        {
            // The resource manager is used only to load the form icon further down.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(View2));
            chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            splitter1 = new System.Windows.Forms.Splitter();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            splitContainer3 = new System.Windows.Forms.SplitContainer();
            chart4 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            groupBox2 = new System.Windows.Forms.GroupBox();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            txt_Max1 = new System.Windows.Forms.TextBox();
            txt_UpperQ1 = new System.Windows.Forms.TextBox();
            txt_Mid1 = new System.Windows.Forms.TextBox();
            txt_LowerQ1 = new System.Windows.Forms.TextBox();
            txt_Min1 = new System.Windows.Forms.TextBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            lab_UpperQ = new System.Windows.Forms.Label();
            lab_Min = new System.Windows.Forms.Label();
            txt_Min = new System.Windows.Forms.TextBox();
            lab_Mid = new System.Windows.Forms.Label();
            txt_Max = new System.Windows.Forms.TextBox();
            txt_UpperQ = new System.Windows.Forms.TextBox();
            txt_Mid = new System.Windows.Forms.TextBox();
            txt_LowerQ = new System.Windows.Forms.TextBox();
            lab_Max = new System.Windows.Forms.Label();
            lab_LowerQ = new System.Windows.Forms.Label();
            lineList = new System.Windows.Forms.ListBox();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
            // Suspending each container and its panels until the end avoids repeated layout while
            // children are added and sized.
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer3)).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chart4)).BeginInit();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer2)).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chart3)).BeginInit();
            SuspendLayout();
            // 
            // chart1
            // 
            chart1.Location = new System.Drawing.Point(108, 55);
            // chart1's designer location and size here are replaced when chartArea2 docks it to
            // Fill; the same happens to chart2 and chart3.
            chart1.Name = "chart1";
            chart1.Size = new System.Drawing.Size(273, 234);
            chart1.TabIndex = 0;
            chart1.Text = "chart1";
            // 
            // splitter1
            // 
            splitter1.Location = new System.Drawing.Point(0, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(3, 698);
            splitter1.TabIndex = 3;
            splitter1.TabStop = false;
            // 
            // splitContainer1
            // 
            splitContainer1.BackColor = System.Drawing.Color.DimGray;
            // Filling the form leaves splitContainer1 whatever space the left splitter does not
            // take.
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(3, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            splitContainer1.Panel1.Controls.Add(splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            splitContainer1.Panel2.Controls.Add(splitContainer2);
            splitContainer1.Size = new System.Drawing.Size(923, 698);
            // The left panel gets 478 pixels; with the default 4-pixel splitter, 923 - 478 - 4
            // leaves 441 for the right panel, matching splitContainer2's width below.
            splitContainer1.SplitterDistance = 478;
            splitContainer1.TabIndex = 4;
            // 
            // splitContainer3
            // 
            splitContainer3.BackColor = System.Drawing.Color.DimGray;
            splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer3.Location = new System.Drawing.Point(0, 0);
            splitContainer3.Name = "splitContainer3";
            // Horizontal orientation stacks the panels. A distance of 348 out of 698 gives a
            // 348-pixel top panel and, after the 4-pixel splitter, a 346-pixel bottom panel.
            splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(chart1);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(chart4);
            // These controls are placed by absolute location inside the bottom panel rather than
            // docked, so resizing the form does not move or stretch them.
            splitContainer3.Panel2.Controls.Add(groupBox2);
            splitContainer3.Panel2.Controls.Add(groupBox1);
            splitContainer3.Panel2.Controls.Add(lineList);
            splitContainer3.Size = new System.Drawing.Size(478, 698);
            splitContainer3.SplitterDistance = 348;
            splitContainer3.TabIndex = 0;
            // 
            // chart4
            // 
            chart4.Location = new System.Drawing.Point(14, 177);
            chart4.Name = "chart4";
            chart4.Size = new System.Drawing.Size(421, 157);
            chart4.TabIndex = 17;
            chart4.Text = "chart4";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(label7);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(label9);
            groupBox2.Controls.Add(label10);
            groupBox2.Controls.Add(label11);
            groupBox2.Controls.Add(txt_Max1);
            groupBox2.Controls.Add(txt_UpperQ1);
            groupBox2.Controls.Add(txt_Mid1);
            groupBox2.Controls.Add(txt_LowerQ1);
            groupBox2.Controls.Add(txt_Min1);
            // The white fore color is inherited by the caption labels inside the group.
            groupBox2.ForeColor = System.Drawing.Color.White;
            groupBox2.Location = new System.Drawing.Point(283, 17);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(152, 154);
            groupBox2.TabIndex = 16;
            groupBox2.TabStop = false;
            // ShowFiveNumberSummary writes the second table's summary into this group's text
            // boxes.
            groupBox2.Text = "流出";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(55, 127);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(27, 13);
            label7.TabIndex = 9;
            label7.Text = "波段";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(10, 101);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(73, 13);
            label8.TabIndex = 8;
            label8.Text = "波峰（上半部）";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(41, 74);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(42, 13);
            label9.TabIndex = 7;
            label9.Text = "中位数";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(10, 46);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(73, 13);
            label10.TabIndex = 6;
            label10.Text = "波谷（下半部）";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(59, 20);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(24, 13);
            label11.TabIndex = 5;
            label11.Text = "位置";
            // 
            // txt_Max1
            // 
            txt_Max1.Location = new System.Drawing.Point(86, 118);
            txt_Max1.Name = "txt_Max1";
            txt_Max1.Size = new System.Drawing.Size(37, 20);
            txt_Max1.TabIndex = 4;
            // 
            // txt_UpperQ1
            // 
            txt_UpperQ1.Location = new System.Drawing.Point(86, 93);
            txt_UpperQ1.Name = "txt_UpperQ1";
            txt_UpperQ1.Size = new System.Drawing.Size(37, 20);
            txt_UpperQ1.TabIndex = 3;
            // 
            // txt_Mid1
            // 
            txt_Mid1.Location = new System.Drawing.Point(86, 68);
            txt_Mid1.Name = "txt_Mid1";
            txt_Mid1.Size = new System.Drawing.Size(37, 20);
            txt_Mid1.TabIndex = 2;
            // 
            // txt_LowerQ1
            // 
            txt_LowerQ1.Location = new System.Drawing.Point(86, 43);
            txt_LowerQ1.Name = "txt_LowerQ1";
            txt_LowerQ1.Size = new System.Drawing.Size(37, 20);
            txt_LowerQ1.TabIndex = 1;
            // 
            // txt_Min1
            // 
            txt_Min1.Location = new System.Drawing.Point(86, 16);
            txt_Min1.Name = "txt_Min1";
            txt_Min1.Size = new System.Drawing.Size(37, 20);
            txt_Min1.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(lab_UpperQ);
            groupBox1.Controls.Add(lab_Min);
            groupBox1.Controls.Add(txt_Min);
            groupBox1.Controls.Add(lab_Mid);
            groupBox1.Controls.Add(txt_Max);
            groupBox1.Controls.Add(txt_UpperQ);
            groupBox1.Controls.Add(txt_Mid);
            groupBox1.Controls.Add(txt_LowerQ);
            groupBox1.Controls.Add(lab_Max);
            groupBox1.Controls.Add(lab_LowerQ);
            groupBox1.ForeColor = System.Drawing.Color.White;
            groupBox1.Location = new System.Drawing.Point(108, 17);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(149, 154);
            groupBox1.TabIndex = 15;
            groupBox1.TabStop = false;
            groupBox1.Text = "流入";
            // 
            // lab_UpperQ
            // 
            lab_UpperQ.AutoSize = true;
            lab_UpperQ.Location = new System.Drawing.Point(55, 122);
            lab_UpperQ.Name = "lab_UpperQ";
            lab_UpperQ.Size = new System.Drawing.Size(27, 13);
            lab_UpperQ.TabIndex = 9;
            lab_UpperQ.Text = "波段";
            // 
            // lab_Min
            // 
            lab_Min.AutoSize = true;
            // At y 94 this label is level with txt_UpperQ (y 92), so its caption describes the
            // upper-quartile box.
            lab_Min.Location = new System.Drawing.Point(10, 94);
            lab_Min.Name = "lab_Min";
            lab_Min.Size = new System.Drawing.Size(73, 13);
            lab_Min.TabIndex = 14;
            lab_Min.Text = "波峰（上半部）";
            // 
            // txt_Min
            // 
            txt_Min.Location = new System.Drawing.Point(86, 17);
            txt_Min.Name = "txt_Min";
            txt_Min.Size = new System.Drawing.Size(36, 20);
            txt_Min.TabIndex = 5;
            // 
            // lab_Mid
            // 
            lab_Mid.AutoSize = true;
            lab_Mid.Location = new System.Drawing.Point(10, 43);
            lab_Mid.Name = "lab_Mid";
            lab_Mid.Size = new System.Drawing.Size(73, 13);
            lab_Mid.TabIndex = 13;
            lab_Mid.Text = "波谷（下半部）";
            // 
            // txt_Max
            // 
            txt_Max.Location = new System.Drawing.Point(86, 118);
            txt_Max.Name = "txt_Max";
            txt_Max.Size = new System.Drawing.Size(36, 20);
            txt_Max.TabIndex = 6;
            // 
            // txt_UpperQ
            // 
            txt_UpperQ.Location = new System.Drawing.Point(86, 92);
            txt_UpperQ.Name = "txt_UpperQ";
            txt_UpperQ.Size = new System.Drawing.Size(36, 20);
            txt_UpperQ.TabIndex = 12;
            // 
            // txt_Mid
            // 
            txt_Mid.Location = new System.Drawing.Point(86, 67);
            txt_Mid.Name = "txt_Mid";
            txt_Mid.Size = new System.Drawing.Size(36, 20);
            txt_Mid.TabIndex = 7;
            // 
            // txt_LowerQ
            // 
            txt_LowerQ.Location = new System.Drawing.Point(86, 43);
            txt_LowerQ.Name = "txt_LowerQ";
            txt_LowerQ.Size = new System.Drawing.Size(36, 20);
            txt_LowerQ.TabIndex = 11;
            // 
            // lab_Max
            // 
            lab_Max.AutoSize = true;
            lab_Max.Location = new System.Drawing.Point(59, 19);
            lab_Max.Name = "lab_Max";
            lab_Max.Size = new System.Drawing.Size(24, 13);
            lab_Max.TabIndex = 8;
            lab_Max.Text = "位置";
            // 
            // lab_LowerQ
            // 
            lab_LowerQ.AutoSize = true;
            lab_LowerQ.Location = new System.Drawing.Point(41, 68);
            lab_LowerQ.Name = "lab_LowerQ";
            lab_LowerQ.Size = new System.Drawing.Size(42, 13);
            lab_LowerQ.TabIndex = 10;
            lab_LowerQ.Text = "中位数";
            // 
            // lineList
            // 
            lineList.BackColor = System.Drawing.Color.DimGray;
            lineList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lineList.ForeColor = System.Drawing.Color.White;
            lineList.FormattingEnabled = true;
            lineList.Location = new System.Drawing.Point(14, 17);
            lineList.Name = "lineList";
            lineList.Size = new System.Drawing.Size(79, 156);
            lineList.TabIndex = 3;
            // This is the only event the form wires; every change of the selected column
            // recomputes the summary and redraws chart4.
            lineList.SelectedIndexChanged += new System.EventHandler(this.lineList_SelectedIndexChanged);
            // 
            // splitContainer2
            // 
            splitContainer2.BackColor = System.Drawing.Color.DimGray;
            splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer2.Location = new System.Drawing.Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(chart2);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.BackColor = System.Drawing.Color.DimGray;
            splitContainer2.Panel2.Controls.Add(chart3);
            // 441 is the right-hand panel width left by splitContainer1 (923 - 478 - 4).
            splitContainer2.Size = new System.Drawing.Size(441, 698);
            splitContainer2.SplitterDistance = 348;
            splitContainer2.TabIndex = 0;
            // 
            // chart2
            // 
            chart2.Location = new System.Drawing.Point(115, 55);
            chart2.Name = "chart2";
            chart2.Size = new System.Drawing.Size(272, 237);
            chart2.TabIndex = 0;
            chart2.Text = "chart2";
            // 
            // chart3
            // 
            chart3.Location = new System.Drawing.Point(115, 39);
            chart3.Name = "chart3";
            chart3.Size = new System.Drawing.Size(262, 219);
            chart3.TabIndex = 0;
            chart3.Text = "chart3";
            // 
            // View2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(926, 698);
            // splitter1 is added after splitContainer1, so it is docked first. A Splitter's
            // default dock is Left, so it takes the 3-pixel strip at the left edge, and the
            // filling container starts at x = 3.
            Controls.Add(splitContainer1);
            Controls.Add(splitter1);
            // The icon is read from the form's resource file under the key "$this.Icon".
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "View2";
            // This caption is temporary: the constructor sets Text to its title argument right
            // after Initialize returns.
            Text = "View2";
            ((System.ComponentModel.ISupportInitialize)(chart1)).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer3)).EndInit();
            splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(chart4)).EndInit();
            groupBox2.ResumeLayout(false);
            // PerformLayout lets the auto-sized labels in each group box size themselves once
            // their layout resumes.
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer2)).EndInit();
            splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chart3)).EndInit();
            // Passing false defers the final layout until the form is shown or resized.
            ResumeLayout(false);

        }
        #endregion
    }
}
