/*
 * Enumerations for the HTML output's font weights, border styles, button types and code block
 * display modes.
 */
namespace AutoFormatter {
    enum FontWeight { normal, bold, bolder }
    
    public enum BorderStyles {
        none, dotted, dashed, solid, Double, groove, ridge, inset, window_inset, outset
    }

    public enum ButtonMode { Radio, Checkbox, Button, TextOnly, Hyperlink, None };

    /// <summary>
    /// Each value is a single bit, so modes combine; 7 means Hide, Scroll and Full together.
    /// </summary>
    [System.Flags]
    public enum BlockMode { Hide = 0x001, Scroll = 0x002, Full = 0x004 };
}
