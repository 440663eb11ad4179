/*
 * Copies rows from an in-memory DataTable, or from a query result, into a table of a SQLite
 * database file under Globals.dbPath, creating that table first when it is missing. Both methods
 * take the same path: open a connection, start one transaction, bind a reusable command's named
 * parameters once, run CREATE TABLE IF NOT EXISTS, then set the parameter values for each source
 * row and execute an INSERT, committing only after every row went in. Source columns are read by
 * position, so the source column order must match the target table order exactly. Any failure is
 * rethrown after the connection is closed.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace Subsystem
{
    public partial class SqlLib
    {
		/// <summary>
		/// Writes each row of tableName into table tblname of database file filename, taking
		/// columns 0 to 8 as Tag, Time, the six Real metrics and Orbit, in that order; a row with
		/// fewer than nine columns makes the DataRow indexer throw IndexOutOfRangeException and
		/// nothing is committed.
		/// </summary>
		public void loadZLockmetrics(DataTable tableName, string filename,string tblname)
		{
			// The loop reads from this copy of schema and data, so it works on a snapshot of the
			// caller's table as it was at entry.
			DataTable dtable = tableName.Copy();
			// The path is plain concatenation, so Globals.dbPath must end with a directory
			// separator or filename must start with one; with default settings SQLite creates the
			// file if it does not exist.
			SQLiteConnection con = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
			SQLiteCommand cmd = new SQLiteCommand(con);
			try
			{
				con.Open();
				// All statements share this transaction; if anything throws before Commit,
				// disposing it rolls back the inserted rows and the CREATE TABLE, so the file
				// never holds a partial load.
				using (SQLiteTransaction tr = con.BeginTransaction())
				{
					// Parameters are created once and kept in variables so that each loop pass
					// only reassigns Value instead of rebuilding the collection.
					SQLiteParameter Tag = cmd.CreateParameter(),
						Time = cmd.CreateParameter(),
						Mass_Change = cmd.CreateParameter(),
						Thickness_Change = cmd.CreateParameter(),
						Mass = cmd.CreateParameter(),
						Magnitude = cmd.CreateParameter(),
						Kurtosis = cmd.CreateParameter(),
						Amplitude = cmd.CreateParameter(),
						Orbit = cmd.CreateParameter();

					Tag.ParameterName = "Tag";
					Time.ParameterName = "Time";
					Mass_Change.ParameterName = "Mass_Change";
					Thickness_Change.ParameterName = "Thickness_Change";
					Mass.ParameterName = "Mass";
					Magnitude.ParameterName = "Magnitude";
					Kurtosis.ParameterName = "Kurtosis";
					Amplitude.ParameterName = "Amplitude";
					Orbit.ParameterName = "Orbit";
					cmd.Parameters.Add(Tag);
					cmd.Parameters.Add(Time);
					cmd.Parameters.Add(Mass_Change);
					cmd.Parameters.Add(Thickness_Change);
					cmd.Parameters.Add(Mass);
					cmd.Parameters.Add(Magnitude);
					cmd.Parameters.Add(Kurtosis);
					cmd.Parameters.Add(Amplitude);
					cmd.Parameters.Add(Orbit);
					// The table name is concatenated because SQL identifiers cannot be bound as
					// parameters. If a table of that name already exists with another layout, it
					// is kept as is and the INSERT below must still fit it.
					cmd.CommandText = "create table if not exists " + tblname + "(Tag Text,Time Text,Mass_Change Real,Thickness_Change Real,Mass Real,Magnitude Real,Kurtosis Real,Amplitude Real,Orbit Real);";
					cmd.ExecuteNonQuery();

					foreach (DataRow OL_DRow in dtable.Rows)
					{
						// VALUES has no column list, so values land in the table's column order:
						// row fields 0 to 8 go to Tag through Orbit. The command that ran the
						// CREATE is reused here with its parameter collection unchanged.
						cmd.CommandText = "INSERT INTO " + tblname + " VALUES(@Tag,@Time,@Mass_Change,@Thickness_Change,@Mass,@Magnitude,@Kurtosis,@Amplitude,@Orbit)";
						// Values are passed as the DataRow holds them; DBNull becomes SQL NULL,
						// and SQLite's column affinity decides whether numeric text in a Real
						// column is stored as a number.
						Tag.Value = OL_DRow[0];
						Time.Value = OL_DRow[1];
						Mass_Change.Value = OL_DRow[2];
						Thickness_Change.Value = OL_DRow[3];
						Mass.Value = OL_DRow[4];
						Magnitude.Value = OL_DRow[5];
						Kurtosis.Value = OL_DRow[6];
						Amplitude.Value = OL_DRow[7];
						Orbit.Value = OL_DRow[8];
						cmd.ExecuteNonQuery();
					}
					// Commit runs only after every row executed; with an empty source table the
					// table is still created and nothing is inserted.
					tr.Commit();
				}
			}
			catch (Exception)
			{
				// The bare throw keeps the original stack trace, and the finally block closes the
				// connection before the caller sees the exception.
				throw;
			}
			finally
			{
				// Runs on success and on failure, so the database file is released either way.
				con.Close();
			}
		}

		/// <summary>
		/// Reads every row of table RawData_ followed by filesel through GetDataSet, passing
		/// TEMPZDATARXTXTB as its first argument, then appends those rows to table in database file
		/// filename. That read happens before the target connection opens, so if it throws, nothing
		/// is written. Each row must supply at least 46 columns in the order of the CREATE
		/// statement below.
		/// </summary>
		public void insertLORR(string filename, string table, string filesel)
		{
			DataTable dt = GetDataSet("TEMPZDATARXTXTB", "select * from RawData_" + filesel);

			SQLiteConnection con = new SQLiteConnection("Data Source=" + Globals.dbPath + filename + ";Version=3;");
			SQLiteCommand cmd = new SQLiteCommand(con);
			try
			{
				con.Open();
				using (SQLiteTransaction tr = con.BeginTransaction())
				{
					// The 46 parameters are declared in five groups of 11, 10, 11, 11 and 3; each
					// group is mirrored by a block of names, Add calls and value assignments
					// below, so a new column needs an entry in each of those places plus the
					// CREATE and INSERT text.
					SQLiteParameter Hue = cmd.CreateParameter(),
						Capacitance = cmd.CreateParameter(),
						Time = cmd.CreateParameter(),
						Capacitance_Change = cmd.CreateParameter(),
						Inductance = cmd.CreateParameter(),
						Loss_Ratio = cmd.CreateParameter(),
						Mass = cmd.CreateParameter(),
						Mass_change = cmd.CreateParameter(),
						Resistance = cmd.CreateParameter(),
						Resistance_Change = cmd.CreateParameter(),
						Thickness = cmd.CreateParameter();
					SQLiteParameter Thickness_Change = cmd.CreateParameter(),
						Temperature = cmd.CreateParameter(),
						Bias = cmd.CreateParameter(),
						Minimum = cmd.CreateParameter(),
						Persistent_Hits = cmd.CreateParameter(),
						Total_Hits = cmd.CreateParameter(),
						GMR_Resistance = cmd.CreateParameter(),
						GMR_Resistance_Change = cmd.CreateParameter(),
						Magnetostriction = cmd.CreateParameter(),
						Magnetoresistance = cmd.CreateParameter();
					SQLiteParameter alphaCH = cmd.CreateParameter(),
						betaCH = cmd.CreateParameter(),
						Kurtosis = cmd.CreateParameter(),
						Skewness = cmd.CreateParameter(),
						XradsPMA = cmd.CreateParameter(),
						ywindingcount = cmd.CreateParameter(),
						zbeta = cmd.CreateParameter(),
						Barkhausend = cmd.CreateParameter(),
						XialphaCen = cmd.CreateParameter(),
						YialphaVal = cmd.CreateParameter(),
						XibetaCen = cmd.CreateParameter();

					SQLiteParameter YibetaVal = cmd.CreateParameter(),
						MassCH = cmd.CreateParameter(),
						Mean = cmd.CreateParameter(),
						Print_No = cmd.CreateParameter(),
						Q_Factor = cmd.CreateParameter(),
						StDev = cmd.CreateParameter(),
						SampleFilename = cmd.CreateParameter(),
						Tag = cmd.CreateParameter(),
						TempC = cmd.CreateParameter(),
						ThicknessCH = cmd.CreateParameter(),
						TkMalpha = cmd.CreateParameter();
					SQLiteParameter TkMbeta = cmd.CreateParameter(),
						Saturation = cmd.CreateParameter(),
						Bs = cmd.CreateParameter();

					Hue.ParameterName = "Hue";
					Capacitance.ParameterName = "Capacitance";
					Time.ParameterName = "Time";
					Capacitance_Change.ParameterName = "Capacitance_Change";
					Inductance.ParameterName = "Inductance";
					Loss_Ratio.ParameterName = "Loss_Ratio";
					Mass.ParameterName = "Mass";
					// The variable is Mass_change but the parameter name is Mass_Change, matching
					// the @Mass_Change placeholder in the INSERT.
					Mass_change.ParameterName = "Mass_Change";
					Resistance.ParameterName = "Resistance";
					Resistance_Change.ParameterName = "Resistance_Change";
					Thickness.ParameterName = "Thickness";

					Thickness_Change.ParameterName = "Thickness_Change";
					Temperature.ParameterName = "Temperature";
					Bias.ParameterName = "Bias";
					Minimum.ParameterName = "Minimum";
					Persistent_Hits.ParameterName = "Persistent_Hits";
					Total_Hits.ParameterName = "Total_Hits";
					GMR_Resistance.ParameterName = "GMR_Resistance";
					GMR_Resistance_Change.ParameterName = "GMR_Resistance_Change";
					Magnetostriction.ParameterName = "Magnetostriction";
					Magnetoresistance.ParameterName = "Magnetoresistance";

					alphaCH.ParameterName = "alphaCH";
					betaCH.ParameterName = "betaCH";
					Kurtosis.ParameterName = "Kurtosis";
					Skewness.ParameterName = "Skewness";
					XradsPMA.ParameterName = "XradsPMA";
					ywindingcount.ParameterName = "ywindingcount";
					zbeta.ParameterName = "zbeta";
					Barkhausend.ParameterName = "Barkhausend";
					XialphaCen.ParameterName = "XialphaCen";
					YialphaVal.ParameterName = "YialphaVal";
					XibetaCen.ParameterName = "XibetaCen";

					YibetaVal.ParameterName = "YibetaVal";
					MassCH.ParameterName = "MassCH";
					Mean.ParameterName = "Mean";
					Print_No.ParameterName = "Print_No";
					Q_Factor.ParameterName = "Q_Factor";
					StDev.ParameterName = "StDev";
					SampleFilename.ParameterName = "SampleFilename";
					Tag.ParameterName = "Tag";
					TempC.ParameterName = "TempC";
					ThicknessCH.ParameterName = "ThicknessCH";
					TkMalpha.ParameterName = "TkMalpha";

					TkMbeta.ParameterName = "TkMbeta";
					Saturation.ParameterName = "Saturation";
					Bs.ParameterName = "Bs";

					cmd.Parameters.Add(Hue);
					cmd.Parameters.Add(Capacitance);
					cmd.Parameters.Add(Time);
					cmd.Parameters.Add(Capacitance_Change);
					cmd.Parameters.Add(Inductance);
					cmd.Parameters.Add(Loss_Ratio);
					cmd.Parameters.Add(Mass);
					cmd.Parameters.Add(Mass_change);
					cmd.Parameters.Add(Resistance);
					cmd.Parameters.Add(Resistance_Change);
					cmd.Parameters.Add(Thickness);

					cmd.Parameters.Add(Thickness_Change);
					cmd.Parameters.Add(Temperature);
					cmd.Parameters.Add(Bias);
					cmd.Parameters.Add(Minimum);
					cmd.Parameters.Add(Persistent_Hits);
					cmd.Parameters.Add(Total_Hits);
					cmd.Parameters.Add(GMR_Resistance);
					cmd.Parameters.Add(GMR_Resistance_Change);
					cmd.Parameters.Add(Magnetostriction);
					cmd.Parameters.Add(Magnetoresistance);

					cmd.Parameters.Add(alphaCH);
					cmd.Parameters.Add(betaCH);
					cmd.Parameters.Add(Kurtosis);
					cmd.Parameters.Add(Skewness);
					cmd.Parameters.Add(XradsPMA);
					cmd.Parameters.Add(ywindingcount);
					cmd.Parameters.Add(zbeta);
					cmd.Parameters.Add(Barkhausend);
					cmd.Parameters.Add(XialphaCen);
					cmd.Parameters.Add(YialphaVal);
					cmd.Parameters.Add(XibetaCen);

					cmd.Parameters.Add(YibetaVal);
					cmd.Parameters.Add(MassCH);
					cmd.Parameters.Add(Mean);
					cmd.Parameters.Add(Print_No);
					cmd.Parameters.Add(Q_Factor);
					cmd.Parameters.Add(StDev);
					cmd.Parameters.Add(SampleFilename);
					cmd.Parameters.Add(Tag);
					cmd.Parameters.Add(TempC);
					cmd.Parameters.Add(ThicknessCH);
					cmd.Parameters.Add(TkMalpha);

					cmd.Parameters.Add(TkMbeta);
					cmd.Parameters.Add(Saturation);
					cmd.Parameters.Add(Bs);

					// DEFAULT NULL only matters for inserts that name fewer columns; the INSERT
					// below always supplies all 46. Columns declared TEXT, such as Bias, Minimum
					// and the hit counts, keep values in whatever text form they arrive in.
					cmd.CommandText = "create table if not exists " + table + @" (
														 Hue TEXT,
														 Capacitance REAL,
														 Time TEXT,
														 Capacitance_Change REAL DEFAULT NULL,
														 Inductance REAL DEFAULT NULL,
														 Loss_Ratio REAL DEFAULT NULL,
														 Mass REAL DEFAULT NULL,
														 Mass_Change REAL DEFAULT NULL,
														 Resistance REAL DEFAULT NULL,
														 Resistance_Change REAL DEFAULT NULL,
														 Thickness REAL DEFAULT NULL,
														 Thickness_Change REAL DEFAULT NULL,
														 Temperature REAL DEFAULT NULL,
														 Bias TEXT DEFAULT NULL,
														 Minimum TEXT DEFAULT NULL,
														 Persistent_Hits TEXT DEFAULT NULL,
														 Total_Hits TEXT DEFAULT NULL,
														 GMR_Resistance REAL DEFAULT NULL,
														 GMR_Resistance_Change REAL DEFAULT NULL,
														 Magnetostriction REAL DEFAULT NULL,
														 Magnetoresistance REAL DEFAULT NULL,
														 alphaCH TEXT DEFAULT NULL,
														 betaCH TEXT DEFAULT NULL,
														 Kurtosis REAL DEFAULT NULL,
														 Skewness REAL DEFAULT NULL,
														 XradsPMA TEXT DEFAULT NULL,
														 ywindingcount TEXT DEFAULT NULL,
														 zbeta TEXT DEFAULT NULL,
														 Barkhausend TEXT DEFAULT NULL,
														 XialphaCen TEXT DEFAULT NULL,
														 YialphaVal TEXT DEFAULT NULL,
														 XibetaCen TEXT DEFAULT NULL,
														 YibetaVal TEXT DEFAULT NULL,
														 MassCH TEXT DEFAULT NULL,
														 Mean REAL DEFAULT NULL,
														 Print_No REAL DEFAULT NULL,
														 Q_Factor REAL DEFAULT NULL,
														 StDev REAL DEFAULT NULL,
														 SampleFilename TEXT DEFAULT NULL,
														 Tag TEXT DEFAULT NULL,
														 TempC TEXT DEFAULT NULL,
														 ThicknessCH TEXT DEFAULT NULL,
														 TkMalpha TEXT DEFAULT NULL,
														 TkMbeta TEXT DEFAULT NULL,
														 Saturation REAL DEFAULT NULL,
														 Bs REAL DEFAULT NULL
														);";
					// When the table already exists, this is a no-op and its existing column
					// layout decides where the positional values below land.
					cmd.ExecuteNonQuery();

					foreach (DataRow OL_DRow in dt.Rows)
					{
						// Placeholder order follows the table's column order because VALUES has no
						// column list; row field n maps to the n-th placeholder, for example field
						// 0 to @Hue, field 39 to @Tag and field 45 to @Bs.
						cmd.CommandText = "INSERT INTO " + table + " VALUES(@Hue,@Capacitance,@Time,@Capacitance_Change,@Inductance,@Loss_Ratio,@Mass,@Mass_Change,@Resistance,@Resistance_Change,@Thickness,@Thickness_Change,@Temperature,@Bias,@Minimum,@Persistent_Hits,@Total_Hits,@GMR_Resistance,@GMR_Resistance_Change,@Magnetostriction,@Magnetoresistance,@alphaCH,@betaCH,@Kurtosis,@Skewness,@XradsPMA,@ywindingcount,@zbeta,@Barkhausend,@XialphaCen,@YialphaVal,@XibetaCen,@YibetaVal,@MassCH,@Mean,@Print_No,@Q_Factor,@StDev,@SampleFilename,@Tag,@TempC,@ThicknessCH,@TkMalpha,@TkMbeta,@Saturation,@Bs)";
						// Assignments index the row by position only, so a source query whose
						// columns come back in another order would put values into the wrong
						// columns without an error.
						Hue.Value = OL_DRow[0];
						Capacitance.Value = OL_DRow[1];
						Time.Value = OL_DRow[2];
						Capacitance_Change.Value = OL_DRow[3];
						Inductance.Value = OL_DRow[4];
						Loss_Ratio.Value = OL_DRow[5];
						Mass.Value = OL_DRow[6];
						Mass_change.Value = OL_DRow[7];
						Resistance.Value = OL_DRow[8];
						Resistance_Change.Value = OL_DRow[9];
						Thickness.Value = OL_DRow[10];

						Thickness_Change.Value = OL_DRow[11];
						Temperature.Value = OL_DRow[12];
						Bias.Value = OL_DRow[13];
						Minimum.Value = OL_DRow[14];
						Persistent_Hits.Value = OL_DRow[15];
						Total_Hits.Value = OL_DRow[16];
						GMR_Resistance.Value = OL_DRow[17];
						GMR_Resistance_Change.Value = OL_DRow[18];
						Magnetostriction.Value = OL_DRow[19];
						Magnetoresistance.Value = OL_DRow[20];

						alphaCH.Value = OL_DRow[21];
						betaCH.Value = OL_DRow[22];
						Kurtosis.Value = OL_DRow[23];
						Skewness.Value = OL_DRow[24];
						XradsPMA.Value = OL_DRow[25];
						ywindingcount.Value = OL_DRow[26];
						zbeta.Value = OL_DRow[27];
						Barkhausend.Value = OL_DRow[28];
						XialphaCen.Value = OL_DRow[29];
						YialphaVal.Value = OL_DRow[30];
						XibetaCen.Value = OL_DRow[31];

						YibetaVal.Value = OL_DRow[32];
						MassCH.Value = OL_DRow[33];
						Mean.Value = OL_DRow[34];
						Print_No.Value = OL_DRow[35];
						Q_Factor.Value = OL_DRow[36];
						StDev.Value = OL_DRow[37];
						SampleFilename.Value = OL_DRow[38];
						Tag.Value = OL_DRow[39];
						TempC.Value = OL_DRow[40];
						ThicknessCH.Value = OL_DRow[41];
						TkMalpha.Value = OL_DRow[42];

						TkMbeta.Value = OL_DRow[43];
						Saturation.Value = OL_DRow[44];
						// Bs takes field 45, the last one read; source columns beyond index 45 are
						// ignored, and fewer than 46 make the indexer throw and the whole load
						// roll back.
						Bs.Value = OL_DRow[45];

						cmd.ExecuteNonQuery();
					}
					// One commit covers every row, so a failure on any row leaves the target
					// database as it was before the call.
					tr.Commit();
				}
			}
			catch (Exception)
			{
				// The exception is passed on unchanged after the finally block closes the
				// connection.
				throw;
			}
			finally
			{
				// Closes the connection on both paths so the database file is not left open after
				// an error.
				con.Close();
			}
		}
	}
}
