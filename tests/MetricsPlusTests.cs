using System;
using System.IO;
using Subsystem;
using Xunit;
using ZALDARIO;
using static Tests.ZaldarioTests;

namespace Tests
{
    // ZALDARIO import of types 5 and 6: metricsplus.Form1 / Raw post-processing and ReportService.
    public class MetricsPlusTests
    {
        const string Nodes = "WITH RECURSIVE n(k) AS (SELECT 1 UNION ALL SELECT k + 1 FROM n WHERE k < 40), s(sel) AS (SELECT '' UNION SELECT '1' UNION SELECT 'Bob''s') ";

        // Protocol P1 in every database the post-processing reads; nodes D1..D40 in sim for both selectors.
        static void Data()
        {
            Setup();
            foreach (string db in new[] { "sim", "RD", "ASAPResults", "ANALYSIS", "minMaxRaw.db" }) TestDb.Make(db);
            TestDb.Run("RD", "insert into utest_metrics_summary values('P1', 'App')");
            TestDb.Run("ASAPResults", "insert into location values(1, 'North'), (2, 'South');"
                + "insert into coordinate_Metrics values(10,1,'P1',1,5,2,'+10'), (11,1,'P1',4,-9,3,'-20'), (12,1,'P1',2,1,0,'+30'), (14,1,'P1',3,-12,0,'+5'), (13,1,'P0',0,-20,0,'+0'), (20,2,'P1',3,7,1,'+40'), (21,2,'P1',6,2,5,'+50');"
                + "alter table Test_Resulta add A; alter table Test_Resulta add B; alter table Test_Resulta add C;"
                + "insert into Test_Resulta values('P1','A','A','A','A','A','A','A','A','A','A','A','A',2,4,9), ('P1','B','C','B','B','B','B','B','B','B','B','B','B',6,8,3);"
                + "create table P1 (_date, maxpitchplus, maxpitchminus, maxrollplus, maxrollminus, maxyawplus, maxyawminus, currime)");
            TestDb.Run("ANALYSIS", "insert into BLOCK_TABLE_MASTER values('B1'), ('B2');"
                + "create table P1 (LOTNUMBER_VAL INTEGER, " + Vals("val{0} REAL, ") + "TRIALS_BLOCK TEXT);"
                + "insert into P1 values(100, " + Vals("{0}, ") + "'B1'), (200, " + Vals("{0}*3.0, ") + "'B1'), (300, " + Vals("{0}, ") + "'B2'), (400, " + Vals("{0}*3.0, ") + "'B2');"
                + "create table MinMax_P1 (_date, maxpitchplus, maxpitchminus, maxrollplus, maxrollminus, maxint)");
            string t = "insert into listdataset values('D1'), ('D2');create table P1 (_date, maxpitchplus, maxpitchminus, maxrollplus, maxrollminus, maxint);";
            for (int j = 1; j <= 40; j++) t += string.Format("insert into T{0} values({0}, {0}*0.5, 'P1', 'D1'), ({0}+10, {0}*2.0, 'P1', 'D1'), (999, 999, 'P0', 'D1');", j);
            TestDb.Run("minMaxRaw.db", t);
            TestDb.Run("sim", Nodes + "insert into _rpt_mth select 'D' || k, -k from n;"
                + Nodes + "insert into \"1_rpt_mth\" select 'D' || k, -k from n;"
                + Nodes + "insert into rpt_mtr select null, 'D' || k, 1, 3 * k, sel, 'm' from n, s union all select 'D' || k, null, case k % 2 when 0 then 2 else 0.5 end, 0, sel, 'm' from n, s;"
                + Nodes + "insert into rpt_skmod select 'D' || k, sel, 'xmr_lv_47 1', 0.5, 'm' from n, s union all select 'D' || k, sel, 'xmr_lv_16 2', 0.25, 'm' from n, s;"
                + Nodes + "insert into rpt_meta select 'D' || k, sel, '47', 10 * k, 'm' from n, s union all select 'D' || k, sel, '16', 20 * k, 'm' from n, s;"
                + Nodes + "insert into DSSCircuit_BusNames select k || '', '12.47', 3, 1, 2, 'wye' from n union all select -k || '', '4.16', -1, 0, 0, 'delta' from n;"
                + "update DSSCircuit_BusNames set kV = '7' where Elem1 = '6';"
                + "insert into DSSCircuit_BusCoords values('xmr_lv_47 1', 4, 5, 6), ('xmr_lv_16 2', 1, 1, 1);"
                + "insert into _equiplist values('line1', 'b1', 'x'), ('line2', 'b2', 'x'), ('xmr9', 'b3', 'x');"
                + "insert into scl_rpt_mth values('t1', 'kva50', 'b1', 'xmr_lv_1'), ('t2', 'kva75', 'zz', 'xmr_lv_2'), ('t3', 'kva60', '', 'xmr_lv_4');"
                + "insert into net_rpt_mth values('n1', 'kva10', 'B2', 'xmr_lv_3');"
                + "insert into _rpt_skpeakw_freq values('low', 'net1', 3, 'bus1', 50, 75, 'over'), ('4-8', 'net2', 6, 'bus2', 25, 30, 'under');"
                + "create table \"Bob's_rpt_mth\" as select * from \"1_rpt_mth\"; create table \"Bob's\" as select * from \"1\"");
        }

