-- Part of the SQL Server stand-in (stubs/SqlServer): the tables of its stored procedures (Procedures.cs),
-- which no SQL of the program names, and their rows for the seed store (n_customer f_seq 1).

-- pr_callcid_insert / pr_restcid_select: the caller-ID log.
CREATE TABLE N_CALLCID (
    f_seq INTEGER PRIMARY KEY AUTOINCREMENT,
    f_hpno TEXT NOT NULL DEFAULT '',
    f_bran_cd TEXT NOT NULL DEFAULT '',
    f_custseq TEXT NOT NULL DEFAULT '',
    f_regdte TEXT NOT NULL DEFAULT ''
);

-- The store's surcharge and delay settings (one row per store, f_seq = n_customer.f_seq).
-- Flags '1' = on; the *GBN types 1 = won, 2 = percent; R_NHT1_TIMEF/E the night window (HHmm);
-- F_ADDFEE1 is added when a fee reaches F_ADDAMT1; F_STOREKONGI the agency's current delay (minutes);
-- F_ORDERDELAY_ADD the pre-booking step ('1'..'4'); F_ADD_DELAY the rider waiting minutes.
CREATE TABLE N_CUSTOMER_HAL (
    f_seq INTEGER PRIMARY KEY,
    R_HAL_SNOW TEXT NOT NULL DEFAULT '0', R_HAL_RAIN INTEGER NOT NULL DEFAULT 0, R_HAL_RSGBN TEXT NOT NULL DEFAULT '1',
    R_HAL_H TEXT NOT NULL DEFAULT '0', R_HAL_K INTEGER NOT NULL DEFAULT 0, R_HAL_KHGBN TEXT NOT NULL DEFAULT '1',
    R_HAL_ICE TEXT NOT NULL DEFAULT '0', R_HAL_I INTEGER NOT NULL DEFAULT 0, R_HAL_IGBN TEXT NOT NULL DEFAULT '1',
    R_HAL_NHT TEXT NOT NULL DEFAULT '0', R_HAL_KONG INTEGER NOT NULL DEFAULT 0, R_HAL_KNGBN TEXT NOT NULL DEFAULT '1',
    R_HAL_C INTEGER NOT NULL DEFAULT 0, R_HAL_CGBN TEXT NOT NULL DEFAULT '1',
    R_NHT1_TIMEF TEXT NOT NULL DEFAULT '', R_NHT1_TIMEE TEXT NOT NULL DEFAULT '',
    F_ADDAMT1 INTEGER NOT NULL DEFAULT 0, F_ADDFEE1 INTEGER NOT NULL DEFAULT 0,
    F_STOREKONGI TEXT NOT NULL DEFAULT '', F_ORDERDELAY_ADD TEXT NOT NULL DEFAULT '', F_ADD_DELAY TEXT NOT NULL DEFAULT '',
    F_POS_INQGBN TEXT NOT NULL DEFAULT ''
);

-- pr_cust_addamt: the store's extra for a dong.
CREATE TABLE N_STORE_DONGADD (f_custseq TEXT NOT NULL, f_dongnm TEXT NOT NULL, f_addamt INTEGER NOT NULL DEFAULT 0);

-- pr_store_dongbungiamt: the fee for a dong and main lot number (f_bungi '0' = the rest of the dong).
CREATE TABLE N_STORE_DONGBUNGI (f_custseq TEXT NOT NULL, f_dongnm TEXT NOT NULL, f_bungi TEXT NOT NULL DEFAULT '0', f_amt INTEGER NOT NULL DEFAULT 0);

-- pr_store_dongamt2_test: the area fee by dong, optionally for one building and/or lot ('' = any).
CREATE TABLE N_STORE_DONGAMT (f_custseq TEXT NOT NULL, f_dongnm TEXT NOT NULL, f_bld TEXT NOT NULL DEFAULT '', f_bungi TEXT NOT NULL DEFAULT '', f_amt INTEGER NOT NULL DEFAULT 0);

-- pr_store_dongamt2_polygon: fee polygons, vertices "lat,lng;lat,lng;..."; f_gbn 1 replaces the base fee,
-- 2 is added to it, 3 is added after the surcharges (fee modes 9 and 10; other modes use f_amt only).
CREATE TABLE N_STORE_POLYGON (f_seq INTEGER PRIMARY KEY AUTOINCREMENT, f_custseq TEXT NOT NULL, f_gbn TEXT NOT NULL DEFAULT '1',
    f_amt INTEGER NOT NULL DEFAULT 0, f_points TEXT NOT NULL);

-- pr_cust_condition1 / pr_store_dongamt2_test2: distance bands [f_km_from, f_km_to) in km, store-wide
-- (f_dongnm '') or for one dong; beyond every band the store's R_BASIC_* / R_ADD_* settings apply.
CREATE TABLE N_STORE_DISTAMT (f_custseq TEXT NOT NULL, f_dongnm TEXT NOT NULL DEFAULT '', f_km_from REAL NOT NULL, f_km_to REAL NOT NULL,
    f_amt INTEGER NOT NULL DEFAULT 0);

-- The seed store: its surcharges set up but off (night window 22:00-06:00).
INSERT INTO N_CUSTOMER_HAL (f_seq, R_HAL_RAIN, R_HAL_K, R_HAL_I, R_HAL_NHT, R_HAL_KONG, R_NHT1_TIMEF, R_NHT1_TIMEE, F_ADDAMT1, F_ADDFEE1)
    VALUES (1, 500, 1000, 500, '0', 1000, '2200', '0600', 10000, 0);
INSERT INTO N_STORE_DONGADD (f_custseq, f_dongnm, f_addamt) VALUES ('1', '노형동', 500);
INSERT INTO N_STORE_DONGBUNGI (f_custseq, f_dongnm, f_bungi, f_amt) VALUES ('1', '연동', '0', 3500), ('1', '연동', '272', 3000);
INSERT INTO N_STORE_DONGAMT (f_custseq, f_dongnm, f_bld, f_bungi, f_amt) VALUES ('1', '연동', '', '', 3500), ('1', '노형동', '', '', 4000);
INSERT INTO N_STORE_POLYGON (f_custseq, f_gbn, f_amt, f_points)
    VALUES ('1', '2', 1000, '33.470,126.470;33.470,126.500;33.500,126.500;33.500,126.470');
INSERT INTO N_STORE_DISTAMT (f_custseq, f_dongnm, f_km_from, f_km_to, f_amt) VALUES ('1', '', 0, 2, 3000), ('1', '', 2, 4, 3500);
