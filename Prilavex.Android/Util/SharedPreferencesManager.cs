/*
 * Keeps the signed-in account (login, password, names) and the paths of downloaded images in the
 * app's shared preferences.
 */
using Android.Content;
using Prilavex.Android.Helpers;

namespace Prilavex.Android.Util
{
	public class SharedPreferencesManager
	{
		const string PREFERENCES_NAME = "prilavex";

		readonly ISharedPreferences preferences;

		public SharedPreferencesManager(Context context)
		{
			preferences = context.GetSharedPreferences(PREFERENCES_NAME, FileCreationMode.Private);
		}

		public string GetLogin() { return GetString(Constants.LOGIN); }
		public void SetLogin(string value) { SetString(Constants.LOGIN, value); }
		public string GetPassword() { return GetString(Constants.PASSWORD); }
		public void SetPassword(string value) { SetString(Constants.PASSWORD, value); }
		public string GetFirstName() { return GetString(Constants.FIRST_NAME); }
		public void SetFirstName(string value) { SetString(Constants.FIRST_NAME, value); }
		public string GetLastName() { return GetString(Constants.LAST_NAME); }
		public void SetLastName(string value) { SetString(Constants.LAST_NAME, value); }
		public string GetImagePath(string key) { return GetString(key); }
		public void SetImagePath(string key, string path) { SetString(key, path); }

		public bool IsLoggedIn()
		{
			return !string.IsNullOrEmpty(GetLogin()) && !string.IsNullOrEmpty(GetPassword());
		}

		/// <summary>Forgets the signed-in account; image paths stay.</summary>
		public void CleanAccount()
		{
			var editor = preferences.Edit();
			editor.Remove(Constants.LOGIN);
			editor.Remove(Constants.PASSWORD);
			editor.Remove(Constants.FIRST_NAME);
			editor.Remove(Constants.LAST_NAME);
			editor.Commit();
		}

		string GetString(string key)
		{
			return preferences.GetString(key, string.Empty);
		}

		void SetString(string key, string value)
		{
			var editor = preferences.Edit();
			editor.PutString(key, value);
			editor.Commit();
		}
	}
}
