/*
 * Shows a flat board in the scene that either draws mText as outlined glyph display lists or maps
 * an image onto a textured quad, with an optional frame and back colour. SetLengthExec commits a
 * new size to ModelSize and shifts ModelLocation so the opposite edge stays put, while
 * SetVirtualLengthExec puts a preview size into VirtualSize and imageVertex without touching
 * ModelSize. ResetText rebuilds the glyph lists starting at base_id and the per-line offsets in
 * scaleList, which Draw walks character by character. In image mode Draw calls CreateTextTexture
 * while TextureChange is set; it loads the picture into the texture tmpTID from ImagePath, else
 * from the deflated Base64 copy in ImageBase64, else from a placeholder resource. FinalizeGL
 * releases the texture and display lists.
 */
using telvoVia.Properties;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Serialization;

namespace telvoVia
{
    /// <summary>
    /// Board object for a scene: a flat panel showing either mText as outlined glyphs or an
    /// image texture, with an optional frame and back colour. Size lives in ModelSize (X by Z, Y
    /// unused); VirtualSize holds a size being previewed and, while its length is nonzero,
    /// takes priority when drawing.
    /// </summary>
    public class Picture : ModelObject
    {
        #region Low Level Method Region
        //프로퍼티
        [XmlIgnore]
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }

        /// <summary>
        /// Serialises ForeColor as decimal "R,G,B" with no alpha; Color.Black gives "0,0,0". The
        /// setter parses the first three comma-separated fields and ignores any extra ones, so
        /// fewer than three fields or a non-numeric part throws, and a value outside 0–255 makes
        /// FromArgb throw.
        /// </summary>
        [XmlElement("ForeColor")]
        public string ForeColorString
        {
            get {
                return foreColor.R.ToString()+"," + foreColor.G.ToString() + "," + foreColor.B.ToString();
            }
            set
            {
                // An empty string keeps whatever colour is already set.
                if (value == "")
                    return;
                string[] sForeColor = value.Split(',');
                int r = int.Parse(sForeColor[0]);
                int g = int.Parse(sForeColor[1]);
                int b = int.Parse(sForeColor[2]);
                // FromArgb with three arguments gives a fully opaque colour, so alpha is 255 after
                // loading.
                foreColor = System.Drawing.Color.FromArgb(r, g, b);
            }
        }

        [XmlIgnore]
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        /// <summary>
        /// Same "R,G,B" format as ForeColorString; the default white gives "255,255,255".
        /// </summary>
        [XmlElement("BackColor")]
        public string BackColorString
        {
            get
            {
                return backColor.R.ToString() + "," + backColor.G.ToString() + "," + backColor.B.ToString();
            }
            set
            {
                if (value == "")
                    return;
                // Parsed by the same rules as ForeColorString: three integers, extra fields
                // ignored, an empty string leaves the colour as it is.
                string[] sForeColor = value.Split(',');
                int r = int.Parse(sForeColor[0]);
                int g = int.Parse(sForeColor[1]);
                int b = int.Parse(sForeColor[2]);
                backColor = System.Drawing.Color.FromArgb(r, g, b);
            }
        }

        /// <summary>
        /// Exposes FontSizePt; Draw divides it by 1000 to get the glyph scale, so the default 60
        /// gives 0.06 before any shrink-to-fit.
        /// </summary>
        public int FontSize
        {
            get { return FontSizePt; }
            set { FontSizePt = value; }
        }
        public FontStyle FontStyle { get; set; }
        public string FontFamily { get; set; }
        public bool FrameVisibled { get; set; }
        /// <summary>
        /// When true and ImageMode is on, both resize methods tie Z to X through AspectRatio.
        /// </summary>
        public bool AspectRatioFixed { get; set; }
        /// <summary>
        /// Set to Z/X by the constructors (0.3/0.2 = 1.5 by default) and replaced by the loaded
        /// bitmap's Width/Height in CreateTextTexture; the resize methods compute Z as X times this
        /// value.
        /// </summary>
        public float AspectRatio { get; set; }



        /// <summary>
        /// Read only in text mode, where it fills both faces with BackColor behind the glyphs.
        /// </summary>
        public bool BackColorMode { get; set; }
        /// <summary>
        /// Chooses between the textured image quad and the glyph text in Draw, and also switches
        /// the aspect lock on in the resize methods.
        /// </summary>
        public bool ImageMode { get; set; }
        public string ImagePath { get; set; }
        /// <summary>
        /// Deflate-compressed bytes of the image file as Base64. CreateTextTexture writes it
        /// whenever ImagePath exists and reads it when the file is missing, so the image can be
        /// restored from the serialised object alone.
        /// </summary>
        public string ImageBase64 { get; set; }
        /// <summary>
        /// Set to request a texture rebuild on the next image-mode Draw; CreateTextTexture clears
        /// it whether or not the upload succeeded.
        /// </summary>
        [XmlIgnore]
        public bool TextureChange { get; set; }


