/*
 * Loads report rows and coordinate data and defines the plain value types that carry them.
 * Data.BuildReport gets three protocol row sets through a PeLib instance created in the
 * constructor and joins them. It then derives numeric ordering keys from each row's Location and
 * Band and returns the rows sorted by the first key. Each other public method of Data opens a
 * read-only SQLite connection to the given file, runs one query per call or per list item, and
 * maps rows into XYZ, TenTwenty or BAPair objects. If an exception is thrown, the method shows a
 * message box and returns what it had gathered so far. BAPair extends BALocation, which extends
 * XYZ, so one pair carries two sets of coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Subsystem
{
    // Data Classes
    public class Data
    {
        /// <summary>
        /// Created once per Data instance and shared by the three protocol loaders, so each
        /// BuildReport call goes through the same PeLib object.
        /// </summary>
        PeLib _PL;
        // constructor
        public Data()
        {
            this._PL = new PeLib();
        }

        // BUILD THE REPORT DATA
        // FFT and 12-15-18 analysis table items
        List<ProtocolRpt> GetFFT()
        {
            // Both string arguments are passed through unchanged; what they select is decided
            // inside PeLib.
            return this._PL.LoadFFTProtocol("Foci FFT e:P: Port-Pad Pass", "Foci rhodamine No Cap");
        }

        // JT and F analysis table items
        List<ProtocolRpt> GetJTF()
        {
            return this._PL.LoadRALVENIAProtocol("Foci RALVENIA  e:P: Port-Pad Pass", "Foci rhodamine No Cap");
        }

        // Phase analysis table items
        List<ProtocolRpt> GetPhase()
        {
            return this._PL.LoadPhaseProtocol("Foci Phase  e:P: Port-Pad Pass", "Foci rhodamine No Cap");
        }

        /// <summary>
        /// Concatenates the FFT, JTF and Phase rows in that order, fills Index1, BandID and Index2
        /// from each row's text, then sorts by Index1. BandCount and RowID are left as they came
        /// from PeLib.
        /// </summary>
        public List<ProtocolRpt> BuildReport()
        {
            // get the 3 sets of data items
            List<ProtocolRpt> rpt = GetFFT();
            // GetFFT's list is the one extended here, so the result holds the FFT rows first, then
            // JTF rows, then Phase rows.
            rpt.AddRange(GetJTF());
            rpt.AddRange(GetPhase());

            // convert the BA Locations to numbers for ordering by Bitmap in Pe3D
            // also convert the BA Bands to numbers for ordering by Band
            foreach (ProtocolRpt p in rpt)
            {
                // Convert Locations
                string[] vals = p.Location.Split('-');

                // Skipped when Location is empty or starts with '-', and then Index1 and BandID
                // keep whatever values PeLib gave them.
                if (vals[0].Length > 0)
                {
                    int iAlpha = 0;
                    // A trailing "A" adds one to the key, so an "A" variant always sorts right
                    // after the same number without it.
                    if (vals[0].Substring(vals[0].Length - 1, 1) == "A")
                        iAlpha = 1;

                    // Drops the last character whatever it is, so "12B" gives "12" and iAlpha
                    // stays 0.
                    string num = vals[0].Substring(0, vals[0].Length - 1);
                    if (num == "11")
                        num = "A";
                    if (num == "12")
                        num = "B";
                    if (num == "13")
                        num = "A";
                    if (num == "15")
                        num = "B";

                    // "A" and "B" are parsed as hexadecimal, giving 10 and 11. For example, "7A"
                    // gives 7*2+1 = 15, and "12B" becomes "B", so 11*2+0 = 22. Because "11" and
                    // "13" both become "A", "11A" and "13A" get the same key, 21.
                    int b1 = (num == "A" || num == "B" ? Convert.ToInt32(num, 16) : Convert.ToInt32(num)) * 2 + iAlpha;
                    p.Index1 = b1;

                    // Also assign the Band order
                    p.BandID = getBandOrder(p.Band);
                }

                // Only locations containing "Junc" get a second key, and it is read from the text
                // after the first '-'. Other rows keep their incoming Index2.
                if (p.Location.IndexOf("Junc") != -1) // Super gross
                {
                    int iAlpha = 0;
                    // Same rule as the first part: a trailing "A" adds one after doubling.
                    if (vals[1].Substring(vals[1].Length - 1, 1) == "A")
                        iAlpha = 1;

                    string num2 = vals[1].Substring(0, vals[1].Length - 1);
                    if (num2 == "13")
                        num2 = "A";
                    if (num2 == "15")
                        num2 = "B";

                    if (num2 == "11")
                        num2 = "A";
                    if (num2 == "12")
                        num2 = "B";

                    // Same mapping as Index1. For example, "13A" becomes "A", so 10*2+1 = 21.
                    int b2 = (num2 == "A" || num2 == "B" ? Convert.ToInt32(num2, 16) : Convert.ToInt32(num2)) * 2 + iAlpha;
                    p.Index2 = b2;
                }
            }

            // LINQ OrderBy is stable, so rows with equal Index1 keep the FFT, JTF, Phase order
            // from the concatenation.
            return rpt.OrderBy(o => o.Index1).ToList();
        }

        /// <summary>
        /// Maps a band name to its sort position. The match is exact and case-sensitive, and no
        /// case returns 8.
        /// </summary>
        int getBandOrder(string s)
        {
            switch (s)
            {
                case "Delta": { return 0; }
                case "Theta": { return 1; }
                case "Alpha": { return 2; }
                case "Beta": { return 3; }

                case "Gamma": { return 4; }

                case "FA1": { return 5; }
                case "FA2": { return 6; }
                case "FA3": { return 7; }

                case "Freq": { return 9; }
                case "FQpk": { return 10; }
            }

            // Unknown or null band names fall through to 0, so they sort together with "Delta".
            return 0;
        }

        // get the xyz values for the sql list
        public List<BAPair> GetPairCord(string filename, List<BAPair> baList)
        {
            // Open the DB
            System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection("Data Source=" + filename + ";Version=3;Mode=ReadOnly;"); // safe use read only
            // The Open, the queries and the Close all sit inside the try. A failure at any point
            // shows a message box, and the list is still returned with the items before the
            // failure already filled in.
            try
            {
                con.Open();

                // loop the items
                foreach (BAPair p in baList)
                {
                    // get the coords
                    using (System.Data.SQLite.SQLiteCommand com = new System.Data.SQLite.SQLiteCommand("SELECT x, y, z FROM Balocations Where Location = @location", con))
                    {
                        // A null Location1 is sent as an empty string, so the query runs and
                        // simply matches whatever rows have an empty Location.
                        com.Parameters.AddWithValue("@location", p.Location1 ?? string.Empty);

                        using (System.Data.SQLite.SQLiteDataReader r = com.ExecuteReader())
                        {
                            // If several rows match, the last one read wins. If none match, X, Y
                            // and Z keep their previous values. The second lookup below fills X2,
                            // Y2 and Z2 the same way from Location2.
                            while (r.Read())
                            {
                                // Add the Cord to the pair
                                p.X = r.GetInt32(0);
                                p.Y = r.GetInt32(1);
                                p.Z = r.GetInt32(2);
                            }
                        }
                    }

                    // get the coords
                    using (System.Data.SQLite.SQLiteCommand com = new System.Data.SQLite.SQLiteCommand("SELECT x, y, z FROM Balocations Where Location = @location", con))
                    {
                        com.Parameters.AddWithValue("@location", p.Location2 ?? string.Empty);

                        using (System.Data.SQLite.SQLiteDataReader r = com.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                // Add the Cord to the pair
                                p.X2 = r.GetInt32(0);
                                p.Y2 = r.GetInt32(1);
                                p.Z2 = r.GetInt32(2);
                            }
                        }
                    }
                }

                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("SQL Error: " + ex.Message);
            }

            // The pairs are updated in place, so the caller's list and the returned list are the
            // same object.
            return baList;
        }

        // get the values for the tenten list
        public List<TenTwenty> Get1020(string filename, string sql)
        {
            // create the list
            List<TenTwenty> _1020 = new List<TenTwenty>();

            // Open the DB
            System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection("Data Source=" + filename + ";Version=3;Mode=ReadOnly;"); // safe use read only
            // The sql text is run as given, so its column order must match the reads below.
            try
            {
                con.Open();

                // get the coords
                using (System.Data.SQLite.SQLiteCommand com = new System.Data.SQLite.SQLiteCommand(sql, con))
                {
                    using (System.Data.SQLite.SQLiteDataReader r = com.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            TenTwenty tt = new TenTwenty();

                            // Columns 0 to 2 are read as doubles here, while GetSqlList reads the
                            // same positions as integers.
                            tt.x = r.GetDouble(0);
                            tt.y = r.GetDouble(1);
                            tt.z = r.GetDouble(2);
                            // Column 3 must be text and becomes the label in Loc.
                            tt.Loc = r.GetString(3);

                            _1020.Add(tt);
                        }
                    }
                }

                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("SQL Error: " + ex.Message);
            }

            // Empty when the query returns no rows, and partly filled if reading fails partway
            // through.
            return _1020;
        }

        //// get a list of xyz
        public List<XYZ> GetSqlList(string filename, string sql)
        {
            // create the list
            List<XYZ> xyzs = new List<XYZ>();

            // Open the DB
            System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection("Data Source=" + filename + ";Version=3;Mode=ReadOnly;"); // safe use read only
            try
            {
                con.Open();

                // get the coords
                using (System.Data.SQLite.SQLiteCommand com = new System.Data.SQLite.SQLiteCommand(sql, con))
                {
                    using (System.Data.SQLite.SQLiteDataReader r = com.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            // The first three columns of each row become one XYZ, and Col is left
                            // unset.
                            XYZ xyz = new XYZ(r.GetInt32(0), r.GetInt32(1), r.GetInt32(2));
                            xyzs.Add(xyz);
                        }
                    }
                }

                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("SQL Error: " + ex.Message);
            }

            return xyzs;
        }

        //// get a list of bapairs
        public List<BAPair> GetPairList(string filename, string sql)
        {
            // create the list
            List<BAPair> babas = new List<BAPair>();

            // Open the DB
            System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection("Data Source=" + filename + ";Version=3;Mode=ReadOnly;"); // safe use read only
            try
            {
                con.Open();

                // get the coords
                using (System.Data.SQLite.SQLiteCommand com = new System.Data.SQLite.SQLiteCommand(sql, con))
                {
                    using (System.Data.SQLite.SQLiteDataReader r = com.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            BAPair baba = new BAPair();

                            // Only Type and Location are filled. Location1, Location2 and every
                            // coordinate are left at their defaults, for GetPairCord to fill
                            // later.
                            baba.Type = r.GetString(0);
                            baba.Location = r.GetString(1);

                            babas.Add(baba);
                        }
                    }
                }

                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("SQL Error: " + ex.Message);
            }

            return babas;
        }
    }

    /// <summary>
    /// A mutable integer point with an optional color string. The constructor with three arguments
    /// sets X, Y and Z through the properties.
    /// </summary>
    public class XYZ
    {
        int _x;
        int _y;
        int _z;

        /// <summary>
        /// Exposed as Col and never read or written inside this class.
        /// </summary>
        string c; // color

        // properties
        public int X
        {
            get{return this._x;}
            set{this._x = value;}
        }
        public int Y
        {
            get { return this._y; }
            set { this._y = value; }
        }
        public int Z
        {
            get { return this._z; }
            set { this._z = value; }
        }
        public string Col
        {
            get { return this.c; }
            set { this.c = value; }
        }

        // constructors
        public XYZ() {
        }

        public XYZ(int X, int Y, int Z)
        {
            this.X = X;
            this.Y = Y;
            this.Z = Z;
        }
    }
    /// <summary>
    /// A point with double coordinates and a label, filled row by row by Get1020.
    /// </summary>
    public class TenTwenty
    {
        double _x;
        double _y;
        double _z;
        string _n;

        // properties
        public double x
        {
            get { return this._x; }
            set { this._x = value; }
        }
        public double y
        {
            get { return this._y; }
            set { this._y = value; }
        }
        public double z
        {
            get { return this._z; }
            set { this._z = value; }
        }
        public string Loc
        {
            get { return this._n; }
            set { this._n = value; }
        }

        // constructors
        public TenTwenty() { }
    }
    /// <summary>
    /// A plain holder of voxel coordinates, anatomy labels, area names and a count; nothing here
    /// reads or computes these values.
    /// </summary>
    public class VoxelDescription
    {
        int _voxelNum;
        int _xtal;
        int _ytal;
        int _ztal;
        string _anatA1;
        string _anatB1;
        string _ba1;
        string _sba;
        int _cnt;

        // properties
        public int VoxelNum { get { return this._voxelNum; } set { this._voxelNum = value; } }
        public int Xtal { get { return this._xtal; } set { this._xtal = value; } }
        public int Ytal { get { return this._ytal; } set { this._ytal = value; } }
        public int Ztal { get { return this._ztal; } set { this._ztal = value; } }
        public string AnatA1 { get { return this._anatA1; } set { this._anatA1 = value; } }
        public string AnatB1 { get { return this._anatB1; } set { this._anatB1 = value; } }
        public string BrodmannArea1 { get { return this._ba1; } set { this._ba1 = value; } }
        public string SubBrodmannArea { get { return this._sba; } set { this._sba = value; } }
        public int Count { get { return this._cnt; } set { this._cnt = value; } }

        // constructors
        public VoxelDescription() { }
    }
    /// <summary>
    /// Adds a type, a location name, an on/off flag and a series index to the inherited X, Y and Z.
    /// </summary>
    public class BALocation : XYZ
    {
        string typ, loc;
        int d;
        bool isOn;

        // Properties
        public string Type { get { return this.typ; } set { this.typ = value; } }
        public string Location { get { return this.loc; } set { this.loc = value; } }
        public bool onOff { get { return this.isOn; } set { this.isOn = value; } }
        public int SeriesIndex { get { return this.d; } set { this.d = value; } }

        // constuctor
        public BALocation() { }
    }
    /// <summary>
    /// Holds two endpoints. GetPairCord writes the Location1 coordinates into the inherited X, Y
    /// and Z and the Location2 coordinates into X2, Y2 and Z2.
    /// </summary>
    public class BAPair : BALocation
    {
        string l1, l2;
        int _x2, _y2, _z2;

        // properties
        public string Location1
        {
            get { return this.l1; }
            set { this.l1 = value; }
        }
        public string Location2
        {
            get { return this.l2; }
            set { this.l2 = value; }
        }

        public int X2
        {
            get { return this._x2; }
            set { this._x2 = value; }
        }
        public int Y2
        {
            get { return this._y2; }
            set { this._y2 = value; }
        }
        public int Z2
        {
            get { return this._z2; }
            set { this._z2 = value; }
        }

        // constructor
        public BAPair() { }
    }

    /// <summary>
    /// One report row. Type, Location, Band and Value describe the measurement, and Index1, Index2
    /// and BandID are the ordering keys that BuildReport derives.
    /// </summary>
    public class ProtocolRpt
    {
        string _type;
        string _loc;
        string _band;
        double _val;
        int _b1;
        int _b2;
        int _bandId;
        int _bandCount;
        int _rowId;

        public string Type
        {
            get { return this._type; }
            set { this._type = value; }
        }
        public string Location
        {
            get { return this._loc; }
            set { this._loc = value; }
        }
        public string Band
        {
            get { return this._band; }
            set { this._band = value; }
        }
        public double Value
        {
            get { return this._val; }
            set { this._val = value; }
        }
        /// <summary>
        /// BuildReport sets this only for locations whose first part is not empty, using the
        /// doubling rule shown there.
        /// </summary>
        public int Index1
        {
            get { return this._b1; }
            set { this._b1 = value; }
        }
        public int Index2
        {
            get { return this._b2; }
            set { this._b2 = value; }
        }
        public int BandID
        {
            get { return this._bandId; }
            set { this._bandId = value; }
        }
        /// <summary>
        /// Neither BandCount nor RowID is set by any constructor here.
        /// </summary>
        public int BandCount
        {
            get { return this._bandCount; }
            set { this._bandCount = value; }
        }
        public int RowID
        {
            get { return this._rowId; }
            set { this._rowId = value; }
        }

        // constructors
        public ProtocolRpt() { }
        /// <summary>
        /// b1 and b2 go straight into Index1 and Index2. BuildReport may overwrite them and BandID
        /// afterwards.
        /// </summary>
        public ProtocolRpt(string type, string location, string band, double value, int b1, int b2, int bandid)
        {
            this.Type = type;
            this.Location = location;
            this.Band = band;
            this.Value = value;
            this.Index1 = b1;
            this.Index2 = b2;
            this.BandID = bandid;
        }

    }

    // simple Settings
    public class Settings
    {
        /// <summary>
        /// Exposed as DefaultFileLoc and starts out null, since the constructor sets nothing.
        /// </summary>
        string defaultFileLoc;

        public string DefaultFileLoc
        {
            get { return this.defaultFileLoc;  }
            set { this.defaultFileLoc = value; }
        }

        public Settings()
        {
        }
    }
}
