/*
 * Tells the registered listeners when a Facebook sign-in or sign-out happens.
 */
using System.Collections.Generic;

namespace Prilavex.Android.Helpers.TwitterSharing
{
	public static class SessionEvents
	{
		public interface IAuthListener
		{
			void OnAuthSucceed();
			void OnAuthFail(string error);
		}

		public interface ILogoutListener
		{
			void OnLogoutBegin();
			void OnLogoutFinish();
		}

		static readonly List<IAuthListener> authListeners = new List<IAuthListener>();
		static readonly List<ILogoutListener> logoutListeners = new List<ILogoutListener>();

		public static void AddAuthListener(IAuthListener listener) { authListeners.Add(listener); }
		public static void AddLogoutListener(ILogoutListener listener) { logoutListeners.Add(listener); }

		public static void OnLoginSuccess()
		{
			foreach (var listener in authListeners.ToArray())
				listener.OnAuthSucceed();
		}

		public static void OnLogoutBegin()
		{
			foreach (var listener in logoutListeners.ToArray())
				listener.OnLogoutBegin();
		}

		public static void OnLogoutFinish()
		{
			foreach (var listener in logoutListeners.ToArray())
				listener.OnLogoutFinish();
		}
	}
}
