// Part of the SQL Server stand-in (see Program.cs): turns the T-SQL that the service and its
// schema send into SQLite's dialect. Only what this code sends is translated.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

public static class Translate
{
    private const RegexOptions Options = RegexOptions.IgnoreCase;

    /// <summary>Splits a script into batches at lines that hold only GO.</summary>
    public static IEnumerable<string> SplitBatches(string script) =>
        Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | Options).Where(b => b.Trim().Length > 0);

    /// <summary>SQL Server matches parameter names without regard to case, as its default
    /// collation does; here every name is bound in lower case.</summary>
    public static string ParameterName(string name) => (name.StartsWith("@") ? name : "@" + name).ToLowerInvariant();

    public static string Sql(string sql)
    {
        // Code outside string literals is translated; the literals are kept as they are.
        var parts = Regex.Split(sql, @"('(?:[^']|'')*')");
        var result = new StringBuilder();
        string limit = null;
        for (int i = 0; i < parts.Length; i++)
        {
            if (i % 2 == 1) { result.Append(parts[i]); continue; }
            string code = parts[i];
            if (i + 1 < parts.Length) code = Regex.Replace(Regex.Replace(code, @"(^|[^\w])N$", "$1"), @"\+\s*$", " || ");
            if (i > 0) code = Regex.Replace(code, @"^\s*\+", " || ");
            code = Regex.Replace(code, @"\bTOP\s*\(\s*100\s*\)\s*PERCENT\b", "", Options);
            code = Regex.Replace(code, @"\bTOP\s*\(?\s*(\d+)\s*\)?", m => { limit = m.Groups[1].Value; return ""; }, Options);
            code = Regex.Replace(code, @"\bdbo\.", "", Options);
            code = Regex.Replace(code, @"\bISNULL\s*\(", "IFNULL(", Options);
            code = Regex.Replace(code, @"\bRIGHT\s*\(", "sqlserver_right(", Options);
            code = Regex.Replace(code, @"\s+select\s+scope_identity\s*\(\s*\)", "; select last_insert_rowid()", Options);
            code = Regex.Replace(code, @"\b\w+\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)(\s+NOT\s+NULL)?(\s+PRIMARY\s+KEY)?", "INTEGER PRIMARY KEY AUTOINCREMENT", Options);
            code = Regex.Replace(code, @"\(\s*max\s*\)", "", Options);
            code = Regex.Replace(code, @"@\w+", m => m.Value.ToLowerInvariant());
            result.Append(code);
        }
        string translated = result.ToString();
        return limit == null ? translated : translated.TrimEnd().TrimEnd(';') + " LIMIT " + limit;
    }
}
