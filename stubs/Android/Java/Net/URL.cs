// Stand-in of Java.Net.URL: opens the address's content over the machine's network (http, https and file).
using System.IO;

namespace Java.Net
{
    public partial class URL : Java.Lang.Object
    {
        readonly System.Uri uri;

        public URL(string spec)
        {
            if (!System.Uri.TryCreate(spec, System.UriKind.Absolute, out uri))
                throw new MalformedURLException("no protocol: " + spec);
        }

        public Stream OpenStream()
        {
            try
            {
                if (uri.IsFile)
                    return File.OpenRead(uri.LocalPath);
                using (var client = new System.Net.WebClient())
                    return new MemoryStream(client.DownloadData(uri));
            }
            catch (System.Net.WebException e)
            {
                throw new Java.IO.IOException(e.Message);
            }
        }

        public override string ToString() { return uri.ToString(); }
    }
}
