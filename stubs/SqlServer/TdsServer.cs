// Part of the SQL Server stand-in (stubs/SqlServer): one TDS 7.4 client connection (PRELOGIN, LOGIN7,
// SQL batches, RPC sp_executesql, attention), answered from SQLite through Dialect and Procedures.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>A statement failed; sent to the client as an ERROR token.</summary>
    public sealed class TdsError : Exception
    {
        public readonly int Number;
        public TdsError(int number, string message) : base(message) { Number = number; }
    }

    public sealed class TdsSession
    {
        // Korean_Wansung_CI_AS (LCID 0x412, code page 949)
        static readonly byte[] Collation = { 0x12, 0x04, 0xD0, 0x00, 0x00 };
        const byte DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        const byte TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;

        readonly TcpClient client;
        readonly NetworkStream net;
        readonly int spid;
        int packetSize = 4096;
        string database = "master";
        SqliteConnection db;

        public TdsSession(TcpClient client, int spid)
        {
            this.client = client;
            this.net = client.GetStream();
            this.spid = spid;
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] msg;
                while ((msg = ReadMessage(out type)) != null)
                {
                    switch (type)
                    {
                        case 0x12: Send(PreLogin()); break;
                        case 0x10: Send(Login(msg)); break;
                        case 0x01: Send(Batch(msg)); break;
                        case 0x03: Send(Rpc(msg)); break;
                        case 0x06: { var w = new TdsWriter(); Done(w, TokDone, DoneAttn, 0); Send(w); break; }
                        // Other request types, such as bulk load or transaction manager requests,
                        // throw here and close the connection. SQL Server answers them.
                        default: throw new InvalidDataException("TDS packet type " + type);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
            {
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("connection " + spid + ": " + e);
            }
            finally
            {
                if (db != null)
                    db.Dispose();
                client.Close();
            }
        }

        // ---- packets ----

        byte[] ReadMessage(out byte type)
        {
            type = 0;
            var body = new MemoryStream();
            var header = new byte[8];
            while (true)
            {
                if (!ReadFully(header, 8))
                    return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                var part = new byte[length - 8];
                if (!ReadFully(part, part.Length))
                    return null;
                body.Write(part, 0, part.Length);
                if ((header[1] & 0x01) != 0)
                    return body.ToArray();
            }
        }

        bool ReadFully(byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = net.Read(buf, got, count - got);
                if (n <= 0)
                    return false;
                got += n;
            }
            return true;
        }

        void Send(TdsWriter w)
        {
            byte[] data = w.ToArray();
            int max = packetSize - 8, off = 0, id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                var packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(off + n >= data.Length ? 0x01 : 0x00);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[4] = (byte)(spid >> 8);
                packet[5] = (byte)spid;
                packet[6] = (byte)id++;
                Buffer.BlockCopy(data, off, packet, 8, n);
                net.Write(packet, 0, packet.Length);
                off += n;
            } while (off < data.Length);
        }

        // ---- login ----

        TdsWriter PreLogin()
        {
            // VERSION 11.0.3128, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT = 0 (instance ok), THREADID (empty), MARS off
            byte[][] values = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            var w = new TdsWriter();
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                w.Byte((byte)i);
                w.UShortBE(offset);
                w.UShortBE(values[i].Length);
                offset += values[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] v in values)
                w.Bytes(v);
            return w;
        }

        TdsWriter Login(byte[] m)
        {
            // No user name or password is checked, so every login succeeds unless the database
            // cannot be opened. SQL Server rejects bad credentials with error 18456.
            int requested = BitConverter.ToInt32(m, 8);
            if (requested >= 512 && requested <= 32767)
                packetSize = requested;
            int dbOffset = BitConverter.ToUInt16(m, 68), dbLength = BitConverter.ToUInt16(m, 70);
            if (dbLength > 0)
                database = Encoding.Unicode.GetString(m, dbOffset, dbLength * 2);
            var w = new TdsWriter();
            try
            {
                db = Program.OpenDatabase(database);
            }
            catch (Exception e)
            {
                Error(w, 4060, "Cannot open database \"" + database + "\" requested by the login. " + e.Message, 11);
                Done(w, TokDone, DoneError, 0);
                return w;
            }
            EnvChange(w, 1, database, "master");
            Info(w, 5701, "Changed database context to '" + database + "'.");
            EnvChange(w, 2, "us_english", "");
            Info(w, 5703, "Changed language setting to us_english.");
            // collation: B_VARBYTE new value, empty old value
            w.Byte(0xE3);
            w.UShort(1 + 1 + Collation.Length + 1);
            w.Byte(7);
            w.Byte((byte)Collation.Length);
            w.Bytes(Collation);
            w.Byte(0);
            // LOGINACK: SQL_TSQL, TDS 7.4, "Microsoft SQL Server" 11.0.3128
            string prog = "Microsoft SQL Server";
            w.Byte(0xAD);
            w.UShort(1 + 4 + 1 + prog.Length * 2 + 4);
            w.Byte(1);
            w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.BVarChar(prog);
            w.Bytes(new byte[] { 11, 0, 0x0C, 0x38 });
            EnvChange(w, 4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            Done(w, TokDone, 0, 0);
            return w;
        }

        static void EnvChange(TdsWriter w, byte type, string value, string old)
        {
            w.Byte(0xE3);
            w.UShort(1 + 1 + value.Length * 2 + 1 + old.Length * 2);
            w.Byte(type);
            w.BVarChar(value);
            w.BVarChar(old);
        }

        static void Info(TdsWriter w, int number, string text) { Message(w, 0xAB, number, text, 0); }

        static void Error(TdsWriter w, int number, string text, byte severity) { Message(w, 0xAA, number, text, severity); }

        static void Message(TdsWriter w, byte token, int number, string text, byte severity)
        {
            const string server = "CUSTPOS-STANDIN";
            w.Byte(token);
            w.UShort(4 + 1 + 1 + 2 + text.Length * 2 + 1 + server.Length * 2 + 1 + 4);
            w.Int(number);
            w.Byte(1);
            w.Byte(severity);
            w.UsVarChar(text);
            w.BVarChar(server);
            w.BVarChar("");
            w.Int(1);
        }

        // Returns the offset of the status field, so the last DONE of a reply can lose its MORE bit.
        static int Done(TdsWriter w, byte token, int status, long count, int command = 0)
        {
            w.Byte(token);
            int at = w.Position;
            w.UShort(status);
            w.UShort(command); // SqlClient adds a DONE's count to RecordsAffected unless the command is SELECT (0xC1)
            w.Long(count);
            return at;
        }

        // ---- requests ----

        TdsWriter Batch(byte[] m)
        {
            int headers = BitConverter.ToInt32(m, 0);
            string text = Encoding.Unicode.GetString(m, headers, m.Length - headers);
            var w = new TdsWriter();
            int last = Execute(w, text, null, TokDone);
            if (last < 0)
                Done(w, TokDone, 0, 0);
            else
                w.ClearBit(last, DoneMore);
            return w;
        }

        // Every RPC the program sends is sp_executesql (a parameterized text); its EXECs come as literal batches.
        TdsWriter Rpc(byte[] m)
        {
            var r = new TdsReader(m);
            r.Pos = BitConverter.ToInt32(m, 0);
            if (r.UShort() != 0xFFFF || r.UShort() != 10)
                throw new InvalidDataException("RPC other than sp_executesql");
            r.UShort(); // option flags
            var names = new List<string>();
            var values = new List<object>();
            var w = new TdsWriter();
            try
            {
                while (r.Pos < m.Length && m[r.Pos] != 0xFF && m[r.Pos] != 0x80)
                {
                    names.Add(r.BVarChar());
                    r.Byte(); // status flags
                    values.Add(r.TypedValue());
                }
            }
            catch (TdsError e)
            {
                Fail(w, e, TokDoneInProc);
                Done(w, TokDoneProc, DoneError, 0);
                return w;
            }
            // @stmt, @params, then the declared parameters by name
            var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 2; i < values.Count; i++)
                parameters[names[i]] = values[i];
            int last = Execute(w, (string)values[0], parameters, TokDoneInProc);
            if (last >= 0 && (w.Get(last) & DoneError) != 0)
            {
                Done(w, TokDoneProc, DoneError, 0);
                return w;
            }
            w.Byte(0x79);
            w.Int(0);
            Done(w, TokDoneProc, 0, 0);
            return w;
        }

        static int Fail(TdsWriter w, Exception e, byte doneToken)
        {
            // A SQLite failure gets number 50000 plus the SQLite error code, at severity 16. It
            // does not get the number SQL Server would raise for the same failure.
            int number = e is TdsError ? ((TdsError)e).Number : e is SqliteException ? 50000 + ((SqliteException)e).SqliteErrorCode : 50000;
            Error(w, number, e.Message, 16);
            return Done(w, doneToken, DoneError, 0);
        }

        /// <summary>
        /// Runs a T-SQL text statement by statement and writes each result. Returns the offset of the last
        /// DONE status written (-1 if none); after a failure the last DONE carries the error flag.
        /// </summary>
        int Execute(TdsWriter w, string tsql, Dictionary<string, object> parameters, byte doneToken)
        {
            List<Statement> statements;
            try
            {
                statements = Dialect.Translate(tsql);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("error: " + e.Message + "\n  in: " + tsql);
                // Any text the dialect cannot translate is reported as error 102 at severity 15,
                // whatever the cause.
                Error(w, 102, e.Message, 15);
                return Done(w, doneToken, DoneError, 0);
            }
            int last = -1;
            foreach (Statement st in statements)
            {
                try
                {
                    if (st.Procedure != null)
                    {
                        int r = RunProcedure(w, st.Procedure, st.Args, doneToken);
                        if (r >= 0)
                            last = r;
                    }
                    else
                    {
                        last = RunSql(w, st.Sql, parameters, doneToken);
                    }
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("error: " + e.Message + "\n  in: " + (st.Sql ?? "exec " + st.Procedure) + "\n  from: " + tsql);
                    // The first failing statement ends the whole batch and the statements after it
                    // never run. SQL Server goes on after most statement-level errors of severity
                    // 16.
                    return Fail(w, e, doneToken);
                }
            }
            return last;
        }

        // Returns the offset of the last DONE status, -1 if nothing was written.
        int RunProcedure(TdsWriter w, string name, IList<object> args, byte doneToken)
        {
            List<DataTable> tables = Procedures.Run(db, name, args);
            if (tables == null)
                throw new TdsError(2812, "Could not find stored procedure '" + name + "'.");
            int last = -1;
            foreach (DataTable t in tables)
            {
                var columns = new List<Column>();
                foreach (DataColumn c in t.Columns)
                {
                    var values = new List<object>();
                    foreach (DataRow row in t.Rows)
                        values.Add(row[c]);
                    columns.Add(Column.FromValues(c.ColumnName, values, c.DataType, null));
                }
                var rows = new List<object[]>();
                foreach (DataRow row in t.Rows)
                    rows.Add(row.ItemArray);
                WriteResult(w, columns, rows);
                // Each procedure result set ends with the caller's DONE token carrying SELECT's
                // command code. No RETURNSTATUS or DONEPROC follows, unlike an EXEC run by SQL
                // Server.
                last = Done(w, doneToken, DoneMore | DoneCount, rows.Count, 0xC1);
            }
            return last;
        }

        int RunSql(TdsWriter w, string sql, Dictionary<string, object> parameters, byte doneToken)
        {
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = sql;
                if (parameters != null)
                    foreach (var p in parameters)
                        cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                int last = -1;
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    bool any = false;
                    do
                    {
                        if (reader.FieldCount == 0)
                            continue;
                        any = true;
                        var rows = new List<object[]>();
                        var declared = new string[reader.FieldCount];
                        while (reader.Read())
                        {
                            var row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            rows.Add(row);
                            // the declared type, or for an expression the storage class of its first non-NULL value
                            for (int i = 0; i < declared.Length; i++)
                                if (declared[i] == null || declared[i] == "BLOB" && !(row[i] is DBNull))
                                    declared[i] = reader.GetDataTypeName(i);
                        }
                        for (int i = 0; i < declared.Length; i++)
                            if (declared[i] == null)
                                try
                                {
                                    declared[i] = reader.GetDataTypeName(i);
                                }
                                catch (InvalidOperationException)
                                {
                                }
                        var columns = new List<Column>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            var values = new List<object>(rows.Count);
                            foreach (object[] row in rows)
                                values.Add(row[i]);
                            columns.Add(Column.FromValues(OutputName(reader.GetName(i)), values, null, declared[i]));
                        }
                        WriteResult(w, columns, rows);
                        last = Done(w, doneToken, DoneMore | DoneCount, rows.Count, 0xC1);
                    } while (reader.NextResult());
                    if (!any)
                    {
                        string verb = Regex.Match(sql, @"^\s*(\w+)").Groups[1].Value.ToLowerInvariant();
                        int command = verb == "insert" || verb == "replace" ? 0xC3 : verb == "delete" ? 0xC4 : verb == "update" ? 0xC5 : 0;
                        // A row count is reported only when the statement's first word is INSERT,
                        // REPLACE, DELETE or UPDATE. A statement opening with WITH, for example,
                        // reports none.
                        last = Done(w, doneToken, DoneMore | (command != 0 ? DoneCount : 0), command != 0 ? Math.Max(0, reader.RecordsAffected) : 0, command);
                    }
                }
                return last;
            }
        }

        /// <summary>SQL Server names an unaliased expression with an empty name; SQLite names it by its text.</summary>
        static string OutputName(string name)
        {
            // Any name holding one of these characters, or starting with a digit or '-', is sent
            // empty. So an alias such as [unit price] loses the name SQL Server would keep.
            if (name.Length == 0 || name.IndexOfAny(new[] { '(', ' ', '\'', '+', '*', '/', '|', '=' }) >= 0 || char.IsDigit(name[0]) || name[0] == '-')
                return "";
            return name;
        }

        static void WriteResult(TdsWriter w, List<Column> columns, List<object[]> rows)
        {
            w.Byte(0x81);
            w.UShort(columns.Count);
            foreach (Column c in columns)
            {
                w.Int(0); // user type
                // Every column is described as nullable, whatever the table declares.
                w.UShort(0x0009); // nullable, updatable unknown
                switch (c.Kind)
                {
                    // Result columns only ever take these six types, chosen from the values
                    // returned, where SQL Server sends each column's declared type. A bit column
                    // arrives as int and a varchar as nvarchar. A column's type can also change
                    // between calls that return different rows.
                    case Kind.Int: w.Byte(0x26); w.Byte(4); break;
                    case Kind.BigInt: w.Byte(0x26); w.Byte(8); break;
                    case Kind.Float: w.Byte(0x6D); w.Byte(8); break;
                    case Kind.DateTime: w.Byte(0x6F); w.Byte(8); break;
                    case Kind.Decimal: w.Byte(0x6A); w.Byte(17); w.Byte(38); w.Byte(c.Scale); break;
                    default:
                        w.Byte(0xE7);
                        w.UShort(c.Max ? 0xFFFF : 8000);
                        w.Bytes(Collation);
                        break;
                }
                w.BVarChar(c.Name);
            }
            foreach (object[] row in rows)
            {
                w.Byte(0xD1);
                for (int i = 0; i < columns.Count; i++)
                    columns[i].Write(w, row[i]);
            }
        }

        // ---- columns ----

        enum Kind { Int, BigInt, Decimal, Float, DateTime, NVarChar }

        sealed class Column
        {
            public string Name;
            public Kind Kind;
            public byte Scale;
            public bool Max;

            static readonly Regex DateText = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}(\.\d{1,7})?$");

            /// <summary>
            /// Types a column as SQL Server would have typed it: from the DataTable column's type when it has one,
            /// else from all its values (<paramref name="declared"/>: SQLite's declared type, for DATETIME columns).
            /// </summary>
            public static Column FromValues(string name, List<object> values, Type dataType, string declared)
            {
                var c = new Column { Name = name, Kind = Kind.NVarChar };
                bool dateDeclared = declared != null && declared.ToUpperInvariant().Contains("DATE");
                bool allWhole = true, allNumber = true, allDate = true, allDateText = true, any = false;
                long min = 0, max = 0;
                int scale = 0, chars = 0;
                foreach (object v in values)
                {
                    if (v == null || v is DBNull)
                        continue;
                    any = true;
                    chars = Math.Max(chars, Text(v).Length);
                    if (!(v is DateTime) && !(v is string && dateDeclared && ParseDate((string)v).HasValue))
                        allDate = false;
                    if (!(v is string && DateText.IsMatch((string)v)))
                        allDateText = false;
                    if (v is long || v is int || v is short || v is byte || v is bool)
                    {
                        long l = v is bool ? ((bool)v ? 1 : 0) : Convert.ToInt64(v);
                        min = Math.Min(min, l);
                        max = Math.Max(max, l);
                    }
                    else if (v is double || v is float || v is decimal)
                    {
                        double d = Convert.ToDouble(v);
                        if (d == Math.Floor(d) && Math.Abs(d) < 9e18)
                        {
                            min = Math.Min(min, (long)d);
                            max = Math.Max(max, (long)d);
                            continue;
                        }
                        allWhole = false;
                        try
                        {
                            scale = Math.Max(scale, (decimal.GetBits(Normal(Convert.ToDecimal(v)))[3] >> 16) & 0xFF);
                        }
                        catch (OverflowException)
                        {
                            scale = 99;
                        }
                    }
                    else
                    {
                        allWhole = allNumber = false;
                    }
                }
                bool intRange = min >= int.MinValue && max <= int.MaxValue;
                if (dataType != null && dataType != typeof(object))
                {
                    if (dataType == typeof(int) || dataType == typeof(short) || dataType == typeof(byte) || dataType == typeof(bool)) c.Kind = Kind.Int;
                    else if (dataType == typeof(long)) c.Kind = intRange ? Kind.Int : Kind.BigInt; // SQLite's integers are long
                    else if (dataType == typeof(double) || dataType == typeof(float)) c.Kind = Kind.Float;
                    else if (dataType == typeof(DateTime)) c.Kind = Kind.DateTime;
                    else if (dataType == typeof(decimal)) { c.Kind = Kind.Decimal; c.Scale = (byte)Math.Min(scale, 18); }
                }
                else if (!any)
                    c.Kind = FromDeclared(declared);
                else if (allDate && dateDeclared || allDateText && declared == "TEXT") // "TEXT": an expression's text value
                    c.Kind = Kind.DateTime;
                else if (allNumber && allWhole)
                    c.Kind = intRange ? Kind.Int : Kind.BigInt;
                else if (allNumber && scale > 18)
                    c.Kind = Kind.Float;
                else if (allNumber)
                {
                    c.Kind = Kind.Decimal;
                    c.Scale = (byte)scale;
                }
                c.Max = c.Kind == Kind.NVarChar && chars > 4000;
                return c;
            }

            /// <summary>The type of a column with no values, from the type its table declares.</summary>
            static Kind FromDeclared(string declared)
            {
                string d = (declared ?? "").ToUpperInvariant();
                if (d == "BLOB" || d.Contains("CHAR") || d.Contains("TEXT") || d.Length == 0)
                    return Kind.NVarChar;
                if (d.Contains("DATE") || d.Contains("TIME"))
                    return Kind.DateTime;
                if (d.Contains("BIGINT"))
                    return Kind.BigInt;
                if (d.Contains("INT") || d == "BIT")
                    return Kind.Int;
                if (d.Contains("REAL") || d.Contains("FLOA") || d.Contains("DOUB"))
                    return Kind.Float;
                if (d.Contains("NUM") || d.Contains("DEC") || d.Contains("MONEY"))
                    return Kind.Decimal;
                return Kind.NVarChar;
            }

            static decimal Normal(decimal d)
            {
                return d / 1.000000000000000000000000000000000m;
            }

            static string Text(object v)
            {
                if (v is DateTime)
                    return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                if (v is byte[])
                    return BitConverter.ToString((byte[])v).Replace("-", "");
                if (v is bool)
                    return (bool)v ? "1" : "0";
                return Convert.ToString(v, CultureInfo.InvariantCulture);
            }

            static DateTime? ParseDate(string s)
            {
                DateTime d;
                if (DateTime.TryParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    return d;
                if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    return d;
                return null;
            }

            public void Write(TdsWriter w, object v)
            {
                bool isNull = v == null || v is DBNull;
                switch (Kind)
                {
                    case Kind.Int:
                    case Kind.BigInt:
                        if (isNull) { w.Byte(0); break; }
                        long l = v is bool ? ((bool)v ? 1 : 0) : Convert.ToInt64(v, CultureInfo.InvariantCulture);
                        if (Kind == Kind.Int) { w.Byte(4); w.Int((int)l); } else { w.Byte(8); w.Long(l); }
                        break;
                    case Kind.Float:
                        if (isNull) { w.Byte(0); break; }
                        w.Byte(8);
                        w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture)));
                        break;
                    case Kind.Decimal:
                        if (isNull) { w.Byte(0); break; }
                        decimal d = Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                        decimal scaled = decimal.Truncate(decimal.Round(Math.Abs(d), Scale) * Pow10(Scale));
                        int[] bits = decimal.GetBits(scaled);
                        w.Byte(17);
                        w.Byte((byte)(d < 0 ? 0 : 1));
                        w.Int(bits[0]);
                        w.Int(bits[1]);
                        w.Int(bits[2]);
                        w.Int(0);
                        break;
                    case Kind.DateTime:
                        if (isNull) { w.Byte(0); break; }
                        DateTime t = v is DateTime ? (DateTime)v : ParseDate((string)v).Value;
                        TimeSpan since = t - new DateTime(1900, 1, 1);
                        int days = (int)Math.Floor(since.TotalDays);
                        double ms = (since - TimeSpan.FromDays(days)).TotalMilliseconds;
                        w.Byte(8);
                        w.Int(days);
                        w.Int((int)Math.Round(ms * 0.3));
                        break;
                    default:
                        if (Max)
                        {
                            if (isNull) { w.Long(-1); break; }
                            byte[] big = Encoding.Unicode.GetBytes(Text(v));
                            w.Long(big.Length);
                            if (big.Length > 0)
                            {
                                w.Int(big.Length);
                                w.Bytes(big);
                            }
                            w.Int(0);
                            break;
                        }
                        if (isNull) { w.UShort(0xFFFF); break; }
                        byte[] b = Encoding.Unicode.GetBytes(Text(v));
                        w.UShort(b.Length);
                        w.Bytes(b);
                        break;
                }
            }

            static decimal Pow10(int n)
            {
                decimal p = 1;
                for (int i = 0; i < n; i++)
                    p *= 10;
                return p;
            }
        }

        // ---- parameter values sent by the client ----

        sealed class TdsReader
        {
            readonly byte[] m;
            public int Pos;

            public TdsReader(byte[] m) { this.m = m; }

            public byte Byte() { return m[Pos++]; }
            public int UShort() { int v = BitConverter.ToUInt16(m, Pos); Pos += 2; return v; }
            public int Int() { int v = BitConverter.ToInt32(m, Pos); Pos += 4; return v; }
            public byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(m, Pos, b, 0, n); Pos += n; return b; }
            public string Chars(int n) { string s = Encoding.Unicode.GetString(m, Pos, n * 2); Pos += n * 2; return s; }
            public string BVarChar() { return Chars(Byte()); }

            // The parameter types SqlClient sends for the values passed: nvarchar (NULL as length 0xFFFF) and int.
            public object TypedValue()
            {
                // Only int (type 0x26, length 4) and nvarchar parameters with a byte length below
                // 0xFFFF are read. Every other type, nvarchar(max) included, fails the call with
                // error 8016, while SQL Server accepts them.
                byte type = Byte();
                if (type == 0x26 && Byte() == 4)
                    return Byte() == 0 ? null : (object)(long)Int();
                if (type == 0xE7 && UShort() != 0xFFFF)
                {
                    Take(5); // collation
                    int n = UShort();
                    return n == 0xFFFF ? null : Encoding.Unicode.GetString(Take(n));
                }
                throw new TdsError(8016, "Parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in.");
            }
        }
    }

    /// <summary>Little-endian token writer.</summary>
    public sealed class TdsWriter
    {
        readonly MemoryStream ms = new MemoryStream();

        public int Position { get { return (int)ms.Length; } }
        public void Byte(byte b) { ms.WriteByte(b); }
        public void Bytes(byte[] b) { ms.Write(b, 0, b.Length); }
        public void UShort(int v) { ms.WriteByte((byte)v); ms.WriteByte((byte)(v >> 8)); }
        public void UShortBE(int v) { ms.WriteByte((byte)(v >> 8)); ms.WriteByte((byte)v); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void BVarChar(string s) { Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public byte Get(int at) { return ms.GetBuffer()[at]; }
        public void ClearBit(int at, byte bit) { ms.GetBuffer()[at] &= (byte)~bit; }
        public byte[] ToArray() { return ms.ToArray(); }
    }
}
