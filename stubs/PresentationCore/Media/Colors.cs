// Stand-in of WPF's System.Windows.Media.Colors (PresentationCore) for running tests under Mono:
// the named colours the tree uses, with the values WPF gives them.
namespace System.Windows.Media
{
    /// <summary>
    /// Named colours.
    /// </summary>
    public sealed class Colors
    {
        private Colors()
        {
        }

        /// <summary>
        /// #FF000000.
        /// </summary>
        public static Color Black
        {
            get { return Color.FromArgb(0xFF, 0x00, 0x00, 0x00); }
        }

        /// <summary>
        /// #FF0000FF.
        /// </summary>
        public static Color Blue
        {
            get { return Color.FromArgb(0xFF, 0x00, 0x00, 0xFF); }
        }

        /// <summary>
        /// #FF8A2BE2.
        /// </summary>
        public static Color BlueViolet
        {
            get { return Color.FromArgb(0xFF, 0x8A, 0x2B, 0xE2); }
        }

        /// <summary>
        /// #FFA52A2A.
        /// </summary>
        public static Color Brown
        {
            get { return Color.FromArgb(0xFF, 0xA5, 0x2A, 0x2A); }
        }

        /// <summary>
        /// #FFDEB887.
        /// </summary>
        public static Color BurlyWood
        {
            get { return Color.FromArgb(0xFF, 0xDE, 0xB8, 0x87); }
        }

        /// <summary>
        /// #FF5F9EA0.
        /// </summary>
        public static Color CadetBlue
        {
            get { return Color.FromArgb(0xFF, 0x5F, 0x9E, 0xA0); }
        }

        /// <summary>
        /// #FF7FFF00.
        /// </summary>
        public static Color Chartreuse
        {
            get { return Color.FromArgb(0xFF, 0x7F, 0xFF, 0x00); }
        }

        /// <summary>
        /// #FF6495ED.
        /// </summary>
        public static Color CornflowerBlue
        {
            get { return Color.FromArgb(0xFF, 0x64, 0x95, 0xED); }
        }

        /// <summary>
        /// #FFDC143C.
        /// </summary>
        public static Color Crimson
        {
            get { return Color.FromArgb(0xFF, 0xDC, 0x14, 0x3C); }
        }

        /// <summary>
        /// #FF008B8B.
        /// </summary>
        public static Color DarkCyan
        {
            get { return Color.FromArgb(0xFF, 0x00, 0x8B, 0x8B); }
        }

        /// <summary>
        /// #FFB8860B.
        /// </summary>
        public static Color DarkGoldenrod
        {
            get { return Color.FromArgb(0xFF, 0xB8, 0x86, 0x0B); }
        }

        /// <summary>
        /// #FFA9A9A9.
        /// </summary>
        public static Color DarkGray
        {
            get { return Color.FromArgb(0xFF, 0xA9, 0xA9, 0xA9); }
        }

        /// <summary>
        /// #FF006400.
        /// </summary>
        public static Color DarkGreen
        {
            get { return Color.FromArgb(0xFF, 0x00, 0x64, 0x00); }
        }

        /// <summary>
        /// #FFBDB76B.
        /// </summary>
        public static Color DarkKhaki
        {
            get { return Color.FromArgb(0xFF, 0xBD, 0xB7, 0x6B); }
        }

        /// <summary>
        /// #FF8B008B.
        /// </summary>
        public static Color DarkMagenta
        {
            get { return Color.FromArgb(0xFF, 0x8B, 0x00, 0x8B); }
        }

        /// <summary>
        /// #FF556B2F.
        /// </summary>
        public static Color DarkOliveGreen
        {
            get { return Color.FromArgb(0xFF, 0x55, 0x6B, 0x2F); }
        }

        /// <summary>
        /// #FFFF8C00.
        /// </summary>
        public static Color DarkOrange
        {
            get { return Color.FromArgb(0xFF, 0xFF, 0x8C, 0x00); }
        }

        /// <summary>
        /// #FF9932CC.
        /// </summary>
        public static Color DarkOrchid
        {
            get { return Color.FromArgb(0xFF, 0x99, 0x32, 0xCC); }
        }

        /// <summary>
        /// #FF8B0000.
        /// </summary>
        public static Color DarkRed
        {
            get { return Color.FromArgb(0xFF, 0x8B, 0x00, 0x00); }
        }

        /// <summary>
        /// #FF8FBC8B.
        /// </summary>
        public static Color DarkSeaGreen
        {
            get { return Color.FromArgb(0xFF, 0x8F, 0xBC, 0x8B); }
        }

        /// <summary>
        /// #FF483D8B.
        /// </summary>
        public static Color DarkSlateBlue
        {
            get { return Color.FromArgb(0xFF, 0x48, 0x3D, 0x8B); }
        }

        /// <summary>
        /// #FF00CED1.
        /// </summary>
        public static Color DarkTurquoise
        {
            get { return Color.FromArgb(0xFF, 0x00, 0xCE, 0xD1); }
        }

        /// <summary>
        /// #FF9400D3.
        /// </summary>
        public static Color DarkViolet
        {
            get { return Color.FromArgb(0xFF, 0x94, 0x00, 0xD3); }
        }

        /// <summary>
        /// #FFFF1493.
        /// </summary>
        public static Color DeepPink
        {
            get { return Color.FromArgb(0xFF, 0xFF, 0x14, 0x93); }
        }

