// Stands in for Microsoft SQL Server: one client connection. Its requests run, one at a time, on
// one MariaDB session of its own.
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

record Message(byte Type, bool Reset, byte[] Body);

class Param
{
    public string Name;
    public TypeInfo Type;
    public object Value;
}

class Session(TcpClient client, Settings settings)
{
    readonly Stream net = client.GetStream();
    MySqlConnection db;
    int packetSize = 4096;
    byte packetId;
    long transaction;
    int handles;
    bool inTransaction;
    readonly Dictionary<int, string> prepared = new();

    public async Task RunAsync()
    {
        try
        {
            var next = ReadMessageAsync();
            while (await next is { } msg)
            {
                next = ReadMessageAsync();
                if (msg.Type == 0x06) { await SendAsync(AttentionDone()); continue; }
                using var cancel = new CancellationTokenSource();
                var work = Task.Run(() => HandleAsync(msg, cancel.Token));
                if (await Task.WhenAny(work, next) == next && (await next)?.Type == 0x06)
                {
                    // Attention: the answer under way is dropped, and the client waits for DONE(ATTN).
                    cancel.Cancel();
                    try { await work; } catch { }
                    next = ReadMessageAsync();
                    await SendAsync(AttentionDone());
                    continue;
                }
                await SendAsync(await work);
            }
        }
        catch (Exception ex) when (ex is IOException or SocketException) { }
        catch (Exception ex) { Console.WriteLine(ex); }
        finally
        {
            if (inTransaction) try { await ExecAsync("ROLLBACK"); } catch { }
            db?.Dispose();
            client.Dispose();
        }
    }

    static byte[] AttentionDone()
    {
        var w = new TdsWriter();
        w.Done(0xFD, 0x20, 0, 0);
        return w.ToArray();
    }

    async Task<byte[]> HandleAsync(Message m, CancellationToken ct)
    {
        var w = new TdsWriter();
        try
        {
            if (m.Type == 0x12)
                return [0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF,
                    15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0]; // PRELOGIN: encryption NOT_SUP, so no TLS
            if (m.Type == 0x10) { await LoginAsync(m.Body, w); return w.ToArray(); }
            if (db.State != ConnectionState.Open) await db.OpenAsync(ct);
            if (m.Reset)
            {
                await db.ResetConnectionAsync(ct);
                inTransaction = false;
                prepared.Clear();
            }
            var r = new TdsReader(m.Body, BitConverter.ToInt32(m.Body, 0)); // after ALL_HEADERS
            switch (m.Type)
            {
                case 0x01: await ExecuteAsync(Encoding.Unicode.GetString(m.Body, r.Pos, m.Body.Length - r.Pos), [], w, 0xFD, ct); break;
                case 0x03: await RpcAsync(r, w, ct); break;
                case 0x0E: await TransactionAsync(r, w); break;
                default: throw new NotSupportedException($"TDS message type {m.Type}");
            }
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            w = new TdsWriter();
            // Errors carry MariaDB's own error numbers, or 50000, rather than the numbers SQL
            // Server gives for the same fault.
            w.Error(ex is MySqlException my ? my.Number : 50000, ex.Message);
            w.Done(0xFD, 0x02, 0, 0);
        }
        return w.ToArray();
    }

