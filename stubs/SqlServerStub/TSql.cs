// The T-SQL side of the stand-in: tokens, the batch-level statements (DECLARE, SET, IF/ELSE,
// BEGIN/END, PRINT) and the translation of queries and DML into SQLite's dialect.
using System.Text;

namespace SqlServerStub;

enum TK { Id, QId, Var, Str, Num, Op }

record Tok(TK K, string S)
{
    public bool Is(string kw) => K == TK.Id && S.Equals(kw, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string op) => K == TK.Op && S == op;
    public bool IsName => K is TK.Id or TK.QId;
}

/// <summary>A failed statement, answered with SQL Server's error number and text.</summary>
class TsqlError : Exception
{
    public int Number;
    public TsqlError(int number, string message) : base(message) { Number = number; }
    public static TsqlError Syntax(Tok t) => new(102, $"Incorrect syntax near '{(t == null ? "end of batch" : t.S)}'.");
}

static class Lexer
{
    public static List<Tok> Tokens(string s)
    {
        var r = new List<Tok>();
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && At(s, i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
            if (c == '/' && At(s, i + 1) == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; continue; }
            // Double quotes always delimit an identifier here, because SET QUOTED_IDENTIFIER OFF
            // is ignored; in SQL Server, OFF makes them delimit strings.
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var b = new StringBuilder();
                for (i++; i < s.Length; i++)
                {
                    if (s[i] == close) { if (At(s, i + 1) == close) { b.Append(close); i++; } else break; }
                    else b.Append(s[i]);
                }
                // An unclosed [ or " identifier is accepted up to the end of the batch; SQL Server
                // rejects it.
                i++;
                r.Add(new Tok(TK.QId, b.ToString()));
                continue;
            }
            // N'...' and '...' give the same token here, while SQL Server types them nvarchar and
            // varchar.
            if ((c == 'N' || c == 'n') && At(s, i + 1) == '\'') { i++; c = '\''; }
            if (c == '\'')
            {
                var b = new StringBuilder();
                for (i++; i < s.Length; i++)
                {
                    if (s[i] == '\'') { if (At(s, i + 1) == '\'') { b.Append('\''); i++; } else break; }
                    else b.Append(s[i]);
                }
                if (i >= s.Length) throw new TsqlError(105, $"Unclosed quotation mark after the character string '{b}'.");
                i++;
                r.Add(new Tok(TK.Str, b.ToString()));
                continue;
            }
            if (char.IsDigit(c) || c == '.' && char.IsDigit(At(s, i + 1)))
            {
                int st = i;
                while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(At(s, i + 1)) || (At(s, i + 1) is '+' or '-') && char.IsDigit(At(s, i + 2))))
                    for (i += 2; i < s.Length && char.IsDigit(s[i]); i++) { }
                r.Add(new Tok(TK.Num, s[st..i]));
                continue;
            }
            if (char.IsLetter(c) || c is '_' or '#' or '@')
            {
                int st = i++;
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '#' or '@' or '$')) i++;
                r.Add(new Tok(c == '@' ? TK.Var : TK.Id, s[st..i]));
                continue;
            }
            string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
            // Compound assignments such as += lex as two operators here and fail, though SQL
            // Server accepts them.
            if (two is "<>" or "<=" or ">=" or "!=" or "!>" or "!<") { r.Add(new Tok(TK.Op, two)); i += 2; continue; }
            if ("(),.;=<>+-*/%&|^~".IndexOf(c) >= 0) { r.Add(new Tok(TK.Op, c.ToString())); i++; continue; }
            throw new TsqlError(102, $"Incorrect syntax near '{c}'.");
        }
        return r;
    }

    static char At(string s, int i) => i < s.Length ? s[i] : '\0';
}

abstract record Stmt;
record Block(List<Stmt> Body) : Stmt;
record IfStmt(List<Tok> Cond, Stmt Then, Stmt Else) : Stmt;
record DeclareStmt(List<(string Name, string Type, List<Tok> Init)> Vars) : Stmt;
record SetStmt(string Var, List<Tok> Expr) : Stmt;
record PrintStmt(List<Tok> Expr) : Stmt;
record SqlStmt(List<Tok> Toks) : Stmt;

