/*
 * Holds one store's settings as public static strings and fills them from the database in one
 * call. LoadSession opens one DBCONN and reads the store row by sequence number. It then uses that
 * row's branch code to read the branch row and its fee rows in one batch before closing the
 * connection. Every value is stored as text through ToString, so amounts, distances and
 * coordinates stay strings until a reader parses them. Fields not assigned by LoadSession keep
 * their declared defaults.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace CUSTPOS
{
    /// <summary>
    /// The session: the store this program runs for (Settings.StoreSeq) and the values of its
    /// n_customer, n_company and N_COMPANY_BRANFEE rows, which FrmMain and FrmOrder read as
    /// FrmMain.v_*. LoadSession fills them once at start, before the forms open.
    /// </summary>
    public partial class FrmMain
    {
        /// <summary>
        /// Taken from the row's own F_SEQ column, not copied from Settings.StoreSeq, so it holds
        /// the value as the database formats it.
        /// </summary>
        public static string v_SEQ = "";
        public static string v_BRAN_CD = "";
        public static string v_BRAN_CDNM = "";
        public static string v_CUST_COMPNM = "";
        public static string v_CUST_PRS = "";
        public static string v_CUST_HPNO = "";
        public static string v_CUST_DEPT = "";
        public static string v_CUST_TELNO = "";
        public static string v_CUST_ADDRDONG = "";
        public static string v_CUST_ADDRDONGNM = "";
        public static string v_CUST_POSTNO = "";
        public static string v_CUST_ADDR = "";
        public static string v_CUST_YAKDO = "";
        public static string v_CUST_BANKCDNM = "";
        public static string v_CUST_DEPNO = "";
        public static string v_CUST_DEPNO_NAME = "";
        /// <summary>
        /// The "0" defaults are replaced on load; a NULL column gives DBNull, whose ToString is an
        /// empty string, so such a field ends up "" rather than "0".
        /// </summary>
        public static string v_lat = "0";
        public static string v_lng = "0";
        public static string v_areanm = "";
        public static string v_FOOD_FEE = "0";
        public static string v_R_CONTRACT_CTD = "";
        public static string v_CONTRACT_AUTO = "";
        public static string v_R_OPEN_TIMEF = "";
        public static string v_R_OPEN_TIMEE = "";
        /// <summary>
        /// This and v_R_TIME_STD both receive R_TIME_STD during load, so the two start out equal.
        /// </summary>
        public static string v_R_TIME_STD1 = "0";
        public static string V_R_TIME_STDCHK = "";
        public static string v_R_TIME_STD = "";
        public static string v_R_DELV_YN = "";
        public static string v_R_SALE_METHOD = "";
        public static string v_AMT_YN = "";
        public static string v_R_FEE_YN = "";
        public static string v_R_BASIC_DISTANCE = "0";
        public static string v_R_BASIC_AMT = "0";
        public static string v_R_ADD_METER = "0";
        public static string v_R_ADD_AMT = "0";
        public static string v_R_BASIC_DISTANCEM = "0";
        public static string v_R_BASIC_DISTANCEM1 = "0";
        public static string v_F_ADJUST_AMT = "0";
        public static string v_INTERNETSTOP_TIME1c = "";
        public static string v_F_STATUS_CHG = "";
        public static string v_f_callcentercd = "";
        public static string v_WORK_ENDCHK = "";
        public static string v_cust_amt = "";
        public static string v_R_CONTRACT_CALLCNT = "";
        public static string v_R_CONTRACT_DTES = "";
        public static string v_R_CONTRACT_DTEE = "";
        public static string v_R_MON_FEE = "";
        public static string v_ADD_DELAY = "0";
        public static string v_amt11 = "0";
        public static string vf_addamt = "0";
        public static string v_POS_INQGBN = "";

        /// <summary>
        /// Loads the store named by Settings.StoreSeq (n_customer), its branch (n_company) and the
        /// branch's fees (N_COMPANY_BRANFEE) into the session values.
        /// </summary>
        public static void LoadSession()
        {
            DBCONN dbconn = new DBCONN();
            dbconn.Open();
            // StoreSeq is sent as a SQL parameter rather than joined into the text; the query
            // returns every column, and the reads below pick them by name.
            DataSet ds = dbconn.GetDataSet("select * from n_customer where F_SEQ = @seq",
                new SqlParameter("@seq", CUSTPOS.Properties.Settings.Default.StoreSeq));
            // Assumes the sequence matches a row: with no match, Rows[0] throws
            // IndexOutOfRangeException before any session value is set. A column name missing from
            // the table throws ArgumentException partway through the assignments.
            DataRow c = ds.Tables[0].Rows[0];
            v_SEQ = c["F_SEQ"].ToString();
            v_BRAN_CD = c["F_BRAN_CD"].ToString();
            v_CUST_COMPNM = c["F_CUST_COMPNM"].ToString();
            v_CUST_PRS = c["F_CUST_PRS"].ToString();
            v_CUST_HPNO = c["F_CUST_HPNO"].ToString();
            v_CUST_DEPT = c["F_CUST_DEPT"].ToString();
            v_CUST_TELNO = c["F_CUST_TELNO"].ToString();
            v_CUST_ADDRDONG = c["F_CUST_ADDRDONG"].ToString();
            v_CUST_ADDRDONGNM = c["F_CUST_ADDRDONGNM"].ToString();
            v_CUST_POSTNO = c["F_CUST_POSTNO"].ToString();
            v_CUST_ADDR = c["F_CUST_ADDR"].ToString();
            v_CUST_YAKDO = c["F_CUST_YAKDO"].ToString();
            v_CUST_BANKCDNM = c["F_CUST_BANKCDNM"].ToString();
            v_CUST_DEPNO = c["F_CUST_DEPNO"].ToString();
            v_CUST_DEPNO_NAME = c["F_CUST_DEPNO_NAME"].ToString();
            v_lat = c["F_LAT"].ToString();
            v_lng = c["F_LNG"].ToString();
            v_areanm = c["F_SIGUN"].ToString();
            v_R_CONTRACT_CTD = c["R_CONTRACT_CTD"].ToString();
            v_CONTRACT_AUTO = c["R_CONTRACT_AUTO"].ToString();
            v_R_OPEN_TIMEF = c["R_OPEN_TIMEF"].ToString();
            v_R_OPEN_TIMEE = c["R_OPEN_TIMEE"].ToString();
            v_R_TIME_STD1 = c["R_TIME_STD"].ToString();
            // The copy comes from v_R_TIME_STD1 just assigned above, so it depends on that line
            // running first.
            v_R_TIME_STD = v_R_TIME_STD1;
            V_R_TIME_STDCHK = c["R_TIME_STDCHK"].ToString();
            v_R_DELV_YN = c["R_DELV_YN"].ToString();
            v_R_SALE_METHOD = c["R_SALE_METHOD"].ToString();
            v_AMT_YN = c["F_AMT_YN"].ToString();
            v_R_FEE_YN = c["R_FEE_YN"].ToString();
            v_R_BASIC_DISTANCE = c["R_BASIC_DISTANCE"].ToString();
            v_R_BASIC_AMT = c["R_BASIC_AMT"].ToString();
            v_R_ADD_METER = c["R_ADD_METER"].ToString();
            v_R_ADD_AMT = c["R_ADD_AMT"].ToString();
            v_R_BASIC_DISTANCEM = c["R_BASIC_DISTANCEM"].ToString();
            v_R_BASIC_DISTANCEM1 = c["R_BASIC_DISTANCEM1"].ToString();
            v_F_ADJUST_AMT = c["F_ADJUST_AMT"].ToString();
            v_INTERNETSTOP_TIME1c = c["F_INTERNETSTOP_TIME1"].ToString();
            v_F_STATUS_CHG = c["F_STATUS_CHG"].ToString();
            v_cust_amt = c["F_CUST_AMT1"].ToString();
            v_R_CONTRACT_CALLCNT = c["R_CONTRACT_CALLCNT"].ToString();
            v_R_CONTRACT_DTES = c["R_CONTRACT_DTES"].ToString();
            v_R_CONTRACT_DTEE = c["R_CONTRACT_DTEE"].ToString();
            v_R_MON_FEE = c["R_MON_FEE"].ToString();

            // Two SELECT statements in one command text produce two result tables: Tables[0] holds
            // n_company and Tables[1] holds N_COMPANY_BRANFEE, both filtered by the same @bran_cd.
            // This must follow the store read, because v_BRAN_CD comes from that row.
            ds = dbconn.GetDataSet("select * from n_company where F_BRAN_CD = @bran_cd select * from N_COMPANY_BRANFEE where F_BRAN_CD = @bran_cd",
                new SqlParameter("@bran_cd", v_BRAN_CD));
            // Closing before the rows are read works because the DataSet already holds both result
            // tables in memory.
            dbconn.Close();
            // A branch code with no n_company row throws here, after every store field above has
            // already been overwritten.
            DataRow b = ds.Tables[0].Rows[0];
            v_BRAN_CDNM = b["F_BRAN_NM"].ToString();
            v_f_callcentercd = b["F_CALLCENTERCD"].ToString();
            v_WORK_ENDCHK = b["F_WORK_ENDCHK"].ToString();
            // Only the first fee row is used. When the branch has none, v_FOOD_FEE keeps its
            // current value, which is "0" on the first load.
            if (ds.Tables[1].Rows.Count > 0)
            {
                v_FOOD_FEE = ds.Tables[1].Rows[0]["F_FOOD_FEE"].ToString();
            }
        }
    }
}
