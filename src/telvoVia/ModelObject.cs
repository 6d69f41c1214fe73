using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using OpenTK;
using OpenTK.Graphics;

namespace telvoVia
{
    /// <summary>
    /// Base of every part and annotation. As it stands it is a box part: Size is the full extent
    /// (X width, Y thickness, Z length) centred on Location, turned by Quaternion. Vertices 0 to 7
    /// are the box corners in the order of the glide table; cut angles and corner roundings change
    /// the shape built by makeShape.
    /// </summary>
    public partial class ModelObject
    {
        // Inherited state; several pieces are passed by ref in the subclasses, so they are fields.
        protected ModelType mType;
        protected Vector3 ModelSize;
        protected Vector3 VirtualSize;
        protected Vector3 ModelLocation;
        protected Vector3 VirtualModelLocation;
        protected Quaternion ModelRotation;
        protected OrientedBox mOBBox;
        protected Vector3[] Vertexes;
        protected Vector3[] listWorldVertex;
        protected List<FaceInfo> Faces;
        protected int DrawModelList;
        protected int DrawSelectModelList;
        protected int DrawProcessModelList;
        protected bool gIsSelected;
        protected bool gIsHovered;
        protected int mSelectName;
        protected float mAmbient;
        protected float mSpecular;
        protected float mDiffuse;
        protected float[] mEmission;
        protected float ArrowSize;
        protected _2xPrimitive pPrimitive;
        protected TextModel pText;
        protected string mText;
        protected bool CreateVboComplete;
        protected Vector3 OffsetLocation;
        protected Vector3 OffsetRotation;
        protected float OffsetAngle;
        protected Vector3 cca;
        protected int tmpTID;
        protected Color4 mColorFace;
        protected ModelDrawStyle mStyle;
        protected bool Ming_BoundingBox;
        protected Vector3 m_AABB_Min;
        protected Vector3 m_AABB_Max;
        protected float m_fSurfaceArea;
        protected bool m_bAABBUpdated;
        protected bool isSymmetricable;

        float[] cutAngles;
        float[] roundSizes;
        int[] roundModes;

        // Segments of one quarter arc of a rounded corner, and around a round bar.
        const int ROUND_SEGMENTS = 8;
        const int CYLINDER_SEGMENTS = 24;

        public ModelObject()
        {
            ModelRotation = Quaternion.Identity;
            mOBBox = new OrientedBox();
            Faces = new List<FaceInfo>();
            DrawModelList = DrawSelectModelList = DrawProcessModelList = -1;
            mAmbient = 0.3f;
            mSpecular = 0.1f;
            mDiffuse = 10.0f;
            mEmission = new float[] { 0.0f, 0.0f, 0.0f, 1.0f };
            ArrowSize = 1.0f;
            mText = "";
            mColorFace = new Color4(1.0f, 1.0f, 1.0f, 1.0f);
            mStyle = ModelDrawStyle.eStyleNone;
            cutAngles = new float[8];
            roundSizes = new float[4];
            roundModes = new int[4];
            MakerName = "";
        }

        /// <summary>
        /// Copies the part's data, shape and placement. The unique ID, the selection, a size preview
        /// and the GL lists stay with the source.
        /// </summary>
        public ModelObject(ModelObject model) : this()
        {
            mType = model.mType;
            ModelSize = model.ModelSize;
            ModelLocation = model.ModelLocation;
            ModelRotation = model.ModelRotation;
            mOBBox = new OrientedBox(model.mOBBox);
            if (model.Vertexes != null) Vertexes = (Vector3[])model.Vertexes.Clone();
            if (model.listWorldVertex != null) listWorldVertex = (Vector3[])model.listWorldVertex.Clone();
            foreach (FaceInfo face in model.Faces)
            {
                Faces.Add(new FaceInfo(face));
            }
            mAmbient = model.mAmbient;
            mSpecular = model.mSpecular;
            mDiffuse = model.mDiffuse;
            mEmission = (float[])model.mEmission.Clone();
            ArrowSize = model.ArrowSize;
            mText = model.mText;
            mColorFace = model.mColorFace;
            mStyle = model.mStyle;
            m_AABB_Min = model.m_AABB_Min;
            m_AABB_Max = model.m_AABB_Max;
            m_fSurfaceArea = model.m_fSurfaceArea;
            cutAngles = (float[])model.cutAngles.Clone();
            roundSizes = (float[])model.roundSizes.Clone();
            roundModes = (int[])model.roundModes.Clone();
            Hide = model.Hide;
            Dummy = model.Dummy;
            NoAggregated = model.NoAggregated;
            GroupCriteria = model.GroupCriteria;
            Criteria = model.Criteria;
            AutoCalculation = model.AutoCalculation;
            GroupID = model.GroupID;
            Layer = model.Layer;
            TextureID = model.TextureID;
            SpecificGravity = model.SpecificGravity;
            UnitPrice = model.UnitPrice;
            MakerName = model.MakerName;
            StandardSize = model.StandardSize;
        }

