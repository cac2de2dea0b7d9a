/*
 * Binds a list of favourite routes to ListView rows, reusing each inflated row through a view
 * holder stored in the row's Tag. GetView fills in the title, a region and distance line and a
 * placeholder image. It starts an AdapterImageDownload when the route has a picture, and it shows
 * either the arrow or the edit-mode remove and drag icons, depending on EditMode. Click handlers
 * are attached once per inflated row, and they find the row's list position at click time by
 * climbing view parents to the enclosing ListView. Removing a route takes two taps: the remove
 * icon reveals a confirm button, and that confirm button raises RemoveRoute with the position.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Activities;
using Prilavex.Android.Fragments;
using Prilavex.Android.Helpers.ControllsModel;
using Prilavex.Android.Helpers.Task;
using Prilavex.Model;
using Newtonsoft.Json;
using Prilavex.Model.Android;
using Android.Support.V4.App;

namespace Prilavex.Android.Helpers.Adapters
{
	public class FavouriteRoutesAdapter : ArrayAdapter<FavouriteDetail>
	{
        private readonly BaseFragment baseFragment;
        private readonly Resources resources;

        /// <summary>
        /// These fields track the confirm button, drag icon and remove icon of the row whose remove
        /// icon is currently selected. RemoveClick uses them to restore that row when another row
        /// is selected, and it clears EditButtonShow and SelectedButton when the selection is
        /// undone.
        /// </summary>
        private Button EditButtonShow;
        private ImageView SelectedList;
        private ImageView SelectedButton;
        
		/// <summary>
		/// The base ArrayAdapter receives the fragment's activity as context and Resource.Id.title
		/// as the text field, but GetView reads rows from Items.
		/// </summary>
		public FavouriteRoutesAdapter(BaseFragment baseFragment, int resId, List<FavouriteDetail> items) : base(baseFragment.Activity, resId, Resource.Id.title, items)
		{
			this.baseFragment = baseFragment;
			resources = baseFragment.Resources;

            Items = items;  
		}
        /// <summary>
        /// ClickItem ignores taps while this is true. A change takes effect only for rows bound
        /// afterwards, so the list must be redrawn to switch every row.
        /// </summary>
        public bool EditMode { get; set; }

		public List<FavouriteDetail> Items { get; set; }

		/// <summary>
		/// This is invoked with the tapped FavouriteDetail, and only outside edit mode.
		/// </summary>
		public Action<FavouriteDetail> ClickRoute { get; set; }

	    public override View GetView(int position, View convertView, ViewGroup parent)
		{
            // A null entry in Items stops binding with InvalidOperationException.
            var favouriteDetail = Items[position];
			if (favouriteDetail == null)
			{
				throw new InvalidOperationException();
			}
			
			FavouriteRoutesAdapterViewHolder viewHolder = null;
			var view = convertView;
			// Only freshly inflated rows get a holder and click handlers. Recycled rows keep
			// theirs, so each handler is attached once per row view, however often the row is
			// reused.
			if (view == null)
			{
				var vi = LayoutInflater.From(baseFragment.Activity);
				view = vi.Inflate(Resource.Layout.RouteItem, null);
			    viewHolder = new FavouriteRoutesAdapterViewHolder();
                viewHolder.Container = view.FindViewById<LinearLayout>(Resource.Id.LinearLayout);				
                viewHolder.Title = view.FindViewById<TextView>(Resource.Id.title);
                viewHolder.Description = view.FindViewById<TextView>(Resource.Id.description);
                viewHolder.Image = view.FindViewById<ImageView>(Resource.Id.imgRouteImg);                
                viewHolder.RemoveImage = view.FindViewById<ImageView>(Resource.Id.imgRouteRemove);
			    viewHolder.DragImage = view.FindViewById<ImageView>(Resource.Id.imgRouteDrag);
                viewHolder.ArrowImage = view.FindViewById<ImageView>(Resource.Id.imgRouteArrow);
                viewHolder.RemoveButton = view.FindViewById<Button>(Resource.Id.button_remove);
                viewHolder.Container.Click += ClickItem;
                viewHolder.RemoveImage.Click += RemoveClick;
                viewHolder.RemoveButton.Click += RemoveApplyClick;
				view.Tag = viewHolder;
			}
			// Layout params are set on every bind because the row is inflated without a parent, so
			// the XML root's layout params are not applied.
			view.LayoutParameters = new global::Android.Widget.AbsListView.LayoutParams(global::Android.Widget.AbsListView.LayoutParams.MatchParent, global::Android.Widget.AbsListView.LayoutParams.WrapContent);

			viewHolder = view.Tag as FavouriteRoutesAdapterViewHolder;
            // The placeholder is set on every bind, so a reused row never keeps another route's picture.
            viewHolder.Image.SetImageResource(Resource.Drawable.img_square_grey);
            viewHolder.Title.Text = favouriteDetail.Route.Title;            
		    // For a distance of 12.5 with no region, the text reads "12.5 km". With a region it
		    // reads "<region name>, 12.5 km", where the name comes from the hosting BaseActivity.
		    if (string.IsNullOrEmpty(favouriteDetail.Route.Region))
		    {
                viewHolder.Description.Text = favouriteDetail.Route.Distance + " km";
		    }
		    else
		    {
                viewHolder.Description.Text = (baseFragment.Activity as BaseActivity).GetRegionName(favouriteDetail.Route.Region) + ", " + favouriteDetail.Route.Distance + " km"; 
		    }
            // The holder's position is recorded so the image download can detect that this row was
            // rebound before the picture arrived.
            viewHolder.Position = position;
            if (favouriteDetail.Route.Picture != null)
            {
                // The download is started with checkposition true, the current position and this
                // holder, so a late result for an earlier position is not drawn.
                new AdapterImageDownload(viewHolder.Image, favouriteDetail.RouteId.ToString(), baseFragment, favouriteDetail.Route.Picture, true, position, viewHolder).Execute(favouriteDetail.Route.Picture);
            }
            // Edit mode hides and unselects the confirm button on every bind, so a recycled row
            // never starts out showing another row's confirmation.
            if (EditMode)
            {
                viewHolder.RemoveImage.Visibility = ViewStates.Visible;
                viewHolder.ArrowImage.Visibility = ViewStates.Gone;
                viewHolder.DragImage.Visibility = ViewStates.Visible;
                viewHolder.RemoveButton.Selected = false;
                viewHolder.RemoveButton.Visibility = ViewStates.Gone;
            }
            else                        
            {
                viewHolder.RemoveImage.Visibility = ViewStates.Gone;
                viewHolder.RemoveButton.Visibility = ViewStates.Gone;
                viewHolder.ArrowImage.Visibility = ViewStates.Visible;
                viewHolder.DragImage.Visibility = ViewStates.Gone;
            }

			return view;
		}

        /// <summary>
        /// The parent of the tapped container is marked selected. The loop then walks up until the
        /// next parent is the ListView, leaving view as the row itself, which GetPositionForView
        /// maps back to an index in Items.
        /// </summary>
        public void ClickItem(object sender, EventArgs e)
        {
            if (!EditMode)
            {
                var view = (sender as View);
                if (view != null)
                {
                    ((sender as View).Parent as View).Selected = true;
                    var parent = (sender as View).Parent as View;
                    while (!(parent is ListView))
                    {
                        view = parent;
                        parent = view.Parent as View;
                    }
                    var position = (parent as ListView).GetPositionForView(view);

                    if (ClickRoute != null)
                    {
                        ClickRoute(Items[position]);
                    }
                }
            }
        }

        /// <summary>
        /// Tapping the remove icon toggles its Selected state. When it becomes selected, any
        /// previously armed row gets its confirm button hidden, its drag icon shown and its icon
        /// unselected, and then this row's confirm button replaces its drag icon. When it is
        /// deselected, the confirm button is hidden and the drag icon is shown again.
        /// </summary>
        public void RemoveClick(object sender, EventArgs e)
        {
            (sender as ImageView).Selected = !(sender as ImageView).Selected;

            var view = (sender as View);
            var parent = (sender as ImageView).Parent as View;
            while (!(parent is ListView))
            {
                view = parent;
                parent = view.Parent as View;
            }

            var button = view.FindViewById<Button>(Resource.Id.button_remove);
            var image = view.FindViewById<ImageView>(Resource.Id.imgRouteDrag);
            if ((sender as ImageView).Selected)
            {
                if (EditButtonShow != null)
                {
                    EditButtonShow.Visibility = ViewStates.Gone;
                    SelectedList.Visibility = ViewStates.Visible;
                    SelectedButton.Selected = false;
                }
                button.Visibility = ViewStates.Visible;
                image.Visibility = ViewStates.Gone;
                EditButtonShow = button;
                SelectedList = image;
                SelectedButton = (sender as ImageView);
            }
            else
            {
                button.Visibility = ViewStates.Gone;                
                SelectedButton.Selected = false;
                SelectedList.Visibility = ViewStates.Visible;
                EditButtonShow = null;
                SelectedButton = null;
            }
        }

        /// <summary>
        /// Nothing happens unless RemoveRoute has a subscriber. The row position is found the same
        /// way as in ClickItem, and the actual removal is left to the subscriber.
        /// </summary>
        public void RemoveApplyClick(object sender, EventArgs e)
        {
            if (RemoveRoute != null)
            {
                var view = (sender as View);
                var parent = (sender as Button).Parent as View;
                while (!(parent is ListView))
                {
                    view = parent;
                    parent = view.Parent as View;
                }
                var position = (parent as ListView).GetPositionForView(view);                

                RemoveRoute(position);
            }
        }

        /// <summary>
        /// Subscribers receive the list position of the row whose confirm button was tapped.
        /// </summary>
        public event RemoveRouteDelegate RemoveRoute;
    }

    /// <summary>
    /// This holds the row's child views. The Position property set in GetView and read by
    /// AdapterImageDownload comes from the ViewHolder base class.
    /// </summary>
    internal class FavouriteRoutesAdapterViewHolder : ViewHolder
    {
        public LinearLayout Container { get; set; }

        public TextView Title { get; set; }

        public TextView Description { get; set; }

        public ImageView Image { get; set; }

        public ImageView RemoveImage { get; set; }

        public ImageView ArrowImage { get; set; }

        public ImageView DragImage { get; set; }

        public Button RemoveButton { get; set; }
    }
}
