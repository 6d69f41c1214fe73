/*
 * Models a protractor-style angle annotation: an arc of m_Angle degrees in the local XZ plane,
 * centred on the object origin, with two radial legs, end marks and a degree label, all drawn with
 * immediate-mode OpenGL. Vertexes and Faces hold only a flat rectangle used for picking, bounds
 * and the model display lists. The arc is computed again while drawing, from VirtualSize when its
 * length is non-zero and from ModelSize otherwise. Shape changes go through SetProtractorVertex,
 * which frees the three model display lists before any rebuild, and ResetText creates and frees
 * the label's block of per-character display lists. The angle, line style and visibility setters
 * only store values, so the label text follows m_Angle only after ResetText runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.Drawing;

namespace telvoVia
{
    public class _2xProtractor : ModelObject
    {
        /// <summary>
        /// First id of the label's run of consecutive display lists, one per character of mText; 0
        /// means no label lists are held.
        /// </summary>
        uint m_nameTextList;
        /// <summary>
        /// Filled by TextOutline through a ref argument; DrawProtractorLine multiplies it by
        /// baseLabelSpace to get the label's offsets from the arc.
        /// </summary>
        PointF m_EmPlace;
        string m_fontStr;
        int m_emSize;
        FontStyle m_fontStyle;

        // プロパティ
        float m_Angle;
        /// <summary>
        /// Stipple pattern for the arc, passed through ConvertLinePattern before GL.LineStipple.
        /// </summary>
        int m_LinePattern1;
        /// <summary>
        /// Stipple pattern for the two radial legs.
        /// </summary>
        int m_LinePattern2;
        float m_LineWidth;
        OpenTK.Graphics.Color4 m_LineColor;
        /// <summary>
        /// Selects the end marks: inside arrows, outside arrows or cubes. Outside arrows also
        /// lengthen the arc past both ends.
        /// </summary>
        ArrowType m_LineEndType;
        bool m_TextVisibled;

        #region PublicProperty 

        [XmlIgnore()]
        public override Vector3 Size
        {
            get { return ModelSize; }
            // Every size change rebuilds the geometry, the model lists and the bounding box
            // through ResetShapeExec.
            set 
            {
                ModelSize = value;
                ResetShapeExec();
            }
        } // Size

        /// <summary>
        /// Storing a new angle does not rebuild the label lists; ResetText reads m_Angle to make
        /// the degree text.
        /// </summary>
        public float Angle
        {
            get { return this.m_Angle; }
            set { this.m_Angle = value; }
        } // Angle

        public int LinePattern1
        {
            get { return this.m_LinePattern1; }
            set { this.m_LinePattern1 = value; }
        } // LinePattern1

        public int LinePattern2
        {
            get { return this.m_LinePattern2; }
            set { this.m_LinePattern2 = value; }
        } // LinePattern2

        public float LineWidth
        {
            get { return this.m_LineWidth; }
            set { this.m_LineWidth = value; }
        } // LineWidth

        public OpenTK.Graphics.Color4 LineColor
        {
            get { return this.m_LineColor; }
            set { this.m_LineColor = value; }
        } // LineColor

        public ArrowType LineEndType
        {
            get { return this.m_LineEndType; }
            set { this.m_LineEndType = value; }
        } // LineEndType

        public bool TextVisibled
        {
            get { return this.m_TextVisibled; }
            set { this.m_TextVisibled = value; }
        } // TextVisibled

        [XmlIgnore()]
        public override Vector3 SizeOBB
        {
            get
            {
                // 計算上原点が中心のため Z/2分は厚みがある場所まで加算する
                return new Vector3(ModelSize.X, ModelSize.Y, ModelSize.Z / 2);
            }
        }

        [XmlElement("Size")]
        public override string SizeStr
        {
            get
            {
                return ModelSize.X.ToString(System.Globalization.CultureInfo.InvariantCulture) + StringControl.Space() + ModelSize.Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + StringControl.Space() + ModelSize.Z.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                // The saved form is three comma-separated floats in X, Y, Z order, parsed with the
                // invariant culture. Fewer than three parts throws. The getter's separator has to
                // match this comma for a saved file to load again.
                string[] values = value.Split(new char[] { ',' });
                ModelSize.X = float.Parse(values[0], System.Globalization.CultureInfo.InvariantCulture);
                ModelSize.Y = float.Parse(values[1], System.Globalization.CultureInfo.InvariantCulture);
                ModelSize.Z = float.Parse(values[2], System.Globalization.CultureInfo.InvariantCulture);
                // Rebuilds the pick geometry and display lists from the parsed size. The bounding
                // box is not updated here.
                MakeProtractorModel();
            }
        } // SizeStr

        [XmlElement("CutValue")]
        public override string CutValueStr
        {
            get { return (string)Manipulation.EmbeddedStrings.con(); }
            // Any loaded value is discarded.
            set { }
        } // CutValueStr

        new public void GlFree()
        {
            // Each model list is freed only when it holds a positive id and is then set to -1, so
            // a second call skips it.
            if (DrawModelList > 0) { 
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

            // The label list is one block of mText.Length consecutive lists, not a single list
            // like the model lists above, and m_nameTextList is not reset here.
            if(m_nameTextList > 0)
            {
                // After a call, m_nameTextList still holds the freed id.
                GL.DeleteLists(m_nameTextList, mText.Length);
            }
        }

        #endregion

        public _2xProtractor()
        {
            ModelType = ModelType.eModelTypeProtractor;

            pPrimitive = new _2xPrimitive();
            pText = new TextModel();

            m_EmPlace = new PointF(0, 0);
            // The constructor sets the font fields before ResetText because ResetText builds the
            // label with them.
            m_fontStr = "MS UI Gothic ";
            m_emSize = 12;
            m_fontStyle = FontStyle.Regular;
            m_nameTextList = 0;
            // m_Angle must be set before ResetText, which turns it into the label text.
            m_Angle = 45;
            m_TextVisibled = true;
            ResetText();

            m_LinePattern1 = 0;
            m_LinePattern2 = 0;
            m_LineWidth = 1;
            m_LineColor = new OpenTK.Graphics.Color4(0.2f, 0.2f, 0.2f, 1);
            m_LineEndType = ArrowType.eEndArrowInside;

            // CreateVboComplete is cleared both before and after MakeProtractorModel, so building
            // the model lists leaves it false.
            CreateVboComplete = false;
            MakeProtractorModel();
            CreateVboComplete = false;
            // The offsets start at zero for a new object.
            OffsetLocation  = new Vector3();
            OffsetRotation = new Vector3();
            OffsetAngle     = 0;
        }

        public _2xProtractor(ModelObject model)
            : base(model)
        {
            // When the source is also a protractor, its angle, font, label visibility and line
            // style are copied, and it shares the source's pPrimitive and pText. m_nameTextList is
            // still 0 here, so ResetText builds a separate set of label lists for this copy.
            _2xProtractor org = model as _2xProtractor;
            if (org != null)
            {
                // プロパティ
                pPrimitive = org.pPrimitive;
                pText = org.pText;

                m_fontStr = org.m_fontStr;
                m_emSize = org.m_emSize;
                m_fontStyle = org.m_fontStyle;

                m_Angle = org.m_Angle;
                m_TextVisibled = org.m_TextVisibled;
                ResetText();

                m_LinePattern1 = org.m_LinePattern1;
                m_LinePattern2 = org.m_LinePattern2;
                m_LineEndType = org.m_LineEndType;
                m_LineWidth = org.m_LineWidth;
                m_LineColor = org.m_LineColor;

                CreateVboComplete = false;
                OffsetLocation  = new Vector3();
                OffsetRotation = new Vector3();
                OffsetAngle     = 0;
                CreateVboComplete = false;
                // On this path MakeProtractorModel is not called, so the pick geometry and model
                // lists come from whatever the base constructor set up.
                return;
            }

            // A source of any other model type gets the same defaults as the parameterless
            // constructor, but no model lists are built here.
            pPrimitive = new _2xPrimitive();
            pText = new TextModel();

            m_EmPlace = new PointF(0, 0);
            m_fontStr = "MS UI Gothic ";
            m_emSize = 12;
            m_fontStyle = FontStyle.Regular;
            m_nameTextList = 0;
            m_Angle = 45;
            m_TextVisibled = true;
            ResetText();

            m_LinePattern1 = 0;
            m_LinePattern2 = 0;
            m_LineWidth = 1;
            m_LineColor = new OpenTK.Graphics.Color4(0.2f, 0.2f, 0.2f, 1);
            m_LineEndType = ArrowType.eEndArrowInside;

            CreateVboComplete = false;
            OffsetLocation  = new Vector3();
            OffsetRotation = new Vector3();
            OffsetAngle     = 0;
            CreateVboComplete = false;
        }

        public override void ResetText()
        {
            // Filled by TextOutline and then discarded; only m_EmPlace and the list id are kept.
            float height = 0;

            // 再生成前に削除
            if (m_nameTextList != 0)
            {
                // This count uses the old mText, which still matches the old list; once
                // mText is reassigned, a label of a different length would no longer free the
                // right number of lists.
                GL.DeleteLists(m_nameTextList, mText.Length);
            }
            // The label is made from the angle in degrees, so a label built before a later Angle
            // change keeps the old text until this runs again.
            mText = GeometryMath.DegStrFull(m_Angle);

            using (Font textFont = new Font(m_fontStr, m_emSize, m_fontStyle))
            {
                // TextOutline hands back the first of a run of display lists, one per character of
                // mText, so it has to be deleted with mText.Length, and that is why the old
                // list is removed before mText is replaced.
                pText.TextOutline(mText, textFont, ref m_EmPlace, ref height, out m_nameTextList);
            }

            // 未使用リストは破棄
            if (m_TextVisibled == false && m_nameTextList != 0)
            {
                // A hidden label keeps no lists. Draw only calls the lists while m_TextVisibled is
                // true, so a label that is shown later needs ResetText to build them again.
                GL.DeleteLists(m_nameTextList, mText.Length);
                m_nameTextList = 0;
            }
        } // ResetText

        public override void SetLengthExec(float length, int mode)
        {
            // Negative lengths are clamped to 0.001; zero passes unchanged. For example, -5 gives
            // a size of (0.001, Y, 0.001), with Y kept.
            if (length < 0)
            {
                length = 0.001f;
            }

            ModelSize.X = length;
            ModelSize.Z = length;

            // Rotating the origin gives the origin, so cvect is zero and ModelLocation stays where
            // it was.
            Vector3 vect = new Vector3(0, 0, 0);
            Matrix4 m = new Matrix4();
            m = Matrix4.CreateFromQuaternion(ModelRotation);
            Vector3 cvect = Vector3.TransformPosition(vect, m);
            ModelLocation += cvect;

            // The display lists are rebuilt only when no virtual size is set. Otherwise the lists
            // are only freed and left at -1.
            if (VirtualSize.Length == 0f){
                SetProtractorVertex(ModelSize, ref Vertexes, ref Faces,true);
            } else {
                SetProtractorVertex(ModelSize, ref Vertexes, ref Faces,false);
            }

            // The bounding box is padded by 0.1 on each axis, so a zero-size protractor still has
            // a small box.
            mOBBox.Set(ModelLocation, ModelRotation, ModelSize + new Vector3(0.1f, 0.1f, 0.1f), false);
        } // SetLengthExec

        public override void SetVirtualLengthExec(float length, int mode)
        {
            // VirtualSize starts from ModelSize, so its Y stays the model's Y while X and Z take
            // the new length.
            VirtualSize = ModelSize;

            if (length < 0)
            {
                length = 0.001f;
            }

            VirtualSize.X = length;
            VirtualSize.Z = length;

            Vector3 vect = new Vector3(0, 0, 0);
            Matrix4 m = new Matrix4();
            m = Matrix4.CreateFromQuaternion(ModelRotation);
            Vector3 cvect = Vector3.TransformPosition(vect, m);
            // The rotated origin is the zero vector, so VirtualModelLocation is reset to zero.
            VirtualModelLocation = cvect;

            Vector3[] dummyVertexes = null;
            List<FaceInfo> dummyFaces = new List<FaceInfo>();
            // dummyVertexes starts null, so the inner call allocates it and also replaces
            // listWorldVertex with a new five-element array. The model lists are rebuilt from the
            // dummy arrays, whose corners come from ModelSize.
            SetProtractorVertex(VirtualSize, ref dummyVertexes, ref dummyFaces,true);


            // The box is placed at Location rather than ModelLocation and is sized from
            // VirtualSize plus 0.1 padding.
            mOBBox.Set(Location, ModelRotation, VirtualSize + new Vector3(0.1f, 0.1f, 0.1f), false);
            
        } // SetVirtualLengthExec

        public override void ResetShapeExec()
        {
            MakeProtractorModel();

            mOBBox.Set(ModelLocation, ModelRotation, ModelSize + new Vector3(0.1f, 0.1f, 0.1f), false);
        }

        void MakeProtractorModel()
        {
            // The three-argument overload frees the old model lists first, so the three
            // MakeModelList calls that follow start from -1 ids.
            SetProtractorVertex(ModelSize, ref Vertexes, ref Faces);
            this.MakeModelList(ModelDrawMode.eDrawFaceOnly, ref Vertexes, Faces);
            this.MakeModelList(true, ref Vertexes, Faces);
            this.MakeModelList(false, ref Vertexes, Faces);
        }

        void SetProtractorVertex(OpenTK.Vector3 Size, ref Vector3[] Vertexes, ref List<FaceInfo> Faces, bool makeList)
        {
            // With makeList false, the geometry is updated and the old lists are freed, but
            // nothing is rebuilt.
            SetProtractorVertex(Size, ref Vertexes, ref Faces);
            if (makeList)
            {
                this.MakeModelList(ModelDrawMode.eDrawFaceOnly, ref Vertexes, Faces);
                this.MakeModelList(true, ref Vertexes, Faces);
                this.MakeModelList(false, ref Vertexes, Faces);
            }
        }

        public void SetProtractorVertex(OpenTK.Vector3 Size, ref Vector3[] Vertexes, ref List<FaceInfo> Faces)
        {
            if (Vertexes == null)
            {
                Vertexes = new Vector3[5];
                listWorldVertex = new Vector3[5];
            }

            // The pick quad is a half-disc bounding box from X -r to r and Z 0 to r, where r is
            // half of ModelSize.X; it does not use the Size argument. Vertex 4 is the centre and
            // is not part of the face. listWorldVertex is only created alongside the first
            // allocation of Vertexes.
            Vertexes[0] = new Vector3(ModelSize.X /2, 0,  ModelSize.X /2);
            Vertexes[1] = new Vector3(ModelSize.X /2, 0, 0);
            Vertexes[2] = new Vector3(-ModelSize.X /2, 0, 0);
            Vertexes[3] = new Vector3(-ModelSize.X /2, 0,  ModelSize.X /2);
            Vertexes[4] = new Vector3(0, 0, 0);

            // Faces must be non-null, because it is cleared and refilled with one four-sided face
            // over vertices 0 to 3.
            Faces.Clear();
            Faces.Add(new FaceInfo(4, new int[] { 0, 1, 2, 3 }, true, 0, new int[] { 1, 1, 1, 1}));
            // The old model lists describe the previous geometry, so they are freed and marked -1
            // for the next MakeModelList.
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

        public override void Draw(ModelDrawMode DrawMode, ModelDrawOperation eDrawOperation, bool OmitMode, Color4 LayerColor = new Color4())
        {
            // The protractor draws nothing in the shadow pass.
            if (DrawMode == ModelDrawMode.eDrawShadow)
            {
                return;
            }

            // Everything until the matching PopMatrix is drawn in model space: translated to
            // VirtualLocation, then rotated by ModelRotation.
            GL.PushMatrix();
            GL.Translate(VirtualLocation);
            Matrix4 m = new Matrix4();
            m = Matrix4.CreateFromQuaternion(ModelRotation);
            GL.MultMatrix(ref m);

            float[] Face_colorA = new float[] { mAmbient, mAmbient, mAmbient, 1.0f };
            float[] Face_colorD = new float[] { mSpecular, mSpecular, mSpecular, 1.0f }; //front
            GL.Material(MaterialFace.Front, MaterialParameter.Ambient, Face_colorA);
            GL.Material(MaterialFace.Front, MaterialParameter.Specular, Face_colorD);

            // The shininess is taken from mDiffuse.
            GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mDiffuse);
            // Selection wins over hover for the translucent diffuse tint; with neither set, the
            // diffuse stays as it was.
            if (gIsSelected)
            {
                GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, new float[] { 1.0f, 0.0f, 0.0f, 0.2f });
            }
            else if (gIsHovered)
            {
                GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, new float[] { 0.5f, 0.5f, 1.0f, 0.2f });
            }
            
            if (eDrawOperation == ModelDrawOperation.eOperationSelect)
            {
                // During the select pass, the name pushed here labels the filled fan drawn below,
                // so a pick hit identifies this object.
                GL.PushName(mSelectName);
            }

            // The filled sector is drawn only when it is needed for highlighting or picking, so an
            // idle protractor shows lines and a label only.
            if (gIsSelected || gIsHovered || eDrawOperation == ModelDrawOperation.eOperationSelect)
            {
                //塗りつぶし表示
                SelectDrawProtractorFace();
            }

            //ワイア表示
            if (gIsHovered && eDrawOperation != ModelDrawOperation.eOperationSelect)
            {
                GL.Disable(EnableCap.Lighting);
                if (gIsSelected)
                {
                    //ドラッグは赤色
                    GL.Color4(1.0f, 0.1f, 0.1f, 1.0f);
                }
                else
                {
                    GL.Color4(0.1f, 0.1f, 1.0f, 1.0f);
                }
                GL.LineWidth(2.0f);
                // The wire outline is drawn in red while selected and in blue while only hovered,
                // at width 2 with lighting off.
                this.MakeModelList(true, ref Vertexes, Faces);
                GL.Enable(EnableCap.Lighting); //ON
            }

            if (eDrawOperation == ModelDrawOperation.eOperationSelect)
            {
                GL.PopName();
            }

            // The select pass leaves out the lines, end marks and label, so only the fan named
            // above can be picked.
            if (eDrawOperation != ModelDrawOperation.eOperationSelect)
            {
                DrawProtractorLine(DrawMode);
            }
            GL.PopMatrix();

        } // Draw


        //ProtractorObject描画
        void SelectDrawProtractorFace()
        {
            // 円盤を描画
            Vector3 Size;
            // A non-zero virtual size, as set during a live resize, takes precedence over the
            // stored size.
            if (VirtualSize.Length != 0)
            {
                Size = VirtualSize;
            }
            else
            {
                Size = ModelSize;
            }

            float radius = Size.X * 0.5f;


            // Face culling is turned off so the fan shows from both sides, and it is turned back
            // on afterwards.
            GL.Disable(EnableCap.CullFace);
            GL.Begin(PrimitiveType.TriangleFan);
            GL.Vertex3(new Vector3(0, 0, 0));
            double th = 0;
            GL.Vertex3(new Vector3((float)(radius * System.Math.Cos(th)), 0, (float)(radius * System.Math.Sin(th))));
            // Vertices are placed at 0°, then every 2° from 2 while below m_Angle - 2, then at
            // m_Angle. For 45° this gives 0, 2, 4 … 42, 45, so the last step is never shorter than
            // 2°.
            for (double i = 2; i < m_Angle - 2; i += 2)
            {
                th = (double)i * System.Math.PI / 180.0;
                GL.Vertex3(new Vector3((float)(radius * System.Math.Cos(th)), 0, (float)(radius * System.Math.Sin(th))));
            }
            th = m_Angle * System.Math.PI / 180.0;
            GL.Vertex3(new Vector3((float)(radius * System.Math.Cos(th)), 0, (float)(radius * System.Math.Sin(th))));
            GL.End();
            GL.Enable(EnableCap.CullFace);

        } // SelectDrawProtractorFace

        void DrawProtractorLine(ModelDrawMode mode)
        {
            // All mark and label sizes scale with ArrowSize.
            float sizeFactor = ArrowSize * 0.4f;
            float baseLabelSpace = ArrowSize * 0.2f;
            float ratio = ArrowSize * 0.03f;
            // The overshoot is measured in degrees. For example, ArrowSize 0.5 gives 40°, and it
            // is capped at 45° below.
            float OmitLength = ArrowSize * 80;
            float VOffset_x = m_EmPlace.X * baseLabelSpace;
            float VOffset_y = m_EmPlace.Y * baseLabelSpace;

            Vector3 Size;
            if (VirtualSize.Length == 0)
            {
                Size = ModelSize;
            }
            else
            {
                Size = VirtualSize;
            }

            // The arc radius is half of the X size, while the legs below reach 0.55 × X, which is
            // 1.1 times the radius.
            double radius = Size.X * 0.5f;


            // シャドウ 
            if (gIsSelected || gIsHovered)
            {
                // The grey outline drawn through pPrimitive is scaled by half of each size axis
                // and turned 90° about X. It is shown only while selected or hovered, and never in
                // outline mode.
                if (mode != ModelDrawMode.eDrawOutLine)
                {
                    GL.PushMatrix();
                    GL.Disable(EnableCap.Lighting);
                    GL.Scale(Size.X / 2, Size.Y / 2, Size.Z / 2);
                    GL.Color4(0.4, 0.4, 0.4, 1);
                    GL.LineWidth(1f);
                    GL.Rotate(90, 1, 0, 0);
                    GL.Translate(0, 0.0001f, 0);
                    pPrimitive.DrawModelProtractor();
                    GL.Enable(EnableCap.Lighting);
                    GL.PopMatrix();

                }
            }


            // 円盤本体を描画
            GL.Disable(EnableCap.Lighting);
            GL.LineWidth(m_LineWidth);
            GL.Color4(m_LineColor);

            // The legs use LinePattern2 and the arc uses LinePattern1. Every line is lifted 0.0001
            // in Y so it draws just above the fan's plane.
            GL.Enable(EnableCap.LineStipple);
            GL.LineStipple(1, this.ConvertLinePattern(m_LinePattern2));
            GL.Begin(PrimitiveType.Lines);
            GL.Vertex3(new Vector3(0, 0.0001f, 0));
            GL.Vertex3(new Vector3(Size.X * 0.55f, 0.0001f, 0));
            GL.End();
            GL.Begin(PrimitiveType.Lines);
            double th = (double)m_Angle * System.Math.PI / 180.0;
            GL.Vertex3(new Vector3(0, 0.0001f, 0));
            GL.Vertex3(new Vector3((float)(Size.X * 0.55f * System.Math.Cos(th)), 0.0001f, (float)(Size.X * 0.55f * System.Math.Sin(th))));
            GL.End();

            GL.LineStipple(1, this.ConvertLinePattern(m_LinePattern1));
            double startDeg, endDeg;
            // Inside arrows and cubes keep the arc between 0 and m_Angle. Outside arrows extend it
            // by OmitLength on each side; for example, 45° with a 40° overshoot runs from -40° to
            // 85°.
            if (m_LineEndType != ArrowType.eEndArrowOutside)
            {
                startDeg = 0;
                endDeg = (double)m_Angle;
            }
            else
            {
                if (OmitLength > 45)
                {
                    OmitLength = 45;
                }

                startDeg = 0 - OmitLength;
                endDeg = (double)m_Angle + OmitLength;
            }

            GL.Begin(PrimitiveType.LineStrip);
            double i;
            // The arc is stepped the same way as the fan: 2° steps while at least 2° short of the
            // end, then the exact end angle.
            for (i = startDeg; i <= endDeg - 2; i += 2)
            {
                th = (double)i * System.Math.PI / 180.0;
                GL.Vertex3(new Vector3((float)(radius * System.Math.Cos(th)), 0.0001f, (float)(radius * System.Math.Sin(th))));
            }
            th = (double)endDeg * System.Math.PI / 180.0;
            GL.Vertex3(new Vector3((float)(radius * System.Math.Cos(th)), 0.0001f, (float)(radius * System.Math.Sin(th))));
            GL.End();
            GL.Disable(EnableCap.LineStipple);

            // 矢印描画
            GL.PushMatrix();
            // The first end mark is placed at the arc's 0° point. Its arrow wings open toward +Z,
            // which is the direction the arc goes.
            GL.Translate(radius, 0.0001f, 0);
            if (m_LineEndType == ArrowType.eEndArrowInside)
            {
                GL.Begin(PrimitiveType.LineStrip);
                GL.Vertex3(new Vector3(ratio, 0, ratio * 4));
                GL.Vertex3(new Vector3(0, 0, 0));
                GL.Vertex3(new Vector3(-ratio, 0, ratio * 4));
                GL.End();
            }
            if (m_LineEndType == ArrowType.eEndArrowOutside)
            {
                // For outside arrows, a 180° turn about Y flips the wings so the head points back
                // along the arc.
                GL.Rotate(180, 0, 1, 0);
                GL.Begin(PrimitiveType.LineStrip);
                GL.Vertex3(new Vector3(ratio, 0, ratio * 4));
                GL.Vertex3(new Vector3(0, 0, 0));
                GL.Vertex3(new Vector3(-ratio, 0, ratio * 4));
                GL.End();
            }
            if (m_LineEndType == ArrowType.eEndQube)
            {
                GL.Scale(sizeFactor * 0.5f, sizeFactor * 0.5f, sizeFactor * 0.5f);
                pPrimitive.DrawModelCube();
            }
            GL.PopMatrix();

            GL.PushMatrix();
            // Rotating by -m_Angle about Y carries the +X axis onto (cos, 0, sin) of the angle,
            // the same direction the arc uses, so this mark lands on the arc's far end. Its wings
            // use -Z so they mirror the first mark.
            GL.Rotate(-m_Angle, 0, 1, 0);
            GL.Translate(radius, 0.0001f, 0);
            if (m_LineEndType == ArrowType.eEndArrowInside)
            {
                GL.Begin(PrimitiveType.LineStrip);
                GL.Vertex3(new Vector3(ratio, 0, -ratio * 4));
                GL.Vertex3(new Vector3(0, 0, 0));
                GL.Vertex3(new Vector3(-ratio, 0, -ratio * 4));
                GL.End();
            }
            if (m_LineEndType == ArrowType.eEndArrowOutside)
            {
                GL.Rotate(-180, 0, 1, 0);
                GL.Begin(PrimitiveType.LineStrip);
                GL.Vertex3(new Vector3(ratio, 0, -ratio * 4));
                GL.Vertex3(new Vector3(0, 0, 0));
                GL.Vertex3(new Vector3(-ratio, 0, -ratio * 4));
                GL.End();
            }
            if (m_LineEndType == ArrowType.eEndQube)
            {
                // With the cube end type, a cube scaled to half of sizeFactor is drawn at each
                // end.
                GL.Scale(sizeFactor * 0.5f, sizeFactor * 0.5f, sizeFactor * 0.5f);
                pPrimitive.DrawModelCube();
            }
            GL.PopMatrix();

            // 文字描画
            if (m_TextVisibled)
            {
                GL.Disable(EnableCap.CullFace);

                GL.PushMatrix();
                // The label sits on the bisector at half of m_Angle, pushed out past the radius by
                // the y part of m_EmPlace and shifted sideways by half of its x part.
                GL.Rotate(-m_Angle / 2, 0, 1, 0);
                GL.Translate(radius + VOffset_y, 0.0001f, (-VOffset_x) / 2);
                GL.Scale(baseLabelSpace, baseLabelSpace, baseLabelSpace);
                GL.Rotate(-90f, 0f, 1f, 0f);
                GL.Rotate(-90f, 1f, 0f, 0f);
                // This assumes the lists from TextOutline are consecutive ids, starting at
                // m_nameTextList, one for each character of mText.
                for (int j = 0; j < mText.Length; j++)
                {
                    GL.CallList((uint)(m_nameTextList + j));
                }
                GL.PopMatrix();

                // While selected or hovered, the label is drawn a second time at -0.0001 in Y,
                // just below the plane.
                if (gIsSelected || gIsHovered)
                {
                    GL.PushMatrix();
                    GL.Rotate(-m_Angle / 2, 0, 1, 0);
                    GL.Translate(radius + VOffset_y, -0.0001f, (float)(-VOffset_x) / 2);
                    GL.Scale(baseLabelSpace, baseLabelSpace, baseLabelSpace);
                    GL.Rotate(-90f, 0f, 1f, 0f);
                    GL.Rotate(-90f, 1f, 0f, 0f);
                    for (int j = 0; j < mText.Length; j++)
                    {
                        GL.CallList((uint)(m_nameTextList + j));
                    }
                    GL.PopMatrix();
                }

                GL.Enable(EnableCap.CullFace);
            }

            // Lighting is turned back on because every branch above turned it off.
            GL.Enable(EnableCap.Lighting);

        } // DrawProtractorLine

        /// <summary>
        /// mode and roop are not used. The vertex is rotated by ModelRotation and moved by
        /// ModelLocation into world space, and an index at or past the vertex count returns the
        /// zero vector.
        /// </summary>
        public override Vector3 GetWorldSizeChangeVertex(int mode,int no,int roop)
        {

            Vector3 dist = new Vector3();
            Matrix4 m = new Matrix4();
            m = Matrix4.CreateFromQuaternion(ModelRotation);

            if (no < Vertexes.Count())
            {
                dist = Vector3.TransformPosition(Vertexes[no], m);
                dist += ModelLocation;
            }

            return dist;
        }
    }
} // telvoVia
