/*
 * Switches the fragment shown in a container whenever the TabHost's selected tab changes, looking
 * tabs up by tag. AddTab registers a tab and detaches any attached fragment already known under
 * its tag. OnTabChanged instantiates a new fragment for the chosen tab, replaces the container
 * content, adds it to the back stack and applies the transaction at once. The current tab is kept
 * as LastTab, and a copy of the tab before it as PreviousTab.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using Java.Lang;

namespace Prilavex.Android.Helpers
{
	public class TabManager : Java.Lang.Object, IDisposable, TabHost.IOnTabChangeListener
	{
        private readonly Dictionary<string, TabInfo> tabs = new Dictionary<string, TabInfo>();
        private readonly FragmentActivity activity;
        private readonly TabHost tabHost;
        private readonly int containerId;        

		public TabManager(FragmentActivity activity, TabHost tabHost, int containerId)
		{
			this.activity = activity;
			this.tabHost = tabHost;
			this.containerId = containerId;
	        // PreviousTab starts as the home tab with no arguments, so it has a value before any
	        // tab change.
	        PreviousTab = new TabInfo(Constants.HOME_TAB, typeof(Fragments.HomeFragment), null);
			tabHost.SetOnTabChangedListener(this);
		}

		public TabInfo LastTab { get; private set; }

	    public TabInfo PreviousTab { get; private set; }

	    /// <summary>
	    /// While this static flag is set, the next OnTabChanged clears it and ignores a change to
	    /// the tab that is already current.
	    /// </summary>
	    public static bool IsRegister { get; set; }

		public void AddTab(TabHost.TabSpec tabSpec, Type clss, Bundle args)
		{			
			// The TabHost only gets an empty placeholder from DummyTabFactory. Visible content is
			// the fragment placed into containerId.
			tabSpec.SetContent(new DummyTabFactory(activity));
			var tag = tabSpec.Tag;
			var info = new TabInfo(tag, clss, args);           
			
			info.Fragment = activity.SupportFragmentManager.FindFragmentByTag(tag);
			if (info.Fragment != null && !info.Fragment.IsDetached)
			{
				var ft = activity.SupportFragmentManager.BeginTransaction();
				ft.Detach(info.Fragment);
			    ft.AddToBackStack(tag);
				ft.Commit();
			}

			// Adding a tag that is already registered throws, because Dictionary.Add rejects
			// duplicate keys.
			tabs.Add(tag, info);
			tabHost.AddTab(tabSpec);
		}

		#region IOnTabChangeListener implementation

		public void OnTabChanged(string tabId)
		{
		    if (IsRegister)
		    {
		        IsRegister = false;
		        if (LastTab != null && LastTab.Tag == tabId)
		            return;
		    }

		    try
			{		        
                TabInfo newTab;
                tabs.TryGetValue(tabId, out newTab);

                if (LastTab != null)
		        {
		            // PreviousTab is updated on every handled change, including reselecting the
		            // current tab.
		            PreviousTab = new TabInfo(LastTab.Tag, LastTab.Class, LastTab.Args);
		        }
		        if (LastTab != newTab)
				{
					var ft = activity.SupportFragmentManager.BeginTransaction();
					// The Java class name is the lower-cased namespace plus the type name. For
					// example, Prilavex.Android.Fragments.HomeFragment becomes
					// "prilavex.android.fragments.HomeFragment". A new instance is created on each
					// switch, so fragment state is not kept across tabs.
					newTab.Fragment = Fragment.Instantiate(activity, newTab.Class.Namespace.ToLower() + "." + newTab.Class.Name, newTab.Args);
					ft.Replace(containerId, newTab.Fragment);
					LastTab = newTab;
				    ft.AddToBackStack(newTab.Fragment.Class.Name);
				    ft.Commit();
					// The commit is executed immediately, so the new fragment is in place when
					// OnTabChanged returns.
					activity.SupportFragmentManager.ExecutePendingTransactions();								
				}
			}
			catch (System.Exception ex)
			{
				global::Android.Util.Log.Error("TabManager", ex.Message);
			}          
		}
		#endregion
	}
}
