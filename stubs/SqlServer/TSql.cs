// Stand-in for SQL Server, written for this project: turns the T-SQL that ElneVel's DAL and its
// scripts send into SQLite statements (TOP n, + on strings, getdate(), isnull, @@IDENTITY, IDENTITY, [names], N'..').
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

static class TSql
{
    static readonly Regex Tok = new Regex(
        @"\s+|--[^\n]*|/\*.*?\*/|[Nn]?'(?:[^']|'')*'|\[[^\]]*\]|""[^""]*""|@@?\w+|\d+(?:\.\d+)?|\w+|<>|!=|>=|<=|\|\||.",
        RegexOptions.Singleline);
    static readonly HashSet<string> Starters = new HashSet<string> { "select", "insert", "update", "delete", "create", "drop", "alter", "set", "use" };
    const string Now = "(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))";

    /// <summary>Splits a script into batches on lines that are just GO.</summary>
    public static IEnumerable<string> Batches(string script) =>
        Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase).Where(b => b.Trim() != "");

    static string Low(string t) => t.ToLowerInvariant();

    /// <summary>Splits one batch into statements (tokens, comments dropped) on ';' and on statement keywords at depth 0.</summary>
    public static List<List<string>> Split(string batch)
    {
        var all = new List<List<string>>();
        var cur = new List<string>();
        int depth = 0;
        foreach (Match m in Tok.Matches(batch))
        {
            string t = m.Value, l = Low(t);
            if (char.IsWhiteSpace(t[0]) || t.StartsWith("--") || t.StartsWith("/*")) continue;
            if (t == "(") depth++;
            if (t == ")") depth--;
            bool start = depth == 0 && cur.Count > 0 && Starters.Contains(l)
                && !(l == "select" && (new[] { "union", "all", "except", "intersect" }.Contains(Low(cur[^1]))
                                       || Low(cur[0]) == "insert" && !cur.Any(x => Low(x) == "values")))
                && !(l == "set" && Low(cur[0]) == "update");
            if (t == ";" || start) { if (cur.Count > 0) all.Add(cur); cur = new List<string>(); }
            if (t != ";") cur.Add(t);
        }
        if (cur.Count > 0) all.Add(cur);
        return all;
    }

    /// <summary>One statement's tokens as SQLite text, or null for statements without effect here (SET, USE).
    /// kind tells 'T' (text) or 'N' (number) for a column name or @parameter, anything else when unknown.</summary>
    public static string Translate(List<string> toks, Func<string, char> kind)
    {
        string first = Low(toks[0]);
        if (first == "set" || first == "use") return null;
        var o = new List<string>();
        var limits = new Stack<(int depth, string n)>();
        int depth = 0;
        for (int i = 0; i < toks.Count; i++)
        {
            string t = toks[i], l = Low(t), next = i + 1 < toks.Count ? Low(toks[i + 1]) : "";
            if (t == "(") depth++;
            if (t == ")")
            {
                while (limits.Count > 0 && limits.Peek().depth == depth) o.Add("limit " + limits.Pop().n);
                depth--;
            }
            if (l == "top" && o.Count > 0 && (Low(o[^1]) == "select" || Low(o[^1]) == "distinct"))
            {   // select top n / top (n) -> ... limit n at the end of this select
                if (next == "(") { limits.Push((depth, toks[i + 2])); i += 3; }
                else { limits.Push((depth, toks[i + 1])); i++; }
            }
            else if (t[0] == '[') o.Add("\"" + t.Substring(1, t.Length - 2) + "\"");
            else if ((t[0] == 'N' || t[0] == 'n') && t.Length > 1 && t[1] == '\'') o.Add(t.Substring(1));
            else if (l == "@@identity") o.Add("last_insert_rowid()");
            else if (l == "scope_identity" && next == "(") o.Add("last_insert_rowid");
            else if (l == "isnull" && next == "(") o.Add("ifnull");
            else if (l == "getdate" && next == "(") { o.Add(Now); i += 2; }
            else if (l == "clustered" || l == "nonclustered") { }
            else if (l == "identity" && next == "(")
            {   // int IDENTITY(1,1) PRIMARY KEY -> INTEGER PRIMARY KEY AUTOINCREMENT
                while (toks[i] != ")") i++;
                if (o.Count > 0 && Low(o[^1]) == "int") o[^1] = "integer";
                if (i + 2 < toks.Count && Low(toks[i + 1]) == "primary" && Low(toks[i + 2]) == "key")
                { o.Add("primary key autoincrement"); i += 2; }
            }
            else if (t[0] == '@') o.Add(l);
            else if (t == "+" && i > 0 && i + 1 < toks.Count)
            {   // + joins strings when one side is text and the other not a number, else it adds
                char a = Kind(toks[i - 1], kind), b = Kind(toks[i + 1], kind);
                o.Add(a == 'T' && b != 'N' || b == 'T' && a != 'N' ? "||" : "+");
            }
            else o.Add(t);
        }
        while (limits.Count > 0) o.Add("limit " + limits.Pop().n);
        var text = string.Join(" ", o);
        return first == "create" // text columns compare as Chinese_PRC_CI_AS does: case-insensitive
            ? Regex.Replace(text, @"\b(n?(var)?char|n?text)\b( \( \w+ \))?", "$0 collate nocase", RegexOptions.IgnoreCase) : text;
    }

    static char Kind(string t, Func<string, char> kind) =>
        t[0] == '\'' || t.Length > 1 && (t[0] == 'N' || t[0] == 'n') && t[1] == '\'' ? 'T'
        : char.IsDigit(t[0]) ? 'N'
        : t[0] == '[' ? kind(Low(t.Trim('[', ']')))
        : char.IsLetter(t[0]) || t[0] == '_' || t[0] == '@' ? kind(Low(t)) : '?';
}
