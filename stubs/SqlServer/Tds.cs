// Stands in for Microsoft SQL Server: the TDS wire format its clients read and write (data types,
// values and the server's tokens).
using System.Buffers.Binary;
using System.Data.Common;
using System.Globalization;
using System.Text;

class TypeInfo
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly Encoding Ansi = CodePagesEncodingProvider.Instance.GetEncoding(1252);

    public byte Type;
    public int MaxLen;
    public byte Precision, Scale;
    public List<TypeInfo> Columns; // table-valued parameter

    public bool Plp => MaxLen == 0xFFFF && Type is 0xE7 or 0xA7 or 0xA5;
    bool UShortLen => Type is 0xE7 or 0xEF or 0xA7 or 0xAF or 0xA5 or 0xAD;
    bool HasCollation => Type is 0xE7 or 0xEF or 0xA7 or 0xAF or 0x63 or 0x23;

    static TypeInfo Of(byte type, int maxLen, byte precision = 0, byte scale = 0) =>
        new() { Type = type, MaxLen = maxLen, Precision = precision, Scale = scale };

    // The SQL Server type a MariaDB result column is sent as.
    public static TypeInfo ForColumn(DbColumn c)
    {
        var t = c.DataType;
        int size = c.ColumnSize ?? 0;
        if (t == typeof(bool) || c.DataTypeName == "BIT" && size == 1) return Of(0x68, 1);
        if (t == typeof(int) || t == typeof(ushort)) return Of(0x26, 4);
        if (t == typeof(long) || t == typeof(uint) || t == typeof(ulong)) return Of(0x26, 8);
        if (t == typeof(short)) return Of(0x26, 2);
        if (t == typeof(sbyte) || t == typeof(byte)) return Of(0x26, 1);
        if (t == typeof(float)) return Of(0x6D, 4);
        if (t == typeof(double)) return Of(0x6D, 8);
        if (t == typeof(decimal))
        {
            byte p = (byte)Math.Clamp(c.NumericPrecision ?? 38, 1, 38);
            return Of(0x6C, 17, p, (byte)Math.Min(c.NumericScale ?? 0, p));
        }
        if (t == typeof(DateTime)) return Of(0x6F, 8);
        if (t == typeof(byte[])) return Of(0xA5, size is > 0 and <= 8000 ? size : 0xFFFF);
        return Of(0xE7, size is > 0 and <= 4000 ? size * 2 : 0xFFFF);
    }

    // The MariaDB column type a table-valued parameter's column is created with.
    public string MariaType() => Type switch
    {
        0x26 => MaxLen switch { 1 => "TINYINT UNSIGNED", 2 => "SMALLINT", 4 => "INT", _ => "BIGINT" },
        0x68 => "BOOLEAN",
        0x6D => MaxLen == 4 ? "FLOAT" : "DOUBLE",
        0x6A or 0x6C => $"DECIMAL(38,{Scale})",
        0x6F or 0x2A => "DATETIME(6)",
        0xA5 or 0xAD or 0x22 => "LONGBLOB",
        _ when UShortLen && !Plp => $"VARCHAR({(Type is 0xE7 or 0xEF ? MaxLen / 2 : MaxLen)})",
        _ => "LONGTEXT",
    };

    public static TypeInfo Read(TdsReader r)
    {
        var t = new TypeInfo { Type = r.Byte() };
        switch (t.Type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: t.MaxLen = r.Byte(); break;
            case 0x6A: case 0x6C: t.MaxLen = r.Byte(); t.Precision = r.Byte(); t.Scale = r.Byte(); break;
            case 0x2A: t.Scale = r.Byte(); break;
            case 0x63: case 0x23: case 0x22: t.MaxLen = r.Int(); break;
            case 0xF3:
                r.BVarChar(); r.BVarChar(); r.BVarChar();
                t.Columns = new();
                int n = r.UShort();
                for (int i = 0; n != 0xFFFF && i < n; i++)
                {
                    r.Int(); r.UShort();
                    t.Columns.Add(Read(r));
                    r.BVarChar();
                }
                r.Byte(); // end of the optional metadata
                break;
            default:
                // A type with no case here throws NotSupportedException, so parameters of types
                // such as uniqueidentifier or date fail in this stub, while SQL Server accepts
                // them.
                if (!t.UShortLen) throw new NotSupportedException($"TDS type 0x{t.Type:X2}");
                t.MaxLen = r.UShort();
                break;
        }
        // The five collation bytes a client sends are skipped, and non-Unicode text is always
        // decoded as code page 1252, whereas SQL Server reads it by the collation given.
        if (t.HasCollation) r.Bytes(5);
        return t;
    }

    // A parameter value; null for NULL. A table-valued parameter gives its rows.
    public object ReadValue(TdsReader r)
    {
        if (Type == 0xF3)
        {
            var rows = new List<object[]>();
            while (r.Byte() == 1) rows.Add(Columns.Select(c => c.ReadValue(r)).ToArray());
            return rows;
        }
        if (Plp)
        {
            long total = r.Long();
            if (total == -1) return null;
            var data = new MemoryStream();
            for (int n; (n = r.Int()) != 0;) data.Write(r.Bytes(n));
            return Decode(data.ToArray());
        }
        bool longLen = Type is 0x63 or 0x23 or 0x22;
        int len = UShortLen ? r.UShort() : longLen ? r.Int() : r.Byte();
        if (UShortLen ? len == 0xFFFF : longLen ? len == -1 : len == 0) return null;
        var b = r.Bytes(len);
        switch (Type)
        {
            case 0x26: return len switch { 1 => b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) };
            case 0x68: return b[0] != 0;
            case 0x6D: return len == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
            case 0x6F: return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds((long)(BitConverter.ToUInt32(b, 4) / 0.3 + 0.5));
            case 0x2A:
                long units = 0;
                for (int i = len - 4; i >= 0; i--) units = units << 8 | b[i];
                for (int i = Scale; i < 7; i++) units *= 10;
                return DateTime.MinValue.AddDays(b[len - 3] | b[len - 2] << 8 | b[len - 1] << 16).AddTicks(units);
            case 0x6A: case 0x6C:
                return new decimal(BitConverter.ToInt32(b, 1), BitConverter.ToInt32(b, 5), len > 9 ? BitConverter.ToInt32(b, 9) : 0, b[0] == 0, Scale);
        }
        return Decode(b);
    }

    object Decode(byte[] b) => Type switch
    {
        0xE7 or 0xEF or 0x63 => Encoding.Unicode.GetString(b),
        0xA7 or 0xAF or 0x23 => Ansi.GetString(b),
        _ => b,
    };

    public void Write(TdsWriter w)
    {
        w.Byte(Type);
        if (Type is 0x6A or 0x6C) { w.Byte((byte)MaxLen); w.Byte(Precision); w.Byte(Scale); }
        else if (UShortLen) w.UShort(MaxLen);
        else w.Byte((byte)MaxLen);
        // The collation written is always the fixed Collation bytes, unlike SQL Server, which
        // sends each column's own collation.
        if (HasCollation) w.Bytes(Collation);
    }

    // Writes v (null or DBNull for NULL) in this type (a result column's, or an output parameter's),
    // converting it as needed.
    public void WriteValue(TdsWriter w, object v)
    {
        if (v == null || v is DBNull)
        {
            if (Plp) w.Long(-1);
            else if (UShortLen) w.UShort(0xFFFF);
            else w.Byte(0);
            return;
        }
        switch (Type)
        {
            case 0x26:
                long n = Convert.ToInt64(v, CultureInfo.InvariantCulture);
                w.Byte((byte)MaxLen);
                if (MaxLen == 1) w.Byte((byte)n);
                else if (MaxLen == 2) w.UShort((ushort)n);
                else if (MaxLen == 4) w.Int((int)n);
                else w.Long(n);
                return;
            case 0x68: w.Byte(1); w.Byte(Convert.ToBoolean(v) ? (byte)1 : (byte)0); return;
            case 0x6D:
                w.Byte((byte)MaxLen);
                if (MaxLen == 4) w.Int(BitConverter.SingleToInt32Bits(Convert.ToSingle(v)));
                else w.Long(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v)));
                return;
            case 0x6F:
                var d = Convert.ToDateTime(v);
                long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                if (ticks == 300L * 86400) { days++; ticks = 0; }
                w.Byte(8); w.Int(days); w.Int((int)ticks);
                return;
            case 0x6A: case 0x6C:
                var m = decimal.Round(Convert.ToDecimal(v), Scale) + new decimal(0, 0, 0, false, Scale);
                var bits = decimal.GetBits(m);
                w.Byte(17); w.Byte(m < 0 ? (byte)0 : (byte)1);
                w.Int(bits[0]); w.Int(bits[1]); w.Int(bits[2]); w.Int(0);
                return;
        }
        var s = v as string ?? (v is byte[] ? null : Convert.ToString(v, CultureInfo.InvariantCulture));
        var data = Type is 0xA5 or 0xAD ? (byte[])v : Type is 0xA7 or 0xAF ? Ansi.GetBytes(s) : Encoding.Unicode.GetBytes(s);
        if (Plp)
        {
            w.Long(data.Length);
            if (data.Length > 0) { w.Int(data.Length); w.Bytes(data); }
            w.Int(0);
        }
        else { w.UShort(data.Length); w.Bytes(data); }
    }
}

