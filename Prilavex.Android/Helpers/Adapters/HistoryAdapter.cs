/*
 * Binds history entries to list rows. Each row shows a route's title, region and distance, a
 * timestamp and the route's picture, and an edit mode lets entries be removed. Outside edit mode a
 * tap hands the entry's route to ClickRoute. In edit mode a remove icon appears, and tapping it
 * reveals that row's remove button; shared fields remember the one revealed button and its icon so
 * that opening another row closes the first. Pressing a revealed button raises RemoveHistory with
 * the row's list position, and the subscriber does the removal.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Java.Lang;

using Prilavex.Android.Controllers;
using Prilavex.Android.Interfaces;
using Prilavex.Android.Fragments;
using Prilavex.Android.Helpers.Task;
using Prilavex.Model.Android;
using Prilavex.Model;
using Android.Support.V4.App;
using Prilavex.Android.Helpers.ControllsModel;
using Android.Content.Res;
using Prilavex.Android.Activities;
using Android.Graphics.Drawables;
using Prilavex.Android.Controlls;
using Prilavex.Lib.Android.Handlers;
using Android.Graphics;

namespace Prilavex.Android.Helpers.Adapters
{
    /// <summary>
    /// Receives the list position of the history row whose remove button was pressed.
    /// </summary>
    public delegate void RemoveHistoryDelegate(int position);

    public class HistoryAdapter : ArrayAdapter<HistoryElementDetails>
    {
        private readonly BaseFragment baseFragment;
        private readonly Resources resources;
        private readonly List<HistoryElementDetails> items;
        /// <summary>
        /// Read on every bind to choose which row controls are shown.
        /// </summary>
        public bool EditMode;
        /// <summary>
        /// The revealed remove button and the remove icon that opened it; both are null when no row
        /// is open.
        /// </summary>
        Button EditButtonShow = null;
        ImageView SelectedButton = null;
        public event RemoveHistoryDelegate RemoveHistory;

        /// <summary>
        /// Called with the tapped entry's route outside edit mode; the route can be null for an
        /// entry without one.
        /// </summary>
        public Action<Route> ClickRoute;

        /// <summary>
        /// resId goes only to the base adapter; GetView inflates rows from a fixed layout.
        /// </summary>
        public HistoryAdapter(BaseFragment baseFragment, int resId, List<HistoryElementDetails> items)
            : base(baseFragment.Activity, resId, Resource.Id.generalListTitle, items)
        {
            this.baseFragment = baseFragment;
            resources = baseFragment.Resources;
            this.items = items;
        }

        public override global::Android.Views.View GetView(int position, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent)
        {
            HistoryElementDetails entry = items[position];
            if (entry == null)
            {
                throw new InvalidOperationException();
            }

            HistoryAdapterViewHolder holder = null;
            global::Android.Views.View view = convertView; // re-use an existing view, if one is available

            if (view == null) // otherwise create a new one
            {
                LayoutInflater inflater = LayoutInflater.From(baseFragment.Activity);
                view = inflater.Inflate(Resource.Layout.RouteDetailsItem, null);
                holder = new HistoryAdapterViewHolder();
                holder.Container = view.FindViewById<LinearLayout>(Resource.Id.routeListItemContainer);
                holder.Title = view.FindViewById<TextView>(Resource.Id.generalListTitle);
                holder.Description = view.FindViewById<TextView>(Resource.Id.generalListDescription);
                holder.Timestamp = view.FindViewById<TextView>(Resource.Id.routerListItemTimestamp);
                holder.Image = view.FindViewById<global::Android.Widget.ImageView>(Resource.Id.routeListItemImage);
                holder.RemoveImage = view.FindViewById<ImageView>(Resource.Id.routerListItemRemoveImage);
                holder.ArrowImage = view.FindViewById<ImageView>(Resource.Id.routerListItemArrowImage);
                holder.RemoveButton = view.FindViewById<Button>(Resource.Id.routerListItemRemoveButton);

                // Handlers are attached once per created row and find the row's position when
                // fired, since a recycled view may later show another entry.
                holder.Container.Click += new System.EventHandler(ClickItem);

                holder.RemoveImage.Click += new System.EventHandler(RemoveClick);

                holder.RemoveButton.Click += new System.EventHandler(RemoveButtonClick);

                view.Tag = holder;
            }
            holder = view.Tag as HistoryAdapterViewHolder;
            // The placeholder is set on every bind, so a reused row never keeps another entry's picture.
            holder.Image.SetImageResource(Resource.Drawable.route);
            
            // When an entry has no route, the title, description, timestamp and position are not
            // set on this bind.
            if (entry.Route != null)
            {
                holder.Title.Text = entry.Route.Title;

                // Example: a distance of 12 with no region reads "12 km". With a region it reads
                // the region's display name, a comma, then "12 km".
                if (string.IsNullOrEmpty(entry.Route.Region))
                {
                    holder.Description.Text = entry.Route.Distance + " km";
                }
                else
                {
                    holder.Description.Text = ((BaseActivity)baseFragment.Activity).GetRegionName(entry.Route.Region) + ", " + entry.Route.Distance + " km";
                }
                holder.Timestamp.Text = entry.Timestamp;
                holder.Position = position;

                // Without a picture no download starts and the placeholder set above stays. The
                // image key is the entry's RouteId.
                if (entry.Route.Picture != null)
                {
                    new AdapterImageDownload(holder.Image, entry.RouteId.ToString(), baseFragment, entry.Route.Picture, true, position, holder).Execute(new string[] { entry.Route.Picture });
                }
            }


            // In edit mode the remove button is reset to hidden and unselected, so a rebound row
            // starts closed.
            if (EditMode)
            {
                holder.RemoveImage.Visibility = ViewStates.Visible;
                holder.ArrowImage.Visibility = ViewStates.Gone;
                holder.RemoveButton.Selected = false;
                holder.RemoveButton.Visibility = ViewStates.Gone;
            }
            else
            {
                holder.RemoveImage.Visibility = ViewStates.Gone;
                holder.RemoveButton.Visibility = ViewStates.Gone;
                holder.ArrowImage.Visibility = ViewStates.Visible;
            }

            return view;
        }

        public void ClickItem(object sender, System.EventArgs e)
        {
            // Taps are ignored in edit mode. Otherwise the container's parent is marked selected,
            // and the climb to the ListView's direct child gives the row's position.
            if (!EditMode)
            {
                ((global::Android.Views.View)((global::Android.Views.View)sender).Parent).Selected = true;
                global::Android.Views.View container = (global::Android.Views.View)sender;
                global::Android.Views.View current = (global::Android.Views.View)((global::Android.Views.View)sender).Parent;

                while (!(current is ListView))
                {
                    container = current;
                    current = (global::Android.Views.View)container.Parent;
                }

                int position = ((ListView)current).GetPositionForView(container);

                if (ClickRoute != null)
                {
                    ClickRoute(items[position].Route);
                }
            }
        }

        public void RemoveClick(object sender, System.EventArgs e)
        {
            ((ImageView)sender).Selected = !((ImageView)sender).Selected;
            // Climbs from the toggled remove icon to the ListView's direct child, the row that
            // holds the matching remove button.
            global::Android.Views.View container = (global::Android.Views.View)sender;
            global::Android.Views.View current = (global::Android.Views.View)((ImageView)sender).Parent;

            while (!(current is ListView))
            {
                container = current;
                current = (global::Android.Views.View)container.Parent;
            }

            global::Android.Widget.Button listButton = container.FindViewById<Button>(Resource.Id.routerListItemRemoveButton);

            // Opening: a row already open has its button hidden and its icon deselected; then this
            // row's button is shown and this row becomes the open one. Closing: the button is
            // hidden and both fields are cleared.
            if (((ImageView)sender).Selected)
            {
                if (EditButtonShow != null)
                {
                    EditButtonShow.Visibility = ViewStates.Gone;
                    SelectedButton.Selected = false;
                }

                listButton.Visibility = ViewStates.Visible;

                EditButtonShow = listButton;
                SelectedButton = (ImageView)sender;
            }
            else
            {
                listButton.Visibility = ViewStates.Gone;
                SelectedButton.Selected = false;

                EditButtonShow = null;
                SelectedButton = null;
            }
        }

        public void RemoveButtonClick(object sender, System.EventArgs e)
        {
            // Without a subscriber the press is ignored. Otherwise the row position found by the
            // climb is passed to RemoveHistory.
            if (RemoveHistory != null)
            {
                global::Android.Views.View container = (global::Android.Views.View)sender;
                global::Android.Views.View current = (global::Android.Views.View)((global::Android.Widget.Button)sender).Parent;

                while (!(current is ListView))
                {
                    container = current;
                    current = (global::Android.Views.View)container.Parent;
                }

                int position = ((ListView)current).GetPositionForView(container);

                RemoveHistory(position);
            }
        }

    }

    internal class HistoryAdapterViewHolder : ViewHolder
    {
        public LinearLayout Container { get; set; }
        public TextView Title { get; set; }
        public TextView Description { get; set; }
        public TextView Timestamp { get; set; }
        public ImageView Image { get; set; }
        public ImageView RemoveImage { get; set; }
        public ImageView ArrowImage { get; set; }
        public Button RemoveButton { get; set; }
    }

}
