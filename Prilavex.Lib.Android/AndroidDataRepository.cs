/*
 * Opens a sqlite-net connection on the file path of the helper's writable database, so the
 * helper's create or upgrade step runs before that connection exists.
 */
using SQLite;

namespace Prilavex.Lib.Android
{
    public class AndroidDataRepository : DataRepository
    {
        private SQLiteConnection sqlConnection;
        private DatabaseHandler handler;

        public AndroidDataRepository(global::Android.Content.Context context)
        {
            handler = new DatabaseHandler(context);
        }

        public override SQLiteConnection SQLConnection
        {
            get { return sqlConnection; }
        }

        public override void Open()
        {
           // Releases any earlier connection and helper first, so Open can be called again.
           Close();
           sqlConnection = new SQLiteConnection(handler.WritableDatabase.Path);
        }

        public override void Close()
        {
            if (sqlConnection != null)
                sqlConnection.Close();
            handler.Close();
        }
    }
}
