/*
 * Builds vertical gradient shaders for ShapeDrawable shapes, picking one of a fixed set of color
 * styles by an integer ID given at construction. The drawable calls Resize with its new size, and
 * Resize passes only the height to GetShader. GetShader dispatches on the ID to a builder that
 * returns a fresh LinearGradient running from y 0 at the top to y height at the bottom. Width is
 * never used, because every gradient has the same x at both ends, so colors change only down the
 * shape. Each odd ID from 1 to 27 is paired with a pressed variant on the next even ID, and 29 is
 * a further brown variant.
 */
using System;
using Android.Graphics.Drawables;
using Android.Graphics;

namespace Prilavex.Helpers
{
    public class ShaderFactory : ShapeDrawable.ShaderFactory
    {
        /// <summary>
        /// Set only in the constructor, so one factory always yields the same style, and a
        /// different style needs a different factory.
        /// </summary>
        int _colorID;

        public ShaderFactory(int colorID)
        {
            _colorID = colorID;
        }

        /// <summary>
        /// Called with the drawable's new bounds. A new shader is built on every call, so the
        /// gradient always spans the current height.
        /// </summary>
        public override Shader Resize(int width, int height)
        {
            return GetShader(height);
        }

        Shader GetShader(int height)
        {
            // Each case maps one ID to one builder, for example 13 to the orange style and 14 to
            // its pressed look.
            switch (_colorID)
            {
                case 1:
                    return useAlertStyle(height);
                case 2:
                    return useAlertStylePressed(height);
                case 3:
                    return useRedDeleteStyle(height);
                case 4:
                    return useRedDeleteStylePressed(height);
                case 5:
                    return useWhiteStyle(height);
                case 6:
                    return useWhiteStylePressed(height);
                case 7:
                    return useBlackStyle(height);
                case 8:
                    return useBlackStylePressed(height);
                case 9:
                    return useWhiteActionSheetStyle(height);
                case 10:
                    return useWhiteActionSheetStylePressed(height);
                case 11:
                    return useBlackActionSheetStyle(height);
                case 12:
                    return useBlackActionSheetStylePressed(height);
                case 13:
                    return useSimpleOrangeStyle(height);
                case 14:
                    return useSimpleOrangeStylePressed(height);
                case 15:
                    return useGreenConfirmStyle(height);
                case 16:
                    return useGreenConfirmStylePressed(height);
                case 17:
                    return useWhiteStart(height);
                case 18:
                    return useWhiteStartPressed(height);
                case 19:
                    return usePurplestyle(height);
                case 20:
                    return usePurplestylePressed(height);
                case 21:
                    return useYellowishGreen(height);
                case 22:
                    return useYellowishGreenPressed(height);
                case 23:
                    return useLightBlue(height);
                case 24:
                    return useLightBluePressed(height);
                case 25:
                    return useDarkYellowishGreen(height);
                case 26:
                    return useDarkYellowishGreenPressed(height);
                case 27:
                    return useBrownBtn(height);
                case 28:
                    return useBrownBtnPressed(height);
                case 29:
                    return useBrownBtnPressedDark(height);
                // Any ID outside 1 to 29, such as 0, a negative number or 30, ends here and gets
                // the same style as ID 1.
                default:
                    return useAlertStyle(height);
            }
        }