        #region Properties

        public ModelType ModelType
        {
            get { return mType; }
            set { mType = value; }
        }

        [XmlIgnore]
        public virtual Vector3 Size
        {
            get { return ModelSize; }
            set
            {
                ModelSize = value;
                ResetShapeExec();
            }
        }

        /// <summary>
        /// "X,Y,Z" in the invariant culture.
        /// </summary>
        [XmlElement("Size")]
        public virtual string SizeStr
        {
            get { return string.Join(",", ModelSize.X.ToString(CultureInfo.InvariantCulture), ModelSize.Y.ToString(CultureInfo.InvariantCulture), ModelSize.Z.ToString(CultureInfo.InvariantCulture)); }
            set
            {
                string[] parts = value.Split(',');
                ModelSize = new Vector3(float.Parse(parts[0], CultureInfo.InvariantCulture), float.Parse(parts[1], CultureInfo.InvariantCulture), float.Parse(parts[2], CultureInfo.InvariantCulture));
                ResetShapeExec();
            }
        }

        [XmlIgnore]
        public virtual Vector3 SizeOBB
        {
            get { return ModelSize; }
        }

        public Vector3 Location
        {
            get { return ModelLocation; }
            set
            {
                ModelLocation = value;
                SetOBB();
                SetWorldVertex();
            }
        }

        public Quaternion Quaternion
        {
            get { return ModelRotation; }
            set
            {
                ModelRotation = value;
                SetOBB();
                SetWorldVertex();
            }
        }

        /// <summary>
        /// Where the part is drawn: the location plus the offset of a size preview.
        /// </summary>
        [XmlIgnore]
        public Vector3 VirtualLocation
        {
            get { return ModelLocation + VirtualModelLocation; }
        }

        [XmlIgnore]
        public virtual Vector3 RealLocation
        {
            get { return ModelLocation; }
        }

        [XmlIgnore]
        public bool Selected
        {
            get { return gIsSelected; }
            set { gIsSelected = value; }
        }

        [XmlIgnore]
        public bool Hot
        {
            get { return gIsHovered; }
            set { gIsHovered = value; }
        }

        public bool Hide { get; set; }
        public bool Dummy { get; set; }
        public bool NoAggregated { get; set; }
        public bool GroupCriteria { get; set; }
        public bool Criteria { get; set; }
        public bool AutoCalculation { get; set; }
        public int GroupID { get; set; }
        public int Layer { get; set; }
        public int TextureID { get; set; }

        /// <summary>
        /// The ID is also the part's GL pick name.
        /// </summary>
        public int UniqueID
        {
            get { return mSelectName; }
            set { mSelectName = value; }
        }

        public ModelDrawStyle Style
        {
            get { return mStyle; }
            set { mStyle = value; }
        }

        public Color4 Diffuse
        {
            get { return mColorFace; }
            set { mColorFace = value; }
        }

        public float Specular
        {
            get { return mSpecular; }
            set { mSpecular = value; }
        }

        /// <summary>
        /// g/cm³; with Size in metres the weight comes out in grams.
        /// </summary>
        public float SpecificGravity { get; set; }

        /// <summary>
        /// Price of one piece of StandardSize.
        /// </summary>
        public float UnitPrice { get; set; }
        public string MakerName { get; set; }
        public Vector3 StandardSize { get; set; }

        [XmlIgnore]
        public Vector3 SnapSize { get; set; }

        [XmlIgnore]
        public virtual Vector3 SnapVector
        {
            get { return cca; }
            set { cca = value; }
        }

