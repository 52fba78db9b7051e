// Stands in for Microsoft SQL Server: the T-SQL the program sends that MariaDB spells otherwise.
// One rule a line, each for SQL the program really sends; text inside '...' is left as it is.
using System.Text.RegularExpressions;

static class Rewrites
{
    static readonly (Regex Find, string Replace)[] Rules =
    {
        (Rule(@"\bisnull\s*\("), "IFNULL("),
        (Rule(@"\bgetdate\s*\(\s*\)"), "NOW(3)"),
        (Rule(@"\biif\s*\("), "IF("),
        (Rule(@"\bconvert\s*\(\s*float\s*,\s*([^()]*)\)"), "CAST($1 AS DOUBLE)"),
        (Rule(@"\bscope_identity\s*\(\s*\)"), "CAST(LAST_INSERT_ID() AS DECIMAL(38,0))"), // numeric(38,0) as on SQL Server
        (Rule(@"\bdatename\s*\(\s*month\s*,"), "MONTHNAME("),
        (Rule(@"\bdatename\s*\(\s*weekday\s*,"), "DAYNAME("),
        (Rule(@"\bdatename\s*\(\s*day\s*,"), "DAYOFMONTH("),
        (Rule(@"\+\s*$"), "||"), // + next to a '...' joins text (|| in MariaDB's MSSQL mode)
        (Rule(@"^\s*\+"), "||"),
    };

    static Regex Rule(string pattern) => new(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);

    public static string Apply(string sql) =>
        Regex.Replace(sql, "('(?:[^']|'')*')|[^']+",
            m => m.Groups[1].Success ? m.Value : Rules.Aggregate(m.Value, (s, r) => r.Find.Replace(s, r.Replace)));
}
