/*
 * Draws a clickable logo for a known maker in the top-right corner of an OpenGL view, with an
 * optional text texture below it. It also hit-tests the mouse against that logo and opens a link
 * when asked. SetTexture must run first, with a GL context current, to build one texture per entry
 * of s_WordMaker. SetMakerInfo then picks which of those textures DrawTexture and HotIcon use.
 * HotIcon sets the hover flag that DrawTexture and IsHot read. CreateTextTexture fills the second
 * texture and its size, which DrawTexture uses only when trilal_message is true.
 */
namespace Manipulation
{
	using System.Drawing;
	using OpenTK;
	using OpenTK.Graphics.OpenGL;
	using System;
	using System.Windows;
	using System.Windows.Interop;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Diagnostics;
	using telvoVia;
	using Properties = telvoVia.Properties;
	using ResourceImage = telvoVia.ResourceImage;
	using PixelFormat = System.Drawing.Imaging.PixelFormat;
	using ImageLockMode = System.Drawing.Imaging.ImageLockMode;

	partial class MakerLinkOverlay
	{
		float FLOOR_KESSYOKU = 0.4f; // 床反射の消失
		float FLOOR_HANSYA = 0.1f;  // 床反射の反射
		float FLOOR_KOUKANZYOU = 1.0f; // 床反射の光沢(値が大きいと鏡面仕上げ(縁が鋭い)，低いと鈍い光り(縁が鈍い)）

		public int ViewWidth
		{
			set { m_ViewWidth = value; }
		}
		public int ViewHeight
		{
			set { m_ViewHeight = value; }
		}
		public bool IsHot
		{
			get { return db; }
		}

		/// <summary>
		/// Background colours indexed by the integer value of a BackgroundMode, so that value must
		/// be 0, 1 or 2.
		/// </summary>
		System.Drawing.Color[] _iconColor = { System.Drawing.Color.FromArgb(32, 32, 32), System.Drawing.Color.FromArgb(64, 64, 64), System.Drawing.Color.FromArgb(222, 222, 222) };

		/// <summary>
		/// Parallel to s_WordMaker: slot i holds the GL texture name and placement of entry i.
		/// </summary>
		int[] _IconTexture;
		System.Drawing.Rectangle[] _IconRect;

		/// <summary>
		/// GL texture built by CreateTextTexture; 0 means none has been created yet.
		/// </summary>
		int _texture_no = 0;
		/// <summary>
		/// Hover flag set by HotIcon and read by IsHot and DrawTexture.
		/// </summary>
		bool db = false;
		/// <summary>
		/// Index into s_WordMaker, _IconTexture and _IconRect; -1 means no logo, so DrawTexture and
		/// HotIcon do nothing.
		/// </summary>
		int m_iconno = -1;

		int m_ViewWidth = 100;
		int m_ViewHeight = 100;

		string m_ViewMakerName = "";
		string m_ViewURL = "";

		TextModel m_text = new TextModel();
		System.Windows.Point _dpi_scale = new System.Windows.Point(1, 1);



		/// <summary>
		/// Maker names matched in SetMakerInfo; the position of a name is the index of its logo
		/// texture.
		/// </summary>
		string[] s_WordMaker = new string[]
		{
			"",
			(string)EmbeddedStrings.dyh(),
		};

		System.Drawing.Rectangle _texture_rect;

		/// <summary>
		/// Both arrays are sized from s_WordMaker so any index SetMakerInfo finds is valid in each.
		/// </summary>
		public MakerLinkOverlay()
		{
			_IconTexture = new int[s_WordMaker.Length];
			_IconRect = new System.Drawing.Rectangle[s_WordMaker.Length];
		}

		// メーカー情報の設定
		public void SetMakerInfo(string name, string url)
		{
			// Reset first so a name that matches no entry leaves no logo; the first matching entry
			// wins.
			m_iconno = -1;
			for (int i = 0; i < s_WordMaker.Length; i++)
			{
				if (s_WordMaker[i] == name)
				{
					m_iconno = i;
					break;

				}
			}

			// Name and URL are kept even without a match, so Jump can still open the URL.
			m_ViewMakerName = name;
			m_ViewURL = url;
		}

		public void UnSetMakerInfo()
		{
			m_iconno = -1;
			m_ViewMakerName = "";
			m_ViewURL = "";
		}

		// Dpi対応
		public void SetDpiScale(System.Windows.Point dpi_scale)
		{
			_dpi_scale = dpi_scale;
		}

