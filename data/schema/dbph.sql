CREATE TABLE cfgFFTMaster(protocoledname TEXT, SelectList TEXT);
CREATE TABLE cfgFFTcustom(protocoledname TEXT, customprotocol TEXT, ID TEXT, Band TEXT, Value REAL, Location TEXT);
CREATE TABLE TableGroup(protocoledname TEXT, customprotocol TEXT, ch1 TEXT, ch2 TEXT, ch3 TEXT, ch4 TEXT, ch5 TEXT, ch6 TEXT, ch7 TEXT, ch8 TEXT);
CREATE TABLE FFT_METRICS_SEL(H TEXT, Xt_data TEXT, Xt_date REAL);
CREATE TABLE FFTRaw3(channel TEXT);
CREATE TABLE FFTRaw3Cooked(channel TEXT);
CREATE TABLE lightfile(filename TEXT, filenameCooked TEXT);
