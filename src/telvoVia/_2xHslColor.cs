/*
 * Stores a colour as hue in degrees from 0 up to but not including 360, and saturation and
 * lightness from 0 to 1, which the constructor enforces with ArgumentException. It converts to and
 * from System.Drawing.Color. GetXdfColorIndex in _2xColorGallary uses FromRgb to compare colours
 * in this space.
 */
using System;
using System.Linq;

using Color = System.Drawing.Color;

namespace telvoVia
{
	public class _2xHslColor
	{
		float hue;
		float saturation;
		float lightness;

		public float Hue
		{
			get
			{
				return hue;
			}
		}

		public float Saturation
		{
			get
			{
				return saturation;
			}
		}

		public float Lightness
		{
			get
			{
				return lightness;
			}
		}

		public _2xHslColor(float hue, float saturation, float lightness)
		{
			if ((hue < 0f) || (360f <= hue))
			{
				throw new ArgumentException(Properties.Resources._2xHslColorHue);
			}

			if ((saturation < 0f) || (1f < saturation))
			{
				throw new ArgumentException(Properties.Resources._2xHslColorsaturation);
			}

			if ((lightness < 0f) || (1f < lightness))
			{
				throw new ArgumentException(Properties.Resources._2xHslColorLightness);
			}

			this.hue = hue;
			this.saturation = saturation;
			this.lightness = lightness;
		}

		public static _2xHslColor FromRgb(Color rgb)
		{
			float r = rgb.R / 255f;
			float g = rgb.G / 255f;
			float b = rgb.B / 255f;

			float max = Math.Max(r, Math.Max(g, b));
			float min = Math.Min(r, Math.Min(g, b));

			float l = (max + min) / 2;
			float h, s;

			// Greys, where all channels are equal, get hue 0 and saturation 0, which avoids
			// dividing by a zero diff.
			if (max == min)
			{
				h = 0;
				s = 0;
			}
			else
			{
				float diff = max - min;
				// The hue sector comes from whichever channel is largest and is then scaled to
				// degrees. For (255, 0, 128), r is max, so h = (0 - 0.502) / 1 = -0.502; times 60
				// this is about -30.1, and adding 360 gives 329.9.
				if (max == r)
				{
					h = (g - b) / diff;
				}
				else if (max == g)
				{
					h = (b - r) / diff + 2;
				}
				else
				{
					h = (r - g) / diff + 4;
				}
				h *= 60;
				if (h < 0)
				{
					h += 360;
				}

				// For (255, 0, 0), l = 0.5 takes the second branch, so s = 1 / (2 - 1) = 1.
				if (l < 0.5)
				{
					s = diff / (max + min);
				}
				else
				{
					s = diff / (2 - max - min);
				}
			}

			return new _2xHslColor(h, s, l);
		}

		public static Color ToRgb(_2xHslColor hsl)
		{
			float s = hsl.saturation;
			float l = hsl.lightness;

			float r, g, b;

			if (s == 0)
			{
				r = l;
				g = l;
				b = l;
			}
			else
			{
				// i is the 60-degree sector from 0 to 5 and f the position inside it. tmp1 is
				// chroma, tmp2 the smallest channel, tmp3 the largest, and tmp4 the middle one,
				// which rises in even sectors and falls in odd ones.
				float h = hsl.hue / 60;
				int i = (int)Math.Floor(h);
				float f = h - i;
				float tmp1;
				if (l < 0.5)
				{
					tmp1 = 2 * s * l;
				}
				else
				{
					tmp1 = 2 * s * (1 - l);
				}
				float tmp2 = l - tmp1 / 2;
				float tmp3 = tmp1 + tmp2;
				float tmp4;
				if (i % 2 == 0)
				{
					tmp4 = l + tmp1 * (f - 0.5f);
				}
				else
				{
					tmp4 = l - tmp1 * (f - 0.5f);
				}

				// Example: hue 60, s 1, l 0.5 gives i = 1, f = 0, tmp1 = 1, tmp2 = 0, tmp3 = 1 and
				// tmp4 = 0.5 + 0.5 = 1, so case 1 yields (255, 255, 0).
				switch (i)
				{
					case 0: r = tmp3; g = tmp4; b = tmp2; break;
					case 1: r = tmp4; g = tmp3; b = tmp2; break;
					case 2: r = tmp2; g = tmp3; b = tmp4; break;
					case 3: r = tmp2; g = tmp4; b = tmp3; break;
					case 4: r = tmp4; g = tmp2; b = tmp3; break;
					case 5: r = tmp3; g = tmp2; b = tmp4; break;
					default: throw new ArgumentException(Properties.Resources._2xHslColorInvalidHue);
				}
			}

			return Color.FromArgb((int)Math.Round(r * 255), (int)Math.Round(g * 255), (int)Math.Round(b * 255));
		}
	}
}
