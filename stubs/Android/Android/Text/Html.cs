// Stand-in of Android.Text: Html.FromHtml (the text without its tags, with line breaks for <br> and <p>),
// ISpanned, and Text.Method.LinkMovementMethod.
using System.Net;
using System.Text.RegularExpressions;

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence { }

    public partial class SpannedString : Java.Lang.Object, ISpanned
    {
        readonly string text;
        public SpannedString(string text) { this.text = text; }
        public override string ToString() { return text; }
    }

    public static partial class Html
    {
        public static ISpanned FromHtml(string source)
        {
            string s = Regex.Replace(source ?? "", @"<\s*br\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<\s*/\s*p\s*>", "\n\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]*>", "");
            return new SpannedString(WebUtility.HtmlDecode(s).Trim());
        }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod : Android.Runtime.IJavaObject { }

    public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        static LinkMovementMethod instance;
        public static IMovementMethod Instance { get { return instance ?? (instance = new LinkMovementMethod()); } }
    }
}
