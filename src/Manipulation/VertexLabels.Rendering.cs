using System.Drawing;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using telvoVia;

namespace Manipulation
{
    partial class VertexLabels
    {
        /// <summary>
        /// Builds the label texture once: a 16 × 16 white ring on a clear ground, which the draw's
        /// material colour tints (white, or green for a fixed start point).
        /// </summary>
        protected void PrepareTexture()
        {
            using (Bitmap bitmap = new Bitmap(16, 16))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    graphics.Clear(Color.Transparent);
                    graphics.DrawEllipse(new Pen(Color.White, 2.0f), 2, 2, 11, 11);
                }
                textureId = OverlayLights.UploadTexture(bitmap);
                labelWidth = bitmap.Width;
                labelHeight = bitmap.Height;
            }
            isPrepared = true;
        }

        /// <summary>
        /// Projects a 3D point with the current modelview, projection and viewport into window
        /// coordinates, Y counted up from the bottom. A point that cannot be projected gives (0,0).
        /// </summary>
        protected Vector2 ProjectVertex(Vector3 vertex)
        {
            float[] modelview = new float[16];
            float[] projection = new float[16];
            int[] viewport = new int[4];
            GL.GetFloat(GetPName.ModelviewMatrix, modelview);
            GL.GetFloat(GetPName.ProjectionMatrix, projection);
            GL.GetInteger(GetPName.Viewport, viewport);
            Vector3 window;
            GeometryMath.Project(ref vertex, ref modelview, ref projection, ref viewport, out window);
            return new Vector2(window.X, window.Y);
        }

        /// <summary>
        /// 1 switches to the overlay lights before the label quads, 0 switches back.
        /// </summary>
        protected void SetOverlayMode(int mode)
        {
            OverlayLights.Set(mode);
        }

        // The markers' names for the three routines above.
        protected void make_text_Image()
        {
            PrepareTexture();
        }

        protected Vector2 convert_WinPos_from_3d_coords(Vector3 vertex)
        {
            return ProjectVertex(vertex);
        }

        protected void light_off(int mode)
        {
            SetOverlayMode(mode);
        }
    }
}
