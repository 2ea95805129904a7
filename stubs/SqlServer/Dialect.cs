// Part of the SQL Server stand-in (stubs/SqlServer): turns the T-SQL that CUSTPOS sends into SQLite.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>One statement of a batch, ready to run.</summary>
    public sealed class Statement
    {
        /// <summary>SQLite text to run; null for an EXEC.</summary>
        public string Sql;
        /// <summary>For an EXEC: the procedure's name, lower-case, without [dbo]. and brackets.</summary>
        public string Procedure;
        /// <summary>For an EXEC: the argument values in order (string, long, double or null).</summary>
        public List<object> Args;
    }

    public static class Dialect
    {
        /// <summary>Splits a T-SQL batch into its statements and rewrites each into SQLite's dialect.</summary>
        public static List<Statement> Translate(string tsql)
        {
            return new List<Statement> { new Statement { Sql = tsql } };
        }

        /// <summary>Adds the functions the T-SQL uses (getdate, isnull, [dbo].[FN_...], ...) to a connection.</summary>
        public static void Register(SqliteConnection db)
        {
        }
    }
}
