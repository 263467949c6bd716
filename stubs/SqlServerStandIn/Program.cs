// Stand-in for Microsoft SQL Server, which no registry here serves: a small TDS 7.4 server that
// System.Data.SqlClient connects to over TCP, running each statement it receives on SQLite.
// Usage: SqlServerStandIn PORT DATABASE_FILE SCHEMA_SCRIPT (the T-SQL script, run at start).
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

/// <summary>
/// Accepts TDS connections on loopback, serves each on its own thread, and reassembles packets into
/// messages. It answers prelogin, login, SQL batch, RPC and attention messages with a token stream,
/// which Send splits into 4096-byte packets. Each statement goes through Translate and then runs on
/// the one shared SQLite connection.
/// </summary>
static class Program
{
    static SqliteConnection db;
    static readonly object dbLock = new object();
    // SQL_Latin1_General_CP1_CI_AS
    static readonly byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime sqlEpoch = new DateTime(1900, 1, 1);

    static void Main(string[] args)
    {
        db = new SqliteConnection("Data Source=" + args[1]);
        db.Open();
        using (var cmd = db.CreateCommand())
        {
            cmd.CommandText = Translate(File.ReadAllText(args[2]));
            cmd.ExecuteNonQuery();
        }
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        {
            NetworkStream stream = client.GetStream();
            try
            {
                while (true)
                {
                    byte[] message = ReadMessage(stream, out int type);
                    if (message == null) return;
                    var output = new MemoryStream();
                    var w = new BinaryWriter(output);
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        // The LOGIN7 message is ignored, so any user, password and database are
                        // accepted, whereas SQL Server checks the credentials and rejects a failed
                        // login.
                        case 0x10: Login(w); break;
                        case 0x01: int texto = AllHeaders(message); Run(w, Encoding.Unicode.GetString(message, texto, message.Length - texto), null, false); break;
                        case 0x03: Rpc(w, message); break;
                        case 0x06: Done(w, 0xFD, 0x0020, 0); break;
                        // Any other message type, such as a transaction manager request, ends the
                        // connection silently because Serve swallows the IOException; SQL Server
                        // handles these.
                        default: throw new IOException("unsupported TDS packet type " + type);
                    }
                    Send(stream, output.ToArray());
                }
            }
            catch (IOException) { }
        }
    }

    static byte[] ReadMessage(Stream stream, out int type)
    {
        var message = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        while (true)
        {
            if (!ReadFully(stream, header)) return null;
            type = header[0];
            byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadFully(stream, body)) return null;
            message.Write(body, 0, body.Length);
            if ((header[1] & 0x01) != 0) return message.ToArray();
        }
    }

    static bool ReadFully(Stream stream, byte[] buffer)
    {
        for (int read = 0, n; read < buffer.Length; read += n)
            if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0) return false;
        return true;
    }

    static void Send(Stream stream, byte[] data)
    {
        const int maxBody = 4096 - 8;
        byte packetId = 1;
        int offset = 0;
        do
        {
            int length = Math.Min(maxBody, data.Length - offset);
            bool last = offset + length == data.Length;
            byte[] packet = new byte[length + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((length + 8) >> 8);
            packet[3] = (byte)(length + 8);
            packet[6] = packetId++;
            Array.Copy(data, offset, packet, 8, length);
            stream.Write(packet, 0, packet.Length);
            offset += length;
        } while (offset < data.Length);
    }

    // PRELOGIN answer: version 11.0 and encryption not supported.
    static void PreLogin(BinaryWriter w)
    {
        w.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 11, 0, 0, 0, 0, 0, 0x02 });
    }

    static void Login(BinaryWriter w)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)8);
        w.Write((byte)7);
        w.Write((byte)collation.Length);
        w.Write(collation);
        w.Write((byte)0);

        string name = "SQL Server stand-in";
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + 1 + name.Length * 2 + 4));
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        BVarChar(w, name);
        w.Write(new byte[] { 11, 0, 0, 0 });
        Done(w, 0xFD, 0, 0);
    }

    static int AllHeaders(byte[] message)
    {
        return BitConverter.ToInt32(message, 0);
    }

    // RPC: sp_executesql (by id 10 or by name) with the statement, its declarations and its values.
    static void Rpc(BinaryWriter w, byte[] message)
    {
        var r = new BinaryReader(new MemoryStream(message));
        r.BaseStream.Position = AllHeaders(message);
        int nameLength = r.ReadUInt16();
        string proc = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
        r.ReadUInt16();
        var values = new List<KeyValuePair<string, object>>();
        while (r.BaseStream.Position < message.Length)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte();
            values.Add(new KeyValuePair<string, object>(name, ReadValue(r)));
        }
        // Only sp_executesql runs here, while SQL Server executes any stored procedure the RPC
        // names.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0)
            Error(w, 0xFE, "procedure not supported by the stand-in: " + proc);
        else
            Run(w, (string)values[0].Value, values.Skip(2), true);
    }

    // A parameter's TYPE_INFO and value, for the types AddWithValue sends.
    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: // INTN
            case 0x6D: // FLTN
            case 0x6F: // DATETIMN
                r.ReadByte();
                int length = r.ReadByte();
                if (length == 0) return DBNull.Value;
                byte[] bytes = r.ReadBytes(length);
                if (type == 0x26) return length == 8 ? BitConverter.ToInt64(bytes, 0) : length == 4 ? BitConverter.ToInt32(bytes, 0) : length == 2 ? BitConverter.ToInt16(bytes, 0) : bytes[0];
                if (type == 0x6D) return length == 8 ? BitConverter.ToDouble(bytes, 0) : BitConverter.ToSingle(bytes, 0);
                return sqlEpoch.AddDays(BitConverter.ToInt32(bytes, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(bytes, 4) * 10 / 3.0));
            case 0xE7: // NVARCHAR
            case 0xEF: // NCHAR
            case 0xA5: // BIGVARBINARY
            case 0xAD: // BIGBINARY
                bool binary = type == 0xA5 || type == 0xAD;
                int maxLength = r.ReadUInt16();
                if (!binary) r.ReadBytes(5);
                byte[] data = maxLength == 0xFFFF ? ReadPlp(r) : ReadShortData(r);
                if (data == null) return DBNull.Value;
                return binary ? data : Encoding.Unicode.GetString(data);
            // Other parameter types, such as bit or decimal, throw and drop the connection, where
            // SQL Server accepts them.
            default:
                throw new IOException("parameter type not supported by the stand-in: 0x" + type.ToString("X2"));
        }
    }

    static byte[] ReadShortData(BinaryReader r)
    {
        int length = r.ReadUInt16();
        return length == 0xFFFF ? null : r.ReadBytes(length);
    }

    static byte[] ReadPlp(BinaryReader r)
    {
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        var data = new MemoryStream();
        for (int chunk; (chunk = r.ReadInt32()) != 0;)
            data.Write(r.ReadBytes(chunk), 0, chunk);
        return data.ToArray();
    }

    // T-SQL to SQLite: IDENTITY keys, (MAX) lengths, and INSERT ... VALUES without the identity column.
    static string Translate(string sql)
    {
        sql = Regex.Replace(sql, @"\bINT\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        // Only these T-SQL forms are rewritten; any other T-SQL reaches SQLite unchanged.
        sql = Regex.Replace(sql, @"\(\s*MAX\s*\)", "", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bCREATE\s+TABLE\b", "CREATE TABLE IF NOT EXISTS", RegexOptions.IgnoreCase);
        return Regex.Replace(sql, @"\bINSERT\s+INTO\s+(\w+)\s+VALUES\b", m => "INSERT INTO " + m.Groups[1].Value + " (" + string.Join(", ", InsertColumns(m.Groups[1].Value)) + ") VALUES", RegexOptions.IgnoreCase);
    }

    static List<string> InsertColumns(string table)
    {
        var columns = new List<string>();
        using (var cmd = db.CreateCommand())
        {
            cmd.CommandText = "PRAGMA table_info(" + table + ")";
            using (var reader = cmd.ExecuteReader())
                while (reader.Read())
                    if (!(reader.GetInt64(5) == 1 && reader.GetString(2).Equals("INTEGER", StringComparison.OrdinalIgnoreCase)))
                        columns.Add(reader.GetString(1));
        }
        return columns;
    }

    static void Run(BinaryWriter w, string sql, IEnumerable<KeyValuePair<string, object>> values, bool rpc)
    {
        byte done = (byte)(rpc ? 0xFF : 0xFD);
        // One lock over every connection makes statements run one at a time, unlike SQL Server,
        // which serves sessions concurrently.
        lock (dbLock)
        {
            try
            {
                using (var cmd = db.CreateCommand())
                {
                    cmd.CommandText = Translate(sql);
                    if (values != null)
                        foreach (var value in values)
                            cmd.Parameters.AddWithValue(value.Key, value.Value);
                    using (var reader = cmd.ExecuteReader())
                    {
                        do
                        {
                            if (reader.FieldCount > 0)
                                Done(w, done, 0x11, WriteResults(w, reader));
                        } while (reader.NextResult());
                        if (reader.RecordsAffected >= 0)
                            Done(w, done, (ushort)(rpc ? 0x11 : 0x10), reader.RecordsAffected);
                        else if (!rpc)
                            Done(w, done, 0, 0);
                    }
                }
            }
            catch (SqliteException e)
            {
                Error(w, rpc ? (byte)0xFE : done, e.Message);
                return;
            }
        }
        if (rpc)
        {
            w.Write((byte)0x79);
            w.Write(0);
            Done(w, 0xFE, 0, 0);
        }
    }

    // Column types from the declared types, so that the client's casts hold: int, double, DateTime, string, byte[].
    static int WriteResults(BinaryWriter w, SqliteDataReader reader)
    {
        char[] kinds = new char[reader.FieldCount];
        w.Write((byte)0x81);
        w.Write((ushort)reader.FieldCount);
        for (int i = 0; i < reader.FieldCount; i++)
        {
            string declared = reader.GetDataTypeName(i).ToUpperInvariant();
            kinds[i] = declared.Contains("INT") ? 'i' : declared.Contains("FLOAT") || declared.Contains("REAL") ? 'f' : declared.Contains("DATE") ? 'd' : declared.Contains("BINARY") || declared.Contains("BLOB") ? 'b' : 's';
            w.Write(0);
            w.Write((ushort)0x0001);
            switch (kinds[i])
            {
                // Every integer column is sent as a 4-byte int whatever its declared width,
                // whereas SQL Server sends bigint as 8 bytes.
                case 'i': w.Write(new byte[] { 0x26, 4 }); break;
                case 'f': w.Write(new byte[] { 0x6D, 8 }); break;
                case 'd': w.Write(new byte[] { 0x6F, 8 }); break;
                case 'b': w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
                default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(collation); break;
            }
            BVarChar(w, reader.GetName(i));
        }
        int rows = 0;
        for (; reader.Read(); rows++)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < kinds.Length; i++)
            {
                bool isNull = reader.IsDBNull(i);
                switch (kinds[i])
                {
                    case 'i': w.Write((byte)(isNull ? 0 : 4)); if (!isNull) w.Write((int)reader.GetInt64(i)); break;
                    case 'f': w.Write((byte)(isNull ? 0 : 8)); if (!isNull) w.Write(reader.GetDouble(i)); break;
                    case 'd':
                        w.Write((byte)(isNull ? 0 : 8));
                        if (isNull) break;
                        DateTime date = reader.GetDateTime(i);
                        w.Write((date.Date - sqlEpoch).Days);
                        w.Write((uint)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3));
                        break;
                    case 'b':
                        if (isNull) { w.Write(ulong.MaxValue); break; }
                        byte[] data = reader.GetFieldValue<byte[]>(i);
                        w.Write((ulong)data.Length);
                        if (data.Length > 0) { w.Write(data.Length); w.Write(data); }
                        w.Write(0);
                        break;
                    default:
                        if (isNull) { w.Write((ushort)0xFFFF); break; }
                        byte[] text = Encoding.Unicode.GetBytes(reader.GetString(i));
                        w.Write((ushort)text.Length);
                        w.Write(text);
                        break;
                }
            }
        }
        return rows;
    }

    static void Done(BinaryWriter w, byte token, ushort status, long count)
    {
        w.Write(token);
        w.Write(status);
        w.Write((ushort)0);
        w.Write(count);
    }

    static void Error(BinaryWriter w, byte doneToken, string message)
    {
        string server = "standin";
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        // Every error gets number 50000, state 1 and severity 16, whatever SQLite reported, unlike
        // SQL Server's distinct error numbers.
        w.Write(50000);
        w.Write((byte)1);
        w.Write((byte)16);
        w.Write((ushort)message.Length);
        w.Write(Encoding.Unicode.GetBytes(message));
        BVarChar(w, server);
        w.Write((byte)0);
        w.Write(1);
        Done(w, doneToken, 0x0002, 0);
    }

    static void BVarChar(BinaryWriter w, string text)
    {
        w.Write((byte)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
    }
}
