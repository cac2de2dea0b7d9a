using System;
using System.Globalization;

namespace MantisLib
{
    public static class SafeXmlConvert
    {
        // --------------------------------------------------------------
        // Converts the text of an xml node, the default value when it can't be converted
        // --------------------------------------------------------------
        public static T Value<T>(string xText)
        {
            try
            {
                return (T)Convert.ChangeType(xText.Trim(), typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
