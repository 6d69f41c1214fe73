using telvoVia;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Drawing;

namespace Manipulation
{
    internal partial class NavigationOverlay
    {
        /// <summary>
        /// Makes the texture names of the icons (TexIconType) and the navigation cube's face
        /// textures (TexNavigation): each face shows the name of the view from that side, in black
        /// or white text as IsFontBlack says.
        /// </summary>
        private void Setup()
        {
            GL.GenTextures(m_texture.Length, m_texture);
            Font font = new Font("Arial", 24.0f, FontStyle.Bold);
            System.Drawing.Color fore = m_bFontBlack ? System.Drawing.Color.Black : System.Drawing.Color.White;
            for (int face = 0; face < m_skybox.Length; face++)
            {
                // The faces follow the preset views in the same order: front, back, left, right,
                // top, bottom.
                m_CameraUI.viewMode = (ViewMode)face;
                Bitmap bitmap;
                m_pText.CreateTextTexture(m_CameraUI.ViewModeText, font, out bitmap, fore, System.Drawing.Color.Transparent, System.Drawing.Color.Gray, new System.Windows.Point(1, 1), 5);
                m_skybox[face] = OverlayLights.UploadTexture(bitmap);
                bitmap.Dispose();
            }
        }

        /// <summary>
        /// Turns the navigation camera like the view's camera but looking at the cube from a fixed
        /// distance, and draws the cube in the 100 × 100 corner viewport that HotSelection picks in.
        /// </summary>
        private void CommandSetNaviMode(SceneCamera Camera)
        {
            m_Camera.Set(Camera);
            m_Camera.ViewingMode = ViewingMode.eViewingEye;
            m_Camera.vCenter = m_vecPosition;
            m_Camera.dist = 3.0;
            m_Camera.Position();

            GL.Viewport(0, 0, 100, 100);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            m_Camera.ViewSet(1.0f);
            Matrix4 mat = m_Camera.LookAt();
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadIdentity();
            GL.MultMatrix(ref mat);

            DrawNaviModel(ModelDrawOperation.eOperationDraw);
        }

        /// <summary>
        /// Draws the navigation cube at Position, turned by Euler and sized by Size, one textured
        /// face per view. In select mode face f is named f + 1, so HotIndex 0 means no face; the
        /// hot face is drawn brighter.
        /// </summary>
        private void DrawNaviModel(ModelDrawOperation Operation)
        {
            // Outward normal, and the right and up directions of each face as seen from outside.
            Vector3[] normals = { Vector3.UnitZ, -Vector3.UnitZ, -Vector3.UnitX, Vector3.UnitX, Vector3.UnitY, -Vector3.UnitY };
            Vector3[] rights = { Vector3.UnitX, -Vector3.UnitX, Vector3.UnitZ, -Vector3.UnitZ, Vector3.UnitX, Vector3.UnitX };
            Vector3[] ups = { Vector3.UnitY, Vector3.UnitY, Vector3.UnitY, Vector3.UnitY, -Vector3.UnitZ, Vector3.UnitZ };
            Vector3 half = new Vector3((float)m_vecSize.X / 2, (float)m_vecSize.Y / 2, (float)m_vecSize.Z / 2);
            float[] mat_ambient = { m_matEmission, m_matEmission, m_matEmission, 1.0f };
            float[] mat_specular = { m_matSpecular, m_matSpecular, m_matSpecular, 1.0f };
            float[] mat_hot = { 0.4f, 0.4f, 0.4f, 1.0f };
            float[] mat_none = { 0.0f, 0.0f, 0.0f, 1.0f };

            GL.PushMatrix();
            GL.Translate(m_vecPosition);
            GL.Rotate(m_vecEuler.X, 1, 0, 0);
            GL.Rotate(m_vecEuler.Y, 0, 1, 0);
            GL.Rotate(m_vecEuler.Z, 0, 0, 1);
            GL.Material(MaterialFace.Front, MaterialParameter.Ambient, mat_ambient);
            GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
            GL.Material(MaterialFace.Front, MaterialParameter.Shininess, m_matShininess);
            GL.Enable(EnableCap.Texture2D);
            for (int face = 0; face < normals.Length; face++)
            {
                GL.Material(MaterialFace.Front, MaterialParameter.Emission, m_nHotIndex == face + 1 ? mat_hot : mat_none);
                GL.BindTexture(TextureTarget.Texture2D, m_skybox[face]);
                if (Operation == ModelDrawOperation.eOperationSelect)
                {
                    GL.PushName(face + 1);
                }
                Vector3 n = normals[face], r = rights[face], u = ups[face];
                GL.Begin(PrimitiveType.Quads);
                GL.Normal3(n);
                // Texture row 0 is the image's top, so it goes on the face's upper edge.
                GL.TexCoord2(0, 1);
                GL.Vertex3(Vector3.Multiply(n - r - u, half));
                GL.TexCoord2(1, 1);
                GL.Vertex3(Vector3.Multiply(n + r - u, half));
                GL.TexCoord2(1, 0);
                GL.Vertex3(Vector3.Multiply(n + r + u, half));
                GL.TexCoord2(0, 0);
                GL.Vertex3(Vector3.Multiply(n - r + u, half));
                GL.End();
                if (Operation == ModelDrawOperation.eOperationSelect)
                {
                    GL.PopName();
                }
            }
            GL.Disable(EnableCap.Texture2D);
            GL.Material(MaterialFace.Front, MaterialParameter.Emission, mat_none);
            GL.PopMatrix();
        }

        /// <summary>
        /// 1 switches to the window-local overlay lights for the flat icons, 0 switches back.
        /// </summary>
        private void CommandSetLights(int mode)
        {
            OverlayLights.Set(mode);
        }
    }
}
