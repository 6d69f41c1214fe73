using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace telvoVia
{
    /// <summary>
    /// OpenGL drawing of a box part. The three display lists cache the faces, every edge and the
    /// marked edges; a shape change marks them stale through CreateVboComplete and the next Draw
    /// deletes them.
    /// </summary>
    public partial class ModelObject
    {
        public virtual void Draw(ModelDrawMode DrawMode, ModelDrawOperation eDrawOperation, bool OmitMode, Color4 LayerColor = default(Color4))
        {
            if (!CreateVboComplete)
            {
                GlFree();
                CreateVboComplete = true;
            }

            GL.PushMatrix();
            GL.Translate(VirtualLocation);
            Matrix4 rotation = Matrix4.CreateFromQuaternion(ModelRotation);
            GL.MultMatrix(ref rotation);

            if (eDrawOperation == ModelDrawOperation.eOperationSelect)
            {
                GL.PushName(mSelectName);
                DrawPickArea();
                GL.PopName();
                GL.PopMatrix();
                return;
            }

            if (DrawMode == ModelDrawMode.eDrawShadow)
            {
                if (mStyle != ModelDrawStyle.eStyleEdge)
                {
                    GL.Disable(EnableCap.Lighting);
                    GL.Color3(0.4f, 0.4f, 0.4f);
                    DrawPickArea();
                    GL.Enable(EnableCap.Lighting);
                }
                GL.PopMatrix();
                return;
            }

            GL.Material(MaterialFace.Front, MaterialParameter.Ambient, new float[] { mAmbient, mAmbient, mAmbient, 1.0f });
            GL.Material(MaterialFace.Front, MaterialParameter.Specular, new float[] { mSpecular, mSpecular, mSpecular, 1.0f });
            GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mDiffuse);
            GL.Material(MaterialFace.Front, MaterialParameter.Emission, mEmission);

            if (DrawMode != ModelDrawMode.eDrawEdgeOnly && mStyle != ModelDrawStyle.eStyleEdge)
            {
                Color4 color = LayerColor != default(Color4) ? LayerColor : mColorFace;
                if (gIsSelected)
                {
                    color = new Color4(1.0f, 0.3f, 0.3f, color.A);
                }
                GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, color);
                bool textured = TextureID > 0 && !OmitMode;
                if (textured)
                {
                    GL.Enable(EnableCap.Texture2D);
                    GL.BindTexture(TextureTarget.Texture2D, TextureID);
                }
                MakeModelList(DrawMode, ref Vertexes, Faces);
                if (textured)
                {
                    GL.Disable(EnableCap.Texture2D);
                }
            }

            if (DrawMode != ModelDrawMode.eDrawFaceOnly || gIsSelected || gIsHovered || mStyle == ModelDrawStyle.eStyleEdge)
            {
                GL.Disable(EnableCap.Lighting);
                if (gIsSelected)
                {
                    GL.Color3(1.0f, 0.1f, 0.1f);
                }
                else if (gIsHovered)
                {
                    GL.Color3(0.1f, 0.1f, 1.0f);
                }
                else
                {
                    GL.Color3(mColorFace.R * 0.6f, mColorFace.G * 0.6f, mColorFace.B * 0.6f);
                }
                GL.LineWidth(gIsHovered || DrawMode == ModelDrawMode.eDrawOutLine ? 2.0f : 1.0f);
                MakeModelList(false, ref Vertexes, Faces);
                GL.Enable(EnableCap.Lighting);
            }
            GL.PopMatrix();
        }

        /// <summary>
        /// Draws the faces through DrawModelList, compiling it on first use.
        /// </summary>
        protected void MakeModelList(ModelDrawMode mode, ref Vector3[] vertex, List<FaceInfo> faces)
        {
            if (DrawModelList > 0)
            {
                GL.CallList(DrawModelList);
                return;
            }
            DrawModelList = GL.GenLists(1);
            GL.NewList(DrawModelList, ListMode.CompileAndExecute);
            foreach (FaceInfo face in faces)
            {
                GL.Begin(PrimitiveType.Polygon);
                GL.Normal3(GeometryMath.GetNormal(vertex[face.indices[0]], vertex[face.indices[1]], vertex[face.indices[2]]));
                foreach (int index in face.indices)
                {
                    Vector3 v = vertex[index];
                    // Top and bottom faces map X/Z to the texture, the sides their length and height.
                    if (face.texture_dir == 0)
                        GL.TexCoord2(v.X, v.Z);
                    else
                        GL.TexCoord2(v.X + v.Z, v.Y);
                    GL.Vertex3(v);
                }
                GL.End();
            }
            GL.EndList();
        }

        /// <summary>
        /// allEdges true draws every face edge through DrawSelectModelList, false only the edges a
        /// face marks in its lines through DrawProcessModelList.
        /// </summary>
        protected void MakeModelList(bool allEdges, ref Vector3[] vertex, List<FaceInfo> faces)
        {
            int list = allEdges ? DrawSelectModelList : DrawProcessModelList;
            if (list > 0)
            {
                GL.CallList(list);
                return;
            }
            list = GL.GenLists(1);
            if (allEdges) DrawSelectModelList = list; else DrawProcessModelList = list;
            GL.NewList(list, ListMode.CompileAndExecute);
            GL.Begin(PrimitiveType.Lines);
            foreach (FaceInfo face in faces)
            {
                for (int i = 0; i < face.indices.Length; i++)
                {
                    if (allEdges || face.lines[i] != 0)
                    {
                        GL.Vertex3(vertex[face.indices[i]]);
                        GL.Vertex3(vertex[face.indices[(i + 1) % face.indices.Length]]);
                    }
                }
            }
            GL.End();
            GL.EndList();
        }

        /// <summary>
        /// The faces without lists or materials, for picking and shadows.
        /// </summary>
        protected void DrawPickArea()
        {
            foreach (FaceInfo face in Faces)
            {
                GL.Begin(PrimitiveType.Polygon);
                foreach (int index in face.indices)
                {
                    GL.Vertex3(Vertexes[index]);
                }
                GL.End();
            }
        }

        /// <summary>
        /// Line pattern number to a stipple mask: 0 solid, 1 dashed, 2 dotted, 3 dash-dot.
        /// </summary>
        protected short ConvertLinePattern(int pattern)
        {
            switch (pattern)
            {
                case 1: return 0x0F0F;
                case 2: return 0x3333;
                case 3: return 0x18FF;
                default: return unchecked((short)0xFFFF);
            }
        }

        public void GlFree()
        {
            if (DrawModelList > 0)
            {
                GL.DeleteLists(DrawModelList, 1);
                DrawModelList = -1;
            }
            if (DrawSelectModelList > 0)
            {
                GL.DeleteLists(DrawSelectModelList, 1);
                DrawSelectModelList = -1;
            }
            if (DrawProcessModelList > 0)
            {
                GL.DeleteLists(DrawProcessModelList, 1);
                DrawProcessModelList = -1;
            }
        }

        public virtual void FinalizeGL()
        {
            GlFree();
        }
    }
}
