/*
 * Describes a cell's look (font, borders, alignment and colours) as plain values, with enums whose
 * numbers are cast straight to NPOI types. An ExcelStyle holds no workbook reference. It becomes
 * usable as a cell style only after WorkBook.AddStyleToWorkBook turns it into a style index.
 */
namespace Sage.Components.ExcelWrapper
{
    /// <summary>
    /// Values are cast directly to NPOI's HorizontalAlignment, so each number is exactly what NPOI
    /// receives.
    /// </summary>
    public enum ExcelAlignment
    {
        General = 0,
        Left = 1,
        Center = 2,
        Right = 3,
        Fill = 4,
        Justify = 5,
        CenterSelection = 6,
        Distributed = 7
    }

    /// <summary>
    /// Cast through short to NPOI's BorderStyle and applied only to sides whose Border flag is set;
    /// None with every flag set still draws no border.
    /// </summary>
    public enum ExcelBorderStyle
    {
        None = 0,
        Thin = 1,
        Medium = 2,
        Dashed = 3,
        Dotted = 4,
        Thick = 5,
        Double = 6,
        Hair = 7,
        MediumDashed = 8,
        DashDot = 9,
        MediumDashDot = 10,
        DashDotDot = 11,
        MediumDashDotDot = 12,
        SlantedDashDot = 13
    }

    /// <summary>
    /// Each value is cast to short and used as a font colour or fill colour index, so the numbers
    /// themselves are what the workbook receives; their order in the enum carries no meaning.
    /// </summary>
    public enum ExcelColor
    {
        Automatic = 69,
        Black = 8,
        Blue = 12,
        BrightGreen = 11,
        Brown = 60,
        DarkBlue = 18,
        DarkGreen = 58,
        DarkRed = 16,
        DarkYellow = 19,
        Gold = 51,
        Green = 17,
        Grey25Percent = 22,
        Grey40Percent = 55,
        Grey50Percent = 23,
        Grey80Percent = 63,
        Indigo = 62,
        Lavender = 46,
        LightBlue = 48,
        LightGreen = 42,
        LightOrange = 52,
        LightTurquoise = 41,
        LightYellow = 43,
        Maroon = 25,
        Orange = 53,
        Pink = 14,
        Red = 10,
        Turquoise = 15,
        Violet = 20,
        White = 9,
        Yellow = 13
    }

    public sealed class ExcelStyle
    {
        /// <summary>
        /// The FontSize setter clamps larger sizes to this value: setting 500 stores 409. Smaller
        /// values, including zero or negatives, are kept as given.
        /// </summary>
        private const int MaximumFontSize = 409;

        private int _fontSize;

        /// <summary>
        /// Defaults are 10-point Arial, black on white, left aligned, with no borders and no
        /// wrapping.
        /// </summary>
        public ExcelStyle()
        {
            IsBold = false;
            IsItalics = false;
            IsUnderlined = false;
            _fontSize = 10;
            FontFace = "Arial";
            BorderStyle = ExcelBorderStyle.None;
            Alignment = ExcelAlignment.Left;
            BorderBottom = false;
            BorderLeft = false;
            BorderRight = false;
            BorderTop = false;
            BackColor = ExcelColor.White;
            ForeColor = ExcelColor.Black;
            WrapText = false;
        }

        public static ExcelStyle GetGenericStyle()
        {
            // Returns a new instance on each call, so callers may change the result without
            // affecting anyone else.
            return new ExcelStyle();
        }

        public override bool Equals(object obj)
        {
            // Compares all fourteen public properties by value, with FontFace compared by ordinal
            // string equality.
            var other = obj as ExcelStyle;
            if (other == null)
                return false;

            return IsBold == other.IsBold && Alignment == other.Alignment && BackColor == other.BackColor &&
                   BorderBottom == other.BorderBottom && BorderLeft == other.BorderLeft &&
                   BorderRight == other.BorderRight && BorderTop == other.BorderTop &&
                   BorderStyle == other.BorderStyle &&
                   FontFace == other.FontFace && FontSize == other.FontSize && ForeColor == other.ForeColor &&
                   IsItalics == other.IsItalics && IsUnderlined == other.IsUnderlined && WrapText == other.WrapText;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool IsBold { get; set; }
        public bool IsItalics { get; set; }
        public bool WrapText { get; set; }
        public bool IsUnderlined { get; set; }

        public int FontSize
        {
            get
            {
                return _fontSize;
            }
            set
            {
                _fontSize = value;

                if (_fontSize > MaximumFontSize) _fontSize = MaximumFontSize;
            }
        }

        public string FontFace { get; set; }
        public ExcelBorderStyle BorderStyle { get; set; }
        public bool BorderTop { get; set; }
        public bool BorderLeft { get; set; }
        public bool BorderRight { get; set; }
        public bool BorderBottom { get; set; }
        public ExcelAlignment Alignment { get; set; }
        public ExcelColor BackColor { get; set; }
        public ExcelColor ForeColor { get; set; }
    }
}
