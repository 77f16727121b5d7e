// The storage and the batch interpreter of the stand-in: one SQLite file per catalog, each
// catalog's connection attaching all the others; SQL Server's conversions, collation and the
// statements that SQLite has no counterpart for.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStub;

class Session
{
    public readonly string Login;
    public string Catalog;
    public Session(string catalog) { Login = Catalog = catalog; }
    public void Reset() => Catalog = Login;
}

/// <summary>A variable: its declared type (null for an RPC parameter, which keeps what was sent) and value.</summary>
class Var
{
    public string Type;
    public object Value;
    public Var(string type, object value) { Type = type; Value = Values.Norm(value); }
}

record ColumnInfo(string Name, string Type, bool Identity);

class Engine
{
    readonly string dir;
    readonly Dictionary<string, SqliteConnection> conns = new(StringComparer.OrdinalIgnoreCase);
    readonly object gate = new();

    public Engine(string dir)
    {
        this.dir = dir;
        Directory.CreateDirectory(dir);
        foreach (var f in Directory.GetFiles(dir, "*.db")) Open(Path.GetFileNameWithoutExtension(f));
        if (!HasCatalog("master")) Open("master");
    }

    public bool HasCatalog(string c) => conns.ContainsKey(c);
    string Proper(string c) => conns.Keys.First(k => k.Equals(c, StringComparison.OrdinalIgnoreCase));
    public string SchemaOf(Session s, string catalog) => catalog.Equals(s.Catalog, StringComparison.OrdinalIgnoreCase) ? "main" : Proper(catalog);
    string FileOf(string c) => Path.Combine(dir, c + ".db");

