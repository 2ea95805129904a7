// Part of the SQL Server stand-in (stubs/SqlServer): the agency's stored procedures, written in C#.
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class Procedures
    {
        /// <summary>
        /// Runs stored procedure <paramref name="name"/> (lower-case, without [dbo].) with its arguments
        /// and returns its result sets in order; null when no such procedure exists.
        /// </summary>
        public static List<DataTable> Run(SqliteConnection db, string name, IList<object> args)
        {
            return null;
        }
    }
}
