/*
 * Builds the scene export text and the square thumbnail image that goes inside it.
 * CaptureThumbnail renders the scene in capture mode, reads the frame back from OpenGL and scales
 * it to 256×256. It then shows the result in ThumbnailImage and keeps the GDI bitmap in
 * ThumbnailImage.Tag. ExportSceneData reads that Tag, encodes it as base64 and converts every
 * exportable scene object into a coloured mesh group in world coordinates. It then writes
 * everything between CaptureBalloon markers, with vertices shifted so the scene's X/Z centre is at
 * the origin. If CaptureThumbnail has not run yet, the export carries an empty image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Printing;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using OpenTK;
using OpenTK.Graphics.OpenGL;

using Microsoft.Win32;

namespace telvoVia
{
    public partial class MainWindow : Fluent.RibbonWindow
    {

       /// <summary>
       /// Returns the serialized scene, or an empty string when no visible object yields at least
       /// one triangle. Each qualifying object becomes one ColorMeshGroup: its world vertices,
       /// fan-triangulated face indices, flagged edge pairs and its Diffuse colour. The X/Z bounds
       /// of all qualifying objects are gathered along the way and used for centring.
       /// </summary>
       private string ExportSceneData()
        {
            // One entry per exported object, in SceneObjects order, which is also the order the
            // objects appear in the output.
            List<ColorMeshGroup> listGeo = new List<ColorMeshGroup>();
            List<Vector3> listVertex = new List<Vector3>();
            List<int> listPolygonVertexIndeix = new List<int>();
            List<int> listLineVertexIndeix = new List<int>();

            // The bounds start at the opposite extremes so the first object's extents replace
            // them. Only X and Z are tracked because centring shifts only those axes and keeps Y
            // as it is.
            float minX = float.MaxValue;
            float minZ = float.MaxValue;
            float maxX = float.MinValue;
            float maxZ = float.MinValue;
            Bitmap bitmap = ThumbnailImage.Tag as Bitmap;


            // Stays empty when no thumbnail has been captured, so the image section is then
            // written with the MIME prefix and no data.
            string base64 = "";
            if(bitmap != null)
            {
                // The bitmap is encoded by saving it to a fixed temp file name and reading all
                // bytes back. Each export overwrites the same file.
                String tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), CaptureBalloon.cdtemplateFileName);
                bitmap.Save(tempPath);
                System.IO.FileStream fs = new System.IO.FileStream(tempPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                Byte[] bytes = new Byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                fs.Close();

                base64 =  Convert.ToBase64String(bytes);
            }
            foreach (ModelObject it in SceneObjects)
            {
                ModelObject obj = new ModelObject();
                // Only types whose enum value is at or below eModelTypeBoolean are exported, and
                // only if they are on an active layer, not hidden and not a dummy.
                if( (int)it.ModelType <= (int)ModelType.eModelTypeBoolean && IsLayerActive(it.Layer) && !it.Hide  && !it.Dummy) 
                {
                    // New lists for each object, because each ColorMeshGroup is handed its own
                    // lists. Reusing them would merge the geometry of later objects into earlier
                    // groups.
                    listVertex = new List<Vector3>();
                    listPolygonVertexIndeix = new List<int>();
                    listLineVertexIndeix = new List<int>();
                    if (it.ModelType == ModelType.eModelTypePolygon)
                    {
                        PolygonModel poly = it as PolygonModel;
                        // The mesh is regenerated from the model name. A negative id means no
                        // mesh, and the object is skipped completely, so it does not count toward
                        // the bounds either.
                        poly.ListPolygon = MeshManager.GenerateModel(poly.ModelName);

                        if (poly.ListPolygon < 0)
                        {
                            continue;
                        }
                        MeshInfoItem item = MeshManager.GetItem(poly.ListPolygon);



                        obj = new ModelObject(it);
                        obj.SetPolygonFaceInfo(item.MeshVertex, item.MeshFaceInfo);
                    }
                    else if (it.ModelType == ModelType.eModelTypeBoolean)
                    {
                        BooleanObject boolean = (BooleanObject)it;

                        // The boolean result's vertices are copied into a new list before being
                        // passed to the export object.
                        List<Vector3> meshVert = new List<Vector3>();

                        foreach (var v in boolean.MeshVertex)
                        {
                            meshVert.Add(v);
                        }

                        obj = new ModelObject(it);
                        obj.SetPolygonFaceInfo(meshVert, boolean.MeshFaceInfo);
                    }
                    else
                    {

                        obj = new ModelObject(it);
                        // Other types get their faces from the outline, except DiyMaterial
                        // objects, which skip this call.
                        if(obj.ModelType != ModelType.eModelTypeDiyMaterial)
                            obj.SetOutlineFaceInfo();
                    }

                    // Positions are stored in world space and in vertex order, so the face indices
                    // below point straight into listVertex.
                    for (int i = 0; i < obj.VertexCount; ++i)
                    {
                        Vector3 worldVertex = obj.WorldVertex(i);

                        listVertex.Add(worldVertex);
                    }

                    for (int i = 0; i < obj.FaceCount; ++i)
                    {
                        FaceInfo face = obj.GetFace(i);
                        Polygon3 poly3 = new Polygon3();

                        // Each face is split as a fan from its first index. For indices [a,b,c,d]
                        // this gives (a,b,c) and (a,c,d), which is nVertex−2 triangles. A face
                        // with fewer than three indices adds nothing.
                        for (int j = 0; j < (face.indices.Count() - 2); ++j)
                        {
                            listPolygonVertexIndeix.Add(face.indices[0]);
                            listPolygonVertexIndeix.Add(face.indices[j + 1]);
                            listPolygonVertexIndeix.Add(face.indices[j + 2]);
                        }

                        // lines[j] == 1 marks the edge from vertex j to the next one, and the last
                        // vertex wraps to the first. With four vertices, j = 3 adds the edge (d,
                        // a).
                        for (int j = 0; j < face.nVertex; ++j)
                        {
                            if (face.lines[j] == 1)
                            {
                                int s = face.indices[j];
                                int e = 0;
                                if (j == face.nVertex - 1)
                                {
                                    e = face.indices[0];
                                }
                                else
                                {
                                    e = face.indices[j + 1];
                                }

                                listLineVertexIndeix.Add(s);
                                listLineVertexIndeix.Add(e);

                            }

                        }
                    }


                    // The bounds come from world-space minimum and maximum vertices. They are
                    // widened even for objects that end up with no triangles and are not added
                    // below.
                    float minWX = obj.GetWorldVertexMin(AxisType.eAxisX).X;
                    if (minWX < minX)
                    {
                        minX = minWX;
                    }

                    float minWZ = obj.GetWorldVertexMin(AxisType.eAxisZ).Z;
                    if (minWZ < minZ)
                    {
                        minZ = minWZ;
                    }

                    float maxWX = obj.GetWorldVertexMax(AxisType.eAxisX).X;
                    if (maxWX > maxX)
                    {
                        maxX = maxWX;
                    }

                    float maxWZ = obj.GetWorldVertexMax(AxisType.eAxisZ).Z;
                    if (maxWZ > maxZ)
                    {
                        maxZ = maxWZ;
                    }

                    // Objects that produced only edges and no triangles are left out of the
                    // export.
                    if (listPolygonVertexIndeix.Count > 0)
                    {
                        ColorMeshGroup newGeo = new ColorMeshGroup(listVertex, listPolygonVertexIndeix, listLineVertexIndeix, it.Diffuse);
                        listGeo.Add(newGeo);
                    }
                }
            }

            // Returning here happens before the wait cursor is set, so there is nothing to reset.
            if(listGeo.Count == 0)
            {
                return "";
            }

            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
            // For example, minX = −2 and maxX = 4 give centerX = 1, so a vertex at X = 3 is
            // written as 2.
            float centerX = (maxX + minX) / 2;
            float centerZ = (maxZ + minZ) / 2;

            StringBuilder ret = new StringBuilder();

            // The output is a header, then the image section, then per group a colour, a vertex
            // array, a triangle array and a line array, each closed by its end marker.
            ret.Append(CaptureBalloon.cdheaderBegin);
            ret.Append(CaptureBalloon.cdfurniture);
            ret.Append(CaptureBalloon.cdheaderEnd);
            ret.Append(CaptureBalloon.cdsectionEnd);
            ret.Append(CaptureBalloon.cdcaptureImageBegin);
            ret.Append(CaptureBalloon.cdcaptureImageMimeType + base64);
            ret.Append(CaptureBalloon.cdsectionEnd);
            foreach (ColorMeshGroup g in listGeo)
            {
                ret.Append(CaptureBalloon.cdobjectBegin);
                ret.Append(CaptureBalloon.cdobjectBody);
                // Colour components and vertices are formatted with the invariant culture so the
                // separators do not change with the user's language setting.
                ret.Append(CaptureBalloon.cdelementBegin +
                    g.Color.R.ToString(System.Globalization.CultureInfo.InvariantCulture) + CaptureBalloon.cdelementSep +
                    g.Color.G.ToString(System.Globalization.CultureInfo.InvariantCulture) + CaptureBalloon.cdelementSep +
                    g.Color.B.ToString(System.Globalization.CultureInfo.InvariantCulture) + CaptureBalloon.cdelementSep +
                    g.Color.A.ToString(System.Globalization.CultureInfo.InvariantCulture));
                ret.Append(CaptureBalloon.cdarrayEnd);

                ret.Append(CaptureBalloon.cdobjectVertexArrayBegin);

                foreach(Vector3 v in g.Vertices)
                {
                    // Multiplying by 1d widens the float to double before it is formatted with the
                    // shared vertex format.
                    ret.Append(CaptureBalloon.cdelementBegin +
                        ((v.X - centerX) * 1d).ToString(CaptureBalloon.cdobjectVertexFormat, System.Globalization.CultureInfo.InvariantCulture) + CaptureBalloon.cdelementSep +
                        ((v.Y) * 1d).ToString(CaptureBalloon.cdobjectVertexFormat, System.Globalization.CultureInfo.InvariantCulture) + CaptureBalloon.cdelementSep +
                        ((v.Z - centerZ) * 1d).ToString(CaptureBalloon.cdobjectVertexFormat, System.Globalization.CultureInfo.InvariantCulture));
                            
                }

                ret.Append(CaptureBalloon.cdarrayEnd);
                ret.Append(CaptureBalloon.cdobjectPolygonArrayBegin);

                // Indices are written in triples. If the count is not a multiple of three, the
                // trailing remainder is not written.
                for (int i = 2; i < g.Polygons.Count; i += 3)
                {
                    ret.Append(CaptureBalloon.cdelementBegin +
                        g.Polygons[i - 2].ToString() + CaptureBalloon.cdelementSep +
                        g.Polygons[i - 1].ToString() + CaptureBalloon.cdelementSep +
                        g.Polygons[i].ToString());
                }

                ret.Append(CaptureBalloon.cdarrayEnd);
                ret.Append(CaptureBalloon.cdobjectLineArrayBegin);

                // Edge indices are written as start/end pairs.
                for ( int i = 1; i < g.Lines.Count; i += 2)
                {
                    ret.Append(CaptureBalloon.cdelementBegin +
                        g.Lines[i - 1].ToString() + CaptureBalloon.cdelementSep +
                        g.Lines[i].ToString());
                }

                ret.Append(CaptureBalloon.cdarrayEnd);
                ret.Append(CaptureBalloon.cdsectionEnd);
            }

            // The normal cursor is restored only on this path, after serialization has finished.
            System.Windows.Input.Mouse.OverrideCursor = null;
            return ret.ToString();
        }

        void CaptureThumbnail()
        {

            // The capture is square, with a side equal to the smaller control dimension; for
            // example, 800×600 gives 600×600.
            ViewSize.Width = GlControl.Width;
            ViewSize.Height = GlControl.Height;
            if (ViewSize.Width > ViewSize.Height)
            {
                ViewSize.Width = ViewSize.Height;
            }
            else
            {
                ViewSize.Height = ViewSize.Width;

            }

            // This 32-bit ARGB bitmap has the same byte layout as the BGRA bytes that OpenGL is
            // asked for below.
            Bitmap bitmap = new Bitmap((int)ViewSize.Width, (int)ViewSize.Height,
                System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // The scene is rendered in capture mode first so that the pixels read next belong to
            // this frame.
            RenderScene(RenderMode.RENDER_CAPTURE, SceneObjects, SceneCamera, false);

            Rectangle r = new System.Drawing.Rectangle(0, 0, (int)ViewSize.Width, (int)ViewSize.Height);

            System.Drawing.Imaging.BitmapData bitmapdata = bitmap.LockBits(r,
                System.Drawing.Imaging.ImageLockMode.ReadWrite,
                bitmap.PixelFormat);
            // OpenGL writes straight into the locked bitmap memory. Its rows start at the bottom
            // of the frame.
            GL.ReadPixels(0, 0, (int)ViewSize.Width, (int)ViewSize.Height,
                OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte,
                bitmapdata.Scan0);


            bitmap.UnlockBits(bitmapdata);
            // Rotate180FlipX is the same as a vertical flip, which puts the top row of the image
            // first.
            bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);

            Rectangle r1 = new System.Drawing.Rectangle(0, 0, 256, 256);

            // The frame is scaled down to 256×256 with bicubic filtering. The aspect ratio is kept
            // because the source is already square.
            Bitmap map = new Bitmap(256, 256);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(map);

            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(bitmap, 0, 0, 256, 256);
            g.Dispose();

            bitmap = map;
            // The scaled bitmap is locked so its pixel buffer can be passed to
            // BitmapSource.Create. Its default 32bpp ARGB layout matches Bgra32.
            bitmapdata = bitmap.LockBits(r1,
                System.Drawing.Imaging.ImageLockMode.ReadWrite,
                bitmap.PixelFormat);

            try
            {
                ThumbnailImage.Source = null;

                // The buffer size is width × height × 4 bytes, which is 262144 for 256×256.
                int len = bitmap.Width * bitmap.Height * 4;

                BitmapSource source = BitmapSource.Create(bitmap.Width, bitmap.Height, bitmap.HorizontalResolution, bitmap.VerticalResolution,
                    PixelFormats.Bgra32, null, bitmapdata.Scan0, len, bitmapdata.Stride);

                RenderOptions.SetBitmapScalingMode(source, BitmapScalingMode.Unspecified);
                ThumbnailImage.Source = source;
                // The GDI bitmap is kept in Tag because ExportSceneData encodes it from there.
                ThumbnailImage.Tag = bitmap;
            }
            catch
            {
                // do nothing.
            }
            finally
            {

                // Unlocking runs whether or not building the BitmapSource succeeded.
                bitmap.UnlockBits(bitmapdata);
                Cursor = null;
            }
        }
    }
}
