/*
 * Renders text for an OpenGL view in four ways: as per-character outline display lists built
 * through WGL along with their measured size, as a GDI+ bitmap uploaded as a 2D texture, as a
 * wireframe of one tessellated glyph outline, and as bitmap display lists for 256 character codes
 * called from an encoded string. The WGL and GDI paths need a device context set through hDC first
 * and return early while it is zero. The outline and bitmap-font paths reserve display list names
 * with GL.GenLists, so a current GL context is needed on the calling thread. TextOutAlphabet draws
 * only after GenarateFontAlphabet has succeeded, because fontOffset stays zero otherwise.
 */
namespace telvoVia
{
    using OpenTK;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;
    using OpenTK.Graphics.OpenGL;
    using Manipulation;

    /// <summary>
    /// Keeps state across calls: the device context, the cached tessellation drawn by
    /// CreateTextPolygon, and the first list name of the bitmap font.
    /// </summary>
    public class TextModel
    {
        #region Member Variables

        /// <summary>
        /// Device context used by every GDI and WGL call here; it stays zero until hDC is set, and
        /// the methods that need it then return early.
        /// </summary>
        private IntPtr deviceContext;
        /// <summary>
        /// Passed as the format argument of wglUseFontOutlines for every character.
        /// </summary>
        private const int BASE_CURVE_POLL     = 1;
        /// <summary>
        /// Cleared by the first CreateTextPolygon call, so the glyph is built and tessellated once
        /// and later calls only redraw the cached triangles.
        /// </summary>
        private bool first_letter  = true;
        /// <summary>
        /// Vertices from the tessellator, read through triangle_indices, whose entries come in
        /// groups of three per triangle.
        /// </summary>
        private IList<Vector4> triangles;
        private IList<int> triangle_indices;
        /// <summary>
        /// First display list name of the 256-entry bitmap font; zero means no font was built, and
        /// TextOutAlphabet then draws nothing.
        /// </summary>
        private uint fontOffset;

        #endregion Member Variables

        #region Windows API

        /// <summary>
        /// Indices accepted by GetStockObject; NULL_BRUSH and HOLLOW_BRUSH share the value 5.
        /// </summary>
        public enum StockObjects
        {
            WHITE_BRUSH = 0,
            LTGRAY_BRUSH = 1,
            GRAY_BRUSH = 2,
            DKGRAY_BRUSH = 3,
            BLACK_BRUSH = 4,
            NULL_BRUSH = 5,
            HOLLOW_BRUSH = 5,
            WHITE_PEN = 6,
            BLACK_PEN = 7,
            NULL_PEN = 8,
            OEM_FIXED_FONT = 10,
            ANSI_FIXED_FONT = 11,
            ANSI_VAR_FONT = 12,
            SYSTEM_FONT = 13,
            DEVICE_DEFAULT_FONT = 14,
            DEFAULT_PALETTE = 15,
            SYSTEM_FIXED_FONT = 16,
            DEFAULT_GUI_FONT = 17,
            DC_BRUSH = 18,
            DC_PEN = 19,
        }

        /// <summary>
        /// Filled by wglUseFontOutlines for one character; the sequential layout keeps the black
        /// box size, origin point and X and Y advance in the order the native struct uses.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct GLYPHMETRICSFLOAT
        {
            public float gmfBlackBoxX;
            public float gmfBlackBoxY;

            public POINTFLOAT gmfptGlyphOrigin;
            public float gmfCellIncX;

            public float gmfCellIncY;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct POINTFLOAT
        {
            public float x;

            public float y;
        }

        [DllImport("opengl32.dll", EntryPoint = "wglUseFontBitmaps", CharSet = CharSet.Unicode)]
        public static extern bool wglUseFontBitmaps(IntPtr hdc, int start, int count, uint listbase);

        [DllImport("opengl32.dll", EntryPoint = "wglUseFontBitmapsW", CharSet = CharSet.Unicode)]
        public static extern bool wglUseFontBitmapsW(IntPtr param0, uint param1, uint param2, uint param3);

        /// <summary>
        /// The metrics of one character are written into the ref argument, so callers pass one
        /// array element per character.
        /// </summary>
        [DllImport("opengl32", EntryPoint = "wglUseFontOutlines", CharSet = CharSet.Unicode)]
        public static extern bool wglUseFontOutlines(IntPtr hdc, int first, int count, uint listBase, float deviation, float extrusion, int format, ref GLYPHMETRICSFLOAT glyphMetrics);

        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr bmp);

