// Part of the SQL Server stand-in (see Program.cs): reading and writing TDS tokens and values.
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Reads the fields of a client message: headers, names and typed parameter values.</summary>
public class TdsReader
{
    private readonly byte[] _data;
    public int Position;

    public TdsReader(byte[] data) { _data = data; }

    public byte Byte() => _data[Position++];
    public int UShort() { int v = BitConverter.ToUInt16(_data, Position); Position += 2; return v; }
    public byte[] Bytes(int count) { var v = _data.AsSpan(Position, count).ToArray(); Position += count; return v; }
    public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public string BVarChar() => Unicode(Byte());
    public void SkipAllHeaders() => Position += BitConverter.ToInt32(_data, Position);

    /// <summary>TYPE_INFO then the value, as a .NET value ready to bind in SQLite.</summary>
    public object TypedValue()
    {
        byte type = Byte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: // INTN, BITN, FLTN, DATETIMN
            {
                Byte();
                int length = Byte();
                if (length == 0) return null;
                var bytes = Bytes(length);
                return type switch
                {
                    0x26 => length switch { 1 => bytes[0], 2 => BitConverter.ToInt16(bytes), 4 => BitConverter.ToInt32(bytes), _ => BitConverter.ToInt64(bytes) },
                    0x68 => bytes[0] != 0,
                    0x6D => length == 4 ? (double)BitConverter.ToSingle(bytes) : BitConverter.ToDouble(bytes),
                    _ => length == 4
                        ? Text(new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(bytes)).AddMinutes(BitConverter.ToUInt16(bytes, 2)))
                        : Text(new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(bytes)).AddMilliseconds(Math.Round(BitConverter.ToInt32(bytes, 4) * 10 / 3.0)))
                };
            }
            case 0x6A: case 0x6C: // DECIMALN, NUMERICN
            {
                Byte(); Byte();
                int scale = Byte();
                int length = Byte();
                if (length == 0) return null;
                bool positive = Byte() == 1;
                var magnitude = new BigInteger(Bytes(length - 1), isUnsigned: true);
                decimal value = (decimal)magnitude / (decimal)BigInteger.Pow(10, scale);
                // Decimal and numeric parameters are bound as double, so digits beyond double
                // precision are lost. SQL Server keeps them exact.
                return (double)(positive ? value : -value);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // (N)VARCHAR, (N)CHAR, VARBINARY, BINARY
            {
                int max = UShort();
                if (type != 0xA5 && type != 0xAD) Bytes(5); // collation
                byte[] bytes = max == 0xFFFF ? Plp() : Short();
                if (bytes == null) return null;
                return type switch
                {
                    0xE7 or 0xEF => Encoding.Unicode.GetString(bytes),
                    0xA7 or 0xAF => Encoding.UTF8.GetString(bytes),
                    _ => bytes
                };
            }
            default:
                // Any other parameter type, such as uniqueidentifier or datetime2, throws here,
                // and Session.Run then closes the connection. SQL Server accepts these types.
                throw new InvalidDataException($"parameter type {type:X2}");
        }
    }

    private byte[] Short()
    {
        int length = UShort();
        return length == 0xFFFF ? null : Bytes(length);
    }

    private byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(_data, Position);
        Position += 8;
        if (total == ulong.MaxValue) return null;
        var data = new MemoryStream();
        int chunk;
        while ((chunk = BitConverter.ToInt32(_data, Position)) != 0)
        {
            Position += 4;
            data.Write(Bytes(chunk));
        }
        Position += 4;
        return data.ToArray();
    }

    /// <summary>Dates are kept in SQLite as text that sorts as it should.</summary>
    public static string Text(DateTime value) => value.ToString("yyyy-MM-dd HH:mm:ss.FFF", CultureInfo.InvariantCulture).TrimEnd('.');
}

/// <summary>A result column: its name and the TDS type that its values are sent as.</summary>
public class Column
{
    public string Name;
    public string Kind; // int, bigint, bit, decimal, real, float, datetime, binary, text
    public int Scale;

    /// <summary>From the column's declared type where it has one, else from its values.</summary>
    public static Column For(string name, string declared, IEnumerable<object> values)
    {
        string type = (declared ?? "").ToLowerInvariant();
        var column = new Column { Name = name };
        var present = values.Where(v => v != null && v != DBNull.Value).ToList();
        if (type.Contains("bigint")) column.Kind = "bigint";
        else if (type.Contains("int")) column.Kind = "int";
        else if (type == "bit") column.Kind = "bit";
        else if (type.StartsWith("decimal") || type.StartsWith("numeric") || type.Contains("money"))
        {
            column.Kind = "decimal";
            var parts = type.Split('(', ',', ')');
            column.Scale = parts.Length > 2 ? int.Parse(parts[2]) : 0;
        }
        else if (type == "real") column.Kind = "real";
        else if (type == "float") column.Kind = "float";
        else if (type.Contains("date")) column.Kind = "datetime";
        else if (type.Contains("binary") || type == "image") column.Kind = "binary";
        else if (type.Contains("char") || type.Contains("text")) column.Kind = "text";
        else if (present.Count == 0) column.Kind = "text";
        else if (present.All(v => v is long))
            column.Kind = present.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? "int" : "bigint";
        else if (present.All(v => v is long || v is double))
        {
            column.Kind = "decimal";
            column.Scale = present.Max(v => (int)((decimal.GetBits(Convert.ToDecimal(v))[3] >> 16) & 0xFF));
        }
        else if (present.All(v => v is byte[])) column.Kind = "binary";
        else column.Kind = "text";
        return column;
    }
}

