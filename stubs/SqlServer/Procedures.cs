// Part of the SQL Server stand-in (stubs/SqlServer): the agency's stored procedures, written in C#.
// Each one reads and writes the stand-in's tables (schema.sql, and its own tables in procedures.sql:
// the call log N_CALLCID, the store settings N_CUSTOMER_HAL and the fee rules N_STORE_*) and
// computes its result sets from its arguments and that data.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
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
            Func<int, string> a = i => Arg(args, i);
            switch (name)
            {
                case "pr_pos_amt": return Sets(PosAmt(db, a(1), false));
                case "pr_pos_amt19": return Sets(PosAmt(db, a(1), true));
                case "pr_cust_amt": return Sets(CustAmt(db, a(0), false));
                case "pr_cust_amt19": return Sets(CustAmt(db, a(0), true));
                case "pr_cust_amt1":
                    {
                        DataTable t = Table("f_cust_amt:d");
                        Dictionary<string, object> s = Store(db, a(0));
                        if (s != null) t.Rows.Add(Num(s, "F_CUST_AMT1"));
                        return Sets(t);
                    }
                case "pr_pos_inq_totaln": return Sets(InqTotal(db, a(0), a(1), a(2), a(3), a(4), a(5)));
                case "pr_callcid_insert":
                    Exec(db, "insert into N_CALLCID (f_hpno, f_bran_cd, f_custseq, f_regdte) values (@p0, @p1, @p2, @p3)",
                        a(0).Trim(), a(1), a(2), Now().ToString("yyyy-MM-dd HH:mm:ss"));
                    return new List<DataTable>();
                case "pr_restcid_select": return Sets(RestCid(db, a(0), a(1)));
                case "pr_cust_condition": return Sets(Condition(db, a(0)));
                case "pr_cust_addamt":
                    {
                        DataTable t = Table("f_addamt:i");
                        Dictionary<string, object> r = Row(db, "select f_addamt from N_STORE_DONGADD where f_custseq = @p0 and f_dongnm = @p1", a(0), a(1).Trim());
                        if (r != null) t.Rows.Add(Whole(r, "f_addamt"));
                        return Sets(t);
                    }
                case "pr_store_dongbungiamt":
                    {
                        DataTable t = Table("f_amt1:i");
                        Dictionary<string, object> r = Row(db, "select f_amt from N_STORE_DONGBUNGI where f_custseq = @p0 and f_dongnm = @p1 and f_bungi in (@p2, '0') order by f_bungi = @p2 desc",
                            a(1), a(2).Trim(), MainLot(a(3)));
                        if (r != null) t.Rows.Add(Whole(r, "f_amt"));
                        return Sets(t);
                    }
                case "pr_store_dongamt2_polygon": return Sets(Polygon(db, a(0), a(1), a(2)));
                case "pr_store_dongamt2_test":
                    {
                        DataTable t = Table("f_amt1:i");
                        Dictionary<string, object> r = AreaRow(db, a(2), a(3), a(1), a(4));
                        if (r != null) t.Rows.Add(Whole(r, "f_amt"));
                        return Sets(t);
                    }
                case "pr_store_dongamt2_test2":
                    {
                        DataTable t = Table("f_amt:i");
                        long? fee = DistanceFee(db, a(2), a(3).Trim(), a(5));
                        if (fee.HasValue) t.Rows.Add(fee.Value);
                        return Sets(t);
                    }
                case "pr_cust_condition1":
                    {
                        DataTable t = Table("f_amt:i");
                        long? fee = DistanceFee(db, a(0), "", a(1));
                        if (fee.HasValue) t.Rows.Add(fee.Value);
                        return Sets(t);
                    }
            }
            // An unknown procedure name gives null here, whereas SQL Server raises an error when
            // asked to execute a procedure that does not exist.
            return null;
        }

        // ---- the counting procedures ----

        /// <summary>pr_pos_amt / pr_pos_amt19: the store's orders of the current business day (as the
        /// order list shows them) received (00-02) and in progress (03/04), and the store's delay.</summary>
        private static DataTable PosAmt(SqliteConnection db, string seq, bool pos19)
        {
            DataTable t = Table(pos19 ? "F_POS_INQGBN:s,F_ORDERDELAY_ADD:s,F_STOREKONGI:s,cnt1:i,cnt2:i" : "cnt1:i,cnt2:i,F_STOREKONGI:s");
            Dictionary<string, object> s = Store(db, seq);
            if (s == null) return t;
            List<object> p = new List<object> { seq };
            string where = Window(Now().Hour > 6 ? "1" : "2", "", "", "", "", p);
            Dictionary<string, object> c = Row(db, "select coalesce(sum(F_STATUS in ('00','01','02')),0) as cnt1, coalesce(sum(F_STATUS in ('03','04')),0) as cnt2"
                + " from N_ORDER where F_CUSTOMER_SEQ = @p0 and " + where, p.ToArray());
            if (pos19)
                t.Rows.Add(Text(s, "F_POS_INQGBN"), Text(s, "F_ORDERDELAY_ADD"), Text(s, "F_STOREKONGI"), Whole(c, "cnt1"), Whole(c, "cnt2"));
            else
                t.Rows.Add(Whole(c, "cnt1"), Whole(c, "cnt2"), Text(s, "F_STOREKONGI"));
            return t;
        }

        /// <summary>pr_cust_amt / pr_cust_amt19: the store's surcharge flags, deposit and contract.</summary>
        private static DataTable CustAmt(SqliteConnection db, string seq, bool pos19)
        {
            DataTable t = Table("R_HAL_SNOW:s,R_HAL_H:s,R_HAL_NHT:s,R_HAL_ICE:s,nhtyn:s,curhh:s,F_CUST_CONTCNT:i,F_CUST_AMT:i,F_CUST_RESAMT:i,"
                + "R_CONTRACT_DTES:s,R_CONTRACT_DTEE:s,F_ADD_DELAY:s,F_CLOSEGBN:s");
            if (!pos19)
            {
                t.Columns.Remove("R_HAL_ICE");
                t.Columns.Remove("F_ADD_DELAY");
                t.Columns.Remove("F_CLOSEGBN");
            }
            Dictionary<string, object> s = Store(db, seq);
            if (s == null) return t;
            long call = Whole(s, "R_CONTRACT_CALLCNT");
            DataRow r = t.NewRow();
            foreach (string flag in new[] { "R_HAL_SNOW", "R_HAL_H", "R_HAL_NHT", "R_HAL_ICE", "R_CONTRACT_DTES", "R_CONTRACT_DTEE", "F_ADD_DELAY" })
                if (t.Columns.Contains(flag)) r[flag] = Text(s, flag);
            r["nhtyn"] = NightYn(s);
            r["curhh"] = Now().ToString("HH");
            r["F_CUST_CONTCNT"] = call;
            r["F_CUST_AMT"] = Whole(s, "F_CUST_AMT1");
            r["F_CUST_RESAMT"] = call - Whole(s, "R_CONTRACT_USECNT");
            if (pos19) r["F_CLOSEGBN"] = WorkEnd(db, s);
            t.Rows.Add(r);
            return t;
        }

        /// <summary>pr_pos_Inq_totaln: counts and sums of the store's orders in the window of the mode;
        /// cancelled orders (18) are counted in cnt5 only.</summary>
        private static DataTable InqTotal(SqliteConnection db, string seq, string mode, string d1, string d2, string dt1, string dt2)
        {
            DataTable t = Table("cnt1:i,cnt2:i,cnt3:i,cnt4:i,cnt5:i,cnt6:i,cnt7:i,cnt8:i,cnt9:i,cnt10:i,cnt5amt:i,cnt4amt:i,cardamt:i");
            List<object> p = new List<object> { seq };
            string where = Window(mode, d1, d2, dt1, dt2, p);
            const string ok = "coalesce(F_STATUS,'') <> '18'";
            Dictionary<string, object> c = Row(db, "select sum(" + ok + ") as cnt1, sum(" + ok + " and F_ETC4 = '1') as cnt2, sum(" + ok + " and F_ETC4 = '3') as cnt3,"
                + " sum(" + ok + " and F_ETC4 = '7') as cnt4, sum(F_STATUS = '18') as cnt5, sum(F_STATUS = '17') as cnt6, sum(" + ok + " and F_DELV_GBN = '1') as cnt7,"
                + " sum(case when " + ok + " then coalesce(F_FOOD_AMT,0) end) as cnt8, sum(case when " + ok + " then coalesce(F_ORDER_TOTFEE,0) end) as cnt9,"
                + " sum(" + ok + " and coalesce(F_ORDER_TOTFEE,0) > 0) as cnt10, sum(case when " + ok + " and F_ETC4 = '1' then coalesce(F_FOOD_AMT,0) end) as cnt5amt,"
                + " sum(case when " + ok + " and F_ETC4 = '7' then coalesce(F_FOOD_AMT,0) end) as cnt4amt, sum(case when " + ok + " and F_ETC4 = '3' then coalesce(F_FOOD_AMT,0) end) as cardamt"
                + " from N_ORDER where F_CUSTOMER_SEQ = @p0 and " + where, p.ToArray());
            DataRow r = t.NewRow();
            foreach (DataColumn col in t.Columns) r[col] = Whole(c, col.ColumnName);
            t.Rows.Add(r);
            return t;
        }

        /// <summary>The SQL condition for an order window: mode 1 today after 06:00, mode 2 also
        /// yesterday after 06:00, mode 3 the period dt1..dt2 ('yyyyMMddHHmm', or d1..d2 whole days).</summary>
        private static string Window(string mode, string d1, string d2, string dt1, string dt2, List<object> p)
        {
            DateTime now = Now();
            string today = now.ToString("yyyyMMdd"), yesterday = now.AddDays(-1).ToString("yyyyMMdd");
            string at = "@p" + p.Count;
            if (mode == "3")
            {
                p.Add(dt1 != "" ? dt1 : d1 + "0000");
                p.Add(dt2 != "" ? dt2 : d2 + "2400");
                return "coalesce(F_ORDER_DTE,'') || coalesce(F_ORDER_TIME,'') between " + at + " and @p" + (p.Count - 1);
            }
            p.Add(today);
            p.Add(yesterday);
            if (mode == "1") return "F_ORDER_DTE = " + at + " and F_ORDER_TIME > '0600'";
            return "(F_ORDER_DTE = " + at + " or (F_ORDER_DTE = @p" + (p.Count - 1) + " and F_ORDER_TIME > '0600'))";
        }

        /// <summary>pr_restcid_select: the store's last 30 calls, newest first, each matched to the
        /// store's customer with that phone number (c_seq '' and F_gbn 신규 when there is none).</summary>
        private static DataTable RestCid(SqliteConnection db, string bran, string seq)
        {
            DataTable t = Table("subun:i,c_seq:s,F_gbn:s,c_cust_addrdong:s,f_dte:s,C_HPNO:s,c_cust_compnm:s,c_cust_addrdongnm:s,c_addr:s,"
                + "C_CUST_BLD:s,C_BUNGI:s,C_CUST_DONGHO:s,F_SIGUN1:s,f_oldnewgbn:s");
            string phones = "";
            foreach (string c in new[] { "F_CUST_HPNO", "F_CUST_TELNO", "F_CUST_HPNO1", "F_CUST_HPNO2", "F_CUST_HPNO3", "F_CUST_HPNO4", "F_CUST_HPNO5", "F_CUST_HPNO6", "F_CUST_HPNO7", "F_CUST_HPNO8", "F_CUST_HPNO9" })
                phones += (phones == "" ? "" : ",") + "replace(u." + c + ",'-','')";
            List<Dictionary<string, object>> calls = Rows(db, "select a.f_hpno, a.f_regdte, (select u.seq from N_CUSTOMER_CUST u where u.F_SEQ = a.f_custseq"
                + " and a.f_hpno <> '' and a.f_hpno in (" + phones + ") order by u.seq limit 1) as c_seq"
                + " from N_CALLCID a where a.f_custseq = @p0 and a.f_bran_cd = @p1 order by a.f_regdte desc, a.f_seq desc limit 30", seq, bran);
            int n = 0;
            foreach (Dictionary<string, object> call in calls)
            {
                Dictionary<string, object> u = call["c_seq"] == null ? null : Row(db, "select * from N_CUSTOMER_CUST where seq = @p0", call["c_seq"]);
                Func<string, string> cu = col => u == null ? "" : Text(u, col);
                t.Rows.Add(++n, u == null ? "" : Text(u, "seq"), u == null ? "신규" : "고객", cu("F_CUST_ADDRDONG"), Text(call, "f_regdte"), Text(call, "f_hpno"),
                    cu("F_CUST_COMPNM"), cu("F_CUST_ADDRDONGNM"), cu("F_CUST_ADDR"), cu("F_CUST_BLD"), cu("F_BUNGI"), cu("F_CUST_DONGHO"), cu("F_SIGUN"), cu("F_GBN"));
            }
            return t;
        }

        // ---- the fee procedures ----

        /// <summary>pr_cust_condition: the store's surcharge settings, the night flag and the
        /// company's business-end flag.</summary>
        private static DataTable Condition(SqliteConnection db, string seq)
        {
            DataTable t = Table("R_HAL_SNOW:s,R_HAL_RAIN:d,R_HAL_RSGBN:s,R_HAL_H:s,R_HAL_K:d,R_HAL_KHGBN:s,R_HAL_ICE:s,R_HAL_I:d,R_HAL_IGBN:s,"
                + "R_HAL_NHT:s,R_HAL_KONG:d,R_HAL_KNGBN:s,R_HAL_C:d,R_HAL_CGBN:s,R_NHT1_TIMEF:s,R_NHT1_TIMEE:s,curtime:s,nhtyn:s,F_WORK_ENDCHK:s,F_ADDAMT1:i,F_ADDFEE1:i");
            Dictionary<string, object> s = Store(db, seq);
            if (s == null) return t;
            DataRow r = t.NewRow();
            foreach (DataColumn col in t.Columns)
            {
                if (col.DataType == typeof(long)) r[col] = Whole(s, col.ColumnName);
                else if (col.DataType == typeof(double)) r[col] = Num(s, col.ColumnName);
                else r[col] = Text(s, col.ColumnName);
            }
            r["curtime"] = Now().ToString("HHmm");
            r["nhtyn"] = NightYn(s);
            r["F_WORK_ENDCHK"] = WorkEnd(db, s);
            t.Rows.Add(r);
            return t;
        }

        /// <summary>pr_store_dongamt2_polygon: the first of the store's fee polygons (N_STORE_POLYGON,
        /// vertices "lat,lng;lat,lng;...") that holds the point; no row when none does.</summary>
        private static DataTable Polygon(SqliteConnection db, string seq, string lat, string lng)
        {
            DataTable t = Table("f_amt1:i,gbn:s");
            double y, x;
            if (!double.TryParse(lat, NumberStyles.Float, CultureInfo.InvariantCulture, out y) || !double.TryParse(lng, NumberStyles.Float, CultureInfo.InvariantCulture, out x))
                return t;
            foreach (Dictionary<string, object> poly in Rows(db, "select f_amt, f_gbn, f_points from N_STORE_POLYGON where f_custseq = @p0 order by f_seq", seq))
            {
                List<double[]> pts = new List<double[]>();
                foreach (string pt in Text(poly, "f_points").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] ll = pt.Split(',');
                    pts.Add(new[] { double.Parse(ll[0], CultureInfo.InvariantCulture), double.Parse(ll[1], CultureInfo.InvariantCulture) });
                }
                bool inside = false;
                for (int i = 0, j = pts.Count - 1; i < pts.Count; j = i++)
                    if ((pts[i][0] > y) != (pts[j][0] > y) && x < (pts[j][1] - pts[i][1]) * (y - pts[i][0]) / (pts[j][0] - pts[i][0]) + pts[i][1])
                        inside = !inside;
                if (inside)
                {
                    t.Rows.Add(Whole(poly, "f_amt"), Text(poly, "f_gbn"));
                    break;
                }
            }
            return t;
        }

        /// <summary>The store's area fee row (N_STORE_DONGAMT) for a dong: a row for the building and
        /// lot is preferred over one for the building, the lot, or the whole dong ('' = any).</summary>
        private static Dictionary<string, object> AreaRow(SqliteConnection db, string seq, string dong, string bld, string lot)
        {
            return Row(db, "select f_amt from N_STORE_DONGAMT where f_custseq = @p0 and f_dongnm = @p1 and f_bld in (@p2, '') and f_bungi in (@p3, @p4, '')"
                + " order by f_bld <> '' desc, f_bungi <> '' desc", seq, dong.Trim(), bld.Trim(), lot.Trim(), MainLot(lot));
        }

        /// <summary>The fee for a distance in km: the band of N_STORE_DISTAMT that holds it (the dong's
        /// own bands first, then the store's, f_dongnm ''), else the store's base fee plus R_ADD_AMT
        /// per R_ADD_METER beyond R_BASIC_DISTANCE, rounded. Null for an unknown store.</summary>
        private static long? DistanceFee(SqliteConnection db, string seq, string dong, string km)
        {
            Dictionary<string, object> s = Store(db, seq);
            if (s == null) return null;
            double d;
            if (!double.TryParse(km, NumberStyles.Float, CultureInfo.InvariantCulture, out d) || double.IsNaN(d)) d = 0;
            Dictionary<string, object> band = Row(db, "select f_amt from N_STORE_DISTAMT where f_custseq = @p0 and f_dongnm in (@p1, '') and f_km_from <= @p2 and @p2 < f_km_to"
                + " order by f_dongnm <> '' desc, f_km_from desc", seq, dong, d);
            if (band != null) return Whole(band, "f_amt");
            double extra = (d - Num(s, "R_BASIC_DISTANCE")) * 1000, meter = Num(s, "R_ADD_METER");
            double fee = Num(s, "R_BASIC_AMT") + (extra > 0 && meter > 0 ? extra / meter * Num(s, "R_ADD_AMT") : 0);
            return (long)Math.Round(fee, MidpointRounding.AwayFromZero);
        }

        // ---- shared helpers ----

        /// <summary>The store's n_customer row with its N_CUSTOMER_HAL settings; null when there is none.</summary>
        private static Dictionary<string, object> Store(SqliteConnection db, string seq)
        {
            Dictionary<string, object> s = Row(db, "select * from n_customer where f_seq = @p0", seq);
            Dictionary<string, object> hal = s == null ? null : Row(db, "select * from N_CUSTOMER_HAL where f_seq = @p0", seq);
            if (hal != null)
                foreach (KeyValuePair<string, object> kv in hal) s[kv.Key] = kv.Value;
            return s;
        }

        /// <summary>'1' when the store's company (n_company of its F_BRAN_CD) has ended business today, else '0'.</summary>
        private static string WorkEnd(SqliteConnection db, Dictionary<string, object> store)
        {
            Dictionary<string, object> c = Row(db, "select F_WORK_ENDCHK from n_company where F_BRAN_CD = @p0", Text(store, "F_BRAN_CD"));
            return c == null || Text(c, "F_WORK_ENDCHK") == "" ? "0" : Text(c, "F_WORK_ENDCHK");
        }

        /// <summary>'Y' when the server time (HHmm) lies in the store's night window R_NHT1_TIMEF..R_NHT1_TIMEE,
        /// which may cross midnight.</summary>
        private static string NightYn(Dictionary<string, object> store)
        {
            int from, to, now = int.Parse(Now().ToString("HHmm"));
            if (!int.TryParse(Text(store, "R_NHT1_TIMEF"), out from) || !int.TryParse(Text(store, "R_NHT1_TIMEE"), out to) || from == to) return "N";
            bool night = from < to ? now >= from && now < to : now >= from || now < to;
            return night ? "Y" : "N";
        }

        /// <summary>The main lot number: the text before the first '-' (unless it starts the text), '0' when empty.</summary>
        private static string MainLot(string lot)
        {
            lot = lot.Trim();
            if (lot.IndexOf('-') > 0) lot = lot.Substring(0, lot.IndexOf('-'));
            return lot == "" ? "0" : lot;
        }

        /// <summary>The server clock, the one getdate() reads.</summary>
        private static DateTime Now()
        {
            return DateTime.Now;
        }

        private static string Arg(IList<object> args, int i)
        {
            // A missing or null argument becomes an empty string here, so every procedure sees ''
            // where SQL Server would pass NULL to the parameter, or raise an error for a missing
            // argument that has no default.
            if (args == null || i >= args.Count || args[i] == null) return "";
            return Convert.ToString(args[i], CultureInfo.InvariantCulture);
        }

        private static List<DataTable> Sets(params DataTable[] sets)
        {
            return new List<DataTable>(sets);
        }

        /// <summary>A result table from "name:type,..." (i whole number, d number, s text).</summary>
        private static DataTable Table(string columns)
        {
            DataTable t = new DataTable();
            foreach (string c in columns.Split(','))
            {
                string[] nt = c.Split(':');
                t.Columns.Add(nt[0], nt[1] == "i" ? typeof(long) : nt[1] == "d" ? typeof(double) : typeof(string));
            }
            return t;
        }

        private static string Text(Dictionary<string, object> row, string col)
        {
            object v;
            return row != null && row.TryGetValue(col, out v) && v != null ? Convert.ToString(v, CultureInfo.InvariantCulture).Trim() : "";
        }

        private static double Num(Dictionary<string, object> row, string col)
        {
            double d;
            return double.TryParse(Text(row, col).Replace(",", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        private static long Whole(Dictionary<string, object> row, string col)
        {
            return (long)Math.Truncate(Num(row, col));
        }

        private static SqliteCommand Command(SqliteConnection db, string sql, object[] args)
        {
            SqliteCommand cmd = db.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        private static void Exec(SqliteConnection db, string sql, params object[] args)
        {
            using (SqliteCommand cmd = Command(db, sql, args)) cmd.ExecuteNonQuery();
        }

        /// <summary>Runs a query (parameters @p0, @p1, ...) into rows of column name → value (NULL as null).</summary>
        private static List<Dictionary<string, object>> Rows(SqliteConnection db, string sql, params object[] args)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            using (SqliteCommand cmd = Command(db, sql, args))
            using (SqliteDataReader rd = cmd.ExecuteReader())
                while (rd.Read())
                {
                    Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < rd.FieldCount; i++) row[rd.GetName(i)] = rd.IsDBNull(i) ? null : rd.GetValue(i);
                    rows.Add(row);
                }
            return rows;
        }

        private static Dictionary<string, object> Row(SqliteConnection db, string sql, params object[] args)
        {
            List<Dictionary<string, object>> rows = Rows(db, sql, args);
            return rows.Count > 0 ? rows[0] : null;
        }
    }
}