/// <summary>Splits a batch into statements. A statement ends where the next one starts: at a
/// statement keyword outside parentheses (and outside CASE ... END).</summary>
class BatchParser
{
    static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "BEGIN", "END", "PRINT", "USE", "CREATE", "DROP", "WHILE", "RETURN", "EXEC", "EXECUTE", "TRUNCATE", "ALTER" };
    readonly List<Tok> t;
    int p;

    public BatchParser(List<Tok> tokens) { t = tokens; }

    public List<Stmt> All()
    {
        var r = new List<Stmt>();
        while (p < t.Count) { if (t[p].IsOp(";")) { p++; continue; } r.Add(Statement()); }
        return r;
    }

    Tok Cur => p < t.Count ? t[p] : null;

    Stmt Statement()
    {
        var s = Cur;
        if (s.Is("BEGIN"))
        {
            p++;
            var body = new List<Stmt>();
            while (Cur != null && !Cur.Is("END")) { if (Cur.IsOp(";")) { p++; continue; } body.Add(Statement()); }
            if (Cur == null) throw TsqlError.Syntax(null);
            p++;
            return new Block(body);
        }
        if (s.Is("IF"))
        {
            p++;
            var cond = Until(false);
            if (Cur == null) throw TsqlError.Syntax(null);
            var then = Statement();
            while (Cur != null && Cur.IsOp(";")) p++;
            Stmt els = null;
            if (Cur != null && Cur.Is("ELSE")) { p++; els = Statement(); }
            return new IfStmt(cond, then, els);
        }
        if (s.Is("DECLARE"))
        {
            p++;
            var vars = new List<(string, string, List<Tok>)>();
            while (true)
            {
                if (Cur?.K != TK.Var) throw TsqlError.Syntax(Cur);
                string name = Cur.S; p++;
                if (Cur != null && Cur.Is("AS")) p++;
                string type = TypeName();
                List<Tok> init = null;
                if (Cur != null && Cur.IsOp("=")) { p++; init = Until(true); }
                vars.Add((name, type, init));
                if (Cur != null && Cur.IsOp(",")) { p++; continue; }
                break;
            }
            return new DeclareStmt(vars);
        }
        if (s.Is("SET"))
        {
            p++;
            if (Cur?.K == TK.Var && p + 1 < t.Count && t[p + 1].IsOp("="))
            {
                string v = Cur.S; p += 2;
                return new SetStmt(v, Until(false));
            }
            Until(false); // SET NOCOUNT ON and the like: no effect here
            return new Block(new List<Stmt>());
        }
        if (s.Is("PRINT")) { p++; return new PrintStmt(Until(false)); }
        if (!Starts.Contains(s.S) || s.Is("ELSE") || s.Is("END")) throw TsqlError.Syntax(s);
        int start = p++;
        bool updateSet = s.Is("UPDATE"), insert = s.Is("INSERT");
        int depth = 0, cases = 0;
        for (; p < t.Count; p++)
        {
            var c = t[p];
            if (c.IsOp("(")) depth++;
            else if (c.IsOp(")")) depth--;
            else if (c.Is("CASE")) cases++;
            else if (c.Is("END") && cases > 0) cases--;
            else if (c.Is("VALUES")) insert = false;
            else if (depth == 0 && cases == 0 && (c.IsOp(";") || c.K == TK.Id && Starts.Contains(c.S)))
            {
                if (updateSet && c.Is("SET")) { updateSet = false; continue; }
                if (insert && c.Is("SELECT")) { insert = false; continue; }
                break;
            }
        }
        return new SqlStmt(t.GetRange(start, p - start));
    }

    /// <summary>A type name such as int, nvarchar(50), nvarchar(MAX), decimal(18,2).</summary>
    string TypeName() => TypeName(t, ref p, t.Count);

    public static string TypeName(List<Tok> t, ref int p, int end)
    {
        if (p >= end || !t[p].IsName) throw TsqlError.Syntax(p < end ? t[p] : null);
        string r = t[p++].S.ToLowerInvariant();
        if (p < end && t[p].IsOp("("))
        {
            var b = new StringBuilder("(");
            for (p++; p < end && !t[p].IsOp(")"); p++) b.Append(t[p].S.ToLowerInvariant());
            p++;
            r += b.Append(')').ToString();
        }
        return r;
    }

    /// <summary>Tokens up to the next statement start outside parentheses (or a comma, for DECLARE's initializers).</summary>
    List<Tok> Until(bool comma)
    {
        int st = p, depth = 0, cases = 0;
        for (; p < t.Count; p++)
        {
            var c = t[p];
            if (c.IsOp("(")) depth++;
            else if (c.IsOp(")")) depth--;
            else if (c.Is("CASE")) cases++;
            else if (c.Is("END") && cases > 0) cases--;
            else if (depth == 0 && cases == 0 && (c.IsOp(";") || comma && c.IsOp(",") || c.K == TK.Id && Starts.Contains(c.S) && !(st == p && c.Is("SELECT")))) break;
        }
        return t.GetRange(st, p - st);
    }
}

