// Part of the SQL Server stand-in (stubs/SqlServer): turns the T-SQL that CUSTPOS sends into SQLite.
// Translate splits a batch into statements and rewrites the T-SQL constructs the program uses (hints, TOP,
// isnull, convert styles, dateadd/datediff, string +, DELETE without FROM, int typing of '' ...);
// Register adds the functions that the rewritten SQL calls, and the user functions [dbo].[FN_...] that
// are not rewritten into subqueries.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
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
        /// <summary>For an EXEC: the argument values in order (the program passes only strings).</summary>
        public List<object> Args;
    }

    public static class Dialect
    {
        /// <summary>Splits a T-SQL batch into its statements and rewrites each into SQLite's dialect.</summary>
        public static List<Statement> Translate(string tsql)
        {
            var result = new List<Statement>();
            List<Node> all = Shape(Tree(Lex(tsql ?? "")));
            foreach (List<Node> st in Split(all))
            {
                if (st.Count == 0) continue;
                string first = st[0].Kind == K.Word ? st[0].Text.ToLowerInvariant() : "";
                if (first == "exec" || first == "execute")
                    result.Add(Exec(st));
                else
                    result.Add(new Statement { Sql = Emit(Stmt(st)) });
            }
            return result;
        }

        /// <summary>Adds the functions the T-SQL uses (getdate, isnull, [dbo].[FN_...], ...) to a connection.</summary>
        public static void Register(SqliteConnection db)
        {
            LoadColumns(db);
            // Returns text such as "2024-01-02 03:04:05", with ".fff" added only when milliseconds
            // are nonzero, whereas SQL Server's getdate returns a datetime value.
            db.CreateFunction("getdate", () => FormatDt(DateTime.Now), false);
            db.CreateFunction<object, object, object>("t_plus", Plus, true);
            db.CreateFunction<object, object, string>("t_str", (x, style) => ToStr(x, style), true);
            db.CreateFunction<object, object>("t_int", ToIntColumn, true);
            db.CreateFunction<object, string>("t_todt", x => x == null ? null : FormatDt(ParseDt(x)), true);
            db.CreateFunction<string, object, object, string>("dateadd", DateAdd, true);
            db.CreateFunction<string, object, object, object>("datediff", DateDiff, true);
            db.CreateFunction<object, string>("FN_HANDPH", x => x == null ? null : Handph(Text(x)), true);
            db.CreateFunction<object, string>("FN_CONDTE", x => x == null ? null : Condte(Text(x)), true);
            db.CreateFunction<object, object, string>("FN_durtime", (dt, req) => DurTime(dt), false);
            db.CreateFunction<object, object, string>("FN_durtimeend", (end, start) => DurTimeEnd(end, start), true);
            db.CreateFunction<object, string>("FN_REQ_TIMENM", x => ReqTimeNm(x == null ? "" : Text(x)), true);
        }

        // ------------------------------------------------------------------ tokens

        enum K { Word, Quoted, Str, Num, Var, Op, Group, Call, Case }

        sealed class Node
        {
            public K Kind;
            public string Text;
            public List<Node> Items;                      // Group
            public List<List<Node>> Args;                 // Call
            public List<KeyValuePair<string, List<Node>>> Parts;   // Case: ("case"|"when"|"then"|"else", expr)
        }

        static Node W(string t) { return new Node { Kind = K.Word, Text = t }; }
        static Node O(string t) { return new Node { Kind = K.Op, Text = t }; }
        static Node S(string t) { return new Node { Kind = K.Str, Text = t }; }
        static Node N(string t) { return new Node { Kind = K.Num, Text = t }; }
        static Node C(string name, params List<Node>[] args) { return new Node { Kind = K.Call, Text = name, Args = args.ToList() }; }
        static List<Node> L(params Node[] n) { return n.ToList(); }

        static bool IsW(Node n, string w) { return n != null && n.Kind == K.Word && string.Equals(n.Text, w, StringComparison.OrdinalIgnoreCase); }
        static bool IsO(Node n, string o) { return n != null && n.Kind == K.Op && n.Text == o; }
        static string Lw(Node n) { return n.Text.ToLowerInvariant(); }

        static List<Node> Lex(string s)
        {
            var r = new List<Node>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < s.Length && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? s.Length : e + 2; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= s.Length) throw new FormatException("Unclosed quotation mark after the character string '" + sb + "'.");
                        if (s[i] == '\'')
                        {
                            if (i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++; break;
                        }
                        sb.Append(s[i++]);
                    }
                    r.Add(S(sb.ToString()));
                    continue;
                }
                // An identifier without its closing bracket or quote runs to the end of the text
                // with no error, where SQL Server rejects it as unclosed.
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == close) { if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; } break; }
                        sb.Append(s[i++]);
                    }
                    i++;
                    r.Add(new Node { Kind = K.Quoted, Text = sb.ToString() });
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && i + 1 < s.Length && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < s.Length && char.IsDigit(s[i + 2]))))
                    {
                        i += 2;
                        while (i < s.Length && char.IsDigit(s[i])) i++;
                    }
                    r.Add(N(s.Substring(st, i - st)));
                    continue;
                }
                if (c == '@')
                {
                    int st = i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    r.Add(new Node { Kind = K.Var, Text = s.Substring(st, i - st) });
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#' || c > 127)
                {
                    int st = i;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || (s[i] > 127 && !char.IsWhiteSpace(s[i])))) i++;
                    r.Add(W(s.Substring(st, i - st)));
                    continue;
                }
                string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "!<" || two == "!>" || two == "||")
                {
                    r.Add(O(two)); i += 2; continue;
                }
                r.Add(O(c.ToString()));
                i++;
            }
            return r;
        }

        static List<Node> Tree(List<Node> flat)
        {
            var stack = new Stack<List<Node>>();
            var cur = new List<Node>();
            foreach (Node n in flat)
            {
                if (IsO(n, "(")) { stack.Push(cur); cur = new List<Node>(); continue; }
                if (IsO(n, ")"))
                {
                    if (stack.Count == 0) throw new FormatException("Incorrect syntax near ')'.");
                    var g = new Node { Kind = K.Group, Items = cur };
                    cur = stack.Pop();
                    cur.Add(g);
                    continue;
                }
                cur.Add(n);
            }
            if (stack.Count > 0) throw new FormatException("Incorrect syntax near '('.");
            return cur;
        }

        // Words that are followed by a parenthesis without being a function.
        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "from", "where", "and", "or", "not", "in", "on", "as", "when", "then", "else", "end", "case",
            "values", "into", "over", "exists", "join", "by", "is", "like", "between", "union", "all", "set", "with",
            "top", "distinct", "having", "group", "order", "asc", "desc", "exec", "execute", "insert", "update",
            "delete", "null", "inner", "outer", "cross", "full", "escape", "limit", "using", "any", "some"
        };

        // Strips dbo. prefixes, turns name(...) into calls and CASE ... END into one node.
        static List<Node> Shape(List<Node> list)
        {
            var r = new List<Node>();
            for (int i = 0; i < list.Count; i++)
            {
                Node n = list[i];
                if ((n.Kind == K.Word || n.Kind == K.Quoted) && i + 2 < list.Count && IsO(list[i + 1], ".") && string.Equals(n.Text, "dbo", StringComparison.OrdinalIgnoreCase)
                    && (list[i + 2].Kind == K.Word || list[i + 2].Kind == K.Quoted))
                {
                    i++;
                    continue;
                }
                if (n.Kind == K.Group) { r.Add(new Node { Kind = K.Group, Items = Shape(n.Items) }); continue; }
                if (IsW(n, "case"))
                {
                    int depth = 0, j = i;
                    for (; j < list.Count; j++)
                    {
                        if (IsW(list[j], "case")) depth++;
                        else if (IsW(list[j], "end") && --depth == 0) break;
                    }
                    if (j >= list.Count) throw new FormatException("Incorrect syntax near the keyword 'case'.");
                    var parts = new List<KeyValuePair<string, List<Node>>>();
                    string kw = "case";
                    var seg = new List<Node>();
                    depth = 0;
                    for (int k = i + 1; k < j; k++)
                    {
                        Node t = list[k];
                        if (IsW(t, "case")) depth++;
                        if (IsW(t, "end")) depth--;
                        if (depth == 0 && (IsW(t, "when") || IsW(t, "then") || IsW(t, "else")))
                        {
                            parts.Add(new KeyValuePair<string, List<Node>>(kw, Shape(seg)));
                            kw = Lw(t);
                            seg = new List<Node>();
                            continue;
                        }
                        seg.Add(t);
                    }
                    parts.Add(new KeyValuePair<string, List<Node>>(kw, Shape(seg)));
                    r.Add(new Node { Kind = K.Case, Parts = parts });
                    i = j;
                    continue;
                }
                if ((n.Kind == K.Word || n.Kind == K.Quoted) && i + 1 < list.Count && list[i + 1].Kind == K.Group && !(n.Kind == K.Word && Keywords.Contains(n.Text))
                    )
                {
                    List<Node> inner = Shape(list[i + 1].Items);
                    r.Add(new Node { Kind = K.Call, Text = n.Text, Args = inner.Count == 0 ? new List<List<Node>>() : SplitComma(inner) });
                    i++;
                    continue;
                }
                r.Add(n);
            }
            return r;
        }

        static List<List<Node>> SplitComma(List<Node> list)
        {
            var r = new List<List<Node>> { new List<Node>() };
            foreach (Node n in list)
            {
                if (IsO(n, ",")) r.Add(new List<Node>());
                else r[r.Count - 1].Add(n);
            }
            return r;
        }

        static List<Node> JoinComma(List<List<Node>> items)
        {
            var r = new List<Node>();
            for (int i = 0; i < items.Count; i++)
            {
                if (i > 0) r.Add(O(","));
                r.AddRange(items[i]);
            }
            return r;
        }

        // ------------------------------------------------------------------ statements

        static List<List<Node>> Split(List<Node> all)
        {
            var r = new List<List<Node>>();
            var cur = new List<Node>();
            bool insertWaiting = false;   // an INSERT whose SELECT/VALUES has not come yet
            for (int i = 0; i < all.Count; i++)
            {
                Node n = all[i];
                if (IsO(n, ";")) { if (cur.Count > 0) r.Add(cur); cur = new List<Node>(); insertWaiting = false; continue; }
                if (n.Kind == K.Word)
                {
                    string w = Lw(n);
                    bool start = w == "insert" || w == "update" || w == "delete" || w == "exec" || w == "execute";
                    if (w == "select")
                    {
                        Node prev = cur.Count > 0 ? cur[cur.Count - 1] : null;
                        start = !(insertWaiting || IsW(prev, "union") || IsW(prev, "all"));
                        insertWaiting = false;
                    }
                    if (w == "values") insertWaiting = false;
                    if (start && cur.Count > 0)
                    {
                        r.Add(cur);
                        cur = new List<Node>();
                    }
                    if (w == "insert") insertWaiting = true;
                }
                cur.Add(n);
            }
            if (cur.Count > 0) r.Add(cur);
            return r;
        }

        static Statement Exec(List<Node> st)
        {
            int i = 1;
            string name = null;
            while (i < st.Count)
            {
                Node n = st[i];
                if (n.Kind == K.Word || n.Kind == K.Quoted) { name = n.Text; i++; if (i < st.Count && IsO(st[i], ".")) { i++; continue; } break; }
                if (n.Kind == K.Call) { name = n.Text; break; }
                throw new FormatException("Incorrect syntax near 'exec'.");
            }
            if (name == null) throw new FormatException("Incorrect syntax near 'exec'.");
            var args = new List<object>();
            if (i < st.Count)
            {
                foreach (List<Node> v in SplitComma(st.GetRange(i, st.Count - i)))
                {
                    // every EXEC the program sends is a literal batch of string arguments
                    if (v.Count != 1 || v[0].Kind != K.Str) throw new FormatException("Incorrect syntax near '" + Emit(v) + "'.");
                    args.Add(v[0].Text);
                }
            }
            return new Statement { Procedure = name.ToLowerInvariant(), Args = args };
        }

        static List<Node> Stmt(List<Node> st)
        {
            List<Node> r = Rw(st);
            string first = r.Count > 0 && r[0].Kind == K.Word ? Lw(r[0]) : "";
            if (first == "delete" && r.Count > 1 && !IsW(r[1], "from"))
                r.Insert(1, W("from"));
            if (first == "insert") Insert(r);
            if (first == "update") Update(r);
            if (first == "select") NameColumns(r);
            return r;
        }

        // SQL Server gives an expression without an alias an empty name (ADO makes it Column1, ...).
        static void NameColumns(List<Node> r)
        {
            int st = 1;
            if (st < r.Count && IsW(r[st], "distinct")) st++;
            int e = st;
            while (e < r.Count && !IsW(r[e], "from") && !IsW(r[e], "where") && !IsW(r[e], "union") && !IsW(r[e], "order") && !IsW(r[e], "group") && !IsW(r[e], "LIMIT") && !IsW(r[e], "into")) e++;
            var items = SplitComma(r.GetRange(st, e - st));
            bool changed = false;
            foreach (List<Node> it in items)
            {
                if (it.Count == 0 || ItemExpr(it).Count < it.Count) continue;
                bool column = (it.Count == 1 && (it[0].Kind == K.Word || it[0].Kind == K.Quoted || IsO(it[0], "*")))
                    || (it.Count == 3 && IsO(it[1], ".") && (it[2].Kind == K.Word || it[2].Kind == K.Quoted || IsO(it[2], "*")));
                if (column) continue;
                it.Add(W("AS"));
                it.Add(new Node { Kind = K.Quoted, Text = "" });
                changed = true;
            }
            if (!changed) return;
            r.RemoveRange(st, e - st);
            r.InsertRange(st, JoinComma(items));
        }

        // Rewrites one list (a statement or the inside of a parenthesis); the branches of a UNION one by one.
        static List<Node> Rw(List<Node> list)
        {
            var branches = new List<List<Node>> { new List<Node>() };
            var seps = new List<List<Node>>();
            for (int i = 0; i < list.Count; i++)
            {
                if (IsW(list[i], "union"))
                {
                    var sep = new List<Node> { list[i] };
                    if (i + 1 < list.Count && IsW(list[i + 1], "all")) sep.Add(list[++i]);
                    seps.Add(sep);
                    branches.Add(new List<Node>());
                    continue;
                }
                branches[branches.Count - 1].Add(list[i]);
            }
            var scopes = new List<Dictionary<string, string>>();
            for (int b = 0; b < branches.Count; b++)
            {
                Dictionary<string, string> sc = Scope(branches[b]);
                scopes.Add(sc);
                Scopes.Push(sc);
                try { branches[b] = RwBranch(branches[b]); }
                finally { Scopes.Pop(); }
            }
            if (branches.Count > 1) Union(branches, scopes);
            var r = new List<Node>(branches[0]);
            for (int b = 1; b < branches.Count; b++)
            {
                r.AddRange(seps[b - 1]);
                r.AddRange(branches[b]);
            }
            return r;
        }

        static List<Node> RwBranch(List<Node> list)
        {
            var r = new List<Node>();
            string limit = null;
            for (int i = 0; i < list.Count; i++)
            {
                Node n = list[i];
                // the table hint with(nolock)
                if (IsW(n, "with") && i + 1 < list.Count && list[i + 1].Kind == K.Group && list[i + 1].Items.Count == 1 && IsW(list[i + 1].Items[0], "nolock"))
                {
                    i++;
                    continue;
                }
                // TOP n
                if (IsW(n, "top") && r.Count > 0 && (IsW(r[r.Count - 1], "select") || IsW(r[r.Count - 1], "distinct")) && i + 1 < list.Count)
                {
                    // The next token is used as a plain row count and becomes LIMIT at the end of
                    // the branch. Unlike SQL Server, TOP n PERCENT and WITH TIES are not
                    // understood: a following PERCENT is left in the select list.
                    Node cnt = list[i + 1];
                    limit = cnt.Kind == K.Group ? Emit(Rw(cnt.Items)) : cnt.Text;
                    i++;
                    continue;
                }
                r.Add(RewriteNode(n));
            }
            r = Arith(r);
            r = DateCompare(r);
            if (limit != null) { r.Add(W("LIMIT")); r.Add(N(limit)); }
            return r;
        }

        // The tables of a SELECT/UPDATE/DELETE/INSERT (alias or name -> table; a derived table maps to "").
        [ThreadStatic] static Stack<Dictionary<string, string>> scopes;
        static Stack<Dictionary<string, string>> Scopes { get { return scopes ?? (scopes = new Stack<Dictionary<string, string>>()); } }

        static Dictionary<string, string> Scope(List<Node> list)
        {
            var sc = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < list.Count; i++)
            {
                bool head = IsW(list[i], "from") || IsW(list[i], "join") || (i == 0 && IsW(list[i], "update")) || (IsW(list[i], "into") && i > 0 && IsW(list[i - 1], "insert"))
                    || (i == 1 && IsW(list[0], "delete") && !IsW(list[i], "from"));
                if (!head) continue;
                int j = IsW(list[i], "from") || IsW(list[i], "join") || IsW(list[i], "update") || IsW(list[i], "into") ? i + 1 : i;
                while (j < list.Count)
                {
                    string table = null;
                    Node t = list[j];
                    if (t.Kind == K.Word || t.Kind == K.Quoted)
                    {
                        table = t.Text;
                        if (Keywords.Contains(table) && t.Kind == K.Word) break;
                        sc[table] = table;
                        j++;
                    }
                    else if (t.Kind == K.Call) { table = t.Text; sc[table] = table; j++; }   // insert into T (cols)
                    else if (t.Kind == K.Group) { table = ""; j++; }
                    else break;
                    if (j < list.Count && IsW(list[j], "with") && j + 1 < list.Count && list[j + 1].Kind == K.Group) j += 2;
                    if (j < list.Count && IsW(list[j], "as")) j++;
                    if (j < list.Count && (list[j].Kind == K.Word || list[j].Kind == K.Quoted) && !(list[j].Kind == K.Word && Keywords.Contains(list[j].Text))
                        && !IsW(list[j], "left") && !IsW(list[j], "right"))
                    {
                        sc[list[j].Text] = table;
                        j++;
                    }
                    if (j < list.Count && IsW(list[j], "with") && j + 1 < list.Count && list[j + 1].Kind == K.Group) j += 2;
                    if (j < list.Count && IsO(list[j], ",") && IsW(list[i], "from")) { j++; continue; }
                    break;
                }
            }
            return sc;
        }

        static Node RewriteNode(Node n)
        {
            switch (n.Kind)
            {
                case K.Group:
                    return new Node { Kind = K.Group, Items = Rw(n.Items) };
                case K.Case:
                {
                    var parts = n.Parts.Select(p => new KeyValuePair<string, List<Node>>(p.Key, Rw(p.Value))).ToList();
                    // SQL Server types a CASE by its highest branch: '' next to a number becomes 0.
                    var results = parts.Where(p => p.Key == "then" || p.Key == "else").ToList();
                    if (results.Any(p => TypeOf(p.Value) == 'N'))
                        for (int i = 0; i < parts.Count; i++)
                            if ((parts[i].Key == "then" || parts[i].Key == "else") && parts[i].Value.Count == 1 && parts[i].Value[0].Kind == K.Str)
                                parts[i] = new KeyValuePair<string, List<Node>>(parts[i].Key, L(ToNumLit(parts[i].Value[0])));
                    return new Node { Kind = K.Case, Parts = parts };
                }
                case K.Call:
                    return CallRw(n);
                default:
                    return n;
            }
        }

        static readonly Dictionary<string, string> Lookups = new Dictionary<string, string>
        {
            { "fn_kisanm", "select fn_z.F_KISA_NM from N_KISA fn_z where fn_z.F_SEQ = {0}" },
            { "fn_brannm", "select fn_z.F_BRAN_NM from n_company fn_z where fn_z.F_BRAN_CD = {0}" },
            { "fn_customer_amt", "select ifnull(fn_z.F_CUST_AMT1, 0) from n_customer fn_z where fn_z.F_SEQ = {0}" },
            { "fn_kisa_jobgbnm", "select fn_y.F_CDNM from N_KISA fn_z join N_CODE fn_y on fn_y.F_GRPCD = 'KJOB' and fn_y.F_CD = fn_z.F_KISA_JOBGB where fn_z.F_SEQ = {0}" },
            { "fn_codenm", "select fn_z.F_CDNM from N_CODE fn_z where fn_z.F_GRPCD = cast({0} as text) and fn_z.F_CD = cast({1} as text)" },
        };

        static Node CallRw(Node n)
        {
            string name = n.Text.ToLowerInvariant();
            if (name == "convert" && n.Args.Count >= 2)
                return RewriteConvert(n.Args[0], Rw(n.Args[1]), n.Args.Count > 2 ? Rw(n.Args[2]) : null);
            if ((name == "dateadd" || name == "datediff") && n.Args.Count > 0 && n.Args[0].Count == 1 && n.Args[0][0].Kind == K.Word)
            {
                var args = new List<List<Node>> { L(S(n.Args[0][0].Text.ToLowerInvariant())) };
                args.AddRange(n.Args.Skip(1).Select(Rw));
                return new Node { Kind = K.Call, Text = name, Args = args };
            }
            var rargs = n.Args.Select(Rw).ToList();
            if (name == "isnull" && rargs.Count == 2)
            {
                // the result has the first argument's type: isnull(int_col,'') is 0
                if (TypeOf(rargs[0]) == 'N' && rargs[1].Count == 1 && rargs[1][0].Kind == K.Str)
                    rargs[1] = L(ToNumLit(rargs[1][0]));
                return new Node { Kind = K.Call, Text = "ifnull", Args = rargs };
            }
            if (name == "substring") return new Node { Kind = K.Call, Text = "substr", Args = rargs };
            string q;
            if (Lookups.TryGetValue(name, out q))
            {
                string sql = string.Format(q, rargs.Select(a => "(" + Emit(a) + ")").Cast<object>().ToArray());
                Node sub = new Node { Kind = K.Group, Items = L(W(sql)) };
                return C("ifnull", L(sub), L(name == "fn_customer_amt" ? N("0") : S("")));
            }
            return new Node { Kind = K.Call, Text = n.Text, Args = rargs };
        }

        /// <summary>
        /// Only datetime and varchar targets are handled; every other type throws FormatException,
        /// while SQL Server converts to many more. varchar without a length is cut to 30
        /// characters, as SQL Server's default for CONVERT.
        /// </summary>
        static Node RewriteConvert(List<Node> type, List<Node> x, List<Node> style)
        {
            string tn = "";
            string len = null;
            if (type.Count >= 1 && type[0].Kind == K.Word) tn = Lw(type[0]);
            if (type.Count >= 1 && type[0].Kind == K.Call)
            {
                tn = type[0].Text.ToLowerInvariant();
                if (type[0].Args.Count > 0 && type[0].Args[0].Count == 1) len = type[0].Args[0][0].Text;
            }
            // the program converts to varchar, varchar(n) (styles 108, 112, 114) and datetime
            if (tn == "datetime")
                return C("t_todt", x);
            if (tn != "varchar")
                throw new FormatException("convert to " + tn + " is not supported by the stand-in.");
            return C("substr", L(C("t_str", x, style ?? L(W("NULL")))), L(N("1")), L(N(len ?? "30")));
        }

        static Node ToNumLit(Node s)
        {
            string t = s.Text.Trim();
            if (t == "") return N("0");
            double d;
            if (double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return t.StartsWith("-") ? new Node { Kind = K.Group, Items = L(O("-"), N(t.Substring(1))) } : N(t);
            return s;
        }

        // ------------------------------------------------------------------ expressions

        static readonly HashSet<string> Binary = new HashSet<string> { "+", "-", "*", "/", "%", "&", "|", "^", "||" };

        static bool IsOperand(Node n)
        {
            return n.Kind == K.Str || n.Kind == K.Num || n.Kind == K.Var || n.Kind == K.Group || n.Kind == K.Call || n.Kind == K.Case || n.Kind == K.Quoted
                || (n.Kind == K.Word && !Keywords.Contains(n.Text)) || IsW(n, "null");
        }

        // Cuts a list into expression segments (start, end exclusive); tokens outside are separators.
        static List<int[]> Segments(List<Node> list)
        {
            var r = new List<int[]>();
            int i = 0;
            while (i < list.Count)
            {
                int st = i;
                bool expect = true;
                while (i < list.Count)
                {
                    Node n = list[i];
                    if (expect)
                    {
                        if (n.Kind == K.Op && (n.Text == "-" || n.Text == "+" || n.Text == "~")) { i++; continue; }
                        if (!IsOperand(n)) break;
                        i++;
                        while (i + 1 < list.Count && IsO(list[i], ".") && (list[i + 1].Kind == K.Word || list[i + 1].Kind == K.Quoted || list[i + 1].Kind == K.Call || IsO(list[i + 1], "*"))) i += 2;
                        expect = false;
                    }
                    else
                    {
                        if (n.Kind == K.Op && Binary.Contains(n.Text)) { i++; expect = true; continue; }
                        break;
                    }
                }
                if (i > st) r.Add(new[] { st, i });
                else i++;
            }
            return r;
        }

        // String + and date - : a + b becomes t_plus(a, b), which adds numbers and joins text as SQL Server does.
        static List<Node> Arith(List<Node> list)
        {
            List<int[]> segs = Segments(list);
            var r = new List<Node>();
            int pos = 0;
            foreach (int[] sg in segs)
            {
                r.AddRange(list.GetRange(pos, sg[0] - pos));
                r.AddRange(ArithSeg(list.GetRange(sg[0], sg[1] - sg[0])));
                pos = sg[1];
            }
            r.AddRange(list.GetRange(pos, list.Count - pos));
            return r;
        }

        static List<Node> ArithSeg(List<Node> seg)
        {
            // split into terms at binary + and -
            var terms = new List<List<Node>>();
            var ops = new List<string>();
            var cur = new List<Node>();
            for (int i = 0; i < seg.Count; i++)
            {
                Node n = seg[i];
                bool binary = cur.Count > 0 && !(cur[cur.Count - 1].Kind == K.Op && cur[cur.Count - 1].Text != ".") ;
                if (binary && (IsO(n, "+") || IsO(n, "-")))
                {
                    terms.Add(cur); ops.Add(n.Text); cur = new List<Node>();
                    continue;
                }
                cur.Add(n);
            }
            terms.Add(cur);
            if (ops.Count == 0) return seg;
            List<Node> acc = terms[0];
            for (int i = 0; i < ops.Count; i++)
            {
                List<Node> t = terms[i + 1];
                if (ops[i] == "+")
                    acc = TypeOf(acc) == 'D' ? L(C("dateadd", L(S("dd")), t, acc)) : L(C("t_plus", acc, t));
                else if (TypeOf(acc) == 'D')
                    acc = L(C("dateadd", L(S("dd")), L(O("-"), new Node { Kind = K.Group, Items = t }), acc));
                else
                {
                    var x = new List<Node>(acc) { O("-") };
                    x.AddRange(t);
                    acc = x;
                }
            }
            return acc;
        }

        static readonly HashSet<string> Cmp = new HashSet<string> { "=", "<", ">", "<=", ">=", "<>", "!=", "!<", "!>" };

        // A text column or literal compared with a datetime is read as a datetime, as SQL Server converts it.
        static List<Node> DateCompare(List<Node> list)
        {
            List<int[]> segs = Segments(list);
            var wrap = new HashSet<int>();
            for (int k = 0; k + 1 < segs.Count; k++)
            {
                int[] a = segs[k], b = segs[k + 1];
                if (b[0] - a[1] != 1 && !(b[0] - a[1] == 2 && IsW(list[a[1]], "not"))) continue;
                Node sep = list[b[0] - 1];
                if (!(sep.Kind == K.Op && Cmp.Contains(sep.Text)) && !IsW(sep, "between")) continue;
                var sides = new List<int> { k, k + 1 };
                if (IsW(sep, "between") && k + 2 < segs.Count && segs[k + 2][0] - b[1] == 1 && IsW(list[b[1]], "and")) sides.Add(k + 2);
                var types = sides.Select(s => TypeOf(list.GetRange(segs[s][0], segs[s][1] - segs[s][0]))).ToList();
                if (!types.Contains('D')) continue;
                for (int s = 0; s < sides.Count; s++)
                    if (types[s] == 'T' || types[s] == 'S') wrap.Add(sides[s]);
            }
            if (wrap.Count == 0) return list;
            var r = new List<Node>();
            int pos = 0;
            for (int k = 0; k < segs.Count; k++)
            {
                if (!wrap.Contains(k)) continue;
                r.AddRange(list.GetRange(pos, segs[k][0] - pos));
                r.Add(C("t_todt", list.GetRange(segs[k][0], segs[k][1] - segs[k][0])));
                pos = segs[k][1];
            }
            r.AddRange(list.GetRange(pos, list.Count - pos));
            return r;
        }

        // UNION ALL takes each column's highest type: '' and '0' next to a number become numbers.
        static void Union(List<List<Node>> branches, List<Dictionary<string, string>> scopes)
        {
            var items = new List<List<List<Node>>>();
            var where = new List<int[]>();
            for (int b = 0; b < branches.Count; b++)
            {
                List<Node> list = branches[b];
                int st = list.FindIndex(x => IsW(x, "select"));
                if (st < 0) { items.Add(new List<List<Node>>()); where.Add(new[] { 0, 0 }); continue; }
                st++;
                if (st < list.Count && IsW(list[st], "distinct")) st++;
                int e = st;
                while (e < list.Count && !IsW(list[e], "from") && !IsW(list[e], "where") && !IsW(list[e], "order") && !IsW(list[e], "group")) e++;
                items.Add(SplitComma(list.GetRange(st, e - st)));
                where.Add(new[] { st, e });
            }
            int cols = items.Max(b => b.Count);
            bool changed = false;
            for (int c = 0; c < cols; c++)
            {
                bool numeric = false;
                for (int b = 0; b < items.Count && !numeric; b++)
                {
                    if (c >= items[b].Count) continue;
                    Scopes.Push(scopes[b]);
                    try { numeric = TypeOf(ItemExpr(items[b][c])) == 'N'; }
                    finally { Scopes.Pop(); }
                }
                if (!numeric) continue;
                foreach (var b in items)
                    if (c < b.Count && b[c].Count > 0 && b[c][0].Kind == K.Str && ItemExpr(b[c]).Count == 1)
                    {
                        b[c][0] = ToNumLit(b[c][0]);
                        changed = true;
                    }
            }
            if (!changed) return;
            for (int b = 0; b < branches.Count; b++)
            {
                if (where[b][1] == 0) continue;
                branches[b].RemoveRange(where[b][0], where[b][1] - where[b][0]);
                branches[b].InsertRange(where[b][0], JoinComma(items[b]));
            }
        }

        static List<Node> ItemExpr(List<Node> item)
        {
            int asAt = item.FindIndex(x => IsW(x, "as"));
            if (asAt >= 0) return item.GetRange(0, asAt);
            List<int[]> segs = Segments(item);
            return segs.Count > 0 ? item.GetRange(segs[0][0], segs[0][1] - segs[0][0]) : item;
        }

        // 'N' number, 'S' text literal, 'T' text, 'D' datetime, '?' unknown
        static char TypeOf(List<Node> e)
        {
            if (e.Count == 0) return '?';
            if (e.Count == 1)
            {
                Node n = e[0];
                switch (n.Kind)
                {
                    case K.Str: return 'S';
                    case K.Num: return 'N';
                    case K.Group: return n.Items.Count == 1 && n.Items[0].Kind == K.Word && n.Items[0].Text.StartsWith("select ") ? '?' : TypeOf(n.Items);
                    case K.Word: case K.Quoted: return ColType(null, n.Text);
                    case K.Case:
                    {
                        var t = n.Parts.Where(p => p.Key == "then" || p.Key == "else").Select(p => TypeOf(p.Value)).ToList();
                        if (t.Contains('N')) return 'N';
                        if (t.Contains('D')) return 'D';
                        if (t.Contains('T')) return 'T';
                        return t.All(x => x == 'S') ? 'T' : '?';
                    }
                    case K.Call: return CallType(n);
                }
                return '?';
            }
            if (e.Count == 2 && (IsO(e[0], "-") || IsO(e[0], "+"))) return TypeOf(e.GetRange(1, 1)) == 'N' ? 'N' : '?';
            if (e.Count == 3 && IsO(e[1], ".") && (e[2].Kind == K.Word || e[2].Kind == K.Quoted)) return ColType(e[0].Text, e[2].Text);
            if (e.Any(x => x.Kind == K.Op && (x.Text == "*" || x.Text == "/" || x.Text == "%" || x.Text == "-"))) return 'N';
            return '?';
        }

        static char CallType(Node n)
        {
            switch (n.Text.ToLowerInvariant())
            {
                case "ifnull": { char a = TypeOf(n.Args[0]); return a != '?' && a != 'S' ? a : (n.Args.Count > 1 ? TypeOf(n.Args[1]) : a); }
                case "t_plus": { char a = TypeOf(n.Args[0]), b = TypeOf(n.Args[1]); return a == 'N' || b == 'N' ? 'N' : 'T'; }
                case "count": case "sum": case "datediff": case "row_number": case "round": case "ceiling": case "t_int":
                    return 'N';
                case "getdate": case "dateadd": case "t_todt":
                    return 'D';
                case "max":
                    return n.Args.Count > 0 ? TypeOf(n.Args[0]) : '?';
                case "t_str": case "substr": case "replace":
                case "fn_handph": case "fn_condte": case "fn_durtime": case "fn_durtimeend": case "fn_req_timenm": case "fn_kisanm": case "fn_brannm":
                case "fn_codenm": case "fn_kisa_jobgbnm":
                    return 'T';
                case "fn_customer_amt":
                    return 'N';
            }
            return '?';
        }

        // ------------------------------------------------------------------ writes

        // Values written into whole-number columns are converted as SQL Server converts them ('' is 0, 12.5 is 12).
        static void Insert(List<Node> r)
        {
            int i = 1;
            if (i < r.Count && IsW(r[i], "into")) i++;
            if (i >= r.Count) return;
            string table;
            List<string> cols;
            int next;
            if (r[i].Kind == K.Call)
            {
                table = r[i].Text;
                cols = r[i].Args.Select(a => a.Count > 0 ? a[a.Count - 1].Text : "").ToList();
                next = i + 1;
            }
            else if (i + 1 < r.Count && r[i + 1].Kind == K.Group)
            {
                table = r[i].Text;
                cols = SplitComma(r[i + 1].Items).Select(a => a.Count > 0 ? a[a.Count - 1].Text : "").ToList();
                next = i + 2;
            }
            else return;
            if (next >= r.Count) return;
            if (IsW(r[next], "values"))
            {
                for (int k = next + 1; k < r.Count; k++)
                {
                    if (r[k].Kind != K.Group) continue;
                    var vals = SplitComma(r[k].Items);
                    for (int c = 0; c < vals.Count && c < cols.Count; c++) vals[c] = Coerce(table, cols[c], vals[c]);
                    r[k] = new Node { Kind = K.Group, Items = JoinComma(vals) };
                }
            }
            else if (IsW(r[next], "select"))
            {
                int st = next + 1;
                if (st < r.Count && IsW(r[st], "distinct")) st++;
                int e = st;
                while (e < r.Count && !IsW(r[e], "from") && !IsW(r[e], "where") && !IsW(r[e], "union") && !IsW(r[e], "order") && !IsW(r[e], "group") && !IsW(r[e], "LIMIT")) e++;
                var items = SplitComma(r.GetRange(st, e - st));
                for (int c = 0; c < items.Count && c < cols.Count; c++)
                {
                    List<Node> ex = ItemExpr(items[c]);
                    if (ex.Count == items[c].Count) items[c] = Coerce(table, cols[c], ex);
                }
                r.RemoveRange(st, e - st);
                r.InsertRange(st, JoinComma(items));
            }
        }

        static void Update(List<Node> r)
        {
            if (r.Count < 3) return;
            string table = r[1].Text;
            int set = r.FindIndex(x => IsW(x, "set"));
            if (set < 0) return;
            int e = set + 1;
            while (e < r.Count && !IsW(r[e], "where") && !IsW(r[e], "from")) e++;
            var asg = SplitComma(r.GetRange(set + 1, e - set - 1));
            for (int k = 0; k < asg.Count; k++)
            {
                List<Node> a = asg[k];
                int eq = a.FindIndex(x => IsO(x, "="));
                if (eq < 1) continue;
                var v = Coerce(table, a[eq - 1].Text, a.GetRange(eq + 1, a.Count - eq - 1));
                asg[k] = a.GetRange(0, eq + 1).Concat(v).ToList();
            }
            r.RemoveRange(set + 1, e - set - 1);
            r.InsertRange(set + 1, JoinComma(asg));
        }

        static List<Node> Coerce(string table, string col, List<Node> v)
        {
            char t = TableColType(table, col);
            if (v.Count == 1 && (IsW(v[0], "null") || v[0].Kind == K.Num)) return v;
            if (t == 'I') return L(C("t_int", v));
            if (t == 'D') return L(C("t_todt", v));
            return v;
        }

        // ------------------------------------------------------------------ columns

        static readonly object ColLock = new object();
        static Dictionary<string, Dictionary<string, char>> tables = new Dictionary<string, Dictionary<string, char>>(StringComparer.OrdinalIgnoreCase);
        static Dictionary<string, char> columns = new Dictionary<string, char>(StringComparer.OrdinalIgnoreCase);

        static void LoadColumns(SqliteConnection db)
        {
            var tb = new Dictionary<string, Dictionary<string, char>>(StringComparer.OrdinalIgnoreCase);
            var names = new List<string>();
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = "select name from sqlite_master where type in ('table','view')";
                using (var rd = cmd.ExecuteReader()) while (rd.Read()) names.Add(rd.GetString(0));
            }
            foreach (string t in names)
            {
                var cols = new Dictionary<string, char>(StringComparer.OrdinalIgnoreCase);
                using (var cmd = db.CreateCommand())
                {
                    cmd.CommandText = "select name, type from pragma_table_info($t)";
                    cmd.Parameters.AddWithValue("$t", t);
                    using (var rd = cmd.ExecuteReader())
                        while (rd.Read()) cols[rd.GetString(0)] = Class(rd.IsDBNull(1) ? "" : rd.GetString(1));
                }
                tb[t] = cols;
            }
            var all = new Dictionary<string, char>(StringComparer.OrdinalIgnoreCase);
            foreach (var cols in tb.Values)
                foreach (var kv in cols)
                {
                    char c = kv.Value == 'I' || kv.Value == 'R' ? 'N' : kv.Value;
                    char old;
                    if (!all.TryGetValue(kv.Key, out old)) all[kv.Key] = c;
                    else if (old != c) all[kv.Key] = '?';
                }
            if (tb.Count == 0) return;   // a database being created: keep what the others have
            lock (ColLock) { tables = tb; columns = all; }
        }

        static char Class(string decl)
        {
            string d = decl.ToUpperInvariant();
            if (d.Contains("DATE") || d.Contains("TIME")) return 'D';
            if (d.Contains("INT")) return 'I';
            if (d.Contains("CHAR") || d.Contains("TEXT") || d.Contains("CLOB") || d == "") return 'T';
            return 'R';
        }

        // The type of a column: qualified by an alias of the statement (or of an outer one), or searched in its tables.
        static char ColType(string alias, string name)
        {
            foreach (Dictionary<string, string> sc in Scopes)
            {
                string table;
                if (alias != null)
                {
                    if (!sc.TryGetValue(alias, out table)) continue;
                    if (table == "") return '?';
                    return Num(TableColType(table, name));
                }
                foreach (string t in sc.Values.Distinct())
                {
                    char c = t == "" ? '?' : TableColType(t, name);
                    if (c != '?') return Num(c);
                }
            }
            char g;
            lock (ColLock) return columns.TryGetValue(name, out g) ? g : '?';
        }

        static char Num(char c) { return c == 'I' || c == 'R' ? 'N' : c; }

        static char TableColType(string table, string col)
        {
            Dictionary<string, char> cols;
            char c;
            lock (ColLock)
                return tables.TryGetValue(table, out cols) && cols.TryGetValue(col, out c) ? c : '?';
        }

        // ------------------------------------------------------------------ output

        static string Emit(List<Node> list)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                Node n = list[i];
                bool tight = IsO(n, ".") || (i > 0 && IsO(list[i - 1], "."));
                if (sb.Length > 0 && !tight) sb.Append(' ');
                EmitNode(n, sb);
            }
            return sb.ToString();
        }

        static void EmitNode(Node n, StringBuilder sb)
        {
            switch (n.Kind)
            {
                case K.Str: sb.Append('\'').Append(n.Text.Replace("'", "''")).Append('\''); break;
                case K.Quoted:
                    if (n.Text.Length > 0 && n.Text.All(ch => char.IsLetterOrDigit(ch) || ch == '_') && !char.IsDigit(n.Text[0]) && !Keywords.Contains(n.Text)) sb.Append(n.Text);
                    else sb.Append('"').Append(n.Text.Replace("\"", "\"\"")).Append('"');
                    break;
                case K.Group: sb.Append('(').Append(Emit(n.Items)).Append(')'); break;
                case K.Call: sb.Append(n.Text).Append('(').Append(string.Join(", ", n.Args.Select(Emit))).Append(')'); break;
                case K.Case:
                    sb.Append("CASE");
                    foreach (var p in n.Parts)
                    {
                        if (p.Key != "case") sb.Append(' ').Append(p.Key.ToUpperInvariant());
                        if (p.Value.Count > 0) sb.Append(' ').Append(Emit(p.Value));
                    }
                    sb.Append(" END");
                    break;
                case K.Word:
                    if (n.Text.IndexOf('#') >= 0 || n.Text.IndexOf('$') >= 0) sb.Append('"').Append(n.Text).Append('"');
                    else sb.Append(n.Text);
                    break;
                default: sb.Append(n.Text); break;
            }
        }

        // ------------------------------------------------------------------ functions

        static string Text(object x)
        {
            if (x is string) return (string)x;
            if (x is double) return ((double)x).ToString("R", CultureInfo.InvariantCulture);
            if (x is byte[]) return Encoding.UTF8.GetString((byte[])x);
            return Convert.ToString(x, CultureInfo.InvariantCulture);
        }

        static bool TryNum(string s, out object v)
        {
            s = s.Trim();
            long l;
            double d;
            if (long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l)) { v = l; return true; }
            if (s.Length > 0 && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) { v = d; return true; }
            v = null;
            return false;
        }

        /// <summary>
        /// A number combined with text that does not parse as a number, for example 5 + 'ab', gives
        /// the joined text "5ab". SQL Server instead fails with a conversion error. Empty text
        /// counts as 0 on both, so 5 + '' gives 5.
        /// </summary>
        static object Plus(object a, object b)
        {
            if (a == null || b == null) return null;
            bool an = a is long || a is double, bn = b is long || b is double;
            if (!an && !bn) return Text(a) + Text(b);
            object x = a, y = b;
            // a number and text: the text converts to the number's type ('' is 0)
            if (!an && !TryNum(Text(a), out x)) { if (Text(a).Trim() != "") return Text(a) + Text(b); x = 0L; }
            if (!bn && !TryNum(Text(b), out y)) { if (Text(b).Trim() != "") return Text(a) + Text(b); y = 0L; }
            if (x is long && y is long) return (long)x + (long)y;
            return Convert.ToDouble(x, CultureInfo.InvariantCulture) + Convert.ToDouble(y, CultureInfo.InvariantCulture);
        }

        static object ToIntColumn(object x)
        {
            if (x == null || x is long) return x;
            if (x is double) return (long)Math.Truncate((double)x);
            string s = Text(x).Trim();
            if (s == "") return 0L;
            object v;
            // A decimal string such as '12.5' becomes 12 here. SQL Server raises a conversion
            // error when a varchar with a decimal point goes to int; it truncates only real
            // numeric values.
            if (TryNum(s, out v)) return v is long ? v : (object)(long)Math.Truncate((double)v);
            throw new InvalidOperationException("Conversion failed when converting the varchar value '" + s + "' to data type int.");
        }

        static readonly string[] DtFormats =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss",
            "yyyyMMdd", "yyyyMMdd HH:mm:ss.FFFFFFF", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss", "yyyy.MM.dd", "yyyy.MM.dd HH:mm:ss"
        };

        static bool TryDt(object x, out DateTime d)
        {
            d = DateTime.MinValue;
            if (x == null || x is long || x is double) return false;
            // Only the fixed formats in DtFormats are read, so SQL Server forms such as 'Jan 1
            // 2024' fail here, and ParseDt then throws.
            return DateTime.TryParseExact(Text(x).Trim(), DtFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);
        }

        static DateTime ParseDt(object x)
        {
            DateTime d;
            if (TryDt(x, out d)) return d;
            if (x is string && ((string)x).Trim() == "") return new DateTime(1900, 1, 1);   // '' is 1900-01-01, as in SQL Server
            if (x is long || x is double) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(x, CultureInfo.InvariantCulture));
            throw new InvalidOperationException("Conversion failed when converting date and/or time from character string.");
        }

        static string FormatDt(DateTime d)
        {
            return d.Millisecond == 0 ? d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        static string ToStr(object x, object style)
        {
            if (x == null) return null;
            DateTime d;
            // A style is applied only when the value reads as a date string with '-' in its fifth
            // character, and only styles 112, 114 and 108 are honoured. Any other style, such as
            // 120 or 23, or a yyyyMMdd string, returns the stored text unchanged, while SQL Server
            // formats a datetime by each of its styles.
            if (x is string && ((string)x).Length >= 10 && ((string)x)[4] == '-' && TryDt(x, out d))
            {
                int st = style == null ? 0 : Convert.ToInt32(style, CultureInfo.InvariantCulture);
                switch (st)
                {
                    case 112: return d.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                    case 114: return d.ToString("HH:mm:ss:fff", CultureInfo.InvariantCulture);
                    case 108: return d.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                }
            }
            return Text(x);
        }

        // The units the program's SQL uses (dd also for date + n), in seconds.
        static int Unit(string u)
        {
            // Only dd, hour/hh and mi are known; day, minute, month, year and the other SQL Server
            // dateparts throw InvalidOperationException here.
            switch ((u ?? "").ToLowerInvariant())
            {
                case "dd": return 86400;
                case "hour": case "hh": return 3600;
                case "mi": return 60;
            }
            throw new InvalidOperationException("'" + u + "' is not a recognized dateadd option.");
        }

        static string DateAdd(string unit, object n, object x)
        {
            if (n == null || x == null) return null;
            DateTime d = ParseDt(x);
            long v = Convert.ToInt64(Math.Truncate(Convert.ToDouble(n, CultureInfo.InvariantCulture)));
            return FormatDt(d.AddSeconds((double)v * Unit(unit)));
        }

        static object DateDiff(string unit, object a, object b)
        {
            if (a == null || b == null) return null;
            DateTime x = ParseDt(a), y = ParseDt(b);
            int k = Unit(unit);
            // SQL Server counts the unit boundaries crossed
            long tx = (long)Math.Floor((x - DateTime.MinValue).TotalSeconds) / k, ty = (long)Math.Floor((y - DateTime.MinValue).TotalSeconds) / k;
            return ty - tx;
        }

        static string Handph(string p)
        {
            string s = p.Trim();
            if (!s.All(char.IsDigit)) return p;
            if (s.Length == 11) return s.Substring(0, 3) + "-" + s.Substring(3, 4) + "-" + s.Substring(7);
            if (s.Length == 10) return s.StartsWith("02") ? s.Substring(0, 2) + "-" + s.Substring(2, 4) + "-" + s.Substring(6) : s.Substring(0, 3) + "-" + s.Substring(3, 3) + "-" + s.Substring(6);
            if (s.Length == 9 && s.StartsWith("02")) return s.Substring(0, 2) + "-" + s.Substring(2, 3) + "-" + s.Substring(5);
            return p;
        }

        static string Condte(string s)
        {
            string t = s.Trim();
            if (t.Length >= 8 && t.Substring(0, 8).All(char.IsDigit)) return t.Substring(0, 4) + "-" + t.Substring(4, 2) + "-" + t.Substring(6, 2);
            if (t.Length >= 10 && t[4] == '-') return t.Substring(0, 10);
            return s;
        }

        static string DurTime(object start)
        {
            DateTime d;
            if (start == null || !TryDt(start, out d)) return "";
            return ((long)DateDiff("mi", FormatDt(d), FormatDt(DateTime.Now))).ToString(CultureInfo.InvariantCulture);
        }

        static string DurTimeEnd(object end, object start)
        {
            DateTime a, b;
            if (end == null || start == null || !TryDt(end, out a) || !TryDt(start, out b)) return "";
            return ((long)DateDiff("mi", FormatDt(b), FormatDt(a))).ToString(CultureInfo.InvariantCulture);
        }

        static string ReqTimeNm(string code)
        {
            int n;
            if (code.Length != 2 || !int.TryParse(code, out n) || n < 1 || n > 13) return "";
            return n == 1 ? "즉시" : ((n - 1) * 5).ToString(CultureInfo.InvariantCulture) + "분";
        }
    }
}
