// Part of the SQL Server stand-in: turns one T-SQL batch, as the program sends it (or schema.sql / seed.sql),
// into the PostgreSQL statements to run in order. A small tokenizer plus targeted rewrites, no full parser.
// Batches holding CREATE TABLE get the PostgreSQL setup first (citext, casts and operators that give
// SQL Server's conversions, the ms_row helper for positional inserts).
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Turns a T-SQL batch into PostgreSQL statements in stages: Lex cuts the text into tokens that
    /// remember their leading whitespace, Split groups them into statements even without
    /// semicolons, Tokens, Output, Values and Ddl rewrite each statement's token list in place, and
    /// Emit glues the tokens back into text. Table variables declared in the batch are kept only as
    /// column lists for OUTPUT INTO, and the SELECT * that reads such a variable is dropped because
    /// the DML's RETURNING already yields those rows. Rewrites work on token indexes, so several of
    /// them walk backwards or resume from a known index after inserting or removing tokens.
    /// </summary>
    public static class TSqlRewriter
    {
        enum K { Word, Str, Num, Ident, Op, LP, RP, Comma, Semi }

        sealed class T
        {
            /// <summary>
            /// Ws is the whitespace that came before the token, so Emit can keep the source
            /// spacing; a comment counts as one space.
            /// </summary>
            public K K; public string S; public string Ws = " ";
            public T(K k, string s, string ws = " ") { K = k; S = s; Ws = ws; }
        }

        // SQL Server converts '' to 0 and compares varchar with int as int; + joins strings; a datetime stored
        // in a varchar reads 'May  1 2024 10:00AM'; datetime - datetime >= n counts days; positional inserts
        // convert each value as SQL Server would.
        static readonly string[] Prelude =
        {
            "CREATE EXTENSION IF NOT EXISTS citext",
            "CREATE OR REPLACE FUNCTION ms_int(citext) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT CASE WHEN btrim($1::text) = '' THEN 0 ELSE btrim($1::text)::integer END $$",
            "CREATE OR REPLACE FUNCTION ms_ge_days(interval, integer) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT $1 >= $2 * interval '1 day' $$",
            "CREATE OR REPLACE FUNCTION ms_dt(timestamp) RETURNS citext LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT (to_char($1, 'Mon ') || lpad(to_char($1, 'FMDD'), 2) || to_char($1, ' YYYY ') || lpad(to_char($1, 'FMHH12'), 2) || to_char($1, ':MIAM'))::citext $$",
            @"DO $$ BEGIN
  CREATE CAST (citext AS integer) WITH FUNCTION ms_int(citext) AS IMPLICIT;
  CREATE CAST (timestamp AS citext) WITH FUNCTION ms_dt(timestamp) AS ASSIGNMENT;
  CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
  CREATE OPERATOR >= (LEFTARG = interval, RIGHTARG = integer, FUNCTION = ms_ge_days);
EXCEPTION WHEN duplicate_object OR duplicate_function THEN NULL; END $$",
            @"CREATE OR REPLACE FUNCTION ms_row(r anyelement, VARIADIC v text[]) RETURNS anyelement LANGUAGE plpgsql AS $$
DECLARE a record; j jsonb := '{}'; i int := 0;
BEGIN
  FOR a IN SELECT attname, format_type(atttypid, NULL) t FROM pg_attribute
           WHERE attrelid = pg_typeof(r)::text::regclass AND attnum > 0 AND NOT attisdropped ORDER BY attnum LOOP
    i := i + 1;
    j := j || jsonb_build_object(a.attname, CASE WHEN v[i] IS NULL OR v[i] <> '' OR a.t IN ('citext', 'text') THEN v[i]
      WHEN a.t LIKE 'timestamp%' THEN '1900-01-01' WHEN a.t = 'boolean' THEN 'false' ELSE '0' END);
  END LOOP;
  IF i <> coalesce(array_length(v, 1), 0) THEN
    RAISE EXCEPTION 'Column name or number of supplied values does not match table definition.';
  END IF;
  RETURN jsonb_populate_record(r, j);
END $$"
        };

        /// <summary>
        /// Column names treated as bit columns wherever they appear: comparisons of them with 0 or
        /// 1, and 0 or 1 aliased to them, become boolean literals.
        /// </summary>
        static readonly HashSet<string> Bits = new(StringComparer.OrdinalIgnoreCase)
            { "using", "sex", "working", "isemsavelostticket", "isseereport", "isgetmoneyticket" };
        /// <summary>
        /// Keywords that start a new statement in a batch without semicolons; Split holds the
        /// exceptions.
        /// </summary>
        static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase)
            { "insert", "update", "delete", "declare", "create", "drop", "alter", "set" };

        public static List<string> Translate(string tsql)
        {
            var stmts = Split(Lex(tsql));
            var outp = new List<string>();
            // The Prelude goes first, once per batch, whenever any statement creates a table; its
            // CREATE OR REPLACE functions and duplicate-tolerant DO block let it run again on
            // later batches.
            if (stmts.Any(s => s.Count > 1 && Is(s[0], "create") && Is(s[1], "table")))
                outp.AddRange(Prelude);
            // Both live only for this batch: tables maps each DECLARE @t TABLE to its columns,
            // returned holds the table variables an OUTPUT INTO has filled.
            var tables = new Dictionary<string, List<(string name, string type)>>(StringComparer.OrdinalIgnoreCase);
            var returned = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var s in stmts)
            {
                // Three-token SETs such as SET NOCOUNT ON are dropped; longer SET statements pass
                // through.
                if (Is(s[0], "set") && s.Count == 3) continue; // SET option ON|OFF
                if (Is(s[0], "declare") && s.Count > 3 && Is(s[2], "table") && s[3].K == K.LP)
                {
                    // Each column range's first token is its name and the rest its type, e.g. (id
                    // int, name varchar(50)) gives (id, int) and (name, text).
                    tables[s[1].S] = Args(s, 3).Select(a => (s[a.s].S, Type(s.GetRange(a.s + 1, a.e - a.s - 1), false))).ToList();
                    continue;
                }
                if (s.Count == 4 && Is(s[0], "select") && s[1].S == "*" && Is(s[2], "from") && returned.Contains(s[3].S))
                    continue; // SELECT * FROM @t: rows come from the RETURNING of the DML that filled it
                // Order matters: Tokens rewrites functions and TOP before Output lifts the OUTPUT
                // clause out, and INTO is inserted before Values, which expects the table name at
                // index 2 and VALUES at index 3.
                Tokens(s);
                string returning = Output(s, tables, returned);
                if (s.Count > 1 && Is(s[0], "insert") && !Is(s[1], "into")) s.Insert(1, new T(K.Word, "INTO"));
                if (s.Count > 1 && Is(s[0], "delete") && !Is(s[1], "from")) s.Insert(1, new T(K.Word, "FROM"));
                if (Is(s[0], "insert") && s.Count > 3 && Is(s[3], "values")) Values(s);
                if (s.Count > 1 && Is(s[0], "create") && Is(s[1], "table")) Ddl(s);
                // RETURNING is appended after everything else, since PostgreSQL wants it last.
                outp.Add(Emit(s) + returning);
            }
            return outp;
        }

        // ---- tokens ----

        static List<T> Lex(string s)
        {
            var r = new List<T>();
            var ws = new StringBuilder();
            int i = 0, n = s.Length;
            while (i < n)
            {
                // d is the next character, or NUL at the end, so two-character checks need no
                // bounds test.
                char c = s[i], d = i + 1 < n ? s[i + 1] : '\0';
                if (char.IsWhiteSpace(c)) { ws.Append(c); i++; continue; }
                // A line comment runs up to its newline, which is then read as whitespace; a block
                // comment without its end swallows the rest of the text.
                if (c == '-' && d == '-') { while (i < n && s[i] != '\n') i++; ws.Append(' '); continue; }
                if (c == '/' && d == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; ws.Append(' '); continue; }
                int st = i;
                K k;
                string text = null;
                if ((c == 'N' || c == 'n') && d == '\'') { i++; st = i; c = '\''; } // N'...' is a plain literal
                if (c == '\'')
                {
                    // A doubled quote is an escaped quote and stays inside the literal; an
                    // unclosed literal runs to the end of the text.
                    for (i++; i < n; i++)
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') i++; else break; }
                    i = Math.Min(i + 1, n);
                    k = K.Str;
                }
                else if (c == '[' || c == '"')
                {
                    int e = s.IndexOf(c == '[' ? ']' : '"', i + 1);
                    if (e < 0) e = n - 1;
                    // Bracketed or double-quoted names become lower-case double-quoted
                    // identifiers, e.g. [UserName] gives "username", which matches PostgreSQL's
                    // folding of unquoted names.
                    text = "\"" + s.Substring(i + 1, e - i - 1).ToLowerInvariant() + "\"";
                    i = e + 1;
                    k = K.Ident;
                }
                else if (char.IsDigit(c) || c == '.' && char.IsDigit(d))
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    // Digits and dots form one number token.
                    k = K.Num;
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    // @variables, #names and dollar signs inside a word stay in one word token.
                    k = K.Word;
                }
                else
                {
                    k = c switch { '(' => K.LP, ')' => K.RP, ',' => K.Comma, ';' => K.Semi, _ => K.Op };
                    // The listed two-character operators are one token; any other symbol is a
                    // single character.
                    i += k == K.Op && new[] { "<>", "<=", ">=", "!=", "||", "::" }.Contains("" + c + d) ? 2 : 1;
                }
                r.Add(new T(k, text ?? s.Substring(st, i - st), ws.ToString()));
                ws.Clear();
            }
            return r;
        }

        static bool Is(T t, string w) => t.K == K.Word && t.S.Equals(w, StringComparison.OrdinalIgnoreCase);
        /// <summary>
        /// Tokens that must not touch; Emit puts a space between two of them when the source had
        /// none.
        /// </summary>
        static bool Wordy(T t) => t.K is K.Word or K.Num or K.Str or K.Ident;
        static bool SetOp(T t) => Is(t, "union") || Is(t, "except") || Is(t, "intersect");

        /// <summary>
        /// Joins tokens [from, to), all to the end when to is negative, dropping the first token's
        /// leading whitespace so a slice can be inlined elsewhere.
        /// </summary>
        static string Emit(List<T> ts, int from = 0, int to = -1)
        {
            var sb = new StringBuilder();
            for (int i = from; i < (to < 0 ? ts.Count : to); i++)
                sb.Append(i == from ? "" : ts[i].Ws.Length == 0 && Wordy(ts[i - 1]) && Wordy(ts[i]) ? " " : ts[i].Ws).Append(ts[i].S);
            return sb.ToString();
        }

        /// <summary>
        /// Index of the parenthesis closing the one at lp; if it never closes, the last index.
        /// </summary>
        static int Close(List<T> ts, int lp)
        {
            for (int i = lp, d = 0; i < ts.Count; i++)
                if (ts[i].K == K.LP) d++;
                else if (ts[i].K == K.RP && --d == 0) return i;
            return ts.Count - 1;
        }

        // Comma-separated ranges [s, e) inside the parenthesis at lp.
        static List<(int s, int e)> Args(List<T> ts, int lp)
        {
            var r = new List<(int, int)>();
            int end = Close(ts, lp), st = lp + 1;
            // The closing parenthesis ends the last range, so an empty pair () still yields one
            // empty range starting and ending at lp + 1.
            for (int i = lp + 1, d = 0; i <= end; i++)
            {
                if (ts[i].K == K.LP) d++;
                else if (ts[i].K == K.RP && i < end) d--;
                if (d == 0 && (ts[i].K == K.Comma || i == end)) { r.Add((st, i)); st = i + 1; }
            }
            return r;
        }

        /// <summary>
        /// Replaces tokens [from, to) with the lexed text, whose first token takes over the
        /// whitespace of the first replaced one; the text must lex to at least one token.
        /// </summary>
        static void Splice(List<T> ts, int from, int to, string text)
        {
            var nt = Lex(text);
            nt[0].Ws = ts[from].Ws;
            ts.RemoveRange(from, to - from);
            ts.InsertRange(from, nt);
        }

        // A batch without ';' is split where the next statement begins (also "rowid = 12insert ...").
        static List<List<T>> Split(List<T> ts)
        {
            var r = new List<List<T>>();
            var cur = new List<T>();
            int depth = 0;
            bool source = false; // an INSERT already has its VALUES or SELECT
            foreach (var t in ts)
            {
                if (depth == 0 && cur.Count > 0)
                {
                    // A statement ends at a semicolon, at a start keyword (except SET inside an
                    // UPDATE), or at a SELECT that follows no set operator or ALL and is not the
                    // source an INSERT still waits for, only at depth 0; e.g. INSERT INTO t SELECT
                    // 1 SELECT 2 splits before the second SELECT.
                    bool next = t.K == K.Semi || Starts.Contains(t.S) && t.K == K.Word && !(Is(t, "set") && Is(cur[0], "update"))
                        || Is(t, "select") && !SetOp(cur[^1]) && !Is(cur[^1], "all") && !(Is(cur[0], "insert") && !source);
                    if (next) { r.Add(cur); cur = new List<T>(); source = false; }
                    // source is set after the check, so the VALUES or SELECT feeding an INSERT
                    // stays with it.
                    if (Is(t, "values") || Is(t, "select")) source = true;
                }
                if (t.K == K.LP) depth++;
                // Depth never goes below zero, so a stray ')' does not stop later splits.
                if (t.K == K.RP) depth = Math.Max(0, depth - 1);
                if (t.K != K.Semi) cur.Add(t);
            }
            if (cur.Count > 0) r.Add(cur);
            return r;
        }

        // ---- rewrites inside one statement ----

        static void Tokens(List<T> s)
        {
            for (int i = 0; i < s.Count; i++)
            {
                T t = s[i], a = i + 1 < s.Count ? s[i + 1] : null, b = i + 2 < s.Count ? s[i + 2] : null;
                // WITH (NOLOCK) is four tokens and is removed; i-- revisits the token that moves
                // into place.
                if (Is(t, "with") && a?.K == K.LP && b != null && Is(b, "nolock")) { s.RemoveRange(i, 4); i--; continue; }
                // bit columns are boolean: using = 1, set using = 0, 1 as using
                if (t.K == K.Word && Bits.Contains(t.S) && a?.S is "=" or "<>" or "!=" && b?.S is "0" or "1")
                    b.S = b.S == "1" ? "true" : "false";
                if (t.K == K.Num && t.S is "0" or "1" && a != null && Is(a, "as") && b != null && Bits.Contains(b.S))
                    t.S = t.S == "1" ? "true" : "false";
                // AS 'alias' becomes a double-quoted identifier, since PostgreSQL takes alias
                // names only as identifiers.
                if (Is(t, "as") && a?.K == K.Str) { a.K = K.Ident; a.S = "\"" + a.S.Trim('\'') + "\""; }
                // a bare '' in a select list of a UNION (SQL Server makes 0 of it against an int column)
                if (t.S == "''" && i > 0 && s[i - 1].K == K.Comma && a?.K == K.Comma && s.Any(x => SetOp(x)) && InSelect(s, i))
                    t.S = "NULL";
            }
            foreach (var t in s)
                if (Is(t, "using") || Is(t, "limit")) { t.K = K.Ident; t.S = "\"" + t.S.ToLowerInvariant() + "\""; }
            Top(s);
            // Calls are rewritten from the back, so in DATEADD(day, 1, GETDATE()) the inner
            // GETDATE becomes LOCALTIMESTAMP(3) before DATEADD copies its argument text.
            for (int i = s.Count - 2; i >= 0; i--)
                if (s[i].K == K.Word && s[i + 1].K == K.LP) Function(s, i);
        }

        static bool InSelect(List<T> s, int i)
        {
            // Walks left to the parenthesis enclosing i: true when it opens a subquery SELECT or
            // when there is none, false inside a function's arguments.
            for (int d = 0; --i >= 0;)
                if (s[i].K == K.RP) d++;
                else if (s[i].K == K.LP && d-- == 0) return i + 1 < s.Count && Is(s[i + 1], "select");
            return true;
        }

        // SELECT [DISTINCT] TOP n / TOP (n) -> LIMIT n at the end of that SELECT; a UNION branch gets parentheses.
        static void Top(List<T> s)
        {
            for (int i = 1; i < s.Count; i++)
            {
                if (!Is(s[i], "top")) continue;
                // sel is the SELECT's index, one or two tokens before TOP.
                int sel = Is(s[i - 1], "distinct") || Is(s[i - 1], "all") ? i - 2 : i - 1;
                if (sel < 0 || !Is(s[sel], "select")) continue;
                string n;
                // TOP (n) drops four tokens and TOP n two; only the first token inside the
                // parentheses is kept as the limit.
                if (s[i + 1].K == K.LP) { n = s[i + 2].S; s.RemoveRange(i, 4); }
                else { n = s[i + 1].S; s.RemoveRange(i, 2); }
                int e = sel + 1;
                for (int d = 0; e < s.Count; e++)
                {
                    if (s[e].K == K.LP) d++;
                    else if (s[e].K == K.RP && d-- == 0) break;
                    else if (d == 0 && SetOp(s[e])) break;
                }
                // A SELECT is a union branch when a set operator follows or precedes it; unless
                // the branch is already alone in parentheses it is wrapped, e.g. SELECT TOP 1 a
                // FROM t UNION SELECT b FROM u gives (SELECT a FROM t LIMIT 1) UNION SELECT b FROM
                // u.
                bool branch = e < s.Count && SetOp(s[e]) || sel > 0 && (SetOp(s[sel - 1]) || Is(s[sel - 1], "all"));
                bool wrap = branch && !(sel > 0 && s[sel - 1].K == K.LP && e < s.Count && s[e].K == K.RP);
                s.InsertRange(e, wrap ? new[] { new T(K.Word, "LIMIT"), new T(K.Num, n), new T(K.RP, ")") }
                                      : new[] { new T(K.Word, "LIMIT"), new T(K.Num, n) });
                if (wrap) s.Insert(sel, new T(K.LP, "(", s[sel].Ws));
                // Scanning resumes at the SELECT just rewritten, so later TOPs in the statement
                // are still found.
                i = sel;
            }
        }

        // Built-ins: ISNULL, GETDATE, NEWID, DATEDIFF, DATEADD, CONVERT, CAST; s[i] is the name, s[i+1] its '('.
        static void Function(List<T> s, int i)
        {
            string f = s[i].S.ToLowerInvariant();
            int end = Close(s, i + 1);
            // Argument texts are taken before any splice, from tokens that inner calls have
            // already rewritten.
            var a = Args(s, i + 1).Select(r => Emit(s, r.s, r.e)).ToList();
            switch (f)
            {
                // ISNULL is only renamed; its arguments stay in place.
                case "isnull": s[i].S = "COALESCE"; return;
                case "getdate": Splice(s, i, end + 1, "LOCALTIMESTAMP(3)"); return;
                case "newid": Splice(s, i, end + 1, "gen_random_uuid()"); return;
                case "datediff" when a.Count == 3:
                {
                    string u = Unit(a[0]); // counts the unit boundaries crossed, as SQL Server does
                    // Days use a date difference, so 23:00 to 01:00 the next day counts 1; other
                    // units truncate both ends to the unit and divide the seconds between them,
                    // e.g. hours from 10:59 to 11:01 give 3600 / 3600 = 1.
                    Splice(s, i, end + 1, u == "day" ? $"(CAST({a[2]} AS date) - CAST({a[1]} AS date))"
                        : $"CAST(EXTRACT(EPOCH FROM date_trunc('{u}', CAST({a[2]} AS timestamp)) - date_trunc('{u}', CAST({a[1]} AS timestamp)))"
                          + $" / EXTRACT(EPOCH FROM interval '1 {u}') AS integer)");
                    return;
                }
                case "dateadd" when a.Count == 3:
                    // DATEADD(unit, n, date) becomes date plus n units, e.g. DATEADD(dd, -7, x)
                    // gives x + (-7) * interval '1 day'.
                    Splice(s, i, end + 1, $"(CAST({a[2]} AS timestamp) + ({a[1]}) * interval '1 {Unit(a[0])}')");
                    return;
                case "convert" when a.Count >= 2:
                {
                    // Only styles 3, 103, 112 and 120 with a string target become to_char; any
                    // other style or target becomes a plain CAST and the style is dropped.
                    string style = a.Count > 2 ? a[2].Trim() : "", fmt = style switch
                    {
                        "3" => "DD/MM/YY", "103" => "DD/MM/YYYY", "112" => "YYYYMMDD", "120" => "YYYY-MM-DD HH24:MI:SS", _ => null
                    };
                    var type = Lex(a[0]);
                    Splice(s, i, end + 1, fmt != null && Type(type, false) == "text"
                        ? $"to_char(CAST({a[1]} AS timestamp), '{fmt}')"
                        : $"CAST({a[1]} AS {Type(type, false)})");
                    return;
                }
                case "cast":
                    // Scans back from the closing parenthesis for an AS at depth zero, so an AS in
                    // a nested expression is skipped, and replaces only the type after it.
                    for (int j = end - 1, d = 0; j > i; j--)
                    {
                        if (s[j].K == K.RP) d++;
                        else if (s[j].K == K.LP) d--;
                        else if (d == 0 && Is(s[j], "as")) { Splice(s, j + 1, end, Type(s.GetRange(j + 1, end - j - 1), false)); return; }
                    }
                    return;
            }
        }

        /// <summary>
        /// Unknown units pass through trimmed and lower-cased, e.g. week stays week.
        /// </summary>
        static string Unit(string u) => u.Trim().ToLowerInvariant() switch
        {
            "dd" or "d" or "day" => "day", "mi" or "n" or "minute" => "minute", "hh" or "hour" => "hour",
            "ss" or "s" or "second" => "second", "mm" or "m" or "month" => "month", "yy" or "yyyy" or "year" => "year", var x => x
        };

        // A T-SQL type as tokens (name plus optional (n)) to its PostgreSQL name; ddl keeps strings case-insensitive.
        static string Type(List<T> t, bool ddl)
        {
            // For listed string types any length is dropped, so varchar(50) becomes text or
            // citext; unlisted types keep their own text with any size, e.g. int or decimal(10,2).
            string name = t[0].S.ToLowerInvariant();
            string pg = name switch
            {
                "varchar" or "nvarchar" or "char" or "nchar" or "text" or "ntext" or "sysname" => ddl ? "citext" : "text",
                "datetime" or "datetime2" or "smalldatetime" => "timestamp(3)",
                "bit" => "boolean", "uniqueidentifier" => "uuid", "money" or "smallmoney" => "numeric(19,4)", "tinyint" => "smallint",
                "image" or "varbinary" or "binary" => "bytea", _ => null
            };
            return pg ?? Emit(t).Trim();
        }

        // CREATE TABLE: each column's type.
        static void Ddl(List<T> s)
        {
            // The first '(' opens the column list; columns are handled from the last so splicing
            // one does not move the ranges of the others.
            int lp = s.FindIndex(t => t.K == K.LP);
            foreach (var (a, e) in Args(s, lp).AsEnumerable().Reverse())
            {
                // The type is the token after the column name plus a parenthesised size right
                // after it, e.g. name varchar(50) NOT NULL replaces only varchar(50) and keeps NOT
                // NULL.
                int te = a + 2 < e && s[a + 2].K == K.LP ? Close(s, a + 2) + 1 : a + 2;
                Splice(s, a + 1, te, Type(s.GetRange(a + 1, te - a - 1), true));
            }
        }

        // OUTPUT inserted.x, ... [INTO @t] -> RETURNING x AS <@t's column names>, cast to their declared types.
        static string Output(List<T> s, Dictionary<string, List<(string name, string type)>> tables, HashSet<string> returned)
        {
            // Finds the first OUTPUT at depth zero and, after it, the first INTO that is followed
            // by a @variable.
            int o = -1, into = -1;
            for (int i = 0, d = 0; i < s.Count; i++)
            {
                if (s[i].K == K.LP) d++;
                else if (s[i].K == K.RP) d--;
                else if (d == 0 && Is(s[i], "output") && o < 0) o = i;
                else if (d == 0 && o >= 0 && Is(s[i], "into") && into < 0 && i + 1 < s.Count && s[i + 1].S.StartsWith('@')) into = i;
            }
            if (o < 0) return "";
            // Without INTO the item list ends at the next WHERE, FROM, VALUES or SELECT, or at the
            // statement's end.
            int end = into >= 0 ? into : s.FindIndex(o, t => t.K == K.Word && (Is(t, "where") || Is(t, "from") || Is(t, "values") || Is(t, "select")));
            if (end < 0) end = s.Count;
            var items = new List<string>();
            for (int st = o + 1, i = o + 1, d = 0; i <= end; i++)
            {
                if (i < end && s[i].K == K.LP) d++;
                else if (i < end && s[i].K == K.RP) d--;
                if (i == end || d == 0 && s[i].K == K.Comma)
                {
                    var item = s.GetRange(st, i - st);
                    for (int j = item.Count - 3; j >= 0; j--)
                        if ((Is(item[j], "inserted") || Is(item[j], "deleted")) && item[j + 1].S == ".") { item[j + 2].Ws = item[j].Ws; item.RemoveRange(j, 2); }
                    items.Add(Emit(item));
                    st = i + 1;
                }
            }
            List<(string name, string type)> cols = null;
            // Marking the variable as returned makes the later SELECT * FROM it be skipped; an
            // undeclared variable leaves its items uncast.
            if (into >= 0) { tables.TryGetValue(s[into + 1].S, out cols); returned.Add(s[into + 1].S); }
            // The OUTPUT list, with its INTO @t, is cut out of the statement.
            s.RemoveRange(o, (into >= 0 ? into + 2 : end) - o);
            // Items pair with the table's columns by position, e.g. OUTPUT inserted.id INTO @t
            // declared as (id int) gives RETURNING CAST(id AS int) AS "id".
            return " RETURNING " + string.Join(", ", items.Select((x, k) => cols != null && k < cols.Count
                ? $"CAST({x} AS {cols[k].type}) AS \"{cols[k].name}\"" : x));
        }

        // INSERT INTO t VALUES (...) -> INSERT INTO t SELECT * FROM ms_row(NULL::t, ...): every value
        // goes in as text and ms_row converts it to the column's type ('' -> 0, 'True' -> true ...).
        static void Values(List<T> s)
        {
            var rows = new List<string>();
            // Rows start at index 4, right after VALUES; last tracks the closing ')' of the final
            // row.
            int i = 4, last = 3;
            while (i < s.Count && s[i].K == K.LP)
            {
                // Each row becomes a SELECT from ms_row with every value cast to text, e.g. VALUES
                // (1, '') into t gives SELECT * FROM ms_row(NULL::t, CAST(1 AS text), CAST('' AS
                // text)), and ms_row turns '' into 0 for a numeric column.
                rows.Add($"SELECT * FROM ms_row(NULL::{s[2].S}, " + string.Join(", ", Args(s, i).Select(r => $"CAST({Emit(s, r.s, r.e)} AS text)")) + ")");
                last = Close(s, i);
                i = last + 1;
                if (i < s.Count && s[i].K == K.Comma) i++;
            }
            // Several rows are joined with UNION ALL so one INSERT still takes them all; only
            // inserts without a column list reach here, since VALUES must sit at index 3.
            Splice(s, 3, last + 1, string.Join(" UNION ALL ", rows));
        }
    }
}
