// Stands in for the platform's SQL Server database engine: runs T-SQL on an SQLite file after rewriting
// the few T-SQL forms the project's SQL uses (TOP n, getdate(), charindex, len, isnull, N'...',
// INFORMATION_SCHEMA.TABLES, identity(1,1), INSERT ... (SELECT ...)). The file is made from schema.sql
// and seed.sql on first start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

enum ColumnType { Int, BigInt, Float, Decimal, DateTime, Bit, NVarChar, Binary }

class Column
{
    public string Name;
    public ColumnType Type;
    public byte Scale; // decimal only
}

// One statement's outcome: a result set (Columns, Rows), a row count (Count >= 0), a SET option, or an error.
class StatementResult
{
    public List<Column> Columns;
    public List<object[]> Rows;
    public long Count = -1;
    public string Option;
    public string Error;
}

class Database
{
    readonly SqliteConnection conn;
    readonly object gate = new object();

    public Database(string file, string schemaDir)
    {
        bool create = !File.Exists(file);
        conn = new SqliteConnection("Data Source=" + file);
        conn.Open();
        if (!create) return;
        try
        {
            RunScript(Path.Combine(schemaDir, "schema.sql"));
            RunScript(Path.Combine(schemaDir, "seed.sql"));
        }
        catch
        {
            conn.Close();
            SqliteConnection.ClearAllPools();
            File.Delete(file);
            throw;
        }
    }