		// メーカーのアイコンをテクスチャ化
		public void SetTexture(IntPtr hdc, BackgroundMode backGroundType)
		{
			// The device context is handed to the text model for its later text rendering.
			m_text.hDC = hdc;

			Bitmap bitmap = null;

			for (int loop = 0; loop < s_WordMaker.Length; loop++)
			{
				switch (EmbeddedStrings.dyh())
				{
					// The entry equal to EmbeddedStrings.dyh() gets the maker image; every other
					// entry gets the site image.
					case var _ when s_WordMaker[loop] == (string)EmbeddedStrings.dyh():
						bitmap = new Bitmap(ResourceImage.Maker_RaldaVio);
						break;
					default:
						bitmap = new Bitmap(ResourceImage.telvovia_site);
						break;
				}

				// The 10, 10 offset is a margin that DrawTexture and HotIcon measure from the
				// right and top edges.
				_IconRect[loop] = new System.Drawing.Rectangle(10, 10, bitmap.Width, bitmap.Height);
				_IconTexture[loop] = GL.GenTexture();
				GL.BindTexture(TextureTarget.Texture2D, _IconTexture[loop]);
				System.Drawing.Imaging.BitmapData bitmap_data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				// Format32bppArgb is stored in memory as B, G, R, A bytes, which is why Bgra is
				// given as the source format.
				GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, bitmap_data.Width, bitmap_data.Height, 0, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, bitmap_data.Scan0);
				bitmap.Dispose();
			}
		}


		public void DrawTexture(bool trilal_message)
		{
			// メーカーアイコンなしのとき
			if (m_iconno < 0 || m_iconno >= _IconTexture.Length)
			{
				return;
			}

			GL.Enable(EnableCap.Blend);

			float[] _White = { 0, 0, 0, 0.7f };
			float[] _SemiBlack = { 0, 0, 0, 1.0f };


			float[] reflectAmb = { FLOOR_KESSYOKU, FLOOR_KESSYOKU, FLOOR_KESSYOKU, 1.0f };
			float[] reflectDif = { FLOOR_HANSYA, FLOOR_HANSYA, FLOOR_HANSYA, 1.0f };
			GL.PushMatrix();

			GL.Material(MaterialFace.Front, MaterialParameter.Ambient, reflectAmb);
			GL.Material(MaterialFace.Front, MaterialParameter.Specular, reflectDif);
			GL.Material(MaterialFace.Front, MaterialParameter.Shininess, FLOOR_KOUKANZYOU);
			GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, _White);

			GL.Enable(EnableCap.Lighting);
			GL.Enable(EnableCap.Normalize);

			GL.Viewport(0, 0, m_ViewWidth, m_ViewHeight);
			GL.MatrixMode(MatrixMode.Projection);
			GL.LoadIdentity();
			// Bottom and top are swapped so units are pixels with the origin at the top-left and y
			// growing downward, matching the icon rectangles.
			GL.Ortho(0.0, m_ViewWidth, m_ViewHeight, 0.0, 0.0, 1000.0);

			GL.MatrixMode(MatrixMode.Modelview);
			GL.LoadIdentity();

			GL.Enable(EnableCap.Lighting);

			lightModel(1);

			GL.Enable(EnableCap.Texture2D);