        [XmlElement("CommentText")]
        public virtual string CommentText
        {
            get { return mText; }
            set { mText = value; }
        }

        /// <summary>
        /// The eight cut angles, then the four round sizes and the four round modes, comma
        /// separated in the invariant culture. Loading rebuilds the shape.
        /// </summary>
        [XmlElement("CutValue")]
        public virtual string CutValueStr
        {
            get
            {
                List<string> values = new List<string>();
                foreach (float f in cutAngles) values.Add(f.ToString(CultureInfo.InvariantCulture));
                foreach (float f in roundSizes) values.Add(f.ToString(CultureInfo.InvariantCulture));
                foreach (int i in roundModes) values.Add(i.ToString(CultureInfo.InvariantCulture));
                return string.Join(",", values);
            }
            set
            {
                string[] parts = value.Split(',');
                if (parts.Length < 16) return;
                for (int i = 0; i < 8; i++) cutAngles[i] = float.Parse(parts[i], CultureInfo.InvariantCulture);
                for (int i = 0; i < 4; i++) roundSizes[i] = float.Parse(parts[8 + i], CultureInfo.InvariantCulture);
                for (int i = 0; i < 4; i++) roundModes[i] = int.Parse(parts[12 + i], CultureInfo.InvariantCulture);
                ResetShapeExec();
            }
        }

        /// <summary>
        /// Two sides of four cut types: index side * 4 + (int)CutType, in degrees.
        /// </summary>
        [XmlIgnore]
        public float[] CutAngles
        {
            get { return cutAngles; }
        }

        /// <summary>
        /// Corners seen from +Y: 0 = (+X,+Z), 1 = (-X,+Z), 2 = (-X,-Z), 3 = (+X,-Z).
        /// </summary>
        [XmlIgnore]
        public float[] RoundSizes
        {
            get { return roundSizes; }
        }

        /// <summary>
        /// 0 rounds the corner outward, any other value cuts a concave arc into it.
        /// </summary>
        [XmlIgnore]
        public int[] RoundModes
        {
            get { return roundModes; }
        }

        [XmlIgnore]
        public virtual int VertexCount
        {
            get { return Vertexes == null ? 0 : Vertexes.Length; }
        }

        [XmlIgnore]
        public int FaceCount
        {
            get { return Faces.Count; }
        }

        /// <summary>
        /// Weight in grams: the box volume in cm³ times the specific gravity.
        /// </summary>
        [XmlIgnore]
        public virtual float Weight
        {
            get { return ModelSize.X * ModelSize.Y * ModelSize.Z * 1000000.0f * SpecificGravity; }
        }

        /// <summary>
        /// The unit price shared by volume: a piece of half the standard size costs half. Without
        /// a standard size the piece costs the unit price.
        /// </summary>
        [XmlIgnore]
        public virtual float Price
        {
            get
            {
                float standard = StandardSize.X * StandardSize.Y * StandardSize.Z;
                if (standard == 0) return UnitPrice;
                return UnitPrice * ModelSize.X * ModelSize.Y * ModelSize.Z / standard;
            }
        }

        [XmlIgnore]
        public float SurfaceArea
        {
            get { return m_fSurfaceArea; }
        }

        [XmlIgnore]
        public Vector3 AABB_Min
        {
            get { return m_AABB_Min; }
        }

        [XmlIgnore]
        public Vector3 AABB_Max
        {
            get { return m_AABB_Max; }
        }

        #endregion

        /// <summary>
        /// The eight box corners as divisors of the size: corner i is size / table[i]. Corners 0 to 3
        /// are the +Z end, 0, 1, 4, 5 the +Y side and 1, 2, 5, 6 the -X side.
        /// </summary>
        public static void glide(out float[,] table)
        {
            table = new float[,]
            {
                { 2, 2, 2 }, { -2, 2, 2 }, { -2, -2, 2 }, { 2, -2, 2 },
                { 2, 2, -2 }, { -2, 2, -2 }, { -2, -2, -2 }, { 2, -2, -2 }
            };
        }

        public static void BlenderCubeVertexRatioTable(out float[,] table)
        {
            glide(out table);
        }

