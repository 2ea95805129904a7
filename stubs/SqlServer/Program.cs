// Stand-in for the agency's Microsoft SQL Server (stubs/SqlServer). Usage: SqlServer PORT [DATADIR]
namespace SqlServerStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
        }
    }
}
