/*
 * Binds the shared data service to an Android repository built from the given context and passes
 * Open and Close straight through to it, keeping no other state.
 */
using Android.Content;


namespace Prilavex.Lib.Android
{
	public class AndroidDataService : DataService
	{
        private DataRepository dataRepository;

        public AndroidDataService(global::Android.Content.Context context)
		{
            dataRepository = new AndroidDataRepository(context);
		}

		internal override DataRepository DataRepository
		{
			get { return dataRepository; }
		}

		public override void Open()
		{
            this.DataRepository.Open();
		}

		public override void Close()
		{
            this.DataRepository.Close();
		}
	}
}
