// Stand-in for Microsoft SQL Server: one client connection (login, SQL batches, sp_executesql, transactions,
// connection reset), run on its own PostgreSQL connection; results go back with SQL Server's types.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Npgsql;

namespace SqlServerStandIn
{
    /// <summary>The tables, columns, constraints and indexes of one database, any case -> as created.</summary>
    class Catalog
    {
        public Dictionary<string, string> Names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public HashSet<string> Tables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        static readonly ConcurrentDictionary<string, Catalog> s_all = new ConcurrentDictionary<string, Catalog>();

        public static Catalog Get(string db, NpgsqlConnection c) => s_all.GetOrAdd(db, _ => Load(c));
        public static Catalog Reload(string db, NpgsqlConnection c) => s_all[db] = Load(c);
        public static void Forget(string db) => s_all.TryRemove(db, out _);

        static Catalog Load(NpgsqlConnection c)
        {
            var k = new Catalog();
            using var cmd = new NpgsqlCommand(
                "SELECT relname::text, relkind IN ('r','v','p') FROM pg_class WHERE relnamespace = 'public'::regnamespace AND relkind IN ('r','v','p','i') " +
                "UNION ALL SELECT attname::text, false FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid " +
                "WHERE c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r','v','p') AND a.attnum > 0 AND NOT a.attisdropped " +
                "UNION ALL SELECT conname::text, false FROM pg_constraint WHERE connamespace = 'public'::regnamespace", c);
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                string n = r.GetString(0);
                if (r.GetBoolean(1)) { k.Tables.Add(n); k.Names[n] = n; }
                else if (!k.Names.ContainsKey(n)) k.Names[n] = n;
            }
            return k;
        }
    }

    class Session
    {
        readonly TcpClient client;
        readonly TdsIO io;
        readonly int spid;
        readonly string addr;
        string login = "", host = "", app = "", db = "master", loginDb = "master";
        NpgsqlConnection pg;
        NpgsqlTransaction tx;
        long txId;
        static long s_tx = 0;

        public Session(TcpClient c, int spid)
        {
            client = c; this.spid = spid;
            io = new TdsIO(c.GetStream()) { Spid = (ushort)spid };
            var ep = (IPEndPoint)c.Client.RemoteEndPoint;
            addr = (ep.Address.IsIPv4MappedToIPv6 ? ep.Address.MapToIPv4() : ep.Address).ToString();
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte[] msg = io.Read(out byte type, out byte status);
                    if ((status & 0x08) != 0) Reset();
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: if (!Login(msg)) return; break;
                        case 0x01: { var r = new TdsReader(msg); r.SkipAllHeaders(); io.Send(4, Watched(() => Batch(Encoding.Unicode.GetString(msg, r.P, msg.Length - r.P), null, false))); break; }
                        case 0x03: io.Send(4, Watched(() => Rpc(msg))); break;
                        case 0x0E: Tm(msg); break;
                        case 0x06: { var w = new TdsWriter(); w.Done(0xFD, 0x20, 0, 0); io.Send(4, w.ToArray()); break; }
                        default: throw new IOException("unexpected TDS packet type " + type);
                    }
                }
            }
            catch (EndOfStreamException) { }
            catch (IOException) { }
            catch (Exception e) { Console.WriteLine(DateTime.Now + " session " + spid + ": " + e); }
            finally
            {
                try { tx?.Rollback(); } catch { }
                pg?.Dispose();
                client.Dispose();
            }
        }

        void PreLogin()
        {
            // VERSION, ENCRYPTION = NOT_SUP (the login and all data go in clear), INSTOPT, THREADID, MARS
            var w = new TdsWriter();
            byte[][] data = { new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, BitConverter.GetBytes(spid), new byte[] { 0 } };
            int off = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++) { w.U8(i); w.U8(off >> 8); w.U8(off); w.U8(0); w.U8(data[i].Length); off += data[i].Length; }
            w.U8(0xFF);
            foreach (var d in data) w.Raw(d);
            io.Send(4, w.ToArray());
        }

        static string Field(byte[] m, int at)
        {
            int off = BitConverter.ToUInt16(m, at), n = BitConverter.ToUInt16(m, at + 2);
            return Encoding.Unicode.GetString(m, off, n * 2);
        }

        /// <summary>LOGIN7: every SQL login and password is accepted; the database must exist.</summary>
        bool Login(byte[] m)
        {
            var ver = new byte[] { m[7], m[6], m[5], m[4] };
            int size = BitConverter.ToInt32(m, 8);
            if (size >= 512 && size <= 32767) io.PacketSize = size;
            host = Field(m, 36); login = Field(m, 40); app = Field(m, 48);
            string want = Field(m, 68);
            if (want == "") want = "master";
            var w = new TdsWriter();
            string found = FindDb(want);
            if (found == null)
            {
                w.Message(true, 4060, 11, "Cannot open database \"" + want + "\" requested by the login. The login failed.");
                w.Message(true, 18456, 14, "Login failed for user '" + login + "'.");
                w.Done(0xFD, 0x02, 0, 0);
                io.Send(4, w.ToArray());
                return false;
            }
            Open(found);
            loginDb = found;
            w.EnvString(1, db, "master");
            w.Message(false, 5701, 0, "Changed database context to '" + db + "'.");
            w.EnvBytes(7, TdsWriter.Collation, new byte[0]);
            w.EnvString(2, "us_english", "");
            const string prog = "Microsoft SQL Server";
            w.U8(0xAD); w.U16(1 + 4 + 1 + prog.Length * 2 + 4); w.U8(1); w.Raw(ver); w.BVarchar(prog); w.Raw(new byte[] { 11, 0, 0x0B, 0xB8 });
            w.EnvString(4, io.PacketSize.ToString(), "4096");
            w.Done(0xFD, 0, 0, 0);
            io.Send(4, w.ToArray());
            return true;
        }

        static string FindDb(string name)
        {
            using var a = Program.Admin();
            return Program.Scalar(a, "SELECT datname::text || '/' || oid::text FROM pg_database WHERE lower(datname) = lower($1) AND datname NOT IN ('postgres','template0','template1','" + Program.Template + "') ORDER BY datname = $1 DESC LIMIT 1", name) as string;
        }

        // found: "name/oid" from FindDb; the oid keeps the type cache of a re-created database apart
        void Open(string found)
        {
            string pgdb = found.Substring(0, found.LastIndexOf('/'));
            pg?.Dispose();
            pg = new NpgsqlConnection(Program.PgBase + ";Database=" + pgdb + ";Application Name=zvt" + found.Substring(found.LastIndexOf('/') + 1) + ";Include Error Detail=true;Maximum Pool Size=250;Enlist=false;No Reset On Close=false");
            pg.Open();
            using var cmd = new NpgsqlCommand("SELECT set_config('zvt.spid', $1, false), set_config('zvt.client_addr', $2, false), set_config('zvt.login', $3, false), " +
                "set_config('zvt.host', $4, false), set_config('zvt.app', $5, false), set_config('search_path', 'public, sys, pg_catalog', false), " +
                "set_config('datestyle', 'ISO, MDY', false)", pg);
            foreach (var v in new[] { spid.ToString(), addr, login, host, app }) cmd.Parameters.Add(new NpgsqlParameter { Value = v });
            cmd.ExecuteNonQuery();
            try { using var tz = new NpgsqlCommand("SELECT set_config('timezone', $1, false)", pg); tz.Parameters.Add(new NpgsqlParameter { Value = TimeZoneInfo.Local.Id }); tz.ExecuteNonQuery(); }
            catch (PostgresException) { }
            db = pgdb;
        }

        /// <summary>A pooled connection is reused: roll back what it left open and go back to the login's database.</summary>
        void Reset()
        {
            if (tx != null) { try { tx.Rollback(); } catch { } tx = null; }
            if (!loginDb.StartsWith(db + "/")) Open(loginDb);
        }

        // ---- requests ----

        NpgsqlCommand running;     // the statement that an attention (cancel, CommandTimeout) stops

        /// <summary>Runs a request; one that takes long gets a watcher that reads the client's attention and cancels the statement.</summary>
        byte[] Watched(Func<byte[]> work)
        {
            bool stop = false, attn = false;
            Thread th = null;
            object gate = new object();
            byte[] resp;
            using (var timer = new Timer(_ =>
            {
                lock (gate)
                {
                    if (stop) return;
                    th = new Thread(() =>
                    {
                        try
                        {
                            while (!Volatile.Read(ref stop))
                            {
                                if (!client.Client.Poll(50000, SelectMode.SelectRead)) continue;
                                if (client.Available == 0) return;
                                io.Read(out byte ty, out byte _);
                                if (Program.Debug) Console.WriteLine(spid + " watcher got packet type " + ty);
                                if (ty == 6) { attn = true; try { running?.Cancel(); } catch { } }
                                return;
                            }
                        }
                        catch { }
                    }) { IsBackground = true };
                    th.Start();
                }
            }, null, 200, Timeout.Infinite))
            {
                resp = work();
                lock (gate) Volatile.Write(ref stop, true);
            }
            th?.Join();
            if (!attn) return resp;
            var w = new TdsWriter();
            w.Done(0xFD, 0x20, 0, 0);
            return w.ToArray();
        }

        byte[] Rpc(byte[] m)
        {
            var r = new TdsReader(m); r.SkipAllHeaders();
            int nl = r.U16();
            // Only the procedure number 10 is recognised here. Every other number becomes "?" and
            // is then refused as an unknown procedure, while SQL Server also runs its other
            // numbered procedures, such as sp_prepare and sp_execute.
            string proc = nl == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Ucs2(nl);
            r.U16();
            var w = new TdsWriter();
            var ps = new List<RpcParam>();
            try
            {
                while (!r.End && r.B[r.P] != 0xFF && r.B[r.P] != 0x80) ps.Add(RpcParam.Read(r));
            }
            catch (SqlError e) { return Fail(w, e.Number, e.Message); }
            // Only sp_executesql runs over RPC. Any other stored procedure name gets error 2812
            // here, where SQL Server would execute the procedure if it exists.
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && !proc.EndsWith(".sp_executesql", StringComparison.OrdinalIgnoreCase))
                return Fail(w, 2812, "Could not find stored procedure '" + proc + "'.");
            var named = new Dictionary<string, RpcParam>(StringComparer.OrdinalIgnoreCase);
            // The second parameter, the @params declaration list, is skipped and never parsed, so
            // each parameter keeps the type and value it was sent with; SQL Server converts each
            // one to the type declared there.
            foreach (var p in ps.Skip(2)) named[p.Name] = p;
            return Batch(ps.Count > 0 ? ps[0].Value as string ?? "" : "", named, true);
        }

        static byte[] Fail(TdsWriter w, int number, string msg)
        {
            w.Message(true, number, 16, msg);
            w.U8(0x79); w.I32(0); w.Done(0xFE, 0x02, 0xE0, 0);
            return w.ToArray();
        }

        /// <summary>A SQL batch, or the statement of an sp_executesql call with its parameters.</summary>
        byte[] Batch(string sql, Dictionary<string, RpcParam> ps, bool rpc)
        {
            var w = new TdsWriter();
            bool failed = false;
            try
            {
                var stmts = Tsql.Split(Tsql.Lex(sql));
                RunList(stmts, ps, w, rpc);
            }
            catch (Exception e) when (e is SqlError || e is NpgsqlException || e is InvalidCastException || e is OverflowException || e is FormatException)
            {
                if (Program.Debug) Console.WriteLine(spid + "! " + e);
                Error(w, e);
                failed = true;
            }
            if (rpc) { w.U8(0x79); w.I32(0); w.Done(0xFE, failed ? 0x02 : 0, 0xE0, 0); }
            else w.Done(0xFD, failed ? 0x02 : 0, 0, 0);
            return w.ToArray();
        }

        void RunList(List<List<Tok>> stmts, Dictionary<string, RpcParam> ps, TdsWriter w, bool rpc)
        {
            for (int i = 0; i < stmts.Count; i++)
            {
                var st = stmts[i];
                // This loop interprets only IF ... ELSE with BEGIN ... END blocks. Other T-SQL
                // flow control, such as WHILE or TRY ... CATCH, goes to RunOne as an ordinary
                // statement.
                if (st.Count == 1 && (st[0].Is("BEGIN") || st[0].Is("END"))) continue;
                if (st.Count == 1 && st[0].Is("ELSE")) { i = Skip(stmts, i + 1) - 1; continue; }   // reached after the IF branch ran
                if (st[0].Is("IF"))
                {
                    var q = new List<Tok> { W("SELECT"), W("CASE"), W("WHEN") };
                    q.AddRange(st.Skip(1)); q.Add(W("THEN")); q.Add(new Tok { Kind = TK.Num, Text = "1" }); q.Add(W("ELSE")); q.Add(new Tok { Kind = TK.Num, Text = "0" }); q.Add(W("END"));
                    var rw = NewRewriter(ps, out var order);
                    string sql = rw.Translate(q);
                    bool cond;
                    using (var cmd = running = Command(sql, order, ps)) cond = Convert.ToInt32(Guard(() => cmd.ExecuteScalar())) == 1;
                    if (!cond)
                    {
                        i = Skip(stmts, i + 1);
                        if (i < stmts.Count && stmts[i].Count == 1 && stmts[i][0].Is("ELSE")) { } else i--;
                    }
                    continue;
                }
                RunOne(st, ps, w, rpc);
            }
        }

        static Tok W(string s) => new Tok { Kind = TK.Word, Text = s };

        // index after the statement (or BEGIN ... END block) at j
        static int Skip(List<List<Tok>> s, int j)
        {
            if (j >= s.Count) return j;
            if (!(s[j].Count == 1 && s[j][0].Is("BEGIN"))) return j + 1;
            int d = 0;
            for (; j < s.Count; j++)
            {
                if (s[j].Count == 1 && s[j][0].Is("BEGIN")) d++;
                else if (s[j].Count == 1 && s[j][0].Is("END") && --d == 0) return j + 1;
            }
            return j;
        }

        Rewriter NewRewriter(Dictionary<string, RpcParam> ps, out List<string> order)
        {
            var o = new List<string>();
            order = o;
            return new Rewriter(Catalog.Get(db, pg).Names, name =>
            {
                int ix = o.FindIndex(x => string.Equals(x, name, StringComparison.OrdinalIgnoreCase));
                if (ix >= 0) return ix + 1;
                if (ps == null || !ps.ContainsKey(name)) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
                o.Add(name);
                return o.Count;
            }, spid);
        }

        NpgsqlCommand Command(string sql, List<string> order, Dictionary<string, RpcParam> ps)
        {
            var cmd = new NpgsqlCommand(sql, pg) { CommandTimeout = 0 };
            foreach (var n in order)
            {
                var p = ps[n];
                cmd.Parameters.Add(new NpgsqlParameter { Value = p.Value, NpgsqlDbType = p.Type });
            }
            return cmd;
        }

        // runs one PostgreSQL step; inside a transaction a failed statement is undone alone, as SQL Server does
        T Guard<T>(Func<T> f)
        {
            if (tx == null) return f();
            tx.Save("zvt_stmt");
            try { T r = f(); tx.Release("zvt_stmt"); return r; }
            catch (PostgresException) { tx.Rollback("zvt_stmt"); throw; }
        }

        List<Tok> current = new List<Tok>();

        // a name as the statement spelled it (PostgreSQL reports it folded)
        string Spelled(string name) => current.FirstOrDefault(x => (x.Kind == TK.Word || x.Kind == TK.Quoted) && string.Equals(x.Text, name, StringComparison.OrdinalIgnoreCase))?.Text ?? name;

        void RunOne(List<Tok> st, Dictionary<string, RpcParam> ps, TdsWriter w, bool rpc)
        {
            current = st;
            int done = rpc ? 0xFF : 0xFD;
            string w0 = st[0].Up, w1 = st.Count > 1 ? st[1].Up : "";
            var rw = NewRewriter(ps, out var order);
            string sql = null;
            bool ddl = false;
            switch (w0)
            {
                // SET, PRINT, DBCC, SAVE and GRANT are answered with a bare DONE and have no
                // effect. SQL Server would apply the SET option, send PRINT's text as a message,
                // create the savepoint or grant the permission.
                case "SET": case "PRINT": case "DBCC": case "SAVE": case "GRANT": w.Done(done, 0x01, 0, 0); return;
                case "USE": Use(st[1].Text, w); w.Done(done, 0x01, 0, 0); return;
                case "BEGIN": TxBegin(w); w.Done(done, 0x01, 0, 0); return;
                case "COMMIT": TxEnd(w, true); w.Done(done, 0x01, 0, 0); return;
                // ROLLBACK always ends the whole transaction, whatever name follows it. SQL
                // Server's ROLLBACK TRANSACTION with a savepoint name undoes work only back to
                // that savepoint and keeps the transaction open.
                case "ROLLBACK": TxEnd(w, false); w.Done(done, 0x01, 0, 0); return;
                case "DECLARE": throw new SqlError(50000, "Variables (DECLARE) are not supported by this SQL Server stand-in.");
                case "EXEC":
                case "EXECUTE":
                    {
                        var t = rw.Prepare(st);
                        int k = 1;
                        if (t.Count > 2 && t[1].Kind == TK.Var && t[2].IsOp("=")) k = 3;
                        string proc = t[k].Text.ToLowerInvariant();
                        // These four system procedures are acknowledged without touching roles or
                        // database options. Any other EXEC is refused with 2812, including system
                        // procedures that SQL Server provides.
                        if (proc == "sp_addsrvrolemember" || proc == "sp_fulltext_database" || proc == "sp_addrolemember" || proc == "sp_dboption")
                        { w.Done(done, 0x01, 0, 0); return; }
                        throw new SqlError(2812, "Could not find stored procedure '" + t[k].Text + "'.");
                    }
                case "BACKUP": Backup(rw.Prepare(st), w); w.Done(done, 0x01, 0, 0); return;
                case "RESTORE": throw new SqlError(3013, "RESTORE DATABASE is terminating abnormally: restore is not supported by this SQL Server stand-in.");
                case "CREATE":
                    if (w1 == "DATABASE") { CreateDb(st[2].Text); w.Done(done, 0x01, 0, 0); return; }
                    // CREATE LOGIN uses only the name at st[2]. A WITH PASSWORD clause or any
                    // other option is ignored, unlike SQL Server, which stores the password and
                    // checks it at login.
                    if (w1 == "LOGIN") { CreateLogin(st[2].Text); w.Done(done, 0x01, 0, 0); return; }
                    if (w1 == "TABLE") sql = Ddl.CreateTable(rw, rw.Prepare(st), Catalog.Get(db, pg));
                    else if (w1 == "INDEX" || w1 == "UNIQUE" || w1 == "CLUSTERED" || w1 == "NONCLUSTERED")
                    {
                        var t = st.Where(x => !x.Is("CLUSTERED") && !x.Is("NONCLUSTERED")).ToList();
                        int close = t.FindLastIndex(x => x.IsOp(")"));
                        sql = rw.Translate(t.GetRange(0, close + 1));
                    }
                    else sql = rw.Translate(st);
                    ddl = true;
                    break;
                case "ALTER":
                    // ALTER DATABASE and ALTER LOGIN succeed without changing anything. SQL Server
                    // would apply the new setting, name or password.
                    if (w1 == "DATABASE" || w1 == "LOGIN") { w.Done(done, 0x01, 0, 0); return; }
                    sql = w1 == "TABLE" ? Ddl.AlterTable(rw, rw.Prepare(st), Catalog.Get(db, pg)) : rw.Translate(st);
                    ddl = true;
                    break;
                case "DROP":
                    if (w1 == "DATABASE") { DropDb(st[2].Text); w.Done(done, 0x01, 0, 0); return; }
                    if (w1 == "LOGIN") { AdminRole("DROP ROLE IF EXISTS " + Tsql.QuoteId(st[2].Text)); w.Done(done, 0x01, 0, 0); return; }
                    if (w1 == "INDEX") { int on = st.FindIndex(x => x.Is("ON")); sql = "DROP INDEX " + rw.Name(st[on - 1]); }
                    else sql = rw.Translate(st);
                    ddl = true;
                    break;
                default:
                    sql = rw.Translate(st);
                    break;
            }
            if (Program.Debug) Console.WriteLine(spid + "> " + sql);
            int curCmd = w0 == "INSERT" ? 0xC3 : w0 == "UPDATE" ? 0xC5 : w0 == "DELETE" ? 0xC4 : w0 == "SELECT" ? 0xC1 : 0;
            using (var cmd = running = Command(sql, order, ps))
            {
                Func<int> run = () =>
                {
                    using var rd = cmd.ExecuteReader();
                    if (rd.FieldCount > 0) { long n = Result(rd, w); w.Done(done, 0x11, 0xC1, n); }
                    else if (rd.RecordsAffected >= 0 && curCmd != 0) w.Done(done, 0x11, curCmd, rd.RecordsAffected);
                    else w.Done(done, 0x01, curCmd, 0);
                    return 0;
                };
                try { Guard(run); }
                catch (PostgresException e) when ((e.SqlState == "22P02" || e.SqlState == "22007") && Convertible(cmd)) { Guard(run); }
            }
            if (ddl) Catalog.Reload(db, pg);
        }

        /// <summary>SQL Server converts an nvarchar parameter to the number or date it meets: '' is 0 (or 1900-01-01), '1,000.50' a
        /// number. Gives the parameters their types (as PostgreSQL infers them) and values; false when nothing changes.</summary>
        bool Convertible(NpgsqlCommand cmd)
        {
            var texts = cmd.Parameters.Where(p => p.NpgsqlDbType == NpgsqlTypes.NpgsqlDbType.Unknown && p.Value is string).ToList();
            if (texts.Count == 0) return false;
            string[] types;
            try
            {
                types = Guard(() =>
                {
                    Program.Exec(pg, "PREPARE zvt_probe AS " + cmd.CommandText);
                    try { return ((string)Program.Scalar(pg, "SELECT parameter_types::text FROM pg_prepared_statements WHERE name = 'zvt_probe'")).Trim('{', '}').Split(','); }
                    finally { Program.Exec(pg, "DEALLOCATE zvt_probe"); }
                });
            }
            catch (PostgresException) { return false; }
            bool changed = false;
            for (int i = 0; i < cmd.Parameters.Count; i++)
            {
                var p = cmd.Parameters[i];
                if (!texts.Contains(p)) continue;
                string v = ((string)p.Value).Trim();
                string t = i < types.Length ? types[i].Trim('"') : "";
                if (t == "integer" || t == "bigint" || t == "smallint" || t == "numeric")
                {
                    if (v == "") v = "0";
                    else if (t == "numeric") v = v.Replace(",", "");
                }
                else if ((t.StartsWith("timestamp") || t == "date") && v == "") v = "1900-01-01";
                else continue;
                if (v != (string)p.Value) { p.Value = v; changed = true; }
            }
            return changed;
        }

        /// <summary>Writes a result set with SQL Server's column types; returns the row count.</summary>
        static long Result(NpgsqlDataReader rd, TdsWriter w)
        {
            var cols = new List<TdsColumn>();
            for (int i = 0; i < rd.FieldCount; i++)
            {
                string name = rd.GetName(i);
                cols.Add(Column(name == "?column?" ? "" : name, rd.GetDataTypeName(i)));
                if (Program.Debug) Console.WriteLine("   " + name + ": " + rd.GetDataTypeName(i) + " -> 0x" + cols[i].Type.ToString("X2"));
            }
            var rows = new List<object[]>();
            while (rd.Read())
            {
                var row = new object[cols.Count];
                for (int i = 0; i < cols.Count; i++)
                {
                    object v = rd.IsDBNull(i) ? null : cols[i].Type == 0xE7 && rd.GetFieldType(i) != typeof(string) ? TdsWriter.Text(rd.GetValue(i)) : Value(rd, i);
                    if (v is string s && s.Length > 4000) cols[i].Max = true;
                    if (v is byte[] b && b.Length > 8000) cols[i].Max = true;
                    row[i] = v;
                }
                rows.Add(row);
            }
            w.ColMetadata(cols);
            foreach (var row in rows)
            {
                w.U8(0xD1);
                for (int i = 0; i < cols.Count; i++) w.Value(cols[i], row[i]);
            }
            return rows.Count;
        }

        // a quotient of numerics can carry more digits than a .NET decimal holds: SQL Server keeps such a result within 38 digits, so it comes back rounded, not as an error
        static object Value(NpgsqlDataReader rd, int i)
        {
            try { return rd.GetValue(i); }
            catch (OverflowException) when (rd.GetDataTypeName(i).StartsWith("numeric"))
            {
                // PostgreSQL's binary numeric: digit count, weight, sign, scale, then base-10000 digits; parsed as text, decimal rounds what it can't hold
                var ms = new System.IO.MemoryStream();
                rd.GetStream(i).CopyTo(ms);
                byte[] b = ms.ToArray();
                int At(int k) => (b[k] << 8) | b[k + 1];
                int n = At(0), groups = (short)At(2) + 1;
                string digits = string.Concat(Enumerable.Range(0, n).Select(k => At(8 + 2 * k).ToString("D4")));
                string text = groups >= n ? digits + new string('0', 4 * (groups - n)) : groups <= 0 ? "0." + new string('0', -4 * groups) + digits : digits.Insert(4 * groups, ".");
                decimal d = decimal.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
                return At(4) == 0x4000 ? -d : d;
            }
        }

        // PostgreSQL type -> SQL Server type: money is numeric(19,4), any numeric without a declared scale is money arithmetic
        static TdsColumn Column(string name, string pgType)
        {
            var c = new TdsColumn { Name = name };
            string t = pgType.ToLowerInvariant();
            int paren = t.IndexOf('(');
            string bare = paren < 0 ? t : t.Substring(0, paren).Trim();
            switch (bare)
            {
                case "integer": case "int4": c.Type = 0x26; c.Len = 4; break;
                case "smallint": case "int2": c.Type = 0x26; c.Len = 2; break;
                case "bigint": case "int8": c.Type = 0x26; c.Len = 8; break;
                case "boolean": case "bool": c.Type = 0x68; c.Len = 1; break;
                case "double precision": case "float8": c.Type = 0x6D; c.Len = 8; break;
                // real goes out as the same 8-byte float as double precision, whereas SQL Server
                // sends a real column as a 4-byte float.
                case "real": case "float4": c.Type = 0x6D; c.Len = 8; break;
                case "numeric":
                    if (paren < 0 || t.Replace(" ", "").Contains("(19,4)")) { c.Type = 0x6E; c.Len = 8; break; }
                    var ps = t.Substring(paren + 1).TrimEnd(')').Split(',');
                    c.Type = 0x6A; c.Prec = byte.Parse(ps[0].Trim()); c.Scale = ps.Length > 1 ? byte.Parse(ps[1].Trim()) : (byte)0;
                    c.Len = (byte)(c.Prec <= 9 ? 5 : c.Prec <= 19 ? 9 : c.Prec <= 28 ? 13 : 17);
                    break;
                case "bytea": c.Type = 0xA5; break;
                default:
                    // date and all timestamp types share one 8-byte date-time type, so a date
                    // column does not come back as SQL Server's separate date type.
                    if (bare.StartsWith("timestamp") || bare == "date") { c.Type = 0x6F; c.Len = 8; }
                    else c.Type = 0xE7;
                    break;
            }
            return c;
        }

        // ---- errors: PostgreSQL's become SQL Server's number and message ----

        void Error(TdsWriter w, Exception e)
        {
            int num = 50000;
            string msg = e.Message;
            if (e is SqlError se) { num = se.Number; msg = se.Message; }
            else if (e is PostgresException pe) msg = Map(pe, out num);
            else if (e is NpgsqlException) { num = 50000; msg = e.Message; }
            else if (e is InvalidCastException || e is OverflowException) { num = 8115; msg = "Arithmetic overflow error converting expression to data type " + "numeric."; }
            w.Message(true, num, 16, msg);
        }

        static string Quoted(string s)
        {
            int a = s.IndexOf('"'), b = a < 0 ? -1 : s.IndexOf('"', a + 1);
            return a < 0 || b < 0 ? s : s.Substring(a + 1, b - a - 1);
        }

        string Map(PostgresException e, out int n)
        {
            string m = e.MessageText;
            switch (e.SqlState)
            {
                case "23505":
                    {
                        string vals = e.Detail != null && e.Detail.Contains(")=(") ? e.Detail.Substring(e.Detail.IndexOf(")=(") + 2) : "";
                        if (vals.EndsWith(" already exists.")) vals = vals.Substring(0, vals.Length - 16);
                        bool pk = (e.ConstraintName ?? "").StartsWith("PK", StringComparison.OrdinalIgnoreCase) || (e.ConstraintName ?? "").EndsWith("_pkey");
                        n = pk ? 2627 : 2601;
                        return pk ? "Violation of PRIMARY KEY constraint '" + e.ConstraintName + "'. Cannot insert duplicate key in object 'dbo." + e.TableName + "'. The duplicate key value is " + vals + "."
                                  : "Cannot insert duplicate key row in object 'dbo." + e.TableName + "' with unique index '" + e.ConstraintName + "'. The duplicate key value is " + vals + ".";
                    }
                case "23502":
                    n = 515;
                    return "Cannot insert the value NULL into column '" + e.ColumnName + "', table '" + db + ".dbo." + e.TableName + "'; column does not allow nulls. " +
                        (e.Routine != null && m.Contains("UPDATE") ? "UPDATE" : "INSERT") + " fails.";
                case "42P01": n = 208; return "Invalid object name '" + Spelled(Quoted(m)) + "'.";
                case "42703":
                    {
                        n = 207;
                        string c = m.Contains('"') ? Quoted(m) : m.Replace("column ", "").Replace(" does not exist", "");
                        return "Invalid column name '" + Spelled(c.Substring(c.LastIndexOf('.') + 1)) + "'.";
                    }
                case "42883":
                    n = m.StartsWith("function") ? 195 : 206;
                    return m.StartsWith("function") ? "'" + m.Substring(9, Math.Max(0, m.IndexOf('(') - 9)) + "' is not a recognized built-in function name." : "Operand type clash: " + m;
                case "22012": n = 8134; return "Divide by zero error encountered.";
                case "22007":
                case "22008": n = 241; return "Conversion failed when converting date and/or time from character string.";
                case "22P02":
                    {
                        if (m.Contains("timestamp") || m.Contains("date")) { n = 241; return "Conversion failed when converting date and/or time from character string."; }
                        string v = m.Contains('"') ? Quoted(m) : "";
                        if (m.Contains("integer")) { n = 245; return "Conversion failed when converting the nvarchar value '" + v + "' to data type int."; }
                        n = 8114; return "Error converting data type nvarchar to numeric.";
                    }
                case "22003": n = 8115; return "Arithmetic overflow error converting expression to data type " + (m.Contains("integer") ? "int" : "numeric") + ".";
                case "42601": n = 102; return m.Contains('"') ? "Incorrect syntax near '" + Spelled(Quoted(m)) + "'." : "Incorrect syntax near the end of the statement.";
                case "42P07":
                case "42710": n = 2714; return "There is already an object named '" + Quoted(m) + "' in the database.";
                case "42701": n = 2705; return "Column names in each table must be unique. Column name '" + Quoted(m) + "' in table '" + e.TableName + "' is specified more than once.";
                case "42804": n = 206; return "Operand type clash: " + m;
                case "40P01": n = 1205; return "Transaction (Process ID " + spid + ") was deadlocked on lock resources with another process and has been chosen as the deadlock victim. Rerun the transaction.";
                case "57014": n = 0; return "Operation cancelled by user.";
                // Any other PostgreSQL error keeps PostgreSQL's own text under number 50000, so
                // clients get neither SQL Server's number nor its wording for that failure.
                default: n = 50000; return m;
            }
        }

        // ---- transactions ----

        static byte[] Desc(long id) => BitConverter.GetBytes(id);

        void TxBegin(TdsWriter w)
        {
            // A nested BEGIN TRANSACTION reuses the open transaction without counting it, so the
            // first COMMIT commits everything and a second one gets 3902. SQL Server counts
            // nesting in @@TRANCOUNT and commits only at the outermost COMMIT.
            if (tx == null) { tx = pg.BeginTransaction(); txId = System.Threading.Interlocked.Increment(ref s_tx); }
            w.EnvBytes(8, Desc(txId), new byte[0]);
        }

        void TxEnd(TdsWriter w, bool commit)
        {
            if (tx == null)
                throw new SqlError(commit ? 3902 : 3903, "The " + (commit ? "COMMIT" : "ROLLBACK") + " TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            var t = tx; tx = null;
            try { if (commit) t.Commit(); else t.Rollback(); }
            finally { w.EnvBytes(commit ? 9 : 10, new byte[0], Desc(txId)); t.Dispose(); }
        }

        /// <summary>Transaction manager request: begin, commit, rollback, save.</summary>
        void Tm(byte[] m)
        {
            var r = new TdsReader(m); r.SkipAllHeaders();
            int type = r.U16();
            var w = new TdsWriter();
            bool failed = false;
            try
            {
                switch (type)
                {
                    case 5: TxBegin(w); break;
                    case 7:
                    case 8:
                        {
                            if (!r.End) r.BVarchar();
                            bool again = !r.End && (r.U8() & 1) != 0;
                            TxEnd(w, type == 7);
                            if (again) TxBegin(w);
                            break;
                        }
                    case 9: if (tx != null) tx.Save("zvt_" + r.BVarchar()); break;
                    default: throw new SqlError(50000, "Distributed transactions are not supported by this SQL Server stand-in.");
                }
            }
            catch (Exception e) when (e is SqlError || e is NpgsqlException) { Error(w, e); failed = true; }
            w.Done(0xFD, failed ? 0x02 : 0, 0, 0);
            io.Send(4, w.ToArray());
        }

        // ---- databases, logins, backup ----

        void Use(string name, TdsWriter w)
        {
            string found = FindDb(name) ?? throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            if (tx != null) throw new SqlError(50000, "USE is not allowed in a transaction by this SQL Server stand-in.");
            string old = db;
            Open(found);
            w.EnvString(1, db, old);
        }

        void CreateDb(string name)
        {
            lock (Program.AdminLock)
            {
                if (FindDb(name) != null) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
                using var a = Program.Admin();
                Program.Exec(a, "CREATE DATABASE " + Tsql.QuoteId(name) + " TEMPLATE " + Program.Template);
            }
        }

        void DropDb(string name)
        {
            string found = FindDb(name) ?? throw new SqlError(3701, "Cannot drop the database '" + name + "', because it does not exist or you do not have permission.");
            found = found.Substring(0, found.LastIndexOf('/'));
            // Only this session's own current database blocks the drop. Other sessions on that
            // database are disconnected by WITH (FORCE), where SQL Server refuses with 3702 while
            // any connection uses the database.
            if (found == db) throw new SqlError(3702, "Cannot drop database \"" + name + "\" because it is currently in use.");
            lock (Program.AdminLock)
            {
                NpgsqlConnection.ClearAllPools();
                using var a = Program.Admin();
                Program.Exec(a, "DROP DATABASE " + Tsql.QuoteId(found) + " WITH (FORCE)");
            }
            Catalog.Forget(found);
        }

        void CreateLogin(string name)
        {
            using var a = Program.Admin();
            if (Program.Scalar(a, "SELECT 1 FROM pg_roles WHERE lower(rolname) = lower($1)", name) != null)
                throw new SqlError(15025, "The server principal '" + name + "' already exists.");
            Program.Exec(a, "CREATE ROLE " + Tsql.QuoteId(name) + " LOGIN");
        }

        static void AdminRole(string sql) { using var a = Program.Admin(); Program.Exec(a, sql); }

        /// <summary>BACKUP DATABASE [db] TO DISK = 'path': a pg_dump archive of the database written at that path.</summary>
        void Backup(List<Tok> t, TdsWriter w)
        {
            string name = t[2].Text;
            int disk = t.FindIndex(x => x.Is("DISK"));
            string path = disk > 0 && disk + 2 < t.Count ? t[disk + 2].Text : throw new SqlError(3013, "BACKUP DATABASE is terminating abnormally.");
            string found = FindDb(name) ?? throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            found = found.Substring(0, found.LastIndexOf('/'));
            string file = HostPath(path);
            if (!Directory.Exists(Path.GetDirectoryName(file)))
                throw new SqlError(3201, "Cannot open backup device '" + path + "'. Operating system error 3(The system cannot find the path specified.).");
            var cs = new NpgsqlConnectionStringBuilder(Program.PgBase);
            var psi = new ProcessStartInfo(Path.Combine(Environment.GetEnvironmentVariable("ZVT_PGBIN") ?? "/usr/lib/postgresql/15/bin", "pg_dump")) { RedirectStandardError = true, UseShellExecute = false };
            foreach (var a in new[] { "-h", cs.Host, "-p", cs.Port.ToString(), "-U", cs.Username, "-Fc", "-f", file, found }) psi.ArgumentList.Add(a);
            using var p = Process.Start(psi);
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new SqlError(3201, "Cannot open backup device '" + path + "'. Operating system error: " + err.Trim());
            // The page count is the pg_dump archive's size in 8 KB units plus one, not the number
            // of database pages SQL Server reports. The message also lacks SQL Server's elapsed
            // time and transfer rate.
            long pages = new FileInfo(file).Length / 8192 + 1;
            w.Message(false, 3014, 0, "BACKUP DATABASE successfully processed " + pages + " pages.");
        }

        /// <summary>Where a client's Windows path lands on this machine (as Mono's MONO_IOMAP=all maps it: backslashes, no drive letter, any case).</summary>
        public static string HostPath(string p)
        {
            p = p.Replace('\\', '/');
            if (p.Length >= 2 && char.IsLetter(p[0]) && p[1] == ':') p = p.Substring(2);
            if (!p.StartsWith("/")) p = "/tmp/zvt-sqlserver/backup/" + p;
            string cur = "/";
            foreach (var part in p.Split('/', StringSplitOptions.RemoveEmptyEntries))
            {
                string next = Path.Combine(cur, part);
                if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(cur))
                    next = Directory.EnumerateFileSystemEntries(cur).FirstOrDefault(x => string.Equals(Path.GetFileName(x), part, StringComparison.OrdinalIgnoreCase)) ?? next;
                cur = next;
            }
            return cur;
        }
    }
}