    void Open(string catalog)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = FileOf(catalog), Pooling = false }.ToString());
        c.Open();
        Values.Register(c);
        Pragmas(c, "main");
        foreach (var other in conns.Keys) { Attach(c, other); Attach(conns[other], catalog); }
        conns[catalog] = c;
    }

    void Attach(SqliteConnection c, string catalog)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = $"ATTACH DATABASE @f AS {Translator.Q(catalog)}";
        cmd.Parameters.AddWithValue("@f", FileOf(catalog));
        cmd.ExecuteNonQuery();
        Pragmas(c, catalog);
    }

    /// <summary>No syncing to disk: the stand-in's data is a test's or a trial's.</summary>
    static void Pragmas(SqliteConnection c, string schema)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = $"PRAGMA {Translator.Q(schema)}.synchronous=OFF; PRAGMA {Translator.Q(schema)}.journal_mode=MEMORY";
        cmd.ExecuteNonQuery();
    }

    SqliteConnection Conn(Session s) => conns[s.Catalog];

    public List<ColumnInfo> Columns(Session s, string db, string table)
    {
        using var cmd = Conn(s).CreateCommand();
        cmd.CommandText = $"PRAGMA {Translator.Q(db)}.table_info({Translator.Q(table)})";
        var r = new List<ColumnInfo>();
        using (var rd = cmd.ExecuteReader())
            while (rd.Read()) r.Add(new ColumnInfo(rd.GetString(1), rd.GetString(2), rd.GetString(2) == "INTEGER" && rd.GetInt32(5) == 1));
        return r.Count == 0 ? null : r;
    }

    /// <summary>Runs one batch (a SQL batch, or sp_executesql's statement with its parameters)
    /// and writes its answer; returns the error that stopped it, if any.</summary>
    public TsqlError Run(Session session, string text, Dictionary<string, Var> vars, Reply reply)
    {
        lock (gate)
        {
            TsqlError failed = null;
            try
            {
                var stmts = new BatchParser(Lexer.Tokens(text)).All();
                failed = new Exec(this, session, vars ?? new(), reply).Run(stmts);
            }
            catch (TsqlError e) { failed = e; reply.Message(true, e.Number, e.Message); }
            catch (Exception e) when (e is SqliteException or InvalidCastException or FormatException or OverflowException or ArgumentException)
            {
                failed = new TsqlError(50000, e.Message);
                reply.Message(true, failed.Number, failed.Message);
            }
            if (reply.InProc) reply.ReturnStatus(failed == null ? 0 : 1);
            reply.Done(false, null, failed != null, true);
            return failed;
        }
    }

    /// <summary>Runs the statements of a batch.</summary>
    class Exec
    {
        readonly Engine e;
        readonly Session s;
        readonly Dictionary<string, Var> vars;
        readonly Reply reply;
        TsqlError lastError;

        public Exec(Engine e, Session s, Dictionary<string, Var> vars, Reply reply) { this.e = e; this.s = s; this.vars = vars; this.reply = reply; }

        public TsqlError Run(List<Stmt> stmts)
        {
            foreach (var st in stmts) Declare(st);
            foreach (var st in stmts) Do(st);
            return lastError;
        }

        /// <summary>A DECLARE holds for the rest of the batch even where its branch does not run,
        /// so every variable of the batch exists (as NULL) before the first statement runs.</summary>
        void Declare(Stmt st)
        {
            switch (st)
            {
                case Block b: foreach (var x in b.Body) Declare(x); break;
                case IfStmt i: Declare(i.Then); if (i.Else != null) Declare(i.Else); break;
                case DeclareStmt d:
                    foreach (var (name, type, _) in d.Vars)
                    {
                        if (vars.ContainsKey(name.ToLowerInvariant())) throw new TsqlError(134, $"The variable name '{name}' has already been declared. Variable names must be unique within a query batch or stored procedure.");
                        Values.Check(type);
                        vars[name.ToLowerInvariant()] = new Var(type, null);
                    }
                    break;
            }
        }

        void Do(Stmt st)
        {
            switch (st)
            {
                case Block b: foreach (var x in b.Body) Do(x); break;
                case IfStmt i:
                    if (Values.Truth(Eval(i.Cond, true))) Do(i.Then);
                    else if (i.Else != null) Do(i.Else);
                    break;
                case DeclareStmt d:
                    foreach (var (name, type, init) in d.Vars)
                        if (init != null) vars[name.ToLowerInvariant()].Value = Values.Conv(Eval(init, false), type, null);
                    break;
                case SetStmt set:
                    if (!vars.TryGetValue(set.Var.ToLowerInvariant(), out var target)) throw new TsqlError(137, $"Must declare the scalar variable \"{set.Var}\".");
                    var val = Eval(set.Expr, false);
                    target.Value = target.Type == null ? val : Values.Conv(val, target.Type, null);
                    break;
                case PrintStmt pr:
                    reply.Message(false, 0, Values.Conv(Eval(pr.Expr, false), "nvarchar(4000)", null) as string ?? "", 1);
                    break;
                case SqlStmt q:
                    try { Sql(q.Toks); }
                    catch (TsqlError err) when (err.Number is 515 or 2627 or 8152 or 547)
                    {
                        reply.Message(true, err.Number, err.Message);
                        reply.Message(false, 3621, "The statement has been terminated.", 0);
                        reply.Done(true, null, true);
                        lastError = err;
                    }
                    break;
            }
        }

        Translator Tr(List<Tok> toks) => new(e, s, new HashSet<string>(vars.Keys), toks);

        object Eval(List<Tok> expr, bool condition)
        {
            if (expr.Count == 0) throw TsqlError.Syntax(null);
            string x = Tr(expr).Expression();
            return Scalar(condition ? $"SELECT CASE WHEN {x} THEN 1 ELSE 0 END" : "SELECT " + x);
        }

        SqliteCommand Cmd(string sql)
        {
            var cmd = e.Conn(s).CreateCommand();
            cmd.CommandText = sql;
            foreach (var (k, v) in vars) cmd.Parameters.AddWithValue("@" + Translator.ParamName(k), v.Value ?? DBNull.Value);
            return cmd;
        }

        /// <summary>Runs f, turning SQLite's errors into SQL Server's.</summary>
        T Sqlite<T>(Func<T> f)
        {
            Values.Pending = null;
            try { return f(); }
            catch (SqliteException ex) { throw Values.Pending ?? Values.Map(ex, s.Catalog); }
        }

        object Scalar(string sql) => Sqlite(() => { using var c = Cmd(sql); return Values.Norm(c.ExecuteScalar()); });

        void Sql(List<Tok> toks)
        {
            var head = toks[0];
            if (head.Is("USE"))
            {
                if (toks.Count != 2 || !toks[1].IsName) throw TsqlError.Syntax(toks.Count > 1 ? toks[1] : null);
                if (!e.HasCatalog(toks[1].S)) throw new TsqlError(911, $"Database '{toks[1].S}' does not exist. Make sure that the name is entered correctly.");
                string old = s.Catalog;
                s.Catalog = e.Proper(toks[1].S);
                reply.EnvChange(1, s.Catalog, old);
                reply.Message(false, 5701, $"Changed database context to '{s.Catalog}'.");
                return;
            }
            if (head.Is("CREATE") && toks.Count > 1 && toks[1].Is("DATABASE"))
            {
                if (toks.Count != 3 || !toks[2].IsName) throw TsqlError.Syntax(toks.Count > 2 ? toks[2] : null);
                if (e.HasCatalog(toks[2].S)) throw new TsqlError(1801, $"Database '{toks[2].S}' already exists. Choose a different database name.");
                e.Open(toks[2].S);
                return;
            }
            if (head.Is("CREATE") && toks.Count > 1 && toks[1].Is("TABLE")) { CreateTable(toks); return; }
            // Only USE, CREATE DATABASE, CREATE TABLE, SELECT, INSERT, UPDATE and DELETE run in
            // this stub; any other statement is answered with a syntax error. SQL Server also runs
            // statements such as ALTER, DROP, EXEC and BEGIN TRANSACTION.
            if (!(head.Is("SELECT") || head.Is("INSERT") || head.Is("UPDATE") || head.Is("DELETE"))) throw TsqlError.Syntax(head);
            string sql = Tr(toks).Statement();
            if (!head.Is("SELECT"))
            {
                int n = Sqlite(() => { using var c = Cmd(sql); return c.ExecuteNonQuery(); });
                reply.Done(true, n, cmd: head.Is("INSERT") ? 0xC3 : head.Is("DELETE") ? 0xC4 : 0xC5);
                return;
            }
            var (cols, rows) = Sqlite(() => Query(sql));
            reply.Result(cols, rows);
            reply.Done(true, rows.Count);
        }

        (List<Col>, List<object[]>) Query(string sql)
        {
            using var c = Cmd(sql);
            using var rd = c.ExecuteReader();
            var rows = new List<object[]>();
            string[] decl = new string[rd.FieldCount];
            while (rd.Read())
            {
                var row = new object[rd.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    row[i] = Values.Norm(rd.GetValue(i));
                    if (decl[i] == null && row[i] != null) decl[i] = rd.GetDataTypeName(i);
                }
                rows.Add(row);
            }
            var cols = new List<Col>();
            for (int i = 0; i < rd.FieldCount; i++)
            {
                if (decl[i] == null) try { decl[i] = rd.GetDataTypeName(i); } catch (Exception) { }
                var col = Values.ResultType(rd.GetName(i), decl[i], rows.Select(r => r[i]));
                cols.Add(col);
                foreach (var r in rows) r[i] = Values.Out(r[i], col.Type);
            }
            return (cols, rows);
        }

        /// <summary>CREATE TABLE [dbo].[T] (columns, PRIMARY KEY / UNIQUE constraints) [ON [PRIMARY]].</summary>
        void CreateTable(List<Tok> toks)
        {
            var tr = new Translator(e, s, new HashSet<string>(), toks.GetRange(2, toks.Count - 2));
            var (db, table, _) = tr.TableName();
            if (e.Columns(s, db, table) != null) throw new TsqlError(2714, $"There is already an object named '{table}' in the database.");
            int p = 2;
            while (p < toks.Count && !toks[p].IsOp("(")) p++;
            var defs = new List<string>();
            var keys = new List<(string Kind, List<string> Cols)>();
            string identity = null;
            Tok At(int i) => i < toks.Count ? toks[i] : null;
            List<string> KeyCols()
            {
                while (At(p) != null && !At(p).IsOp("(")) p++;
                var l = new List<string>();
                for (p++; At(p) != null && !At(p).IsOp(")"); p++)
                    if (At(p).IsName && !At(p).Is("ASC") && !At(p).Is("DESC")) l.Add(At(p).S);
                p++;
                return l;
            }
            void SkipToNext()
            {
                for (int depth = 0; At(p) != null; p++)
                {
                    if (At(p).IsOp("(")) depth++;
                    else if (At(p).IsOp(")")) { if (depth == 0) return; depth--; }
                    else if (depth == 0 && At(p).IsOp(",")) return;
                }
            }
            for (p++; At(p) != null && !At(p).IsOp(")"); p++)
            {
                // The constraint's name is skipped and not kept in this stub. SQL Server stores
                // the name it is given and reports that name when the constraint is violated.
                if (At(p).Is("CONSTRAINT")) p += 2;
                if (At(p) != null && (At(p).Is("PRIMARY") || At(p).Is("UNIQUE")))
                {
                    string kind = At(p).Is("PRIMARY") ? "PRIMARY KEY" : "UNIQUE";
                    keys.Add((kind, KeyCols()));
                    SkipToNext();
                    if (At(p) == null || At(p).IsOp(")")) break;
                    continue;
                }
                if (At(p) == null || !At(p).IsName) throw TsqlError.Syntax(At(p));
                string name = At(p++).S;
                string type = BatchParser.TypeName(toks, ref p, toks.Count);
                Values.Check(type);
                var b = new StringBuilder(Translator.Q(name) + " ");
                bool ident = false, notNull = false;
                string dflt = null;
                // Only IDENTITY, NOT NULL, PRIMARY KEY, UNIQUE and DEFAULT take effect here. A
                // column's CHECK or REFERENCES clause, and anything else in parentheses, is passed
                // over and never enforced, unlike SQL Server, which enforces them. For example, in
                // "Qty int CHECK (Qty > 0)" the parentheses raise depth, so the condition is
                // skipped.
                for (int depth = 0; At(p) != null && !(depth == 0 && (At(p).IsOp(",") || At(p).IsOp(")"))); p++)
                {
                    var c = At(p);
                    if (c.IsOp("(")) depth++;
                    else if (c.IsOp(")")) depth--;
                    else if (depth > 0) continue;
                    else if (c.Is("IDENTITY")) ident = true;
                    else if (c.Is("NOT") && At(p + 1) != null && At(p + 1).Is("NULL")) { notNull = true; p++; }
                    else if (c.Is("PRIMARY")) keys.Add(("PRIMARY KEY", new List<string> { name }));
                    else if (c.Is("UNIQUE")) keys.Add(("UNIQUE", new List<string> { name }));
                    else if (c.Is("DEFAULT"))
                    {
                        var lit = new List<Tok>();
                        int q = p + 1;
                        for (int dd = 0; At(q) != null; q++)
                        {
                            if (At(q).IsOp("(")) dd++;
                            else if (At(q).IsOp(")")) { if (dd == 0) break; dd--; }
                            else if (dd == 0 && (At(q).IsOp(",") || At(q).K == TK.Id)) break;
                            else lit.Add(At(q));
                        }
                        // A DEFAULT here can only be one string, a number, a negated number or
                        // GETDATE; anything else raises a syntax error. SQL Server accepts any
                        // constant expression, such as 0.5 * 2 or an empty-parenthesised function
                        // call like NEWID().
                        dflt = lit.Count == 1 && lit[0].K == TK.Str ? "'" + lit[0].S.Replace("'", "''") + "'"
                            : lit.Count == 1 && lit[0].K == TK.Num ? lit[0].S
                            : lit.Count == 2 && lit[0].IsOp("-") && lit[1].K == TK.Num ? "-" + lit[1].S
                            : lit.Count == 1 && lit[0].Is("GETDATE") ? "(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))"
                            : throw TsqlError.Syntax(At(p + 1));
                        p = q - 1;
                    }
                }
                p--;
                // IDENTITY(seed, increment) has its arguments skipped, so numbering follows
                // SQLite's AUTOINCREMENT, and the column becomes the table's primary key. SQL
                // Server honours seed and increment and does not make an identity column a key.
                // Any other PRIMARY KEY on the same table is turned into UNIQUE below.
                if (ident) { identity = name; b.Append("INTEGER PRIMARY KEY AUTOINCREMENT"); }
                else
                {
                    b.Append(type.Replace("(max)", "(-1)"));
                    if (notNull) b.Append(" NOT NULL");
                    if (Values.IsText(type)) b.Append(" COLLATE TR");
                    if (dflt != null) b.Append(" DEFAULT ").Append(dflt);
                }
                defs.Add(b.ToString());
                p++;
                if (At(p) == null || At(p).IsOp(")")) break;
            }
            foreach (var (kind, cols) in keys)
                if (!(identity != null && cols.Count == 1 && cols[0].Equals(identity, StringComparison.OrdinalIgnoreCase)))
                    defs.Add($"{(identity != null ? "UNIQUE" : kind)} ({string.Join(",", cols.Select(Translator.Q))})");
            string sql = $"CREATE TABLE {Translator.Q(db)}.{Translator.Q(table)} ({string.Join(", ", defs)})";
            Sqlite(() => { using var c = Cmd(sql); return c.ExecuteNonQuery(); });
        }
    }
}

