/*
 * Static helpers that turn colours, numbers and border styles into the text used in HTML style
 * values.
 */
using System;

namespace AutoFormatter {
    static class html {
        const int maxhtmlcolourvalue = 0xffffff;

        public static string ColToHex(System.Drawing.Color c) {
            if (c.IsEmpty || c == System.Drawing.Color.Transparent)
                return "transparent";
            // The alpha byte is masked off and the result padded to six digits; Navy is
            // 0xFF000080, masks to 0x80 and is written "#000080".
            return "#" + ColToInt(c).ToString("x").PadLeft(6, '0');
        }
        public static int ColToInt(System.Drawing.Color c) {
            return c.ToArgb() & maxhtmlcolourvalue;
        }
        public static string DecToPX(decimal d) {
            return d + "px";
        }
        public static string FloatToPT(float f) {
            // Math.Round uses round-half-to-even by default, so 2.5 gives "2pt" and 3.5 gives
            // "4pt".
            return Math.Round(f).ToString() + "pt";
        }
        public static string GetBorderStyleString(BorderStyles BorderStyle) {
            // Identifiers cannot contain hyphens, so this member's name is mapped to the
            // hyphenated spelling.
            if (BorderStyle == BorderStyles.window_inset)
                return "window-inset";
            if (BorderStyle == BorderStyles.none)
                return "none";
            return BorderStyle + "";
        }
    }
}
