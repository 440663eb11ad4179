namespace ZALDARIO
{
    // The names and texts ReportService uses.
    public static class Constants
    {
        // netmatch's result columns
        public const string matching = "matching";
        public const string matchingpercent = "matchingpercent";
        public const string matchingkva = "matchingkva";

        // the report database; also the location whose tables carry its name as prefix (sim_rpt_skpeakw_freq)
        public const string base1 = "sim";
        // report table prefix, and the prefixes of the <x>_rpt_mth tables netmatch reads
        public const string rpt = "rpt";
        public const string scl = "scl";
        public const string netm = "net";

        // band names by frequency
        public const string low = "low";
        public const string net48 = "4-8";
        public const string net812 = "8-12";
        public const string net810 = "8-10";
        public const string net1215 = "12-15";
        public const string net1518 = "15-18";
        public const string net1825 = "18-25";
        public const string macro = "macro";

        public const string CsvFilter = "CSV files (*.csv)|*.csv";
        public const string CsvDelimiter = ",";
        public const string MsgPoints = "The file is not a ";
        public const string MsgMisMatch = " points file.";

        // columns of <x>_rpt_skpeakw_freq and the names the report gives them
        public const string FreqBand = "FreqBand";
        public const string NetName = "NetName";
        public const string frequency = "frequency";
        public const string ColBus = "ColBus";
        public const string kvabin = "kvabin";
        public const string kvacycle3 = "kvacycle3";
        public const string ColOverUnder = "ColOverUnder";
        public const string ColFreqBand = "Freq Band";
        public const string ColNetName = "Net Name";
        public const string ColKva2 = "kVA bin";
        public const string ColKva1 = "kVA cycle";
    }
}
