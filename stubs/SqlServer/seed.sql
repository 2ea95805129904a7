-- Part of the SQL Server stand-in (stubs/SqlServer): the plainest data for one branch (B01) and one store
-- (n_customer f_seq 1) with riders, customers, menu items, codes, notices and today's orders (dates are taken
-- from the clock when the database is created). The store's contract has expired with no calls left and its
-- deposit F_CUST_AMT1 is 0: only a test's own data sets them otherwise.

INSERT INTO n_company (F_BRAN_CD, F_BRAN_NM, f_bran_telno, F_CALLCENTERCD, F_WORK_ENDCHK) VALUES
    ('B01', '제주지사', '0647001234', 'C01', '0'),
    ('B02', '서귀포지사', '0647005678', 'C01', '0');

INSERT INTO N_COMPANY_BRANFEE (F_BRAN_CD, f_SUBWAY_FEE, f_AUTO_FEE, f_DAMAS_FEE, f_VAN_FEE, f_STON_FEE, f_LTON_FEE, f_QUICK_FEE,
    F_FOOD_FEE, F_DEPART_FEE, F_DAERI_FEE, F_CYCLE_FEE, F_PROV_FEE, F_DOCU_FEE, F_DAYDELV_FEE, F_HANG_FEE, F_FOREGIN_FEE, F_MOVE_FEE, F_FLOWER_FEE)
    VALUES ('B01', 0, 3000, 0, 0, 0, 0, 0, 3500, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);

INSERT INTO n_customer (F_SEQ, F_BRAN_CD, F_CUST_COMPNM, F_CUST_PRS, F_CUST_HPNO, F_CUST_DEPT, F_CUST_TELNO,
    F_CUST_ADDRDONG, F_CUST_ADDRDONGNM, F_CUST_POSTNO, F_CUST_ADDR, F_CUST_YAKDO, F_CUST_BANKCDNM, F_CUST_DEPNO, F_CUST_DEPNO_NAME,
    F_LAT, F_LNG, F_SIGUN, R_CONTRACT_CTD, R_CONTRACT_AUTO, R_OPEN_TIMEF, R_OPEN_TIMEE, R_TIME_STD, R_TIME_STDCHK,
    R_DELV_YN, R_SALE_METHOD, F_AMT_YN, R_FEE_YN, R_BASIC_DISTANCE, R_BASIC_AMT, R_ADD_METER, R_ADD_AMT, R_BASIC_DISTANCEM, R_BASIC_DISTANCEM1,
    F_ADJUST_AMT, F_INTERNETSTOP_TIME1, F_STATUS_CHG,
    F_CUST_AMT1, R_CONTRACT_CALLCNT, R_CONTRACT_USECNT, R_CONTRACT_DTES, R_CONTRACT_DTEE, R_MON_FEE)
    VALUES (1, 'B01', '한라식당', '김한라', '01012340001', '', '0647111111',
    '5011010300', '연동', '63125', '제주특별자치도 제주시 연동 272-1', '', '', '', '',
    '33.4890', '126.4900', '제주시', '3', 'N', '0000', '0000', '03', '',
    'Y', '1', 'Y', '1', '2', '3000', '500', '500', '0', '0',
    '0', '', '',
    0, 300, 300, strftime('%Y%m%d','now','localtime','-1 year','-1 day'), strftime('%Y%m%d','now','localtime','-1 day'), 0);

INSERT INTO N_KISA (F_SEQ, F_BRAN_CD, F_KISA_NM, F_KISA_BUN, F_KISA_TELNO, f_kisa_hpno, F_KISA_CARGB, F_KISA_JOBGB, F_KISA_AMT) VALUES
    (1, 'B01', '박기사', '101', '01055550001', '01055550001', '03', '1', 0),
    (2, 'B01', '이기사', '102', '01055550002', '01055550002', '03', '2', 0),
    (3, 'B02', '최기사', '201', '01055550003', '01055550003', '18', '2', 0);

INSERT INTO N_kisaloc (f_phone, f_lat, f_lng, f_addr) VALUES
    ('01055550001', '33.4880', '126.4880', '제주시 연동'),
    ('01055550002', '33.4850', '126.4810', '제주시 노형동');

