using System.Data;
using Subsystem;
using Xunit;

namespace Tests
{
    public class SqlLibTests
    {
        [Fact]
        public void WritesAndReadsADatabaseUnderDbPath()
        {
            TestDb.NewFolder();
            var sql = new SqlLib();
            sql.sqlCommand("t1", "create table Data (Time text, v real)");
            sql.sqlCommand("t1", "insert into Data values ('10:05', 1.5), ('10:10', 2.5)");
            Assert.Equal("2", sql.ExecuteScalar("t1", "select count(*) from Data"));
            DataTable dt = sql.GetDataSet("t1", "select * from Data order by Time");
            Assert.Equal(2.5, (double)dt.Rows[1]["v"]);
            Assert.Equal(new[] { "10:05", "10:10" }, sql.columnToList("t1", "select Time from Data order by Time").ToArray());
        }

        [Fact]
        public void KeptCopytableCopiesATableOnSqlite()
        {
            TestDb.NewFolder();
            var sql = new SqlLib();
            sql.sqlCommand("DATALOG", "create table SETS (Issue text, ListName text)");
            sql.sqlCommand("DATALOG", "insert into SETS values ('1', 'a')");
            sql.copytable("DATALOG", "SETS", "ChannelLists");
            Assert.Equal("a", sql.ExecuteScalar("DATALOG", "select ListName from ChannelLists"));
        }

        [Fact]
        public void RestoreProtocolTablesKeepsThePatientsItCopies()
        {
            string dir = TestDb.NewFolder();
            Globals.paths[0x530] = dir + "Patient";
            System.IO.Directory.CreateDirectory(dir + "Patient");
            System.IO.File.WriteAllText(dir + "Patient/keep", "");
            string cols = "(PatientID, InternalPatientId, FirstName, LastName, Birthday, AccessNum, MRNum, RecDate";
            TestDb.Run(@"\Patient\PatientData.db", "create table patient " + cols + ", ID)");
            TestDb.Run(@"\LPR.db", "create table patient " + cols + "); insert into patient values (7, 1, 'Ann', 'Lee', '', '', '', '')");
            TestDb.WithMessageBoxes(() => new SqlLib().RestoreProtocolTables());
            Assert.Equal("Ann", TestDb.Scalar(@"\Patient\PatientData.db", "select FirstName from patient"));
        }

        [Fact]
        public void InsertSmallTableKeepsTheOldRowsWhenTheNewOnesFail()
        {
            TestDb.NewFolder();
            var sql = new SqlLib();
            sql.sqlCommand("DOMAIN", "create table t (id integer primary key, v text); insert into t values (1, 'old')");
            var dt = new DataTable();
            dt.Columns.Add("id", typeof(long));
            dt.Columns.Add("v");
            dt.Rows.Add(2, "new");
            dt.Rows.Add(2, "twice");
            Assert.ThrowsAny<System.Exception>(() => sql.InsertSmallTable("DOMAIN", dt, "t"));
            Assert.Equal("old", sql.ExecuteScalar("DOMAIN", "select group_concat(v) from t"));
        }
    }
}
