// Stand-in for the database engines behind System.Data.OleDb (Microsoft Jet: the Access file
// CastleWin.mdb and the Jet Excel driver) and System.Data.SqlClient (SQL Server), neither of
// which runs under Mono. Both are served by SQLite through Mono.Data.Sqlite: this file opens the
// SQLite database a connection string names and rewrites the Access and T-SQL dialect into SQLite.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using NPOI.SS.UserModel;

namespace System.Data.SqliteEngine
{
    internal static class Engine
    {
        // CodeBase, not Location: a test runner may run a shadow copy of the program.
        static readonly string ProgramDir = Path.GetDirectoryName(new Uri(typeof(Engine).Assembly.CodeBase).LocalPath);

        internal static string Item(string connectionString, string key)
        {
            foreach (string part in (connectionString ?? "").Split(';'))
            {
                int i = part.IndexOf('=');
                if (i > 0 && part.Substring(0, i).Trim().Equals(key, StringComparison.OrdinalIgnoreCase)) return part.Substring(i + 1).Trim();
            }
            return null;
        }

        /// <summary>Jet: "Data Source" is the .mdb (a SQLite file) or, with "Extended Properties=Excel…",
        /// a workbook read into memory. SQL Server: "Initial Catalog" (or "Database") names a SQLite file
        /// beside the program. A missing database file is made from CastleWin.sql.</summary>
        internal static SqliteConnection Open(string connectionString, bool sqlServer)
        {
            string source = Item(connectionString, "Data Source");
            if (!sqlServer && (Item(connectionString, "Extended Properties") ?? "").StartsWith("Excel", StringComparison.OrdinalIgnoreCase))
                return OpenExcel(source.Replace('\\', Path.DirectorySeparatorChar));
            string file = sqlServer ? Path.Combine(ProgramDir, (Item(connectionString, "Initial Catalog") ?? Item(connectionString, "Database") ?? "CastleWin") + ".db")
                                    : source.Replace('\\', Path.DirectorySeparatorChar);
            SqliteConnection conn = new SqliteConnection("Data Source=" + file + ";Version=3;Default Timeout=5");
            lock (ProgramDir)
            {
                bool create = !File.Exists(file);
                conn.Open();
                if (create) Run(conn, File.ReadAllText(Path.Combine(ProgramDir, "CastleWin.sql")));
            }
            return conn;
        }