/// <summary>Translates T-SQL queries, DML and expressions into SQLite's dialect. Variables become
/// SQLite parameters; + and - go through tsql_add/tsql_sub (string joining, date arithmetic,
/// SQL Server's conversions), comparisons through tsql_cmp (the TR collation, text meeting a
/// number converted to it); values written to a column are converted to its type by tsql_conv.</summary>
class Translator
{
    static readonly HashSet<string> Clause = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "DISTINCT", "FROM", "WHERE", "GROUP", "BY", "HAVING", "ORDER", "ASC", "DESC", "JOIN", "LEFT", "RIGHT", "INNER", "OUTER", "CROSS", "FULL", "ON", "AS", "PARTITION", "INTO", "VALUES", "SET", "TOP", "UNION", "ALL", "AND", "OR", "NOT", "LIKE", "IS", "IN", "BETWEEN", "WHEN", "THEN", "ELSE", "END", "ESCAPE", "OVER", "COLLATE" };

    readonly Engine engine;
    readonly Session session;
    readonly ISet<string> vars;
    List<Tok> t;
    int p, end;

    public Translator(Engine engine, Session session, ISet<string> vars, List<Tok> tokens)
    {
        this.engine = engine; this.session = session; this.vars = vars; t = tokens; end = tokens.Count;
    }

    Tok Cur => p < end ? t[p] : null;
    bool Kw(string k) { if (Cur != null && Cur.Is(k)) { p++; return true; } return false; }
    bool Op(string o) { if (Cur != null && Cur.IsOp(o)) { p++; return true; } return false; }
    void Expect(string o) { if (!Op(o)) throw TsqlError.Syntax(Cur); }

    /// <summary>Runs f over the tokens between the parenthesis at p and its match.</summary>
    string Inner(Func<string> f)
    {
        Expect("(");
        int depth = 1, close = p;
        for (; close < end && depth > 0; close++) { if (t[close].IsOp("(")) depth++; else if (t[close].IsOp(")")) depth--; }
        if (depth > 0) throw TsqlError.Syntax(null);
        int oldEnd = end; end = close - 1;
        string r = f();
        if (p < end) throw TsqlError.Syntax(Cur);
        end = oldEnd; p = close;
        return r;
    }

    public string Statement()
    {
        var s = Cur;
        string r = s.Is("SELECT") ? Select() : s.Is("INSERT") ? Insert() : s.Is("UPDATE") ? Update() : s.Is("DELETE") ? Delete() : throw TsqlError.Syntax(s);
        if (p < end) throw TsqlError.Syntax(Cur);
        return r;
    }

    public string Expression()
    {
        string r = Or();
        if (p < end) throw TsqlError.Syntax(Cur);
        return r;
    }

    string Select()
    {
        var b = new StringBuilder();
        Kw("SELECT"); b.Append("SELECT ");
        if (Kw("DISTINCT")) b.Append("DISTINCT ");
        string limit = null;
        if (Kw("TOP")) limit = Cur != null && Cur.IsOp("(") ? Inner(Or) : Num();
        var names = new List<string>();
        do
        {
            if (names.Count > 0) b.Append(',');
            int st = p;
            if (Op("*")) { b.Append('*'); names.Add(null); continue; }
            b.Append(Or());
            string name = t.Skip(st).Take(p - st).All(x => x.IsName || x.IsOp(".")) ? t[p - 1].S : null;
            if (Kw("AS") || Cur != null && Cur.IsName && !(Cur.K == TK.Id && Clause.Contains(Cur.S)))
            {
                name = Name1();
                b.Append(" AS ").Append(Q(name));
            }
            else if (name == null) b.Append(" AS \"\"");
            names.Add(name);
        } while (Op(","));
        b.Append(Clauses(names));
        if (limit != null) b.Append(" LIMIT ").Append(limit);
        return b.ToString();
    }

    string Num() { var n = Cur; if (n?.K != TK.Num) throw TsqlError.Syntax(n); p++; return n.S; }

    /// <summary>Clause keywords, commas, stars and expressions, as they come, up to the end of the
    /// range; in ORDER BY, a name of the select list (names) stands for that column, as in SQL Server.</summary>
    string Clauses(List<string> names = null)
    {
        var b = new StringBuilder();
        bool orderBy = false, inFrom = false, tableNext = false;
        while (Cur != null && !Cur.IsOp(";"))
        {
            var c = Cur;
            if (tableNext && c.IsName && !(c.K == TK.Id && Clause.Contains(c.S)))
            {
                // A table of FROM or JOIN: qualified, so that it is looked up in the session's catalog only.
                var (db, table, _) = TableName();
                b.Append(' ').Append(Q(db)).Append('.').Append(Q(table));
                tableNext = false;
                continue;
            }
            if (tableNext && c.IsOp("(") && p + 1 < end && t[p + 1].Is("SELECT"))
            {
                b.Append(" (").Append(Inner(Select)).Append(')');
                tableNext = false;
                continue;
            }
            tableNext = false;
            if (c.Is("ORDER") && p + 1 < end && t[p + 1].Is("BY")) { orderBy = names != null; inFrom = false; b.Append(" ORDER BY"); p += 2; }
            else if (c.K == TK.Id && Clause.Contains(c.S))
            {
                b.Append(' ').Append(c.S.ToUpperInvariant()); p++;
                if (c.Is("FROM") || c.Is("JOIN")) inFrom = tableNext = true;
                else if (c.S.ToUpperInvariant() is "WHERE" or "GROUP" or "HAVING" or "UNION" or "ON") inFrom = false;
            }
            else if (c.IsOp(",") || c.IsOp("*")) { b.Append(c.S); p++; tableNext = inFrom && c.IsOp(","); }
            else if (orderBy && c.IsName && !(p + 1 < end && (t[p + 1].IsOp(".") || t[p + 1].IsOp("("))) && names.FindIndex(n => c.S.Equals(n, StringComparison.OrdinalIgnoreCase)) is var i && i >= 0)
            { b.Append(' ').Append(i + 1); p++; }
            else b.Append(' ').Append(Or());
        }
        return b.ToString();
    }

    string Insert()
    {
        Kw("INSERT"); Kw("INTO");
        var (db, table, written) = TableName();
        var cols = engine.Columns(session, db, table) ?? throw new TsqlError(208, $"Invalid object name '{written}'.");
        List<string> names;
        if (Cur != null && Cur.IsOp("(") && !(p + 1 < end && t[p + 1].Is("SELECT")))
            names = Inner(() => { var l = new List<string>(); do l.Add(Name1()); while (Op(",")); return string.Join("\u0001", l); }).Split('\u0001').ToList();
        else names = cols.Where(c => !c.Identity).Select(c => c.Name).ToList();
        var types = names.Select(n => cols.FirstOrDefault(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase))?.Type ?? throw new TsqlError(207, $"Invalid column name '{n}'.")).ToList();
        var b = new StringBuilder($"INSERT INTO {Q(db)}.{Q(table)} ({string.Join(",", names.Select(Q))}) ");
        if (Kw("VALUES"))
        {
            b.Append("VALUES ");
            do
            {
                b.Append(Inner(() =>
                {
                    var v = new List<string>();
                    do v.Add($"tsql_conv({Or()},'{types[v.Count]}',{S(names[v.Count])})"); while (v.Count < types.Count && Op(","));
                    // Both too many and too few values give error 110 here; SQL Server uses 109
                    // when there are more columns than values.
                    if (v.Count != types.Count || Cur != null) throw new TsqlError(110, "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                    return "(" + string.Join(",", v) + ")";
                }));
            } while (Op(",") && b.Append(',') != null);
        }
        else if (Cur != null && (Cur.Is("SELECT") || Cur.IsOp("(")))
            b.Append(Cur.IsOp("(") ? Inner(Select) : Select());
        else throw TsqlError.Syntax(Cur);
        return b.ToString();
    }

    string Update()
    {
        Kw("UPDATE");
        var (db, table, written) = TableName();
        var cols = engine.Columns(session, db, table) ?? throw new TsqlError(208, $"Invalid object name '{written}'.");
        if (!Kw("SET")) throw TsqlError.Syntax(Cur);
        var b = new StringBuilder($"UPDATE {Q(db)}.{Q(table)} SET ");
        do
        {
            string n = Name1();
            while (Op(".")) n = Name1();
            var col = cols.FirstOrDefault(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase)) ?? throw new TsqlError(207, $"Invalid column name '{n}'.");
            Expect("=");
            b.Append($"{Q(col.Name)}=tsql_conv({Or()},'{col.Type}',{S(col.Name)})");
        } while (Op(",") && b.Append(',') != null);
        if (Cur != null) { if (!Cur.Is("WHERE")) throw TsqlError.Syntax(Cur); b.Append(Clauses()); }
        return b.ToString();
    }

    string Delete()
    {
        Kw("DELETE"); Kw("FROM");
        var (db, table, written) = TableName();
        if (engine.Columns(session, db, table) == null) throw new TsqlError(208, $"Invalid object name '{written}'.");
        var b = new StringBuilder($"DELETE FROM {Q(db)}.{Q(table)}");
        if (Cur != null) { if (!Cur.Is("WHERE")) throw TsqlError.Syntax(Cur); b.Append(Clauses()); }
        return b.ToString();
    }

    string Name1()
    {
        var c = Cur;
        if (c == null || !c.IsName) throw TsqlError.Syntax(c);
        p++;
        return c.S;
    }

    /// <summary>[Catalog].[dbo].[Table], dbo.Table or Table: the SQLite schema (main for the
    /// session's catalog) and the table name.</summary>
    public (string Db, string Table, string Written) TableName()
    {
        var parts = new List<string> { Name1() };
        while (Cur != null && Cur.IsOp(".")) { p++; parts.Add(Cur != null && Cur.IsOp(".") ? "dbo" : Name1()); }
        if (parts.Count > 3) throw TsqlError.Syntax(t[p - 1]);
        string written = string.Join(".", parts);
        string catalog = parts.Count == 3 ? parts[0] : session.Catalog;
        if (!engine.HasCatalog(catalog)) throw new TsqlError(208, $"Invalid object name '{written}'.");
        return (engine.SchemaOf(session, catalog), parts[^1], written);
    }

    public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    static string S(string text) => "'" + text.Replace("'", "''") + "'";

    string Or() { string l = And(); while (Kw("OR")) l = $"{l} OR {And()}"; return l; }
    string And() { string l = Not(); while (Kw("AND")) l = $"{l} AND {Not()}"; return l; }
    string Not() => Kw("NOT") ? "NOT " + Not() : Cmp();

    string Cmp()
    {
        string l = Add();
        while (Cur != null)
        {
            var c = Cur;
            if (c.K == TK.Op && c.S is "=" or "<>" or "!=" or "<" or ">" or "<=" or ">=" or "!>" or "!<")
            {
                p++;
                string op = c.S switch { "!>" => "<=", "!<" => ">=", _ => c.S };
                l = $"tsql_cmp({l},{Add()}) {op} 0";
            }
            else if (c.Is("IS")) { p++; bool not = Kw("NOT"); if (!Kw("NULL")) throw TsqlError.Syntax(Cur); l = $"{l} IS {(not ? "NOT " : "")}NULL"; }
            else if (c.Is("LIKE") || c.Is("NOT") && p + 1 < end && t[p + 1].Is("LIKE"))
            {
                bool not = Kw("NOT"); p++;
                l = $"{(not ? "NOT " : "")}tsql_like({Add()},{l})";
            }
            else if (c.Is("IN") || c.Is("NOT") && p + 1 < end && t[p + 1].Is("IN"))
            {
                bool not = Kw("NOT"); p++;
                l = $"{l} {(not ? "NOT " : "")}IN ({Inner(() => Cur != null && Cur.Is("SELECT") ? Select() : List())}) ";
            }
            else break;
        }
        return l;
    }

    string List() { var l = new List<string>(); do l.Add(Or()); while (Op(",")); return string.Join(",", l); }

    string Add()
    {
        string l = Mul();
        while (Cur != null && (Cur.IsOp("+") || Cur.IsOp("-")))
            l = Op("+") ? $"tsql_add({l},{Mul()})" : Op("-") ? $"tsql_sub({l},{Mul()})" : l;
        return l;
    }

    string Mul()
    {
        string l = Unary();
        while (Cur != null && Cur.K == TK.Op && Cur.S is "*" or "/" or "%") { string op = Cur.S; p++; l = $"{l} {op} {Unary()}"; }
        return l;
    }

    string Unary() => Op("-") ? "-" + Unary() : Op("+") ? Unary() : Primary();

    string Primary()
    {
        var c = Cur ?? throw TsqlError.Syntax(null);
        switch (c.K)
        {
            case TK.Num: p++; return c.S;
            case TK.Str: p++; return S(c.S);
            case TK.Var:
                p++;
                if (c.S.StartsWith("@@"))
                    return c.S.ToUpperInvariant() switch { "@@IDENTITY" => "last_insert_rowid()", "@@ROWCOUNT" => "changes()", _ => throw new TsqlError(137, $"Must declare the scalar variable \"{c.S}\".") };
                if (!vars.Contains(c.S.ToLowerInvariant())) throw new TsqlError(137, $"Must declare the scalar variable \"{c.S}\".");
                return "@" + ParamName(c.S);
            case TK.Op when c.S == "(":
                if (p + 1 >= end || !t[p + 1].Is("SELECT")) return "(" + Inner(Or) + ")";
                // A subquery used as a value must give at most one row (error 512).
                string sub = Inner(Select);
                return $"tsql_single((SELECT COUNT(*) FROM ({sub})),({sub}))";
        }
        if (c.Is("NULL")) { p++; return "NULL"; }
        if (c.Is("EXISTS")) { p++; return "EXISTS (" + Inner(Select) + ")"; }
        if (c.Is("CASE")) return Case();
        if (c.K == TK.Id && Clause.Contains(c.S) || !c.IsName) throw TsqlError.Syntax(c);
        if (p + 1 < end && t[p + 1].IsOp("(") && c.K == TK.Id) return Function();
        var parts = new List<string> { Name1() };
        while (Op(".")) parts.Add(Op("*") ? "*" : Name1());
        if (parts.Count >= 3 && !parts[0].Equals("dbo", StringComparison.OrdinalIgnoreCase))
            parts[0] = engine.HasCatalog(parts[0]) ? engine.SchemaOf(session, parts[0]) : parts[0];
        if (parts.Count >= 2 && parts[^2].Equals("dbo", StringComparison.OrdinalIgnoreCase) && (parts.Count == 3 || parts.Count == 2)) parts.RemoveAt(parts.Count - 2);
        return string.Join(".", parts.Select(x => x == "*" ? x : Q(x)));
    }

    public static string ParamName(string v) => "v_" + v.TrimStart('@').ToLowerInvariant();

    string Case()
    {
        var b = new StringBuilder("CASE");
        p++;
        if (!Cur.Is("WHEN")) b.Append(' ').Append(Or());
        while (Kw("WHEN")) { b.Append(" WHEN ").Append(Or()); if (!Kw("THEN")) throw TsqlError.Syntax(Cur); b.Append(" THEN ").Append(Or()); }
        if (Kw("ELSE")) b.Append(" ELSE ").Append(Or());
        if (!Kw("END")) throw TsqlError.Syntax(Cur);
        return b.Append(" END").ToString();
    }

    string Function()
    {
        string name = Name1().ToUpperInvariant();
        switch (name)
        {
            case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": Inner(() => ""); return "tsql_now()";
            // With no insert on the connection this gives 0, while SQL Server's SCOPE_IDENTITY
            // gives NULL.
            case "SCOPE_IDENTITY": Inner(() => ""); return "last_insert_rowid()";
            case "ISNULL": return "ifnull(" + Inner(List) + ")";
            case "LEN": return "length(rtrim(" + Inner(Or) + "))";
            case "CONVERT":
                return Inner(() =>
                {
                    string type = BatchParser.TypeName(t, ref p, end);
                    Expect(",");
                    string v = Or(), style = Op(",") ? Or() : "NULL";
                    return $"tsql_convert('{type}',{v},{style})";
                });
            case "CAST":
                return Inner(() =>
                {
                    string v = Or();
                    if (!Kw("AS")) throw TsqlError.Syntax(Cur);
                    return $"tsql_convert('{BatchParser.TypeName(t, ref p, end)}',{v},NULL)";
                });
            case "IDENT_CURRENT":
                return Inner(() =>
                {
                    var s = Cur; p++;
                    if (s?.K != TK.Str) throw TsqlError.Syntax(s);
                    var tr = new Translator(engine, session, vars, Lexer.Tokens(s.S));
                    var (db, table, _) = tr.TableName();
                    // A table gets a sqlite_sequence row only at its first insert, so before that
                    // this gives NULL; SQL Server gives the identity seed.
                    return $"(SELECT seq FROM {Q(db)}.sqlite_sequence WHERE name='{table.Replace("'", "''")}' COLLATE NOCASE)";
                });
        }
        string args = Inner(() => Cur == null ? "" : Op("*") ? "*" : (Kw("DISTINCT") ? "DISTINCT " : "") + List());
        string r = $"{name}({args})";
        if (Kw("OVER")) r += " OVER (" + Inner(() => Clauses()) + ")";
        return r;
    }
}
