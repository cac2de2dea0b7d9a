/*
 * Numbers the regions with fixed integer values from 1 to 8 and adds alias names that share those
 * values, so each alias is the same number as its target.
 */
namespace Prilavex.Model.Android.Enums
{
    public enum RegionEnum
    {
        GOEREE_OVERFLAKKEE = 1,
        SCHOUWEN_DUIVELAND = 2,
        NOORD_BEVELAND = 7,
        WALCHEREN = 4,
        THOLEN_SINT_PHILIPSLAND = 3,
        ZUID_BEVELAND = 5,
        ZEEUWS_VLAANDEREN = 6,
        NONE = 8,
        // the names the app's screens use for the same regions
        Middle = ZUID_BEVELAND, NorthBeveland = NOORD_BEVELAND, Walcheren = WALCHEREN, Schouwen = SCHOUWEN_DUIVELAND,
        NorthBevelandToll = ZEEUWS_VLAANDEREN, ZierikzeeTholen = GOEREE_OVERFLAKKEE, Tholen = THOLEN_SINT_PHILIPSLAND,
        /// <summary>
        /// Aliases compare equal to their targets. OTHER, None and NONE are all 8, so code cannot
        /// tell them apart once they are converted.
        /// </summary>
        None = NONE, OTHER = NONE
    }
}
