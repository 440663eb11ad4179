CREATE TABLE LU_NAME(SOURCE TEXT, Flat TEXT, Flat_Press TEXT, Start TEXT, Start_Press TEXT, "T - 2" TEXT, "T - 2_Press" TEXT);
