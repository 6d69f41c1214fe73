/*
 * Draws screen-space textured labels on the start and end points of a snap line, using the label
 * texture and projection helpers inherited from VertexLabels. Callers set Start, End, Mode and
 * Visible, then call Draw with the viewport size each frame. Initial returns all four to the
 * constructor's values. Draw projects both points to window coordinates and switches to a top-down
 * pixel projection. It then draws textured quads centred on the points as the mode dictates, and
 * restores the matrices it pushed.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Windows.Controls;
using telvoVia;

namespace Manipulation
{
    class SnapLineMarker : VertexLabels
    {
        private Vector3 _start;
        private Vector3 _end;
        /// <summary>
        /// Selects which quads Draw emits. e_DimSearchStart draws only the start label, and only
        /// when visible. e_DimSearchEnd draws the end label when visible and always draws a green
        /// start label. Any other value draws nothing.
        /// </summary>
        private DimSnapSearchMode _mode;
        /// <summary>
        /// Gates the white labels only; in end mode the green start label is drawn even when this
        /// is false.
        /// </summary>
        private bool _visible;

        /// <summary>
        /// 始点を取得・設定する
        /// </summary>
        public Vector3 Start
        {
            get
            {
                return (_start);
            }
            set
            {
                _start = value;
            }
        }

        /// <summary>
        /// 終点を取得・設定する
        /// </summary>
        public Vector3 End
        {
            get
            {
                return (_end);
            }
            set
            {
                _end = value;
            }
        }

        /// <summary>
        /// スナップモードを取得・設定する
        /// </summary>
        public DimSnapSearchMode Mode
        {
            get
            {
                return (_mode);
            }
            set
            {
                _mode = value;
            }
        }
        /// <summary>
        /// スナップの表示/非表示フラグを取得・設定する
        /// </summary>
        public bool Visible
        {
            get
            {
                return (_visible);
            }
            set
            {
                _visible = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SnapLineMarker()
        {
            _start = new Vector3();
            _end = new Vector3();
            _mode = DimSnapSearchMode.e_DimSearchStart;
            _visible = false;
        }

        /// <summary>
        /// スナップシフターの情報を初期化する。
        /// </summary>
        public void Initial ()
        {
            // Uses the same defaults as the constructor, so a reused marker behaves like a new
            // one: both points at the origin, start mode, hidden.
            _start = new Vector3();
            _end = new Vector3();
            _mode = DimSnapSearchMode.e_DimSearchStart;
            _visible = false;
        }

        public override void Draw(int width, int height)
        {
            // make_text_Image is called whenever isPrepared is false, before textureId is bound
            // further down.
            if (!isPrepared)
                make_text_Image();

            Vector2 v_start = new Vector2();
            Vector2 v_end = new Vector2();

            // The results are treated as window positions with Y counted from the bottom; the
            // quads below convert them with height - Y into the top-down space set by Ortho.
            v_start = convert_WinPos_from_3d_coords(_start);
            v_end = convert_WinPos_from_3d_coords(_end);

            // 表示の準備
            GL.PushMatrix();	// 現在の行列を保存
            // The push just above acts on whichever matrix mode is current on entry, while the
            // matching pop at the end acts on modelview. Draw therefore expects modelview to be
            // selected when it is called, and it leaves modelview selected.
            GL.Viewport(0, 0, width, height);
            GL.MatrixMode(MatrixMode.Projection);	// カメラ行列を操作
            GL.PushMatrix();
            GL.LoadIdentity();
            // Top and bottom are swapped, so screen Y grows downwards; the projection matrix is
            // pushed as well so that both matrices are restored at the end.
            GL.Ortho(0.0, width, height, 0.0, 0.00, 1000.0);
            GL.MatrixMode(MatrixMode.Modelview);	// カメラ行列を操作
            GL.LoadIdentity();

            // 背景のライトを消す
            light_off(1);

            // 文字の色を白にする
            float[] white = new float[] { 1.0f, 1.0f, 1.0f, 0.95f };
            GL.Material(MaterialFace.Front,        // 適用面．表面のみ
                        MaterialParameter.Diffuse, // 反射のタイプ
                        white);				       // 最後に，4 色分の配列の値を渡す

            GL.Enable(EnableCap.Texture2D);			//テクスチャを有効に

            GL.BindTexture(TextureTarget.Texture2D, textureId);	//テクスチャをセット
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureBorderColor, new float[4] { 0.0f, 0.0f, 0.0f, 1.0f });
            // Clamping keeps the quad edges from sampling texels wrapped in from the opposite side
            // of the label image.
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.Clamp);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.Clamp);

            // Nearest filtering keeps label pixels hard-edged instead of blending neighbouring
            // texels.
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Nearest);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Nearest);

            Vector2 rect_pos = new Vector2();

            if (_mode == DimSnapSearchMode.e_DimSearchStart && _visible)
            {
                //描画
                GL.Begin(PrimitiveType.Quads);

                // Centres the label on the point. For v_start (100, 50), height 600 and a 40 x 20
                // label, the corner is (80, 540) and the quad spans x 80..120 and y 540..560.
                rect_pos.X = v_start.X - labelWidth / 2;
                rect_pos.Y = height - v_start.Y - labelHeight / 2;

                // Texture (0,0) goes on the upper screen corner because larger Y is lower under
                // the flipped projection, so the first row of texture data appears at the top.
                GL.TexCoord2(Vector2.Zero);
                GL.Vertex2(rect_pos.X, rect_pos.Y);
                GL.TexCoord2(Vector2.UnitY);
                GL.Vertex2(rect_pos.X, rect_pos.Y + labelHeight);
                GL.TexCoord2(Vector2.UnitX + Vector2.UnitY);
                GL.Vertex2(rect_pos.X + labelWidth, rect_pos.Y + labelHeight);
                GL.TexCoord2(Vector2.UnitX);
                GL.Vertex2(rect_pos.X + labelWidth, rect_pos.Y);

                GL.End();
            }

            if (_mode == DimSnapSearchMode.e_DimSearchEnd)
            {
                if (_visible)
                {
                    GL.Begin(PrimitiveType.Quads);

                    rect_pos.X = v_end.X - labelWidth / 2;
                    rect_pos.Y = height - v_end.Y - labelHeight / 2;

                    GL.TexCoord2(Vector2.Zero);
                    GL.Vertex2(rect_pos.X, rect_pos.Y);
                    GL.TexCoord2(Vector2.UnitY);
                    GL.Vertex2(rect_pos.X, rect_pos.Y + labelHeight);
                    GL.TexCoord2(Vector2.UnitX + Vector2.UnitY);
                    GL.Vertex2(rect_pos.X + labelWidth, rect_pos.Y + labelHeight);
                    GL.TexCoord2(Vector2.UnitX);
                    GL.Vertex2(rect_pos.X + labelWidth, rect_pos.Y);

                    GL.End();
                }

                // 文字の色を緑にする
                float[] green = new float[] { 0.0f, 1.0f, 0.0f, 0.95f };
                // Green stays current after Draw returns; each Draw sets white again before its
                // first quad, so later white labels are unaffected.
                GL.Material(MaterialFace.Front,        // 適用面．表面のみ
                            MaterialParameter.Diffuse, // 反射のタイプ
                            green);				       // 最後に，4 色分の配列の値を渡す

                //描画
                GL.Begin(PrimitiveType.Quads);

                // The start label is drawn here in green whether or not _visible is set.
                rect_pos.X = v_start.X - labelWidth / 2;
                rect_pos.Y = height - v_start.Y - labelHeight / 2;

                GL.TexCoord2(Vector2.Zero);
                GL.Vertex2(rect_pos.X, rect_pos.Y);
                GL.TexCoord2(Vector2.UnitY);
                GL.Vertex2(rect_pos.X, rect_pos.Y + labelHeight);
                GL.TexCoord2(Vector2.UnitX + Vector2.UnitY);
                GL.Vertex2(rect_pos.X + labelWidth, rect_pos.Y + labelHeight);
                GL.TexCoord2(Vector2.UnitX);
                GL.Vertex2(rect_pos.X + labelWidth, rect_pos.Y);

                GL.End();
            }

            GL.Disable(EnableCap.Texture2D);		//テクスチャを無効に

            // ライトをもとに戻す
            light_off(0);

            // 後片付け
            GL.PopMatrix();		// カレント行列を復元
            // Projection is popped separately because it was pushed in projection mode; switching
            // back leaves modelview current for later drawing.
            GL.MatrixMode(MatrixMode.Projection);
            GL.PopMatrix();
            GL.MatrixMode(MatrixMode.Modelview);
        }

    }
}
