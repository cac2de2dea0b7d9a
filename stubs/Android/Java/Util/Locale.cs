// Stand-in of Java.Util.Locale: the phone's language, taken from the machine's culture.
namespace Java.Util
{
    public partial class Locale : Java.Lang.Object
    {
        readonly System.Globalization.CultureInfo culture;
        Locale(System.Globalization.CultureInfo c) { culture = c; }
        public static Locale Default { get { return new Locale(System.Globalization.CultureInfo.CurrentCulture); } }
        public string Language { get { return culture.TwoLetterISOLanguageName; } }
        public override string ToString() { return culture.Name.Replace('-', '_'); }
    }
}
