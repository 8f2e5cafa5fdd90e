using System;
using System.Drawing;

namespace Zenrilin.Utils
{
    public static class ColorUtils
    {
        /// <summary>
        /// Moves each channel toward black by aFactor (0 keeps the colour, 1 gives black); alpha is
        /// kept.
        /// </summary>
        public static Color Darker(this Color aColor, float aFactor)
        {
            float f = 1f - Clamp01(aFactor);
            return Color.FromArgb(aColor.A, (int)Math.Round(aColor.R * f), (int)Math.Round(aColor.G * f), (int)Math.Round(aColor.B * f));
        }

        /// <summary>
        /// Moves each channel toward white by aFactor (0 keeps the colour, 1 gives white); alpha is
        /// kept.
        /// </summary>
        public static Color Lighter(this Color aColor, float aFactor)
        {
            float f = Clamp01(aFactor);
            return Color.FromArgb(aColor.A,
                (int)Math.Round(aColor.R + (255 - aColor.R) * f),
                (int)Math.Round(aColor.G + (255 - aColor.G) * f),
                (int)Math.Round(aColor.B + (255 - aColor.B) * f));
        }

        /// <summary>
        /// Black or white, whichever reads better on aBackColor (by perceived brightness).
        /// </summary>
        public static Color GetForeColorAuto(Color aBackColor)
        {
            double brightness = (aBackColor.R * 299 + aBackColor.G * 587 + aBackColor.B * 114) / 1000.0;
            return brightness >= 128 ? Color.Black : Color.White;
        }

        /// <summary>
        /// The RGB complement; alpha is kept.
        /// </summary>
        public static Color GetInvertedColor(this Color aColor)
        {
            return Color.FromArgb(aColor.A, 255 - aColor.R, 255 - aColor.G, 255 - aColor.B);
        }

        private static float Clamp01(float aValue)
        {
            return aValue < 0f ? 0f : (aValue > 1f ? 1f : aValue);
        }
    }
}
