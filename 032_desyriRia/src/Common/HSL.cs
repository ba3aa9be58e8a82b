/*
 * Stores a colour as hue, saturation and lightness, each clamped to the range 0 to 1, and converts
 * it to an RGB Color.
 */
using System;
using System.Drawing;

namespace de.syriRia.Common {
    public class HSL {
        // Instanzvariablen
        private float h;
        private float s;
        private float l;

        public float H {
            get { return h; }
            // Out-of-range values are clamped, not rejected: 1.5 becomes 1 and -0.2 becomes 0.
            set { h = System.Math.Max(0, System.Math.Min(value, 1)); }
        }
        public float S {
            get { return s; }
            set { s = System.Math.Max(0, System.Math.Min(value, 1)); }
        }
        public float L {
            get { return l; }
            set { l = System.Math.Max(0, System.Math.Min(value, 1)); }
        }

        public HSL(float hue, float saturation, float lightness) {
            this.H = hue;
            this.S = saturation;
            this.L = lightness;
        } /* HSL(float, float, float) */

        public static Color ToColor(HSL c) {
            float red = 0.0f;
            float green = 0.0f;
            float blue = 0.0f;

            // Lightness 0 leaves all three channels at 0 (black). Saturation 0 gives grey, with
            // every channel equal to the lightness.
            if (c.L != 0) { // black
                if (c.S == 0) {
                    red = green = blue = c.L;  // grey
                }
                else {
                    float temp2 = (c.L <= 0.5f ? c.L * (1.0f + c.S) : c.L + c.S - (c.L * c.S));
                    float temp1 = 2.0f * c.L - temp2;

                    // Each channel samples the hue shifted by a third: red at H + 1/3, green at H,
                    // blue at H - 1/3. The loop below wraps these samples back into 0..1.
                    float[] temp3 = new float[]{
							c.H + (1.0f / 3.0f),
							c.H,
							c.h - (1.0f / 3.0f)
				};

                    float[] colors = new float[3];

                    for (int i = 0; i < colors.Length; i++) {
                        if (temp3[i] < 0) temp3[i] += 1.0f;
                        if (temp3[i] > 1) temp3[i] -= 1.0f;

                        // This is a piecewise ramp: it rises from temp1 to temp2 below 1/6, stays
                        // at temp2 up to 1/2, falls back toward temp1 up to 2/3, then stays at
                        // temp1. For example, H=0.25, S=1, L=0.5 gives temp2=1 and temp1=0. Red
                        // samples 0.583 and gets 0.5, green samples 0.25 and gets 1, and blue
                        // samples 0.917 and gets 0.
                        if (6.0f * temp3[i] < 1)
                            colors[i] = temp1 + (temp2 - temp1) * temp3[i] * 6.0f;
                        else if (2.0f * temp3[i] < 1)
                            colors[i] = temp2;
                        else if (3.0f * temp3[i] < 2)
                            colors[i] = temp1 + (temp2 - temp1) * ((2.0f / 3.0f) - temp3[i]) * 6.0f;
                        else
                            colors[i] = temp1;
                    }

                    red = colors[0];
                    green = colors[1];
                    blue = colors[2];
                }
            }

            // Channels are scaled by 255 and truncated, not rounded, so 0.5 gives 127.
            return Color.FromArgb((int)(255 * red), (int)(255 * green), (int)(255 * blue));
        }
    }
}
