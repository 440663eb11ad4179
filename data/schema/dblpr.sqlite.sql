-- dblpr.sqlite: Correlation.Coor2 (MHL/SKF CPUs, their tags, X and Y per array point 1..30).
-- ArrayData holds both layouts the form reads: one row per tag with ArrayPoint<n>_Y/_YF (tags of a CPU),
-- and rows (tag, Y, YF, tipo = 'ArrayPoint<n>') for the analog signal data.
CREATE TABLE Data (CPU TEXT, IP TEXT);
CREATE TABLE Cores (IP TEXT, Nombre TEXT, Tag1 TEXT, Tag2 TEXT, Tag3 TEXT, Tag4 TEXT, Tag5 TEXT, Tag6 TEXT, Tag7 TEXT, Tag8 TEXT, Tag9 TEXT, Tag10 TEXT);
CREATE TABLE ArrayPoint1 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint2 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint3 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint4 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint5 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint6 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint7 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint8 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint9 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint10 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint11 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint12 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint13 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint14 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint15 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint16 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint17 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint18 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint19 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint20 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint21 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint22 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint23 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint24 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint25 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint26 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint27 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint28 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint29 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayPoint30 (tag TEXT, X REAL, XF REAL);
CREATE TABLE ArrayData (tag TEXT, Y REAL, YF REAL, tipo TEXT, ArrayPoint1_Y REAL, ArrayPoint1_YF REAL, ArrayPoint2_Y REAL, ArrayPoint2_YF REAL, ArrayPoint3_Y REAL, ArrayPoint3_YF REAL, ArrayPoint4_Y REAL, ArrayPoint4_YF REAL, ArrayPoint5_Y REAL, ArrayPoint5_YF REAL, ArrayPoint6_Y REAL, ArrayPoint6_YF REAL, ArrayPoint7_Y REAL, ArrayPoint7_YF REAL, ArrayPoint8_Y REAL, ArrayPoint8_YF REAL, ArrayPoint9_Y REAL, ArrayPoint9_YF REAL, ArrayPoint10_Y REAL, ArrayPoint10_YF REAL, ArrayPoint11_Y REAL, ArrayPoint11_YF REAL, ArrayPoint12_Y REAL, ArrayPoint12_YF REAL, ArrayPoint13_Y REAL, ArrayPoint13_YF REAL, ArrayPoint14_Y REAL, ArrayPoint14_YF REAL, ArrayPoint15_Y REAL, ArrayPoint15_YF REAL, ArrayPoint16_Y REAL, ArrayPoint16_YF REAL, ArrayPoint17_Y REAL, ArrayPoint17_YF REAL, ArrayPoint18_Y REAL, ArrayPoint18_YF REAL, ArrayPoint19_Y REAL, ArrayPoint19_YF REAL, ArrayPoint20_Y REAL, ArrayPoint20_YF REAL, ArrayPoint21_Y REAL, ArrayPoint21_YF REAL, ArrayPoint22_Y REAL, ArrayPoint22_YF REAL, ArrayPoint23_Y REAL, ArrayPoint23_YF REAL, ArrayPoint24_Y REAL, ArrayPoint24_YF REAL, ArrayPoint25_Y REAL, ArrayPoint25_YF REAL, ArrayPoint26_Y REAL, ArrayPoint26_YF REAL, ArrayPoint27_Y REAL, ArrayPoint27_YF REAL, ArrayPoint28_Y REAL, ArrayPoint28_YF REAL, ArrayPoint29_Y REAL, ArrayPoint29_YF REAL, ArrayPoint30_Y REAL, ArrayPoint30_YF REAL);
