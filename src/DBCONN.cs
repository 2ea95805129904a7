/*
 * Runs SQL Server statements for the forms over one SqlConnection per instance. A caller creates a
 * DBCONN, calls Open, issues commands through ExecuteSQL, GetData, GetDataSet or
 * RegisterOrderAUTO, and then calls Close. Open builds the connection string from application
 * settings and swallows any error, so a failed connection only shows up when the next command
 * runs. The overloads that take SqlParameter arrays, and RegisterOrderAUTO, bind @name values
 * rather than text built into the statement. Every command gets a 50-second timeout except the one
 * in GetData, which keeps the default.
 */
namespace CUSTPOS
{
    using System.Data;
    using System.Data.SqlClient;

    public class DBCONN
    {
        private SqlConnection conn = new SqlConnection();
        private string con_string;
        /// <summary>
        /// Public so callers can reach the last reader. GetData assigns it and closes it before
        /// returning, so after GetData it holds a closed reader.
        /// </summary>
        public SqlDataReader reader;

        /// <summary>
        /// Any exception from closing or disposing is swallowed, and true is returned in every
        /// case. The result therefore does not tell whether the close worked.
        /// </summary>
        public bool Close()
        {
            try
            {
                this.conn.Close();
                this.conn.Dispose();
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Runs the text exactly as given, with no parameters, and discards the affected-row count.
        /// Exceptions reach the caller, including the one raised when Open failed and the
        /// connection is still closed.
        /// </summary>
        public void ExecuteSQL(string sql)
        {
            SqlCommand command = new SqlCommand(sql, this.conn);
            command.CommandTimeout = 50;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// ExecuteSQL with the statement's values passed as parameters (@name in the text).
        /// </summary>
        public void ExecuteSQL(string sql, params SqlParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(sql, this.conn);
            command.CommandTimeout = 50;
            // A SqlParameter can belong to only one command's collection. Passing the same
            // parameter objects to a second call throws ArgumentException, so build new ones for
            // each call.
            command.Parameters.AddRange(parameters);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the first column of the first row as text. Any failure gives the marker string
        /// [ERROR] instead of an exception: a query with no rows (Read is false and the indexer
        /// throws), a SQL error, or a closed connection. A NULL value comes back as an empty
        /// string, because DBNull converts to empty text.
        /// </summary>
        public string GetData(string sql)
        {
            string str;
            try
            {
                this.reader = new SqlCommand(sql, this.conn).ExecuteReader();
                this.reader.Read();
                str = this.reader[0].ToString();
            }
            catch
            {
                str = "[ERROR]";
            }
            // The reader must be closed before this connection can run another command. The null
            // check covers a first call whose ExecuteReader threw before reader was ever assigned.
            this.reader?.Close();
            return str;
        }

        /// <summary>
        /// Fill adds one DataTable per result set, so a batch of several queries or procedure calls
        /// returns Tables[0], Tables[1] and so on, in order. A SELECT that matches nothing still
        /// gives a table with zero rows.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            SqlDataAdapter adapter = new SqlDataAdapter(sql, this.conn);
            adapter.SelectCommand.CommandTimeout = 50;
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            return dataSet;
        }

        /// <summary>
        /// GetDataSet with the query's values passed as parameters (@name in the text).
        /// </summary>
        public DataSet GetDataSet(string sql, params SqlParameter[] parameters)
        {
            SqlDataAdapter adapter = new SqlDataAdapter(sql, this.conn);
            adapter.SelectCommand.CommandTimeout = 50;
            adapter.SelectCommand.Parameters.AddRange(parameters);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            return dataSet;
        }

        /// <summary>
        /// Takes every value as a positional string and returns the trailing SELECT's result as
        /// text. Each argument is bound as a parameter, so quotes in names, notes or addresses are
        /// stored as typed. All arguments are strings, so a call that swaps two neighbours still
        /// compiles and stores each value in the other's column.
        /// </summary>
        public string RegisterOrderAUTO(
            string f_conf_time, string f_bran_cd, string f_order_dte, string f_kisa_seq, string f_order_status, string F_CUSTOMER_SEQ,
            string F_CUST_COMPNM, string F_CUST_PRS, string F_CUST_HPNO, string F_CUST_DEPT, string F_CUST_TELNO, string F_CUST_ADDRDONG,
            string F_CUST_ADDRDONGNM, string F_CUST_POSTNO, string F_CUST_ADDR, string F_CUST_YAKDO, string F_DEST_SEQ, string F_DEST_COMPNM,
            string F_DEST_PRS, string F_DEST_HPNO, string F_DEST_DEPT, string F_DEST_TELNO, string F_DEST_ADDRDONG, string F_DEST_ADDRDONGNM,
            string F_DEST_POSTNO, string F_DEST_ADDR, string F_DEST_YAKDO, string F_ORDER_TOTFEE, string F_CUST_COMPNM1, string F_CUST_PRS1,
            string F_CUST_HPNO1, string F_CUST_DEPT1, string F_CUST_TELNO1, string F_CUST_ADDRDONG1, string F_CUST_ADDRDONGNM1, string F_CUST_POSTNO1,
            string F_CUST_ADDR2, string F_CUST_YAKDO1, string F_ACCP_GBN, string F_TYPE_GBN, string F_PAY_GBN, string F_ORDER_HALFEE,
            string F_ORDER_TOTHALFEE, string F_FOOD_AMT, string F_ORDER_ADDFEE, string F_ORDER_DISCNT, string F_ORDER_DISFEE, string F_ORDER_DISTYPE,
            string F_ORDER_CARDFEE, string F_ORDER_TFEE, string F_ORDER_BIGO, string F_ORDER_KISABIGO, string F_ORDER_BIGO1, string F_ORDER_BIGO2,
            string F_ORDER_BIGO3, string F_ORDER_SEXGBN, string F_CUST_STYLE, string F_CUST_STYLEBIGO, string F_ORDER_BIGO4, string f_corp_gbn,
            string f_accp_gbn, string f_place_gbn, string f_pay_gbn, string F_DELV_GBN, string F_ORDER_GBN2, string F_ORDER_FOOD1,
            string F_ORDER_FOOD2, string F_ORDER_FOOD3, string F_ORDER_FOOD4, string F_CUST_COMPNM2, string F_CUST_DEPT2, string F_OTHER_SEQ,
            string F_OTHER_NM, string F_OTHER_FEE, string F_CUST_YAKDO2, string F_INSURANCE_FEER, string F_INSURANCE_BIGO, string p_F_DISTANCE,
            string F_P_CUSTOMER, string p_ORDER_FOODFEE, string F_ISS, string F_F_CUSTOMER_PASSNO, string F_F_LAT, string F_F_LNG,
            string p_CUSTOMER_ADDR, string p_BUNGI, string p_DONGHO, string F_CHK6, string F_LOTTERY_CODE, string F_LOTTERY_NM,
            string g_lat, string g_lng, string F_ORDER_GBN, string f_conf_callid, string status, string F_ORDER_BIGO5)
        {
            // N_ORDER columns in the order of the arguments. f_order_dte (the client's short date)
            // is not stored: F_ORDER_DTE comes from the server's clock like the order time. The
            // arguments F_FOOD_AMT (always 0; p_ORDER_FOODFEE is the food amount), F_CUST_COMPNM2,
            // F_CUST_DEPT2, F_ORDER_DISTYPE, F_OTHER_NM, F_CUST_YAKDO2, F_LOTTERY_NM, F_ORDER_GBN and status have
            // no column of their own and are not stored.
            string[] columns = {
                "F_CONF_TIME", "F_BRAN_CD", "F_KISA_SEQ", "F_STATUS", "F_CUSTOMER_SEQ",
                "F_CUST_COMPNM", "F_CUST_PRS", "F_CUST_HPNO", "F_CUST_DEPT", "F_CUST_TELNO", "F_CUST_ADDRDONG", "F_CUST_ADDRDONGNM", "F_CUST_POSTNO", "F_CUST_ADDR", "F_CUST_YAKDO",
                "F_CUSTOMER_SEQ1", "F_CUST_COMPNM1", "F_CUST_PRS1", "F_CUST_HPNO1", "F_CUST_DEPT1", "F_CUST_TELNO1", "F_CUST_ADDRDONG1", "F_CUST_ADDRDONGNM1", "F_CUST_POSTNO1", "F_CUST_ADDR1", "F_CUST_YAKDO1",
                "F_ORDER_TOTFEE",
                "F_CUST_COMPNM2", "F_CUST_PRS2", "F_CUST_HPNO2", "F_CUST_DEPT2", "F_CUST_TELNO2", "F_CUST_ADDRDONG2", "F_CUST_ADDRDONGNM2", "F_CUST_POSTNO2", "F_CUST_ADDR2", "F_CUST_YAKDO2",
                "F_ACCP_GBN", "F_TYPE_GBN", "F_PAY_GBN", "F_ORDER_HALFEE", "F_ORDER_TOTHALFEE",
                "F_ORDER_ADDFEE", "F_ORDER_DISCNT", "F_ORDER_DISFEE", "F_ORDER_CARDFEE", "F_ORDER_TFEE",
                "F_ORDER_BIGO", "F_ORDER_KISABIGO", "F_ORDER_BIGO1", "F_ORDER_BIGO2", "F_ORDER_BIGO3", "F_ORDER_SEXGBN", "F_CUST_STYLE", "F_CUST_STYLEBIGO", "F_ORDER_BIGO4",
                "F_ETC1", "F_ETC2", "F_ETC3", "F_ETC4", "F_DELV_GBN", "F_ORDER_GBN",
                "F_ORDER_FOOD1", "F_ORDER_FOOD2", "F_ORDER_FOOD3", "F_ORDER_FOOD4",
                "F_OTHER_SEQ", "F_OTHER_FEE", "F_INSURANCE_FEE", "F_INSURANCE_BIGO", "F_DISTANCE", "F_P_CUSTOMER", "F_FOOD_AMT",
                "F_ISS", "F_F_CUSTOMER_PASSNO", "F_LAT", "F_LNG", "F_BLD", "F_BUNGI", "F_DONGHO", "F_CHK6", "F_LOTTERY_CODE",
                "g_LAT", "g_LNG", "F_CONF_CALLID", "f_ongbn" };
            // Must stay aligned index by index with columns, because the loop below pairs
            // columns[i] with values[i]. Adding a name in one array without its value in the other
            // shifts every later value into the wrong column. If values ends up shorter, the loop
            // throws IndexOutOfRangeException.
            string[] values = {
                f_conf_time, f_bran_cd, f_kisa_seq, f_order_status, F_CUSTOMER_SEQ,
                F_CUST_COMPNM, F_CUST_PRS, F_CUST_HPNO, F_CUST_DEPT, F_CUST_TELNO, F_CUST_ADDRDONG, F_CUST_ADDRDONGNM, F_CUST_POSTNO, F_CUST_ADDR, F_CUST_YAKDO,
                F_DEST_SEQ, F_DEST_COMPNM, F_DEST_PRS, F_DEST_HPNO, F_DEST_DEPT, F_DEST_TELNO, F_DEST_ADDRDONG, F_DEST_ADDRDONGNM, F_DEST_POSTNO, F_DEST_ADDR, F_DEST_YAKDO,
                F_ORDER_TOTFEE,
                F_CUST_COMPNM1, F_CUST_PRS1, F_CUST_HPNO1, F_CUST_DEPT1, F_CUST_TELNO1, F_CUST_ADDRDONG1, F_CUST_ADDRDONGNM1, F_CUST_POSTNO1, F_CUST_ADDR2, F_CUST_YAKDO1,
                F_ACCP_GBN, F_TYPE_GBN, F_PAY_GBN, F_ORDER_HALFEE, F_ORDER_TOTHALFEE,
                F_ORDER_ADDFEE, F_ORDER_DISCNT, F_ORDER_DISFEE, F_ORDER_CARDFEE, F_ORDER_TFEE,
                F_ORDER_BIGO, F_ORDER_KISABIGO, F_ORDER_BIGO1, F_ORDER_BIGO2, F_ORDER_BIGO3, F_ORDER_SEXGBN, F_CUST_STYLE, F_CUST_STYLEBIGO, F_ORDER_BIGO4,
                f_corp_gbn, f_accp_gbn, f_place_gbn, f_pay_gbn, F_DELV_GBN, F_ORDER_GBN2,
                F_ORDER_FOOD1, F_ORDER_FOOD2, F_ORDER_FOOD3, F_ORDER_FOOD4,
                F_OTHER_SEQ, F_OTHER_FEE, F_INSURANCE_FEER, F_INSURANCE_BIGO, p_F_DISTANCE, F_P_CUSTOMER, p_ORDER_FOODFEE,
                F_ISS, F_F_CUSTOMER_PASSNO, F_F_LAT, F_F_LNG, p_CUSTOMER_ADDR, p_BUNGI, p_DONGHO, F_CHK6, F_LOTTERY_CODE,
                g_lat, g_lng, f_conf_callid, F_ORDER_BIGO5 };

            // Order date and time, input and registration time come from the server's clock; the
            // day sequence counts the store's orders of the day. The new order's F_SEQ is returned.
            string sql = " insert into N_ORDER (" + string.Join(",", columns) + ",F_ORDER_DTE,F_ORDER_TIME,F_INPUTDTE,F_REGDTE,F_DAY_SEQ,F_ORDER_FEE,F_KISA_FEE,F_ORDER_RATE) ";
            // Style 112 renders today's date as eight digits yyyymmdd. F_ORDER_TIME takes style
            // 114 (hh:mi:ss:mmm) and drops the colons. SUBSTRING from position 0 for 5 returns
            // only four characters, so 14:05:33:120 becomes 140533120 and then 1405.
            sql += " values (@" + string.Join(",@", columns) + ",convert(varchar,getdate(),112),substring(replace(convert(varchar,getdate(),114),':',''),0,5),getdate(),getdate() ";
            // The count runs inside the INSERT, before the new row exists. With three earlier rows
            // for this F_CUSTOMER_SEQ dated today, the new row gets 4. F_ORDER_FEE, F_KISA_FEE and
            // F_ORDER_RATE always start at 0.
            sql += "  ,(select count(*) + 1 from N_ORDER where F_CUSTOMER_SEQ = @F_CUSTOMER_SEQ and F_ORDER_DTE = convert(varchar,getdate(),112)),0,0,0) ";
            // Runs in the same batch after the INSERT. ExecuteScalar returns the first column of
            // the first row of the first result set, and the INSERT produces none, so the value
            // comes from this SELECT.
            sql += " select max(F_SEQ) from N_ORDER where F_CUSTOMER_SEQ = @F_CUSTOMER_SEQ ";
            SqlCommand command = new SqlCommand(sql, this.conn);
            command.CommandTimeout = 50;
            for (int i = 0; i < columns.Length; i++)
            {
                // A null argument is sent as DBNull. A parameter whose value is plain null counts
                // as not supplied and makes the command fail.
                command.Parameters.AddWithValue("@" + columns[i], (object)values[i] ?? System.DBNull.Value);
            }
            return command.ExecuteScalar().ToString();
        }

        /// <summary>
        /// Any failure here is swallowed and leaves the connection closed, whether from missing
        /// settings or an unreachable server. After that, ExecuteSQL and RegisterOrderAUTO throw
        /// InvalidOperationException, while GetData returns [ERROR].
        /// </summary>
        public void Open()
        {
            try
            {
                // The server and the database name come from application settings, so each
                // installation can point at its own server and database.
                this.con_string = "Data Source=" + CUSTPOS.Properties.Settings.Default.SqlServer + ";Persist Security Info=True;Password=YOUR_DB_PASSWORD;User ID=sa;Database=" + CUSTPOS.Properties.Settings.Default.SQlDatabase;
                this.conn.ConnectionString = this.con_string;
                this.conn.Open();
            }
            catch
            {
            }
        }
    }
}
