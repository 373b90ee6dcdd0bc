// Stand-in for Microsoft SQL Server, for machines that have none: listens on 127.0.0.1 at the port given
// on the command line and speaks TDS 7.4 as System.Data.SqlClient (and LINQ to SQL over it) sends it
// (pre-login without encryption, login, SQL batches, RPC calls), handing the statements to SQLite (Engine.cs).
// Usage: dotnet stubs/SqlServer/bin/SqlServer.dll <port> <schema.sql>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>A value's wire type, as in TYPE_INFO.</summary>
    class ColType
    {
        public byte Tds; public int Len; public byte Prec, Scale;
        public bool Plp => (Tds == 0xE7 || Tds == 0xA7 || Tds == 0xA5) && Len == 0xFFFF;
        public static ColType Int = new ColType { Tds = 0x26, Len = 4 }, BigInt = new ColType { Tds = 0x26, Len = 8 },
            Bit = new ColType { Tds = 0x68, Len = 1 }, Float = new ColType { Tds = 0x6D, Len = 8 },
            DateTime = new ColType { Tds = 0x6F, Len = 8 }, Guid = new ColType { Tds = 0x24, Len = 16 },
            NVarCharMax = new ColType { Tds = 0xE7, Len = 0xFFFF }, VarBinaryMax = new ColType { Tds = 0xA5, Len = 0xFFFF };
        public static ColType Decimal(int prec, int scale) => new ColType { Tds = 0x6A, Len = 17, Prec = (byte)prec, Scale = (byte)scale };
        /// <summary>
        /// Every nvarchar and varchar column and reply carries this one collation, whichever
        /// database is open, whereas SQL Server sends each column's own collation.
        /// </summary>
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

        /// <summary>The type to answer with for a parameter's type (text, ntext, image and the date types go back as their plain kin).</summary>
        public ColType Reply()
        {
            switch (Tds)
            {
                case 0x63: case 0x23: return NVarCharMax;
                case 0x22: return VarBinaryMax;
                case 0x2A: case 0x28: return DateTime;
                case 0x30: return new ColType { Tds = 0x26, Len = 1 };
                case 0x34: return new ColType { Tds = 0x26, Len = 2 };
                case 0x38: return Int;
                case 0x7F: return BigInt;
                case 0x32: return Bit;
                case 0x6E: return Decimal(19, 4);
                default: return this;
            }
        }

        public void WriteInfo(BinaryWriter w)
        {
            w.Write(Tds);
            if (Tds == 0xE7 || Tds == 0xA7 || Tds == 0xA5) { w.Write((ushort)Len); if (Tds != 0xA5) w.Write(Collation); }
            else { w.Write((byte)Len); if (Tds == 0x6A) { w.Write(Prec); w.Write(Scale); } }
        }

        public void WriteValue(BinaryWriter w, object v)
        {
            if (v is DBNull) v = null;
            switch (Tds)
            {
                case 0x26:
                    if (v == null) { w.Write((byte)0); break; }
                    w.Write((byte)Len);
                    long l = Convert.ToInt64(v is string s0 ? (object)decimal.Parse(s0, System.Globalization.CultureInfo.InvariantCulture) : v);
                    if (Len == 1) w.Write((byte)l); else if (Len == 2) w.Write((short)l); else if (Len == 4) w.Write((int)l); else w.Write(l);
                    break;
                case 0x68:
                    if (v == null) { w.Write((byte)0); break; }
                    w.Write((byte)1); w.Write((byte)(Convert.ToInt64(v) != 0 ? 1 : 0));
                    break;
                case 0x6A:
                    if (v == null) { w.Write((byte)0); break; }
                    decimal d = v is string s1 ? decimal.Parse(s1, System.Globalization.CultureInfo.InvariantCulture) : Convert.ToDecimal(v);
                    decimal m = decimal.Truncate(Math.Round(Math.Abs(d), Scale) * Pow10(Scale));
                    int[] bits = decimal.GetBits(m);
                    w.Write((byte)17); w.Write((byte)(d < 0 ? 0 : 1));
                    w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                    break;
                case 0x6D:
                    if (v == null) { w.Write((byte)0); break; }
                    if (Len == 4) { w.Write((byte)4); w.Write(Convert.ToSingle(v)); } else { w.Write((byte)8); w.Write(Convert.ToDouble(v)); }
                    break;
                case 0x6F:
                    if (v == null) { w.Write((byte)0); break; }
                    DateTime t = Engine.ToDate(v);
                    int days = (t.Date - new DateTime(1900, 1, 1)).Days;
                    uint ticks = (uint)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3);
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    w.Write((byte)8); w.Write(days); w.Write(ticks);
                    break;
                case 0x24:
                    if (v == null) { w.Write((byte)0); break; }
                    w.Write((byte)16); w.Write((v is Guid g ? g : v is byte[] gb ? new Guid(gb) : System.Guid.Parse(v.ToString())).ToByteArray());
                    break;
                default: // nvarchar, varchar, varbinary
                    byte[] b = v == null ? null : Tds == 0xA5 ? (v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString()))
                        : (Tds == 0xA7 ? Encoding.Latin1 : Encoding.Unicode).GetBytes(Engine.ToText(v));
                    if (!Plp) { w.Write((ushort)(b == null ? 0xFFFF : b.Length)); if (b != null) w.Write(b); break; }
                    if (b == null) { w.Write(ulong.MaxValue); break; }
                    w.Write((ulong)b.Length);
                    if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                    w.Write(0);
                    break;
            }
        }

        static decimal Pow10(int n) { decimal p = 1; while (n-- > 0) p *= 10; return p; }

        /// <summary>Reads a parameter's TYPE_INFO.</summary>
        public static ColType ReadInfo(BinaryReader r)
        {
            var c = new ColType { Tds = r.ReadByte() };
            switch (c.Tds)
            {
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x28: break;
                case 0x2A: case 0x29: case 0x2B: c.Scale = r.ReadByte(); break;
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: c.Len = r.ReadUInt16(); r.ReadBytes(5); break;
                case 0xA5: case 0xAD: c.Len = r.ReadUInt16(); break;
                case 0x63: case 0x23: c.Len = r.ReadInt32(); r.ReadBytes(5); break;
                case 0x22: c.Len = r.ReadInt32(); break;
                case 0x6A: case 0x6C: c.Tds = 0x6A; c.Len = r.ReadByte(); c.Prec = r.ReadByte(); c.Scale = r.ReadByte(); break;
                default: c.Len = r.ReadByte(); break;
            }
            return c;
        }

        /// <summary>Reads a parameter's value of this type.</summary>
        public object ReadValue(BinaryReader r)
        {
            switch (Tds)
            {
                case 0x30: return r.ReadByte();
                case 0x32: return r.ReadByte() != 0;
                case 0x34: return r.ReadInt16();
                case 0x38: return r.ReadInt32();
                case 0x7F: return r.ReadInt64();
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD: case 0x63: case 0x23: case 0x22:
                    byte[] b;
                    if (Plp)
                    {
                        ulong total = r.ReadUInt64();
                        if (total == ulong.MaxValue) return null;
                        var ms = new MemoryStream();
                        for (int n; (n = r.ReadInt32()) != 0;) ms.Write(r.ReadBytes(n));
                        b = ms.ToArray();
                    }
                    else
                    {
                        int n = Tds == 0x63 || Tds == 0x23 || Tds == 0x22 ? r.ReadInt32() : r.ReadUInt16();
                        if (n == -1 || n == 0xFFFF) return null;
                        b = r.ReadBytes(n);
                    }
                    if (Tds == 0xA5 || Tds == 0xAD || Tds == 0x22) return b;
                    return (Tds == 0xE7 || Tds == 0xEF || Tds == 0x63 ? Encoding.Unicode : Encoding.Latin1).GetString(b);
            }
            int len = r.ReadByte();
            if (len == 0) return null;
            switch (Tds)
            {
                case 0x26: return len == 1 ? r.ReadByte() : len == 2 ? r.ReadInt16() : len == 4 ? r.ReadInt32() : (object)r.ReadInt64();
                case 0x68: return r.ReadByte() != 0;
                case 0x6A:
                    bool pos = r.ReadByte() == 1;
                    var mag = new BigInteger(r.ReadBytes(len - 1), isUnsigned: true);
                    decimal dv = (decimal)mag / Pow10(Scale);
                    return pos ? dv : -dv;
                case 0x6D: return len == 4 ? r.ReadSingle() : r.ReadDouble();
                case 0x6E: return len == 4 ? r.ReadInt32() / 10000m : ((long)r.ReadInt32() << 32 | r.ReadUInt32()) / 10000m;
                case 0x6F:
                    if (len == 4) return new DateTime(1900, 1, 1).AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16());
                    return new DateTime(1900, 1, 1).AddDays(r.ReadInt32()).AddMilliseconds(Math.Round(r.ReadUInt32() / 0.3));
                case 0x24: return new Guid(r.ReadBytes(16));
                case 0x28: return Date3(r);
                case 0x2A:
                    var tb = r.ReadBytes(len - 3); long tt = 0;
                    for (int i = tb.Length - 1; i >= 0; i--) tt = tt * 256 + tb[i];
                    for (int i = Scale; i < 7; i++) tt *= 10;
                    return Date3(r).AddTicks(tt);
                default: return r.ReadBytes(len);
            }
        }

        static DateTime Date3(BinaryReader r) { var b = r.ReadBytes(3); return new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16); }
    }

    /// <summary>An RPC parameter: name (with @, or empty), type, value, output flag.</summary>
    class Param { public string Name; public ColType Type; public object Value; public bool Output; }

    /// <summary>One client connection: reads TDS messages and answers them.</summary>
    class Session
    {
        readonly Stream s; Engine db;
        int packetSize = 4096;
        MemoryStream outBuf = new MemoryStream();
        BinaryWriter w;

        public Session(Stream s, Engine db) { this.s = s; this.db = db; w = new BinaryWriter(outBuf, Encoding.Unicode); }

        static void Main(string[] args)
        {
            var db = new Engine(args.Length > 1 ? File.ReadAllText(args[1]) : "");
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => { try { new Session(client.GetStream(), db).Run(); } catch (Exception e) when (e is IOException || e is EndOfStreamException) { } finally { client.Close(); } }) { IsBackground = true }.Start();
            }
        }

        bool ReadMessage(out byte type, out byte[] data)
        {
            var ms = new MemoryStream(); var h = new byte[8]; type = 0; data = null;
            while (true)
            {
                if (!Fill(h)) return false;
                type = h[0];
                var body = new byte[(h[2] << 8 | h[3]) - 8];
                if (!Fill(body)) return false;
                ms.Write(body);
                if ((h[1] & 1) != 0) { data = ms.ToArray(); return true; }
            }
        }

        bool Fill(byte[] b)
        {
            for (int o = 0, n; o < b.Length; o += n) if ((n = s.Read(b, o, b.Length - o)) <= 0) return false;
            return true;
        }

        void Flush(byte type = 4)
        {
            var data = outBuf.ToArray(); outBuf.SetLength(0);
            int max = packetSize - 8, o = 0; byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - o);
                // The header's process id bytes are always 0 here, whereas SQL Server puts the
                // session's process id in each packet it sends.
                var h = new byte[] { type, (byte)(o + n >= data.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 };
                s.Write(h); s.Write(data, o, n); o += n;
            } while (o < data.Length);
            s.Flush();
        }

        void Run()
        {
            while (ReadMessage(out byte type, out byte[] data))
            {
                var r = new BinaryReader(new MemoryStream(data), Encoding.Unicode);
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: Login(data); break;
                    case 0x01: SkipHeaders(r); Batch(Encoding.Unicode.GetString(data, (int)r.BaseStream.Position, data.Length - (int)r.BaseStream.Position)); break;
                    case 0x03: SkipHeaders(r); Rpc(r); break;
                    case 0x0E: SkipHeaders(r); Transaction(r.ReadUInt16()); break;
                    // An attention gets a DONE with the attention flag set, but nothing is
                    // cancelled. Each message has already been answered in full before the next
                    // one is read.
                    case 0x06: Done(0xFD, 0x20, 0, 0); break;
                    default: Error("Unsupported TDS message " + type); Done(0xFD, 2, 0, 0); break;
                }
                Flush();
            }
        }

        static void SkipHeaders(BinaryReader r) { int n = r.ReadInt32(); r.BaseStream.Position = n; }

        void PreLogin()
        {
            // VERSION, ENCRYPTION (ENCRYPT_NOT_SUP), INSTOPT, THREADID, MARS; then their data.
            byte[][] opts = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                w.Write((byte)i); w.Write((byte)(off >> 8)); w.Write((byte)off); w.Write((byte)0); w.Write((byte)opts[i].Length);
                off += opts[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (var o in opts) w.Write(o);
        }

        void Login(byte[] d)
        {
            // Only the packet size and the database name are read from the login record. The user
            // name and password are never checked here, whereas SQL Server checks them and refuses
            // a login that fails.
            int size = BitConverter.ToInt32(d, 8);
            string dbName = Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, 68), BitConverter.ToUInt16(d, 70) * 2);
            if (dbName == "") dbName = "master";
            db = db.Open(dbName);
            EnvChange(1, dbName, "master");
            EnvChange(2, "us_english", "");
            // collation
            w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7); w.Write((byte)5); w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); w.Write((byte)0);
            // LOGINACK: SQL_TSQL, TDS 7.4, program name, version 11.0
            var prog = "Microsoft SQL Server";
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4));
            w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 }); BVarChar(prog); w.Write(new byte[] { 11, 0, 0, 0 });
            if (size >= 512 && size <= 32767) packetSize = size;
            EnvChange(4, packetSize.ToString(), "4096");
            Done(0xFD, 0, 0, 0);
        }

        void EnvChange(byte type, string nv, string ov)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + (nv.Length + ov.Length) * 2)); w.Write(type); BVarChar(nv); BVarChar(ov);
        }

        void BVarChar(string v) { w.Write((byte)v.Length); w.Write(Encoding.Unicode.GetBytes(v)); }

        void Done(byte token, ushort status, ushort cmd, long count)
        {
            w.Write(token); w.Write(status); w.Write(cmd); w.Write(count);
        }

        void Error(string msg, int number = 50000)
        {
            var server = "127.0.0.1";
            var body = new MemoryStream(); var bw = new BinaryWriter(body);
            bw.Write(number); bw.Write((byte)1); bw.Write((byte)16);
            bw.Write((ushort)msg.Length); bw.Write(Encoding.Unicode.GetBytes(msg));
            bw.Write((byte)server.Length); bw.Write(Encoding.Unicode.GetBytes(server)); bw.Write((byte)0); bw.Write(1);
            w.Write((byte)0xAA); w.Write((ushort)body.Length); w.Write(body.ToArray());
        }

        void Transaction(ushort req)
        {
            // TM_BEGIN_XACT 5, TM_COMMIT_XACT 7, TM_ROLLBACK_XACT 8: the stand-in runs each statement on its own.
            byte[] desc = { 1, 0, 0, 0, 0, 0, 0, 0 };
            // A begin always answers with the same fixed transaction descriptor, and a commit or
            // rollback only sends its change notice. A rollback therefore undoes nothing here,
            // unlike SQL Server.
            if (req == 5) { w.Write((byte)0xE3); w.Write((ushort)11); w.Write((byte)8); w.Write((byte)8); w.Write(desc); w.Write((byte)0); }
            else if (req == 7 || req == 8) { w.Write((byte)0xE3); w.Write((ushort)11); w.Write((byte)(req == 7 ? 9 : 10)); w.Write((byte)0); w.Write((byte)8); w.Write(desc); }
            Done(0xFD, 0, 0, 0);
        }

        void Batch(string sql)
        {
            long mark = outBuf.Length;
            try
            {
                var results = db.Execute(sql, new List<Param>(), out _);
                for (int i = 0; i < results.Count; i++) { WriteResult(results[i]); Done(0xFD, (ushort)((i < results.Count - 1 ? 1 : 0) | 0x10), (ushort)(results[i].Columns != null ? 0xC1 : 0), results[i].Count); }
                if (results.Count == 0) Done(0xFD, 0, 0, 0);
            }
            catch (Exception e) { outBuf.SetLength(mark); Error(e.Message); Done(0xFD, 2, 0, 0); }
        }

        void Rpc(BinaryReader r)
        {
            string proc;
            int nameLen = r.ReadUInt16();
            // Of the numbered system procedures, only id 10 (sp_executesql) is known here. Any
            // other id is passed to CallProc under the name proc#id, whereas SQL Server maps each
            // of its fixed ids to a system procedure.
            if (nameLen == 0xFFFF) { int id = r.ReadUInt16(); proc = id == 10 ? "sp_executesql" : "proc#" + id; }
            else proc = new string(r.ReadChars(nameLen));
            r.ReadUInt16();
            var ps = new List<Param>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                int n = r.ReadByte();
                if (n == 0xFF || n == 0x80 || n == 0xFE) break; // another RPC in the batch: not sent by these clients
                var p = new Param { Name = new string(r.ReadChars(n)) };
                p.Output = (r.ReadByte() & 1) != 0;
                p.Type = ColType.ReadInfo(r);
                p.Value = p.Type.ReadValue(r);
                ps.Add(p);
            }
            long mark = outBuf.Length;
            try
            {
                List<Result> results; int status;
                if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    // The statement is taken from the first parameter, and the second one, the
                    // declaration list, is skipped unread. The declared types are never applied as
                    // SQL Server applies them. The remaining parameters keep the names, types and
                    // values the client sent.
                    results = db.Execute((string)ps[0].Value, ps.GetRange(2, ps.Count - 2), out status);
                    status = 0;
                }
                else results = db.CallProc(proc.Trim('[', ']').Replace("dbo.", ""), ps, out status);
                foreach (var res in results) { WriteResult(res); Done(0xFF, 0x11, (ushort)(res.Columns != null ? 0xC1 : 0), res.Count); }
                w.Write((byte)0x79); w.Write(status);
                int ord = 0;
                foreach (var p in ps)
                {
                    if (!p.Output) { ord++; continue; }
                    var t = p.Type.Reply();
                    w.Write((byte)0xAC); w.Write((ushort)ord++); BVarChar(p.Name); w.Write((byte)1); w.Write(0); w.Write((ushort)0);
                    t.WriteInfo(w); t.WriteValue(w, p.Value);
                }
                Done(0xFE, 0, 0xE0, 0);
            }
            catch (Exception e) { outBuf.SetLength(mark); Error(e.Message); Done(0xFE, 2, 0xE0, 0); }
        }

        void WriteResult(Result res)
        {
            if (res.Columns == null) return;
            w.Write((byte)0x81); w.Write((ushort)res.Columns.Count);
            foreach (var c in res.Columns)
            {
                // Every column is flagged nullable whatever the table declares, whereas SQL Server
                // reports each column's real nullability, identity and other flags.
                w.Write(0); w.Write((ushort)0x09); // nullable, updatable-unknown
                c.Type.WriteInfo(w); BVarChar(c.Name);
            }
            foreach (var row in res.Rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < row.Length; i++) res.Columns[i].Type.WriteValue(w, row[i]);
            }
        }
    }
}
