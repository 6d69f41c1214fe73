/*
 * Draws a print-area frame in the 3D view, then a translucent icon centred over the viewport.
 * LoadTexture uploads an embedded image once into a GL texture and keeps its id, and Draw binds
 * that id later. Draw first rotates the modelview by the camera's yaw and pitch about vCenter and
 * outlines a margin-sized rectangle with ruler ticks on two edges. It then switches to a
 * pixel-space orthographic projection for the 96-pixel icon.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Drawing;
using System.Drawing.Imaging;

namespace Manipulation
{
  internal partial class PrintMarginOverlay
  {
    /// <summary>
    /// -1 means no texture has been generated yet; LoadTexture tests it so repeated calls upload
    /// only once.
    /// </summary>
    private int textureId;
    public PrintMarginOverlay()
    {
      this.textureId = -1;
    }

    public void LoadTexture()
    {
      Renderer.LoadTexture(this);
    }


    public void Draw(telvoVia.SceneCamera camera, int print_orient, int print_layout, RectangleF print_margin, int gl_version, int gl_width, int gl_height)
    {
      Renderer.Draw(this, camera, print_orient, print_layout, print_margin, gl_version, gl_width, gl_height);
    }

    internal class Renderer
    {
      internal static void LoadTexture(object instance)
      {
        var overlay = (PrintMarginOverlay)instance;
        if (overlay.textureId != -1)
          return;
        overlay.textureId = GL.GenTexture();
        Bitmap image = new Bitmap(100, 100);
        try
        {
          image = new Bitmap(telvoVia.ResourceImage.real_print);
          // Format32bppArgb pixels lie in memory as blue, green, red, alpha bytes on little-endian
          // machines, which is why the upload names Bgra as the source format.
          BitmapData image_data = image.LockBits(new System.Drawing.Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
          GL.BindTexture(TextureTarget.Texture2D, overlay.textureId);
          GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, image_data.Width, image_data.Height, 0, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, image_data.Scan0);
          image.UnlockBits(image_data);
        }
        finally
        {
          image.Dispose();
        }
      }

      internal static void Draw(object instance, telvoVia.SceneCamera camera, int orient, int layout, RectangleF margin, int glVersion, int glWidth, int glHeight)
      {
        var overlay = (PrintMarginOverlay)instance;
        Vector3 axis = new Vector3();
        OpenTK.Quaternion baseRotation = new OpenTK.Quaternion(0, 0, 0, 1);
        axis = new Vector3(0, 1, 0);
        // Camera angles are converted from degrees to radians. Yaw about Y is applied first, then
        // pitch about X with its sign flipped.
        OpenTK.Quaternion yawRotation = baseRotation * OpenTK.Quaternion.FromAxisAngle(axis, (float)(camera.theta * 3.141592653589793 / 180.0));
        axis = new Vector3(1, 0, 0);
        OpenTK.Quaternion viewRotation = yawRotation * OpenTK.Quaternion.FromAxisAngle(axis, (float)(-camera.Pitch * 3.141592653589793 / 180.0));
        GL.PushMatrix();
        GL.Disable(EnableCap.Lighting);
        GL.Color3(1.0f, 0.0f, 1.0f);
        GL.LineWidth(4);
        GL.Translate(camera.vCenter);
        Matrix4 rotationMatrix = new Matrix4();
        rotationMatrix = Matrix4.CreateFromQuaternion(viewRotation);
        GL.MultMatrix(ref rotationMatrix);
        float halfWidth = 0f;
        float halfHeight = 0f;
        // Orientation 0 swaps the margin's width and height. Example: a margin of 850 by 1100 with
        // orient 0 gives halfWidth = 1100 × 25.4 / 100000 / 2 = 0.1397 and halfHeight = 0.10795.
        // Layout 1 then halves both.
        if (orient == 0)
        {
          halfWidth = margin.Height * 25.4f / 100000f / 2f;
          halfHeight = margin.Width * 25.4f / 100000f / 2f;
        }
        else
        {
          halfWidth = margin.Width * 25.4f / 100000f / 2f;
          halfHeight = margin.Height * 25.4f / 100000f / 2f;
        }
        if (layout == 1)
        {
          halfWidth *= 0.5f;
          halfHeight *= 0.5f;
        }
        // The top edge is lowered only when margin X and Y are both positive. Example: GL 3 or
        // later with layout 1 gives 0.007 × 0.6 = 0.0042.
        float topInset = 0f;
        if (margin.X > 0f && margin.Y > 0f)
        {
          if (glVersion >= 3)
          {
            topInset = 0.007f;
            if (layout == 1)
            {
              topInset *= 0.6f;
            }
          }
          else
          {
            if (orient == 0)
            {
              topInset = 0.008f;
            }
            else
            {
              topInset = 0.012f;
            }
            if (layout == 1)
            {
              topInset *= 0.75f;
            }
          }
        }
        GL.Begin(PrimitiveType.LineLoop);
        GL.Vertex2(-halfWidth, halfHeight - topInset);
        GL.Vertex2(halfWidth, halfHeight - topInset);
        GL.Vertex2(halfWidth, -halfHeight);
        GL.Vertex2(-halfWidth, -halfHeight);
        GL.End();
        GL.Begin(PrimitiveType.Lines);
        int viewportWidth;
        float[] diffuse;
        int iconWidth;
        int iconHeight;
        int iconX;
        // The bottom ruler has a tick every 0.01. tickIndex counts 1 to 5, so offsets 0.01 to 0.04
        // get short 0.005 ticks and 0.05 gets a long 0.01 tick before the count restarts.
        float length = halfWidth * 2f;
        float tickLength = 0f;
        int tickIndex = 1;
        for (float offset = 0.01f; offset < length; offset += 0.01f)
        {
          if (tickIndex != 5)
          {
            tickLength = 0.005f;
            tickIndex++;
          }
          else
          {
            tickLength = 0.01f;
            tickIndex = 1;
          }
          GL.Vertex2(-halfWidth + offset, -halfHeight);
          GL.Vertex2(-halfWidth + offset, -halfHeight + tickLength);
        }
        // The left ruler stops below the lowered top edge and restarts its count, so its long
        // ticks again fall every fifth step from the bottom corner.
        length = halfHeight * 2f - topInset;
        tickIndex = 1;
        for (float offset = 0.01f; offset < length; offset += 0.01f)
        {
          if (tickIndex != 5)
          {
            tickLength = 0.005f;
            tickIndex++;
          }
          else
          {
            tickLength = 0.01f;
            tickIndex = 1;
          }
          GL.Vertex2(-halfWidth, -halfHeight + offset);
          GL.Vertex2(-halfWidth + tickLength, -halfHeight + offset);
        }
        GL.End();
        GL.Enable(EnableCap.Lighting);
        // From here drawing is in window pixels. The ortho call puts (0,0) at the top-left with y
        // growing downward, and the identity modelview drops the camera rotation.
        viewportWidth = glWidth;
        int viewportHeight = glHeight;
        GL.Enable(EnableCap.Blend);
        GL.Viewport(0, 0, viewportWidth, viewportHeight);
        GL.MatrixMode(MatrixMode.Projection);
        GL.LoadIdentity();
        GL.Ortho(0.0, (double)viewportWidth, (double)viewportHeight, 0.0, 0.0, 1000.0);
        GL.MatrixMode(MatrixMode.Modelview);
        GL.LoadIdentity();
        overlay.SetOverlayState(1);
        diffuse = new float[]
        {
          1f,
          1f,
          1f,
          0.2f
        };
        GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, diffuse);
        GL.Enable(EnableCap.Texture2D);
        GL.BindTexture(TextureTarget.Texture2D, overlay.textureId);
        GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureBorderColor, new float[]
        {
          0f,
          0f,
          0f,
          1f
        });
        GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, 10496);
        GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, 10496);
        GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, 9728);
        GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, 9728);
        iconWidth = 96;
        iconHeight = 96;
        // Integer division centres the icon; e.g. an 800 × 600 viewport gives iconX = 352 and
        // iconY = 252.
        iconX = viewportWidth / 2 - iconWidth / 2;
        int iconY = viewportHeight / 2 - iconHeight / 2;
        GL.Begin(PrimitiveType.Quads);
        // t = 0 is the first uploaded row, which is the bitmap's top row, and iconY is the upper
        // edge in this y-down projection, so the image appears upright.
        GL.TexCoord2(Vector2.Zero);
        GL.Vertex2(iconX, iconY);
        GL.TexCoord2(Vector2.UnitY);
        GL.Vertex2(iconX, iconY + iconHeight);
        GL.TexCoord2(Vector2.UnitX + Vector2.UnitY);
        GL.Vertex2(iconX + iconWidth, iconY + iconHeight);
        GL.TexCoord2(Vector2.UnitX);
        GL.Vertex2(iconX + iconWidth, iconY);
        GL.End();
        GL.Disable(EnableCap.Blend);
        GL.Disable(EnableCap.Texture2D);
        overlay.SetOverlayState(0);
        // Matrix mode is Modelview again here, so this pop matches the PushMatrix at the start.
        GL.PopMatrix();
      }
    }
  }
}
