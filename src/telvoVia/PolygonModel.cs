/*
 * Defines a box-shaped polygon model for an OpenGL scene: it holds a vertex array, six quad faces
 * and a list of bounding-box corners, and draws itself through two display lists. Geometry comes
 * from one of two builders. BuildFromDivisions derives eight corners from ModelSize and adds
 * evenly spaced points along the box edges. BuildFromVertices copies supplied AABB and snap vertex
 * lists into the vertex array. Whether mlistVertex is null decides which builder the copy
 * constructor uses and whether the Size setter regenerates vertices, and setting SizeStr always
 * rebuilds from the divisions. Draw applies translation and rotation, then chooses shadow,
 * selection-pick or normal face-and-edge rendering.
 */
namespace telvoVia
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows;
    using OpenTK;
    using System.Xml.Serialization;
    using System.Windows.Media.Media3D;
    using System.Xml;
    using OpenTK.Graphics;
    using OpenTK.Graphics.OpenGL;

    /// <summary>
    /// Fills the inherited Vertexes, listWorldVertex and Faces members; ModelSize should already
    /// hold the size before a division build, because the corners are computed from it.
    /// </summary>
    public class PolygonModel : ModelObject
    {
        /// <summary>
        /// Draw only calls the list with this ID through GL.CallList, for faces and for the shadow;
        /// this class does not compile the list.
        /// </summary>
        private int mnListTypeID; // Polygon用のディスプレイリストのID
        /// <summary>
        /// Called only in Draw's edge pass, with lighting disabled so that the GL.Color3 line
        /// colour takes effect.
        /// </summary>
        private int mnListTypeIDEdge; // Polygon用のディスプレイリストのID(Edge用)

        /// <summary>
        /// BuildFromDivisions truncates each component to int, and each must be at least 1 there;
        /// the vertex-list constructor sets it to the zero vector, and that path never reads it.
        /// </summary>
        private Vector3 mtDiv; // Polygonの区切り
        /// <summary>
        /// Null for models built from divisions; when non-null it marks a model built from explicit
        /// vertices, which stops the Size setter from regenerating vertices and sends the copy
        /// constructor to BuildFromVertices.
        /// </summary>
        private List<Vector3> mlistVertex; // Loadした角廻りの頂点座標のリスト
        /// <summary>
        /// BuildFromDivisions replaces this list with a reordered copy of the corners, while the
        /// vertex-list constructor keeps a copy of the caller's AABB list here.
        /// </summary>
        private List<Vector3> mlistAABBVertex; // AABBの頂点座標リスト
        private string mstrModelName;

        #region 只取得関数
        /// <summary> 読込んだポリゴンのAABB頂点座標リストを取得(インタフェース用) </summary>
        [XmlIgnore()]
        public List<Vector3> AABBVertex
        {
            // Returns the live list, not a copy, so callers' edits change the model; a later
            // division build assigns a new list, leaving earlier references pointing at the old
            // one.
            get {  return mlistAABBVertex; }
        }
        #endregion

        #region プロパティ

        ///<summary>
        /// ポリゴンのIDを取得／更新する
        ///</summary>
        ///
        /// <returns>
        /// ポリゴンのID
        /// </returns>
        ///
        /// <value>
        /// ポリゴンのID
        /// </value>
        ///
        [XmlIgnore()]
        public int ListPolygon
        {
            get { return mnListTypeID; }
            set { mnListTypeID = value; }
        }

        ///<summary>
        /// エッジのIDを取得／更新する
        ///</summary>
        ///
        /// <returns>
        /// エッジのID
        /// </returns>
        ///
        /// <value>
        /// エッジのID
        /// </value>
        ///
        [XmlIgnore()]
        public int ListLine
        {
            get { return mnListTypeIDEdge; }
            set { mnListTypeIDEdge = value; }
        }

        ///<summary>
        /// ポリゴンの区切りを取得／更新する
        ///</summary>
        ///
        /// <returns>
        /// DivEdge
        /// </returns>
        ///
        /// <value>
        /// DivEdge
        /// </value>
        ///
        [XmlIgnore()]
        public Vector3 DivEdge
        {
            get { return mtDiv; }
            // The setter only stores the value; vertices are not rebuilt until BuildFromDivisions
            // runs again, for example from the SizeStr setter or the copy constructor.
            set { mtDiv = value; }
        }

        ///<summary>
        /// モデル名を取得／更新する
        ///</summary>
        ///
        /// <returns>
        /// ストリング
        /// </returns>
        ///
        /// <value>
        /// ストリング
        /// </value>
        ///
        [XmlElement("ModelName")]
        public string ModelName
        {
            get { return mstrModelName; }
            set { mstrModelName = value; }
        }

        ///<summary>
        /// モデルのサイズを取得／更新する
        ///</summary>
        ///
        /// <returns>
        /// ベクトル
        /// </returns>
        ///
        /// <value>
        /// ベクトル
        /// </value>
        ///
        [XmlIgnore()]
        public override Vector3 Size
        {
            get { return ModelSize; }
            // Stores the new size; for division-built models it also hands Vertexes by ref to
            // SetSquareVertex with the new size, while vertex-built models keep their explicit
            // vertices.
            set {
                ModelSize = value;
                if(mlistVertex == null)
                {
                    this.SetSquareVertex(this.ModelSize,ref this.Vertexes);
                }
            }
        }

        ///<summary>
        /// モデルの実際の座標を取得する
        ///</summary>
        ///
        /// <returns>
        /// ベクトル
        /// </returns>
        ///
        [XmlIgnore()]
        public override Vector3 RealLocation
        {
            get
            {
                // Averages world vertices 0 to 7, which are the box corners in both builders; for
                // example, four corners at x = 0 and four at x = 4 give a centre x of 2.
                Vector3 centerPt = new Vector3();
                for(int i = 0; i < 8; i++)
                {
                    centerPt +=  GetWorldVertex(i);
                }
                return centerPt /8;
            }
        }

        ///<summary>
        /// ポリゴンのサイズを取得／更新する
        ///</summary>
        ///
        /// <returns>
        /// ストリング
        /// </returns>
        ///
        /// <value>
        /// ストリング
        /// </value>
        ///
        [XmlElement("Size")]
        public override string SizeStr
        {
            get
            {
                // The getter joins with StringControl.Space(), the comma the setter splits on; both
                // use the invariant culture.
                return ModelSize.X.ToString(CultureInfo.InvariantCulture) + StringControl.Space()
                    + ModelSize.Y.ToString(CultureInfo.InvariantCulture) + StringControl.Space()
                    + ModelSize.Z.ToString(CultureInfo.InvariantCulture);
            }
            set
            {
                // Expects "x,y,z" in invariant-culture floats; "2,3.5,1" gives a size of (2, 3.5,
                // 1). Fewer than three parts throws IndexOutOfRangeException, extra parts are
                // ignored, and text that is not a number throws FormatException.
                char[] del = { ',' };
                string[] buf = value.Split(del);
                ModelSize.X = float.Parse(buf[0], CultureInfo.InvariantCulture);
                ModelSize.Y = float.Parse(buf[1], CultureInfo.InvariantCulture);
                ModelSize.Z = float.Parse(buf[2], CultureInfo.InvariantCulture);
                // Rebuilds from the current divisions after every size change, so the vertices and
                // the AABB list follow the new size; a freshly default-constructed model still has
                // divisions (1,1,1) here and gets only its eight corners.
                PolygonModel polygon = this;
                polygon.BuildFromDivisions(polygon.mtDiv);
            }
        }

        ///<summary>
        /// ポリゴンのカット情報を取得／更新する
        ///</summary>
        ///
        /// <returns>
        /// ストリング
        /// </returns>
        ///
        /// <value>
        /// ストリング
        /// </value>
        ///
        [XmlElement("CutValue")]
        public override string CutValueStr
        {
            get
            {
                // Polygons carry no cut values, so the getter returns an empty string and the
                // setter discards its input, matching the empty SetCutAngle.
                return "";
            }
            set
            {   
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 引数なしのコンストラクタ
        /// </summary>
        public PolygonModel()
        {
            this.mType = ModelType.eModelTypePolygon;

            // Resets the name, the list IDs and the divisions; a null mlistVertex keeps this model
            // on the division path.
            this.mstrModelName = "";
            mnListTypeID = 0;
            mnListTypeIDEdge = 0;

            this.mtDiv = new Vector3(1, 1, 1);
            mlistVertex = null;
            mlistAABBVertex = new List<Vector3>();

            // Builds with whatever ModelSize holds at this point, then zeroes the surface area and
            // the bounds instead of computing them.
            this.BuildFromDivisions(mtDiv);
            m_fSurfaceArea = 0;
            m_AABB_Min = new Vector3();
            m_AABB_Max = new Vector3();
            m_bAABBUpdated = true;
        }
        /// <summary>
        /// モデルの名前・ポリゴンのIDと区切りサイズを指定するコンストラクタ
        /// </summary>
        public PolygonModel(string modelName, int polygonID, Vector3 div)
        {
            this.mType = ModelType.eModelTypePolygon;

            this.mstrModelName = modelName;
            // The edge list ID is not assigned here and keeps the field default of 0.
            mnListTypeID = polygonID;

            this.mtDiv = div;
            mlistAABBVertex = new List<Vector3>();
            // Geometry is built from the caller's divisions before SetSurfaceArea_AABB(true, true)
            // is called.
            this.BuildFromDivisions(mtDiv);
            SetSurfaceArea_AABB(true, true);
            m_bAABBUpdated = true;
        }
        /// <summary>
        /// モデルの名前・ポリゴンのID・頂点リストとAABB頂点リストを指定するコンストラクタ
        /// </summary>
        public PolygonModel(string modelName, int polygonID, List<Vector3> SnapVertex, List<Vector3> aabb_vertex)
        {
            this.mType = ModelType.eModelTypePolygon;
            this.mstrModelName = modelName;
            mnListTypeID = polygonID;


            this.mtDiv = new Vector3();

            // Copies the elements one by one; Vector3 is a value type, so the stored lists are
            // independent of the caller's, and a non-null mlistVertex selects the vertex path from
            // now on.
            mlistVertex = new List<Vector3>();
            mlistAABBVertex = new List<Vector3>();
            foreach (var item in SnapVertex)
            {
                mlistVertex.Add(item);
            }

            foreach (var item in aabb_vertex)
            {
                mlistAABBVertex.Add(item);
            }


            // Builds from the caller's lists, which at this point hold the same values as the
            // copies.
            this.BuildFromVertices(aabb_vertex, SnapVertex);

            SetSurfaceArea_AABB(true, true);

            m_bAABBUpdated = true;
        }
        /// <summary>
        /// ポリゴンのオブジェクトを引数により、コピーするコンストラクタ
        /// </summary>
        public PolygonModel(ModelObject model):base(model)
        {
            // The as-cast yields null for any model that is not a PolygonModel; that case falls to
            // the else branch, which restores default-constructor values while base(model) has
            // still copied the base fields.
            PolygonModel copyObj = model as PolygonModel;
            this.mType = ModelType.eModelTypePolygon;
            if(copyObj != null)
            {
                mstrModelName = copyObj.mstrModelName;
                mnListTypeID = copyObj.mnListTypeID;
                mnListTypeIDEdge = copyObj.mnListTypeIDEdge;
                this.mtDiv = copyObj.mtDiv;

                // Copies the lists only when the source has them, so a division-built source
                // leaves mlistVertex null, and that decides the branch below.
                if(copyObj.mlistVertex != null)
                {
                    mlistVertex = new List<Vector3>();
                    foreach (var item in copyObj.mlistVertex)
                    {
                        mlistVertex.Add(item);
                    }
                }
                if(copyObj.mlistAABBVertex != null)
                {
                    mlistAABBVertex = new List<Vector3>();
                    foreach (var item in copyObj.mlistAABBVertex)
                    {
                        mlistAABBVertex.Add(item);
                    }
                }

                // The surface area and bounds are taken from the source instead of being
                // recomputed.
                m_fSurfaceArea = model.SurfaceArea;
                m_AABB_Max = model.AABB_Max;
                m_AABB_Min = model.AABB_Min;
                m_bAABBUpdated = true;
            }
            else
            {
                this.mType = ModelType.eModelTypePolygon;
                mstrModelName = "";
                mnListTypeID = 0;
                mnListTypeIDEdge = 0;
                this.mtDiv = new Vector3(1, 1, 1);

                mlistAABBVertex = new List<Vector3>();

                m_fSurfaceArea = 0;
                m_AABB_Min = new Vector3();
                m_AABB_Max = new Vector3();
                m_bAABBUpdated = true;
            }
            // Rebuilds geometry from the copied data: vertex-built sources through their lists,
            // everything else through the divisions and the current ModelSize.
            if (this.mlistVertex != null)
            {
                this.BuildFromVertices(this.mlistAABBVertex, this.mlistVertex);
            }
            else
            {
                this.BuildFromDivisions(this.mtDiv);
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Polygonはカット値を持たないため、何もしない
        /// </summary>
        public override void SetCutAngle(int side, CutType type, float angle)
        {
        }

        /// <summary>
        /// 区切りに従い、サイズから8個の角頂点と区切り頂点を生成し、面情報を設定する関数です
        /// </summary>
        protected void BuildFromDivisions(Vector3 div)
        {
            // Fills an 8-row table; each corner coordinate on an axis is the model size on that
            // axis divided by that row's entry for the axis.
            ModelObject.glide(out float[,] array);
            int divX = (int)div.X;
            int divY = (int)div.Y;
            int divZ = (int)div.Z;
            int vertexIndex = 0;
            // Eight corners plus four points per extra division on each axis; divisions (3,2,1)
            // give 8 + 8 + 4 + 0 = 20 entries.
            int vertexCount = 8 + (divX - 1) * 4 + (divY - 1) * 4 + (divZ - 1) * 4;
            
            // Both arrays are reallocated to the same length, so every vertex has a matching
            // world-vertex slot.
            this.Vertexes = null;
            this.listWorldVertex = null;
            this.Vertexes = new Vector3[vertexCount];
            this.listWorldVertex = new Vector3[vertexCount];

            mlistAABBVertex = new List<Vector3>();
            for (int i = 0; i < 8; i++)
            {
                Vertexes[i] = new Vector3(this.ModelSize.X / array[i, 0], this.ModelSize.Y / array[i, 1], this.ModelSize.Z / array[i, 2]);
                vertexIndex++;
            }
            // The AABB list is stored in a different corner order (1,2,0,3,4,7,5,6) from
            // Vertexes; code reading AABBVertex relies on this order, not the Vertexes order.
            mlistAABBVertex.Add(new Vector3(Vertexes[1]));
            mlistAABBVertex.Add(new Vector3(Vertexes[2]));
            mlistAABBVertex.Add(new Vector3(Vertexes[0]));
            mlistAABBVertex.Add(new Vector3(Vertexes[3]));
            mlistAABBVertex.Add(new Vector3(Vertexes[4]));
            mlistAABBVertex.Add(new Vector3(Vertexes[7]));
            mlistAABBVertex.Add(new Vector3(Vertexes[5]));
            mlistAABBVertex.Add(new Vector3(Vertexes[6]));


            // Copies corners 1, 2, 5 and 6 and shifts each copy along X by size/divX*j; size X 6
            // with divX 3 gives shifts of 2 and 4, filling entries 8 to 15.
            for (int j = 1; j < divX; j++)
            {
                float offsetX = this.ModelSize.X / (float)divX * (float)j;
                // Assigning an array element copies the struct, so changing its X moves only the
                // new entry and leaves the corner in place.
                Vertexes[vertexIndex] = Vertexes[1];
                Vertexes[vertexIndex].X = Vertexes[vertexIndex].X + offsetX;
                vertexIndex++;
                Vertexes[vertexIndex] = Vertexes[2];
                Vertexes[vertexIndex].X = Vertexes[vertexIndex].X + offsetX;
                vertexIndex++;
                Vertexes[vertexIndex] = Vertexes[5];
                Vertexes[vertexIndex].X = Vertexes[vertexIndex].X + offsetX;
                vertexIndex++;
                Vertexes[vertexIndex] = Vertexes[6];
                Vertexes[vertexIndex].X = Vertexes[vertexIndex].X + offsetX;
                vertexIndex++;
            }
            // Same scheme along Y, using corners 2, 3, 6 and 7; the entries follow the X block.
            for (int k = 1; k < divY; k++)
            {
                float offsetY = this.ModelSize.Y / (float)divY * (float)k;
                Vertexes[vertexIndex] = Vertexes[2];
                Vertexes[vertexIndex].Y = Vertexes[vertexIndex].Y + offsetY;
                vertexIndex++;
                Vertexes[vertexIndex] = Vertexes[3];
                Vertexes[vertexIndex].Y = Vertexes[vertexIndex].Y + offsetY;
                vertexIndex++;
                Vertexes[vertexIndex] = Vertexes[6];
                Vertexes[vertexIndex].Y = Vertexes[vertexIndex].Y + offsetY;
                vertexIndex++;
                Vertexes[vertexIndex] = Vertexes[7];
                Vertexes[vertexIndex].Y = Vertexes[vertexIndex].Y + offsetY;
                vertexIndex++;
            }
            // Same scheme along Z, using corners 4, 5, 6 and 7; the entries come last.
            for (int l = 1; l < divZ; l++)
            {
                float offsetZ = this.ModelSize.Z / (float)divZ * (float)l;
                Vertexes[vertexIndex] = Vertexes[4];
                Vertexes[vertexIndex].Z = Vertexes[vertexIndex].Z +offsetZ;
                vertexIndex++;
                Vertexes[vertexIndex] = Vertexes[5];
                Vertexes[vertexIndex].Z = Vertexes[vertexIndex].Z + offsetZ;
                vertexIndex++;
                Vertexes[vertexIndex] = Vertexes[6];
                Vertexes[vertexIndex].Z = Vertexes[vertexIndex].Z + offsetZ;
                vertexIndex++;
                Vertexes[vertexIndex] = Vertexes[7];
                Vertexes[vertexIndex].Z = Vertexes[vertexIndex].Z + offsetZ;
                vertexIndex++;
            }

            // Clearing first keeps faces from accumulating when the model is rebuilt. The six
            // quads use only corners 0 to 7, so no face references the division points, and every
            // corner lies on exactly three faces.
            Faces.Clear();


            Faces.Add(new FaceInfo(4, (new int[]
            {
                0,
                1,
                2,
                3,
            }), false, -1, (new int[]
            {
                1,
                1,
                1,
                1
            })));

            // Opposite face of 0-1-2-3, listing the matching corners in reverse order.
            Faces.Add(new FaceInfo(4, new int[]
            {
                4,
                7,
                6,
                5,
            }, false, -1, (new int[]
            {
                1,
                1,
                1,
                1
            })));


            // Side face; its opposite is 2-6-7-3, and the last two faces form the third opposite
            // pair.
            Faces.Add(new FaceInfo(4, new int[]
            {
                0,
                4,
                5,
                1,
            }, false, -1, (new int[]
            {
                1,
                1,
                1,
                1
            })));

            Faces.Add(new FaceInfo(4, new int[]
            {
                2,
                6,
                7,
                3,
            }, false, -1, (new int[]
            {
                1,
                1,
                1,
                1
            })));

            Faces.Add(new FaceInfo(4, new int[]
            {
                3,
                7,
                4,
                0,
            }, false, -1, (new int[]
            {
                1,
                1,
                1,
                1
            })));

            Faces.Add(new FaceInfo(4, new int[]
            {
                1,
                5,
                6,
                2,
            }, false, -1, (new int[]
            {
                1,
                1,
                1,
                1
            })));

        }
        /// <summary>
        /// Vertexes becomes the AABB list followed by the snap list, so 8 AABB and 12 snap points
        /// give 20 entries with the snap points at 8 to 19. Unlike BuildFromDivisions, it does not
        /// reorder or replace mlistAABBVertex and ignores mtDiv. The faces index entries 0 to 7, so
        /// the AABB list is expected to supply the eight corners in face order.
        /// </summary>
        protected void BuildFromVertices(List<Vector3> aabb_vertex, List<Vector3> snap_vertex)
        {
            int vertexIndex = 0;
            int vertexCount = aabb_vertex.Count + snap_vertex.Count;
            ModelObject.glide(out float[,] array);
            this.Vertexes = null;
            this.listWorldVertex = null;
            this.Vertexes = new Vector3[vertexCount];
            this.listWorldVertex = new Vector3[vertexCount];

            for (int i = 0; i < aabb_vertex.Count; i++)
            {
                Vertexes[i] = aabb_vertex[i];
                vertexIndex++;
            }
            for (int j = 0; j < snap_vertex.Count; j++)
            {
                Vertexes[vertexIndex] = snap_vertex[j];
                vertexIndex++;
            }

            // The same six quads as the division builder, over entries 0 to 7.
            Faces.Clear();


            Faces.Add(new FaceInfo(4, (new int[]
            {
                0,
                1,
                2,
                3,
            }), false, -1, (new int[]
            {
                1,
                1,
                1,
                1
            })));

            Faces.Add(new FaceInfo(4, new int[]
            {
                4,
                7,
                6,
                5,
            }, false, -1, (new int[]
            {
                1,
                1,
                1,
                1
            })));


            Faces.Add(new FaceInfo(4, new int[]
            {
                0,
                4,
                5,
                1,
            }, false, -1, (new int[]
            {
                1,
                1,
                1,
                1
            })));

            Faces.Add(new FaceInfo(4, new int[]
            {
                2,
                6,
                7,
                3,
            }, false, -1, (new int[]
            {
                1,
                1,
                1,
                1
            })));

            Faces.Add(new FaceInfo(4, new int[]
            {
                3,
                7,
                4,
                0,
            }, false, -1, (new int[]
            {
                1,
                1,
                1,
                1
            })));

            Faces.Add(new FaceInfo(4, new int[]
            {
                1,
                5,
                6,
                2,
            }, false, -1, (new int[]
            {
                1,
                1,
                1,
                1
            })));
        }
        /// <summary>
        /// モデルを3Dに描画するメソッドです。
        /// <para>第1引数は、描画モード</para>
        /// <para>第2引数は、外観OR当たり判定や、ピッキングなど</para>
        /// </summary>
        public override void Draw(ModelDrawMode DrawMode, ModelDrawOperation eDrawOperation, bool OmitMode, Color4 LayerColor = default(Color4))
        {
            //スポット
            float[] spotAmbient = { mAmbient, mAmbient, mAmbient, 1.0f };
            // This array, filled from mSpecular, is passed as the specular material below, and
            // mDiffuse is passed as the shininess.
            float[] spotDiffuse = { mSpecular, mSpecular, mSpecular, 1.0f };

            // Paired with the PopMatrix at the end of the method; every branch reaches it, so the
            // model transform does not carry over to later draws.
            GL.PushMatrix();
            //移動
            GL.Translate(VirtualLocation);
            //回転
            Matrix4 matrix = new Matrix4();
            matrix = Matrix4.CreateFromQuaternion(ModelRotation);
            GL.MultMatrix(ref matrix);//四元数で行列をセットしている

            //描画モードに合わせて太さを調整する
            if (DrawMode != ModelDrawMode.eDrawOutLine || mStyle == ModelDrawStyle.eStyleEdge)
            {
                // Lines are 4 wide only in outline mode for models whose style is not edge-only;
                // every other case uses 1.
                GL.LineWidth(1.0f);
            }
            else
            {
                GL.LineWidth(4.0f);
            }

            // Checked before the selection test, so in shadow mode non-edge models never take the
            // pick path. Edge-style models in shadow mode skip this branch and the edge pass
            // below, so they draw nothing unless the operation is selection.
            if (DrawMode == ModelDrawMode.eDrawShadow && mStyle != ModelDrawStyle.eStyleEdge)
            {
                //影の描画の場合、影を描くのはMeshのみ。
                GL.Disable(EnableCap.Lighting);
                // Lighting is off, so the faces are drawn in this flat grey.
                GL.Color3(0.4f, 0.4f, 0.4f);
                GL.PushMatrix();
                GL.CallList(mnListTypeID);
                GL.PopMatrix();

                GL.Enable(EnableCap.Lighting);
            }
            else if(eDrawOperation == ModelDrawOperation.eOperationSelect)
            { 
                //当たり判定から
                //ワールドにモデル名を登録する
                GL.PushName(mSelectName);

                //当たり判定は、と照明がかからない。四角の当たり判定となる。
                DrawPickArea();

                //当たり判定解除
                GL.PopName();
            }
            else
            {
                //Meshを塗る
                if (DrawMode != ModelDrawMode.eDrawEdgeOnly &&mStyle != ModelDrawStyle.eStyleEdge)
                {
                    // The mesh is skipped in edge-only draw mode and for edge-style models.
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient, spotAmbient);
                    GL.Material(MaterialFace.Front, MaterialParameter.Specular, spotDiffuse);
                    GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mDiffuse);
                    //選択されているオブジェクトはハイライトの色になる

                    Color4 mesh_color = LayerColor != default(Color4) ? LayerColor : mColorFace;
                    // A selected model gets a diffuse of red at alpha 0.6 when Ming_BoundingBox is
                    // set, otherwise pale pink; hovered and normal models both use mesh_color,
                    // which is LayerColor unless that is the default value, and otherwise
                    // mColorFace.
                    if (gIsSelected)
                    {
                        if (Ming_BoundingBox)
                        {
                            float[] colorRed = { 1.0f, 0.0f, 0.0f, 0.6f };
                            GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, colorRed);
                        }
                        else
                        {
                            float[] colorRedEdge = { 1.0f, 0.8f, 0.8f, 0.6f };
                            GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, colorRedEdge);
                        }
                    }
                    else if (gIsHovered)
                    {
                        GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, mesh_color);
                    }
                    else
                    {
                        //普通の状態
                        GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, mesh_color);
                    }

                    // The face display list is drawn under the material set above.
                    GL.PushMatrix();
                    GL.CallList(mnListTypeID);
                    GL.PopMatrix();
                }

                //Edgeを描く

                if (DrawMode != ModelDrawMode.eDrawFaceOnly || gIsHovered || mStyle == ModelDrawStyle.eStyleEdge)
                {
                    // Edges are drawn unless the mode is face-only, which a hover or the edge
                    // style overrides, and they are never drawn in shadow mode.
                    if (DrawMode != ModelDrawMode.eDrawShadow)
                    {
                        // Lighting is turned off so the GL.Color3 calls set the line colour, and
                        // it is turned back on after the edge list.
                        GL.Disable(EnableCap.Lighting);
                        //Edge色
                        if (gIsSelected)
                        {
                            if (gIsHovered)
                            {
                                // Selected lines stay red but widen to 2 while hovered; hovered
                                // lines that are not selected are blue and 2 wide.
                                GL.LineWidth(2.0f);
                            }
                            GL.Color3(1.0f, 0.1f, 0.1f);
                        }
                        else if (gIsHovered)
                        {
                            GL.LineWidth(2.0f);
                            GL.Color3(0.1f, 0.1f, 1.0f);
                        }
                        else
                        {
                            //通常のエッジ
                            if(DrawMode!=ModelDrawMode.eDrawOutLine)
                            {
                                // Normal edges are the face colour scaled by 0.6: a face of (0.5,
                                // 1, 0.25) gives edges of (0.3, 0.6, 0.15). In outline mode they
                                // are near-black instead.
                                float R = mColorFace.R*0.6f;
                                float G = mColorFace.G* 0.6f;
                                float B = mColorFace.B * 0.6f;
                                GL.Color3(R,G,B );
                            }
                            else
                                GL.Color3(0.1f, 0.1f, 0.1f);
                        }
                        GL.CallList(mnListTypeIDEdge);
                        GL.Enable(EnableCap.Lighting);
                    }
                }

            }

            // Restores the matrix pushed before the translation, undoing both the translation and
            // the rotation.
            GL.PopMatrix();
        }
        #endregion
    }
}