/// <summary>SQL Server's value rules: conversions to a type, + and - across types, the Turkish
/// case-insensitive collation, LIKE, datetime text and result column types. Values are long,
/// double, string or null; datetimes are text 'yyyy-MM-dd HH:mm:ss.fff'.</summary>
static class Values
{
    [ThreadStatic] public static TsqlError Pending;
    static readonly CultureInfo Tr = new("tr-TR"), Inv = CultureInfo.InvariantCulture;
    const string Iso = "yyyy-MM-dd HH:mm:ss.fff";

    public static void Register(SqliteConnection c)
    {
        c.CreateCollation("TR", Compare);
        c.CreateFunction("tsql_now", () => DateTime.Now.ToString(Iso, Inv), false);
        c.CreateFunction<object, object, object>("tsql_add", (a, b) => Guard(() => Arith(Norm(a), Norm(b), 1)), true);
        c.CreateFunction<object, object, object>("tsql_sub", (a, b) => Guard(() => Arith(Norm(a), Norm(b), -1)), true);
        c.CreateFunction<long, object, object>("tsql_single", (n, v) => Guard(() => n <= 1 ? Norm(v)
            : throw new TsqlError(512, "Subquery returned more than 1 value. This is not permitted when the subquery follows =, !=, <, <= , >, >= or when the subquery is used as an expression.")), true);
        c.CreateFunction<object, object, object>("tsql_cmp", (a, b) => Guard(() => Cmp(Norm(a), Norm(b))), true);
        c.CreateFunction<object, object, object>("tsql_like", (pat, v) => Guard(() => Like(Norm(pat), Norm(v))), true);
        c.CreateFunction<object, string, string, object>("tsql_conv", (v, type, col) => Guard(() => Conv(Norm(v), type, col)), true);
        c.CreateFunction<string, object, object, object>("tsql_convert", (type, v, style) => Guard(() => Convert(type, Norm(v), Norm(style))), true);
    }