        /// <summary>Each sheet becomes a table [Name$] of text columns named by its first row, as the Jet Excel driver shows it.</summary>
        static SqliteConnection OpenExcel(string file)
        {
            SqliteConnection conn = new SqliteConnection("Data Source=:memory:;Version=3");
            conn.Open();
            IWorkbook book;
            using (FileStream fs = File.OpenRead(file)) book = WorkbookFactory.Create(fs);
            DataFormatter format = new DataFormatter(CultureInfo.CurrentCulture);
            for (int s = 0; s < book.NumberOfSheets; s++)
            {
                ISheet sheet = book.GetSheetAt(s);
                IRow head = sheet.GetRow(sheet.FirstRowNum);
                if (head == null) continue;
                List<string> names = new List<string>();
                for (int c = 0; c < head.LastCellNum; c++)
                {
                    string name = head.GetCell(c) == null ? "" : format.FormatCellValue(head.GetCell(c)).Trim();
                    names.Add(name.Length == 0 ? "F" + (c + 1) : name);
                }
                string table = "[" + sheet.SheetName + "$]";
                Run(conn, "CREATE TABLE " + table + " (\"" + string.Join("\" TEXT,\"", names.ToArray()) + "\" TEXT)");
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null) continue;
                    using (SqliteCommand cmd = new SqliteCommand("INSERT INTO " + table + " VALUES (@p" + string.Join(",@p", Range(names.Count)) + ")", conn))
                    {
                        bool any = false;
                        for (int c = 0; c < names.Count; c++)
                        {
                            ICell cell = row.GetCell(c);
                            string text = cell == null ? "" : format.FormatCellValue(cell);
                            any |= text.Length > 0;
                            cmd.Parameters.Add(new SqliteParameter("@p" + c, text.Length == 0 ? (object)DBNull.Value : text));
                        }
                        if (any) cmd.ExecuteNonQuery();
                    }
                }
            }
            return conn;
        }

        static string[] Range(int n)
        {
            string[] a = new string[n];
            for (int i = 0; i < n; i++) a[i] = i.ToString();
            return a;
        }

        static void Run(SqliteConnection conn, string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, conn)) cmd.ExecuteNonQuery();
        }

        /// <summary>GetOleDbSchemaTable(OleDbSchemaGuid.Tables): TABLE_NAME and TABLE_TYPE of each table and view.</summary>
        internal static DataTable Tables(SqliteConnection conn)
        {
            DataTable dt = new DataTable("Tables");
            using (SqliteDataAdapter da = new SqliteDataAdapter("SELECT name AS TABLE_NAME, upper(type) AS TABLE_TYPE FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%' ORDER BY name", conn))
                da.Fill(dt);
            return dt;
        }

        internal static SqliteCommand Command(string sql, SqliteConnection conn, SqliteTransaction trans, bool sqlServer, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            SqliteCommand cmd = new SqliteCommand(Rewrite(sql, sqlServer), conn, trans);
            foreach (KeyValuePair<string, object> p in parameters)
            {
                SqliteParameter sp = new SqliteParameter(p.Key, p.Value ?? DBNull.Value);
                if (p.Value is byte[]) sp.DbType = DbType.Binary;
                cmd.Parameters.Add(sp);
            }
            return cmd;
        }

        /// <summary>ExecuteNonQuery as ADO.NET reports it: rows affected by INSERT, UPDATE and DELETE, -1 for other statements.</summary>
        internal static int NonQuery(SqliteCommand cmd)
        {
            int n = cmd.ExecuteNonQuery();
            return Regex.IsMatch(cmd.CommandText, @"^\s*(insert|update|delete)\b", I) ? n : -1;
        }

        const char Open_ = '\u0001', Close_ = '\u0002';
        const RegexOptions I = RegexOptions.IgnoreCase;

        /// <summary>Access (Jet SQL) and T-SQL into SQLite. String literals are set aside first, so only
        /// the statement's own words are touched; a literal the machine's culture wrote as a date
        /// ('2024/1/5 13:04:05') goes back in as ISO text, which SQLite and Mono read as a date.</summary>
        internal static string Rewrite(string sql, bool sqlServer)
        {
            List<string> literals = new List<string>();
            string s = Regex.Replace(sql, "'(?:[^']|'')*'", m =>
            {
                literals.Add(IsoDate(m.Value));
                return Open_.ToString() + (literals.Count - 1) + Close_;
            });
            if (sqlServer) s = TSql(s);
            // SELECT … INTO t FROM → CREATE TABLE t AS SELECT … FROM
            s = Regex.Replace(s, @"^\s*select\s+(.*?)\s+into\s+(\w+)\s+from\b", "CREATE TABLE $2 AS SELECT $1 FROM", I | RegexOptions.Singleline);
            s = Ddl(s);
            s = Top(s);
            // Like with a character class ('%[0-9]'): SQLite's GLOB has the classes, with * and ? for % and _
            s = Regex.Replace(s, @"\blike\s*" + Open_ + @"(\d+)" + Close_, m =>
            {
                int n = int.Parse(m.Groups[1].Value);
                if (literals[n].IndexOf('[') < 0) return m.Value;
                literals[n] = literals[n].Replace('%', '*').Replace('_', '?');
                return "GLOB " + Open_ + n + Close_;
            }, I);
            s = Call(s, "cstr", a => "CAST(" + a[0] + " AS TEXT)");
            s = Call(s, "len", a => "length(" + a[0] + ")");
            s = Call(s, "left", a => "CAST(substr(" + a[0] + ",1," + a[1] + ") AS TEXT)");
            s = Call(s, "fix", a => "CAST(" + a[0] + " AS INTEGER)");
            s = Call(s, "cdbl", a => "CAST(" + a[0] + " AS REAL)");
            s = Call(s, "cdate", a => a[0]);
            s = Call(s, "isnull", a => "IFNULL(" + a[0] + "," + a[1] + ")");
            s = Call(s, "convert", a => "CAST(" + a[1] + " AS " + (a[0].Trim().ToLower() == "int" ? "INTEGER" : a[0]) + ")");
            s = Regex.Replace(s, @"\bgetdate\s*\(\s*\)", "datetime('now','localtime')", I);
            // string + string, and Jet's a & b (Null counts as '')
            string lit = Open_ + @"\d+" + Close_;
            s = Regex.Replace(s, @"(?<=" + lit + @"\s*)\+|\+(?=\s*" + lit + ")", "||");
            s = Regex.Replace(s, @"([\w.]+|" + lit + @")\s*&\s*([\w.]+|" + lit + ")", "IFNULL($1,'')||IFNULL($2,'')");
            return Regex.Replace(s, Open_ + @"(\d+)" + Close_, m => literals[int.Parse(m.Groups[1].Value)]);
        }

        static string IsoDate(string literal)
        {
            string text = literal.Substring(1, literal.Length - 2);
            DateTime d;
            if (!Regex.IsMatch(text, @"^(?=.*\d{4})\d{1,4}/\d{1,2}/\d{1,4}( \d{1,2}:\d{2}(:\d{2})?( ?(AM|PM|上午|下午))?)?$", I) || !DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return literal;
            return "'" + d.ToString(text.IndexOf(':') < 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>The T-SQL the SQL Server branches send: [dbo]., brackets, ON [PRIMARY], IDENTITY,
        /// COLLATE, comments, exec sp_…, N'…', DEFAULT constraints; a batch is split into statements.</summary>
        static string TSql(string s)
        {
            s = Regex.Replace(s, @"/\*.*?\*/", " ", RegexOptions.Singleline);
            s = Regex.Replace(s, @"\[dbo\]\.|\bdbo\.|\bON\s+\[PRIMARY\]|\bCLUSTERED\b|\bWITH\s+NOCHECK\b", " ", I);
            s = Regex.Replace(s, @"\[([^\]]*)\]", "$1").Replace('（', '(').Replace('）', ')');
            s = Regex.Replace(s, @"\bN(?=" + Open_ + ")", "");
            s = Regex.Replace(s, @"\bCOLLATE\s+\w+", "COLLATE NOCASE", I);
            s = Regex.Replace(s, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?", "counter", I);
            s = Regex.Replace(s, @"\s(?=(ALTER\s+TABLE|exec)\s)", ";", I);
            List<string> kept = new List<string>();
            foreach (string statement in s.Split(';'))
                if (!Regex.IsMatch(statement, @"^\s*exec\s|\bDEFAULT\s*\(.*\bFOR\b", I | RegexOptions.Singleline)) kept.Add(statement);
            return string.Join(";", kept.ToArray());
        }

        static string Ddl(string s)
        {
            // ALTER TABLE t ALTER COLUMN c … : SQLite keeps any value in any column; the column must exist.
            s = Regex.Replace(s, @"\balter\s+table\s+(\w+)\s+alter\s+column\s+(\w+)[^;]*", "SELECT $2 FROM $1 WHERE 0", I | RegexOptions.Singleline);
            // ALTER TABLE t ADD CONSTRAINT n PRIMARY KEY (…) → a unique index
            s = Regex.Replace(s, @"\balter\s+table\s+(\w+)\s+add\s+constraint\s+(\w+)\s+primary\s+key\s*(\([^)]*\))", "CREATE UNIQUE INDEX $1_$2 ON $1$3", I);
            // ALTER TABLE t ADD a …, b … → one ALTER per column
            s = Regex.Replace(s, @"\balter\s+table\s+(\w+)\s+add\s+(?!constraint\b)([^;]*)", m =>
                "ALTER TABLE " + m.Groups[1].Value + " ADD " + string.Join("; ALTER TABLE " + m.Groups[1].Value + " ADD ", Split(m.Groups[2].Value).ToArray()), I | RegexOptions.Singleline);
            // Jet Yes/No: never Null, False unless told
            s = Regex.Replace(s, @"\bbit\b(\s+(not\s+)?null)?(\s+default\b)?", m => "BIT NOT NULL" + (m.Groups[3].Success ? m.Groups[3].Value : " DEFAULT 0"), I);
            s = Regex.Replace(s, @"\bmemo\b", "TEXT", I);
            if (Regex.IsMatch(s, @"^\s*(create|alter)\s+table\b", I))
                s = Regex.Replace(s, @"(?>\b(text|varchar)\b(\s*\(\s*\d+\s*\))?)(?!\s*collate)", "$0 COLLATE NOCASE", I);
            // AutoNumber: counter → INTEGER PRIMARY KEY; another primary key becomes UNIQUE
            Match counter = Regex.Match(s, @"\b(\w+)\s+counter\b(\s*\(\s*\d+\s*,\s*\d+\s*\))?", I);
            if (counter.Success)
            {
                string id = counter.Groups[1].Value;
                s = s.Remove(counter.Index, counter.Length).Insert(counter.Index, id + " INTEGER PRIMARY KEY AUTOINCREMENT");
                s = Regex.Replace(s, @",\s*primary\s+key\s*\(([^)]*)\)", m => m.Groups[1].Value.Trim().Equals(id, StringComparison.OrdinalIgnoreCase) ? "" : ",UNIQUE(" + m.Groups[1].Value + ")", I);
            }
            return s;
        }

        static List<string> Split(string list)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] == '(') depth++;
                else if (list[i] == ')') depth--;
                else if (list[i] == ',' && depth == 0) { parts.Add(list.Substring(start, i - start).Trim()); start = i + 1; }
            }
            parts.Add(list.Substring(start).Trim());
            return parts;
        }

        /// <summary>SELECT TOP n … → SELECT … LIMIT n, at the end of that (sub-)select.</summary>
        static string Top(string s)
        {
            Match m;
            while ((m = Regex.Match(s, @"\bselect\s+top\s+(\d+)\s+", I)).Success)
            {
                int end = m.Index + m.Length, depth = 0;
                for (; end < s.Length; end++)
                {
                    if (s[end] == '(') depth++;
                    else if (s[end] == ')' && depth-- == 0) break;
                }
                string body = s.Substring(m.Index + m.Length, end - m.Index - m.Length).TrimEnd();
                bool semicolon = body.EndsWith(";");
                if (semicolon) body = body.TrimEnd(';');
                s = s.Substring(0, m.Index) + "SELECT " + body + " LIMIT " + m.Groups[1].Value + (semicolon ? ";" : "") + s.Substring(end);
            }
            return s;
        }

        /// <summary>name(a, b) → make(args), found by matching parentheses.</summary>
        static string Call(string s, string name, Func<string[], string> make)
        {
            Match m;
            int from = 0;
            while ((m = new Regex(@"\b" + name + @"\s*\(", I).Match(s, from)).Success)
            {
                int start = m.Index + m.Length, end = start, depth = 0;
                for (; end < s.Length; end++)
                {
                    if (s[end] == '(') depth++;
                    else if (s[end] == ')' && depth-- == 0) break;
                }
                if (end >= s.Length) break;
                string call = make(Split(s.Substring(start, end - start)).ToArray());
                s = s.Substring(0, m.Index) + call + s.Substring(end + 1);
                from = m.Index + (call.StartsWith(name, StringComparison.OrdinalIgnoreCase) ? name.Length : 0);
            }
            return s;
        }
    }
}