        /// <summary>
        /// First ID of the glyph display lists; 0 means none are allocated. Freeing passes
        /// mText.Length as the count.
        /// </summary>
        protected uint base_id = 0;
        /// <summary>
        /// Extent of the outlined text filled in by TextOutline; Draw uses X as the text width and
        /// Y as the base height when fitting the text to the board.
        /// </summary>
        protected PointF imageSize;
        /// <summary>
        /// Per-line offsets filled in by TextOutline; Draw translates by entry k at the start of
        /// line k and translates back at the next '\n'.
        /// </summary>
        protected List<PointF> scaleList;

        protected int FontSizePt;

        private Color foreColor;
        private Color backColor;
        /// <summary>
        /// Vertex set for the resize preview, kept apart from Vertexes so that previewing leaves
        /// the committed shape alone.
        /// </summary>
        private OpenTK.Vector3[] imageVertex;

        #endregion

        #region [생성자 소멸자]

        /// <summary>
        /// Builds a default board 0.2 along X by 0.3 along Z that shows the executable's file name
        /// at 60 pt, black on white, with the frame on and image mode off.
        /// </summary>
        public Picture()
        {
            ModelType = ModelType.eModelTypePicture;
            pPrimitive = new _2xPrimitive();
            pText = new TextModel();

            ModelSize = new OpenTK.Vector3(0.2f, 0.0f, 0.3f);
            mText = Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);

            FontSizePt = 60;
            FontStyle = FontStyle.Regular;
            FontFamily = Resources.StrMicrosoftYaHei;

            FrameVisibled = true;// isFrameMode
            AspectRatioFixed = true;
            AspectRatio = (float)ModelSize.Z / (float)ModelSize.X;

            ForeColor = Color.Black;//textColor
            BackColor = Color.White;//backColor

            BackColorMode = false;// isBackColorMode

            ImageMode = false;//imageMode
            ImagePath = "";

            // ImageBase64ID -1 and tmpTID 0 mean no stored image index and no GL texture yet;
            // CreateTextTexture generates the texture on demand.
            ImageBase64ID = -1;tmpTID = 0;
            // Makes the first image-mode Draw build the texture.
            TextureChange = true;//imageTextureChg = true
            base_id = 0;
            scaleList = new List<PointF>();
            imageVertex = null;
            CreateVboComplete = false;// 픽쳐는 달라진다. -> false;

