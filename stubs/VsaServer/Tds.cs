// Stand-in for the VSA server: the TDS side of its SQL Server database. It answers PRELOGIN
// (encryption not supported), accepts any LOGIN7, and serves SQL batches and RPC requests
// (sp_executesql and stored procedures by name) from the SQLite database of StandIn.
using System.Buffers.Binary;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace VsaServer;

/// <summary>The TDS type a result column is sent as.</summary>
public enum ColumnKind { TinyInt, SmallInt, Int, BigInt, Bit, Float, Real, Numeric, DateTime, Guid, String, Binary }

public sealed record ResultColumn(string Name, ColumnKind Kind, byte Scale = 0);

/// <summary>One result of a statement: columns and rows, or only a count of rows changed.</summary>
public sealed record StatementResult(IReadOnlyList<ResultColumn> Columns, IReadOnlyList<object?[]> Rows, long Count);

public sealed class TdsListener
{
    private const byte Tabular = 0x04;
    /// <summary>
    /// Packets are at most 4096 bytes. The size a client asks for in LOGIN7 is ignored and no
    /// packet-size change is sent, unlike SQL Server.
    /// </summary>
    private const int PacketSize = 4096;
    private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    private readonly TcpListener _listener;
    private readonly Func<string, IReadOnlyDictionary<string, object?>, IReadOnlyList<StatementResult>> _runSql;
    private readonly Func<string, IReadOnlyDictionary<string, object?>, IReadOnlyList<StatementResult>> _runProcedure;

    public TdsListener(int port,
        Func<string, IReadOnlyDictionary<string, object?>, IReadOnlyList<StatementResult>> runSql,
        Func<string, IReadOnlyDictionary<string, object?>, IReadOnlyList<StatementResult>> runProcedure)
    {
        _listener = new TcpListener(IPAddress.Loopback, port);
        _runSql = runSql;
        _runProcedure = runProcedure;
    }

    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

