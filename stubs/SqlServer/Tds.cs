// Stands in for SQL Server: the TDS 7.4 wire format (MS-TDS) as SqlClient reads and writes it.
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

// Packets: 8-byte header (type, status, big-endian length, spid, packet id, window); status bit 1 = end of message.
static class Tds
{
    public const byte Batch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, TransMgr = 0x0E, Login7 = 0x10, PreLogin = 0x12;
    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

    public static (byte type, byte[] data) ReadMessage(Stream s)
    {
        var data = new MemoryStream();
        var head = new byte[8];
        while (true)
        {
            if (!ReadFull(s, head, 8)) return (0, null);
            var body = new byte[(head[2] << 8 | head[3]) - 8];
            if (!ReadFull(s, body, body.Length)) return (0, null);
            data.Write(body);
            if ((head[1] & 1) != 0) return (head[0], data.ToArray());
        }
    }

    static bool ReadFull(Stream s, byte[] b, int n)
    {
        for (int got = 0, k; got < n; got += k)
            if ((k = s.Read(b, got, n - got)) == 0) return false;
        return true;
    }

    public static void Send(Stream s, byte[] data, int packetSize)
    {
        int max = packetSize - 8, pos = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - pos);
            var p = new byte[n + 8];
            p[0] = Reply; p[1] = (byte)(pos + n == data.Length ? 1 : 0);
            // Every reply packet carries SPID 51 in bytes 4 and 5 and a zero window byte, whereas
            // SQL Server puts the connection's own session id there.
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[5] = 51; p[6] = id++;
            Array.Copy(data, pos, p, 8, n);
            s.Write(p);
            pos += n;
        } while (pos < data.Length);
        s.Flush();
    }
}

