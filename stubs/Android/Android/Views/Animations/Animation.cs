// Stand-in of Android.Views.Animations: an animation loaded from the app's anim resources (nothing moves).
using Android.Content;

namespace Android.Views.Animations
{
    public partial class Animation : Java.Lang.Object
    {
        public Animation(string name) { Name = name; }
        /// <summary>The name of the anim resource it was loaded from.</summary>
        public string Name { get; private set; }
    }

    public static partial class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id)
        {
            string name = context.Resources.NameOf("Animation", id) ?? context.Resources.NameOf("Animator", id);
            if (name == null)
                throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            return new Animation(name);
        }
    }
}
