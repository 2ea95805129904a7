-- Part of the SQL Server stand-in (stubs/SqlServer): the address picker of FrmMain (dataview1),
-- which no SQL of the first commit names, and its rows for the seed store (n_customer f_seq 1).

-- The store's delivery dongs: dataGridView2's list. f_buildingbun is the dong code, f_addr_name
-- the si/gun, f_lat/f_lng the dong's centre.
CREATE TABLE N_ADDR_DONG (
    f_custseq TEXT NOT NULL DEFAULT '',
    f_buildingbun TEXT NOT NULL DEFAULT '',
    f_dong_name TEXT NOT NULL DEFAULT '',
    f_lat TEXT NOT NULL DEFAULT '',
    f_lng TEXT NOT NULL DEFAULT '',
    f_addr_name TEXT NOT NULL DEFAULT ''
);

-- The places in each dong (f_buildingbun1 = its dong code). f_oldnewgbn 'O' = lot address
-- (data_dong1), 'Y' = road address (data_dong2). f_gbn '1' building, '2' shop. f_amt, f_amt3 and
-- f_amt4 are the fees of the store fee types (R_FEE_YN) other, '3' and '4'.
CREATE TABLE N_ADDR_DTL (
    f_bunho INTEGER PRIMARY KEY AUTOINCREMENT,
    f_oldnewgbn TEXT NOT NULL DEFAULT 'O',
    f_gbn TEXT NOT NULL DEFAULT '1',
    f_buildingbun1 TEXT NOT NULL DEFAULT '',
    f_dong_name1 TEXT NOT NULL DEFAULT '',
    f_addr TEXT NOT NULL DEFAULT '',
    f_bungi TEXT NOT NULL DEFAULT '',
    f_extra TEXT NOT NULL DEFAULT '',
    f_lat TEXT NOT NULL DEFAULT '',
    f_lng TEXT NOT NULL DEFAULT '',
    c_addr_name TEXT NOT NULL DEFAULT '',
    f_amt INTEGER NOT NULL DEFAULT 0,
    f_amt3 INTEGER NOT NULL DEFAULT 0,
    f_amt4 INTEGER NOT NULL DEFAULT 0
);

INSERT INTO N_ADDR_DONG (f_custseq, f_buildingbun, f_dong_name, f_lat, f_lng, f_addr_name) VALUES
    ('1', '5011010100', '이도이동', '33.4996', '126.5312', '제주시'),
    ('1', '5011010300', '연동', '33.4890', '126.4930', '제주시'),
    ('1', '5011010400', '노형동', '33.4836', '126.4812', '제주시');

INSERT INTO N_ADDR_DTL (f_oldnewgbn, f_gbn, f_buildingbun1, f_dong_name1, f_addr, f_bungi, f_extra, f_lat, f_lng, c_addr_name, f_amt, f_amt3, f_amt4) VALUES
    ('O', '1', '5011010100', '이도이동', '대림아파트', '1289', '101동', '33.4981', '126.5330', '제주시', 3000, 3500, 4000),
    ('O', '1', '5011010100', '이도이동', '도남빌라', '1301-2', '', '33.4962', '126.5290', '제주시', 3000, 3500, 4000),
    ('O', '2', '5011010100', '이도이동', '이도상가', '1290', '', '33.4990', '126.5321', '제주시', 3000, 3500, 4000),
    ('O', '1', '5011010300', '연동', '한라아파트', '291-5', '101동', '33.4875', '126.4925', '제주시', 3500, 4000, 4500),
    ('O', '1', '5011010400', '노형동', '노형아이파크', '925', '', '33.4851', '126.4790', '제주시', 4000, 4500, 5000),
    ('Y', '1', '5011010100', '이도이동', '도남로 100', '', '', '33.4975', '126.5305', '제주시', 3000, 3500, 4000),
    ('Y', '1', '5011010400', '노형동', '노형로 400', '', '', '33.4845', '126.4801', '제주시', 4000, 4500, 5000);
