/*
 * Draws marker bitmaps for the map, sized from the base dimensions in Constants multiplied by the
 * screen density. The route-point methods paint a text label on an enabled (green) or disabled
 * (grey) background. The text size is grown one unit at a time until the label fills a set share
 * of the icon width, and the label is then centred. The cluster method sizes its text against a
 * fixed three-character string, so every count is drawn at the same size. GetPoi picks one of
 * eight icons from a numeric type string.
 */
using Android.Content;
using Android.Graphics;
using Prilavex.Android.Util;

namespace Prilavex.Android.Helpers
{
	public class BitmapHelper
	{
		public BitmapHelper() { }

		public static Bitmap GetRouteSpecialPoint(Context context, string text)
		{
			Paint paint = new Paint(PaintFlags.FilterBitmap);
			paint.AntiAlias = true;
			paint.Dither = true;
			paint.SetStyle(Paint.Style.Fill);
			paint.Color = Color.Argb(255, 32, 128, 63);
			paint.TextSize = 1.0f;
			paint.SetTypeface(Typeface.DefaultBold);

			// At a density scale of 2.0 the icon is 84 by 128 pixels.
			var iconWidth = (int)(Constants.ROUTE_ICON_WIDTH * ScaleManager.GetDensityScale(context));
			var iconHeight = (int)(Constants.ROUTE_ICON_HEIGHT * ScaleManager.GetDensityScale(context));

			// The loop starts at text size 1 and grows until the label is at least 60% of the icon
			// width; at 84 pixels wide, that means 50.4 pixels or more.
			float startSize = paint.MeasureText(text);
			while (startSize < (iconWidth * 0.6))
			{
				paint.TextSize = paint.TextSize + 1;
				startSize = paint.MeasureText(text);
			}

			Rect rect = new Rect(0, 0, iconWidth, iconHeight);
			Bitmap overlay = Bitmap.CreateBitmap(iconWidth, iconHeight, Bitmap.Config.Argb8888);
			Canvas canvas = new Canvas(overlay);

			canvas.DrawBitmap(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.points_frontal), null, rect, paint);
			// x centres the label horizontally. Because ascent is negative, subtracting half of
			// (descent + ascent) moves the baseline so the glyphs are centred on y = iconWidth /
			// 2, which lies in the upper part of the taller icon.
			canvas.DrawText(text, (iconWidth - startSize) / 2, iconWidth / 2 - ((paint.Descent() + paint.Ascent()) / 2), paint);
			return overlay;
		}

		public static Bitmap GetRouteSpecialPointDisable(Context context, string text)
		{
			Paint paint = new Paint(PaintFlags.FilterBitmap);
			paint.AntiAlias = true;
			paint.Dither = true;
			paint.SetStyle(Paint.Style.Fill);
			// The drawing and sizing match GetRouteSpecialPoint; only this grey colour and the
			// disabled background differ.
			paint.Color = Color.Argb(255, 115, 115, 115);
			paint.TextSize = 1.0f;
			paint.SetTypeface(Typeface.DefaultBold);

			var iconWidth = (int)(Constants.ROUTE_ICON_WIDTH * ScaleManager.GetDensityScale(context));
			var iconHeight = (int)(Constants.ROUTE_ICON_HEIGHT * ScaleManager.GetDensityScale(context));

			float startSize = paint.MeasureText(text);
			while (startSize < (iconWidth * 0.6))
			{
				paint.TextSize = paint.TextSize + 1;
				startSize = paint.MeasureText(text);
			}

			Rect rect = new Rect(0, 0, iconWidth, iconHeight);
			Bitmap overlay = Bitmap.CreateBitmap(iconWidth, iconHeight, Bitmap.Config.Argb8888);
			Canvas canvas = new Canvas(overlay);

			canvas.DrawBitmap(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.points_frontal_disable), null, rect, paint);
			canvas.DrawText(text, (iconWidth - startSize) / 2, iconWidth / 2 - ((paint.Descent() + paint.Ascent()) / 2), paint);
			return overlay;
		}

		public static Bitmap GetClusterMarker(Context context, string text)
		{
			// The text size is fitted to "000", so counts of one to three digits all share one
			// font size.
			string mText = "000";
			Paint paint = new Paint(PaintFlags.FilterBitmap);
			paint.AntiAlias = true;
			paint.Dither = true;
			paint.SetStyle(Paint.Style.Fill);
			paint.Color = Color.White;
			paint.TextSize = 1.0f;
			paint.SetTypeface(Typeface.DefaultBold);

			var iconWidth = (int)(Constants.ROUTE_CLUSTER_SIZE * ScaleManager.GetDensityScale(context));
			var iconHeight = (int)(Constants.ROUTE_CLUSTER_SIZE * ScaleManager.GetDensityScale(context));

			float startSize = paint.MeasureText(text);
			// Cluster text fills 40% of the width; at a scale of 2.0 the icon is 180 pixels
			// square, so "000" must measure at least 72 pixels.
			while (startSize < (iconWidth * 0.4))
			{
				paint.TextSize = paint.TextSize + 1;
				startSize = paint.MeasureText(mText);
			}

			// The size was fitted to "000", so the actual text is measured again here in order to
			// centre it.
			startSize = paint.MeasureText(text);
			Rect rect = new Rect(0, 0, iconWidth, iconHeight);
			Bitmap overlay = Bitmap.CreateBitmap(iconWidth, iconHeight, Bitmap.Config.Argb8888);
			Canvas canvas = new Canvas(overlay);

			canvas.DrawBitmap(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.cluster_over), null, rect, paint);
			canvas.DrawText(text, (iconWidth - startSize) / 2, iconWidth / 2 - ((paint.Descent() + paint.Ascent()) / 2), paint);
			return overlay;
		}

		public static Bitmap GetPoi(Context context, string poiType)
		{
			Paint paint = new Paint(PaintFlags.FilterBitmap);

			// A non-numeric string makes Convert.ToInt32 throw a FormatException. A null string
			// converts to 0, which then reaches the default case.
			var type = System.Convert.ToInt32(poiType);

			var iconWidth = (int)(Constants.ROUTE_ICON_WIDTH * ScaleManager.GetDensityScale(context));
			var iconHeight = (int)(Constants.ROUTE_ICON_HEIGHT * ScaleManager.GetDensityScale(context));

			Rect rect = new Rect(0, 0, iconWidth, iconHeight);
			Bitmap overlay = Bitmap.CreateBitmap(iconWidth, iconHeight, Bitmap.Config.Argb8888);
			Canvas canvas = new Canvas(overlay);

			paint.AntiAlias = true;
			paint.Dither = true;

			switch (type)
			{
				case 1:
					canvas.DrawBitmap(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.poi_1), null, rect, paint);
					break;
				case 2:
					canvas.DrawBitmap(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.poi_2), null, rect, paint);
					break;
				case 3:
					canvas.DrawBitmap(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.poi_3), null, rect, paint);
					break;
				case 4:
					canvas.DrawBitmap(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.poi_4), null, rect, paint);
					break;
				case 5:
					canvas.DrawBitmap(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.poi_5), null, rect, paint);
					break;
				case 6:
					canvas.DrawBitmap(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.poi_6), null, rect, paint);
					break;
				case 7:
					canvas.DrawBitmap(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.poi_7), null, rect, paint);
					break;
				case 8:
					canvas.DrawBitmap(BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.poi_8), null, rect, paint);
					break;
				// Any type outside 1 to 8 throws an exception instead of returning a blank bitmap.
				default:
					throw new System.InvalidOperationException();
			}
			return overlay;
		}
	}
}