        /// <summary>
        /// LOGFONT is a class, so LPStruct marshaling passes a pointer to its fields.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "CreateFontIndirect", CharSet = CharSet.Unicode)]
        public static extern IntPtr CreateFontIndirect([In][MarshalAs(UnmanagedType.LPStruct)]LOGFONT lplf);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr handle);

        [DllImport("gdi32.dll", EntryPoint = "GetStockObject")]
        public static extern IntPtr GetStockObject(StockObjects fnObject);

        #endregion Windows API

        #region Properties
        /// <summary>
        /// Write-only; it must be set before the outline and bitmap-font methods do any work.
        /// </summary>
        public IntPtr hDC
        {
            set { deviceContext = value; }
        }
        #endregion Properties

        // Create Font
        public void TextOutline(string text, Font font, ref PointF textSize, ref float offset, out uint listBase)
        {
            // Builds one outline list per character at listBase + i and reports the size:
            // textSize.X sums the advances, textSize.Y is the tallest ascent above the origin plus
            // the deepest descent below it, and offset is that descent. Example: origin Y 0.7 and
            // 0.6 with black box heights 0.9 and 0.6 give descents 0.2 and 0, so Y is 0.9 and
            // offset is 0.2.
            if (deviceContext == IntPtr.Zero)
            {
                // A zero listBase tells the caller no lists were made; textSize and offset keep
                // their incoming values.
                listBase = 0;
                return;
            }

            // Zero deviation and zero extrusion are passed for every character.
            float deviation = 0f;
            float extrusion = 0f;
            float textWidth = 0;
            float textHeight = 0;
            float underHeight = 0;
            float textUnderHeight = 0;

            // Reserves a contiguous block of text.Length names, so character i maps to listBase +
            // i.
            listBase = (uint)GL.GenLists(text.Length);//create empty lists

            // ToHfont creates a GDI font handle for the outline calls below; SelectObject returns
            // the object it replaces.
            IntPtr oldScreenFont = SelectObject(deviceContext, font.ToHfont());
            try
            {
                GLYPHMETRICSFLOAT[] metric = new GLYPHMETRICSFLOAT[text.Length];

                for (int i = 0; i < text.Length; ++i)
                {
                    // Each call builds the list for one character code; a failure throws with a
                    // resource message, and the finally block still runs.
                    if (!wglUseFontOutlines(deviceContext, (text[i]), 1, (uint)((long)listBase + i), deviation, extrusion, BASE_CURVE_POLL, ref metric[i]))
                    {
                        throw new Exception((string)telvoVia.Properties.Resources.StringLookup.GetResourceString06());
                    }
                    // textWidth is accumulated by each char width, textHeight and textUnderHeight keep the maximum
                    textWidth += metric[i].gmfCellIncX;
                    if (textHeight < metric[i].gmfptGlyphOrigin.y)
                    {
                        textHeight = metric[i].gmfptGlyphOrigin.y;
                    }
                    // Descent below the origin: the black box height minus the part that lies
                    // above the origin.
                    underHeight = metric[i].gmfBlackBoxY - metric[i].gmfptGlyphOrigin.y;
                    if (textUnderHeight < underHeight)
                    {
                        textUnderHeight = underHeight;
                    }
                }

                textSize.X = textWidth;
                textSize.Y = textHeight + textUnderHeight;
                offset = textUnderHeight;
            }
            // making information about the whole string size is finished

            finally
            {
                // winapi
                SelectObject(deviceContext, GetStockObject(StockObjects.WHITE_BRUSH));
                DeleteObject(oldScreenFont);
            }
        }

