/*
 * Checks DBCONN's two ways of reporting a failed query on an open connection: GetDataSet lets the
 * SqlException escape, while GetData returns the text "[ERROR]".
 */
namespace CUSTPOS.Tests
{
    using System.Data.SqlClient;
    using Xunit;

    [Collection("db")]
    public class DbconnTest
    {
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
