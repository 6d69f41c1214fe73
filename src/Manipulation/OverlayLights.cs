using System.Drawing;
using System.Drawing.Imaging;
using OpenTK.Graphics.OpenGL;

namespace Manipulation
{
    /// <summary>
    /// The lighting the flat 2D overlays (labels, balloons, logos, icons) are drawn with, shared
    /// under each overlay's own name for it (SetOverlayMode, SetOverlayState, lightModel,
    /// CommandSetLights, light_off), and the texture upload of their images.
    /// </summary>
    internal static class OverlayLights
    {
        /// <summary>
        /// Mode 1 turns the scene lights 0 and 1 off and lights the overlay with the window-local,
        /// directional white lights 3 and 4, so the overlay's materials show as set. Mode 0 turns
        /// lights 3 and 4 off, the scene lights back on, and lighting off, as the other overlays
        /// leave it.
        /// </summary>
        internal static void Set(int mode)
        {
            if (mode == 1)
            {
                float[] diffuse = { 1, 1, 1, 1 };
                float[] specular = { 0.8f, 0.8f, 0.8f, 1.0f };
                float[] ambient = { 1, 1, 1, 1 };
                // A W of 0 makes the lights directional, shining along -Z into the screen.
                float[] position = { 0.0f, 0.0f, -5.0f, 0.0f };
                GL.Enable(EnableCap.Lighting);
                GL.Disable(EnableCap.Light0);
                GL.Disable(EnableCap.Light1);
                GL.Light(LightName.Light3, LightParameter.Diffuse, diffuse);
                GL.Light(LightName.Light3, LightParameter.Specular, specular);
                GL.Light(LightName.Light3, LightParameter.Ambient, ambient);
                GL.Light(LightName.Light3, LightParameter.Position, position);
                GL.Light(LightName.Light4, LightParameter.Diffuse, diffuse);
                GL.Light(LightName.Light4, LightParameter.Specular, specular);
                GL.Light(LightName.Light4, LightParameter.Ambient, ambient);
                GL.Light(LightName.Light4, LightParameter.Position, position);
                GL.Enable(EnableCap.Light3);
                GL.Enable(EnableCap.Light4);
            }
            else
            {
                GL.Disable(EnableCap.Light3);
                GL.Disable(EnableCap.Light4);
                GL.Enable(EnableCap.Light0);
                GL.Enable(EnableCap.Light1);
                GL.Disable(EnableCap.Lighting);
            }
        }

        /// <summary>
        /// Uploads the bitmap into a new texture, which stays bound, and returns its id. The bitmap
        /// is not disposed.
        /// </summary>
        internal static int UploadTexture(Bitmap bitmap)
        {
            int id = GL.GenTexture();
            GL.BindTexture(TextureTarget.Texture2D, id);
            // Format32bppArgb lies in memory as B, G, R, A bytes, hence the Bgra upload.
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, data.Width, data.Height, 0,
                OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
            bitmap.UnlockBits(data);
            return id;
        }
    }
}
