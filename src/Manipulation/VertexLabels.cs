/*
 * Draws a textured, screen-aligned label quad over each target vertex, using a 2D orthographic
 * overlay. SetVertex appends source and target vertices in matching pairs, and ClearVertex empties
 * both lists together, so the two lists keep equal lengths. Draw projects the targets to screen
 * pixels and lets PrepareTexture and SetOverlayMode set up and tear down the texture and overlay
 * state.
 */
using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace Manipulation
{
    partial class VertexLabels
    {
        /// <summary>
        /// Source vertices feed only GetVertex and the emptiness check in Draw; labels are placed
        /// at target vertices.
        /// </summary>
        List<Vector3> sourceVertices;
        List<Vector3> targetVertices;

        protected int textureId;
        protected int labelWidth;
        protected int labelHeight;
        protected bool isPrepared;
        public VertexLabels()
        {
            sourceVertices = new List<Vector3>();
            targetVertices = new List<Vector3>();
        }
        public void ClearVertex()
        {
            sourceVertices.Clear();
            targetVertices.Clear();
        }
        public void SetVertex(Vector3 src,Vector3 dst)
        {
            sourceVertices.Add(src);
            targetVertices.Add(dst);
        }
        /// <summary>
        /// Only the first stored pair is returned. With no vertices, both outputs are zeroed and
        /// false is returned.
        /// </summary>
        public bool GetVertex(ref Vector3 src, ref Vector3 dst)
        {
            if (targetVertices.Count == 0)
            {
                src = new Vector3();
                dst = new Vector3();
                return false;
            }
            src =  sourceVertices[0];
            dst =  targetVertices[0];
            return true;
            
        }
        public  virtual void Draw(int width, int height)
        {
            if (sourceVertices.Count == 0)
            {
                return;
            }
            if (targetVertices.Count == 0)
            {
                return;
            }
            // The texture is prepared lazily on the first Draw for which isPrepared is false.
            if (!isPrepared)
            {
                PrepareTexture();
            }

            List<Vector2> screenPoints = new List<Vector2>();
            foreach (Vector3 vertex in targetVertices)
            {
                Vector2 projected;
                projected = ProjectVertex(vertex);
               // Ortho below puts y = 0 at the top of the viewport, so height - y turns a y
               // counted from the bottom into one counted from the top; for example, height 600
               // and y 100 give 500.
               screenPoints.Add(new Vector2(projected.X, height- projected.Y));
            }
            GL.PushMatrix();
            GL.Viewport(0, 0, width, height);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            // The projection matches the pixel size of the viewport, so the label quads below are
            // sized in pixels.
            GL.Ortho(0, width, height, 0,  0, 1000.0);
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadIdentity();
           SetOverlayMode(1);
            {
                float[] diffuse = new float[] { 1.0f, 1.0f, 1.0f, 0.95f };
                GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, diffuse);
                GL.Enable(EnableCap.Texture2D);
                GL.BindTexture(TextureTarget.Texture2D, textureId);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureBorderColor, new float[] { 0, 0, 0, 1.0f });

                // Clamping and nearest filtering keep the label texels sharp, without wrap-around
                // at the quad edges.
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)All.Clamp);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)All.Clamp);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)All.Nearest);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)All.Nearest);
                {
                    Vector2 corner;
                    foreach (Vector2 point in screenPoints)
                    {
                        GL.Begin(PrimitiveType.Quads);
                        // Each quad is centred on its point; integer division means an odd width
                        // such as 33 gives a half-width of 16.
                        corner.X = point.X - labelWidth / 2;
                        corner.Y = point.Y - labelHeight / 2;
                        GL.TexCoord2(Vector2.Zero);
                        GL.Vertex2(corner.X, corner.Y);
                        GL.TexCoord2(Vector2.UnitY);
                        GL.Vertex2(corner.X, corner.Y + labelHeight);
                        GL.TexCoord2(Vector2.UnitX + Vector2.UnitY);
                        GL.Vertex2(corner.X + labelWidth, corner.Y + labelHeight);
                        GL.TexCoord2(Vector2.UnitX);
                        GL.Vertex2(corner.X + labelWidth, corner.Y);
                        GL.End();
                    }

                    GL.Disable(EnableCap.Texture2D);
                     SetOverlayMode(0);
                    GL.PopMatrix();
                }
            }
        }
    }
}
