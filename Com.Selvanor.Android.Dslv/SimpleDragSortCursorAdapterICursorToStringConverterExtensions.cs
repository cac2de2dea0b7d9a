/*
 * Adds a string-returning ConvertToString to the cursor converter interface by calling its
 * ConvertToStringFormatted and turning that result into a plain .NET string.
 */
using Android.Runtime;

namespace Com.Selvanor.Android.Dslv
{
    // Metadata.xml XPath method reference: path="/api/package[@name='com.selvanor.android.dslv']/interface[@name='SimpleDragSortCursorAdapter.ICursorToStringConverter']/method[@name='convertToString' and count(parameter)=1 and parameter[1][@type='android.database.Cursor']]"
    public static class SimpleDragSortCursorAdapterICursorToStringConverterExtensions {
        public static string ConvertToString (this Com.Selvanor.Android.Dslv.SimpleDragSortCursorAdapter.ICursorToStringConverter self, global::Android.Database.ICursor p0)
        {
            var __rm = self.ConvertToStringFormatted (p0);
            // A null result from the converter stays null instead of throwing on ToString.
            return __rm != null ? __rm.ToString () : null;
        }
    }
}
