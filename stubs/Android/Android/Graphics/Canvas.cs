// Stand-in of Android.Graphics Canvas, Paint, Rect, RectF, Matrix, Shader, LinearGradient and Typeface:
// the stand-in phone draws nothing, but text is measured (a glyph is 0.6 of the text size wide).
using System;

namespace Android.Graphics
{
    [Flags] public enum PaintFlags { AntiAlias = 1, FilterBitmap = 2, Dither = 4 }

    public partial class Paint : Java.Lang.Object
    {
        public Paint() { }
        public Paint(PaintFlags flags) { AntiAlias = (flags & PaintFlags.AntiAlias) != 0; }

        public enum Style { Fill, Stroke, FillAndStroke }

        public bool AntiAlias { get; set; }
        public bool Dither { get; set; }
        public Color Color { get; set; }
        public float TextSize { get; set; } = 12;
        public float StrokeWidth { get; set; }
        public Typeface Typeface { get; private set; }

        public void SetStyle(Style style) { }
        public Typeface SetTypeface(Typeface typeface) { Typeface = typeface; return typeface; }
        public float MeasureText(string text) { return text == null ? 0 : text.Length * TextSize * 0.6f; }
        public float Ascent() { return -0.93f * TextSize; }
        public float Descent() { return 0.24f * TextSize; }
    }

    public partial class Canvas : Java.Lang.Object
    {
        public Canvas() { ClipBounds = new Rect(); }
        public Canvas(Bitmap bitmap) { ClipBounds = new Rect(0, 0, bitmap.Width, bitmap.Height); }

        public Rect ClipBounds { get; private set; }
        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
        public void DrawText(string text, float x, float y, Paint paint) { }
        public void Concat(Matrix matrix) { }
    }

    public partial class Rect : Java.Lang.Object
    {
        public Rect() { }
        public Rect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
        public int Width() { return Right - Left; }
        public int Height() { return Bottom - Top; }
    }

    public partial class RectF : Java.Lang.Object
    {
        public RectF() { }
        public RectF(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
    }

    public partial class Matrix : Java.Lang.Object
    {
        public enum ScaleToFit { Fill, Start, Center, End }
        public bool SetRectToRect(RectF src, RectF dst, ScaleToFit stf) { return true; }
    }

    public partial class Shader : Java.Lang.Object
    {
        public enum TileMode { Clamp, Repeat, Mirror }
    }

    public partial class LinearGradient : Shader
    {
        public LinearGradient(float x0, float y0, float x1, float y1, int[] colors, float[] positions, TileMode tile) { }
    }

    public partial class Typeface : Java.Lang.Object
    {
        readonly string name;
        Typeface(string name) { this.name = name; }
        public static readonly Typeface Default = new Typeface("sans-serif");
        public static readonly Typeface DefaultBold = new Typeface("sans-serif-bold");
        public override string ToString() { return name; }
    }
}
