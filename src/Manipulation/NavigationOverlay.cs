/*
 * Draws a 2D navigation overlay of textured icons for pan, zoom, home, sound, mode and an
 * add-object cursor, and hit-tests the mouse against it. The draw methods each set up their own
 * pixel-space orthographic projection from the view size set through ViewWidth and ViewHeight.
 * They pick textures and highlight from shared hot state: the control and setting icon types, the
 * execute flag, the figure-mode flag and the sound flag. HotSelectionControl and HotSelection
 * write that state from mouse positions, while callers set the flags through the public accessors.
 * HotSelection uses OpenGL selection mode to find the nearest named object under the cursor and
 * stores its name in the hot index.
 */
using telvoVia;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Drawing;
using Properties = telvoVia.Properties;

namespace Manipulation
{
    // ナビゲーション描画
    internal partial class NavigationOverlay
    {
        /// <summary>
        /// Lighting values shared by every icon draw: m_matEmission fills the grey ambient colour,
        /// m_matSpecular fills the specular colour, and m_matShininess is passed as the shininess
        /// exponent.
        /// </summary>
        private float m_matEmission;
        private float m_matSpecular;
        private float m_matShininess;

        /// <summary>
        /// m_Camera supplies the view mode, print-frame flag and projection that HotSelection uses;
        /// DrawNavigation is handed its camera as a parameter instead.
        /// </summary>
        private SceneCamera m_Camera;
        private SceneCamera m_CameraUI;
        private TextModel m_pText;

        _2xPrimitive m_Model;

        /// <summary>
        /// Capacity, in ints, of the selection hit buffer that HotSelection hands to OpenGL.
        /// </summary>
        private const int BUFSIZE = 4096;
        /// <summary>
        /// HotSelection does no picking while this equals eViewingEye, which is the value the
        /// constructor sets.
        /// </summary>
        private ViewingMode m_adjustFlag;

        // 描画モードバッファ
        private int[] m_texture;
        private int[] m_skybox;
        /// <summary>
        /// Receives the hit records OpenGL writes in selection mode; HotSelection parses it after
        /// switching back to render mode.
        /// </summary>
        private int[] m_selectBuf;

        // モード選択
        private bool m_bDrawMode;

        private bool m_bLimitMode;

        // ユーザビリティー用

        // 背景白／黒テキスト
        private bool m_bFontBlack;

        // カメラポジション
        private OpenTK.Vector3d m_vecPosition;

        // カメライラーの角度
        private OpenTK.Vector3d m_vecEuler;

        // カメラサイズ
        private OpenTK.Vector3d m_vecSize;

        // ホットエリア
        private int m_nHotIndex;

        // 選択処理
        public bool Selected
        {
            // Starts false in the constructor.
            get;
            set;
        }

        // 効果音
        private bool m_bSoundEnable;

        // 視点モード
        private bool m_bFigureMode;

        // イベント設定用デリゲート
        public event EventHandler<EventArgs> FigureModeChanged;

        // デリゲート処理
        protected virtual void OnFigureModeChanged(EventArgs e)
        {
            // With no subscribers the event is null and nothing is raised.
            if (FigureModeChanged != null)
            {
                FigureModeChanged(this, e);
            }
        }

        // 操作アイコン状態
        private ControlIconType m_nControlType;

        // 設定アイコン状態
        private SettingIconType m_nSettingType;

        // 操作実行中フラグ
        private bool m_bControlExecute;

        /// <summary>
        /// View size in pixels that every overlay draw uses for its viewport and orthographic
        /// projection, and that HotSelectionControl uses to place the pan and zoom hit rectangles;
        /// both start at 100.
        /// </summary>
        private int m_nCorrectWidth;
        private int m_nCorrectHeight;

        public bool IsLimitMode { set { m_bLimitMode = value; } }

        // ホワイト表示か
        public bool IsFontBlack
        {
            get { return m_bFontBlack; }
            set { m_bFontBlack = value; }
        }

        // カメラ位置アクセサ
        public OpenTK.Vector3d Position
        {
            get { return m_vecPosition; }
            set { m_vecPosition = value; }
        }

        // カメラ角度アクセサ
        public OpenTK.Vector3d Euler
        {
            get { return m_vecEuler; }
            set { m_vecEuler = value; }
        }

        // カメラサイズアクセサ
        public OpenTK.Vector3d Size
        {
            get { return m_vecSize; }
            set { m_vecSize = value; }
        }

        // ホットエリアアクセサ
        public int HotIndex
        {
            get { return m_nHotIndex; }
            set { m_nHotIndex = value; }
        }

