/*
 * Part of the stand-in for Microsoft's SQL Server Compact over SQLite: turns the SQL CE
 * statements the program sends into SQLite. String literals are masked first, so no rewrite
 * looks inside them. Covered, as the program uses them:
 *   information_schema.tables / .columns (table_name, column_name, data_type as declared, lower case)
 *   ALTER TABLE t ALTER COLUMN c type    (table rebuilt with the new declared type; a type of
 *                                         another SQLite storage class is kept, see ChangeType)
 *   ALTER TABLE t ADD c1 ..., c2 ...     (one ADD COLUMN each)
 *   ALTER TABLE t ADD CONSTRAINT n PRIMARY KEY (cols)   (table rebuilt with the key)
 *   IDENTITY(1,1)                        (INTEGER PRIMARY KEY AUTOINCREMENT)
 *   text columns made at run time        (COLLATE NOCASE: SQL CE compares text ignoring case)
 *   GetDate(), Len(, Substring(, DELETE T without FROM, INSERT INTO t(cols) (SELECT ...),
 *   '+' joining strings next to a string literal or a CAST(.. AS nvarchar) (SQLite: ||)
 *   CAST(float AS nvarchar)              (6 significant digits, 12 not 12.0, as SQL CE writes it)
 *   CREATE INDEX n ON t                  (named [t.n]: SQL CE scopes an index name to its table,
 *                                         SQLite to the whole file)
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeDialect
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private const string Name = @"(\[[^\]]+\]|""[^""]+""|[^\s(]+)";
        private const string Literal = "\u0001\\d+\u0001";
        private const string TextCast = @"CAST\s*\((?:[^()]|\([^()]*\))*?\s+AS\s+(?:N?VARCHAR|N?CHAR|NTEXT)\b\s*(?:\(\s*\d+\s*\))?\s*\)";

        private static readonly Regex AlterColumn = new Regex(@"^\s*ALTER\s+TABLE\s+" + Name + @"\s+ALTER\s+COLUMN\s+" + Name + @"\s+(.+?)[\s;]*$", Options);
        private static readonly Regex AddPrimaryKey = new Regex(@"^\s*ALTER\s+TABLE\s+" + Name + @"\s+ADD\s+CONSTRAINT\s+" + Name + @"\s+PRIMARY\s+KEY\s*\((.+)\)[\s;]*$", Options);
        private static readonly Regex AddColumns = new Regex(@"^\s*ALTER\s+TABLE\s+" + Name + @"\s+ADD\s+(?:COLUMN\s+)?(?!CONSTRAINT\b)(.+?)[\s;]*$", Options);
        private static readonly Regex CreateTable = new Regex(@"^(\s*CREATE\s+TABLE\s+(?:IF\s+NOT\s+EXISTS\s+)?" + Name + @"\s*)\((.+)\)[\s;]*$", Options);
        private static readonly Regex ColumnDef = new Regex(@"^\s*" + Name + @"\s*(\w+(?:\s*\([^)]*\))?)?(.*)$", Options);

        private static readonly string[,] Rewrites =
        {
            { @"^\s*DELETE\s+(?!FROM\b)", "DELETE FROM " },
            { @"^(\s*CREATE\s+(?:UNIQUE\s+)?INDEX\s+)\[?([^\s\[\]]+?)\]?(\s+ON\s+)\[?([^\s\[\](]+?)\]?(\s*\()", "$1[$4.$2]$3[$4]$5" },
            { @"^(\s*INSERT\s+INTO\s+[^(]+\([^()]*\)\s*)\(\s*(SELECT\b.*)\)\s*$", "$1$2" },
            { @"\bGETDATE\s*\(\s*\)", "(datetime('now','localtime'))" },
            { @"\bLEN\s*\(", "length(" },
            { @"\bSUBSTRING\s*\(", "substr(" },
            { @"\bINFORMATION_SCHEMA\s*\.\s*TABLES\b",
              "(SELECT name COLLATE NOCASE AS table_name FROM sqlite_master WHERE type = 'table')" },
            { @"\bINFORMATION_SCHEMA\s*\.\s*COLUMNS\b",
              "(SELECT t.name COLLATE NOCASE AS table_name, c.name COLLATE NOCASE AS column_name, " +
              "lower(trim(CASE WHEN instr(c.type, '(') > 0 THEN substr(c.type, 1, instr(c.type, '(') - 1) ELSE c.type END)) AS data_type " +
              "FROM sqlite_master t, pragma_table_info(t.name) c WHERE t.type = 'table')" },
            { @"(" + Literal + "|" + TextCast + @")\s*\+", "$1 ||" },
            { @"\+(\s*(?:" + Literal + "|" + TextCast + "))", "||$1" },
            { @"CAST\s*\(\s*((?:[^()]|\((?<d>)|\)(?<-d>))*?(?(d)(?!)))\s+AS\s+(?:N?VARCHAR|N?CHAR|NTEXT)\b(?:\s*\(\s*\d+\s*\))?\s*\)",
              "(CASE WHEN typeof($1) = 'real' THEN printf('%g', $1) ELSE CAST($1 AS TEXT) END)" },
        };

        // The SQLite text for one SQL CE statement, or null when the statement was a table
        // rebuild, which is then already done on cn.
        internal static string Translate(string sql, SqliteConnection cn)
        {
            List<string> literals = new List<string>();
            string s = Mask(sql, literals);
            Match m;
            if ((m = AlterColumn.Match(s)).Success)
            {
                string column = Unquote(m.Groups[2].Value), type = Unmask(m.Groups[3].Value, literals);
                Rebuild(cn, Unquote(m.Groups[1].Value), defs => ChangeType(defs, column, type));
                return null;
            }
            if ((m = AddPrimaryKey.Match(s)).Success)
            {
                string key = "PRIMARY KEY (" + m.Groups[3].Value + ")";
                Rebuild(cn, Unquote(m.Groups[1].Value), defs =>
                {
                    // An IDENTITY column already became the key.
                    foreach (string def in defs)
                        if (Regex.IsMatch(def, @"\bPRIMARY\s+KEY\b", Options)) return false;
                    defs.Add(key);
                    return true;
                });
                return null;
            }
            if ((m = AddColumns.Match(s)).Success)
            {
                StringBuilder sb = new StringBuilder();
                foreach (string def in SplitDefinitions(m.Groups[2].Value))
                    sb.Append("ALTER TABLE ").Append(m.Groups[1].Value).Append(" ADD COLUMN ").Append(Column(def)).Append(";\n");
                s = sb.ToString();
            }
            else if ((m = CreateTable.Match(s)).Success)
            {
                List<string> defs = SplitDefinitions(m.Groups[3].Value);
                for (int i = 0; i < defs.Count; i++) defs[i] = Column(defs[i]);
                s = m.Groups[1].Value + "(" + string.Join(",", defs.ToArray()) + ")";
            }
            for (int i = 0; i < Rewrites.GetLength(0); i++)
                s = Regex.Replace(s, Rewrites[i, 0], Rewrites[i, 1], Options);
            return Unmask(s, literals);
        }

        // One column definition of CREATE TABLE or ADD, in SQLite terms.
        private static string Column(string def)
        {
            Match d = ColumnDef.Match(def);
            if (!d.Success) return def;
            if (Regex.IsMatch(def, @"\bIDENTITY\b", Options))
                return d.Groups[1].Value + " INTEGER PRIMARY KEY AUTOINCREMENT";
            if (Regex.IsMatch(d.Groups[2].Value, @"^(N?VARCHAR|N?CHAR|N?TEXT)\b", Options) && !Regex.IsMatch(def, @"\bCOLLATE\b", Options))
                return def.TrimEnd() + " COLLATE NOCASE";
            return def;
        }

        // ALTER COLUMN: the column gets the new declared type. SQLite keeps a value in the
        // storage class of its column (text, integer, real, numeric), and the program compares
        // some text-typed columns with numbers (GorI <= 5): a column whose SQLite type is of
        // another class than the new one keeps its type, so that such comparisons keep working.
        private static bool ChangeType(List<string> defs, string column, string type)
        {
            for (int i = 0; i < defs.Count; i++)
            {
                Match d = ColumnDef.Match(defs[i]);
                if (!d.Success || !string.Equals(Unquote(d.Groups[1].Value), column, StringComparison.OrdinalIgnoreCase)) continue;
                if (StorageClass(d.Groups[2].Value) != StorageClass(type)) return false;
                defs[i] = Column(d.Groups[1].Value + " " + type + d.Groups[3].Value);
                return true;
            }
            throw new SqlCeException("The column name is not valid. [ Column name = " + column + " ]");
        }

        // SQLite's type affinity rules.
        private static char StorageClass(string type)
        {
            string t = type.ToUpperInvariant();
            if (t.Contains("INT")) return 'I';
            if (t.Contains("CHAR") || t.Contains("CLOB") || t.Contains("TEXT")) return 'T';
            if (t.Contains("BLOB") || t.Trim() == "") return 'B';
            if (t.Contains("REAL") || t.Contains("FLOA") || t.Contains("DOUB")) return 'R';
            return 'N';
        }

        // Makes the table again from its stored CREATE text after edit changed the column
        // definitions (edit returns false for no change); rows and indexes are kept.
        private static void Rebuild(SqliteConnection cn, string table, Func<List<string>, bool> edit)
        {
            string name = null, create = null;
            List<string> indexes = new List<string>();
            using (SqliteCommand c = new SqliteCommand("SELECT type, name, sql FROM sqlite_master WHERE tbl_name = @t COLLATE NOCASE AND sql IS NOT NULL", cn))
            {
                c.Parameters.Add(new SqliteParameter("@t", table));
                using (SqliteDataReader r = c.ExecuteReader())
                    while (r.Read())
                    {
                        if (r.GetString(0) == "table") { name = r.GetString(1); create = r.GetString(2); }
                        else if (r.GetString(0) == "index") indexes.Add(r.GetString(2));
                    }
            }
            if (create == null) throw new SqlCeException("The specified table does not exist. [ " + table + " ]");
            List<string> literals = new List<string>();
            List<string> defs = SplitDefinitions(CreateTable.Match(Mask(create, literals)).Groups[3].Value);
            if (!edit(defs)) return;
            string temp = "[" + name + "_rebuild]", real = "[" + name + "]";
            string script = "CREATE TABLE " + temp + " (" + Unmask(string.Join(",", defs.ToArray()), literals) + ");\n"
                + "INSERT INTO " + temp + " SELECT * FROM " + real + ";\n"
                + "DROP TABLE " + real + ";\n"
                + "ALTER TABLE " + temp + " RENAME TO " + real + ";\n"
                + string.Join(";\n", indexes.ToArray());
            using (SqliteTransaction t = cn.BeginTransaction())
            {
                using (SqliteCommand c = new SqliteCommand(script, cn, t))
                    c.ExecuteNonQuery();
                t.Commit();
            }
        }

        // Splits at the commas outside parentheses and brackets.
        private static List<string> SplitDefinitions(string body)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            bool bracket = false;
            for (int i = 0; i < body.Length; i++)
            {
                char c = body[i];
                if (bracket) { bracket = c != ']'; continue; }
                if (c == '[') bracket = true;
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == ',' && depth == 0) { parts.Add(body.Substring(start, i - start)); start = i + 1; }
            }
            parts.Add(body.Substring(start));
            return parts;
        }

        // Replaces every 'string literal' by \u0001n\u0001; [bracketed names] are skipped whole.
        private static string Mask(string sql, List<string> literals)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                int end = i;
                if (c == '[')
                {
                    end = sql.IndexOf(']', i);
                    if (end < 0) end = sql.Length - 1;
                    sb.Append(sql, i, end - i + 1);
                }
                else if (c == '\'')
                {
                    end = i + 1;
                    while (end < sql.Length && (sql[end] != '\'' || (end + 1 < sql.Length && sql[end + 1] == '\'')))
                        end += sql[end] == '\'' ? 2 : 1;
                    if (end >= sql.Length) end = sql.Length - 1;
                    literals.Add(sql.Substring(i, end - i + 1));
                    sb.Append('\u0001').Append(literals.Count - 1).Append('\u0001');
                }
                else sb.Append(c);
                i = end;
            }
            return sb.ToString();
        }

        private static string Unmask(string s, List<string> literals)
        {
            return Regex.Replace(s, Literal, m => literals[int.Parse(m.Value.Trim('\u0001'))]);
        }

        private static string Unquote(string name)
        {
            return name.Trim('[', ']', '"');
        }
    }
}
