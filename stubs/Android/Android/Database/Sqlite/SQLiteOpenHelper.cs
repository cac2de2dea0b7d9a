// Stand-in of Android.Database.Sqlite.SQLiteOpenHelper: opens (or creates) a database file in the app's data folder
// (DataDir/databases/NAME) and calls OnCreate on a new file, OnUpgrade when the file holds an older version.
using System.IO;
using Android.Content;

namespace Android.Database.Sqlite
{
    public abstract partial class SQLiteOpenHelper : Java.Lang.Object
    {
        readonly Context context;
        readonly string name;
        readonly int version;
        SQLiteDatabase database;

        protected SQLiteOpenHelper(Context context, string name, SQLiteDatabase.ICursorFactory factory, int version)
        {
            this.context = context;
            this.name = name;
            this.version = version;
        }

        public string DatabaseName { get { return name; } }

        public abstract void OnCreate(SQLiteDatabase db);
        public abstract void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion);
        public virtual void OnOpen(SQLiteDatabase db) { }

        public SQLiteDatabase WritableDatabase
        {
            get
            {
                lock (this)
                {
                    if (database != null && database.IsOpen)
                        return database;
                    string dir = Path.Combine(context.DataDir, "databases");
                    Directory.CreateDirectory(dir);
                    var db = new SQLiteDatabase(Path.Combine(dir, name));
                    int old = db.Version;
                    if (old != version)
                    {
                        db.BeginTransaction();
                        try
                        {
                            if (old == 0)
                                OnCreate(db);
                            else if (old < version)
                                OnUpgrade(db, old, version);
                            db.Version = version;
                            db.SetTransactionSuccessful();
                        }
                        finally
                        {
                            db.EndTransaction();
                        }
                    }
                    OnOpen(db);
                    return database = db;
                }
            }
        }

        public SQLiteDatabase ReadableDatabase { get { return WritableDatabase; } }

        public virtual void Close()
        {
            lock (this)
            {
                if (database != null)
                    database.Close();
                database = null;
            }
        }
    }
}