    static object Guard(Func<object> f)
    {
        try { return f(); }
        catch (TsqlError e) { Pending = e; throw; }
    }

    public static object Norm(object v) => v switch
    {
        null or DBNull => null,
        int i => (long)i, short i => (long)i, byte i => (long)i, bool b => b ? 1L : 0L,
        float f => (double)f, decimal d => (double)d,
        DateTime d => d.ToString(Iso, Inv),
        byte[] b => System.Convert.ToHexString(b),
        _ => v,
    };

    public static bool Truth(object v) => v is long l && l != 0;

    static string Fold(string s)
    {
        var b = new StringBuilder(s.Length);
        foreach (char c in s.TrimEnd(' ')) b.Append(c == 'i' ? 'İ' : c == 'ı' ? 'I' : char.ToUpperInvariant(c));
        return b.ToString();
    }

    public static int Compare(string a, string b)
    {
        string fa = Fold(a), fb = Fold(b);
        if (fa == fb) return 0;
        int r = Tr.CompareInfo.Compare(fa, fb, CompareOptions.None);
        return r != 0 ? r : string.CompareOrdinal(fa, fb);
    }

    static object Like(object pat, object v)
    {
        if (pat == null || v == null) return null;
        var rx = new StringBuilder("^");
        string p = Fold(Str(pat) + "\u0001")[..^1];
        for (int i = 0; i < p.Length; i++)
        {
            char c = p[i];
            if (c == '%') rx.Append(".*");
            else if (c == '_') rx.Append('.');
            else if (c == '[' && p.IndexOf(']', i + 1) is var e && e > i)
            {
                string set = p[(i + 1)..e];
                rx.Append('[').Append(set.StartsWith('^') ? "^" + Regex.Escape(set[1..]).Replace("\\-", "-") : Regex.Escape(set).Replace("\\-", "-")).Append(']');
                i = e;
            }
            else rx.Append(Regex.Escape(c.ToString()));
        }
        string s = Str(v);
        return Regex.IsMatch(Fold(s + "\u0001")[..^1], rx.Append('$').ToString(), RegexOptions.Singleline) ? 1L : 0L;
    }