INSERT INTO N_CUSTOMER_CUST (seq, F_SEQ, F_CUST_COMPNM, F_CUST_PRS, F_CUST_DEPT, F_CUST_EMAIL, F_CUST_HPNO, F_CUST_TELNO,
    F_CUST_ADDRDONG, F_CUST_ADDRDONGNM, F_CUST_ADDR, F_CUST_ADDR_DETAIL, F_CUST_POSTNO, F_CUST_BLD, F_BUNGI, F_CUST_DONGHO, F_SIGUN, F_GBN) VALUES
    (1, 1, '01077770001', '', '', '', '01077770001', '', '5011010300', '연동', '제주시 연동 291-5 한라아파트 101동 1001호', '', '', '한라아파트', '291-5', '101동 1001호', '제주시', 'O'),
    (2, 1, '01077770002', '', '', '', '01077770002', '0647220002', '5011010400', '노형동', '제주시 노형동 925 ', '', '', '', '925', '', '제주시', 'O');

INSERT INTO N_MENU_NM (seq, f_seq, f_goodsnm, f_amt) VALUES
    (1, '1', '김치찌개', '8000'),
    (2, '1', '된장찌개', '8000'),
    (3, '2', '제육볶음', '9000');

-- Today's notice for every store of the branch, and one message of the store to the agency.
INSERT INTO n_kongi (f_title, f_bigo, f_regdte, f_gbn, f_bran_cd, f_kisahpno) VALUES
    ('공지', '오늘은 비 예보가 있습니다', strftime('%Y%m%d','now','localtime'), 'C', 'B01', '');

INSERT INTO N_CUSTKONGI (f_custseq, f_bigo, f_gbn, f_bran_cd) VALUES (1, '배차 부탁드립니다', '', 'B01');

