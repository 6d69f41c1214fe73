/*
 * Ribbon and panel event handlers for MainWindow. Most of them change one setting, the camera or
 * the selection, then call RenderScene to redraw. Switching language tears down and rebuilds the
 * session: the culture and saved settings change, the scene, selection, camera, history, recent
 * items and several ribbon controls are reset, and OnLanguageChanged also reloads standards, the
 * view, textures and printers. ShowBalloon plays a short overlay animation, with sound, at a
 * screen point that ToScreenPoint projects from world space using the current GL matrices. Other
 * handlers start layer autoplay or a spin, resize the side panel column, select all eligible
 * objects, and snap the grid sliders and pitch choice into AppSettings.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Printing;

using PdfSharp.Pdf;
using PdfSharp.Drawing;
using Fluent;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Linq.Expressions;

namespace telvoVia
{
    public partial class MainWindow : Fluent.RibbonWindow
    {
        /// <summary>
        /// Each text size handler stores the size in AppSettings and redraws straight away so
        /// labels pick it up.
        /// </summary>
        void OnTextSizeLargeClick(object sender, RoutedEventArgs e)
        {

            AppSettings.ObjectTextSize = TextSize.e_TextSizeLarge;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
        }

        void OnTextSizeMediumClick(object sender, RoutedEventArgs e)
        {

            AppSettings.ObjectTextSize = TextSize.e_TextSizeMedium;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
        }

        void OnTextSizeSmallClick(object sender, RoutedEventArgs e)
        {
            AppSettings.ObjectTextSize = TextSize.e_TextSizeSmall;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
        }

        /// <summary>
        /// Toggles SceneCamera.LayerColorMode and redraws. After the switch, the icon shows the new
        /// state and the screen tip describes the opposite action, so turning the mode off shows
        /// the "On" title and text.
        /// </summary>
        void OnLayerColorModeClick2(object sender, RoutedEventArgs e)
        {
            string onImage = CultureResources.GetResourceString("mainlButtonImageSourceColorOnObject");
            string offImge = CultureResources.GetResourceString("mainlButtonImageSourceColorOffObject");
            string toolTitleOn = telvoVia.Properties.Resources.mainsPnlFldrTtipTtlColorOnObject;
            string toolTextOn = telvoVia.Properties.Resources.mainsPnlFldrTtipTxtColorOnObject;
            string toolTitleOff = telvoVia.Properties.Resources.mainsPnlFldrTtipTtlColorOffObject;
            string toolTextOff = telvoVia.Properties.Resources.mainsPnlFldrTtipTxtColorOffObject;

            ScreenTip sentip = (ScreenTip)LayerColorButton.ToolTip;
            if (SceneCamera.LayerColorMode)
            {
                LayerColorButton.Icon = offImge;
                sentip.Title = toolTitleOn;
                sentip.Text = toolTextOn;
                SceneCamera.LayerColorMode = false;
            }
            else
            {
                LayerColorButton.Icon = onImage;
                sentip.Title = toolTitleOff;
                sentip.Text = toolTextOff;
                SceneCamera.LayerColorMode = true;
            }
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
        }

        void SetLayerColorMode(bool onOff)
        {
            // The click handler is reused only when the state differs, so the icon and tip stay in
            // step with the mode. It ignores its sender and args, so placeholder objects are
            // passed.
            if (SceneCamera.LayerColorMode != onOff)
            {
                OnLayerColorModeClick2(new object(), new RoutedEventArgs());
            }
        }

        /// <summary>
        /// The cut list's layer-colour toggle and its parts take the view's layer colour mode.
        /// </summary>
        void InitializeLayerColorMode()
        {
            ColorModeOnLayer.IsChecked = SceneCamera.LayerColorMode;
            CutControlArray.LayerColorMode(SceneCamera.LayerColorMode);
        }

        System.Windows.Media.Brush NextColorBrush()
        {
            // The index is advanced before it is read and wraps to 0 once it reaches the count.
            // With 3 brushes and the index at 2, the next call returns brush 0.
            ColorBrushIndex++;
            if (ColorBrushIndex >= ColorBrushes.Count())
            {
                ColorBrushIndex = 0;
            }

            return ColorBrushes[ColorBrushIndex];
        }

        private void OnLanguageChanged(object sender, SelectionChangedEventArgs e)
        {
            
            System.Windows.Controls.ComboBox o = sender as System.Windows.Controls.ComboBox;
            if (o.SelectedItem == null)
            {
                return;
            }
            App app = System.Windows.Application.Current as App;
            System.Globalization.CultureInfo cu = o.SelectedItem as System.Globalization.CultureInfo;

            // Resetting SelectedItem in the branches below raises this event again. That second
            // call ends here because the selection then equals the current culture.
            if (app.curCulture.Equals(cu))
            {
                return;
            }

            // The prompt defaults to No, and every refusal or failed check below puts the combo
            // box back on the current culture.
            if(MessageBox.Show(telvoVia.Properties.Resources.mainmsgLanguageChange, telvoVia.Properties.Resources.mainmsgTtlConf, MessageBoxButton.YesNo,
                MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No)
            {
                o.SelectedItem = app.curCulture;    // be back do nothing
                return;
            }

            if (CanChangeCulture() == false)
            {
                o.SelectedItem = app.curCulture;    // be back do nothing
                return;
            }

            if (ConfirmDiscardChanges() == false)
            {
                o.SelectedItem = app.curCulture;    // be back do nothing
                return;
            }


            try
            {
                // DoEvents lets the wait cursor appear before the long rebuild starts.
                Cursor = Cursors.Wait;
                AppUtility.DoEvents();
                app.curCulture = new System.Globalization.CultureInfo(cu.Name);
                Fluent.Ribbon.Localization.Culture = new System.Globalization.CultureInfo(app.curCulture.Name);

                CultureResources.ChangeCulture(app.curCulture);

                // The new culture name is saved to the settings file straight away.
                AppSettings.Culture = app.curCulture.Name;  
                AppSettings.SaveToXmlFile();

                ShowSystemInfo();
                ShowUserInfo();
                SetLocalForCommandProcess();
                PopulatePrinterList();

                // The standards are reloaded after the culture change so they match the new
                // language.
                StandardManager = new _2xStandardManager();
                StandardManager.LoadFile();

                InitializeMainView();


                //select clear and line clear.
                CurrentFileName = "";
                SceneObjects.Clear();
                SelectedObjects.Clear();
                CurrentFileState = "";

                if (ToggleButtonOne.IsChecked == true)
                {
                    ToggleButtonOne.IsChecked = false;
                }

                if (ToggleButtonTwo.IsChecked == true)
                {
                    ToggleButtonTwo.IsChecked = false;
                }

                InitializeDefaultLayer();
                UpdateToolTipDisableReasons();

                // Both handlers are removed before one is added back, so the button ends up with
                // exactly one subscription to toolMenuspPutAllFloorMenuBar_Click. Removing a
                // handler that is not attached does nothing.
                PutObjectButton.Click -= toolMenuspPutWithPanel_Click;
                PutObjectButton.Click -= toolMenuspPutAllFloorMenuBar_Click;
                PutObjectButton.Click += toolMenuspPutAllFloorMenuBar_Click;

                PutObjectButton.Header = telvoVia.Properties.Resources.mainmenuspBtnObjPut;
                PutObjectButton.LargeIcon = Constants.IMG_PUTWITHPANEL;
                PutObjectButton.Icon = Constants.IMG_PUTWITHPANEL;

                PutFloorScreenTip.Title = telvoVia.Properties.Resources.mainmenuTtipTtlPutFloor;
                PutFloorScreenTip.Text = telvoVia.Properties.Resources.mainmenuTtipTxtPutFloor;

                BitmapImage image = new BitmapImage();

                image.BeginInit();
                image.UriSource = new Uri(Constants.IMG_PUTALLFLOORS, UriKind.Relative);
                image.EndInit();

                PutFloorScreenTip.Image = image;

                // A fresh camera replaces the old one, so the view returns to the default angles.
                SceneCamera = null;
                SceneCamera = new SceneCamera();

                // The texture renderer is rebuilt with the current DPI scale before its textures
                // are loaded.
                TextureRenderer = new Manipulation.ObjectStumpMenu();
                TextureRenderer.SetDpiScale(m_dpiScale);
                TextureRenderer.LoadTexture();
                FirstComboBox.SelectedIndex = 0;
                SecondComboBox.SelectedIndex = 0;

                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
                UpdateWindowTitle(CurrentFileName);
                RecentItems.Clear();
     
                // After the reset, the empty scene is pushed as a new history state.
                PushHistoryState(true);
                SetViewButtonsState(true);

                if (TutorialWindowInstance != null)
                {
                    TutorialWindowInstance.Close();
                }
                // Any open tutorial window is closed and replaced by a new instance that is not
                // shown here.
                TutorialWindowInstance = new TutorialWindow();
                

                if (mpMainSoundWaveControl != null)	mpMainSoundWaveControl.Close();
            }
            finally
            {
                // The cursor is restored even if a step in the rebuild throws.
                Cursor = null;
                AppUtility.DoEvents();
            }
        }

        void UpdateToolTipDisableReasons()
        {
            // Sets the text each of these eight screen tips shows when its control is disabled.
            ScreenTip gSt = (ScreenTip)ToggleButtonOne.ToolTip;
            ScreenTip uSt = (ScreenTip)ToggleButtonTwo.ToolTip;
            ScreenTip subSt = (ScreenTip)subUTrePad.ToolTip;
            ScreenTip oSt = (ScreenTip)oTrePad.ToolTip;
            ScreenTip iSt = (ScreenTip)iTrePad.ToolTip;

            ScreenTip mSt = (ScreenTip)gResizeDiy.ToolTip;
            ScreenTip mSt2 = (ScreenTip)uResizeDiy.ToolTip;
            ScreenTip mSt3 = (ScreenTip)oResizeDiy.ToolTip;

            // Without a license, five tips get the add-object reason and the three resize tips get
            // the two-or-more reason. With a license, all eight get the license reason.
            if (!IsLicensed)
            {
                gSt.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableAddObj;
                uSt.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableAddObj;
                subSt.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableAddObj;
                oSt.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableAddObj;
                iSt.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableAddObj;
                mSt.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableTwoOrMore;
                mSt2.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableTwoOrMore;
                mSt3.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableTwoOrMore;
            }
            else
            {
                gSt.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableLicense;
                uSt.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableLicense;
                subSt.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableLicense;
                oSt.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableLicense;
                iSt.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableLicense;
                mSt.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableLicense;
                mSt2.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableLicense;
                mSt3.DisableReason = telvoVia.Properties.Resources.mainmenuTtipDisableLicense;
            }
        }

        /// <summary>
        /// Performs the same session reset as OnLanguageChanged, but with fewer steps. Only the
        /// discard-changes confirmation runs first; there is no yes/no prompt and no
        /// CanChangeCulture check. Standards, printers, the main view and textures are not
        /// reloaded.
        /// </summary>
        void OnLanguageSelected(object sender, RoutedEventArgs e)
        {

            if (ConfirmDiscardChanges() == false)
            {
                return;    // be back do nothing
            }

            App app = System.Windows.Application.Current as App;
            System.Globalization.CultureInfo cu = LanguageComboBox.SelectedItem as System.Globalization.CultureInfo;

            app.curCulture = new System.Globalization.CultureInfo(cu.Name);
            Fluent.Ribbon.Localization.Culture = new System.Globalization.CultureInfo(app.curCulture.Name);

            CultureResources.ChangeCulture(app.curCulture);

            AppSettings.Culture = app.curCulture.Name;
            AppSettings.SaveToXmlFile();

            ShowSystemInfo();
            ShowUserInfo();


            //select clear and line clear.
            CurrentFileName = "";
            SceneObjects.Clear();
            SelectedObjects.Clear();
            CurrentFileState = "";

            if (ToggleButtonOne.IsChecked == true)
            {
                ToggleButtonOne.IsChecked = false;
            }

            if (ToggleButtonTwo.IsChecked == true)
            {
                ToggleButtonTwo.IsChecked = false;
            }

            InitializeDefaultLayer();
            SceneCamera = null;
            SceneCamera = new SceneCamera();

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
            UpdateWindowTitle(CurrentFileName);
            RecentItems.Clear();
            PushHistoryState(true);
            SetViewButtonsState(true);

        }
        /// <summary>
        /// Shows a balloon of type n with an info-bar message, plays a sound and animates the
        /// overlay by repeatedly calling RenderScene. At the end it redraws without the balloon and
        /// clears the message. The call blocks for at least 500 ms, or 300 ms plus four 50 ms
        /// pauses for a bump.
        /// </summary>
        void ShowBalloon(BalloonType n, Vector3 center, string msg = "")
        {
            System.Drawing.Point result = new System.Drawing.Point();
            BalloonOverlay.DrawType = n;
            InfoBar.Infomation = msg;

            // For copy, delete and hide, the selection centre is projected first. Delete and hide
            // then replace it with the projected center argument, so only copy keeps the selection
            // centre.
            if (n == BalloonType.typeCopy || n == BalloonType.typeDelete ||  n == BalloonType.typeHide)
            {
                Vector3 worldPos = GetSelectionCenter(false);
                result = ToScreenPoint(worldPos);
            }

            if(n != BalloonType.typeBump)
            {
                switch (n)
                {
                    case BalloonType.typeSnap:
                        SoundPlayer2.Play(SoundType.SoundTypeSnap);
                        result = ToScreenPoint(center);
                        // The overlay is positioned with Y measured from the top, so the projected
                        // Y is subtracted from the control height. For example, height 600 and
                        // projected Y 100 give 500.
                        BalloonOverlay.DrawPoint = new System.Drawing.Point(result.X, (int)this.GlControl.Height - result.Y);
                        break;
                    case BalloonType.typeCopy:
                        BalloonOverlay.DrawPoint = new System.Drawing.Point(result.X, (int)this.GlControl.Height - result.Y);
                        SoundPlayer2.Play(SoundType.SoundTypeCopy);
                        break;
                    case BalloonType.typeDelete:
                        result = ToScreenPoint(center);
                        BalloonOverlay.DrawPoint = new System.Drawing.Point(result.X, (int)this.GlControl.Height - result.Y);
                        SoundPlayer2.Play(SoundType.SoundTypeDelete);
                        break;
                    case BalloonType.typeSave:
                        BalloonOverlay.DrawPoint = new System.Drawing.Point((int)this.GlControl.Width / 2, (int)this.GlControl.Height / 2);
                        SoundPlayer2.Play(SoundType.SoundTypeSave);
                        break;
                    case BalloonType.typeGrouping:
                        BalloonOverlay.DrawPoint = new System.Drawing.Point(result.X, (int)this.GlControl.Height - result.Y);
                        SoundPlayer2.Play(SoundType.SoundTypeGrouping);
                        break;
                    case BalloonType.typeGoodby:
                        BalloonOverlay.DrawPoint = new System.Drawing.Point(result.X, (int)this.GlControl.Height - result.Y);
                        SoundPlayer2.Play(SoundType.SoundTypeGoodby);
                        break;
                    case BalloonType.typeHide:
                        result = ToScreenPoint(center);
                        BalloonOverlay.DrawPoint = new System.Drawing.Point(result.X, (int)this.GlControl.Height - result.Y);
                        SoundPlayer2.Play(SoundType.SoundTypeGoodby);
                        break;
                    case BalloonType.typeHi:
                        BalloonOverlay.DrawPoint = new System.Drawing.Point((int)this.GlControl.Width / 2, (int)this.GlControl.Height / 2);
                        SoundPlayer2.Play(SoundType.SoundTypeGrouping);
                        break;

                }
                        // The fade-in draws at rates 34, 67 and 100. After a 500 ms hold, the
                        // fade-out draws at 100, 67, 34 and 1, and the loop stops at −32.
                        for (int rate = 34; rate <= 100; rate += 33)
                        {
                            BalloonOverlay.DrawRate = rate;
                            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
                        }

                        wait(500);

                        for (int rate = 100; rate >= 0; rate -= 33)
                        {
                            BalloonOverlay.DrawRate = rate;
                            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
                        }
            }
            else
            {
                result = ToScreenPoint(center);
                // A bump is shifted 50 px right. In the flipped Y, height 600 and projected Y 200
                // give 450, compared with 400 without the offset.
                result.X += 50;
                result.Y = (int)this.GlControl.Height - (result.Y - 50) ;
                BalloonOverlay.DrawPoint = result;

                for (int rate = 34; rate <= 100; rate += 33)
                {
                    BalloonOverlay.DrawRate = rate;
                    RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
                }

                
                SoundPlayer2.Play(SoundType.SoundTypeDrop);

                // The camera is shaken by changing pitch and theta by +0.3, −0.3, +0.1 and −0.1.
                // These steps add up to zero, so the view ends where it started.
                for (int shakecnt = 0; shakecnt < 4; shakecnt++)
                {
                    switch (shakecnt)
                    {
                        case 0:
                            SceneCamera.Pitch = SceneCamera.Pitch + 0.3;
                            SceneCamera.theta = SceneCamera.theta + 0.3;
                            break;
                        case 1:
                            SceneCamera.Pitch = SceneCamera.Pitch - 0.3;
                            SceneCamera.theta = SceneCamera.theta - 0.3;
                            break;
                        case 2:
                            SceneCamera.Pitch = SceneCamera.Pitch + 0.1;
                            SceneCamera.theta = SceneCamera.theta + 0.1;
                            break;
                        case 3:
                            SceneCamera.Pitch = SceneCamera.Pitch - 0.1;
                            SceneCamera.theta = SceneCamera.theta - 0.1;
                            break;
                    }

                    wait(50);
                    RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
                }
                wait(300);
                
                for (int rate = 100; rate >= 0; rate -= 33)
                {
                    BalloonOverlay.DrawRate = rate;
                    RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
                }
            }
            

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
            BalloonOverlay.DrawType = BalloonType.typeNone;
            InfoBar.Infomation = "";
        }

        /// <summary>
        /// Projects a world point to window coordinates with the screen viewport and the camera's
        /// current modelview and projection matrices. If GeometryMath.Project reports failure, it
        /// returns (0, 0).
        /// </summary>
        System.Drawing.Point ToScreenPoint(Vector3 worldPos)
        {
            System.Drawing.Point worldPoint = new System.Drawing.Point();

            // The viewport is set up for screen mode first so the matrices read below match the
            // on-screen view and not a capture setup.
            SetupViewport(RenderMode.RENDER_SCREEN, (int)this.GlControl.Width, (int)this.GlControl.Height, SceneCamera);
            // Push and pop keep the GL matrix stack balanced around reading the matrices.
            GL.PushMatrix();
            float[] m1 = new float[16];
            float[] m2 = new float[16];
            int[] m3 = new int[4];
            GL.GetFloat(GetPName.ModelviewMatrix, m1);
            GL.GetFloat(GetPName.ProjectionMatrix, m2);
            GL.GetInteger(GetPName.Viewport, m3);
            Vector3 screen;
            if (GeometryMath.Project(ref worldPos, ref m1, ref m2, ref m3, out screen))
            {
                worldPoint.X = (int)screen.X;
                worldPoint.Y = (int)screen.Y;
            }
            GL.PopMatrix();

            return worldPoint;
        }

        void OnJumpToLayerClick(object sender, RoutedEventArgs e)
        {
            // Does nothing while autoplay is running. Otherwise it locks the layer list, the edit
            // tab and the view combo box before autoplay starts.
            if (IsAutoPlaying.Enabled)
            {
                return;
            }
            layerListPanel.IsEnabled = false;
            tabGroupEdit.IsEnabled = false;
            layerViewComboBox.IsEnabled = false;

            // Playback rate value: 10 is normal, 5 when the 5 s toggle is checked, 2 when the 2 s
            // toggle is checked. The 2 s toggle wins if both are checked, as in the tick.
            int rate = 10;
            if ((bool)tglbtn_5sec.IsChecked)
            {
                rate = 5;
            }
            if ((bool)tglbtn_2sec.IsChecked)
            {
                rate = 2;
            }
            IsAutoPlaying.Enabled = true;

            AutoPlayer.SetAutoPlay(rate);
            LayerListItem checkSel = (LayerListItem)LayerListBox.SelectedItem;
            if (checkSel != null && checkSel.Camera != null)
            {
                checkSel.ResetVisibleLayer(LayerListBox);
                SetLayerColorMode(checkSel.LayerColorMode);
                SoundPlayer2.Play(SoundType.SoundTypeJump);
                // The stored camera is copied because RestoreViewMode takes it by ref. Working on
                // the copy leaves the layer item's own camera unchanged.
                SceneCamera tempCamera = new SceneCamera(checkSel.Camera);
                RestoreViewMode(ref tempCamera, false);
                ApplyCamera(tempCamera);

                // Figure mode stays on for eye-level views or when licensed. Otherwise every
                // object is deselected and the selection list is cleared.
                if (tempCamera.ViewingMode == ViewingMode.eViewingEye || IsLicensed)
                {
                    icons.IsFigureMode = true;
                }
                else
                {
                    icons.IsFigureMode = false;
                    foreach (ModelObject item in SceneObjects)
                    {
                        item.Selected = false;
                    }
                    SelectedObjects.Clear();
                }
            }
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
        }

        void OnSpinViewClick(object sender, RoutedEventArgs e)
        {
            // The starting angle is recorded before the spin timer begins changing theta.
            SpinStartTheta = SceneCamera.theta;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
            // The number of spin steps is 360 × elapsed ms / 2000, truncated. For example, 20 ms
            // gives 100 and then 3 steps. If 0 ms has elapsed, the division gives infinity, the
            // count becomes 0 and is clamped to 1.
            float ticksPerMs = (float)2000 / ElapsedTimer.ElapsedMilliseconds;
            SpinStepCount = (int)(360 / (double)ticksPerMs);
            if(SpinStepCount == 0) SpinStepCount = 1;
            SpinStepIndex = 0;
            

            SpinTimer.Enabled = true;
            // The whole window is disabled here and stays disabled when this handler returns.
            this.IsEnabled = false;
        }

        void OnSidePanelExpanded(object sender, RoutedEventArgs e)
        {
            Expander currentExpander = e.Source as Expander;
            // Only the edit panel's expander is handled, matched by its localized resource name.
            if (currentExpander != null && currentExpander.Name == telvoVia.Properties.Resources.mainePanelEditName)
            {
                // When expanded, column 6 is narrowed to 23 px and the splitter is hidden. The
                // previous width is saved in the field and in AppSettings so collapsing can
                // restore it.
                SavedSidePanelWidth = MainGrid.ColumnDefinitions[6].Width.Value;
                MainGrid.ColumnDefinitions[6].Width = new GridLength(23);
                MainGrid.ColumnDefinitions[6].MinWidth = 23;
                if (SidePanelSplitter != null)
                {
                    SidePanelSplitter.Width = 0;
                }

                AppSettings.SidePanelWidth = SavedSidePanelWidth;
            }
        }


        void OnSidePanelCollapsed(object sender, RoutedEventArgs e)
        {
            Expander currentExpander = e.Source as Expander;
            if (currentExpander != null && currentExpander.Name == telvoVia.Properties.Resources.mainePanelEditName)
            {
                // When collapsed, the saved width comes back with a 250 px minimum, and the
                // splitter is shown again at 5 px.
                MainGrid.ColumnDefinitions[6].Width = new GridLength(SavedSidePanelWidth);
                MainGrid.ColumnDefinitions[6].MinWidth = 250;
                if (SidePanelSplitter != null)
                {
                    SidePanelSplitter.Width = 5;
                }
            }
        }

        void OnSelectAllClick(object sender, RoutedEventArgs e)
        {

            foreach (ModelObject item in SceneObjects)
            {
                // Only objects that are unlocked, on an active layer, visible and not already
                // selected are added, so SelectedObjects never gets duplicates from this loop.
                if ((IsLayerLocked(item.Layer) == false) && IsLayerActive(item.Layer) && item.Hide == false && item.Selected == false)
                {
                    item.Selected = true;
                    SelectedObjects.Add(item);
                }
            }

            // The count includes objects that were already selected, so the message appears only
            // when nothing at all is selected.
            if (SelectedObjects.Count > 0)
            {
                SetMovable(true);
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
                PushHistoryState(false);

            }
            else
            {
                MessageBox.Show(telvoVia.Properties.Resources.mainmsgEditAllSelectObjectEmpty, telvoVia.Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        #region --Ambient Controller --
        // MainGrid Light Controller
        private void OnFloorMainBrightnessChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Slider s = sender as Slider;
            if (s != null)
            {
                // The slider value is snapped to a multiple of SmallChange above Minimum. With
                // Minimum 0 and SmallChange 10, a value of 47 becomes 50. Assigning Value raises
                // this event again with the snapped value.
                double val = Math.Round((s.Value - s.Minimum) / s.SmallChange) * s.SmallChange;
                if ((s.Value - s.Minimum) * s.SmallChange != val)
                {
                    s.Value = val;
                }
            }

            // The brightness is stored as a truncated integer before the redraw.
            AppSettings.FloorMainGridBrightness = (int)FloorMainSlider.Value;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
        }

        // SubGrid Light Controller
        private void OnFloorSubBrightnessChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Slider s = sender as Slider;
            if (s != null)
            {
                double val = Math.Round((s.Value - s.Minimum) / s.SmallChange) * s.SmallChange;
                if ((s.Value - s.Minimum) * s.SmallChange != val)
                {
                    s.Value = val;
                }
            }

            AppSettings.FloorSubGridBrightness = (int)FloorSubSlider.Value;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
        }

        // Floor Interval changed.
        private void OnGridPitchChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem cbi = (ComboBoxItem)GridPitchComboBox.SelectedItem;
            if (cbi == null)
            {
                return;
            }


            // Only the first five entries change the pitch; selections from index 5 on leave it as
            // it is. Each entry's Tag is parsed with the invariant culture, and the label shows
            // the pitch × 1000, so a Tag of 0.5 shows as 500.
            if (GridPitchComboBox.SelectedIndex < 5)
            {
                AppSettings.FloorGridPitch = float.Parse(cbi.Tag.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                GridPitchText.Text = string.Format(CultureResources.GetResourceString("mainlFrmPreferenceTxtGridInterval"), (int)(AppSettings.FloorGridPitch * 1000));
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
            }

        }
        #endregion

    }
}