        static string Vals(string format)
        {
            string s = "";
            for (int j = 1; j <= 30; j++) s += string.Format(format, j);
            return s;
        }

        static object Q(string db, string sql)
        {
            return TestDb.Scalar(db, sql);
        }

        [Fact]
        public void ImportOfType5And6LeavesThePostProcessedRowsAndReports()
        {
            Data();
            CsvFile("zdata.csv", 71820, i => "P" + i + "," + i);
            CsvFile("raw.csv", 95760, i => "H" + i + "," + i + ".5");
            var multi = OpenMulti();
            Browse(multi);
            Pick(multi, "zdata.csv");
            Pick(multi, "raw.csv", true);
            Assert.Contains(Import(multi), t => t.Contains("2 file(s) has(ve) been imported"));
            multi.Close();

            // the files
            Assert.Equal(71820L, Q("SRC", "select count(*) from SourceZDATA"));
            Assert.Equal("7", Q("SRC", "select DATE_Y from SourceZDATA where PN = 'P7'"));
            Assert.Equal(95760L, Q("TEMPZDATARXTXTB", "select count(*) from RawData_1"));
            Assert.Equal(7.5, Q("TEMPZDATARXTXTB", "select Capacitance from RawData_1 where Hue = 'H7'"));
            Assert.Equal(95760L, Q("SRC", "select count(*) from SourceRAW1"));
            Assert.Equal(7.5, Q("SRC", "select Capacitance from SourceRAW1 where Hue = 'H7'"));
            Assert.Equal("zdata.csv,0,0,0,0,0,0,0,0,0,'CAR','Charac',0,0,0,0,0,0,0,0,'0.00','0.00','0.00','0.00','0.00','0.00'", Q("SRC", "select metrics from importType where metrics is not null"));
            // min/max lists (Form1: val1..30 by block, B2 repeating B1's values under other lots; Raw: T1..T40 by dataset, D2 without rows)
            Assert.Equal(60L, Q("ANALYSIS", "select count(*) from MinMax_P1"));
            Assert.Equal("val7|100|7|200|21|B1", Q("ANALYSIS", "select _date||'|'||maxpitchplus||'|'||maxpitchminus||'|'||maxrollplus||'|'||maxrollminus||'|'||maxint from MinMax_P1 where _date = 'val7' and maxint = 'B1'"));
            Assert.Equal(4L, Q("ANALYSIS", "select count(*) from P1"));
            Assert.Equal(80L, Q("minMaxRaw.db", "select count(*) from P1"));
            Assert.Equal("T5|5|2.5|15|10|D1", Q("minMaxRaw.db", "select _date||'|'||maxpitchplus||'|'||maxpitchminus||'|'||maxrollplus||'|'||maxrollminus||'|'||maxint from P1 where _date = 'T5' and maxint = 'D1'"));
            // one row per location: the extreme of larger |Y|, its point, distance to the test's lowest point there / 7, raw value
            Assert.Equal("North|-9|4|4|-9|3|0.62|10°;South|7|3|3|7|1|1.01|50°", Q("ASAPResults", "select group_concat(_date||'|'||maxpitchplus||'|'||maxpitchminus||'|'||maxrollplus||'|'||maxrollminus||'|'||maxyawplus||'|'||maxyawminus||'|'||currime, ';') from (select * from P1 order by _date)"));
            // band averages per test result: Band_1 lists A and B, Band_2 lists A and C
            Assert.Equal("3|5.5|3|3;7|4.5|7|7", Q("RD", "select group_concat(region||'|'||filename||'|'||Band||'|'||dataset, ';') from Zbands"));
            Assert.Equal("3|5.5|3|3;7|4.5|7|7", Q("RD", "select group_concat(region||'|'||filename||'|'||Band||'|'||Trow, ';') from Rbands"));
            // node metrics of the type 5 file into sim table metrics, of the raw file into sim table "1"; reports into sim table rpt
            Assert.Equal(30L, Q("sim", "select count(*) from metrics"));
            Assert.Equal(40L, Q("sim", "select count(*) from \"1\""));
            Assert.Equal("80|24|8|47 1|0.5|2", Q("sim", "select color||'|'||Tue||'|'||Pre1||'|'||Fri||'|'||Sun||'|'||Mon from \"1\" where area = '8'"));
            Assert.Equal("140|21|-7|16 2|0.25|1", Q("sim", "select color||'|'||Tue||'|'||Pre1||'|'||Fri||'|'||Sun||'|'||Mon from \"1\" where area = '7'"));
            Assert.Equal("low|net1|3|bus1|50|75|over;4-8|net2|6|bus2|25|30|under", Q("sim", "select group_concat(data1||'|'||data2||'|'||data3||'|'||data4||'|'||data5||'|'||data6||'|'||data7, ';') from rpt where data4 is not null"));
            Assert.Equal("0|0.0|kva75;0|0.0|kva60;1|100.0|kva50;1|100.0|kva10", Q("sim", "select group_concat(data1||'|'||data2||'|'||data3, ';') from rpt where data4 is null"));
        }