        // 効果音アクセサ
        public bool IsSoundEnable
        {
            get { return m_bSoundEnable; }
            set { m_bSoundEnable = value; }
        }

        // 視点モードアクセサ
        public bool IsFigureMode
        {
            get { return m_bFigureMode; }
            // The setter raises FigureModeChanged on every assignment, even when the value does
            // not change.
            set
            {
                m_bFigureMode = value;
                OnFigureModeChanged(new EventArgs());
            }
        }

        // 操作アイコン状態アクセサ
        public ControlIconType HotControl
        {
            get { return m_nControlType; }
            set { m_nControlType = value; }
        }

        // 設定アイコン状態アクセサ
        public SettingIconType HotSetting
        {
            get { return m_nSettingType; }
            set { m_nSettingType = value; }
        }

        // 操作実行中フラグアクセサ
        public bool IsControlExecute
        {
            get { return m_bControlExecute; }
            set { m_bControlExecute = value; }
        }

        /// <summary>
        /// Write-only; setting this moves the pan and zoom icons and their hit rectangles, since
        /// both are placed from half this width.
        /// </summary>
        public int ViewWidth { set { m_nCorrectWidth = value; } }

        public int ViewHeight { set { m_nCorrectHeight = value; } }

        /// <summary>
        /// Sets defaults: the overlay starts hidden (m_bDrawMode false), sound on, figure mode on,
        /// and no hot icon.
        /// </summary>
        public NavigationOverlay()
        {
            m_vecPosition = new Vector3d(0, 0, 0);
            m_vecSize = new Vector3d(0.75, 0.75, 0.75);
            // effect
            m_Camera = new SceneCamera();
            m_CameraUI = new SceneCamera();
            m_pText = new TextModel();

            m_Model = new _2xPrimitive();
            m_adjustFlag = ViewingMode.eViewingEye;

            // 照明のプロパティ指定
		    m_matEmission	= 0.4F;	m_matSpecular	= 0.1F;	m_matShininess	= 1.0F;

            // NaviColor White
            m_bFontBlack = true;

            Selected = false;


            // 通常モード
            m_bDrawMode = false;

            // 音はオン
            m_bSoundEnable = true;

            // Placeholder size used until the owner sets ViewWidth and ViewHeight.
            m_nCorrectWidth = 100;
            m_nCorrectHeight = 100;

            // アイコン状態を初期化
            m_nControlType = ControlIconType.ctrlTypeNone;

            m_nSettingType = SettingIconType.settingTypeNone;

            m_bControlExecute = false;

            // 実行タイプ
            m_bFigureMode = true;

		    m_bLimitMode = true;	      // SpotLight

            // Thirteen texture slots; the draw methods read indices 0 to 12: 0 to 5 for pan and
            // zoom, 6 to 11 for the setting icons and 12 for the add-object cursor.
            m_texture = new int[13];
            m_skybox = new int[6];

            // Allocated once and reused by every HotSelection call.
            m_selectBuf = new int[BUFSIZE];
        }

        /// <summary>
        /// Stores the device context on the text model, then calls Setup, so the handle is already
        /// assigned when Setup runs; each call reruns Setup.
        /// </summary>
        public void SetHDC(IntPtr hdc)
        {
            m_pText.hDC = hdc;

            Setup();
        }


        // ビュー初期化
        // 視点モード・選択処理
        // ホットスポットを計算してアイコンの状態を決定する
        public void DrawNavigation(ModelDrawOperation Operation, SceneCamera Camera)
        {
            // Nothing is drawn unless m_bDrawMode is true; the constructor sets it to false.
            if (!m_bDrawMode)
            {
                return;
            }
            // The navigation mode is set from the caller's camera before the icons are drawn; each
            // icon call then sets its own viewport and projection.
            CommandSetNaviMode(Camera);
            // Only the home setting icon is drawn here; the sound, mode and mode-state icons are
            // handled by DrawSettingIcon but are not requested by this method.
            DrawSettingIcon(SettingIconType.settingTypeHome);

            DrawViewControlIcon(ControlIconType.ctrlTypePan);
            DrawViewControlIcon(ControlIconType.ctrlTypeZoom);

        }

