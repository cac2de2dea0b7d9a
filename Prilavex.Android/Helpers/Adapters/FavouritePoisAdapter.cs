/*
 * Binds favourite points of interest to list rows and drives an edit mode in which rows can be
 * removed. Each row shows the point's title and picture. Outside edit mode an arrow is shown and a
 * tap passes the point to ClickPOI; in edit mode a remove icon and a drag handle appear instead.
 * Tapping a remove icon reveals that row's remove button, and shared fields hold the views of the
 * one revealed row so that opening another row closes the first. Pressing the remove button raises
 * RemovePoi with the row's position, and the subscriber does the removal.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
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
using Android.Graphics.Drawables;
using Prilavex.Android.Controlls;
using Prilavex.Lib.Android.Handlers;
using Android.Graphics;
using Android.Graphics.Drawables.Shapes;

namespace Prilavex.Android.Helpers.Adapters
{
    /// <summary>
    /// Receives the list position of the row whose remove button was pressed.
    /// </summary>
    public delegate void RemoveRouteDelegate(int position);

    public class FavouritePoisAdapter : ArrayAdapter<FavouritePoiDetail>
    {
        private readonly BaseFragment baseFragment;
        private readonly Resources resources;
        private readonly int resId;
        /// <summary>
        /// Read on every bind to choose which row controls are visible; rows already on screen
        /// change only when they are rebound.
        /// </summary>
        public bool EditMode { get; set; }
        /// <summary>
        /// The same list handed to the base adapter; GetView and ClickItem index it by list
        /// position.
        /// </summary>
        public List<FavouritePoiDetail> Items { get; set; }
        /// <summary>
        /// This field and the two below track the one row whose remove button is revealed: its
        /// button, its hidden drag handle and its selected remove icon. EditButtonShow is null when
        /// no row is open.
        /// </summary>
        Button EditButtonShow = null;
        ImageView SelectedList = null;
        ImageView SelectedButton = null;
        public event RemoveRouteDelegate RemovePoi;
        /// <summary>
        /// Called with the tapped point outside edit mode; when unset, a tap only marks the row
        /// selected.
        /// </summary>
        public Action<FavouritePoiDetail> ClickPOI { get; set; }

        public FavouritePoisAdapter(BaseFragment baseFragment, int resId, List<FavouritePoiDetail> items)
            : base(baseFragment.Activity, resId, Resource.Id.generalListTitle, items)
        {
            this.baseFragment = baseFragment;
            resources = baseFragment.Resources;
            Items = items;
            this.resId = resId;
        }

        public override global::Android.Views.View GetView(int position, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent)
        {
            FavouritePoiDetail entry = Items[position];
            if (entry == null)
            {
                throw new InvalidOperationException();
            }

            FavouritePoisAdapterViewHolder holder = null;
            global::Android.Views.View view = convertView; // re-use an existing view, if one is available

            if (view == null) // otherwise create a new one
            {
                LayoutInflater inflater = LayoutInflater.From(baseFragment.Activity);
                view = inflater.Inflate(resId, null);
                holder = new FavouritePoisAdapterViewHolder();
                holder.Container = view.FindViewById<LinearLayout>(Resource.Id.routeListItemContainer);
                holder.Title = view.FindViewById<TextView>(Resource.Id.generalListTitle);
                holder.Image = view.FindViewById<ImageView>(Resource.Id.routeListItemImage);
                holder.RemoveImage = view.FindViewById<ImageView>(Resource.Id.routerListItemRemoveImage);
                holder.DragImage = view.FindViewById<ImageView>(Resource.Id.routerListItemDragImage);
                holder.ArrowImage = view.FindViewById<ImageView>(Resource.Id.routerListItemArrowImage);
                holder.RemoveButton = view.FindViewById<Button>(Resource.Id.routerListItemRemoveButton);

                // Handlers are attached once per created row and resolve the row's position when
                // fired, since a recycled view can later show another point.
                holder.Container.Click += new System.EventHandler(ClickItem);

                holder.RemoveImage.Click += new System.EventHandler(RemoveClick);

                holder.RemoveButton.Click += new System.EventHandler(RemoveButtonClick);

                view.Tag = holder;
            }

            // The row was inflated without a parent, so the layout parameters from its layout file
            // are not applied. They are set here to fill the list's width and wrap the content's
            // height.
            view.LayoutParameters = new AbsListView.LayoutParams(AbsListView.LayoutParams.MatchParent,AbsListView.LayoutParams.WrapContent);


            holder = view.Tag as FavouritePoisAdapterViewHolder;
            // The placeholder is set on every bind, so a reused row never keeps another point's picture.
            holder.Image.SetImageResource(Resource.Drawable.route);
            holder.Title.Text = entry.POI.poiTitle;
            holder.Position = position;
                
            // A download task starts on each bind. It is given the image view, the point id, the
            // image, and the holder with its position.
            new AdapterImageDownload(holder.Image, entry.POI.poiID.ToString(), baseFragment, entry.POI.poiImage, true, position, holder).Execute(new string[]{entry.POI.poiImage});

            // In edit mode the remove button is reset to hidden and unselected, so a rebound row
            // starts closed. Outside edit mode only the arrow is shown.
            if (EditMode)
            {
                holder.RemoveImage.Visibility = ViewStates.Visible;
                holder.ArrowImage.Visibility = ViewStates.Gone;
                holder.DragImage.Visibility = ViewStates.Visible;
                holder.RemoveButton.Selected = false;
                holder.RemoveButton.Visibility = ViewStates.Gone;
            }
            else
            {
                holder.RemoveImage.Visibility = ViewStates.Gone;
                holder.RemoveButton.Visibility = ViewStates.Gone;
                holder.ArrowImage.Visibility = ViewStates.Visible;
                holder.DragImage.Visibility = ViewStates.Gone;
            }

            return view;
        }

        public void RemoveClick(object sender, System.EventArgs e)
        {
            ((ImageView)sender).Selected = !((ImageView)sender).Selected;
            // The remove icon's selection has just been toggled. The loop below climbs from the
            // icon to the ListView's direct child, which is the row holding the button and drag
            // handle to swap.
            global::Android.Views.View container = (global::Android.Views.View)sender;
            global::Android.Views.View current = (global::Android.Views.View)((ImageView)sender).Parent;

            while (!(current is ListView))
            {
                container = current;
                current = (global::Android.Views.View)container.Parent;
            }

            global::Android.Widget.Button listButton = container.FindViewById<Button>(Resource.Id.routerListItemRemoveButton);
            global::Android.Widget.ImageView listImage = container.FindViewById<global::Android.Widget.ImageView>(Resource.Id.routerListItemDragImage);

            // Opening: if another row is open, its button is hidden, its drag handle shown and its
            // icon deselected. Then this row's button replaces its drag handle, and this row
            // becomes the open one.
            if (((ImageView)sender).Selected)
            {
                if (EditButtonShow != null)
                {
                    EditButtonShow.Visibility = ViewStates.Gone;
                    SelectedList.Visibility = ViewStates.Visible;
                    SelectedButton.Selected = false;
                }

                listButton.Visibility = ViewStates.Visible;
                listImage.Visibility = ViewStates.Gone;

                EditButtonShow = listButton;
                SelectedList = listImage;
                SelectedButton = (ImageView) sender;
            }
            else
            {
                // Closing: the remove button is hidden and the drag handle recorded when the row
                // opened is shown again. The open-row fields are cleared, except SelectedList.
                listButton.Visibility = ViewStates.Gone;
                SelectedButton.Selected = false;
                SelectedList.Visibility = ViewStates.Visible;

                EditButtonShow = null;
                SelectedButton = null;
            }
        }

        public void RemoveButtonClick(object sender, System.EventArgs e) 
        {
            // Without a subscriber the press is ignored. Otherwise the row's position is found by
            // the same climb to the ListView and passed to RemovePoi.
            if (RemovePoi != null) 
            {
                
                global::Android.Views.View container = (global::Android.Views.View)sender;
                global::Android.Views.View current = (global::Android.Views.View)((global::Android.Widget.Button)sender).Parent;

                while (!(current is ListView))
                {
                    container = current;
                    current = (global::Android.Views.View)container.Parent;
                }

                int position = ((ListView)current).GetPositionForView(container);
                Log.Info("FavouritePoisAdapter", string.Format("Remove position {0}", position));

                RemovePoi(position);
            }
        }

        public void ClickItem (object sender, System.EventArgs e)
        {
            // Taps are ignored in edit mode. Otherwise the container's parent is marked selected,
            // and the tapped point is looked up by the row's list position.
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

                if (ClickPOI != null)
                {
                    ClickPOI(Items[position]);
                }
            }
        }


    }

    internal class FavouritePoisAdapterViewHolder : ViewHolder
    {
        public LinearLayout Container { get; set; }
        public TextView Title { get; set; }
        public ImageView Image { get; set; }
        public ImageView RemoveImage { get; set; }
        public ImageView ArrowImage { get; set; }
        public ImageView DragImage { get; set; }
        public Button RemoveButton { get; set; }

    }
}
