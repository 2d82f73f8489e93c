// Stand-in for Microsoft SQL Server: reads the T-SQL that the programs send (lexer, batch splitter) and rewrites
// each statement for PostgreSQL (brackets, dbo., TOP, CAST types, quoted aliases, date parts, parameters, column names).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    enum TK { Word, Quoted, Str, Num, Op, Var }

    class Tok
    {
        public TK Kind;
        public string Text;      // Word/Op/Num/Var: as written; Quoted/Str: the content, unquoted
        public string Up => Kind == TK.Word ? Text.ToUpperInvariant() : "";
        public bool Is(string up) => Kind == TK.Word && string.Equals(Text, up, StringComparison.OrdinalIgnoreCase);
        public bool IsOp(string op) => Kind == TK.Op && Text == op;
        public bool IsName => Kind == TK.Quoted || (Kind == TK.Word && !Tsql.Reserved.Contains(Text));
        public override string ToString() => Kind == TK.Str ? "'" + Text + "'" : Kind == TK.Quoted ? "[" + Text + "]" : Text;
    }

    class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    static class Tsql
    {
        public static readonly HashSet<string> Reserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "ADD","ALL","ALTER","AND","ANY","AS","ASC","BACKUP","BEGIN","BETWEEN","BY","CASE","CHECK","CLUSTERED","COLLATE","COLUMN",
            "COMMIT","CONSTRAINT","CREATE","CROSS","CURRENT_TIMESTAMP","DATABASE","DBCC","DEFAULT","DELETE","DESC","DISK","DISTINCT","DROP",
            "ELSE","END","ESCAPE","EXCEPT","EXEC","EXECUTE","EXISTS","FOREIGN","FROM","FULL","GROUP","HAVING","IDENTITY","IF","IN","INDEX",
            "INNER","INSERT","INTERSECT","INTO","IS","JOIN","KEY","LEFT","LIKE","NOT","NULL","NONCLUSTERED","OF","OFF","ON","OR","ORDER",
            "OUTER","PERCENT","PRIMARY","PROCEDURE","REFERENCES","RIGHT","ROLLBACK","SELECT","SET","TABLE","THEN","TO","TOP","TRAN",
            "TRANSACTION","UNION","UNIQUE","UPDATE","USE","VALUES","VIEW","WHEN","WHERE","WITH","LIMIT","OFFSET","FETCH","NEXT","ROWS","ONLY","OVER",
            "PARTITION","APPLY","CASCADE","NO","ACTION" };
        // words that PostgreSQL reserves and T-SQL does not: quoted when they stand as a name
        public static readonly HashSet<string> PgReserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "USER","ANALYSE","ANALYZE","ARRAY","ASYMMETRIC","BOTH","DO","LATERAL","LEADING","PLACING","RETURNING","SYMMETRIC","TRAILING",
            "VARIADIC","WINDOW","ILIKE","NOTNULL","OVERLAPS","SIMILAR","VERBOSE","FREEZE","CONCURRENTLY","BINARY","COLLATION","TABLESAMPLE",
            "CURRENT_ROLE","CURRENT_CATALOG","CURRENT_SCHEMA","SESSION_USER","LOCALTIME","LOCALTIMESTAMP","CURRENT_DATE","CURRENT_TIME","AUTHORIZATION","ISNULL" };
        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "SELECT","INSERT","UPDATE","DELETE","CREATE","ALTER","DROP","BACKUP","RESTORE","EXEC","EXECUTE","DBCC","IF","BEGIN","END","ELSE",
            "USE","PRINT","DECLARE","TRUNCATE","COMMIT","ROLLBACK","GRANT","SAVE","SET","WITH" };

        // ---- lexer ----
        public static List<Tok> Lex(string s)
        {
            var list = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder(); i++;
                    while (true)
                    {
                        if (i >= n) throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    list.Add(new Tok { Kind = TK.Str, Text = sb.ToString() });
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder(); i++;
                    while (i < n) { if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } break; } sb.Append(s[i++]); }
                    i++;
                    list.Add(new Tok { Kind = TK.Quoted, Text = sb.ToString() });
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    while (i < n && char.IsDigit(s[i])) i++;
                    if (i < n && s[i] == '.') { i++; while (i < n && char.IsDigit(s[i])) i++; }
                    if (i + 1 < n && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
                    { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    list.Add(new Tok { Kind = TK.Num, Text = s.Substring(st, i - st) });
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    int st = i; i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    string w = s.Substring(st, i - st);
                    list.Add(new Tok { Kind = c == '@' ? TK.Var : TK.Word, Text = w });
                    continue;
                }
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "::" || two == "||")
                {
                    list.Add(new Tok { Kind = TK.Op, Text = two == "!<" ? ">=" : two == "!>" ? "<=" : two }); i += 2; continue;
                }
                list.Add(new Tok { Kind = TK.Op, Text = c.ToString() }); i++;
            }
            return list;
        }

        // ---- batch splitter: T-SQL batches need no ';' between statements ----
        public static List<List<Tok>> Split(List<Tok> toks)
        {
            var res = new List<List<Tok>>();
            var cur = new List<Tok>();
            int depth = 0, caseDepth = 0;
            foreach (var t in toks)
            {
                if (t.IsOp(";") && depth == 0) { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); continue; }
                if (t.IsOp("(")) depth++;
                else if (t.IsOp(")")) depth--;
                else if (t.Is("CASE")) caseDepth++;
                else if (t.Is("END") && caseDepth > 0) { caseDepth--; cur.Add(t); continue; }
                if (depth == 0 && caseDepth == 0 && t.Kind == TK.Word && cur.Count > 0 && Starters.Contains(t.Text) && StartsHere(cur, t))
                {
                    res.Add(cur); cur = new List<Tok>();
                }
                cur.Add(t);
            }
            if (cur.Count > 0) res.Add(cur);
            // BEGIN/END/ELSE stand alone (block markers), except BEGIN TRAN
            var outl = new List<List<Tok>>();
            foreach (var st in res)
            {
                if ((st[0].Is("END") || st[0].Is("ELSE") || (st[0].Is("BEGIN") && !(st.Count > 1 && (st[1].Is("TRAN") || st[1].Is("TRANSACTION"))))) && st.Count > 1)
                { outl.Add(new List<Tok> { st[0] }); outl.Add(st.GetRange(1, st.Count - 1)); }
                else outl.Add(st);
            }
            return outl;
        }

        static bool StartsHere(List<Tok> cur, Tok t)
        {
            string first = cur[0].Up, w = t.Up;
            Tok prev = cur[cur.Count - 1];
            switch (w)
            {
                case "SELECT":
                    if (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.IsOp("(")) return false;
                    if (first == "INSERT" && !cur.Any(x => x.Is("VALUES") || x.Is("SELECT"))) return false;
                    if (first == "IF" && cur.Count == 1) return false;
                    return true;
                case "SET": return first != "UPDATE" && first != "ALTER";
                case "WITH": return false;
                case "ALTER": case "DROP": return first != "ALTER";
                case "DELETE": case "UPDATE": return !(prev.Is("ON"));
                case "ELSE": case "END": return true;
                case "BEGIN": return true;
                case "DEFAULT": return false;
                default: return true;
            }
        }

        // ---- type names ----
        public static string PgType(string name, List<string> args)
        {
            string n = name.ToLowerInvariant();
            string a0 = args.Count > 0 ? args[0] : null;
            switch (n)
            {
                case "int": case "integer": return "int";
                case "bigint": return "bigint";
                // tinyint becomes smallint, so values below 0 or above 255 are stored. SQL Server
                // raises an overflow error for them.
                case "smallint": case "tinyint": return "smallint";
                case "bit": return "boolean";
                case "money": return "numeric(19,4)";
                case "smallmoney": return "numeric(10,4)";
                case "decimal": case "numeric": case "dec":
                    if (args.Count == 0) return "numeric(18,0)";
                    return "numeric(" + a0 + (args.Count > 1 ? "," + args[1] : ",0") + ")";
                case "float": return a0 != null && int.TryParse(a0, out int p) && p <= 24 ? "real" : "double precision";
                case "real": return "real";
                // The column keeps microseconds, so it does not round datetime values to SQL
                // Server's 1/300 second steps. A datetime2 value also loses its seventh fractional
                // digit.
                case "datetime": case "datetime2": return "timestamp";
                case "smalldatetime": return "timestamp(0)";
                case "date": return "date";
                case "time": return "time";
                case "datetimeoffset": return "timestamptz";
                // Declared lengths are dropped, so a value longer than the column is stored whole.
                // SQL Server raises a truncation error for such a value. citext compares without
                // regard to case, much as a case-insensitive collation does.
                case "char": case "nchar": case "varchar": case "nvarchar": case "text": case "ntext": case "sysname": case "character": return "citext";
                // timestamp and rowversion become plain bytea columns with no value of their own.
                // SQL Server sets a new rowversion value on each insert and update of the row.
                case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": return "bytea";
                case "uniqueidentifier": return "uuid";
                case "xml": return "xml";
                case "sql_variant": return "citext";
                default: throw new SqlError(2715, "Column, parameter, or variable #1: Cannot find data type " + name + ".");
            }
        }

        // reads a type at toks[i] (name [ (a [,b]) ]), returns the PostgreSQL type; i moves past it
        public static string ReadType(List<Tok> toks, ref int i)
        {
            string name = toks[i].Text; i++;
            if (toks[i - 1].Is("double") && i < toks.Count && toks[i].Is("precision")) i++;
            var args = new List<string>();
            if (i < toks.Count && toks[i].IsOp("("))
            {
                i++;
                while (i < toks.Count && !toks[i].IsOp(")")) { if (!toks[i].IsOp(",")) args.Add(toks[i].Text); i++; }
                i++;
            }
            return PgType(name, args);
        }

        static readonly System.Text.RegularExpressions.Regex FracDate = new System.Text.RegularExpressions.Regex(
            @"^(\d{1,2})[-/](\d{1,2})[-/](\d{4}) (\d{1,2}):(\d{1,2}):(\d{1,2})\.(\d{1,9})$");

        /// <summary>'M-d-yyyy H:m:s.f' as SQL Server's datetime reads it: fractions go to the 1/300 second, so a time read back
        /// and written again as text with its milliseconds finds the same row.</summary>
        public static string DateLiteral(string s)
        {
            var m = FracDate.Match(s);
            if (!m.Success) return s;
            try
            {
                var g = m.Groups;
                var d = new DateTime(int.Parse(g[3].Value), int.Parse(g[1].Value), int.Parse(g[2].Value), int.Parse(g[4].Value), int.Parse(g[5].Value), int.Parse(g[6].Value));
                long ticks300 = (long)Math.Round(decimal.Parse("0." + g[7].Value, CultureInfo.InvariantCulture) * 300m, MidpointRounding.AwayFromZero);
                d = d.AddTicks((long)Math.Round(ticks300 * 1000000m / 300m) * 10);
                return d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture);
            }
            catch (ArgumentOutOfRangeException) { return s; }
        }

        public static string QuoteId(string s) => "\"" + s.Replace("\"", "\"\"") + "\"";
        public static string QuoteStr(string s) => "'" + s.Replace("'", "''") + "'";

        public static int Match(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) d++;
                else if (t[i].IsOp(")")) { d--; if (d == 0) return i; }
            }
            throw new SqlError(102, "Incorrect syntax near '" + t[t.Count - 1] + "'.");
        }
    }

    /// <summary>Rewrites one T-SQL statement to PostgreSQL.</summary>
    class Rewriter
    {
        readonly Dictionary<string, string> names;      // the database's tables and columns, any case -> as created
        readonly Func<string, int> param;               // @name -> $n
        readonly int spid;
        List<string> aliases = new List<string>();

        public Rewriter(Dictionary<string, string> names, Func<string, int> param, int spid)
        {
            this.names = names; this.param = param; this.spid = spid;
        }

        public bool SysQuery;                           // the statement reads system views: their names are all lower case

        public string Name(Tok t)
        {
            if (!SysQuery && names.TryGetValue(t.Text, out string canon)) return Tsql.QuoteId(canon);
            return Tsql.QuoteId(t.Text.ToLowerInvariant());
        }

        /// <summary>The statement for PostgreSQL.</summary>
        public string Translate(List<Tok> src)
        {
            var t = Prepare(src);
            SysQuery = src.Any(x => x.Is("sys") || x.Is("information_schema"));
            var sb = new StringBuilder();
            string limit = null;
            bool first = t.Count > 0 && t[0].Is("SELECT");
            int i = 0;
            if (t.Count > 0 && t[0].Is("UPDATE")) t = FixUpdate(t);
            if (t.Count > 1 && t[0].Is("DELETE") && !t[1].Is("FROM")) t.Insert(1, new Tok { Kind = TK.Word, Text = "FROM" });
            if (t.Count > 1 && t[0].Is("INSERT") && !t[1].Is("INTO")) t.Insert(1, new Tok { Kind = TK.Word, Text = "INTO" });
            bool orderBy = false;
            int depth = 0;
            var inner = new Dictionary<int, string>();     // TOP of a subquery: its LIMIT goes before its ')'

            while (i < t.Count)
            {
                var k = t[i];
                if (k.Is("SELECT"))
                {
                    sb.Append("SELECT ");
                    i++;
                    if (i < t.Count && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) { sb.Append(t[i].Up).Append(' '); i++; }
                    if (i < t.Count && t[i].Is("TOP"))
                    {
                        i++;
                        int st = i;
                        if (t[i].IsOp("(")) i = Tsql.Match(t, i) + 1; else i++;
                        string n = Emit(t.GetRange(st, i - st));
                        // PERCENT is skipped, so TOP 10 PERCENT returns 10 rows. SQL Server
                        // returns that share of the result instead.
                        if (i < t.Count && t[i].Is("PERCENT")) i++;
                        if (depth == 0) limit = n; else inner[depth] = n;
                    }
                    if (first) { i = SelectList(t, i, sb); first = false; }
                    continue;
                }
                if (k.IsOp("(")) depth++;
                if (k.IsOp(")"))
                {
                    if (inner.TryGetValue(depth, out string lim)) { sb.Append("LIMIT ").Append(lim).Append(' '); inner.Remove(depth); }
                    depth--;
                }
                if (depth == 0 && k.Is("ORDER") && i + 1 < t.Count && t[i + 1].Is("BY")) orderBy = true;
                if (depth == 0 && k.Is("UNION")) orderBy = false;
                if (orderBy && (k.Kind == TK.Str || k.Kind == TK.Quoted || (k.Kind == TK.Word && !Tsql.Reserved.Contains(k.Text))) &&
                    (t[i - 1].Is("BY") || t[i - 1].IsOp(",")) && (i + 1 >= t.Count || !(t[i + 1].IsOp(".") || t[i + 1].IsOp("("))))
                {
                    string a = aliases.FirstOrDefault(x => string.Equals(x, k.Text, StringComparison.OrdinalIgnoreCase));
                    if (a != null || k.Kind == TK.Str) { sb.Append(Tsql.QuoteId(a ?? k.Text)).Append(' '); i++; continue; }
                }
                if (k.Is("AS") && i + 1 < t.Count && t[i + 1].Kind == TK.Str)
                {
                    sb.Append("AS ").Append(Tsql.QuoteId(t[i + 1].Text)).Append(' '); i += 2; continue;
                }
                sb.Append(One(t, i)).Append(' ');
                i++;
            }
            if (limit != null) sb.Append("LIMIT ").Append(limit);
            return sb.ToString().TrimEnd();
        }

        // the first SELECT's list: every column gets the name that SQL Server gives it
        int SelectList(List<Tok> t, int i, StringBuilder sb)
        {
            int end = i, depth = 0;
            for (; end < t.Count; end++)
            {
                var k = t[end];
                if (k.IsOp("(")) depth++;
                else if (k.IsOp(")")) { if (depth == 0) break; depth--; }
                else if (depth == 0 && (k.Is("FROM") || k.Is("UNION") || k.Is("ORDER") || k.Is("INTO") || k.Is("WHERE") || k.Is("GROUP") ||
                    k.Is("EXCEPT") || k.Is("INTERSECT") || k.Is("HAVING"))) break;
            }
            var items = new List<List<Tok>>();
            var cur = new List<Tok>(); depth = 0;
            for (int j = i; j < end; j++)
            {
                var k = t[j];
                if (k.IsOp("(")) depth++; else if (k.IsOp(")")) depth--;
                if (depth == 0 && k.IsOp(",")) { items.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(k);
            }
            if (cur.Count > 0) items.Add(cur);
            var parts = new List<string>();
            foreach (var it in items)
            {
                int c = it.Count;
                string name; List<Tok> expr = it;
                if (it[c - 1].IsOp("*")) { parts.Add(Emit(it)); continue; }
                if (c >= 3 && it[c - 2].Is("AS")) { name = it[c - 1].Text; expr = it.GetRange(0, c - 2); }
                else if (c >= 3 && it[1].IsOp("=") && (it[0].Kind == TK.Str || it[0].Kind == TK.Quoted || it[0].IsName) && !it[0].IsOp("@"))
                { name = it[0].Text; expr = it.GetRange(2, c - 2); }
                else if (c >= 2 && (it[c - 1].Kind == TK.Str || it[c - 1].Kind == TK.Quoted || (it[c - 1].Kind == TK.Word && !Tsql.Reserved.Contains(it[c - 1].Text))) &&
                    !it[c - 2].IsOp(".") && (it[c - 2].IsOp(")") || it[c - 2].Kind == TK.Num || it[c - 2].Kind == TK.Quoted || it[c - 2].Kind == TK.Str ||
                    (it[c - 2].Kind == TK.Word && (!Tsql.Reserved.Contains(it[c - 2].Text) || it[c - 2].Is("END") || it[c - 2].Is("NULL")))))
                { name = it[c - 1].Text; expr = it.GetRange(0, c - 1); }
                else if (it.All(x => x.IsOp(".") || x.IsName) && it[c - 1].IsName && c % 2 == 1) name = it[c - 1].Text;
                else name = "";
                aliases.Add(name);
                parts.Add(Emit(expr) + " AS " + Tsql.QuoteId(name == "" ? "?column?" : name));
            }
            sb.Append(string.Join(", ", parts)).Append(' ');
            return end;
        }

        public string Emit(List<Tok> t)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is("AS") && i + 1 < t.Count && t[i + 1].Kind == TK.Str) { sb.Append("AS ").Append(Tsql.QuoteId(t[i + 1].Text)).Append(' '); i++; continue; }
                sb.Append(One(t, i)).Append(' ');
            }
            return sb.ToString().TrimEnd();
        }

        // one token, for PostgreSQL
        string One(List<Tok> t, int i)
        {
            var k = t[i];
            switch (k.Kind)
            {
                case TK.Str: return Tsql.QuoteStr(Tsql.DateLiteral(k.Text));
                case TK.Num: return k.Text;
                case TK.Op: return k.Text;
                case TK.Var:
                    if (k.Text.StartsWith("@@"))
                    {
                        switch (k.Text.ToUpperInvariant())
                        {
                            case "@@SPID": return spid.ToString();
                            case "@@VERSION": return "'Microsoft SQL Server (stand-in on PostgreSQL)'";
                            case "@@SERVERNAME": return "'" + Environment.MachineName + "'";
                            // This is 0 even inside an open transaction. SQL Server counts the
                            // session's open transactions.
                            case "@@TRANCOUNT": return "0";
                            // Other built-in variables such as @@ROWCOUNT, @@IDENTITY or @@ERROR
                            // raise error 137 here. SQL Server defines them.
                            default: throw new SqlError(137, "Must declare the scalar variable \"" + k.Text + "\".");
                        }
                    }
                    return "$" + param(k.Text);
                case TK.Quoted: return Name(k);
                default:
                    if (k.Text.StartsWith("\u0001")) return k.Text.Substring(1);   // already PostgreSQL
                    bool call = i + 1 < t.Count && t[i + 1].IsOp("(") && !(i > 0 && t[i - 1].IsOp("."));
                    if (Tsql.Reserved.Contains(k.Text)) return k.Text.ToUpperInvariant() == "CURRENT_TIMESTAMP" ? "getdate()" : k.Text;
                    if (call)
                    {
                        switch (k.Up)
                        {
                            case "ISNULL": return "coalesce";
                            case "LEN": return "len";
                            case "COUNT": return "zvt_count";
                            case "CHARINDEX": return "strpos";
                            case "SUBSTRING": return "substr";
                            case "NEWID": return "gen_random_uuid";
                            // lastval gives the last sequence value of the session from any scope,
                            // and it raises an error when no sequence has been used yet.
                            // SCOPE_IDENTITY covers only the current scope and gives NULL in that
                            // case.
                            case "SCOPE_IDENTITY": return "lastval";
                            default:
                                if (names.TryGetValue(k.Text, out string tbl) && (i > 0 && (t[i - 1].Is("INTO") || t[i - 1].Is("TABLE") || t[i - 1].Is("ON") || t[i - 1].Is("REFERENCES") || t[i - 1].Is("INSERT"))))
                                    return Tsql.QuoteId(tbl);
                                return k.Text.ToLowerInvariant();
                        }
                    }
                    if (i > 0 && t[i - 1].IsOp(".") && i > 1 && t[i - 2].Is("sys")) return k.Text.ToLowerInvariant();
                    if (k.Is("sys") && i + 1 < t.Count && t[i + 1].IsOp(".")) return "sys";
                    if (!SysQuery && names.TryGetValue(k.Text, out string canon)) return Tsql.QuoteId(canon);
                    if (Tsql.PgReserved.Contains(k.Text)) return Tsql.QuoteId(k.Text.ToLowerInvariant());
                    return k.Text;
            }
        }

        // token-level rewrites that change the token list: names with db/dbo, CAST/CONVERT types, date parts
        public List<Tok> Prepare(List<Tok> src)
        {
            var t = new List<Tok>();
            for (int i = 0; i < src.Count; i++)
            {
                var k = src[i];
                // db.dbo.x / db..x / dbo.x  ->  x ;  db.sys.x -> sys.x
                if (k.IsName || k.Kind == TK.Quoted)
                {
                    if (i + 4 < src.Count && src[i + 1].IsOp(".") && (src[i + 2].Is("dbo") || src[i + 2].Is("sys") || (src[i + 2].Kind == TK.Quoted && src[i + 2].Text.ToLowerInvariant() == "dbo")) && src[i + 3].IsOp("."))
                    { if (src[i + 2].Text.ToLowerInvariant() == "dbo") { i += 3; } else { i += 1; } continue; }
                    if (i + 3 < src.Count && src[i + 1].IsOp(".") && src[i + 2].IsOp(".")) { i += 2; continue; }
                    if ((k.Is("dbo") || (k.Kind == TK.Quoted && k.Text.ToLowerInvariant() == "dbo")) && i + 2 < src.Count && src[i + 1].IsOp(".")) { i += 1; continue; }
                }
                t.Add(k);
            }
            // CAST(x AS type), CONVERT(type, x [, style]), TRY_CAST: the type written for PostgreSQL
            for (int i = t.Count - 1; i >= 0; i--)
            {
                if (!(t[i].Kind == TK.Word && i + 1 < t.Count && t[i + 1].IsOp("("))) continue;
                string fn = t[i].Up;
                if (fn == "CAST" || fn == "TRY_CAST")
                {
                    int close = Tsql.Match(t, i + 1), d = 0, asAt = -1;
                    for (int j = i + 2; j < close; j++)
                    {
                        if (t[j].IsOp("(")) d++; else if (t[j].IsOp(")")) d--;
                        else if (d == 0 && t[j].Is("AS")) asAt = j;
                    }
                    if (asAt < 0) continue;
                    int p = asAt + 1;
                    string ty = Tsql.ReadType(t, ref p);
                    t.RemoveRange(asAt + 1, close - asAt - 1);
                    t.Insert(asAt + 1, new Tok { Kind = TK.Word, Text = "\u0001" + ty });
                    t[i] = new Tok { Kind = TK.Word, Text = "CAST" };
                }
                else if (fn == "CONVERT")
                {
                    int close = Tsql.Match(t, i + 1), p = i + 2;
                    string ty = Tsql.ReadType(t, ref p);
                    if (!t[p].IsOp(",")) continue;
                    int d = 0, e = p + 1;
                    for (; e < close; e++) { if (t[e].IsOp("(")) d++; else if (t[e].IsOp(")")) d--; else if (d == 0 && t[e].IsOp(",")) break; }
                    var expr = t.GetRange(p + 1, e - p - 1);
                    var repl = new List<Tok> { new Tok { Kind = TK.Word, Text = "CAST" }, new Tok { Kind = TK.Op, Text = "(" } };
                    repl.AddRange(expr);
                    repl.Add(new Tok { Kind = TK.Word, Text = "AS" });
                    repl.Add(new Tok { Kind = TK.Word, Text = "\u0001" + ty });
                    repl.Add(new Tok { Kind = TK.Op, Text = ")" });
                    t.RemoveRange(i, close - i + 1);
                    t.InsertRange(i, repl);
                }
                else if ((fn == "DATEADD" || fn == "DATEDIFF" || fn == "DATEPART" || fn == "DATENAME") && i + 2 < t.Count && t[i + 2].Kind == TK.Word)
                    t[i + 2] = new Tok { Kind = TK.Str, Text = t[i + 2].Text };
            }
            return t;
        }

        // UPDATE t SET t.c = .. FROM t WHERE ..  ->  UPDATE t SET c = .. WHERE ..
        List<Tok> FixUpdate(List<Tok> t)
        {
            int set = t.FindIndex(x => x.Is("SET"));
            if (set < 0) return t;
            int depth = 0, from = -1;
            for (int j = set + 1; j < t.Count; j++)
            {
                if (t[j].IsOp("(")) depth++; else if (t[j].IsOp(")")) depth--;
                else if (depth == 0 && (t[j].Is("FROM") || t[j].Is("WHERE"))) { if (t[j].Is("FROM")) from = j; break; }
                else if (depth == 0 && t[j].IsName && j + 2 < t.Count && t[j + 1].IsOp(".") && t[j + 3 < t.Count ? j + 3 : j].IsOp("=") &&
                    (t[j - 1].Is("SET") || t[j - 1].IsOp(",")))
                { t.RemoveRange(j, 2); }
            }
            if (from > 0 && from + 1 < t.Count && string.Equals(t[from + 1].Text, t[1].Text, StringComparison.OrdinalIgnoreCase) &&
                (from + 2 == t.Count || t[from + 2].Is("WHERE")))
                t.RemoveRange(from, 2);
            return t;
        }
    }
}

