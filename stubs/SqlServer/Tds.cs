// Stand-in for Microsoft SQL Server: the TDS 7.x packets and tokens that System.Data.SqlClient exchanges with it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads whole request messages and writes responses split into packets.</summary>
    class TdsIO
    {
        readonly Stream s;
        public int PacketSize = 4096;
        public ushort Spid;
        public TdsIO(Stream s) { this.s = s; }

        void ReadFull(byte[] b, int n)
        {
            int o = 0;
            while (o < n) { int r = s.Read(b, o, n - o); if (r <= 0) throw new EndOfStreamException(); o += r; }
        }

        /// <summary>The next message: its type, the first packet's status and the payload.</summary>
        public byte[] Read(out byte type, out byte status)
        {
            var ms = new MemoryStream();
            var h = new byte[8];
            type = 0; status = 0;
            bool first = true;
            while (true)
            {
                ReadFull(h, 8);
                if (first) { type = h[0]; status = h[1]; first = false; }
                int len = (h[2] << 8) | h[3];
                var b = new byte[len - 8];
                ReadFull(b, b.Length);
                ms.Write(b, 0, b.Length);
                if ((h[1] & 1) != 0) return ms.ToArray();
            }
        }

        public void Send(byte type, byte[] data)
        {
            int max = PacketSize - 8, off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n >= data.Length;
                var p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(last ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[4] = (byte)(Spid >> 8); p[5] = (byte)Spid; p[6] = id++; p[7] = 0;
                Buffer.BlockCopy(data, off, p, 8, n);
                s.Write(p, 0, p.Length);
                off += n;
            } while (off < data.Length);
            s.Flush();
        }
    }

    /// <summary>Reads the little-endian fields of a request payload.</summary>
    class TdsReader
    {
        public readonly byte[] B; public int P;
        public TdsReader(byte[] b, int p = 0) { B = b; P = p; }
        public bool End => P >= B.Length;
        public byte U8() => B[P++];
        public ushort U16() { P += 2; return BitConverter.ToUInt16(B, P - 2); }
        public int I32() { P += 4; return BitConverter.ToInt32(B, P - 4); }
        public uint U32() { P += 4; return BitConverter.ToUInt32(B, P - 4); }
        public long I64() { P += 8; return BitConverter.ToInt64(B, P - 8); }
        public ulong U64() { P += 8; return BitConverter.ToUInt64(B, P - 8); }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(B, P, r, 0, n); P += n; return r; }
        public string Ucs2(int chars) { var r = Encoding.Unicode.GetString(B, P, chars * 2); P += chars * 2; return r; }
        public string BVarchar() => Ucs2(U8());
        /// <summary>
        /// Only the block's length is read, so the transaction descriptor and the other headers
        /// inside it are never looked at. SQL Server uses them to tie the request to the session's
        /// transaction.
        /// </summary>
        public void SkipAllHeaders() { int n = BitConverter.ToInt32(B, P); P += n; }
        public byte[] Plp()
        {
            ulong total = U64();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true) { uint n = U32(); if (n == 0) break; ms.Write(B, P, (int)n); P += (int)n; }
            return ms.ToArray();
        }
    }

    /// <summary>A result column as SqlClient sees it.</summary>
    class TdsColumn
    {
        public string Name;
        public byte Type;       // 0x26 INTN, 0x68 BITN, 0x6E MONEYN, 0x6A DECIMALN, 0x6D FLTN, 0x6F DATETIMEN, 0xE7 NVARCHAR, 0xA5 BIGVARBINARY
        public byte Len;        // INTN/FLTN/MONEYN/DATETIMEN size, DECIMALN byte size
        public byte Prec, Scale;
        public bool Max;        // nvarchar(max)/varbinary(max): values go as PLP
    }

    /// <summary>Builds a token stream.</summary>
    class TdsWriter
    {
        readonly MemoryStream m = new MemoryStream();
        public static readonly byte[] Collation = { 0x1E, 0x04, 0xD0, 0x00, 0x00 };   // Thai, case-insensitive, accent-sensitive
        public byte[] ToArray() => m.ToArray();
        public int Length => (int)m.Length;
        public void U8(int v) => m.WriteByte((byte)v);
        public void U16(int v) { U8(v); U8(v >> 8); }
        public void I32(int v) => m.Write(BitConverter.GetBytes(v), 0, 4);
        public void U32(uint v) => m.Write(BitConverter.GetBytes(v), 0, 4);
        public void I64(long v) => m.Write(BitConverter.GetBytes(v), 0, 8);
        public void Raw(byte[] b) => m.Write(b, 0, b.Length);
        public void Ucs2(string s) => Raw(Encoding.Unicode.GetBytes(s));
        public void BVarchar(string s) { U8(s.Length); Ucs2(s); }
        public void UsVarchar(string s) { U16(s.Length); Ucs2(s); }

        public void Done(int token, int status, int curCmd, long rows) { U8(token); U16(status); U16(curCmd); I64(rows); }

        public void Message(bool error, int number, int cls, string text, string proc = "")
        {
            string server = Environment.MachineName;
            U8(error ? 0xAA : 0xAB);
            U16(4 + 1 + 1 + 2 + text.Length * 2 + 1 + server.Length * 2 + 1 + proc.Length * 2 + 4);
            // The state byte and the line number are always 1 here. SQL Server reports the error's
            // own state and the line of the batch where the error arose.
            I32(number); U8(1); U8(cls); UsVarchar(text); BVarchar(server); BVarchar(proc); I32(1);
        }

        public void EnvString(int type, string nv, string ov)
        {
            U8(0xE3); U16(1 + 1 + nv.Length * 2 + 1 + ov.Length * 2); U8(type); BVarchar(nv); BVarchar(ov);
        }

        public void EnvBytes(int type, byte[] nv, byte[] ov)
        {
            U8(0xE3); U16(1 + 1 + nv.Length + 1 + ov.Length); U8(type); U8(nv.Length); Raw(nv); U8(ov.Length); Raw(ov);
        }

        public void ColMetadata(List<TdsColumn> cols)
        {
            U8(0x81); U16(cols.Count);
            foreach (var c in cols)
            {
                // Every column is flagged nullable, with user type 0, whatever its definition. SQL
                // Server sets the nullable flag from the column itself.
                U32(0); U16(0x0001 | 0x0008);   // nullable, updateable unknown
                U8(c.Type);
                switch (c.Type)
                {
                    case 0x6A: U8(c.Len); U8(c.Prec); U8(c.Scale); break;
                    // A non-max nvarchar column always announces 8000 bytes and the one fixed
                    // collation. SQL Server sends the column's declared length and its own
                    // collation.
                    case 0xE7: U16(c.Max ? 0xFFFF : 8000); Raw(Collation); break;
                    case 0xA5: U16(c.Max ? 0xFFFF : 8000); break;
                    default: U8(c.Len); break;
                }
                BVarchar(c.Name);
            }
        }

        static readonly DateTime Base = new DateTime(1900, 1, 1);

        public void Value(TdsColumn c, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (c.Type)
            {
                case 0x26:
                    if (isNull) { U8(0); return; }
                    U8(c.Len);
                    long l = Convert.ToInt64(v);
                    if (c.Len == 8) I64(l); else if (c.Len == 4) I32((int)l); else if (c.Len == 2) U16((int)l); else U8((int)l);
                    return;
                case 0x68:
                    if (isNull) { U8(0); return; }
                    U8(1); U8(Convert.ToBoolean(v) ? 1 : 0); return;
                case 0x6D:
                    if (isNull) { U8(0); return; }
                    U8(8); Raw(BitConverter.GetBytes(Convert.ToDouble(v))); return;
                case 0x6E:
                    {
                        if (isNull) { U8(0); return; }
                        decimal d = Math.Round(Convert.ToDecimal(v), 4, MidpointRounding.AwayFromZero);
                        long x = (long)(d * 10000m);
                        U8(8); I32((int)(x >> 32)); U32((uint)x); return;
                    }
                case 0x6A:
                    {
                        if (isNull) { U8(0); return; }
                        decimal d = Math.Round(Convert.ToDecimal(v), c.Scale, MidpointRounding.AwayFromZero);
                        var bits = decimal.GetBits(d);
                        var mant = new BigInteger((uint)bits[0]) + (new BigInteger((uint)bits[1]) << 32) + (new BigInteger((uint)bits[2]) << 64);
                        int sc = (bits[3] >> 16) & 0xFF;
                        mant *= BigInteger.Pow(10, c.Scale - sc);
                        U8(c.Len); U8(d < 0 ? 0 : 1);
                        var mb = mant.ToByteArray();
                        var outb = new byte[c.Len - 1];
                        Buffer.BlockCopy(mb, 0, outb, 0, Math.Min(mb.Length, outb.Length));
                        Raw(outb); return;
                    }
                case 0x6F:
                    {
                        if (isNull) { U8(0); return; }
                        DateTime dt = v is DateTimeOffset dto ? dto.DateTime : v is DateOnly don ? don.ToDateTime(TimeOnly.MinValue) : Convert.ToDateTime(v);
                        int days = (int)Math.Floor((dt.Date - Base).TotalDays);
                        long ticks = (long)Math.Round(dt.TimeOfDay.Ticks / 10000m * 0.3m, MidpointRounding.AwayFromZero);
                        if (ticks >= 25920000) { days++; ticks -= 25920000; }
                        U8(8); I32(days); U32((uint)ticks); return;
                    }
                case 0xE7:
                    {
                        if (isNull) { if (c.Max) I64(-1); else U16(0xFFFF); return; }
                        var b = Encoding.Unicode.GetBytes(Text(v));
                        Blob(c, b); return;
                    }
                case 0xA5:
                    if (isNull) { if (c.Max) I64(-1); else U16(0xFFFF); return; }
                    Blob(c, (byte[])v); return;
            }
        }

        void Blob(TdsColumn c, byte[] b)
        {
            if (!c.Max) { U16(b.Length); Raw(b); return; }
            I64(b.Length);
            if (b.Length > 0) { U32((uint)b.Length); Raw(b); }
            U32(0);
        }

        public static string Text(object v)
        {
            switch (v)
            {
                case string s: return s;
                case DateTime d: return d.ToString("yyyy-MM-dd HH:mm:ss.fff");
                case decimal m: return m.ToString(System.Globalization.CultureInfo.InvariantCulture);
                case double f: return f.ToString(System.Globalization.CultureInfo.InvariantCulture);
                case bool bo: return bo ? "1" : "0";
                default: return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>A parameter of an sp_executesql call.</summary>
    class RpcParam
    {
        public string Name;
        public object Value;              // DBNull for NULL
        public NpgsqlTypes.NpgsqlDbType Type;

        static readonly DateTime Base = new DateTime(1900, 1, 1);

        /// <summary>Reads the TYPE_INFO and value of one parameter.</summary>
        public static RpcParam Read(TdsReader r)
        {
            var p = new RpcParam { Name = r.BVarchar() };
            // The status byte, which SQL Server uses to mark output parameters, is read and
            // ignored here.
            r.U8();   // status flags
            byte t = r.U8();
            object v = DBNull.Value;
            NpgsqlTypes.NpgsqlDbType ty;
            switch (t)
            {
                case 0x30: v = (int)r.U8(); ty = NpgsqlTypes.NpgsqlDbType.Integer; break;
                case 0x32: v = r.U8() != 0 ? 1 : 0; ty = NpgsqlTypes.NpgsqlDbType.Integer; break;
                case 0x34: v = (int)(short)r.U16(); ty = NpgsqlTypes.NpgsqlDbType.Integer; break;
                case 0x38: v = r.I32(); ty = NpgsqlTypes.NpgsqlDbType.Integer; break;
                case 0x7F: v = r.I64(); ty = NpgsqlTypes.NpgsqlDbType.Bigint; break;
                case 0x3E: v = BitConverter.ToDouble(r.Bytes(8), 0); ty = NpgsqlTypes.NpgsqlDbType.Double; break;
                case 0x3B: v = (double)BitConverter.ToSingle(r.Bytes(4), 0); ty = NpgsqlTypes.NpgsqlDbType.Double; break;
                case 0x3C: v = Money(r, 8); ty = NpgsqlTypes.NpgsqlDbType.Numeric; break;
                case 0x7A: v = Money(r, 4); ty = NpgsqlTypes.NpgsqlDbType.Numeric; break;
                case 0x3D: v = DateTimeValue(r, 8); ty = NpgsqlTypes.NpgsqlDbType.Timestamp; break;
                case 0x3A: v = DateTimeValue(r, 4); ty = NpgsqlTypes.NpgsqlDbType.Timestamp; break;
                case 0x1F: ty = NpgsqlTypes.NpgsqlDbType.Unknown; break;
                case 0x26:
                    {
                        r.U8(); int n = r.U8();
                        ty = NpgsqlTypes.NpgsqlDbType.Bigint;
                        if (n == 1) v = (int)r.U8(); else if (n == 2) v = (int)(short)r.U16(); else if (n == 4) v = r.I32(); else if (n == 8) v = r.I64();
                        if (n > 0 && n < 8) ty = NpgsqlTypes.NpgsqlDbType.Integer;
                        break;
                    }
                case 0x68: { r.U8(); int n = r.U8(); if (n > 0) v = r.U8() != 0 ? 1 : 0; ty = NpgsqlTypes.NpgsqlDbType.Integer; break; }
                case 0x6D: { r.U8(); int n = r.U8(); if (n == 8) v = BitConverter.ToDouble(r.Bytes(8), 0); else if (n == 4) v = (double)BitConverter.ToSingle(r.Bytes(4), 0); ty = NpgsqlTypes.NpgsqlDbType.Double; break; }
                case 0x6E: { r.U8(); int n = r.U8(); if (n > 0) v = Money(r, n); ty = NpgsqlTypes.NpgsqlDbType.Numeric; break; }
                case 0x6F: { r.U8(); int n = r.U8(); if (n > 0) v = DateTimeValue(r, n); ty = NpgsqlTypes.NpgsqlDbType.Timestamp; break; }
                case 0x6A:
                case 0x6C:
                    {
                        r.U8(); r.U8(); int scale = r.U8(); int n = r.U8();
                        ty = NpgsqlTypes.NpgsqlDbType.Numeric;
                        if (n > 0)
                        {
                            bool pos = r.U8() == 1;
                            var mb = r.Bytes(n - 1);
                            var big = new BigInteger(mb, isUnsigned: true);
                            decimal d = (decimal)big / (decimal)BigInteger.Pow(10, scale);
                            v = pos ? d : -d;
                        }
                        break;
                    }
                case 0x28: { int n = r.U8(); if (n > 0) { var b = r.Bytes(3); v = new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16); } ty = NpgsqlTypes.NpgsqlDbType.Timestamp; break; }
                case 0x2A:
                case 0x29:
                case 0x2B:
                    {
                        int scale = r.U8(); int n = r.U8();
                        ty = t == 0x2B ? NpgsqlTypes.NpgsqlDbType.TimestampTz : NpgsqlTypes.NpgsqlDbType.Timestamp;
                        if (n > 0)
                        {
                            int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                            var tb = r.Bytes(tl); long tv = 0;
                            for (int i = tl - 1; i >= 0; i--) tv = (tv << 8) | tb[i];
                            long ticks = tv * (long)Math.Pow(10, 7 - scale);
                            DateTime d = new DateTime(1, 1, 1);
                            if (t != 0x29) { var b = r.Bytes(3); d = d.AddDays(b[0] | b[1] << 8 | b[2] << 16); }
                            d = d.AddTicks(ticks);
                            if (t == 0x2B) { short off = (short)r.U16(); v = new DateTimeOffset(d, TimeSpan.Zero).ToOffset(TimeSpan.FromMinutes(off)); }
                            else v = d;
                        }
                        break;
                    }
                case 0x24: { r.U8(); int n = r.U8(); if (n > 0) v = new Guid(r.Bytes(16)); ty = NpgsqlTypes.NpgsqlDbType.Uuid; break; }
                case 0xE7:
                case 0xEF:
                case 0xA7:
                case 0xAF:
                    {
                        // The five collation bytes are skipped, so varchar and char values are
                        // decoded as Latin-1 whatever collation was sent. SQL Server uses the code
                        // page of that collation.
                        int max = r.U16(); r.Bytes(5);
                        bool uni = t == 0xE7 || t == 0xEF;
                        byte[] b;
                        if (max == 0xFFFF) b = r.Plp();
                        else { int n = r.U16(); b = n == 0xFFFF ? null : r.Bytes(n); }
                        if (b != null) v = uni ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
                        ty = NpgsqlTypes.NpgsqlDbType.Unknown;
                        break;
                    }
                case 0xA5:
                case 0xAD:
                    {
                        int max = r.U16();
                        byte[] b;
                        if (max == 0xFFFF) b = r.Plp();
                        else { int n = r.U16(); b = n == 0xFFFF ? null : r.Bytes(n); }
                        if (b != null) v = b;
                        ty = NpgsqlTypes.NpgsqlDbType.Bytea;
                        break;
                    }
                case 0x63:
                case 0x23:
                case 0x22:
                    {
                        r.I32(); if (t != 0x22) r.Bytes(5);
                        int n = r.I32();
                        if (n >= 0) { var b = r.Bytes(n); v = t == 0x22 ? b : t == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b); }
                        ty = t == 0x22 ? NpgsqlTypes.NpgsqlDbType.Bytea : NpgsqlTypes.NpgsqlDbType.Unknown;
                        break;
                    }
                default: throw new SqlError(8009, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter \"" + p.Name + "\": data type 0x" + t.ToString("X2") + " is unknown.");
            }
            p.Value = v; p.Type = ty;
            return p;
        }

        static decimal Money(TdsReader r, int n)
        {
            if (n == 4) return r.I32() / 10000m;
            long hi = r.I32(); uint lo = r.U32();
            return ((hi << 32) | lo) / 10000m;
        }

        static DateTime DateTimeValue(TdsReader r, int n)
        {
            if (n == 4) { int days = r.U16(); int mins = r.U16(); return Base.AddDays(days).AddMinutes(mins); }
            int d = r.I32(); uint ticks = r.U32();
            return Base.AddDays(d).AddTicks((long)Math.Round(ticks * 1000m / 0.3m) * 10);   // whole microseconds, as PostgreSQL keeps them
        }
    }
}
