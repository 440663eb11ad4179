CREATE TABLE ZLock (Tag TEXT, Time TEXT, Mass_Change REAL, Thickness_Change REAL, Mass REAL, Magnitude REAL, Kurtosis REAL, Amplitude REAL, Orbit REAL);
CREATE TABLE ZLock1 (Tag TEXT, Time TEXT, Mass_Change REAL, Thickness_Change REAL, Mass REAL, Magnitude REAL, Kurtosis REAL, Amplitude REAL, Orbit REAL);
CREATE TABLE ZLock8 (Tag TEXT, Time TEXT, Mass_Change REAL, Thickness_Change REAL, Mass REAL, Magnitude REAL, Kurtosis REAL, Amplitude REAL, Orbit REAL);
CREATE TABLE ZLock81 (Tag TEXT, Time TEXT, Mass_Change REAL, Thickness_Change REAL, Mass REAL, Magnitude REAL, Kurtosis REAL, Amplitude REAL, Orbit REAL);
