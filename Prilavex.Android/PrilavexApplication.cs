/*
 * Sets up crash reporting when the app starts, keeps the stored login and password, and passes log
 * text and exceptions to MantisFormSender. The preferences store is created on first use and then
 * reused by Login and Password. WriteToLog opens a log session on its first call. OnCreate
 * finishes and publishes the pending log at every start.
 */
using Android.App;
using Android.Runtime;
using Prilavex.Android.Helpers;
using Prilavex.Android.Util;
using Mono.Android.Crasher;
using Mono.Android.Crasher.Attributes;
using Mono.Android.Crasher.Data.Submit;
using System;
using Android.Views.Animations;
using Mono.Facebook.Models;

namespace Prilavex.Android
{
	[MantisReporter("PrilavexAppLog", "31")]
	[Crasher]
	[Application]
	public class PrilavexApplication : Application
	{
		#region Fields

		SharedPreferencesManager preferencesManager;
		bool loggingStarted;

		#endregion

		#region ctor

		public PrilavexApplication()
		{
			Initialize();
		}

		public PrilavexApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
			Initialize();
		}

		#endregion

		#region Properties

		public SharingHelper SharingHelper
		{
			get;
			set;
		}

		/// <summary>
		/// Created from BaseContext on first access and kept for the life of the application, so
		/// Login and Password always share one SharedPreferencesManager.
		/// </summary>
		public SharedPreferencesManager PreferencesManager
		{
			get
			{
				if (preferencesManager == null)
				{
					preferencesManager = new SharedPreferencesManager(this.BaseContext);
				}
				return preferencesManager;
			}
		}

		public string Login
		{
			get
			{
				return PreferencesManager.GetLogin();
			}
			set
			{
				PreferencesManager.SetLogin(value);
			}
		}

		public string Password
		{
			get
			{
				return PreferencesManager.GetPassword();
			}
			set
			{
				PreferencesManager.SetPassword(value);
			}
		}

		#endregion

		#region Override

		public override void OnCreate()
		{
			base.OnCreate();
			CrashManager.Initialize(this);
			// The sender is attached only after CrashManager.Initialize, which needs the
			// application instance.
			CrashManager.AttachSender(() => new MantisFormSender());
			// Finishes and publishes whatever MantisFormSender holds, and clears loggingStarted so
			// the next WriteToLog opens a new log.
			EndLog();
		}
		#endregion

		#region Private methods

		private void Initialize()
		{
		}

		#endregion

		#region Logging

		public void WriteToLog(string log)
		{
			// BeginLog runs once per session, tracked by loggingStarted, until EndLog resets the
			// flag.
			if (!loggingStarted)
			{
				MantisFormSender.BeginLog();
				loggingStarted = true;
			}

			MantisFormSender.WriteToLog(log);
		}

		public void LogException(Exception ex)
		{
			MantisFormSender.LogException(ex);
		}

		private void EndLog()
		{
			MantisFormSender.FinishLog();
			MantisFormSender.Publish();
			loggingStarted = false;
		}
		#endregion

	}
}
