/*
 * Holds the app's fixed palette as static read-only Color fields, so screens and controls share
 * one set of values; CounterControl, for one, uses talnotec_black as its default text colour. The
 * regions only group the fields; nothing reads them as groups.
 */
using Android.Graphics;

namespace x_Android
{
    /// <summary>
    /// The app's named colours: white and black, the greens of the brand and its greys, and one red.
    /// </summary>
    public static class sColor
    {
        /// <summary>
        /// Every colour here uses the three-byte red, green and blue constructor, which leaves
        /// alpha at full opacity, so none of them is translucent.
        /// </summary>
        public static readonly Color my_white = new Color(0xFF, 0xFF, 0xFF);
        public static readonly Color talnotec_black = new Color(0x23, 0x1F, 0x20);

        #region greens
        public static readonly Color talnotec_darkGreen = new Color(0x1B, 0x5E, 0x20);
        public static readonly Color talnotec_green = new Color(0x43, 0xA0, 0x47);
        public static readonly Color talnotec_lightGreen = new Color(0x8B, 0xC3, 0x4A);
        public static readonly Color talnotec_veryLightGreen = new Color(0xDC, 0xED, 0xC8);
        #endregion

        #region greys
        public static readonly Color talnotec_backgroundGrey = new Color(0xF2, 0xF2, 0xF2);
        public static readonly Color talnotec_cellGroupGrey = new Color(0xE6, 0xE6, 0xE6);
        public static readonly Color talnotec_lightGrey = new Color(0xCC, 0xCC, 0xCC);
        public static readonly Color talnotec_unitGrey = new Color(0x9E, 0x9E, 0x9E);
        public static readonly Color talnotec_darkGrey = new Color(0x5F, 0x5F, 0x5F);
        #endregion

        public static readonly Color talnotec_red = new Color(0xE5, 0x39, 0x35);
    }
}
