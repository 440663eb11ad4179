namespace metricsplus
{
	// Database names (files under Globals.dbPath) that Raw and Form1 read and write.
	public static class Folders
	{
		// ASAP_APP + RESULTS_PATH: the results database (location, coordinate_Metrics, Test_Resulta, one table per protocol).
		public const string ASAP_APP = "ASAP";
		public const string RESULTS_PATH = "Results";
		// The run database (utest_metrics_summary, Rbands, Zbands).
		public const string RD_PATH = "RD";
	}
}
