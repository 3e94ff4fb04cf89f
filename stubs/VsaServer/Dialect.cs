// Stand-in for the VSA server: rewrites the T-SQL that the service sends into what SQLite runs,
// touching only what SQLite lacks, and reads the TDS type of computed result columns from the
// select list. The server's own functions (the table-valued ones included) become SQL here.
using System.Text;
using System.Text.RegularExpressions;

namespace VsaServer;

public static class Dialect
{
    /// <summary>
    /// The table-valued functions of the VSA database, as queries over its views; {n} stands for
    /// the n-th argument. A filter argument that is null lets every row through.
    /// </summary>
    private static readonly Dictionary<string, string> TableFunctions = new(StringComparer.OrdinalIgnoreCase)
    {
        // (@AdminID, @partitionID, @OrganizationFilter, @MachineGroupFilter, @MachineFilter, @DepartmentFilter, @ServiceDeskFilter, @ScopeId)
        ["kasadmin.fn_GetIncidentContextList"] =
            "(SELECT t.TicketId AS ID FROM dbo.VServiceDeskTickets t WHERE t.PartitionId = {1} AND vsa_match(t.AssetMachineGroupName, {3})" +
            " AND vsa_match((SELECT a.MachineId FROM dbo.VAgents a WHERE a.AgentId = t.AssetAgentId), {4}))",
        // (@PartitionId, @OrganizationFilter, @MachineGroupFilter, @scopeID)
        ["kasadmin.fn_GetTicketContextList"] =
            "(SELECT t.TicketId AS ID FROM dbo.VTicketingSummaries t WHERE t.PartitionId = {0}" +
            " AND vsa_match((SELECT a.GroupId FROM dbo.VAgents a WHERE a.AgentId = t.AgentId), {2}))",
        // (@PartitionId, @ScopeName)
        ["dbo.fn_GetScopedOrganizationsForFilter"] =
            "(SELECT o.OrgRecordId AS ID FROM dbo.VSystemOrganizations o WHERE o.PartitionId = {0})",
    };

    private const string InformationSchemaTables =
        "(SELECT name COLLATE NOCASE AS table_name FROM dbo.sqlite_master WHERE type = 'table'" +
        " UNION ALL SELECT name FROM ReportCenter.sqlite_master WHERE type = 'table'" +
        " UNION ALL SELECT name FROM kasadmin.sqlite_master WHERE type = 'table')";

    public static string ToSqlite(string sql)
    {
        foreach (var (name, body) in TableFunctions)
        {
            sql = ReplaceCalls(sql, name, arguments => string.Format(body, arguments.Cast<object>().ToArray()));
        }

        sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
        sql = Regex.Replace(sql, @"\(max\)", "", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\[?dbo\]?\.\[?fn_GenerateKid\]?\s*\(", "fn_GenerateKid(", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\binformation_schema\.tables\b", InformationSchemaTables, RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bINSERT\s+(?!INTO\b)", "INSERT INTO ", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bCOUNT_BIG\s*\(", "COUNT(", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bLEFT\s*\(", "vsa_left(", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bOFFSET\s+(\S+)\s+ROWS\s+FETCH\s+NEXT\s+(\S+)\s+ROWS\s+ONLY", "LIMIT $2 OFFSET $1", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bOFFSET\s+(\S+)\s+ROWS\b", "LIMIT -1 OFFSET $1", RegexOptions.IgnoreCase);
        return MoveTopToLimit(sql);
    }

    /// <summary>
    /// The TDS type of each result column that SQLite declares no type for, read from the outer
    /// select list of the statement as the service wrote it; null where it says nothing.
    /// </summary>
    public static ColumnKind?[] ComputedColumnKinds(string sql)
    {
        var select = Regex.Match(sql, @"^\s*SELECT\s+(?:TOP\s*\(?[^)\s]+\)?\s+)?(?:DISTINCT\s+)?", RegexOptions.IgnoreCase);
        if (!select.Success) return Array.Empty<ColumnKind?>();
        var list = TopLevelUntil(sql[select.Length..], "FROM");
        return SplitTopLevel(list).Select(item =>
        {
            item = item.Trim();
            if (Regex.IsMatch(item, @"^COUNT_BIG\s*\(", RegexOptions.IgnoreCase)) return ColumnKind.BigInt;
            if (Regex.IsMatch(item, @"^COUNT\s*\(", RegexOptions.IgnoreCase)) return ColumnKind.Int;
            var cast = Regex.Match(item, @"AS\s+(\w+)(?:\([^)]*\))?\s*\)(?:\s+(?:AS\s+)?\[?\w+\]?)?\s*$|AS\s+(bit)\)\s+END", RegexOptions.IgnoreCase);
            return cast.Success ? StandIn.KindOf(cast.Groups[1].Success ? cast.Groups[1].Value : cast.Groups[2].Value) : (ColumnKind?)null;
        }).ToArray();
    }

    private static string ReplaceCalls(string sql, string name, Func<string[], string> replace)
    {
        var pattern = new Regex(string.Join(@"\.", name.Split('.').Select(part => $@"\[?{part}\]?")) + @"\s*\(", RegexOptions.IgnoreCase);
        for (var match = pattern.Match(sql); match.Success; match = pattern.Match(sql))
        {
            var start = match.Index + match.Length;
            var end = ClosingParenthesis(sql, start);
            var arguments = SplitTopLevel(sql[start..end]).Select(a => a.Trim()).ToArray();
            sql = sql[..match.Index] + replace(arguments) + sql[(end + 1)..];
        }

        return sql;
    }

    private static string MoveTopToLimit(string sql)
    {
        var top = new Regex(@"\bTOP\s*\(\s*([^)]+?)\s*\)\s*", RegexOptions.IgnoreCase);
        for (var match = top.Match(sql); match.Success; match = top.Match(sql))
        {
            var rest = sql[(match.Index + match.Length)..];
            var scope = TopLevelUntil(rest, null);
            var limited = Regex.Replace(scope, @"\s*;?\s*$", "") + " LIMIT " + match.Groups[1].Value;
            sql = sql[..match.Index] + limited + rest[scope.Length..];
        }

        return sql;
    }

    /// <summary>The text up to a top-level keyword, a closing parenthesis of an outer level, or the end.</summary>
    private static string TopLevelUntil(string text, string? keyword)
    {
        var depth = 0;
        var inString = false;
        for (var i = 0; i < text.Length; i++)
        {
            var c = text[i];
            if (c == '\'') inString = !inString;
            if (inString) continue;
            if (c == '(') depth++;
            else if (c == ')' && --depth < 0) return text[..i];
            else if (depth == 0 && keyword != null && i > 0 && !char.IsLetterOrDigit(text[i - 1])
                     && string.Compare(text, i, keyword, 0, keyword.Length, StringComparison.OrdinalIgnoreCase) == 0
                     && (i + keyword.Length == text.Length || !char.IsLetterOrDigit(text[i + keyword.Length])))
                return text[..i];
        }

        return text;
    }

    private static int ClosingParenthesis(string text, int start) => start + TopLevelUntil(text[start..], null).Length;

    private static List<string> SplitTopLevel(string text)
    {
        var parts = new List<string>();
        var current = new StringBuilder();
        var depth = 0;
        var inString = false;
        foreach (var c in text)
        {
            if (c == '\'') inString = !inString;
            if (!inString && c == '(') depth++;
            if (!inString && c == ')') depth--;
            if (!inString && depth == 0 && c == ',')
            {
                parts.Add(current.ToString());
                current.Clear();
                continue;
            }

            current.Append(c);
        }

        parts.Add(current.ToString());
        return parts;
    }
}
