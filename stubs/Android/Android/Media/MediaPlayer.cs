// Stand-in of Android.Media.MediaPlayer: plays nothing, but records each source it starts (Played) and keeps
// its playing state and position. A player made by Create is prepared already, as on a phone, so a prepared
// listener set on it afterwards is not called.
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.Media
{
    public enum Stream { VoiceCall = 0, System = 1, Ring = 2, Music = 3, Alarm = 4, Notification = 5 }

    public partial class MediaPlayer : Java.Lang.Object
    {
        /// <summary>Every source started on the phone, in order.</summary>
        public static readonly List<string> Played = new List<string>();
        IOnPreparedListener prepared;
        string source;

        public MediaPlayer() { }

        public static MediaPlayer Create(Context context, Android.Net.Uri uri)
        {
            return new MediaPlayer { source = uri.ToString() };
        }

        public bool IsPlaying { get; private set; }
        public int CurrentPosition { get; private set; }
        public int Duration { get { return source == null ? 0 : 60000; } }

        public void SetAudioStreamType(Stream streamtype) { }
        public void SetOnPreparedListener(IOnPreparedListener listener) { prepared = listener; }
        public void Start() { if (!IsPlaying) lock (Played) Played.Add(source); IsPlaying = true; }
        public void Pause() { IsPlaying = false; }
        public void Stop() { IsPlaying = false; CurrentPosition = 0; }
        public void SeekTo(int msec) { CurrentPosition = msec; }
        public void Release() { IsPlaying = false; source = null; }
        public void Reset() { Release(); }

        public interface IOnPreparedListener : Android.Runtime.IJavaObject
        {
            void OnPrepared(MediaPlayer mp);
        }
    }
}
