/*
 * Draws balloon images as 2D overlays on an OpenGL view and hosts a separate text-input window
 * whose Enter key is re-raised as this renderer's own event. LoadTexture must run first, with a GL
 * context current, to upload one texture per balloon type into a ten-slot table. DrawBalloon then
 * draws the texture chosen by DrawType, scaled by DrawRate and anchored at DrawPoint.
 * DrawBalloonInfo instead writes text onto a fresh copy of the empty balloon image, uploads it as
 * a temporary texture, draws it at the same anchor and deletes it within the same call. DPI scale
 * is shared by the text layout and the input window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Drawing;
using telvoVia;

namespace Manipulation
{
    internal partial class BalloonRenderer
    {
        #region [Variables]
        /// <summary>
        /// One slot per balloon type, indexed by the type's integer value, so any DrawType drawn
        /// must cast to 0..9 and LoadTexture must have filled that slot.
        /// </summary>
        private BalloonTextureInfo[] balloonTextures = new BalloonTextureInfo[10];
        /// <summary>
        /// Scale factor applied to texture pixel size; 0.5 draws balloons at half their image size.
        /// </summary>
        private float drawRate = 0.5f;
        private BalloonType drawType = BalloonType.typeSnap;
        /// <summary>
        /// Anchor in viewport pixels with the origin at the top-left, matching the flipped
        /// orthographic projection used when drawing.
        /// </summary>
        private System.Drawing.Point drawPoint;
        /// <summary>
        /// Only DrawBalloonInfo checks this flag; DrawBalloon ignores it.
        /// </summary>
        private bool isHide;
        private System.Windows.Point dpiScale = new System.Windows.Point(1, 1);     // dpi scaling
        private BallonInputWindow inputWindow = new BallonInputWindow();
        private bool inputMode = false;
        /// <summary>
        /// While true, InputMode keeps its current value and ignores writes.
        /// </summary>
        private bool inputModeLock = false;
        #endregion

        #region [Property]
        /// <summary>
        /// Exposes the scale as a whole percentage: setting 50 stores 0.5f, and setting 33 stores
        /// 0.33f, which reads back as 33 after rounding.
        /// </summary>
        public int DrawRate
        {
            set { drawRate = value / 100f; }
            get { return (int)Math.Round(drawRate * 100); }
        }
        public BalloonType DrawType
        {
            set { drawType = value; }
            get { return drawType; }
        }
        public System.Drawing.Point DrawPoint
        {
            set { drawPoint = value; }
            get { return drawPoint; }
        }
        public bool IsHide
        {
            set { isHide = value; }
            get { return isHide; }
        }

        /// <summary>
        /// Turning the mode off also hides the input window if it is showing, but neither change
        /// happens while InputModeLock is set.
        /// </summary>
        public bool InputMode
        {
            get { return inputMode; }
            set
            {
                if (!inputModeLock)
                {
                    inputMode = value;
                    if (!inputMode && inputWindow.IsVisible) inputWindow.Hide();
                }
            }
        }
        public bool InputModeLock
        {
            get { return inputModeLock; }
            set { inputModeLock = value; }
        }

        public TextBox InputTextBox
        { get { return inputWindow.InputTextBox; } }
        #endregion

        public event System.EventHandler<EventArgs> EnterKeyDown;
        protected virtual void OnEnterKeyDown(EventArgs e)
        { EnterKeyDown?.Invoke(this, e); }
        /// <summary>
        /// Forwards the input window's Enter event so subscribers receive this renderer as the
        /// sender instead of the window.
        /// </summary>
        public BalloonRenderer()
        {   
            inputWindow.EnterKeyDown += new EventHandler<EventArgs>(InputWindow_EnterKeyDown);
        }

        public void InputWindow_EnterKeyDown(object sender, EventArgs e)
        {
            OnEnterKeyDown(e);
        }
        /// <summary>
        /// Dpi Scaling변경시 이미지 scaling조절을 위한 함수
        /// </summary>
        /// <param name="dpi_scale">dpi scaling x, y값</param>
        public void SetDpiScale(System.Windows.Point dpi_scale)
        {
            // Kept for DrawBalloonInfo, which divides text measurements by it and scales the text
            // drawing back through it.
            dpiScale = dpi_scale;
            inputWindow.SetDpiScale(dpi_scale);
        }
        public void InputWindowSetting(Window window, GLControl gl_control)
        {
            // The GL control is stored in the window's Tag, and owning the window by the main
            // window ties it to that window.
            inputWindow.Tag = gl_control;
            inputWindow.Owner = window;
            inputWindow.InputTextBox.Text = "";
            inputWindow.Topmost = true;
        }
        public void InputTextBoxFocus()
        { inputWindow.Focus(); }

        /// <summary>
        /// 풍선 이미지 텍스쳐 생성
        /// </summary>
        public void LoadTexture()
        {
            Bitmap image = null;

            // Each index 0..9 is cast to a balloon type; the index that matches a case gets that
            // image and its anchoring effect.
            for (int i = 0; i < 10; i++)
            {
                balloonTextures[i] = new BalloonTextureInfo();
                // Generating and binding a texture needs a current GL context, so this method must
                // run after the GL control is ready.
                balloonTextures[i].idTex = OpenTK.Graphics.OpenGL.GL.GenTexture();

                GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, balloonTextures[i].idTex);
                switch ((BalloonType)i)
                {
                    case BalloonType.typeSnap:
                        image = new System.Drawing.Bitmap(ResourceImage.ImageBalloonSnap);
                        balloonTextures[i].Effect = BalloonEffectType.effectRightTop;
                        break;

                    case BalloonType.typeCopy:
                        image = new System.Drawing.Bitmap(ResourceImage.ImageBalloonCopy);
                        balloonTextures[i].Effect = BalloonEffectType.effectRightTop;
                        break;

                    case BalloonType.typeDelete:
                        image = new System.Drawing.Bitmap(ResourceImage.ImageBalloonDel);
                        balloonTextures[i].Effect = BalloonEffectType.effectRightTop;
                        break;

                    case BalloonType.typeBump:
                        image = new System.Drawing.Bitmap(ResourceImage.ImageBalloonBump);
                        balloonTextures[i].Effect = BalloonEffectType.effectRightTop;
                        break;

                    case BalloonType.typeSave:
                        image = new System.Drawing.Bitmap(ResourceImage.ImageBalloonSave);
                        // The save and hi balloons use centered anchoring; every other loaded type
                        // is drawn with its bottom-left corner at DrawPoint.
                        balloonTextures[i].Effect = BalloonEffectType.effectCenter;
                        break;

                    case BalloonType.typeEmpty:
                        image = new System.Drawing.Bitmap(ResourceImage.ImageBalloonEmpty);
                        balloonTextures[i].Effect = BalloonEffectType.effectRightTop;
                        break;

                    case BalloonType.typeGrouping:
                        image = new System.Drawing.Bitmap(ResourceImage.ImageBalloonGrouping);
                        balloonTextures[i].Effect = BalloonEffectType.effectRightTop;
                        break;

                    case BalloonType.typeGoodby:
                        image = new System.Drawing.Bitmap(ResourceImage.ImageBalloonGoodby);
                        balloonTextures[i].Effect = BalloonEffectType.effectRightTop;
                        break;

                    case BalloonType.typeHide:
                        image = new System.Drawing.Bitmap(ResourceImage.ImageBalloonHide);
                        balloonTextures[i].Effect = BalloonEffectType.effectRightTop;
                        break;

                    case BalloonType.typeHi:
                        image = new System.Drawing.Bitmap(ResourceImage.ImageBalloonHi);
                        balloonTextures[i].Effect = BalloonEffectType.effectCenter;
                        break;
                }

                // Width and height are saved so drawing can size the quad without keeping the
                // bitmap.
                if (image != null)
                {
                    balloonTextures[i].Width = image.Width;
                    balloonTextures[i].Height = image.Height;

                    // Locking as 32bpp ARGB gives memory in B,G,R,A byte order, which is why the
                    // upload states Bgra.
                    System.Drawing.Imaging.BitmapData data = image.LockBits(
                        new System.Drawing.Rectangle(0, 0, image.Width, image.Height),
                        System.Drawing.Imaging.ImageLockMode.ReadOnly,
                        System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                    GL.TexImage2D(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, 0,
                        OpenTK.Graphics.OpenGL.PixelInternalFormat.Rgba,
                        data.Width,
                        data.Height,
                        0,
                        OpenTK.Graphics.OpenGL.PixelFormat.Bgra,
                        PixelType.UnsignedByte,
                        data.Scan0);

                    image.Dispose();
                }
            }
        }
        /// <summary>
        /// Needs LoadTexture to have run; typeNone draws nothing.
        /// </summary>
        public void DrawBalloon(int width, int height)
        {
            if (drawType == BalloonType.typeNone) return;

            GL.Enable(EnableCap.Blend);
            GL.PushMatrix();

            GL.Viewport(0, 0, width, height);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            // Top and bottom are swapped so y grows downward and one unit is one viewport pixel,
            // matching window coordinates in DrawPoint.
            GL.Ortho(0, width, height, 0, 0, 1000);
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadIdentity();

            #region [Ligntingl]
            // Switched to overlay mode before texturing and back to mode 0 after the quad, so the
            // two calls must stay paired around the draw.
            SetOverlayMode(1);
            float[] amb = { 1, 1, 1, 0.95f };
            GL.Material(MaterialFace.Front, MaterialParameter.Ambient, amb);
            #endregion
            GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Texture2D);
            GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, balloonTextures[(int)drawType].idTex);
            // Clamping to a border and nearest filtering keep the image edges from wrapping or
            // blurring when the scale is not 1.
            GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureBorderColor, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureWrapS,
                (int)OpenTK.Graphics.OpenGL.TextureWrapMode.ClampToBorder);
            GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureWrapT,
                (int)OpenTK.Graphics.OpenGL.TextureWrapMode.ClampToBorder);
            GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureMinFilter,
                (int)OpenTK.Graphics.OpenGL.TextureMinFilter.Nearest);
            GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureMagFilter,
                (int)OpenTK.Graphics.OpenGL.TextureMagFilter.Nearest);


            int x = drawPoint.X;
            int y = drawPoint.Y;
            // Example: a 200x100 image at rate 0.5 gives a 100x50 quad.
            int w = (int)(balloonTextures[(int)drawType].Width * drawRate);
            int h = (int)(balloonTextures[(int)drawType].Height * drawRate);

            // Right-top anchoring moves the quad up by its height, so with DrawPoint (300,400) and
            // h 50 it spans (300,350) to (400,400), sitting above and right of the point.
            if (balloonTextures[(int)drawType].Effect == BalloonEffectType.effectRightTop)
            {
                y -= h;
            }
            // Centered anchoring puts the quad's middle on DrawPoint: with the 100x50 quad above
            // at (300,400) it spans (250,375) to (350,425).
            if (balloonTextures[(int)drawType].Effect == BalloonEffectType.effectCenter)
            {
                x -= w / 2;
                y -= h / 2;
            }

            #region [Texture Draw]
            GL.Begin(BeginMode.Quads);
            // Texture row 0 is the bitmap's top row, so pairing it with the smaller y keeps the
            // image upright under the downward y axis.
            GL.TexCoord2(0, 0);
            GL.Vertex2(x, y);
            GL.TexCoord2(0, 1);
            GL.Vertex2(x, y + h);
            GL.TexCoord2(1, 1);
            GL.Vertex2(x + w, y + h);
            GL.TexCoord2(1, 0);
            GL.Vertex2(x + w, y);
            GL.End();
            #endregion

            GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Texture2D);

            #region [Dinghting on]
            SetOverlayMode(0);
            #endregion

            GL.PopMatrix();
            GL.Disable(EnableCap.Blend);
        }
        /// <summary>
        /// Builds a new texture on every call and deletes it at the end, so the text can change
        /// each frame; nothing is drawn while IsHide is set.
        /// </summary>
        public void DrawBalloonInfo(int width, int height, string text, string sub)
        {
            if (isHide) return;

            Bitmap bitmap = new System.Drawing.Bitmap(ResourceImage.ImageBalloonEmpty);
            Graphics grap = Graphics.FromImage(bitmap);
            // Drawing coordinates are shrunk by the DPI scale, so the positions below are
            // multiplied by it to land on the intended bitmap pixels.
            grap.ScaleTransform(1f / (float)dpiScale.X, 1f / (float)dpiScale.Y);
            Font font = new Font("Arial", 18, System.Drawing.FontStyle.Bold);
            Font sub_font = new Font("Arial", 12, System.Drawing.FontStyle.Bold);

            // The measured size is divided by the DPI scale to match the bitmap's pixel units
            // before centering.
            System.Drawing.Size stringSize = System.Windows.Forms.TextRenderer.MeasureText(grap, text, font);
            stringSize.Width = (int)(stringSize.Width / dpiScale.X);
            stringSize.Height = (int)(stringSize.Height / dpiScale.Y);

            grap.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            int x = 0;
            int y = 0;
            // With a subtitle, the main text sits at y 44 and the subtitle at 66; without one, the
            // main text alone sits at 50.
            if (sub.Length > 0)
            {
                // Centers horizontally: bitmap 300 wide, measured 150 at scale 1.5 gives width
                // 100, x = (200/2)*1.5 = 150, which the transform maps back to pixel 100.
                x = (int)((bitmap.Width - stringSize.Width) / 2*dpiScale.X);
                y = (int)(44*dpiScale.Y);
                grap.DrawString(text, font, System.Drawing.Brushes.White, x, y);
                System.Drawing.Size substringSize = System.Windows.Forms.TextRenderer.MeasureText(grap, sub, sub_font);
                x = (int)((bitmap.Width - substringSize.Width) / 2 * dpiScale.X);
                y = (int)(66 * dpiScale.Y);
                grap.DrawString(sub, sub_font, System.Drawing.Brushes.White, x, y);
            }
            else
            {
                x = (int)((bitmap.Width - stringSize.Width) / 2 * dpiScale.X);
                y = (int)(50 * dpiScale.Y);
                grap.DrawString(text, font, System.Drawing.Brushes.White, x, y);
            }
            grap.Dispose();
            font.Dispose();
            sub_font.Dispose();
            // This texture exists only for this call; its id is deleted after drawing.
            int data_id = OpenTK.Graphics.OpenGL.GL.GenTexture();

            GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, data_id);
            System.Drawing.Imaging.BitmapData data = bitmap.LockBits(
                       new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height),
                       System.Drawing.Imaging.ImageLockMode.ReadOnly,
                       System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            GL.TexImage2D(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, 0,
                OpenTK.Graphics.OpenGL.PixelInternalFormat.Rgba,
                data.Width,
                data.Height,
                0,
                OpenTK.Graphics.OpenGL.PixelFormat.Bgra,
                PixelType.UnsignedByte,
                data.Scan0);

            bitmap.UnlockBits(data);
            bitmap.Dispose();

            #region [Texture Draw]
            GL.Enable(EnableCap.Blend);
            GL.PushMatrix();

            GL.Viewport(0, 0, width, height);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            GL.Ortho(0, width, height, 0, 0, 1000);
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadIdentity();

            #region [Ligntingl]
            SetOverlayMode(1);
            float[] amb = { 1, 1, 1, 0.95f };
            GL.Material(MaterialFace.Front, MaterialParameter.Ambient, amb);
            #endregion
            GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Texture2D);
            GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, data_id);
            GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureBorderColor, new float[] { 0.0f, 0.0f, 0.0f, 1.0f });
            GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureWrapS,
                (int)OpenTK.Graphics.OpenGL.TextureWrapMode.ClampToBorder);
            GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureWrapT,
                (int)OpenTK.Graphics.OpenGL.TextureWrapMode.ClampToBorder);
            GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureMinFilter,
                (int)OpenTK.Graphics.OpenGL.TextureMinFilter.Nearest);
            GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureMagFilter,
                (int)OpenTK.Graphics.OpenGL.TextureMagFilter.Nearest);


            int x_pos = drawPoint.X;
            int y_pos = drawPoint.Y;
            // Size comes from slot 5 of the table regardless of DrawType, so LoadTexture must have
            // filled that slot.
            int w = (int)(balloonTextures[5].Width * drawRate);
            int h = (int)(balloonTextures[5].Height * drawRate);
            // Always right-top anchoring: the balloon's bottom-left corner is placed at DrawPoint.
            y_pos -= h;
           
            #region [Texture Draw]
            GL.Begin(BeginMode.Quads);
            GL.TexCoord2(0, 0);
            GL.Vertex2(x_pos, y_pos);
            GL.TexCoord2(0, 1);
            GL.Vertex2(x_pos, y_pos + h);
            GL.TexCoord2(1, 1);
            GL.Vertex2(x_pos + w, y_pos + h);
            GL.TexCoord2(1, 0);
            GL.Vertex2(x_pos + w, y_pos);
            GL.End();
            #endregion

            GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Texture2D);

            #region [Dinghting on]
            SetOverlayMode(0);
            #endregion

            GL.PopMatrix();
            GL.Disable(EnableCap.Blend);
            #endregion
            // Deleted only after the draw has been issued, so the quad above still uses this
            // texture.
            OpenTK.Graphics.OpenGL.GL.DeleteTexture(data_id);

            // Runs after the temporary texture is gone; it is reached only when the text was
            // drawn.
            FinishBalloonInfo();
        }
    }
}
