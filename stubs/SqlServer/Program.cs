// Stand-in for the SQL Server database server, which can't be had here. The framework keeps the
// invariant name System.Data.SqlClient for its own SqlClient, so the program's SQL Server branch
// reaches this server through the real SqlClient. It listens on 127.0.0.1 (port 1433 unless the
// first argument says otherwise), speaks the part of TDS 7.4 that SqlClient uses for the program
// (pre-login without encryption, login, SQL batches, sp_executesql calls) and runs every
// statement on PostgreSQL (127.0.0.1, port 5432 unless the second argument says otherwise)
// through Npgsql, logging in with the user, password and database that SqlClient sends.
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

var port = args.Length > 0 ? int.Parse(args[0]) : 1433;
var postgresPort = args.Length > 1 ? int.Parse(args[1]) : 5432;
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port}, PostgreSQL on 127.0.0.1:{postgresPort}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new TdsSession(client, postgresPort).Serve());
}

sealed class TdsSession(TcpClient client, int postgresPort)
{
    const int PacketSize = 4096;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly Regex Marker = new(@"('(?:[^']|'')*')|(?<![\w@])@([A-Za-z_]\w*)");
    readonly NetworkStream stream = client.GetStream();
    NpgsqlConnection? postgres;
    byte packetId;

    public void Serve()
    {
        try
        {
            while (Receive() is var (type, payload) && type != 0)
            {
                var response = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                switch (type)
                {
                    case 0x12: PreLogin(response); break;
                    case 0x10: Login(payload, response); break;
                    case 0x01: Execute(Encoding.Unicode.GetString(payload, AfterHeaders(payload), payload.Length - AfterHeaders(payload)), new(), response); break;
                    case 0x03: Rpc(payload, response); break;
                    // An attention only gets a DONE with the attention flag: each request has
                    // already run to its end before the next packet is read, so nothing is
                    // cancelled, where SQL Server stops the running request.
                    case 0x06: Done(response, 0x20, 0, 0); break;
                    default: return;
                }
                Send(((MemoryStream)response.BaseStream).ToArray());
                if (type == 0x10 && postgres == null) return;
            }
        }
        catch (Exception ex) when (ex is IOException or EndOfStreamException) { }
        finally
        {
            postgres?.Dispose();
            client.Dispose();
        }
    }

