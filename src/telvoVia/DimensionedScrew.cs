/*
 * Defines a screw model that uses OpenGL immediate mode to draw a screw primitive at the model
 * centre, with an optional dimension diagram around it. The diagram has a dashed outline of the
 * bounding box, extension and centre lines, width and depth dimension lines with arrowheads, and
 * text labels played back from display lists. The public properties, plus resizing, shape reset,
 * label rebuilding, drawing and GL cleanup, are all forwarded to ScrewAccessors with this
 * instance. The private drawing routines read the fields directly. Both constructors derive the
 * rail and tick values from ScrewSize once, and the labels need partCodes and DisplayListBases
 * filled before the diagram is drawn with dimensions shown.
 */
using System;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace telvoVia
{
    public partial class DimensionedScrew : ModelObject
    {
        /// <summary>
        /// Font settings for the labels. Both constructors take the family name from
        /// Manipulation.EmbeddedStrings.cvt() and use size 12 in regular style.
        /// </summary>
        private string FontFamilyName;
        private int FontSize;
        private System.Drawing.FontStyle TextStyle;
        /// <summary>
        /// First display list id for each label. DrawScrewDiagram calls id + i for character i, and
        /// it reads only entries 0 (width) and 1 (depth).
        /// </summary>
        private uint[] DisplayListBases;
        /// <summary>
        /// Label size pairs in text units. DrawScrewDiagram multiplies them by scaleFactor, using
        /// entry 0 for the width label and entry 1 for the depth label. The X of each pair is the
        /// gap left in the dimension line for that label.
        /// </summary>
        private System.Drawing.PointF[] HoleOffsets;
        /// <summary>
        /// Label strings. Their length sets how many display lists are called per label, so entries
        /// 0 and 1 must be non-null before dimensions are drawn. Both constructors create the array
        /// with null entries.
        /// </summary>
        private string[] partCodes;
        /// <summary>
        /// Y range of the vertical line drawn through the screw centre. It is set to ±1.5 times
        /// ScrewSize, so the default 0.025 gives -0.0375 to 0.0375.
        /// </summary>
        private float RailBottom;
        private float RailTop;
        /// <summary>
        /// Derived from ScrewSize in both constructors as -0.5 and 1.5 times it, which is -0.0125
        /// and 0.0375 for the default size.
        /// </summary>
        private float TickInset;
        private float TickExtent;
        /// <summary>
        /// Y at which the screw primitive is drawn. The default constructor sets it to 0, and the
        /// copying constructor sets it to turnAmount + 0.00025.
        /// </summary>
        private float screwHeight;
        /// <summary>
        /// Stipple codes passed through ConvertLinePattern. A styles the extension and centre
        /// lines; B styles the dimension lines.
        /// </summary>
        private int dashPatternA;
        private int dashPatternB;
        /// <summary>
        /// GL line width for the dimension geometry. The centre circle and the screw are drawn
        /// after the width is switched to 2.
        /// </summary>
        private float LineThickness;
        /// <summary>
        /// Colour for the extension lines, the dimension lines and the centre circle. The bounding
        /// box outline is gray instead.
        /// </summary>
        private OpenTK.Graphics.Color4 LineColor2;
        private ScrewLayout LayoutKind;
        /// <summary>
        /// Size passed to DrawScrew. The rail and tick values are derived from it only in the
        /// constructors.
        /// </summary>
        private float ScrewSize;
        /// <summary>
        /// Screw rotation input. DrawScrewDiagram turns the screw by -45000 degrees per unit about
        /// Y. The copying constructor also adds it to screwHeight.
        /// </summary>
        private float turnAmount;
        /// <summary>
        /// When false, DrawScrewDiagram skips the outline, extension lines, dimension lines, arrows
        /// and labels. The centre circle and the screw are still drawn.
        /// </summary>
        private bool showDimensions;

        /// <summary>
        /// Each property below forwards both get and set to ScrewAccessors with this instance. No
        /// field is read or written here, so any validation or side effects live in those calls.
        /// </summary>
        public int LinePattern1
        {
            get { return ScrewAccessors.GetPrimaryCount(this); }
            set { ScrewAccessors.SetPrimaryCount(this, value); }
        }
        public int LinePattern2
        {
            get { return ScrewAccessors.GetSecondaryCount(this); }
            set { ScrewAccessors.SetSecondaryCount(this, value); }
        }
        public float LineWidth
        {
            get { return ScrewAccessors.GetThickness(this); }
            set { ScrewAccessors.SetThickness(this, value); }
        }
        public OpenTK.Graphics.Color4 LineColor
        {
            get { return ScrewAccessors.GetColor(this); }
            set { ScrewAccessors.SetColor(this, value); }
        }
        public ScrewLayout ScrewLayout
        {
            get { return ScrewAccessors.GetLayout(this); }
            set { ScrewAccessors.SetLayout(this, value); }
        }
        public float ScrewLength
        {
            get { return ScrewAccessors.GetScrewSize(this); }
            set { ScrewAccessors.SetScrewSize(this, value); }
        }
        public float ScrewPosition
        {
            get { return ScrewAccessors.GetOffset(this); }
            set { ScrewAccessors.SetOffset(this, value); }
        }
        public bool DispDimension
        {
            get { return ScrewAccessors.GetShowDimensions(this); }
            set { ScrewAccessors.SetShowDimensions(this, value); }
        }
        /// <summary>
        /// Builds a screw with default styling and a box of eight corners from ModelSize. It does
        /// not call ResetText itself, so the partCodes entries it creates stay null here.
        /// </summary>
        public DimensionedScrew()
            : base()
        {
            ModelType =telvoVia.ModelType.eModelTypeScrew;
            pPrimitive =new _2xPrimitive();
            pText =new TextModel();
            
            FontFamilyName =(string)Manipulation.EmbeddedStrings.cvt();
            FontSize =12;
            TextStyle =System.Drawing.FontStyle.Regular;
            DisplayListBases =new uint[6];
            partCodes =new string[6];
            HoleOffsets =new System.Drawing.PointF[6];
            dashPatternA =1;
            dashPatternB =0;
            LineThickness =1.0f;
            LineColor2 =new OpenTK.Graphics.Color4(0.2f,0.2f,0.2f,1.0f);
            LayoutKind =telvoVia.ScrewLayout.eScrewLayout1;
            ScrewSize =0.025f;
            turnAmount =0.0f;
            showDimensions =true;
            
            // With ScrewSize 0.025 these come out as -0.0375, 0.0375, -0.0125 and 0.0375.
            // screwHeight stays 0 here, unlike in the copying constructor.
            RailBottom =-(ScrewSize*1.5f);
            RailTop =ScrewSize*1.5f;
            TickInset =-ScrewSize*0.5f;
            TickExtent =ScrewSize*1.5f;
            screwHeight =0.0f;
            
            CreateVboComplete =false;
            SetSquareVertex(ModelSize,ref Vertexes);   // Set 8 Square Vertex
            CreateVboComplete =false;
            OffsetRotation = new Vector3(0.0f, 0.0f, 0.0f);
            OffsetLocation =new Vector3(0.0f, 0.0f, 0.0f);
            OffsetAngle =0.0f;
        }

        /// <summary>
        /// GL cleanup is forwarded to ScrewAccessors.ClearDisplayLists. DisplayListBases holds the
        /// list ids that DrawScrewDiagram calls.
        /// </summary>
        public override void FinalizeGL()
        {
            ScrewAccessors.ClearDisplayLists(this);
        }

        /// <summary>
        /// Copies styling from the source when it is a DimensionedScrew and otherwise falls back to
        /// defaults. Either way, the derived rail, tick and height values are computed after the
        /// branch.
        /// </summary>
        public DimensionedScrew(ModelObject model) : base(model)
        {
            DimensionedScrew screw = model as DimensionedScrew;
            if (screw != null)
            {
                // pPrimitive and pText are assigned from the source rather than created anew. The
                // label arrays below are new, so each instance gets its own label data.
                pPrimitive =screw.pPrimitive;
                pText =screw.pText;
                FontFamilyName =screw.FontFamilyName;
                FontSize =screw.FontSize;
                TextStyle =screw.TextStyle;
                DisplayListBases =new uint[6];
                partCodes =new string[6];
                HoleOffsets =new System.Drawing.PointF[6];
                dashPatternA =screw.dashPatternA;
                dashPatternB =screw.dashPatternB;
                LayoutKind =screw.LayoutKind;
                LineThickness =screw.LineThickness;
                LineColor2 =screw.LineColor2;
                ScrewSize =screw.ScrewSize;
                turnAmount = screw.turnAmount;
                showDimensions = screw.showDimensions;
                // ResetText is called only after the font and style fields are copied, so it works
                // from the copied values and not from defaults.
                ResetText();
                CreateVboComplete =false;
                OffsetRotation = new Vector3(0.0f, 0.0f, 0.0f);
                OffsetLocation =new Vector3(0.0f, 0.0f, 0.0f);
                OffsetAngle =0.0f;
                CreateVboComplete =false;
            }
            else
            {
                // Fallback defaults for a source that is not a screw. They match the default
                // constructor except that dashPatternA is 0 here.
                pPrimitive =new _2xPrimitive();
                pText =new TextModel();
                FontFamilyName =(string)Manipulation.EmbeddedStrings.cvt();
                FontSize =12;
                TextStyle =System.Drawing.FontStyle.Regular;
                DisplayListBases =new uint[6];
                partCodes =new string[6];
                HoleOffsets =new System.Drawing.PointF[6];
                dashPatternA =0;
                dashPatternB =0;
                LineThickness =1.0f;
                LayoutKind =telvoVia.ScrewLayout.eScrewLayout1;
                LineColor2 =new OpenTK.Graphics.Color4(0.2f, 0.2f, 0.2f, 1.0f);
                ScrewSize = 0.025f;
                turnAmount =0.0f;
                showDimensions =true;
                ResetText();
                CreateVboComplete =false;
                OffsetRotation = new Vector3(0.0f, 0.0f, 0.0f);
                OffsetLocation =new Vector3(0.0f, 0.0f, 0.0f);
                OffsetAngle =0.0f;
                CreateVboComplete =false;
            }
            RailBottom = -(ScrewSize * 1.5f);
            RailTop =ScrewSize*1.5f;
            TickInset = -ScrewSize*0.5f;
            TickExtent =ScrewSize*1.5f;
            // With turnAmount 0, screwHeight becomes 0.00025, which lifts the screw slightly above
            // y = 0.
            screwHeight =turnAmount+0.00025f;
        }

        /// <summary>
        /// Label rebuilding is forwarded to ScrewAccessors.BuildDimensionLabels.
        /// </summary>
        public override void ResetText()
        {
            ScrewAccessors.BuildDimensionLabels(this);
        }

        /// <summary>
        /// Replaces Vertexes with a larger array holding the eight box corners plus anchor points
        /// on the y = 0 plane, where the points depend on LayoutKind. Vertexes must already hold at
        /// least eight entries, or Array.Copy throws.
        /// </summary>
        private void BuildLayoutVertices()
        {
            switch (LayoutKind)
            {
                case telvoVia.ScrewLayout.eScrewLayout1:
                    // The array is grown while the first eight box corners are kept, and
                    // layout-specific anchor points are appended after them. A layout not listed
                    // here leaves Vertexes unchanged.
                    Vector3[] layout1Vertexes = new Vector3[13];
                    // Layout1 adds the four edge midpoints and the centre, giving 13 points in
                    // total.
                    Array.Copy((Array)this.Vertexes, (Array)layout1Vertexes, 8);
                    this.Vertexes = layout1Vertexes;
                    this.Vertexes[8] = new Vector3(this.ModelSize.X/2f, 0.0f, 0.0f);
                    this.Vertexes[9] = new Vector3(-this.ModelSize.X/2f, 0.0f, 0.0f);
                    this.Vertexes[10] = new Vector3(0.0f, 0.0f, this.ModelSize.Z/2f);
                    this.Vertexes[11] = new Vector3(0.0f, 0.0f, -this.ModelSize.Z/2f);
                    this.Vertexes[12] = new Vector3(0.0f, 0.0f, 0.0f);
                    break;
                case telvoVia.ScrewLayout.eScrewLayout2:
                    // Layout2 adds the two X-end midpoints and two columns at ±X/4, each column
                    // with a top, bottom and centre point. With ModelSize.X = 0.4 the columns sit
                    // at ±0.1, giving 16 points.
                    Vector3[] layout2Vertexes = new Vector3[16];
                    Array.Copy((Array)this.Vertexes, (Array)layout2Vertexes, 8);
                    this.Vertexes = layout2Vertexes;
                    this.Vertexes[8] = new Vector3(this.ModelSize.X/2f, 0.0f, 0.0f);
                    this.Vertexes[9] = new Vector3(-this.ModelSize.X/2f, 0.0f, 0.0f);
                    this.Vertexes[10] = new Vector3(this.ModelSize.X/4f, 0.0f, this.ModelSize.Z/2f);
                    this.Vertexes[11] = new Vector3(this.ModelSize.X/4f, 0.0f, -this.ModelSize.Z/2f);
                    this.Vertexes[12] = new Vector3(this.ModelSize.X/4f, 0.0f, 0.0f);
                    this.Vertexes[13] = new Vector3(-this.ModelSize.X/4f, 0.0f, this.ModelSize.Z/2f);
                    this.Vertexes[14] = new Vector3(-this.ModelSize.X/4f, 0.0f, -this.ModelSize.Z/2f);
                    this.Vertexes[15] = new Vector3(-this.ModelSize.X/4f, 0.0f, 0.0f);
                    break;
                case telvoVia.ScrewLayout.eScrewLayout3A:
                    // Layout3A uses columns at ±X/3 plus a centre column, giving 19 points.
                    Vector3[] layout3AVertexes = new Vector3[19];
                    Array.Copy((Array)this.Vertexes, (Array)layout3AVertexes, 8);
                    this.Vertexes = layout3AVertexes;
                    this.Vertexes[8] = new Vector3(this.ModelSize.X/2f, 0.0f, 0.0f);
                    this.Vertexes[9] = new Vector3(-this.ModelSize.X/2f, 0.0f, 0.0f);
                    this.Vertexes[10] = new Vector3(this.ModelSize.X/3f, 0.0f, this.ModelSize.Z/2f);
                    this.Vertexes[11] = new Vector3(this.ModelSize.X/3f, 0.0f, -this.ModelSize.Z/2f);
                    this.Vertexes[12] = new Vector3(this.ModelSize.X/3f, 0.0f, 0.0f);
                    this.Vertexes[13] = new Vector3(-this.ModelSize.X/3f, 0.0f, this.ModelSize.Z/2f);
                    this.Vertexes[14] = new Vector3(-this.ModelSize.X/3f, 0.0f, -this.ModelSize.Z/2f);
                    this.Vertexes[15] = new Vector3(-this.ModelSize.X/3f, 0.0f, 0.0f);
                    this.Vertexes[16] = new Vector3(0.0f, 0.0f, this.ModelSize.Z/2f);
                    this.Vertexes[17] = new Vector3(0.0f, 0.0f, -this.ModelSize.Z/2f);
                    this.Vertexes[18] = new Vector3(0.0f, 0.0f, 0.0f);
                    break;
                case telvoVia.ScrewLayout.eScrewLayout3B:
                    // Layout3B puts its end points and inner points at Z = ±Z/6 rather than 0,
                    // giving 21 points.
                    Vector3[] layout3BVertexes = new Vector3[21];
                    Array.Copy((Array)this.Vertexes, (Array)layout3BVertexes, 8);
                    this.Vertexes = layout3BVertexes;
                    this.Vertexes[8] = new Vector3(this.ModelSize.X/2f, 0.0f, this.ModelSize.Z/6f);
                    this.Vertexes[9] = new Vector3(this.ModelSize.X/2f, 0.0f, -this.ModelSize.Z/6f);
                    this.Vertexes[10] = new Vector3(-this.ModelSize.X/2f, 0.0f, this.ModelSize.Z/6f);
                    this.Vertexes[11] = new Vector3(-this.ModelSize.X/2f, 0.0f, -this.ModelSize.Z/6f);
                    this.Vertexes[12] = new Vector3(this.ModelSize.X/3f, 0.0f, this.ModelSize.Z/2f);
                    this.Vertexes[13] = new Vector3(this.ModelSize.X/3f, 0.0f, -this.ModelSize.Z/2f);
                    this.Vertexes[14] = new Vector3(this.ModelSize.X/3f, 0.0f, this.ModelSize.Z/6f);
                    this.Vertexes[15] = new Vector3(-this.ModelSize.X/3f, 0.0f, this.ModelSize.Z/2f);
                    this.Vertexes[16] = new Vector3(-this.ModelSize.X/3f, 0.0f, -this.ModelSize.Z/2f);
                    this.Vertexes[17] = new Vector3(-this.ModelSize.X/3f, 0.0f, this.ModelSize.Z/6f);
                    this.Vertexes[18] = new Vector3(0.0f, 0.0f, this.ModelSize.Z/2f);
                    this.Vertexes[19] = new Vector3(0.0f, 0.0f, -this.ModelSize.Z/2f);
                    this.Vertexes[20] = new Vector3(0.0f, 0.0f, -this.ModelSize.Z/6f);
                    break;
                case telvoVia.ScrewLayout.eScrewLayout4:
                    // Layout4 uses two rows at Z = ±Z/3 at both X ends and at both ±X/3 columns,
                    // plus the edge points of those columns, giving 20 points.
                    Vector3[] layout4Vertexes = new Vector3[20];
                    Array.Copy((Array)this.Vertexes, (Array)layout4Vertexes, 8);
                    this.Vertexes = layout4Vertexes;
                    this.Vertexes[8] = new Vector3(this.ModelSize.X/2f, 0.0f, this.ModelSize.Z/3f);
                    this.Vertexes[9] = new Vector3(this.ModelSize.X/2f, 0.0f, -this.ModelSize.Z/3f);
                    this.Vertexes[10] = new Vector3(-this.ModelSize.X/2f, 0.0f, this.ModelSize.Z/3f);
                    this.Vertexes[11] = new Vector3(-this.ModelSize.X/2f, 0.0f, -this.ModelSize.Z/3f);
                    this.Vertexes[12] = new Vector3(this.ModelSize.X/3f, 0.0f, this.ModelSize.Z/2f);
                    this.Vertexes[13] = new Vector3(this.ModelSize.X/3f, 0.0f, -this.ModelSize.Z/2f);
                    this.Vertexes[14] = new Vector3(this.ModelSize.X/3f, 0.0f, this.ModelSize.Z/3f);
                    this.Vertexes[15] = new Vector3(this.ModelSize.X/3f, 0.0f, -this.ModelSize.Z/3f);
                    this.Vertexes[16] = new Vector3(-this.ModelSize.X/3f, 0.0f, this.ModelSize.Z/2f);
                    this.Vertexes[17] = new Vector3(-this.ModelSize.X/3f, 0.0f, -this.ModelSize.Z/2f);
                    this.Vertexes[18] = new Vector3(-this.ModelSize.X/3f, 0.0f, this.ModelSize.Z/3f);
                    this.Vertexes[19] = new Vector3(-this.ModelSize.X/3f, 0.0f, -this.ModelSize.Z/3f);
                    break;
                case telvoVia.ScrewLayout.eScrewLayout5:
                    // Layout5 extends Layout4 with the X-end centres and a full centre column,
                    // giving 25 points.
                    Vector3[] layout5Vertexes = new Vector3[25];
                    Array.Copy((Array)this.Vertexes, (Array)layout5Vertexes, 8);
                    this.Vertexes = layout5Vertexes;
                    this.Vertexes[8] = new Vector3(this.ModelSize.X/2f, 0.0f, this.ModelSize.Z/3f);
                    this.Vertexes[9] = new Vector3(this.ModelSize.X/2f, 0.0f, -this.ModelSize.Z/3f);
                    this.Vertexes[10] = new Vector3(this.ModelSize.X/2f, 0.0f, 0.0f);
                    this.Vertexes[11] = new Vector3(-this.ModelSize.X/2f, 0.0f, this.ModelSize.Z/3f);
                    this.Vertexes[12] = new Vector3(-this.ModelSize.X/2f, 0.0f, -this.ModelSize.Z/3f);
                    this.Vertexes[13] = new Vector3(-this.ModelSize.X/2f, 0.0f, 0.0f);
                    this.Vertexes[14] = new Vector3(this.ModelSize.X/3f, 0.0f, this.ModelSize.Z/2f);
                    this.Vertexes[15] = new Vector3(this.ModelSize.X/3f, 0.0f, -this.ModelSize.Z/2f);
                    this.Vertexes[16] = new Vector3(this.ModelSize.X/3f, 0.0f, this.ModelSize.Z/3f);
                    this.Vertexes[17] = new Vector3(this.ModelSize.X/3f, 0.0f, -this.ModelSize.Z/3f);
                    this.Vertexes[18] = new Vector3(-this.ModelSize.X/3f, 0.0f, this.ModelSize.Z/2f);
                    this.Vertexes[19] = new Vector3(-this.ModelSize.X/3f, 0.0f, -this.ModelSize.Z/2f);
                    this.Vertexes[20] = new Vector3(-this.ModelSize.X/3f, 0.0f, this.ModelSize.Z/3f);
                    this.Vertexes[21] = new Vector3(-this.ModelSize.X/3f, 0.0f, -this.ModelSize.Z/3f);
                    this.Vertexes[22] = new Vector3(0.0f, 0.0f, this.ModelSize.Z/2f);
                    this.Vertexes[23] = new Vector3(0.0f, 0.0f, -this.ModelSize.Z/2f);
                    this.Vertexes[24] = new Vector3(0.0f, 0.0f, 0.0f);
                    break;
            }
        }

        /// <summary>
        /// Resizing is forwarded to ScrewAccessors.Resize with the same length and mode.
        /// </summary>
        public override void SetLengthExec(float length, int mode)
        {
            ScrewAccessors.Resize(this, length, mode);
        }

        /// <summary>
        /// The virtual resize is forwarded to ScrewAccessors.PreviewResize. DrawScrewDiagram uses
        /// VirtualSize in place of ModelSize whenever VirtualSize is non-zero.
        /// </summary>
        public override void SetVirtualLengthExec(float length, int mode)
        {
            ScrewAccessors.PreviewResize(this, length, mode);
        }

        private void DrawSquareFaces(OpenTK.Vector3 size, ref OpenTK.Vector3[] vertex, bool drawFaces)
        {
            // The square vertices are always recomputed. Faces and edges are drawn only when drawFaces is
            // true.
            SetSquareVertex(size, ref vertex);
            if (drawFaces)
            {
                // All three list builds receive the same freshly filled vertex array by ref,
                // together with Faces.
                this.MakeModelList(ModelDrawMode.eDrawFaceOnly, ref vertex, Faces);
                this.MakeModelList(true, ref vertex, Faces);
                this.MakeModelList(false, ref vertex, Faces);
            }
        }

        /// <summary>
        /// Shape reset is forwarded to ScrewAccessors.UpdateBounds.
        /// </summary>
        public override void ResetShapeExec()
        {
            ScrewAccessors.UpdateBounds(this);
        }

        /// <summary>
        /// Drawing is forwarded in full to ScrewAccessors.Draw. LayerColor defaults to
        /// default(Color4) when it is omitted.
        /// </summary>
        public override void Draw(ModelDrawMode DrawMode, ModelDrawOperation eDrawOperation, bool OmitMode, OpenTK.Graphics.Color4 LayerColor = default(OpenTK.Graphics.Color4))
        {
            ScrewAccessors.Draw(this, DrawMode, eDrawOperation, OmitMode, LayerColor);
        }
        
        /// <summary>
        /// Draws the dimension diagram and the screw in model space, with the screw centred at x =
        /// 0 and z = 0. Both dimensions run from the centre to the positive half extent, so the
        /// width and depth shown are half sizes of the box. Drawing order matters: line stipple is
        /// on only for the lines and is turned off for the arrowheads. Lighting is off for the flat
        /// geometry and back on for the screw.
        /// </summary>
        private void DrawScrewDiagram()
        {
            // These sizes scale with ArrowSize. With ArrowSize = 1, the label offset layerHeight is 0.02, the text
            // scale scaleFactor is 0.15 and the arrow unit arrowParameter is 0.03. The double constants are those
            // float values widened.
            float layerHeight = (float)((double)ArrowSize * 0.0199999995529652);
            float scaleFactor = (float) ((double)ArrowSize * 0.150000005960464);
            float distanceEps = 0.0001f;
            float arrowParameter = (float)((double)ArrowSize * 0.0299999993294477);
            // When VirtualSize has zero length, the outline falls back to ModelSize as the extent.
            Vector3 usedBBox = !(VirtualSize.Length != 0.0f) ? ModelSize : VirtualSize;
            // Hole offsets are in label units and are scaled by the text scale scaleFactor, so they match
            // the size of the drawn text.
            float xBoundingBoxWidth = HoleOffsets[0].X * scaleFactor;
            float screwPosY = HoleOffsets[0].Y * scaleFactor;
            float yBoundingBoxWidth = HoleOffsets[1].X * scaleFactor;
            float screwPosX = HoleOffsets[1].Y * scaleFactor;
            // Lighting is switched off so the lines and labels keep their flat colours. It is
            // switched on again before the screw is drawn.
            GL.Disable(EnableCap.Lighting);
            // Half extents of the box. For a box 1 wide and 0.6 deep, bbw is 0.5 and bbl is 0.3.
            float bbw = usedBBox.X / 2f;
            float neg_bbw = -usedBBox.X / 2f;
            float bbl = usedBBox.Z / 2f;
            float neg_bbl = -usedBBox.Z / 2f;
            float screwX = 0.0f;
            float middle = 0.0f;
            float bbw_line = usedBBox.X / 2f;
            float bbl_line = usedBBox.Z / 2f;
            // Extension lines reach 0.03 beyond the box, which is the same 0.03 by which the
            // dimension lines are pushed outward below.
            float distanceToBbl = 0.0f;
            if (showDimensions) distanceToBbl = 0.03f;
            GL.Enable(EnableCap.LineStipple);
            GL.LineWidth(LineThickness);
            if (showDimensions)
            {
                // Gray dashed outline of the box at height distanceEps, drawn 0.0001 inside each
                // edge.
                GL.Color4(System.Drawing.Color.Gray);
                GL.LineStipple(1, (short)30583);
                GL.Begin(PrimitiveType.LineLoop);
                GL.Vertex3(new Vector3(bbw - 0.0001f, distanceEps, bbl - 0.0001f));
                GL.Vertex3(new Vector3(bbw - 0.0001f, distanceEps, neg_bbl + 0.0001f));
                GL.Vertex3(new Vector3(neg_bbw + 0.0001f, distanceEps, neg_bbl + 0.0001f));
                GL.Vertex3(new Vector3(neg_bbw + 0.0001f, distanceEps, bbl - 0.0001f));
                GL.End();
                GL.Color4(LineColor2);
                GL.LineStipple(1, this.ConvertLinePattern(dashPatternA));
                GL.LineStipple(1, this.ConvertLinePattern(dashPatternA));
                GL.Begin(PrimitiveType.Lines);
                // Centre line along Z, reaching 0.03 past the +Z edge, and an extension line up
                // from the (+X, +Z) corner. Together they bound the width dimension.
                GL.Vertex3(new Vector3(screwX, distanceEps, bbl + distanceToBbl));
                GL.Vertex3(new Vector3(screwX, distanceEps, neg_bbl));
                GL.Vertex3(new Vector3(bbw, distanceEps, bbl));
                GL.Vertex3(new Vector3(bbw, distanceEps, bbl + distanceToBbl));
                GL.End();
                if (showDimensions)
                {
                    GL.Begin(PrimitiveType.Lines);
                    // Vertical line through the screw centre, running from RailBottom to RailTop.
                    GL.Vertex3(new Vector3(screwX, RailBottom, middle));
                    GL.Vertex3(new Vector3(screwX, RailTop, middle));
                    GL.End();
                }
                GL.Begin(PrimitiveType.Lines);
                // Centre line along X, reaching 0.03 past the +X edge, and an extension line out
                // from the (+X, +Z) corner. Together they bound the depth dimension.
                GL.Vertex3(new Vector3(bbw + distanceToBbl, distanceEps, middle));
                GL.Vertex3(new Vector3(neg_bbw, distanceEps, middle));
                GL.Vertex3(new Vector3(bbw + distanceToBbl, distanceEps, bbl));
                GL.Vertex3(new Vector3(bbw, distanceEps, bbl));
                GL.End();
                // The dimension lines and their arrowheads that follow are styled by dashPatternB
                // instead of dashPatternA.
                GL.LineStipple(1, this.ConvertLinePattern(dashPatternB));
                GL.Begin(PrimitiveType.Lines);
                // The arrows sit inside the span when the half width exceeds the label width plus
                // twelve arrow units. With arrowParameter 0.03 that means xBoundingBoxWidth + 0.36. Otherwise a short line
                // and outward arrows are drawn beside the span. The same test is repeated below
                // for the arrows and the label, and all copies must stay in step.
                if (bbw_line > xBoundingBoxWidth + arrowParameter * 12f)
                {
                    // Inside case, traced with bbw 0.5 and label width 0.1: one segment runs from
                    // x = 0 to 0.2 and another from 0.5 back to 0.3. That leaves a gap exactly as
                    // wide as the label, at z = bbl + 0.03 - screwPosY/2.
                    GL.Vertex3(new Vector3(screwX, distanceEps, (float)((double)bbl + 0.0299999993294477 - (double)screwPosY / 2.0)));
                    GL.Vertex3(new Vector3(screwX + (bbw_line - xBoundingBoxWidth) / 2f, distanceEps, (float)((double)bbl + 0.0299999993294477 - (double)screwPosY / 2.0)));
                    GL.Vertex3(new Vector3(bbw, distanceEps, (float)((double)bbl + 0.0299999993294477 - (double)screwPosY / 2.0)));
                    GL.Vertex3(new Vector3(bbw - (bbw_line - xBoundingBoxWidth) / 2f, distanceEps, (float)((double)bbl + 0.0299999993294477 - (double)screwPosY / 2.0)));
                }
                else
                {
                    // Outside case: a single line from bbw + 5 arrow units to -(label width + 6
                    // units), moved a further screwPosY/2 outward in Z. With arrowParameter 0.03
                    // it runs from bbw + 0.15 to -(label width + 0.18).
                    GL.Vertex3(new Vector3(bbw + arrowParameter * 5f, distanceEps, (float)((double)bbl + 0.0299999993294477 - (double)screwPosY)));
                    GL.Vertex3(new Vector3(screwX - (xBoundingBoxWidth + arrowParameter * 6f), distanceEps, (float)((double)bbl + 0.0299999993294477 - (double)screwPosY)));
                }
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                // Same test and layout for depth, measured along Z from the centre to bbl at x =
                // bbw + 0.03 - screwPosX/2. In the outside case the line runs from -0.15 to bbl +
                // label height + 0.18, with arrowParameter 0.03.
                if (bbl_line > yBoundingBoxWidth + arrowParameter * 12f)
                {
                    GL.Vertex3(new Vector3((float)((double)bbw + 0.0299999993294477 - (double)screwPosX / 2.0), distanceEps, middle));
                    GL.Vertex3(new Vector3((float)((double)bbw + 0.0299999993294477 - (double)screwPosX / 2.0), distanceEps, middle + (bbl_line - yBoundingBoxWidth) / 2f));
                    GL.Vertex3(new Vector3((float)((double)bbw + 0.0299999993294477 - (double)screwPosX / 2.0), distanceEps, bbl));
                    GL.Vertex3(new Vector3((float)((double)bbw + 0.0299999993294477 - (double)screwPosX / 2.0), distanceEps, bbl - (bbl_line - yBoundingBoxWidth) / 2f));
                }
                else
                {
                    GL.Vertex3(new Vector3((float)((double)bbw + 0.0299999993294477 - (double)screwPosX), distanceEps, middle - arrowParameter * 5f));
                    GL.Vertex3(new Vector3((float)((double)bbw + 0.0299999993294477 - (double)screwPosX), distanceEps, bbl + yBoundingBoxWidth + arrowParameter * 6f));
                }
                GL.End();
                // Stipple is switched off so the arrowheads draw solid. Each chevron is drawn at
                // the origin of its own pushed matrix, with wings 4 arrow units long and ±1 unit
                // wide.
                GL.Disable(EnableCap.LineStipple);
                GL.PushMatrix();
                GL.Translate(screwX, distanceEps, (float)((double)bbl + 0.0299999993294477 - (double)screwPosY / 2.0));
                GL.Begin(PrimitiveType.LineStrip);
                if (bbw_line > xBoundingBoxWidth + arrowParameter * 12f)
                {
                    // In the inside case the tip at the centre line points toward -X, outward onto
                    // the extension line.
                    GL.Vertex3(new Vector3(arrowParameter * 4f, 0.0f, arrowParameter));
                    GL.Vertex3(new Vector3(0.0f, 0.0f, 0.0f));
                    GL.Vertex3(new Vector3(arrowParameter * 4f, 0.0f, -arrowParameter));
                }
                else
                {
                    // In the outside case the wings flip to point back toward the span. The extra
                    // -screwPosY/2 shift puts the tip on the outside line, because the translate
                    // above gives bbl + 0.03 - screwPosY/2 and the shift brings it to bbl + 0.03 -
                    // screwPosY.
                    GL.Vertex3(new Vector3(-arrowParameter * 4f, 0.0f, arrowParameter - screwPosY / 2f));
                    GL.Vertex3(new Vector3(0.0f, 0.0f, -screwPosY / 2f));
                    GL.Vertex3(new Vector3(-arrowParameter * 4f, 0.0f, -arrowParameter - screwPosY / 2f));
                }
                GL.End();
                GL.PopMatrix();
                GL.PushMatrix();
                // Arrowhead at the +X extension line. It mirrors the one at the centre line, so in
                // both cases the two tips face in opposite directions.
                GL.Translate(bbw, distanceEps, (float)((double)bbl + 0.0299999993294477 - (double)screwPosY / 2.0));
                GL.Begin(PrimitiveType.LineStrip);
                if (bbw_line > xBoundingBoxWidth + arrowParameter * 12f)
                {
                    GL.Vertex3(new Vector3(-arrowParameter * 4f, 0.0f, arrowParameter));
                    GL.Vertex3(new Vector3(0.0f, 0.0f, 0.0f));
                    GL.Vertex3(new Vector3(-arrowParameter * 4f, 0.0f, -arrowParameter));
                }
                else
                {
                    GL.Vertex3(new Vector3(arrowParameter * 4f, 0.0f, arrowParameter - screwPosY / 2f));
                    GL.Vertex3(new Vector3(0.0f, 0.0f, -screwPosY / 2f));
                    GL.Vertex3(new Vector3(arrowParameter * 4f, 0.0f, -arrowParameter - screwPosY / 2f));
                }
                GL.End();
                GL.PopMatrix();
                GL.PushMatrix();
                // Depth arrowheads at z = 0 and z = bbl. They use the same inside or outside
                // choice, with the X shift by screwPosX/2 matching the outside depth line.
                GL.Translate((float)((double)bbw + 0.0299999993294477 - (double)screwPosX / 2.0), distanceEps, middle);
                GL.Begin(PrimitiveType.LineStrip);
                if (bbl_line > yBoundingBoxWidth + arrowParameter * 12f)
                {
                    GL.Vertex3(new Vector3(arrowParameter, 0.0f, arrowParameter * 4f));
                    GL.Vertex3(new Vector3(0.0f, 0.0f, 0.0f));
                    GL.Vertex3(new Vector3(-arrowParameter, 0.0f, arrowParameter * 4f));
                }
                else
                {
                    GL.Vertex3(new Vector3(arrowParameter - screwPosX / 2f, 0.0f, -arrowParameter * 4f));
                    GL.Vertex3(new Vector3(-screwPosX / 2f, 0.0f, 0.0f));
                    GL.Vertex3(new Vector3(-arrowParameter - screwPosX / 2f, 0.0f, -arrowParameter * 4f));
                }
                GL.End();
                GL.PopMatrix();
                GL.PushMatrix();
                GL.Translate((float)((double)bbw + 0.0299999993294477 - (double)screwPosX / 2.0), distanceEps, bbl);
                GL.Begin(PrimitiveType.LineStrip);
                if (bbl_line > yBoundingBoxWidth + arrowParameter * 12f)
                {
                    GL.Vertex3(new Vector3(arrowParameter, 0.0f, -arrowParameter * 4f));
                    GL.Vertex3(new Vector3(0.0f, 0.0f, 0.0f));
                    GL.Vertex3(new Vector3(-arrowParameter, 0.0f, -arrowParameter * 4f));
                }
                else
                {
                    GL.Vertex3(new Vector3(arrowParameter - screwPosX / 2f, 0.0f, arrowParameter * 4f));
                    GL.Vertex3(new Vector3(-screwPosX / 2f, 0.0f, 0.0f));
                    GL.Vertex3(new Vector3(-arrowParameter - screwPosX / 2f, 0.0f, arrowParameter * 4f));
                }
                GL.End();
                GL.PopMatrix();
            }
            // Stipple is cleared here too, since the dimension block that also clears it is
            // skipped when showDimensions is false.
            GL.Disable(EnableCap.LineStipple);
            GL.Color4(LineColor2);
            GL.LineWidth(2f);
            GL.PushMatrix();
            GL.Translate(screwX, distanceEps, middle);
            // The centre mark is a fixed 0.004 radius circle that does not scale with ArrowSize.
            pPrimitive.DrawCircle(0.004f);
            GL.PopMatrix();
            if (showDimensions)
            {
                // Face culling is switched off so the rotated label geometry is drawn whichever
                // side faces the camera. It is switched on again after both labels.
                GL.Disable(EnableCap.CullFace);
                GL.PushMatrix();
                // In the inside case the width label is anchored at the gap end nearer +X, at 0.3
                // in the earlier trace. In the outside case it sits 5 arrow units beyond the
                // centre line, lifted by layerHeight in Z.
                if (bbw_line > xBoundingBoxWidth + arrowParameter * 12f)
                    GL.Translate(bbw - (bbw_line - xBoundingBoxWidth) / 2f, distanceEps, (float)((double)bbl + 0.0299999993294477 - (double)screwPosX));
                else
                    GL.Translate(screwX - arrowParameter * 5f, distanceEps, (float)((double)bbl + 0.0299999993294477 - (double)screwPosX + (double)layerHeight));
                // The labels are scaled by scaleFactor and rotated to lie flat in the XZ plane. The width
                // label is rotated 180 degrees about Y and the depth label -90 degrees, so each
                // reads along its own dimension.
                GL.Scale(scaleFactor, scaleFactor, scaleFactor);
                GL.Rotate(180f, 0.0f, 1f, 0.0f);
                GL.Rotate(-90f, 1f, 0.0f, 0.0f);
                // One display list is called per character, starting at DisplayListBases[0]. A
                // null partCodes[0] throws here, so the labels must be built before this runs.
                for (int index = 0; index < partCodes[0].Length; ++index)
                    GL.CallList(DisplayListBases[0] + (uint)index);
                GL.PopMatrix();
                GL.PushMatrix();
                // The depth label is anchored at the near end of its gap, or, in the outside case,
                // 5 arrow units past bbl and lifted by layerHeight in X.
                if (bbl_line > yBoundingBoxWidth + arrowParameter * 12f)
                    GL.Translate((float)((double)bbw + 0.0299999993294477 - (double)screwPosX), distanceEps, middle + (bbl_line - yBoundingBoxWidth) / 2f);
                else
                    GL.Translate((float)((double)bbw + 0.0299999993294477 - (double)screwPosX + (double)layerHeight), distanceEps, bbl + arrowParameter * 5f);
                GL.Scale(scaleFactor, scaleFactor, scaleFactor);
                // The -90 degree Y turn, unlike the width label's 180 degrees, orients this label
                // along Z. It is then drawn from DisplayListBases[1] for each character in
                // partCodes[1].
                GL.Rotate(-90f, 0.0f, 1f, 0.0f);
                GL.Rotate(-90f, 1f, 0.0f, 0.0f);
                for (int index = 0; index < partCodes[1].Length; ++index)
                    GL.CallList(DisplayListBases[1] + (uint)index);
                GL.PopMatrix();
                GL.Enable(EnableCap.CullFace);
            }
            // Lighting is always left enabled when the method returns, whatever its state was on
            // entry.
            GL.Enable(EnableCap.Lighting);
            GL.PushMatrix();
            GL.Translate(screwX, screwHeight, middle);
            // The screw turns by turnAmount × 45000 degrees about Y, with the sign flipped. For
            // example, turnAmount 0.002 gives -90 degrees.
            GL.Rotate((float)(-(double)turnAmount * 45.0 * 1000.0), 0.0f, 1f, 0.0f);
            pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();
        }
    }
}
