/*
 * Binds a list of Route objects to the rows of a drag-sort list view, with row views inflated once
 * and reused through a view holder kept in each row's Tag. Click handlers are attached only when a
 * row is inflated, and each handler finds its row by walking up the parent chain to the ListView.
 * In edit mode every row shows a remove icon instead of an arrow. Tapping an icon shows a confirm
 * button for that row alone, tracked in two shared fields, and tapping the confirm button removes
 * the row and reports its position through OnRemove. Outside edit mode, tapping a row passes its
 * Route to ClickRoute.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Database;
using Android.Graphics;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Activities;
using Prilavex.Android.Fragments;
using Prilavex.Android.Helpers.Task;
using Prilavex.Model;
using Java.Lang;
using Exception = System.Exception;

namespace Prilavex.Android.Helpers.Adapters
{
	public class RouteListAdapter : Com.Selvanor.Android.Dslv.SimpleDragSortCursorAdapter
	{
		public bool EditMode { get; set; }

		private readonly BaseFragment baseFragment;
		private readonly Resources Resources;
		private readonly int resId;
		private readonly List<Route> items;
		/// <summary>
		/// The confirm button currently shown and the remove icon that opened it; both are null
		/// when no row is selected, and at most one row is selected at a time.
		/// </summary>
		private Button editButtonShow;
		private ImageView selectedButton;

		/// <summary>
		/// The base adapter gets no cursor and no column mappings, because row data is always read
		/// from items.
		/// </summary>
		public RouteListAdapter(BaseFragment baseFragment, int resId, List<Route> items) : base(baseFragment.Activity, resId, (ICursor)null, new string[0], new int[0], 0)
		{
			this.baseFragment = baseFragment;
			this.Resources = baseFragment.Resources;
			this.items = items;
			this.resId = resId;
		}
		
		public Action<Route> ClickRoute { get; set; }
		public Action<int> OnRemove { get; set; }
		
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// The displayed position is mapped through the base adapter before indexing items, so
			// rows reordered by dragging still find their route.
			var cursorPosition = GetCursorPosition(position);
			var item = items[cursorPosition];

			if (item == null)
				throw new InvalidOperationException();

			RouteListAdapterViewHolder holder = null;
			var cellView = convertView;
			
			if (cellView == null)
			{
				var inflater = LayoutInflater.From(baseFragment.Activity);

				cellView = inflater.Inflate(resId, null);
				holder = new RouteListAdapterViewHolder();
				holder.Container = cellView.FindViewById<LinearLayout>(Resource.Id.route_back);
				holder.Title = cellView.FindViewById<TextView>(Resource.Id.route_title);
				holder.Description = cellView.FindViewById<TextView>(Resource.Id.route_descripton);
				holder.Image = cellView.FindViewById<ImageView>(Resource.Id.route_icon);
				holder.RemoveImage = cellView.FindViewById<ImageView>(Resource.Id.route_remove_image);
				holder.Arrow = cellView.FindViewById<ImageView>(Resource.Id.route_arrow);
				holder.RemoveButton = cellView.FindViewById<Button>(Resource.Id.route_remove_button);
				// The handlers are subscribed only here, at inflation, so a recycled row does not
				// get a second subscription each time it is rebound.
				holder.Container.Click += ClickItem;
				holder.RemoveImage.Click += RemoveClick;
				holder.RemoveButton.Click += RemoveApplyClick;

				cellView.Tag = holder;
			}

			holder = cellView.Tag as RouteListAdapterViewHolder;
			// The placeholder is set on every bind, so a reused row never keeps another route's picture.
			holder.Image.SetImageResource(Resource.Drawable.empty_item);
			// A row view that held the open confirmation and is now bound to another row drops it.
			if (holder.RemoveImage == selectedButton && holder.Position != position)
			{
				selectedButton = null;
				editButtonShow = null;
			}

			holder.Title.Text = item.Title;
			// The position is stored in the holder, and the holder and position are both handed to
			// the image download below.
			holder.Position = position;
			// The description is "12 km" when the route has no region, or "<region name>, 12 km"
			// when it has one.
			if(string.IsNullOrEmpty(item.Region))
				holder.Description.Text = item.Distance + " km";
			else
				holder.Description.Text = ((BaseActivity)baseFragment.Activity).GetRegionName(item.Region)+", "+item.Distance + " km";
			if (item.Picture != null)
			{
				new Task.AdapterImageDownload(holder.Image, item.RouteId.ToString(), baseFragment, item.Picture, true, position, holder).Execute(new string[] { item.Picture });
			}

			if (EditMode)
			{
				holder.RemoveImage.Visibility = ViewStates.Visible;
				holder.Arrow.Visibility = ViewStates.Gone;

				// The row of the selected remove icon keeps its open confirmation when rebound; every
				// other row shows its icon unselected and no confirm button.
				if (selectedButton != holder.RemoveImage)
				{
					holder.RemoveImage.Selected = false;
					holder.RemoveButton.Visibility = ViewStates.Gone;
				}
			}
			else
			{
				holder.RemoveImage.Visibility = ViewStates.Gone;
				holder.RemoveButton.Visibility = ViewStates.Gone;
				holder.Arrow.Visibility = ViewStates.Visible;
			}

			return cellView;
		}

		public void ClickItem(object sender, EventArgs e)
		{
			// Row taps do nothing in edit mode, so a tap meant for deletion never opens a route.
			if (!EditMode)
			{
				((View)((View)sender).Parent).Selected = true;
				
				var v = ((View)sender);
				View row = (View)(((View)sender).Parent);
				// The walk up the parents stops at the ListView, leaving v as the ListView's
				// direct child, which is the view GetPositionForView expects.
				while (!(row is ListView))
				{
					v = row;
					row = (View)v.Parent;
				}
				// The ListView position goes through the cursor mapping, as in GetView, so a row
				// still finds its route once rows above it were removed.
				var position = ((ListView)row).GetPositionForView(v);
				if(ClickRoute != null)
					ClickRoute(items[GetCursorPosition(position)]);
			}
		}

		public void RemoveClick(object sender, EventArgs e)
		{
			try
			{
				((ImageView)sender).Selected = !((ImageView)sender).Selected;
			
				var v = ((View)sender);
				View row = (View)((ImageView)sender).Parent;
				while (!(row is ListView))
				{
					v = row;
					row = (View)v.Parent;
				}
				var button = v.FindViewById<Button>(Resource.Id.route_remove_button);
		
				// Selecting a new icon first hides the previous confirm button and deselects its
				// icon, which keeps only one row in the confirming state.
				if (((ImageView)sender).Selected)
				{
					if (editButtonShow != null)
					{
						editButtonShow.Visibility = ViewStates.Gone;
						selectedButton.Selected = false;
					}

					button.Visibility = ViewStates.Visible;
					editButtonShow = button;
					selectedButton = (ImageView)sender;
				}
				else
				{
					// Deselecting the same icon hides its button and clears both tracking fields.
					// Any exception in this handler is caught and ignored.
					button.Visibility = ViewStates.Gone;
					selectedButton.Selected = false;
					editButtonShow = null;
					selectedButton = null;
				}
			}
			catch (Exception) { }
		}

		public void RemoveApplyClick(object sender, EventArgs e)
		{
			var v = ((View)sender);
			View row = (View)((Button)sender).Parent;
			while (!(row is ListView))
			{
				v = row;
				row = (View)v.Parent;
			}
			var position = ((ListView)row).GetPositionForView(v);
			var cursorPosition = GetCursorPosition(position);
			// Remove runs on the base adapter with the ListView position; OnRemove gets the
			// position of the route in items, taken before the removal changes the mapping.
			Remove(position);

			if (OnRemove != null)
				OnRemove(cursorPosition);
			// The tracking fields are cleared because the confirmed row's button is gone with the
			// row.
			selectedButton = null;
			editButtonShow = null;
		}

		public void HideProgress()
		{

		}

	}
}
