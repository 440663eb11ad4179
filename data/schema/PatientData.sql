CREATE TABLE maxtab(location TEXT, delta REAL, theta REAL, alpha REAL, alpha1 REAL, alpha2 REAL, beta REAL, beta1 REAL, beta2 REAL, beta3 REAL, hbeta REAL);
CREATE TABLE maxtabCooked(location TEXT, delta REAL, theta REAL, alpha REAL, alpha1 REAL, alpha2 REAL, beta REAL, beta1 REAL, beta2 REAL, beta3 REAL, hbeta REAL);