    void RunScript(string path)
    {
        using (var tx = conn.BeginTransaction())
        {
            foreach (string batch in Regex.Split(File.ReadAllText(path), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                foreach (var r in Execute(batch, null))
                    if (r.Error != null) throw new Exception(Path.GetFileName(path) + ": " + r.Error);
            tx.Commit();
        }
    }

    // Runs a batch statement by statement; stops at the first error, which is the last result.
    public List<StatementResult> Execute(string tsql, IList<KeyValuePair<string, object>> parameters)
    {
        var results = new List<StatementResult>();
        lock (gate)
        {
            foreach (string sql in TSql.Rewrite(tsql))
            {
                var r = new StatementResult();
                results.Add(r);
                var set = Regex.Match(sql, @"^\s*set\s+(\w+)\s+(\w+)\s*$", RegexOptions.IgnoreCase);
                if (set.Success)
                {
                    r.Option = (set.Groups[1].Value + " " + set.Groups[2].Value).ToLowerInvariant();
                    continue;
                }
                try
                {
                    Run(sql, parameters, r);
                }
                catch (Exception e) when (e is SqliteException || e is InvalidOperationException)
                {
                    r.Columns = null;
                    r.Error = e.Message + " [" + sql.Trim() + "]";
                    break;
                }
            }
        }
        return results;
    }

    void Run(string sql, IList<KeyValuePair<string, object>> parameters, StatementResult r)
    {
        using (var cmd = conn.CreateCommand())
        {
            cmd.CommandText = sql;
            if (parameters != null)
                foreach (var p in parameters)
                    cmd.Parameters.AddWithValue(p.Key, ToSqlite(p.Value));
            using (var reader = cmd.ExecuteReader())
            {
                if (reader.FieldCount == 0)
                {
                    if (Regex.IsMatch(sql, @"^\s*(insert|update|delete)\b", RegexOptions.IgnoreCase))
                        r.Count = reader.RecordsAffected;
                    return;
                }
                r.Rows = new List<object[]>();
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                        row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    r.Rows.Add(row);
                }
                r.Columns = new List<Column>();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    string name = reader.GetName(i);
                    // SQL Server names an unaliased expression column "", SQLite names it by its text.
                    var col = new Column { Name = Regex.IsMatch(name, @"^[\w@#$]+$") ? name : "" };
                    ColumnType? declared = FromDeclared(reader.GetDataTypeName(i));
                    col.Type = declared != null && Fits(r.Rows, i, declared.Value) ? declared.Value : FromValues(r.Rows, i);
                    for (int k = 0; k < r.Rows.Count; k++)
                        r.Rows[k][i] = ToColumn(r.Rows[k][i], col.Type);
                    if (col.Type == ColumnType.Decimal)
                        col.Scale = (byte)r.Rows.Select(x => x[i] == null ? 0 : (decimal.GetBits((decimal)x[i])[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max();
                    r.Columns.Add(col);
                }
            }
        }
    }

    // Values arriving from the client as SQLite stores them: dates as 'yyyy-MM-dd HH:mm:ss' text, bit as 0/1.
    static object ToSqlite(object v)
    {
        if (v == null) return DBNull.Value;
        if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        if (v is bool) return (bool)v ? 1L : 0L;
        if (v is decimal) return (double)(decimal)v;
        if (v is Guid) return v.ToString();
        return v;
    }

    // The column type named by the SQLite declared type (without its "(n)" part); null when unknown.
    static ColumnType? FromDeclared(string decl)
    {
        switch ((decl ?? "").Trim().ToLowerInvariant())
        {
            case "int": case "integer": case "smallint": case "tinyint": return ColumnType.Int;
            case "bigint": return ColumnType.BigInt;
            case "float": case "real": case "double": return ColumnType.Float;
            case "decimal": case "numeric": case "money": case "smallmoney": return ColumnType.Decimal;
            case "datetime": case "smalldatetime": case "date": case "datetime2": return ColumnType.DateTime;
            case "bit": return ColumnType.Bit;
            case "image": case "varbinary": case "binary": return ColumnType.Binary;
            case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": return ColumnType.NVarChar;
            default: return null;
        }
    }

    static ColumnType FromValues(List<object[]> rows, int i)
    {
        var values = rows.Select(x => x[i]).Where(v => v != null).ToList();
        if (values.Count == 0) return ColumnType.NVarChar;
        if (values.All(v => v is long)) return values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? ColumnType.Int : ColumnType.BigInt;
        if (values.All(v => v is long || v is double)) return ColumnType.Float;
        if (values.All(v => v is byte[])) return ColumnType.Binary;
        // An expression over a datetime column (getdate(), max(alarmtime)): SQL Server gives a datetime.
        if (values.All(v => v is string && StoredDate.IsMatch((string)v))) return ColumnType.DateTime;
        return ColumnType.NVarChar;
    }

    static readonly Regex StoredDate = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$");

    static bool Fits(List<object[]> rows, int i, ColumnType t)
    {
        try
        {
            foreach (var row in rows) ToColumn(row[i], t);
            return true;
        }
        catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
        {
            return false;
        }
    }

    static long ToInteger(object v)
    {
        if (v is long) return (long)v;
        if (v is double && (double)v == Math.Floor((double)v)) return checked((long)(double)v);
        if (v is string) return long.Parse((string)v, CultureInfo.InvariantCulture);
        throw new FormatException();
    }

    static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF" };

    // An SQLite value (long, double, string, byte[]) as the .NET value of the column's type.
    static object ToColumn(object v, ColumnType t)
    {
        if (v == null) return null;
        var inv = CultureInfo.InvariantCulture;
        switch (t)
        {
            case ColumnType.Int: return checked((int)ToInteger(v));
            case ColumnType.BigInt: return ToInteger(v);
            case ColumnType.Float: return Convert.ToDouble(v, inv);
            case ColumnType.Decimal: return v is byte[] ? throw new FormatException() : v is double ? (decimal)(double)v : Convert.ToDecimal(v, inv);
            case ColumnType.Bit: return v is string ? bool.Parse((string)v) : ToInteger(v) != 0;
            case ColumnType.DateTime:
                DateTime d;
                if (v is string && (DateTime.TryParseExact((string)v, DateFormats, inv, DateTimeStyles.None, out d) || DateTime.TryParse((string)v, inv, DateTimeStyles.None, out d)))
                    return d;
                throw new FormatException();
            case ColumnType.Binary: return v is byte[] ? v : throw new FormatException();
            default: return v is byte[] ? BitConverter.ToString((byte[])v).Replace("-", "") : Convert.ToString(v, inv);
        }
    }
}

// The T-SQL forms the project's SQL uses, rewritten for SQLite. String literals and comments are masked
// first, so the patterns never touch text inside quotes.
static class TSql
{
    static readonly Regex Literal = new Regex(@"(?<!\w)N('(?:[^']|'')*')|('(?:[^']|'')*')|--[^\n]*|/\*.*?\*/", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex Masked = new Regex("\u0001(\\d+)\u0002");
    const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;

    static readonly KeyValuePair<Regex, string>[] Forms =
    {
        Form(@"\bgetdate\s*\(\s*\)", "(datetime('now','localtime'))"),
        Form(@"\bcharindex\s*\(([^,()]+),([^,()]+)\)", "instr($2,$1)"),
        Form(@"\blen\s*\(", "length("),
        Form(@"\bisnull\s*\(", "ifnull("),
        Form(@"\binformation_schema\.tables\b", "(select name as TABLE_NAME from sqlite_master where type='table')"),
        // DDL: the identity key becomes SQLite's rowid key; text columns compare case-insensitively as SQL Server's default collation does.
        Form(@"\b(?:big)?int\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)(?:\s+not\s+null)?(?:\s+primary\s+key)?", "integer primary key autoincrement"),
        // INSERT INTO t(cols) (SELECT ...): SQLite takes the select without the parentheses.
        Form(@"^(\s*insert\s+into\s+[\w\[\]\.]+\s*\([^()]*\))\s*\((\s*select\b.*)\)\s*$", "$1 $2"),
    };

    static KeyValuePair<Regex, string> Form(string pattern, string replacement)
    {
        return new KeyValuePair<Regex, string>(new Regex(pattern, I), replacement);
    }

    static readonly Regex CreateTable = new Regex(@"^\s*create\s+table\b", I);
    static readonly Regex TextType = new Regex(@"(\w+\s+)(n?(?:var)?char|n?text)\b(\s*\(\s*\d+\s*\))?", I);
    static readonly Regex SetOption = new Regex(@"\bset\s+(fmtonly|no_browsetable)\s+(on|off)\b", I);
    static readonly Regex Top = new Regex(@"\bselect\s+(?:distinct\s+)?(top\s+(\d+)\s+)", I);

    // The batch as SQLite statements, one per ';'.
    public static List<string> Rewrite(string batch)
    {
        var literals = new List<string>();
        string masked = Literal.Replace(batch, m =>
        {
            if (!m.Groups[1].Success && !m.Groups[2].Success) return " ";
            literals.Add(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
            return "\u0001" + (literals.Count - 1) + "\u0002";
        });
        var statements = new List<string>();
        // SqlClient appends " SET FMTONLY OFF;" to a schema query without a ';' before it.
        masked = SetOption.Replace(masked, ";$0;");
        foreach (string part in masked.Split(';'))
        {
            if (part.Trim().Length == 0) continue;
            string s = part;
            foreach (var f in Forms)
                s = f.Key.Replace(s, f.Value);
            if (CreateTable.IsMatch(s))
                s = TextType.Replace(s, "$1$2$3 collate nocase");
            s = ToLimit(s);
            statements.Add(Masked.Replace(s, m => literals[int.Parse(m.Groups[1].Value)]));
        }
        return statements;
    }

    // "select top n ..." -> "select ... limit n", the limit placed where that select ends (its closing
    // parenthesis or the statement's end).
    static string ToLimit(string s)
    {
        for (Match m = Top.Match(s); m.Success; m = Top.Match(s))
        {
            int depth = 0, end = m.Index + m.Length;
            for (; end < s.Length; end++)
            {
                if (s[end] == '(') depth++;
                else if (s[end] == ')' && depth-- == 0) break;
            }
            s = s.Substring(0, end) + " limit " + m.Groups[2].Value + " " + s.Substring(end);
            s = s.Remove(m.Groups[1].Index, m.Groups[1].Length);
        }
        return s;
    }
}
