// Stand-in of Android.Graphics.Color: an ARGB colour, convertible to its int value.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public partial struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) { argb = (a & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255); }

        public byte A { get { return (byte)(argb >> 24); } }
        public byte R { get { return (byte)(argb >> 16); } }
        public byte G { get { return (byte)(argb >> 8); } }
        public byte B { get { return (byte)argb; } }

        public static implicit operator int(Color c) { return c.argb; }

        public static Color Argb(int a, int r, int g, int b) { return new Color(r, g, b, a); }
        public static Color Rgb(int r, int g, int b) { return new Color(r, g, b); }

        public static readonly Color White = new Color(unchecked((int)0xFFFFFFFF));

        /// <summary>Parses #RRGGBB or #AARRGGBB.</summary>
        public static Color ParseColor(string colorString)
        {
            string s = colorString == null ? "" : colorString.Trim();
            uint v;
            if (s.Length < 2 || s[0] != '#' || !uint.TryParse(s.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v) || (s.Length != 7 && s.Length != 9))
                throw new ArgumentException("Unknown color");
            return new Color(unchecked((int)(s.Length == 7 ? v | 0xFF000000 : v)));
        }

        public override string ToString() { return "#" + argb.ToString("X8"); }
    }
}