    static string Str(object v) => v switch
    {
        string s => s,
        double d => d.ToString("G6", Inv).Replace("E+", "e+").Replace("E-", "e-"),
        _ => System.Convert.ToString(v, Inv),
    };

    static readonly Regex DateText = new(@"^\d{4}-\d{2}-\d{2}( \d{2}:\d{2}:\d{2}(\.\d{1,3})?)?$");
    static bool IsDate(object v) => v is string s && DateText.IsMatch(s);

    static object Arith(object a, object b, int sign)
    {
        if (a == null || b == null) return null;
        if (a is string sa && b is string sb)
            return sign > 0 ? sa + sb : throw new TsqlError(8117, "Operand data type nvarchar is invalid for subtract operator.");
        if (IsDate(a) && b is not string) return ParseDate((string)a, null).AddDays(sign * System.Convert.ToDouble(b)).ToString(Iso, Inv);
        if (IsDate(b) && a is not string && sign > 0) return ParseDate((string)b, null).AddDays(System.Convert.ToDouble(a)).ToString(Iso, Inv);
        if (a is string) a = Conv(a, b is long ? "int" : "float", null);
        if (b is string) b = Conv(b, a is long ? "int" : "float", null);
        if (a is long la && b is long lb) return sign > 0 ? la + lb : la - lb;
        return System.Convert.ToDouble(a) + sign * System.Convert.ToDouble(b);
    }

