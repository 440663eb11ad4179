CREATE TABLE ZLock (Tag TEXT, Time TEXT, Mass_Change REAL, Thickness_Change REAL, Mass REAL, Magnitude REAL, Kurtosis REAL, Amplitude REAL, Orbit REAL);
CREATE TABLE ZLock1 (Tag TEXT, Time TEXT, Mass_Change REAL, Thickness_Change REAL, Mass REAL, Magnitude REAL, Kurtosis REAL, Amplitude REAL, Orbit REAL);
CREATE TABLE ZLock8 (Tag TEXT, Time TEXT, Mass_Change REAL, Thickness_Change REAL, Mass REAL, Magnitude REAL, Kurtosis REAL, Amplitude REAL, Orbit REAL);
CREATE TABLE ZLock81 (Tag TEXT, Time TEXT, Mass_Change REAL, Thickness_Change REAL, Mass REAL, Magnitude REAL, Kurtosis REAL, Amplitude REAL, Orbit REAL);
CREATE TABLE Lock (region REAL, filename REAL, Band REAL, Level REAL, MaxNMtrs REAL, MaxDiff REAL, MtrsAtLimit REAL, PctAtLimit REAL, numoflocations REAL, dataset REAL, Tcolumn REAL, Trow REAL);
CREATE TABLE Lock1 (region REAL, filename REAL, Band REAL, Level REAL, MaxNMtrs REAL, MaxDiff REAL, MtrsAtLimit REAL, PctAtLimit REAL, numoflocations REAL, dataset REAL, Tcolumn REAL, Trow REAL);
CREATE TABLE Lock8 (region REAL, filename REAL, Band REAL, Level REAL, MaxNMtrs REAL, MaxDiff REAL, MtrsAtLimit REAL, PctAtLimit REAL, numoflocations REAL, dataset REAL, Tcolumn REAL, Trow REAL);
CREATE TABLE Lock81 (region REAL, filename REAL, Band REAL, Level REAL, MaxNMtrs REAL, MaxDiff REAL, MtrsAtLimit REAL, PctAtLimit REAL, numoflocations REAL, dataset REAL, Tcolumn REAL, Trow REAL);
CREATE TABLE LockName (Code TEXT, Name TEXT);
