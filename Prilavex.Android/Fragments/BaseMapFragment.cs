/*
 * Embeds PrilavexMapActivity in a fragment. A LocalActivityManager starts the activity, and the
 * decor view of its window becomes the fragment's view. Each lifecycle step of the fragment is
 * passed on to the manager. The manager's state is saved and restored under KEY_STATE_BUNDLE.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Prilavex.Android.Activities;

namespace Prilavex.Android.Fragments
{
	public class BaseMapFragment:BaseFragment
	{
		#region Fields
		const string KEY_STATE_BUNDLE = "localActivityManagerState";
		#endregion

		public LocalActivityManager LocalActivityManager
		{
			get;
			private set;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			Bundle state = null;
			
			// The bundle is present only when the fragment is recreated; on first creation the
			// manager starts with null state.
			if (savedInstanceState != null)
			{
				state = savedInstanceState.GetBundle(KEY_STATE_BUNDLE);
			}

			// The manager is created in OnCreate because OnCreateView uses it to start the
			// embedded activity.
			LocalActivityManager = new LocalActivityManager(this.Activity, true);
			LocalActivityManager.DispatchCreate(state); 
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			Intent intent = new Intent(this.Activity, typeof(PrilavexMapActivity));
			Window window = LocalActivityManager.StartActivity("tag", intent);
			View view = window.DecorView;
			view.Visibility = ViewStates.Visible;
			view.FocusableInTouchMode = true;
			((ViewGroup)view).DescendantFocusability = DescendantFocusability.AfterDescendants;
			return view;
		}

		public override void OnSaveInstanceState (Bundle outState)
		{
			base.OnSaveInstanceState (outState);
			outState.PutBundle(KEY_STATE_BUNDLE, LocalActivityManager.SaveInstanceState());
		}


		public override void OnResume ()
		{
			base.OnResume ();
			LocalActivityManager.DispatchResume ();
		}

		public override void OnPause ()
		{
			base.OnPause ();
			// IsFinishing tells the embedded activity whether the host activity is finishing or
			// only pausing.
			LocalActivityManager.DispatchPause(this.Activity.IsFinishing);
		}

		public override void OnStop ()
		{
			base.OnStop ();
			LocalActivityManager.DispatchStop ();
		}

		public override void OnDestroy ()
		{
			base.OnDestroy ();
			LocalActivityManager.DispatchDestroy(this.Activity.IsFinishing);
		}


		/// <summary>
		/// The map screen takes no widgets, so the base OnActivityCreated step has nothing to
		/// collect.
		/// </summary>
		protected override void InitializeWidgets()
		{
		}
	}
}