        /// <summary>
        /// Writes the eight corners of a box of the given size into vertex (allocated when null) and
        /// sets the six box faces.
        /// </summary>
        protected void SetSquareVertex(Vector3 size, ref Vector3[] vertex)
        {
            float[,] table;
            glide(out table);
            if (vertex == null)
            {
                vertex = new Vector3[8];
            }
            for (int i = 0; i < 8; i++)
            {
                vertex[i] = new Vector3(size.X / table[i, 0], size.Y / table[i, 1], size.Z / table[i, 2]);
            }
            int[][] faces = { new[] { 0, 1, 2, 3 }, new[] { 4, 7, 6, 5 }, new[] { 0, 4, 5, 1 }, new[] { 2, 6, 7, 3 }, new[] { 3, 7, 4, 0 }, new[] { 1, 5, 6, 2 } };
            Faces.Clear();
            for (int i = 0; i < faces.Length; i++)
            {
                Faces.Add(new FaceInfo(4, faces[i], true, i / 2, new int[] { 1, 1, 1, 1 }));
            }
            CreateVboComplete = false;
        }

        /// <summary>
        /// Rebuilds the box part from Size, the cut angles and the roundings. The corners stay at
        /// indices 0 to 7; the arc points of rounded corners follow them. The outline seen from +Y
        /// runs through the corners 0, 4, 5, 1, and each rounded corner replaces its corner there.
        /// Faces: the top cap, the bottom cap, then one side quad per outline edge.
        /// </summary>
        public virtual void makeShape()
        {
            Vector3[] corners = null;
            SetSquareVertex(ModelSize, ref corners);
            List<Vector3> points = new List<Vector3>(corners);
            List<int> top = new List<int>();
            List<int> bottom = new List<int>();
            List<bool> sharp = new List<bool>();
            int[] topCorner = { 0, 4, 5, 1 };
            int[] bottomCorner = { 3, 7, 6, 2 };
            int[] roundIndex = { 0, 3, 2, 1 };
            for (int c = 0; c < 4; c++)
            {
                float r = roundSizes[roundIndex[c]];
                if (r <= 0)
                {
                    top.Add(topCorner[c]);
                    bottom.Add(bottomCorner[c]);
                    sharp.Add(true);
                    continue;
                }
                float sx = Math.Sign(corners[topCorner[c]].X), sz = Math.Sign(corners[topCorner[c]].Z);
                float hx = ModelSize.X / 2, hz = ModelSize.Z / 2;
                for (int k = 0; k <= ROUND_SEGMENTS; k++)
                {
                    // Corners with sx * sz > 0 are entered from the Z edge, the others from the X edge.
                    double t = Math.PI / 2 * (sx * sz > 0 ? k : ROUND_SEGMENTS - k) / ROUND_SEGMENTS;
                    float x, z;
                    if (roundModes[roundIndex[c]] == 0)
                    {
                        x = sx * (hx - r) + r * (float)Math.Sin(t) * sx;
                        z = sz * (hz - r) + r * (float)Math.Cos(t) * sz;
                    }
                    else
                    {
                        x = sx * hx - r * (float)Math.Cos(t) * sx;
                        z = sz * hz - r * (float)Math.Sin(t) * sz;
                    }
                    top.Add(points.Count);
                    points.Add(new Vector3(x, ModelSize.Y / 2, z));
                    bottom.Add(points.Count);
                    points.Add(new Vector3(x, -ModelSize.Y / 2, z));
                    sharp.Add(k == 0 || k == ROUND_SEGMENTS);
                }
            }

            List<int> topFace = new List<int>(top);
            List<int> bottomFace = new List<int>(bottom);
            bottomFace.Reverse();
            int[] capLines = Ones(top.Count);
            // A concave corner makes the caps non-convex, so they become fans around their centre
            // (first and last entries close the fan; those two edges are not drawn).
            for (int i = 0; i < 4; i++)
            {
                if (roundSizes[i] > 0 && roundModes[i] != 0)
                {
                    topFace.Insert(0, points.Count);
                    topFace.Add(top[0]);
                    points.Add(new Vector3(0, ModelSize.Y / 2, 0));
                    bottomFace.Insert(0, points.Count);
                    bottomFace.Add(bottomFace[1]);
                    points.Add(new Vector3(0, -ModelSize.Y / 2, 0));
                    capLines = Ones(topFace.Count);
                    capLines[0] = capLines[capLines.Length - 1] = 0;
                    break;
                }
            }

            Vertexes = points.ToArray();
            for (int i = 0; i < Vertexes.Length; i++)
            {
                Vertexes[i] = CutVertex(Vertexes[i]);
            }

            Faces.Clear();
            Faces.Add(new FaceInfo(topFace.Count, topFace.ToArray(), true, 0, capLines));
            Faces.Add(new FaceInfo(bottomFace.Count, bottomFace.ToArray(), true, 0, (int[])capLines.Clone()));
            for (int i = 0; i < top.Count; i++)
            {
                int j = (i + 1) % top.Count;
                Faces.Add(new FaceInfo(4, new int[] { bottom[i], bottom[j], top[j], top[i] }, true, 1,
                    new int[] { 1, sharp[j] ? 1 : 0, 1, sharp[i] ? 1 : 0 }));
            }
            CreateVboComplete = false;
            SetOBB();
            SetWorldVertex();
        }

