// Stand-in of Android.Widget.MediaController: the play/pause bar of a player control, shown or hidden.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class MediaController : FrameLayout
    {
        IMediaPlayerControl player;

        public MediaController(Context context) : base(context) { }
        public MediaController(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool IsShowing { get; private set; }
        public View Anchor { get; private set; }

        public virtual void SetMediaPlayer(IMediaPlayerControl player) { this.player = player; }
        public virtual void SetAnchorView(View view) { Anchor = view; }
        public virtual void Show() { Show(3000); }
        public virtual void Show(int timeout) { IsShowing = true; }
        public virtual void Hide() { IsShowing = false; }

        public interface IMediaPlayerControl : Android.Runtime.IJavaObject
        {
            int BufferPercentage { get; }
            int CurrentPosition { get; }
            int Duration { get; }
            bool IsPlaying { get; }
            bool CanPause();
            bool CanSeekBackward();
            bool CanSeekForward();
            void Pause();
            void SeekTo(int pos);
            void Start();
        }
    }
}
