/*
 * Draws and picks a cutting gizmo around the model's bounding box using legacy OpenGL immediate
 * mode. It has four cones, one per side face (+Z, -Z, +X, -X), and four arrows on the edge
 * midpoints of the face chosen by the cutting mode. Draw first calls DrawCutCone and then places
 * each arrow. While doing so it records the arrow's world position and the opposite edge midpoint
 * into DrawLocations and m_rotateOrgDrawLoc, which DrawLocation and OrgLocation read back by
 * OperationMode. Picking uses GL names: arrows are 1–4 with sub-name 1 or 2, and cones are 5–8.
 * HotIndexValue drives highlighting and decides which arrows are shown.
 */
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using telvoVia;

namespace Manipulation
{
    class CuttingManipulator : DrawableModel
    {
        /// <summary>
        /// World positions of the edge midpoint opposite each arrow on the active face, indexed
        /// like DrawLocations. Only Draw writes them, so OrgLocation returns the values from the
        /// last frame drawn.
        /// </summary>
        Vector3[] m_rotateOrgDrawLoc = new Vector3[4];
        public enum CutBaseAxis
        {
            eCutAxisY,
            eCutAxisXZ
        }
         public enum CutDirection
        {
            eCutAxisPlus,
            eCutAxisMinus
        }

        /// <summary>
        /// Its integer value selects the row of the arrow offset tables in Draw, so it must lie in
        /// 0–3. DrawCutCone pairs it with faces 0–3 (front, back, left, right).
        /// </summary>
        CuttingMode m_cutMode = CuttingMode.eCutFront;
        /// <summary>
        /// Draw reads entries 0–3 by arrow slot i, so any array assigned through CutAngles needs at
        /// least four elements.
        /// </summary>
        float[] m_cutAngles = new float[] { 0.0f, 0.0f, 0.0f, 0.0f };  //0,front  1, back, 2, left, 3, right

        public Vector3 DrawLocation
        {
            get
            {
                // OperationMode 1–4 returns that arrow's stored point. Values of 0 or below, and
                // values of 5 and above, fall back to LocationVector.
                if (OperationMode < 1) return LocationVector;
                if (OperationMode < 5) return DrawLocations[OperationMode - 1];
                return LocationVector;
            }
        }

        /// <summary>
        /// Uses the same selection as DrawLocation but returns the opposite edge midpoint for that
        /// arrow. For example, OperationMode 2 gives m_rotateOrgDrawLoc[1].
        /// </summary>
        public Vector3 OrgLocation
        {
            get
            {
                if (OperationMode < 1) return LocationVector;
                if (OperationMode < 5) return m_rotateOrgDrawLoc[OperationMode - 1];
                return LocationVector;
            }
        }

         int m_SubIndex;
        /// <summary>
        /// Write-only. A new mode takes effect on the next Draw, which also recomputes both
        /// location arrays.
        /// </summary>
        public CuttingMode CuttingMode { set { m_cutMode = value; } }

        /// <summary>
        /// Returns and replaces the array reference itself, so changes callers make to the returned
        /// array show up in the next Draw.
        /// </summary>
        public float[] CutAngles { get { return m_cutAngles; } set { m_cutAngles = value; } }

        public int SubIndex { get { return m_SubIndex; } set { m_SubIndex = value; } }

        public string Hint { get { return telvoVia.Properties.Resources.manipulatorCuthint; } }



        /// <summary>
        /// InitialScale doubles as the gray level of the ambient material in both draw methods: 0.4
        /// gives ambient (0.4, 0.4, 0.4, 1).
        /// </summary>
        public CuttingManipulator()
        {
            LocationVector = new Vector3(0.0f, 0.0f, 0.0f);
            SizeVector = new Vector3(0.4f, 0.4f, 0.4f);
            ModelSize = new Vector3(0.0f, 0.0f, 0.0f);
            InitialScale = 0.4f;
            ScaleFactor = 0.1f;
            // One slot per arrow, filled by each Draw. Until the first Draw, DrawLocation returns
            // zero vectors for OperationMode 1–4.
            DrawLocations = new Vector3[4];
            ModelRotation = new Quaternion(0.0f, 0.0f, 0.0f, 1.0f);
            ShapePrimitive = new _2xPrimitive();
            // -1 means nothing is hovered or selected. Draw then shows all four arrows, and
            // JudgeHit accepts the next hit unconditionally.
            HotIndexValue = -1;
            SelectedIndex = -1;
            IsVisible = true;
            TextureIds = new int[1];
        }