        /// <summary>
        /// The shape of a round bar along Z: the box corners first, then a ring of CYLINDER_SEGMENTS
        /// points at +Z and one at -Z, radii X/2 and Y/2; the two caps and the sides are the faces.
        /// </summary>
        protected void MakeCylinderShape()
        {
            Vector3[] corners = null;
            SetSquareVertex(ModelSize, ref corners);
            List<Vector3> points = new List<Vector3>(corners);
            int[] front = new int[CYLINDER_SEGMENTS];
            int[] back = new int[CYLINDER_SEGMENTS];
            for (int i = 0; i < CYLINDER_SEGMENTS; i++)
            {
                double t = 2 * Math.PI * i / CYLINDER_SEGMENTS;
                float x = ModelSize.X / 2 * (float)Math.Cos(t), y = ModelSize.Y / 2 * (float)Math.Sin(t);
                front[i] = points.Count;
                points.Add(new Vector3(x, y, ModelSize.Z / 2));
                back[CYLINDER_SEGMENTS - 1 - i] = points.Count;
                points.Add(new Vector3(x, y, -ModelSize.Z / 2));
            }
            Vertexes = points.ToArray();
            Faces.Clear();
            Faces.Add(new FaceInfo(CYLINDER_SEGMENTS, front, true, 0, Ones(CYLINDER_SEGMENTS)));
            Faces.Add(new FaceInfo(CYLINDER_SEGMENTS, back, true, 0, Ones(CYLINDER_SEGMENTS)));
            for (int i = 0; i < CYLINDER_SEGMENTS; i++)
            {
                int j = (i + 1) % CYLINDER_SEGMENTS;
                Faces.Add(new FaceInfo(4, new int[] { front[i] + 1, front[j] + 1, front[j], front[i] }, true, 1, new int[] { 1, 0, 1, 0 }));
            }
            CreateVboComplete = false;
            SetOBB();
            SetWorldVertex();
        }

        static int[] Ones(int count)
        {
            int[] lines = new int[count];
            for (int i = 0; i < count; i++) lines[i] = 1;
            return lines;
        }

        /// <summary>
        /// Applies the cut angles to a local point. Side 0 cuts the Z ends (Plus = +Z), side 1 the X
        /// ends (Plus = +X); the Y types tilt the end face over the thickness, the XZ types across
        /// the other horizontal axis. A cut only takes material away: a positive angle keeps the
        /// +Y (or +X/+Z) edge at full length and shortens the opposite one by tan(angle) times the
        /// size, a negative angle does the reverse.
        /// </summary>
        Vector3 CutVertex(Vector3 v)
        {
            Vector3 h = ModelSize / 2;
            Vector3 cut = v;
            if (v.Z != 0)
            {
                int side = v.Z > 0 ? 0 : 2;
                float removed = Removal(cutAngles[side + (int)CutType.eCutPlusY], h.Y, v.Y) + Removal(cutAngles[side + (int)CutType.eCutPlusXZ], h.X, v.X);
                cut.Z -= Math.Sign(v.Z) * removed;
            }
            if (v.X != 0)
            {
                int side = v.X > 0 ? 4 : 6;
                float removed = Removal(cutAngles[side + (int)CutType.eCutPlusY], h.Y, v.Y) + Removal(cutAngles[side + (int)CutType.eCutPlusXZ], h.Z, v.Z);
                cut.X -= Math.Sign(v.X) * removed;
            }
            return cut;
        }

