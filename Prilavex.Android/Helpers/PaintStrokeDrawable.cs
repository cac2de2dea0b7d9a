/*
 * Draws a shape filled with the drawable's own paint, then outlines it with an anti-aliased stroke
 * paint of the given width and color.
 */
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Graphics.Drawables.Shapes;

namespace Prilavex.Android.Helpers
{
	public class PaintStrokeDrawable : PaintDrawable
	{
		private Paint StrokePaint;
		private float strokeWidth;
		private Color strokeColor;

		public PaintStrokeDrawable (float stroke, Color color)
		{
			StrokePaint = new Paint (PaintFlags.AntiAlias);
			StrokePaint.SetStyle (Paint.Style.Stroke);
			strokeWidth = stroke;
			StrokePaint.StrokeWidth = stroke;
			StrokePaint.Color = color;
		}

		protected override void OnDraw (Shape shape, Canvas canvas, Paint paint)
		{
			shape.Resize (canvas.ClipBounds.Right, canvas.ClipBounds.Bottom);
			shape.Draw (canvas, paint);

			// Maps the full clip rect onto one inset by a third of the stroke width on each side.
			// For example, stroke 6 on a 100x40 clip puts the outline path within 2..98 by 2..38.
			var matrix = new Matrix();
			matrix.SetRectToRect(new RectF(0, 0, canvas.ClipBounds.Right, canvas.ClipBounds.Bottom), 
				new RectF(strokeWidth / 3,
					strokeWidth / 3,
					canvas.ClipBounds.Right - strokeWidth / 3,
					canvas.ClipBounds.Bottom - strokeWidth / 3), Matrix.ScaleToFit.Fill);
			canvas.Concat(matrix);

			shape.Draw (canvas, StrokePaint);
		}
	}
}
