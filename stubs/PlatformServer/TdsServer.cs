// Stands in for the platform's SQL Server on the network: TDS 7.4 as System.Data.SqlClient speaks it
// (PRELOGIN answered with no encryption, LOGIN7 accepting any user, SQL batches, RPC sp_executesql with
// parameters, attention). Every result comes from Database.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

class TdsSession
{
    const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, Login7 = 16, PreLogin = 18;
    const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    const ushort CmdSelect = 0xC1, CmdInsert = 0xC3;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);

    readonly Database db;
    readonly NetworkStream stream;
    int packetSize = 4096;
    bool fmtOnly;

    public TdsSession(Database db, TcpClient client)
    {
        this.db = db;
        stream = client.GetStream();
    }

    public void Run()
    {
        byte type;
        byte[] message;
        while ((message = ReadMessage(out type)) != null)
        {
            var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            switch (type)
            {
                case PreLogin: PreLoginAnswer(w); break;
                case Login7: LoginAnswer(message, w); break;
                case SqlBatch: Results(w, db.Execute(Encoding.Unicode.GetString(message, Headers(message), message.Length - Headers(message)), null), Done); break;
                case Rpc: RpcAnswer(message, w); break;
                case Attention: WriteDone(w, Done, DoneAttn, 0, 0); break;
                default: WriteError(w, "TDS packet type " + type + " is not supported"); WriteDone(w, Done, DoneError, 0, 0); break;
            }
            Send(((MemoryStream)w.BaseStream).ToArray());
        }
    }

    // One client message (its packets joined); null when the client has gone.
    byte[] ReadMessage(out byte type)
    {
        var message = new MemoryStream();
        type = 0;
        while (true)
        {
            byte[] header = ReadExactly(8);
            if (header == null) return null;
            type = header[0];
            byte[] body = ReadExactly(((header[2] << 8) | header[3]) - 8);
            if (body == null) return null;
            message.Write(body, 0, body.Length);
            if ((header[1] & 1) != 0) return message.ToArray();
        }
    }

    byte[] ReadExactly(int count)
    {
        var buffer = new byte[count];
        for (int got = 0, n; got < count; got += n)
            if ((n = stream.Read(buffer, got, count - got)) <= 0) return null;
        return buffer;
    }

    void Send(byte[] data)
    {
        int at = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(packetSize - 8, data.Length - at);
            var packet = new byte[n + 8];
            packet[0] = Reply;
            packet[1] = (byte)(at + n == data.Length ? 1 : 0); // end of message
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = id++;
            Array.Copy(data, at, packet, 8, n);
            stream.Write(packet, 0, packet.Length);
            at += n;
        } while (at < data.Length);
    }

    static int Headers(byte[] message)
    {
        return BitConverter.ToInt32(message, 0); // ALL_HEADERS: its total length comes first
    }

    // Options VERSION, ENCRYPTION (not supported: no TLS), INSTOPT, THREADID, MARS (off).
    void PreLoginAnswer(BinaryWriter w)
    {
        byte[][] options = { new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            w.Write((byte)i);
            WriteBigEndian(w, offset);
            WriteBigEndian(w, options[i].Length);
            offset += options[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (byte[] o in options) w.Write(o);
    }

    static void WriteBigEndian(BinaryWriter w, int value)
    {
        w.Write((byte)(value >> 8));
        w.Write((byte)value);
    }

    void LoginAnswer(byte[] m, BinaryWriter w)
    {
        int requested = BitConverter.ToInt32(m, 8);
        packetSize = Math.Max(512, Math.Min(32767, requested == 0 ? 4096 : requested));
        string database = Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, 68), BitConverter.ToUInt16(m, 70) * 2);
        if (database.Length == 0) database = "master";
        Token(w, 0xE3, b => { b.Write((byte)1); BVarChar(b, database); BVarChar(b, "master"); });
        Token(w, 0xE3, b => { b.Write((byte)7); b.Write((byte)Collation.Length); b.Write(Collation); b.Write((byte)0); });
        Token(w, 0xAD, b =>
        {
            b.Write((byte)1);
            // TDS version 7.4 and server version 12.0.2000 are fixed here, whatever the client
            // sent; a real server answers with the agreed TDS version and its own build.
            b.Write(new byte[] { 0x74, 0, 0, 4 });
            BVarChar(b, "Microsoft SQL Server");
            b.Write(new byte[] { 12, 0, 0x07, 0xD0 });
        });
        Token(w, 0xE3, b => { b.Write((byte)4); BVarChar(b, packetSize.ToString()); BVarChar(b, "4096"); });
        WriteDone(w, Done, 0, 0, 0);
    }

    static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
    {
        var b = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
        body(b);
        byte[] bytes = ((MemoryStream)b.BaseStream).ToArray();
        w.Write(token);
        w.Write((ushort)bytes.Length);
        w.Write(bytes);
    }

    static void BVarChar(BinaryWriter w, string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }

    // RPC: sp_executesql (@stmt, @params, then the named values); anything else is refused.
    void RpcAnswer(byte[] m, BinaryWriter w)
    {
        var r = new Reader { Data = m, Pos = Headers(m) };
        int nameLength = r.UShort();
        // Only procedure id 10 is taken as sp_executesql; a real server also runs the other ids,
        // such as sp_prepare and sp_execute.
        string proc = nameLength == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.Unicode(nameLength * 2);
        r.UShort(); // option flags
        var values = new List<KeyValuePair<string, object>>();
        string refused = proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) ? null : "Could not find stored procedure '" + proc + "'.";
        try
        {
            while (r.Pos < m.Length && m[r.Pos] != 0x80 && m[r.Pos] != 0xFF)
            {
                string name = r.Unicode(r.Byte() * 2);
                r.Byte(); // status flags
                values.Add(new KeyValuePair<string, object>(name, r.Value()));
            }
        }
        catch (InvalidDataException e)
        {
            refused = e.Message;
        }
        if (refused != null || values.Count == 0 || !(values[0].Value is string))
        {
            WriteError(w, refused ?? "sp_executesql needs a statement");
            WriteDone(w, DoneProc, DoneError, 0, 0);
            return;
        }
        // The @params declaration is skipped unread, so no value is checked against it, unlike a
        // real server, which refuses parameters not declared there.
        var results = db.Execute((string)values[0].Value, values.Skip(2).ToList());
        Results(w, results, DoneInProc);
        w.Write((byte)0x79); // RETURNSTATUS
        w.Write(0);
        WriteDone(w, DoneProc, results.Any(x => x.Error != null) ? DoneError : (ushort)0, 0, 0);
    }

    // Each statement's tokens; a batch's last DONE is final, a procedure's are all followed by DONEPROC.
    void Results(BinaryWriter w, List<StatementResult> results, byte done)
    {
        for (int i = 0; i < results.Count; i++)
        {
            var r = results[i];
            ushort more = done == Done && i == results.Count - 1 ? (ushort)0 : DoneMore;
            if (r.Option == "fmtonly on" || r.Option == "fmtonly off") fmtOnly = r.Option == "fmtonly on";
            if (r.Error != null)
            {
                WriteError(w, r.Error);
                WriteDone(w, done, (ushort)(more | DoneError), 0, 0);
            }
            else if (r.Columns != null)
            {
                var rows = fmtOnly ? new List<object[]>() : r.Rows;
                bool[] plp = Enumerable.Range(0, r.Columns.Count).Select(c => IsLong(rows, c)).ToArray();
                WriteColumns(w, r.Columns, plp);
                foreach (var row in rows) WriteRow(w, r.Columns, plp, row);
                WriteDone(w, done, (ushort)(more | DoneCount), CmdSelect, rows.Count);
            }
            else
                WriteDone(w, done, (ushort)(r.Count >= 0 ? more | DoneCount : more), CmdInsert, Math.Max(0, r.Count));
        }
        if (results.Count == 0 && done == Done) WriteDone(w, Done, 0, 0, 0);
    }

    static void WriteDone(BinaryWriter w, byte token, ushort status, ushort command, long count)
    {
        w.Write(token);
        w.Write(status);
        w.Write(command);
        w.Write(count);
    }

    static void WriteError(BinaryWriter w, string message)
    {
        Console.WriteLine("sql error: " + message);
        Token(w, 0xAA, b =>
        {
            b.Write(50000); // number
            b.Write((byte)1); // state
            b.Write((byte)16); // class: the client throws SqlException
            b.Write((ushort)message.Length);
            b.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(b, "PlatformServer");
            BVarChar(b, "");
            b.Write(1); // line
        });
    }

    // A string or binary column longer than the short form allows goes as a max (PLP) type.
    static bool IsLong(List<object[]> rows, int i)
    {
        // Here the length of the data picks the PLP form; a real server picks it from the declared
        // type, so short nvarchar(max) values go as PLP there only.
        return rows.Any(row => row[i] is string && ((string)row[i]).Length > 4000 || row[i] is byte[] && ((byte[])row[i]).Length > 8000);
    }

    static void WriteColumns(BinaryWriter w, List<Column> columns, bool[] plp)
    {
        w.Write((byte)0x81);
        w.Write((ushort)columns.Count);
        for (int i = 0; i < columns.Count; i++)
        {
            var c = columns[i];
            w.Write(0); // user type
            // Every column is reported nullable, with precision 38 for decimals and 8000 bytes for
            // strings and binaries, whatever the schema says; a real server sends the declared
            // ones.
            w.Write((ushort)0x0009); // nullable, updatable unknown
            switch (c.Type)
            {
                case ColumnType.Int: w.Write(new byte[] { 0x26, 4 }); break;
                case ColumnType.BigInt: w.Write(new byte[] { 0x26, 8 }); break;
                case ColumnType.Float: w.Write(new byte[] { 0x6D, 8 }); break;
                case ColumnType.Bit: w.Write(new byte[] { 0x68, 1 }); break;
                case ColumnType.DateTime: w.Write(new byte[] { 0x6F, 8 }); break;
                case ColumnType.Decimal: w.Write(new byte[] { 0x6A, 17, 38, c.Scale }); break;
                case ColumnType.NVarChar: w.Write((byte)0xE7); w.Write(plp[i] ? (ushort)0xFFFF : (ushort)8000); w.Write(Collation); break;
                case ColumnType.Binary: w.Write((byte)0xA5); w.Write(plp[i] ? (ushort)0xFFFF : (ushort)8000); break;
            }
            BVarChar(w, c.Name);
        }
    }

    static void WriteRow(BinaryWriter w, List<Column> columns, bool[] plp, object[] row)
    {
        w.Write((byte)0xD1);
        for (int i = 0; i < columns.Count; i++)
        {
            object v = row[i];
            var type = columns[i].Type;
            if (type == ColumnType.NVarChar || type == ColumnType.Binary)
            {
                byte[] bytes = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                if (!plp[i])
                    w.Write(bytes == null ? (ushort)0xFFFF : (ushort)bytes.Length);
                else
                    w.Write(bytes == null ? ulong.MaxValue : (ulong)bytes.Length);
                if (bytes == null) continue;
                if (plp[i] && bytes.Length > 0) w.Write(bytes.Length); // one chunk
                w.Write(bytes);
                if (plp[i]) w.Write(0); // chunk terminator
                continue;
            }
            if (v == null) { w.Write((byte)0); continue; }
            switch (type)
            {
                case ColumnType.Int: w.Write((byte)4); w.Write((int)v); break;
                case ColumnType.BigInt: w.Write((byte)8); w.Write((long)v); break;
                case ColumnType.Float: w.Write((byte)8); w.Write((double)v); break;
                case ColumnType.Bit: w.Write((byte)1); w.Write((bool)v ? (byte)1 : (byte)0); break;
                case ColumnType.DateTime:
                    var d = (DateTime)v;
                    w.Write((byte)8);
                    w.Write((d.Date - Epoch1900).Days);
                    w.Write((uint)Math.Min(300L * 86400 - 1, (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond)));
                    break;
                case ColumnType.Decimal:
                    int[] bits = decimal.GetBits((decimal)v);
                    var mantissa = (new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | (uint)bits[0];
                    mantissa *= BigInteger.Pow(10, columns[i].Scale - ((bits[3] >> 16) & 0xFF));
                    var magnitude = new byte[16];
                    mantissa.ToByteArray(true, false).CopyTo(magnitude, 0);
                    w.Write((byte)17);
                    w.Write((byte)(bits[3] < 0 ? 0 : 1));
                    w.Write(magnitude);
                    break;
            }
        }
    }

    // Reads RPC parameter values of the types SqlClient sends.
    class Reader
    {
        public byte[] Data;
        public int Pos;

        public byte Byte() { return Data[Pos++]; }
        public ushort UShort() { Pos += 2; return BitConverter.ToUInt16(Data, Pos - 2); }
        public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(Data, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int bytes) { Pos += bytes; return Encoding.Unicode.GetString(Data, Pos - bytes, bytes); }

        ulong Unsigned(int n)
        {
            ulong v = 0;
            for (int i = n - 1; i >= 0; i--) v = (v << 8) | Data[Pos + i];
            Pos += n;
            return v;
        }

        public object Value()
        {
            byte type = Byte();
            int length;
            switch (type)
            {
                case 0x26: // INTN
                    Byte();
                    length = Byte();
                    return length == 0 ? null : length == 8 ? (object)(long)Unsigned(8) : length == 4 ? (int)Unsigned(4) : length == 2 ? (short)Unsigned(2) : (object)(byte)Unsigned(1);
                case 0x68: // BITN
                    Byte();
                    return Byte() == 0 ? null : (object)(Byte() != 0);
                case 0x6D: // FLTN
                    Byte();
                    length = Byte();
                    return length == 0 ? null : length == 4 ? BitConverter.ToSingle(Bytes(4), 0) : (object)BitConverter.ToDouble(Bytes(8), 0);
                case 0x6E: // MONEYN
                    Byte();
                    length = Byte();
                    if (length == 0) return null;
                    long money = length == 4 ? (int)Unsigned(4) : (long)(((ulong)(uint)Unsigned(4) << 32) | (uint)Unsigned(4));
                    return money / 10000m;
                case 0x6A: case 0x6C: // DECIMALN, NUMERICN
                    Byte();
                    Byte(); // precision
                    byte scale = Byte();
                    length = Byte();
                    if (length == 0) return null;
                    bool positive = Byte() == 1;
                    var magnitude = new BigInteger(Bytes(length - 1), true, false);
                    decimal value = (decimal)magnitude / (decimal)BigInteger.Pow(10, scale);
                    return positive ? value : -value;
                case 0x6F: // DATETIMN
                    Byte();
                    length = Byte();
                    if (length == 0) return null;
                    if (length == 4) return Epoch1900.AddDays(Unsigned(2)).AddMinutes(Unsigned(2));
                    return Epoch1900.AddDays((int)Unsigned(4)).AddTicks((long)Math.Round((uint)Unsigned(4) * (double)TimeSpan.TicksPerSecond / 300));
                case 0x28: // DATEN
                    return Byte() == 0 ? null : (object)DateTime.MinValue.AddDays(Unsigned(3));
                case 0x2A: // DATETIME2N
                    byte precision = Byte();
                    length = Byte();
                    if (length == 0) return null;
                    int timeLength = precision <= 2 ? 3 : precision <= 4 ? 4 : 5;
                    long time = (long)Unsigned(timeLength) * (long)Math.Pow(10, 7 - precision);
                    return DateTime.MinValue.AddDays(Unsigned(3)).AddTicks(time);
                case 0x24: // GUID
                    Byte();
                    return Byte() == 0 ? null : (object)new Guid(Bytes(16));
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // (N)VARCHAR, (N)CHAR, VARBINARY, BINARY
                    ushort max = UShort();
                    if (type != 0xA5 && type != 0xAD) Bytes(5); // collation
                    byte[] bytes = max == 0xFFFF ? Plp() : Short();
                    if (bytes == null) return null;
                    if (type == 0xA5 || type == 0xAD) return bytes;
                    return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
                case 0x63: case 0x23: case 0x22: // NTEXT, TEXT, IMAGE
                    Unsigned(4);
                    if (type != 0x22) Bytes(5);
                    length = (int)Unsigned(4);
                    if (length == -1) return null;
                    byte[] data = Bytes(length);
                    return type == 0x22 ? data : type == 0x63 ? Encoding.Unicode.GetString(data) : (object)Encoding.Latin1.GetString(data);
                default:
                    throw new InvalidDataException("parameter type 0x" + type.ToString("X2") + " is not supported");
            }
        }

        byte[] Short()
        {
            int n = UShort();
            return n == 0xFFFF ? null : Bytes(n);
        }

        byte[] Plp()
        {
            if (Unsigned(8) == ulong.MaxValue) return null;
            var all = new MemoryStream();
            for (int n; (n = (int)Unsigned(4)) != 0; ) all.Write(Bytes(n), 0, n);
            return all.ToArray();
        }
    }
}
