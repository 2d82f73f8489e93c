// Stand-in for Microsoft SQL Server (what the five programs reach through System.Data.SqlClient): listens on
// 127.0.0.1:1433 for TDS and on UDP 127.0.0.1:1434 as the SQL Browser, keeps one PostgreSQL database per SQL Server
// database and runs every statement there. Started by start.sh, which also starts the PostgreSQL cluster.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Npgsql;

namespace SqlServerStandIn
{
    static class Program
    {
        public static string PgBase;        // host/port/user of the PostgreSQL cluster
        public static readonly object AdminLock = new object();
        static int s_spid = 50;
        public static readonly bool Debug = Environment.GetEnvironmentVariable("ZVT_SQL_DEBUG") == "1";
        public const string Template = "zvt_template";

        static void Main()
        {
            PgBase = Environment.GetEnvironmentVariable("ZVT_PG") ?? "Host=127.0.0.1;Port=54329;Username=postgres";
            PrepareTemplate();
            new Thread(Browser) { IsBackground = true }.Start();
            var l = new TcpListener(IPAddress.Loopback, 1433);
            l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            l.Start();
            Console.WriteLine(DateTime.Now + " SQL Server stand-in listening on 127.0.0.1:1433");
            while (true)
            {
                var c = l.AcceptTcpClient();
                c.NoDelay = true;
                int spid = Interlocked.Increment(ref s_spid);
                new Thread(() => new Session(c, spid).Run()) { IsBackground = true }.Start();
            }
        }

        public static NpgsqlConnection Admin(string db = "postgres")
        {
            var c = new NpgsqlConnection(PgBase + ";Pooling=false;Database=" + db);
            c.Open();
            return c;
        }

        public static void Exec(NpgsqlConnection c, string sql)
        {
            using var cmd = new NpgsqlCommand(sql, c);
            cmd.ExecuteNonQuery();
        }

        public static object Scalar(NpgsqlConnection c, string sql, params object[] args)
        {
            using var cmd = new NpgsqlCommand(sql, c);
            foreach (var a in args) cmd.Parameters.Add(new NpgsqlParameter { Value = a });
            return cmd.ExecuteScalar();
        }

        /// <summary>The template database every SQL Server database is created from (rebuilt when template.sql changes), and master.</summary>
        static void PrepareTemplate()
        {
            string sql = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "template.sql"));
            string hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(sql)));
            using (var a = Admin())
            {
                object have = Scalar(a, "SELECT shobj_description(oid, 'pg_database') FROM pg_database WHERE datname = $1", Template);
                if (have is string h && h == hash) { }
                else
                {
                    if (have != null) Exec(a, "DROP DATABASE " + Template);
                    Exec(a, "CREATE DATABASE " + Template + " TEMPLATE template0 ENCODING 'UTF8'");
                    using (var t = Admin(Template)) Exec(t, sql);
                    Exec(a, "COMMENT ON DATABASE " + Template + " IS '" + hash + "'");
                    Exec(a, "DROP DATABASE IF EXISTS master WITH (FORCE)");   // master holds only what the template gives
                }
                if (Scalar(a, "SELECT 1 FROM pg_database WHERE datname = 'master'") == null)
                    Exec(a, "CREATE DATABASE master TEMPLATE " + Template);
            }
        }

        /// <summary>SQL Server Browser (SSRP): tells a client that asks for host\INSTANCE the TCP port, 1433.</summary>
        static void Browser()
        {
            try
            {
                using var u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434));
                while (true)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] req = u.Receive(ref from);
                    if (req.Length == 0) continue;
                    var insts = new List<string>();
                    // Unlike the real SQL Server Browser, which sends nothing back when the
                    // requested instance is not installed, this stub answers a single-instance
                    // request (0x04) for any name it is given. It also answers both enumeration
                    // requests (0x02, 0x03) with the same two fixed instance names, and sends no
                    // reply to any other request type, such as the dedicated admin connection
                    // request.
                    if (req[0] == 0x04 && req.Length > 1) insts.Add(Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0'));
                    else if (req[0] == 0x02 || req[0] == 0x03) { insts.Add("MSSQLSERVER"); insts.Add("SQLEXPRESS"); }
                    else continue;
                    var sb = new StringBuilder();
                    foreach (var i in insts)
                        sb.Append("ServerName;" + Environment.MachineName + ";InstanceName;" + i + ";IsClustered;No;Version;11.0.3000.0;tcp;1433;;");
                    byte[] body = Encoding.ASCII.GetBytes(sb.ToString());
                    if (Debug) Console.WriteLine("SQL Browser: " + from + " asks for " + string.Join(",", insts));
                    var resp = new byte[3 + body.Length];
                    resp[0] = 0x05; resp[1] = (byte)body.Length; resp[2] = (byte)(body.Length >> 8);
                    Buffer.BlockCopy(body, 0, resp, 3, body.Length);
                    u.Send(resp, resp.Length, from);
                }
            }
            catch (Exception e) { Console.WriteLine("SQL Browser (UDP 1434) stopped: " + e.Message); }
        }
    }
}
