// Stand-in for SQL Server, which can't be had on these machines: a small TDS 7.4 server on
// loopback that speaks the part of SQL Server's protocol that Mono's System.Data.SqlClient uses
// (prelogin, login, SQL batches, RPC, transactions, results, errors) and runs every statement in
// SQLite, after translating the T-SQL that the service and its schema send (see Translate.cs).
// Usage: SqlServer [port=1433] [database file] [schema.sql] [more .sql files...]
using System.Data.Common;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public static class Program
{
    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
        string dbFile = args.Length > 1 ? args[1] : "soldenia.db";
        var database = new Database(dbFile);
        database.Load(args.Skip(2));
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port}, database {dbFile}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client, database).Run()) { IsBackground = true }.Start();
        }
    }
}

/// <summary>The SQLite file, and the stored procedures that the schema creates.</summary>
public class Database
{
    private readonly string _connectionString;
    public readonly Dictionary<string, Procedure> Procedures = new(StringComparer.OrdinalIgnoreCase);

    public Database(string file)
    {
        _connectionString = new SqliteConnectionStringBuilder { DataSource = file, DefaultTimeout = 30 }.ToString();
    }

    public SqliteConnection Open()
    {
        var connection = new SqliteConnection(_connectionString);
        connection.Open();
        connection.CreateFunction("sqlserver_right", (string text, long count) =>
            text == null ? null : text.Substring(Math.Max(0, text.Length - (int)count)));
        using var pragma = connection.CreateCommand();
        pragma.CommandText = "PRAGMA journal_mode=WAL";
        pragma.ExecuteNonQuery();
        return connection;
    }

    /// <summary>Runs the .sql files (batches split by GO) on a new database file; on an existing
    /// one only the stored procedures are taken again.</summary>
    public void Load(IEnumerable<string> files)
    {
        using var connection = Open();
        bool fresh = !HasTables(connection);
        foreach (var file in files)
            foreach (var batch in Translate.SplitBatches(File.ReadAllText(file)))
            {
                var procedure = Procedure.Parse(batch);
                if (procedure != null)
                    Procedures[procedure.Name] = procedure;
                else if (fresh)
                {
                    using var command = connection.CreateCommand();
                    command.CommandText = Translate.Sql(batch);
                    command.ExecuteNonQuery();
                }
            }
    }

    private static bool HasTables(SqliteConnection connection)
    {
        using var command = connection.CreateCommand();
        command.CommandText = "select count(*) from sqlite_master where type='table'";
        return (long)command.ExecuteScalar() > 0;
    }
}

/// <summary>A stored procedure: its name and the SELECT of its body, run with the call's named parameters.</summary>
public class Procedure
{
    public string Name;
    public string Body;

    public static Procedure Parse(string batch)
    {
        var match = System.Text.RegularExpressions.Regex.Match(batch,
            @"^\s*create\s+proc(edure)?\s+(dbo\.)?\[?(\w+)\]?(.*?)\bas\b(.*)$",
            System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
        return match.Success ? new Procedure { Name = match.Groups[3].Value, Body = match.Groups[5].Value } : null;
    }
}

/// <summary>One client connection: reads TDS messages and answers them.</summary>
public class Session
{
    private const int PacketSize = 4096;
    private readonly TcpClient _client;
    private readonly NetworkStream _stream;
    private readonly Database _database;
    private SqliteConnection _connection;
    private SqliteTransaction _transaction;
    private long _transactionId;

