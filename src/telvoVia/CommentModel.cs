/*
 * Represents a text comment in the scene, with a leader line running to an arrow point, and keeps
 * its state through XML-serialized properties. Draw builds the glyph display lists when needed
 * through ResetText, then sizes ModelSize from the measured text scaled by ArrowSize and rebuilds
 * the quad with BuildQuad. It then draws the hover box, the underline, the text line by line, the
 * stippled leader and an optional cube at the arrow point. textListBase holds a range of display
 * lists sized by mText.Length, so the CommentText setter, ResetText and FinalizeGL delete that
 * range before the text or the lists are replaced.
 */
using System.Collections.Generic;
using Strings = Manipulation;
using System.Drawing;
using System.Xml.Serialization;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace telvoVia
{
    public class CommentModel : ModelObject
    {
        /// <summary>
        /// Base of a contiguous range of display lists, one per character of mText; zero means none
        /// exist and makes Draw call ResetText.
        /// </summary>
        uint textListBase;
        /// <summary>
        /// Text extent measured by TextOutline; Draw multiplies it by the text scale to get
        /// ModelSize.
        /// </summary>
        PointF textSize;
        /// <summary>
        /// Per-line offsets from TextOutline; Draw translates to the entry for the current line and
        /// swaps it for the next entry at each '\n'.
        /// </summary>
        List<PointF> lineOffsets;
        string fontName;
        int fontSize;
        FontStyle fontStyle;
        Vector3 arrowPoint;             // 終点
        int linePattern;              // 矢印線
        float lineWidth;               // 矢印線の太さ
        Color4 lineColor;                 // 矢印線の色

        /// <summary>
        /// Added to arrowPoint to give the leader's end point; LocationMove resets it to zero.
        /// </summary>
        protected Vector3 SnapOffset;

        ArrowType lineEndType;            // 矢印形状
        public int LinePattern
        {
            get { return linePattern; }
            set { linePattern = value; }
        }


        public float LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; }
        }

        public Color4 LineColor
        {
            get { return lineColor; }
            set { lineColor = value; }
        }

        public Vector3 ArrowPoint
        {
            get { return arrowPoint; }
            set { arrowPoint = value; }
        }

        /// <summary>
        /// The setter writes the same vector to cca and SnapOffset, so both leader ends shift
        /// together, while the getter reads only cca.
        /// </summary>
        public override Vector3 SnapVector
        {
            get { return cca; }
            set { cca = SnapOffset = value; }
        }

        /// <summary>
        /// Changes only the arrow-end offset and is left out of serialization.
        /// </summary>
        [XmlIgnore]
        public Vector3 SnapVector2
        {
            get { return SnapOffset; }
            set { SnapOffset = value; }
        }

        public ArrowType LineEndType
        {
            get { return lineEndType; }
            set { lineEndType = value; }
        }

        /// <summary>
        /// The getter formats X, Y and Z with the invariant culture, separated by
        /// StringControl.Space().
        /// </summary>
        [XmlElement("Size")]
        public override string SizeStr
        {
            get
            {
                return ModelSize.X.ToString(System.Globalization.CultureInfo.InvariantCulture) + StringControl.Space() + ModelSize.Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + StringControl.Space() + ModelSize.Z.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                // Size is a comma-separated list of exactly three floats; fewer parts throw an
                // exception. Parsing uses the invariant culture.
                string[] parts = value.Split(',');
                ModelSize.X = float.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture);
                ModelSize.Y = float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture);
                ModelSize.Z = float.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture);

                // Rebuilds the quad so its vertices match the new size and the cached model lists
                // are dropped.
                BuildQuad();


            }
        }

        [XmlElement("CutValue")]
        public override string CutValueStr
        {
            // Always returns a fixed embedded string; the setter discards whatever is assigned.
            get { return Strings.EmbeddedStrings.con(); }
            set { }
        }

        [XmlElement("CommentText")]
        public override string CommentText
        {
            get { return mText; }
            set
            {
                // The old list range was allocated for the old text length, so it must be deleted
                // before mText is replaced; afterwards mText.Length no longer matches the range.
                if (textListBase != 0)
                    GL.DeleteLists(textListBase, mText.Length);

                textListBase = 0;
                mText = value;
            }
        }

        /// <summary>
        /// Only the arrow end is exposed as a vertex: GetWorldVertex ignores its index and returns
        /// arrowPoint.
        /// </summary>
        [XmlIgnore]
        public override int VertexCount
        {
            get { return 1; }
        }

        public override Vector3 GetWorldVertex(int no)
        {
            return arrowPoint;
        }

        public CommentModel()
        {
            // Sets the comment defaults; the font fields are used by ResetText when it creates the
            // Font for the glyph lists.
            ModelType = ModelType.eModelTypeComment;
            pPrimitive = new _2xPrimitive();
            pText = new TextModel();
            fontName = Strings.EmbeddedStrings.cvt();
            fontSize = 12;
            fontStyle = System.Drawing.FontStyle.Regular;
            mText = Strings.EmbeddedStrings.dcc();
            textListBase = 0;
            linePattern = 0;
            lineWidth = 1.0f;
            lineColor = new Color4(0.2f, 0.2f, 0.2f, 1.0f);
            arrowPoint = new Vector3(0.0f, 0.0f, 0.0f);
            lineEndType = ArrowType.eEndQube;
            lineOffsets = new List<PointF>();
            CreateVboComplete = false;
            // Called here so that Vertexes, listWorldVertex and Faces exist before the first Draw.
            BuildQuad();
        }


        /// <summary>
        /// Releases the model display lists and marks each one -1, which the &gt; 0 checks then
        /// treat as absent.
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
            // textListBase is reset, so a later ResetText or CommentText set does not delete the
            // same range again.
            if (textListBase != 0)
            {
                GL.DeleteLists(textListBase, mText.Length);
                textListBase = 0;
            }
        }

        /// <summary>
        /// Copy constructor: when the source is not a CommentModel, the comment fields take the
        /// same defaults as the parameterless constructor.
        /// </summary>
        public CommentModel(ModelObject model)
            : base(model)
        {
            lineOffsets = new List<PointF>();
            CommentModel comment = model as CommentModel;
            if (comment == null)
            {
                pPrimitive = new _2xPrimitive();
                pText = new TextModel();
                fontName = Strings.EmbeddedStrings.cvt();
                fontSize = 12;
                fontStyle = System.Drawing.FontStyle.Regular;
                textListBase = 0;
                linePattern = 0;
                lineWidth = 1.0f;
                lineColor = new Color4(0.2f, 0.2f, 0.2f, 1.0f);
                arrowPoint = new Vector3(0.0f, 0.0f, 0.0f);
                lineEndType = ArrowType.eEndQube;
                CreateVboComplete = false;
            }
            else
            {
                // The copy shares the same pPrimitive and pText instances as the source, but textListBase
                // starts at zero so the copy builds its own glyph lists.
                pPrimitive = comment.pPrimitive;
                pText = comment.pText;
                fontName = comment.fontName;
                fontSize = comment.fontSize;
                fontStyle = comment.fontStyle;
                textListBase = 0;
                linePattern = comment.linePattern;
                lineWidth = comment.lineWidth;
                lineColor = comment.lineColor;
                arrowPoint = comment.arrowPoint;
                lineEndType = comment.lineEndType;
                CreateVboComplete = false;
            }
        }

        /// <summary>
        /// Rebuilds the glyph lists from the current mText and font. TextOutline fills textSize,
        /// lineOffsets and a new textListBase; the Font is disposed afterwards.
        /// </summary>
        public override void ResetText()
        {
            if (lineOffsets != null)
                lineOffsets.Clear();
            else
                lineOffsets = new List<PointF>();

            // The deletion uses the current mText.Length, which matches the range only if mText
            // has not changed since the lists were built.
            if (textListBase != 0)
                GL.DeleteLists(textListBase, mText.Length);

            using (Font font = new Font(fontName, fontSize, fontStyle))
            {
                pText.TextOutline(mText, font, ref textSize, ref lineOffsets, out textListBase);
            }
        }

        /// <summary>
        /// Corners scale the quad to ModelSize.X wide and 1.1 times ModelSize.Y tall; for example,
        /// a size of 10 by 4 gives (0,0), (10,0), (10,4.4), (0,4.4) at z 0.
        /// </summary>
        protected void BuildQuad()
        {
            float[,] corners = new float[,] { { 0, 0 }, { 1, 0 }, { 1, 1.1f }, { 0, 1.1f } };

            // Vertexes and listWorldVertex are allocated once with four entries; later calls only
            // overwrite the vertices.
            if (Vertexes == null)
            {
                Vertexes = new Vector3[4];
                listWorldVertex = new Vector3[4];
            }

            for (int i = 0; i < 4; i++)
            {
                Vertexes[i] = new Vector3(ModelSize.X * corners[i, 0], ModelSize.Y * corners[i, 1], 0);
            }

            Faces.Clear();
            Faces.Add(new FaceInfo(4, new int[] { 0, 1, 2, 3 }, true, 0, new int[] { 1, 1, 1, 1 }));

            // Cached lists built from the old vertices are deleted and set to -1.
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

        /// <summary>
        /// Moves the comment body and arrow point together, refits the bounding box with 0.1
        /// padding on each axis, and clears both snap offsets.
        /// </summary>
        public override void LocationMove(Vector3 vect)
        {
            ModelLocation = ModelLocation + vect;
            arrowPoint = arrowPoint + vect;
            mOBBox.Set(ModelLocation, ModelRotation, ModelSize + new Vector3(0.1f, 0.1f, 0.1f), false);
            cca = OpenTK.Vector3.Zero;
            SnapOffset = OpenTK.Vector3.Zero;
        }

        public override void SetLengthExec(float length, int mode)
        {
        }


        public override void Draw(ModelDrawMode DrawMode,
            ModelDrawOperation eDrawOperation, bool OmitMode, Color4 LayerColor = default(Color4))
        {
            // Comments cast no shadow, so the shadow pass draws nothing.
            if (DrawMode == ModelDrawMode.eDrawShadow) {
                return;
            }

            // textListBase is zero on first draw and after a CommentText change, so the lists are
            // built here.
            if (textListBase == 0) ResetText();

            // Cube and text share the same scale factor; for example, a ArrowSize of 5 gives a scale of
            // 1.0.
            float cubeScale = 0.2f * ArrowSize;
            float textScale = 0.2f * ArrowSize;

            int lineIndex = 0;

            // ModelSize comes from the measured text on every frame; for example, a textSize of 40
            // by 12 at an ArrowSize of 5 gives a quad 40 wide and 13.2 tall, and BuildQuad runs
            // each time.
            ModelSize.X = textSize.X * textScale;
            ModelSize.Y = textSize.Y * textScale;
            ModelSize.Z = 0.0f;
            BuildQuad();

            // The box, underline and text are drawn in the comment's local frame: translated to
            // VirtualLocation, then rotated by ModelRotation.
            GL.PushMatrix();
            GL.Translate(VirtualLocation);
            Matrix4 rotation;
            rotation = Matrix4.CreateFromQuaternion(ModelRotation);

            GL.MultMatrix(ref rotation);

            // 材質 = ライティングON
            float[] ambient = { mAmbient, mAmbient, mAmbient, 1.0f };
            float[] specular = { mSpecular, mSpecular, mSpecular, 1.0f };

            GL.Material(MaterialFace.Front, MaterialParameter.Ambient, ambient);
            GL.Material(MaterialFace.Front, MaterialParameter.Specular, specular);
            GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mDiffuse);

            // Emission tints the lit faces red when selected, light blue when hovered, and uses
            // the model's own emission otherwise.
            if (gIsSelected == true) {
                // 選択
                float[] selectColor = { 1.0f, 0, 0, 0.5f };
                GL.Material(MaterialFace.Front, MaterialParameter.Emission, selectColor);
            }
            else if (gIsHovered == true) {
                // 強調
                float[] highlightColor = { 0.5f, 0.5f, 1.0f, 0.5f };
                GL.Material(MaterialFace.Front, MaterialParameter.Emission, highlightColor);
            }
            else {
                // 通常
                GL.Material(MaterialFace.Front, MaterialParameter.Emission, mEmission);
            }

            // 強調ボックスを表示
            if ( gIsHovered == true && eDrawOperation != ModelDrawOperation.eOperationSelect) {
                // Lighting is switched off so that the plain GL.Color4 value colors the outline.
                GL.Disable(EnableCap.Lighting);
                if (gIsSelected == true)
                    GL.Color4(1.0f, 0.1f, 0.1f, 1.0f);
                else
                    GL.Color4(0.1f, 0.1f, 1.0f, 1.0f);
                if (DrawMode != ModelDrawMode.eDrawOutLine) {
                    if (gIsHovered == true)
                        GL.LineWidth(2.0f);
                    else GL.LineWidth(1.0f);
                }

                MakeModelList(true, ref Vertexes, Faces);
                GL.Enable(EnableCap.Lighting);
            }

            // In the select pass only the name and DrawPickArea are issued; the text and underline are
            // skipped, but the leader and cube are still drawn under this name until PopName.
            if (eDrawOperation == ModelDrawOperation.eOperationSelect) {
                // The name pushed here is popped at the end of Draw, so the leader and cube drawn
                // in between are also tagged with mSelectName.
                GL.PushName(mSelectName);
                DrawPickArea();
            }
            else if (gIsSelected == true || gIsHovered == true || eDrawOperation == ModelDrawOperation.eOperationSelect) {
                MakeModelList(DrawMode, ref Vertexes, Faces);

                MakeModelList(true, ref Vertexes, Faces);
            }

            GL.Disable(EnableCap.Lighting);
            if (eDrawOperation != ModelDrawOperation.eOperationSelect) {
                // The underline runs along the local x axis from the origin to the quad width,
                // using the leader's width, color and stipple.
                GL.LineWidth(lineWidth);
                GL.Color4(lineColor);
                GL.Enable(EnableCap.LineStipple);
                GL.LineStipple(1, ConvertLinePattern(linePattern));

                GL.Begin(BeginMode.Lines);
                GL.Vertex3(new Vector3(0, 0, 0));
                GL.Vertex3(new Vector3(ModelSize.X, 0, 0));

                GL.End();
                GL.Disable(EnableCap.LineStipple);
                GL.Disable(EnableCap.CullFace);
                // Glyph lists are in unscaled text units, so the text scale is applied here; the
                // 0.01 z offset lifts the text just off the quad plane.
                GL.Scale(textScale, textScale, textScale);
                GL.Translate(lineOffsets[lineIndex].X, lineOffsets[lineIndex].Y, 0.01f);
                for (int j = 0; j < mText.Length; j++) {
                    if (mText[j] != '\r' && mText[j] != '\n') {
                        // Display lists are indexed by character position in mText, so '\r' and '\n'
                        // still consume a list slot and the base plus j stays aligned with the
                        // text.
                        GL.CallList(textListBase + (uint)j);
                    }
                    else {
                        // A '\r' draws nothing; a '\n' undoes the current line offset and applies
                        // the next line's.
                        if (mText[j] == '\n') {
                            GL.Translate(-lineOffsets[lineIndex].X, -lineOffsets[lineIndex].Y, 0);
                            lineIndex++;
                            GL.Translate(lineOffsets[lineIndex].X, lineOffsets[lineIndex].Y, 0);
                        }
                    }
                }
                // Face culling was turned off for the text and is turned back on here.
                GL.Enable(EnableCap.CullFace);
            }
            GL.Enable(EnableCap.Lighting);
            GL.PopMatrix();

            // The leader is drawn in a fresh matrix without the VirtualLocation translation or
            // rotation, from ModelLocation plus cca to arrowPoint plus SnapOffset.
            GL.PushMatrix();
            GL.Disable(EnableCap.Lighting);
            GL.LineWidth(lineWidth);
            GL.Color4(lineColor);

            GL.Enable(EnableCap.LineStipple);
            GL.LineStipple(1, ConvertLinePattern(linePattern));

            GL.Begin(BeginMode.Lines);
            GL.Vertex3(ModelLocation + cca);
            GL.Vertex3(arrowPoint + SnapOffset);
            GL.End();

            GL.Disable(EnableCap.LineStipple);
            GL.Enable(EnableCap.Lighting);
            GL.PopMatrix();

            // 矢印線始
            if (lineEndType == ArrowType.eEndQube) {
                GL.PushMatrix();
                GL.Disable(EnableCap.Lighting);
                GL.Translate(arrowPoint);
                GL.Scale(cubeScale, cubeScale, cubeScale);
                pPrimitive.DrawModelCube();

                GL.Enable(EnableCap.Lighting);
                GL.PopMatrix();
            }
            // Closes the name pushed in the select pass.
            if (eDrawOperation == ModelDrawOperation.eOperationSelect) {
                GL.PopName();
            }
        }
    }
}