        static float Removal(float angle, float half, float position)
        {
            float t = (float)Math.Tan(angle * Math.PI / 180.0);
            return Math.Abs(t) * half - t * position;
        }

        public float GetCutAngle(int side, CutType type)
        {
            return cutAngles[side * 4 + (int)type];
        }

        public virtual void SetCutAngle(int side, CutType type, float angle)
        {
            cutAngles[side * 4 + (int)type] = angle;
            makeShape();
        }

        public float GetRoundSize(int index)
        {
            return roundSizes[index];
        }

        public void SetRoundSize(int index, float size)
        {
            roundSizes[index] = size;
            makeShape();
        }

        public void SetRoundMode(int index, int mode)
        {
            roundModes[index] = mode;
            makeShape();
        }

        /// <summary>
        /// Sets one length. Modes 0 and 1 change X, 2 and 3 change Z; modes 0 and 2 keep the -X or
        /// -Z end in place, 1 and 3 the + end.
        /// </summary>
        public void SetLength(float length, int mode)
        {
            SetLengthExec(length, mode);
            SetWorldVertex();
        }

        public virtual void SetLengthExec(float length, int mode)
        {
            Vector3 offset;
            ModelSize = ResizedSize(ModelSize, length, mode, out offset);
            ModelLocation += Vector3.TransformPosition(offset, Matrix4.CreateFromQuaternion(ModelRotation));
            makeShape();
        }

        /// <summary>
        /// The preview of SetLengthExec: only VirtualSize and the offset of the drawn location change.
        /// </summary>
        public virtual void SetVirtualLengthExec(float length, int mode)
        {
            Vector3 offset;
            VirtualSize = ResizedSize(ModelSize, length, mode, out offset);
            VirtualModelLocation = Vector3.TransformPosition(offset, Matrix4.CreateFromQuaternion(ModelRotation));
            mOBBox.Set(VirtualLocation, ModelRotation, VirtualSize, false);
        }

        static Vector3 ResizedSize(Vector3 size, float length, int mode, out Vector3 offset)
        {
            // Lengths below 1 mm are raised to 1 mm.
            if (length < 0.001f)
            {
                length = 0.001f;
            }
            offset = new Vector3();
            float sign = (mode == 0 || mode == 2) ? 0.5f : -0.5f;
            if (mode == 0 || mode == 1)
            {
                offset.X = (length - size.X) * sign;
                size.X = length;
            }
            else if (mode == 2 || mode == 3)
            {
                offset.Z = (length - size.Z) * sign;
                size.Z = length;
            }
            return size;
        }

        public virtual void ResetShapeExec()
        {
            makeShape();
        }

        public virtual void ResetText()
        {
        }

        public virtual void LocationMove(Vector3 vect)
        {
            Location = ModelLocation + vect;
        }

        /// <summary>
        /// Puts the collision box on the current location, rotation and SizeOBB.
        /// </summary>
        public void SetOBB()
        {
            mOBBox.Set(ModelLocation, ModelRotation, SizeOBB, false);
        }

        /// <summary>
        /// A vertex turned by the rotation and moved to the location.
        /// </summary>
        public virtual Vector3 GetWorldVertex(int no)
        {
            return Vector3.TransformPosition(Vertexes[no], Matrix4.CreateFromQuaternion(ModelRotation)) + ModelLocation;
        }

        public virtual Vector3 GetWorldSizeChangeVertex(int mode, int no, int roop)
        {
            return GetWorldVertex(no);
        }

        /// <summary>
        /// Refreshes the world vertices that WorldVertex returns.
        /// </summary>
        public void SetWorldVertex()
        {
            if (Vertexes == null) return;
            listWorldVertex = new Vector3[Vertexes.Length];
            for (int i = 0; i < Vertexes.Length; i++)
            {
                listWorldVertex[i] = GetWorldVertex(i);
            }
        }

        public Vector3 WorldVertex(int no)
        {
            return listWorldVertex[no];
        }

