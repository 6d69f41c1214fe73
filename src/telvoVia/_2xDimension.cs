/*
 * Models a linear dimension annotation in the OpenGL scene: a box whose Z extent is the measured
 * length, drawn as two stippled lines at the ends of that length, an extension line, end markers
 * and a text label showing the length. Length edits go through SetLengthExec, which commits to
 * ModelSize and ModelLocation, or SetVirtualLengthExec, which writes a preview into VirtualSize
 * and VirtualModelLocation. Both paths rebuild the geometry through BuildVertices and refresh the
 * padded oriented box. ResetText rebuilds the label's display lists through pText.TextOutline;
 * Draw then reads the base id in mTextFontBitmap and the advance in gAdvanced to place the label
 * and open a gap in the lines. Display lists are shared GL state: BuildVertices deletes the three
 * model lists, MakeModelList recreates them, and FinalizeGL deletes every list the object holds,
 * so all of these calls need a current GL context.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.Drawing;

namespace telvoVia
{
    public class _2xDimension : ModelObject
    {
        /// <summary>
        /// Base id of a block of display lists with one list per character of mText; 0 means no
        /// block is held, and Draw calls base + i for each character.
        /// </summary>
        uint mTextFontBitmap;
        /// <summary>
        /// Filled by TextOutline in ResetText. Draw scales X and Y by ArrowSize * 0.2 to get the
        /// label gap and the sideways line offset; X is forced to 0 when the text is hidden, so the
        /// gap closes.
        /// </summary>
        PointF gAdvanced;
        /// <summary>
        /// The font fields are read only when ResetText builds a new System.Drawing.Font, so a
        /// change shows on the label only after ResetText runs.
        /// </summary>
        string mFontFamily;
        int mFontEm;
        System.Drawing.FontStyle mFontStyle;
        /// <summary>
        /// Both patterns go through ConvertLinePattern into GL.LineStipple: pattern 2 is used for
        /// the two lines at the ends of the length, pattern 1 for the extension line.
        /// </summary>
        int mLinePattern1;
        int mLinePattern2;
        float mLineWidth;
        OpenTK.Graphics.Color4 mLineColor;
        /// <summary>
        /// Selects inside arrows, outside arrows or a cube at both ends, and also moves the
        /// extension line and the label.
        /// </summary>
        ArrowType mLineEndType;
        bool mTextVisibled;

        public int LinePattern1
        {
            get { return mLinePattern1; }
            set { mLinePattern1 = value; }
        }
        public int LinePattern2
        {
            get { return mLinePattern2; }
            set { mLinePattern2 = value; }
        }
        public float LineWidth
        {
            get { return mLineWidth; }
            set { mLineWidth = value; }
        }
        public OpenTK.Graphics.Color4 LineColor
        {
            get { return mLineColor; }
            set { mLineColor = value; }
        }
        public ArrowType LineEndType
        {
            get { return mLineEndType; }
            set { mLineEndType = value; }
        }
        /// <summary>
        /// Draw reads mTextVisibled directly, so hiding stops drawing the label at once;
        /// gAdvanced.X and the text lists are cleared only on the next ResetText.
        /// </summary>
        public bool TextVisibled
        {
            get { return mTextVisibled; }
            set { mTextVisibled = value; }
        }

        // Override
        [XmlIgnore]
        public override OpenTK.Vector3 SizeOBB
        {
            // Reports half the X extent with the full Y and Z, to match vertices that span only X
            // >= 0. For example, ModelSize (10, 2, 50) gives (5, 2, 50).
            get
            {
                return new OpenTK.Vector3(this.ModelSize.X / 2, this.ModelSize.Y, this.ModelSize.Z);
            }
        }

        [XmlIgnore]
        public override OpenTK.Vector3 Size
        {
            get { return this.ModelSize; }
            // Writing Size goes through ResetShapeExec, which rebuilds the vertices and display
            // lists and resets the oriented box from the new size.
            set
            {
                this.ModelSize = value;
                this.ResetShapeExec();
            }
        }

        [XmlElement("Size")]
        public override string SizeStr
        {
            // The saved string is split on ',' when it is loaded again, so the separator from
            // StringControl.Space() has to produce a comma, or the file cannot be read back.
            get { return this.ModelSize.X.ToString(System.Globalization.CultureInfo.InvariantCulture) + StringControl.Space() + this.ModelSize.Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + StringControl.Space() + this.ModelSize.Z.ToString(System.Globalization.CultureInfo.InvariantCulture); }
            set
            {
                // The string needs at least three comma-separated parts in the invariant culture's
                // float format; a short or badly formed string throws here, and ModelSize is then left
                // partly updated.
                String[] strSize = value.Split(',');
                this.ModelSize.X = float.Parse(strSize[0], System.Globalization.CultureInfo.InvariantCulture);
                this.ModelSize.Y = float.Parse(strSize[1], System.Globalization.CultureInfo.InvariantCulture);
                this.ModelSize.Z = float.Parse(strSize[2], System.Globalization.CultureInfo.InvariantCulture);
                this.BuildVertices();
            }
        }

        [XmlElement("CutValue")]
        public override string CutValueStr
        {
            // The getter returns whatever Manipulation.EmbeddedStrings.con() yields, and the
            // setter discards its input, so loading a CutValue element changes no state.
            get { return (string)Manipulation.EmbeddedStrings.con(); }
            set { }
        }

        /// <summary>
        /// Default construction builds geometry from the current ModelSize but creates no label
        /// lists; mTextFontBitmap stays 0 until ResetText runs.
        /// </summary>
        public _2xDimension()
        {
            this.ModelType = telvoVia.ModelType.eModelTypeDimension;
            this.pPrimitive = new _2xPrimitive();      // Cube
            this.pText = new TextModel();

            this.mTextFontBitmap = 0;
            this.mFontFamily = Lang.ac(3192);
            this.mFontEm = 12;
            this.mFontStyle = System.Drawing.FontStyle.Regular;
            this.mLinePattern1 = 0;
            this.mLinePattern2 = 0;
            this.mLineWidth = 1.0f;
            this.mLineColor = new Color4(0.2f, 0.2f, 0.2f, 1.0f);
            this.mLineEndType = ArrowType.eEndArrowInside;
            this.mTextVisibled = true;

            this.isSymmetricable = false;
            this.OffsetRotation = new Vector3();
            this.OffsetLocation = new Vector3();
            this.OffsetAngle = 0;

            this.BuildVertices();
        }

        /// <summary>
        /// Each model list is deleted only when its id is positive and is then set to -1, so a
        /// second call does nothing. The text block is deleted as mText.Length ids starting at
        /// mTextFontBitmap and then reset to 0.
        /// </summary>
        public override void FinalizeGL()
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
            
            if (mTextFontBitmap != 0)
            {
                GL.DeleteLists(mTextFontBitmap, this.mText.Length);
                mTextFontBitmap = 0;
            }
        }

        public _2xDimension(ModelObject model)
            :base(model)
        {
            // When the copy source is also a dimension, it shares the same pPrimitive and
            // pText instances and does not clone them.
            _2xDimension pModel = model as _2xDimension;

            if (pModel != null)
            {
                this.pPrimitive = pModel.pPrimitive;      // Cube
                this.pText = pModel.pText;

                this.mFontFamily = pModel.mFontFamily;
                this.mFontEm = pModel.mFontEm;
                this.mFontStyle = pModel.mFontStyle;
                this.mTextVisibled = pModel.mTextVisibled;

                // This must follow the font and visibility copies, because ResetText builds the
                // label from them. mTextFontBitmap is not copied and keeps its default 0, so
                // ResetText allocates fresh lists instead of deleting the source's lists.
                this.ResetText();

                this.mLinePattern1 = pModel.mLinePattern1;
                this.mLinePattern2 = pModel.mLinePattern2;
                this.mLineEndType = pModel.mLineEndType;
                this.mLineWidth = pModel.mLineWidth;
                this.mLineColor = pModel.mLineColor;

                // The symmetry flag and the offsets are reset, not copied, so a copy starts with
                // zero offset rotation, location and angle.
                this.isSymmetricable = false;
                this.OffsetRotation = new Vector3();
                this.OffsetLocation = new Vector3();
                this.OffsetAngle = 0;

                return;
            }

            // A source that is not a dimension gives only the base state, and every
            // dimension-specific field falls back to the same defaults as the default constructor.
            this.pPrimitive = new _2xPrimitive();      // Cube
            this.pText = new TextModel();
            this.mFontFamily = Lang.ac(3192);
            this.mFontEm = 12;
            this.mFontStyle = System.Drawing.FontStyle.Regular;
            this.mTextFontBitmap = 0;
            this.mTextVisibled = true;

            this.ResetText();

            this.mLinePattern1 = 0;
            this.mLinePattern2 = 0;
            this.mLineWidth = 1.0f;
            this.mLineEndType = ArrowType.eEndArrowInside;
            this.mLineColor = new Color4(0.2f, 0.2f, 0.2f, 1.0f);

            this.isSymmetricable = false;
            this.OffsetRotation = new Vector3();
            this.OffsetLocation = new Vector3();
            this.OffsetAngle = 0;
        }

        /// <summary>
        /// Builds the label text from the Z length and regenerates its glyph lists. When the text
        /// is hidden, the lists are still generated and then deleted at once, so only the zeroed
        /// gAdvanced.X remains.
        /// </summary>
        public override void ResetText()
        {
            float fAngle = 0;
            // During an interactive drag VirtualSize holds the preview size, and a zero-length
            // vector means no preview, so the label shows the preview length and otherwise the
            // committed length in ModelSize.Z.
            Vector3 currentScale = this.VirtualSize.Length == 0 ? this.ModelSize : this.VirtualSize;
            // The old block is freed before mText is replaced, so the count passed is the old
            // text's length; the out parameter of TextOutline then overwrites the stale id.
            if (this.mTextFontBitmap != 0)
            {
                GL.DeleteLists(this.mTextFontBitmap, this.mText.Length);
            }

            // The label reflects only the Z extent (preview or committed), never X or Y.
            this.mText = GeometryMath.f2mmStr(currentScale.Z);

            // The Font is disposed right after TextOutline has turned the glyphs into display
            // lists.
            using (System.Drawing.Font fontFace = new System.Drawing.Font(mFontFamily, mFontEm, mFontStyle))
            {
                this.pText.TextOutline(this.mText, fontFace, ref this.gAdvanced, ref fAngle, out this.mTextFontBitmap);
            }
            
            if (!this.mTextVisibled)
            {
                // A zero advance makes fOffsetX 0 in Draw, so the extension line is drawn without
                // a gap for the missing label.
                this.gAdvanced.X = 0;
                if (this.mTextFontBitmap != 0)
                {
                    GL.DeleteLists(this.mTextFontBitmap, this.mText.Length);
                    this.mTextFontBitmap = 0;
                }
            }
        }

        /// <summary>
        /// Rebuilds the committed geometry from ModelSize. The inner call deletes the three model
        /// lists first, and the three MakeModelList calls then recreate the face-only list and the
        /// lists built with true and with false.
        /// </summary>
        void BuildVertices()
        {
            this.BuildVertices(this.ModelSize, ref this.Vertexes, ref this.Faces);
            this.MakeModelList(ModelDrawMode.eDrawFaceOnly, ref this.Vertexes, this.Faces);
            this.MakeModelList(true, ref this.Vertexes, this.Faces);
            this.MakeModelList(false, ref this.Vertexes, this.Faces);
        }

        // 치수의 렌더링 데이터 만들기
        private void BuildVertices(OpenTK.Vector3 size, ref OpenTK.Vector3[] vertices, ref List<FaceInfo> polyfaces, bool SetDrawList)
        {
            // With SetDrawList false, only the arrays are refreshed and the model lists stay
            // cleared at -1.
            this.BuildVertices(size, ref vertices, ref polyfaces);

            if(SetDrawList)
            {
                this.MakeModelList(ModelDrawMode.eDrawFaceOnly, ref vertices, polyfaces);
                this.MakeModelList(true, ref vertices, polyfaces);
                this.MakeModelList(false, ref vertices, polyfaces);
            }
        }

        /// <summary>
        /// Fills 20 vertices and 6 quad faces. The first 8 vertices divide each size component by
        /// its entry in BlenderCubeVertexRatioTable, and the other 12 are fixed points on the X = 0
        /// and X = size.X / 2 planes. For example, size (10, 2, 50) gives vertices[8] = (0, 1, 25)
        /// and vertices[11] = (5, 1, 0).
        /// </summary>
        private void BuildVertices(OpenTK.Vector3 size, ref OpenTK.Vector3[] vertices, ref List<FaceInfo> polyfaces)
        {
            float[,] fPositionRate;
            ModelObject.BlenderCubeVertexRatioTable(out fPositionRate);

            // Arrays are allocated only when the caller passes null, and listWorldVertex is
            // replaced at the same time. The preview path passes a null array each call, so it
            // also gets a fresh listWorldVertex.
            if (vertices == null)
            {
                vertices = new OpenTK.Vector3[20];
                listWorldVertex = new OpenTK.Vector3[20];
            }

            for (int i = 0; i < 8; i++)
            {
                vertices[i] = new Vector3(size.X / fPositionRate[i, 0], size.Y / fPositionRate[i, 1], size.Z / fPositionRate[i, 2]);
                // Any negative X is clamped to 0, so the box body lies only on the X >= 0 side of
                // the local origin.
                if (vertices[i].X < 0)
                {
                    vertices[i].X = 0;
                }
            }
            float fSizeHalfX = size.X / 2;
            float fSizeHalfY = size.Y / 2;
            float fSizeHalfZ = size.Z / 2;

            vertices[8] = new OpenTK.Vector3(0, fSizeHalfY, fSizeHalfZ);
            vertices[9] = new OpenTK.Vector3(0, fSizeHalfY, 0);
            vertices[10] = new OpenTK.Vector3(0, fSizeHalfY, -fSizeHalfZ);
            vertices[11] = new OpenTK.Vector3(fSizeHalfX, fSizeHalfY, 0);

            vertices[12] = new OpenTK.Vector3(fSizeHalfX, 0, fSizeHalfZ);
            vertices[13] = new OpenTK.Vector3(fSizeHalfX, 0, -fSizeHalfZ);
            vertices[14] = new OpenTK.Vector3(0, 0, fSizeHalfZ);
            vertices[15] = new OpenTK.Vector3(0, 0, -fSizeHalfZ);

            vertices[16] = new OpenTK.Vector3(0, -fSizeHalfY, fSizeHalfZ);
            vertices[17] = new OpenTK.Vector3(0, -fSizeHalfY, 0);
            vertices[18] = new OpenTK.Vector3(0, -fSizeHalfY, -fSizeHalfZ);
            vertices[19] = new OpenTK.Vector3(fSizeHalfX, -fSizeHalfY, 0);

            //                0  1   2    3
            polyfaces.Clear();
            // polyfaces must be non-null, because it is cleared and refilled in place. The two cap
            // quads (0-3 and 4-7) carry false and -1, and the four side quads carry true with 0 or
            // 1.
            polyfaces.Add(new FaceInfo(4, new int[] { 0, 1, 2, 3 }, false, -1, new int[] { 1, 1, 1, 1 }));
            //   4  5   6  7
            polyfaces.Add(new FaceInfo(4, new int[] { 4, 7, 6, 5 }, false, -1, new int[] { 1, 1, 1, 1 }));
            //     0 4  5 1
            polyfaces.Add(new FaceInfo(4, new int[] { 0, 4, 5, 1 }, true, 0, new int[] { 1, 1, 1, 1 }));
            //    2 6  7 3
            polyfaces.Add(new FaceInfo(4, new int[] { 2, 6, 7, 3 }, true, 0, new int[] { 1, 1, 1, 1 }));
            //    3 7  4 0
            polyfaces.Add(new FaceInfo(4, new int[] { 3, 7, 4, 0 }, true, 1, new int[] { 1, 1, 1, 1 }));
            //    1 5  6 2
            polyfaces.Add(new FaceInfo(4, new int[] { 1, 5, 6, 2 }, true, 1, new int[] { 1, 1, 1, 1 }));

            // Cached display lists refer to the old vertices, so they are deleted and marked -1;
            // the caller's MakeModelList passes then rebuild them.
            if (this.DrawModelList > 0)
            {
                GL.DeleteLists(this.DrawModelList, 1);
                this.DrawModelList = -1;
            }

            if (this.DrawSelectModelList > 0)
            {
                GL.DeleteLists(this.DrawSelectModelList, 1);
                this.DrawSelectModelList = -1;
            }

            if (this.DrawProcessModelList > 0)
            {
                GL.DeleteLists(this.DrawProcessModelList, 1);
                this.DrawProcessModelList = -1;
            }
        }


        /// <summary>
        /// Modes 0 and 1 change X, modes 2 and 3 change Z, and any other mode changes no size but
        /// still rebuilds text, geometry and box. Modes 2 and 3 shift the location by half the
        /// change along local Z so one end stays put. For example, Z 50 to 60 in mode 2 adds (0, 0,
        /// 5) rotated by ModelRotation.
        /// </summary>
        public override void SetLengthExec(float length, int mode)
        {
            const float fMinLimit = 0.001f;
            float fSize = 0;
            Vector3 vSymOffset = new Vector3();      // +치수일때 반대 치수

            if (length < fMinLimit)
            {
                length = fMinLimit;
            }

            if (mode == 0 || mode == 1)
            {
                // X lengths get a tighter floor of 0.01, above the general 0.001.
                if (length < 0.01f)
                {
                    //          1cm
                    length = 0.01f;
                }

                fSize = this.ModelSize.X;
                this.ModelSize.X = length;
            }
            else if (mode == 2 || mode == 3)
            {
                fSize = this.ModelSize.Z;
                this.ModelSize.Z = length;
            }

            switch (mode)
            {
                case 2:
                    vSymOffset = new Vector3(0, 0, (length - fSize) / 2);
                    break;
                case 3:
                    vSymOffset = -(new Vector3(0, 0, (length - fSize) / 2));
                    break;
            }

            // The new Matrix4 is overwritten at once by the rotation built from ModelRotation; a
            // zero vSymOffset (modes 0 and 1) leaves the location unchanged.
            Matrix4 matRotation = new Matrix4();
            matRotation = Matrix4.CreateFromQuaternion(this.ModelRotation);
            Vector3 worldTransPosition = Vector3.TransformPosition(vSymOffset, matRotation);

            this.ModelLocation = this.ModelLocation + worldTransPosition;

            this.ResetText();

            // Without an active preview the display lists are rebuilt; during a preview only the
            // committed arrays are refreshed.
            if (this.VirtualSize.Length == 0)
            {
                BuildVertices(this.ModelSize, ref Vertexes, ref Faces, true);
            }
            else
            {
                BuildVertices(this.ModelSize, ref Vertexes, ref Faces);
            }

            // The box is padded by 0.1 on every axis beyond the size, so it is never degenerate
            // even at the minimum length.
            this.mOBBox.Set(this.ModelLocation, this.ModelRotation, this.ModelSize + new Vector3(0.1f, 0.1f, 0.1f));
        }

        /// <summary>
        /// Computes the same resize as SetLengthExec but writes it into VirtualSize and
        /// VirtualModelLocation. Only negative lengths are raised to 0.001; zero and small positive
        /// values pass through, and X has no 0.01 floor here.
        /// </summary>
        public override void SetVirtualLengthExec(float length, int mode)
        {
            const float fMinLimit = 0.001f;
            float fSize = 0;                // 이전 길이
            Vector3 vSymOffset = new Vector3();      // +치수일때 반대 치수
            
            // The preview starts from the committed size, and only the axis chosen by the mode is
            // replaced; ModelSize and ModelLocation are not changed.
            this.VirtualSize = this.ModelSize;

            if (length < 0)
            {
                length = fMinLimit;
            }


            if (mode == 0 || mode == 1)
            {
                fSize = this.ModelSize.X;
                this.VirtualSize.X = length;
            }
            else if (mode == 2 || mode == 3)
            {
                fSize = this.ModelSize.Z;
                this.VirtualSize.Z = length;
            }

            // The offset is measured from the committed ModelSize, not from a previous preview, so
            // repeated previews do not accumulate.
            switch (mode)
            {
                case 2:
                    vSymOffset = new Vector3(0, 0, (length - fSize) / 2);
                    break;
                case 3:
                    vSymOffset = -(new Vector3(0, 0, (length - fSize) / 2));
                    break;
            }

            Matrix4 matRotation = new Matrix4();
            matRotation = Matrix4.CreateFromQuaternion(this.ModelRotation);
            Vector3 worldTransPosition = Vector3.TransformPosition(vSymOffset, matRotation);

            // VirtualModelLocation holds only the offset, not an absolute position.
            this.VirtualModelLocation = worldTransPosition;

            Vector3[] Vertics = null;
            List<FaceInfo> Face = new List<FaceInfo>();
            // Throwaway arrays are used so the committed Vertexes stay untouched; passing
            // true still rebuilds this object's display lists from the preview geometry.
            this.BuildVertices(this.VirtualSize, ref Vertics, ref Face, true);

            // The preview box uses VirtualSize with the same 0.1 padding.
            this.mOBBox.Set(this.Location, this.ModelRotation, this.VirtualSize + new Vector3(0.1f, 0.1f, 0.1f));
        }

        /// <summary>
        /// Rebuilds from the committed ModelSize and resets the box; it does not touch the label
        /// text.
        /// </summary>
        public override void ResetShapeExec()
        {
            this.BuildVertices();

            this.mOBBox.Set(this.ModelLocation, this.ModelRotation, this.ModelSize + new Vector3(0.1f, 0.1f, 0.1f));
        }

        public override void Draw(ModelDrawMode DrawMode, ModelDrawOperation eDrawOperation, bool OmitMode, OpenTK.Graphics.Color4 LayerColor = new Color4())
        {
            // Dimensions cast no shadow, so the shadow pass returns before any matrix push.
            if (DrawMode == ModelDrawMode.eDrawShadow)
            {
                return;
            }
            GL.PushMatrix();

            // Placement uses VirtualLocation, then ModelRotation, so every vertex below is in the
            // dimension's local axes.
            GL.Translate(this.VirtualLocation);
            Matrix4 matRotation = new Matrix4();
            matRotation = Matrix4.CreateFromQuaternion(this.ModelRotation);
            GL.MultMatrix(ref matRotation);

            float[] MatAmbient =
            {
                this.mAmbient,this.mAmbient,this.mAmbient, 1.0f
            };
            float MatDiffuse;
            float[] MatSpecular =
            {
                this.mSpecular,this.mSpecular,this.mSpecular, 1.0f
            };

            MatDiffuse = this.mDiffuse;

            GL.Material(MaterialFace.Front, MaterialParameter.Ambient, MatAmbient);
            GL.Material(MaterialFace.Front, MaterialParameter.Specular, MatSpecular);
            GL.Material(MaterialFace.Front, MaterialParameter.Shininess, MatDiffuse);

            // The diffuse tint is set only for selected (red) or hovered (blue) states; otherwise
            // the current material diffuse is left as is.
            if (this.gIsSelected == true)
            {
                GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, new float[] { 1.0f, 0.0f, 0.0f, 0.2f });
            }
            else if (this.gIsHovered == true)
            {
                GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, new float[] { 0.5f, 0.5f, 1.0f, 0.2f });
            }

            // The hover highlight turns lighting off and picks red when the object is also
            // selected, blue otherwise; outside outline mode the line width is raised to 2 for
            // this pass, which runs MakeModelList(true, ...) with that colour.
            if (this.gIsHovered == true && eDrawOperation != ModelDrawOperation.eOperationSelect)
            {
                GL.Disable(EnableCap.Lighting);

                if (this.gIsSelected == true)
                {
                    GL.Color4(1.0f, 0.1f, 0.1f, 1.0f);  // red
                }
                else
                {
                    GL.Color4(0.1f, 0.1f, 1.0f, 1.0f);  // blue
                }

                if (DrawMode != ModelDrawMode.eDrawOutLine)
                {
                    GL.LineWidth(2.0f);
                }

                this.MakeModelList(true, ref this.Vertexes, this.Faces);

                GL.Enable(EnableCap.Lighting);
            }

            // In the select pass only the pick area is issued under mSelectName; the lines,
            // markers and label below are skipped, so only the pick area is issued under the name.
            if(eDrawOperation == ModelDrawOperation.eOperationSelect)
            {
                GL.PushName(this.mSelectName);
                this.DrawPickArea();
                GL.PopName();
            }
            else if (this.gIsSelected == true || this.gIsHovered == true)
            {
                this.MakeModelList(DrawMode, ref this.Vertexes, this.Faces);
            }

            if (eDrawOperation != ModelDrawOperation.eOperationSelect)
            {
                // Marker and label sizes scale with ArrowSize. For example, ArrowSize 10 gives
                // fArrowSize1 4, fArrowSize2 2 and fThick 0.3, and gAdvanced (3, 1) gives fOffsetX
                // 6 and fOffsetY 2. TrueSize is the preview size when one is set.
                float fArrowSize1 = this.ArrowSize * 0.4f;
                float fArrowSize2 = this.ArrowSize * 0.2f;
                float fThick = this.ArrowSize * 0.03f;
                float fOffsetX = this.gAdvanced.X * fArrowSize2;
                float fOffsetY = this.gAdvanced.Y * fArrowSize2;
                Vector3 TrueSize = this.VirtualSize.Length == 0 ? this.ModelSize : this.VirtualSize;

                GL.Disable(EnableCap.Lighting);

                GL.LineWidth(this.mLineWidth);

                GL.Color4(this.mLineColor);
                GL.Enable(EnableCap.LineStipple);
                GL.LineStipple(1, this.ConvertLinePattern(this.mLinePattern2));

                // Vertical ---------------------------------
                // Main & Head
                GL.Begin(PrimitiveType.Lines);
                // The 0.0001 Y lift keeps the lines just off the box's mid plane. The two lines
                // run from X = 0 to X / 2 at Z = +Z/2 and -Z/2, the ends of the measured length.
                GL.Vertex3(new Vector3(0, 0.0001f, TrueSize.Z / 2.0f));
                GL.Vertex3(new Vector3(TrueSize.X / 2.0f, 0.0001f, TrueSize.Z / 2.0f));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(0, 0.0001f, -TrueSize.Z / 2.0f));
                GL.Vertex3(new Vector3(TrueSize.X / 2.0f, 0.0001f, -TrueSize.Z / 2.0f));
                GL.End();



                // Extend
                GL.LineStipple(1, this.ConvertLinePattern(this.mLinePattern1));
                // For inside arrows and cubes, the extension line is split around the label. With
                // Z 50 and fOffsetX 6 it covers Z 25..3 and -3..-25. For outside arrows, one line
                // runs past +Z/2 by fOffsetX + 6 * fThick and past -Z/2 by 6 * fThick.
                if (this.mLineEndType != ArrowType.eEndArrowOutside)
                {
                    GL.Begin(PrimitiveType.Lines);
                    GL.Vertex3(new Vector3(TrueSize.X / 2.0f - fOffsetY / 2.0f, 0.0001f, TrueSize.Z / 2.0f));
                    GL.Vertex3(new Vector3(TrueSize.X / 2.0f - fOffsetY / 2.0f, 0.0001f, fOffsetX / 2.0f));
                    GL.End();

                    GL.Begin(PrimitiveType.Lines);
                    GL.Vertex3(new Vector3(TrueSize.X / 2.0f - fOffsetY / 2.0f, 0.0001f, -fOffsetX / 2.0f));
                    GL.Vertex3(new Vector3(TrueSize.X / 2.0f - fOffsetY / 2.0f, 0.0001f, -TrueSize.Z / 2.0f));
                    GL.End();
                }
                else
                {
                    
                    GL.Begin(PrimitiveType.Lines);
                    GL.Vertex3(new Vector3(TrueSize.X / 2.0f - fOffsetY, 0.0001f, TrueSize.Z / 2.0f + fOffsetX + fThick * 6.0f));
                    GL.Vertex3(new Vector3(TrueSize.X / 2.0f - fOffsetY, 0.0001f,- TrueSize.Z / 2.0f - fThick * 6.0f));
                    GL.End();
                }
                // Stipple is turned off here so it does not stay on for the marker triangles or
                // any later drawing.
                GL.Disable(EnableCap.LineStipple);

                // Arrow
                GL.PushMatrix();

                // Each end marker has its own push and pop so its translate and scale do not carry
                // to the other end. At the +Z end, inside arrows point outward with the body
                // toward the centre, and outside arrows flip the body and shift a further
                // -fOffsetY / 2 to meet the outside extension line.
                GL.Translate(TrueSize.X / 2.0f - fOffsetY / 2.0f, 0, TrueSize.Z / 2.0f);     // RECT
                if (this.mLineEndType == ArrowType.eEndArrowInside)
                {
                    GL.Begin(PrimitiveType.Triangles);
                    GL.Vertex3(new Vector3(fThick, 0, -fThick * 4.0f));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-fThick, 0, -fThick * 4.0f));
                    GL.End();
                }
                if (this.mLineEndType == ArrowType.eEndArrowOutside)
                {
                    GL.Translate(-fOffsetY / 2.0f, 0, 0);     // RECT

                    GL.Begin(PrimitiveType.Triangles);
                    GL.Vertex3(new Vector3(fThick, 0, fThick * 4.0f));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-fThick, 0, fThick * 4.0f));
                    GL.End();
                }
                if (this.mLineEndType == ArrowType.eEndQube)
                {
                    // The cube marker is the shared pPrimitive cube scaled uniformly to
                    // fArrowSize1 * 0.5.
                    GL.Scale(fArrowSize1 * 0.5, fArrowSize1 * 0.5, fArrowSize1 * 0.5);
                    this.pPrimitive.DrawModelCube();
                }

                GL.PopMatrix();



                GL.PushMatrix();

                // This mirrors the +Z end with the triangle Z signs reversed, so both markers face
                // the same way relative to the measured span.
                GL.Translate(TrueSize.X / 2.0f - fOffsetY / 2.0f, 0, -TrueSize.Z / 2.0f);    // RECT
                if (this.mLineEndType == ArrowType.eEndArrowInside)
                {
                    GL.Begin(PrimitiveType.Triangles);
                    GL.Vertex3(new Vector3(fThick, 0, fThick * 4.0f));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-fThick, 0, fThick * 4.0f));
                    GL.End();
                }
                if (this.mLineEndType == ArrowType.eEndArrowOutside)
                {
                    GL.Translate(-fOffsetY / 2.0f, 0, 0);     // RECT

                    GL.Begin(PrimitiveType.Triangles);
                    GL.Vertex3(new Vector3(fThick, 0, -fThick * 4.0f));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-fThick, 0, -fThick * 4.0f));
                    GL.End();

                }
                if(this.mLineEndType == ArrowType.eEndQube)
                {
                    GL.Scale(fArrowSize1 * 0.5, fArrowSize1 * 0.5, fArrowSize1 * 0.5);
                    this.pPrimitive.DrawModelCube();
                }

                GL.PopMatrix();



                if (this.mTextVisibled == true)
                {
                    // Face culling is off while the glyphs are drawn and is turned back on after
                    // the label.
                    GL.Disable(EnableCap.CullFace);

                    GL.PushMatrix();

                    // Inside arrows and cubes put the label in the extension line's gap around Z =
                    // 0; outside arrows put it past the +Z end, next to the lengthened line.
                    if (this.mLineEndType != ArrowType.eEndArrowOutside)
                    {
                        GL.Translate(TrueSize.X / 2.0f - fOffsetY, 0.0001f, -fOffsetX / 2.0f);

                    }
                    else
                    {
                        GL.Translate(TrueSize.X / 2.0f - fOffsetY + fThick, 0.0001f, TrueSize.Z / 2.0f + fThick * 6.0f);
                    }

                    // The label is scaled by fArrowSize2 and turned by -90° about Y and then X
                    // into the dimension's local axes. The glyph lists are called in order, one
                    // per character of mText, starting at mTextFontBitmap.
                    GL.Scale(fArrowSize2, fArrowSize2, fArrowSize2);
                    GL.Rotate(-90.0f, 0f, 1f, 0f);
                    GL.Rotate(-90.0f, 1f, 0f, 0f);
                    for (int i = 0; i < this.mText.Length; i++)
                    {
                        GL.CallList(mTextFontBitmap + (uint)i);
                    }
                    GL.PopMatrix();

                    // When selected or hovered, the label is drawn a second time at the same spot
                    // just below the plane, at Y -0.0001.
                    if(this.gIsSelected == true || this.gIsHovered == true)
                    {
                        GL.PushMatrix();

                        if (this.mLineEndType != ArrowType.eEndArrowOutside)
                        {
                            GL.Translate(TrueSize.X / 2.0f - fOffsetY, -0.0001f, -fOffsetX / 2.0f);

                        }
                        else
                        {
                            GL.Translate(TrueSize.X / 2.0f - fOffsetY + fThick, -0.0001f, TrueSize.Z / 2.0f + fThick * 6.0f);
                        }


                        GL.Scale(fArrowSize2, fArrowSize2, fArrowSize2);
                        GL.Rotate(-90.0f, 0f, 1f, 0f);
                        GL.Rotate(-90.0f, 1f, 0f, 0f);
                        for (int i = 0; i < this.mText.Length; i++)
                        {
                            GL.CallList(mTextFontBitmap + (uint)i);
                        }
                        GL.PopMatrix();
                    }
                    

                    GL.Enable(EnableCap.CullFace);
                }
                // Lighting is restored for both hover and non-hover paths before the outer matrix
                // is popped.
                GL.Enable(EnableCap.Lighting);
            }
            GL.PopMatrix();
        }
    }
}
