using System;
using System.Collections.Generic;
using System.Windows.Media;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace telvoVia
{
    /// <summary>
    /// Drawing of the 3D view: the one render routine, its viewport and camera setup, the GL
    /// control's events and timers, and the camera the view is switched to.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Where RenderScene draws: the window (then shown with SwapBuffers), or an image read back
        /// with ReadPixels at ViewSize (print pages, saved images, thumbnails).
        /// </summary>
        public enum RenderMode
        {
            RENDER_SCREEN,
            RENDER_IMAGE,
            RENDER_CAPTURE
        }

        /// <summary>
        /// The operation mode chosen in FirstComboBox (index 0, 1, 2).
        /// </summary>
        public enum DrawingOperationMode
        {
            DrawMode,
            WalkthroughMode,
            RealPrintMode
        }

        // Scene lights 0 and 1 as seen from the viewer when they follow the camera, or in the world
        // otherwise; W = 0 makes them directional.
        private static readonly float[] LightKeyFollow = { 1.0f, 1.5f, 2.0f, 0.0f };
        private static readonly float[] LightFillFollow = { -1.5f, -0.5f, 1.0f, 0.0f };
        private static readonly float[] LightKeyWorld = { 0.5f, 1.0f, 0.8f, 0.0f };
        private static readonly float[] LightFillWorld = { -0.6f, 0.4f, -0.8f, 0.0f };

        // Main floor lines run this many pitches out from the origin on each side.
        private const int FloorGridCells = 40;

        /// <summary>
        /// Draws the objects with the camera. RENDER_SCREEN draws into the GL control at its size
        /// with the manipulator and the 2D overlays and then swaps the buffers; RENDER_IMAGE and
        /// RENDER_CAPTURE draw only the scene at ViewSize into the bound buffer, for the caller to
        /// read. omit is set while something moves (drags, animations): textures are left out.
        /// Nothing is drawn before the GL control is ready.
        /// </summary>
        private void RenderScene(RenderMode mode, List<ModelObject> objects, SceneCamera camera, bool omit = false)
        {
            if (!m_blReady)
            {
                return;
            }
            // OnSpinViewClick reads the time of this render.
            ElapsedTimer.Restart();

            int width;
            int height;
            if (mode == RenderMode.RENDER_SCREEN)
            {
                width = GlControl.Width;
                height = GlControl.Height;
            }
            else
            {
                width = (int)ViewSize.Width;
                height = (int)ViewSize.Height;
            }

            ClearBackground();
            SetupViewport(mode, width, height, camera);
            SetupSceneLights();

            if (AppSettings.SceneFloorEnabled)
            {
                DrawFloorGrid();
            }

            // Visible objects (not hidden, on a shown layer) and the colour of their layer, which
            // they are drawn in while the camera is in layer colour mode.
            Dictionary<int, LayerListItem> layers = new Dictionary<int, LayerListItem>();
            foreach (object item in LayerListBox.Items)
            {
                LayerListItem lli = item as LayerListItem;
                if (lli != null)
                {
                    layers[lli.LayerID] = lli;
                }
            }
            List<ModelObject> visibles = new List<ModelObject>();
            List<Color4> colors = new List<Color4>();
            foreach (ModelObject o in objects)
            {
                LayerListItem lli;
                layers.TryGetValue(o.Layer, out lli);
                if (o.Hide || (lli != null && !lli.IsLayerVisible))
                {
                    continue;
                }
                Color4 layerColor = default(Color4);
                SolidColorBrush brush = lli != null ? lli.LayerColor as SolidColorBrush : null;
                if (camera.LayerColorMode && brush != null)
                {
                    layerColor = new Color4(brush.Color.R, brush.Color.G, brush.Color.B, brush.Color.A);
                }
                visibles.Add(o);
                colors.Add(layerColor);
            }

            if (AppSettings.SceneShadowEnabled)
            {
                // Each object flattened onto the floor, just above the grid; the shadows do not
                // write depth, so objects standing on the floor are not cut by them.
                GL.DepthMask(false);
                GL.PushMatrix();
                GL.Translate(0.0f, 0.0005f, 0.0f);
                GL.Scale(1.0f, 0.0f, 1.0f);
                foreach (ModelObject o in visibles)
                {
                    o.Draw(ModelDrawMode.eDrawShadow, ModelDrawOperation.eOperationDraw, omit);
                }
                GL.PopMatrix();
                GL.DepthMask(true);
            }

            GL.Enable(EnableCap.Lighting);
            GL.Enable(EnableCap.Blend);
            if (AppSettings.SceneOutlineEnabled)
            {
                // The thick dark outline pass first; the normal pass covers it inside the
                // silhouettes (equal depths pass, DepthFunc is Lequal).
                for (int i = 0; i < visibles.Count; i++)
                {
                    visibles[i].Draw(ModelDrawMode.eDrawOutLine, ModelDrawOperation.eOperationDraw, omit, colors[i]);
                }
            }
            for (int i = 0; i < visibles.Count; i++)
            {
                visibles[i].Draw(camera.SceneDrawMode, ModelDrawOperation.eOperationDraw, omit, colors[i]);
            }
            GL.Disable(EnableCap.Blend);
            GL.LineWidth(1.0f);

            if (mode != RenderMode.RENDER_SCREEN)
            {
                return;
            }

            if (camera.RealPrintFrameMode)
            {
                trim.Draw(camera, OrientationComboBox.SelectedIndex, PageLayoutComboBox.SelectedIndex, PrintableArea, GetOpenGLMajorVersion(), width, height);
            }

            // The manipulator sits at the selection centre and stays in front of the objects, with
            // the selection's size, rotation, type and box in its present mode. It is hidden
            // without a selection, which also turns its hit test off.
            InfoBar.Visible = SelectedObjects.Count > 0;
            SetViewListObject(false);
            UncheckLeftModeButton();
            if (InfoBar.Visible)
            {
                bool shift = (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift;
                GL.Clear(ClearBufferMask.DepthBufferBit);
                InfoBar.Draw(camera, GetSelectionCenter(false), SelectedObjects.Count != 1, shift);
            }

            DrawOverlays(width, height, camera);

            GlControl.SwapBuffers();
        }

        /// <summary>
        /// Sets the viewport to width x height and the projection and model view from the camera,
        /// after bringing its position in line with its angles. The hit tests read these matrices,
        /// so they call it before testing. The size is used as given whatever the mode.
        /// </summary>
        private void SetupViewport(RenderMode mode, int width, int height, SceneCamera camera)
        {
            camera.Position();
            GL.Viewport(0, 0, width, height);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            camera.ViewSet((float)width / height);
            Matrix4 view = camera.LookAt();
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadIdentity();
            GL.MultMatrix(ref view);
        }

        /// <summary>
        /// The background of the settings: the control's own colour, black or white.
        /// </summary>
        private System.Drawing.Color GetBackgroundColor()
        {
            switch (AppSettings.SceneBackgroundMode)
            {
                case BackgroundMode.e_Background2:
                    return System.Drawing.Color.Black;
                case BackgroundMode.e_Background3:
                    return System.Drawing.Color.White;
                default:
                    return GlControl.BackColor;
            }
        }

        /// <summary>
        /// Clears colour, depth and stencil, the colour to the background.
        /// </summary>
        private void ClearBackground()
        {
            GL.ClearColor(GetBackgroundColor());
            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit | ClearBufferMask.StencilBufferBit);
        }

        /// <summary>
        /// Places the scene lights 0 and 1: with LightFollow they keep their place to the viewer,
        /// otherwise to the world. Must run right after SetupViewport.
        /// </summary>
        private void SetupSceneLights()
        {
            if (AppSettings.LightFollow)
            {
                GL.PushMatrix();
                GL.LoadIdentity();
                GL.Light(LightName.Light0, LightParameter.Position, LightKeyFollow);
                GL.Light(LightName.Light1, LightParameter.Position, LightFillFollow);
                GL.PopMatrix();
            }
            else
            {
                GL.Light(LightName.Light0, LightParameter.Position, LightKeyWorld);
                GL.Light(LightName.Light1, LightParameter.Position, LightFillWorld);
            }
            GL.Enable(EnableCap.Light0);
            GL.Enable(EnableCap.Light1);
            GL.Disable(EnableCap.Light3);
            GL.Disable(EnableCap.Light4);
        }

        /// <summary>
        /// The floor grid on y = 0: main lines every FloorGridPitch and FloorGridDiv - 1 sub lines
        /// between them, each blended over the background at its brightness (0 to 100).
        /// </summary>
        private void DrawFloorGrid()
        {
            float pitch = AppSettings.FloorGridPitch;
            int div = Math.Max(AppSettings.FloorGridDiv, 1);
            float extent = pitch * FloorGridCells;
            // Dark lines on a light background, light lines on a dark one.
            float line = GetBackgroundColor().GetBrightness() > 0.5f ? 0.0f : 1.0f;

            GL.Disable(EnableCap.Lighting);
            GL.Enable(EnableCap.Blend);
            GL.DepthMask(false);
            GL.LineWidth(1.0f);
            GL.Begin(PrimitiveType.Lines);
            for (int i = -FloorGridCells * div; i <= FloorGridCells * div; i++)
            {
                float brightness = (i % div == 0) ? AppSettings.FloorMainGridBrightness : AppSettings.FloorSubGridBrightness;
                GL.Color4(line, line, line, brightness / 100.0f);
                float p = pitch * i / div;
                GL.Vertex3(p, 0.0f, -extent);
                GL.Vertex3(p, 0.0f, extent);
                GL.Vertex3(-extent, 0.0f, p);
                GL.Vertex3(extent, 0.0f, p);
            }
            GL.End();
            GL.DepthMask(true);
            GL.Disable(EnableCap.Blend);
        }

        /// <summary>
        /// The window-space overlays over the drawn scene: the snap and vertex labels (projected
        /// with the scene's matrices, which each overlay replaces, so they are set again before
        /// each), the dragged area, the navigation icons, the maker logo, the stump menu,
        /// the balloon and the messages.
        /// </summary>
        private void DrawOverlays(int width, int height, SceneCamera camera)
        {
            SetupViewport(RenderMode.RENDER_SCREEN, width, height, camera);
            dim2DLines.Draw(width, height);
            SetupViewport(RenderMode.RENDER_SCREEN, width, height, camera);
            dim90AngleLines.Draw(width, height);
            SetupViewport(RenderMode.RENDER_SCREEN, width, height, camera);
            stvMouseOperation.Draw(width, height);

            // The area being dragged out (area select, capture area); the release clears it, and it
            // shows only while the left button is down.
            if (System.Windows.Forms.Control.MouseButtons == System.Windows.Forms.MouseButtons.Left)
            {
                DrawSelectionRectangle(pMouseMoveRect, width, height);
            }

            icons.ViewWidth = width;
            icons.ViewHeight = height;
            icons.DrawNavigation(ModelDrawOperation.eOperationDraw, camera);

            iconDOF.ViewWidth = width;
            iconDOF.ViewHeight = height;
            iconDOF.DrawTexture(false);

            TextureRenderer.Draw(GlControl.PointToClient(System.Windows.Forms.Cursor.Position), width, height);

            // The empty balloon carries the value being edited, next to the manipulator.
            if (BalloonOverlay.DrawType == BalloonType.typeEmpty)
            {
                BalloonOverlay.DrawPoint = new System.Drawing.Point(InfoBar.CenterPoint.X, height - InfoBar.CenterPoint.Y);
                BalloonOverlay.DrawBalloonInfo(width, height, InfoBar.Infomation, InfoBar.Hint);
            }
            else
            {
                BalloonOverlay.DrawBalloon(width, height);
            }

            AutoPlayer.Draw(width, height);
        }

        /// <summary>
        /// A dashed rectangle in window pixels counted from the bottom-left corner; an empty one is
        /// not drawn.
        /// </summary>
        private void DrawSelectionRectangle(System.Drawing.Rectangle rect, int width, int height)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            GL.Viewport(0, 0, width, height);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            GL.Ortho(0, width, 0, height, -1, 1);
            GL.MatrixMode(MatrixMode.Modelview);
            GL.LoadIdentity();
            GL.Disable(EnableCap.Lighting);
            GL.Disable(EnableCap.DepthTest);
            GL.Enable(EnableCap.LineStipple);
            GL.LineStipple(1, (short)0x0F0F);
            GL.Color3(0.3f, 0.3f, 0.3f);
            GL.Begin(PrimitiveType.LineLoop);
            GL.Vertex2(rect.Left, rect.Top);
            GL.Vertex2(rect.Right, rect.Top);
            GL.Vertex2(rect.Right, rect.Bottom);
            GL.Vertex2(rect.Left, rect.Bottom);
            GL.End();
            GL.Disable(EnableCap.LineStipple);
            GL.Enable(EnableCap.DepthTest);
        }

        /// <summary>
        /// The GL state the render relies on, set once the control's context exists: depth test
        /// with Lequal, blending by alpha and the scene lights' colours.
        /// </summary>
        private void InitializeViewControls()
        {
            float[] ambient = { 0.3f, 0.3f, 0.3f, 1.0f };
            float[] keyDiffuse = { 0.7f, 0.7f, 0.7f, 1.0f };
            float[] fillDiffuse = { 0.3f, 0.3f, 0.3f, 1.0f };
            float[] specular = { 0.5f, 0.5f, 0.5f, 1.0f };

            GL.Enable(EnableCap.DepthTest);
            GL.DepthFunc(DepthFunction.Lequal);
            GL.ShadeModel(ShadingModel.Smooth);
            GL.Enable(EnableCap.Normalize);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            GL.Hint(HintTarget.PerspectiveCorrectionHint, HintMode.Nicest);

            GL.Light(LightName.Light0, LightParameter.Ambient, ambient);
            GL.Light(LightName.Light0, LightParameter.Diffuse, keyDiffuse);
            GL.Light(LightName.Light0, LightParameter.Specular, specular);
            GL.Light(LightName.Light1, LightParameter.Diffuse, fillDiffuse);
            GL.Light(LightName.Light1, LightParameter.Specular, specular);

            // Nothing draws into this bitmap; SaveWindowSettings disposes it.
            m_renderBuffer = new System.Drawing.Bitmap(1, 1);
        }

        /// <summary>
        /// The major number of the context's OpenGL version ("4.6.0 ..." gives 4).
        /// </summary>
        private int GetOpenGLMajorVersion()
        {
            string version = GL.GetString(StringName.Version);
            return int.Parse(version.Substring(0, version.IndexOf('.')));
        }

        /// <summary>
        /// Makes the given camera the view's camera: the live camera takes its settings (so every
        /// reference to it stays valid), the draw-mode buttons follow its draw mode, and the view is
        /// drawn.
        /// </summary>
        private void ApplyCamera(SceneCamera camera)
        {
            SceneCamera.Set(camera);
            switch (camera.SceneDrawMode)
            {
                case ModelDrawMode.eDrawEdgeOnly:
                    DrawModeLine.IsChecked = true;
                    break;
                case ModelDrawMode.eDrawFaceOnly:
                    DrawModeFace.IsChecked = true;
                    break;
                case ModelDrawMode.eDrawFaceAndEdge:
                    DrawModeFaceLine.IsChecked = true;
                    break;
                case ModelDrawMode.eDrawFaceAndEdgeAll:
                    DrawModeFaceLineAll.IsChecked = true;
                    break;
                default:
                    break;
            }
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// A draw-mode radio that becomes checked gives its mode to the view's camera, which the
        /// project file saves, and the view is drawn again.
        /// </summary>
        private void OnDrawModeChecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (sender == DrawModeLine)
            {
                SceneCamera.SceneDrawMode = ModelDrawMode.eDrawEdgeOnly;
            }
            else if (sender == DrawModeFace)
            {
                SceneCamera.SceneDrawMode = ModelDrawMode.eDrawFaceOnly;
            }
            else if (sender == DrawModeFaceLine)
            {
                SceneCamera.SceneDrawMode = ModelDrawMode.eDrawFaceAndEdge;
            }
            else if (sender == DrawModeFaceLineAll)
            {
                SceneCamera.SceneDrawMode = ModelDrawMode.eDrawFaceAndEdgeAll;
            }
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        #region GL control events and timers

        private void GlWindow_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// Releasing Shift lets the next Shift press during a drag replay the pending move again
        /// (OnKeyDown sets altKeyDowned so that it happens once per press).
        /// </summary>
        private void GlWindow_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.ShiftKey)
            {
                altKeyDowned = false;
            }
        }

        /// <summary>
        /// Redraws the 3D view while the timer runs.
        /// </summary>
        private void TimerMap3d_Tick(object sender, EventArgs e)
        {
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// Every 30 ms: a zoom asked for with zoomIN or zoomOut runs one wheel step (0.05, as one
        /// notch of the mouse wheel) per tick until zoomTimeCount reaches hotzoom, the steps asked.
        /// </summary>
        private void TimerWheel3d_Tick(object sender, EventArgs e)
        {
            if (!zoomIN && !zoomOut)
            {
                return;
            }
            if (zoomIN)
            {
                SceneCamera.ZoomIn(0.05f);
            }
            else
            {
                SceneCamera.ZoomOut(0.05f);
            }
            zoomTimeCount++;
            if (zoomTimeCount >= hotzoom)
            {
                zoomIN = false;
                zoomOut = false;
                zoomTimeCount = 0;
            }
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
        }

        /// <summary>
        /// The hint shown for the item under the mouse is cleared after its 3 seconds.
        /// </summary>
        private void TimerTooltip_Tick(object sender, EventArgs e)
        {
            timer_tooltip.Enabled = false;
            CurrentFileState = "";
        }

        /// <summary>
        /// One tick of the standard-list timer, which InitializeMainView creates stopped: it stops
        /// again and clears the flags it waits on.
        /// </summary>
        private void mmd_timerEvnet(object sender, EventArgs e)
        {
            _mmdTimer.Enabled = false;
            _UpdateCounter = false;
            mmdDivision_Chg = false;
        }

        #endregion

        /// <summary>
        /// Fills both language lists with the supported cultures; the constructor then selects the
        /// current one in cmbLanguage, and LanguageComboBox starts on it here.
        /// </summary>
        private void setLanguage()
        {
            foreach (System.Globalization.CultureInfo culture in CultureResources.Cultures)
            {
                cmbLanguage.Items.Add(culture);
                LanguageComboBox.Items.Add(culture);
            }
            LanguageComboBox.SelectedItem = (System.Windows.Application.Current as App).curCulture;
        }

        /// <summary>
        /// A colour picked from the theme colours becomes the colour of new objects, in the view
        /// model and in the object colour gallery (both start with the same colour).
        /// </summary>
        private void OnThemeColorChanged(object sender, EventArgs e)
        {
            labelList.ColorViewModel.ObjectColor = labelList.ColorViewModel.ThemeColor;
            m_ObjectColorGallary.ObjectColor = labelList.ColorViewModel.ThemeColor;
        }
    }
}