        public void TextOutline(string text, Font font, ref PointF textSize, ref List<PointF> offsets, out uint listBase)
        {
            // Multi-line variant: builds a list for each character except '\r' and '\n', measures
            // each line, and returns one offset per line plus the overall size. Lines split on
            // '\n' and '\r' is ignored, so \n and \r\n endings give the same layout.
            if (deviceContext == IntPtr.Zero)
            {
                listBase = 0;
                return;
            }
            // offsets must be non-null; it is emptied so that its final count equals the number of
            // lines, which is the count of '\n' plus one.
            offsets.Clear();
            // These two zeros are passed as the deviation and extrusion of every outline call.
            float offset_x = 0f;
            float offset_y = 0f;

            float textWidth = 0;
            float textHeight = 0;
            float maxHeight = 0;
            float baseline = 0 ;

            LineInfo line_info = null;
            List<LineInfo> lines = new List<LineInfo>();

            // Names are reserved for every character, so '\r' and '\n' positions get names whose
            // lists stay empty, and index i still maps to listBase + i.
            listBase = (uint)GL.GenLists(text.Length);//create empty lists

            IntPtr oldScreenFont = SelectObject(deviceContext, font.ToHfont());
            try
            {
                // the array size is the same because no beginnings or endings are disregarded
                // it could be disregarded the empty spaces, though this is more simple
                GLYPHMETRICSFLOAT[] metric = new GLYPHMETRICSFLOAT[text.Length];

                for (int i = 0; i < text.Length; ++i)
                {
                    // Skipped characters leave their metric entry all zero, so they add nothing to
                    // the widths or heights in the loops below.
                    if (text[i] != '\r' && text[i] != '\n')
                    {
                        if (!wglUseFontOutlines(deviceContext, (text[i]), 1, (uint)((long)listBase + i), offset_x, offset_y, BASE_CURVE_POLL, ref metric[i]))
                        {
                            throw new Exception((string)telvoVia.Properties.Resources.StringLookup.GetResourceString06());
                        }
                    }
                }

                //calculate height of the text
                textWidth = 0;
                textHeight = 0;

                for (int i = 0; i < text.Length; ++i)
                {
                    // maxHeight, the tallest black box in the whole text, becomes the height of
                    // any '\n'-closed line with no ascent, such as an empty line between two '\n'.
                    if (maxHeight < metric[i].gmfBlackBoxY)
                    {
                        maxHeight = metric[i].gmfBlackBoxY;
                    }
                }

                //to calculate height we should calculate length of each line
                for (int i = 0; i < text.Length; ++i)
                {
                    //remove \r character
                    if (text[i] == '\r')
                        continue;

                    //on \n character we should push informations to line_info, and initialize info's
                    if (text[i] == '\n')
                    {
                        // A '\n' closes the current line; the '\n' itself then falls through to
                        // the accumulation below with zero metrics and adds nothing.
                        line_info = new LineInfo();
                        line_info.lineWidth = textWidth;
                        line_info.lineBase = baseline;
                        // textHeight is zero only when no glyph in the line rose above the origin,
                        // for example on an empty line.
                        if (textHeight == 0)
                        {
                            line_info.lineHeight = maxHeight;
                        }
                        else
                        {
                            line_info.lineHeight = textHeight + baseline;
                        }

                        lines.Add(line_info);
                        textWidth = 0;
                        baseline = 0;
                        textHeight = 0;
                    }

                    textWidth += metric[i].gmfCellIncX;
                    // Per line, the width sums the advances, textHeight keeps the largest ascent
                    // and baseline keeps the largest descent below the origin.
                    if (textHeight < metric[i].gmfptGlyphOrigin.y)
                    {
                        textHeight = metric[i].gmfptGlyphOrigin.y;
                    }
                    if (baseline < (metric[i].gmfBlackBoxY - metric[i].gmfptGlyphOrigin.y))
                    {
                        baseline = metric[i].gmfBlackBoxY - metric[i].gmfptGlyphOrigin.y;
                    }
                }

                // The text after the last '\n', possibly empty, forms the final line; it gets no
                // maxHeight fallback, so an empty final line has height zero.
                line_info = new LineInfo();
                line_info.lineWidth = textWidth;
                line_info.lineHeight = textHeight + baseline;
                line_info.lineBase = baseline;
                lines.Add(line_info);

                //calculate text size
                textSize.Y = 0;
                textSize.X = 0;
                foreach (var line_i in lines)
                {
                    // The overall height is the sum of the line heights and the overall width is
                    // that of the widest line; the 0.05 gaps used for offsets are not included.
                    textSize.Y += line_i.lineHeight;
                    if (textSize.X < line_i.lineWidth)
                    {
                        textSize.X = line_i.lineWidth;
                    }
                }

                // for each line we calculate offset, iterator for accumulator
                for (int i = 0; i < lines.Count; ++i)
                {
                    //line offset y
                    float offset_y1 = lines[i].lineBase + 0.05f;//get height
                    // offset_y1 starts from this line's descent plus a 0.05 gap and adds each
                    // later line's height plus 0.05, so the first line gets the largest Y.
                    // offset_x1 is minus the summed widths of all earlier lines. Example: widths 3
                    // and 2, heights 1.2 and 1.0, descents 0.2 and 0.3 give offsets (0, 1.3) and
                    // (-3, 0.35), and textSize (3, 2.2).
                    float offset_x1 = 0f;//get width

                    //y offset counted from last row to i+1 row
                    for (int j = i+1; j < lines.Count; ++j)
                    {
                        offset_y1 += lines[j].lineHeight + 0.05f;
                    }

                    //x offset counted from first row to i-1 row
                    if (i != 0)
                    {
                        for (int j = 0; j < i; ++j)
                        {
                            offset_x1 -= lines[j].lineWidth;
                        }
                    }
                    //push offset into vector
                    offsets.Add(new PointF(offset_x1, offset_y1));
                }

                // making information about the whole string size is finished
            }

            finally
            {
                // winapi
                SelectObject(deviceContext, GetStockObject(StockObjects.WHITE_BRUSH));
                DeleteObject(oldScreenFont);
            }
        }
    #region BmpText

