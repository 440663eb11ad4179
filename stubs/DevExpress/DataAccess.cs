// Stand-in for DevExpress.DataAccess (DevExpress is not served by any registry): a SqlDataSource that runs
// each CustomSqlQuery on its SQLite file through System.Data.SQLite and keeps the rows, one table per query Name.
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SQLite;
using DevExpress.DataAccess.ConnectionParameters;

namespace DevExpress.DataAccess.ConnectionParameters
{
    public abstract class DataConnectionParametersBase { }

    public class SQLiteConnectionParameters : DataConnectionParametersBase
    {
        public SQLiteConnectionParameters(string fileName, string password)
        {
            FileName = fileName;
            Password = password;
        }

        public string FileName { get; set; }
        public string Password { get; set; }
    }
}

namespace DevExpress.DataAccess.Sql
{
    public abstract class SqlQuery
    {
        public string Name { get; set; }
    }

    public class CustomSqlQuery : SqlQuery
    {
        public string Sql { get; set; }
    }

    public class SqlQueryCollection : Collection<SqlQuery> { }

    public class SqlDataSource
    {
        readonly SQLiteConnectionParameters parameters;

        public SqlDataSource(SQLiteConnectionParameters connectionParameters)
        {
            parameters = connectionParameters;
        }

        public SqlQueryCollection Queries { get; } = new SqlQueryCollection();

        // The rows of each query, in a table named after the query.
        public DataSet Result { get; } = new DataSet();

        // Runs every query on the database file and keeps its columns and rows in Result.
        public void RebuildResultSchema()
        {
            Result.Tables.Clear();
            using (var connection = new SQLiteConnection("Data Source=" + parameters.FileName))
            {
                connection.Open();
                foreach (CustomSqlQuery query in Queries)
                    using (var adapter = new SQLiteDataAdapter(query.Sql, connection))
                        adapter.Fill(Result, query.Name);
            }
        }
    }
}
