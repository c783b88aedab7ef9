// Part of the SQL Server stand-in (see Program.cs): runs a batch. Server statements (CREATE,
// ALTER and DROP DATABASE, BACKUP, RESTORE, BULK INSERT, procedures, sp_executesql) are done
// here; every other statement goes to the database's SQLite file after small rewrites: [names],
// dbo. and three-part names (other databases are ATTACHed), sys.databases, sysdatabases and
// sys.master_files, SERVERPROPERTY, OBJECT_ID, GETDATE, ISNULL, IDENTITY.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Runs a batch's parsed statements one after another under a single lock, so batches from
    /// different sessions never run at the same time, unlike SQL Server. Each statement sent to
    /// SQLite opens and closes its own connection, so a temp table or an open transaction does not
    /// outlast that statement.
    /// </summary>
    static class Engine
    {
        public static readonly Catalog Catalog = new Catalog();
        static readonly object gate = new object();

        public static void ExecuteBatch(TdsSession session, string sql, Dictionary<string, object> parameters, Action<StatementResult> emit)
        {
            lock (gate)
            {
                foreach (Statement s in Sql.Parse(sql)) Run(session, s, parameters, emit);
            }
        }

        static void Run(TdsSession session, Statement s, Dictionary<string, object> parameters, Action<StatementResult> emit)
        {
            if (s.Block != null)
            {
                foreach (Statement b in s.Block) Run(session, b, parameters, emit);
                return;
            }
            if (s.Condition != null)
            {
                List<Token> query = Sql.Tokenize("SELECT CASE WHEN 1=1 THEN 1 ELSE 0 END");
                query.InsertRange(3, s.Condition);
                query.RemoveRange(3 + s.Condition.Count, 3);
                ResultSet r = Sqlite(session, query, parameters).Set;
                if (Convert.ToInt64(r.Rows[0][0]) == 1) Run(session, s.Then, parameters, emit);
                else if (s.Else != null) Run(session, s.Else, parameters, emit);
                return;
            }
            if (s.ProcedureName != null)
            {
                CreateProcedure(session, s);
                emit(new StatementResult());
                return;
            }
            List<Token> t = s.Tokens;
            if (t.Count == 0) return;
            string w0 = t[0].Text.ToUpperInvariant();
            string w1 = t.Count > 1 ? t[1].Text.ToUpperInvariant() : "";
            if (w0 == "CREATE" && w1 == "DATABASE") CreateDatabase(t);
            else if (w0 == "DROP" && w1 == "DATABASE") DropDatabase(t);
            else if (w0 == "ALTER" && w1 == "DATABASE") Existing(NameAt(t, 2));
            else if (w0 == "BACKUP") Backup(t);
            else if (w0 == "RESTORE" && w1 == "FILELISTONLY") { emit(new StatementResult { Set = FileList(StringAfter(t, "DISK")) }); return; }
            else if (w0 == "RESTORE") Restore(t);
            else if (w0 == "BULK") { emit(BulkInsert(session, t)); return; }
            else if ((w0 == "EXEC" || w0 == "EXECUTE") && w1 == "SP_EXECUTESQL") { ExecuteSql(session, t, parameters, emit); return; }
            else if (t.Count == 1 && t[0].IsIdentifier) { CallProcedure(session, t[0].Text, parameters, emit); return; }
            else { emit(Sqlite(session, t, parameters)); return; }
            emit(new StatementResult());
        }

        #region Helpers

        static string NameAt(List<Token> t, int i)
        {
            List<string> parts = Sql.ReadName(t, ref i);
            if (parts.Count == 0) throw new SqlError(102, "Incorrect syntax near '" + (i < t.Count ? t[i].Text : "") + "'.", 15);
            return parts.Last();
        }

        static string StringAfter(List<Token> t, string word)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is(word))
                {
                    for (int j = i + 1; j < t.Count; j++) if (t[j].Kind == TokenKind.String) return t[j].Text;
                }
            }
            throw new SqlError(102, "Incorrect syntax near '" + word + "'.", 15);
        }

        static DatabaseInfo Existing(string name)
        {
            DatabaseInfo d = Catalog.Get(name);
            if (d == null) throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            return d;
        }

        static SqliteConnection Open(string file)
        {
            SqliteConnection c = new SqliteConnection("Data Source=" + file + ";Pooling=False");
            c.Open();
            return c;
        }

        static void NonQuery(SqliteConnection c, string sql, params object[] values)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, c))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }

        static void CheckFolder(string path, int number)
        {
            if (path.Trim() == "") throw new SqlError(5105, "A file activation error occurred. The physical file name '' may be incorrect.");
            string folder = path.Substring(0, Math.Max(path.LastIndexOfAny(new[] { '\\', '/' }), 0));
            if (folder != "" && !Directory.Exists(folder))
                throw new SqlError(number, "Directory lookup for the file \"" + path + "\" failed with the operating system error 3(The system cannot find the path specified.).");
        }

        #endregion

        #region Databases

        static void CreateDatabase(List<Token> t)
        {
            // Only the name is read: ON, LOG ON, SIZE and other clauses are ignored here, while
            // SQL Server creates the files they describe.
            string name = NameAt(t, 2);
            if (Catalog.Get(name) != null) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
            DatabaseInfo d = Catalog.Create(name, null);
            using (SqliteConnection c = Open(d.DataPath)) NonQuery(c, "PRAGMA user_version = 1");
            File.WriteAllText(d.LogPath, "");
        }

        static void DropDatabase(List<Token> t)
        {
            // SQL Server refuses to drop a database that is in use; this drops it even if a
            // session has it as its current database.
            DatabaseInfo d = Existing(NameAt(t, 2));
            Catalog.Remove(d);
            File.Delete(d.DataPath);
            File.Delete(d.LogPath);
        }

        /// <summary>A backup is a copy of the database file holding the table __backup_files.</summary>
        static void Backup(List<Token> t)
        {
            DatabaseInfo d = Existing(NameAt(t, 2));
            string disk = StringAfter(t, "DISK");
            CheckFolder(disk, 3201);
            // An existing backup file is deleted and rewritten, so only the newest backup is kept,
            // while SQL Server by default (NOINIT) appends a new backup set.
            if (File.Exists(disk)) File.Delete(disk);
            using (SqliteConnection c = Open(d.DataPath)) NonQuery(c, "VACUUM INTO @p0", disk);
            using (SqliteConnection c = Open(disk))
            {
                NonQuery(c, "CREATE TABLE __backup_files (LogicalName TEXT, PhysicalName TEXT, Type TEXT, FileId INTEGER)");
                NonQuery(c, "INSERT INTO __backup_files VALUES (@p0, @p1, 'D', 1), (@p2, @p3, 'L', 2)", d.DataLogical, d.DataPath, d.LogLogical, d.LogPath);
            }
        }

        static ResultSet FileList(string disk)
        {
            if (!File.Exists(disk)) throw new SqlError(3201, "Cannot open backup device '" + disk + "'. Operating system error 2(The system cannot find the file specified.).");
            ResultSet r = new ResultSet();
            // SQL Server's RESTORE FILELISTONLY returns many more columns, such as sizes and LSNs;
            // only these five are given here.
            r.Columns.AddRange(new[] { "LogicalName", "PhysicalName", "Type", "FileGroupName", "FileId" });
            try
            {
                using (SqliteConnection c = Open(disk))
                using (SqliteCommand cmd = new SqliteCommand("SELECT LogicalName, PhysicalName, Type, FileId FROM __backup_files ORDER BY FileId", c))
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        r.Rows.Add(new object[] { reader.GetString(0), reader.GetString(1), reader.GetString(2), reader.GetString(2) == "D" ? "PRIMARY" : null, reader.GetInt64(3) });
                }
            }
            catch (SqliteException)
            {
                throw new SqlError(3241, "The media family on device '" + disk + "' is incorrectly formed. SQL Server cannot process this media family.");
            }
            return r;
        }

        static void Restore(List<Token> t)
        {
            string name = NameAt(t, 2);
            string disk = StringAfter(t, "DISK");
            ResultSet files = FileList(disk);
            Dictionary<string, string> moves = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Only DISK, MOVE and REPLACE are read; WITH options such as FILE or NORECOVERY, which
            // SQL Server honours, have no effect here.
            bool replace = false;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is("MOVE") && i + 3 < t.Count && t[i + 1].Kind == TokenKind.String && t[i + 2].Is("TO") && t[i + 3].Kind == TokenKind.String)
                    moves[t[i + 1].Text] = t[i + 3].Text;
                if (t[i].Is("REPLACE")) replace = true;
            }
            foreach (string logical in moves.Keys)
            {
                if (!files.Rows.Any(r => logical.Equals((string)r[0], StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError(3234, "Logical file '" + logical + "' is not part of database '" + name + "'. Use RESTORE FILELISTONLY to list the logical file names.");
            }
            object[] data = files.Rows.First(r => (string)r[2] == "D");
            object[] log = files.Rows.First(r => (string)r[2] == "L");
            DatabaseInfo target = new DatabaseInfo
            {
                DataLogical = (string)data[0],
                DataPath = moves.ContainsKey((string)data[0]) ? moves[(string)data[0]] : (string)data[1],
                LogLogical = (string)log[0],
                LogPath = moves.ContainsKey((string)log[0]) ? moves[(string)log[0]] : (string)log[1],
            };
            DatabaseInfo existing = Catalog.Get(name);
            if (existing != null && !replace)
                throw new SqlError(3159, "The tail of the log for the database \"" + name + "\" has not been backed up. Use WITH REPLACE to overwrite it.");
            CheckFolder(target.DataPath, 5133);
            CheckFolder(target.LogPath, 5133);
            if (existing != null)
            {
                Catalog.Remove(existing);
                File.Delete(existing.DataPath);
                File.Delete(existing.LogPath);
                name = existing.Name;
            }
            File.Copy(disk, target.DataPath, true);
            using (SqliteConnection c = Open(target.DataPath)) NonQuery(c, "DROP TABLE __backup_files");
            File.WriteAllText(target.LogPath, "");
            Catalog.Create(name, target);
        }

        #endregion

        #region Procedures

        /// <summary>Each database keeps its procedures' text in this table of its own file.</summary>
        const string ProceduresTable = "CREATE TABLE IF NOT EXISTS __procedures (name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT)";

        static void CreateProcedure(TdsSession session, Statement s)
        {
            using (SqliteConnection c = Open(Existing(session.Database).DataPath))
            {
                NonQuery(c, ProceduresTable);
                if (s.Tokens[0].Is("CREATE"))
                {
                    using (SqliteCommand cmd = new SqliteCommand("SELECT COUNT(*) FROM __procedures WHERE name = @p0", c))
                    {
                        cmd.Parameters.AddWithValue("@p0", s.ProcedureName);
                        if (Convert.ToInt64(cmd.ExecuteScalar()) > 0)
                            throw new SqlError(2714, "There is already an object named '" + s.ProcedureName + "' in the database.");
                    }
                }
                // A statement that does not start with CREATE, such as ALTER PROCEDURE, stores the
                // body even when no procedure of that name exists, where SQL Server raises an
                // error.
                NonQuery(c, "INSERT OR REPLACE INTO __procedures VALUES (@p0, @p1)", s.ProcedureName, s.ProcedureBody);
            }
        }

        static void CallProcedure(TdsSession session, string name, Dictionary<string, object> parameters, Action<StatementResult> emit)
        {
            string body = null;
            using (SqliteConnection c = Open(Existing(session.Database).DataPath))
            {
                NonQuery(c, ProceduresTable);
                using (SqliteCommand cmd = new SqliteCommand("SELECT body FROM __procedures WHERE name = @p0", c))
                {
                    cmd.Parameters.AddWithValue("@p0", name);
                    body = cmd.ExecuteScalar() as string;
                }
            }
            if (body == null) throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
            // The body runs with the caller's parameter dictionary, so the procedure gets no
            // parameter scope of its own as it would in SQL Server.
            foreach (Statement s in Sql.Parse(body)) Run(session, s, parameters, emit);
        }

        #endregion

        /// <summary>EXEC sp_executesql N'statement', N'declarations', @a = @b, @c = 'value'</summary>
        static void ExecuteSql(TdsSession session, List<Token> t, Dictionary<string, object> parameters, Action<StatementResult> emit)
        {
            if (t.Count < 3 || t[2].Kind != TokenKind.String) throw new SqlError(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
            // The declarations string is not read. A literal is bound as its text and a variable
            // as the caller's value, while SQL Server converts each value to its declared type.
            Dictionary<string, object> inner = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 3; i + 3 < t.Count; i++)
            {
                if (t[i].IsSymbol(",") && t[i + 1].Kind == TokenKind.Variable && t[i + 2].IsSymbol("="))
                {
                    Token v = t[i + 3];
                    object value;
                    if (v.Kind == TokenKind.Variable) parameters.TryGetValue(v.Text, out value);
                    else value = v.Is("NULL") ? null : (object)v.Text;
                    inner[t[i + 1].Text] = value;
                }
            }
            foreach (Statement s in Sql.Parse(t[2].Text)) Run(session, s, inner, emit);
        }

        #region Bulk insert

        static StatementResult BulkInsert(TdsSession session, List<Token> t)
        {
            int i = 2;
            List<string> table = Sql.ReadName(t, ref i);
            string file = StringAfter(t, "FROM");
            Dictionary<string, string> options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int k = 0; k + 2 < t.Count; k++)
                if (t[k].Kind == TokenKind.Word && t[k + 1].IsSymbol("=") && (t[k + 2].Kind == TokenKind.String || t[k + 2].Kind == TokenKind.Number))
                    options[t[k].Text] = t[k + 2].Text;
            if (!File.Exists(file)) throw new SqlError(4860, "Cannot bulk load. The file \"" + file + "\" does not exist or you don't have file access rights.");
            string code;
            Encoding encoding = options.TryGetValue("CODEPAGE", out code) && code != "ACP" && code != "RAW" && code != "OEM" ? Encoding.GetEncoding(int.Parse(code)) : Encoding.GetEncoding(28591);
            string text = encoding.GetString(File.ReadAllBytes(file));
            string field = options.ContainsKey("FIELDTERMINATOR") ? Unescape(options["FIELDTERMINATOR"]) : "\t";
            string row = options.ContainsKey("ROWTERMINATOR") ? Unescape(options["ROWTERMINATOR"]) : "\n";
            // Only CODEPAGE, FIELDTERMINATOR, ROWTERMINATOR and FIRSTROW are used; LASTROW,
            // MAXERRORS and the other options SQL Server honours are ignored here.
            int first = options.ContainsKey("FIRSTROW") ? int.Parse(options["FIRSTROW"]) : 1;

            List<Token> name = Sql.Tokenize(string.Join(".", table.Select(p => p == "" ? "" : "[" + p.Replace("]", "]]") + "]")));
            using (SqliteConnection c = Connect(session, name, out string target))
            {
                List<string> columns = new List<string>();
                string schema = target.Contains(".") ? target.Substring(0, target.IndexOf('.') + 1) : "";
                using (SqliteCommand cmd = new SqliteCommand("PRAGMA " + schema + "table_info(" + target.Substring(schema.Length) + ")", c))
                using (SqliteDataReader reader = cmd.ExecuteReader())
                    while (reader.Read()) columns.Add(reader.GetString(1));
                if (columns.Count == 0) throw new SqlError(4701, "Cannot find the object \"" + table.Last() + "\" because it does not exist or you do not have permissions.");
                int count = 0;
                using (SqliteTransaction tx = c.BeginTransaction())
                {
                    string[] lines = text.Split(new[] { row }, StringSplitOptions.None);
                    for (int n = first - 1; n < lines.Length; n++)
                    {
                        string line = row == "\n" ? lines[n].TrimEnd('\r') : lines[n];
                        if (line == "" && n == lines.Length - 1) break;
                        string[] values = line.Split(new[] { field }, StringSplitOptions.None);
                        if (values.Length > columns.Count)
                            throw new SqlError(4863, "Bulk load data conversion error (truncation) for row " + (n + 1) + ", column " + columns.Count + " (" + columns.Last() + ").");
                        using (SqliteCommand cmd = new SqliteCommand("INSERT INTO " + target + " VALUES (" + string.Join(",", columns.Select((x, k) => "@p" + k)) + ")", c, tx))
                        {
                            for (int k = 0; k < columns.Count; k++)
                                cmd.Parameters.AddWithValue("@p" + k, k < values.Length && values[k] != "" ? (object)values[k] : DBNull.Value);
                            cmd.ExecuteNonQuery();
                        }
                        count++;
                    }
                    tx.Commit();
                }
                return new StatementResult { RowsAffected = count };
            }
        }

        static string Unescape(string s)
        {
            return s.Replace("\\n", "\n").Replace("\\r", "\r").Replace("\\t", "\t");
        }

        #endregion

        #region SQLite

        /// <summary>
        /// Opens the session's database with the databases that the tokens name attached, and
        /// returns the rewritten SQL of the tokens.
        /// </summary>
        static SqliteConnection Connect(TdsSession session, List<Token> tokens, out string sql)
        {
            HashSet<string> attach = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            bool system;
            sql = Rewrite(session, tokens, attach, out system);
            SqliteConnection c = Open(Existing(session.Database).DataPath);
            try
            {
                foreach (string db in attach) NonQuery(c, "ATTACH DATABASE @p0 AS \"" + db + "\"", Existing(db).DataPath);
                if (system)
                {
                    NonQuery(c, "CREATE TEMP TABLE sys_databases (name TEXT COLLATE NOCASE, database_id INTEGER, dbid INTEGER, create_date TEXT, crdate TEXT, state_desc TEXT)");
                    NonQuery(c, "CREATE TEMP TABLE sys_master_files (database_id INTEGER, file_id INTEGER, name TEXT COLLATE NOCASE, physical_name TEXT, type INTEGER, type_desc TEXT COLLATE NOCASE)");
                    foreach (DatabaseInfo d in Catalog.All)
                    {
                        // The creation dates are one fixed value for every database and state_desc
                        // is always ONLINE, whereas SQL Server reports each database's real
                        // creation time and state.
                        NonQuery(c, "INSERT INTO sys_databases VALUES (@p0, @p1, @p1, '2010-04-02 17:35:08', '2010-04-02 17:35:08', 'ONLINE')", d.Name, d.Id);
                        NonQuery(c, "INSERT INTO sys_master_files VALUES (@p0, 1, @p1, @p2, 0, 'ROWS'), (@p0, 2, @p3, @p4, 1, 'LOG')", d.Id, d.DataLogical, d.DataPath, d.LogLogical, d.LogPath);
                    }
                }
            }
            catch
            {
                c.Dispose();
                throw;
            }
            return c;
        }

        static StatementResult Sqlite(TdsSession session, List<Token> tokens, Dictionary<string, object> parameters)
        {
            string sql;
            using (SqliteConnection c = Connect(session, tokens, out sql))
            using (SqliteCommand cmd = new SqliteCommand(sql, c))
            {
                foreach (var p in parameters)
                    if (sql.IndexOf(p.Key, StringComparison.OrdinalIgnoreCase) >= 0) cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                try
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.FieldCount == 0) return new StatementResult { RowsAffected = reader.RecordsAffected };
                        ResultSet r = new ResultSet();
                        for (int i = 0; i < reader.FieldCount; i++) r.Columns.Add(reader.GetName(i));
                        while (reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            for (int i = 0; i < row.Length; i++)
                            {
                                object v = reader.GetValue(i);
                                row[i] = v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss") : v is bool ? ((bool)v ? 1L : 0L) : v;
                            }
                            r.Rows.Add(row);
                        }
                        return new StatementResult { Set = r };
                    }
                }
                catch (SqliteException ex)
                {
                    // Every SQLite error becomes error 50000 with the SQL appended, not the
                    // specific error number SQL Server would raise.
                    throw new SqlError(50000, ex.Message.Replace("\r\n", " ").Replace("\n", " ") + " [" + sql + "]");
                }
            }
        }

        static readonly string[] SystemViews = { "databases", "sysdatabases", "master_files" };

        static string SystemTable(string name)
        {
            return name.Equals("master_files", StringComparison.OrdinalIgnoreCase) ? "sys_master_files" : "sys_databases";
        }

        static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        static string Rewrite(TdsSession session, List<Token> t, HashSet<string> attach, out bool system)
        {
            system = false;
            List<string> o = new List<string>();
            bool skipPrimaryKey = false;
            for (int i = 0; i < t.Count; i++)
            {
                Token k = t[i];
                if (k.Kind == TokenKind.String) { o.Add("'" + k.Text.Replace("'", "''") + "'"); continue; }
                if (!k.IsIdentifier) { o.Add(k.Text); continue; }
                bool call = i + 1 < t.Count && t[i + 1].IsSymbol("(") && k.Kind == TokenKind.Word;
                if (call && k.Is("SERVERPROPERTY") && i + 3 < t.Count && t[i + 2].Kind == TokenKind.String)
                {
                    o.Add(ServerProperty(t[i + 2].Text));
                    i += 3;
                    continue;
                }
                if (call && k.Is("OBJECT_ID") && i + 3 < t.Count && t[i + 2].Kind == TokenKind.String)
                {
                    string obj = t[i + 2].Text.Split('.').Last().Trim('[', ']');
                    // OBJECT_ID here gives 1, or NULL when no table or view of that name exists,
                    // never a real object id. The schema and database parts of the name are
                    // dropped.
                    o.Add(SystemViews.Contains(obj, StringComparer.OrdinalIgnoreCase) ? "1" : "(SELECT 1 FROM sqlite_master WHERE type IN ('table','view') AND name = '" + obj.Replace("'", "''") + "' COLLATE NOCASE)");
                    i += 3;
                    continue;
                }
                // GETDATE gives local time as text to the second, while SQL Server's datetime
                // keeps milliseconds.
                if (call && k.Is("GETDATE")) { o.Add("datetime('now','localtime')"); i += 2; continue; }
                if (call && k.Is("ISNULL")) { o.Add("IFNULL"); continue; }
                // IDENTITY's seed and increment are skipped and the column becomes an
                // AUTOINCREMENT primary key. SQL Server honours seed and increment and does not
                // make the column a key.
                if (call && k.Is("IDENTITY"))
                {
                    if (o.Count > 0 && (o[o.Count - 1].Equals("int", StringComparison.OrdinalIgnoreCase) || o[o.Count - 1].Equals("bigint", StringComparison.OrdinalIgnoreCase)))
                        o[o.Count - 1] = "INTEGER";
                    o.Add("PRIMARY KEY AUTOINCREMENT");
                    while (i < t.Count && !t[i].IsSymbol(")")) i++;
                    skipPrimaryKey = true;
                    continue;
                }
                if (skipPrimaryKey && k.Is("PRIMARY") && i + 1 < t.Count && t[i + 1].Is("KEY")) { i++; skipPrimaryKey = false; continue; }
                int j = i;
                List<string> parts = Sql.ReadName(t, ref j);
                i = j - 1;
                if (parts.Count >= 3)
                {
                    string db = parts[parts.Count - 3], obj = parts[parts.Count - 1];
                    if (db.Equals("master", StringComparison.OrdinalIgnoreCase) && SystemViews.Contains(obj, StringComparer.OrdinalIgnoreCase))
                    {
                        system = true;
                        o.Add(SystemTable(obj));
                    }
                    else if (db.Equals(session.Database, StringComparison.OrdinalIgnoreCase)) o.Add(Quote(obj));
                    else
                    {
                        attach.Add(Existing(db).Name);
                        o.Add(Quote(Catalog.Find(db)) + "." + Quote(obj));
                    }
                }
                else if (parts.Count == 2 && parts[0].Equals("sys", StringComparison.OrdinalIgnoreCase) && SystemViews.Contains(parts[1], StringComparer.OrdinalIgnoreCase))
                {
                    system = true;
                    o.Add(SystemTable(parts[1]));
                }
                else if (parts.Count == 2 && parts[0].Equals("dbo", StringComparison.OrdinalIgnoreCase)) o.Add(Quote(parts[1]));
                else if (parts.Count == 1 && k.Kind == TokenKind.Word && parts[0].Equals("sysdatabases", StringComparison.OrdinalIgnoreCase))
                {
                    system = true;
                    o.Add("sys_databases");
                }
                else if (parts.Count > 1 && parts.Last() == "") o.Add(string.Join(".", parts.Take(parts.Count - 1).Select(Quote)) + ".");
                else o.Add(parts.Count == 1 && k.Kind == TokenKind.Word ? parts[0] : string.Join(".", parts.Select(Quote)));
            }
            return string.Join(" ", o);
        }

        static string ServerProperty(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "SERVERNAME": return "'" + Program.ServerName + "'";
                case "PRODUCTVERSION": return "'" + Program.Version + "'";
                // Only ServerName and ProductVersion are answered; every other property gives NULL
                // here, while SQL Server returns values for properties such as Edition.
                default: return "NULL";
            }
        }

        #endregion
    }
}
