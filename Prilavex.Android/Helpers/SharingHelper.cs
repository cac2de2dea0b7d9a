/*
 * Posts a route's link to Facebook or Twitter for an activity and reports the outcome through
 * SharingResultAction. Each Share method first builds its client from app string resources and
 * wires up callbacks. It then either posts at once with a restored session or token, or starts the
 * provider's authorization and leaves the callbacks to continue. A successful Twitter token
 * exchange saves the tokens and then posts. The internal callbacks raise results on the UI thread.
 * Dispose releases the Facebook objects and drops the Twitter client.
 */
using System;
using System.Net.NetworkInformation;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Com.Facebook.Android;
using Prilavex.Android.Helpers.TwitterSharing;
using Prilavex.Model;
using Prilavex.Model.Android;
using Prilavex.Model.Android.Enums;
using Galnolio.SocialSharing.Engine;
using Galnolio.SocialSharing.Twitter;
using Android.Content;

namespace Prilavex.Android.Helpers
{
	public delegate void SharingResultDelegate(SharingResult sharingResult);

	public class SharingHelper : IDisposable
	{
		private readonly Activity activity;
		private readonly RouteDetail routeDetail;

		private Com.Facebook.Android.AsyncFacebookRunner mAsyncRunner;
		private string facebookPostBodyText;

		private string twitterPostBodyTxt;
        private System.Action finishAction;

		/// <summary>
		/// These permissions are requested in FacebookShare when no valid Facebook session exists.
		/// </summary>
		private readonly string[] _permissions = new[] {"user_status", "publish_actions", "publish_stream"};

        private View view;

        /// <summary>
        /// TwitterShare calls finishAction right after starting authorization or the post, not
        /// after the outcome is known.
        /// </summary>
        public SharingHelper(Activity activity, RouteDetail routeDetail, System.Action finishAction,View view)
		{
			this.activity = activity;
			this.routeDetail = routeDetail;
            this.finishAction = finishAction;
            this.view = view;
		}

		public event SharingResultDelegate SharingResultAction;

		public Com.Facebook.Android.Facebook Facebook { get; private set; }

		public Galnolio.SocialSharing.Twitter.TwitterSharing Twitter { get; private set; }

		public RequestAccessTokenResult TwitterSecondReq { get; private set; }

		public RequestTokenResult TwitterFirstReq { get; private set; }

		#region Sharing

		/// <summary>
		/// Every call builds a new Facebook client and registers another session listener with
		/// SessionEvents before sharing.
		/// </summary>
		public void ShareFacebook()
		{
            InitializeFacebook();
            FacebookShare();    
		}

		public void ShareTwitter(int width, int height)
		{
			InitializeTwitter();
            TwitterShare(width, height);
		}

		#endregion

		#region Facebook

		/// <summary>
		/// The session listener is given the route URL, post text and picture, so it can post once
		/// login succeeds. The saved session is restored here so that FacebookShare's
		/// IsSessionValid check can skip login.
		/// </summary>
		private void InitializeFacebook()
		{
			Facebook = new Com.Facebook.Android.Facebook(activity.Resources.GetString(Resource.String.FacebookAppId));
			mAsyncRunner = new Com.Facebook.Android.AsyncFacebookRunner(Facebook);

			facebookPostBodyText = activity.Resources.GetString(Resource.String.routes_detail_share_title);

			var sessionListener = new SessionListener(activity, Facebook, mAsyncRunner, routeDetail.Url, facebookPostBodyText, routeDetail.Picture, null);
			sessionListener.OnError += OnFacebookError;
			sessionListener.OnSuccess += OnFacebookSuccess;
			SessionStore.RestoreFacebook(Facebook, activity);
			SessionEvents.AddAuthListener(sessionListener);
			SessionEvents.AddLogoutListener(sessionListener);
		}

        private void FacebookShare()
		{
			// Without a valid session, the login dialog is opened on the UI thread. A dialog error
			// is reported as Interrupt, and the result of login arrives through the session
			// listener.
			if(!Facebook.IsSessionValid)
			    activity.RunOnUiThread(() =>
				{
					var dialogListener = new LoginDialogListener();
					dialogListener.OnDialogError += OnFacebookInterrupted;
					Facebook.Authorize(activity, _permissions, dialogListener);
				});
			else
			{
				// The feed post uses the route URL as both link and description, the share title
				// as name, and the route picture. The upload listener reports FacebookError or
				// SuccessFacebook.
				var parameters = new Bundle();
				parameters.PutString("link", routeDetail.Url);  
				parameters.PutString("description", routeDetail.Url);  
				parameters.PutString("name", facebookPostBodyText);
				parameters.PutString("picture", routeDetail.Picture);

				var uploadListener = new SampleUploadListener();
				uploadListener.OnError += OnFacebookError;
				uploadListener.OnSuccess += OnFacebookSuccess;

				mAsyncRunner.Request("me/feed", parameters, "POST", uploadListener, null);
			}
		}

		#endregion

		#region Twitter

