// Stand-in for the agency's Microsoft SQL Server (stubs/SqlServer). Usage: SqlServer PORT [DATADIR]
// Listens on 127.0.0.1:PORT, speaks TDS (TdsServer.cs) and keeps one SQLite file per database in DATADIR.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class Program
    {
        static string dataDir;
        static readonly object createLock = new object();

        public static void Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
            dataDir = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "data"));
            Directory.CreateDirectory(dataDir);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", data in " + dataDir);
            int spid = 50;
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var session = new TdsSession(client, Interlocked.Increment(ref spid));
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }

        /// <summary>Opens the SQLite file of database <paramref name="name"/>, creating it on first use.</summary>
        public static SqliteConnection OpenDatabase(string name)
        {
            // An unknown database name is built from the scripts on its first open. SQL Server
            // instead refuses a login to a database that does not exist, with error 4060.
            string file = Path.Combine(dataDir, SafeName(name) + ".db");
            lock (createLock)
            {
                if (!File.Exists(file))
                    Create(file);
            }
            var db = new SqliteConnection("Data Source=" + file + ";Default Timeout=30;Pooling=False");
            db.Open();
            Dialect.Register(db);
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = "PRAGMA busy_timeout=30000;";
                cmd.ExecuteNonQuery();
            }
            return db;
        }

        static string SafeName(string name)
        {
            var sb = new StringBuilder();
            // A null or empty name opens master, and every other character becomes '_'. So names
            // that SQL Server keeps apart, such as "a.b" and "a_b", share one file here.
            foreach (char c in string.IsNullOrEmpty(name) ? "master" : name)
                sb.Append(char.IsLetterOrDigit(c) || c == '_' || c == '-' ? c : '_');
            return sb.ToString();
        }

        /// <summary>Builds a new database: schema.sql, seed.sql, then every other *.sql beside the program, in name order.</summary>
        static void Create(string file)
        {
            string tmp = file + ".new";
            File.Delete(tmp);
            string dir = AppContext.BaseDirectory;
            var scripts = new List<string>();
            foreach (string first in new[] { "schema.sql", "seed.sql" })
                if (File.Exists(Path.Combine(dir, first)))
                    scripts.Add(Path.Combine(dir, first));
            var rest = new List<string>(Directory.GetFiles(dir, "*.sql"));
            rest.Sort(StringComparer.Ordinal);
            foreach (string f in rest)
                if (!scripts.Contains(f))
                    scripts.Add(f);
            using (var db = new SqliteConnection("Data Source=" + tmp + ";Pooling=False"))
            {
                db.Open();
                Dialect.Register(db);
                using (var cmd = db.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA journal_mode=WAL;";
                    cmd.ExecuteNonQuery();
                }
                foreach (string script in scripts)
                {
                    using (var tx = db.BeginTransaction())
                    using (var cmd = db.CreateCommand())
                    {
                        cmd.Transaction = tx;
                        cmd.CommandText = File.ReadAllText(script);
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (SqliteException e)
                        {
                            throw new InvalidOperationException(Path.GetFileName(script) + ": " + e.Message, e);
                        }
                        tx.Commit();
                    }
                }
            }
            File.Move(tmp, file);
            File.Delete(tmp + "-wal");
            File.Delete(tmp + "-shm");
        }
    }
}
