/*
 * Holds band-related values as plain mutable data with no logic. s05list carries a type code, two
 * band numbers, a count and a band list string; ProtocolList adds to ProtocolRpt one on/off flag
 * per named band and a Bands string.
 */
using System;

namespace Subsystem
{
    /// <summary>
    /// Each property reads and writes its backing field directly, with no range or null checks;
    /// numbers start at 0 and BandList at null.
    /// </summary>
    public class s05list
    {
        private int _TYPE;
        private int _PrimaryBand;
        private int _SecondaryBand;
        /// <summary>
        /// BandCount is not computed from BandList, so a caller changing one must update the other.
        /// </summary>
        private int _BandCount;
        private string _BandList;

        public int Type
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        public int PrimaryBand
        {
            get { return _PrimaryBand; }
            set { _PrimaryBand = value; }
        }

        public int SecondaryBand
        {
            get { return _SecondaryBand; }
            set { _SecondaryBand = value; }
        }

        public int BandCount
        {
            get { return _BandCount; }
            set { _BandCount = value; }
        }

        public string BandList
        {
            get { return _BandList; }
            set { _BandList = value; }
        }
    }

    public class ProtocolList : ProtocolRpt
    {
        /// <summary>
        /// Each flag is independent: setting Alpha leaves Alpha1 and Alpha2 unchanged, and no flag
        /// rebuilds Bands.
        /// </summary>
        private bool _Delta;
        private bool _Theta;
        private bool _Alpha;
        private bool _Alpha1;
        private bool _Alpha2;
        private bool _Beta;
        private bool _Beta1;
        private bool _Beta2;
        private bool _Beta3;
        private bool _Hbeta;
        private string _Bands;

        public bool Delta { get { return _Delta; } set { _Delta = value; } }
        public bool Theta { get { return _Theta; } set { _Theta = value; } }
        public bool Alpha { get { return _Alpha; } set { _Alpha = value; } }
        public bool Alpha1 { get { return _Alpha1; } set { _Alpha1 = value; } }
        public bool Alpha2 { get { return _Alpha2; } set { _Alpha2 = value; } }
        public bool Beta { get { return _Beta; } set { _Beta = value; } }
        public bool Beta1 { get { return _Beta1; } set { _Beta1 = value; } }
        public bool Beta2 { get { return _Beta2; } set { _Beta2 = value; } }
        public bool Beta3 { get { return _Beta3; } set { _Beta3 = value; } }
        public bool Hbeta { get { return _Hbeta; } set { _Hbeta = value; } }
        public string Bands { get { return _Bands; } set { _Bands = value; } }
    }
}