        [Fact]
        public void NodeMetricsFollowTheStrongerMeterAndItsBusCoordinates()
        {
            Data();
            new ReportService().getMetrics("");
            Assert.Equal(30L, Q("sim", "select count(*) from metrics"));
            // even nodes: the Bus1 meter (2) is stronger, so the bus is |wdrx_gal|; odd nodes keep wdrx_gal and a negative phase count
            Assert.Equal("1|2|80|8|12.47|47 1|0.5|2", Q("sim", "select data||'|'||xt_date||'|'||gap||'|'||H6||'|'||H9||'|'||H11||'|'||H15||'|'||H16 from metrics where xt = '8'"));
            Assert.Equal("1|0.5|140|-7|4.16|16 2|0.25|1", Q("sim", "select data||'|'||xt_date||'|'||gap||'|'||H6||'|'||H9||'|'||H11||'|'||H15||'|'||H16 from metrics where xt = '7'"));
            Assert.Equal(Math.Sqrt(33) / 7, Convert.ToDouble(Q("sim", "select H5 from metrics where xt = '8'")), 9);
            Assert.Equal(Math.Sqrt(6) / 7, Convert.ToDouble(Q("sim", "select H5 from metrics where xt = '7'")), 9);
            // a one-character kV is its own direction
            Assert.Equal("7|7 1", Q("sim", "select H9||'|'||H11 from metrics where xt = '6'"));
        }

        [Fact]
        public void TheZDataTwinMeasuresFromTheTestsOwnLowestPoint()
        {
            Data();
            var form = new metricsplus.Form1();
            form.Show();
            form.Close();
            Assert.Equal("North|-9|4|4|-9|3|0.62|10°", Q("ASAPResults", "select _date||'|'||maxpitchplus||'|'||maxpitchminus||'|'||maxrollplus||'|'||maxrollminus||'|'||maxyawplus||'|'||maxyawminus||'|'||currime from P1 where _date = 'North'"));
        }

        [Fact]
        public void ASelectionNamedWithAQuoteIsReadAsAValue()
        {
            Data();
            new ReportService().getMetricsR("Bob's");
            Assert.Equal(40L, Q("sim", "select count(*) from \"Bob's\""));
            Assert.Equal("80|24|8|47 1|0.5|2", Q("sim", "select color||'|'||Tue||'|'||Pre1||'|'||Fri||'|'||Sun||'|'||Mon from \"Bob's\" where area = '8'"));
        }

        [Fact]
        public void BandsNameEachFrequencyRange()
        {
            ReportService svc = new ReportService();
            Assert.Equal(new[] { "low", "4-8", "8-10", "8-10", "8-12", "8-12", "12-15", "18-25", "macro" },
                Array.ConvertAll(new[] { 4, 8, 9, 10, 11, 12, 13, 25, 26 }, svc.bands));
        }
    }
}
