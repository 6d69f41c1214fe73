/*
 * Builds on-screen info boxes for the current selection and the hovered object and draws them as
 * textured, lit quads over the 3D view. SetSelectedItem and SetHotItem turn each object's type,
 * size, weight, price and maker into multi-line text. Each reuses the box of its kind already in
 * buf_message rather than adding another, then hands it to TimerContoroller_Tick with a font and a
 * text colour chosen by the background index. Boxes are never removed here; they are flagged
 * Delete, and Draw uses that flag and each box's Display value to decide which boxes to draw and
 * how far each has slid in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Manipulation
{
    partial class MessageRenderer
    {
        /// <summary>
        /// メッセージの変更メソッド
        /// ログおよびメッセージボックスの変更
        /// </summary>
        public event EventHandler<EventArgs> MessageRenderingInfoUpdated;

        /// <summary>
        /// イベントを発生させる
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnMessageRenderingInfoUpdated(EventArgs e)
        {
            if (MessageRenderingInfoUpdated != null) MessageRenderingInfoUpdated(this, e);
        }

        // メッセージの表示配列
        private List<StatusMessage>    buf_message;
		/// <summary>
		/// Its hDC is supplied later through SetHDC, so text work done before that call has no
		/// device context to use.
		/// </summary>
		private telvoVia.TextModel			fontManager;
		private telvoVia.ModelObject			hotObject;
		/// <summary>
		/// Created enabled with a 10 ms interval in the constructor, so its Tick handler runs as
		/// soon as the message loop does.
		/// </summary>
		private Timer						timer;
		private System.Windows.Point		dpi_scale;

        // 背景色の配列３種(暗、中、明)
        Color[]     color_background     = { Color.FromArgb(64, 64, 64), Color.FromArgb(80, 80, 80), Color.FromArgb(222, 222, 222) };

        // 選択したオブジェクトのメッセージ用の文字色
        Color[]     color_text_select    = { Color.FromArgb(32, 32, 32), Color.FromArgb(64, 64, 64), Color.FromArgb(222, 222, 222) };
        // ホットオブジェクトのメッセージ用の文字色
        Color[]     color_text_hot       = { Color.FromArgb(23, 32, 222), Color.FromArgb(46, 64, 222), Color.FromArgb(170, 170, 222) };
        /// <summary>
        /// Index into the three-entry colour arrays and the material switch in Draw, so only 0, 1
        /// and 2 are usable; any other value throws when a colour is looked up.
        /// </summary>
        int         iBackGroud;

		/// <summary>
		/// Write-only and unchecked; a new value affects the selection box on the next
		/// SetSelectedItem call, because that call compares it with the box's stored Background.
		/// </summary>
		public int BackGroud
		{
			set { 
				iBackGroud = value;
			}
		}

        /// <summary>
        /// Starts with no boxes and no hovered object, and a DPI scale of (1, 1) until SetDpiScale
        /// is called.
        /// </summary>
        public MessageRenderer()
		{
			buf_message = new List<StatusMessage>();
			hotObject = null;
			fontManager = new telvoVia.TextModel();

			timer = new Timer();
			timer.Enabled = true;
			timer.Interval = 10;
			timer.Tick += new EventHandler(TimerContoroller_Tick);
			dpi_scale = new System.Windows.Point(1, 1);
		}
		/// <summary>
		/// Must be called before boxes are built so the text model has a device context.
		/// </summary>
		public void SetHDC(IntPtr hdc)
        {
			fontManager.hDC = hdc;
        }
		public void SetDpiScale(System.Windows.Point dpi_scale)
		{
			this.dpi_scale = dpi_scale;
		}
		public void SetStandard(string message, int timer)
        {
        }
        public void SetAutoPlay(int timer)
        {
        }
        /// <summary>
        /// Only flags autoplay boxes; they stay in buf_message and Draw then treats them as
        /// leaving.
        /// </summary>
        public void ClearAutoPlay()
        {
			foreach (var item in buf_message)
			{
				if (item.Type == telvoVia.MessageType.msgTypeAutoPlay)
				{
					item.Delete = true;
				}
			}
		}
        /// <summary>
        /// Keeps one selection box: an empty list flags it for removal, one object gives its own
        /// details, and several give counts and totals. surface_area and group_size come from the
        /// caller and are only printed.
        /// </summary>
        public void SetSelectedItem(List<telvoVia.ModelObject> selected, float surface_area, Vector3 group_size)
		{
			StatusMessage item = null;
			// The loop does not stop at the first match, so if more than one selection box existed
			// the last one would be reused.
			foreach (var buf in buf_message)
			{
				if (buf.Type == telvoVia.MessageType.msgTypeSelectInfo)
				{
					item = buf;
				}
			}
			// With nothing selected, no text is built; an existing box is only flagged, and a
			// missing one stays missing.
			if (selected.Count == 0)
			{
				if (item != null)
				{
					item.Delete = true;
				}
				return;
			}
			if (item == null)
			{
				item = new StatusMessage();
				// Inserted at the front so the selection box is drawn first, at the top of the
				// stack in Draw.
				buf_message.Insert(0, item);
			}
			string text = "";
			if (selected.Count == 1)
			{
				var obj = selected[0];
				switch (obj.ModelType)
				{
					case telvoVia.ModelType.eModelTypeDimension:
						text = telvoVia.Properties.Resources.mainSetPtymDim + Environment.NewLine;
						break;
					case telvoVia.ModelType.eModelTypeProtractor:
						text = telvoVia.Properties.Resources.mainSetPtymPro + Environment.NewLine;
						break;
					case telvoVia.ModelType.eModelTypeComment:
						text = telvoVia.Properties.Resources.mainSetPtymCom + Environment.NewLine;
						break;
					case telvoVia.ModelType.eModelTypePicture:
						text += telvoVia.Properties.Resources.mainSetPtymPicture + Environment.NewLine;
						break;
					default:
						text += obj.CommentText + Environment.NewLine;
						break;
				}
				// メッセージ内容設定
				if (obj.ModelType == telvoVia.ModelType.eModelTypeCylinder)
				{
					text += string.Format(telvoVia.Properties.Resources.mainDInfoScrdiameter, telvoVia.GeometryMath.FloatToMm(obj.Size.X));
					text += Environment.NewLine;
					text += string.Format(telvoVia.Properties.Resources.mainDInfoScrlength, telvoVia.GeometryMath.FloatToMm(obj.Size.Z));
				}
				else if (obj.ModelType == telvoVia.ModelType.eModelTypeRoundBoard)
				{
					text += string.Format(telvoVia.Properties.Resources.mainDInfoScrdiameter, telvoVia.GeometryMath.FloatToMm(obj.Size.X));
					text += Environment.NewLine;
					text += string.Format(telvoVia.Properties.Resources.mainDInfoScrthikness, telvoVia.GeometryMath.FloatToMm(obj.Size.Z));
				}
				else if (obj.ModelType == telvoVia.ModelType.eModelTypeDimension)
				{
					// Dimension objects report half of Size.X as their first value, unlike the
					// other types.
					text += string.Format(EmbeddedStrings.DecodeText004(), telvoVia.GeometryMath.FloatToMm(obj.Size.X / 2), telvoVia.GeometryMath.FloatToMm(obj.Size.Y));
					text += Environment.NewLine;
					text += String.Format(telvoVia.Properties.Resources.mainDInfoScrlength, telvoVia.GeometryMath.FloatToMm(obj.Size.Z));
					// Difference between world vertices 1 and 5; each axis is printed as an
					// absolute value times 1000, so an X difference of -0.025 prints as 25.
					Vector3 distance_size_1_5 = obj.GetWorldVertex(1) - obj.GetWorldVertex(5);
					text += Environment.NewLine;
					text += string.Format(EmbeddedStrings.DecodeText020(), Math.Abs(distance_size_1_5.X * 1000));
					text += Environment.NewLine;
					text += string.Format(EmbeddedStrings.DecodeText021(), Math.Abs(distance_size_1_5.Y * 1000));
					text += Environment.NewLine;
					text += string.Format(EmbeddedStrings.DecodeText022(), Math.Abs(distance_size_1_5.Z * 1000));
				}
				else
				{
					text += string.Format(EmbeddedStrings.DecodeText004(), telvoVia.GeometryMath.FloatToMm(obj.Size.X), telvoVia.GeometryMath.FloatToMm(obj.Size.Y));
					text += Environment.NewLine;
					text += string.Format(telvoVia.Properties.Resources.mainDInfoScrlength, telvoVia.GeometryMath.FloatToMm(obj.Size.Z));
				}
				// Weight, area and price lines are added only for real objects whose type value is
				// at or below eModelType3DPrinter in the enum order; dummies and later types show
				// size only.
				if (!obj.Dummy &&
					((int)obj.ModelType <= (int)telvoVia.ModelType.eModelType3DPrinter))
				{
					text += Environment.NewLine;
					text += string.Format(telvoVia.Properties.Resources.mainDInfoScrweight, obj.Weight / 1000);
					text += Environment.NewLine;
					text += string.Format(telvoVia.Properties.Resources.MessageInfomsgArea, surface_area);
					text += Environment.NewLine;
					if (obj.Price == 0)
					{
						text += telvoVia.Properties.Resources.mainDInfoScrrefPriceless;
					}
					else
					{
						// The cast binds to Price before the integer division, so 1234.7 becomes
						// 1234, then 123, then 1230: the price is rounded down to a multiple of
						// 10.
						text += string.Format(telvoVia.CultureResources.JapanCulture, telvoVia.Properties.Resources.mainDInfoScrrefPrice, (int)obj.Price / 10 * 10);
					}
				}
				// メーカー名を表示
				if (!string.IsNullOrEmpty(obj.MakerName))
				{
					text += Environment.NewLine;
					text += string.Format(telvoVia.Properties.Resources.msgMakerInfo, obj.MakerName);
				}
			}
			else if (selected.Count > 1)
			{
				int object_count = 0;
				float weight_total = 0;
				float price_total = 0;

				foreach (var obj in selected)
				{
					// Same filter as the single-object case, so the totals and object_count leave
					// out dummies and types past eModelType3DPrinter, while the first line still
					// reports every selected item.
					if (!obj.Dummy &&
						((int)obj.ModelType <= (int)telvoVia.ModelType.eModelType3DPrinter))
					{
						object_count++;
						weight_total += obj.Weight;
						price_total += obj.Price;
					}
				}
				text = string.Format(telvoVia.Properties.Resources._2xMsgManagerSetSelectedItemobjCnt, selected.Count);
				text += Environment.NewLine;
				text += string.Format(telvoVia.Properties.Resources.mainDInfoScrobjCnt, object_count);
				if (object_count > 0)
				{
					text += Environment.NewLine;
					text += string.Format(telvoVia.Properties.Resources.mainDInfoScrweight, weight_total / 1000);
					text += Environment.NewLine;
					text += string.Format(telvoVia.Properties.Resources.MessageInfomsgArea, surface_area);
					text += Environment.NewLine;
					// Same rounding as the single case: a total of 4567.9 is shown as 4560.
					text += string.Format(telvoVia.CultureResources.JapanCulture, telvoVia.Properties.Resources.mainDInfoScrrefPrice, (int)price_total / 10 * 10);
					// The combined width, height and depth appear only when all three extents are
					// positive, each scaled by 1000.
					if (group_size.X > 0 && group_size.Y > 0 && group_size.Z > 0)
					{
						text += Environment.NewLine;
						text += string.Format(telvoVia.Properties.Resources.MessageInfomsgWidth, group_size.X * 1000);
						text += Environment.NewLine;
						text += string.Format(telvoVia.Properties.Resources.MessageInfomsgHeight, group_size.Y * 1000);
						text += Environment.NewLine;
						text += string.Format(telvoVia.Properties.Resources.MessageInfomsgDepth, group_size.Z * 1000);
					}
				}

			}
			// The texture is rebuilt only when the text or background index changed or the box was
			// marked for deletion, so repeated calls with the same selection do no work.
			if ( item.Message != text || item.Background != iBackGroud || item.Delete)
			{
				item.Message = text;
				item.Delete = false;
				item.Background = iBackGroud;
				item.Type = telvoVia.MessageType.msgTypeSelectInfo;
				// A new Font is created on each rebuild, but only when the text, background or
				// delete state changed.
				Font font = new Font("Noto Sans CJK JP Medium", 12.0f, FontStyle.Bold);

				TimerContoroller_Tick(ref item, font, color_text_select[iBackGroud]);
			}
		}
        /// <summary>
        /// Keeps one hover box: null flags it and forgets the hovered object, and hovering the same
        /// object again while its box exists returns early without rebuilding. Folder is appended
        /// after a fixed label, and nGrp above 1 adds a group count line.
        /// </summary>
        public void SetHotItem(telvoVia.ModelObject Object, int nGrp, string Folder)
		{
			StatusMessage item = null;
			foreach (var buf in buf_message)
			{
				if (buf.Type == telvoVia.MessageType.msgTypeHotInfo)
				{
					item = buf;
				}
			}
			if (Object == null)
			{
				if (item != null)
				{
					item.Delete = true;
				}
				hotObject = null;
				return;
			}
			if (item == null)
			{
				item = new StatusMessage();
				// Appended, so the hover box follows the selection box in the list and is drawn
				// below it.
				buf_message.Add(item);
			}
			else if (hotObject == Object)
			{
				// Skipped only when the box already exists; a changed background index alone does
				// not rebuild the hover box.
				return;
			}
			hotObject = Object;

			string text = "";

			switch (hotObject.ModelType)
			{
				case telvoVia.ModelType.eModelTypeDimension:
					text = telvoVia.Properties.Resources.mainSetPtymDim + Environment.NewLine;
					break;
				case telvoVia.ModelType.eModelTypeProtractor:
					text = telvoVia.Properties.Resources.mainSetPtymPro + Environment.NewLine;
					break;
				case telvoVia.ModelType.eModelTypeComment:
					text = telvoVia.Properties.Resources.mainSetPtymCom + Environment.NewLine;
					break;
				case telvoVia.ModelType.eModelTypePicture:
					text += telvoVia.Properties.Resources.mainSetPtymPicture + Environment.NewLine;
					break;
				default:
					text += hotObject.CommentText + Environment.NewLine;
					break;
			}
			if (hotObject.ModelType == telvoVia.ModelType.eModelTypeCylinder)
			{
				text += string.Format(telvoVia.Properties.Resources.mainDInfoScrdiameter, telvoVia.GeometryMath.FloatToMm(hotObject.Size.X));
				text += Environment.NewLine;
				text += string.Format(telvoVia.Properties.Resources.mainDInfoScrlength, telvoVia.GeometryMath.FloatToMm(hotObject.Size.Z));
			}
			else if (hotObject.ModelType == telvoVia.ModelType.eModelTypeRoundBoard)
			{
				text += string.Format(telvoVia.Properties.Resources.mainDInfoScrdiameter, telvoVia.GeometryMath.FloatToMm(hotObject.Size.X));
				text += Environment.NewLine;
				text += string.Format(telvoVia.Properties.Resources.mainDInfoScrthikness, telvoVia.GeometryMath.FloatToMm(hotObject.Size.Z));
			}
			else if (hotObject.ModelType == telvoVia.ModelType.eModelTypeDimension)
			{
				text += string.Format(EmbeddedStrings.DecodeText004(), telvoVia.GeometryMath.FloatToMm(hotObject.Size.X / 2), telvoVia.GeometryMath.FloatToMm(hotObject.Size.Y));
				text += Environment.NewLine;
				text += String.Format(telvoVia.Properties.Resources.mainDInfoScrlength, telvoVia.GeometryMath.FloatToMm(hotObject.Size.Z));
			}
			else
			{
				text += string.Format(EmbeddedStrings.DecodeText004(), telvoVia.GeometryMath.FloatToMm(hotObject.Size.X), telvoVia.GeometryMath.FloatToMm(hotObject.Size.Y));
				text += Environment.NewLine;
				text += string.Format(telvoVia.Properties.Resources.mainDInfoScrlength, telvoVia.GeometryMath.FloatToMm(hotObject.Size.Z));

			}

			text += Environment.NewLine + telvoVia.Properties.Resources.mainsPnlcmnlblFldr + Folder;

			if (nGrp > 1)
			{
				text += Environment.NewLine;
				text += string.Format(telvoVia.Properties.Resources._3xMsgManagerSetHotItemobjCnt, nGrp);
			}

			// Unlike the selection box, no Background is stored here and the box is rebuilt every
			// time the hovered object changes.
			item.Message = text;
			item.Delete = false;
			item.Type = telvoVia.MessageType.msgTypeHotInfo;

			Font font = new Font("UD デジタル 教科書体 N-B", 11.0f, FontStyle.Regular);

			TimerContoroller_Tick(ref item, font, color_text_hot[iBackGroud]);
		}


        // ウィンドウ3D表示後に呼ぶこと。メッセージボックスを表示
        public void Draw(int width, int height)
        {
            // メッセージが無い場合は何もしない
            if (buf_message.Count == 0)
                return;

            // When any box is flagged Delete, the drawing loop skips boxes that are neither
            // flagged nor partly shown.
            bool deleted = false;

            foreach (var message in buf_message)
            {
                if (message.Delete)
                    deleted = true;
            }

            // メッセージボックスの表示座標
            int	px = 0;
			int py;

			py = 10;

			GL.Enable(EnableCap.Blend);
            GL.PushMatrix();
            // OpenGL座標設定
            GL.Viewport(0, 0, width, height);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            // Top and bottom are swapped so y runs downward in window pixels, with (0, 0) at the
            // top-left corner.
            GL.Ortho(0.0f, width, height, 0.0f, 0.0f, 1000.0f);
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadIdentity();

            GL.Enable(EnableCap.Lighting);

            // Direct Light(平行光源)
            float[] directDiffuse = { 1, 1, 1, 1 };
            float[] directSpecular = { 0.8f, 0.8f, 0.8f, 1.0f };
            float[] directAmbient = { 1, 1, 1, 1 };
            float[] directPosition = { 0.0f, 0.0f, -5.0f, 0.0f };

            // The scene lights are switched off and two lights with the same settings are used for
            // the boxes; the end of Draw switches them back.
            GL.Disable(EnableCap.Light0);
            GL.Disable(EnableCap.Light1);
            GL.Light(LightName.Light3, LightParameter.Diffuse, directDiffuse);
            GL.Light(LightName.Light3, LightParameter.Specular, directSpecular);
            GL.Light(LightName.Light3, LightParameter.Ambient, directAmbient);
            GL.Light(LightName.Light3, LightParameter.Position, directPosition);

            GL.Light(LightName.Light4, LightParameter.Diffuse, directDiffuse);
            GL.Light(LightName.Light4, LightParameter.Specular, directSpecular);
            GL.Light(LightName.Light4, LightParameter.Ambient, directAmbient);
            GL.Light(LightName.Light4, LightParameter.Position, directPosition);

            GL.Enable(EnableCap.Light3);
            GL.Enable(EnableCap.Light4);

            foreach (var message in buf_message)
            {
                // All boxes are drawn when none is flagged. Otherwise only flagged boxes and boxes
                // with a nonzero Display are drawn, and a box with Display 0 is skipped.
                if (deleted == false || message.Delete || message.Display != 0)
                {
					int min;

                    min = 10;
					// Boxes stack from py. The selection box starts no higher than y 10 and the
					// hover box no higher than y 140; for example, a selection box 100 high moves
					// py to 118, so the hover box still sits at 140.
					if (message.Type == telvoVia.MessageType.msgTypeSelectInfo)
					{
						min = (10 < py) ? py : 10;
					}
					if (message.Type == telvoVia.MessageType.msgTypeHotInfo)
					{
						min = (140 < py) ? py : 140;
					}


					//枠の表示
					float rate = message.Width / 100f;
                    // Display acts as a 0–100 slide-in percentage: with Width 200 and Display 50,
                    // rate is 2 and px is -100, so half the box is off the left edge; at 100 it
                    // sits at x 0.
                    px = -(int)(rate * (100 - message.Display));

                    if (iBackGroud == 0)
                    {
                        // Display also sets the alpha, so a box fades as it slides. Blending is
                        // enabled at the top of Draw so this alpha takes effect.
                        float[] matBackAmbient = { 0.2f, 0.2f, 0.2f, message.Display * 0.01f };
                        float[] matBackSpecular = { 0.5f, 0.5f, 0.5f, message.Display * 0.01f };
                        float[] matBackDiffuse = { 0.0f, 0.0f, 0.0f, message.Display * 0.01f * 0.2f };
                        GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, matBackAmbient);
                        GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Specular, matBackSpecular);
                        GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, matBackDiffuse);
                    }
                    if (iBackGroud == 1)
                    {
                        float[] matBackAmbient = { 0.8f, 0.8f, 0.8f, message.Display * 0.01f };
                        float[] matBackSpecular = { 0.5f, 0.5f, 0.5f, message.Display * 0.01f };
                        float[] matBackDiffuse = { 0.0f, 0.0f, 0.0f, message.Display * 0.01f * 0.7f };
                        GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, matBackAmbient);
                        GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Specular, matBackSpecular);
                        GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, matBackDiffuse);
                    }
                    if (iBackGroud == 2)
                    {
                        float[] matBackAmbient = { 0.1f, 0.1f, 0.1f, message.Display * 0.01f };
                        float[] matBackSpecular = { 0.5f, 0.5f, 0.5f, message.Display * 0.01f };
                        float[] matBackDiffuse = { 0.0f, 0.0f, 0.0f, message.Display * 0.01f * 0.7f };
                        GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, matBackAmbient);
                        GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Specular, matBackSpecular);
                        GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, matBackDiffuse);
                    }

                    // The background quad sits at z -0.1, inside the ortho near and far range of 0
                    // to 1000 set above.
                    GL.Begin(PrimitiveType.Quads);
                    GL.Vertex3(px, min, -0.1f);
                    GL.Normal3(0.0f, 0.0f, 1.0f);
                    GL.Vertex3(px, min + message.Height, -0.1f);
                    GL.Normal3(0.0f, 0.0f, 1.0f);
                    GL.Vertex3(px + message.Width, min + message.Height, -0.1f);
                    GL.Normal3(0.0f, 0.0f, 1.0f);
                    GL.Vertex3(px + message.Width, min, -0.1f);
                    GL.Normal3(0.0f, 0.0f, 1.0f);
                    GL.End();

                    // メッセージ表示
                    GL.Enable(EnableCap.Texture2D);
                    // The texture in message.Texture is drawn over the background using the same
                    // rectangle.
                    GL.BindTexture(TextureTarget.Texture2D, message.Texture);

                    GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureBorderColor, new float[] { 0, 0, 0, 1 });
                    GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.Repeat);
                    GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.Repeat);
                    GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Nearest);
                    GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMagFilter.Nearest);

                    float[] matTextDiffuse = { 1, 1, 1, message.Display * 0.01f };
                    float[] matTextAmbient = { 1, 1, 1, message.Display * 0.01f };
                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, matTextAmbient);
                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, matTextDiffuse);

                    GL.Begin(PrimitiveType.Quads);
                    // Texture row 0 maps to the top edge of the box, which matches the downward y
                    // axis set by the ortho call.
                    GL.TexCoord2(Vector2.Zero);
                    GL.Vertex2(px, min);
                    GL.TexCoord2(Vector2.UnitY);
                    GL.Vertex2(px, min + message.Height);
                    GL.TexCoord2(Vector2.UnitX + Vector2.UnitY);
                    GL.Vertex2(px + message.Width, min + message.Height);
                    GL.TexCoord2(Vector2.UnitX);
                    GL.Vertex2(px + message.Width, min);
                    GL.End();
                    GL.Disable(EnableCap.Texture2D);

                    // Only boxes that were drawn advance py, each by its height plus an 8-pixel
                    // gap.
                    py += message.Height + 8;
                }
            } // foreach (StatusMessage message in buf_message)

            // Light0 and Light1 are switched back on here whatever their state was before Draw.
            GL.Disable(EnableCap.Light3);
            GL.Disable(EnableCap.Light4);
            GL.Enable(EnableCap.Light0);
            GL.Enable(EnableCap.Light1);

            GL.Disable(EnableCap.Lighting);
            GL.PopMatrix();
            GL.Disable(EnableCap.Blend);
        }
    }
}
