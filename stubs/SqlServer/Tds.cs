// Stand-in for SQL Server, written for this project: one client connection speaking TDS 7.4 (MS-TDS)
// as far as Mono's System.Data.SqlClient needs it: PRELOGIN, LOGIN7, SQL batches, sp_executesql RPCs,
// result sets, row counts, errors and attention.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

class Session
{
    public static Dictionary<string, char> Columns = new Dictionary<string, char>(); // column name -> 'T'/'N'/'?'
    static readonly Encoding Gbk = Encoding.GetEncoding(936);
    static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 }; // Chinese_PRC_CI_AS: LCID 0x0804, CI, KI, WI
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly DateTime Base = new DateTime(1900, 1, 1);
    const string DateFmt = "yyyy-MM-dd HH:mm:ss.fff";

    readonly Stream net;
    readonly SqliteConnection db;
    int packetSize = 4096;
    BinaryWriter w; // the response being built

    public Session(Stream net, string dbFile)
    {
        this.net = net;
        db = new SqliteConnection("Data Source=" + dbFile);
        db.Open();
    }

    public void Run()
    {
        using (db)
            for (byte[] m; (m = Read(out byte type)) != null;)
            {
                w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                try
                {
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: Login(m); break;
                        case 0x01: Execute(Utf16(m, Headers(m), m.Length), null); break;
                        case 0x03: Rpc(new Reader(m)); break;
                        case 0x06: Done(0xFD, 0x20, 0, 0); break; // attention: acknowledged
                        default: throw new NotSupportedException("TDS request type " + type);
                    }
                }
                catch (Exception e)
                {
                    w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                    Error(50000, e.Message); Done(0xFD, 2, 0, 0);
                }
                Send(((MemoryStream)w.BaseStream).ToArray());
            }
    }

    // ---- packets ----
    byte[] Read(out byte type)
    {
        var msg = new MemoryStream();
        var h = new byte[8];
        type = 0;
        while (true)
        {
            if (!Fill(h)) return null;
            type = h[0];
            var body = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(body)) return null;
            msg.Write(body);
            if ((h[1] & 1) != 0) return msg.ToArray(); // end of message (the reset-connection flag 0x08 needs nothing here)
        }
    }

    bool Fill(byte[] b)
    {
        for (int n = 0, r; n < b.Length; n += r)
            if ((r = net.Read(b, n, b.Length - n)) <= 0) return false;
        return true;
    }

    void Send(byte[] data)
    {
        int max = packetSize - 8, id = 1;
        for (int off = 0; off < data.Length || off == 0; off += max)
        {
            int n = Math.Min(max, data.Length - off);
            var p = new byte[n + 8];
            p[0] = 0x04; p[1] = (byte)(off + n >= data.Length ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = (byte)id++;
            Array.Copy(data, off, p, 8, n);
            net.Write(p);
            if (n == 0) break;
        }
        net.Flush();
    }

    // ---- connecting ----
    void PreLogin()
    {   // VERSION, ENCRYPTION = NOT_SUP (no TLS), INSTOPT, THREADID, MARS off
        byte[][] opts = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++)
        {
            w.Write((byte)i); w.Write((byte)(off >> 8)); w.Write((byte)off); w.Write((byte)0); w.Write((byte)opts[i].Length);
            off += opts[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (var o in opts) w.Write(o);
    }

    /// <summary>
    /// Any login is accepted here: the user name and password are never read, and the requested
    /// database name is only echoed back, not checked. SQL Server, by contrast, authenticates the
    /// login and rejects unknown databases.
    /// </summary>
    void Login(byte[] m)
    {
        packetSize = Math.Clamp(BitConverter.ToInt32(m, 8), 512, 32767);
        string dbName = Utf16(m, BitConverter.ToUInt16(m, 68), BitConverter.ToUInt16(m, 68) + 2 * BitConverter.ToUInt16(m, 70));
        var name = "Microsoft SQL Server";
        w.Write((byte)0xAD); w.Write((ushort)(10 + 2 * name.Length));
        w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 }); BVarChar(name); w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        EnvChange(1, dbName == "" ? "master" : dbName);
        EnvChange(4, packetSize.ToString());
        w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0);
        Done(0xFD, 0, 0, 0);
    }

    void EnvChange(byte type, string value)
    {
        w.Write((byte)0xE3); w.Write((ushort)(3 + 4 * value.Length)); w.Write(type); BVarChar(value); BVarChar(value);
    }

    // ---- requests ----
    static int Headers(byte[] m) => BitConverter.ToInt32(m, 0); // ALL_HEADERS: skipped whole

    static string Utf16(byte[] b, int from, int to) => Encoding.Unicode.GetString(b, from, to - from);

    void Rpc(Reader r)
    {
        r.Pos = Headers(r.B);
        int len = r.U16();
        string proc = len == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Str(len);
        r.U16(); // option flags
        var ps = new List<(string name, object value)>();
        while (r.Pos < r.B.Length && r.B[r.Pos] != 0xFF && r.B[r.Pos] != 0x80)
        {
            string n = r.Str(r.U8());
            r.U8(); // status flags
            ps.Add((n.ToLowerInvariant(), r.Value()));
        }
        // Only sp_executesql runs here, and any other procedure name gets error 2812, where SQL
        // Server would run the stored procedure. The declared parameter list is skipped, so
        // parameter types come from the sent values rather than from the declarations.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || ps.Count == 0 || !(ps[0].value is string sql))
        { Error(2812, "Could not find stored procedure '" + proc + "'."); Done(0xFE, 2, 0, 0); return; }
        Execute(sql, ps.Skip(2).ToDictionary(p => p.name, p => p.value));
    }

    /// <summary>Runs a batch statement by statement; rpc (params != null) answers in DONEINPROC/DONEPROC.</summary>
    void Execute(string sql, Dictionary<string, object> ps)
    {
        byte done = ps == null ? (byte)0xFD : (byte)0xFF;
        ushort status = 0;
        try
        {
            foreach (var toks in TSql.Split(sql))
            {
                string text = TSql.Translate(toks, n => ps != null && n[0] == '@' && ps.TryGetValue(n, out var v)
                    ? (v is string ? 'T' : v is DBNull ? '?' : 'N') : Columns.TryGetValue(n, out var k) ? k : '?');
                if (text == null) continue;
                using var cmd = db.CreateCommand();
                cmd.CommandText = text;
                foreach (var p in ps ?? new Dictionary<string, object>()) cmd.Parameters.AddWithValue(p.Key, Bind(p.Value));
                using var rd = cmd.ExecuteReader();
                // Statements other than SELECT, INSERT, DELETE and UPDATE that return no rows send
                // no DONE token of their own, where SQL Server sends one for each statement.
                ushort cur = Low(toks[0]) switch { "select" => 0xC1, "insert" => 0xC3, "delete" => 0xC4, "update" => 0xC5, _ => 0 };
                if (rd.FieldCount > 0) Done(done, 0x11, 0xC1, Results(rd));
                else if (cur != 0) Done(done, 0x11, cur, rd.RecordsAffected);
            }
        }
        catch (Exception e)
        {
            var msg = e is SqliteException se ? se.Message : e.ToString();
            // Error numbers are guessed from SQLite's message text, and the message sent is
            // SQLite's own, not SQL Server's wording; an unmatched error becomes 50000.
            Error(msg.Contains("syntax error") ? 102 : msg.Contains("no such table") ? 208 : msg.Contains("no such column") ? 207
                : msg.Contains("UNIQUE constraint") ? 2627 : msg.Contains("NOT NULL constraint") ? 515 : 50000, msg);
            status = 2;
        }
        if (ps == null) Done(0xFD, status, 0, 0);
        else { w.Write((byte)0x79); w.Write(0); Done(0xFE, status, 0, 0); }
    }

    static string Low(string s) => s.ToLowerInvariant();

    /// <summary>
    /// Decimals reach SQLite as doubles and dates as text, so money and decimal values can lose
    /// precision that SQL Server would keep.
    /// </summary>
    static object Bind(object v) => v switch
    {
        DateTime d => d.ToString(DateFmt, Inv),
        decimal m => (double)m,
        bool b => b ? 1L : 0L,
        _ => v
    };

    // ---- results ----
    static char TypeOf(string decl) => Low(decl.Split('(')[0].Trim()) switch
    {
        "int" or "integer" => 'i', "smallint" => 's', "tinyint" => 't', "bigint" => 'l', "bit" => 'b',
        "money" or "smallmoney" or "decimal" or "numeric" => 'm', "datetime" or "smalldatetime" or "date" => 'd',
        "float" or "real" or "double" => 'f', "nchar" or "nvarchar" or "ntext" => 'n', "char" or "varchar" or "text" => 'v',
        _ => '?'
    };

    static readonly Regex DateText = new Regex(@"^\d{4}-\d\d-\d\d( \d\d:\d\d(:\d\d(\.\d+)?)?)?$");

    /// <summary>Writes COLMETADATA and ROWs for one result; types from the declared column types, else from the values.</summary>
    int Results(SqliteDataReader rd)
    {
        int n = rd.FieldCount;
        var decl = new string[n];
        for (int c = 0; c < n; c++) try { decl[c] = rd.GetDataTypeName(c); } catch { decl[c] = ""; }
        var rows = new List<object[]>();
        while (rd.Read()) { var row = new object[n]; rd.GetValues(row); rows.Add(row); }
        var types = new char[n];
        for (int c = 0; c < n; c++)
        {
            // Column types come from SQLite's declared types or, for untyped results, from the
            // returned values. A column's reported type can therefore change with the rows (no
            // rows gives int), unlike SQL Server's fixed result types.
            bool byValue = decl[c] is "INTEGER" or "REAL" or "TEXT" or "BLOB" or "";
            var vals = rows.Select(r => r[c]).Where(v => !(v is DBNull)).ToList();
            types[c] = !byValue ? TypeOf(decl[c])
                : vals.Any(v => v is string) ? (vals.All(v => v is string s && DateText.IsMatch(s)) ? 'd' : 'n')
                : vals.Any(v => v is double) ? 'f'
                : vals.Any(v => v is long l && (l > int.MaxValue || l < int.MinValue)) ? 'l' : 'i';
            if (types[c] == '?') types[c] = 'n';
        }
        w.Write((byte)0x81); w.Write((ushort)n);
        for (int c = 0; c < n; c++)
        {
            w.Write(0); w.Write((ushort)1); // user type, flags: nullable
            char t = types[c];
            switch (t)
            {
                case 'v': case 'n': w.Write((byte)(t == 'v' ? 0xA7 : 0xE7)); w.Write((ushort)8000); w.Write(Collation); break;
                default:
                    w.Write((byte)(t == 'b' ? 0x68 : t == 'm' ? 0x6E : t == 'd' ? 0x6F : t == 'f' ? 0x6D : 0x26));
                    w.Write((byte)Size(t)); break;
            }
            var name = rd.GetName(c);
            BVarChar(name.Length > 128 ? name.Substring(0, 128) : name);
        }
        foreach (var row in rows)
        {
            w.Write((byte)0xD1);
            for (int c = 0; c < n; c++) WriteValue(types[c], row[c]);
        }
        return rows.Count;
    }

    static int Size(char t) => t switch { 's' => 2, 't' => 1, 'l' => 8, 'b' => 1, 'm' => 8, 'd' => 8, 'f' => 8, _ => 4 };

    void WriteValue(char t, object v)
    {
        object x = null;
        if (!(v is DBNull))
            try
            {
                // A value that fails to convert is sent as NULL, where SQL Server would raise a
                // conversion error.
                x = t switch
                {
                    'v' or 'n' => Convert.ToString(v, Inv),
                    'd' => v is string s && DateTime.TryParse(s, Inv, DateTimeStyles.None, out var d) ? d : null,
                    'b' => v is string s ? (s == "1" || Low(s) == "true") : Convert.ToDouble(v, Inv) != 0,
                    'm' => Convert.ToDecimal(v, Inv),
                    'f' => Convert.ToDouble(v, Inv),
                    _ => Convert.ToInt64(v, Inv)
                };
            }
            catch (Exception) { x = null; }
        if (t == 'v' || t == 'n')
        {
            if (x == null) { w.Write((ushort)0xFFFF); return; }
            var b = (t == 'v' ? Gbk : Encoding.Unicode).GetBytes((string)x);
            // Text longer than 8000 bytes is cut off silently, which SQL Server does not do to a
            // value it returns.
            int len = Math.Min(b.Length, 8000);
            w.Write((ushort)len); w.Write(b, 0, len);
            return;
        }
        if (x == null) { w.Write((byte)0); return; }
        w.Write((byte)Size(t));
        switch (x)
        {
            case bool b: w.Write((byte)(b ? 1 : 0)); break;
            case double f: w.Write(f); break;
            case decimal m: long cents = (long)Math.Round(m * 10000); w.Write((int)(cents >> 32)); w.Write((uint)cents); break;
            case DateTime d:
                long ticks = (long)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                w.Write((d.Date - Base).Days); w.Write((uint)Math.Min(ticks, 25919999)); break;
            case long l when t == 's': w.Write((short)l); break;
            case long l when t == 't': w.Write((byte)l); break;
            case long l when t == 'l': w.Write(l); break;
            case long l: w.Write((int)l); break;
        }
    }

    // ---- tokens ----
    void Done(byte token, ushort status, ushort cmd, long count)
    {
        w.Write(token); w.Write(status); w.Write(cmd); w.Write(count);
    }

    void Error(int number, string msg)
    {
        Console.Error.WriteLine("error " + number + ": " + msg);
        const string server = "ElneVel";
        w.Write((byte)0xAA); w.Write((ushort)(4 + 1 + 1 + 2 + 2 * msg.Length + 1 + 2 * server.Length + 1 + 4));
        w.Write(number); w.Write((byte)1); w.Write((byte)16);
        w.Write((ushort)msg.Length); w.Write(Encoding.Unicode.GetBytes(msg));
        BVarChar(server); BVarChar(""); w.Write(1);
    }

    void BVarChar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

    /// <summary>Reads RPC parameter values as the client sends them (TYPE_INFO then the value).</summary>
    class Reader
    {
        public byte[] B; public int Pos;
        public Reader(byte[] b) { B = b; }
        public byte U8() => B[Pos++];
        public ushort U16() { Pos += 2; return BitConverter.ToUInt16(B, Pos - 2); }
        public int I32() { Pos += 4; return BitConverter.ToInt32(B, Pos - 4); }
        public byte[] Bytes(int n) { Pos += n; return B.AsSpan(Pos - n, n).ToArray(); }
        public string Str(int chars) => Encoding.Unicode.GetString(Bytes(2 * chars));

        public object Value()
        {
            byte t = U8();
            switch (t)
            {
                case 0x26: case 0x68: case 0x6E: case 0x6F: case 0x6D: // intn, bitn, moneyn, datetimen, fltn
                    {
                        U8();
                        int n = U8();
                        if (n == 0) return DBNull.Value;
                        var b = Bytes(n);
                        if (t == 0x26) return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b) : n == 4 ? BitConverter.ToInt32(b) : (object)BitConverter.ToInt64(b);
                        if (t == 0x68) return b[0] != 0;
                        if (t == 0x6D) return n == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
                        if (t == 0x6E) return (n == 4 ? BitConverter.ToInt32(b) : (long)BitConverter.ToInt32(b) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m;
                        return n == 4 ? Base.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
                            : Base.AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                    }
                case 0x6A: case 0x6C: // decimaln, numericn
                    {
                        U8(); U8();
                        byte scale = U8();
                        int n = U8();
                        if (n == 0) return DBNull.Value;
                        bool neg = U8() == 0;
                        var m = Bytes(n - 1).Concat(new byte[16]).ToArray();
                        return new decimal(BitConverter.ToInt32(m), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), neg, scale);
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD: // (n)var/char, varbinary/binary
                    {
                        int max = U16();
                        bool bin = t == 0xA5 || t == 0xAD;
                        if (!bin) Bytes(5); // collation: ours, code page 936
                        byte[] b;
                        if (max == 0xFFFF) b = Plp();
                        else { int n = U16(); b = n == 0xFFFF ? null : Bytes(n); }
                        return b == null ? DBNull.Value : bin ? b : (object)(t >= 0xE7 ? Encoding.Unicode : Gbk).GetString(b);
                    }
                case 0x23: case 0x63: // text, ntext
                    {
                        I32(); Bytes(5);
                        int n = I32();
                        return n == -1 ? DBNull.Value : (t == 0x63 ? Encoding.Unicode : Gbk).GetString(Bytes(n));
                    }
                default: throw new NotSupportedException("parameter type 0x" + t.ToString("X2"));
            }
        }

        byte[] Plp()
        {
            if (BitConverter.ToUInt64(B, Pos) == ulong.MaxValue) { Pos += 8; return null; }
            Pos += 8;
            var ms = new MemoryStream();
            for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
            return ms.ToArray();
        }
    }
}
