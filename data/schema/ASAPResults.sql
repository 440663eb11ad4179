CREATE TABLE location (LocationID INTEGER, LocationName TEXT);
CREATE TABLE coordinate_Metrics (CoordinateID INTEGER, LocationID INTEGER, UtID TEXT, XPosition INTEGER, YPosition INTEGER, ZPosition INTEGER, RawValue TEXT);
CREATE TABLE Test_Resulta (UtID TEXT, Band_1 TEXT, Band_2 TEXT, Band_3 TEXT, Band_4 TEXT, Band_5 TEXT, Band_6 TEXT, Band_7 TEXT, Band_8 TEXT, Band_9 TEXT, Band_10 TEXT, Band_11 TEXT, Band_12 TEXT);
