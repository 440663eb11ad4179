CREATE TABLE utest_metrics_summary (ProtocolName, Application);
CREATE TABLE Rbands (region, filename, Band, Level, MaxNMtrs, MaxDiff, MtrsAtLimit, PctAtLimit, numoflocations, dataset, Tcolumn, Trow);
CREATE TABLE Zbands (region, filename, Band, Level, MaxNMtrs, MaxDiff, MtrsAtLimit, PctAtLimit, numoflocations, dataset);
