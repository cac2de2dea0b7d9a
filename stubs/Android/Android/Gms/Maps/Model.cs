// Stand-in of the Google Play services maps model (Android.Gms.Maps.Model): positions, bounds, camera position,
// markers and polylines with their options, and bitmap descriptors.
using System;
using System.Collections.Generic;
using Android.Graphics;

namespace Android.Gms.Maps.Model
{
    public sealed partial class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; private set; }
        public double Longitude { get; private set; }
        public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "lat/lng: ({0},{1})", Latitude, Longitude); }
        public override bool Equals(object o) { var l = o as LatLng; return l != null && l.Latitude == Latitude && l.Longitude == Longitude; }
        public override int GetHashCode() { return Latitude.GetHashCode() ^ Longitude.GetHashCode(); }
    }

    public sealed partial class LatLngBounds : Java.Lang.Object
    {
        public LatLngBounds(LatLng southwest, LatLng northeast) { Southwest = southwest; Northeast = northeast; }
        public LatLng Southwest { get; private set; }
        public LatLng Northeast { get; private set; }
        public LatLng Center { get { return new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2); } }
        public bool Contains(LatLng p)
        {
            return p.Latitude >= Southwest.Latitude && p.Latitude <= Northeast.Latitude && p.Longitude >= Southwest.Longitude && p.Longitude <= Northeast.Longitude;
        }
    }

    public sealed partial class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom, float tilt, float bearing) { Target = target; Zoom = zoom; Tilt = tilt; Bearing = bearing; }
        public LatLng Target { get; private set; }
        public float Zoom { get; private set; }
        public float Tilt { get; private set; }
        public float Bearing { get; private set; }
        public override string ToString() { return "CameraPosition{target=" + Target + ", zoom=" + Zoom + "}"; }
    }

    public sealed partial class VisibleRegion : Java.Lang.Object
    {
        internal VisibleRegion(LatLngBounds bounds) { LatLngBounds = bounds; }
        public LatLngBounds LatLngBounds { get; private set; }
    }

    public sealed partial class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(Bitmap bitmap) { Bitmap = bitmap; }
        internal Bitmap Bitmap { get; private set; }
    }

    public static partial class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromBitmap(Bitmap image) { return new BitmapDescriptor(image); }
    }

    public sealed partial class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public string Snippet { get; private set; }
        public BitmapDescriptor Icon { get; private set; }
        public MarkerOptions SetPosition(LatLng position) { Position = position; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
        public MarkerOptions SetSnippet(string snippet) { Snippet = snippet; return this; }
        public MarkerOptions InvokeIcon(BitmapDescriptor icon) { Icon = icon; return this; }
        public MarkerOptions Anchor(float u, float v) { return this; }
    }

    public sealed partial class Marker : Java.Lang.Object
    {
        readonly GoogleMap map;
        internal Marker(GoogleMap map, MarkerOptions o, int id)
        {
            this.map = map;
            Id = "m" + id;
            Position = o.Position;
            Title = o.Title;
            Snippet = o.Snippet;
        }

        public string Id { get; private set; }
        public LatLng Position { get; set; }
        public string Title { get; set; }
        public string Snippet { get; set; }
        public bool Visible { get; set; } = true;
        public bool IsInfoWindowShown { get; private set; }
        public void ShowInfoWindow() { IsInfoWindowShown = true; }
        public void HideInfoWindow() { IsInfoWindowShown = false; }
        public void Remove() { map.Remove(this); }
    }

    public sealed partial class PolylineOptions : Java.Lang.Object
    {
        internal readonly List<LatLng> Pts = new List<LatLng>();
        internal int LineColor = unchecked((int)0xFF000000);
        public IList<LatLng> Points { get { return Pts; } }
        public PolylineOptions Add(LatLng point) { Pts.Add(point); return this; }
        public PolylineOptions InvokeColor(int color) { LineColor = color; return this; }
    }

    public sealed partial class Polyline : Java.Lang.Object
    {
        readonly GoogleMap map;
        internal Polyline(GoogleMap map, PolylineOptions o)
        {
            this.map = map;
            Points = new List<LatLng>(o.Pts);
            Color = o.LineColor;
        }
        public IList<LatLng> Points { get; set; }
        public int Color { get; set; }
        public void Remove() { map.Remove(this); }
    }
}