-- Today's orders of the store in several statuses (00 대기, 01 접수, 03 배차, 04 픽업, 16 완료, 18 취소).
INSERT INTO N_ORDER (F_SEQ, F_CUSTOMER_SEQ, F_CUSTOMER_SEQ1, F_CUSTOMER_SEQ2, F_KISA_SEQ, F_DAY_SEQ, F_BRAN_CD, F_STATUS, F_ORDER_DTE,
    F_ORDER_TIME, F_SELECT_TIME, F_PICK_TIME, F_END_TIME, F_REQ_TIME, F_DELV_GBN,
    F_CUST_COMPNM, F_CUST_PRS, F_CUST_HPNO, F_CUST_TELNO, F_CUST_ADDRDONG, F_CUST_ADDRDONGNM, F_CUST_ADDR,
    F_CUST_COMPNM2, F_CUST_HPNO2, F_CUST_ADDRDONG2, F_CUST_ADDRDONGNM2, F_CUST_ADDR2, F_BUNGI, F_BLD, F_DONGHO,
    F_FOOD_AMT, F_ORDER_TOTFEE, F_KISA_FEE, F_ETC4, F_ORDER_GBN, F_ETC1, F_FOOD_NM, F_FOOD_PRICE, F_DISTANCE, F_INPUTDTE, F_REGDTE) VALUES
    (1, 1, 1, 1, NULL, 1, 'B01', '00', strftime('%Y%m%d','now','localtime'), strftime('%H%M','now','localtime','-1 minutes'), '', '', '', '01', '2', '한라식당', '김한라', '01012340001', '0647111111', '5011010300', '연동', '제주시 연동 272-1', '01077770001', '01077770001', '5011010300', '연동', '제주시 연동 291-5 한라아파트 101동 1001호', '291-5', '한라아파트', '101동 1001호', 16000, 3500, 3500, '1', '7', '1', '김치찌개^', '16000^', '', strftime('%Y-%m-%d %H:%M:%S','now','localtime','-1 minutes'), strftime('%Y-%m-%d %H:%M:%S','now','localtime','-1 minutes')),
    (2, 1, 1, 2, NULL, 2, 'B01', '01', strftime('%Y%m%d','now','localtime'), strftime('%H%M','now','localtime','-2 minutes'), '', '', '', '01', '2', '한라식당', '김한라', '01012340001', '0647111111', '5011010300', '연동', '제주시 연동 272-1', '01077770002', '01077770002', '5011010400', '노형동', '제주시 노형동 925 ', '925', '', '', 9000, 4000, 4000, '3', '7', '1', '김치찌개^', '9000^', '', strftime('%Y-%m-%d %H:%M:%S','now','localtime','-2 minutes'), strftime('%Y-%m-%d %H:%M:%S','now','localtime','-2 minutes')),
    (3, 1, 1, 1, 1, 3, 'B01', '03', strftime('%Y%m%d','now','localtime'), strftime('%H%M','now','localtime','-4 minutes'), strftime('%H%M','now','localtime','-3 minutes'), '', '', '01', '2', '한라식당', '김한라', '01012340001', '0647111111', '5011010300', '연동', '제주시 연동 272-1', '01077770001', '01077770001', '5011010300', '연동', '제주시 연동 291-5 한라아파트 101동 1001호', '291-5', '한라아파트', '101동 1001호', 8000, 3500, 3500, '1', '7', '1', '김치찌개^', '8000^', '', strftime('%Y-%m-%d %H:%M:%S','now','localtime','-4 minutes'), strftime('%Y-%m-%d %H:%M:%S','now','localtime','-4 minutes')),
    (4, 1, 1, 2, 2, 4, 'B01', '04', strftime('%Y%m%d','now','localtime'), strftime('%H%M','now','localtime','-6 minutes'), strftime('%H%M','now','localtime','-5 minutes'), strftime('%H%M','now','localtime','-4 minutes'), '', '01', '2', '한라식당', '김한라', '01012340001', '0647111111', '5011010300', '연동', '제주시 연동 272-1', '01077770002', '01077770002', '5011010400', '노형동', '제주시 노형동 925 ', '925', '', '', 17000, 4000, 4000, '7', '7', '1', '김치찌개^', '17000^', '', strftime('%Y-%m-%d %H:%M:%S','now','localtime','-6 minutes'), strftime('%Y-%m-%d %H:%M:%S','now','localtime','-6 minutes')),
    (5, 1, 1, 1, 1, 5, 'B01', '16', strftime('%Y%m%d','now','localtime'), strftime('%H%M','now','localtime','-9 minutes'), strftime('%H%M','now','localtime','-8 minutes'), strftime('%H%M','now','localtime','-7 minutes'), strftime('%H%M','now','localtime','-6 minutes'), '01', '2', '한라식당', '김한라', '01012340001', '0647111111', '5011010300', '연동', '제주시 연동 272-1', '01077770001', '01077770001', '5011010300', '연동', '제주시 연동 291-5 한라아파트 101동 1001호', '291-5', '한라아파트', '101동 1001호', 24000, 3500, 3500, '3', '7', '1', '김치찌개^', '24000^', '', strftime('%Y-%m-%d %H:%M:%S','now','localtime','-9 minutes'), strftime('%Y-%m-%d %H:%M:%S','now','localtime','-9 minutes')),
    (6, 1, 1, 2, NULL, 6, 'B01', '18', strftime('%Y%m%d','now','localtime'), strftime('%H%M','now','localtime','-3 minutes'), '', '', '', '01', '1', '한라식당', '김한라', '01012340001', '0647111111', '5011010300', '연동', '제주시 연동 272-1', '01077770002', '01077770002', '5011010400', '노형동', '제주시 노형동 925 ', '925', '', '', 8000, 0, 0, '1', '7', '1', '김치찌개^', '8000^', '', strftime('%Y-%m-%d %H:%M:%S','now','localtime','-3 minutes'), strftime('%Y-%m-%d %H:%M:%S','now','localtime','-3 minutes'));

-- The completed order's agency-fee ledger row.
INSERT INTO n_order1 (f_seq, f_order_dte, f_gbn, R_SALE_METHOD, F_ORDER_TFEE) VALUES (5, strftime('%Y%m%d','now','localtime'), 'Y', '1', 3500);