        /// <summary>
        /// Judge if hit the manipulator.
        /// to solve disable select;
        /// </summary>
        public int JudgeHit(int Index)
        {
            // Once something is selected, only names of 4 or below (the arrows) can replace it,
            // and cone names 5–8 are ignored. Example: SelectedIndex -1 with Index 6 gives 6,
            // SelectedIndex 2 with Index 6 keeps 2, and SelectedIndex 6 with Index 3 gives 3.
            if (SelectedIndex < 0)
            {
                SelectedIndex = Index;
            }
            else if (Index <= 4)
            {
                SelectedIndex = Index;
            }

            return SelectedIndex;
        }

        public void Draw(ModelDrawOperation Operation)
        {
            // Cones are drawn first with the same Operation. The arrow loop below ignores
            // Operation and always pushes names, which OpenGL ignores outside selection render
            // mode.
            DrawCutCone(Operation);
            Color4 color_BlueAlpha = new Color4(0.2f, 0.2f, 1.0f, 0.7f);
            Color4 color_GreenAlpha = new Color4(0.2f, 1.0f, 0.2f, 0.7f);
            Color4 color_RedAlpha = new Color4(1.0f, 0.2f, 0.2f, 0.7f);
            Color4 color_YellowAlpha = new Color4(1.0f, 1.0f, 0.2f, 0.7f);
            Color4 ColorW = new Color4(0.8f, 0.8f, 1.0f, 0.4f);
            Color4 ColorGr = new Color4(0.8f, 0.8f, 0.8f, 0.4f);
          
            Color4 diffuse = new Color4(InitialScale, InitialScale, InitialScale, 1.0f);
            Matrix4 rotateMat = new Matrix4();
            Vector3 RotateOutVector = new Vector3();
            Vector3 RotateOutVector1 = new Vector3();
            float colorAlphaSelet = 1.0f;

            // Half extents of the model bounds. Every arrow and cone position below is a face
            // centre, edge midpoint or corner of this box in model space.
            float _2halfX = ModelDimensions.X / 2;
            float _2halfY = ModelDimensions.Y / 2;
            float _2halfZ = ModelDimensions.Z / 2;
            for (int i = 0; i < 4; ++i)
            {
                GL.PushMatrix();
               

                // Row is (int)m_cutMode and column is arrow slot i. Rows 0 and 1 lie on the +Z and
                // -Z faces, rows 2 and 3 on the +X and -X faces, and each column is the midpoint
                // of one edge of that face. Example: ModelDimensions (2, 4, 6), row 0, column 0
                // gives (1, 0, 3).
                Vector3[,] baseRotateVectors = new Vector3[,] 
                { 
                    {
                        new Vector3(_2halfX, 0.0f, _2halfZ),
                        new Vector3(-_2halfX, 0.0f, _2halfZ),
                        new Vector3(0, _2halfY, _2halfZ),
                        new Vector3(0, -_2halfY, _2halfZ),
                    },
                    {
                        new Vector3(_2halfX, 0.0f, -_2halfZ),
                        new Vector3(-_2halfX, 0.0f, -_2halfZ),
                        new Vector3(0, _2halfY, -_2halfZ),
                        new Vector3(0, -_2halfY, -_2halfZ),
                    },
                    {
                        new Vector3(_2halfX, 0.0f, -_2halfZ),
                        new Vector3(_2halfX, 0.0f, _2halfZ),
                        new Vector3(_2halfX, _2halfY, 0),
                        new Vector3(_2halfX, -_2halfY, 0),
                    },
                    {
                        new Vector3(-_2halfX, 0.0f, -_2halfZ),
                        new Vector3(-_2halfX, 0.0f, _2halfZ),
                        new Vector3(-_2halfX, _2halfY, 0),
                        new Vector3(-_2halfX, -_2halfY, 0),
                    }
                };
                // Same layout, but each entry is the midpoint of the opposite edge of the same
                // face. For row 0, column 0 the example above gives (-1, 0, 3).
                Vector3[,] baseRotateDrawVectors = new Vector3[,] 
                { 
                    {
                        new Vector3(-_2halfX, 0.0f, _2halfZ),
                        new Vector3(_2halfX, 0.0f, _2halfZ),
                        new Vector3(0, -_2halfY, _2halfZ),
                        new Vector3(0, _2halfY, _2halfZ),
                    },
                    {
                        new Vector3(-_2halfX, 0.0f, -_2halfZ),
                        new Vector3(_2halfX, 0.0f, -_2halfZ),
                        new Vector3(0, -_2halfY, -_2halfZ),
                        new Vector3(0, _2halfY, -_2halfZ),
                    },
                    {
                        new Vector3(_2halfX, 0.0f, _2halfZ),
                        new Vector3(_2halfX, 0.0f, -_2halfZ),
                        new Vector3(_2halfX, -_2halfY, 0),
                        new Vector3(_2halfX, _2halfY, 0),
                    },
                    {
                        new Vector3(-_2halfX, 0.0f, _2halfZ),
                        new Vector3(-_2halfX, 0.0f, -_2halfZ),
                        new Vector3(-_2halfX, -_2halfY, 0),
                        new Vector3(-_2halfX, _2halfY, 0),
                    }
                };
                // Both offsets are rotated by the model rotation and then moved by the location,
                // matching the GL transform applied below. With identity rotation and
                // LocationVector (10, 0, 0), the example gives (11, 0, 3) and (9, 0, 3).
                rotateMat = Matrix4.CreateFromQuaternion(ModelRotation);
                RotateOutVector = Vector3.TransformPosition(baseRotateVectors[(int)m_cutMode, i], rotateMat);
                RotateOutVector1 = Vector3.TransformPosition(baseRotateDrawVectors[(int)m_cutMode, i], rotateMat);

                RotateOutVector = RotateOutVector + LocationVector;
                RotateOutVector1 = RotateOutVector1 + LocationVector;

                // Stored on every frame so that DrawLocation and OrgLocation follow the latest
                // rotation, location and cut mode.
                DrawLocations[i] = RotateOutVector;
                m_rotateOrgDrawLoc[i] = RotateOutVector1;


                // The order matters: translate, then rotate, then offset to the edge midpoint.
                // This places the arrow in rotated model space, and it is then scaled by
                // SizeVector about that point.
                GL.Translate(LocationVector.X, LocationVector.Y, LocationVector.Z);
                rotateMat = Matrix4.CreateFromQuaternion(ModelRotation);
                GL.MultMatrix(ref rotateMat);
                GL.Translate(baseRotateVectors[(int)m_cutMode, i]);

               

                GL.Scale(SizeVector.X, SizeVector.Y, SizeVector.Z);
                // Fixed per-mode rotations orient the shared arrow glyph differently for each face
                // and slot. Back mode leaves slot 1 unrotated, and any mode other than front, back
                // and left uses the last branch.
                if (m_cutMode == CuttingMode.eCutFront)
                {
                    if (i == 0) GL.Rotate(180.0f, 0.0f, 1.0f, 0.0f);
                    if (i == 1) GL.Rotate(180.0f, 1.0f, 0.0f, 0.0f);
                    if (i == 2)
                    {
                        GL.Rotate(-90.0f, 0.0f, 0.0f, 1.0f);
                        GL.Rotate(180.0f, 1.0f, 0.0f, 0.0f);
                    }
                    if (i == 3)
                    {
                        GL.Rotate(90.0f, 0.0f, 0.0f, 1.0f);
                        GL.Rotate(180.0f, 1.0f, 0.0f, 0.0f);
                    }
                }
                else if (m_cutMode == CuttingMode.eCutBack)
                {
                    if (i == 0) GL.Rotate(180.0f, 0.0f, 0.0f, 1.0f);
                    if (i == 2) GL.Rotate(-90.0f, 0.0f, 0.0f, 1.0f);
                    if (i == 3) GL.Rotate(90.0f, 0.0f, 0.0f, 1.0f);
                }
                else if (m_cutMode == CuttingMode.eCutLeft)
                {
                    if (i == 0) GL.Rotate(-90.0f, 0.0f, 1.0f, 0.0f);
                    if (i == 1)
                    {
                        GL.Rotate(180.0f, 1.0f, 0.0f, 0.0f);
                        GL.Rotate(-90.0f, 0.0f, 1.0f, 0.0f);
                    }
                    if (i == 2)
                    {
                        GL.Rotate(90.0f, 1.0f, 0.0f, 0.0f);
                        GL.Rotate(-90.0f, 0.0f, 1.0f, 0.0f);
                    }
                    if (i == 3)
                    {
                        GL.Rotate(-90.0f, 1.0f, 0.0f, 0.0f);
                        GL.Rotate(-90.0f, 0.0f, 1.0f, 0.0f);
                    }

                }
                else
                {
                    if (i == 0)
                    {
                        GL.Rotate(90.0f, 0.0f, 1.0f, 0.0f);
                        GL.Rotate(180.0f, 0.0f, 0.0f, 1.0f);
                    }
                    if (i == 1)
                    {
                        GL.Rotate(90.0f, 0.0f, 1.0f, 0.0f);

                    }
                    if (i == 2)
                    {
                        GL.Rotate(-90.0f, 1.0f, 0.0f, 0.0f);
                        GL.Rotate(90.0f, 0.0f, 1.0f, 0.0f);
                    }
                    if (i == 3)
                    {
                        GL.Rotate(90.0f, 1.0f, 0.0f, 0.0f);
                        GL.Rotate(90.0f, 0.0f, 1.0f, 0.0f);
                    }
                }
                // Diffuse colour is blue, green, red or yellow for slots 0–3. A hovered slot
                // (HotIndexValue equal to i+1) is overwritten with a pale diffuse and a gray
                // ambient.
                GL.Material(MaterialFace.Front, MaterialParameter.Ambient, diffuse);

                if (i == 0) GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, color_BlueAlpha);
                else if (i == 1) GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, color_GreenAlpha);
                else if (i == 2) GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, color_RedAlpha);
                else GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, color_YellowAlpha);
                if (HotIndexValue == (i + 1))
                {
                    GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, ColorW);
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient, ColorGr);
                }

                // Only the hovered arrow shows its angle line and two pickable protractor parts,
                // named i+1 and then 1 or 2. The second part is turned 180° about Z and -90° about
                // Y. The matrix push and pop keep these rotations off the arrows drawn next.
                if (HotIndexValue == (i + 1))
                {
                    ShapePrimitive.DrawProtoractorAngleLine(colorAlphaSelet, m_cutAngles[i]);
                    GL.PushMatrix();
                    GL.PushName(i + 1);
                    GL.PushName(1);
                    ShapePrimitive.DrawProtoractorAngle(colorAlphaSelet, true);
                    GL.PopName();
                    GL.PushName(2);
                    GL.Rotate(180.0f, 0.0f, 0.0f, 1.0f);
                    GL.Rotate(-90.0f, 0.0f, 1.0f, 0.0f);
                    ShapePrimitive.DrawProtoractorAngle(colorAlphaSelet, true);
                    GL.PopName();
                    GL.PopName();
                    GL.PopMatrix();//pop first
                }
                // When nothing is hovered (HotIndexValue below 1), arrows are drawn for every
                // slot; otherwise only the hovered slot draws them. A hovered cone (5–8) therefore
                // hides all four.
                if (HotIndexValue < 1 || HotIndexValue == i + 1)
                {
                    ShapePrimitive.DrawProtoractorAngle(colorAlphaSelet, false);
                    GL.PushMatrix();
                    GL.PushName(i + 1);
                    // The arrow pair is turned by this slot's cut angle, in degrees, about the
                    // negative Y axis, so m_cutAngles[i] sets the displayed tilt.
                    GL.Rotate(m_cutAngles[i], 0.0f, -1.0f, 0.0f);

                    GL.PushName(1);
                    ShapePrimitive.DrawModelCutArrow(colorAlphaSelet, true);
                    GL.PopName();

                    GL.PushName(2);
                    // The second arrow is the first one flipped 180° about X and is picked as
                    // sub-name 2 under the same slot name.
                    GL.Rotate(180.0f, 1.0f, 0.0f, 0.0f);
                    ShapePrimitive.DrawModelCutArrow(colorAlphaSelet, false);
                    GL.PopName();

                    GL.PopName();

                    GL.PopMatrix();
                }

            // Restores the matrix pushed at the start of this iteration, so every slot starts from
            // the same transform.
            GL.PopMatrix();
            }
        }

        /// <summary>
        /// draw cutting cone for picking cuttiing faces up
        /// </summary>
        /// <param name="Operation"></param>
        public void DrawCutCone( ModelDrawOperation Operation)
        {
            Color4 color_BlueAlpha = new Color4(0.2f, 0.2f, 1.0f, 0.8f);
            Color4 ColorW = new Color4(0.8f, 0.8f, 1.0f, 0.6f);
            Color4 ColorGr = new Color4(0.8f, 0.8f, 0.8f, 1.00f);
            // HotIndexValue is compared with cone names, which are the face index plus 5 (5–8).
            int selectedNum = HotIndexValue;
            Color4 diffuse = new Color4(InitialScale, InitialScale, InitialScale, 1.0f);
            Matrix4 rotateMat = new Matrix4();
            var posCenter = new Vector3[4];
            
            // Faces are 0 = +Z, 1 = -Z, 2 = +X and 3 = -X of the model bounds. Face i pairs with
            // the front, back, left and right cut modes in that order.
            for (int i = 0; i < 4; ++i)
            {
                //if hover on an arrow to take the place of cone, skip it here.
                if (Operation == ModelDrawOperation.eOperationSelect && (i == 0 && m_cutMode == CuttingMode.eCutFront
                    || i == 1 && m_cutMode == CuttingMode.eCutBack
                    || i == 2 && m_cutMode == CuttingMode.eCutLeft
                    || i == 3 && m_cutMode == CuttingMode.eCutRight))
                {
                    continue;
                }

                Vector3 posTrans = new Vector3(0.0f, 0.0f, 0.0f);
                // Gap between the face and the cone. With the default SizeVector.Z of 0.4 it is
                // 0.2 × 0.4 × 0.5 = 0.04 model units beyond the face.
                float tang = 0.2f * SizeVector.Z * 0.5f;
                float _2halfX = ModelDimensions.X / 2;
                float _2halfY = ModelDimensions.Y / 2;
                float _2halfZ = ModelDimensions.Z / 2;

                // Each branch sets the cone offset along the face normal and the four face
                // corners, in loop order, for the outline.
                if (i == 0)
                {
                    posTrans.Z = _2halfZ + tang;
                    posCenter[0] = new Vector3(_2halfX, _2halfY, _2halfZ);
                    posCenter[1] = new Vector3(-_2halfX, _2halfY, _2halfZ);
                    posCenter[2] = new Vector3(-_2halfX, -_2halfY, _2halfZ);
                    posCenter[3] = new Vector3(_2halfX, -_2halfY, _2halfZ);

                }
                if (i == 1)
                {
                    posTrans.Z = -(_2halfZ + tang);
                    posCenter[0] = new Vector3(_2halfX, _2halfY, -_2halfZ);
                    posCenter[1] = new Vector3(-_2halfX, _2halfY, -_2halfZ);
                    posCenter[2] = new Vector3(-_2halfX, -_2halfY, -_2halfZ);
                    posCenter[3] = new Vector3(_2halfX, -_2halfY, -_2halfZ);
                }
                if (i == 2)
                {
                    posTrans.X = _2halfX + tang;
                    posCenter[0] = new Vector3(_2halfX, _2halfY, _2halfZ);
                    posCenter[1] = new Vector3(_2halfX, -_2halfY, _2halfZ);
                    posCenter[2] = new Vector3(_2halfX, -_2halfY, -_2halfZ);
                    posCenter[3] = new Vector3(_2halfX, _2halfY, -_2halfZ);

                }
                if (i == 3)
                {
                    posTrans.X = -(_2halfX + tang);
                    posCenter[0] = new Vector3(-_2halfX, _2halfY, _2halfZ);
                    posCenter[1] = new Vector3(-_2halfX, _2halfY, -_2halfZ);
                    posCenter[2] = new Vector3(-_2halfX, -_2halfY, -_2halfZ);
                    posCenter[3] = new Vector3(-_2halfX, -_2halfY, _2halfZ);
                }

                GL.PushMatrix();

                // Same translate-then-rotate as Draw, so the outline and cone follow the model's
                // location and rotation.
                GL.Translate(LocationVector.X, LocationVector.Y, LocationVector.Z);
                rotateMat = Matrix4.CreateFromQuaternion(ModelRotation);
                GL.MultMatrix(ref rotateMat);

                // Lighting is switched off so the outline takes the flat, half-transparent gray
                // from GL.Color4 instead of the material colours. It is switched back on before
                // the cone is drawn.
                GL.Disable(EnableCap.Lighting);
                GL.Color4(0.5f, 0.5f, 0.5f, 0.5f);
                GL.LineWidth(1.0f);
                GL.Begin(PrimitiveType.LineLoop);
                GL.Vertex3(posCenter[0]);
                GL.Vertex3(posCenter[1]);
                GL.Vertex3(posCenter[2]);
                GL.Vertex3(posCenter[3]);
                GL.End();
                GL.Enable(EnableCap.Lighting);

                GL.Translate(posTrans);
                // Cones are drawn at half the scale used for the arrows.
                GL.Scale(SizeVector.X * 0.5, SizeVector.Y * 0.5, SizeVector.Z * 0.5);
                // Face 1 keeps the glyph's own orientation, while faces 0, 2 and 3 rotate it about
                // Y by 180, -90 and 90 degrees.
                if (i == 0)
                {
                    GL.Rotate(180.0f, 0.0f, 1.0f, 0.0f);
                }
                if (i == 2)
                {
                    GL.Rotate(-90.0f, 0.0f, 1.0f, 0.0f);
                }
                if (i == 3)
                {
                    GL.Rotate(90.0f, 0.0f, 1.0f, 0.0f);
                }
                
                GL.PushMatrix();
                GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, color_BlueAlpha);
                // The cone is highlighted if it is hovered or its face matches the cut mode.
                // Because && binds tighter than ||, the nesting reduces to the OR of the four
                // face/mode pairs. Face 0 is tested against mode value 0 rather than a named
                // member.
                if (((i + 5) == selectedNum)||(i==0 && (int)m_cutMode==0 ||(i==1 && m_cutMode==CuttingMode.eCutBack
                    ||(i==2 && m_cutMode==CuttingMode.eCutLeft||(i==3)&&m_cutMode==CuttingMode.eCutRight))))
                {
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient, ColorGr);
                    GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, ColorW);

                }
                else
                {
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient, diffuse);
                }

                // Names 5–8 are pushed only in selection mode, which keeps cone picks apart from
                // arrow names 1–4, as JudgeHit expects.
                if (Operation == ModelDrawOperation.eOperationSelect)
                {
                    GL.PushName(i + 5);
                }
                // Drawn inside the pushed name, so in selection mode a hit on the cone reports
                // face index plus 5.
                ShapePrimitive.DrawModelCone(0.07f, 0.2f);   //draw cone
                if (Operation == ModelDrawOperation.eOperationSelect)
                {
                    GL.PopName();
                }
                GL.PopMatrix();   

               
                GL.PopMatrix();   //pop 1
            }

        }
    }
}
