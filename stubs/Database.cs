// Stand-in for Android.Database.ICursor and Android.Database.Sqlite of Mono.Android. The work is
// SQLite's, through the NuGet package SQLitePCLRaw. A cursor reads all its rows when the query runs
// and holds no statement open, so an unclosed cursor blocks no later write.
using System;
using System.Collections.Generic;
using System.Globalization;
using SQLitePCL;

namespace Android.Database
{
    public interface ICursor
    {
        bool MoveToFirst();
        bool MoveToNext();
        int GetColumnIndex(string columnName);
        int GetInt(int columnIndex);
        string GetString(int columnIndex);
        void Close();
    }
}

namespace Android.Database.Sqlite
{
    public enum DatabaseOpenFlags
    {
        OpenReadwrite
    }

    public abstract class SQLiteOpenHelper
    {
        protected SQLiteOpenHelper(Android.Content.Context context, string name, SQLiteDatabase.ICursorFactory factory, int version)
        {
        }

        /// <summary>
        /// Abstract in this stub, so each subclass must open the database itself; Android's
        /// WritableDatabase creates or opens the file and calls OnCreate or OnUpgrade as the
        /// version needs.
        /// </summary>
        public abstract SQLiteDatabase WritableDatabase { get; }
        public abstract void OnCreate(SQLiteDatabase db);
        public abstract void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion);
    }

    public class SQLiteDatabase
    {
        public interface ICursorFactory
        {
        }

        private readonly sqlite3 db;
        private readonly List<sqlite3_stmt> statements = new List<sqlite3_stmt>();
        private bool successful;

        static SQLiteDatabase()
        {
            Batteries_V2.Init();
        }

        private SQLiteDatabase(sqlite3 db)
        {
            this.db = db;
        }

        /// <summary>
        /// Opens an existing database file read-write; throws when it can't.
        /// </summary>
        public static SQLiteDatabase OpenDatabase(string path, ICursorFactory factory, DatabaseOpenFlags flags)
        {
            sqlite3 db;
            int rc = raw.sqlite3_open_v2(path, out db, raw.SQLITE_OPEN_READWRITE, null);
            SQLiteDatabase database = new SQLiteDatabase(db);
            if (rc != raw.SQLITE_OK)
            {
                string message = raw.sqlite3_errmsg(db).utf8_to_string();
                database.Close();
                // This stub throws InvalidOperationException where Android throws an
                // SQLiteException, and it ignores the factory and flags arguments.
                throw new InvalidOperationException(message);
            }
            return database;
        }

        internal int Check(int rc)
        {
            if (rc != raw.SQLITE_OK && rc != raw.SQLITE_ROW && rc != raw.SQLITE_DONE)
                throw new InvalidOperationException(raw.sqlite3_errmsg(db).utf8_to_string());
            return rc;
        }

        public SQLiteStatement CompileStatement(string sql)
        {
            sqlite3_stmt stmt;
            Check(raw.sqlite3_prepare_v2(db, sql, out stmt));
            statements.Add(stmt);
            return new SQLiteStatement(this, stmt);
        }

        public void ExecSQL(string sql)
        {
            CompileStatement(sql).Execute();
        }

        public ICursor RawQuery(string sql, string[] selectionArgs)
        {
            sqlite3_stmt stmt;
            Check(raw.sqlite3_prepare_v2(db, sql, out stmt));
            using (stmt)
            {
                for (int i = 0; selectionArgs != null && i < selectionArgs.Length; i++)
                    Check(raw.sqlite3_bind_text(stmt, i + 1, selectionArgs[i]));
                string[] columns = new string[raw.sqlite3_column_count(stmt)];
                for (int i = 0; i < columns.Length; i++)
                    columns[i] = raw.sqlite3_column_name(stmt, i).utf8_to_string();
                List<string[]> rows = new List<string[]>();
                while (Check(raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
                {
                    string[] row = new string[columns.Length];
                    for (int i = 0; i < columns.Length; i++)
                        row[i] = raw.sqlite3_column_type(stmt, i) == raw.SQLITE_NULL ? null : raw.sqlite3_column_text(stmt, i).utf8_to_string();
                    rows.Add(row);
                }
                return new SQLiteCursor(columns, rows);
            }
        }

        public void BeginTransactionNonExclusive()
        {
            // Nesting fails in this stub, because SQLite refuses a second BEGIN; Android allows
            // nested transactions and commits only at the outermost end.
            ExecSQL("BEGIN IMMEDIATE");
            successful = false;
        }

        public void SetTransactionSuccessful()
        {
            successful = true;
        }

        /// <summary>
        /// Commits when the transaction was marked successful, else rolls it back.
        /// </summary>
        public void EndTransaction()
        {
            ExecSQL(successful ? "COMMIT" : "ROLLBACK");
        }

        /// <summary>
        /// Closes the connection, as Android does, even where compiled statements were not closed.
        /// </summary>
        public void Close()
        {
            foreach (sqlite3_stmt stmt in statements)
                stmt.Dispose();
            db.Dispose();
        }
    }

    public class SQLiteStatement
    {
        private readonly SQLiteDatabase database;
        private readonly sqlite3_stmt stmt;

        internal SQLiteStatement(SQLiteDatabase database, sqlite3_stmt stmt)
        {
            this.database = database;
            this.stmt = stmt;
        }

        /// <summary>
        /// Binds a value to the 1-based position of a ? in the statement.
        /// </summary>
        public void BindString(int index, string value)
        {
            database.Check(raw.sqlite3_bind_text(stmt, index, value));
        }

        /// <summary>
        /// Runs the statement to its end and resets it, so it holds no lock and can run again.
        /// </summary>
        public void Execute()
        {
            try
            {
                while (database.Check(raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
                {
                }
            }
            finally
            {
                raw.sqlite3_reset(stmt);
            }
        }
    }

    internal class SQLiteCursor : ICursor
    {
        private readonly string[] columns;
        private readonly List<string[]> rows;
        private int position = -1;

        internal SQLiteCursor(string[] columns, List<string[]> rows)
        {
            this.columns = columns;
            this.rows = rows;
        }

        public bool MoveToFirst()
        {
            position = 0;
            return rows.Count > 0;
        }

        public bool MoveToNext()
        {
            position = Math.Min(position + 1, rows.Count);
            return position < rows.Count;
        }

        public int GetColumnIndex(string columnName)
        {
            return Array.FindIndex(columns, column => string.Equals(column, columnName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Reads the current row; throws when the cursor is on no row.
        /// </summary>
        public string GetString(int columnIndex)
        {
            return rows[position][columnIndex];
        }

        public int GetInt(int columnIndex)
        {
            string value = GetString(columnIndex);
            // Android gives 0 for text that is not a number, but this stub throws from
            // double.Parse.
            return value == null ? 0 : (int)double.Parse(value, CultureInfo.InvariantCulture);
        }

        public void Close()
        {
            rows.Clear();
        }
    }
}