    // LOGIN7: any login is accepted; its database is created in MariaDB when missing.
    async Task LoginAsync(byte[] b, TdsWriter w)
    {
        string database = Encoding.Unicode.GetString(b, BitConverter.ToUInt16(b, 68), BitConverter.ToUInt16(b, 70) * 2);
        if (database == "") database = "master";
        var cs = new MySqlConnectionStringBuilder
        {
            Server = settings.MariaDbHost, Port = (uint)settings.MariaDbPort,
            UserID = settings.MariaDbUser, Password = settings.MariaDbPassword,
            AllowUserVariables = true, GuidFormat = MySqlGuidFormat.None, ConvertZeroDateTime = true,
            NoBackslashEscapes = true, DefaultCommandTimeout = 0,
        };
        try
        {
            await using (var c = new MySqlConnection(cs.ConnectionString))
            {
                await c.OpenAsync();
                await new MySqlCommand($"CREATE DATABASE IF NOT EXISTS `{database.Replace("`", "``")}`", c).ExecuteNonQueryAsync();
            }
            cs.Database = database;
            db = new MySqlConnection(cs.ConnectionString);
            await db.OpenAsync();
        }
        catch (Exception ex)
        {
            w.Error(18456, "Login failed: " + ex.Message, 14);
            w.Done(0xFD, 0x02, 0, 0);
            return;
        }
        packetSize = Math.Clamp(BitConverter.ToInt32(b, 8), 512, 32767);
        w.EnvChange(1, TdsWriter.BV(database), TdsWriter.BV("master"));
        w.EnvChange(7, TdsWriter.VB(TypeInfo.Collation), TdsWriter.VB([]));
        w.LoginAck();
        w.EnvChange(4, TdsWriter.BV(packetSize.ToString()), TdsWriter.BV("4096"));
        w.Done(0xFD, 0, 0, 0);
    }

    // Runs each statement of sql, writing its result sets and its DONE (done: DONE or DONEINPROC).
    // The first error ends the batch.
    async Task<bool> ExecuteAsync(string sql, List<Param> ps, TdsWriter w, byte done, CancellationToken ct)
    {
        var statements = Split(Rewrites.Apply(sql));
        if (statements.Count == 0) w.Done(done, 0, 0, 0);
        foreach (var statement in statements)
        {
            try
            {
                await using var cmd = new MySqlCommand(statement, db);
                foreach (var p in ps.Where(p => p.Type.Columns == null)) cmd.Parameters.AddWithValue(p.Name, p.Value ?? DBNull.Value);
                await using var rd = await cmd.ExecuteReaderAsync(ct);
                bool resultSet = false;
                do
                {
                    if (rd.FieldCount == 0) continue;
                    resultSet = true;
                    var schema = await rd.GetColumnSchemaAsync(ct);
                    var types = schema.Select(TypeInfo.ForColumn).ToList();
                    w.ColMetadata(types, schema.Select(c => c.ColumnName).ToList());
                    long rows = 0;
                    for (; await rd.ReadAsync(ct); rows++) w.Row(types, rd);
                    w.Done(done, 0x10, 0xC1, rows);
                } while (await rd.NextResultAsync(ct));
                await rd.CloseAsync();
                if (resultSet) continue;
                bool dml = Regex.IsMatch(statement, @"^\s*(insert|update|delete|replace)\b", RegexOptions.IgnoreCase);
                w.Done(done, dml ? 0x10 : 0, dml ? 0xC3 : 0, dml ? rd.RecordsAffected : 0);
            }
            catch (Exception ex) when (ex is MySqlException or InvalidCastException or FormatException or OverflowException)
            {
                w.Error(ex is MySqlException my ? my.Number : 50000, ex.Message);
                w.Done(done, 0x02, 0, 0);
                return false;
            }
        }
        return true;
    }

    // Statements are split at ';' outside quotes, [names] and comments. A CREATE PROCEDURE,
    // FUNCTION or TRIGGER takes the whole batch, as on SQL Server.
    static List<string> Split(string sql)
    {
        if (Regex.IsMatch(sql, @"^\s*create\s+(or\s+replace\s+)?(definer\s*=\s*\S+\s+)?(procedure|function|trigger)\b", RegexOptions.IgnoreCase))
            return [sql];
        var list = new List<string>();
        int start = 0;
        for (int i = 0; i <= sql.Length; i++)
        {
            if (i == sql.Length || sql[i] == ';')
            {
                if (!string.IsNullOrWhiteSpace(sql[start..i])) list.Add(sql[start..i]);
                start = i + 1;
                continue;
            }
            string end = sql[i] switch { '\'' => "'", '"' => "\"", '`' => "`", '[' => "]", _ => null };
            if (end == null && sql[i] == '-' && i + 1 < sql.Length && sql[i + 1] == '-') end = "\n";
            if (end == null && sql[i] == '/' && i + 1 < sql.Length && sql[i + 1] == '*') { end = "*/"; i++; }
            if (end == null) continue;
            int close = sql.IndexOf(end, i + 1, StringComparison.Ordinal);
            i = close < 0 ? sql.Length - 1 : close + end.Length - 1;
        }
        return list;
    }

    async Task RpcAsync(TdsReader r, TdsWriter w, CancellationToken ct)
    {
        int nameLength = r.UShort();
        int id = nameLength == 0xFFFF ? r.UShort() : 0;
        string name = id == 0 ? r.Chars(nameLength) : null;
        r.UShort(); // option flags
        var ps = new List<Param>();
        while (r.More)
        {
            var p = new Param { Name = r.BVarChar() };
            r.Byte(); // status: output parameters are known from the MariaDB procedure
            p.Type = TypeInfo.Read(r);
            p.Value = p.Type.ReadValue(r);
            ps.Add(p);
        }
        await TablesAsync(ps);
        switch (id)
        {
            case 0: await CallAsync(name, ps, w, ct); break;
            case 10: await ExecuteAsync((string)ps[0].Value, ps[2..], w, 0xFF, ct); break; // sp_executesql
            case 13: // sp_prepexec
                int handle = ++handles;
                prepared[handle] = (string)ps[2].Value;
                await ExecuteAsync(prepared[handle], ps[3..], w, 0xFF, ct);
                w.ReturnValue(0, ps[0].Name, ps[0].Type, handle);
                break;
            case 12: await ExecuteAsync(prepared[Convert.ToInt32(ps[0].Value)], ps[1..], w, 0xFF, ct); break; // sp_execute
            case 15: prepared.Remove(Convert.ToInt32(ps[0].Value)); break; // sp_unprepare
            // Only sp_executesql, sp_prepexec, sp_execute, sp_unprepare and named procedures run;
            // other system procedure ids SQL Server accepts, such as sp_prepare, are refused.
            default: throw new NotSupportedException($"RPC procedure id {id}");
        }
        // The return status is always 0, unlike SQL Server, which returns the procedure's RETURN
        // value.
        w.ReturnStatus(0);
        w.Done(0xFE, 0, 0, 0);
    }

    // A named procedure runs as CALL. The client's parameters are matched by name (without '@',
    // any case) to the MariaDB procedure's; output ones come back as RETURNVALUE.
    async Task CallAsync(string name, List<Param> ps, TdsWriter w, CancellationToken ct)
    {
        // Any schema or database part of the name is dropped, and the procedure is looked up in
        // the current database only, unlike SQL Server.
        name = name.Split('.')[^1].Trim('[', ']');
        var args = new List<string>();
        var outs = new List<Param>();
        await using (var q = new MySqlCommand("select PARAMETER_NAME, PARAMETER_MODE from information_schema.PARAMETERS " +
            "where SPECIFIC_SCHEMA=database() and SPECIFIC_NAME=@name and ROUTINE_TYPE='PROCEDURE' order by ORDINAL_POSITION", db))
        {
            q.Parameters.AddWithValue("@name", name);
            await using var rd = await q.ExecuteReaderAsync(ct);
            while (await rd.ReadAsync(ct))
            {
                var p = ps.Find(x => x.Type.Columns == null && x.Name.TrimStart('@').Equals(rd.GetString(0), StringComparison.OrdinalIgnoreCase));
                // A parameter the client leaves out is passed as NULL, and a client parameter
                // matching none is ignored; SQL Server would use the declared default or raise an
                // error.
                if (p == null) args.Add("NULL");
                else if (rd.GetString(1) == "IN") args.Add(p.Name);
                else { outs.Add(p); args.Add("@__out" + outs.Count); }
            }
        }
        for (int i = 0; i < outs.Count; i++)
        {
            await using var set = new MySqlCommand($"SET @__out{i + 1}=@v", db);
            set.Parameters.AddWithValue("@v", outs[i].Value ?? DBNull.Value);
            await set.ExecuteNonQueryAsync(ct);
        }
        if (!await ExecuteAsync($"CALL `{name.Replace("`", "``")}`({string.Join(",", args)})", ps, w, 0xFF, ct) || outs.Count == 0)
            return;
        await using var get = new MySqlCommand("SELECT " + string.Join(",", outs.Select((_, i) => $"@__out{i + 1}")), db);
        await using var values = await get.ExecuteReaderAsync(ct);
        await values.ReadAsync(ct);
        for (int i = 0; i < outs.Count; i++)
            w.ReturnValue(ps.IndexOf(outs[i]), outs[i].Name, outs[i].Type, values.GetValue(i));
    }

    // A table-valued parameter becomes a TEMPORARY table named after the parameter (without '@'),
    // with columns c1, c2, ... in the order the client sends them, filled with its rows.
    async Task TablesAsync(List<Param> ps)
    {
        foreach (var p in ps.Where(p => p.Type.Columns != null))
        {
            string table = $"`{p.Name.TrimStart('@').Replace("`", "``")}`";
            var sql = new StringBuilder($"DROP TEMPORARY TABLE IF EXISTS {table}; CREATE TEMPORARY TABLE {table} (" +
                string.Join(",", p.Type.Columns.Select((c, i) => $"c{i + 1} {c.MariaType()}")) + ");");
            await using var cmd = new MySqlCommand { Connection = db };
            var rows = (List<object[]>)p.Value;
            for (int i = 0; i < rows.Count; i++)
            {
                sql.Append(i == 0 ? $"INSERT INTO {table} VALUES " : ",");
                sql.Append('(').Append(string.Join(",", rows[i].Select((_, c) => $"@t{i}_{c}"))).Append(')');
                for (int c = 0; c < rows[i].Length; c++) cmd.Parameters.AddWithValue($"@t{i}_{c}", rows[i][c] ?? DBNull.Value);
            }
            cmd.CommandText = sql.ToString();
            await cmd.ExecuteNonQueryAsync();
        }
    }

    async Task TransactionAsync(TdsReader r, TdsWriter w)
    {
        int request = r.UShort();
        var descriptor = BitConverter.GetBytes(transaction);
        if (request == 5) // begin, with its isolation level
        {
            // Snapshot isolation (5) runs as MariaDB's REPEATABLE READ, not as SQL Server's
            // snapshot isolation.
            string level = r.Byte() switch
            {
                1 => "READ UNCOMMITTED", 2 => "READ COMMITTED", 4 => "SERIALIZABLE", 3 or 5 => "REPEATABLE READ", _ => null
            };
            // START TRANSACTION commits any transaction already open in MariaDB, where SQL Server
            // would nest the new one.
            await ExecAsync((level == null ? "" : $"SET TRANSACTION ISOLATION LEVEL {level};") + "START TRANSACTION");
            inTransaction = true;
            w.EnvChange(8, TdsWriter.VB(BitConverter.GetBytes(++transaction)), TdsWriter.VB([]));
        }
        else if (request is 7 or 8) // commit, rollback
        {
            await ExecAsync(request == 7 ? "COMMIT" : "ROLLBACK");
            inTransaction = false;
            w.EnvChange((byte)(request == 7 ? 9 : 10), TdsWriter.VB([]), TdsWriter.VB(descriptor));
        }
        else throw new NotSupportedException($"transaction request {request}");
        w.Done(0xFD, 0, 0, 0);
    }

    async Task ExecAsync(string sql)
    {
        await using var cmd = new MySqlCommand(sql, db);
        await cmd.ExecuteNonQueryAsync();
    }

    async Task<Message> ReadMessageAsync()
    {
        var header = new byte[8];
        var body = new MemoryStream();
        Message first = null;
        do
        {
            if (!await ReadAsync(header)) return null;
            var data = new byte[(header[2] << 8 | header[3]) - 8];
            if (!await ReadAsync(data)) return null;
            first ??= new Message(header[0], (header[1] & 0x08) != 0, null);
            body.Write(data);
        } while ((header[1] & 0x01) == 0);
        return first with { Body = body.ToArray() };
    }

    async Task<bool> ReadAsync(byte[] buffer)
    {
        try { await net.ReadExactlyAsync(buffer); return true; }
        catch (EndOfStreamException) { return false; }
    }

    async Task SendAsync(byte[] data)
    {
        int at = 0;
        do
        {
            int n = Math.Min(packetSize - 8, data.Length - at);
            var packet = new byte[n + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(at + n == data.Length ? 1 : 0);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = ++packetId;
            Array.Copy(data, at, packet, 8, n);
            await net.WriteAsync(packet);
            at += n;
        } while (at < data.Length);
    }
}
