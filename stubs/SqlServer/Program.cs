// Stands in for SQL Server: listens on 127.0.0.1:1433 for SqlClient (TDS) and runs each batch on PostgreSQL
// after TSqlRewriter turns its T-SQL into PostgreSQL statements.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

/// <summary>
/// Prepares PostgreSQL once at start, then accepts TDS clients on the loopback port and serves each
/// on its own background thread. Main checks whether the public schema holds any table and only if
/// it holds none runs the schema and seed files through Setup. A Session reads one TDS message at a
/// time, builds the whole reply in a TdsWriter and sends it, except prelogin, which is answered
/// from a fixed byte array. Batches and sp_executesql calls both reach Execute, which translates
/// the text with TSqlRewriter and hands each resulting statement to Run, which turns PostgreSQL
/// result sets into TDS column, row and done tokens.
/// </summary>
static class Program
{
    /// <summary>
    /// Connection string used by Setup and by every Session's Login; it is set once in Main before
    /// any client is accepted.
    /// </summary>
    public static string PgConn;

    static int Main(string[] args)
    {
        // The first argument wins, then the PGCONN environment variable, then a local default.
        PgConn = args.Length > 0 ? args[0]
            : Environment.GetEnvironmentVariable("PGCONN") ?? "Host=127.0.0.1;Port=5432;Database=lorvelio;Username=postgres;Password=postgres";
        // Further arguments replace the default file list; the defaults are resolved against the
        // folder found by ProjectDir, so they do not depend on the working directory.
        var files = args.Length > 1 ? args[1..]
            : new[] { "../../src/Sql/schema.sql", "../../src/Sql/seed.sql" }.Select(f => Path.GetFullPath(Path.Combine(ProjectDir(), f))).ToArray();
        try
        {
            using var pg = new NpgsqlConnection(PgConn);
            pg.Open();
            // Setup runs only when the public schema has no table; because Setup applies
            // everything in one transaction, a failure leaves the schema empty and the next start
            // tries again.
            if ((long)new NpgsqlCommand("select count(*) from information_schema.tables where table_schema = 'public'", pg).ExecuteScalar() == 0)
            {
                Setup(pg, files);
                pg.ReloadTypes(); // the schema brings types (citext) that the pool has not seen yet
            }
        }
        catch (Exception e)
        {
            // Any failure to reach PostgreSQL or to apply the files ends the process with exit
            // code 1 before the port is opened.
            Console.Error.WriteLine("database setup failed: " + e.Message);
            return 1;
        }
        var listener = new TcpListener(IPAddress.Loopback, 1433);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:1433");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            // Sessions run on background threads, so only the endless accept loop keeps the
            // process alive.
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }

    // An empty database gets the shipped schema and seed, split at GO lines and rewritten like any batch, in one transaction.
    static void Setup(NpgsqlConnection pg, string[] files)
    {
        using var tx = pg.BeginTransaction();
        foreach (var f in files)
        {
            // A missing file is reported and skipped rather than failing the setup.
            if (!File.Exists(f)) { Console.WriteLine("not found: " + f); continue; }
            // Multiline makes ^ and $ match at each line, so only a line holding nothing but GO
            // separates batches; GO inside a longer line stays in the batch.
            foreach (var batch in Regex.Split(File.ReadAllText(f), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                foreach (var sql in TSqlRewriter.Translate(batch).Where(s => !string.IsNullOrWhiteSpace(s)))
                    new NpgsqlCommand(sql, pg, tx).ExecuteNonQuery();
            Console.WriteLine("applied " + f);
        }
        tx.Commit();
    }

    static string ProjectDir()
    {
        // Walks up from the executable's folder to the first folder holding SqlServer.csproj, e.g.
        // from a build output folder up to the project folder; if none is found it falls back to
        // the current directory.
        for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, "SqlServer.csproj"))) return d.FullName;
        return Directory.GetCurrentDirectory();
    }
}