// Little-endian reader over one request message.
sealed class TdsReader(byte[] b, int p = 0)
{
    public int Pos = p;
    public bool End => Pos >= b.Length;
    public byte Byte() => b[Pos++];
    public ushort UShort() { Pos += 2; return BitConverter.ToUInt16(b, Pos - 2); }
    public int Int() { Pos += 4; return BitConverter.ToInt32(b, Pos - 4); }
    public long Long() { Pos += 8; return BitConverter.ToInt64(b, Pos - 8); }
    public byte[] Bytes(int n) { Pos += n; return b[(Pos - n)..Pos]; }
    public string Ucs2(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public void SkipAllHeaders() => Pos += BitConverter.ToInt32(b, Pos);

    // One RPC parameter value (TYPE_INFO then data), as the text PostgreSQL takes for an untyped literal; null for NULL.
    public string Value()
    {
        byte t = Byte();
        int len = t switch { 0x30 => 1, 0x32 => 1, 0x34 => 2, 0x38 => 4, 0x3A => 4, 0x3B => 4, 0x3C => 8, 0x3D => 8, 0x3E => 8, 0x7A => 4, 0x7F => 8, 0x1F => 0, _ => -1 };
        if (len >= 0) return len == 0 ? null : Scalar(t, Bytes(len), 0);
        int max = 0, scale = 0;
        bool chars = t is 0xA7 or 0xAF or 0xE7 or 0xEF or 0x23 or 0x63, unicode = t is 0xE7 or 0xEF or 0x63;
        if (t is 0x22 or 0x23 or 0x63) max = Int();
        else if (t is 0xA5 or 0xA7 or 0xAD or 0xAF or 0xE7 or 0xEF) max = UShort();
        else if (t is 0x29 or 0x2A or 0x2B) scale = Byte();
        else if (t != 0x28) max = Byte();
        if (t is 0x37 or 0x3F or 0x6A or 0x6C) { Byte(); scale = Byte(); }
        if (chars) Bytes(5);
        byte[] v;
        if (t is 0x22 or 0x23 or 0x63) { int n = Int(); v = n < 0 ? null : Bytes(n); }
        else if (max == 0xFFFF && t is >= 0xA5) v = Plp();
        else if (t is >= 0xA5) { int n = UShort(); v = n == 0xFFFF ? null : Bytes(n); }
        else { int n = Byte(); v = n == 0 ? null : Bytes(n); }
        if (v == null) return null;
        if (chars) return unicode ? Encoding.Unicode.GetString(v) : Encoding.Latin1.GetString(v);
        if (t is 0x22 or 0xA5 or 0xAD) return "\\x" + Convert.ToHexString(v);
        return Scalar(t, v, scale);
    }

    byte[] Plp()
    {
        if (Long() == -1) return null;
        var m = new MemoryStream();
        for (int n; (n = Int()) != 0;) m.Write(Bytes(n));
        return m.ToArray();
    }

    static readonly DateTime Base1900 = new(1900, 1, 1);

    static string Scalar(byte t, byte[] v, int scale)
    {
        var ci = CultureInfo.InvariantCulture;
        string Date(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", ci);
        DateTime Days3(int at) => DateTime.MinValue.AddDays(v[at] | v[at + 1] << 8 | v[at + 2] << 16);
        switch (t)
        {
            case 0x32: case 0x68: return v[0] != 0 ? "1" : "0";
            case 0x3B: return BitConverter.ToSingle(v).ToString("R", ci);
            case 0x3E: return BitConverter.ToDouble(v).ToString("R", ci);
            case 0x6D: return v.Length == 4 ? BitConverter.ToSingle(v).ToString("R", ci) : BitConverter.ToDouble(v).ToString("R", ci);
            case 0x7A: return (BitConverter.ToInt32(v) / 10000m).ToString(ci);
            case 0x3C: case 0x6E:
                return v.Length == 4 ? (BitConverter.ToInt32(v) / 10000m).ToString(ci)
                    : (((long)BitConverter.ToInt32(v, 0) << 32 | BitConverter.ToUInt32(v, 4)) / 10000m).ToString(ci);
            case 0x3A: case 0x3D: case 0x6F:
                return v.Length == 4 ? Date(Base1900.AddDays(BitConverter.ToUInt16(v)).AddMinutes(BitConverter.ToUInt16(v, 2)))
                    : Date(Base1900.AddDays(BitConverter.ToInt32(v)).AddTicks((long)Math.Round(BitConverter.ToUInt32(v, 4) * 10000000.0 / 300)));
            case 0x24: return new Guid(v).ToString();
            case 0x28: return Days3(0).ToString("yyyy-MM-dd", ci);
            case 0x29: case 0x2A: case 0x2B:
                int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                var tm = new BigInteger(v.AsSpan(0, tl), true) * BigInteger.Pow(10, 7 - scale);
                if (t == 0x29) return new TimeSpan((long)tm).ToString("c", ci);
                var d = Days3(tl).AddTicks((long)tm);
                // The two-byte offset after the date is never read, so a datetimeoffset parameter
                // keeps its UTC instant but always comes out as +00, while SQL Server keeps the
                // offset the client sent.
                return t == 0x2A ? Date(d) : Date(d) + "+00"; // datetimeoffset: stored as UTC
            case 0x37: case 0x3F: case 0x6A: case 0x6C:
                var s = new BigInteger(v.AsSpan(1), true).ToString().PadLeft(scale + 1, '0');
                return (v[0] == 0 ? "-" : "") + (scale > 0 ? s.Insert(s.Length - scale, ".") : s);
            default: // 0x30 0x34 0x38 0x7F 0x26: integers by size
                return v.Length switch { 1 => v[0].ToString(), 2 => BitConverter.ToInt16(v).ToString(), 4 => BitConverter.ToInt32(v).ToString(), _ => BitConverter.ToInt64(v).ToString() };
        }
    }
}

// Builds a token stream for the reply.
sealed class TdsWriter
{
    readonly MemoryStream m = new();
    int lastDone = -1;
    public byte[] ToArray() => m.ToArray();
    public void Byte(int v) => m.WriteByte((byte)v);
    public void UShort(int v) { Byte(v); Byte(v >> 8); }
    public void Int(int v) => m.Write(BitConverter.GetBytes(v));
    public void Long(long v) => m.Write(BitConverter.GetBytes(v));
    public void Bytes(byte[] b) => m.Write(b);
    public void BVarchar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarchar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void EnvChange(int type, string value, string old)
    {
        Byte(0xE3); UShort(3 + 2 * (value.Length + old.Length)); Byte(type); BVarchar(value); BVarchar(old);
    }

    public void LoginAck()
    {
        const string name = "Microsoft SQL Server";
        Byte(0xAD); UShort(10 + 2 * name.Length); Byte(1);
        Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4, sent high byte first
        // The version in LOGINACK is fixed at 11.0 with build 0 in this stub, whereas SQL Server
        // reports its own version.
        BVarchar(name); Bytes(new byte[] { 11, 0, 0, 0 });
    }

    public void Error(string msg, int number = 50000, int cls = 16)
    {
        if (msg.Length > 4000) msg = msg[..4000];
        Byte(0xAA); UShort(4 + 1 + 1 + 2 + 2 * msg.Length + 1 + 2 * 9 + 1 + 4);
        Int(number); Byte(1); Byte(cls); UsVarchar(msg); BVarchar("127.0.0.1"); BVarchar(""); Int(1);
    }

    public void ReturnStatus(int v) { Byte(0x79); Int(v); }

    // DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF); every DONE is sent with MORE, the last one loses it in Final().
    public void Done(int token, int status, int cmd, long count)
    {
        Byte(token); lastDone = (int)m.Position; UShort(status | Tds.DoneMore); UShort(cmd); Long(count);
    }

    public void Final()
    {
        if (lastDone < 0) { Done(0xFD, 0, 0, 0); }
        var b = m.GetBuffer();
        b[lastDone] &= unchecked((byte)~Tds.DoneMore);
    }

    public void Columns(IList<Column> cols)
    {
        Byte(0x81); UShort(cols.Count);
        foreach (var c in cols)
        {
            // Every column is sent as nullable with user type 0, unlike SQL Server, which reports
            // each column's own nullability and user type.
            Int(0); UShort(1); // user type, flags: nullable
            switch (c.Kind)
            {
                case Kind.Int: case Kind.BigInt: case Kind.SmallInt: Byte(0x26); Byte(c.Size); break;
                case Kind.Bit: Byte(0x68); Byte(1); break;
                case Kind.DateTime: Byte(0x6F); Byte(8); break;
                case Kind.Float: Byte(0x6D); Byte(c.Size); break;
                case Kind.Money: Byte(0x6E); Byte(8); break;
                // Decimal columns always report precision 38 here, whatever precision the column
                // was declared with on SQL Server.
                case Kind.Decimal: Byte(0x6A); Byte(17); Byte(38); Byte(c.Scale); break;
                case Kind.Guid: Byte(0x24); Byte(16); break;
                case Kind.Binary: Byte(0xA5); UShort(c.Max ? 0xFFFF : 8000); break;
                // Any other kind is described as nvarchar with an 8000-byte or max length and the
                // fixed collation, whereas SQL Server reports the column's declared type, length
                // and collation.
                default: Byte(0xE7); UShort(c.Max ? 0xFFFF : 8000); Bytes(Tds.Collation); break;
            }
            BVarchar(c.Name);
        }
    }

    public void Row(IList<Column> cols, object[] row)
    {
        Byte(0xD1);
        for (int i = 0; i < cols.Count; i++)
        {
            var c = cols[i];
            var v = row[i];
            bool varLen = c.Kind is Kind.Text or Kind.Binary;
            if (v == null) { if (!varLen) Byte(0); else if (c.Max) Long(-1); else UShort(0xFFFF); continue; }
            switch (c.Kind)
            {
                case Kind.Int: case Kind.BigInt: case Kind.SmallInt:
                    Byte(c.Size); long n = Convert.ToInt64(v);
                    if (c.Size == 2) UShort((int)n); else if (c.Size == 4) Int((int)n); else Long(n);
                    break;
                case Kind.Bit: Byte(1); Byte((bool)v ? 1 : 0); break;
                case Kind.Float:
                    Byte(c.Size);
                    Bytes(c.Size == 4 ? BitConverter.GetBytes(Convert.ToSingle(v)) : BitConverter.GetBytes(Convert.ToDouble(v)));
                    break;
                case Kind.Money:
                    long money = (long)Math.Round((decimal)v * 10000);
                    Byte(8); Int((int)(money >> 32)); Int((int)money);
                    break;
                case Kind.Decimal:
                    var d = (decimal)v;
                    var bits = decimal.GetBits(d);
                    var mag = new BigInteger(new[] { bits[0], bits[1], bits[2] }.SelectMany(BitConverter.GetBytes).ToArray(), true)
                        * BigInteger.Pow(10, c.Scale - d.Scale);
                    var mb = new byte[16];
                    mag.TryWriteBytes(mb, out _, true);
                    Byte(17); Byte(d < 0 ? 0 : 1); Bytes(mb);
                    break;
                case Kind.DateTime:
                    var t = (DateTime)v;
                    int days = (t.Date - new DateTime(1900, 1, 1)).Days;
                    long ticks = (long)Math.Round(t.TimeOfDay.Ticks * 300.0 / 10000000);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    Byte(8); Int(days); Int((int)ticks);
                    break;
                case Kind.Guid: Byte(16); Bytes(((Guid)v).ToByteArray()); break;
                default:
                    var b = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                    if (!c.Max) { UShort(b.Length); Bytes(b); break; }
                    Long(b.Length);
                    if (b.Length > 0) { Int(b.Length); Bytes(b); }
                    Int(0);
                    break;
            }
        }
    }
}

enum Kind { Int, BigInt, SmallInt, Bit, DateTime, Float, Money, Decimal, Guid, Binary, Text }

sealed class Column
{
    public string Name;
    public Kind Kind;
    public int Size, Scale;
    public bool Max;
}