        /// <summary>
        /// Create new bitmap with aligned text strings
        /// </summary>
        /// <param name="text">text for generate new image</param>
        /// <param name="font">font type and size for image string</param>
        public void CreateTextTexture(string text, Font font, out Bitmap bmp, Color ForeColor, Color BackColor, Color EdgeColor, System.Windows.Point dpi_scale, int margin = 5)
        {
            // The bitmap is 2% larger than the measured text plus a margin on every side, while
            // the edge rectangle uses the unenlarged size. Example: a measured width of 250 at
            // dpi_scale.X 1.25 gives 200 logical pixels, a bitmap width of (int)(204 + 10) = 214,
            // and a rectangle width of 209 with margin 5.
            double bmp_increase_factor = 1.02;
            // Measuring needs a Graphics, so one is taken from a 100x100 scratch bitmap; the
            // result is in device pixels and is divided by the DPI scale to get the logical size.
            var textSize = System.Windows.Forms.TextRenderer.MeasureText(Graphics.FromImage(new Bitmap(100, 100)), text, font);
            var text_width = (int)(textSize.Width / dpi_scale.X);
            var text_height = (int)(textSize.Height / dpi_scale.Y);

            bmp = new Bitmap((int)(text_width * bmp_increase_factor + margin * 2), (int)(text_height * bmp_increase_factor + margin * 2));

            bmp.MakeTransparent();
            var gr = Graphics.FromImage(bmp);
            var pen = new Pen(EdgeColor);

            gr.Clear(BackColor);

            // The -1 keeps the right and bottom edges inside the area, because a one-pixel outline
            // of width w covers w + 1 pixels.
            gr.DrawRectangle(pen, new Rectangle(0, 0, text_width + margin * 2 - 1, text_height + margin * 2 - 1));
            gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            var sb = new SolidBrush(ForeColor);
            
            // Drawing is scaled down by the DPI factor, so the font renders at its device size and
            // lands in the logical bitmap; the origin is margin times the scale, truncated, for
            // example (int)(5 * 1.25) = 6, which maps to 4.8 pixels.
            gr.ScaleTransform(1f / (float)dpi_scale.X, 1f / (float)dpi_scale.Y);
            
            gr.DrawString(text, font, sb, (float)(int)(margin * dpi_scale.X), (float)(int)(margin * dpi_scale.Y));
            // The brush, pen and Graphics are disposed here; the bitmap goes to the caller through
            // the out parameter.
            sb.Dispose();
            pen.Dispose();
            gr.Dispose();
        }

