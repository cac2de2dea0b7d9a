namespace Prilavex.Model.Android.Utils
{
    using System;
    using System.Linq;
    using System.Globalization;

    /// <summary>
    /// Some usefull extension function
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Parsing double from string according to InvariantCulture.
        /// The function is used instead of standart Parse because it's not guaranteed that CultureInfo.CurrentCulture will give you '.' for doubles and ',' for thousands
        /// and you'll get FormatException.
        /// </summary>
        /// <param name="val">Value to parse from</param>
        /// <returns>parsed double</returns>
        public static double LatLngParse(this string val)
        {
            if (string.IsNullOrEmpty(val))
                return 0d;

            try
            {
                return double.Parse(val, NumberStyles.AllowDecimalPoint, NumberFormatInfo.InvariantInfo);
            }
            catch
            {
                return double.Parse(val.Replace(',', '.'), NumberStyles.AllowDecimalPoint, NumberFormatInfo.InvariantInfo);
            }
        }
    }
}
