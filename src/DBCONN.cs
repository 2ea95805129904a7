namespace CUSTPOS
{
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Thin wrapper over one SqlConnection. Open it with Open() before any query and release it
    /// with Close(); every caller creates its own instance for each action.
    /// </summary>
    public class DBCONN
    {
        private SqlConnection conn = new SqlConnection();
        private string con_string;
        public SqlDataReader reader;

        /// <summary>
        /// Errors from closing or disposing are swallowed, so this always returns true.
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
            command.Parameters.AddRange(parameters);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the first column of the first row as a string. On any failure it returns the
        /// sentinel "[ERROR]", so callers must compare against that value rather than catch
        /// exceptions.
        /// </summary>
        public string GetData(string sql1)
        {
            string str;
            try
            {
                this.reader = new SqlCommand(sql1, this.conn).ExecuteReader();
                this.reader.Read();
                str = this.reader[0].ToString();
            }
            catch
            {
                str = "[ERROR]";
            }
            this.reader.Close();
            return str;
        }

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
        /// Connection failures are swallowed here. A failed open only shows up later, when
        /// ExecuteSQL or GetDataSet throws on the closed connection.
        /// </summary>
        public void Open()
        {
            try
            {
                // The database name comes from application settings, so each installation can
                // point at its own database on the same server.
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
