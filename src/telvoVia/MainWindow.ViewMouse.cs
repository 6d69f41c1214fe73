/*
 * Mouse handling for the OpenGL view inside the ribbon main window. OnGlMouseDown starts an
 * interaction: it stops auto-play, records the drag start, reads the Space, Z and X chord keys,
 * and sends the press to a camera preset, a settings icon, a manipulator handle, a dimension or
 * protractor tool, or area selection. OnGlMouseMove measures deltas from the point the press
 * stored (pMouseMoveStart, or pIconMouseDownPos for control icons) to orbit, pan, zoom or drag the
 * active handle; with no matching button it does hover hit-testing. The two methods share the
 * press points, InfoBar.Operation, mz/ma and timer_hotspot, so a press must set them before the
 * moves that read them.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using telvoVia.Properties;
using Fluent;
using OpenTK;

namespace telvoVia
{
    public partial class MainWindow : RibbonWindow 
    {
        /// <summary>
        /// Left presses with no chord key run through a chain of checks in priority order: selected
        /// item, view icons, eye zoom, sound, home, mode, control icons, depth-of-field, shape
        /// capture, then the per-mode branches. The first check that matches returns. Right presses
        /// in Move or Size mode are handled separately at the end.
        /// </summary>
        private void OnGlMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Hit tests use a bottom-left origin, as OpenGL window coordinates do, so Y is
            // flipped. With a control height of 600 and e.Y = 100, point.Y is 500. Drag deltas
            // keep using the raw e.X and e.Y.
            System.Drawing.Point point = new System.Drawing.Point(e.X, this.GlControl.Height - e.Y);

            // Key state is sampled from WPF at the moment of the press. It decides which gesture
            // the button starts.
            bool space    = Keyboard.IsKeyDown(Key.Space);
            bool z        = Keyboard.IsKeyDown(Key.Z);
            bool x        = Keyboard.IsKeyDown(Key.X);

            // No chord key means dolly, which is the selection and editing path. Space alone means
            // pan and Z alone means rotation. X alone, or two keys held together, make all three
            // false.
            bool dolly    = (space == false && z == false && x == false);
            bool pan      = (space == true  && z == false && x == false);
            bool rotation = (space == false && z == true  && x == false);
            // Shift comes from WinForms ModifierKeys and is passed to every HotSelection call
            // below.
            bool shift    = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift);
            // Set by the branches when the press hit a handle, a plane or a tool and a redraw is
            // needed. If it stays false, the press may start an area selection at the end of the
            // left-button path.
            bool bVisiblePlane = false;
            

            // The balloon overlay leaves input mode on every press, so no balloon keeps keyboard
            // input across a new interaction.
            BalloonOverlay.InputModeLock = false;
            BalloonOverlay.InputMode = false;

            // A press during auto-play stops it and restores the controls it disabled. The plan-view
            // buttons only work in the top or bottom view.
            if (this.IsAutoPlaying.Enabled)
            {
                // Clears the status text.
                CurrentFileState = "";
                // Auto-play state, the timer flag and the play counter are reset together, so a
                // later start begins from zero.
                this.AutoPlayer.ClearAutoPlay();
                this.IsAutoPlaying.Enabled = false;
                this.autoPlayCount = 0;

                this.layerListPanel.IsEnabled = true;
                this.tabGroupEdit.IsEnabled = true;
                this.layerViewComboBox.IsEnabled = true;
                bool viewValid = (SceneCamera.viewMode == ViewMode.eViewTop || SceneCamera.viewMode == ViewMode.eViewBottom);

                this.PlanViewButtonA.IsEnabled = viewValid;
                this.PlanViewButtonB.IsEnabled = viewValid;

                this.PlanViewButtonC.IsEnabled = viewValid;
                this.PlanViewButtonD.IsEnabled = viewValid;

                // The camera yaw, pitch, roll and reset buttons are enabled only if at least one
                // layer holds a camera. With no layers, or none with a camera, they stay disabled.
                bool bValid = false;
                // Stops at the first LayerListItem with a camera. Items of any other type are
                // skipped.
                foreach (var item in this.LayerListBox.Items)
                {
                    LayerListItem litem = item as LayerListItem;
                    if (litem != null)
                    {
                        if (litem.Camera != null)
                        {
                            bValid = true;
                            break;
                        }
                    }
                }
                this.calSetYaw.IsEnabled = bValid;
                this.calSetPitch.IsEnabled = bValid;

                this.calSetRoll.IsEnabled = bValid;
                this.resetCalSetYPR.IsEnabled = bValid;
            }

            // Start a new drag. OnGlMouseMove measures its deltas from pMouseMoveStart, so this
            // must be set before any branch below returns.
            altKeyDowned = false;
            // Stored unflipped, because OnGlMouseMove subtracts raw e.X/e.Y from it. A press at
            // (200,150) followed by a move to (190,150) gives x = 10.
            pMouseMoveStart.X = e.X;
            pMouseMoveStart.Y = e.Y;

            // An empty rectangle, so an area-select rectangle from an earlier drag is not drawn or
            // reused.
            pMouseMoveRect = new System.Drawing.Rectangle();

            // The viewport and projection are set up for the current control size and camera
            // before any hit test below projects the flipped point.
            SetupViewport(RenderMode.RENDER_SCREEN, this.GlControl.Width, this.GlControl.Height, this.SceneCamera);


            // Middle button, Space with left or right, and Z with left are camera gestures. They
            // show a hand cursor and close any open balloon.
            if (e.Button == MouseButtons.Middle || (pan == true && e.Button == MouseButtons.Left) || (pan == true && e.Button == System.Windows.Forms.MouseButtons.Right) || (rotation == true  && e.Button == MouseButtons.Left))
            {
                Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
                ClearBalloon();
            }

            // This is the editing path. Right and middle presses never enter it.
            if (dolly == true && e.Button == MouseButtons.Left)
            {
                // A true result means the selected item consumed the press, and nothing else runs.
                if (TryHandleSelectedItem(false) == true)
                {
                    return;
                }

                // The texture popup gets the raw, unflipped press position.
                TextureRenderer.DrawPoint = new System.Drawing.Point(e.X, e.Y);

                // Hot view icons 1 to 6 call the same handlers as the preset buttons. Any other
                // positive index returns without acting. In eye view the view icons are ignored
                // and the checks continue.
                if (this.icons.HotIndex > 0 && this.SceneCamera.ViewingMode != ViewingMode.eViewingEye)
                {
                    switch (this.icons.HotIndex)
                    {
                        case 1: this.SetViewPresetClick(this.btnPerspective, new RoutedEventArgs()); return;
                        case 2: this.SetViewPresetClick(this.btnTop        , new RoutedEventArgs()); return;
                        case 3: this.SetViewPresetClick(this.btnLeft       , new RoutedEventArgs()); return;
                        case 4: this.SetViewPresetClick(this.btnFront      , new RoutedEventArgs()); return;
                        case 5: this.SetViewPresetClick(this.btnBottom     , new RoutedEventArgs()); return;
                        case 6: this.SetViewPresetClick(this.btnRight      , new RoutedEventArgs()); return;
                        default: return;
                    }
                }
                  
                // In eye view the zoom icon zooms on a timer rather than by dragging. ma/mz
                // start at zero so the timer does not move until the drag sets a speed.
                if (this.icons.HotControl == ControlIconType.ctrlTypeZoom && this.SceneCamera.ViewingMode == ViewingMode.eViewingEye)
                {
                    // Marks the zoom icon as executing and stores the anchor the timer's speed is
                    // measured from.
                    this.icons.IsControlExecute = true;
                    this.mz = 0.0f;
                    this.ma = 0.0f;
                    this.pIconMouseDownPos = this.pMouseMoveStart;
                    this.timer_condition.Enabled = true;

                    return;
                }

                // The sound icon flips the effect-sound flag. The player's mute is its inverse,
                // and the new value is written to the app settings.
                if (this.icons.HotSetting == SettingIconType.settingTypeSound)
                {
                    this.icons.IsSoundEnable = !this.icons.IsSoundEnable;
                    this.SoundPlayer2.IsMute = !this.icons.IsSoundEnable ? true: false;

                    this.AppSettings.EffectSound = this.icons.IsSoundEnable;
                    return;
                }

                if (this.icons.HotSetting == SettingIconType.settingTypeHome)
                {
                    // Home builds a camera with default placement. It keeps only the viewing mode,
                    // distance and the three display modes from the current camera, so orientation
                    // and centre go back to their defaults.
                    SceneCamera c = new SceneCamera();
                    c.ViewingMode = this.SceneCamera.ViewingMode;
                    c.dist = this.SceneCamera.dist;

                    c.RealPrintFrameMode = this.SceneCamera.RealPrintFrameMode;
                    c.LayerColorMode     = this.SceneCamera.LayerColorMode;
                    c.SceneDrawMode      = this.SceneCamera.SceneDrawMode;

                    // SecondComboBox picks the field of view. Index 0 gives 20, index 1 gives 40,
                    // and anything else gives 65, including -1 when nothing is selected.
                    if (SecondComboBox.SelectedIndex == 0)
                    {
                        c.fov = 20.0f;
                    }
                    else if (SecondComboBox.SelectedIndex == 1)
                    {
                        c.fov = 40.0f;
                    }
                    else
                    {
                        c.fov = 65.0f;
                    }

                    this.ApplyCamera(c);
                    return;
                }

                // The mode icon toggles figure mode. The branch taken depends on the new value of
                // IsFigureMode.
                if (this.icons.HotSetting == SettingIconType.settingTypeMode)
                {
                    icons.IsFigureMode = !icons.IsFigureMode;

                    // Starts from a copy of the current camera, so centre and rotation carry over
                    // unless they are changed below.
                    SceneCamera c = new SceneCamera(this.SceneCamera);
                    // Leaving figure mode deselects everything and clears hover flags before the
                    // camera changes. The selection panel is refreshed once the list is empty.
                    if (this.icons.IsFigureMode == false)
                    {
                        foreach (ModelObject o in SelectedObjects)
                        {
                            o.Selected = false;
                        }

                        SelectedObjects.Clear();

                        foreach (ModelObject o in SceneObjects)
                        {
                            o.Hot = false;
                        }

                        abnormalityCode = 0;

                        preRoutedEventArgs = null;
                        RefreshSelectionPanel();

                        // Places a perspective view on the ground plane: the centre's Y is set to
                        // 0, the distance to 10 and the pitch to 8. Position() recomputes the eye
                        // from these values.
                        c.viewMode = ViewMode.eViewPerspective;
                        Vector3d t = c.vCenter;
                        t.Y = 0f;
                        c.vCenter = t;
                        c.dist = 10;
                        c.Pitch = 8;
                        c.Position();

                        // Applied once in perspective. The camera-viewing mode with a 65 field of
                        // view is then applied by the shared call at the end of the branch.
                        ApplyCamera(c);

                        c.ViewingMode = ViewingMode.eViewingCamera;
                        c.fov = 65.0f;
                        c.Position();
                    }
                    else
                    {
                        // Entering figure mode first applies a 20 field of view. It then switches
                        // to eye viewing at distance 15, which the shared call below applies.
                        c.fov = 20.0f;
                        ApplyCamera(c);

                        c.ViewingMode = ViewingMode.eViewingEye;
                        c.dist = 15;
                    }

                    ApplyCamera(c);
                    return;
                }

                // A control icon (pan or zoom) arms dragging. OnGlMouseMove then measures movement
                // from pIconMouseDownPos and warps the cursor back to that point.
                if (this.icons.HotControl > ControlIconType.ctrlTypeNone)
                {
                    // Any hot control icon (value above ctrlTypeNone) starts an icon drag. The
                    // scene is rendered at once to show the pressed state.
                    this.icons.IsControlExecute = true;
                    this.pIconMouseDownPos = pMouseMoveStart;

                    RenderScene(RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
                    return;
                }

                // A press on the depth-of-field icon makes it jump and ends the handling.
                if (this.iconDOF.IsHot)
                {
                    this.iconDOF.Jump();
                    return;
                }

                // Area select records the anchor corner in flipped coordinates. OnGlMouseMove
                // builds the rectangle from it.
                if (this.buttonShapeCapture.IsChecked == true)
                {
                    // With shape capture checked, the flipped point becomes the fixed corner of
                    // the capture rectangle.
                    pMouseClick2D = point;
                    this.InfoBar.Mode = ModelingMode.eModelingAreaSelect;
                    return;
                }

                // In eye view, presses stop here: no handle, plane or tool handling runs.
                if (this.SceneCamera.ViewingMode == ViewingMode.eViewingEye)
                {
                    return;
                }


                // Dimension and protractor modes skip the texture popup check.
                if (InfoBar.Mode != ModelingMode.eModelingDimension && InfoBar.Mode != ModelingMode.eModelingProtractor)
                {
                    bool hot = false;
                    foreach (ModelObject o in SceneObjects)
                    {
                        if (o.Hot)
                        {
                            hot = true;
                            break;
                        }
                    }

                    // Pressing on a hot object starts fading in the texture popup. The fade begins
                    // at opacity 0 and is driven by timer_move_layer every 300 ms.
                    if (hot && this.TextureRenderer.IsEnabled)
                    {
                        this.TextureRenderer.DrawOpacity = 0;
                        this.TextureRenderer.IsVisibled = true;
                        this.TextureRenderer.IsOpning = true;
                        this.timer_move_layer.Interval = 300;

                        this.timer_move_layer.Enabled = true;
                    }
                }

                // This branch is taken with no modeling mode, or with an empty selection in any
                // mode except dimension, protractor and comment. Move, RotFix, RotFree, Size, Cut
                // and Round are therefore reached only with at least one selected object, so
                // SelectedObjects[0] is valid in them.
                if ((InfoBar.Mode == ModelingMode.eModelingNon || SelectedObjects.Count == 0) &&
                    InfoBar.Mode != ModelingMode.eModelingDimension && 
                    InfoBar.Mode != ModelingMode.eModelingProtractor && 
                    InfoBar.Mode != ModelingMode.eModelingComment)
                {
                    CurrentFileState = "";

                    // Plane detection decides whether the press hit something worth a redraw.
                    bVisiblePlane = OperationPlaneDetection(point);
                }
                else if (InfoBar.Mode == ModelingMode.eModelingMove)
                {
                    // A right press in Move mode skips handle picking here. It is handled in the
                    // right-button block below.
                    if (e.Button != System.Windows.Forms.MouseButtons.Right)
                    {
                        // The third argument is true when more than one object is selected.
                        // Operation codes under 10 are handles; 10 and up set ManiLocate to
                        // Operation − 10, so 12 gives 2. Here 13 and 14 are checked before the
                        // under-10 case.
                        if (InfoBar.HotSelection(this.SceneCamera, point, ((SelectedObjects.Count == 1) ? false: true), shift))
                        {
                            // Operations 13 and 14 are button handles that animate on
                            // timer_hotspot. OnGlMouseMove stops the animation once the cursor
                            // leaves the button.
                            if (InfoBar.Operation == 13)
                            {
                                timer_hotspot.Enabled = true;
                            }
                            else if (InfoBar.Operation == 14)
                            {
                                timer_hotspot.Enabled = true;
                            }
                            else if (InfoBar.Operation < 10)
                            {
                                // The start location and operation index are cached for the drag.
                                // The move labels and the snap offset are reset to zero.
                                this.local_Move = InfoBar.Location;
                                Manipulator.Location = InfoBar.Location;
                                this.operationIndex = InfoBar.Operation;

                                this.snapXYZE = 0.0f;
                                labelMoveXValue.Text = GeometryMath.f2mmStrFullmm(0.0f);
                                labelMoveYValue.Text = GeometryMath.f2mmStrFullmm(0.0f);
                                labelMoveZValue.Text = GeometryMath.f2mmStrFullmm(0.0f);

                                // The numeric X, Y and Z inputs are enabled so the move can be
                                // typed as well as dragged.
                                this.comboXValue.IsEnabled = true;
                                this.comboYValue.IsEnabled = true;
                                this.comboZValue.IsEnabled = true;

                                // For the axis handles 1 to 3, the info text is cleared in these
                                // pairings: 3 with left or right, 2 with top or bottom, 1 with
                                // front or back. In all other views a zero distance is shown,
                                // unless the first selected object is a comment.
                                if (InfoBar.Operation <= 3)
                                {
                                    if ((InfoBar.Operation == 3 && (SceneCamera.viewMode == ViewMode.eViewLeft || SceneCamera.viewMode == ViewMode.eViewRight))
                                     || (InfoBar.Operation == 2 && (SceneCamera.viewMode == ViewMode.eViewTop || SceneCamera.viewMode == ViewMode.eViewBottom))
                                     || (InfoBar.Operation == 1 && (SceneCamera.viewMode == ViewMode.eViewFront || SceneCamera.viewMode == ViewMode.eViewBack)))
                                    {
                                        InfoBar.Infomation = "";
                                    }
                                    else
                                    {
                                        if (this.SelectedObjects[0].ModelType != ModelType.eModelTypeComment)
                                        {
                                            InfoBar.Infomation = string.Format(Properties.Resources.cCm, GeometryMath.FloatToMm(0));
                                        }
                                        else
                                        {
                                            InfoBar.Infomation = "";
                                        }
                                    }
                                }
                            }
                            else
                            {
                                InfoBar.ManiLocate = (InfoBar.Operation - 10);
                            }

                            // Every scene object's world vertices are refreshed before dragging
                            // starts, so the move works from current positions.
                            bVisiblePlane = true;
                            foreach (ModelObject o in SceneObjects)
                            {
                                o.SetWorldVertex();
                            }
                        }
                        else
                        {
                            bVisiblePlane = OperationPlaneDetection(point);
                        }
                    }
                }
                else if (InfoBar.Mode == ModelingMode.eModelingRotFix)
                {
                    // Fixed-rotation handles under 10 turn the selection at once. A hit at 10 or
                    // above sets ManiLocate to Operation − 10.
                    if (InfoBar.HotSelection(this.SceneCamera, point, ((SelectedObjects.Count == 1) ? false : true), shift))
                    {
                        if (InfoBar.Operation < 10)
                        {
                            SoundPlayer2.Play(SoundType.SoundTypeWind);
                            // Nine steps of 10.0 are applied with a render after each, so the turn
                            // is animated. 9 × 10 = 90.
                            for (int j = 0; j < 9; j++)
                            {
                                RotateSelection(10.0, InfoBar.Operation);
                                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
                            }
                        }
                        else
                        {
                            InfoBar.ManiLocate = (InfoBar.Operation - 10);
                        }

                        bVisiblePlane = true;
                    }
                    else
                    {
                        bVisiblePlane = OperationPlaneDetection(point);
                    }
                }
                
                // Free回転
                else if (InfoBar.Mode == ModelingMode.eModelingRotFree)
                {
                    if (InfoBar.HotSelection(this.SceneCamera, point, ((SelectedObjects.Count == 1) ? false : true), shift))
                    {
                        // Operations 1 to 6 are free-rotation rings, dragged in OnGlMouseMove.
                        // Operations 7 to 9 turn 90 degrees at once about the axes 1 to 3
                        // (Operation minus 6).
                        if (InfoBar.Operation < 7)
                        {
                            InfoBar.Infomation = Properties.Resources.cZj;

                            // Rotation snapping and labels are reset, and the numeric rotation
                            // inputs are enabled, before the ring drag starts.
                            this.SnapXYR = 0.0f;
                            labelFreeRotationXValue.Text = Properties.Resources.cZj;
                            labelFreeRotationYValue.Text = Properties.Resources.cZj;
                            labelFreeRotationZValue.Text = Properties.Resources.cZj;

                            comboXRotation.IsEnabled = true;
                            comboYRotation.IsEnabled = true;
                            comboSlidePlane.IsEnabled = true;

                            // Sets up the angle display from the press point before OnGlMouseMove
                            // drags the ring.
                            RotationAngleGroupBox(point);
                        }
                        else if (InfoBar.Operation < 10)
                        {
                            SoundPlayer2.Play(SoundType.SoundTypeWind);

                            // Automatic recalculation and the AABB display are switched off for
                            // the nine steps. Both are switched back on after the last step, and
                            // surface area and AABB are then recomputed once per object.
                            foreach (ModelObject o in SelectedObjects)
                            {
                                o.AutoCalculation = false;
                            }

                            InfoBar.IsVisible_AABB = false;
                            for (int j = 0; j < 9; j++)
                            {
                                RotateSelection(10.0, InfoBar.Operation - 6);
                                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
                            }

                            ShowBalloon(BalloonType.typeEmpty, new Vector3(), Properties.Resources.cLQb);
                            foreach (ModelObject o in SelectedObjects)
                            {
                                o.AutoCalculation = true;
                                o.SetSurfaceArea_AABB(false, true);
                            }

                            InfoBar.IsVisible_AABB = true;
                        }
                        else if (InfoBar.Operation == 13)
                        {
                            // In this mode only 13 starts the button animation. 14 falls to the
                            // else branch and sets ManiLocate to 4.
                            timer_hotspot.Enabled = true;
                        }
                        else
                        {
                            InfoBar.ManiLocate = (InfoBar.Operation - 10);
                        }

                        bVisiblePlane = true;
                    }
                    else
                    {
                        bVisiblePlane = OperationPlaneDetection(point);
                    }
                }
                else if (InfoBar.Mode == ModelingMode.eModelingSize)
                {
                    if (InfoBar.HotSelection(this.SceneCamera, point, ((SelectedObjects.Count == 1) ? false : true), shift))
                    {
                        // The info text shows the size along the axis the handle drags. Handles
                        // 1–2 show X, 3–4 show Z and 5–6 show Y. For handle 7 on a protractor it
                        // shows the angle. Other codes leave the text as it was.
                        switch (InfoBar.Operation)
                        {
                            case 1:
                            case 2:
                                if (SelectedObjects[0].ModelType != ModelType.eModelTypeDimension)
                                {
                                    InfoBar.Infomation = string.Format(Properties.Resources.cCm, GeometryMath.FloatToMm(SelectedObjects[0].Size.X));
                                }
                                else
                                {
                                    // Dimension objects show half their X size, so a Size.X of 4
                                    // is formatted as FloatToMm(2).
                                    InfoBar.Infomation = string.Format(Properties.Resources.cCm, GeometryMath.FloatToMm(SelectedObjects[0].Size.X / 2));
                                }
                                break;
                            case 3:
                            case 4:
                                InfoBar.Infomation = string.Format(Properties.Resources.cCm, GeometryMath.FloatToMm(SelectedObjects[0].Size.Z));
                                break;
                            case 5:
                            case 6:
                                InfoBar.Infomation = string.Format(Properties.Resources.cCm, GeometryMath.FloatToMm(SelectedObjects[0].Size.Y));
                                break;

                            case 7:
                                if (SelectedObjects[0].ModelType == ModelType.eModelTypeProtractor)
                                {
                                    _2xProtractor p = SelectedObjects[0] as _2xProtractor;
                                    if (p != null)
                                    {
                                        InfoBar.Infomation = string.Format(Properties.Resources.cCndeg, p.Angle);
                                    }
                                }
                                break;
                        }

                        bVisiblePlane = true;
                    }
                    else
                    {
                        bVisiblePlane = OperationPlaneDetection(point);
                    }
                }
                else if (InfoBar.Mode == ModelingMode.eModelingCut)
                {
                    if (InfoBar.HotSelection(this.SceneCamera, point, ((SelectedObjects.Count == 1) ? false : true), shift))
                    {
                        // Handles 1–4 pick a cut plane from the press point. Handles 5–8 choose
                        // the cut side.
                        if (InfoBar.Operation > 0 && InfoBar.Operation < 5)
                        {
                            DetectCutPlane(point);
                        }

                        if (InfoBar.Operation == 5)
                        {
                            CutMode = CuttingMode.eCutFront;
                        }
                        if (InfoBar.Operation == 6)
                        {
                            CutMode = CuttingMode.eCutBack;
                        }
                        if (InfoBar.Operation == 7)
                        {
                            CutMode = CuttingMode.eCutLeft;
                        }
                        if (InfoBar.Operation == 8)
                        {
                            CutMode = CuttingMode.eCutRight;
                        }

                        float[] minmax = new float[4];
                        // The cut angles are refreshed for the first selected object on every
                        // handle hit. The InfoBar is then told the current CutMode.
                        RefreshCutAngles(this.SelectedObjects[0], ref minmax);
                        InfoBar.Type(CutMode);

                        bVisiblePlane = true;
                    }
                    else
                    {
                        bVisiblePlane = OperationPlaneDetection(point);
                    }
                }
                else if (InfoBar.Mode == ModelingMode.eModelingRound)
                {
                    if (InfoBar.HotSelection(this.SceneCamera, point, ((SelectedObjects.Count == 1) ? false : true), shift))
                    {

                        // 大きさ
                        if (InfoBar.Operation >= 1 && InfoBar.Operation <= 4)
                        {
                            float fValue = SelectedObjects[0].GetRoundSize(InfoBar.Operation - 1);
                            InfoBar.Infomation = string.Format(Properties.Resources.cCm, GeometryMath.FloatToMm(fValue));
                        }
                        else if (InfoBar.Operation <= 8) // 形状
                        {
                            int st = 0;
                            int ed = 0;
                            // Handles 5–8 switch the shape of corner Operation − 5. The new ed is
                            // the opposite of the current rType: 1 becomes 0 and 0 becomes 1. An
                            // rType other than 0 or 1 leaves st and ed at 0.
                            int rType = InfoBar.GetRoundType(InfoBar.Operation - 5);
                            // Cylinders and round boards set corners in pairs. Handles 5 and 6
                            // give st 0, handles 7 and 8 give st 2, and both st and st + 1 are
                            // updated. Handle 6 with rType 1 sets corners 0 and 1 to type 0.
                            if (SelectedObjects[0].ModelType == ModelType.eModelTypeCylinder ||
                                SelectedObjects[0].ModelType == ModelType.eModelTypeRoundBoard)
                            {
                                if (InfoBar.Operation == 5 && rType == 1)
                                {
                                    st = 0;
                                    ed = 0;
                                }
                                if (InfoBar.Operation == 5 && rType == 0)
                                {
                                    st = 0;
                                    ed = 1;
                                }
                                if (InfoBar.Operation == 6 && rType == 1)
                                {
                                    st = 0;
                                    ed = 0;
                                }
                                if (InfoBar.Operation == 6 && rType == 0)
                                {
                                    st = 0;
                                    ed = 1;
                                }
                                if (InfoBar.Operation == 7 && rType == 1)
                                {
                                    st = 2;
                                    ed = 0;
                                }
                                if (InfoBar.Operation == 7 && rType == 0)
                                {
                                    st = 2;
                                    ed = 1;
                                }
                                if (InfoBar.Operation == 8 && rType == 1)
                                {
                                    st = 2;
                                    ed = 0;
                                }
                                if (InfoBar.Operation == 8 && rType == 0)
                                {
                                    st = 2;
                                    ed = 1;
                                }

                                InfoBar.SetRoundType(st, ed);
                                InfoBar.SetRoundType(st + 1, ed);
                            }
                            else
                            {
                                // Other shapes set one corner, with st = Operation − 5. Handle 7
                                // with rType 0 gives st 2 and ed 1.
                                if (InfoBar.Operation == 5 && rType == 1)
                                {
                                    st = 0;
                                    ed = 0;
                                }
                                if (InfoBar.Operation == 5 && rType == 0)
                                {
                                    st = 0;
                                    ed = 1;
                                }
                                if (InfoBar.Operation == 6 && rType == 1)
                                {
                                    st = 1;
                                    ed = 0;
                                }
                                if (InfoBar.Operation == 6 && rType == 0)
                                {
                                    st = 1;
                                    ed = 1;
                                }
                                if (InfoBar.Operation == 7 && rType == 1)
                                {
                                    st = 2;
                                    ed = 0;
                                }
                                if (InfoBar.Operation == 7 && rType == 0)
                                {
                                    st = 2;
                                    ed = 1;
                                }
                                if (InfoBar.Operation == 8 && rType == 1)
                                {
                                    st = 3;
                                    ed = 0;
                                }
                                if (InfoBar.Operation == 8 && rType == 0)
                                {
                                    st = 3;
                                    ed = 1;
                                }
                                InfoBar.SetRoundType(st, ed);
                            }

                            // The round mode is applied to the first selected object alone. The
                            // panel is refreshed and the scene redrawn to show it.
                            SelectedObjects[0].SetRoundMode(st, ed);
                            RefreshSelectionPanel();
                            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                        }

                        bVisiblePlane = true;
                    }
                    else
                    {
                        bVisiblePlane = OperationPlaneDetection(point);
                    }
                }
                else if (InfoBar.Mode == ModelingMode.eModelingAreaSelect)
                {
                    // In area select, plane detection still runs, but its result is ignored. The
                    // press always records the rectangle anchor and asks for a redraw.
                    OperationPlaneDetection(point);
                    pMouseClick2D = point;
                    bVisiblePlane = true;
                }
                else if (InfoBar.Mode == ModelingMode.eModelingDimension)
                {
                    // A dimension takes two clicks. While the snap line is visible and searching
                    // for the start, a click switches to end search and hides the line. A click in
                    // end search commits the dimension and resets the line.
                    if (dim2DLines.Visible)
                    {
                        if (dim2DLines.Mode == DimSnapSearchMode.e_DimSearchStart)
                        {
                            dim2DLines.Mode = DimSnapSearchMode.e_DimSearchEnd;
                            dim2DLines.Visible = false;
                            CurrentFileState = Properties.Resources.mainWSmsgEndDimLine;

                            SoundPlayer2.Play(SoundType.SoundTypeDim);
                            bVisiblePlane = true;
                        }
                        else
                        {
                            DimVisibleModeled();
                            dim2DLines.Initial();

                            SoundPlayer2.Play(SoundType.SoundTypeDim);
                            bVisiblePlane = true;
                        }
                    }
                    else 
                    {
                        // Without a visible snap line, a click in start search, or a start point
                        // above Y = 0.0001, commits a segment. It runs from the stored start point
                        // down to its Y = 0 projection.
                        if (dim2DLines.Mode == DimSnapSearchMode.e_DimSearchStart || dim2DLines.Start.Y > 0.0001f)
                        {
                            Vector3 v = new Vector3(dim2DLines.Start);
                            dim2DLines.End    = v;

                            v.Y = 0.0f;
                            dim2DLines.Start = v;

                            DimVisibleModeled();
                            dim2DLines.Initial();

                            SetVisibleAxisSupport(false);

                            this.SoundPlayer2.Play(SoundType.SoundTypeDim);
                        }
                        else
                        {
                            bVisiblePlane = true;
                        }
                    }
                }
                else if (InfoBar.Mode == ModelingMode.eModelingProtractor)
                {
                    // The protractor commits and resets on every press. The axis support is hidden
                    // only when the angle lines were not visible.
                    if (dim90AngleLines.Visible)
                    {
                        DimAngleVisibleModeled();
                        dim90AngleLines.Initial();

                        bVisiblePlane = true;
                    }
                    else
                    {
                        DimAngleVisibleModeled();
                        dim90AngleLines.Initial();

                        SetVisibleAxisSupport(false);
                    }

                    SoundPlayer2.Play(SoundType.SoundTypeDim);
                }
                else
                {
                    // Remaining modes, such as comment mode, fall back to plane detection when no
                    // handle is hit.
                    if (!InfoBar.HotSelection(this.SceneCamera, point, ((SelectedObjects.Count == 1) ? false : true), shift))
                    {
                        bVisiblePlane = OperationPlaneDetection(point);
                    }
                }

                // DrawRate is set to 100 when a redraw is needed. On a miss, a press outside the
                // operation and accessory tabs starts an area selection anchored at the flipped
                // point.
                if (bVisiblePlane)
                {
                    this.BalloonOverlay.DrawRate = 100;
                    RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                }
                else
                {
                    if (this.tabOperation.IsSelected==false && this.tabAccsessary.IsSelected == false)
                    {
                        pMouseClick2D = point;
                        InfoBar.Mode = ModelingMode.eModelingAreaSelect;
                    }
                }


            }


            // The right button is handled separately. In Move or Size mode with an active
            // operation, the handle is snapped onto the operation plane and a snap balloon is
            // shown at the result.
            if (e.Button == MouseButtons.Right)
            {
                ClearBalloon();

                if (InfoBar.Mode == ModelingMode.eModelingMove)
                {
                    if (InfoBar.Operation > 0)
                    {
                        Vector3 result = new Vector3();
                        if (OperationPlaneMove(ref result))
                        {
                            ShowBalloon(BalloonType.typeSnap, result, "");
                        }
                    }      
                }
                else if (InfoBar.Mode == ModelingMode.eModelingSize)
                {
                    if (InfoBar.Operation > 0)
                    {
                        Vector3 result = new Vector3();
                        if (OperationPlaneSize(ref result))
                        {
                            ShowBalloon(BalloonType.typeSnap, result, "");
                        }
                    }
                }
                // The scene is redrawn after every right press, whether or not a snap occurred.
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            }
        }

        /// <summary>
        /// Deltas are computed as start minus current. A gesture branch is chosen from the chord
        /// keys, the held button and the hot icon; with no matching button, the move runs hover
        /// hit-testing instead. The scene is rendered at the end unless a branch returns early.
        /// </summary>
        void OnGlMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            float x, y;
            bool render = false;
            
            CurrentFileState = "";

            bool space    = Keyboard.IsKeyDown(Key.Space);
            bool z        = Keyboard.IsKeyDown(Key.Z);
            bool x_        = Keyboard.IsKeyDown(Key.X);

            bool dolly    = (space == false && z == false && x_ == false);
            bool pan      = (space == true  && z == false && x_ == false);
            bool rotation = (space == false && z == true  && x_ == false);
            bool orbit    = (space == false && z == false && x_ == true);
            bool shift    = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift);
            bool render2  = false;

            System.Drawing.Point point = new System.Drawing.Point(e.X, this.GlControl.Height - e.Y);
            
            // Moving left or up gives positive values. A start of (200,150) and a current point of
            // (190,160) give x = 10 and y = −10.
            x = (this.pMouseMoveStart.X - e.X);
            y = (this.pMouseMoveStart.Y - e.Y);

            // While the comment window is open, moves are ignored entirely, including the final
            // render.
            if (comment_window.IsVisible)
            {
                return;
            }

            if (this.icons.HotControl > ControlIconType.ctrlTypeNone && e.Button == MouseButtons.Left)
            {
                // Zoomボタンは視点中心ズームなので
                // マウス左クリックでもAcctiveIconボタンは反応しないようにする。
                if (!(this.SceneCamera.ViewingMode == ViewingMode.eViewingEye && icons.HotControl == ControlIconType.ctrlTypeZoom))
                {
                    // During an icon drag the delta is taken from the icon anchor, which each move
                    // warps the cursor back to. The anchor is in control coordinates, so
                    // PointToScreen converts it first. Eye-view zoom is left out because it zooms
                    // by timer.
                    x = (this.pIconMouseDownPos.X - e.X);
                    y = (this.pIconMouseDownPos.Y - e.Y);

                    System.Windows.Forms.Cursor.Position = this.GlControl.PointToScreen(pIconMouseDownPos);
                }
            }

            // render2 tells the final RenderScene whether a button is held. It is false for plain
            // hovering.
            if (e.Button == MouseButtons.None)
            {
                render2 = false;
            }
            else
            {
                render2 = true;
               
            }

            // While the texture popup is shown, the start point follows the cursor, so closing the
            // popup does not leave a large pending delta.
            if (this.TextureRenderer.IsVisibled)
            {
                pMouseMoveStart.X = e.X;
                pMouseMoveStart.Y = e.Y;
            }

            // Z with left, Space with right, and the zoom icon with left all share this branch.
            if (rotation == true && e.Button == MouseButtons.Left
             || (pan == true && e.Button == MouseButtons.Right)
             || (this.icons.HotControl == ControlIconType.ctrlTypeZoom && e.Button == MouseButtons.Left))
            {
                // In eye view, zoom is stepped by 0.02 per move, by the sign of the vertical delta
                // only. Outside eye view, the offset from the press point becomes the speed the
                // timer reads: a drag 100 pixels up gives mz = 1.
                if (this.SceneCamera.ViewingMode == ViewingMode.eViewingEye)
                {
                    if (0.0f < y)
                    {
                        SceneCamera.ZoomIn(0.02f);
                    }
                    else if (0.0f > y)
                    {
                        SceneCamera.ZoomOut(0.02f);
                    }

                    pMouseMoveStart.X = e.X;
                    pMouseMoveStart.Y = e.Y;
                }
                else
                {

                    // Outside eye view, Z-left and Space-right land here too and only set timer
                    // speeds. ma takes 50 pixels per unit, so 25 pixels left gives ma = 0.5. The
                    // early return skips the render; the timer moves the camera.
                    y = (pIconMouseDownPos.Y - e.Y);
                    x = (pIconMouseDownPos.X - e.X);

                    mz = y / 100;
                    ma = x / 50;

                    return;
                }

                render = true;
            }
            else if (space == false && e.Button == MouseButtons.Right 
                 || (orbit == true && e.Button == MouseButtons.Left))
            {
                ClearBalloon();

                // Orbit a quarter degree-unit per pixel; an 8-pixel drag turns by 2. The plan-view
                // buttons are disabled, because the view is no longer top or bottom.
                this.SceneCamera.Rotation(x / 4, y / 4);

                // The start point is reset after each orbit step, so the next delta counts only
                // new movement.
                pMouseMoveStart.X = e.X;
                pMouseMoveStart.Y = e.Y;

               
                this.PlanViewButtonA.IsEnabled = false;
                this.PlanViewButtonB.IsEnabled = false;

                this.PlanViewButtonC.IsEnabled = false;
                this.PlanViewButtonD.IsEnabled = false;

                render = true;
            }
            else if (e.Button == MouseButtons.Middle 
                  || (pan == true && e.Button == MouseButtons.Left)
                  || (this.icons.HotControl == ControlIconType.ctrlTypePan && e.Button == MouseButtons.Left))
            {
                ClearBalloon();

                // Pan tracking is turned on when the accessory tab is selected and its centre tab
                // header matches the add-object resource text.
                bool bTrack = this.tabAccsessary.IsSelected && this.tabCenter.Header == Properties.Resources.mainmenuTISetAddObj;
                this.SceneCamera.Pan(x, y, bTrack);

                pMouseMoveStart.X = e.X;
                pMouseMoveStart.Y = e.Y;

               render = true;
            }
            else if(dolly == true && e.Button == MouseButtons.Left)
            {
                // Automatic recalculation is switched off for selected objects while dragging.
                // This method does not switch it back on.
                foreach (ModelObject o in SelectedObjects)
                {
                    o.AutoCalculation = false;
                }

                if (this.buttonShapeCapture.IsChecked == true)
                {
                    // The rectangle is normalised from the anchor and the cursor, both flipped. An
                    // anchor of (100,400) and a cursor of (60,450) give location (60,400) and size
                    // (40,50).
                    this.pMouseMoveRect.Location = new System.Drawing.Point(Math.Min(pMouseClick2D.X, point.X), Math.Min(pMouseClick2D.Y, point.Y));
                    this.pMouseMoveRect.Size = new System.Drawing.Size(Math.Abs(pMouseClick2D.X - point.X), Math.Abs(pMouseClick2D.Y - point.Y));

                    CurrentFileState = Properties.Resources.glCtrlMouseMoveCapture;

                    render = true;
                }
                else
                {
                    // Holding Ctrl suppresses all handle dragging in this branch.
                    if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        switch (InfoBar.Mode)
                        {
                            case ModelingMode.eModelingMove:
                                if (InfoBar.Operation >= 1 && InfoBar.Operation <= 9)
                                {
                                    // Move handles 1 to 9 drag the selection by the pixel delta.
                                    render = DraggingOperateModel(x, y, false);
                                }
                                else if (InfoBar.Operation == 13 || InfoBar.Operation == 14)
                                {
                                    // For the animated buttons 13 and 14, the cursor is hit-tested
                                    // again. If it has left that same button, the animation is
                                    // stopped and its frame reset to 0.
                                    int ope = InfoBar.Operation;
                                    // The viewport must match the current camera before
                                    // HotSelection projects the point.
                                    SetupViewport(RenderMode.RENDER_SCREEN, GlControl.Width, GlControl.Height, SceneCamera);
                                    if (!(this.InfoBar.HotSelection(this.SceneCamera, point, ((SelectedObjects.Count == 1) ? false : true), shift) &&
                                        (ope == InfoBar.Operation)))
                                    {
                                        InfoBar.ButtonAnimationIndex = 0;
                                        timer_hotspot.Enabled = false;
                                    }
                                }
                                break;

                            case ModelingMode.eModelingRotFree:
                                // The bounding box is hidden while free rotation is dragged.
                                this.InfoBar.IsVisible_AABB = false;

                                if (InfoBar.Operation >= 1 && InfoBar.Operation <= 6)
                                {
                                    render = RotateModelFree(point);
                                }
                                else if (InfoBar.Operation == 13)
                                {
                                    int ope = InfoBar.Operation;
                                    SetupViewport(RenderMode.RENDER_SCREEN, GlControl.Width, GlControl.Height, SceneCamera);
                                    if (!(this.InfoBar.HotSelection(this.SceneCamera, point, ((SelectedObjects.Count == 1) ? false : true), shift) && (ope == InfoBar.Operation)))
                                    {
                                        InfoBar.ButtonAnimationIndex = 0;
                                        timer_hotspot.Enabled = false;
                                    }
                                }
                                break;

                            case ModelingMode.eModelingSize:
                                if (InfoBar.Operation >= 1 && InfoBar.Operation <= 7)
                                {
                                    render = DragAdjustDimension(x, y, e, false);
                                }
                                break;
                            case ModelingMode.eModelingCut:
                                if (InfoBar.Operation >= 1 && InfoBar.Operation <= 4)
                                {
                                    render = ApplyCutAngleFromPoint(point);
                                }
                                break;
                            case ModelingMode.eModelingRound:
                                if (InfoBar.Operation >= 1 && InfoBar.Operation <= 4)
                                {
                                    render = DragRoundSize(x, y);
                                }
                                break;
                            case ModelingMode.eModelingAreaSelect:
                                // The area-select drag passes flipped coordinates.
                                render = DragFillMask(point.X, point.Y);
                                break;
                            default:
                                break;
                        }
                    }
                }


                // The start point moves on only when a handler reports a change. Until then,
                // deltas keep growing from the last point where something happened.
                if (render)
                {
                    pMouseMoveStart.X = e.X;
                    pMouseMoveStart.Y = e.Y;
                }
            }
            else
            {
                // This is hover handling, which runs when no drag gesture matched and shape
                // capture is off.
                if (this.buttonShapeCapture.IsChecked == false)
                {
                    SetupViewport(RenderMode.RENDER_SCREEN, this.GlControl.Width, this.GlControl.Height, this.SceneCamera);

                    bool bFindSelectModeled = false;
                    bool setIconState       = false;
                    bool hotDecision        = false;
                    // In eye view, model and tool hit tests are skipped and only the icons are
                    // checked.
                    if (this.SceneCamera.ViewingMode != ViewingMode.eViewingEye)
                    {

                        // Dimension and protractor modes track snap points while hovering.
                        if (InfoBar.Mode == ModelingMode.eModelingDimension)
                        {
                            render = MouseMoveDim(point);
                        }
                        else if (InfoBar.Mode == ModelingMode.eModelingProtractor)
                        {
                            render = MouseMoveDim90Angle(point);
                            CurrentFileState = Properties.Resources.mainWSmsgProtratSel;
                        }
                        else if (this.TextureRenderer.SelectItemType >= 0 && this.TextureRenderer.IsVisibled)
                        {
                            setIconState = true;
                        }
                        else
                        {

                            // 図形のHot状態の判定
                            bFindSelectModeled = InfoBar.HotSelection(SceneCamera, point, ((SelectedObjects.Count == 1) ? false : true), shift);
                            // A hovered handle updates the mode highlight and prepares numeric
                            // input.
                            if (bFindSelectModeled)
                            {
                                UpdateModeHighlight();
                                PrepareNumericInput();
                            }

                            // The balloon help text is reset to white, and any running
                            // balloon-help thread is stopped.
                            this.balloonHelpInfo.Foreground = new SolidColorBrush(Colors.White);
                            if (threadBalloonHelp != null)
                            {
                                threadBalloonHelp.Stop();
                            }

                        }
                    }
                    

                    // Icons are checked only when no model handle or popup item is hot. The order
                    // is setting icons, then control icons (skipped during auto-play), then the
                    // depth-of-field icon. If none is hit, the cursor is tested against the scene.
                    if (bFindSelectModeled == false && setIconState == false && hotDecision == false)
                    {
                        // 判定
                        hotDecision = this.icons.HotSelection(point, ref CurrentFileState);
                        
                        if (hotDecision == false && IsAutoPlaying.Enabled == false)
                        {
                            hotDecision = this.icons.HotSelectionControl(point, ref CurrentFileState);
                            if (this.icons.HotSelectionControl(point, ref CurrentFileState) == false
                                && this.iconDOF.HotIcon(point, ref CurrentFileState) == false)
                            {

                                // Keyboard focus goes back to the GL control unless the comment
                                // window is open.
                                if (!this.comment_window.IsVisible)
                                {
                                    this.GlControl.Focus();
                                }

                                if (this.SceneCamera.ViewingMode != ViewingMode.eViewingEye)
                                {
                                    // Scene cursor hit-testing is not done in eye view.
                                    MouseCursorHit(point);
                                }
                            }
                        }
                    }
                    

                    // When anything is hot, the Hot flag is cleared on every scene object. If the
                    // hit came from a model handle or the popup rather than an icon, both icon hit
                    // tests are run again at a default (0,0) point instead of the cursor.
                    if (bFindSelectModeled || setIconState || hotDecision)
                    {
                        foreach (ModelObject o in SceneObjects)
                        {
                            o.Hot = false;
                        }

                        if (hotDecision == false)
                        {
                            this.icons.HotSelection(new System.Drawing.Point(), ref CurrentFileState);
                            this.icons.HotSelectionControl(new System.Drawing.Point(), ref CurrentFileState);
                        }
                    }
                }
            }

            
            // Every move that reaches here redraws the scene, with render2 true while a button is
            // held.
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, render2);

        }
    }
}