        /// <summary>
        /// Stops are fractions of the height. At height 60 the three colors land at y 0, about 29
        /// and 60, blending between them, and Clamp repeats the end colors outside that range.
        /// </summary>
        private Shader useAlertStyle(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#485169"),Color.ParseColor("#2f3853"),Color.ParseColor("#d1d4dd")}
            , new Single[]{0.0f, 0.483f, 1.0f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Four stops. The 0.51 and 0.654 stops add a short third band below the middle, at y 51
        /// and about 65 for height 100.
        /// </summary>
        private Shader useAlertStylePressed(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#000000"),Color.ParseColor("#222735"),Color.ParseColor("#3c414d"),Color.ParseColor("#a7aeb5")}
            , new Single[]{0.0f, 0.51f, 0.654f, 1.0f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// The 0.5 and 0.51 stops are a hundredth of the height apart, so the top and bottom halves
        /// meet in a nearly sharp edge. At height 40 the change happens between y 20 and 20.4.
        /// </summary>
        private Shader useRedDeleteStyle(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#e18285"),Color.ParseColor("#d76369"),Color.ParseColor("#cd2a27"),Color.ParseColor("#bf2321")}
            , new Single[]{0.0f, 0.5f, 0.51f, 1.0f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Color.ParseColor reads 8-digit strings with alpha first, so these colors are partly
        /// transparent. Their RGB parts match the unpressed red style except the last, and the
        /// second band ends lower, at 0.555.
        /// </summary>
        private Shader useRedDeleteStylePressed(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#e5e18285"),Color.ParseColor("#e5d76369"),Color.ParseColor("#e5cd2a27"),Color.ParseColor("#e5bf2323")}
            , new Single[]{0.0f, 0.5f, 0.555f, 1.0f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Stops at 0, 0.601 and 1. At height 50 the middle color lands at about y 30, so the upper
        /// blend covers more of the shape than the lower.
        /// </summary>
        private Shader useWhiteStyle(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#dcdcdc"),Color.ParseColor("#f3f3f3"),Color.ParseColor("#fdfdfd")}
            , new Single[]{0.0f, 0.601f, 1.0f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Same stops and bottom color as the white style, with the upper two colors changed.
        /// </summary>
        private Shader useWhiteStylePressed(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#b0b0b0"),Color.ParseColor("#d3d3d3"),Color.ParseColor("#fdfdfd")}
            , new Single[]{0.0f, 0.601f, 1.0f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Same near-sharp midpoint split at 0.5 and 0.51 as the red delete style.
        /// </summary>
        private Shader useBlackStyle(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#252d36"),Color.ParseColor("#171f28"),Color.ParseColor("#262c36"),Color.ParseColor("#60656c")}
            , new Single[]{0.0f, 0.5f, 0.51f, 1.0f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Uses the black style's four colors in reverse order, with alpha added to the last two.
        /// </summary>
        private Shader useBlackStylePressed(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#60656c"),Color.ParseColor("#262c36"),Color.ParseColor("#7f171f28"),Color.ParseColor("#7f252d36")}
            , new Single[]{0.0f, 0.5f, 0.51f, 1.0f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// The first two colors are equal, so the top half is one solid color down to the 0.5 stop,
        /// followed by a near-sharp change at 0.51.
        /// </summary>
        private Shader useWhiteActionSheetStyle(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#fdfdfd"),Color.ParseColor("#fdfdfd"),Color.ParseColor("#ececec"),Color.ParseColor("#f3f3f3")}
            , new Single[]{0.0f, 0.5f, 0.51f, 1.0f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Stops at 0.5 and 0.501 are a thousandth of the height apart, giving an effectively hard
        /// edge at the middle. At height 200 it falls between y 100 and 100.2.
        /// </summary>
        private Shader useWhiteActionSheetStylePressed(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#a8b2e0"),Color.ParseColor("#4f61be"),Color.ParseColor("#001f9e"),Color.ParseColor("#384eb4")}
            , new Single[]{0.0f, 0.5f, 0.501f, 1.0f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Same 0.5 and 0.501 split as the pressed white action sheet style.
        /// </summary>
        private Shader useBlackActionSheetStyle(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#4e4e4e"),Color.ParseColor("#2a2a2a"),Color.ParseColor("#1e1e1e"),Color.ParseColor("#272727")}
            , new Single[]{0.0f, 0.5f, 0.501f, 1.0f}, Shader.TileMode.Clamp);
        }

        private Shader useBlackActionSheetStylePressed(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#0840ab"),Color.ParseColor("#a8b2e0"),Color.ParseColor("#384eb4"),Color.ParseColor("#243aae"),Color.ParseColor("#001f9e"),Color.ParseColor("#022ea4"),Color.ParseColor("#4f61be")}
            , new Single[]{0.0f, 1.0f, 0.957f, 0.574f, 0.541f, 0.185f, 0.812f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Only two stops, at the top and bottom, so the two colors blend evenly over the whole
        /// height.
        /// </summary>
        private Shader useSimpleOrangeStyle(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#ee6605"),Color.ParseColor("#f79400")}
            , new Single[]{0.0f, 1.0f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// The middle stop at 0.498 puts the second color just above the midpoint.
        /// </summary>
        private Shader useSimpleOrangeStylePressed(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#f17002"),Color.ParseColor("#ee6600"),Color.ParseColor("#e94e00")}
            , new Single[]{0.0f, 0.498f, 1.0f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Both stops are at 0.5, so nothing blends: above the middle the shape gets the first
        /// color and below it the second. At height 48 the switch is at y 24.
        /// </summary>
        private Shader useGreenConfirmStyle(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#01B700"),Color.ParseColor("#018f00")}
            , new Single[]{0.5f,0.5f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Both colors are equal, so the pressed state is one solid color.
        /// </summary>
        private Shader useGreenConfirmStylePressed(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#018f00"),Color.ParseColor("#018f00")}
            , new Single[]{0.5f,0.5f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Same 0.5 and 0.51 split as the red delete style.
        /// </summary>
        private Shader useWhiteStart(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#ffc990"),Color.ParseColor("#fda13e"),Color.ParseColor("#fe921e"),Color.ParseColor("#ff921e")}
            , new Single[]{0.0f, 0.5f, 0.51f, 1.0f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// All four colors share one RGB value and differ only in alpha. The shape stays one hue,
        /// with a step in transparency between 0.5 and 0.555.
        /// </summary>
        private Shader useWhiteStartPressed(int height)
        {
            return new LinearGradient(0.0f, 0.0f, 0.0f, height, new Int32[]{Color.ParseColor("#ccfc8201"),Color.ParseColor("#ccfc8201"),Color.ParseColor("#e5fc8201"),Color.ParseColor("#e5fc8201")}
            , new Single[]{0.0f, 0.5f, 0.555f, 1.0f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Stops at 0.1 and 0.9 keep the top and bottom tenths solid. At height 50, y 0 to 5 is the
        /// first color, 5 to 45 blends, and 45 to 50 is the second color.
        /// </summary>
        private Shader usePurplestyle(int height)
        {
            return new LinearGradient(0f, 0, 0, height, new Int32[] {Color.ParseColor("#a357ba"), Color.ParseColor("#5e3869")}, new Single[]{0.1f, 0.9f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Same colors and stops as the purple style, with an alpha byte added to each color.
        /// </summary>
        private Shader usePurplestylePressed(int height)
        {
            return new LinearGradient(0f, 0, 0, height, new Int32[] {Color.ParseColor("#e5a357ba"), Color.ParseColor("#e55e3869")}, new Single[]{0.1f, 0.9f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Uses the same 0.1 and 0.9 stop layout as the purple style.
        /// </summary>
        private Shader useYellowishGreen(int height)
        {
            return new LinearGradient(0f, 0, 0, height, new Int32[] { Color.ParseColor("#5D6220"), Color.ParseColor("#b8b8b8") }, new Single[] { 0.1f, 0.9f }, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Both pressed colors carry alpha, and only the second matches the unpressed style's RGB.
        /// </summary>
        private Shader useYellowishGreenPressed(int height)
        {
            return new LinearGradient(0f, 0, 0, height, new Int32[] { Color.ParseColor("#cc7b7b7b"), Color.ParseColor("#ccb8b8b8") }, new Single[] { 0.1f, 0.9f }, Shader.TileMode.Clamp);
        }

        private Shader useLightBlue(int height)
        {
            return new LinearGradient(0f, 0, 0, height, new Int32[] { Color.ParseColor("#37b0e4"), Color.ParseColor("#448cab") }, new Single[] { 0.1f, 0.9f }, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// The unpressed light blue colors with an alpha byte added to each.
        /// </summary>
        private Shader useLightBluePressed(int height)
        {
            return new LinearGradient(0f, 0, 0, height, new Int32[] { Color.ParseColor("#cc37b0e4"), Color.ParseColor("#cc448cab") }, new Single[] { 0.1f, 0.9f }, Shader.TileMode.Clamp);
        }

        private Shader useDarkYellowishGreen(int height)
        {
            return new LinearGradient(0f, 0, 0, height, new Int32[] { Color.ParseColor("#a8b237"), Color.ParseColor("#5d6220") }, new Single[] { 0.1f, 0.9f }, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Swaps the two colors of the unpressed style, so the gradient runs the other way when
        /// pressed.
        /// </summary>
        private Shader useDarkYellowishGreenPressed(int height)
        {
            return new LinearGradient(0f, 0, 0, height, new Int32[] { Color.ParseColor("#5d6220"), Color.ParseColor("#a8b237") }, new Single[] { 0.1f, 0.9f }, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Equal colors at 0 and 0.1 make the top tenth solid. The main blend runs from 0.1 to 0.9,
        /// followed by a short blend to the last color at the bottom.
        /// </summary>
        private Shader useBrownBtn(int height)
        {
            return new LinearGradient(0f, 0, 0, height,
                new Int32[] { Color.ParseColor("#7a492e"), Color.ParseColor("#7a492e"), Color.ParseColor("#8a5d44"), Color.ParseColor("#b39686")},
                new Single[] {0f,0.1f,0.9f,1f}, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// The 0.49 and 0.5 stops form a near-sharp edge at the middle, and the equal last two
        /// colors keep the bottom half solid.
        /// </summary>
        private Shader useBrownBtnPressed(int height)
        {
            return new LinearGradient(0f, 0, 0, height,
                new Int32[] { Color.ParseColor("#C6A898"), Color.ParseColor("#A87C63"), Color.ParseColor("#9E6C50"), Color.ParseColor("#9E6C50") },
                new Single[] { 0f, 0.49f, 0.5f, 1f }, Shader.TileMode.Clamp);
        }

        /// <summary>
        /// Takes the brown style's colors in reverse order with the 0.49 and 0.5 stop layout, so
        /// the top half blends and the bottom half is solid.
        /// </summary>
        private Shader useBrownBtnPressedDark(int height)
        {
            return new LinearGradient(0f, 0, 0, height,
                new Int32[] { Color.ParseColor("#b39686"), Color.ParseColor("#8a5d44"), Color.ParseColor("#7a492e"), Color.ParseColor("#7a492e") },
                new Single[] { 0f, 0.49f, 0.5f, 1f }, Shader.TileMode.Clamp);
        }
        

        private Shader UseGratisButton(int height)
        {
            return new LinearGradient(0f, 0, 0, height,
                new Int32[] { Color.ParseColor("#7a492e"), Color.ParseColor("#7a492e"), Color.ParseColor("#8a5d44"), Color.ParseColor("#b39686") },
                new Single[] { 0f, 0.1f, 0.9f, 1f }, Shader.TileMode.Clamp);
        }

        private Shader UseGratisButtonPressed(int height)
        {
            return new LinearGradient(0f, 0, 0, height,
                new Int32[] { Color.ParseColor("#7a492e"), Color.ParseColor("#7a492e"), Color.ParseColor("#8a5d44"), Color.ParseColor("#b39686") },
                new Single[] { 0f, 0.1f, 0.9f, 1f }, Shader.TileMode.Clamp);
        }
    }
}
