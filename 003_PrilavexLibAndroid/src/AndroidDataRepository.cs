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
           sqlConnection = new SQLiteConnection(handler.WritableDatabase.Path);
        }

        public override void Close()
        {
            handler.Close();
        }
    }
}
