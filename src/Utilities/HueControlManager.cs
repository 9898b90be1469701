using System;

namespace RalbeRex.Utilities
{
    /// <summary>
    /// Colour conversions for the height-map and colour views.
    /// </summary>
    public static class HueControlManager
    {
        /// <summary>
        /// Hue, saturation and lightness, each from 0 to 1 (hue 0 red, 1/3 green, 2/3 blue), to
        /// { red, green, blue } bytes.
        /// </summary>
        public static byte[] ConvertHSLToRGB(float hue, int saturation, float lightness)
        {
            double r = lightness, g = lightness, b = lightness;
            if (saturation != 0)
            {
                double q = lightness < 0.5 ? lightness * (1 + saturation) : lightness + saturation - lightness * saturation;
                double p = 2 * lightness - q;
                r = _HueToChannel(p, q, hue + 1.0 / 3);
                g = _HueToChannel(p, q, hue);
                b = _HueToChannel(p, q, hue - 1.0 / 3);
            }
            return new byte[] { _ToByte(r), _ToByte(g), _ToByte(b) };
        }

        private static double _HueToChannel(double p, double q, double t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            if (t < 1.0 / 6) return p + (q - p) * 6 * t;
            if (t < 0.5) return q;
            if (t < 2.0 / 3) return p + (q - p) * (2.0 / 3 - t) * 6;
            return p;
        }

        private static byte _ToByte(double channel)
        {
            return (byte)Math.Round(Math.Max(0, Math.Min(1, channel)) * 255);
        }
    }
}
