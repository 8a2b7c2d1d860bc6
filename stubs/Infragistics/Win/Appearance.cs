// Stands in for the Infragistics WinForms controls (commercial, not served): Infragistics.Win shared types.
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>
    /// Office2007ColorScheme and Office2010ColorScheme here hold only Blue and Silver, while the
    /// Infragistics enums also have Black.
    /// </summary>
    public enum DefaultableBoolean { Default, True, False }

    public enum AutoCompleteMode { Default, None, Append }

    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Raised }

    public enum HeaderStyle { Default, XPThemed, WindowsXPCommand }

    public enum TextTrimming { Default, None, Word, EllipsisCharacter }

    public enum ToolTipDisplayStyle { Default, BalloonTip, Office2007 }

    public enum ToolTipTextStyle { Default, Formatted }

    public enum GradientStyle { Default, None, Vertical, Horizontal, GlassTop50 }

    public enum GradientAlignment { Default, Element }

    public enum Office2007ColorScheme { Blue, Silver }

    public enum Office2010ColorScheme { Blue, Silver }

    public static class Office2007ColorTable
    {
        public static Office2007ColorScheme ColorScheme { get; set; }
    }

    public static class Office2010ColorTable
    {
        public static Office2010ColorScheme ColorScheme { get; set; }
    }

    public class FontData
    {
        public DefaultableBoolean Bold { get; set; }

        public string BoldAsString
        {
            get { return Bold.ToString(); }
            set { Bold = string.Equals(value, "True", System.StringComparison.OrdinalIgnoreCase) ? DefaultableBoolean.True : DefaultableBoolean.False; }
        }

        // Applies the settings to a base font.
        internal Font Apply(Font font)
        {
            return Bold == DefaultableBoolean.Default ? font : new Font(font, Bold == DefaultableBoolean.True ? font.Style | FontStyle.Bold : font.Style & ~FontStyle.Bold);
        }
    }

    public class Appearance
    {
        public Appearance()
        {
            FontData = new FontData();
        }

        public Color BackColor { get; set; }

        public Color BackColor2 { get; set; }

        public Color ForeColor { get; set; }

        public Color BorderColor { get; set; }

        public Color BorderColor2 { get; set; }

        public Color BorderColor3DBase { get; set; }

        public GradientStyle BackGradientStyle { get; set; }

        public GradientAlignment BackGradientAlignment { get; set; }

        public TextTrimming TextTrimming { get; set; }

        public string TextHAlignAsString { get; set; }

        public FontData FontData { get; private set; }

        // An Image, or an Icon from a resource file.
        public object Image { get; set; }

        public void ResetBackColor()
        {
            BackColor = Color.Empty;
        }

        internal Image GetImage()
        {
            return Image as Image ?? (Image as Icon)?.ToBitmap();
        }
    }
}
