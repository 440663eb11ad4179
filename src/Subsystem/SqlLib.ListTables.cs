/*
 * Methods of the partial SqlLib class that read and write SQLite database files, each located by
 * concatenating Globals.dbPath with the given file name. They delete rows, copy a table, replace a
 * table's contents from an in-memory DataTable, turn one result row into a list of labels, save a
 * grid's table and insert one value. Every method opens its own connection per call, and all
 * except GetDataColumnToList return at once when Globals.debug is true. The loaders share one
 * pattern: copy the input table, open a transaction, create named parameters once, empty the
 * target table, insert each row by column position and commit. Errors are rethrown to the caller,
 * except in SaveDataTable_002, which reports them in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Transactions;
using System.Data;

namespace Subsystem {
	public partial class SqlLib {
		/// <summary>
		/// Delete SQLite row
		/// </summary>
		/// <param name="filename">database file name</param>
		/// <param name="row">Row id of the row to delete</param>
		/// <param name="nslist">either "JTAF" or "SCL"</param>
		public void sCLdelete(string filename,int row, string nslist) {
			// With Globals.debug set, the method returns before any connection exists, so the
			// database file is never touched.
			if (Globals.debug) { return; }
			// The path is plain concatenation, so dbPath must already end with a directory
			// separator for filename to land inside that folder.
			SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
			SQLiteCommand comm = new SQLiteCommand(conn);
			try {
				conn.Open();
				using (SQLiteTransaction tr = conn.BeginTransaction()) {
					// nslist chooses both the table and the key: "JTAF" and "SCL" match SQLite's
					// built-in _ROWID_, for example "SCL" with row 5 gives "DELETE FROM SCL WHERE
					// _ROWID_=5;". Other values leave CommandText unset by these branches.
					if(nslist== "JTAF") {
						comm.CommandText = "DELETE FROM JTAF WHERE _ROWID_=" + row + ";";
					}
					if (nslist == "SCL") { comm.CommandText = "DELETE FROM SCL WHERE _ROWID_=" + row + ";"; }
					// For these two lists the row argument is compared with the Issue column, not
					// the row id, so one call can remove several rows sharing an Issue value.
					if (nslist == "ChannelLists" || nslist == "NeutralNumbersLists") { comm.CommandText = "DELETE FROM " + nslist + " WHERE Issue=" + row + ";"; }
					comm.ExecuteNonQuery();
					// If ExecuteNonQuery throws, Commit is skipped and disposing the transaction
					// rolls the delete back.
					tr.Commit();
				}
				conn.Close();
			}
			catch(Exception ex) {
				// Any failure reaches the caller unchanged, with its original stack trace.
				throw;
			}
		}
		/// <summary>
		/// Copy a table
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="source"></param>
		/// <param name="dest"></param>
		public void copytable_002(string filename, string source, string dest) {
			if (Globals.debug) { return; }
			SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
			SQLiteCommand comm = new SQLiteCommand(conn);
			try {
				conn.Open();
				using (SQLiteTransaction tr = conn.BeginTransaction()) {
					// Dropping dest first lets CREATE TABLE AS succeed when dest already exists;
					// because both statements share the transaction, a failed copy restores the
					// old dest.
					comm.CommandText = "DROP TABLE IF EXISTS " + dest + ";";
					comm.ExecuteNonQuery();
					// CREATE TABLE AS SELECT copies column names and rows only; SQLite gives the
					// new table no primary key, constraints or indexes from source.
					comm.CommandText = "CREATE TABLE " + dest + " AS SELECT * FROM " + source + ";";
					comm.ExecuteNonQuery();
					tr.Commit();
				}
				conn.Close();
			}
			catch(Exception ex) {
				throw;      
			}
		}
		/// <summary>
		/// Load the FFT report data to the SQLite table
		/// </summary>
		/// <param name="tableName"></param>
		/// <param name="filename"></param>
		/// <param name="table"></param>
		/// 
		public void loadFFTrpt_002(System.Data.DataTable tableName, string filename, string table) {
			if (!Globals.debug) {
				// Rows are read from a copy, so the caller's DataTable is only read once here.
				DataTable pTable = tableName.Copy();
				SQLiteConnection conn2 = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
				SQLiteCommand comm2 = new SQLiteCommand(conn2);
				try {
					conn2.Open();
					using (SQLiteTransaction tr2 = conn2.BeginTransaction()) {
						// The parameters are built and attached once; the loop below only changes
						// their values, reusing one command for every row.
						SQLiteParameter CH1AM = comm2.CreateParameter();
						SQLiteParameter CH1FQ = comm2.CreateParameter();
						SQLiteParameter CH1Cos = comm2.CreateParameter();
						SQLiteParameter CH1CAng = comm2.CreateParameter();
						SQLiteParameter CH2AM = comm2.CreateParameter();
						SQLiteParameter CH2PH = comm2.CreateParameter();
						SQLiteParameter CH3Cos = comm2.CreateParameter();
						CH1AM.ParameterName = "@CH1AM";
						CH1FQ.ParameterName = "@CH1FQ";
						CH1Cos.ParameterName = "@CH1Cos";
						CH1CAng.ParameterName = "@CH1CAng";
						CH2AM.ParameterName = "@CH2AM";
						CH2PH.ParameterName = "@CH2PH";
						CH3Cos.ParameterName = "@CH3Cos";
						comm2.Parameters.Add(CH1AM);
						comm2.Parameters.Add(CH1FQ);
						comm2.Parameters.Add(CH1Cos);
						comm2.Parameters.Add(CH1CAng);
						comm2.Parameters.Add(CH2AM);
						comm2.Parameters.Add(CH2PH);
						comm2.Parameters.Add(CH3Cos);
						// DELETE THE DATA FROM THE SQL TABLE
						comm2.CommandText = "DELETE FROM  " + table + ";";
						comm2.ExecuteNonQuery();
						foreach (System.Data.DataRow r in pTable.Rows) {
							comm2.CommandText = "INSERT INTO " + table + "(CH1AM,CH1FQ,CH1Cos,CH1CAng,CH2AM,CH2PH,CH3Cos) " +
								"VALUES(@CH1AM,@CH1FQ,@CH1Cos,@CH1CAng,@CH2AM,@CH2PH,@CH3Cos)";
							// Values are taken by position, not name: column 0 goes to CH1AM
							// through column 6 to CH3Cos, so the source needs at least seven
							// columns in this order or the indexer throws and everything rolls
							// back.
							CH1AM.Value = r[0];
							CH1FQ.Value = r[1];
							CH1Cos.Value = r[2];
							CH1CAng.Value = r[3];
							CH2AM.Value = r[4];
							CH2PH.Value = r[5];
							CH3Cos.Value = r[6];
							comm2.ExecuteNonQuery();
						}
						// One commit after the loop makes the replacement all or nothing.
						tr2.Commit();
					}
					conn2.Close();
				}
				catch (Exception ex) { throw; }
			}
		}
		/// <summary>
		/// Load the Sclerometer data
		/// </summary>
		/// <param name="tableName"></param>
		/// <param name="filename"></param>
		/// <param name="table"></param>
		public void loadSCLrpt_002(System.Data.DataTable tableName, string filename, string table) {
			if (!Globals.debug) {
				// Same replace-all pattern as the FFT loader, with three columns.
				DataTable pTable = tableName.Copy();
				SQLiteConnection conn2 = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
				SQLiteCommand comm2 = new SQLiteCommand(conn2);
				try {
					conn2.Open();
					using (SQLiteTransaction tr2 = conn2.BeginTransaction()) {
						SQLiteParameter CH1AM = comm2.CreateParameter();
						SQLiteParameter CH1FQ = comm2.CreateParameter();
						SQLiteParameter CH1Cos = comm2.CreateParameter();
						CH1AM.ParameterName = "@CH1AM";
						CH1FQ.ParameterName = "@CH1FQ";
						CH1Cos.ParameterName = "@CH1Cos";
						comm2.Parameters.Add(CH1AM);
						comm2.Parameters.Add(CH1FQ);
						comm2.Parameters.Add(CH1Cos);
						// DELETE THE DATA FROM THE SQL TABLE
						comm2.CommandText = "DELETE FROM  " + table + ";";
						comm2.ExecuteNonQuery();
						foreach (System.Data.DataRow r in pTable.Rows) {
							comm2.CommandText = "INSERT INTO " + table + "(CH1AM,CH1FQ,CH1Cos) " +
								"VALUES(@CH1AM,@CH1FQ,@CH1Cos)";
							// Source columns 0 to 2 map to CH1AM, CH1FQ and CH1Cos; extra columns
							// are ignored.
							CH1AM.Value = r[0];
							CH1FQ.Value = r[1];
							CH1Cos.Value = r[2];
							comm2.ExecuteNonQuery();
						}
						tr2.Commit();
					}
					conn2.Close();
				}
				catch (Exception ex) { throw; }
			}
		}
		/// <summary>
		/// Load the network report data to the SQLite table.
		/// </summary>
		/// <param name="tableName"></param>
		/// <param name="filename"></param>
		/// <param name="table"></param>
		public void loadNetrpt_002(System.Data.DataTable tableName, string filename, string table) {
			if (Globals.debug) { return; }
			// Same three-column replace-all pattern: the table is emptied and refilled within one
			// transaction.
			DataTable pTable = tableName.Copy();
			SQLiteConnection conn2 = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
			SQLiteCommand comm2 = new SQLiteCommand(conn2);
			try {
				conn2.Open();
				using (SQLiteTransaction tr2 = conn2.BeginTransaction()) {
					SQLiteParameter CH1AM = comm2.CreateParameter();
					SQLiteParameter CH1FQ = comm2.CreateParameter();
					SQLiteParameter CH1Cos = comm2.CreateParameter();
					CH1AM.ParameterName = "@CH1AM";
					CH1FQ.ParameterName = "@CH1FQ";
					CH1Cos.ParameterName = "@CH1Cos";
					comm2.Parameters.Add(CH1AM);
					comm2.Parameters.Add(CH1FQ);
					comm2.Parameters.Add(CH1Cos);
					comm2.CommandText = "DELETE FROM  " + table + ";";
					comm2.ExecuteNonQuery();
					foreach (System.Data.DataRow r in pTable.Rows) {
						comm2.CommandText = "INSERT INTO " + table + "(CH1AM,CH1FQ,CH1Cos) " +
											"VALUES(@CH1AM,@CH1FQ,@CH1Cos)";
						CH1AM.Value = r[0];
						CH1FQ.Value = r[1];
						CH1Cos.Value = r[2];
						comm2.ExecuteNonQuery();
					}
					tr2.Commit();
				}
				conn2.Close();
			}
			catch (Exception ex) { throw; }
		}
		/// <summary>
		/// Convert a column to list
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="sql"></param>
		/// <returns></returns>
		public List<String> GetDataColumnToList(string filename, String sql) {
			// This method has no Globals.debug check, so it reads the file even in debug mode.
			SQLiteConnection cnn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;"); 
			try {
				cnn.Open();
				DataTable dTable = new DataTable();
				SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, cnn);
				// Whatever query sql holds is run, and its whole result is loaded before the
				// connection closes.
				adapter.Fill(dTable);
				cnn.Close();
				List<String> list = new List<string>();
				// Only the first result row is used, and column 0 is skipped; an empty result
				// makes Rows[0] throw.
				for (int i = 1; i < dTable.Columns.Count; i++) {
					if (dTable.Rows[0][i].ToString().Length > 0) {
						// The last two characters of each non-empty cell are cut and "CH" is
						// prefixed: "12.5" becomes "CH12". A one-character value makes Substring
						// throw.
						list.Add("CH" + dTable.Rows[0][i].ToString().Substring(0, dTable.Rows[0][i].ToString().Length - 2));
					}
				}
				return list;
			}
			catch (Exception ex) { throw; }
		}
		/// <summary>
		/// Save updated datatable to sqlite file
		/// </summary>
		/// <param name="filename">database file name in the database folder</param>
		/// <param name="dgv">Datagridview to be saved</param>
		/// <param name="table">save to sqlite table</param>
		/// <returns></returns>
		public void SaveDataTable_002(string filename, DataGridView dgv, string table) {
			if (Globals.debug) { return; }
			// DataSource must be a DataTable; the cast sits outside the try block, so a bad cast
			// is thrown rather than shown in a message box.
			DataTable dTable = (DataTable)dgv.DataSource;
			// Renaming the DataTable makes it match the SQLite table, so the CREATE, SELECT and
			// adapter all use the same name.
			dTable.TableName = table;
			SQLiteConnection cnn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
			SQLiteCommand cmd = new SQLiteCommand(cnn);
			try {
				cnn.Open();
				// NEWFFT is dropped on every save as well as the target table.
				cmd.CommandText = "DROP TABLE IF EXISTS NEWFFT;";
				cmd.ExecuteNonQuery();
				cmd.CommandText = "DROP TABLE IF EXISTS "+table+";";
				cmd.ExecuteNonQuery();
				// The table is rebuilt with seven FLOAT columns, so all previously stored rows are
				// discarded.
				cmd.CommandText = string.Format(@"CREATE TABLE {0} 
				(CH1AM FLOAT,CH1FQ FLOAT,CH1Cos FLOAT,CH1CAng FLOAT,CH2AM FLOAT,CH2PH FLOAT,CH3Cos FLOAT)", dTable.TableName);
				cmd.ExecuteNonQuery();
				// This SELECT only gives the adapter a schema from which the command builder
				// generates its INSERT.
				cmd.CommandText = "SELECT * FROM " + dTable.TableName + ";";
				SQLiteDataAdapter adptr = new SQLiteDataAdapter(cmd);
				SQLiteCommandBuilder bldr = new SQLiteCommandBuilder(adptr);
				// AcceptChanges drops deleted rows and marks the rest Unchanged, which SetAdded
				// requires; every row then counts as new and Update inserts all of them.
				dTable.AcceptChanges();
				foreach (DataRow r in dTable.Rows) { r.SetAdded(); }
				// Only the inserts are in this transaction; the drops and create already ran
				// outside it, so a failed insert leaves an empty table.
				using (SQLiteTransaction tr = cnn.BeginTransaction()) {
					adptr.Update(dTable);
					tr.Commit();
				}
				cnn.Close();
				// This message appears only on success; failures are shown as a message and not
				// thrown, so the caller cannot detect them.
				MessageBox.Show("FFT table upload complete");
			}
			catch (Exception ex1) {
				// Errors from opening, dropping, creating or inserting all end here and are shown
				// to the user instead of reaching the caller.
				MessageBox.Show(ex1.Message);
			}
		}
		/// <summary>
		/// Load the Vibration Analyzer analysis table data to the SQLite table.
		/// </summary>
		/// <param name="tableName"></param>
		/// <param name="filename"></param>
		/// <param name="sqlTable"></param>
		public void ImportRalveniaTable(DataTable tableName, string filename, string sqlTable) {
			if (Globals.debug) { return; }
			// Same replace-all pattern with nine positional columns: 0 to 8 map to CH1AM through
			// CH3FQ.
			DataTable pTable = tableName.Copy();
			SQLiteConnection conn2 = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
			SQLiteCommand comm2 = new SQLiteCommand(conn2);
			try {
				conn2.Open();
				using (SQLiteTransaction tr2 = conn2.BeginTransaction()) {
					SQLiteParameter CH1AM = comm2.CreateParameter();
					SQLiteParameter CH1FQ = comm2.CreateParameter();
					SQLiteParameter CH1Cos = comm2.CreateParameter();
					SQLiteParameter CH1CAng = comm2.CreateParameter();
					SQLiteParameter CH2AM = comm2.CreateParameter();
					SQLiteParameter CH2PH = comm2.CreateParameter();
					SQLiteParameter CH3Cos = comm2.CreateParameter();
					SQLiteParameter CH3AM = comm2.CreateParameter();
					SQLiteParameter CH3FQ = comm2.CreateParameter();
					CH1AM.ParameterName = "@CH1AM";
					CH1FQ.ParameterName = "@CH1FQ";
					CH1Cos.ParameterName = "@CH1Cos";
					CH1CAng.ParameterName = "@CH1CAng";
					CH2AM.ParameterName = "@CH2AM";
					CH2PH.ParameterName = "@CH2PH";
					CH3Cos.ParameterName = "@CH3Cos";
					CH3AM.ParameterName = "@CH3AM";
					CH3FQ.ParameterName = "@CH3FQ";
					comm2.Parameters.Add(CH1AM);
					comm2.Parameters.Add(CH1FQ);
					comm2.Parameters.Add(CH1Cos);
					comm2.Parameters.Add(CH1CAng);
					comm2.Parameters.Add(CH2AM);
					comm2.Parameters.Add(CH2PH);
					comm2.Parameters.Add(CH3Cos);
					comm2.Parameters.Add(CH3AM);
					comm2.Parameters.Add(CH3FQ);
					// DELETE THE DATA FROM THE SQL TABLE
					comm2.CommandText = "DELETE FROM  " + sqlTable + ";";
					comm2.ExecuteNonQuery();
					foreach (System.Data.DataRow r in pTable.Rows) {
						comm2.CommandText = "INSERT INTO " + sqlTable + "(CH1AM,CH1FQ,CH1Cos,CH1CAng,CH2AM,CH2PH,CH3Cos,CH3AM,CH3FQ) " +
							"VALUES(@CH1AM,@CH1FQ,@CH1Cos,@CH1CAng,@CH2AM,@CH2PH,@CH3Cos,@CH3AM,@CH3FQ)";
						CH1AM.Value = r[0];
						CH1FQ.Value = r[1];
						CH1Cos.Value = r[2];
						CH1CAng.Value = r[3];
						CH2AM.Value = r[4];
						CH2PH.Value = r[5];
						CH3Cos.Value = r[6];
						CH3AM.Value = r[7];
						CH3FQ.Value = r[8];
						comm2.ExecuteNonQuery();
					}
					tr2.Commit();
				}
				conn2.Close();
			}
			catch (Exception ex) { throw; }
		}
		/// <summary>
		/// Insert a new record into a table
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="table"></param>
		/// <param name="field1"></param>
		/// <param name="data1"></param>
		public void insertJTFAfilename(string filename, string table, string field1, string data1) {
			// Runs without an explicit transaction, so the single INSERT commits on its own.
			if (Globals.debug) { return; }
			SQLiteConnection conn = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
			SQLiteCommand comm = new SQLiteCommand(conn);
			try {
				conn.Open();
				// Only data1 is bound as a parameter; table and field1 go into the SQL text
				// exactly as given.
				comm.CommandText = "INSERT INTO " + table + "(" + field1 + ") " +
					"VALUES(@data1);";
				comm.Parameters.AddWithValue("@data1", data1);
				comm.ExecuteNonQuery();
				conn.Close();
			}
			catch (Exception ex) { throw; }
		}
	}
}
