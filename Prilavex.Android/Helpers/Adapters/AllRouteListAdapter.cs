/*
 * Binds a list of routes to rows of a drag-sortable list, filling each row's title, region name,
 * picture and one option column chosen by the list type. Rows are read from routeList rather than
 * from a cursor. The base adapter's cursor-position mapping turns a displayed position into a list
 * index. Row views are inflated once, cached in a holder stored in the view's tag, and rebound on
 * reuse. A tap walks up to the hosting ListView to find the row and hands the matching route to
 * ClickRoute.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Java.Lang;
using Android.Graphics;
using Android.Graphics.Drawables;

using Prilavex.Android.Controllers;
using Prilavex.Android.Interfaces;
using Prilavex.Android.Fragments;
using Prilavex.Android.Helpers.Task;
using Prilavex.Model.Android;
using Prilavex.Model;
using Android.Support.V4.App;
using Prilavex.Android.Helpers.ControllsModel;
using Prilavex.Android.Activities;
using Prilavex.Lib.Android.Handlers;
using Com.Selvanor.Android.Dslv;

namespace Prilavex.Android.Helpers.Adapters
{
    public class AllRouteListAdapter : SimpleDragSortCursorAdapter 
    {
        private readonly BaseFragment baseFragment;
        private readonly int resId;
        private readonly List<Route> routeList;
        /// <summary>
        /// Chooses what the option column shows: distance for LENGTH, price for PRICE.
        /// </summary>
        private readonly AllRouteListFragment.AllRouteListFragmentType type;
        /// <summary>
        /// Called with the tapped route; when unset, a tap only marks the row selected.
        /// </summary>
        public Action<Route> ClickRoute;

        public AllRouteListAdapter(BaseFragment baseFragment, int resId, List<Route> routeList, AllRouteListFragment.AllRouteListFragmentType type)
            : base(baseFragment.Activity, resId, null, new string[]{}, new int[]{})
        {
            this.baseFragment = baseFragment;
            this.resId = resId;
            this.routeList = routeList;
            this.type = type;
        }

        public override global::Android.Views.View GetView(int position, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent)
        {
            // The displayed position is mapped to the underlying index, so after rows are dragged
            // each row still reads its own route from routeList.
            int id = this.GetCursorPosition(position);
            Route entry = routeList [id];
            if (entry == null)
            {
                throw new InvalidOperationException();
            }

            AllRouteListAdapterViewHolder holder = null;
            global::Android.Views.View view = convertView; // re-use an existing view, if one is available

            if (view == null) // otherwise create a new one
            {
                LayoutInflater inflater = LayoutInflater.From(baseFragment.Activity);
                view = inflater.Inflate(this.resId, null);
                holder = new AllRouteListAdapterViewHolder();
                holder.Container = view.FindViewById<LinearLayout>(Resource.Id.routeListItemContainer);
                holder.Title = view.FindViewById<TextView>(Resource.Id.generalListTitle);
                holder.Description = view.FindViewById<TextView>(Resource.Id.generalListDescription);
                holder.Option = view.FindViewById<TextView>(Resource.Id.generallistoption);
                holder.Image = view.FindViewById<global::Android.Widget.ImageView>(Resource.Id.routeListItemImage);

                // The handler is attached only when the row is first created, so a recycled row
                // keeps a single handler. The position is looked up at click time rather than
                // captured, because the view may later show another route.
                holder.Container.Click += new System.EventHandler(ClickItem);


                view.Tag = holder;
            }
      
            holder = view.Tag as AllRouteListAdapterViewHolder;
            // The placeholder is set on every bind, so a reused row never keeps another route's picture.
            holder.Image.SetImageResource(Resource.Drawable.route);
            holder.Title.Text = entry.Title;
            holder.Position = position;

            // The hosting activity turns the region code into a display name; it is reached
            // through the adapter's context.
            holder.Description.Text = ((BaseActivity)base.MContext).GetRegionName(entry.Region);
            
            // A download task is started on every bind. It is given the image view, the route id,
            // the picture, and the holder with its position.
            new AdapterImageDownload(holder.Image, entry.RouteId.ToString(), baseFragment, entry.Picture, true, position, holder).Execute(new string[]{entry.Picture});

            // Example: with LENGTH and a distance of 12.5 the option reads "12.5 km". With PRICE,
            // a price of "15" reads "€15", and an empty or null price shows a string resource
            // instead. Other types leave the option text untouched.
            switch (type)
            {
                case AllRouteListFragment.AllRouteListFragmentType.LENGTH :
                    {
                        holder.Option.Text = entry.Distance + " km";
                        break;
                    }
                case AllRouteListFragment.AllRouteListFragmentType.PRICE :
                {
                    holder.Option.Text = string.IsNullOrEmpty(entry.Price) ? this.baseFragment.Resources.GetString(Resource.String.y) : string.Format("€{0}", entry.Price);
                    break;
                }
            }

            return view;
        }

        void ClickItem(object sender, System.EventArgs e)
        {
            global::Android.Views.View container = sender as global::Android.Views.View;
            if (container != null) 
            {
                container.Selected = true;

                global::Android.Views.View current = container.Parent as global::Android.Views.View;
                if (current != null) 
                {
                    // Climbs from the tapped container to the ListView's direct child, the row
                    // view, whose position the list can report.
                    while (!(current is ListView)) {
                        container = current;
                        current = container.Parent as global::Android.Views.View;
                    }
                }

                int position = ((ListView)current).GetPositionForView(container);

                if (ClickRoute != null) 
                {
                    // The list position goes through the same mapping as in GetView, so the route
                    // passed matches the row the user sees.
                    ClickRoute(routeList[this.GetCursorPosition(position)]);
                }
            }
        }
    }

    internal class AllRouteListAdapterViewHolder : ViewHolder
    {
        public LinearLayout Container { get; set; }
        public TextView Title { get; set; }
        public TextView Description { get; set; }
        public TextView Option { get; set; }
        public ImageView Image { get; set; }
        
    }
}
