// Stand-in for Telerik Reporting's drawing types (Telerik.Reporting.Drawing: units, sizes, styles)
// (commercial library, not available). Written from how the site's report definitions use them.
using System.Globalization;

namespace Telerik.Reporting.Drawing
{
    public enum UnitType
    {
        Inch,
        Point
    }

    /// <summary>A length with its unit, e.g. new Unit(0.5, UnitType.Inch).</summary>
    public struct Unit
    {
        public Unit(double value, UnitType type)
        {
            Value = value;
            Type = type;
        }

        public double Value { get; }
        public UnitType Type { get; }

        /// <summary>The length as a CSS length ("0.5in", "12pt").</summary>
        public override string ToString()
        {
            return Value.ToString("0.###", CultureInfo.InvariantCulture) + (Type == UnitType.Point ? "pt" : "in");
        }
    }

    public struct SizeU
    {
        public SizeU(Unit width, Unit height)
        {
            Width = width;
            Height = height;
        }

        public Unit Width { get; }
        public Unit Height { get; }
    }

    public struct PointU
    {
        public PointU(Unit x, Unit y)
        {
            X = x;
            Y = y;
        }

        public Unit X { get; }
        public Unit Y { get; }
    }

    public enum HorizontalAlign
    {
        Left,
        Center,
        Right
    }

    public enum BorderType
    {
        None,
        Solid
    }

    /// <summary>The look of an item: colours, alignment, font, border.</summary>
    public class Style
    {
        public System.Drawing.Color Color { get; set; }
        public System.Drawing.Color BackgroundColor { get; set; }
        public HorizontalAlign? TextAlign { get; set; }
        public StyleFont Font { get; } = new StyleFont();
        public BorderSides<System.Drawing.Color> BorderColor { get; } = new BorderSides<System.Drawing.Color>();
        public BorderSides<BorderType> BorderStyle { get; } = new BorderSides<BorderType>();
    }

    /// <summary>The font part of a Style (named so as not to clash with System.Drawing.Font).</summary>
    public class StyleFont
    {
        public bool Bold { get; set; }
        public bool Underline { get; set; }
        public Unit? Size { get; set; }
    }

    /// <summary>A border setting; only the value for all sides (Default) is used.</summary>
    public class BorderSides<T>
    {
        public T Default { get; set; }
    }
}
