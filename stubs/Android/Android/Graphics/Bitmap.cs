// Stand-in of Android.Graphics.Bitmap and BitmapFactory: a bitmap keeps its ARGB pixels in memory. Pictures in BMP
// and PNG (8 bits a channel, not interlaced) are decoded; any other picture gives a blank bitmap (of the size a PNG
// header names, else 1x1).
using System;
using System.IO;

namespace Android.Graphics
{
    public partial class Bitmap : Java.Lang.Object
    {
        readonly int[] pixels;

        Bitmap(int width, int height) { Width = width; Height = height; pixels = new int[width * height]; }

        public int Width { get; private set; }
        public int Height { get; private set; }

        public enum Config { Alpha8, Rgb565, Argb4444, Argb8888 }
        public enum CompressFormat { Jpeg, Png, Webp }

        public static Bitmap CreateBitmap(int width, int height, Config config) { return new Bitmap(width, height); }
        public static Bitmap CreateBitmap(Bitmap src)
        {
            var b = new Bitmap(src.Width, src.Height);
            Array.Copy(src.pixels, b.pixels, src.pixels.Length);
            return b;
        }
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            var b = new Bitmap(dstWidth, dstHeight);
            for (int y = 0; y < dstHeight; y++)
                for (int x = 0; x < dstWidth; x++)
                    b.pixels[y * dstWidth + x] = src.GetPixel(x * src.Width / dstWidth, y * src.Height / dstHeight);
            return b;
        }

        public int GetPixel(int x, int y)
        {
            if (x < 0 || y < 0 || x >= Width || y >= Height)
                throw new ArgumentException("x and y must be inside the bitmap");
            return pixels[y * Width + x];
        }

        public void Recycle() { }

        /// <summary>Writes the bitmap as a 32-bit BMP (whatever format is asked for).</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            var w = new BinaryWriter(stream);
            int size = 54 + pixels.Length * 4;
            w.Write((byte)'B'); w.Write((byte)'M'); w.Write(size); w.Write(0); w.Write(54);
            w.Write(40); w.Write(Width); w.Write(-Height); w.Write((short)1); w.Write((short)32); w.Write(0); w.Write(pixels.Length * 4);
            w.Write(2835); w.Write(2835); w.Write(0); w.Write(0);
            foreach (var p in pixels)
                w.Write(p);
            w.Flush();
            return true;
        }

        internal static Bitmap Decode(byte[] data)
        {
            if (data.Length >= 54 && data[0] == 'B' && data[1] == 'M')
            {
                int offset = BitConverter.ToInt32(data, 10), width = BitConverter.ToInt32(data, 18), height = BitConverter.ToInt32(data, 22);
                int bpp = BitConverter.ToInt16(data, 28), bytes = bpp / 8, stride = (width * bytes + 3) & ~3;
                bool topDown = height < 0;
                height = Math.Abs(height);
                var b = new Bitmap(width, height);
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                    {
                        int i = offset + (topDown ? y : height - 1 - y) * stride + x * bytes;
                        int a = bytes == 4 ? data[i + 3] : 255;
                        b.pixels[y * width + x] = a << 24 | data[i + 2] << 16 | data[i + 1] << 8 | data[i];
                    }
                return b;
            }
            if (data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
                return DecodePng(data) ?? new Bitmap(BigEndian(data, 16), BigEndian(data, 20));
            return data.Length == 0 ? null : new Bitmap(1, 1);
        }

        static Bitmap DecodePng(byte[] d)
        {
            int width = BigEndian(d, 16), height = BigEndian(d, 20), depth = d[24], type = d[25];
            int channels = type == 0 ? 1 : type == 2 ? 3 : type == 3 ? 1 : type == 4 ? 2 : 4;
            if (depth != 8 || d[28] != 0)
                return null;
            var idat = new MemoryStream();
            byte[] palette = null, alpha = null;
            for (int i = 8; i + 8 <= d.Length;)
            {
                int len = BigEndian(d, i);
                string chunk = System.Text.Encoding.ASCII.GetString(d, i + 4, 4);
                if (chunk == "IDAT") idat.Write(d, i + 8, len);
                else if (chunk == "PLTE") { palette = new byte[len]; Array.Copy(d, i + 8, palette, 0, len); }
                else if (chunk == "tRNS") { alpha = new byte[len]; Array.Copy(d, i + 8, alpha, 0, len); }
                i += 12 + len;
            }
            idat.Position = 2;   // zlib header
            var raw = new MemoryStream();
            using (var z = new System.IO.Compression.DeflateStream(idat, System.IO.Compression.CompressionMode.Decompress))
                z.CopyTo(raw);
            byte[] r = raw.ToArray();
            int stride = width * channels;
            var prev = new byte[stride];
            var b = new Bitmap(width, height);
            for (int y = 0; y < height; y++)
            {
                int f = r[y * (stride + 1)];
                var line = new byte[stride];
                Array.Copy(r, y * (stride + 1) + 1, line, 0, stride);
                for (int x = 0; x < stride; x++)
                {
                    int a = x >= channels ? line[x - channels] : 0, up = prev[x], c = x >= channels ? prev[x - channels] : 0;
                    int p = a + up - c, pa = Math.Abs(p - a), pb = Math.Abs(p - up), pc = Math.Abs(p - c);
                    int add = f == 1 ? a : f == 2 ? up : f == 3 ? (a + up) / 2 : f == 4 ? (pa <= pb && pa <= pc ? a : pb <= pc ? up : c) : 0;
                    line[x] = (byte)(line[x] + add);
                }
                for (int x = 0; x < width; x++)
                {
                    int i = x * channels, rr, gg, bb, aa = 255;
                    if (type == 3) { int k = line[i]; rr = palette[k * 3]; gg = palette[k * 3 + 1]; bb = palette[k * 3 + 2]; if (alpha != null && k < alpha.Length) aa = alpha[k]; }
                    else if (channels <= 2) { rr = gg = bb = line[i]; if (channels == 2) aa = line[i + 1]; }
                    else { rr = line[i]; gg = line[i + 1]; bb = line[i + 2]; if (channels == 4) aa = line[i + 3]; }
                    b.pixels[y * width + x] = aa << 24 | rr << 16 | gg << 8 | bb;
                }
                prev = line;
            }
            return b;
        }

        static int BigEndian(byte[] d, int i) { return d[i] << 24 | d[i + 1] << 16 | d[i + 2] << 8 | d[i + 3]; }
    }

    public static partial class BitmapFactory
    {
        public partial class Options : Java.Lang.Object
        {
            public bool InPurgeable;
            public bool InDither;
            public bool InInputShareable;
        }

        public static Bitmap DecodeStream(Stream stream)
        {
            if (stream == null)
                return null;
            var m = new MemoryStream();
            stream.CopyTo(m);
            return Bitmap.Decode(m.ToArray());
        }

        public static Bitmap DecodeStream(Stream stream, Rect outPadding, Options opts)
        {
            return DecodeStream(stream);
        }

        public static Bitmap DecodeFile(string pathName) { return File.Exists(pathName) ? Bitmap.Decode(File.ReadAllBytes(pathName)) : null; }

        /// <summary>Decodes Resources/drawable*/NAME.* of the app; a drawable that is not there gives a 1x1 blank bitmap.</summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id)
        {
            string path = Android.Content.Res.Resources.App.DrawablePath(id);
            return path == null ? Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888) : Bitmap.Decode(File.ReadAllBytes(path));
        }
    }
}
