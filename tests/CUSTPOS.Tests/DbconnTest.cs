namespace CUSTPOS.Tests
{
    using System.Data;
    using System.Data.SqlClient;
    using Xunit;

    [Collection("db")]
    public class DbconnTest
    {
        [Fact]
        public void ExecuteSqlThenGetDataSetReturnsWhatWasWritten()
        {
            DBCONN db = new DBCONN();
            db.Open();
            db.ExecuteSQL("create table T_DBCONN_WRITE (F_SEQ int, F_NM nvarchar(20))");
            db.ExecuteSQL("insert into T_DBCONN_WRITE (F_SEQ, F_NM) values (1, '한글')");
            DataTable table = db.GetDataSet("select F_SEQ, F_NM from T_DBCONN_WRITE").Tables[0];
            db.Close();
            Assert.Equal(1, table.Rows.Count);
            Assert.Equal(1, table.Rows[0]["F_SEQ"]);
            Assert.Equal("한글", table.Rows[0]["F_NM"]);
        }

        [Fact]
        public void BatchOfTwoStatementsGivesTwoTables()
        {
            DBCONN db = new DBCONN();
            db.Open();
            DataSet ds = db.GetDataSet(" select 1 as a select 'x' as b ");
            db.Close();
            Assert.Equal(2, ds.Tables.Count);
            Assert.Equal(1, ds.Tables[0].Rows[0]["a"]);
            Assert.Equal("x", ds.Tables[1].Rows[0]["b"]);
        }

        [Fact]
        public void FailingStatementThrowsFromGetDataSetAndGivesErrorFromGetData()
        {
            DBCONN db = new DBCONN();
            db.Open();
            Assert.Throws<SqlException>(() => db.GetDataSet("select * from T_NO_SUCH_TABLE"));
            Assert.Equal("[ERROR]", db.GetData("select * from T_NO_SUCH_TABLE"));
            db.Close();
        }
    }
}