// One client connection: one PostgreSQL connection in autocommit mode.
sealed class Session(TcpClient client)
{
    readonly NetworkStream net = client.GetStream();
    /// <summary>
    /// Opened by Login; null before it.
    /// </summary>
    NpgsqlConnection pg;
    /// <summary>
    /// Size of the TDS packets this session sends; it starts at 4096 and changes only to a size
    /// that a LOGIN7 asks for between 512 and 32767.
    /// </summary>
    int packetSize = 4096;

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, data) = Tds.ReadMessage(net);
                // A null payload ends the loop and with it the session.
                if (data == null) break;
                var w = new TdsWriter();
                switch (type)
                {
                    case Tds.PreLogin:
                        // VERSION, ENCRYPTION = not supported, INSTOPT, THREADID, MARS = off; offsets and lengths big-endian
                        Tds.Send(net, new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF,
                            11, 0, 0, 0, 0, 0, 2, 0, 0 }, packetSize);
                        // Prelogin sends its reply directly and skips the writer, so no DONE token
                        // and no Final call follow it.
                        continue;
                    case Tds.Login7: Login(data, w); break;
                    case Tds.Batch:
                        var r = new TdsReader(data);
                        r.SkipAllHeaders();
                        // The batch text after ALL_HEADERS is UTF-16, two bytes per character, so
                        // its length in characters is the remaining bytes halved; the null
                        // parameter list marks it as a plain batch.
                        Execute(r.Ucs2((data.Length - r.Pos) / 2), null, w);
                        break;
                    case Tds.Rpc: Rpc(data, w); break;
                    // Each request is handled to the end before the next message is read, so an
                    // attention only gets a DONE with the attention bit.
                    case Tds.Attention: w.Done(0xFD, Tds.DoneAttn, 0, 0); break;
                    default: w.Error($"request type {type} is not supported"); w.Done(0xFD, Tds.DoneError, 0, 0); break;
                }
                w.Final();
                Tds.Send(net, w.ToArray(), packetSize);
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { pg?.Dispose(); client.Dispose(); }
    }

    // LOGIN7: any user, password and database; the reply names the database, collation, language and packet size.
    void Login(byte[] data, TdsWriter w)
    {
        // Fixed LOGIN7 offsets: the requested packet size is the Int32 at byte 8, and the database
        // name's offset and length in characters are the UInt16 pair at bytes 68 and 70.
        int size = BitConverter.ToInt32(data, 8), dbOff = BitConverter.ToUInt16(data, 68), dbLen = BitConverter.ToUInt16(data, 70);
        // The length counts characters, hence the doubling; a client that names no database is
        // told it is in master.
        string db = dbLen > 0 ? Encoding.Unicode.GetString(data, dbOff, dbLen * 2) : "master";
        try
        {
            // Each client gets its own PostgreSQL connection whatever database or credentials it
            // sent; the TDS database name is only echoed back.
            pg = new NpgsqlConnection(Program.PgConn);
            pg.Open();
            // UNION without ORDER BY then comes back sorted, as SQL Server's distinct sort gives it ('' first).
            new NpgsqlCommand("set enable_hashagg = off", pg).ExecuteNonQuery();
        }
        catch (Exception e)
        {
            // A PostgreSQL connection failure is reported to the client as a failed SQL Server
            // login.
            w.Error("Login failed: " + e.Message, 18456, 14);
            w.Done(0xFD, Tds.DoneError, 0, 0);
            return;
        }
        w.EnvChange(1, db, "master");
        // Collation change written by hand: token 0xE3, length 8, type 7, the 5-byte collation as
        // new value and an empty old value, so 8 = 1 + 1 + 5 + 1.
        w.Byte(0xE3); w.UShort(8); w.Byte(7); w.Byte(5); w.Bytes(Tds.Collation); w.Byte(0);
        w.EnvChange(2, "us_english", "");
        w.LoginAck();
        // An out-of-range request keeps the current size, and the reply reports that size, so
        // client and server agree on it.
        if (size >= 512 && size <= 32767) packetSize = size;
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Done(0xFD, 0, 0, 0);
    }

    // RPC: only sp_executesql (proc id 10 or by name): statement, parameter list, then the named parameters.
    void Rpc(byte[] data, TdsWriter w)
    {
        var r = new TdsReader(data);
        r.SkipAllHeaders();
        int nameLen = r.UShort();
        // A name length of 0xFFFF means the procedure is sent by id; only id 10 is mapped, and any
        // other id leaves the name empty so the call is refused below.
        string proc = nameLen == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "") : r.Ucs2(nameLen);
        // Skips the two option-flag bytes.
        r.UShort();
        var args = new List<(string name, string value)>();
        try
        {
            while (!r.End)
            {
                // Each parameter is a name length in characters and the name, a status byte that
                // is skipped, then the typed value, which TdsReader.Value yields as a string or
                // null.
                string name = r.Ucs2(r.Byte());
                r.Byte();
                args.Add((name, r.Value()));
            }
        }
        catch (Exception e) { proc = "parameter: " + e.Message; }
        if (!proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0)
        {
            w.Error($"procedure {proc} is not supported");
            w.Done(0xFE, Tds.DoneError, 0, 0);
            return;
        }
        // The statement comes first and the parameter declaration list second; the declarations
        // are dropped and only values from the third on are bound, so a call carrying only the
        // statement runs with an empty list.
        Execute(args[0].value, args.Skip(2).ToList(), w);
    }

    // Each PostgreSQL statement of the batch runs on its own; a failed one sends an error and the next ones still run.
    void Execute(string text, List<(string name, string value)> prm, TdsWriter w)
    {
        // Inside an RPC each statement ends with DONEINPROC (0xFF) and the call closes with
        // DONEPROC (0xFE); a plain batch uses DONE (0xFD) for every statement.
        int done = prm != null ? 0xFF : 0xFD;
        bool failed = false;
        List<string> stmts;
        // A batch the rewriter cannot translate runs nothing and yields one error.
        try { stmts = TSqlRewriter.Translate(text); }
        catch (Exception e) { stmts = new(); w.Error(e.Message); w.Done(done, Tds.DoneError, 0, 0); failed = true; }
        foreach (var sql in stmts.Where(s => !string.IsNullOrWhiteSpace(s)))
        {
            try
            {
                try { Run(sql, prm, w, done, NpgsqlDbType.Unknown); }
                // a parameter that nothing around it gives a type (select @p, @p is null) goes as text
                catch (PostgresException e) when (e.SqlState == PostgresErrorCodes.IndeterminateDatatype) { Run(sql, prm, w, done, NpgsqlDbType.Text); }
            }
            catch (Exception e)
            {
                w.Error(e is PostgresException p ? p.MessageText : e.Message);
                w.Done(done, Tds.DoneError, 0, 0);
                failed = true;
                try { new NpgsqlCommand("rollback", pg).ExecuteNonQuery(); } catch { } // never leave an aborted transaction behind
            }
        }
        // A plain batch ends with the last statement's DONE; an RPC also gets a return status, -6
        // after any failure and 0 otherwise, and a closing DONEPROC.
        if (prm == null) return;
        w.ReturnStatus(failed ? -6 : 0);
        w.Done(0xFE, failed ? Tds.DoneError : 0, 0, 0);
    }

    /// <summary>
    /// Reads every result set before writing anything, because a single text can hold several
    /// PostgreSQL statements and their per-statement kinds and counts are known only once the
    /// reader is done.
    /// </summary>
    void Run(string sql, List<(string name, string value)> prm, TdsWriter w, int done, NpgsqlDbType type)
    {
        using var cmd = new NpgsqlCommand(sql, pg);
        // untyped like a quoted literal, so PostgreSQL converts it to the column's type as SQL Server would
        foreach (var (name, value) in prm ?? new())
            cmd.Parameters.Add(new NpgsqlParameter(name.TrimStart('@'), type) { Value = (object)value ?? DBNull.Value });
        var sets = new List<(List<Column> cols, List<object[]> rows)>();
        IReadOnlyList<NpgsqlBatchCommand> stmts;
        using (var r = cmd.ExecuteReader())
        {
            // A statement without result columns adds no set, so there can be fewer sets than
            // statements.
            do if (r.FieldCount > 0) sets.Add(Read(r)); while (r.NextResult());
#pragma warning disable CS0618 // per-statement counts of a text that PostgreSQL runs as several statements
            stmts = r.Statements;
#pragma warning restore CS0618
        }
        // Sets line up with statements only when every statement returned rows; e.g. SELECT then
        // SELECT pairs two with two, while an INSERT without RETURNING followed by a SELECT gives
        // one set for two statements.
        bool paired = sets.Count == stmts.Count;
        for (int i = 0; i < sets.Count; i++)
        {
            w.Columns(sets[i].cols);
            foreach (var row in sets[i].rows) w.Row(sets[i].cols, row);
            if (paired) Done(stmts[i], sets[i].rows.Count, w, done);
            else w.Done(done, Tds.DoneCount, Tds.CmdSelect, sets[i].rows.Count);
        }
        // When the counts differ, sets were written with plain SELECT counts; then DML statements
        // get their own DONE with their counts, or every statement does when there were no sets at
        // all.
        if (!paired)
            foreach (var s in stmts.Where(s => sets.Count == 0 || s.StatementType is StatementType.Insert or StatementType.Update or StatementType.Delete))
                Done(s, -1, w, done);
    }

    // INSERT/UPDATE/DELETE report their own count, so ExecuteNonQuery sums them; other statements report rows read if any.
    static void Done(NpgsqlBatchCommand s, int rows, TdsWriter w, int done)
    {
        int cmd = s.StatementType switch
        {
            StatementType.Insert => Tds.CmdInsert, StatementType.Update => Tds.CmdUpdate, StatementType.Delete => Tds.CmdDelete, _ => Tds.CmdSelect
        };
        // rows is -1 for statements written without a set, so e.g. a CREATE gets a DONE without
        // the count bit.
        if (cmd != Tds.CmdSelect) w.Done(done, Tds.DoneCount, cmd, (long)s.RecordsAffected);
        else if (rows >= 0) w.Done(done, Tds.DoneCount, cmd, rows);
        else w.Done(done, 0, 0, 0);
    }

    /// <summary>
    /// Maps PostgreSQL type OIDs to TDS kinds: 23, 20, 21 and 16 are int4, int8, int2 and bool,
    /// 1114, 1184 and 1082 timestamp, timestamptz and date, 700 and 701 the floats, 790 money, 1700
    /// numeric, 2950 uuid and 17 bytea; anything else, citext included, goes out as text.
    /// </summary>
    static (List<Column>, List<object[]>) Read(NpgsqlDataReader r)
    {
        var cols = new List<Column>();
        for (int i = 0; i < r.FieldCount; i++)
        {
            // PostgreSQL names an unnamed expression ?column?; SQL Server sends an empty name for
            // it.
            var c = new Column { Name = r.GetName(i) == "?column?" ? "" : r.GetName(i) };
            (c.Kind, c.Size) = r.GetDataTypeOID(i) switch
            {
                23 => (Kind.Int, 4), 20 => (Kind.BigInt, 8), 21 => (Kind.SmallInt, 2), 16 => (Kind.Bit, 1),
                1114 or 1184 or 1082 => (Kind.DateTime, 8), 700 => (Kind.Float, 4), 701 => (Kind.Float, 8), 790 => (Kind.Money, 8),
                1700 => (Kind.Decimal, 17), 2950 => (Kind.Guid, 16), 17 => (Kind.Binary, 0), _ => (Kind.Text, 0)
            };
            cols.Add(c);
        }
        var rows = new List<object[]>();
        while (r.Read())
        {
            var row = new object[cols.Count];
            for (int i = 0; i < cols.Count; i++)
            {
                // A NULL leaves its slot in the row null.
                if (r.IsDBNull(i)) continue;
                var v = r.GetValue(i);
                var c = cols[i];
                // UTC values are shifted to local time before they are sent.
                if (v is DateTime { Kind: DateTimeKind.Utc } t) v = t.ToLocalTime();
                if (c.Kind == Kind.Text && v is not string) v = Convert.ToString(v, CultureInfo.InvariantCulture);
                // Sizes come from the data: one string over 4000 characters or byte array over
                // 8000 bytes marks the whole column as MAX.
                if (v is string s && s.Length > 4000 || v is byte[] b && b.Length > 8000) c.Max = true;
                // The decimal scale is the largest seen in the column, e.g. 1.5 and 2.125 give
                // scale 3.
                if (v is decimal d && c.Kind == Kind.Decimal) c.Scale = Math.Max(c.Scale, d.Scale);
                row[i] = v;
            }
            rows.Add(row);
        }
        return (cols, rows);
    }
}