namespace SqlServerStandIn
{
    /// <summary>CREATE TABLE and ALTER TABLE with SQL Server's column types, for PostgreSQL.</summary>
    static class Ddl
    {
        public static string CreateTable(Rewriter rw, List<Tok> t, Catalog cat)
        {
            string table = t[2].Text;
            if (cat.Tables.Contains(table)) throw new SqlError(2714, "There is already an object named '" + table + "' in the database.");
            int open = 3;
            if (!t[open].IsOp("(")) throw new SqlError(102, "Incorrect syntax near '" + t[open] + "'.");
            int close = Tsql.Match(t, open);
            var local = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var parts = new List<string>();
            foreach (var e in Elements(t, open + 1, close))
                parts.Add(Element(rw, e, local));
            return "CREATE TABLE " + Tsql.QuoteId(table) + " (" + string.Join(", ", parts) + ")";
        }

        public static string AlterTable(Rewriter rw, List<Tok> t, Catalog cat)
        {
            string table = rw.Name(t[2]);
            var local = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (t[3].Is("ADD"))
            {
                var parts = Elements(t, 4, t.Count).Select(e => (e[0].Is("CONSTRAINT") || e[0].Is("PRIMARY") || e[0].Is("UNIQUE") || e[0].Is("FOREIGN") ? "ADD " : "ADD COLUMN ") + Element(rw, e, local));
                return "ALTER TABLE " + table + " " + string.Join(", ", parts);
            }
            if (t[3].Is("ALTER") && t[4].Is("COLUMN"))
            {
                string col = rw.Name(t[5]);
                int i = 6;
                string ty = Tsql.ReadType(t, ref i);
                string sql = "ALTER TABLE " + table + " ALTER COLUMN " + col + " TYPE " + ty + " USING " + col + "::" + ty;
                if (i < t.Count && t[i].Is("NOT")) sql += ", ALTER COLUMN " + col + " SET NOT NULL";
                else if (i < t.Count && t[i].Is("NULL")) sql += ", ALTER COLUMN " + col + " DROP NOT NULL";
                return sql;
            }
            return rw.Translate(t);
        }

