// Stand-in of WPF's System.Windows.Media.Color (PresentationCore) for running tests under Mono: an
// sRGB colour with alpha.
namespace System.Windows.Media
{
    /// <summary>
    /// A colour as alpha, red, green and blue bytes.
    /// </summary>
    public struct Color : IEquatable<Color>
    {
        private byte _a;
        private byte _r;
        private byte _g;
        private byte _b;

        /// <summary>
        /// The alpha (opacity) byte.
        /// </summary>
        public byte A
        {
            get { return _a; }
            set { _a = value; }
        }

        /// <summary>
        /// The red byte.
        /// </summary>
        public byte R
        {
            get { return _r; }
            set { _r = value; }
        }

        /// <summary>
        /// The green byte.
        /// </summary>
        public byte G
        {
            get { return _g; }
            set { _g = value; }
        }

        /// <summary>
        /// The blue byte.
        /// </summary>
        public byte B
        {
            get { return _b; }
            set { _b = value; }
        }

        /// <summary>
        /// A colour from its alpha, red, green and blue bytes.
        /// </summary>
        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { _a = a, _r = r, _g = g, _b = b };
        }

        /// <summary>
        /// An opaque colour from its red, green and blue bytes.
        /// </summary>
        public static Color FromRgb(byte r, byte g, byte b)
        {
            return FromArgb(0xFF, r, g, b);
        }

        public static bool operator ==(Color color1, Color color2)
        {
            return color1.Equals(color2);
        }

        public static bool operator !=(Color color1, Color color2)
        {
            return !color1.Equals(color2);
        }

        /// <summary>
        /// Whether the two colours have the same bytes.
        /// </summary>
        public bool Equals(Color color)
        {
            return _a == color._a && _r == color._r && _g == color._g && _b == color._b;
        }

        /// <summary>
        /// Whether o is a colour with the same bytes.
        /// </summary>
        public override bool Equals(object o)
        {
            return o is Color && Equals((Color)o);
        }

        /// <summary>
        /// A hash of the bytes.
        /// </summary>
        public override int GetHashCode()
        {
            return (_a << 24) | (_r << 16) | (_g << 8) | _b;
        }

        /// <summary>
        /// The colour as #AARRGGBB.
        /// </summary>
        public override string ToString()
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", _a, _r, _g, _b);
        }
    }
}
