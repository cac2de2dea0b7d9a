// Stand-in of Android.Widget.TabHost and TabWidget: tabs with indicator views in the TabWidget (a tap on an
// indicator selects its tab) and contents from each tab's factory; changing the tab calls the listener.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class TabHost : FrameLayout
    {
        readonly List<TabSpec> specs = new List<TabSpec>();
        IOnTabChangeListener listener;
        int current = -1;

        public TabHost(Context context) : base(context) { }
        public TabHost(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public TabWidget TabWidget { get; private set; }
        public FrameLayout TabContentView { get; private set; }

        /// <summary>Finds the TabWidget (@android:id/tabs) and the content frame (@android:id/tabcontent).</summary>
        public void Setup()
        {
            TabWidget = FindViewById<TabWidget>(Android.Resource.Id.Tabs);
            TabContentView = FindViewById<FrameLayout>(Android.Resource.Id.TabContent);
            if (TabWidget == null)
                throw new Java.Lang.RuntimeException("Your TabHost must have a TabWidget whose id attribute is 'android.R.id.tabs'");
            if (TabContentView == null)
                throw new Java.Lang.RuntimeException("Your TabHost must have a FrameLayout whose id attribute is 'android.R.id.tabcontent'");
            TabWidget.Host = this;
        }

        public TabSpec NewTabSpec(string tag) { return new TabSpec(this, tag); }

        public void AddTab(TabSpec spec)
        {
            if (spec.Indicator == null)
                throw new ArgumentException("you must specify a way to create the tab indicator.");
            specs.Add(spec);
            TabWidget.AddView(spec.Indicator);
            if (current == -1)
                CurrentTab = 0;
        }

        public string CurrentTabTag { get { return current < 0 ? null : specs[current].Tag; } }

        public int CurrentTab
        {
            get { return current; }
            set
            {
                if (value < 0 || value >= specs.Count || value == current)
                    return;
                current = value;
                for (int i = 0; i < specs.Count; i++)
                    specs[i].Indicator.Selected = i == value;
                var spec = specs[value];
                if (spec.Content == null && spec.Factory != null)
                    spec.Content = spec.Factory.CreateTabContent(spec.Tag);
                TabContentView.RemoveAllViews();
                if (spec.Content != null)
                    TabContentView.AddView(spec.Content);
                if (listener != null)
                    listener.OnTabChanged(spec.Tag);
            }
        }

        public void SetOnTabChangedListener(IOnTabChangeListener l) { listener = l; }

        public interface IOnTabChangeListener : Android.Runtime.IJavaObject
        {
            void OnTabChanged(string tabId);
        }

        public interface ITabContentFactory : Android.Runtime.IJavaObject
        {
            View CreateTabContent(string tag);
        }

        public partial class TabSpec : Java.Lang.Object
        {
            readonly TabHost host;
            internal TabSpec(TabHost host, string tag) { this.host = host; Tag = tag; }

            public string Tag { get; private set; }
            internal View Indicator;
            internal View Content;
            internal ITabContentFactory Factory;

            public TabSpec SetIndicator(View view) { Indicator = view; return this; }
            public TabSpec SetIndicator(string label)
            {
                Indicator = new TextView(host.Context) { Text = label };
                return this;
            }
            public TabSpec SetContent(ITabContentFactory factory) { Factory = factory; return this; }
            public TabSpec SetContent(int viewId) { Content = host.FindViewById(viewId); return this; }
        }
    }

    /// <summary>The row of tab indicators; a click on an indicator selects its tab.</summary>
    public partial class TabWidget : LinearLayout
    {
        public TabWidget(Context context) : base(context) { }
        public TabWidget(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal TabHost Host;

        public override void AddView(View child)
        {
            base.AddView(child);
            child.Click += (s, e) =>
            {
                for (int i = 0; i < ChildCount; i++)
                    if (GetChildAt(i) == child && Host != null)
                        Host.CurrentTab = i;
            };
        }
    }
}
