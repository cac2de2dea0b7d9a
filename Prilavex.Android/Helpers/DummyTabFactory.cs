/*
 * Supplies TabHost with a new, empty View of minimum size zero for every tab. The tag is ignored,
 * so every tab gets the same kind of content.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Prilavex.Android.Helpers
{
	public class DummyTabFactory : Object, TabHost.ITabContentFactory
	{
		private readonly Context context;

		public DummyTabFactory(Context context)
		{
			this.context = context;
		}

		public View CreateTabContent(string tag)
		{
			var view = new View(context);
			view.SetMinimumHeight(0);
			view.SetMinimumWidth(0);
			return view;
		}
	}
}
