/*
 * Loads mesh description files from the library folder beside the executable, compiles each into
 * two OpenGL display lists (shaded faces and crease edges) and caches the result by file name.
 * GenerateModel parses the tagged text, calls GenNormals to build smoothed per-vertex normals, and
 * GenNormals calls CreateBisection to flag the edges between faces that meet at a sharp angle. The
 * faces list is then compiled from those normals and the edges list from those flags. The loaded
 * geometry, scaled by 1/100, is stored in a cached item that GetItem finds by its face
 * display-list id. Close releases every cached item and drops the list, so no other call may
 * follow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

namespace Manipulation
{
    partial class MeshCache
    {
        private const string fp = "Mesh\\";
        /// <summary>
        /// Cache of loaded meshes, filled only by GenerateModel; both lookups search it linearly.
        /// </summary>
        private List<telvoVia.MeshInfoItem> fq;

        // Tags of a mesh file: each stands on its own line. Size, AABB, Div, Color and Specular take
        // their values from the next line; the lists (Vertex, Faces, SnapVertex, AABBVertex) run
        // one entry per line up to MeshTagEnd.
        private const string MeshTag_Size = "[Size]";
        private const string MeshTag_AABB = "[AABB]";
        private const string MeshTag_Div = "[Div]";
        private const string MeshTag_Color = "[Color]";
        private const string MeshTag_Specular = "[Specular]";
        private const string MeshTag_Vertex = "[Vertex]";
        private const string MeshTag_Faces = "[Faces]";
        private const string MeshTag_SnapVertex = "[SnapVertex]";
        private const string MeshTag_AABB_Vertex = "[AABBVertex]";
        private const string MeshTagEnd = "[End]";

        // The extension of library mesh files, and what follows the program folder: the library
        // folder (Resources) that the gallery lists, whose genre folders begin the model names.
        private static string MeshFileExtName
        {
            get { return telvoVia.Properties.Resources.CrystalFace2XFileExt; }
        }
        private static string fileSeparate
        {
            get { return telvoVia.Properties.Resources.CrystalFacePathSep + "Resources" + telvoVia.Properties.Resources.CrystalFacePathSep; }
        }

        public MeshCache()
        {
            this.fq = new List<telvoVia.MeshInfoItem>();
        }
        /// <summary>
        /// Calls Close on every cached item and then nulls the list, so a later GetItem or
        /// GenerateModel call throws NullReferenceException.
        /// </summary>
        public void Close()
        {
            foreach (telvoVia.MeshInfoItem model in fq)
            {
                model.Close();
            }
            fq = null;

        }
        /// <summary>
        /// Linear search by face display-list id, the value GenerateModel returns; returns null
        /// when no cached item has that id.
        /// </summary>
        public telvoVia.MeshInfoItem GetItem(int id)
        {
            foreach (telvoVia.MeshInfoItem model in fq)
            {
                if (model.MeshListID == id)
                    return model;
            }
            return null;
        }
        /// <summary>
        /// Returns the face display-list id of the model, reading and compiling the file only on
        /// the first request for a name; returns -1 on a wrong extension, a missing file, a read or
        /// parse error, or a file without both vertex and face sections. It creates display lists,
        /// so a current OpenGL context is needed.
        /// </summary>
        public int GenerateModel(string ModelName)
        {

            // Exact, case-sensitive comparison of the name's ending with the extension.
            if (ModelName.Substring(ModelName.Length - MeshFileExtName.Length) != MeshFileExtName)
                return -1;

            // A name already cached returns its existing id without touching the file, so a
            // changed file on disk is not reread.
            foreach (telvoVia.MeshInfoItem item in fq)
            {
                if (item.MeshName == ModelName)
                    return item.MeshListID;
            }
            // Model files are looked up in the library folder beside the executable, not in the
            // working directory.
            string fileName = Path.GetDirectoryName(Application.ExecutablePath) + fileSeparate + ModelName;
            if (File.Exists(fileName))
            {
                StreamReader sr = null;
                // Opened read-only with read sharing; the encoding is detected from a byte order
                // mark if there is one.
                sr = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.Default, true, 1024);

                string line;
                List<Vector3> vertex = null; ;
                List<Vector3> surfaceSnapVertex = null;
                List<Vector3> aabbVertex = null;
                List<telvoVia.FaceInfo> faceInfoList = null;
                Color4 meshColor = new Color4();
                float meshSpecular = 0;
                // Stay 0 when the file has no Size section or a value fails to parse.
                float weight = 0, price = 0;
                Vector3 meshAABB = new Vector3();
                Vector3 ex = new Vector3();
                // Record whether the file supplied a usable AABB or Div; otherwise defaults are
                // chosen after parsing.
                bool bAABB = false;
                bool bDiv = false;

                try
                {
                    // Shared by all sections: each numeric section resets it with its first parse
                    // and ANDs in the rest.
                    bool checkFlag = true;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Tag lines must match exactly, with no surrounding spaces, or they fall
                        // to the default case and are skipped.
                        switch (line)
                        {
                            case MeshTag_Size:
                                {
                                    line = sr.ReadLine().Trim();

                                    // Fields are split on single spaces, so doubled spaces give
                                    // empty fields that fail to parse; too few fields throw, and
                                    // the catch turns that into -1.
                                    string[] meshSize = line.Split(' ');
                                    float.TryParse(meshSize[0], NumberStyles.Float, CultureInfo.InvariantCulture, out weight);
                                    float.TryParse(meshSize[1], NumberStyles.Float, CultureInfo.InvariantCulture, out price);
                                    break;
                                }
                            case MeshTag_AABB:
                                {
                                    line = sr.ReadLine().Trim();
                                    string[] meshSize = line.Split(' ');
                                    checkFlag = float.TryParse(meshSize[0], NumberStyles.Float, CultureInfo.InvariantCulture, out meshAABB.X);
                                    checkFlag &= float.TryParse(meshSize[1], NumberStyles.Float, CultureInfo.InvariantCulture, out meshAABB.Y);
                                    checkFlag &= float.TryParse(meshSize[2], NumberStyles.Float, CultureInfo.InvariantCulture, out meshAABB.Z);
                                    // This continue moves to the next line of the file, so bAABB
                                    // stays false and the extent is measured from the vertices
                                    // later, even though meshAABB may be partly overwritten.
                                    if (!checkFlag)
                                        continue;
                                    bAABB = true;
                                    break;
                                }
                            case MeshTag_Div:
                                {
                                    line = sr.ReadLine().Trim();
                                    string[] meshDiv = line.Split(' ');
                                    checkFlag = float.TryParse(meshDiv[0], NumberStyles.Float, CultureInfo.InvariantCulture, out ex.X);
                                    checkFlag &= float.TryParse(meshDiv[1], NumberStyles.Float, CultureInfo.InvariantCulture, out ex.Y);
                                    checkFlag &= float.TryParse(meshDiv[2], NumberStyles.Float, CultureInfo.InvariantCulture, out ex.Z);
                                    // As with AABB, a bad Div line leaves bDiv false and the
                                    // default of 1 on each axis is used.
                                    if (!checkFlag)
                                        continue;
                                    bDiv = true;
                                    break;
                                }
                            case MeshTag_Color:
                                {
                                    line = sr.ReadLine().Trim();
                                    string[] color = line.Split(' ');
                                    // Any field count other than four leaves meshColor at its
                                    // default value.
                                    if (color.Length == 4)
                                    {
                                        float.TryParse(color[0], NumberStyles.Float, CultureInfo.InvariantCulture, out meshColor.R);
                                        float.TryParse(color[1], NumberStyles.Float, CultureInfo.InvariantCulture, out meshColor.G);
                                        float.TryParse(color[2], NumberStyles.Float, CultureInfo.InvariantCulture, out meshColor.B);
                                        float.TryParse(color[3], NumberStyles.Float, CultureInfo.InvariantCulture, out meshColor.A);
                                    }
                                    break;
                                }
                            case MeshTag_Specular:
                                {
                                    line = sr.ReadLine().Trim();
                                    float.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out meshSpecular);
                                    break;
                                }
                            case MeshTag_Vertex:
                                {
                                    // The list starts empty on each Vertex section, so a second
                                    // section replaces the first one.
                                    vertex = new List<Vector3>();
                                    while ((line = sr.ReadLine()) != null)
                                    {
                                        if (line == MeshTagEnd)
                                            break;
                                        string[] vert = line.Split(' ');

                                        Vector3 v3 = new Vector3();

                                        checkFlag = float.TryParse(vert[0], NumberStyles.Float, CultureInfo.InvariantCulture, out v3.X);
                                        checkFlag &= float.TryParse(vert[1], NumberStyles.Float, CultureInfo.InvariantCulture, out v3.Y);
                                        checkFlag &= float.TryParse(vert[2], NumberStyles.Float, CultureInfo.InvariantCulture, out v3.Z);
                                        // A line whose coordinates do not all parse is dropped,
                                        // which shifts the position of every later vertex that
                                        // face indices refer to.
                                        if (checkFlag)
                                            vertex.Add(v3);
                                    }
                                    break;
                                }
                            case MeshTag_Faces:
                                {
                                    faceInfoList = new List<telvoVia.FaceInfo>();
                                    while ((line = sr.ReadLine()) != null)
                                    {
                                        if (line == MeshTagEnd)
                                            break;
                                        // Each face line lists vertex indices; their count becomes
                                        // nVertex, so triangles and quads come from the same
                                        // format.
                                        string[] faces = line.Trim().Split(' ');
                                        telvoVia.FaceInfo info = new telvoVia.FaceInfo();
                                        int size = faces.Length;
                                        info.nVertex = size;
                                        info.indices = new int[size];
                                        checkFlag = true;
                                        for (int i = 0; i < size; i++)
                                        {
                                            checkFlag &= int.TryParse(faces[i], out info.indices[i]);
                                        }

                                        // A single unparsable index drops the whole face.
                                        if (checkFlag)
                                            faceInfoList.Add(info);
                                    }

                                    // Normals are computed as soon as faces are read, so the
                                    // Vertex section must come first; if it is missing at this
                                    // point, the call throws and the load returns -1.
                                    GenNormals(vertex, faceInfoList);
                                    break;
                                }
                            case MeshTag_SnapVertex:
                                {
                                    surfaceSnapVertex = new List<Vector3>();
                                    while ((line = sr.ReadLine()) != null)
                                    {
                                        if (line == MeshTagEnd)
                                            break;
                                        string[] vert = line.Split(' ');

                                        Vector3 v3 = new Vector3();

                                        checkFlag = float.TryParse(vert[0], NumberStyles.Float, CultureInfo.InvariantCulture, out v3.X);
                                        checkFlag &= float.TryParse(vert[1], NumberStyles.Float, CultureInfo.InvariantCulture, out v3.Y);
                                        checkFlag &= float.TryParse(vert[2], NumberStyles.Float, CultureInfo.InvariantCulture, out v3.Z);
                                        if (checkFlag)
                                            surfaceSnapVertex.Add(v3);
                                    }
                                    break;
                                }
                            case MeshTag_AABB_Vertex:
                                {
                                    aabbVertex = new List<Vector3>();
                                    while ((line = sr.ReadLine()) != null)
                                    {
                                        if (line == MeshTagEnd)
                                            break;
                                        string[] vert = line.Split(' ');

                                        Vector3 v3 = new Vector3();

                                        checkFlag = float.TryParse(vert[0], NumberStyles.Float, CultureInfo.InvariantCulture, out v3.X);
                                        checkFlag &= float.TryParse(vert[1], NumberStyles.Float, CultureInfo.InvariantCulture, out v3.Y);
                                        checkFlag &= float.TryParse(vert[2], NumberStyles.Float, CultureInfo.InvariantCulture, out v3.Z);
                                        if (checkFlag)
                                            aabbVertex.Add(v3);
                                    }
                                    break;
                                }

                            default:
                                break;
                        }
                    }
                }
                catch
                {
                    // Any exception while reading or parsing makes the load fail with -1; nothing
                    // is added to the cache.
                    return -1;
                }
                finally
                {
                    // Runs on both success and failure, so the file handle is released before -1
                    // is returned.
                    sr.Close();
                }
                // Size, color and the other sections are optional, but geometry is not.
                if (faceInfoList == null || vertex == null)
                    return -1;
                // The scale below is compiled into the list, so each time the list is called it
                // multiplies the current matrix by 0.01.
                int meshList = GL.GenLists(1);
                GL.NewList(meshList, ListMode.Compile);

                float meshScale = 1.0f / 100;
                GL.Scale(meshScale, meshScale, meshScale);
                foreach (telvoVia.FaceInfo info in faceInfoList)
                {
                    // Each face is drawn as a fan around its first index: a quad with indices
                    // 0,1,2,3 becomes the triangles 0-1-2 and 0-2-3.
                    GL.Begin(PrimitiveType.TriangleFan);
                    for (int j = 0; j < info.indices.Count(); j++)
                    {
                        // Normals are sent only when GenNormals allocated them, which it does for
                        // triangles and quads.
                        if (info.VertexNormalize != null)
                            GL.Normal3(info.VertexNormalize[j]);
                        int nInt = info.indices[j];
                        GL.Vertex3(vertex[nInt]);
                    }
                    GL.End();
                }
                GL.EndList();

                // Second list, drawn with the same scale, holds only the edges that
                // CreateBisection flagged.
                int edgeList = GL.GenLists(1);
                GL.NewList(edgeList, ListMode.Compile);

                GL.Scale(meshScale, meshScale, meshScale);
                foreach (telvoVia.FaceInfo info in faceInfoList)
                {
                    GL.Begin(PrimitiveType.Lines);
                    for (int j = 0; j < info.lines.Count(); j++)
                    {
                        // A flag at j means the segment from corner j to corner j+1; at the last
                        // corner it wraps to corner 0. For indices [4,7,9,2] with lines[3] set,
                        // the line runs from vertex 2 to vertex 4.
                        if (info.lines[j] == 1)
                        {
                            int nInt = info.indices[j];
                            GL.Vertex3(vertex[nInt]);
                            if (j == info.nVertex - 1)
                                GL.Vertex3(vertex[info.indices[0]]);
                            else
                                GL.Vertex3(vertex[info.indices[j + 1]]);
                        }
                    }
                    GL.End();
                }
                GL.EndList();

                telvoVia.MeshInfoItem item = new telvoVia.MeshInfoItem();
                item.MeshListID = meshList;
                item.EdgeListID = edgeList;
                item.MeshName = ModelName;
                item.MeshColor = meshColor;
                item.MeshSpecular = meshSpecular;
                // A file-supplied AABB is stored unscaled, while MeasureAABB divides by 100
                // itself, so both cases follow the same unit as the scaled vertices.
                if (!bAABB)
                {
                    item.MeshAABB = MeasureAABB(vertex);
                }
                else
                {
                    item.MeshAABB = meshAABB;
                }
                if (!bDiv)
                {
                    item.MeshDiv = new Vector3(1.0f, 1.0f, 1.0f);
                }
                else
                {
                    item.MeshDiv = ex;
                }

                item.MeshWeight = weight;
                item.MeshPrice = price;

                // The stored vertices are scaled after compiling, so the raw values went into the
                // lists and the matching 1/100 factor is applied by GL.Scale. For example, (250,
                // 0, -100) is stored as (2.5, 0, -1).
                for (int i = 0; i < vertex.Count; i++)
                {
                    vertex[i] *= meshScale;
                }
                item.MeshVertex = vertex;
                item.MeshFaceInfo = faceInfoList;

                // Snap and AABB vertex lists are optional; when present they get the same 1/100
                // factor, and when absent null is stored.
                if (surfaceSnapVertex != null)
                {
                    for (int i = 0; i < surfaceSnapVertex.Count; i++)
                    {
                        surfaceSnapVertex[i] *= meshScale;
                    }

                }
                item.SnapVertex = surfaceSnapVertex;

                if (aabbVertex != null)
                {
                    for (int i = 0; i < aabbVertex.Count; i++)
                    {
                        aabbVertex[i] *= meshScale;
                    }
                    item.AABBVertex = aabbVertex;
                }
                else
                    item.AABBVertex = aabbVertex;

                // Cached only after both lists are compiled and every field is set.
                fq.Add(item);

                return item.MeshListID;
            }
            else
                return -1;


        }

        /// <summary>
        /// Builds each face's normal and smoothed per-vertex normals in place. This works because
        /// FaceInfo is a reference type, so assigning through the list indexer changes the cached
        /// faces. Where two faces meeting at a vertex differ by more than the threshold,
        /// CreateBisection flags their shared edge instead of blending.
        /// </summary>
        public void GenNormals(List<Vector3> Vertexs, List<telvoVia.FaceInfo> FaceInfo)
        {

            // About 0.819; a dot product above it means unit normals are less than 35 degrees
            // apart.
            float inv_angleThreshold = (float)Math.Cos(35 * (Math.PI / 180));

            if (Vertexs.Count() == 0)
            {
                return;
            }

            if (FaceInfo.Count == 0)
            {
                return;
            }

            for (int i = 0; i < FaceInfo.Count; i++)
            {

                // Triangles and quads get a face normal and a zeroed per-corner normal array that
                // the pair loop accumulates into.
                if (FaceInfo[i].nVertex == 3)
                {
                    FaceInfo[i].FaceNormalize = telvoVia.GeometryMath.GetNormal(Vertexs[FaceInfo[i].indices[0]],
                    Vertexs[FaceInfo[i].indices[1]],
                    Vertexs[FaceInfo[i].indices[2]]);


                    FaceInfo[i].VertexNormalize = new Vector3[3];
                }
                else if (FaceInfo[i].nVertex == 4)
                {
                    FaceInfo[i].FaceNormalize = telvoVia.GeometryMath.GetNormal(Vertexs[FaceInfo[i].indices[0]],
                        Vertexs[FaceInfo[i].indices[1]],
                        Vertexs[FaceInfo[i].indices[2]],
                        Vertexs[FaceInfo[i].indices[3]]);

                    FaceInfo[i].VertexNormalize = new Vector3[4];
                }
                else
                {
                    // Other polygon sizes get a zero face normal and no per-corner array.
                    FaceInfo[i].FaceNormalize = new Vector3();
                    continue;
                }

            }
            //smooth shading  
            //vertex - face index  
            int[][] tableVertIndex = new int[Vertexs.Count()][];
            // Counts how many faces use each vertex, so each vertex's face table can be sized
            // exactly. For example, vertex 5 used by faces 0, 2 and 7 gives a count of 3.
            int[] countFace = new int[Vertexs.Count()];
            for (int i = 0; i < FaceInfo.Count; i++)
            {
                for (int j = 0; j < FaceInfo[i].nVertex; j++)
                {
                    int nInt = FaceInfo[i].indices[j];
                    countFace[nInt]++;
                }
            }

            for (int i = 0; i < tableVertIndex.Length; i++)
            {
                tableVertIndex[i] = new int[countFace[i]];
                // The counts are reset so the next pass can reuse them as fill positions.
                countFace[i] = 0;
            }

            for (int i = 0; i < FaceInfo.Count; i++)
            {
                int nVertex = FaceInfo[i].nVertex;
                if (nVertex < 3)
                    continue;
                for (int j = 0; j < nVertex; j++)
                {
                    int nInt = FaceInfo[i].indices[j];
                    // Fills each vertex's table with the faces that use it; vertex 5 above ends
                    // with {0, 2, 7}.
                    tableVertIndex[nInt][countFace[nInt]++] = i;
                }
            }


            // Every unordered pair of faces sharing a vertex is compared once per shared vertex,
            // so faces sharing an edge are compared twice; flagging an edge twice has the same
            // effect as once.
            for (int i = 0; i < tableVertIndex.Length; i++)
            {
                for (int j = 0; j < tableVertIndex[i].Length; j++)
                {
                    int nInt = tableVertIndex[i][j];
                    telvoVia.FaceInfo iF = FaceInfo[nInt];

                    for (int k = (j + 1); k < tableVertIndex[i].Length; k++)
                    {
                        telvoVia.FaceInfo iS = FaceInfo[tableVertIndex[i][k]];

                        // Similar faces blend: each face's corner at vertex i gains the other
                        // face's normal, so the shading is smooth across them.
                        if (Vector3.Dot(iF.FaceNormalize, iS.FaceNormalize) > inv_angleThreshold)
                        {

                            for (int indexI = 0; indexI < iF.nVertex; indexI++)
                            {
                                if (iF.indices[indexI] != i)
                                    continue;
                                iF.VertexNormalize[indexI].X += iS.FaceNormalize.X;
                                iF.VertexNormalize[indexI].Y += iS.FaceNormalize.Y;
                                iF.VertexNormalize[indexI].Z += iS.FaceNormalize.Z;
                            }
                            for (int indexJ = 0; indexJ < iS.nVertex; indexJ++)
                            {
                                if (iS.indices[indexJ] != i)
                                    continue;
                                iS.VertexNormalize[indexJ].X += iF.FaceNormalize.X;
                                iS.VertexNormalize[indexJ].Y += iF.FaceNormalize.Y;
                                iS.VertexNormalize[indexJ].Z += iF.FaceNormalize.Z;
                            }
                        }
                        else
                        {

                            // Faces meeting at a sharp angle keep separate shading, and their
                            // common edge, if any, is marked for the edge list.
                            CreateBisection(iF, iS);
                        }
                    }

                }
            }



            // Adds each face's own normal to what its neighbours contributed. Two coplanar
            // neighbours give (0,0,1)+(0,0,1)=(0,0,2), which normalizes to (0,0,1).
            for (int i = 0; i < FaceInfo.Count; i++)
            {
                if (FaceInfo[i].nVertex < 3 || FaceInfo[i].VertexNormalize == null)
                    continue;
                telvoVia.FaceInfo iF = FaceInfo[i];

                for (int indexI = 0; indexI < iF.nVertex; indexI++)
                {
                    Vector3 n = iF.VertexNormalize[indexI];
                    // Measured before the face's own normal is added: a corner with no blended
                    // neighbour keeps the face normal exactly as GetNormal returned it.
                    float fDotNN = n.X * n.X + n.Y * n.Y + n.Z * n.Z;
                    iF.VertexNormalize[indexI].X += iF.FaceNormalize.X;
                    iF.VertexNormalize[indexI].Y += iF.FaceNormalize.Y;
                    iF.VertexNormalize[indexI].Z += iF.FaceNormalize.Z;
                    if (fDotNN != 0)
                        iF.VertexNormalize[indexI].Normalize();
                }

            }



        }

        /// <summary>
        /// Marks the edge two faces share as a drawn edge (lines flag 1) in both faces, so the
        /// crease between them shows in the edge list. Faces that share only a corner are left as
        /// they are.
        /// </summary>
        private void CreateBisection(telvoVia.FaceInfo face1, telvoVia.FaceInfo face2)
        {
            for (int i = 0; i < face1.nVertex; i++)
            {
                int a = face1.indices[i];
                // The modulo closes the polygon, so the last corner pairs with corner 0.
                int b = face1.indices[(i + 1) % face1.nVertex];
                for (int j = 0; j < face2.nVertex; j++)
                {
                    int c = face2.indices[j];
                    int d = face2.indices[(j + 1) % face2.nVertex];
                    // A face read from a file keeps the four-entry lines array of FaceInfo(), so
                    // an edge past its end has no flag.
                    if ((a == d && b == c) || (a == c && b == d))
                    {
                        if (i < face1.lines.Length) face1.lines[i] = 1;
                        if (j < face2.lines.Length) face2.lines[j] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the box's extent on each axis, not its corners, divided by 100 to match the
        /// scaled geometry; null or empty input gives a zero vector.
        /// </summary>
        public Vector3 MeasureAABB(List<Vector3> Vertexs)
        {
            if (Vertexs == null)
                return new Vector3();
            if (Vertexs.Count() == 0)
                return new Vector3();

            // Start at the opposite extremes, so the first vertex sets both minimum and maximum.
            float[] minAABB = new float[] { float.MaxValue, float.MaxValue, float.MaxValue };
            float[] maxAABB = new float[] { float.MinValue, float.MinValue, float.MinValue };



            for (int i = 0; i < Vertexs.Count(); i++)
            {
                if (Vertexs[i].X > maxAABB[0])
                    maxAABB[0] = Vertexs[i].X;
                if (Vertexs[i].X < minAABB[0])
                    minAABB[0] = Vertexs[i].X;

                if (Vertexs[i].Y > maxAABB[1])
                    maxAABB[1] = Vertexs[i].Y;
                if (Vertexs[i].Y < minAABB[1])
                    minAABB[1] = Vertexs[i].Y;

                if (Vertexs[i].Z > maxAABB[2])
                    maxAABB[2] = Vertexs[i].Z;
                if (Vertexs[i].Z < minAABB[2])
                    minAABB[2] = Vertexs[i].Z;
            }

            // For example, X from -50 to 150 gives (150 - (-50)) / 100 = 2.0.
            return new Vector3((maxAABB[0] - minAABB[0]) / 100, (maxAABB[1] - minAABB[1]) / 100, (maxAABB[2] - minAABB[2]) / 100);
        }

    }
}
