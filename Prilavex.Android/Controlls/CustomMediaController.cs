/*
 * The sound controller of route and point screens; it tells when it is shown and hidden, so that
 * the screen can make room for it.
 */
using System;
using Android.Content;
using Android.Widget;

namespace Prilavex.Android.Controlls
{
    public class CustomMediaController : MediaController
    {
        public event Action ShowEvent;
        public event Action HideEvent;

        public CustomMediaController(Context context) : base(context)
        {
        }

        public override void Show()
        {
            base.Show();
            if (ShowEvent != null)
                ShowEvent();
        }

        public override void Hide()
        {
            base.Hide();
            if (HideEvent != null)
                HideEvent();
        }
    }
}
