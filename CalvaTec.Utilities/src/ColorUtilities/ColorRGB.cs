using System;
using System.Drawing;

namespace CalvaTec.Utilities.ColorUtilities
{
    /// <summary>
    /// Mutable RGBA value with one byte per channel, convertible to and from System.Drawing.Color
    /// and buildable from HSL values in the 0-1 range.
    /// </summary>
    public class ColorRGB
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        #region Constructor

        /// <summary>
        /// Defaults to opaque white, so an unset instance renders white, not transparent black.
        /// </summary>
        public ColorRGB()
        {
            R = 255;
            G = 255;
            B = 255;
            A = 255;
        }
        public ColorRGB(Color value)
        {
            this.R = value.R;
            this.G = value.G;
            this.B = value.B;
            this.A = value.A;
        }

        #endregion

        #region Converting operator

        /// <summary>
        /// Implicit because no information is lost; the H, S and L getters rely on this cast.
        /// </summary>
        public static implicit operator Color(ColorRGB rgb)
        {
            return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }
        public static explicit operator ColorRGB(Color c)
        {
            return new ColorRGB(c);
        }
        #endregion

        #region Properties

        public float H
        {
            // GetHue returns degrees 0-360, so dividing gives the same 0-1 scale that FromHSLA
            // expects; 180 degrees becomes 0.5.
            get { return ((Color)this).GetHue() / 360.0f; }
        }
        public float S
        {
            get { return ((Color)this).GetSaturation(); }
        }
        public float L
        {
            get { return ((Color)this).GetBrightness(); }
        }

        #endregion

        #region Static Functions

        /// <summary>
        /// Creates an RGB color object from floating point numbers in HSL.
        /// </summary>
        /// <param name="H">0-1 Hue.</param>
        /// <param name="S">0-1 Saturation.</param>
        /// <param name="L">0-1 Brightness/Luminance.</param>
        /// <returns>RGB object.</returns>
        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1);
        }

        /// <summary>
        /// Creates an RGB color object from floating point numbers in HSLA.
        /// </summary>
        /// <param name="H">0-1 Hue.</param>
        /// <param name="S">0-1 Saturation.</param>
        /// <param name="L">0-1 Brightness/Luminance.</param>
        /// <param name="A">Transparency.</param>
        /// <returns>RGB object.</returns>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            // Clamp the alpha
            if (A > 1) A = 1;

            double q; // Temporary Color entity
            double rr = L, gg = L, bb = L; // Used to store converted values, defaulted to L.

            // q is the top of the channel range: for L 0.25 and S 0.5 it is 0.375, so p becomes
            // 0.125.
            if (L <= 0.5)
            {
                q = L * (1.0 + S);
            }
            else
            {
                q = L + S - (L * S);
            }

            // Color is non-zero, i.e. not black
            if (q > 0)
            {
                // p is the bottom of the channel range; p and q sit symmetrically around L.
                double p = L + L - q;
                double WH = (q - p) / q;

                // Scales hue to six sectors; i picks the sector and F is the position inside it. H
                // 0.5 gives i 3 and F 0.
                H *= 6.0;

                int i = (int)H;
                double F = H - i;
                double Q = q * WH * F;
                double t = p + Q;
                double v = q - Q;

                // i is 6 only when H is exactly 1, where F is 0; that hue is the same as 0.
                switch (i)
                {
                    case 0:
                    case 6:
                        rr = q; gg = t; bb = p;
                        break;
                    case 1:
                        rr = v; gg = q; bb = p;
                        break;
                    case 2:
                        rr = p; gg = q; bb = t;
                        break;
                    case 3:
                        rr = p; gg = v; bb = q;
                        break;
                    case 4:
                        rr = t; gg = p; bb = q;
                        break;
                    case 5:
                        rr = q; gg = p; bb = v;
                        break;
                }
            }

            // Convert.ToByte rounds to nearest and throws OverflowException below 0 or above 255,
            // so S, L or A outside 0-1 raises here. Only A is capped at 1 above.
            return new ColorRGB()
            {
                R = Convert.ToByte(rr * 255),
                G = Convert.ToByte(gg * 255),
                B = Convert.ToByte(bb * 255),
                A = Convert.ToByte(A * 255)
            };
        }
        #endregion
    }
}
