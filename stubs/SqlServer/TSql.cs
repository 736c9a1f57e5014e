// Stand-in for SQL Server: rewrites the T-SQL the suite sends into PostgreSQL's dialect. Only what
// the suite's statements need: [bracketed] names, N'' literals, @parameters, TOP n, ISNULL, CONVERT,
// CAST type names, DATEPART/DATEADD/DATEDIFF parts, COUNT as int, @@IDENTITY, AS 'alias', dbo./sys./
// INFORMATION_SCHEMA names, LIKE without case, and SQL Server's type names in CREATE/ALTER TABLE
// (declared names and types are kept as comments, read back by Setup.sql's views).
// Functions such as GETDATE, YEAR, LEN, SCOPE_IDENTITY and string + live in Setup.sql.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    public enum TK { Word, Quoted, Str, Num, Param, Sym, Space }

    public class Tok
    {
        public TK Kind;
        public string Text;
        public Tok(TK enmKind, string strText) { Kind = enmKind; Text = strText; }
        public bool Is(string strWord) { return Kind == TK.Word && string.Equals(Text, strWord, StringComparison.OrdinalIgnoreCase); }
        public bool IsSym(string strSym) { return Kind == TK.Sym && Text == strSym; }
        public override string ToString()
        {
            switch (Kind)
            {
                case TK.Quoted: return "\"" + Text.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
                case TK.Str: return "'" + Text.Replace("'", "''") + "'";
                default: return Text;
            }
        }
    }

    /// <summary>One rewritten statement: the PostgreSQL text(s) to run and the parameters it uses, in $n order.</summary>
    public class PgStatement
    {
        public List<string> Sql = new List<string>();
        public List<string> Params = new List<string>();
        public Dictionary<string, string> Names = new Dictionary<string, string>();
        public string Verb = "";
        public Func<string, List<string>> Columns;
        public bool Ddl;
    }

    public static class TSql
    {
        public static List<Tok> Tokenize(string strSql)
        {
            List<Tok> lstToks = new List<Tok>();
            int i = 0, n = strSql.Length;
            while (i < n)
            {
                char c = strSql[i];
                int intStart = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < n && char.IsWhiteSpace(strSql[i])) i++;
                    lstToks.Add(new Tok(TK.Space, " "));
                }
                else if (c == '-' && i + 1 < n && strSql[i + 1] == '-')
                {
                    while (i < n && strSql[i] != '\n') i++;
                    lstToks.Add(new Tok(TK.Space, " "));
                }
                else if (c == '/' && i + 1 < n && strSql[i + 1] == '*')
                {
                    int intEnd = strSql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = intEnd < 0 ? n : intEnd + 2;
                    lstToks.Add(new Tok(TK.Space, " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && strSql[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    StringBuilder sbText = new StringBuilder();
                    i++;
                    // An unclosed quotation mark takes the rest of the batch as the string. SQL
                    // Server refuses such a batch.
                    while (i < n)
                    {
                        if (strSql[i] == '\'')
                        {
                            if (i + 1 < n && strSql[i + 1] == '\'') { sbText.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        sbText.Append(strSql[i++]);
                    }
                    lstToks.Add(new Tok(TK.Str, sbText.ToString()));
                }
                else if (c == '[' || c == '"')
                {
                    char chrClose = c == '[' ? ']' : '"';
                    StringBuilder sbText = new StringBuilder();
                    i++;
                    // An unclosed [ or " name likewise runs to the end of the batch without an
                    // error.
                    while (i < n)
                    {
                        if (strSql[i] == chrClose)
                        {
                            if (i + 1 < n && strSql[i + 1] == chrClose) { sbText.Append(chrClose); i += 2; continue; }
                            i++;
                            break;
                        }
                        sbText.Append(strSql[i++]);
                    }
                    lstToks.Add(new Tok(TK.Quoted, sbText.ToString()));
                }
                else if (c == '@')
                {
                    i++;
                    bool blnGlobal = i < n && strSql[i] == '@';
                    if (blnGlobal) i++;
                    while (i < n && (char.IsLetterOrDigit(strSql[i]) || strSql[i] == '_' || strSql[i] == '#' || strSql[i] == '$')) i++;
                    lstToks.Add(new Tok(blnGlobal ? TK.Word : TK.Param, strSql.Substring(intStart, i - intStart)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(strSql[i]) || strSql[i] == '_' || strSql[i] == '#' || strSql[i] == '$')) i++;
                    lstToks.Add(new Tok(TK.Word, strSql.Substring(intStart, i - intStart)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(strSql[i + 1])))
                {
                    while (i < n && (char.IsDigit(strSql[i]) || strSql[i] == '.')) i++;
                    if (i < n && (strSql[i] == 'e' || strSql[i] == 'E') && i + 1 < n && (char.IsDigit(strSql[i + 1]) || strSql[i + 1] == '-' || strSql[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(strSql[i])) i++;
                    }
                    lstToks.Add(new Tok(TK.Num, strSql.Substring(intStart, i - intStart)));
                }
                else
                {
                    i++;
                    lstToks.Add(new Tok(TK.Sym, c.ToString()));
                }
            }
            return lstToks;
        }

        /// <summary>Splits a batch at the semicolons outside parentheses; SET FMTONLY ON/OFF (SqlBulkCopy's first batch) stands alone.</summary>
        public static List<List<Tok>> Split(List<Tok> lstToks)
        {
            List<List<Tok>> lstStatements = new List<List<Tok>>();
            List<Tok> lstCurrent = new List<Tok>();
            int intDepth = 0;
            for (int i = 0; i < lstToks.Count; i++)
            {
                Tok tok = lstToks[i];
                if (tok.IsSym("(")) intDepth++;
                if (tok.IsSym(")")) intDepth--;
                if (tok.IsSym(";") && intDepth <= 0)
                {
                    lstStatements.Add(lstCurrent);
                    lstCurrent = new List<Tok>();
                    continue;
                }
                int j = Next(lstToks, i);
                if (tok.Is("SET") && intDepth <= 0 && j < lstToks.Count && lstToks[j].Is("FMTONLY"))
                {
                    int k = Next(lstToks, j);
                    lstStatements.Add(lstCurrent);
                    lstStatements.Add(lstToks.GetRange(i, Math.Min(k + 1, lstToks.Count) - i));
                    lstCurrent = new List<Tok>();
                    i = k;
                    continue;
                }
                lstCurrent.Add(tok);
            }
            lstStatements.Add(lstCurrent);
            return lstStatements.Where(l => l.Any(t => t.Kind != TK.Space)).ToList();
        }

        public static string Text(IEnumerable<Tok> lstToks) { return string.Concat(lstToks.Select(t => t.ToString())); }

        static int Next(List<Tok> lstToks, int i)
        {
            i++;
            while (i < lstToks.Count && lstToks[i].Kind == TK.Space) i++;
            return i;
        }

        /// <summary>Index of the ')' closing the '(' at i.</summary>
        static int Close(List<Tok> lstToks, int i)
        {
            int intDepth = 0;
            for (int j = i; j < lstToks.Count; j++)
            {
                if (lstToks[j].IsSym("(")) intDepth++;
                if (lstToks[j].IsSym(")") && --intDepth == 0) return j;
            }
            return lstToks.Count - 1;
        }

        /// <summary>Splits tokens at the commas outside parentheses.</summary>
        static List<List<Tok>> Args(List<Tok> lstToks)
        {
            List<List<Tok>> lstArgs = new List<List<Tok>> { new List<Tok>() };
            int intDepth = 0;
            foreach (Tok tok in lstToks)
            {
                if (tok.IsSym("(")) intDepth++;
                if (tok.IsSym(")")) intDepth--;
                if (tok.IsSym(",") && intDepth == 0) { lstArgs.Add(new List<Tok>()); continue; }
                lstArgs[lstArgs.Count - 1].Add(tok);
            }
            return lstArgs;
        }

        static List<Tok> Trim(List<Tok> lstToks)
        {
            return lstToks.SkipWhile(t => t.Kind == TK.Space).Reverse().SkipWhile(t => t.Kind == TK.Space).Reverse().ToList();
        }

        static Tok W(string strText) { return new Tok(TK.Word, strText); }

        /// <summary>PostgreSQL type for an SQL Server type; strDeclared gets 'type:length' for columns.</summary>
        public static string MapType(string strType, List<string> lstArgs, bool blnColumn, out string strDeclared)
        {
            string strName = strType.ToLowerInvariant();
            string strLength = lstArgs.Count > 0 ? lstArgs[0] : "";
            if (strLength.Equals("max", StringComparison.OrdinalIgnoreCase)) strLength = "-1";
            strDeclared = strName + ":" + strLength;
            switch (strName)
            {
                case "int": case "integer": return "integer";
                case "bigint": return "bigint";
                // bit becomes a plain smallint with no check, so any small number is stored as
                // written. SQL Server's bit keeps only 0, 1 or NULL and turns any other nonzero
                // number into 1.
                case "smallint": case "tinyint": case "bit": return "smallint";
                case "float": return "double precision";
                case "real": return "real";
                case "decimal": case "numeric": return "numeric" + (lstArgs.Count > 0 ? "(" + string.Join(",", lstArgs) + ")" : "(18,0)");
                case "money": return "numeric(19,4)";
                case "smallmoney": return "numeric(10,4)";
                // timestamp(3) keeps any millisecond, while SQL Server's datetime rounds to steps
                // of .000, .003 or .007 seconds. smalldatetime, which SQL Server rounds to the
                // minute, keeps its milliseconds here too.
                case "datetime": case "smalldatetime": return "timestamp(3)";
                case "datetime2": return "timestamp";
                case "date": return "date";
                case "time": return "time";
                case "char": case "nchar": case "varchar": case "nvarchar":
                    // char and nchar columns become citext like varchar. Values are not padded
                    // with spaces to the declared length, and a longer value is stored where SQL
                    // Server refuses it as truncated.
                    if (blnColumn) return "citext";
                    // A char or varchar without a length outside a column, as in CAST(x AS
                    // varchar), becomes unbounded text here. SQL Server gives it a length of 30
                    // and cuts longer values.
                    return (strLength == "" || strLength == "-1") ? "text" : "varchar(" + strLength + ")";
                case "text": case "ntext": case "xml": case "sysname":
                    strDeclared = strName + ":" + (strName == "sysname" ? "128" : "-1");
                    return blnColumn ? "citext" : "text";
                // timestamp and rowversion become plain bytea columns that keep what is written.
                // SQL Server fills a rowversion itself on every insert and update.
                case "binary": case "varbinary": case "image": case "timestamp": case "rowversion": return "bytea";
                case "uniqueidentifier": return "uuid";
                default: return strType;
            }
        }

        /// <summary>Reads "type [(args)]" at i; returns the index after it.</summary>
        static int ReadType(List<Tok> lstToks, int i, out string strType, out List<string> lstArgs)
        {
            strType = lstToks[i].Text;
            lstArgs = new List<string>();
            int j = Next(lstToks, i);
            if (j < lstToks.Count && lstToks[j].IsSym("("))
            {
                int k = Close(lstToks, j);
                lstArgs = Args(lstToks.GetRange(j + 1, k - j - 1)).Select(a => Text(Trim(a))).ToList();
                return k + 1;
            }
            return i + 1;
        }

        /// <summary>Rewrites one T-SQL statement for PostgreSQL.</summary>
        public static PgStatement Rewrite(List<Tok> lstIn, Func<string, List<string>> fncColumns, Func<string, List<string>> fncTypes = null)
        {
            PgStatement stmOut = new PgStatement();
            List<Tok> t = Trim(lstIn);
            foreach (Tok tok in t)
                if ((tok.Kind == TK.Word || tok.Kind == TK.Quoted) && !stmOut.Names.ContainsKey(tok.Text.ToLowerInvariant()))
                    stmOut.Names[tok.Text.ToLowerInvariant()] = tok.Text;
            stmOut.Verb = t.Count > 0 ? t[0].Text.ToUpperInvariant() : "";

            if (t.Count > 2 && t[0].Is("CREATE") && t[Next(t, 0)].Is("TABLE")) return CreateTable(t, stmOut);
            if (t.Count > 2 && t[0].Is("ALTER") && t[Next(t, 0)].Is("TABLE")) return AlterTable(t, stmOut);
            if (t.Count > 2 && t[0].Is("UPDATE")) t = UpdateFrom(t);
            stmOut.Columns = fncColumns;
            List<Tok> lstOut = Expressions(t, stmOut);
            if (fncTypes != null) UnionBlanks(lstOut, fncTypes);
            Blanks(lstOut, fncTypes);
            stmOut.Sql.Add(Text(lstOut));
            stmOut.Ddl = t.Count > 0 && (t[0].Is("DROP") || t[0].Is("CREATE"));
            return stmOut;
        }

        /// <summary>The rewrites inside expressions and names, in place on a token list.</summary>
        static List<Tok> Expressions(List<Tok> t, PgStatement stmOut)
        {
            t = new List<Tok>(t);
            for (int i = 0; i < t.Count; i++)
            {
                Tok tok = t[i];
                int j = Next(t, i);
                bool blnCall = j < t.Count && t[j].IsSym("(");
                if (tok.Kind == TK.Param)
                {
                    string strName = tok.Text.ToLowerInvariant();
                    int intIndex = stmOut.Params.IndexOf(strName);
                    if (intIndex < 0) { stmOut.Params.Add(strName); intIndex = stmOut.Params.Count - 1; }
                    t[i] = W("$" + (intIndex + 1));
                }
                else if (tok.Is("@@IDENTITY")) t[i] = W("mssql.scope_identity()");
                else if ((tok.Is("dbo") || (tok.Kind == TK.Quoted && tok.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase))) && j < t.Count && t[j].IsSym("."))
                {
                    t.RemoveRange(i, j - i + 1);
                    i--;
                }
                else if ((tok.Is("sys") || tok.Is("INFORMATION_SCHEMA")) && j < t.Count && t[j].IsSym(".")) t[i] = W("mssql");
                else if (tok.Is("LIKE")) t[i] = W("ILIKE");
                else if (tok.Is("AS") && j < t.Count && t[j].Kind == TK.Str)
                {
                    string strAlias = t[j].Text;
                    t[j] = W("\"" + strAlias.Replace("\"", "\"\"") + "\"");
                    stmOut.Names[strAlias] = strAlias;
                }
                else if (tok.Is("ISNULL") && blnCall) t[i] = W("COALESCE");
                else if (tok.Is("IIF") && blnCall)
                {
                    int k = Close(t, j);
                    List<List<Tok>> lstArgs = Args(t.GetRange(j + 1, k - j - 1));
                    List<Tok> lstNew = new List<Tok> { W("(CASE WHEN ") };
                    lstNew.AddRange(lstArgs[0]); lstNew.Add(W(" THEN ")); lstNew.AddRange(lstArgs[1]);
                    lstNew.Add(W(" ELSE ")); lstNew.AddRange(lstArgs[2]); lstNew.Add(W(" END)"));
                    t.RemoveRange(i, k - i + 1);
                    t.InsertRange(i, lstNew);
                }
                else if (tok.Is("PIVOT") && blnCall && stmOut.Columns != null) i = Pivot(t, i, stmOut);
                else if ((tok.Is("DATEPART") || tok.Is("DATEADD") || tok.Is("DATEDIFF") || tok.Is("DATENAME")) && blnCall)
                {
                    int k = Next(t, j);
                    if (k < t.Count && t[k].Kind == TK.Word) t[k] = new Tok(TK.Str, t[k].Text);
                }
                else if (tok.Is("COUNT") && blnCall && !(i > 0 && t[i - 1].IsSym(".")))
                {
                    int k = Close(t, j);
                    int m = Next(t, k);
                    if (!(m < t.Count && t[m].Is("OVER")))
                    {
                        t.Insert(k + 1, W(" AS integer)"));
                        t.Insert(i, W("CAST("));
                        i++;
                    }
                }
                else if (tok.Is("CAST") && blnCall)
                {
                    int k = Close(t, j);
                    int intDepth = 0;
                    for (int m = j; m < k; m++)
                    {
                        if (t[m].IsSym("(")) intDepth++;
                        if (t[m].IsSym(")")) intDepth--;
                        if (intDepth == 1 && t[m].Is("AS"))
                        {
                            int p = Next(t, m);
                            int q = ReadType(t, p, out string strType, out List<string> lstArgs);
                            string strPg = MapType(strType, lstArgs, false, out _);
                            t.RemoveRange(p, q - p);
                            t.Insert(p, W(strPg));
                            break;
                        }
                    }
                }
                else if (tok.Is("CONVERT") && blnCall)
                {
                    int k = Close(t, j);
                    List<List<Tok>> lstArgs = Args(t.GetRange(j + 1, k - j - 1)).Select(Trim).ToList();
                    int q = ReadType(lstArgs[0], 0, out string strType, out List<string> lstTypeArgs);
                    string strPg = MapType(strType, lstTypeArgs, false, out _);
                    List<Tok> lstNew = new List<Tok>();
                    bool blnText = strPg == "text" || strPg.StartsWith("varchar");
                    // The style argument is used only when the target is a string type. For any
                    // other target it is dropped, so CONVERT(datetime, s, 103) reads s by
                    // PostgreSQL's own date rules rather than by SQL Server's style 103.
                    if (lstArgs.Count > 2 && blnText)
                    {
                        lstNew.Add(W("mssql.convert_style(CAST(("));
                        lstNew.AddRange(lstArgs[1]);
                        lstNew.Add(W(") AS timestamp), "));
                        lstNew.AddRange(lstArgs[2]);
                        lstNew.Add(W(")"));
                        if (strPg != "text") { lstNew.Insert(0, W("CAST(")); lstNew.Add(W(" AS " + strPg + ")")); }
                    }
                    else
                    {
                        lstNew.Add(W("CAST(("));
                        lstNew.AddRange(lstArgs[1]);
                        lstNew.Add(W(") AS " + strPg + ")"));
                    }
                    t.RemoveRange(i, k - i + 1);
                    t.InsertRange(i, lstNew);
                    i--;
                }
                else if (tok.Is("SELECT"))
                {
                    int k = j;
                    if (k < t.Count && (t[k].Is("DISTINCT") || t[k].Is("ALL"))) k = Next(t, k);
                    if (k < t.Count && t[k].Is("TOP"))
                    {
                        int m = Next(t, k);
                        List<Tok> lstCount;
                        int intAfter;
                        if (m < t.Count && t[m].IsSym("(")) { int c = Close(t, m); lstCount = t.GetRange(m, c - m + 1); intAfter = c + 1; }
                        else { lstCount = new List<Tok> { t[m] }; intAfter = m + 1; }
                        // the end of this SELECT: the ')' closing its level, or the statement's end
                        int intDepth = 0, intEnd = t.Count;
                        for (int e = intAfter; e < t.Count; e++)
                        {
                            if (t[e].IsSym("(")) intDepth++;
                            if (t[e].IsSym(")") && --intDepth < 0) { intEnd = e; break; }
                        }
                        t.Insert(intEnd, W(" LIMIT " + Text(lstCount) + " "));
                        t.RemoveRange(k, intAfter - k);
                    }
                }
                else if (tok.Is("DELETE") && j < t.Count && !t[j].Is("FROM")) t.Insert(j, W("FROM "));
                else if (tok.Is("INSERT") && j < t.Count && !t[j].Is("INTO")) t.Insert(j, W("INTO "));
            }
            return t;
        }

        static bool Same(Tok a, Tok b)
        {
            return (a.Kind == TK.Word || a.Kind == TK.Quoted) && (b.Kind == TK.Word || b.Kind == TK.Quoted) && string.Equals(a.Text, b.Text, StringComparison.OrdinalIgnoreCase);
        }

        static readonly HashSet<string> setKeywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "INNER", "LEFT", "RIGHT", "FULL", "OUTER", "CROSS", "JOIN", "ON", "WHERE", "GROUP", "ORDER", "HAVING", "AS", "FROM", "SELECT" };

        /// <summary>
        /// T-SQL's UPDATE t SET .. FROM t JOIN .. names the updated table again in FROM; PostgreSQL would
        /// join a second copy, so the joined rows become a sub-select whose values are tied to the target
        /// row by ctid. SET targets lose their table qualifier.
        /// </summary>
        static List<Tok> UpdateFrom(List<Tok> t)
        {
            int intSet = -1, intFrom = -1, intWhere = -1, intDepth = 0;
            for (int i = 1; i < t.Count; i++)
            {
                if (t[i].IsSym("(")) intDepth++;
                if (t[i].IsSym(")")) intDepth--;
                if (intDepth != 0) continue;
                if (intSet < 0 && t[i].Is("SET")) intSet = i;
                else if (intSet > 0 && intFrom < 0 && t[i].Is("FROM")) intFrom = i;
                else if (intSet > 0 && intWhere < 0 && t[i].Is("WHERE")) intWhere = i;
            }
            if (intSet < 0) return t;
            List<Tok> lstTarget = Trim(t.GetRange(1, intSet - 1));
            int intSetEnd = intFrom > 0 ? intFrom : intWhere > 0 ? intWhere : t.Count;
            List<Tok> lstAssign = new List<Tok>();
            foreach (List<Tok> lstOne in Args(t.GetRange(intSet + 1, intSetEnd - intSet - 1)))
            {
                List<Tok> lstTrim = Trim(lstOne);
                if (lstTrim.Count > 2 && lstTrim[1].IsSym(".") && (lstTrim[0].Kind == TK.Word || lstTrim[0].Kind == TK.Quoted)) lstTrim.RemoveRange(0, 2);
                if (lstAssign.Count > 0) lstAssign.Add(new Tok(TK.Sym, ","));
                lstAssign.Add(new Tok(TK.Space, " "));
                lstAssign.AddRange(lstTrim);
            }
            List<Tok> lstOut = new List<Tok> { W("UPDATE"), new Tok(TK.Space, " ") };
            if (intFrom < 0 || lstTarget.Count != 1)
            {
                lstOut.AddRange(lstTarget);
                lstOut.Add(W(" SET"));
                lstOut.AddRange(lstAssign);
                lstOut.Add(new Tok(TK.Space, " "));
                lstOut.AddRange(t.Skip(intSetEnd));
                return lstOut;
            }
            int intFromEnd = intWhere > 0 ? intWhere : t.Count;
            List<Tok> lstFrom = t.GetRange(intFrom + 1, intFromEnd - intFrom - 1);
            Tok tokTable = null, tokRef = null;
            int intLevel = 0;
            for (int i = 0; i < lstFrom.Count && tokTable == null; i++)
            {
                if (lstFrom[i].IsSym("(")) intLevel++;
                if (lstFrom[i].IsSym(")")) intLevel--;
                if (!Same(lstFrom[i], lstTarget[0]) || intLevel > 0 && !(i > 0 && lstFrom[i - 1].IsSym("("))) continue;
                int b = i - 1;
                while (b >= 0 && lstFrom[b].Kind == TK.Space) b--;
                if (b >= 0 && lstFrom[b].IsSym(".")) continue;
                int a = Next(lstFrom, i);
                if (a < lstFrom.Count && lstFrom[a].IsSym(".")) continue;
                if (b < 0 || lstFrom[b].Is("JOIN") || lstFrom[b].IsSym("(") || lstFrom[b].IsSym(","))
                {
                    tokTable = lstFrom[i];
                    if (a < lstFrom.Count && lstFrom[a].Is("AS")) a = Next(lstFrom, a);
                    tokRef = a < lstFrom.Count && (lstFrom[a].Kind == TK.Word || lstFrom[a].Kind == TK.Quoted) && !setKeywords.Contains(lstFrom[a].Text) ? lstFrom[a] : lstFrom[i];
                }
                else
                {
                    if (lstFrom[b].Is("AS")) { b--; while (b >= 0 && lstFrom[b].Kind == TK.Space) b--; }
                    if (b >= 0 && (lstFrom[b].Kind == TK.Word || lstFrom[b].Kind == TK.Quoted) && !setKeywords.Contains(lstFrom[b].Text)) { tokTable = lstFrom[b]; tokRef = lstFrom[i]; }
                }
            }
            if (tokTable == null)
            {
                lstOut.AddRange(lstTarget);
                lstOut.Add(W(" SET"));
                lstOut.AddRange(lstAssign);
                lstOut.Add(W(" FROM "));
                lstOut.AddRange(lstFrom);
                if (intWhere > 0) lstOut.AddRange(t.Skip(intWhere));
                return lstOut;
            }
            // the joined rows are a plain SELECT (names resolve as in T-SQL); the target row is found by ctid
            List<Tok> lstSelect = new List<Tok> { W("(SELECT "), tokRef, W(".ctid AS mssql_ctid") };
            List<Tok> lstSet = new List<Tok>();
            int intValue = 0;
            foreach (List<Tok> lstOne in Args(lstAssign).Select(Trim))
            {
                int e = lstOne.FindIndex(x => x.IsSym("="));
                List<Tok> lstExpr = Trim(lstOne.Skip(e + 1).ToList());
                if (lstSet.Count > 0) lstSet.Add(W(","));
                lstSet.Add(W(" "));
                lstSet.AddRange(lstOne.Take(e + 1));
                lstSet.Add(W(" "));
                if (lstExpr.All(x => x.Kind != TK.Word || x.Is("NULL")))
                {
                    lstSet.AddRange(lstExpr);
                    continue;
                }
                intValue++;
                lstSet.Add(W("mssql_src.mssql_v" + intValue));
                lstSelect.Add(W(", ("));
                lstSelect.AddRange(lstExpr);
                lstSelect.Add(W(") AS mssql_v" + intValue));
            }
            lstSelect.Add(W(" FROM "));
            lstSelect.AddRange(lstFrom);
            if (intWhere > 0) lstSelect.AddRange(t.Skip(intWhere));
            lstSelect.Add(W(") AS mssql_src"));
            lstOut.Add(tokTable);
            lstOut.Add(W(" AS mssql_target SET"));
            lstOut.AddRange(lstSet);
            lstOut.Add(W(" FROM "));
            lstOut.AddRange(lstSelect);
            lstOut.Add(W(" WHERE mssql_target.ctid = mssql_src.mssql_ctid"));
            return lstOut;
        }

        /// <summary>
        /// (source) alias PIVOT (AGG(value) FOR column IN ([v1], ..)) alias2 becomes a grouped select with one
        /// filtered aggregate a value; the grouping columns are the source's other columns, asked of the server.
        /// </summary>
        static int Pivot(List<Tok> t, int i, PgStatement stmOut)
        {
            int a = i - 1;
            while (t[a].Kind == TK.Space) a--;
            Tok tokAlias = t[a];
            int c = a - 1;
            while (t[c].Kind == TK.Space) c--;
            if (t[c].Is("AS")) { c--; while (t[c].Kind == TK.Space) c--; }
            int o = c, intDepth = 0;
            for (; o >= 0; o--)
            {
                if (t[o].IsSym(")")) intDepth++;
                if (t[o].IsSym("(") && --intDepth == 0) break;
            }
            string strSource = Text(t.GetRange(o, c - o + 1)) + " AS " + tokAlias;
            int j = Next(t, i), k = Close(t, j);
            List<Tok> lstInner = Trim(t.GetRange(j + 1, k - j - 1));
            int f = lstInner.FindIndex(x => x.Is("FOR"));
            List<Tok> lstAgg = Trim(lstInner.Take(f).ToList());
            int n = Next(lstInner, f);
            Tok tokColumn = lstInner[n];
            int p = Next(lstInner, Next(lstInner, n));
            List<Tok> lstValues = Args(lstInner.GetRange(p + 1, Close(lstInner, p) - p - 1)).Select(Trim).Select(x => x[0]).ToList();
            int q = Close(lstAgg, lstAgg.FindIndex(x => x.IsSym("(")));
            List<Tok> lstValueExpr = Trim(lstAgg.GetRange(lstAgg.FindIndex(x => x.IsSym("(")) + 1, q - lstAgg.FindIndex(x => x.IsSym("(")) - 1));
            string strValue = lstValueExpr.Count == 1 ? lstValueExpr[0].Text.ToLowerInvariant() : "";
            List<string> lstGroup = stmOut.Columns("SELECT * FROM " + strSource + " LIMIT 0")
                .Where(x => x != tokColumn.Text.ToLowerInvariant() && x != strValue).Select(x => new Tok(TK.Quoted, x).ToString()).ToList();
            StringBuilder sbNew = new StringBuilder("(SELECT " + string.Join(", ", lstGroup));
            foreach (Tok tokValue in lstValues)
            {
                sbNew.Append(", " + lstAgg[0].Text + "(" + Text(lstValueExpr) + ") FILTER (WHERE " + new Tok(TK.Quoted, tokColumn.Text) + " = '" + tokValue.Text.Replace("'", "''") + "') AS " + new Tok(TK.Quoted, tokValue.Text));
                stmOut.Names[tokValue.Text.ToLowerInvariant()] = tokValue.Text;
            }
            sbNew.Append(" FROM " + strSource + (lstGroup.Count > 0 ? " GROUP BY " + string.Join(", ", lstGroup) : "") + ")");
            int e = Next(t, k);
            if (e < t.Count && t[e].Is("AS")) e = Next(t, e);
            t.RemoveRange(o, e - o);
            t.Insert(o, W(sbNew.ToString() + " AS "));
            return o;
        }

        static readonly HashSet<string> setNumbers = new HashSet<string> { "smallint", "integer", "bigint", "real", "double precision" };

        /// <summary>
        /// SQL Server gives a UNION column the type of highest precedence among its branches, so a bare ''
        /// select item beside an int or float column of another branch becomes 0; PostgreSQL refuses '' as a
        /// number. The union's column types are asked of the server (those items as NULL) and each such
        /// item under a number column is written 0.
        /// </summary>
        static void UnionBlanks(List<Tok> t, Func<string, List<string>> fncTypes)
        {
            HashSet<int> setDone = new HashSet<int>();
            for (int u = 0; u < t.Count; u++)
            {
                if (!t[u].Is("UNION")) continue;
                int o = u - 1, d = 0;
                for (; o >= 0; o--)
                {
                    if (t[o].IsSym(")")) d++;
                    else if (t[o].IsSym("(")) { if (d == 0) break; d--; }
                }
                if (!setDone.Add(o)) continue;
                int e = o < 0 ? t.Count : Close(t, o);
                // The select items of each branch at the union's own depth: (index of a bare '', or -1).
                List<List<int>> lstBranches = new List<List<int>>();
                List<int> lstItems = null;
                bool blnList = false, blnBlank = false;
                d = 0;
                for (int i = o + 1; i < e; i++)
                {
                    if (t[i].IsSym("(")) d++;
                    if (t[i].IsSym(")")) d--;
                    if (d != 0 || t[i].Kind == TK.Space) continue;
                    if (t[i].Is("SELECT")) { lstItems = new List<int> { -1 }; lstBranches.Add(lstItems); blnList = true; continue; }
                    if (t[i].Is("FROM") || t[i].Is("UNION")) { blnList = false; continue; }
                    if (!blnList) continue;
                    if (t[i].IsSym(",")) { lstItems.Add(-1); continue; }
                    int p = i - 1;
                    while (t[p].Kind == TK.Space) p--;
                    int n = Next(t, i);
                    if (t[i].Kind == TK.Str && t[i].Text == "" && (t[p].Is("SELECT") || t[p].IsSym(",")) && (n >= e || t[n].IsSym(",") || t[n].Is("AS") || t[n].Is("FROM")))
                    { lstItems[lstItems.Count - 1] = i; blnBlank = true; }
                }
                if (!blnBlank) continue;
                List<Tok> lstProbe = t.GetRange(o + 1, e - o - 1).ToList();
                foreach (int i in lstBranches.SelectMany(b => b).Where(i => i >= 0)) lstProbe[i - o - 1] = W("NULL");
                List<string> lstTypes;
                try { lstTypes = fncTypes("SELECT * FROM (" + Text(lstProbe) + ") AS mssql_union LIMIT 0"); }
                catch (Exception) { continue; }
                foreach (List<int> lstBranch in lstBranches)
                    for (int k = 0; k < lstBranch.Count && k < lstTypes.Count; k++)
                        if (lstBranch[k] >= 0 && setNumbers.Contains(lstTypes[k])) t[lstBranch[k]] = new Tok(TK.Num, "0");
            }
        }

        static readonly System.Text.RegularExpressions.Regex rgxName = new System.Text.RegularExpressions.Regex(@"^[A-Za-z_#][A-Za-z0-9_#$]*$");
        static readonly HashSet<string> setNotNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "AND", "OR", "NOT", "IN", "EXISTS", "ANY", "ALL", "SOME", "CASE", "WHEN", "THEN", "ELSE", "END", "SET", "VALUES", "BY", "IS", "NULL" };

        /// <summary>
        /// SQL Server converts '' to 0 in a number column and to 1900-01-01 in a date column; PostgreSQL
        /// refuses it. A '' compared with or assigned to a column or call (a = '', a &lt;&gt; '', ISNULL(a, ''))
        /// is written mssql.blank(a), '' in a's type (Setup.sql); a '' value of INSERT .. VALUES or
        /// INSERT .. SELECT takes its target column's type, asked of the server.
        /// </summary>
        static void Blanks(List<Tok> t, Func<string, List<string>> fncTypes)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Kind != TK.Str || t[i].Text != "") continue;
                int o = i - 1;
                while (o >= 0 && t[o].Kind == TK.Space) o--;
                int a = -1, b = -1;
                if (o > 0 && (t[o].IsSym("=") || t[o].IsSym(">") || t[o].IsSym("<")))
                {
                    b = o - 1;
                    if (t[b].IsSym("<") || t[b].IsSym(">") || t[b].IsSym("!")) b--;
                    while (b >= 0 && t[b].Kind == TK.Space) b--;
                    a = Operand(t, b);
                }
                else if (o > 0 && t[o].IsSym(","))
                {
                    // the second argument of COALESCE (ISNULL) takes the first's type
                    int c = o - 1, d = 0;
                    for (; c >= 0; c--) { if (t[c].IsSym(")")) d++; else if (t[c].IsSym("(") && d-- == 0) break; else if (t[c].IsSym(",") && d == 0) { c = -1; break; } }
                    int f = c - 1;
                    while (f >= 0 && t[f].Kind == TK.Space) f--;
                    if (f >= 0 && t[f].Is("COALESCE"))
                    {
                        a = Next(t, c);
                        b = o - 1;
                        while (b > a && t[b].Kind == TK.Space) b--;
                        if (Operand(t, b) != a) a = -1;
                    }
                }
                if (a < 0) continue;
                List<Tok> lstNew = new List<Tok> { W("mssql"), new Tok(TK.Sym, "."), W("blank"), new Tok(TK.Sym, "(") };
                lstNew.AddRange(t.GetRange(a, b - a + 1));
                lstNew.Add(new Tok(TK.Sym, ")"));
                t.RemoveAt(i);
                t.InsertRange(i, lstNew);
                i += lstNew.Count - 1;
            }
            if (fncTypes != null && t.Count > 0 && t[0].Is("INSERT")) InsertBlanks(t, fncTypes);
        }

        /// <summary>Start of the column (a.b) or call (f(..)) ending at b, or -1.</summary>
        static int Operand(List<Tok> t, int b)
        {
            if (b < 0) return -1;
            int a = b;
            if (t[b].IsSym(")"))
            {
                int d = 0;
                for (; a >= 0; a--)
                {
                    if (t[a].Kind == TK.Word && !rgxName.IsMatch(t[a].Text)) return -1;
                    if (t[a].IsSym(")")) d++;
                    else if (t[a].IsSym("(") && --d == 0) break;
                }
                a--;
                while (a >= 0 && t[a].Kind == TK.Space) a--;
                if (a < 0 || t[a].Kind != TK.Word || !rgxName.IsMatch(t[a].Text) || setKeywords.Contains(t[a].Text) || setNotNames.Contains(t[a].Text)) return -1;
            }
            else if (!(t[b].Kind == TK.Quoted || (t[b].Kind == TK.Word && rgxName.IsMatch(t[b].Text) && !setKeywords.Contains(t[b].Text) && !setNotNames.Contains(t[b].Text)))) return -1;
            while (a >= 2 && t[a - 1].IsSym(".") && (t[a - 2].Kind == TK.Quoted || (t[a - 2].Kind == TK.Word && rgxName.IsMatch(t[a - 2].Text)))) a -= 2;
            return a;
        }

        /// <summary>The bare '' values of INSERT .. VALUES (..) or of INSERT .. SELECT's list, by their column's type.</summary>
        static void InsertBlanks(List<Tok> t, Func<string, List<string>> fncTypes)
        {
            int i = Next(t, 0);
            if (i >= t.Count || !t[i].Is("INTO")) return;
            i = Next(t, i);
            int intName = i;
            TableName(t, ref i);
            string strTable = Text(t.GetRange(intName, i - intName + 1));
            int j = Next(t, i);
            string strColumns = "*";
            if (j < t.Count && t[j].IsSym("("))
            {
                int c = Close(t, j);
                strColumns = Text(t.GetRange(j + 1, c - j - 1));
                j = Next(t, c);
            }
            // each value row: the index of its bare '' items, or -1
            List<List<int>> lstRows = new List<List<int>>();
            if (j < t.Count && t[j].Is("VALUES"))
                for (int k = Next(t, j); k < t.Count && t[k].IsSym("("); k = Next(t, Next(t, Close(t, k))))
                {
                    lstRows.Add(Items(t, k + 1, Close(t, k)));
                    if (!(Next(t, Close(t, k)) < t.Count && t[Next(t, Close(t, k))].IsSym(","))) break;
                }
            else if (j < t.Count && t[j].Is("SELECT"))
            {
                int e = j + 1, d = 0;
                for (; e < t.Count; e++)
                {
                    if (t[e].IsSym("(")) d++;
                    if (t[e].IsSym(")")) d--;
                    if (d == 0 && (t[e].Is("FROM") || t[e].Is("UNION"))) break;
                }
                int s = Next(t, j);
                if (s < t.Count && (t[s].Is("DISTINCT") || t[s].Is("ALL"))) s = Next(t, s);
                lstRows.Add(Items(t, s, e));
            }
            if (!lstRows.Any(r => r.Any(x => x >= 0))) return;
            List<string> lstTypes;
            try { lstTypes = fncTypes("SELECT " + strColumns + " FROM " + strTable + " LIMIT 0"); }
            catch (Exception) { return; }
            foreach (List<int> lstRow in lstRows)
                for (int k = 0; k < lstRow.Count && k < lstTypes.Count; k++)
                {
                    if (lstRow[k] < 0) continue;
                    if (setNumbers.Contains(lstTypes[k])) t[lstRow[k]] = new Tok(TK.Num, "0");
                    else if (lstTypes[k].StartsWith("timestamp") || lstTypes[k] == "date") t[lstRow[k]] = new Tok(TK.Str, "1900-01-01");
                }
        }

        /// <summary>The items between s and e split at commas outside parentheses: each a bare '' (its index), else -1.</summary>
        static List<int> Items(List<Tok> t, int s, int e)
        {
            List<int> lstItems = new List<int>();
            int d = 0, intBlank = -1, intOther = 0;
            for (int k = s; k <= e; k++)
            {
                if (k == e || (d == 0 && t[k].IsSym(",")))
                {
                    lstItems.Add(intOther == 0 ? intBlank : -1);
                    intBlank = -1; intOther = 0;
                    continue;
                }
                if (t[k].IsSym("(")) d++;
                if (t[k].IsSym(")")) d--;
                if (t[k].Kind == TK.Space) continue;
                if (t[k].Is("AS") && intBlank >= 0 && intOther == 0) { k = Next(t, k); continue; }
                if (t[k].Kind == TK.Str && t[k].Text == "" && intBlank < 0 && intOther == 0) intBlank = k;
                else intOther++;
            }
            return lstItems;
        }

        static List<Tok> TableName(List<Tok> t, ref int i)
        {
            List<Tok> lstName = new List<Tok> { t[i] };
            int j = Next(t, i);
            while (j + 1 < t.Count && t[j].IsSym("."))
            {
                int k = Next(t, j);
                lstName.Add(t[j]); lstName.Add(t[k]);
                i = k;
                j = Next(t, i);
            }
            if (lstName.Count > 1 && (lstName[0].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase))) lstName.RemoveRange(0, 2);
            return lstName;
        }

        static string Lit(string strText) { return "'" + strText.Replace("'", "''") + "'"; }

        /// <summary>"name type(args) rest" of CREATE TABLE / ALTER TABLE ADD: the PostgreSQL column and its comment.</summary>
        static string Column(List<Tok> lstDef, string strTable, PgStatement stmOut, out string strComment, out string strColumn, out string strPgType)
        {
            Tok tokName = lstDef[0];
            strColumn = new Tok(TK.Quoted, tokName.Text).ToString();
            int i = Next(lstDef, 0);
            int j = ReadType(lstDef, i, out string strType, out List<string> lstArgs);
            strPgType = MapType(strType, lstArgs, true, out string strDeclared);
            strComment = "COMMENT ON COLUMN " + strTable + "." + strColumn + " IS " + Lit(tokName.Text + ":" + strDeclared);
            List<Tok> lstRest = lstDef.Skip(j).ToList();
            for (int k = 0; k < lstRest.Count; k++)
            {
                // GENERATED BY DEFAULT accepts an explicit value in an identity column on any
                // insert. SQL Server refuses one unless SET IDENTITY_INSERT is ON for the table.
                if (lstRest[k].Is("IDENTITY"))
                {
                    int m = Next(lstRest, k);
                    string strIdentity = " GENERATED BY DEFAULT AS IDENTITY";
                    if (m < lstRest.Count && lstRest[m].IsSym("("))
                    {
                        int c = Close(lstRest, m);
                        List<List<Tok>> lstSeed = Args(lstRest.GetRange(m + 1, c - m - 1));
                        strIdentity += " (START WITH " + Text(Trim(lstSeed[0])) + (lstSeed.Count > 1 ? " INCREMENT BY " + Text(Trim(lstSeed[1])) : "") + ")";
                        lstRest.RemoveRange(k, c - k + 1);
                    }
                    else lstRest.RemoveAt(k);
                    lstRest.Insert(k, W(strIdentity));
                }
                else if (lstRest[k].Is("CLUSTERED") || lstRest[k].Is("NONCLUSTERED") || lstRest[k].Is("ROWGUIDCOL")) lstRest[k] = W("");
                else if (lstRest[k].Is("COLLATE")) { lstRest[k] = W(""); lstRest[Next(lstRest, k)] = W(""); }
            }
            // The ranges SQL Server's own types hold: a value outside is refused as SQL Server refuses it.
            string strRange = strType.Equals("tinyint", StringComparison.OrdinalIgnoreCase) ? " BETWEEN 0 AND 255"
                : strType.Equals("datetime", StringComparison.OrdinalIgnoreCase) ? " >= '1753-01-01'" : null;
            // Only tinyint's range and datetime's lower bound are checked. smalldatetime's and
            // smallmoney's narrower ranges are not, so values SQL Server refuses for them are
            // stored here.
            return strColumn + " " + strPgType + Text(Expressions(lstRest, stmOut)) + (strRange == null ? "" : " CHECK (" + strColumn + strRange + ")");
        }

        static PgStatement CreateTable(List<Tok> t, PgStatement stmOut)
        {
            int i = Next(t, Next(t, 0));
            List<Tok> lstName = TableName(t, ref i);
            string strTable = Text(lstName.Select(k => k.Kind == TK.Word ? new Tok(TK.Quoted, k.Text) : k));
            string strOriginal = lstName[lstName.Count - 1].Text;
            int j = Next(t, i);
            int k2 = Close(t, j);
            List<string> lstDefs = new List<string>(), lstComments = new List<string>();
            foreach (List<Tok> lstArg in Args(t.GetRange(j + 1, k2 - j - 1)).Select(Trim))
            {
                if (lstArg.Count == 0) continue;
                if (lstArg[0].Is("CONSTRAINT") || lstArg[0].Is("PRIMARY") || lstArg[0].Is("UNIQUE") || lstArg[0].Is("FOREIGN") || lstArg[0].Is("CHECK"))
                {
                    lstDefs.Add(Text(Expressions(lstArg.Select(a => a.Is("CLUSTERED") || a.Is("NONCLUSTERED") || a.Is("ASC") ? W("") : a).ToList(), stmOut)));
                    continue;
                }
                lstDefs.Add(Column(lstArg, strTable, stmOut, out string strComment, out _, out _));
                lstComments.Add(strComment);
            }
            stmOut.Sql.Add("CREATE TABLE " + strTable + " (" + string.Join(", ", lstDefs) + ")");
            stmOut.Sql.Add("COMMENT ON TABLE " + strTable + " IS " + Lit(strOriginal));
            stmOut.Sql.AddRange(lstComments);
            stmOut.Ddl = true;
            return stmOut;
        }

        static PgStatement AlterTable(List<Tok> t, PgStatement stmOut)
        {
            int i = Next(t, Next(t, 0));
            List<Tok> lstName = TableName(t, ref i);
            string strTable = Text(lstName.Select(k => k.Kind == TK.Word ? new Tok(TK.Quoted, k.Text) : k));
            int j = Next(t, i);
            stmOut.Ddl = true;
            if (j < t.Count && t[j].Is("ADD") && !(Next(t, j) < t.Count && (t[Next(t, j)].Is("CONSTRAINT") || t[Next(t, j)].Is("PRIMARY"))))
            {
                int k = Next(t, j);
                if (k < t.Count && t[k].Is("COLUMN")) k = Next(t, k);
                List<string> lstAdds = new List<string>(), lstComments = new List<string>();
                foreach (List<Tok> lstArg in Args(t.Skip(k).ToList()).Select(Trim))
                {
                    lstAdds.Add("ADD COLUMN " + Column(lstArg, strTable, stmOut, out string strComment, out _, out _));
                    lstComments.Add(strComment);
                }
                stmOut.Sql.Add("ALTER TABLE " + strTable + " " + string.Join(", ", lstAdds));
                stmOut.Sql.AddRange(lstComments);
                return stmOut;
            }
            if (j < t.Count && t[j].Is("ALTER") && t[Next(t, j)].Is("COLUMN"))
            {
                int k = Next(t, Next(t, j));
                List<Tok> lstDef = t.Skip(k).ToList();
                Column(lstDef.Take(Math.Min(lstDef.Count, ReadTypeEnd(lstDef))).ToList(), strTable, stmOut, out string strComment, out string strColumn, out string strPgType);
                string strSql = "ALTER TABLE " + strTable + " ALTER COLUMN " + strColumn + " TYPE " + strPgType + " USING " + strColumn + "::" + strPgType;
                string strRest = Text(lstDef.Skip(ReadTypeEnd(lstDef))).Trim().ToUpperInvariant();
                // When neither NULL nor NOT NULL follows the type, the column's nullability is
                // left as it was. SQL Server's ALTER COLUMN without either makes the column
                // nullable under the default ANSI_NULL_DFLT_ON setting.
                if (strRest.StartsWith("NOT NULL")) strSql += ", ALTER COLUMN " + strColumn + " SET NOT NULL";
                else if (strRest.StartsWith("NULL")) strSql += ", ALTER COLUMN " + strColumn + " DROP NOT NULL";
                stmOut.Sql.Add(strSql);
                stmOut.Sql.Add(strComment);
                return stmOut;
            }
            stmOut.Sql.Add(Text(Expressions(t, stmOut)));
            return stmOut;
        }

        static int ReadTypeEnd(List<Tok> lstDef)
        {
            return ReadType(lstDef, Next(lstDef, 0), out _, out _);
        }
    }
}
