/*
 * Draws a ring-shaped menu in legacy OpenGL immediate mode under a pixel-space orthographic
 * projection. Item 0 is a text caption at the centre, and every other item is an icon placed
 * evenly around a circle. Subclasses fill Items in their constructors. LoadTexture then uploads
 * icon bitmaps, and SetHDC and SetDpiScale prepare the text renderer used for captions. On each
 * frame, Draw hit-tests the mouse, stores the hovered index in SelectedIndex, and rebuilds the
 * caption texture when the message changes. It then draws each visible item, its slot fill and its
 * outline. Opacity (0 to 100) scales every item's alpha, and hit-testing and tooltips only respond
 * at exactly 100.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Manipulation
{
    internal partial class RadialMenu
    {
        //*************以下是菜单属性
        protected int MaxRadius;
        /// <summary>
        /// Ring icons are centred on the mean of InnerRadius and OuterRadius, for example
        /// (50+100)/2 = 75 pixels.
        /// </summary>
        protected int InnerRadius;
        protected int OuterRadius;
        protected int IconSize;
        /// <summary>
        /// The rotation is measured in slots, not radians. An offset of −0.5 turns the ring back by
        /// half a slot.
        /// </summary>
        protected double AngleOffset; //圆环转动量
        protected double Margin;
        /// <summary>
        /// Index 0 holds the centre caption, whose texture is built from text. Indices 1 and up are
        /// ring slots, each spanning 2π/(Count−1) radians.
        /// </summary>
        protected MenuItem2[] Items; //图标菜单项
        public bool IsVisibled
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }
        public bool IsOpning
        {
            get
            {
                return this.Opening;
            }
            set
            {
                this.Opening = value;
            }
        }
        protected telvoVia.TextModel TextRenderer; //文本
        protected string LastMessage; //文本内容
        protected System.Windows.Point DpiScale; //dpi比例因子，用于文本绘制时候反算原始坐标
        protected bool Visible; //菜单显示状态
        protected bool Opening; //true=正在打开菜单, false=正在关闭菜单
        protected bool Enabled; //菜单禁用状态
        protected int SelectedIndex; //当前焦点菜单项，-1为没有
        protected int Opacity; //透明度0-100，0为不显示
        /// <summary>
        /// The ring centre in window pixels, with the origin at the top left and y pointing down,
        /// as set up by the projection in Draw.
        /// </summary>
        protected System.Drawing.Point DrawOrigin; //偏移点

		public bool IsEnabled
		{
			get
			{
				return this.Enabled;
			}
			set
			{
				this.Enabled = value;
			}
		}
		/// <summary>
		/// Lets callers set the selection directly. The caption is refreshed here the same way Draw
		/// does, except that IsEnabled is not checked.
		/// </summary>
		public int SelectItemType
		{
			get
			{
				return this.SelectedIndex;
			}
			set
			{
				if (value != this.SelectedIndex)
				{
					string text = "";
					// Zero or a negative index (no selection) shows the centre item's own message.
					if (value > 0)
					{
						text = this.Items[value].Message;
					}
					else
					{
						text = this.Items[0].Message;
					}
					// The caption texture is rebuilt only when the text differs from the last one,
					// which avoids recreating a GL texture on every call.
					if (text != this.LastMessage)
					{
						this.CreateTextTexture(text, ref this.Items[0]);
					}
				}
				this.SelectedIndex = value;
			}
		}
		public int DrawOpacity
		{
			get
			{
				return this.Opacity;
			}
			set
			{
                // Only the upper bound is enforced: 150 becomes 100, while lower values are stored
                // as given.
                if (value<=100)
			    {
			        this.Opacity = value;
                }
                else
                {
                    this.Opacity = 100;
                }
            }
		}
		public System.Drawing.Point DrawPoint
		{
			get
			{
				return this.DrawOrigin;
			}
			set
			{
				this.DrawOrigin = value;
			}
		}
		public string ToolTip
		{
            get
            {
                string text = "";
                // Returns an empty string while the menu is disabled or not fully opaque, such as
                // during a fade.
                if (this.Enabled==true && this.Opacity==100)
                {
                    // Only a hovered ring item that is enabled contributes its own tooltip. The
                    // centre item and disabled items do not.
                    if (this.SelectedIndex > 0 && this.SelectedIndex <= Items.Count() && Items[this.SelectedIndex].IsEnabled)
                    {
                        text = Items[this.SelectedIndex].ToolTip;
                    }

                    // Falls back to the generic operation hint when no item tooltip applies or
                    // that tooltip is empty.
                    if (text == "")
                    {
                        text = telvoVia.Properties.Resources.StumpMenuOperationhint;
                    }
                }
                return text;
            }
        }
		public RadialMenu()
		{
		}
		/// <summary>
		/// Hands the device-context handle to the shared TextModel that CreateTextTexture renders
		/// captions with.
		/// </summary>
		public void SetHDC(IntPtr hdc)
		{
            this.TextRenderer.hDC = hdc;
        }
		/// <summary>
		/// The scale is passed to the text renderer each time a caption bitmap is created, so it
		/// affects only captions built after this call.
		/// </summary>
		public void SetDpiScale(System.Windows.Point dpi_scale)
		{
            this.DpiScale = dpi_scale;
        }
		/// <summary>
		/// Starts at 1 because item 0's texture comes from CreateTextTexture, not from an image. A
		/// GL context must be current for these calls.
		/// </summary>
		public void LoadTexture()
		{
			System.Drawing.Bitmap textureImage = null;
			for (int i = 1; i < this.Items.Count(); i++)
			{
                // A texture name is generated even for items without an image. Those items keep a
                // texture with no uploaded data.
                this.Items[i].TextureID = GL.GenTexture();
                GL.BindTexture(TextureTarget.Texture2D, this.Items[i].TextureID);
                textureImage = this.Items[i].TextureImage;
                if (textureImage != null)
                {
                    this.Items[i].TextureWidth = textureImage.Width;
                    this.Items[i].TextureHeight = textureImage.Height;
                    // Format32bppArgb is laid out in memory as B, G, R, A bytes, which is why the
                    // upload declares Bgra.
                    System.Drawing.Imaging.BitmapData data = textureImage.LockBits(new System.Drawing.Rectangle(0, 0, textureImage.Width, textureImage.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    GL.TexImage2D(
                                    TextureTarget.Texture2D,
                                    0,
                                    PixelInternalFormat.Rgba,
                                    data.Width,
                                    data.Height,
                                    0,
                                    OpenTK.Graphics.OpenGL.PixelFormat.Bgra,
                                    PixelType.UnsignedByte,
                                    data.Scan0);
                    // The source bitmap is disposed once it is uploaded. After that, the GL
                    // texture is the only usable copy of the icon.
                    textureImage.Dispose();
                }
            }
        }
		/// <summary>
		/// Renders text to a bitmap and replaces the item's texture with it. LastMessage is updated
		/// before the empty check, so empty text is recorded but leaves the item's previous texture
		/// in place.
		/// </summary>
		public void CreateTextTexture(string text, ref MenuItem2 item)
		{
		    //创建文本贴图
		    this.LastMessage = text;
            System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Bold);
            if (text.Length == 0)
            {
                return;
            }
            System.Drawing.Bitmap bitmap;
            // Dark grey text with alpha 200, drawn on a transparent background.
            System.Drawing.Color text_color = System.Drawing.Color.FromArgb(200, 80, 80, 80);
            this.TextRenderer.CreateTextTexture(text, font, out bitmap, text_color, System.Drawing.Color.Transparent, System.Drawing.Color.Gray, this.DpiScale, 0);
            try
            {
                // GL texture names are positive, so a value above 0 means an earlier caption
                // texture exists and is deleted before the new one is made.
                if (item.TextureID > 0)
                {
                    GL.DeleteTexture(item.TextureID);
                }
                item.TextureID = GL.GenTexture();
                GL.BindTexture(TextureTarget.Texture2D, item.TextureID);
                System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                GL.TexImage2D(
                                TextureTarget.Texture2D,
                                0,
                                PixelInternalFormat.Rgba,
                                data.Width,
                                data.Height,
                                0,
                                OpenTK.Graphics.OpenGL.PixelFormat.Bgra,
                                PixelType.UnsignedByte,
                                data.Scan0);
                bitmap.UnlockBits(data);
                item.TextureWidth = bitmap.Width;
                item.TextureHeight = bitmap.Height;
            }
            finally
            {
                // The bitmap and font are released even if a GL call throws.
                bitmap.Dispose();
                font.Dispose();
            }
        }
		public void Draw(System.Drawing.Point mouse_point, int view_width, int view_height)
		{
			if (!this.Visible || !this.Enabled || this.Opacity == 0)
			{
				return;
			}
			float focusScale = 1.3f;
			int hoveredIndex = -1;
			// Below full opacity the hit test is skipped, so hoveredIndex stays −1 and nothing is
			// highlighted while fading.
			if (this.Opacity == 100)
			{
				hoveredIndex = this.HitTest(mouse_point);
			}
			if (hoveredIndex != this.SelectedIndex)
			{
				this.SelectedIndex = hoveredIndex;
				string text = "";
				// Disabled items, the centre item and "nothing hovered" all show the centre item's
				// message.
				if (hoveredIndex > 0 && this.Items[hoveredIndex].IsEnabled)
				{
					text = this.Items[hoveredIndex].Message;
				}
				else
				{
					text = this.Items[0].Message;
				}
				if (text != this.LastMessage)
				{
					this.CreateTextTexture(text, ref this.Items[0]);
				}
			}
			// One slot per ring item. With five items, 2π/4 gives π/2 per slot.
			double slotAngle = 6.283185307179586 / (double)(this.Items.Count() - 1);
			GL.PushMatrix();
			GL.Viewport(0, 0, view_width, view_height);
			GL.MatrixMode(MatrixMode.Projection);
			GL.LoadIdentity();
			// Top and bottom are swapped so that y grows downward, matching window mouse
			// coordinates.
			GL.Ortho(0.0, (double)view_width, (double)view_height, 0.0, 0.0, 1000.0);
			GL.MatrixMode(MatrixMode.Modelview);
			GL.LoadIdentity();
			// Everything after this point is drawn relative to the ring centre.
			GL.Translate((float)this.DrawOrigin.X, (float)this.DrawOrigin.Y, 0f);
			GL.Enable(EnableCap.Texture2D);
			GL.Enable(EnableCap.Blend);
			GL.Disable(EnableCap.Lighting);
			// Decal mode shows the texture's colour blended by its own alpha, instead of
			// multiplying it by the vertex colour.
			GL.TexEnv(TextureEnvTarget.TextureEnv, TextureEnvParameter.TextureEnvMode, (int)TextureEnvMode.Decal);
			for (int i = 0; i < this.Items.Count(); i++)
			{
				if (this.Items[i].IsVisibed)
				{
					GL.PushMatrix();
			        // A local copy lets alpha be scaled without altering the colour arrays that
			        // items share.
			        float[] array = new float[4];
					if (!this.Items[i].IsEnabled)
					{
						this.Items[i].DiffuseDisable.CopyTo(array, 0);
					}
					else if (i == this.SelectedIndex)
					{
						this.Items[i].DiffuseSelect.CopyTo(array, 0);
					}
					else
					{
						this.Items[i].DiffuseNormal.CopyTo(array, 0);
					}
					// For example, alpha 0.8 at Opacity 50 becomes 0.4.
					array[3] *= (float)this.Opacity / 100f;
					GL.Color4(array);
					float x = 0f;
					float y = 0f;
					// Disabled items get no bound texture and no quad. Their x and y stay 0, and
					// that point is what the slot calls below receive.
					if (this.Items[i].IsEnabled)
					{
						GL.BindTexture(TextureTarget.Texture2D, this.Items[i].TextureID);
					    GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureBorderColor, new float[]
						{
							0f,
							0f,
							0f,
							0f
						});
						// Clamping keeps the edge texels from wrapping onto the opposite side
						// under linear filtering.
						GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.ClampToEdge);
						GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.ClampToEdge);
						GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
						GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
						double halfWidth = (double)this.Items[i].TextureWidth / 2.0;
						double halfHeight = (double)this.Items[i].TextureHeight / 2.0;
						double uCrop = 0.0;
						double vCrop = 0.0;
						if (i == 0)
						{
							// Shrink the caption quad so its corners lie on a circle of MaxRadius,
							// and crop the texture coordinates by the same ratio so the text is
							// clipped rather than squashed. Example: a 200x40 caption gives half
							// sizes 100 and 20 against MaxRadius 40; the angle is atan(0.2) ≈
							// 0.197, the new half width 40·cos ≈ 39.2, and the u crop (1-39.2/100)/2
							// ≈ 0.30 from each side.
							if (Math.Sqrt(Math.Pow(halfWidth, 2.0) + Math.Pow(halfHeight, 2.0)) > (double)this.MaxRadius)
							{
								double cornerAngle = Math.Atan(halfHeight / halfWidth);
								double clippedHalfWidth = (double)this.MaxRadius * Math.Cos(cornerAngle);
								if (clippedHalfWidth < halfWidth)
								{
									uCrop = (1.0 - clippedHalfWidth / halfWidth) / 2.0;
									halfWidth = clippedHalfWidth;
								}
								double clippedHalfHeight = (double)this.MaxRadius * Math.Sin(cornerAngle);
								if (clippedHalfHeight < halfHeight)
								{
									vCrop = (1.0 - clippedHalfHeight / halfHeight) / 2.0;
									halfHeight = clippedHalfHeight;
								}
							}
							// Texture v = 0 is mapped to the top edge (−halfHeight in this y-down
							// projection), so the bitmap's first row appears at the top, upright.
							GL.Begin(PrimitiveType.Quads);
							GL.TexCoord2(uCrop, vCrop);
							GL.Vertex2(-halfWidth, -halfHeight);
							GL.TexCoord2(uCrop, 1.0 - vCrop);
							GL.Vertex2(-halfWidth, halfHeight);
							GL.TexCoord2(1.0 - uCrop, 1.0 - vCrop);
							GL.Vertex2(halfWidth, halfHeight);
							GL.TexCoord2(1.0 - uCrop, vCrop);
							GL.Vertex2(halfWidth, -halfHeight);
							GL.End();
						}
						else
						{
							// The angle is taken clockwise from straight up: x uses sin, and y
							// uses −cos because y points down. With five items and no offset, item
							// 1 is at angle π/4, which gives (53, −53), up and to the right.
							x = (float)(((double)this.InnerRadius + (double)this.OuterRadius) / 2.0 * Math.Sin(slotAngle * ((double)i - 0.5 + this.AngleOffset)));
							y = (float)(-(float)(((double)this.InnerRadius + (double)this.OuterRadius) / 2.0 * Math.Cos(slotAngle * ((double)i - 0.5 + this.AngleOffset))));
							GL.Translate(x, y, 0f);
							if (i == this.SelectedIndex)
							{
								// Scaling after the translation enlarges the focused icon by 30%
								// about its own centre. For example, a 64-pixel icon is drawn at
								// about 83 pixels.
								GL.Scale(focusScale, focusScale, focusScale);
							}
							GL.Begin(PrimitiveType.Quads);
							GL.TexCoord2(Vector2.Zero);
							GL.Vertex2(-halfWidth, -halfHeight);
							GL.TexCoord2(Vector2.UnitY);
							GL.Vertex2(-halfWidth, halfHeight);
							GL.TexCoord2(Vector2.UnitX + Vector2.UnitY);
							GL.Vertex2(halfWidth, halfHeight);
							GL.TexCoord2(Vector2.UnitX);
							GL.Vertex2(halfWidth, -halfHeight);
							GL.End();
						}
					}
					System.Drawing.PointF pointF = new System.Drawing.PointF(x, y);
					// Unbinding the texture makes the slot fill and outline draw in flat colour.
					GL.BindTexture(TextureTarget.Texture2D, 0);
					// Slot i spans one full slot ending half a slot after its icon's angle, so the
					// icon sits at the slot's middle.
					double slotStart = slotAngle * ((double)i - 1.0 + this.AngleOffset);
					double slotEnd = slotAngle * ((double)i + this.AngleOffset);
					if (i > 0)
					{
						this.FillSlot(slotStart, slotEnd, pointF);
					}
					else
					{
						this.DrawCentreCircle(PrimitiveType.LineLoop);
					}
					// The second pass draws the outline in DiffuseFrame colour, again scaled by
					// Opacity.
					this.Items[i].DiffuseFrame.CopyTo(array, 0);
					array[3] *= (float)this.Opacity / 100f;
					GL.Color4(array);
					GL.LineWidth(1.5f);
					if (i > 0)
					{
						this.OutlineSlot(slotStart, slotEnd, pointF);
					}
					else
					{
						this.DrawCentreCircle(PrimitiveType.Lines);
					}
					GL.PopMatrix();
				}
			}
			// Resets the texture environment to Modulate, turns off texturing and blending, and
			// turns lighting back on whatever its earlier state was.
			GL.TexEnv(TextureEnvTarget.TextureEnv, TextureEnvParameter.TextureEnvMode, (int)TextureEnvMode.Modulate);
			GL.Disable(EnableCap.Texture2D);
			GL.Disable(EnableCap.Blend);
			GL.Enable(EnableCap.Lighting);
			GL.PopMatrix();
		}
	}
}
