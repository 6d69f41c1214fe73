/*
 * Draws one screen-space textured label centred on a single 3D point, using the label texture and
 * projection helpers inherited from VertexLabels. Callers set Center and Visible and call Draw
 * with the viewport size each frame; Initial restores both to the constructor's values. Draw
 * projects the point, switches to a top-down pixel projection and draws one white quad when
 * visible. It then restores the matrices it pushed.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Windows.Controls;

namespace Manipulation
{
    class SnapPointMarker : VertexLabels
    {
        private Vector3 _center;
        /// <summary>
        /// Gates only the quad; Draw still sets up and restores GL state when this is false.
        /// </summary>
        private bool _visible;

        /// <summary>
        /// 中心を取得・設定する
        /// </summary>
        public Vector3 Center
        {
            get
            {
                return (_center);
            }
            set
            {
                _center = value;
            }
        }

        /// <summary>
        /// ビューアの表示/非表示フラグを取得・設定する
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
        public SnapPointMarker()
        {
            _center = new Vector3();
            _visible = false;
        }

        /// <summary>
        /// スナップビューアの情報を初期化する。
        /// </summary>
        public void Initial()
        {
            // Matches the constructor: centre at the origin and the label hidden.
            _center = new Vector3();
            _visible = false;
        }

        public override void Draw(int width, int height)
        {
            // make_text_Image is called whenever isPrepared is false, ahead of binding textureId.
            if (!isPrepared)
                make_text_Image();

            Vector2 v_center = new Vector2();

            // The result is used as a window position with Y from the bottom, which the quad
            // converts with height - Y.
            v_center = convert_WinPos_from_3d_coords(_center);

            // 表示の準備
            GL.PushMatrix();	// 現在の行列を保存
            // The first push acts on the matrix mode current on entry, but the final pop acts on
            // modelview, so callers must enter with modelview selected.
            GL.Viewport(0, 0, width, height);
            GL.MatrixMode(MatrixMode.Projection);	// カメラ行列を操作
            GL.PushMatrix();
            GL.LoadIdentity();
            // Bottom is height and top is 0, giving pixel coordinates with Y growing downwards.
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
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.Clamp);
            // Clamping stops the quad edges from picking up texels from the opposite side of the
            // image.
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.Clamp);

            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Nearest);
            // Nearest filtering keeps the label's pixels hard-edged.
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Nearest);

            Vector2 rect_pos = new Vector2();

            if (_visible)
            {
                //描画
                GL.Begin(PrimitiveType.Quads);

                // Centres the label on the point. For v_center (320, 240), height 480 and a 64 x
                // 16 label, the corner is (288, 232) and the quad spans x 288..352 and y 232..248.
                rect_pos.X = v_center.X - labelWidth / 2;
                rect_pos.Y = height - v_center.Y - labelHeight / 2;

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
            // Projection is popped separately because it was pushed in projection mode, and
            // modelview is left current.
            GL.MatrixMode(MatrixMode.Projection);
            GL.PopMatrix();
            GL.MatrixMode(MatrixMode.Modelview);
        }

    }
}
