/*
 * Fills three Fluent Gallery controls with 14-pixel colour swatches built from fixed RGB tables,
 * and tracks a selected colour and an object colour. It also offers a Windows Forms colour dialog
 * and maps any RGB colour to a 1-based row number in a larger palette. The four-argument
 * constructor stores the galleries and preview rectangle and then populates them; the
 * parameterless one leaves them null and populates nothing. Setting SelectedColor clears all three
 * gallery selections and repaints the preview. GetXdfColorIndex converts the input and every
 * palette row to HSL through _2xHslColor, then matches on hue first and on saturation and
 * lightness second.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;
using Fluent;

namespace telvoVia
{
	public class _2xColorGallary
	{
		/// <summary>
		/// Written only by ShowColorDialog when the user confirms, or through ObjectColor; the
		/// dialog never changes selectedColor.
		/// </summary>
		private Color objectColor;

		/// <summary>
		/// Seeds the colour dialog and fills SelectedColorRect; setting it through the property
		/// also clears every gallery selection.
		/// </summary>
		private Color selectedColor;

		/// <summary>
		/// Ten rows, one per ThemeColors swatch, read as red, green, blue in columns 0, 1, 2.
		/// </summary>
		private byte[,] colorValues = new byte[,] 
		{ 
			{ 255, 255, 255 },
			{ 0, 0, 0 }, 
			{ 231, 230, 230 }, 
			{ 68, 84, 106 }, 
			{ 91, 155, 213 }, 
			{ 237, 125,  49 }, 
			{ 165, 165, 165 }, 
			{ 255, 192,   0 }, 
			{  68, 114, 196 }, 
			{ 112, 173,  71 }
		};

		/// <summary>
		/// Fifty rows read in order into ThemeColorsGradation, laid out as five blocks of ten; only
		/// the first block gets a darkened outline.
		/// </summary>
		private byte[,] colorGradationValues = new byte[,] 
		{ 
			{ 242, 242, 242 },
			{ 128, 128, 128 },
			{ 208, 206, 206 },
			{ 214, 220, 228 },
			{ 221, 235, 247 },
			{ 252, 228, 214 },
			{ 237, 237, 237 },
			{ 255, 242, 204 },
			{ 217, 225, 242 },
			{ 226, 239, 218 },

			{ 217, 217, 217 },
			{  89,  89,  89 },
			{ 174, 170, 170 },
			{ 172, 185, 202 },
			{ 189, 215, 238 },
			{ 248, 203, 173 },
			{ 219, 219, 219 },
			{ 255, 230, 153 },
			{ 180, 198, 231 },
			{ 198, 224, 180 },

			{ 191, 191, 191 },
			{  64,  64,  64 },
			{ 117, 113, 113 },
			{ 132, 151, 176 },
			{ 155, 194, 230 },
			{ 244, 176, 132 },
			{ 201, 201, 201 },
			{ 255, 217, 102 },
			{ 142, 169, 219 },
			{ 169, 208, 142 },

			{ 166, 166, 166 },
			{  38,  38,  38 },
			{  58,  56,  56 },
			{  51,  63,  79 },
			{  47, 117, 181 },
			{ 198,  89,  17 },
			{ 123, 123, 123 },
			{ 191, 143,   0 },
			{  48,  84, 150 },
			{  84, 130,  53 },

			{ 128, 128, 128 },
			{  13,  13,  13 },
			{  22,  22,  22 },
			{  34,  43,  53 },
			{  31,  78, 120 },
			{ 131,  60,  12 },
			{  82,  82,  82 },
			{ 128,  96,   0 },
			{  32,  55, 100 },
			{  55,  86,  35 }
		};

		/// <summary>
		/// Ten rows, one per StandardColors swatch.
		/// </summary>
		private byte[,] strongColorValues = new byte[,] 
		{ 
			{ 192, 0, 0 },
			{ 255, 0, 0 },
			{ 255, 192, 0 },
			{ 255, 255, 0 },
			{ 146, 208, 80 },
			{ 0, 176, 80 },
			{ 0, 176, 240 },
			{ 0, 112, 192 },
			{ 0, 32, 96 },
			{ 112, 48, 160 }
		};

		/// <summary>
		/// Palette searched by GetXdfColorIndex. It holds 255 rows, so a row index fits in a byte
		/// and the returned index + 1 runs from 1 to 255.
		/// </summary>
		private byte[,] allColorValues = new byte[,]
		{
			{255, 0, 0}, {255, 255, 0}, {0, 255, 0}, {0, 255, 255}, {0, 0, 255}, {255, 0, 255}, {255, 255, 255}, {128, 128, 128},
			
			//8
			{192, 192, 192}, {255, 0, 0}, {255, 127, 127}, {204, 000, 000}, {204, 102, 102}, {153, 000, 000}, {153, 076, 076},
			{127, 000, 000}, {127, 063, 063}, {076, 000, 000}, {076, 038, 038}, {255, 063, 000}, {255, 159, 127}, {204, 051, 000},
			{204, 127, 102}, {153, 038, 000}, {153, 095, 076}, {127, 031, 000}, {127, 079, 063}, {076, 019, 000}, {076, 047, 038},
			{255, 127, 000}, {255, 191, 127}, {204, 102, 000}, {204, 153, 102}, {153, 076, 000}, {153, 114, 076}, {127, 063, 000},
			{127, 095, 063}, {076, 038, 000}, {076, 057, 038}, {255, 191, 000}, {255, 223, 127}, {204, 153, 000}, {204, 178, 102},
			{153, 114, 000}, {153, 133, 076}, {127, 095, 000}, {127, 111, 063}, {076, 057, 000}, {076, 066, 038}, {255, 255, 000},
			{255, 255, 127}, {204, 204, 000}, {204, 204, 102}, {153, 153, 000}, {153, 153, 076}, {127, 127, 000}, {127, 127, 063},
			{076, 076, 000}, {076, 076, 038}, {191, 255, 000}, {223, 255, 127}, {153, 204, 000}, {078, 204, 102}, {114, 153, 000},
			{133, 153, 076}, {095, 127, 000}, {111, 127, 063}, {057, 076, 000}, {066, 076, 038}, {127, 255, 000}, {191, 255, 127},
			{102, 204, 000}, {153, 204, 102}, {076, 153, 000}, {114, 153, 076}, {063, 127, 000}, {095, 127, 063}, {038, 076, 000},
			{057, 076, 038}, {063, 255, 000}, {159, 255, 127}, {051, 204, 000}, {127, 204, 102}, {038, 153, 000}, {095, 153, 076},
			{031, 127, 000}, {079, 127, 063}, {019, 076, 000}, {047, 076, 038}, {000, 255, 000}, {127, 255, 127}, {000, 204, 000},
			{102, 204, 102}, {000, 153, 000}, {076, 153, 076}, {000, 127, 000}, {063, 127, 063}, {000, 076, 000}, {038, 076, 038},
			{000, 255, 063}, {127, 255, 159}, {000, 204, 051}, {102, 204, 127}, {000, 153, 038}, {076, 153, 095}, {000, 127, 031},
			{063, 127, 079}, {000, 076, 019}, {038, 076, 047}, {000, 255, 127}, {127, 255, 191}, {000, 204, 102}, {102, 204, 153},
			{000, 153, 076}, {076, 153, 114}, {000, 127, 063}, {063, 127, 095}, {000, 076, 038}, {038, 076, 057}, {000, 255, 191},
			{127, 255, 223}, {000, 204, 153}, {102, 204, 178}, {000, 153, 114}, {076, 153, 133}, {000, 127, 095}, {063, 127, 111},
			{000, 076, 057}, {038, 076, 066}, {000, 255, 255}, {127, 255, 255}, {000, 204, 204}, {102, 204, 204}, {000, 153, 153},
			{076, 153, 153}, {000, 127, 127}, {063, 127, 127}, {000, 076, 076}, {038, 076, 076}, {000, 191, 255}, {127, 223, 255},
			{000, 153, 204}, {102, 178, 204}, {000, 114, 153}, {076, 133, 153}, {000, 095, 127}, {063, 111, 127}, {000, 057, 076},
			{038, 066, 076}, {000, 127, 255}, {127, 191, 255}, {000, 102, 204}, {102, 153, 204}, {000, 076, 153}, {076, 114, 153},
			{000, 063, 127}, {063, 095, 127}, {000, 038, 076}, {038, 057, 076}, {000, 063, 255}, {127, 159, 255}, {000, 051, 204},
			{102, 127, 204}, {000, 038, 153}, {076, 095, 153}, {000, 031, 127}, {063, 079, 127}, {000, 019, 076}, {038, 047, 076},
			{000, 000, 255}, {127, 127, 255}, {000, 000, 204}, {102, 102, 204}, {000, 000, 153}, {076, 076, 153}, {000, 000, 127},
			{063, 063, 127}, {000, 000, 076}, {038, 038, 076}, {063, 000, 255}, {159, 127, 255}, {051, 000, 204}, {127, 102, 204},
			{038, 000, 153}, {095, 076, 153}, {031, 000, 127}, {079, 063, 127}, {019, 000, 076}, {047, 038, 076}, {127, 000, 255},
			{191, 127, 255}, {102, 000, 204}, {153, 102, 204}, {076, 000, 153}, {114, 076, 153}, {063, 000, 127}, {095, 063, 127},
			{038, 000, 076}, {057, 038, 076}, {191, 000, 255}, {223, 127, 255}, {153, 000, 204}, {178, 102, 204}, {114, 000, 153},
			{133, 076, 153}, {095, 000, 127}, {111, 063, 127}, {057, 000, 076}, {066, 038, 076}, {255, 000, 255}, {255, 127, 255},
			{204, 000, 204}, {204, 102, 204}, {153, 000, 153}, {153, 076, 153}, {127, 000, 127}, {127, 063, 127}, {076, 000, 076},
			{076, 038, 076}, {255, 000, 191}, {255, 127, 223}, {204, 000, 153}, {204, 102, 178}, {153, 000, 114}, {153, 076, 133},
			{127, 000, 095}, {127, 063, 111}, {076, 000, 057}, {076, 038, 066}, {255, 000, 127}, {255, 127, 191}, {204, 000, 102},
			{204, 102, 153}, {153, 000, 076}, {153, 076, 114}, {127, 000, 063}, {127, 063, 095}, {076, 000, 038}, {076, 038, 057},
			{255, 000, 063}, {255, 127, 159}, {204, 000, 051}, {204, 102, 127}, {153, 000, 038}, {153, 076, 095}, {127, 000, 031},
			{127, 063, 079}, {076, 000, 019}, {076, 038, 047}, {051, 051, 051}, {091, 091, 091}, {132, 132, 132}, {173, 173, 173},
			{214, 214, 214}, {255, 255, 255}
		};

		#region "Properties"
		public Gallery ThemeColors
		{
			get;
			set;
		}

		public Gallery ThemeColorsGradation
		{
			get;
			set;
		}

		public Gallery StandardColors
		{
			get;
			set;
		}

		/// <summary>
		/// Preview shape repainted by the SelectedColor setter; it may be null, and that setter
		/// then skips the repaint.
		/// </summary>
		public Rectangle SelectedColorRect
		{
			get;
			set;
		}

		public Color ObjectColor
		{
			get => this.objectColor;
			set => this.objectColor = value;
		}

		public Color SelectedColor
		{
			get => this.selectedColor;
			// Requires all three galleries to be non-null, as they are after the four-argument
			// constructor. SelectedIndex -1 leaves no swatch highlighted, so only the preview
			// rectangle shows the colour.
			set
			{
				this.selectedColor = value;
				this.ThemeColors.SelectedIndex = -1;
				this.ThemeColorsGradation.SelectedIndex = -1;
				this.StandardColors.SelectedIndex = -1;
				if (this.SelectedColorRect != null)
				{
					this.SelectedColorRect.Fill = new SolidColorBrush(this.selectedColor);
				}
			}
		}
		#endregion

		#region "Constructors"
		/// <summary>
		/// Leaves every control null, so InitializeColorGarally and the SelectedColor setter need
		/// the galleries assigned before they are used.
		/// </summary>
		public _2xColorGallary() 
		{
			this.ThemeColors = null;
			this.ThemeColorsGradation = null;
			this.StandardColors = null;
			this.SelectedColorRect = null;
		}

		public _2xColorGallary(Gallery thema, Gallery themaGrada, Gallery standard, Rectangle rect) 
		{
			this.ThemeColors = thema;
			this.ThemeColorsGradation = themaGrada;
			this.StandardColors = standard;
			this.SelectedColorRect = rect;

			// Runs last so that the galleries it clears and refills are already stored.
			this.InitializeColorGarally();
		}
		#endregion

		/// <summary>
		/// Clears each gallery before adding, so a second call rebuilds the swatches instead of
		/// duplicating them. Each swatch is a 14 by 14 Rectangle filled with the table colour.
		/// </summary>
		public void InitializeColorGarally() 
		{
			this.ThemeColors.Items.Clear();
			this.ThemeColorsGradation.Items.Clear();
			this.StandardColors.Items.Clear();

			for (int i = 0; i < 10; i++) 
			{
				Rectangle rect = new Rectangle();
				rect.Width = 14;
				rect.Height = 14;
				// The outline is each channel scaled by 0.9 and truncated by the byte cast, e.g.
				// 255 becomes 229 and 0 stays 0, giving a border slightly darker than the fill.
				rect.Stroke = new SolidColorBrush(Color.FromRgb((byte)(this.colorValues[i, 0] * 0.9), (byte)(this.colorValues[i, 1] * 0.9), (byte)(this.colorValues[i, 2] * 0.9)));
				rect.Fill = new SolidColorBrush(Color.FromRgb(this.colorValues[i, 0], this.colorValues[i, 1], this.colorValues[i, 2]));
				this.ThemeColors.Items.Add(rect);
			}

			for (int i = 0; i < 50; i++) 
			{
				Rectangle rect = new Rectangle();
				rect.Width = 14;
				rect.Height = 14;
				// Only the first ten gradation swatches get the darker outline; the other forty
				// use their fill colour as the outline.
				if (i < 10)
				{
					rect.Stroke = new SolidColorBrush(Color.FromRgb((byte)(this.colorGradationValues[i, 0] * 0.9), (byte)(this.colorGradationValues[i, 1] * 0.9), (byte)(this.colorGradationValues[i, 2] * 0.9)));
				}
				else
				{
					rect.Stroke = new SolidColorBrush(Color.FromRgb(this.colorGradationValues[i, 0], this.colorGradationValues[i, 1], this.colorGradationValues[i, 2]));
				}
				rect.Fill = new SolidColorBrush(Color.FromRgb(this.colorGradationValues[i, 0], this.colorGradationValues[i, 1], this.colorGradationValues[i, 2]));
				// Negative top and bottom margins pull the swatch rows closer together vertically.
				rect.Margin = new Thickness(1, -1, 1, -1);
				this.ThemeColorsGradation.Items.Add(rect);
			}

			for (int i = 0; i < 10; i++) 
			{
				Rectangle rect = new Rectangle();
				rect.Width = 14;
				rect.Height = 14;
				rect.Stroke = new SolidColorBrush(Color.FromRgb((byte)(this.strongColorValues[i, 0] * 0.9), (byte)(this.strongColorValues[i, 1] * 0.9), (byte)(this.strongColorValues[i, 2] * 0.9)));
				rect.Fill = new SolidColorBrush(Color.FromRgb(this.strongColorValues[i, 0], this.strongColorValues[i, 1], this.strongColorValues[i, 2]));
				this.StandardColors.Items.Add(rect);
			}
		}

		/// <summary>
		/// Opens a modal Windows Forms ColorDialog seeded with selectedColor, converting the WPF
		/// Color channel by channel. On OK the chosen colour goes to objectColor and true is
		/// returned; on cancel nothing changes and false is returned. selectedColor and the
		/// galleries stay as they were in either case.
		/// </summary>
		public bool ShowColorDialog(object sender, RoutedEventArgs e)
		{
			bool isSelected = false;
			System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog()
			{
				Color = System.Drawing.Color.FromArgb(this.selectedColor.A, this.selectedColor.R, this.selectedColor.G, this.selectedColor.B), 
				FullOpen = true,
				AnyColor = true,
				SolidColorOnly = true
			};
			if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.objectColor = Color.FromArgb(colorDialog.Color.A, colorDialog.Color.R, colorDialog.Color.G, colorDialog.Color.B);
				isSelected = true;
			}
			// Released after the result has been copied out, on both the OK and the cancel path.
			colorDialog.Dispose();

			return isSelected;
		}

		/// <summary>
		/// Returns a 1-based row number in allColorValues. Rows within 7.5 degrees of hue become
		/// candidates, and among them the row with the smallest summed saturation and lightness
		/// difference wins. With no candidate it returns 1, the same as a match on row 0. Example:
		/// (255, 0, 0) has hue 0, saturation 1 and lightness 0.5; row 0 matches exactly, so index
		/// stays 0 and 1 is returned.
		/// </summary>
		public byte GetXdfColorIndex(byte r, byte g, byte b)
		{
			byte index = 0;
			float hueDiff = 0;
			List<byte> candidates = new List<byte>();

			// Alpha is passed as 0; FromRgb reads only R, G and B, so it has no effect on the
			// match.
			_2xHslColor diffColor = _2xHslColor.FromRgb(System.Drawing.Color.FromArgb(0, r, g, b));

			// The HSL form of the whole palette is rebuilt on every call: column 0 holds hue in
			// degrees, and columns 1 and 2 hold saturation and lightness from 0 to 1.
			float[,] colormap = new float[allColorValues.GetLength(0), allColorValues.GetLength(1)];
			for (int i = 0; i < allColorValues.GetLength(0); i++)
			{
				_2xHslColor tmpColor = _2xHslColor.FromRgb(System.Drawing.Color.FromArgb(0, allColorValues[i, 0], allColorValues[i, 1], allColorValues[i, 2]));
				colormap[i, 0] = tmpColor.Hue;
				colormap[i, 1] = tmpColor.Saturation;
				colormap[i, 2] = tmpColor.Lightness;
			}

			// The first pass compares hue only. FromRgb gives greys hue 0, so a grey input also
			// collects rows whose hue lies near 0 or 360.
			float threshold = 7.50f;
			for (byte i = 0; i < colormap.GetLength(0); i++)
			{
				// Hue difference is wrapped around 360, so 359 and 1 are treated as 2
				// degrees apart.
				hueDiff = Math.Abs(diffColor.Hue - colormap[i, 0]);
				hueDiff = Math.Min(hueDiff, 360.0f - hueDiff);
				if(hueDiff <= threshold)
				{
					candidates.Add(i);
				}
			}

			// Saturation and lightness each lie between 0 and 1, so their summed difference is at
			// most 2 and the first candidate always passes. After that, threshold holds the best
			// sum found so far.
			threshold = 10.0f;
			foreach(byte i in candidates)
			{
				hueDiff = Math.Abs(diffColor.Saturation - colormap[i, 1]) + Math.Abs(diffColor.Lightness - colormap[i, 2]);
				// The strict comparison keeps the earlier row on ties; row 9 repeats row 0's (255,
				// 0, 0) and never replaces it.
				if(hueDiff < threshold)
				{
					index = i;
					threshold = hueDiff;
				}
			}
			// Shifts to 1-based numbering; the largest row index, 254, plus 1 still fits in a
			// byte.
			return (byte)(index + 1);
		}
	}
}