    public void Start()
    {
        _listener.Start();
        _ = Task.Run(async () =>
        {
            while (true)
            {
                var client = await _listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Serve(client));
            }
        });
    }

    private async Task Serve(TcpClient client)
    {
        using (client)
        await using (var stream = client.GetStream())
        {
            try
            {
                while (await ReadMessage(stream) is var (type, payload) && type != 0)
                {
                    var reply = type switch
                    {
                        0x12 => PreLoginReply(),
                        0x10 => LoginReply(),
                        0x01 => Answer(payload, isRpc: false),
                        0x03 => Answer(payload, isRpc: true),
                        0x06 => Done(0xFD, 0x0020, 0),
                        _ => Done(0xFD, 0, 0)
                    };
                    await WriteMessage(stream, reply);
                }
            }
            catch (IOException)
            {
                // The client went away.
            }
        }
    }

    private static async Task<(byte Type, byte[] Payload)> ReadMessage(Stream stream)
    {
        var body = new MemoryStream();
        var header = new byte[8];
        byte type = 0;
        while (true)
        {
            if (!await ReadExactly(stream, header)) return (0, Array.Empty<byte>());
            type = header[0];
            var part = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
            if (!await ReadExactly(stream, part)) return (0, Array.Empty<byte>());
            body.Write(part);
            if ((header[1] & 0x01) != 0) return (type, body.ToArray());
        }
    }

    private static async Task<bool> ReadExactly(Stream stream, byte[] buffer)
    {
        try
        {
            await stream.ReadExactlyAsync(buffer);
            return true;
        }
        catch (EndOfStreamException)
        {
            return false;
        }
    }

    private static async Task WriteMessage(Stream stream, byte[] payload)
    {
        byte packetId = 1;
        var offset = 0;
        do
        {
            var size = Math.Min(PacketSize - 8, payload.Length - offset);
            var packet = new byte[size + 8];
            packet[0] = Tabular;
            packet[1] = (byte)(offset + size == payload.Length ? 0x01 : 0x00);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)packet.Length);
            packet[6] = packetId++;
            Array.Copy(payload, offset, packet, 8, size);
            await stream.WriteAsync(packet);
            offset += size;
        } while (offset < payload.Length);
        await stream.FlushAsync();
    }

    private static byte[] PreLoginReply()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS (off), then the terminator.
        var options = new (byte Token, byte[] Data)[]
        {
            (0x00, new byte[] { 16, 0, 0x0F, 0xA0, 0, 0 }),
            (0x01, new byte[] { 0x02 }),
            (0x02, new byte[] { 0x00 }),
            (0x03, new byte[4]),
            (0x04, new byte[] { 0x00 })
        };
        var w = new TdsWriter();
        var dataOffset = options.Length * 5 + 1;
        foreach (var (token, data) in options)
        {
            w.Byte(token).UInt16BigEndian(dataOffset).UInt16BigEndian(data.Length);
            dataOffset += data.Length;
        }
        w.Byte(0xFF);
        foreach (var (_, data) in options) w.Bytes(data);
        return w.ToArray();
    }

    private static byte[] LoginReply()
    {
        var w = new TdsWriter();
        var database = new TdsWriter().Byte(1).BVarChar("ksubscribers").BVarChar("master").ToArray();
        w.Byte(0xE3).UInt16(database.Length).Bytes(database);
        var collation = new TdsWriter().Byte(7).Byte(Collation.Length).Bytes(Collation).Byte(0).ToArray();
        w.Byte(0xE3).UInt16(collation.Length).Bytes(collation);
        var ack = new TdsWriter().Byte(1).Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 })
            .BVarChar("VSA stand-in").Bytes(new byte[] { 16, 0, 0x0F, 0xA0 }).ToArray();
        w.Byte(0xAD).UInt16(ack.Length).Bytes(ack);
        w.Bytes(Done(0xFD, 0, 0));
        return w.ToArray();
    }

    private byte[] Answer(byte[] payload, bool isRpc)
    {
        var r = new TdsReader(payload);
        r.Skip((int)r.UInt32() - 4); // ALL_HEADERS
        string? procedure = null;
        string sql;
        string? notSupplied = null;
        var parameters = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
        if (isRpc)
        {
            var nameLength = r.UInt16();
            // Of the well-known procedure ids only 10 (sp_executesql) is known. SQL Server also
            // runs others, such as sp_prepare and sp_execute, which here fail as "unknown".
            var name = nameLength == 0xFFFF ? (r.UInt16() == 10 ? "sp_executesql" : "unknown") : r.Chars(nameLength);
            r.UInt16(); // option flags
            var values = new List<(string Name, byte Status, object? Value)>();
            while (!r.AtEnd)
            {
                var parameterName = r.Chars(r.Byte());
                values.Add((parameterName, r.Byte(), r.TypedValue()));
            }

            var isExecuteSql = name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase);
            // A parameter sent as "default" (status 0x02, what a client sends for a null value) has
            // no default under sp_executesql, so SQL Server fails the query as not supplied.
            notSupplied = isExecuteSql ? values.Skip(2).FirstOrDefault(value => (value.Status & 0x02) != 0).Name : null;
            foreach (var (parameterName, _, value) in values.Skip(isExecuteSql ? 2 : 0))
            {
                parameters[parameterName.StartsWith('@') ? parameterName : "@" + parameterName] = value;
            }

            sql = isExecuteSql ? (string)values[0].Value! : "";
            procedure = isExecuteSql ? null : name;
        }
        else
        {
            sql = r.Chars((payload.Length - r.Position) / 2);
        }

        var w = new TdsWriter();
        byte statementDone = isRpc ? (byte)0xFF : (byte)0xFD;
        try
        {
            if (notSupplied != null) throw new InvalidOperationException($"The parameterized query expects the parameter '{notSupplied}', which was not supplied.");
            var results = procedure == null ? _runSql(sql, parameters) : _runProcedure(procedure, parameters);
            for (var i = 0; i < results.Count; i++)
            {
                var result = results[i];
                if (result.Columns.Count > 0) WriteResultSet(w, result);
                var more = i < results.Count - 1 || isRpc;
                w.Bytes(Done(statementDone, (ushort)(0x0010 | (more ? 0x0001 : 0)), result.Count));
            }

            if (results.Count == 0 && !isRpc) w.Bytes(Done(0xFD, 0, 0));
            if (isRpc) w.Byte(0x79).Int32(0).Bytes(Done(0xFE, 0, 0));
        }
        catch (Exception exception)
        {
            // Every failure is sent as error 50000, severity 16, where SQL Server sends the number
            // of the error that occurred.
            var error = new TdsWriter().Int32(50000).Byte(1).Byte(16).USVarChar(exception.Message)
                .BVarChar("VSA stand-in").BVarChar(procedure ?? "").Int32(1).ToArray();
            w.Byte(0xAA).UInt16(error.Length).Bytes(error);
            w.Bytes(Done(isRpc ? (byte)0xFE : (byte)0xFD, 0x0002, 0));
        }

        return w.ToArray();
    }

    private static byte[] Done(byte token, ushort status, long count) =>
        new TdsWriter().Byte(token).UInt16(status).UInt16(0xC1).Int64(count).ToArray();

    private static void WriteResultSet(TdsWriter w, StatementResult result)
    {
        w.Byte(0x81).UInt16(result.Columns.Count);
        foreach (var column in result.Columns)
        {
            // Every column is sent as nullable, whatever the schema says.
            w.Int32(0).UInt16(0x0001);
            switch (column.Kind)
            {
                case ColumnKind.TinyInt: w.Byte(0x26).Byte(1); break;
                case ColumnKind.SmallInt: w.Byte(0x26).Byte(2); break;
                case ColumnKind.Int: w.Byte(0x26).Byte(4); break;
                case ColumnKind.BigInt: w.Byte(0x26).Byte(8); break;
                case ColumnKind.Bit: w.Byte(0x68).Byte(1); break;
                case ColumnKind.Float: w.Byte(0x6D).Byte(8); break;
                case ColumnKind.Real: w.Byte(0x6D).Byte(4); break;
                case ColumnKind.Numeric: w.Byte(0x6C).Byte(17).Byte(38).Byte(column.Scale); break;
                case ColumnKind.DateTime: w.Byte(0x6F).Byte(8); break;
                case ColumnKind.Guid: w.Byte(0x24).Byte(16); break;
                case ColumnKind.Binary: w.Byte(0xA5).UInt16(0xFFFF); break;
                default: w.Byte(0xE7).UInt16(0xFFFF).Bytes(Collation); break;
            }

            w.BVarChar(column.Name);
        }

        foreach (var row in result.Rows)
        {
            w.Byte(0xD1);
            for (var i = 0; i < row.Length; i++) WriteValue(w, result.Columns[i], row[i]);
        }
    }

    private static void WriteValue(TdsWriter w, ResultColumn column, object? value)
    {
        var isPlp = column.Kind is ColumnKind.String or ColumnKind.Binary;
        if (value is null or DBNull)
        {
            if (isPlp) w.Int64(-1);
            else w.Byte(0);
            return;
        }

        var invariant = CultureInfo.InvariantCulture;
        switch (column.Kind)
        {
            case ColumnKind.TinyInt: w.Byte(1).Byte(Convert.ToByte(value, invariant)); break;
            case ColumnKind.SmallInt: w.Byte(2).UInt16((ushort)Convert.ToInt16(value, invariant)); break;
            case ColumnKind.Int: w.Byte(4).Int32(Convert.ToInt32(value, invariant)); break;
            case ColumnKind.BigInt: w.Byte(8).Int64(Convert.ToInt64(value, invariant)); break;
            case ColumnKind.Bit: w.Byte(1).Byte(Convert.ToBoolean(Convert.ToInt64(value, invariant)) ? (byte)1 : (byte)0); break;
            case ColumnKind.Float: w.Byte(8).Int64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(value, invariant))); break;
            case ColumnKind.Real: w.Byte(4).Int32(BitConverter.SingleToInt32Bits(Convert.ToSingle(value, invariant))); break;
            case ColumnKind.Numeric:
                var scaled = new BigInteger(Math.Round(Convert.ToDecimal(value, invariant) * (decimal)Math.Pow(10, column.Scale)));
                var magnitude = new byte[16];
                BigInteger.Abs(scaled).TryWriteBytes(magnitude, out _, isUnsigned: true);
                w.Byte(17).Byte(scaled.Sign < 0 ? (byte)0 : (byte)1).Bytes(magnitude);
                break;
            case ColumnKind.DateTime:
                var moment = value is DateTime dateTime ? dateTime : DateTime.Parse(Convert.ToString(value, invariant)!, invariant);
                var sinceBase = moment - new DateTime(1900, 1, 1);
                w.Byte(8).Int32(sinceBase.Days).Int32((int)Math.Round((sinceBase - TimeSpan.FromDays(sinceBase.Days)).Ticks * 300.0 / TimeSpan.TicksPerSecond));
                break;
            case ColumnKind.Guid:
                var guid = value is byte[] guidBytes ? new Guid(guidBytes) : Guid.Parse(Convert.ToString(value, invariant)!);
                w.Byte(16).Bytes(guid.ToByteArray());
                break;
            default:
                var bytes = value as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(value, invariant)!);
                w.Int64(bytes.Length);
                if (bytes.Length > 0) w.Int32(bytes.Length).Bytes(bytes);
                w.Int32(0);
                break;
        }
    }

    private sealed class TdsWriter
    {
        private readonly MemoryStream _stream = new();

        public TdsWriter Byte(int value) { _stream.WriteByte((byte)value); return this; }
        public TdsWriter Bytes(byte[] value) { _stream.Write(value); return this; }
        public TdsWriter UInt16(int value) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)value); _stream.Write(b); return this; }
        public TdsWriter UInt16BigEndian(int value) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16BigEndian(b, (ushort)value); _stream.Write(b); return this; }
        public TdsWriter Int32(int value) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, value); _stream.Write(b); return this; }
        public TdsWriter Int64(long value) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, value); _stream.Write(b); return this; }
        public TdsWriter BVarChar(string value) => Byte(value.Length).Bytes(Encoding.Unicode.GetBytes(value));
        public TdsWriter USVarChar(string value) => UInt16(value.Length).Bytes(Encoding.Unicode.GetBytes(value));
        public byte[] ToArray() => _stream.ToArray();
    }

    private sealed class TdsReader(byte[] data)
    {
        public int Position { get; private set; }
        public bool AtEnd => Position >= data.Length;

        public void Skip(int count) => Position += count;
        public byte Byte() => data[Position++];
        public ushort UInt16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(Position)); Position += 2; return v; }
        public uint UInt32() { var v = BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan(Position)); Position += 4; return v; }
        public string Chars(int count) { var v = Encoding.Unicode.GetString(data, Position, count * 2); Position += count * 2; return v; }
        private ReadOnlySpan<byte> Take(int count) { var v = data.AsSpan(Position, count); Position += count; return v; }

        /// <summary>Reads a parameter's TYPE_INFO and value, as a value SQLite can bind.</summary>
        public object? TypedValue()
        {
            var type = Byte();
            switch (type)
            {
                case 0x26 or 0x68 or 0x6D or 0x6E or 0x6F or 0x24:
                {
                    Byte();
                    var value = Take(Byte());
                    if (value.Length == 0) return null;
                    return type switch
                    {
                        0x26 => value.Length switch
                        {
                            1 => (long)value[0],
                            2 => (long)BinaryPrimitives.ReadInt16LittleEndian(value),
                            4 => (long)BinaryPrimitives.ReadInt32LittleEndian(value),
                            _ => BinaryPrimitives.ReadInt64LittleEndian(value)
                        },
                        0x68 => (long)value[0],
                        0x6D => value.Length == 4 ? BinaryPrimitives.ReadSingleLittleEndian(value) : BinaryPrimitives.ReadDoubleLittleEndian(value),
                        0x6E => value.Length == 4
                            ? BinaryPrimitives.ReadInt32LittleEndian(value) / 10000.0
                            : (((long)BinaryPrimitives.ReadInt32LittleEndian(value) << 32) | BinaryPrimitives.ReadUInt32LittleEndian(value[4..])) / 10000.0,
                        0x6F => Text(value.Length == 4
                            ? new DateTime(1900, 1, 1).AddDays(BinaryPrimitives.ReadUInt16LittleEndian(value)).AddMinutes(BinaryPrimitives.ReadUInt16LittleEndian(value[2..]))
                            : new DateTime(1900, 1, 1).AddDays(BinaryPrimitives.ReadInt32LittleEndian(value))
                                .AddTicks((long)Math.Round(BinaryPrimitives.ReadUInt32LittleEndian(value[4..]) * (double)TimeSpan.TicksPerSecond / 300))),
                        _ => new Guid(value).ToString().ToUpperInvariant()
                    };
                }
                case 0x6A or 0x6C:
                {
                    Byte();
                    Byte();
                    var scale = Byte();
                    var value = Take(Byte());
                    if (value.Length == 0) return null;
                    var number = new BigInteger(value[1..], isUnsigned: true) * (value[0] == 1 ? 1 : -1);
                    // A decimal with a fraction becomes a double, so digits past double precision
                    // are lost.
                    var whole = BigInteger.DivRem(number, BigInteger.Pow(10, scale), out var fraction);
                    return fraction.IsZero && whole >= long.MinValue && whole <= long.MaxValue
                        ? (object)(long)whole
                        : (double)number / Math.Pow(10, scale);
                }
                case 0x28:
                {
                    var value = Take(Byte());
                    return value.Length == 0 ? null : Text(DateOf(value));
                }
                case 0x29 or 0x2A or 0x2B:
                {
                    var scale = Byte();
                    var value = Take(Byte());
                    if (value.Length == 0) return null;
                    var timeLength = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    Span<byte> timeBytes = stackalloc byte[8];
                    value[..timeLength].CopyTo(timeBytes);
                    var time = TimeSpan.FromTicks(BinaryPrimitives.ReadInt64LittleEndian(timeBytes) * (long)Math.Pow(10, 7 - scale));
                    if (type == 0x29) return time.ToString("c", CultureInfo.InvariantCulture);
                    var moment = DateOf(value.Slice(timeLength, 3)) + time;
                    return type == 0x2A
                        ? Text(moment)
                        : new DateTimeOffset(moment, TimeSpan.Zero).ToOffset(TimeSpan.FromMinutes(BinaryPrimitives.ReadInt16LittleEndian(value[(timeLength + 3)..])))
                            .ToString("yyyy-MM-dd HH:mm:ss.FFFFFFFzzz", CultureInfo.InvariantCulture);
                }
                case 0xE7 or 0xA7 or 0xEF or 0xAF or 0xA5 or 0xAD:
                {
                    var maxLength = UInt16();
                    // The collation is skipped, so char and varchar values are always read as
                    // Latin-1, where SQL Server uses the collation's code page.
                    if (type is not (0xA5 or 0xAD)) Skip(5);
                    byte[]? bytes;
                    if (maxLength == 0xFFFF)
                    {
                        var total = BinaryPrimitives.ReadUInt64LittleEndian(Take(8));
                        if (total == ulong.MaxValue) return null;
                        var plp = new MemoryStream();
                        for (var chunk = UInt32(); chunk != 0; chunk = UInt32()) plp.Write(Take((int)chunk));
                        bytes = plp.ToArray();
                    }
                    else
                    {
                        var length = UInt16();
                        bytes = length == 0xFFFF ? null : Take(length).ToArray();
                    }

                    if (bytes == null) return null;
                    return type switch
                    {
                        0xE7 or 0xEF => Encoding.Unicode.GetString(bytes),
                        0xA7 or 0xAF => Encoding.Latin1.GetString(bytes),
                        _ => bytes
                    };
                }
                // SQL Server accepts further types, such as xml or sql_variant, that fail the
                // request here.
                default:
                    throw new InvalidOperationException($"The stand-in reads no parameter of TDS type 0x{type:X2}.");
            }
        }

        private static DateTime DateOf(ReadOnlySpan<byte> value) =>
            DateTime.MinValue.AddDays(value[0] | (value[1] << 8) | (value[2] << 16));

        private static string Text(DateTime value) => value.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
    }
}