        // 選択判定
        // ナビゲーションのホットスポットを計算する
        public bool HotSelection(Point MousePoint, ref string message)
        {
            // Filled by GL.GetInteger with x, y, width and height of the current viewport.
            int[] viewport = new int[4];
            int objectsFound;

            // Picking runs only for a perspective camera that is not in real print-frame mode, and
            // only when m_adjustFlag is not eViewingEye; otherwise the hot index is reset to 0 and
            // false is returned.
            if (!(m_Camera.viewMode == ViewMode.eViewPerspective && !m_Camera.RealPrintFrameMode) || m_adjustFlag == ViewingMode.eViewingEye)
            {
                // The message is cleared only if it still holds the eye-view text, so messages set
                // by other hit tests are left alone.
                if (message == Properties.Resources.mainWSEyeView)
                {
                    message = "";
                }
                m_nHotIndex = 0;
                return false;
            }

            // Picking is done against a fixed 100 by 100 viewport, not the view size set through
            // ViewWidth and ViewHeight.
            int nExtent = 100;
            int nExtent2 = 100;
            OpenTK.Graphics.OpenGL.GL.Viewport(0, 0, nExtent, nExtent2);
            OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Projection);
            OpenTK.Graphics.OpenGL.GL.LoadIdentity();

            float aspect = (float)nExtent / (float)(nExtent2);

            // Aspect is 100 / 100 = 1, so the camera projection is square here.
            m_Camera.ViewSet(aspect);
            Matrix4 mat = m_Camera.LookAt();

            OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Modelview);
            OpenTK.Graphics.OpenGL.GL.LoadIdentity();
            OpenTK.Graphics.OpenGL.GL.MultMatrix(ref mat);

            // Reads back the 100 by 100 viewport just set; the pick transform below is built from
            // these four values.
            OpenTK.Graphics.OpenGL.GL.GetInteger(OpenTK.Graphics.OpenGL.GetPName.Viewport, viewport);

            // パフォーマンス向上のため少なく設定 本来はオブジェクトの数を掛ける量
            OpenTK.Graphics.OpenGL.GL.SelectBuffer(BUFSIZE, m_selectBuf);
            // In selection mode nothing is rasterised; each named primitive that falls in the view
            // volume adds a hit record to m_selectBuf.
            OpenTK.Graphics.OpenGL.GL.RenderMode(OpenTK.Graphics.OpenGL.RenderingMode.Select);
            OpenTK.Graphics.OpenGL.GL.InitNames();

            OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Projection);
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.DepthTest);

            // The pick transform goes on the projection stack so it can be popped after the select
            // pass and leave the projection unchanged.
            OpenTK.Graphics.OpenGL.GL.PushMatrix();
            OpenTK.Graphics.OpenGL.GL.LoadIdentity();
            // カーソル周辺を視体積に変換
            OpenTK.Graphics.OpenGL.GL.Translate((viewport[2] - 2 * (MousePoint.X - viewport[0])) / 5.0, (viewport[3] - 2 * (MousePoint.Y - viewport[1])) / 5.0, 0);
            OpenTK.Graphics.OpenGL.GL.Scale(viewport[2] / 5.0, viewport[3] / 5.0, 1);

            // The camera projection is multiplied on after the pick transform, so the pick region
            // narrows the camera's own view volume.
            float aspectRatio = (float)viewport[2] / (float)viewport[3];
            m_Camera.ViewSet(aspectRatio);

            OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Modelview);

            // DrawNaviModel draws with names loaded so each hit can be traced back to a selectable
            // part of the overlay.
            DrawNaviModel(ModelDrawOperation.eOperationSelect);

            OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Projection);
            OpenTK.Graphics.OpenGL.GL.PopMatrix();

            // Leaving selection mode returns the hit record count; OpenGL returns a negative count
            // when the buffer overflows.
            objectsFound = OpenTK.Graphics.OpenGL.GL.RenderMode(OpenTK.Graphics.OpenGL.RenderingMode.Render);

            // A zero or negative count takes the else branch and sets the hot index to 0.
            if (objectsFound > 0)
            {
                int pick;
                int ptr = 0; // ポインタ
                // zval holds the smallest depth seen so far; 99999.9 is above any normalised
                // depth, so the first record with names always wins the first comparison.
                double zval = 99999.9, zval2 = 0;
                for (int j = 0; j < objectsFound; j++)
                {
                    // Each hit record is laid out as name count, minimum depth, maximum depth,
                    // then that many names; ptr points at the count of the current record.
                    pick = m_selectBuf[ptr]; // ピック数を記録
                    if (pick > 0)
                    {
                        // The selection buffer stores depth as an unsigned value scaled to the
                        // full 32-bit range, so dividing by UInt32.MaxValue maps it to 0..1.
                        // Depths above int.MaxValue are read back as unsigned from the int array
                        // so they keep their place in the range.
                        zval2 = ((double)unchecked((uint)m_selectBuf[ptr + 1])) / ((double)UInt32.MaxValue);
                        // Truncates the depth to five decimals; for example 0.4999987 becomes
                        // 0.49999, so hits closer than 0.00001 apart compare as equal.
                        zval2 = (int)(zval2 * 100000) / 100000.0;
                        // Because the test is <=, among records with equal truncated depth the
                        // last one in the buffer wins.
                        if (zval2 <= zval)
                        {
                            zval = zval2;
                            // Only the first name of the nearest record is kept as the hot index.
                            m_nHotIndex = m_selectBuf[ptr + 3];
                        }
                    }
                    // Skips the count, both depths and all names; a record with a count of 0
                    // advances by 3 and is never chosen.
                    ptr += 3 + pick;
                }
            }
            else
            {
                // No hits means nothing is hot; 0 is the no-selection index.
                m_nHotIndex = 0;
            }

            OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Modelview);

            // オブジェクト選択なし
            if (objectsFound == 0)
            {
                // With no hits only the eye-view message is cleared, as in the early exit above.
                if (message == Properties.Resources.mainWSEyeView)
                {
                    message = "";
                }
                if (m_nHotIndex != 0)
                {
                    m_nHotIndex = 0;
                    return true;
                }
                return false;
            }

            // Any nonzero hit count reaches here, sets the eye-view message and returns true.
            message = Properties.Resources.mainWSEyeView;
            return true;
        }


        // 設定アイコン描画
        public void DrawSettingIcon(SettingIconType type)
        {
            // Draws one setting icon as a 64 by 64 textured quad in pixel coordinates; blending is
            // on for the duration so the emission alpha can take effect.
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
            // Emission alpha 0.5 is the normal look and 0.9 the highlighted one; a setting icon is
            // highlighted when m_nSettingType equals the type being drawn.
            float[] mat_mistcolor = { 0, 0, 0, 0.5f };
            float[] mat_backColor = { 0, 0, 0, 0.9f };
            // 2Dレイヤー追加
            OpenTK.Graphics.OpenGL.GL.PushMatrix();

            // Ambient colour takes m_matEmission and specular takes m_matSpecular, both as grey
            // levels.
            float[] mat_AmbientColor = { m_matEmission, m_matEmission, m_matEmission, 1.0f };
            float[] mat_DiffuseColor = { m_matSpecular, m_matSpecular, m_matSpecular, 1.0f };

            // All material values are set on the back face only.
            OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Ambient, mat_AmbientColor);
            OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Specular, mat_DiffuseColor);
            OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Shininess, m_matShininess);
            OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_mistcolor);

            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Lighting);

            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Normalize);

            OpenTK.Graphics.OpenGL.GL.Viewport(0, 0, m_nCorrectWidth, m_nCorrectHeight);
            OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Projection);
            OpenTK.Graphics.OpenGL.GL.LoadIdentity();
            // Bottom and top are swapped, so y is 0 at the top of the view and grows downward in
            // pixels.
            OpenTK.Graphics.OpenGL.GL.Ortho(0, m_nCorrectWidth, m_nCorrectHeight, 0, 0, 1000);

            OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Modelview);
            OpenTK.Graphics.OpenGL.GL.LoadIdentity();

            // 光源をクリア
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Lighting);
            // CommandSetLights is called after Lighting is enabled and before the texture is
            // bound.
            CommandSetLights(1);    // ウインドウローカル
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Texture2D);

            // Texture choice: sound uses 6 when sound is enabled and 7 when not, mode uses 8,
            // mode-state uses 10 in figure mode and 9 otherwise, and home uses 11. Any other type
            // binds no texture, so the previously bound texture is drawn.
            if (type == SettingIconType.settingTypeSound)
            {
                if (m_nSettingType == SettingIconType.settingTypeSound)
                {
                    OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_backColor);
                }
                else
                {
                    OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_mistcolor);
                }
                if (m_bSoundEnable)
                {
                    OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, m_texture[6]);
                }
                else
                {
                    OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, m_texture[7]);
                }
            }
            else if (type == SettingIconType.settingTypeMode)
            {
                if (m_nSettingType == SettingIconType.settingTypeMode)
                {
                    OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_backColor);
                }
                else
                {
                    OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_mistcolor);
                }
                OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, m_texture[8]);
            }
            else if (type == SettingIconType.settingTypeModeState)
            {
                // The mode-state icon has no hover state and always uses the highlighted emission.
                OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_backColor);

                if (m_bFigureMode)
                {
                    OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, m_texture[10]);
                }
                else
                {
                    OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, m_texture[9]);
                }
            }
            else if (type == SettingIconType.settingTypeHome)
            {
                if (m_nSettingType == SettingIconType.settingTypeHome)
                {
                    OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_backColor);
                }
                else
                {
                    OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_mistcolor);
                }

                OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, m_texture[11]);
            }

            // Clamped edges and nearest filtering are applied to whichever texture is bound, just
            // before the quad is drawn.
            float[] borderColor = { 0f, 0, 0, 1 };
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureBorderColor, borderColor);
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureWrapS, (int)OpenTK.Graphics.OpenGL.TextureWrapMode.Clamp);
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureWrapT, (int)OpenTK.Graphics.OpenGL.TextureWrapMode.Clamp);
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureMinFilter, (int)OpenTK.Graphics.OpenGL.TextureMinFilter.Nearest);
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureMagFilter, (int)OpenTK.Graphics.OpenGL.TextureMagFilter.Nearest);

            // 指定位置
            int nPoseX = m_nCorrectWidth - 64;
            // Default placement is the bottom-right corner; with an 800 by 600 view the icon sits
            // at (736, 536).
            int nPoseY = m_nCorrectHeight - 64;

            int nWidth = 64;
            int nHeight = 64;

            // The sound icon moves up one icon height, to (736, 472) in an 800 by 600 view.
            if (type == SettingIconType.settingTypeSound)
            {
                nPoseY -= 64;
            }
            // The mode-state icon goes in the top-left corner.
            if (type == SettingIconType.settingTypeModeState)
            {
                nPoseX = 0;
                nPoseY = 0;
            }
            // The home icon sits at a fixed x of 92 and 60 pixels above the bottom, so (92, 540)
            // in an 800 by 600 view.
            if (type == SettingIconType.settingTypeHome)
            {
                nPoseX = 92;
                nPoseY = m_nCorrectHeight - 60;
            }

            // Texture (0,0) goes to the top-left corner and t grows downward with y, matching the
            // flipped projection.
            OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);

            OpenTK.Graphics.OpenGL.GL.TexCoord2(OpenTK.Vector2.Zero);
            OpenTK.Graphics.OpenGL.GL.Vertex2(nPoseX, nPoseY);
            OpenTK.Graphics.OpenGL.GL.TexCoord2(OpenTK.Vector2.UnitY);
            OpenTK.Graphics.OpenGL.GL.Vertex2(nPoseX, nPoseY + nHeight);

            OpenTK.Graphics.OpenGL.GL.TexCoord2(OpenTK.Vector2.UnitX + OpenTK.Vector2.UnitY);
            OpenTK.Graphics.OpenGL.GL.Vertex2(nPoseX + nWidth, nPoseY + nHeight);
            OpenTK.Graphics.OpenGL.GL.TexCoord2(OpenTK.Vector2.UnitX);
            OpenTK.Graphics.OpenGL.GL.Vertex2(nPoseX + nWidth, nPoseY);
            OpenTK.Graphics.OpenGL.GL.End();

            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Texture2D);
            // Lights 3 and 4 are switched off and lights 0 and 1 back on before Lighting itself is
            // disabled.
            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Light3);
            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Light4);

            // 光源を再設定
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Light0);
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Light1);
            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Lighting);

            // The matrix mode is Modelview at this point, so this pops the modelview stack.
            OpenTK.Graphics.OpenGL.GL.PopMatrix();
            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
        }

        // 視点操作アイコン描画
        public void DrawViewControlIcon(ControlIconType type)
        {
            // Draws the pan or zoom icon as a 64 by 64 quad at the bottom of the view, beside the
            // horizontal centre, with the same material and projection setup as DrawSettingIcon.
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
            float[] mat_mistcolor = { 0, 0, 0, 0.5f };
            float[] mat_backColor = { 0, 0, 0, 0.9f };
            // Set to 2 while the hot icon's control is running, which moves that icon 2 pixels
            // down.
            int nOffset = 0;

            // 2Dレイヤー追加
            OpenTK.Graphics.OpenGL.GL.PushMatrix();

            float[] mat_AmbientColor = { m_matEmission, m_matEmission, m_matEmission, 1.0f };
            float[] mat_DiffuseColor = { m_matSpecular, m_matSpecular, m_matSpecular, 1.0f };

            OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Ambient, mat_AmbientColor);
            OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Specular, mat_DiffuseColor);
            OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Shininess, m_matShininess);
            OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_mistcolor);

            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Normalize);

            OpenTK.Graphics.OpenGL.GL.Viewport(0, 0, m_nCorrectWidth, m_nCorrectHeight);
            OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Projection);
            OpenTK.Graphics.OpenGL.GL.LoadIdentity();
            OpenTK.Graphics.OpenGL.GL.Ortho(0, m_nCorrectWidth, m_nCorrectHeight, 0, 0, 1000);

            OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Modelview);
            OpenTK.Graphics.OpenGL.GL.LoadIdentity();

            // 光源をクリア
            CommandSetLights(1);    // ウインドウローカル
            // Unlike DrawSettingIcon, Lighting is not enabled in this method before
            // CommandSetLights is called.
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Texture2D);

            // Pan uses texture 0, or texture 1 while executing; it is highlighted only when it is
            // the hot control.
            if (type == ControlIconType.ctrlTypePan)
            {
                if (m_nControlType == ControlIconType.ctrlTypePan)
                {
                    if (m_bControlExecute)
                    {
                        OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, m_texture[1]);
                        OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_backColor);
                        nOffset = 2;
                    }
                    else
                    {
                        OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, m_texture[0]);
                        OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_backColor);
                    }
                }
                else
                {
                    OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, m_texture[0]);
                    OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_mistcolor);
                }
            }
            else if (type == ControlIconType.ctrlTypeZoom)
            {
                // Zoom textures depend on the mode: 2 and 3 in figure mode, 4 and 5 otherwise,
                // where the second index is used while executing.
                int nIndexIcon = m_bFigureMode ? 2 : 4;
                int nIndexIconActive = m_bFigureMode ? 3 : 5;
                if (m_nControlType == ControlIconType.ctrlTypeZoom)
                {
                    if (m_bControlExecute)
                    {
                        OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, m_texture[nIndexIconActive]);
                        OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_backColor);
                        nOffset = 2;
                    }
                    else
                    {
                        OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, m_texture[nIndexIcon]);
                        OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_backColor);
                    }
                }
                else
                {
                    OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, m_texture[nIndexIcon]);
                    OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_mistcolor);
                }
            }

            float[] borderColor = { 0f, 0, 0, 1 };
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureBorderColor, borderColor);
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureWrapS, (int)OpenTK.Graphics.OpenGL.TextureWrapMode.Clamp);
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureWrapT, (int)OpenTK.Graphics.OpenGL.TextureWrapMode.Clamp);
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureMinFilter, (int)OpenTK.Graphics.OpenGL.TextureMinFilter.Nearest);
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureMagFilter, (int)OpenTK.Graphics.OpenGL.TextureMagFilter.Nearest);

            // 指定位置
            int nPoseX = m_nCorrectWidth / 2;
            // With an 800 by 600 view the icons sit at y 536, or 538 while executing.
            int nPoseY = m_nCorrectHeight - 64 + nOffset;

            int nWidth = 64;
            int nHeight = 64;

            // Pan starts at the centre and zoom one icon width to its left; in an 800 pixel view
            // pan spans x 400 to 463 and zoom 336 to 399.
            if (type == ControlIconType.ctrlTypePan)
            {
                nPoseX = m_nCorrectWidth / 2;
            }
            else if (type == ControlIconType.ctrlTypeZoom)
            {
                nPoseX = m_nCorrectWidth / 2 - 64;
            }

            OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);

            OpenTK.Graphics.OpenGL.GL.TexCoord2(OpenTK.Vector2.Zero);
            OpenTK.Graphics.OpenGL.GL.Vertex2(nPoseX, nPoseY);
            OpenTK.Graphics.OpenGL.GL.TexCoord2(OpenTK.Vector2.UnitY);
            OpenTK.Graphics.OpenGL.GL.Vertex2(nPoseX, nPoseY + nHeight);

            OpenTK.Graphics.OpenGL.GL.TexCoord2(OpenTK.Vector2.UnitX + OpenTK.Vector2.UnitY);
            OpenTK.Graphics.OpenGL.GL.Vertex2(nPoseX + nWidth, nPoseY + nHeight);
            OpenTK.Graphics.OpenGL.GL.TexCoord2(OpenTK.Vector2.UnitX);
            OpenTK.Graphics.OpenGL.GL.Vertex2(nPoseX + nWidth, nPoseY);
            OpenTK.Graphics.OpenGL.GL.End();

            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Texture2D);
            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Light3);
            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Light4);
            // Lighting is disabled here, but unlike DrawSettingIcon lights 0 and 1 are not
            // re-enabled.
            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Lighting);

            OpenTK.Graphics.OpenGL.GL.PopMatrix();
            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
        }

        // 制御アイコン(移動、中心設定、ズームバー)のヒットテスト
        public bool HotSelectionControl(Point MousePoint, ref string message)
        {

            //	マウス位置の矩形
            Rectangle rectPan = new Rectangle(m_nCorrectWidth / 2, 0, 64, 64);
            // Pan and zoom share an edge at half the width; a 1 by 1 mouse rectangle at exactly
            // that x only intersects pan, because IntersectsWith compares the right edges
            // strictly. In an 800 pixel view zoom covers x 336 to 399 and pan 400 to 463, both for
            // y 0 to 63.
            Rectangle rectZoom = new Rectangle((m_nCorrectWidth / 2) - 64, 0, 64, 64);
            // A 1 by 1 rectangle makes IntersectsWith behave as a point-in-rectangle test.
            Rectangle rectMousePoint = new Rectangle(MousePoint.X, MousePoint.Y, 1, 1);
            // The home hit area is fixed at x 100 to 147 and y 0 to 47 and does not move with the
            // view size.
            Rectangle rectHome = new Rectangle(100, 0, 48, 48);

            // マウスが矩形にあるかどうかをチェック
            if (rectPan.IntersectsWith(rectMousePoint))
            {
                // Tests run in the order pan, zoom, home, and the first match wins; a hit returns
                // true every time, even if the icon was already hot.
                m_nControlType = ControlIconType.ctrlTypePan;
                message = Properties.Resources.mainWSPan;
                return true;
            }
            else if (rectZoom.IntersectsWith(rectMousePoint))
            {
                // The zoom message depends on figure mode at the time of the hover.
                m_nControlType = ControlIconType.ctrlTypeZoom;
                if (m_bFigureMode)
                {
                    message = Properties.Resources.mainWSZoomNormal;
                }
                else
                {
                    message = Properties.Resources.mainWSzoomWalkThrough;
                }

                return true;
            }
            else if (rectHome.IntersectsWith(rectMousePoint))
            {
                // A home hit sets only the setting type; any hot control type is left as it was.
                m_nSettingType = SettingIconType.settingTypeHome;
                message = Properties.Resources.mainWSHomePos;
                return true;
            }
            // On a miss only the messages this method sets are cleared, so text from other hit
            // tests stays.
            if (message == Properties.Resources.mainWSPan || message == Properties.Resources.mainWSPan || message == Properties.Resources.mainWSZoomNormal || message == Properties.Resources.mainWSzoomWalkThrough || message == Properties.Resources.mainWSHomePos)
            {
                message = "";
            }
            // ホットスポットがある間はtrue なければfalse
            if (m_nSettingType != SettingIconType.settingTypeNone)
            {
                // True is returned once, when a hot state is cleared. The setting type is cleared
                // first and returns, so if both were set the control type is cleared on the next
                // call.
                m_nSettingType = SettingIconType.settingTypeNone;
                return true;
            }
            if (m_nControlType != ControlIconType.ctrlTypeNone)
            {
                // Once both types are none, further misses return false.
                m_nControlType = ControlIconType.ctrlTypeNone;
                return true;
            }
            return false;
        }

        // カーソルを表示
        public void DrawObjectAddIcon()
        {
            // Draws the add-object cursor as a 128 by 128 textured quad lit by lights 3 and 4, and
            // restores lights 0 and 1 at the end.
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
            float[] mat_spec = { 1, 1, 1, 1 };
            float[] mat_dif = { 0.3f, 0.3f, 0.3f, 1 };
            float[] mat_amb = { 1, 1, 1, 1 };
            // The fourth component is 0, so lights 3 and 4 act as directional lights along (0, 0,
            // -2.5).
            float[] mat_pos = { 00, 0, -2.5f, 0.0f };

            // 光源追加
            OpenTK.Graphics.OpenGL.GL.PushMatrix();

            float[] mat_whiteColor = new float[] { 1, 1, 1, 1 };
            float[] mat_AmbientColor = { m_matEmission, m_matEmission, m_matEmission, 1.0f };
            float[] mat_DiffuseColor = { m_matSpecular, m_matSpecular, m_matSpecular, 1.0f };

            OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Ambient, mat_AmbientColor);
            OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Specular, mat_DiffuseColor);
            OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Shininess, m_matShininess);
            // Emission is full white, unlike the 0.5 or 0.9 alpha black used by the other icons.
            OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Back, OpenTK.Graphics.OpenGL.MaterialParameter.Emission, mat_whiteColor);

            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Lighting);

            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Normalize);

            OpenTK.Graphics.OpenGL.GL.Viewport(0, 0, m_nCorrectWidth, m_nCorrectHeight);
            OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Projection);
            OpenTK.Graphics.OpenGL.GL.LoadIdentity();
            OpenTK.Graphics.OpenGL.GL.Ortho(0, m_nCorrectWidth, m_nCorrectHeight, 0, 0, 1000);

            OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Modelview);
            OpenTK.Graphics.OpenGL.GL.LoadIdentity();

            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Lighting);

            // Lights 0 and 1 are switched off so only lights 3 and 4 light the cursor; both get
            // diffuse white, specular 0.3 grey and ambient white.
            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Light0);
            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Light1);
            OpenTK.Graphics.OpenGL.GL.Light(OpenTK.Graphics.OpenGL.LightName.Light3, OpenTK.Graphics.OpenGL.LightParameter.Diffuse, mat_spec);
            OpenTK.Graphics.OpenGL.GL.Light(OpenTK.Graphics.OpenGL.LightName.Light3, OpenTK.Graphics.OpenGL.LightParameter.Specular, mat_dif);
            OpenTK.Graphics.OpenGL.GL.Light(OpenTK.Graphics.OpenGL.LightName.Light3, OpenTK.Graphics.OpenGL.LightParameter.Ambient, mat_amb);
            OpenTK.Graphics.OpenGL.GL.Light(OpenTK.Graphics.OpenGL.LightName.Light3, OpenTK.Graphics.OpenGL.LightParameter.Position, mat_pos);
            OpenTK.Graphics.OpenGL.GL.Light(OpenTK.Graphics.OpenGL.LightName.Light4, OpenTK.Graphics.OpenGL.LightParameter.Diffuse, mat_spec);
            OpenTK.Graphics.OpenGL.GL.Light(OpenTK.Graphics.OpenGL.LightName.Light4, OpenTK.Graphics.OpenGL.LightParameter.Specular, mat_dif);
            OpenTK.Graphics.OpenGL.GL.Light(OpenTK.Graphics.OpenGL.LightName.Light4, OpenTK.Graphics.OpenGL.LightParameter.Ambient, mat_amb);
            OpenTK.Graphics.OpenGL.GL.Light(OpenTK.Graphics.OpenGL.LightName.Light4, OpenTK.Graphics.OpenGL.LightParameter.Position, mat_pos);
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Light3);
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Light4);

            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Texture2D);

            // Texture slot 12 is used only by this method.
            OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, m_texture[12]);

            float[] borderColor = { 0f, 0, 0, 1 };
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureBorderColor, borderColor);
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureWrapS, (int)OpenTK.Graphics.OpenGL.TextureWrapMode.Clamp);
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureWrapT, (int)OpenTK.Graphics.OpenGL.TextureWrapMode.Clamp);
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureMinFilter, (int)OpenTK.Graphics.OpenGL.TextureMinFilter.Nearest);
            OpenTK.Graphics.OpenGL.GL.TexParameter(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, OpenTK.Graphics.OpenGL.TextureParameterName.TextureMagFilter, (int)OpenTK.Graphics.OpenGL.TextureMagFilter.Nearest);

            // 指定位置
            int nPoseX = -14;
            // Placed at a fixed pixel position, not relative to the view size; starting at x -14,
            // the quad spans x -14 to 113 and y 350 to 477, so its left 14 pixels fall outside the
            // view.
            int nPoseY = 350;
            int nWidth = 128;
            int nHeight = 128;
            OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);

            OpenTK.Graphics.OpenGL.GL.TexCoord2(OpenTK.Vector2.Zero);
            OpenTK.Graphics.OpenGL.GL.Vertex2(nPoseX, nPoseY);
            OpenTK.Graphics.OpenGL.GL.TexCoord2(OpenTK.Vector2.UnitY);
            OpenTK.Graphics.OpenGL.GL.Vertex2(nPoseX, nPoseY + nHeight);

            OpenTK.Graphics.OpenGL.GL.TexCoord2(OpenTK.Vector2.UnitX + OpenTK.Vector2.UnitY);
            OpenTK.Graphics.OpenGL.GL.Vertex2(nPoseX + nWidth, nPoseY + nHeight);
            OpenTK.Graphics.OpenGL.GL.TexCoord2(OpenTK.Vector2.UnitX);
            OpenTK.Graphics.OpenGL.GL.Vertex2(nPoseX + nWidth, nPoseY);
            OpenTK.Graphics.OpenGL.GL.End();

            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Texture2D);

            // Lighting is disabled before the matrix is popped and the lights are swapped back.
            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Lighting);

            OpenTK.Graphics.OpenGL.GL.PopMatrix();

            // Lights 3 and 4 are turned off and lights 0 and 1 turned back on, undoing the swap
            // made above.
            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Light3);
            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Light4);

            // 光源を再設定
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Light0);
            OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Light1);

            OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
        }
    }
}