-- The list copy that FrmOrder.Order19List.cs reads (DBCONNLOCAL): two of today's orders.
INSERT INTO N_ORDER19 (F_SEQ, F_DAY_SEQ, F_CUSTOMER_SEQ, F_KISA_SEQ, F_CUSTOMER_SEQ2, F_BRAN_CD, F_STATUS, F_ORDER_DTE, F_ORDER_TIME, F_PICK_TIME,
    F_END_TIME, F_SELECT_TIME, F_REQ_TIME, F_DELV_GBN, F_DELV_GBNNM, F_CUST_COMPNM, F_CUST_HPNO2, F_CUST_ADDR2, F_CUST_ADDRDONGNM2, F_KISA_NM,
    F_FOOD_AMT, F_ORDER_TOTFEE, F_ETC4, F_CARD_AMT, CUSTOMER_AMT, F_INPUTDTE, f_inputdte1, F_REGDTE)
    SELECT F_SEQ, F_DAY_SEQ, F_CUSTOMER_SEQ, F_KISA_SEQ, F_CUSTOMER_SEQ2, F_BRAN_CD, F_STATUS, F_ORDER_DTE, F_ORDER_TIME, F_PICK_TIME,
    F_END_TIME, F_SELECT_TIME, F_REQ_TIME, F_DELV_GBN, CASE WHEN F_DELV_GBN = '1' THEN '자체배달' ELSE '배달대행' END, F_CUST_COMPNM, F_CUST_HPNO2,
    F_CUST_ADDR2, F_CUST_ADDRDONGNM2, ifnull((SELECT k.F_KISA_NM FROM N_KISA k WHERE k.F_SEQ = N_ORDER.F_KISA_SEQ), ''),
    F_FOOD_AMT, F_ORDER_TOTFEE, F_ETC4, 0, 0, F_INPUTDTE, F_INPUTDTE, F_REGDTE FROM N_ORDER WHERE F_SEQ IN (1, 3);

-- Codes (FN_CODENM): status 022, payment 008, 023, 024 (vehicle), 025 (goods), 009 (order source); KJOB rider job type.
INSERT INTO N_CODE (F_GRPCD, F_CD, F_CDNM) VALUES
    ('022', '00', '대기'),
    ('022', '01', '접수'),
    ('022', '02', '공유'),
    ('022', '03', '배차'),
    ('022', '04', '픽업'),
    ('022', '05', '집하확인'),
    ('022', '06', '집하-지점도착'),
    ('022', '07', '집하-간선확인'),
    ('022', '08', '직권배송'),
    ('022', '09', '셔틀확인'),
    ('022', '10', '광역셔틀'),
    ('022', '11', '배송-지사도착'),
    ('022', '12', '배송-간선확인'),
    ('022', '13', '배송-지점도착'),
    ('022', '14', '배송확인'),
    ('022', '15', '배송픽업'),
    ('022', '16', '완료'),
    ('022', '17', '예약'),
    ('022', '18', '취소'),
    ('022', '19', '문의'),
    ('022', '20', '콜패스'),
    ('008', '1', '현금'),
    ('008', '2', '신용'),
    ('008', '3', '카드'),
    ('008', '4', '송금'),
    ('008', '5', '착불'),
    ('008', '6', '캐시'),
    ('008', '7', '선결제'),
    ('023', '1', '편도'),
    ('023', '2', '찾아오기'),
    ('023', '3', '외부'),
    ('023', '4', '왕복'),
    ('023', '5', '경유'),
    ('024', '01', '퀵낭'),
    ('024', '02', '지하철'),
    ('024', '03', '오토바이'),
    ('024', '04', '다마스'),
    ('024', '05', '라보'),
    ('024', '06', '3밴'),
    ('024', '07', '6밴'),
    ('024', '08', '1톤'),
    ('024', '09', '1.4톤'),
    ('024', '10', '2.5톤'),
    ('024', '11', '3.5톤'),
    ('024', '12', '5톤'),
    ('024', '13', '8톤'),
    ('024', '14', '11톤'),
    ('024', '15', '백화점'),
    ('024', '16', '심부름'),
    ('024', '17', '대리'),
    ('024', '18', '승용차'),
    ('024', '19', '배달대행'),
    ('024', '20', '자체배달'),
    ('025', '01', '서류'),
    ('025', '02', '1kg미만'),
    ('025', '03', '쇼핑백'),
    ('025', '04', '소박스'),
    ('025', '05', '중박스'),
    ('025', '06', '핸드폰'),
    ('025', '07', '케익'),
    ('025', '08', '꽃'),
    ('025', '09', '떡'),
    ('025', '10', '의류'),
    ('025', '11', '통닭'),
    ('025', '12', '피자'),
    ('025', '13', '족발'),
    ('025', '14', '화분'),
    ('025', '15', '푸드'),
    ('009', '1', '전화'),
    ('009', '2', '인터넷'),
    ('009', '3', '인터콜'),
    ('009', '4', '모바일'),
    ('009', '5', '방문접수'),
    ('009', '6', 'CS'),
    ('009', '7', '포스'),
    ('KJOB', '1', '전속'),
    ('KJOB', '2', '일반');