		private void InitializeTwitter()
		{
            Twitter = new Galnolio.SocialSharing.Twitter.TwitterSharing(activity.Resources.GetString(Resource.String.TwitterSharingKey), activity.Resources.GetString(Resource.String.TwitterSharingSecret));
            // The tweet text is the share title, the route URL and the "via" text, joined by
            // single spaces.
            twitterPostBodyTxt = activity.Resources.GetString(Resource.String.routes_detail_share_title) + " " + routeDetail.Url + " " + activity.Resources.GetString(Resource.String.twitter_share_via);

			activity.RunOnUiThread(() =>
			{
				Twitter.OnPrepareForAuthCompleted += Twitter_OnPrepareForAuthCompleted;
				Twitter.OnGetTokenCompleted += Twitter_OnGetTokenCompleted;
				Twitter.OnPostCompleted += Twitter_OnPostCompleted;
			});
		}
        
        /// <summary>
        /// When the token exchange completes, the tokens are saved so that a later TwitterShare can
        /// post without authorizing again, and the tweet is posted. Any other status is reported as
        /// Failed.
        /// </summary>
        private void Twitter_OnGetTokenCompleted(object sender, SharingStatus status)
		{
			activity.RunOnUiThread(() =>
			{
				if (status == SharingStatus.Completed)
				{
					SessionStore.SaveTwitter(Twitter.Tokens, activity);
					Twitter.Post(twitterPostBodyTxt);
				}
				else
				{
					OnError(SharingResult.Failed);
				}
			});
		}

		/// <summary>
		/// Failed maps to Failed, Completed to Success and AccessDenied to SuccessTwit. Any other
		/// status raises no result.
		/// </summary>
		private void Twitter_OnPostCompleted(object sender, SharingStatus status)
		{
			activity.RunOnUiThread(() =>
			{

				if (status == SharingStatus.Failed)
				{
					OnError(SharingResult.Failed);
				}
				else if (status == SharingStatus.Completed)
				{
					OnSuccess(SharingResult.Success);
				}
				else if (status == SharingStatus.AccessDenied)
				{
					OnSuccess(SharingResult.SuccessTwit);
				}
			});
		}

		/// <summary>
		/// Only failure or an unfinished authorization is reported here, as Failed or Cancel. Other
		/// statuses let the flow continue to the token step.
		/// </summary>
		private void Twitter_OnPrepareForAuthCompleted(object sender, SharingStatus status)
		{
			activity.RunOnUiThread(() =>
			{
				if (status == SharingStatus.Failed)
				{
					OnError(SharingResult.Failed);
				}
				else if (status == SharingStatus.NotCompleted)
				{
					OnError(SharingResult.Cancel);
				}
			});
		}

		/// <summary>
		/// Stored tokens mean the post goes out directly. Without them, PrepareForAuth starts
		/// authorization sized to the given width and height, and the token-completed handler posts
		/// later.
		/// </summary>
		private void TwitterShare(int width, int height)
		{
			TwitterSecondReq = SessionStore.RestoreTwitter(activity);
			if (TwitterSecondReq == null)
			{
				TwitterFirstReq = Twitter.PrepareForAuth(activity, width, height);
			}
			else
			{
				Twitter.Post(TwitterSecondReq.Oauth_token, TwitterSecondReq.Oauth_token_secret, twitterPostBodyTxt);
			}
			
			finishAction();
		}

		#endregion

		/// <summary>
		/// Like the other two Facebook callbacks, this does nothing unless a subscriber exists, and
		/// it raises its result on the UI thread.
		/// </summary>
		private void OnFacebookInterrupted()
		{
			if (SharingResultAction != null)
			{
				activity.RunOnUiThread(() => SharingResultAction(SharingResult.Interrupt));
			}
		}

		private void OnFacebookError()
		{
			if (SharingResultAction != null)
			{
				activity.RunOnUiThread(() => SharingResultAction(SharingResult.FacebookError));				
			}
		}

		private void OnFacebookSuccess()
		{
			if (SharingResultAction != null)
			{
				activity.RunOnUiThread(() => SharingResultAction(SharingResult.SuccessFacebook));				
			}
		}

		/// <summary>
		/// OnError and OnSuccess raise the given result synchronously on the caller's thread. They
		/// differ only in name.
		/// </summary>
		public void OnError(SharingResult sharingResult)
		{
			if (SharingResultAction != null)
			{
                SharingResultAction(sharingResult);
			}
		}

		public void OnSuccess(SharingResult sharingResult)
		{
			if (SharingResultAction != null)
			{
			    SharingResultAction(sharingResult);
			}
		}

		#region IDisposable

		/// <summary>
		/// The Facebook client and runner are disposed and cleared, and the Twitter client is only
		/// dereferenced. Calling this again does nothing more.
		/// </summary>
		public void Dispose()
		{
			if (Facebook != null)
			{
				Facebook.Dispose();
				Facebook = null;
			}

			if (mAsyncRunner != null)
			{
				mAsyncRunner.Dispose();
				mAsyncRunner = null;
			}

			if (Twitter != null)
			{
			    Twitter = null;
			}
		}

		#endregion
	}
}