        /// <summary>
        /// Create new bitmap with aligned text strings
        /// </summary>
        /// <param name="font">font type and size for image string</param>
        public void CreateBindTextTexture(TextTextureInfo texture_info, Font font, Color fore_color, Color back_color, Color edge_color, System.Windows.Point dpi_scale, int margin)
        {
            // An empty string returns before any GL call and leaves the old texture and size in
            // texture_info untouched.
            if (texture_info.Text.Length == 0)
                return;

            Bitmap bmp;
            CreateTextTexture(texture_info.Text, font, out bmp, fore_color, back_color, edge_color, dpi_scale, margin);
            // The using block disposes the bitmap once its pixels have been uploaded.
            using (bmp)
            {
                // Zero is the initial ID set by TextTextureInfo, so only a texture made earlier is
                // deleted before a new name replaces it.
                if (texture_info.TextureID > 0)
                    GL.DeleteTexture(texture_info.TextureID);

                texture_info.TextureID = GL.GenTexture();
                // The new texture stays bound after the method returns.
                GL.BindTexture(TextureTarget.Texture2D, texture_info.TextureID);

                // Format32bppArgb stores each pixel in memory as blue, green, red, alpha, which is
                // why the upload below names Bgra.
                var data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);


                GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, data.Width, data.Height, 0,
                              OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);

                // TexImage2D has already copied the pixels, so the lock can be released.
                bmp.UnlockBits(data);

