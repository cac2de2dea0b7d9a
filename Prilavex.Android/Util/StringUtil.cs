/*
 * String checks of the forms the app fills in.
 */
using System.Text.RegularExpressions;

namespace Prilavex.Android.Util
{
	public static class StringUtil
	{
		static readonly Regex email = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

		public static bool ValidateEmail(string text)
		{
			return !string.IsNullOrEmpty(text) && email.IsMatch(text.Trim());
		}
	}
}
