using System;
using System.Windows.Media;

namespace Talrarel.KorDss.Common.Extensions
{
    public static class ColorExtensions
    {
        /// <summary> Blend two colors together with an amount.</summary>
        /// <param name="color">The color.</param>
        /// <param name="backColor">The color to blend</param>
        /// <param name="amount">The amount of transparency to blend between 0.0 - 1.0. 
        /// If 1 or more, only the fractional part is used to blend the color with the back color.</param>   
        /// <returns>Blended color</returns>
        public static Color Blend(this Color color, Color backColor, double amount)
        {
            // For amounts in [0, 1), only alpha is scaled and backColor is ignored. For example, A
            // 200 with amount 0.25 gives A 150, with RGB unchanged.
            if (amount < 1 && amount >= 0)
                return Color.FromArgb((byte)(color.A * (1-amount)), color.R, color.G, color.B);
            
            // Negative amounts return the color untouched.
            if (amount < 0)
                return color;
            
            // From 1 upward only the fraction is kept, so 1.0 or 2.0 return the color unchanged.
            // For 1.25, R 200 over a back R of 100 gives 175. A 255 becomes 191, because the byte
            // cast truncates 191.25.
            amount = amount - Math.Truncate(amount);
            
            byte red = (byte)(color.R * (1 - amount) + backColor.R * amount);
            byte green = (byte) (color.G * (1 - amount) + backColor.G * amount);
            byte blue = (byte) (color.B * (1 - amount) + backColor.B * amount);
            byte alpha = (byte) (color.A*(1 - amount));

            return Color.FromArgb(alpha, red, green, blue);
        }
    }
}