            // Only Vertexes is built here. ResetText is not called, so it has to run before a
            // text-mode Draw, which reads scaleList[0].
            SetSquareVertex(ModelSize, ref Vertexes);
            CreateVboComplete = false;
            OffsetLocation = new OpenTK.Vector3(0, 0, 0);
            OffsetRotation = new OpenTK.Vector3(0, 0, 0);
            OffsetAngle = 0;

        }

        /// <summary>
        /// Copies the board settings of another Picture. GL resources are not copied; they are
        /// rebuilt for the new object. If model is not a Picture, only the base constructor's state
        /// is kept and the board falls back to defaults.
        /// </summary>
        public Picture(ModelObject model) : base(model)
        {
            Picture src = model as Picture;
            if (src != null)
            {
                pPrimitive = src.pPrimitive;
                pText = src.pText;

                ModelSize = src.ModelSize;
                mText = src.mText;
                FontSizePt = src.FontSizePt;
                FontStyle = src.FontStyle;
                FontFamily = src.FontFamily;

                FrameVisibled = src.FrameVisibled;
                AspectRatioFixed = src.AspectRatioFixed;
                AspectRatio = src.AspectRatio;

                ForeColor = src.ForeColor;
                BackColor = src.BackColor;
                BackColorMode = src.BackColorMode;

                ImageMode = src.ImageMode;
                ImageBase64ID = src.ImageBase64ID;
                ImagePath = src.ImagePath;
                ImageBase64 = src.ImageBase64;
                // Starting at 0 with TextureChange set makes the copy generate and upload its own
                // texture on its first image draw, instead of sharing an ID that the source's
                // FinalizeGL deletes.
                tmpTID = 0;
                TextureChange = true;
                base_id = 0;
                // base_id was just zeroed, so ResetText allocates new glyph lists instead of
                // deleting any; imageSize and scaleList are rebuilt for the copied text and font.
                ResetText();
                CreateVboComplete = false;// 픽쳐는 달라진다. -> false;
                //초기화,,,
                OffsetLocation = new OpenTK.Vector3(0, 0, 0);
                OffsetRotation = new OpenTK.Vector3(0, 0, 0);
                OffsetAngle = 0;
                CreateVboComplete = false;
                return;
            }

            //default setings
            ModelType = ModelType.eModelTypePicture;
            // Same defaults as the parameterless constructor, plus an empty ImageBase64 and a
            // ResetText call so that text drawing has its lists.
            pPrimitive = new _2xPrimitive();
            pText = new TextModel();

            ModelSize = new OpenTK.Vector3(0.2f, 0.0f, 0.3f);
            mText = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
            FontSizePt = 60;
            FontStyle = FontStyle.Regular;
            FontFamily = Resources.StrMicrosoftYaHei;

            FrameVisibled = true;// isFrameMode
            AspectRatioFixed = true;
            // 0.3 / 0.2 gives 1.5.
            AspectRatio = (float)ModelSize.Z / (float)ModelSize.X;

            ForeColor = Color.Black;//textColor
            BackColor = Color.White;//backColor

            BackColorMode = false;// isBackColorMode

            ImageMode = false;//imageMode
            ImageBase64ID = -1;
            ImagePath = "";
            tmpTID = 0;
            TextureChange = true;//imageTextureChg = true
            ImageBase64 = "";

            SetSquareVertex(ModelSize, ref Vertexes);
           
            ResetText();
            CreateVboComplete = false;// 픽쳐는 달라진다. -> false;
            //초기화,,,
            OffsetLocation = new OpenTK.Vector3(0, 0, 0);
            OffsetRotation = new OpenTK.Vector3(0, 0, 0);
            OffsetAngle = 0;
            CreateVboComplete = false;
        }

        /// <summary>
        /// Frees the texture, the three model display lists and the glyph lists, and needs the GL
        /// context that created them to be current. The texture is skipped when its ID is 0 and the
        /// model lists when theirs is 0 or below; those IDs are reset after deletion, so a repeated
        /// call skips them.
        /// </summary>
        public override void FinalizeGL()
        {
            if (tmpTID > 0)
            {
                GL.DeleteTexture(tmpTID);
                tmpTID = 0;
            }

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

            if (base_id != 0)
            {
                // The count has to equal the number of IDs allocated, so mText must be the same
                // text that ResetText outlined.
                GL.DeleteLists(base_id, mText.Length);
            }
        }
        #endregion

        #region [사이즈 조절] 
        /// <summary>
        /// Commits a new length along one axis and moves the board so that the edge opposite the
        /// dragged handle stays fixed. Modes 0 and 1 set X, modes 2 and 3 set Z; modes 0 and 2
        /// shift by plus half the growth, and 1 and 3 by minus half. For example, X going from 0.2
        /// to 0.5 in mode 0 gives delta (0.15, 0, 0). Any other mode changes no size and leaves
        /// delta at zero.
        /// </summary>
        public override void SetLengthExec(float length, int mode)
        {
            float tokenLength = 0.0f;
            float retsize = 0.0f;
            Vector3 delta = new OpenTK.Vector3(0, 0, 0);

            // Lengths below 0.001, including zero and negative drags, are clamped so the board
            // cannot collapse.
            if (length < 0.001f)
                length = 0.001f;

            if (mode == 0 || mode == 1)
            {
                retsize = ModelSize.X;
                ModelSize.X = length;
                // With the aspect lock on in image mode, Z follows X: X 0.4 with AspectRatio 1.5
                // gives Z 0.6. In text mode the two sides change independently.
                if (AspectRatioFixed && ImageMode == true)
                {
                    tokenLength = ModelSize.X * AspectRatio;
                    if (tokenLength < 0.001f)
                        tokenLength = 0.001f;
                    ModelSize.Z = tokenLength;
                } 
            }
            else if (mode == 2 || mode == 3)
            {
                retsize = ModelSize.Z;
                ModelSize.Z = length;
                if (AspectRatioFixed && ImageMode == true)
                {
                    // The inverse: Z 0.6 / 1.5 gives X 0.4. The delta below still uses only the
                    // dragged axis.
                    tokenLength = ModelSize.Z / AspectRatio;
                    if (tokenLength < 0.001f)
                        tokenLength = 0.001f;
                    ModelSize.X = tokenLength;
                }
            }

            switch (mode)
            {
                case 0:
                    delta = new OpenTK.Vector3((length - retsize) / 2.0f, 0, 0);
                    break;
                case 1:
                    delta = new OpenTK.Vector3((retsize - length) / 2.0f, 0, 0);
                    break;
                case 2:
                    delta = new OpenTK.Vector3(0, 0, (length - retsize) / 2.0f);
                    break;
                case 3:
                    delta = new OpenTK.Vector3(0, 0, (retsize - length) / 2.0f);
                    break;
            }

            // The delta is in board-local axes, so it is rotated into world space before it is
            // added to ModelLocation.
            OpenTK.Matrix4 rm = OpenTK.Matrix4.CreateFromQuaternion(ModelRotation);
            OpenTK.Vector3 rRotDelta = OpenTK.Vector3.TransformPosition(delta, rm);

            ModelLocation = ModelLocation + rRotDelta;

            // The display lists are rebuilt only when no preview is active; during a preview only
            // Vertexes is refreshed.
            if (VirtualSize.Length == 0)
                SetPictureVertex(ModelSize, ref Vertexes, true);
            else
                SetPictureVertex(ModelSize, ref Vertexes, false);

            // The bounding box is padded by 0.1 on every axis, which gives picking a margin around
            // the thin board.
            mOBBox.Set(ModelLocation, ModelRotation, ModelSize + new Vector3(0.1f, 0.1f, 0.1f), false);
        }

        /// <summary>
        /// Previews a resize without changing ModelSize or ModelLocation. The candidate size goes
        /// into VirtualSize, its vertices into imageVertex, and the rotated offset into
        /// VirtualModelLocation. Draw uses VirtualSize and imageVertex while VirtualSize is
        /// nonzero. Clamping, mode handling and the aspect lock match SetLengthExec.
        /// </summary>
        public override void SetVirtualLengthExec(float length, int mode)
        {
            float tokenLength = 0.0f;
            float retsize = 0.0f;
            Vector3 delta = new OpenTK.Vector3(0, 0, 0);

            //최소값 0.001
            if (length < 0.001f)
            {
                length = 0.001f;
            }

            //객체 begin
            VirtualSize = ModelSize;
            // VirtualSize starts as a copy of ModelSize, so the axis not being dragged keeps its
            // committed value.
            switch (mode) {
                case 0:
                case 1:
                    retsize = ModelSize.X;
                    VirtualSize.X = length;
                    if (AspectRatioFixed && ImageMode == true)
                    {
                        tokenLength = VirtualSize.X * AspectRatio;
                        if (tokenLength < 0.001f)
                        {
                            tokenLength = 0.001f;
                        }
                        VirtualSize.Z = tokenLength;
                    }
                    break;

                    case 2:
                case 3:
                    retsize = ModelSize.Z;
                    VirtualSize.Z = length;
                    if (AspectRatioFixed && ImageMode == true) {
                        tokenLength = VirtualSize.Z / AspectRatio;
                        if (tokenLength < 0.001f){
                            tokenLength = 0.001f;
                        }
                        VirtualSize.X = tokenLength;
                    }   
                    break;
            }
            //객체 end

            switch (mode){
                case 0:
                    delta = new OpenTK.Vector3((length - retsize) / 2.0f, 0, 0);
                    break;
                case 1:
                    delta = new OpenTK.Vector3((retsize - length) / 2.0f, 0, 0);
                    break;
                case 2:
                    delta = new OpenTK.Vector3(0, 0, (length - retsize) / 2.0f);
                    break;
                case 3:
                    delta = new OpenTK.Vector3(0, 0, (retsize - length) / 2.0f);
                    break;
            }

            OpenTK.Matrix4 rm = OpenTK.Matrix4.CreateFromQuaternion(ModelRotation);
            OpenTK.Vector3 rRotDelta = OpenTK.Vector3.TransformPosition(delta, rm);
            // The offset is stored on its own rather than added to ModelLocation, so the committed
            // position stays unchanged during the preview.
            VirtualModelLocation = rRotDelta;

            // Passing true rebuilds the model display lists from the preview vertices.
            SetPictureVertex(VirtualSize, ref imageVertex, true);
            mOBBox.Set(Location, ModelRotation, VirtualSize + new Vector3(0.1f, 0.1f, 0.1f), false);

        }
        #endregion

        //픽쳐 버텍스 재설정
        private void SetPictureVertex(OpenTK.Vector3 src, ref OpenTK.Vector3[] vertex, bool reCreateVertex)
        {
            // Regenerates the square's vertices for the size src. With reCreateVertex set, the
            // three model display lists are also rebuilt from those vertices: the face-only list
            // and the two MakeModelList(bool) variants.
            SetSquareVertex(src, ref vertex);
      
            if (reCreateVertex)
            {
                MakeModelList(ModelDrawMode.eDrawFaceOnly, ref vertex,Faces);
                MakeModelList(true, ref vertex, Faces);
                MakeModelList(false, ref vertex, Faces);
            }
        }

        #region [그룹핑 리셋]

        /// <summary>
        /// Rebuilds Vertexes and the padded bounding box from the committed ModelSize and pose; the
        /// display lists are left as they are.
        /// </summary>
        public override void ResetShapeExec()
        {
            SetSquareVertex(ModelSize, ref Vertexes);
            mOBBox.Set(ModelLocation, ModelRotation, ModelSize + new Vector3(0.1f, 0.1f, 0.1f), false);
        }
        #endregion

        #region highlevel function ()

        /// <summary>
        /// Rebuilds the text geometry: it frees the old glyph lists, picks a font, and has
        /// pText.TextOutline fill imageSize, scaleList and a new base_id. Call it after mText,
        /// FontFamily or FontStyle change, including after CommentText is set.
        /// </summary>
        public override void ResetText()
        {
            if (scaleList != null)
            {
                scaleList.Clear();
            }
            else
            {
                scaleList = new List<PointF>();
            }

            if (base_id != 0)
            {
                GL.DeleteLists(base_id, mText.Length);
                base_id = 0;
            }

            // Glyphs are built at size 1.0 and Draw applies FontSizePt later through GL.Scale.
            // This first Font is there to reach its family for IsStyleAvailable.
            Font DLabelFont = new Font(FontFamily, 1.0f, FontStyle.Italic | FontStyle.Bold);
            if (DLabelFont.FontFamily.IsStyleAvailable(FontStyle))
                DLabelFont = new Font(FontFamily, 1.0f, FontStyle);
            else
            {
                // When the family lacks the requested style, each single style tries fallbacks in
                // a fixed order; Regular tries Bold, then Italic, then Bold|Italic. If none is
                // available, or the style is a combination, the Italic|Bold font created above is
                // kept.
                if (FontStyle == FontStyle.Regular)
                {
                    if (DLabelFont.FontFamily.IsStyleAvailable(FontStyle.Bold))
                        DLabelFont = new Font(FontFamily, 1.0f, FontStyle.Bold);
                    else if (DLabelFont.FontFamily.IsStyleAvailable(FontStyle.Italic))
                        DLabelFont = new Font(FontFamily, 1.0f, FontStyle.Italic);
                    else if (DLabelFont.FontFamily.IsStyleAvailable(FontStyle.Bold | FontStyle.Italic))
                        DLabelFont = new Font(FontFamily, 1.0f, FontStyle.Bold | FontStyle.Italic);
                }
                else if (FontStyle == FontStyle.Bold)
                {
                    if (DLabelFont.FontFamily.IsStyleAvailable(FontStyle.Regular))
                        DLabelFont = new Font(FontFamily, 1.0f, FontStyle.Regular);
                    else if (DLabelFont.FontFamily.IsStyleAvailable(FontStyle.Italic | FontStyle.Bold))
                        DLabelFont = new Font(FontFamily, 1.0f, FontStyle.Italic | FontStyle.Bold);
                    else if (DLabelFont.FontFamily.IsStyleAvailable(FontStyle.Italic))
                        DLabelFont = new Font(FontFamily, 1.0f, FontStyle.Italic);
                }
                else if (FontStyle == FontStyle.Italic)
                {
                    if (DLabelFont.FontFamily.IsStyleAvailable(FontStyle.Italic | FontStyle.Bold))
                        DLabelFont = new Font(FontFamily, 1.0f, FontStyle.Italic | FontStyle.Bold);
                    else if (DLabelFont.FontFamily.IsStyleAvailable(FontStyle.Regular))
                        DLabelFont = new Font(FontFamily, 1.0f, FontStyle.Regular);
                    else if (DLabelFont.FontFamily.IsStyleAvailable(FontStyle.Bold))
                        DLabelFont = new Font(FontFamily, 1.0f, FontStyle.Bold);
                }
            }

            // imageSize and scaleList are filled by this call and read by Draw for sizing and line
            // placement.
            pText.TextOutline(mText, DLabelFont, ref imageSize, ref scaleList, out base_id);
        }

        /// <summary>
        /// Serialised as CommentText. The setter frees the glyph lists and clears base_id but does
        /// not rebuild them, so ResetText must follow before text-mode drawing.
        /// </summary>
        [XmlElement("CommentText")]
        public override string CommentText { 
            get
            {
                return mText;
            }
            set
            {
                // The old mText length must still be in place when the lists are deleted,
                // because that length is the count that was allocated. Assigning value first would
                // free the wrong range.
                if (base_id != 0)
                {
                    GL.DeleteLists(base_id, mText.Length);
                }
                base_id = 0;
                mText = value;
            }
        }

        /// <summary>
        /// Always reads the StrCutValue resource string, and assigned values are discarded, so this
        /// element always holds that constant.
        /// </summary>
        [XmlElement("CutValue")]
        public override string CutValueStr { 
            get {
                return Resources.StrCutValue;
            }
            set {
                return;
            }
        }

        /// <summary>
        /// Defaults to -1 and is carried over by the copy constructor.
        /// </summary>
        [XmlElement("ImageBase64ID")]
        public int ImageBase64ID { get; set; }


        #endregion

        /// <summary>
        /// Draws the board in its local frame: translate to VirtualLocation, rotate by
        /// ModelRotation, then either emit the pick area for selection or draw the frame and the
        /// image or text. Shadow passes draw nothing. Lighting, Normalize and Blend are switched
        /// off for the board and switched on at the end, whatever their earlier state.
        /// </summary>
        public override void Draw(ModelDrawMode DrawMode, ModelDrawOperation eDrawOperation, bool OmitMode, Color4 LayerColor = default(Color4))
        {
            // Transparent black, used as the texture border colour below.
            float[] Param = new float[4];
            Param[0] = 0.0f;
            Param[1] = 0.0f;
            Param[2] = 0.0f;
            Param[3] = 0.0f;

            // While a resize preview is active (nonzero VirtualSize), the preview vertices and
            // size are used. imageVertex can still be null before the first preview, so vertex is
            // the fallback.
            Vector3[] imageVertex_tmp = VirtualSize.Length == 0 ? Vertexes : imageVertex;
            Vector3 DW3D_tmp = VirtualSize.Length == 0 ? ModelSize : VirtualSize;

            if (imageVertex_tmp == null)
                imageVertex_tmp = Vertexes;

            // The incoming value is overridden, so this method always tries to bind the texture in
            // image mode.
            OmitMode = false;
            if (DrawMode == ModelDrawMode.eDrawShadow)
            {
                return;
            }

            GL.PushMatrix();
                GL.Translate(VirtualLocation);
                OpenTK.Matrix4 rm = OpenTK.Matrix4.CreateFromQuaternion(ModelRotation);
                GL.MultMatrix(ref rm);

                // The current colour is red when selected, blue when hovered and black otherwise,
                // and it stays current for the frame drawing below.
                if (gIsSelected == true)
                {
                    GL.Color3(1.0f, 0.1f, 0.1f);
                }
                else if (gIsHovered == true)
                {
                    GL.Color3(0.1f, 0.1f, 1.0f);
                }
                else
                {
                    GL.Color3(Color.Black);
                }

                // In selection mode only the name ID and the geometry from DrawPickArea are emitted,
                // with no colour or texture state.
                if (eDrawOperation == ModelDrawOperation.eOperationSelect)
                {
                    GL.PushName(mSelectName);
                    DrawPickArea();
                    GL.PopName();
                }
                else
                {
                    GL.Disable(EnableCap.Lighting);

                    // The frame is drawn when the board is selected or hovered even if
                    // FrameVisibled is off.
                    if ((gIsSelected || gIsHovered || (FrameVisibled == true)))// 칼라판넬
                    {
                        // Line widths are 2.0 when hovered, 1.5 when selected and 1.0 otherwise;
                        // in outline mode the width already set is kept.
                        if (DrawMode != ModelDrawMode.eDrawOutLine)
                        {
                            if (gIsHovered == true)
                            {
                                GL.LineWidth(2.0f);
                            }
                            else if (gIsSelected == true)
                            {
                                GL.LineWidth(1.5f);
                            }
                            else
                            {
                                GL.LineWidth(1.0f);
                            }
                        }

                        // The frame uses the committed Vertexes, not the preview vertices.
                        MakeModelList(true, ref Vertexes, Faces);
                    }

                    GL.Disable(EnableCap.Lighting);
                    GL.Disable(EnableCap.Normalize);
                    GL.Disable(EnableCap.Blend);

                    //여기서부터 텍스쳐링 실시**************************
                    if (ImageMode == true)
                    {
                        // Offsets 0.0001 along local Y so the image sits just off the board's
                        // face.
                        GL.Translate(0, 0.0001f, 0);
                        bool isCreateTextureSuccess = true;
                        if (OmitMode == false)
                        {
                            if (TextureChange == true)
                            {
                                // If the build fails, texturing is disabled and the front face is
                                // drawn in BackColor.
                                isCreateTextureSuccess = CreateTextTexture();
                            }
                            if (isCreateTextureSuccess)
                            {
                                GL.Enable(EnableCap.Texture2D);
                                GL.BindTexture(TextureTarget.Texture2D, tmpTID);
                                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureBorderColor, Param);
                                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.ClampToEdge);
                                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.ClampToEdge);
                                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
                                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
                                GL.Color3(System.Drawing.Color.White);
                            }
                            else
                            {
                                GL.Disable(EnableCap.Texture2D);
                                GL.Color3(BackColor);
                            }
                        }
                        else
                        {
                            GL.Color3(BackColor);
                        }

                        // Front face uses vertices 1, 0, 4 and 5 with texture corners (0,0),
                        // (0,1), (1,1) and (1,0), so the whole image is stretched over the face
                        // whatever its pixel size.
                        GL.Begin(PrimitiveType.TriangleFan);
                        GL.Normal3(GeometryMath.GetNormal(imageVertex_tmp[1], imageVertex_tmp[0], imageVertex_tmp[4]));
                        GL.TexCoord2(0.0f, 0.0f);
                        GL.Vertex3(imageVertex_tmp[1]);
                        GL.TexCoord2(0.0f, 1.0f);
                        GL.Vertex3(imageVertex_tmp[0]);
                        GL.TexCoord2(1.0f, 1.0f);
                        GL.Vertex3(imageVertex_tmp[4]);
                        GL.TexCoord2(1.0f, 0.0f);
                        GL.Vertex3(imageVertex_tmp[5]);
                        GL.End();

                        if (OmitMode != true && isCreateTextureSuccess)
                        {
                            GL.Disable(EnableCap.Texture2D);
                        }

                        // anti texture
                        GL.Color3(this.BackColor);
                        // Back face (vertices 3, 2, 6 and 7) is always plain BackColor with
                        // texturing off, so the image shows on one side only.
                        GL.Begin(PrimitiveType.TriangleFan);
                        GL.Normal3(GeometryMath.GetNormal(imageVertex_tmp[3], imageVertex_tmp[2], imageVertex_tmp[6]));
                        GL.Vertex3(imageVertex_tmp[3]);
                        GL.Vertex3(imageVertex_tmp[2]);
                        GL.Vertex3(imageVertex_tmp[6]);
                        GL.Vertex3(imageVertex_tmp[7]);
                        GL.End();
                    }
                    else
                    {
                        // Text mode: with BackColorMode on, both faces are filled with BackColor
                        // before the glyphs are drawn over them.
                        if (BackColorMode == true)
                        {
                            GL.Color3(BackColor);

                            GL.Begin(PrimitiveType.TriangleFan);
                            GL.Normal3(GeometryMath.GetNormal(imageVertex_tmp[1], imageVertex_tmp[0], imageVertex_tmp[4]));
                            GL.Vertex3(imageVertex_tmp[1]);
                            GL.Vertex3(imageVertex_tmp[0]);
                            GL.Vertex3(imageVertex_tmp[4]);
                            GL.Vertex3(imageVertex_tmp[5]);
                            GL.End();

                            GL.Begin(PrimitiveType.TriangleFan);
                            GL.Normal3(GeometryMath.GetNormal(imageVertex_tmp[3], imageVertex_tmp[2], imageVertex_tmp[6]));
                            GL.Vertex3(imageVertex_tmp[3]);
                            GL.Vertex3(imageVertex_tmp[2]);
                            GL.Vertex3(imageVertex_tmp[6]);
                            GL.Vertex3(imageVertex_tmp[7]);
                            GL.End();
                        }

                        GL.Translate(0, 0.0001f, 0);
                        // Face culling is off while the glyphs are drawn and is switched back on
                        // after the text loop.
                        GL.Disable(EnableCap.CullFace);

                        GL.Color3(ForeColor);
                        // Text fit: the nominal scale is FontSizePt/1000, and iLenY adds 0.05 for
                        // each scaleList entry plus one to the outline height. Width is checked
                        // against board Z and height against X. With FontSizePt 60, imageSize
                        // (4,1) and one line, iLenY is 1.1, and on the 0.2 by 0.3 board 0.24 < 0.3
                        // keeps 0.06. With Z shrunk to 0.2, the scale becomes min(0.2/4, 0.2/1.1)
                        // = 0.05.
                        double DLabelSize = (double)FontSizePt / 1000.0;
                        float iLenY = imageSize.Y + ((scaleList != null ? scaleList.Count : 0) + 1) * 0.05f;
                        if (DW3D_tmp.Z < (imageSize.X * DLabelSize) || (DW3D_tmp.X < (iLenY * DLabelSize)))
                        {
                            double DloadRatio1 = (double)(DW3D_tmp.Z / imageSize.X);
                            double DloadRatio2 = (double)(DW3D_tmp.X / iLenY);
                            DLabelSize = DloadRatio1 < DloadRatio2 ? DloadRatio1 : DloadRatio2;
                        }
                        // Y scale stays 1 because the board is flat in local Y. The two rotations
                        // map glyph X onto board −Z and glyph Y onto board −X, so the text lies in
                        // the board's plane.
                        GL.Scale(DLabelSize, (double)1, DLabelSize);
                        GL.Rotate(90, Vector3.UnitY);
                        GL.Rotate(-90, Vector3.UnitX);
                        // Centres the block by moving back half the width along glyph X and half
                        // of iLenY along glyph Y.
                        GL.Translate(new Vector3(-imageSize.X / 2, -iLenY / 2.0f, 0));
                        // Needs scaleList to hold at least one entry. Each '\n' moves to the next
                        // entry, so scaleList needs one entry per line, built by ResetText from
                        // the same mText.
                        GL.Translate(scaleList[0].X, scaleList[0].Y, 0);
                        // Index of the scaleList entry whose offset is currently applied.
                        int LineIndex = 0;
                        for (int i = 0; i < mText.Length; i++)
                        {
                            if ((mText[i] != '\r') && (mText[i] != '\n'))
                            {
                                // Display list IDs run parallel to the characters: base_id + i
                                // draws character i, so '\r' and '\n' still use up an ID. The
                                // count passed to GL.DeleteLists elsewhere is mText.Length
                                // for this reason.
                                GL.CallList((int)(base_id + i));
                            }
                            else if (mText[i] == '\n')
                            {
                                // Undoes the current line's offset before applying the next one,
                                // so the offsets do not add up across lines.
                                GL.Translate(-scaleList[LineIndex].X, -scaleList[LineIndex].Y, 0);
                                LineIndex++;
                                GL.Translate(scaleList[LineIndex].X, scaleList[LineIndex].Y, 0);
                            }
                        }
                        GL.Enable(EnableCap.CullFace);
                    }
                    // object draw end

                    GL.Enable(EnableCap.Lighting);
                    GL.Enable(EnableCap.Normalize);
                    GL.Enable(EnableCap.Blend);

                }//eOperationSelect end
                GL.PopMatrix();
        }

        /// <summary>
        /// Fills the texture tmpTID, generating the ID on first use, and returns whether the upload
        /// ran. In image mode the source is, in order, the file at ImagePath, the Base64 copy, then
        /// the PictureNoImage resource. AspectRatio is set from the bitmap when loading succeeds.
        /// An exception while loading falls back to the resource, and if that also fails the
        /// current bitmap is cleared to BackColor. In text mode pText renders the text bitmap
        /// instead.
        /// </summary>
        public bool CreateTextTexture()
        {
            bool result = false;
            if (tmpTID == 0)
            {
                tmpTID = GL.GenTexture();
            }

            // Starting bitmap; the branches below replace it, and it is the one cleared to
            // BackColor if nothing else loads.
            Bitmap bmp = new Bitmap(100, 100);
            try
            {
                try
                {
                    if (ImageMode == false)
                    {
                        Font fnt = new Font(FontFamily, FontSizePt, FontStyle);
                        SolidBrush brush = new SolidBrush(ForeColor);
                        pText.CreateTextTexture(mText, fnt, out bmp, ForeColor, BackColor, BackColor, new System.Windows.Point(1, 1), 5);
                    }
                    else
                    {
                        // A file that exists wins over the stored copy, and its raw bytes are
                        // re-encoded into ImageBase64 on each load, so the serialised object keeps
                        // the image if the file later disappears.
                        if (File.Exists(ImagePath))
                        {
                            bmp = new Bitmap(ImagePath);

                            FileStream fs = new FileStream(ImagePath, FileMode.Open, FileAccess.Read);
                            byte[] buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, (int)fs.Length);
                            fs.Close();

                            MemoryStream ms = new MemoryStream();
                            // leaveOpen true keeps ms usable after the deflate stream closes;
                            // closing cs flushes the final compressed block, so ToArray has to
                            // come after Close.
                            System.IO.Compression.DeflateStream cs = new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionMode.Compress, true);
                            cs.Write(buffer, 0, buffer.Length);
                            cs.Close();
                            byte[] compressResult = ms.ToArray();
                            ms.Close();

                            ImageBase64 = Convert.ToBase64String(compressResult);
                        }
                        else if (ImageBase64.Length != 0)
                        {
                            byte[] compressResult = Convert.FromBase64String(ImageBase64);
                            byte[] buffer = new byte[1024];
                            MemoryStream ms = new MemoryStream(compressResult);
                            MemoryStream target = new MemoryStream();
                            System.IO.Compression.DeflateStream cs = new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionMode.Decompress);

                            // Inflates in 1 KB chunks until Read returns 0, then decodes the
                            // recovered file bytes as an image.
                            while (true)
                            {
                                int size = cs.Read(buffer, 0, buffer.Length);
                                if (size == 0) break;
                                target.Write(buffer, 0, size);
                            }
                            cs.Close();
                            compressResult = target.ToArray();

                            bmp = new Bitmap((Image)new ImageConverter().ConvertFrom(compressResult));
                        }
                        else
                            bmp = new Bitmap(ResourceImage.PictureNoImage);
                        // Width over height of the loaded bitmap; 800×600 gives about 1.333.
                        AspectRatio = (float)bmp.Width / (float)bmp.Height;
                    }
                }
                catch
                {
                    // Any loading failure, including a corrupt file or bad Base64, ends up on the
                    // placeholder resource.
                    try
                    {
                        bmp = new Bitmap(ResourceImage.PictureNoImage);
                    }
                    catch
                    {
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            g.Clear(BackColor);
                        } 
                    }
                }
                // Locked as 32bpp ARGB, whose byte order in memory is B, G, R, A, which is why
                // Bgra is the upload format below.
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                GL.BindTexture(TextureTarget.Texture2D, tmpTID);
                // Uploaded at the bitmap's own size as level 0 only, with no mipmaps.
                GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, data.Width, data.Height, 0, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);

                bmp.UnlockBits(data);
                result = true;
            }
            catch
            {
                // A failed upload clears ImagePath, so the next attempt takes the image from
                // ImageBase64 or the resource.
                result = false;
                ImagePath = "";
            }
            finally
            {
                // The bitmap is always disposed; after TexImage2D, GL holds its own copy of the
                // pixels.
                bmp.Dispose();
            }

            // Cleared even on failure, so Draw does not retry every frame; set TextureChange again
            // to reload.
            TextureChange = false;

            return result;
        }
    }
}