        /// <summary>
        /// #FF1E90FF.
        /// </summary>
        public static Color DodgerBlue
        {
            get { return Color.FromArgb(0xFF, 0x1E, 0x90, 0xFF); }
        }

        /// <summary>
        /// #FF228B22.
        /// </summary>
        public static Color ForestGreen
        {
            get { return Color.FromArgb(0xFF, 0x22, 0x8B, 0x22); }
        }

        /// <summary>
        /// #FFFF00FF.
        /// </summary>
        public static Color Fuchsia
        {
            get { return Color.FromArgb(0xFF, 0xFF, 0x00, 0xFF); }
        }

        /// <summary>
        /// #FFDAA520.
        /// </summary>
        public static Color Goldenrod
        {
            get { return Color.FromArgb(0xFF, 0xDA, 0xA5, 0x20); }
        }

        /// <summary>
        /// #FF808080.
        /// </summary>
        public static Color Gray
        {
            get { return Color.FromArgb(0xFF, 0x80, 0x80, 0x80); }
        }

        /// <summary>
        /// #FF008000.
        /// </summary>
        public static Color Green
        {
            get { return Color.FromArgb(0xFF, 0x00, 0x80, 0x00); }
        }

        /// <summary>
        /// #FFCD5C5C.
        /// </summary>
        public static Color IndianRed
        {
            get { return Color.FromArgb(0xFF, 0xCD, 0x5C, 0x5C); }
        }

        /// <summary>
        /// #FF4B0082.
        /// </summary>
        public static Color Indigo
        {
            get { return Color.FromArgb(0xFF, 0x4B, 0x00, 0x82); }
        }

        /// <summary>
        /// #FFFF00FF.
        /// </summary>
        public static Color Magenta
        {
            get { return Color.FromArgb(0xFF, 0xFF, 0x00, 0xFF); }
        }

        /// <summary>
        /// #FF66CDAA.
        /// </summary>
        public static Color MediumAquamarine
        {
            get { return Color.FromArgb(0xFF, 0x66, 0xCD, 0xAA); }
        }

        /// <summary>
        /// #FF000080.
        /// </summary>
        public static Color Navy
        {
            get { return Color.FromArgb(0xFF, 0x00, 0x00, 0x80); }
        }

        /// <summary>
        /// #FFFFA500.
        /// </summary>
        public static Color Orange
        {
            get { return Color.FromArgb(0xFF, 0xFF, 0xA5, 0x00); }
        }

        /// <summary>
        /// #FFFF4500.
        /// </summary>
        public static Color OrangeRed
        {
            get { return Color.FromArgb(0xFF, 0xFF, 0x45, 0x00); }
        }

        /// <summary>
        /// #FFDA70D6.
        /// </summary>
        public static Color Orchid
        {
            get { return Color.FromArgb(0xFF, 0xDA, 0x70, 0xD6); }
        }

        /// <summary>
        /// #FF800080.
        /// </summary>
        public static Color Purple
        {
            get { return Color.FromArgb(0xFF, 0x80, 0x00, 0x80); }
        }

        /// <summary>
        /// #FFFF0000.
        /// </summary>
        public static Color Red
        {
            get { return Color.FromArgb(0xFF, 0xFF, 0x00, 0x00); }
        }

        /// <summary>
        /// #FF4169E1.
        /// </summary>
        public static Color RoyalBlue
        {
            get { return Color.FromArgb(0xFF, 0x41, 0x69, 0xE1); }
        }

        /// <summary>
        /// #FF8B4513.
        /// </summary>
        public static Color SaddleBrown
        {
            get { return Color.FromArgb(0xFF, 0x8B, 0x45, 0x13); }
        }

        /// <summary>
        /// #FF2E8B57.
        /// </summary>
        public static Color SeaGreen
        {
            get { return Color.FromArgb(0xFF, 0x2E, 0x8B, 0x57); }
        }

        /// <summary>
        /// #FFA0522D.
        /// </summary>
        public static Color Sienna
        {
            get { return Color.FromArgb(0xFF, 0xA0, 0x52, 0x2D); }
        }

        /// <summary>
        /// #FF6A5ACD.
        /// </summary>
        public static Color SlateBlue
        {
            get { return Color.FromArgb(0xFF, 0x6A, 0x5A, 0xCD); }
        }

        /// <summary>
        /// #FF00FF7F.
        /// </summary>
        public static Color SpringGreen
        {
            get { return Color.FromArgb(0xFF, 0x00, 0xFF, 0x7F); }
        }

        /// <summary>
        /// #FF008080.
        /// </summary>
        public static Color Teal
        {
            get { return Color.FromArgb(0xFF, 0x00, 0x80, 0x80); }
        }

        /// <summary>
        /// #FFFF6347.
        /// </summary>
        public static Color Tomato
        {
            get { return Color.FromArgb(0xFF, 0xFF, 0x63, 0x47); }
        }

        /// <summary>
        /// #FFEE82EE.
        /// </summary>
        public static Color Violet
        {
            get { return Color.FromArgb(0xFF, 0xEE, 0x82, 0xEE); }
        }

        /// <summary>
        /// #FFFFFFFF.
        /// </summary>
        public static Color White
        {
            get { return Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF); }
        }

        /// <summary>
        /// #FF9ACD32.
        /// </summary>
        public static Color YellowGreen
        {
            get { return Color.FromArgb(0xFF, 0x9A, 0xCD, 0x32); }
        }
    }
}
