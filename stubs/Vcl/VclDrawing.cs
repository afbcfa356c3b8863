// Stand-in for the Vcl runtime's drawing settings (pen, brush, font) as the calibration
// program's plot sets them; each one hands out the matching System.Drawing object.
using System.Drawing;

namespace Vcl
{
    public class VclPen
    {
        public Color Color { get; set; } = Color.Black;
        public VclBinaryData InternalData { get; set; }

        public Pen CreatePen()
        {
            return new Pen(Color);
        }
    }

    public class VclBrush
    {
        public VclBrush(Color color, int style)
        {
            Color = color;
            Style = style;
        }

        public Color Color { get; set; }
        public int Style { get; set; }

        public Brush CreateBrush()
        {
            return new SolidBrush(Color);
        }
    }

    public class VclFont
    {
        /// <param name="size">height of the characters, in pixels when pixelSize, else in points</param>
        /// <param name="style">bits of System.Drawing.FontStyle (1 = bold)</param>
        public VclFont(Color color, string name, int charset, int pitch, bool pixelSize, int size, int style)
        {
            Color = color;
            Name = name;
            PixelSize = pixelSize;
            Size = size;
            Style = style;
        }

        public Color Color { get; set; }
        public string Name { get; set; }
        public bool PixelSize { get; set; }
        public int Size { get; set; }
        public int Style { get; set; }

        public Font CreateFont()
        {
            return new Font(Name, Size, (FontStyle)Style, PixelSize ? GraphicsUnit.Pixel : GraphicsUnit.Point);
        }
    }
}