/// <summary>Builds the body of a reply message.</summary>
public class TdsWriter
{
    private readonly MemoryStream _body = new();
    private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public byte[] ToArray() => _body.ToArray();
    public void Byte(byte value) => _body.WriteByte(value);
    public void Bytes(byte[] value) => _body.Write(value);
    public void UShort(int value) => Bytes(BitConverter.GetBytes((ushort)value));
    public void Int(int value) => Bytes(BitConverter.GetBytes(value));

    public static byte[] BVarChar(string value) =>
        new[] { (byte)value.Length }.Concat(Encoding.Unicode.GetBytes(value)).ToArray();

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        Byte(0xE3);
        UShort(1 + newValue.Length + oldValue.Length);
        Byte(type);
        Bytes(newValue);
        Bytes(oldValue);
    }

    public void Done(int status, long count, bool inProc, byte token = 0)
    {
        Byte(token != 0 ? token : inProc ? (byte)0xFF : (byte)0xFD);
        UShort(status);
        UShort(0xC1);
        Bytes(BitConverter.GetBytes(count));
    }

    public void Error(int number, string message)
    {
        var text = Encoding.Unicode.GetBytes(message);
        var server = BVarChar("stand-in");
        Byte(0xAA);
        UShort(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4);
        Int(number);
        Byte(1);
        Byte(16);
        UShort(message.Length);
        Bytes(text);
        Bytes(server);
        // The procedure name is always empty and the line always 1. SQL Server reports the
        // procedure and line where the error arose.
        Byte(0);
        Int(1);
    }

    public void Results(Column[] columns, List<object[]> rows)
    {
        Byte(0x81);
        UShort(columns.Length);
        foreach (var column in columns)
        {
            Int(0);
            UShort(0x0009);
            switch (column.Kind)
            {
                case "int": Byte(0x26); Byte(4); break;
                case "bigint": Byte(0x26); Byte(8); break;
                case "bit": Byte(0x68); Byte(1); break;
                // Decimal columns are always described with precision 38 and a 17-byte value,
                // whatever the column declares. SQL Server describes each column with its own
                // precision.
                case "decimal": Byte(0x6A); Byte(17); Byte(38); Byte((byte)column.Scale); break;
                case "real": Byte(0x6D); Byte(4); break;
                case "float": Byte(0x6D); Byte(8); break;
                case "datetime": Byte(0x6F); Byte(8); break;
                case "binary": Byte(0xA5); UShort(0xFFFF); break;
                default: Byte(0xE7); UShort(8000); Bytes(Collation); break;
            }
            Bytes(BVarChar(column.Name));
        }
        foreach (var row in rows)
        {
            Byte(0xD1);
            for (int i = 0; i < columns.Length; i++) Value(columns[i], row[i]);
        }
    }

    private void Value(Column column, object value)
    {
        bool isNull = value == null || value == DBNull.Value;
        var invariant = CultureInfo.InvariantCulture;
        switch (column.Kind)
        {
            case "int": case "bigint": case "bit": case "real": case "float": case "datetime": case "decimal":
                if (isNull) { Byte(0); return; }
                break;
            case "binary":
                if (isNull) { Bytes(BitConverter.GetBytes(ulong.MaxValue)); return; }
                var bytes = value as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(value, invariant));
                Bytes(BitConverter.GetBytes((ulong)bytes.Length));
                if (bytes.Length > 0) { Int(bytes.Length); Bytes(bytes); }
                Int(0);
                return;
            default:
                if (isNull) { UShort(0xFFFF); return; }
                var text = Encoding.Unicode.GetBytes(value is double d ? d.ToString("R", invariant) : Convert.ToString(value, invariant));
                UShort(text.Length);
                Bytes(text);
                return;
        }
        switch (column.Kind)
        {
            case "int": Byte(4); Int(Convert.ToInt32(value, invariant)); break;
            case "bigint": Byte(8); Bytes(BitConverter.GetBytes(Convert.ToInt64(value, invariant))); break;
            case "bit": Byte(1); Byte((byte)(Convert.ToInt64(value, invariant) != 0 ? 1 : 0)); break;
            case "real": Byte(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(value, invariant))); break;
            case "float": Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(value, invariant))); break;
            case "datetime":
                var date = value is string s ? DateTime.Parse(s, invariant) : Convert.ToDateTime(value, invariant);
                var since = date - new DateTime(1900, 1, 1);
                Byte(8);
                Int(since.Days);
                Int((int)Math.Round((since - TimeSpan.FromDays(since.Days)).TotalMilliseconds * 3 / 10));
                break;
            default:
                decimal number = Math.Round(Convert.ToDecimal(value, invariant), column.Scale);
                int[] bits = decimal.GetBits(number);
                var unscaled = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                int exponent = (bits[3] >> 16) & 0xFF;
                var raw = (unscaled * BigInteger.Pow(10, column.Scale - exponent)).ToByteArray(isUnsigned: true);
                Byte(17);
                Byte((byte)(number < 0 ? 0 : 1));
                var padded = new byte[16];
                Array.Copy(raw, padded, raw.Length);
                Bytes(padded);
                break;
        }
    }
}
