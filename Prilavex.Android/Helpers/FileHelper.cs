/*
 * Places the app's downloaded files (route and POI images) in its own files folder.
 */
using System.IO;
using Android.Content;

namespace Prilavex.Android.Helpers
{
	public static class FileHelper
	{
		/// <summary>Full path of the file named key in the app's files folder.</summary>
		public static string GetFullPath(string key, Context context)
		{
			return Path.Combine(context.FilesDir.AbsolutePath, key);
		}
	}
}
