// Stand-in of Android.Locations: Location (with the WGS84 distance) and the LocationManager, which delivers each
// fix the device runner is given (Deliver) to the listeners on the UI thread, until they are removed.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Locations
{
    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }
    public enum GpsEvent { Started = 1, Stopped = 2, FirstFix = 3, SatelliteStatus = 4 }

    public interface ILocationListener : Android.Runtime.IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public partial class GpsStatus : Java.Lang.Object
    {
        public interface IListener : Android.Runtime.IJavaObject
        {
            void OnGpsStatusChanged(GpsEvent e);
        }
    }

    public partial class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }
        public Location(Location l) { Provider = l.Provider; Latitude = l.Latitude; Longitude = l.Longitude;  }

        public string Provider { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>Distance in metres on the WGS84 sphere approximation (haversine, mean radius).</summary>
        public static void DistanceBetween(double startLatitude, double startLongitude, double endLatitude, double endLongitude, float[] results)
        {
            const double R = 6371008.8;
            double f1 = startLatitude * Math.PI / 180, f2 = endLatitude * Math.PI / 180;
            double df = f2 - f1, dl = (endLongitude - startLongitude) * Math.PI / 180;
            double a = Math.Sin(df / 2) * Math.Sin(df / 2) + Math.Cos(f1) * Math.Cos(f2) * Math.Sin(dl / 2) * Math.Sin(dl / 2);
            results[0] = (float)(R * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)));
        }
    }

    public partial class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public static readonly LocationManager Instance = new LocationManager();
        static readonly List<ILocationListener> listeners = new List<ILocationListener>();
        static readonly List<GpsStatus.IListener> gpsListeners = new List<GpsStatus.IListener>();
        static Location last;

        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            lock (listeners) if (!listeners.Contains(listener)) listeners.Add(listener);
        }

        public void RemoveUpdates(ILocationListener listener) { lock (listeners) listeners.Remove(listener); }
        public bool AddGpsStatusListener(GpsStatus.IListener listener) { lock (listeners) if (!gpsListeners.Contains(listener)) gpsListeners.Add(listener); return true; }
        public void RemoveGpsStatusListener(GpsStatus.IListener listener) { lock (listeners) gpsListeners.Remove(listener); }
        public GpsStatus GetGpsStatus(GpsStatus status) { return status ?? new GpsStatus(); }
        public Location GetLastKnownLocation(string provider) { return last == null ? null : new Location(last); }

        /// <summary>A GPS fix: posted to every listener on the UI queue.</summary>
        public static void Deliver(double latitude, double longitude)
        {
            var fix = new Location(GpsProvider) { Latitude = latitude, Longitude = longitude };
            last = fix;
            Looper.MainLooper.Post(() =>
            {
                ILocationListener[] ls;
                lock (listeners) ls = listeners.ToArray();
                foreach (var l in ls)
                    l.OnLocationChanged(new Location(fix));
            });
        }

        /// <summary>True while a listener asks for fixes: the GPS is on, and the phone shows its location icon.</summary>
        public static bool GpsOn { get { lock (listeners) return listeners.Count > 0; } }

        /// <summary>Forgets every listener (a new phone).</summary>
        public static void Reset() { lock (listeners) { listeners.Clear(); gpsListeners.Clear(); } last = null; }
    }
}