class TdsReader
{
    readonly byte[] b;
    public int Pos;
    public TdsReader(byte[] body, int pos) { b = body; Pos = pos; }
    public bool More => Pos < b.Length;
    public byte Byte() => b[Pos++];
    public int UShort() { Pos += 2; return BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos - 2)); }
    public int Int() { Pos += 4; return BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos - 4)); }
    public long Long() { Pos += 8; return BinaryPrimitives.ReadInt64LittleEndian(b.AsSpan(Pos - 8)); }
    public byte[] Bytes(int n) { Pos += n; return b[(Pos - n)..Pos]; }
    public string Chars(int n) => Encoding.Unicode.GetString(Bytes(n * 2));
    public string BVarChar() => Chars(Byte());
}

class TdsWriter
{
    readonly MemoryStream s = new();
    long lastDone = -1;

    public byte[] ToArray() => s.ToArray();
    public void Byte(byte v) => s.WriteByte(v);
    public void Bytes(byte[] v) => s.Write(v);
    public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
    public void Int(int v) { UShort(v); UShort(v >> 16); }
    public void Long(long v) { Int((int)v); Int((int)(v >> 32)); }
    public void BVarChar(string v) { Byte((byte)v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }
    public void USVarChar(string v) { UShort(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

    // Every DONE, DONEPROC or DONEINPROC but the last of an answer has the MORE bit.
    public void Done(byte token, int status, int curCmd, long count)
    {
        if (lastDone >= 0) s.GetBuffer()[lastDone] |= 1;
        Byte(token);
        lastDone = s.Position;
        UShort(status); UShort(curCmd); Long(count);
    }

    public void Error(int number, string message, byte cls = 16)
    {
        Byte(0xAA); UShort(14 + message.Length * 2);
        // State and line number are always 1 and the server and procedure names are empty; SQL
        // Server fills these in from the error it raised.
        Int(number); Byte(1); Byte(cls); USVarChar(message); BVarChar(""); BVarChar(""); Int(1);
    }

    // Each value is given with its own length prefix (B_VARCHAR or B_VARBYTE).
    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        Byte(0xE3); UShort(1 + newValue.Length + oldValue.Length); Byte(type); Bytes(newValue); Bytes(oldValue);
    }

    public static byte[] BV(string v) => [(byte)v.Length, .. Encoding.Unicode.GetBytes(v)];
    public static byte[] VB(byte[] v) => [(byte)v.Length, .. v];

    public void LoginAck()
    {
        // The server name and version bytes are fixed in this stub; SQL Server reports its own.
        const string name = "Microsoft SQL Server";
        Byte(0xAD); UShort(10 + name.Length * 2);
        Byte(1); Bytes([0x74, 0x00, 0x00, 0x04]); BVarChar(name); Bytes([15, 0, 0x07, 0xD0]);
    }

    public void ColMetadata(List<TypeInfo> types, IList<string> names)
    {
        Byte(0x81); UShort(types.Count);
        // Every column is sent with the same user type and flags whatever the MariaDB column
        // allows, where SQL Server sends each column's own.
        for (int i = 0; i < types.Count; i++) { Int(0); UShort(0x0009); types[i].Write(this); BVarChar(names[i].Length > 128 ? names[i][..128] : names[i]); }
    }

    // A row is written whole or not at all, so a value that cannot be converted leaves no half row.
    public void Row(List<TypeInfo> types, DbDataReader rd)
    {
        long at = s.Position;
        try
        {
            Byte(0xD1);
            for (int i = 0; i < types.Count; i++) types[i].WriteValue(this, rd.IsDBNull(i) ? null : rd.GetValue(i));
        }
        catch { s.SetLength(at); throw; }
    }

    public void ReturnValue(int ordinal, string name, TypeInfo type, object value)
    {
        Byte(0xAC); UShort(ordinal); BVarChar(name); Byte(1); Int(0); UShort(0x0009);
        type.Write(this); type.WriteValue(this, value);
    }

    public void ReturnStatus(int v) { Byte(0x79); Int(v); }
}
