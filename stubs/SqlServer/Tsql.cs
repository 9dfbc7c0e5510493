// T-SQL of the SQL Server stand-in: splits a batch into statements, translates what the form's
// SQL uses into SQLite and runs it on the database's SQLite file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>T-SQL "+": numbers add, text concatenates, a datetime plus ' ' stays, plus a time adds it.</summary>
    [SqliteFunction(Name = "tsql_cong", Arguments = 2, FuncType = FunctionType.Scalar)]
    class TsqlCong : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            object a = args[0], b = args[1];
            if (a is DBNull || b is DBNull)
            {
                return null;
            }
            if ((a is long || a is double) && (b is long || b is double))
            {
                return a is long && b is long ? (object)((long)a + (long)b) : Convert.ToDouble(a) + Convert.ToDouble(b);
            }
            // A number plus text concatenates here, so 1 + '2' gives '12', whereas SQL Server
            // converts the text to a number, giving 3, and fails when the text is not numeric.
            string x = Convert.ToString(a, CultureInfo.InvariantCulture), y = Convert.ToString(b, CultureInfo.InvariantCulture);
            if (Regex.IsMatch(x, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d"))
            {
                if (y.Trim() == "")
                {
                    return x;
                }
                if (Regex.IsMatch(y, @"^\d\d:\d\d:\d\d$"))
                {
                    return Tsql.Text(DateTime.Parse(x, CultureInfo.InvariantCulture) + TimeSpan.Parse(y, CultureInfo.InvariantCulture));
                }
            }
            return x + y;
        }
    }

    class Tsql : IDisposable
    {
        static readonly object one_at_a_time = new object();
        static readonly string[] statements = { "SELECT", "INSERT", "UPDATE", "DELETE", "DROP", "CREATE" };
        readonly string folder;
        readonly SqliteConnection db;

        static Tsql()
        {
            SqliteFunction.RegisterFunction(typeof(TsqlCong));
        }

        public Tsql(string folder, string database)
        {
            this.folder = folder;
            // The master database here is a fresh in-memory SQLite database, empty and lost when
            // the connection closes, unlike SQL Server's master with its system tables.
            db = new SqliteConnection("Data Source=" + (database == "master" ? ":memory:" : File(folder, database)));
            db.Open();
        }

        public static string File(string folder, string database)
        {
            return Path.Combine(folder, database + ".sqlite");
        }

        public static string Text(DateTime t)
        {
            return t.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
            db.Dispose();
        }

        /// <summary>Runs each statement of the batch; a failing one answers ERROR and the batch goes on.</summary>
        public void Run(string batch, Dictionary<string, object> parameters, Tds answer, bool inProc = false)
        {
            lock (one_at_a_time)
            {
                foreach (string statement in Split(batch))
                {
                    string sql = "";
                    try
                    {
                        sql = Translate(statement);
                        using (SqliteCommand cmd = new SqliteCommand(sql, db))
                        {
                            foreach (KeyValuePair<string, object> p in parameters)
                            {
                                if (Regex.IsMatch(sql, Regex.Escape(p.Key) + @"\b", RegexOptions.IgnoreCase))
                                {
                                    object v = p.Value is DateTime ? Text((DateTime)p.Value) : p.Value;
                                    cmd.Parameters.AddWithValue(p.Key, v ?? DBNull.Value);
                                }
                            }
                            long count = Execute(cmd, answer);
                            if (answer != null)
                            {
                                // Every statement, the batch's last and any CREATE or DROP
                                // included, is answered with the more and count bits set (0x11),
                                // whereas SQL Server clears the more bit on the final DONE and
                                // flags no count for such statements.
                                answer.Done(inProc ? (byte)0xFF : (byte)0xFD, 0x11, count);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (answer == null)
                        {
                            throw new Exception(ex.Message + "\n" + sql);
                        }
                        // Any failure is reported as error 50000, severity 16, with SQLite's
                        // message, where SQL Server would send its own error number and text.
                        answer.Error(50000, 16, ex.Message);
                        answer.Done(inProc ? (byte)0xFF : (byte)0xFD, 0x03, 0);
                    }
                }
            }
        }

        long Execute(SqliteCommand cmd, Tds answer)
        {
            if (!cmd.CommandText.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
            {
                return cmd.ExecuteNonQuery();
            }
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                string[] names = new string[reader.FieldCount];
                char[] kinds = new char[reader.FieldCount];
                for (int c = 0; c < names.Length; c++)
                {
                    names[c] = reader.GetName(c);
                    string declared = reader.GetDataTypeName(c).ToLowerInvariant();
                    kinds[c] = declared.Contains("date") ? 'd' : declared.Contains("bigint") ? 'l' : declared.Contains("int") ? 'i'
                        : Regex.IsMatch(declared, "decimal|numeric|money|float|real|double") ? 'f' : declared == "" ? '?' : 's';
                }
                List<object[]> rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] row = new object[names.Length];
                    for (int c = 0; c < names.Length; c++)
                    {
                        object v;
                        try
                        {
                            v = reader.GetValue(c);
                        }
                        catch (FormatException)
                        {
                            v = null;
                        }
                        row[c] = v is DBNull ? null : v;
                    }
                    rows.Add(row);
                }
                for (int c = 0; c < names.Length; c++)
                {
                    List<object> values = rows.Select(r => r[c]).Where(v => v != null).ToList();
                    if (kinds[c] == '?')
                    {
                        kinds[c] = values.Count > 0 && values.All(v => v is long || v is int) ? 'l' : values.Count > 0 && values.All(v => v is double) ? 'f' : 's';
                    }
                    foreach (object[] r in rows.Where(r => r[c] != null))
                    {
                        r[c] = Value(kinds[c], r[c]);
                    }
                    if (kinds[c] == 's' && rows.Any(r => r[c] != null && ((string)r[c]).Length > 4000))
                    {
                        kinds[c] = 'm';
                    }
                }
                if (answer != null)
                {
                    answer.Result(names, kinds, rows);
                }
                return rows.Count;
            }
        }

        static object Value(char kind, object v)
        {
            switch (kind)
            {
                case 'd':
                    DateTime t;
                    return v is DateTime ? v : DateTime.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out t) ? (object)t : null;
                case 'i':
                    return Convert.ToInt32(v, CultureInfo.InvariantCulture);
                case 'l':
                    return Convert.ToInt64(v, CultureInfo.InvariantCulture);
                case 'f':
                    return Convert.ToDouble(v, CultureInfo.InvariantCulture);
                default:
                    return v is DateTime ? Text((DateTime)v) : Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Token boundaries outside strings, comments, brackets; depth counts parentheses.</summary>
        static IEnumerable<string> Split(string batch)
        {
            int depth = 0, start = 0;
            for (int i = 0; i < batch.Length; i++)
            {
                char ch = batch[i];
                if (ch == '\'' || ch == '[')
                {
                    i = batch.IndexOf(ch == '[' ? ']' : '\'', i + 1);
                    while (ch == '\'' && i + 1 < batch.Length && batch[i + 1] == '\'')
                    {
                        i = batch.IndexOf('\'', i + 2);
                    }
                    if (i < 0) break;
                }
                else if (ch == '-' && i + 1 < batch.Length && batch[i + 1] == '-')
                {
                    i = batch.IndexOf('\n', i);
                    if (i < 0) break;
                }
                else if (ch == '(') depth++;
                else if (ch == ')') depth--;
                else if (depth == 0 && char.IsLetter(ch) && (i == 0 || !char.IsLetterOrDigit(batch[i - 1]) && batch[i - 1] != '_' && batch[i - 1] != '@' && batch[i - 1] != '.'))
                {
                    string word = new string(batch.Skip(i).TakeWhile(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
                    if (statements.Contains(word.ToUpperInvariant()) && batch.Substring(start, i - start).Trim() != "" && !Comment(batch.Substring(start, i - start)))
                    {
                        yield return batch.Substring(start, i - start);
                        start = i;
                    }
                    i += word.Length - 1;
                }
            }
            if (!Comment(batch.Substring(start)))
            {
                yield return batch.Substring(start);
            }
        }

        static bool Comment(string sql)
        {
            return Regex.Replace(sql, "--[^\n]*", "").Trim().TrimEnd(';') == "";
        }

        /// <summary>T-SQL to SQLite, for the forms the form's SQL uses.</summary>
        string Translate(string sql)
        {
            // strings stay; comments and the N of N'...' go
            sql = Regex.Replace(sql, @"'(?:[^']|'')*'|--[^\n]*|\bN(?=')", m => m.Value.StartsWith("'") ? m.Value : "");
            sql = Outside(sql, s => Regex.Replace(s, @"(\[dbo\]|\bdbo)\s*\.", "", RegexOptions.IgnoreCase));
            // SQL Server refuses an empty IN list (SQLite would take it)
            sql = Outside(sql, s => Regex.IsMatch(s, @"\bIN\s*\(\s*\)", RegexOptions.IgnoreCase) ? throw new Exception("Incorrect syntax near ')'.") : s);
            // The IDENTITY seed and increment are dropped: SQLite numbers from one past the
            // highest key in steps of one, so IDENTITY(100, 5) would not start at 100 as it does
            // in SQL Server.
            sql = Outside(sql, s => Regex.Replace(s, @"\[?int\]?\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase));
            sql = Outside(sql, s => Regex.Replace(s, @"\(\s*MAX\s*\)", "", RegexOptions.IgnoreCase));
            if (Regex.IsMatch(sql, @"^\s*CREATE\s", RegexOptions.IgnoreCase))
            {
                // SQL Server compares text ignoring trailing spaces
                sql = Outside(sql, s => Regex.Replace(s, @"\b(n?varchar|n?char)\]?\s*(\(\s*\d+\s*\))?", "$0 COLLATE RTRIM ", RegexOptions.IgnoreCase));
            }
            // Here sysdatabases has only a name column, one row per .sqlite file plus master,
            // while SQL Server's view also has dbid, filename and other columns.
            sql = Outside(sql, s => Regex.Replace(s, @"\bmaster\.sysdatabases\b", "(" + Databases() + ")", RegexOptions.IgnoreCase));
            // Only a TOP n right after the statement's first SELECT is translated; TOP in a
            // subquery, TOP (n) or TOP n PERCENT reaches SQLite unchanged, and SQLite has no TOP.
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            }
            List<string> tokens = Regex.Matches(sql, @"'(?:[^']|'')*'|\[[^\]]*\]|[@\w#$]+(?:\s*\.\s*[\w\[\]]+)*|\s+|.").Cast<Match>().Select(m => m.Value).ToList();
            int at = 0;
            return Expression(tokens, ref at);
        }

        string Databases()
        {
            IEnumerable<string> names = new[] { "master" }.Concat(Directory.GetFiles(folder, "*.sqlite").Select(Path.GetFileNameWithoutExtension));
            return string.Join(" UNION ALL ", names.Select(n => "SELECT '" + n.Replace("'", "''") + "' AS name"));
        }

        static string Outside(string sql, Func<string, string> change)
        {
            string[] parts = Regex.Split(sql, @"('(?:[^']|'')*')");
            for (int i = 0; i < parts.Length; i += 2)
            {
                parts[i] = change(parts[i]);
            }
            return string.Concat(parts);
        }

        /// <summary>
        /// Rewrites one level of tokens up to its closing parenthesis: CONVERT(...) calls, and each
        /// chain a + b + c of operands into tsql_cong(tsql_cong(a, b), c).
        /// </summary>
        static string Expression(List<string> tokens, ref int at)
        {
            List<string> items = new List<string>();
            while (at < tokens.Count && tokens[at] != ")")
            {
                string t = tokens[at++];
                if (t == "(")
                {
                    string inner = Expression(tokens, ref at);
                    at++;
                    int name = items.Count - 1;
                    while (name >= 0 && items[name].Trim() == "") name--;
                    if (name >= 0 && Regex.IsMatch(items[name], @"^\w+$") && !Regex.IsMatch(items[name], @"^(IN|AND|OR|ON|WHERE|VALUES|EXISTS|NOT|FROM|JOIN|SELECT|AS|OVER)$", RegexOptions.IgnoreCase))
                    {
                        string fn = items[name];
                        items.RemoveRange(name, items.Count - name);
                        items.Add(fn.Equals("CONVERT", StringComparison.OrdinalIgnoreCase) ? ConvertCall(inner) : fn + "(" + inner + ")");
                    }
                    else
                    {
                        items.Add("(" + inner + ")");
                    }
                }
                else
                {
                    items.Add(t);
                }
            }
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] != "+") continue;
                int left = i - 1, right = i + 1;
                while (items[left].Trim() == "") left--;
                while (items[right].Trim() == "") right++;
                items[left] = "tsql_cong(" + items[left] + ", " + items[right] + ")";
                items.RemoveRange(left + 1, right - left);
                i = left;
            }
            return string.Concat(items);
        }

        /// <summary>CONVERT(type, expr[, style]) for varchar styles 23, 24, 108, 103, 120, datetime and TIME.</summary>
        static string ConvertCall(string args)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i <= args.Length; i++)
            {
                if (i == args.Length || args[i] == ',' && depth == 0)
                {
                    parts.Add(args.Substring(start, i - start).Trim());
                    start = i + 1;
                }
                else if (args[i] == '(') depth++;
                else if (args[i] == ')') depth--;
                else if (args[i] == '\'')
                {
                    i = args.IndexOf('\'', i + 1);
                }
            }
            string type = parts[0].ToLowerInvariant(), e = parts[1], style = parts.Count > 2 ? parts[2] : "";
            if (type.StartsWith("time")) return "time(" + e + ")";
            if (type.StartsWith("date")) return "datetime(" + e + ")";
            switch (style)
            {
                case "23": return "strftime('%Y-%m-%d', " + e + ")";
                case "24": case "108": return "strftime('%H:%M:%S', " + e + ")";
                case "103": return "strftime('%d/%m/%Y', " + e + ")";
                case "120": return "strftime('%Y-%m-%d %H:%M:%S', " + e + ")";
                // Any other style is ignored and the value is cast as it is, whereas SQL Server
                // formats by the style it names.
                default: return "CAST(" + e + " AS TEXT)";
            }
        }
    }
}
