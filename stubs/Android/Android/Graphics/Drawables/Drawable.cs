// Stand-in of Android.Graphics.Drawables (Drawable, ShapeDrawable with its ShaderFactory, PaintDrawable) and Drawables.Shapes.Shape: drawables keep what they are made of; nothing is drawn.
using Android.Graphics.Drawables.Shapes;

namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable : Java.Lang.Object
    {
        public Rect Bounds { get; private set; } = new Rect();
        public virtual void Draw(Canvas canvas) { }
    }

    public partial class ShapeDrawable : Drawable
    {
        public ShapeDrawable() { Paint = new Paint(); }
        public ShapeDrawable(Shape shape) : this() { Shape = shape; }

        public Shape Shape { get; set; }
        public Paint Paint { get; private set; }

        public override void Draw(Canvas canvas)
        {
            if (Shape != null)
                OnDraw(Shape, canvas, Paint);
        }

        protected virtual void OnDraw(Shape shape, Canvas canvas, Paint paint) { shape.Draw(canvas, paint); }

        public abstract partial class ShaderFactory : Java.Lang.Object
        {
            public abstract Shader Resize(int width, int height);
        }
    }

    public partial class PaintDrawable : ShapeDrawable
    {
        public PaintDrawable() { }
        public PaintDrawable(Color color) { Paint.Color = color; }
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public abstract partial class Shape : Java.Lang.Object
    {
        public float Width { get; private set; }
        public float Height { get; private set; }
        public void Resize(float width, float height) { Width = width; Height = height; }
        public abstract void Draw(Canvas canvas, Paint paint);
    }
}