        /// <summary>
        /// The smallest world coordinate of the vertices on the axis, as that component alone (the
        /// other two are zero).
        /// </summary>
        public Vector3 GetWorldVertexMin(AxisType axis)
        {
            return GetWorldVertexExtreme(axis, -1);
        }

        public Vector3 GetWorldVertexMax(AxisType axis)
        {
            return GetWorldVertexExtreme(axis, 1);
        }

        Vector3 GetWorldVertexExtreme(AxisType axis, int sign)
        {
            Vector3 best = GetWorldVertex(0);
            for (int i = 1; i < VertexCount; i++)
            {
                Vector3 v = GetWorldVertex(i);
                if (sign * (Component(v, axis) - Component(best, axis)) > 0)
                {
                    best = v;
                }
            }
            Vector3 unit = axis == AxisType.eAxisX ? Vector3.UnitX : (axis == AxisType.eAxisY ? Vector3.UnitY : Vector3.UnitZ);
            return Component(best, axis) * unit;
        }

        static float Component(Vector3 v, AxisType axis)
        {
            return axis == AxisType.eAxisX ? v.X : (axis == AxisType.eAxisY ? v.Y : v.Z);
        }

        public FaceInfo GetFace(int no)
        {
            return Faces[no];
        }

        /// <summary>
        /// Triangle no of the fan of face face_no, in world coordinates.
        /// </summary>
        public Polygon3 GetWorldFacePolygon(int face_no, int no)
        {
            FaceInfo face = Faces[face_no];
            Polygon3 polygon = new Polygon3();
            polygon.vertex[0] = GetWorldVertex(face.indices[0]);
            polygon.vertex[1] = GetWorldVertex(face.indices[no + 1]);
            polygon.vertex[2] = GetWorldVertex(face.indices[no + 2]);
            return polygon;
        }

        /// <summary>
        /// Takes a mesh (local vertices and faces) as the part's vertices and faces.
        /// </summary>
        public void SetPolygonFaceInfo(List<Vector3> vertex, List<FaceInfo> faces)
        {
            Vertexes = vertex.ToArray();
            Faces.Clear();
            foreach (FaceInfo face in faces)
            {
                Faces.Add(new FaceInfo(face));
            }
            SetWorldVertex();
        }

        /// <summary>
        /// Rebuilds the vertices and faces of the part's outline from its size, cuts and roundings;
        /// a cylinder or round board (also as a plain copy) gets its round shape.
        /// </summary>
        public void SetOutlineFaceInfo()
        {
            if (mType == ModelType.eModelTypeCylinder || mType == ModelType.eModelTypeRoundBoard)
            {
                MakeCylinderShape();
            }
            else
            {
                makeShape();
            }
        }

        /// <summary>
        /// area: the sum of the face areas; aabb: the local box around the vertices, relative to
        /// the location.
        /// </summary>
        public void SetSurfaceArea_AABB(bool area, bool aabb)
        {
            if (Vertexes == null) return;
            if (area)
            {
                m_fSurfaceArea = 0;
                foreach (FaceInfo face in Faces)
                {
                    for (int i = 0; i < face.nVertex - 2; i++)
                    {
                        Vector3 a = Vertexes[face.indices[i + 1]] - Vertexes[face.indices[0]];
                        Vector3 b = Vertexes[face.indices[i + 2]] - Vertexes[face.indices[0]];
                        m_fSurfaceArea += Vector3.Cross(a, b).Length / 2;
                    }
                }
            }
            if (aabb && Vertexes.Length > 0)
            {
                m_AABB_Min = m_AABB_Max = Vertexes[0];
                foreach (Vector3 v in Vertexes)
                {
                    m_AABB_Min = Vector3.ComponentMin(m_AABB_Min, v);
                    m_AABB_Max = Vector3.ComponentMax(m_AABB_Max, v);
                }
            }
            m_bAABBUpdated = true;
        }

        /// <summary>
        /// A copy of this part of its own class, made through that class's copy constructor.
        /// </summary>
        public void Clone(ref ModelObject item)
        {
            item = (ModelObject)Activator.CreateInstance(GetType(), this);
        }

        public void SetHDC(IntPtr hdc)
        {
            if (pText != null)
            {
                pText.hDC = hdc;
            }
        }
    }
}
