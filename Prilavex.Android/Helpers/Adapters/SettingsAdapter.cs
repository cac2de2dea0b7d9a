/*
 * Fills the settings list with three kinds of row: section headers, point-of-interest types with
 * an icon and a toggle, and social network entries. GetView disposes any recycled view and builds
 * a new row every time, inflating the layout that matches the item. Toggle changes write the new
 * state into the PoiType and pass it to SavePoints. A tap on a social row calls that SocialMedia's
 * OnClick with the item itself.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Prilavex.Model;

namespace Prilavex.Android.Helpers.Adapters
{
	public class SettingsAdapter : ArrayAdapter<ListHeaderItem>
	{
		private int _templateResource;
		private Activity Activity;
		/// <summary>
		/// Called with the changed PoiType after its Status has been updated from the toggle.
		/// </summary>
		public Action<PoiType> SavePoints;

		public SettingsAdapter(Activity context, int resource, List<ListHeaderItem> items)
			: base(context, resource, items)
		{
			_templateResource = resource;
			Activity = context;
		}

		public void SavePointsEvent(object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			var v = ((View)sender);
			View row = (View)((ToggleButton)sender).Parent;
			while (!(row is ListView))
			{
				v = row;
				row = (View)v.Parent;
			}
			// The position comes from the ListView, found by walking up from the toggle, and
			// selects the adapter item whose Object is cast to PoiType.
			var position = ((ListView)row).GetPositionForView(v);
			PoiType item = GetItem(position).Object as PoiType;
			item.Status = ((ToggleButton)sender).Checked;
			
			if (SavePoints != null)
				SavePoints(item);
		}

		private void NewView(ref LinearLayout cellView, ListHeaderItem currentItem)
		{
			// A new LinearLayout is created for every row, and the chosen layout is inflated into
			// it with attachToRoot set to true.
			cellView = new LinearLayout(Context);
			var layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);

			if (currentItem.isHeader)
				layoutInflater.Inflate(Resource.Layout.ListHeaderRow, cellView, true);
			else if (currentItem.Object is PoiType)
				layoutInflater.Inflate(Resource.Layout.PoiRow, cellView, true);
			else
			{
				layoutInflater.Inflate(Resource.Layout.SocialMediaRow, cellView, true);
				var back = cellView.FindViewById<LinearLayout>(Resource.Id.social_media_row);
				back.Click += SocialClick;
			}
		}

		public void SocialClick(object sender, EventArgs e)
		{
			var v = ((View)sender);
			// The loop stops on the ListView's direct child, so the selected view and the position
			// lookup both refer to the whole row.
			while (!(v.Parent is ListView))
				v = (View)v.Parent;
			v.Selected = true;
			var position = ((ListView)v.Parent).GetPositionForView(v);
			ListHeaderItem item = GetItem(position);
			((SocialMedia)item.Object).OnClick(((SocialMedia)item.Object));
		}


		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var view = default(LinearLayout);

			var currentItem = GetItem(position);
			// The recycled view is disposed rather than reused, so every row is inflated fresh and
			// each toggle gets exactly one CheckedChange subscription.
			if (convertView != null)
				convertView.Dispose();
			NewView(ref view, currentItem);

			if (currentItem.isHeader)
			{
				var title = view.FindViewById<TextView>(Resource.Id.list_item_section_text);
				title.Text = (string)currentItem.Object;
			} else if (currentItem.Object is PoiType)
			{
				var poiTitle = view.FindViewById<TextView>(Resource.Id.row_poi_name);
				if (poiTitle != null)
				{
					poiTitle.Text = ((PoiType)currentItem.Object).Title;
				}
				var image = view.FindViewById<ImageView>(Resource.Id.row_poi_image);
				if (image != null)
				{
					// Icons are read from the app's assets under "points/"; for example, an
					// ImagePath of "bike.png" opens "points/bike.png".
					using (var imageFromAssetsFile = Activity.Assets.Open("points/" + ((PoiType)currentItem.Object).ImagePath))
					{

						var options = new BitmapFactory.Options
										   {
											   InDither = false,
											   InPurgeable = true,
											   InInputShareable = true
										   };

						var bitmap = BitmapFactory.DecodeStream(imageFromAssetsFile, null, options);
						image.SetImageBitmap(bitmap);
					}
				}
				var toggle = view.FindViewById<ToggleButton>(Resource.Id.show_poi);
				if (toggle != null)
				{
					// The initial state is set before CheckedChange is subscribed, so binding a
					// row does not trigger SavePoints.
					toggle.Checked = ((PoiType)currentItem.Object).Status;
					toggle.CheckedChange += SavePointsEvent;
				}
			}
			else
			{
				// Social rows reuse the row_poi_name id for their title.
				var title = view.FindViewById<TextView>(Resource.Id.row_poi_name);
				if (title != null)
				{
					title.Text = ((SocialMedia)currentItem.Object).Name;
				}
			}
			return view;
		}
	}
}
