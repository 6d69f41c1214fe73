namespace telvoVia
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;
    using Manipulation;
    using OpenTK;
    using OpenTK.Graphics;
    using OpenTK.Graphics.OpenGL;

    /// <summary>
    /// A part made of a free mesh: the result of a boolean operation or an imported STL, OBJ or
    /// MQO model. The mesh (MeshVertex, MeshFaceInfo) is in the part's own frame, centred on the
    /// box around it; Size is that box, and the part's own vertices and faces are the box, for
    /// picking and snapping. In a project file the mesh is kept apart, in a _2xBooleanMeshInfo of
    /// the same MeshInfoID.
    /// </summary>
    public class BooleanObject : ModelObject
    {
        private Vector3[] mInportVertex; // The imported vertices as read, before ModelScaleAxisChange

        #region プロパティ

        /// <summary>
        /// The ID of the _2xBooleanMeshInfo that holds the mesh in a project file.
        /// </summary>
        [XmlElement("MeshInfoID")]
        public int MeshInfoID { get; set; }

        /// <summary>
        /// The type of the part the mesh came from: the base part of a boolean operation, or
        /// polygon for an imported model.
        /// </summary>
        [XmlElement("OriginalModelType")]
        public ModelType OriginalModelType { get; set; }

        [XmlIgnore()]
        public Vector3[] MeshVertex { get; set; }

        [XmlIgnore()]
        public List<FaceInfo> MeshFaceInfo { get; set; }

        /// <summary>
        /// The mesh vertices as text: "x,y,z" in the invariant culture, joined by '/'. An empty
        /// mesh is the empty string.
        /// </summary>
        [XmlIgnore()]
        public string MeshVertexStr
        {
            get
            {
                string[] ss = new string[MeshVertex.Length];
                for (int i = 0; i < MeshVertex.Length; i++)
                {
                    ss[i] = MeshVertex[i].X.ToString("R", CultureInfo.InvariantCulture) + ","
                        + MeshVertex[i].Y.ToString("R", CultureInfo.InvariantCulture) + ","
                        + MeshVertex[i].Z.ToString("R", CultureInfo.InvariantCulture);
                }
                return string.Join("/", ss);
            }
            set
            {
                if (value == "")
                {
                    MeshVertex = new Vector3[0];
                    return;
                }
                string[] ss = value.Split('/');
                MeshVertex = new Vector3[ss.Length];
                for (int i = 0; i < ss.Length; i++)
                {
                    string[] xyz = ss[i].Split(',');
                    MeshVertex[i] = new Vector3(float.Parse(xyz[0], CultureInfo.InvariantCulture),
                        float.Parse(xyz[1], CultureInfo.InvariantCulture),
                        float.Parse(xyz[2], CultureInfo.InvariantCulture));
                }
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// An empty part without a mesh (MeshVertex is null).
        /// </summary>
        public BooleanObject()
        {
            this.mType = ModelType.eModelTypeBoolean;
            OriginalModelType = ModelType.eModelTypeBoolean;
            MeshInfoID = -1;
            MeshVertex = null;
            MeshFaceInfo = new List<FaceInfo>();
            makeShape();
        }

        /// <summary>
        /// A copy of the part. From a boolean part the mesh is copied as well, so changes to the
        /// copy's mesh leave the source alone; from any other part the copy starts without a mesh
        /// and takes the part's type as its original type. The display lists are made again at the
        /// first Draw.
        /// </summary>
        public BooleanObject(ModelObject model) : base(model)
        {
            BooleanObject copyObj = model as BooleanObject;
            this.mType = ModelType.eModelTypeBoolean;
            if (copyObj != null)
            {
                OriginalModelType = copyObj.OriginalModelType;
                MeshInfoID = copyObj.MeshInfoID;
                MeshVertex = copyObj.MeshVertex == null ? null : (Vector3[])copyObj.MeshVertex.Clone();
                MeshFaceInfo = new List<FaceInfo>();
                foreach (FaceInfo face in copyObj.MeshFaceInfo)
                {
                    MeshFaceInfo.Add(new FaceInfo(face));
                }
                mInportVertex = copyObj.mInportVertex;
            }
            else
            {
                OriginalModelType = model.ModelType;
                MeshInfoID = -1;
                MeshVertex = null;
                MeshFaceInfo = new List<FaceInfo>();
            }
            makeShape();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// The part's own vertices and faces are the box of Size around the mesh; cut angles and
        /// roundings do not apply to a mesh.
        /// </summary>
        public override void makeShape()
        {
            this.Vertexes = null;
            this.SetSquareVertex(this.ModelSize, ref this.Vertexes);
            SetOBB();
            SetWorldVertex();
        }

        /// <summary>
        /// Takes the solid of a boolean operation as the mesh, one face per triangle, and centres
        /// it: the part moves by the offset of the box centre, so the mesh stays where the solid
        /// was in the scene, and Size becomes the box. An empty solid leaves an empty mesh.
        /// </summary>
        public void ConvertNet3dBoolSolidToCadiy(Net3dBool.Solid solid)
        {
            Net3dBool.Point3d[] points = solid.getVertices();
            int[] indices = solid.getIndices();
            MeshVertex = new Vector3[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                MeshVertex[i] = new Vector3((float)points[i].x, (float)points[i].y, (float)points[i].z);
            }
            MeshFaceInfo = new List<FaceInfo>();
            for (int i = 0; i + 2 < indices.Length; i += 3)
            {
                MeshFaceInfo.Add(new FaceInfo(3, new int[] { indices[i], indices[i + 1], indices[i + 2] }, false, -1, new int[3]));
            }
            new MeshCache().GenNormals(new List<Vector3>(MeshVertex), MeshFaceInfo);
            CenterMesh();
        }

        /// <summary>
        /// Moves the mesh so that its box is centred on the part's origin, moves the part by the
        /// same amount the other way and takes the box as Size.
        /// </summary>
        private void CenterMesh()
        {
            if (MeshVertex.Length == 0)
                return;
            Vector3 min = MeshVertex[0];
            Vector3 max = MeshVertex[0];
            foreach (Vector3 v in MeshVertex)
            {
                min = Vector3.ComponentMin(min, v);
                max = Vector3.ComponentMax(max, v);
            }
            Vector3 center = (min + max) / 2;
            for (int i = 0; i < MeshVertex.Length; i++)
            {
                MeshVertex[i] -= center;
            }
            this.ModelLocation += Vector3.TransformPosition(center, Matrix4.CreateFromQuaternion(this.ModelRotation));
            this.Size = max - min;
        }

        /// <summary>
        /// Sets the entered weight of one piece (put in SpecificGravity) and its price (UnitPrice)
        /// as those of a piece of the present size: the size becomes the standard size, and the
        /// weight becomes grams per cm³ of the box, so Weight and Price give back what was entered.
        /// </summary>
        public void SetWeightPrice()
        {
            StandardSize = this.ModelSize;
            float volume = this.ModelSize.X * this.ModelSize.Y * this.ModelSize.Z * 1000000.0f;
            SpecificGravity = volume == 0 ? 0 : SpecificGravity / volume;
        }

        /// <summary>
        /// Reads an STL file, binary (80-byte header, triangle count, 50 bytes per triangle) or
        /// ASCII ("vertex x y z" lines, three per facet). Equal points become one vertex. A file
        /// that cannot be read leaves the mesh empty and the error in the log.
        /// </summary>
        public void CreateModel_Inport_STL(string fileName)
        {
            try
            {
                List<Vector3> vertex = new List<Vector3>();
                Dictionary<Vector3, int> lookup = new Dictionary<Vector3, int>();
                List<FaceInfo> faces = new List<FaceInfo>();
                byte[] data = File.ReadAllBytes(fileName);
                // A binary file is recognised by its length, since its header may also start with
                // "solid".
                if (data.Length >= 84 && 84 + BitConverter.ToUInt32(data, 80) * 50L == data.Length)
                {
                    uint count = BitConverter.ToUInt32(data, 80);
                    for (int t = 0; t < count; t++)
                    {
                        // Each triangle: normal (3 floats), three corners (3 floats each), 2 bytes.
                        int[] index = new int[3];
                        for (int k = 0; k < 3; k++)
                        {
                            int offset = 84 + t * 50 + 12 + k * 12;
                            index[k] = AddInportVertex(vertex, lookup, new Vector3(BitConverter.ToSingle(data, offset),
                                BitConverter.ToSingle(data, offset + 4), BitConverter.ToSingle(data, offset + 8)));
                        }
                        AddInportFace(faces, index);
                    }
                }
                else
                {
                    List<int> corner = new List<int>();
                    foreach (string line in Encoding.ASCII.GetString(data).Split('\n'))
                    {
                        string[] words = line.Split(new char[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                        if (words.Length == 0 || words[0] != "vertex")
                            continue;
                        corner.Add(AddInportVertex(vertex, lookup, ParseVector(words, 1)));
                        if (corner.Count == 3)
                        {
                            AddInportFace(faces, corner.ToArray());
                            corner.Clear();
                        }
                    }
                }
                SetInportMesh(vertex, faces);
            }
            catch (Exception ex)
            {
                ClearInportMesh(Properties.Resources._2xBooleanmsgexceptionErrorSTL, ex);
            }
        }

        /// <summary>
        /// Reads a Wavefront OBJ file: "v x y z" vertices and "f" faces of 1-based (or negative,
        /// counted back from the last vertex) indices; texture and normal indices after '/' are
        /// left out. A file that cannot be read leaves the mesh empty and the error in the log.
        /// </summary>
        public void CreateModel_Inport_OBJ(string fileName)
        {
            try
            {
                List<Vector3> vertex = new List<Vector3>();
                List<FaceInfo> faces = new List<FaceInfo>();
                foreach (string line in File.ReadAllLines(fileName))
                {
                    string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0)
                        continue;
                    if (words[0] == "v")
                    {
                        vertex.Add(ParseVector(words, 1));
                    }
                    else if (words[0] == "f")
                    {
                        int[] index = new int[words.Length - 1];
                        for (int i = 0; i < index.Length; i++)
                        {
                            int n = int.Parse(words[i + 1].Split('/')[0], CultureInfo.InvariantCulture);
                            index[i] = n < 0 ? vertex.Count + n : n - 1;
                        }
                        AddInportFace(faces, index);
                    }
                }
                SetInportMesh(vertex, faces);
            }
            catch (Exception ex)
            {
                ClearInportMesh(Properties.Resources._2xBooleanmsgexceptionErrorOBJ, ex);
            }
        }

        /// <summary>
        /// Reads a Metasequoia MQO text file: the "vertex" and "face" chunks of every object (face
        /// indices count from the object's own first vertex), and the colour (col) and specular
        /// (spc) of the first material into Diffuse and Specular. A file that cannot be read
        /// leaves the mesh empty and the error in the log.
        /// </summary>
        public void CreateModel_Inport_MQO(string fileName)
        {
            try
            {
                List<Vector3> vertex = new List<Vector3>();
                List<FaceInfo> faces = new List<FaceInfo>();
                string[] lines = File.ReadAllLines(fileName, Encoding.Default);
                int first = 0;
                for (int l = 0; l < lines.Length; l++)
                {
                    string line = lines[l].Trim();
                    if (line.StartsWith("Material ") && line.EndsWith("{"))
                    {
                        // The first material line gives the colour; the other lines of the
                        // chunk match no chunk start and are passed over.
                        string mat = lines[++l];
                        if (mat.Contains("col("))
                        {
                            string[] col = Between(mat, "col(").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            Diffuse = new Color4(float.Parse(col[0], CultureInfo.InvariantCulture), float.Parse(col[1], CultureInfo.InvariantCulture),
                                float.Parse(col[2], CultureInfo.InvariantCulture), float.Parse(col[3], CultureInfo.InvariantCulture));
                        }
                        if (mat.Contains("spc("))
                            Specular = float.Parse(Between(mat, "spc("), CultureInfo.InvariantCulture);
                    }
                    else if (line.StartsWith("vertex ") && line.EndsWith("{"))
                    {
                        // The face chunk after it counts from this object's first vertex.
                        first = vertex.Count;
                        while ((line = lines[++l].Trim()) != "}")
                        {
                            vertex.Add(ParseVector(line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries), 0));
                        }
                    }
                    else if (line.StartsWith("face ") && line.EndsWith("{"))
                    {
                        while ((line = lines[++l].Trim()) != "}")
                        {
                            string[] v = Between(line, "V(").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            // MQO faces run clockwise seen from outside; they are turned round.
                            int[] index = new int[v.Length];
                            for (int i = 0; i < v.Length; i++)
                            {
                                index[v.Length - 1 - i] = first + int.Parse(v[i], CultureInfo.InvariantCulture);
                            }
                            AddInportFace(faces, index);
                        }
                    }
                }
                SetInportMesh(vertex, faces);
            }
            catch (Exception ex)
            {
                ClearInportMesh(Properties.Resources._2xBooleanmsgexceptionErrorMQO, ex);
            }
        }

        /// <summary>
        /// The text between key and the next ')'.
        /// </summary>
        private static string Between(string line, string key)
        {
            int start = line.IndexOf(key) + key.Length;
            return line.Substring(start, line.IndexOf(')', start) - start);
        }

        private static Vector3 ParseVector(string[] words, int first)
        {
            return new Vector3(float.Parse(words[first], CultureInfo.InvariantCulture),
                float.Parse(words[first + 1], CultureInfo.InvariantCulture),
                float.Parse(words[first + 2], CultureInfo.InvariantCulture));
        }

        private static int AddInportVertex(List<Vector3> vertex, Dictionary<Vector3, int> lookup, Vector3 v)
        {
            int index;
            if (!lookup.TryGetValue(v, out index))
            {
                index = vertex.Count;
                vertex.Add(v);
                lookup.Add(v, index);
            }
            return index;
        }

        /// <summary>
        /// Adds a face: triangles and quads as they are, larger polygons as a fan of triangles,
        /// and nothing for a face of fewer than three corners or with a corner twice.
        /// </summary>
        private static void AddInportFace(List<FaceInfo> faces, int[] index)
        {
            if (index.Length < 3 || new HashSet<int>(index).Count < index.Length)
                return;
            if (index.Length <= 4)
            {
                faces.Add(new FaceInfo(index.Length, index, false, -1, new int[index.Length]));
                return;
            }
            for (int i = 1; i + 1 < index.Length; i++)
            {
                faces.Add(new FaceInfo(3, new int[] { index[0], index[i], index[i + 1] }, false, -1, new int[3]));
            }
        }

        /// <summary>
        /// Keeps the imported vertices for ModelScaleAxisChange and sets the mesh at scale 1 with
        /// the file's own axes.
        /// </summary>
        private void SetInportMesh(List<Vector3> vertex, List<FaceInfo> faces)
        {
            mInportVertex = vertex.ToArray();
            MeshFaceInfo = faces;
            SetScaledMesh(1.0f, 1);
        }

        /// <summary>
        /// A failed import: the mesh is left empty, which the caller reports, and the error goes
        /// to the log under the format's message.
        /// </summary>
        private void ClearInportMesh(string message, Exception ex)
        {
            mInportVertex = null;
            MeshVertex = new Vector3[0];
            MeshFaceInfo = new List<FaceInfo>();
            AppLogger.GetInstance().Write(AppLogger.LogType.Error, message + ex.Message);
        }

        /// <summary>
        /// Rebuilds the mesh from the imported vertices: scaled by fModify, then turned so that the
        /// file's up axis points up (axis 1: Y up as read, 2: Z up, 0: X up), centred, with fresh
        /// normals and the box as Size; the display lists are made again. A part that was not
        /// imported starts from its present mesh.
        /// </summary>
        public void ModelScaleAxisChange(float fModify, int axis)
        {
            if (mInportVertex == null)
                mInportVertex = (Vector3[])MeshVertex.Clone();
            SetScaledMesh(fModify, axis);
            CreateBooleanDisplayList();
        }

        private void SetScaledMesh(float fModify, int axis)
        {
            Vector3[] vertex = new Vector3[mInportVertex.Length];
            for (int i = 0; i < vertex.Length; i++)
            {
                Vector3 v = mInportVertex[i] * fModify;
                // Quarter turns about X (Z up) and about Z (X up); a turn keeps the faces'
                // counter-clockwise order.
                if (axis == 2)
                    v = new Vector3(v.X, v.Z, -v.Y);
                else if (axis == 0)
                    v = new Vector3(-v.Y, v.X, v.Z);
                vertex[i] = v;
            }
            MeshVertex = vertex;
            new MeshCache().GenNormals(new List<Vector3>(MeshVertex), MeshFaceInfo);
            CenterMesh();
        }

        /// <summary>
        /// Compiles the mesh into DrawModelList (faces as fans, with their vertex normals) and its
        /// marked edges into DrawProcessModelList, deleting the lists made before. Needs the GL
        /// context of the view.
        /// </summary>
        public void CreateBooleanDisplayList()
        {
            GlFree();
            DrawModelList = GL.GenLists(1);
            GL.NewList(DrawModelList, ListMode.Compile);
            foreach (FaceInfo info in MeshFaceInfo)
            {
                GL.Begin(PrimitiveType.TriangleFan);
                for (int j = 0; j < info.nVertex; j++)
                {
                    if (info.VertexNormalize != null)
                        GL.Normal3(info.VertexNormalize[j]);
                    else
                        GL.Normal3(info.FaceNormalize);
                    GL.Vertex3(MeshVertex[info.indices[j]]);
                }
                GL.End();
            }
            GL.EndList();

            DrawProcessModelList = GL.GenLists(1);
            GL.NewList(DrawProcessModelList, ListMode.Compile);
            GL.Begin(PrimitiveType.Lines);
            foreach (FaceInfo info in MeshFaceInfo)
            {
                for (int j = 0; j < info.nVertex; j++)
                {
                    // Edge j runs from corner j to the next corner, the last back to corner 0.
                    if (j < info.lines.Length && info.lines[j] == 1)
                    {
                        GL.Vertex3(MeshVertex[info.indices[j]]);
                        GL.Vertex3(MeshVertex[info.indices[(j + 1) % info.nVertex]]);
                    }
                }
            }
            GL.End();
            GL.EndList();
        }

        /// <summary>
        /// Draws the mesh like a library polygon: faces and edges from the display lists (made here
        /// when the part has none yet, as after a copy or a boolean operation), the box for
        /// picking.
        /// </summary>
        public override void Draw(ModelDrawMode DrawMode, ModelDrawOperation eDrawOperation, bool OmitMode, Color4 LayerColor = default(Color4))
        {
            if (DrawModelList <= 0 && MeshVertex != null)
            {
                CreateBooleanDisplayList();
            }

            float[] spotAmbient = { mAmbient, mAmbient, mAmbient, 1.0f };
            float[] spotDiffuse = { mSpecular, mSpecular, mSpecular, 1.0f };

            GL.PushMatrix();
            GL.Translate(VirtualLocation);
            Matrix4 matrix = Matrix4.CreateFromQuaternion(ModelRotation);
            GL.MultMatrix(ref matrix);

            if (DrawMode != ModelDrawMode.eDrawOutLine || mStyle == ModelDrawStyle.eStyleEdge)
            {
                GL.LineWidth(1.0f);
            }
            else
            {
                GL.LineWidth(4.0f);
            }

            if (DrawMode == ModelDrawMode.eDrawShadow && mStyle != ModelDrawStyle.eStyleEdge)
            {
                // The shadow is the mesh in flat grey without lighting.
                GL.Disable(EnableCap.Lighting);
                GL.Color3(0.4f, 0.4f, 0.4f);
                GL.CallList(DrawModelList);
                GL.Enable(EnableCap.Lighting);
            }
            else if (eDrawOperation == ModelDrawOperation.eOperationSelect)
            {
                GL.PushName(mSelectName);
                DrawPickArea();
                GL.PopName();
            }
            else if (DrawMode != ModelDrawMode.eDrawShadow)
            {
                if (DrawMode != ModelDrawMode.eDrawEdgeOnly && mStyle != ModelDrawStyle.eStyleEdge)
                {
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient, spotAmbient);
                    GL.Material(MaterialFace.Front, MaterialParameter.Specular, spotDiffuse);
                    GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mDiffuse);
                    Color4 mesh_color = LayerColor != default(Color4) ? LayerColor : mColorFace;
                    if (gIsSelected)
                    {
                        float[] colorRed = Ming_BoundingBox ? new float[] { 1.0f, 0.0f, 0.0f, 0.6f } : new float[] { 1.0f, 0.8f, 0.8f, 0.6f };
                        GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, colorRed);
                    }
                    else
                    {
                        GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, mesh_color);
                    }
                    GL.CallList(DrawModelList);
                }

                if (DrawMode != ModelDrawMode.eDrawFaceOnly || gIsHovered || mStyle == ModelDrawStyle.eStyleEdge)
                {
                    GL.Disable(EnableCap.Lighting);
                    if (gIsSelected)
                    {
                        if (gIsHovered)
                            GL.LineWidth(2.0f);
                        GL.Color3(1.0f, 0.1f, 0.1f);
                    }
                    else if (gIsHovered)
                    {
                        GL.LineWidth(2.0f);
                        GL.Color3(0.1f, 0.1f, 1.0f);
                    }
                    else if (DrawMode != ModelDrawMode.eDrawOutLine)
                    {
                        GL.Color3(mColorFace.R * 0.6f, mColorFace.G * 0.6f, mColorFace.B * 0.6f);
                    }
                    else
                    {
                        GL.Color3(0.1f, 0.1f, 0.1f);
                    }
                    GL.CallList(DrawProcessModelList);
                    GL.Enable(EnableCap.Lighting);
                }
            }

            GL.PopMatrix();
        }

        #endregion
    }
}