    (byte, byte[]) Receive()
    {
        var message = new MemoryStream();
        byte type = 0, status = 0;
        var header = new byte[8];
        while ((status & 0x01) == 0)
        {
            if (!ReadExactly(header)) return (0, Array.Empty<byte>());
            type = header[0];
            status = header[1];
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadExactly(body)) return (0, Array.Empty<byte>());
            message.Write(body);
        }
        return (type, message.ToArray());
    }

    bool ReadExactly(byte[] buffer)
    {
        for (int read = 0, n; read < buffer.Length; read += n)
            if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0) return false;
        return true;
    }

    void Send(byte[] payload)
    {
        var offset = 0;
        do
        {
            var size = Math.Min(PacketSize - 8, payload.Length - offset);
            var last = offset + size == payload.Length;
            var length = size + 8;
            stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)(length >> 8), (byte)length, 0, 0x33, ++packetId, 0 });
            stream.Write(payload, offset, size);
            offset += size;
        } while (offset < payload.Length);
    }

    static void PreLogin(BinaryWriter w)
    {
        // Options: version, encryption "not supported", instance OK, thread id, MARS off.
        byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, Array.Empty<byte>(), new byte[] { 0 } };
        var offset = data.Length * 5 + 1;
        for (var i = 0; i < data.Length; i++)
        {
            w.Write((byte)i);
            w.Write(new[] { (byte)(offset >> 8), (byte)offset, (byte)(data[i].Length >> 8), (byte)data[i].Length });
            offset += data[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (var d in data) w.Write(d);
    }

    void Login(byte[] p, BinaryWriter w)
    {
        string Field(int at, bool password = false)
        {
            int offset = BitConverter.ToUInt16(p, at), chars = BitConverter.ToUInt16(p, at + 2);
            var bytes = p.Skip(offset).Take(chars * 2).ToArray();
            if (password)
                for (var i = 0; i < bytes.Length; i++)
                {
                    var b = bytes[i] ^ 0xA5;
                    bytes[i] = (byte)((b & 0x0F) << 4 | b >> 4);
                }
            return Encoding.Unicode.GetString(bytes);
        }
        string user = Field(40), database = Field(68);
        var connection = new NpgsqlConnection(new NpgsqlConnectionStringBuilder
        {
            Host = "127.0.0.1", Port = postgresPort, Username = user, Password = Field(44, true), Database = database, Pooling = false,
        }.ConnectionString);
        try
        {
            connection.Open();
        }
        catch (Exception ex)
        {
            connection.Dispose();
            Error(w, 18456, 14, $"Login failed for user '{user}'. {ex.Message}");
            Done(w, 0x02, 0, 0);
            return;
        }
        postgres = connection;
        EnvChange(w, 1, BVarChar(database), BVarChar("master"));
        EnvChange(w, 7, new[] { (byte)Collation.Length }.Concat(Collation).ToArray(), new byte[] { 0 });
        EnvChange(w, 4, BVarChar(PacketSize.ToString()), BVarChar(PacketSize.ToString()));
        var name = BVarChar("Microsoft SQL Server");
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + name.Length + 4));
        w.Write(new byte[] { 1, 0x74, 0, 0, 0x04 });
        w.Write(name);
        w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        Done(w, 0, 0, 0);
    }

    static int AfterHeaders(byte[] p) => BitConverter.ToInt32(p, 0);

    void Rpc(byte[] p, BinaryWriter w)
    {
        var r = new BinaryReader(new MemoryStream(p), Encoding.Unicode);
        r.BaseStream.Position = AfterHeaders(p);
        var nameLength = r.ReadUInt16();
        var procedure = nameLength == 0xFFFF ? r.ReadUInt16().ToString() : Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
        r.ReadUInt16();
        var parameters = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
        var values = new List<object?>();
        while (r.BaseStream.Position < p.Length)
        {
            var name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte();
            var value = ReadValue(r);
            values.Add(value);
            // The first value is the statement and the second, the declaration list, is skipped
            // unread; SQL Server checks values against that list, while this stub binds each value
            // with the type its own TDS token carried.
            if (values.Count > 2) parameters[name.TrimStart('@')] = value;
        }
        // Only sp_executesql, by name or as procedure id 10, is run; any other procedure gets
        // error 2812 here, where SQL Server would run it.
        if (procedure != "10" && !procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            Error(w, 2812, 16, $"Could not find stored procedure '{procedure}'.");
            Done(w, 0x02, 0, 0);
            return;
        }
        Execute((string)values[0]!, parameters, w);
    }

    static object? ReadValue(BinaryReader r)
    {
        var type = r.ReadByte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F:
            {
                r.ReadByte();
                var length = r.ReadByte();
                if (length == 0) return null;
                var bytes = r.ReadBytes(length);
                return (type, length) switch
                {
                    (0x26, 1) => bytes[0], (0x26, 2) => BitConverter.ToInt16(bytes), (0x26, 4) => BitConverter.ToInt32(bytes),
                    (0x26, _) => BitConverter.ToInt64(bytes), (0x68, _) => bytes[0] != 0,
                    (0x6D, 4) => BitConverter.ToSingle(bytes), (0x6D, _) => BitConverter.ToDouble(bytes),
                    (_, 4) => new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(bytes)).AddMinutes(BitConverter.ToUInt16(bytes, 2)),
                    _ => new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(bytes)).AddMilliseconds(Math.Round(BitConverter.ToInt32(bytes, 4) * 10 / 3.0)),
                };
            }
            case 0x6A: case 0x6C:
            {
                r.ReadBytes(2);
                var scale = r.ReadByte();
                var length = r.ReadByte();
                if (length == 0) return null;
                var positive = r.ReadByte() == 1;
                var magnitude = new BigInteger(r.ReadBytes(length - 1), isUnsigned: true);
                var value = (decimal)magnitude / (decimal)Math.Pow(10, scale);
                return positive ? value : -value;
            }
            case 0x2A: case 0x28:
            {
                var scale = type == 0x2A ? r.ReadByte() : 0;
                var length = r.ReadByte();
                if (length == 0) return null;
                var bytes = r.ReadBytes(length);
                var time = new byte[8];
                Array.Copy(bytes, time, length - 3);
                var days = bytes[length - 3] | bytes[length - 2] << 8 | bytes[length - 1] << 16;
                return new DateTime(1, 1, 1).AddDays(days).AddTicks(BitConverter.ToInt64(time) * (long)Math.Pow(10, 7 - scale));
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
            {
                var max = r.ReadUInt16();
                r.ReadBytes(5);
                var bytes = max == 0xFFFF ? ReadPlp(r) : ReadShort(r);
                if (bytes == null) return null;
                return type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }
            case 0xA5: case 0xAD:
                return r.ReadUInt16() == 0xFFFF ? ReadPlp(r) : ReadShort(r);
            default:
                throw new NotSupportedException($"TDS type 0x{type:X2}");
        }
    }

    static byte[]? ReadShort(BinaryReader r)
    {
        var length = r.ReadUInt16();
        return length == 0xFFFF ? null : r.ReadBytes(length);
    }

    static byte[]? ReadPlp(BinaryReader r)
    {
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        var data = new MemoryStream();
        for (uint chunk; (chunk = r.ReadUInt32()) != 0;) data.Write(r.ReadBytes((int)chunk));
        return data.ToArray();
    }

    void Execute(string sql, Dictionary<string, object?> parameters, BinaryWriter w)
    {
        try
        {
            using var command = new NpgsqlCommand { Connection = postgres };
            // Each @name outside a quoted literal becomes $1, $2 and so on, and the text runs on
            // PostgreSQL, so T-SQL that SQL Server accepts but PostgreSQL does not fails here.
            command.CommandText = Marker.Replace(sql, m =>
            {
                if (m.Groups[1].Success) return m.Value;
                if (!parameters.TryGetValue(m.Groups[2].Value, out var value))
                    throw new ArgumentException($"Must declare the scalar variable \"{m.Value}\".");
                command.Parameters.Add(new NpgsqlParameter { Value = value ?? DBNull.Value });
                return "$" + command.Parameters.Count;
            });
            // Only the first result is sent back, where SQL Server sends a result and a DONE for
            // each statement of a batch.
            using var reader = command.ExecuteReader();
            if (reader.FieldCount == 0)
            {
                Done(w, 0x10, 0xC3, reader.RecordsAffected);
                return;
            }
            var types = Enumerable.Range(0, reader.FieldCount).Select(reader.GetFieldType).ToArray();
            w.Write((byte)0x81);
            w.Write((ushort)types.Length);
            for (var i = 0; i < types.Length; i++)
            {
                w.Write(0);
                w.Write((ushort)1);
                switch (Type.GetTypeCode(types[i]))
                {
                    // smallint goes out as a 4-byte int, so the client reads Int32 where SQL
                    // Server sends a 2-byte smallint.
                    case TypeCode.Int16: case TypeCode.Int32: w.Write(new byte[] { 0x26, 4 }); break;
                    case TypeCode.Int64: w.Write(new byte[] { 0x26, 8 }); break;
                    case TypeCode.Boolean: w.Write(new byte[] { 0x68, 1 }); break;
                    // real, double and numeric all go out as 8-byte float, so the client gets
                    // double where SQL Server sends real as 4-byte float and decimal with its
                    // precision and scale.
                    case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal: w.Write(new byte[] { 0x6D, 8 }); break;
                    case TypeCode.DateTime: w.Write(new byte[] { 0x6F, 8 }); break;
                    // Every other type, uuid among them, is declared nvarchar(4000) and sent as
                    // text, where SQL Server keeps its uniqueidentifier type.
                    default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
                }
                w.Write(BVarChar(reader.GetName(i)));
            }
            var rows = 0;
            while (reader.Read())
            {
                rows++;
                w.Write((byte)0xD1);
                for (var i = 0; i < types.Length; i++)
                {
                    var value = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    switch (Type.GetTypeCode(types[i]))
                    {
                        case TypeCode.Int16: case TypeCode.Int32:
                            if (value == null) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToInt32(value)); }
                            break;
                        case TypeCode.Int64:
                            if (value == null) w.Write((byte)0); else { w.Write((byte)8); w.Write((long)value); }
                            break;
                        case TypeCode.Boolean:
                            if (value == null) w.Write((byte)0); else { w.Write((byte)1); w.Write((bool)value); }
                            break;
                        case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                            if (value == null) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(value)); }
                            break;
                        case TypeCode.DateTime:
                            if (value == null) { w.Write((byte)0); break; }
                            var date = (DateTime)value;
                            w.Write((byte)8);
                            w.Write((int)(date.Date - new DateTime(1900, 1, 1)).TotalDays);
                            w.Write((int)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3));
                            break;
                        default:
                            if (value == null) { w.Write((ushort)0xFFFF); break; }
                            var text = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)!;
                            // Text past 4000 characters is cut off, where SQL Server sends a
                            // longer nvarchar(max) value whole.
                            var bytes = Encoding.Unicode.GetBytes(text.Length > 4000 ? text[..4000] : text);
                            w.Write((ushort)bytes.Length);
                            w.Write(bytes);
                            break;
                    }
                }
            }
            Done(w, 0x10, 0xC1, rows);
        }
        catch (Exception ex) when (ex is PostgresException or NpgsqlException or ArgumentException or InvalidOperationException or NotSupportedException)
        {
            // PostgreSQL errors all carry number 50000 and other caught failures 137, so code that
            // checks for SQL Server's own error numbers won't match them.
            Error(w, ex is PostgresException ? 50000 : 137, 16, ex.Message);
            Done(w, 0x02, 0, 0);
        }
    }

    static byte[] BVarChar(string text) => new[] { (byte)text.Length }.Concat(Encoding.Unicode.GetBytes(text)).ToArray();

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + newValue.Length + oldValue.Length));
        w.Write(type);
        w.Write(newValue);
        w.Write(oldValue);
    }

    static void Error(BinaryWriter w, int number, byte severity, string message)
    {
        var text = Encoding.Unicode.GetBytes(message);
        var server = BVarChar("127.0.0.1");
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4));
        w.Write(number);
        w.Write((byte)1);
        w.Write(severity);
        w.Write((ushort)message.Length);
        w.Write(text);
        w.Write(server);
        w.Write((byte)0);
        w.Write(1);
    }

    static void Done(BinaryWriter w, ushort status, ushort command, long rows)
    {
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write(command);
        w.Write(rows);
    }
}