                // The recorded size includes the margins and the 2% enlargement from
                // CreateTextTexture.
                texture_info.TextureWidth = bmp.Width;
                texture_info.TextureHeight = bmp.Height;
            }
        }

        #endregion BmpText

        /// <summary>
        /// В текущей реализации матрица модели должна быть уже подготовлена ранее. С данным методом связан класс _2xTesselator.
        /// </summary>
        public void CreateTextPolygon()
        {
            // The typeface is loaded from a URI held in resources on every call, though its
            // outline is read only on the first call.
            System.Windows.Media.GlyphTypeface typeface = new System.Windows.Media.GlyphTypeface(new Uri((string)telvoVia.Properties.Resources.StringLookup.GetResourceString05()));

            // Only this one character is outlined and tessellated.
            char symbol = 'A';
            ushort glyphIndex;

            // Number of points each cubic curve piece is flattened into.
            int BEZIER_POINT_COUNT = 10;

            var polygon_lst = new List<List<Vector3>>();

            // The 0.1 scale applies between PushMatrix and PopMatrix, so the caller's matrix is
            // restored at the end.
            GL.PushMatrix();
            GL.Scale(0.1, 0.1, 0.1);

            if (first_letter)
            {
                first_letter = false;

                //key -> char, value -> glygh
                typeface.CharacterToGlyphMap.TryGetValue(symbol, out glyphIndex);

                // If the character is missing from the map, TryGetValue leaves glyphIndex at 0 and
                // glyph 0 is outlined. The outline uses em size 12 for both rendering and hinting
                // and is turned into figures of segments.
                var pathGeometry = typeface.GetGlyphOutline(glyphIndex, 12, 12).GetOutlinedPathGeometry();

                foreach (var figure in pathGeometry.Figures)
                {
                    var contour = new List<Vector3>();

                    // Y is negated on every point to flip the downward Y axis of WPF geometry to
                    // the upward axis of OpenGL; each figure starts its own contour with its start
                    // point.
                    contour.Add(new Vector3((float)figure.StartPoint.X, (float)figure.StartPoint.Y * -1, 0));

                    foreach (var segment in figure.Segments)
                    {
                        // Segment kinds are matched in turn and each branch moves on to the next
                        // segment; segments of any other kind add no points.
                        if (segment is System.Windows.Media.PolyBezierSegment)
                        {
                            var polybezier = (System.Windows.Media.PolyBezierSegment)segment;
                            // The last point already in the contour is the start of the first
                            // curve, so it is not added again.
                            var start = contour[contour.Count - 1];
                            Vector3 cP1 = new Vector3();
                            Vector3 cP2 = new Vector3();
                            Vector3 end = new Vector3();
                            int point_no = 0;
                            foreach (var p1 in polybezier.Points)
                            {
                                // The points come in groups of three, two control points and then
                                // an end point; each end point triggers flattening and becomes the
                                // next start. Example: six points give two curves of 10 added
                                // points each.
                                if (point_no % 3 == 0)
                                    cP1 = new Vector3((float)p1.X, (float)p1.Y * -1, 0);
                                if (point_no % 3 == 1)
                                    cP2 = new Vector3((float)p1.X, (float)p1.Y * -1, 0);
                                if (point_no % 3 == 2)
                                {
                                    end = new Vector3((float)p1.X, (float)p1.Y * -1, 0);
                                    CalculateBazierContour(BEZIER_POINT_COUNT, start, end, cP1, cP2, contour);
                                    start = end;
                                }
                                point_no++;
                            }
                            continue;
                        }
                        if (segment is System.Windows.Media.BezierSegment)
                        {
                            var beziersegment = (System.Windows.Media.BezierSegment)segment;
                            var start = contour[contour.Count - 1];
                            var cP1 = new Vector3((float)beziersegment.Point1.X, (float)beziersegment.Point1.Y * -1, 0);
                            var cP2 = new Vector3((float)beziersegment.Point2.X, (float)beziersegment.Point2.Y * -1, 0);
                            var end = new Vector3((float)beziersegment.Point3.X, (float)beziersegment.Point3.Y * -1, 0);
                            CalculateBazierContour(BEZIER_POINT_COUNT, start, end, cP1, cP2, contour);
                            continue;
                        }
                        if (segment is System.Windows.Media.PolyLineSegment)
                        {
                            var polylinesegment = (System.Windows.Media.PolyLineSegment)segment;
                            foreach (var p1 in (polylinesegment).Points)
                                contour.Add(new Vector3((float)p1.X, (float)p1.Y * -1, 0));
                            continue;
                        }
                        if (segment is System.Windows.Media.LineSegment)
                        {
                            var lineSegment = (System.Windows.Media.LineSegment)segment;
                            contour.Add(new Vector3((float)lineSegment.Point.X, (float)lineSegment.Point.Y * -1, 0));
                        }

                    }
                    polygon_lst.Add(contour);
                }

                // Each figure becomes one contour of a single tessellated polygon.
                _2xTesselator tess = new _2xTesselator();
                //Tesselation
                tess.BeginPolygon();
                foreach (var contour in polygon_lst)
                {
                    tess.BeginContour();
                    int vertex_no = 0;
                    foreach (var vertex in contour)
                    {
                        // Every later vertex equal to the contour's first one is skipped, so the
                        // start point reaches the tessellator once and a closing point repeating
                        // it does not.
                        if (vertex_no++ == 0 || vertex != contour[0])
                            tess.AddVertex(vertex);
                    }
                    tess.EndContour();
                }

                tess.EndPolygon();
                tess.PrintVertices();
                tess.PrintIndicies();

                this.triangles = new List<Vector4>();
                this.triangle_indices = new List<int>();
                // The cache takes the tessellator's own lists, and later calls draw from them
                // without rebuilding.
                this.triangles = tess.Vertex;
                this.triangle_indices = tess.Indices;
            }

            if (triangles != null || triangle_indices != null)
            {
                // Each group of three indices is one triangle, drawn as a line strip that repeats
                // its first vertex, giving a wireframe; the vertices are emitted in reverse of the
                // stored index order, and one or two leftover indices are dropped by the integer
                // division.
                for (int i = 0; i < triangle_indices.Count / 3; i++)
                {
                    int index3 = triangle_indices[i * 3];
                    int index2 = triangle_indices[i * 3 + 1];
                    int index1 = triangle_indices[i * 3 + 2];
                    GL.Begin(PrimitiveType.LineStrip);
                    GL.Vertex3(triangles[index1].X, triangles[index1].Y, triangles[index1].Z);
                    GL.Vertex3(triangles[index2].X, triangles[index2].Y, triangles[index2].Z);
                    GL.Vertex3(triangles[index3].X, triangles[index3].Y, triangles[index3].Z);
                    GL.Vertex3(triangles[index1].X, triangles[index1].Y, triangles[index1].Z);
                    GL.End();
                }
            }
            GL.PopMatrix();
        }

        private bool CalculateBazierContour(int steps, Vector3 start, Vector3 end, Vector3 cP1, Vector3 cP2, List<Vector3> contour)
        {
            // Evaluates the cubic curve by repeated linear interpolation: A, B and C lie on the
            // three control legs, D and E lie between them, and the result lies between D and E.
            // With steps 10, t runs from 0.1 to 1.0, so the last point equals end and start is not
            // added. Zero or negative steps add nothing, and the method always returns true.
            for (int step = 1; step <= steps; step++)
            {
                float changeValue = (1.0f / steps) * step;
                var A = new Vector3(start.X + ((cP1.X - start.X) * (changeValue)),
                        start.Y + ((cP1.Y - start.Y) * (changeValue)),
                        start.Z + ((cP1.Z - start.Z) * (changeValue)));
                var B = new Vector3(cP1.X + ((cP2.X - cP1.X) * (changeValue)),
                        cP1.Y + ((cP2.Y - cP1.Y) * (changeValue)),
                        cP1.Z + ((cP2.Z - cP1.Z) * (changeValue)));
                var C = new Vector3(cP2.X + ((end.X - cP2.X) * (changeValue)),
                        cP2.Y + ((end.Y - cP2.Y) * (changeValue)),
                        cP2.Z + ((end.Z - cP2.Z) * (changeValue)));
                var D = new Vector3(A.X + ((B.X - A.X) * (changeValue)),
                        A.Y + ((B.Y - A.Y) * (changeValue)),
                        A.Z + ((B.Z - A.Z) * (changeValue)));
                var E = new Vector3(B.X + ((C.X - B.X) * (changeValue)),
                        B.Y + ((C.Y - B.Y) * (changeValue)),
                        B.Z + ((C.Z - B.Z) * (changeValue)));
                var resultpoint = new Vector3(D.X + ((E.X - D.X) * (changeValue)),
                        D.Y + ((E.Y - D.Y) * (changeValue)),
                        D.Z + ((E.Z - D.Z) * (changeValue)));
                contour.Add(resultpoint);
            }
            return true;
        }

        #region Bitmap Font
        public void GenarateFontAlphabet(string fontname, int Height, int Weight)
        {
            // fontOffset is reset first, so any early return leaves TextOutAlphabet with nothing
            // to draw.
            fontOffset = 0;
            if (deviceContext == IntPtr.Zero)
                return;
            // 256 names cover every single-byte code from 0 to 255; GenLists returns 0 when it
            // cannot reserve them.
            int fontListBase = GL.GenLists(0x100);
            if (fontListBase == 0)
                return;
            LOGFONT FontInformation = new LOGFONT();
            // Height, weight and face name come from the caller; the other fields are zero, and
            // lfOrientation copies lfEscapement.
            FontInformation.lfHeight = Height;
            FontInformation.lfFaceName = fontname;
            FontInformation.lfWeight = Weight;
            FontInformation.lfWidth = 0;
            FontInformation.lfEscapement = 0;
            FontInformation.lfOrientation = FontInformation.lfEscapement;
            FontInformation.lfWeight = Weight;
            FontInformation.lfItalic = 0;
            FontInformation.lfUnderline = 0;
            FontInformation.lfStrikeOut = 0;
            FontInformation.lfCharSet = 0;
            FontInformation.lfOutPrecision = 0;
            FontInformation.lfClipPrecision = 0;
            FontInformation.lfQuality = 0;
            FontInformation.lfPitchAndFamily = 0;
            IntPtr NewFont = CreateFontIndirect(FontInformation);
            SelectObject(deviceContext, NewFont);
            // Bitmap lists are built for codes 0 to 255 into the reserved block; on failure the
            // block is freed and fontOffset ends at 0.
            if (!wglUseFontBitmaps(deviceContext, 0, 0x100, (uint)fontListBase))
            {
                GL.DeleteLists(fontListBase, 0x100);
                fontListBase = 0;
            }
            fontOffset = (uint)fontListBase;
        }

        /// <summary>
        /// The Following Routine Takes A Text String As Input And Prints It To The Screen In The Font
        /// We Created Earlier.
        /// </summary>
        public void TextOutAlphabet(string textstring)
        {
            // Returns without drawing when no font has been built or the string is empty.
            if ((fontOffset == 0) || (textstring.Length == 0))
                return;
            // The string is encoded into bytes with an encoding named in resources, and each byte
            // selects a list; ListBase shifts each byte b to list fontOffset + b.
            byte[] entity = Encoding.GetEncoding((string)telvoVia.Properties.Resources.StringLookup.GetResourceString04()).GetBytes(textstring);
            int length = textstring.Length;
            GL.ListBase(fontOffset);
            GL.CallLists(length, ListNameType.UnsignedByte, entity);
        }
        #endregion Bitmap Font

    }

    /// <summary>
    /// Size of one line of outline text: its width, its height and its depth below the baseline.
    /// </summary>
    public class LineInfo
    {
        public float lineWidth;
        public float lineHeight;
        /// <summary>
        /// Depth of the deepest glyph below the origin in the line; it is included in the height
        /// and starts the line's Y offset.
        /// </summary>
        public float lineBase;
    }

    /// <summary>
    /// The GDI LOGFONT passed to CreateFontIndirect.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public class LOGFONT
    {
        public int lfHeight;
        public int lfWidth;
        public int lfEscapement;
        public int lfOrientation;
        public int lfWeight;
        public byte lfItalic;
        public byte lfUnderline;
        public byte lfStrikeOut;
        public byte lfCharSet;
        public byte lfOutPrecision;
        public byte lfClipPrecision;
        public byte lfQuality;
        public byte lfPitchAndFamily;
        /// <summary>
        /// The face name is marshaled inline as 32 UTF-16 characters including the terminator, so
        /// longer names are cut short.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string lfFaceName;
    }

    /// <summary>
    /// Holds the GL texture name and size for one text string; CreateBindTextTexture replaces them
    /// each time it uploads.
    /// </summary>
    public class TextTextureInfo
    {       
        public int TextureID;
        public int TextureWidth;
        public int TextureHeight;
        public string Text;
        
        //конструктор
        public TextTextureInfo()
        {
            // TextureID 0 means there is no texture yet, so nothing is deleted on the first
            // upload; 100 is the size reported until then.
            TextureID = 0;
            TextureWidth = 100;
            TextureHeight = 100;
            Text = "";
        }
    }
}