        // the comma-separated parts between from and to (depth 0)
        static List<List<Tok>> Elements(List<Tok> t, int from, int to)
        {
            var res = new List<List<Tok>>();
            var cur = new List<Tok>();
            int d = 0;
            for (int i = from; i < to; i++)
            {
                if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")")) d--;
                if (d == 0 && t[i].IsOp(",")) { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(t[i]);
            }
            if (cur.Count > 0) res.Add(cur);
            return res;
        }

        static string Col(Rewriter rw, Tok k, Dictionary<string, string> local) =>
            local.TryGetValue(k.Text, out string c) ? Tsql.QuoteId(c) : rw.Name(k);

        // a column definition or a table constraint
        static string Element(Rewriter rw, List<Tok> e, Dictionary<string, string> local)
        {
            var sb = new StringBuilder();
            int i = 0;
            bool column = !(e[0].Is("CONSTRAINT") || e[0].Is("PRIMARY") || e[0].Is("UNIQUE") || e[0].Is("FOREIGN") || e[0].Is("CHECK"));
            if (column)
            {
                local[e[0].Text] = e[0].Text;
                sb.Append(Tsql.QuoteId(e[0].Text)).Append(' ');
                i = 1;
                // Computed columns are refused with error 50000. SQL Server accepts them.
                if (e[i].Is("AS")) throw new SqlError(50000, "Computed columns are not supported by this SQL Server stand-in.");
                sb.Append(Tsql.ReadType(e, ref i));
            }
            while (i < e.Count)
            {
                var k = e[i];
                if (k.Is("CONSTRAINT")) { sb.Append(" CONSTRAINT ").Append(Tsql.QuoteId(e[i + 1].Text)); i += 2; }
                else if (k.Is("NOT") && i + 1 < e.Count && e[i + 1].Is("NULL")) { sb.Append(" NOT NULL"); i += 2; }
                else if (k.Is("NULL")) { sb.Append(" NULL"); i++; }
                else if (k.Is("CLUSTERED") || k.Is("NONCLUSTERED") || k.Is("ASC") || k.Is("DESC") || k.Is("ROWGUIDCOL")) i++;
                else if (k.Is("COLLATE")) i += 2;
                else if (k.Is("PRIMARY") || k.Is("UNIQUE"))
                {
                    sb.Append(k.Is("PRIMARY") ? " PRIMARY KEY" : " UNIQUE");
                    i += k.Is("PRIMARY") ? 2 : 1;
                    while (i < e.Count && (e[i].Is("CLUSTERED") || e[i].Is("NONCLUSTERED"))) i++;
                    if (i < e.Count && e[i].IsOp("("))
                    {
                        int close = Tsql.Match(e, i);
                        var cols = new List<string>();
                        for (int j = i + 1; j < close; j++) if (e[j].IsName) cols.Add(Col(rw, e[j], local));
                        if (!column) sb.Append(" (").Append(string.Join(", ", cols)).Append(')');   // a column's own key needs no list
                        i = close + 1;
                    }
                }
                else if (k.Is("IDENTITY"))
                {
                    // BY DEFAULT lets an insert give the identity column an explicit value without
                    // more ado. SQL Server refuses such a value unless IDENTITY_INSERT is on for
                    // the table.
                    sb.Append(" GENERATED BY DEFAULT AS IDENTITY");
                    i++;
                    if (i < e.Count && e[i].IsOp("("))
                    {
                        int close = Tsql.Match(e, i);
                        var a = e.GetRange(i + 1, close - i - 1).Where(x => x.Kind == TK.Num).Select(x => x.Text).ToList();
                        if (a.Count == 2) sb.Append(" (START WITH " + a[0] + " INCREMENT BY " + a[1] + ")");
                        i = close + 1;
                    }
                }
                else if (k.Is("DEFAULT"))
                {
                    int j = i + 1, d = 0;
                    for (; j < e.Count; j++)
                    {
                        if (e[j].IsOp("(")) d++; else if (e[j].IsOp(")")) d--;
                        else if (d == 0 && (e[j].Is("NOT") || e[j].Is("NULL") || e[j].Is("PRIMARY") || e[j].Is("CONSTRAINT") || e[j].Is("UNIQUE"))) break;
                    }
                    sb.Append(" DEFAULT ").Append(rw.Emit(e.GetRange(i + 1, j - i - 1)));
                    i = j;
                }
                else
                {
                    // FOREIGN KEY (..) REFERENCES t (..), CHECK (..): names as the catalog spells them
                    var rest = e.GetRange(i, e.Count - i);
                    sb.Append(' ').Append(string.Join(" ", rest.Select(x => x.Kind == TK.Quoted || x.IsName ? Col(rw, x, local) : x.Kind == TK.Str ? Tsql.QuoteStr(x.Text) : x.Text)));
                    break;
                }
            }
            return sb.ToString();
        }
    }
}
