// Stand-in of Android.Database.Sqlite.SQLiteDatabase: a real SQLite database file, opened through sqlite-net.
using System;
using SQLite;

namespace Android.Database.Sqlite
{
    public partial class SQLiteDatabase : Java.Lang.Object
    {
        public interface ICursorFactory { }

        readonly SQLiteConnection connection;

        internal SQLiteDatabase(string path)
        {
            Path = path;
            connection = new SQLiteConnection(path);
        }

        /// <summary>The path of the database file.</summary>
        public string Path { get; }

        public bool IsOpen { get; private set; } = true;

        /// <summary>The schema version the database file holds (PRAGMA user_version), 0 for a new file.</summary>
        public int Version
        {
            get { return connection.ExecuteScalar<int>("PRAGMA user_version"); }
            set { connection.Execute("PRAGMA user_version = " + value); }
        }

        public void ExecSQL(string sql)
        {
            connection.Execute(sql);
        }

        public void BeginTransaction() { connection.BeginTransaction(); }
        public void SetTransactionSuccessful() { transactionSuccessful = true; }
        public void EndTransaction()
        {
            if (transactionSuccessful)
                connection.Commit();
            else
                connection.Rollback();
            transactionSuccessful = false;
        }
        bool transactionSuccessful;

        public void Close()
        {
            if (!IsOpen)
                return;
            IsOpen = false;
            connection.Close();
        }
    }
}