			// Hovered or text-mode drawing uses a diffuse alpha of 1.0; otherwise alpha is 0.7.
			if (db || trilal_message)
			{
				GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, _SemiBlack);
			}
			else
			{
				GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, _White);
			}

			if (!trilal_message)
			{
				GL.BindTexture(TextureTarget.Texture2D, _IconTexture[m_iconno]);
			}
			else
			{
				GL.BindTexture(TextureTarget.Texture2D, _texture_no);

			}
			// Wrap and filter settings are applied to whichever texture is bound on every draw,
			// not at creation; clamping stops edge texels wrapping, and nearest filtering leaves
			// pixels unblended.
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureBorderColor, new float[] { 0, 0, 0, 1.0f });
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.Clamp);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.Clamp);

			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Nearest);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Nearest);


			System.Drawing.Rectangle icon_rect = new System.Drawing.Rectangle(0, 0, 0, 0);
			int left = 0;
			int top = 0;
			int width = 0;
			int height = 0;
			if (!trilal_message)
			{
				// 会社のアイコン
				icon_rect = _IconRect[m_iconno];

				// Right-aligned with the X offset as the margin; for example, a view 800 wide and
				// a logo 120 wide at X 10 give left 670, so the logo ends at 790.
				left = m_ViewWidth - icon_rect.Width - icon_rect.X; top = icon_rect.Y; width = icon_rect.Width; height = icon_rect.Height;
			}
			else
			{
				icon_rect = _texture_rect;
				// The text sits directly under the logo; for example, a logo at Y 10 that is 40
				// high and a text rect at Y 0 give top 50.
				left = m_ViewWidth - icon_rect.Width - icon_rect.X; top = icon_rect.Y + _IconRect[m_iconno].Y + _IconRect[m_iconno].Height; width = icon_rect.Width; height = icon_rect.Height;
			}

			GL.Begin(PrimitiveType.Quads);
			// Texture coordinate (0,0) goes on the top-left vertex, so the first bitmap row
			// appears at the top of the quad.
			GL.TexCoord2(Vector2.Zero);
			GL.Vertex2(left, top);

			GL.TexCoord2(Vector2.UnitY);
			GL.Vertex2(left, top + height);

			GL.TexCoord2(Vector2.UnitX + Vector2.UnitY);
			GL.Vertex2(left + width, top + height);

			GL.TexCoord2(Vector2.UnitX);
			GL.Vertex2(left + width, top);

			GL.End();

			// Leaves lighting off, lights 0 and 1 enabled and lights 3 and 4 disabled for whatever
			// is drawn next.
			GL.Disable(EnableCap.Texture2D);
			GL.Disable(EnableCap.Light3);
			GL.Disable(EnableCap.Light4);
			GL.Enable(EnableCap.Light0);
			GL.Enable(EnableCap.Light1);
			GL.Disable(EnableCap.Lighting);
			GL.PopMatrix();
			GL.Disable(EnableCap.Blend);
		}

		public bool HotIcon(System.Drawing.Point MousePoint, ref string message)
		{
			if (m_iconno < 0) return false;

			System.Drawing.Rectangle iconRect;
			System.Drawing.Rectangle pointRect;

			// リンク表示
			System.Drawing.Rectangle icon_rect = _IconRect[m_iconno];
			// The mouse point comes counted from the bottom of the view (as the view's mouse
			// handlers pass it), so top is measured from the bottom edge, while DrawTexture places
			// the logo from the top (top = icon_rect.Y): the two meet. Example: view 600 high, logo
			// 40 high at Y 10 is drawn at 10..50 from the top and tested at 550..590 from the bottom.
			int left = m_ViewWidth - icon_rect.Width - icon_rect.X;
			int top = m_ViewHeight - icon_rect.Height - icon_rect.Y;
			int width = icon_rect.Width;
			int height = icon_rect.Height;

			iconRect = new System.Drawing.Rectangle(left, top, width, height);
			pointRect = new System.Drawing.Rectangle(MousePoint.X, MousePoint.Y, 1, 1);

			if (iconRect.IntersectsWith(pointRect))
			{
				// マウスが上にあるときは，文字を変更します。
				message = Properties.Resources.msgMakerLinkDisplay;
				db = true;
				return true;
			}

			// When the mouse is off the logo, a navigation hint is cleared, while any other
			// message is left as it was.
			if (message == Properties.Resources.mainWSPan ||
				message == Properties.Resources.mainWSPan ||
				message == Properties.Resources.mainWSZoomNormal ||
				message == Properties.Resources.mainWSzoomWalkThrough ||
				message == Properties.Resources.mainWSHomePos)
			{
				message = "";
			}

			db = false;
			return false;
		}

		public void Jump()
		{
			// An empty URL falls back to the address from EmbeddedStrings.cuf().
			if (m_ViewURL != "")
			{
				Process.Start(m_ViewURL);
			}
			else
			{
				Process.Start((string)EmbeddedStrings.cuf());
			}
		}


		public void CreateTextTexture(BackgroundMode backGroundType)
		{
			// The previous text texture is released before a new one is made, so repeated calls do
			// not pile up GL textures.
			if (_texture_no > 0)
			{
				GL.DeleteTexture(_texture_no);
				_texture_no = 0;
			}

			Bitmap bitmap;
			string str = "";

			System.Drawing.Font font = new System.Drawing.Font((string)EmbeddedStrings.cvt(), 11, System.Drawing.FontStyle.Bold);

			// The text background follows the current view background colour.
			System.Drawing.Color backColor = _iconColor[(int)backGroundType];

			// テキストから => テクスチャを作成
			m_text.CreateTextTexture(str, font, out bitmap, backColor,
				System.Drawing.Color.Transparent,
				System.Drawing.Color.Gray,
				_dpi_scale,
				5);


			// try/finally disposes the bitmap even if a GL call throws.
			try
			{
				_texture_no = GL.GenTexture();
				GL.BindTexture(TextureTarget.Texture2D, _texture_no);

				// テクスチャの転送
				System.Drawing.Imaging.BitmapData bitmap_data = bitmap.LockBits(
					new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height),
					ImageLockMode.ReadOnly,
					PixelFormat.Format32bppArgb);


				GL.TexImage2D(
					TextureTarget.Texture2D,
					0, PixelInternalFormat.Rgba,
					bitmap_data.Width,
					bitmap_data.Height,
					0,
					OpenTK.Graphics.OpenGL.PixelFormat.Bgra,
					PixelType.UnsignedByte,
					bitmap_data.Scan0);


				bitmap.UnlockBits(bitmap_data);

				// 横幅をテクスチャと同じにする
				_texture_rect.Width = bitmap.Width;
				_texture_rect.Height = bitmap.Height;

			}
			finally
			{
				bitmap.Dispose();
			}
		}
	}
}