    /// <summary>-1, 0 or 1 as a is below, equal to or above b (NULL with a NULL): text by the TR
    /// collation, text meeting a number converted to that number.</summary>
    static object Cmp(object a, object b)
    {
        if (a == null || b == null) return null;
        if (a is string sa && b is string sb) return (long)Math.Sign(Compare(sa, sb));
        if (a is string) a = Conv(a, b is long ? "int" : "float", null);
        if (b is string) b = Conv(b, a is long ? "int" : "float", null);
        if (a is long la && b is long lb) return (long)la.CompareTo(lb);
        return (long)System.Convert.ToDouble(a).CompareTo(System.Convert.ToDouble(b));
    }

    static (string Base, int Len, int Scale) Parse(string type)
    {
        var m = Regex.Match(type.ToLowerInvariant(), @"^(\w+)(?:\((-?\d+|max)(?:,(\d+))?\))?$");
        if (!m.Success) throw new TsqlError(2715, $"Column, parameter, or variable: Cannot find data type {type}.");
        int len = !m.Groups[2].Success ? -2 : m.Groups[2].Value is "max" or "-1" ? -1 : int.Parse(m.Groups[2].Value);
        return (m.Groups[1].Value, len, m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0);
    }

    public static void Check(string type)
    {
        if (Kind(Parse(type).Base) == null) throw new TsqlError(2715, $"Column, parameter, or variable #1: Cannot find data type {type}.");
    }

    static string Kind(string b) => b switch
    {
        "int" or "integer" or "bigint" or "smallint" or "tinyint" => "int",
        "bit" => "bit",
        "float" or "real" or "decimal" or "numeric" or "money" or "smallmoney" => "float",
        "datetime" or "smalldatetime" or "datetime2" or "date" => "datetime",
        "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" => "text",
        _ => null,
    };

    public static bool IsText(string type) => Kind(Parse(type).Base) == "text";