    public Session(TcpClient client, Database database)
    {
        _client = client;
        _stream = client.GetStream();
        _database = database;
    }

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out byte[] body))
            {
                var reply = new TdsWriter();
                switch (type)
                {
                    case 0x12: PreLogin(reply); break;
                    // Any login is accepted without reading the login message, so the user,
                    // password and requested database are never checked. SQL Server verifies them
                    // and can refuse the login.
                    case 0x10: Login(reply); break;
                    case 0x01: Batch(body, reply); break;
                    case 0x03: Rpc(body, reply); break;
                    case 0x0E: TransactionManager(body, reply); break;
                    // Each request is answered before the next message is read, so an attention
                    // finds nothing running and only gets its acknowledgement. SQL Server cancels
                    // the request that is still in progress.
                    case 0x06: reply.Done(0x0020, 0, false); break; // attention
                    default: throw new InvalidDataException($"message type {type:X2}");
                }
                Send(reply.ToArray());
            }
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine("connection closed: " + ex.Message);
        }
        finally
        {
            _transaction?.Dispose();
            _connection?.Dispose();
            _client.Dispose();
        }
    }

    private bool ReadMessage(out byte type, out byte[] body)
    {
        var message = new MemoryStream();
        type = 0;
        var header = new byte[8];
        while (true)
        {
            if (!ReadExactly(header)) { body = null; return false; }
            type = header[0];
            int length = (header[2] << 8) | header[3];
            var data = new byte[length - 8];
            if (!ReadExactly(data)) { body = null; return false; }
            message.Write(data);
            if ((header[1] & 0x01) != 0) break;
        }
        body = message.ToArray();
        return true;
    }

    private bool ReadExactly(byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = _stream.Read(buffer, read, buffer.Length - read);
            if (n == 0) return false;
            read += n;
        }
        return true;
    }

    private void Send(byte[] body)
    {
        int offset = 0;
        byte packetId = 1;
        do
        {
            int chunk = Math.Min(PacketSize - 8, body.Length - offset);
            bool last = offset + chunk == body.Length;
            int length = chunk + 8;
            var packet = new byte[length];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)(length >> 8);
            packet[3] = (byte)length;
            packet[6] = packetId++;
            Array.Copy(body, offset, packet, 8, chunk);
            _stream.Write(packet);
            offset += chunk;
        } while (offset < body.Length);
    }

    private static void PreLogin(TdsWriter reply)
    {
        // Option headers (token, offset, length; big-endian), FF, then the data.
        byte[][] options = { new byte[] { 0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[0], new byte[] { 0x00 } };
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            reply.Byte((byte)i);
            reply.Byte((byte)(offset >> 8)); reply.Byte((byte)offset);
            reply.Byte((byte)(options[i].Length >> 8)); reply.Byte((byte)options[i].Length);
            offset += options[i].Length;
        }
        reply.Byte(0xFF);
        foreach (var option in options) reply.Bytes(option);
    }

    private void Login(TdsWriter reply)
    {
        reply.EnvChange(1, TdsWriter.BVarChar("SoldeNia"), TdsWriter.BVarChar("master"));
        reply.EnvChange(7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
        // The packet size is always 4096, whatever the client asked for. SQL Server normally takes
        // the size the client requests at login.
        reply.EnvChange(4, TdsWriter.BVarChar(PacketSize.ToString()), TdsWriter.BVarChar(PacketSize.ToString()));
        var name = TdsWriter.BVarChar("SqlServer stand-in");
        reply.Byte(0xAD);
        reply.UShort(1 + 4 + name.Length + 4);
        reply.Byte(1);
        reply.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        reply.Bytes(name);
        reply.Bytes(new byte[] { 0x0F, 0x00, 0x07, 0xD0 });
        reply.Done(0, 0, false);
    }

    private SqliteConnection Connection => _connection ??= _database.Open();

    private void Batch(byte[] body, TdsWriter reply)
    {
        var reader = new TdsReader(body);
        reader.SkipAllHeaders();
        string sql = Encoding.Unicode.GetString(body, reader.Position, body.Length - reader.Position);
        Execute(Translate.Sql(sql), new Dictionary<string, object>(), reply, false);
    }

    private void Rpc(byte[] body, TdsWriter reply)
    {
        var reader = new TdsReader(body);
        reader.SkipAllHeaders();
        int nameLength = reader.UShort();
        string procedure = nameLength == 0xFFFF ? (reader.UShort() == 10 ? "sp_executesql" : "?") : reader.Unicode(nameLength);
        reader.UShort(); // option flags
        var values = new List<KeyValuePair<string, object>>();
        while (reader.Position < body.Length)
        {
            string name = reader.BVarChar();
            reader.Byte(); // status flags
            values.Add(new(name, reader.TypedValue()));
        }
        string sql;
        var parameters = new Dictionary<string, object>();
        if (procedure == "sp_executesql")
        {
            sql = (string)values[0].Value;
            // The second sp_executesql argument, the parameter declarations, is skipped.
            // Parameters therefore keep the types they arrived with, instead of being converted to
            // the declared types as SQL Server does.
            foreach (var value in values.Skip(2)) parameters[value.Key] = value.Value;
        }
        else
        {
            string key = procedure.Replace("[", "").Replace("]", "");
            key = key.Substring(key.LastIndexOf('.') + 1);
            if (!_database.Procedures.TryGetValue(key, out var stored))
            {
                reply.Error(2812, $"Could not find stored procedure '{procedure}'.");
                reply.Done(0x0002, 0, true);
                return;
            }
            // A stored procedure runs only the text after AS in its CREATE statement, as SQLite
            // SQL. SQL Server runs the whole T-SQL body. A parameter the call leaves out gets no
            // declared default here, because SQLite binds an unset parameter as NULL.
            sql = stored.Body;
            foreach (var value in values) parameters[value.Key] = value.Value;
        }
        Execute(Translate.Sql(sql), parameters, reply, true);
    }

    private void Execute(string sql, Dictionary<string, object> parameters, TdsWriter reply, bool inProc)
    {
        try
        {
            using var command = Connection.CreateCommand();
            command.Transaction = _transaction;
            command.CommandText = sql;
            foreach (var parameter in parameters)
                command.Parameters.AddWithValue(Translate.ParameterName(parameter.Key), parameter.Value ?? DBNull.Value);
            using var reader = command.ExecuteReader();
            do
            {
                if (reader.FieldCount == 0) continue;
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
                var schema = reader.GetColumnSchema();
                var columns = Enumerable.Range(0, reader.FieldCount)
                    .Select(i => Column.For(reader.GetName(i), DeclaredType(schema[i]), rows.Select(r => r[i]))).ToArray();
                var results = new TdsWriter();
                results.Results(columns, rows);
                reply.Bytes(results.ToArray());
                reply.Done(0x0011, rows.Count, inProc);
            } while (reader.NextResult());
            int affected = reader.RecordsAffected;
            reply.Done(affected >= 0 ? 0x0010 : 0, Math.Max(affected, 0), inProc);
        }
        catch (Exception ex) when (ex is SqliteException || ex is FormatException || ex is InvalidCastException || ex is OverflowException)
        {
            Console.Error.WriteLine($"error: {ex.Message}\n  in: {sql}");
            // Every failure goes back as error number 50000 with SQLite's message. SQL Server
            // sends the number of the error that actually occurred.
            reply.Error(50000, ex.Message);
            reply.Done(0x0002, 0, inProc);
        }
        if (inProc)
        {
            reply.Byte(0x79);
            reply.Int(0);
            reply.Done(0, 0, false, 0xFE);
        }
    }

    /// <summary>The declared type of a table column, such as decimal(18,2); an expression has
    /// none, and Column.For works its type out from the values instead.</summary>
    private string DeclaredType(DbColumn schema)
    {
        if (schema.BaseColumnName == null) return null;
        using var command = Connection.CreateCommand();
        command.Transaction = _transaction;
        command.CommandText = "select type from pragma_table_info($table) where name = $column";
        command.Parameters.AddWithValue("$table", schema.BaseTableName);
        command.Parameters.AddWithValue("$column", schema.BaseColumnName);
        return command.ExecuteScalar() as string;
    }

    private void TransactionManager(byte[] body, TdsWriter reply)
    {
        var reader = new TdsReader(body);
        reader.SkipAllHeaders();
        int request = reader.UShort();
        var descriptor = BitConverter.GetBytes(_transactionId);
        switch (request)
        {
            case 5:
                _transaction = Connection.BeginTransaction();
                descriptor = BitConverter.GetBytes(++_transactionId);
                reply.EnvChange(8, Prefixed(descriptor), new byte[] { 0 });
                break;
            case 7:
                _transaction?.Commit();
                _transaction = null;
                reply.EnvChange(10, new byte[] { 0 }, Prefixed(descriptor));
                break;
            case 8:
                _transaction?.Rollback();
                _transaction = null;
                reply.EnvChange(9, new byte[] { 0 }, Prefixed(descriptor));
                break;
            default:
                throw new InvalidDataException($"transaction request {request}");
        }
        reply.Done(0, 0, false);
    }

    private static byte[] Prefixed(byte[] value) => new[] { (byte)value.Length }.Concat(value).ToArray();
}
