// Stand-in of the Google Play services maps API (Android.Gms.Maps): SupportMapFragment and its GoogleMap, which keeps
// its markers, polylines and camera and turns lat/lng into screen points linearly (256 px per 360 degrees at zoom 0).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Gms.Maps
{
    public sealed partial class GoogleMap : Java.Lang.Object
    {
        readonly List<Marker> markers = new List<Marker>();
        readonly List<Polyline> polylines = new List<Polyline>();
        IInfoWindowAdapter infoAdapter;
        IOnCameraChangeListener cameraListener;
        int nextId;

        internal GoogleMap(View view) { MapView = view; CameraPosition = new CameraPosition(new LatLng(0, 0), 2, 0, 0); }

        /// <summary>The view the map is drawn in (its size is the map's).</summary>
        public View MapView { get; private set; }
        public CameraPosition CameraPosition { get; private set; }
        public IList<Marker> Markers { get { return markers.ToList(); } }
        public IList<Polyline> Polylines { get { return polylines.ToList(); } }
        public bool MyLocationEnabled { get; set; }
        public UiSettings UiSettings { get; } = new UiSettings();
        public Android.Locations.Location MyLocation
        {
            get { return MyLocationEnabled ? Android.Locations.LocationManager.Instance.GetLastKnownLocation(Android.Locations.LocationManager.GpsProvider) : null; }
        }
        public Projection Projection { get { return new Projection(this); } }

        public event EventHandler<MarkerClickEventArgs> MarkerClick;
        public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick;
        public event EventHandler<CameraChangeEventArgs> CameraChange;

        internal int Width { get { return MapView.Width > 0 ? MapView.Width : Android.Views.WindowManager.Instance.DefaultDisplay.Width; } }
        internal int Height { get { return MapView.Height > 0 ? MapView.Height : Android.Views.WindowManager.Instance.DefaultDisplay.Height; } }
        internal double DegreesPerPixel { get { return 360.0 / (256 * Math.Pow(2, CameraPosition.Zoom)); } }

        public Marker AddMarker(MarkerOptions options)
        {
            var m = new Marker(this, options, nextId++);
            markers.Add(m);
            return m;
        }

        public Polyline AddPolyline(PolylineOptions options)
        {
            var p = new Polyline(this, options);
            polylines.Add(p);
            return p;
        }

        internal void Remove(Marker m) { markers.Remove(m); }
        internal void Remove(Polyline p) { polylines.Remove(p); }

        public void Clear() { markers.Clear(); polylines.Clear(); }
        public void SetInfoWindowAdapter(IInfoWindowAdapter adapter) { infoAdapter = adapter; }
        public void SetOnCameraChangeListener(IOnCameraChangeListener listener) { cameraListener = listener; }

        public void MoveCamera(CameraUpdate update) { Move(update); }
        public void AnimateCamera(CameraUpdate update) { Move(update); }

        void Move(CameraUpdate update)
        {
            CameraPosition = update.Apply(this);
            CameraChanged();
        }

        /// <summary>Tells the camera listeners of the camera position, through the UI queue.</summary>
        internal void CameraChanged()
        {
            var position = CameraPosition;
            Android.OS.Looper.MainLooper.Post(() =>
            {
                if (cameraListener != null)
                    cameraListener.OnCameraChange(position);
                if (CameraChange != null)
                    CameraChange(this, new CameraChangeEventArgs(position));
            });
        }

        /// <summary>A tap on a marker: MarkerClick handlers first; if none takes it, the info window opens, and a tap
        /// on an open info window raises InfoWindowClick.</summary>
        public void Tap(Marker marker)
        {
            if (marker.IsInfoWindowShown)
            {
                if (InfoWindowClick != null)
                    InfoWindowClick(this, new InfoWindowClickEventArgs(marker));
                return;
            }
            if (MarkerClick != null)
            {
                var e = new MarkerClickEventArgs(marker);
                MarkerClick(this, e);
                if (e.Handled)
                    return;
            }
            foreach (var m in markers)
                m.HideInfoWindow();
            if (infoAdapter == null || infoAdapter.GetInfoWindow(marker) != null || infoAdapter.GetInfoContents(marker) != null || !string.IsNullOrEmpty(marker.Title))
                marker.ShowInfoWindow();
        }

        public interface IInfoWindowAdapter : Android.Runtime.IJavaObject
        {
            View GetInfoContents(Marker p0);
            View GetInfoWindow(Marker p0);
        }

        public interface IOnCameraChangeListener : Android.Runtime.IJavaObject
        {
            void OnCameraChange(CameraPosition p0);
        }

        public class MarkerClickEventArgs : EventArgs
        {
            public MarkerClickEventArgs(Marker p0) { P0 = p0; Handled = true; }
            public Marker P0 { get; private set; }
            public bool Handled { get; set; }
        }

        public class InfoWindowClickEventArgs : EventArgs
        {
            public InfoWindowClickEventArgs(Marker p0) { P0 = p0; }
            public Marker P0 { get; private set; }
        }

        public class CameraChangeEventArgs : EventArgs
        {
            public CameraChangeEventArgs(CameraPosition p0) { P0 = p0; }
            public CameraPosition P0 { get; private set; }
        }
    }

    public sealed partial class UiSettings : Java.Lang.Object
    {
        public bool MyLocationButtonEnabled { get; set; } = true;
    }

    /// <summary>Lat/lng of the map view's points, linear in latitude and longitude around the camera target.</summary>
    public sealed partial class Projection : Java.Lang.Object
    {
        readonly GoogleMap map;
        internal Projection(GoogleMap map) { this.map = map; }

        public LatLng FromScreenLocation(Android.Graphics.Point p)
        {
            var t = map.CameraPosition.Target;
            double d = map.DegreesPerPixel;
            return new LatLng(t.Latitude - (p.Y - map.Height / 2.0) * d, t.Longitude + (p.X - map.Width / 2.0) * d);
        }

        public VisibleRegion VisibleRegion
        {
            get
            {
                return new VisibleRegion(new LatLngBounds(FromScreenLocation(new Android.Graphics.Point(0, map.Height)), FromScreenLocation(new Android.Graphics.Point(map.Width, 0))));
            }
        }
    }

    public sealed partial class CameraUpdate : Java.Lang.Object
    {
        internal Func<GoogleMap, CameraPosition> Apply;
    }

    public static partial class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLng(LatLng latLng)
        {
            return new CameraUpdate { Apply = m => new CameraPosition(latLng, m.CameraPosition.Zoom, 0, 0) };
        }

        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom)
        {
            return new CameraUpdate { Apply = m => new CameraPosition(latLng, zoom, 0, 0) };
        }

        /// <summary>The camera that shows the bounds inside the map less the padding: its centre, at the largest zoom that fits.</summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding)
        {
            return new CameraUpdate
            {
                Apply = m =>
                {
                    double w = Math.Max(1, m.Width - 2 * padding), h = Math.Max(1, m.Height - 2 * padding);
                    double dLng = Math.Max(1e-9, bounds.Northeast.Longitude - bounds.Southwest.Longitude), dLat = Math.Max(1e-9, bounds.Northeast.Latitude - bounds.Southwest.Latitude);
                    double zoom = Math.Log(Math.Min(w * 360 / (256 * dLng), h * 360 / (256 * dLat)), 2);
                    return new CameraPosition(bounds.Center, (float)Math.Max(0, Math.Min(21, zoom)), 0, 0);
                }
            };
        }
    }

    /// <summary>The view of a map on screen.</summary>
    public partial class MapView : FrameLayout
    {
        public MapView(Context context) : base(context)
        {
            Map = new GoogleMap(this);
            // the first layout of the map on screen: its first camera change, as Android's map gives
            Android.OS.Looper.MainLooper.AddIdleHandler(() =>
            {
                var a = Android.App.ActivityThread.Current;
                if (a == null || !IsShown || RootView != a.Window.DecorView)
                    return true;
                Map.CameraChanged();
                return false;
            });
        }
        public GoogleMap Map { get; private set; }
    }

    [Android.Runtime.Register("com/google/android/gms/maps/SupportMapFragment")]
    public partial class SupportMapFragment : Fragment
    {
        MapView view;

        /// <summary>The fragment's map, once its view exists.</summary>
        public GoogleMap Map { get { return view == null ? null : view.Map; } }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return view ?? (view = new MapView(Activity));
        }
    }
}