    /// <summary>A value converted to type as SQL Server does on assignment; col names the column
    /// written (truncation is then an error) or is null for a variable (truncation is silent).</summary>
    public static object Conv(object v, string type, string col)
    {
        if (v == null) return null;
        var (b, len, scale) = Parse(type);
        switch (Kind(b))
        {
            case "int":
                if (v is double d) return (long)Math.Truncate(d);
                if (v is string s)
                {
                    s = s.Trim();
                    if (s == "") return 0L;
                    if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out long l)) return l;
                    throw new TsqlError(245, $"Conversion failed when converting the nvarchar value '{v}' to data type {b}.");
                }
                return v;
            case "bit":
                if (v is string bs)
                {
                    bs = bs.Trim();
                    if (bs.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                    if (bs.Equals("false", StringComparison.OrdinalIgnoreCase) || bs == "") return 0L;
                    if (!double.TryParse(bs, NumberStyles.Float, Inv, out double bd)) throw new TsqlError(245, $"Conversion failed when converting the nvarchar value '{v}' to data type bit.");
                    return bd != 0 ? 1L : 0L;
                }
                return System.Convert.ToDouble(v) != 0 ? 1L : 0L;
            case "float":
                double f;
                if (v is string fs)
                {
                    fs = fs.Trim();
                    // An empty or blank string becomes 0 for every type of this kind, decimal and
                    // numeric included. SQL Server also gives 0 for float and real, but raises
                    // "Error converting data type varchar to numeric" when converting '' to
                    // decimal or numeric.
                    if (fs == "") f = 0;
                    else if (!double.TryParse(fs, NumberStyles.Float, Inv, out f))
                        throw new TsqlError(8114, $"Error converting data type nvarchar to {(b is "decimal" or "numeric" ? "numeric" : b)}.");
                }
                else f = System.Convert.ToDouble(v);
                // Decimal, numeric and money are kept as a double rounded to the scale (4 for
                // money) in this stub, with no precision limit. SQL Server stores them exactly and
                // raises an arithmetic overflow when a value needs more digits than the precision.
                // For example, 12345.678 converted to decimal(5,2) gives 12345.68 here but an
                // error there.
                return b is "decimal" or "numeric" or "money" or "smallmoney" ? Math.Round(f, b.EndsWith("money") ? 4 : scale) : f;
            case "datetime":
                DateTime dt = v is string ds ? ParseDate(ds, null) : new DateTime(1900, 1, 1).AddDays(System.Convert.ToDouble(v));
                return dt.ToString(b == "date" ? "yyyy-MM-dd" : Iso, Inv);
            default:
                string t = Str(v);
                // A character type with no length gets 30 here, including a DECLARE such as @x
                // varchar. SQL Server uses 30 only in CAST and CONVERT; a variable or column
                // declared without a length holds a single character there.
                if (len == -2) len = 30;
                if (len > 0 && t.Length > len)
                {
                    if (col != null && t.TrimEnd(' ').Length > len) throw new TsqlError(8152, "String or binary data would be truncated.");
                    t = t[..len];
                }
                if (b is "char" or "nchar" && len > 0) t = t.PadRight(len);
                return t;
        }
    }

    /// <summary>CONVERT(type, v, style) and CAST(v AS type).</summary>
    static object Convert(string type, object v, object style)
    {
        if (v == null) return null;
        var (b, len, _) = Parse(type);
        int? st = style == null ? null : (int)System.Convert.ToInt64(style);
        if (Kind(b) == "datetime" && v is string s)
        {
            var d = ParseDate(s, st);
            return d.ToString(b == "date" ? "yyyy-MM-dd" : Iso, Inv);
        }
        if (Kind(b) == "text" && IsDate(v) && st != null)
        {
            var d = ParseDate((string)v, null);
            string f = st switch
            {
                113 or 13 => d.ToString("dd MMM yyyy HH:mm:ss:fff", Inv),
                104 => d.ToString("dd.MM.yyyy", Inv), 4 => d.ToString("dd.MM.yy", Inv),
                101 => d.ToString("MM/dd/yyyy", Inv), 103 => d.ToString("dd/MM/yyyy", Inv),
                120 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv), 121 => d.ToString(Iso, Inv),
                108 => d.ToString("HH:mm:ss", Inv), 112 => d.ToString("yyyyMMdd", Inv),
                _ => d.ToString("MMM ", Inv) + d.Day.ToString().PadLeft(2) + d.ToString(" yyyy ", Inv) + d.ToString("%h", Inv).PadLeft(2) + d.ToString(":mmtt", Inv),
            };
            return Conv(f, len == -2 ? b + "(30)" : type, null);
        }
        return Conv(v, type, null);
    }

    static readonly string[] DateFormats =
    {
        "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyyMMdd", "yyyyMMdd HH:mm:ss",
        "dd MMM yyyy HH:mm:ss:fff", "dd MMM yyyy HH:mm:ss", "dd MMM yyyy HH:mm", "dd MMM yyyy", "d MMM yyyy",
        "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm", "dd.MM.yyyy", "d.M.yyyy H:mm:ss", "d.M.yyyy",
        "MM/dd/yyyy HH:mm:ss", "MM/dd/yyyy", "M/d/yyyy h:mm:ss tt", "M/d/yyyy",
        "MMM d yyyy h:mmtt", "MMM d yyyy  h:mmtt", "MMM dd yyyy h:mmtt", "MMM dd yyyy  h:mmtt",
    };

    static DateTime ParseDate(string s, int? style)
    {
        s = s.Trim();
        if (s == "") return new DateTime(1900, 1, 1);
        string[] first = style switch { 103 => new[] { "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss" }, 101 => new[] { "MM/dd/yyyy" }, 104 => new[] { "dd.MM.yyyy" }, _ => Array.Empty<string>() };
        foreach (var fmts in new[] { first, DateFormats })
            if (DateTime.TryParseExact(s, fmts, Inv, DateTimeStyles.AllowWhiteSpaces, out var d)) return d;
        throw new TsqlError(241, "Conversion failed when converting date and/or time from character string.");
    }

    /// <summary>The SQL Server type of a result column, from the column's declared type or else from its values.</summary>
    public static Col ResultType(string name, string decl, IEnumerable<object> values)
    {
        string b = decl is null or "INTEGER" or "REAL" or "TEXT" or "BLOB" ? "" : decl.ToLowerInvariant();
        string kind = b switch
        {
            "int" or "integer" or "smallint" or "tinyint" => values.Any(v => v is long l && (l > int.MaxValue || l < int.MinValue)) ? "bigint" : "int",
            "bigint" => "bigint",
            "float" or "real" or "double" => "float",
            "decimal" or "numeric" or "money" or "smallmoney" => "decimal",
            "bit" => "bit",
            "datetime" or "smalldatetime" or "datetime2" or "date" => "datetime",
            "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" => "nvarchar",
            _ => values.Any(v => v != null) && values.All(v => v == null || v is string s && DateText.IsMatch(s) && s.Length > 10) ? "datetime"
                : values.Any(v => v is string || v is byte[]) ? "nvarchar" : values.Any(v => v is double) ? "float"
                : values.Any(v => v is long l && (l > int.MaxValue || l < int.MinValue)) ? "bigint" : "int",
        };
        int scale = kind != "decimal" ? 0 : Math.Min(10, values.Select(v => v == null ? 0 : ((decimal)System.Convert.ToDouble(v)).Scale).DefaultIfEmpty(0).Max());
        return new Col(name, kind, scale);
    }

    /// <summary>A stored value made ready for its result column's type.</summary>
    public static object Out(object v, string type)
    {
        if (v == null) return null;
        try
        {
            return type switch
            {
                "datetime" => v is string s ? ParseDate(s, null) : new DateTime(1900, 1, 1).AddDays(System.Convert.ToDouble(v)),
                "int" or "bigint" => System.Convert.ToInt64(Conv(v, "bigint", null)),
                "float" or "decimal" => System.Convert.ToDouble(Conv(v, "float", null)),
                "bit" => Conv(v, "bit", null),
                _ => Str(v),
            };
        }
        catch (TsqlError) { return null; }
    }

    /// <summary>SQLite's error as SQL Server's.</summary>
    public static TsqlError Map(SqliteException ex, string catalog)
    {
        string m = ex.Message;
        int i = m.IndexOf("'"); if (i >= 0 && m.EndsWith("'.")) m = m[(i + 1)..^2];
        Match g;
        if ((g = Regex.Match(m, @"no such table: (?:\w+\.)?(.+)$")).Success) return new TsqlError(208, $"Invalid object name '{g.Groups[1].Value}'.");
        if ((g = Regex.Match(m, @"no such column: ""?([^""\s]+)")).Success) return new TsqlError(207, $"Invalid column name '{g.Groups[1].Value.Split('.')[^1]}'.");
        if ((g = Regex.Match(m, @"ambiguous column name: (.+)$")).Success) return new TsqlError(209, $"Ambiguous column name '{g.Groups[1].Value.Split('.')[^1]}'.");
        if ((g = Regex.Match(m, @"near ""(.*)"": syntax error")).Success) return new TsqlError(102, $"Incorrect syntax near '{g.Groups[1].Value}'.");
        if ((g = Regex.Match(m, @"NOT NULL constraint failed: (\w+)\.(\w+)")).Success)
            return new TsqlError(515, $"Cannot insert the value NULL into column '{g.Groups[2].Value}', table '{catalog}.dbo.{g.Groups[1].Value}'; column does not allow nulls. INSERT fails.");
        if ((g = Regex.Match(m, @"UNIQUE constraint failed: (\w+)\.")).Success)
            return new TsqlError(2627, $"Violation of PRIMARY KEY constraint 'PK_{g.Groups[1].Value}'. Cannot insert duplicate key in object 'dbo.{g.Groups[1].Value}'.");
        return new TsqlError(50000, m);
    }
}
