/*
 * Handles the numeric and keyboard side of the main window's 3D modeling view. It highlights the
 * input field for the active handle, prepares and confirms typed values through the balloon
 * overlay, finishes mouse drags, routes wheel turns and dispatches shortcut keys. InfoBar.Mode
 * picks one of five editing modes (move, free rotation, size, cut, round) and InfoBar.Operation
 * picks the handle; the highlight, input, confirm and wheel paths all map that pair to the same
 * INPUT_ text boxes. A typed value goes through OnKeyDown, which clears and focuses the balloon
 * box, then OnInputTextConfirmed, which parses it, writes it into the matching box, calls the
 * mode's apply method and pushes one history entry. FinishMouseDrag commits the snap vectors and
 * sizes a drag left behind, refreshes each model's AABB and records history when Draw_flag is set.
 * BalloonOverlay.InputModeLock, set by the wheel and by digit keys, makes PrepareNumericInput do
 * nothing while it stays set.
 */
using Net3dBool;
using OpenTK;
using OpenTK.Graphics;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using static telvoVia.GeometryMath;
using telvoVia.Properties;
using Fluent;
using Image = System.Drawing.Image;
using Label = System.Windows.Controls.Label;
using Application = System.Windows.Application;
using Icon = System.Drawing.Icon;
using Cursor = System.Windows.Input.Cursor;
using Button = System.Windows.Controls.Button;
using TabControl = System.Windows.Controls.TabControl;
using TextBox = System.Windows.Controls.TextBox;
using MessageBox = System.Windows.MessageBox;
using ToggleButton = Fluent.ToggleButton;
using ComboBox = Fluent.ComboBox;
using ComboBoxItem = System.Windows.Controls.ComboBoxItem;
using CheckBox = Fluent.CheckBox;
using Cursors = System.Windows.Input.Cursors;
using GroupBox = Fluent.RibbonGroupBox;
using Button_Fc = Fluent.Button;
using Button_MonitorHdmi = Fluent.Button;
using System.Windows.Markup;
using telvoVia._2xModeling;
using PanningMode = telvoVia._2xModeling.PanningMode;
using System.Management;
using System.ServiceModel;
using System.Windows.Shapes;
using Path = System.IO.Path;
using System.Windows.Media.Animation;


namespace telvoVia
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Shows which numeric field belongs to the active handle. Every panel and border in the
        /// tables below is first reset to transparent. Then the one cell at [mode row, Operation -
        /// 1] gets a coloured background and border, and its text is selected. Rows are move, free
        /// rotation, size, cut and round, and null cells are handles with no field. LimitMove is
        /// set only when the method gets past both early returns.
        /// </summary>
        private void UpdateModeHighlight()
        {
            // Stays -1 only on paths that return before the tables are indexed.
            int modlIndex = -1;
            // Operation is 1-based and the table columns are 0-based, so Operation 3 reads column
            // 2.
            int operI = InfoBar.Operation - 1;
            // Columns are Operations 1 to 6. Move maps 1, 2 and 3 to the Z, Y and X boxes, the
            // same order OnInputTextConfirmed uses. Rotation repeats Z, Y, X for Operations 4 to
            // 6, so both handles of an axis light the same box.
            TextBox[,] TextBoxPointer = { { INPUT_MOVEZ, INPUT_MOVEY, INPUT_MOVEX, null         ,null        , null},
                                          { INPUT_ROTZ, INPUT_ROTY, INPUT_ROTX, INPUT_ROTZ, INPUT_ROTY, INPUT_ROTX},
                                          { INPUT_MXADIST, INPUT_MXADIST2, INPUT_MZADIST, INPUT_MZADIST2, null        , null },
                                          { INPUT_CUTXS, INPUT_CUTXM, INPUT_CUTXE, INPUT_CUTXR, null       , null },
                                          { INPUT_RNDXS, INPUT_RNDXM, INPUT_RNDXE, INPUT_RNDXR, null       , null }
                                        };

            // Must keep the same 5 x 6 shape and cell order as TextBoxPointer, because one index
            // pair is read from all three tables.
            WrapPanel[,] WPPointer = { { WP_MOVEZ, WP_MOVEY, WP_MOVEX, null         ,null        , null},
                                       { WP_ROTZ, WP_ROTY, WP_ROTX, WP_ROTZ, WP_ROTY, WP_ROTX},
                                       { WP_MXADIST, WP_MXADIST2, WP_MZADIST, WP_MZADIST2, null        , null },
                                       { WP_CUTXS, WP_CUTXM, WP_CUTXE, WP_CUTXR, null       , null },
                                       { WP_RNDXS, WP_RNDXM, WP_RNDXE, WP_RNDXR, null       , null }
                                     };

            // Same layout again; the border and panel of a cell are set together with its text
            // box.
            Border[,] BDPointer = { { BD_MOVEZ, BD_MOVEY, BD_MOVEX, null         ,null        , null},
                                    { BD_ROTZ, BD_ROTY, BD_ROTX, BD_ROTZ, BD_ROTY, BD_ROTX},
                                    { BD_MXADIST, BD_MXADIST2, BD_MZADIST, BD_MZADIST2, null        , null },
                                    { BD_CUTXS, BD_CUTXM, BD_CUTXE, BD_CUTXR, null       , null },
                                    { BD_RNDXS, BD_RNDXM, BD_RNDXE, BD_RNDXR, null       , null }
                                  };

            // Clearing every panel first means a change of mode or handle leaves no earlier
            // highlight behind, even when the new cell is null or the method returns early.
            foreach (WrapPanel hPointer in WPPointer)
            {
                if (hPointer != null)
                {
                    SolidColorBrush BackBrush = new SolidColorBrush();
                    BackBrush.Color = System.Windows.Media.Colors.Transparent;
                    hPointer.Background = BackBrush;
                }
            }

            foreach (Border hPointer in BDPointer)
            {
                if (hPointer != null)
                {
                    SolidColorBrush BorderBrush = new SolidColorBrush();
                    BorderBrush.Color = System.Windows.Media.Colors.Transparent;
                    hPointer.BorderBrush = BorderBrush;
                }
            }

            // Operation 7, the size-mode angle handle, gives operI 6 and returns here, so it gets
            // no highlight and LimitMove keeps its old value. Operation 0 or anything above 6 also
            // returns here.
            if (operI > 5 || operI < 0)
                return;

            // Any other mode also returns before the highlight and before LimitMove is touched.
            if (InfoBar.Mode == ModelingMode.eModelingMove)
                modlIndex = 0;
            else if (InfoBar.Mode == ModelingMode.eModelingRotFree)
                modlIndex = 1;
            else if (InfoBar.Mode == ModelingMode.eModelingSize)
                modlIndex = 2;
            else if (InfoBar.Mode == ModelingMode.eModelingCut)
                modlIndex = 3;
            else if (InfoBar.Mode == ModelingMode.eModelingRound)
                modlIndex = 4;
            else
                return;

            // Both indexes are in range here: modlIndex is 0 to 4 and operI is 0 to 5.
            TextBox txbTarg = TextBoxPointer[modlIndex, operI];
            WrapPanel wpbTarg = WPPointer[modlIndex, operI];
            Border bfbTarg = BDPointer[modlIndex, operI];

            // Only the text box is null-checked; in these tables the panel and border are null in
            // exactly the same cells.
            if (txbTarg != null)
            {
                // SelectAll is skipped while the box has keyboard focus, so a value being typed is
                // not selected over.
                if (!txbTarg.IsKeyboardFocused)
                {
                    txbTarg.SelectAll();
                }

                SolidColorBrush BackBrush = new SolidColorBrush();
                BackBrush.Color = System.Windows.Media.Color.FromRgb(224, 251, 252);
                SolidColorBrush BorderBrush = new SolidColorBrush();
                BorderBrush.Color = System.Windows.Media.Color.FromRgb(157, 180, 192);
                wpbTarg.Background = BackBrush;
                bfbTarg.BorderBrush = BorderBrush;
            }

            // Size and round modes take LimitMove from InfoBar.DrawLocation(); every other mode
            // that reaches this point clears it to zero.
            if (InfoBar.Mode == ModelingMode.eModelingSize || InfoBar.Mode == ModelingMode.eModelingRound)
            {
                Vector3 snap = InfoBar.DrawLocation();
                LimitMove = snap;
            }
            else
                LimitMove = Vector3.Zero;
            return;
        }


        #region キーインプットモード設定(metho)
        /// <summary>
        /// 実寸入力ボックスのデータバインド
        /// </summary>
        private void PrepareNumericInput()
        {
            // While the lock is set no balloon is prepared at all. OnMouseWheel and the digit-key
            // branch of OnKeyDown set it.
            if (BalloonOverlay.InputModeLock)
                return;

            // A mode that takes a typed value shows the empty balloon, which opens the input
            // popup whose Enter reaches OnInputTextConfirmed.
            switch (InfoBar.Mode)
            {
                // Move: Operations 1, 2 and 3 are the Z, Y and X handles.
                case ModelingMode.eModelingMove:
                    {
                        // Also returns for 0 or for rotation-range operations, leaving the balloon
                        // as it was.
                        if (InfoBar.Operation < 1 || InfoBar.Operation > 3)
                            return;
                        // Typed input is refused for the X handle in left or right view, for the Y
                        // handle in top or bottom view and for the Z handle in front or back view.
                        if (InfoBar.Operation == 3)
                        {
                            if (SceneCamera.viewMode == ViewMode.eViewLeft || SceneCamera.viewMode == ViewMode.eViewRight)
                                return;
                        }
                        if (InfoBar.Operation == 2)
                        {
                            if (SceneCamera.viewMode == ViewMode.eViewTop || SceneCamera.viewMode == ViewMode.eViewBottom)
                                return;
                        }
                        if (InfoBar.Operation == 1)
                        {
                            if (SceneCamera.viewMode == ViewMode.eViewFront || SceneCamera.viewMode == ViewMode.eViewBack)
                                return;
                        }

                        // Records the current InfoBar location as local_Move and places the
                        // manipulator there; operationIndex remembers which axis handle opened the
                        // balloon.
                        local_Move = InfoBar.Location;
                        Manipulator.Location = InfoBar.Location;

                        operationIndex = InfoBar.Operation;
                        // The move snap is cleared and all three move boxes and the balloon show a
                        // zero length, so the balloon opens at 0 rather than at a previous offset.
                        snapXYZE = 0.0f;

                        INPUT_MOVEX.Text = f2mmStrFullmm(0.0f);
                        INPUT_MOVEY.Text = f2mmStrFullmm(0.0f);
                        INPUT_MOVEZ.Text = f2mmStrFullmm(0.0f);
                        InfoBar.Infomation = telvoVia.Properties.Resources.mainTMHTIM;
                        // DrawRate 100, DrawType typeEmpty and InputMode true together show the
                        // empty input balloon; every branch of this switch sets the same three.
                        BalloonOverlay.DrawRate = 100;
                        BalloonOverlay.InputTextBox.Text = f2mmStrFullmm(0.0f);
                        BalloonOverlay.DrawType = BalloonType.typeEmpty;
                        BalloonOverlay.InputMode = true;
                        break;
                    }
                // Free rotation: Operations 1 to 6 are the Z, Y and X handles twice over.
                case ModelingMode.eModelingRotFree:
                    {
                        if (InfoBar.Operation < 1 || InfoBar.Operation > 9)
                            return;
                        // Operations 7 to 9 pass the range check above but are refused here.
                        if (InfoBar.Operation >= 7 && InfoBar.Operation <= 9)      //コメントに配置方向は使いません
                            return;

                        // Rotation input starts from zero: the rotation snap and all three
                        // rotation boxes are reset, and the balloon shows the zero text resource.
                        SnapXYR = 0;
                        INPUT_ROTX.Text = telvoVia.Properties.Resources.mainValZero;
                        INPUT_ROTY.Text = telvoVia.Properties.Resources.mainValZero;
                        INPUT_ROTZ.Text = telvoVia.Properties.Resources.mainValZero;
                        InfoBar.Infomation = telvoVia.Properties.Resources.mainTMHTIM;
                        BalloonOverlay.DrawRate = 100;
                        BalloonOverlay.InputTextBox.Text = telvoVia.Properties.Resources.mainValZero;
                        BalloonOverlay.DrawType = BalloonType.typeEmpty;
                        BalloonOverlay.InputMode = true;
                        break;
                    }
                case ModelingMode.eModelingSize:
                    {
                        // Without a selection the size, cut and round balloons are not shown. Only
                        // SelectedObjects[0] is read below.
                        if (SelectedObjects == null || SelectedObjects.Count == 0)
                            return;

                        // tmpSize stays 0 when Operation is 7 but the first selection is not a
                        // protractor. The balloon then opens showing a zero length.
                        float tmpSize = 0.0f;
                        bool angleProtrator = false;

                        switch (InfoBar.Operation)
                        {
                            case 1:
                            case 2:
                                {
                                    // Operations 1 and 2 both take the X extent. For a dimension
                                    // model half of it is shown; for example, a Size.X of 0.2
                                    // gives 0.1 before formatting.
                                    if (SelectedObjects[0].ModelType != ModelType.eModelTypeDimension)
                                    {
                                        tmpSize = SelectedObjects[0].Size.X;
                                    }
                                    else
                                    {
                                        tmpSize = SelectedObjects[0].Size.X / 2;
                                    }
                                    break;
                                }
                            case 3:
                            case 4:
                                {
                                    // Operations 3 and 4 both take the Z extent; no size operation
                                    // here reads Y.
                                    tmpSize = SelectedObjects[0].Size.Z;
                                    break;
                                }
                            // Operation 7 is the protractor angle. angleProtrator switches the
                            // balloon text from a length to the angle format.
                            case 7:
                                {
                                    if (SelectedObjects[0].ModelType == ModelType.eModelTypeProtractor)
                                    {
                                        _2xProtractor prac = SelectedObjects[0] as _2xProtractor;
                                        if (prac != null)
                                        {
                                            tmpSize = prac.Angle;
                                            angleProtrator = true;
                                        }
                                    }
                                    break;
                                }
                            // Operations 5 and 6, and any unknown value, leave without showing a
                            // balloon.
                            case 5:
                            case 6:
                            default:
                                {
                                    return;     // 処理を中断する。
                                }
                        }

                        InfoBar.Infomation = telvoVia.Properties.Resources.mainTMHTDM;
                        // Lengths are formatted by f2mmStrFullmm; the angle uses the mainValTheta
                        // format string instead.
                        if (!angleProtrator)
                        {
                            BalloonOverlay.InputTextBox.Text = f2mmStrFullmm(tmpSize);
                        }
                        else
                        {
                            BalloonOverlay.InputTextBox.Text = string.Format(telvoVia.Properties.Resources.mainValTheta, tmpSize);
                        }
                        BalloonOverlay.DrawRate = 100;
                        BalloonOverlay.DrawType = BalloonType.typeEmpty;
                        BalloonOverlay.InputMode = true;
                        break;
                    }
                // Cut: Operations 1 to 4 each read one of the four cut angles of the first
                // selected object.
                case ModelingMode.eModelingCut:
                    {
                        if (SelectedObjects == null || SelectedObjects.Count == 0)
                            return;
                        if (InfoBar.Operation < 1 || InfoBar.Operation > 4)
                            return;

                        float[] tmpCutPos = new float[4];
                        RefreshCutAngles(SelectedObjects[0], ref tmpCutPos);
                        // RefreshCutAngles fills a 4-slot array, and Operation is limited to 1 to
                        // 4 above, so Operation 1 reads slot 0 and Operation 4 reads slot 3.
                        float tmpPos = tmpCutPos[InfoBar.Operation - 1];

                        InfoBar.Infomation = telvoVia.Properties.Resources.mainTMHTDM;
                        // Cut values are shown with the angle format, not as lengths.
                        BalloonOverlay.InputTextBox.Text = string.Format(telvoVia.Properties.Resources.mainValTheta, tmpPos);
                        BalloonOverlay.DrawRate = 100;
                        BalloonOverlay.DrawType = BalloonType.typeEmpty;
                        BalloonOverlay.InputMode = true;
                        break;
                    }
                case ModelingMode.eModelingRound:
                    {
                        if (SelectedObjects == null || SelectedObjects.Count == 0)
                            return;

                        if (InfoBar.Operation < 1 || InfoBar.Operation > 4)
                            return;

                        // Round: Operation - 1 gives the 0-based index of one of four round sizes,
                        // which is shown as a length.
                        float tmpRound = SelectedObjects[0].GetRoundSize(InfoBar.Operation - 1);

                        InfoBar.Infomation = telvoVia.Properties.Resources.mainTMHTDM;
                        BalloonOverlay.InputTextBox.Text = f2mmStrFullmm(tmpRound);
                        BalloonOverlay.DrawRate = 100;
                        BalloonOverlay.DrawType = BalloonType.typeEmpty;
                        BalloonOverlay.InputMode = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// 入力モードデータバインド初期値設定
        /// </summary>
        private void ClearBalloon()
        {
            // Hides the balloon and empties the info text by setting DrawType none and DrawRate 0.
            // InputMode and InputModeLock are left as they are.
            InfoBar.Infomation = "";
            BalloonOverlay.DrawType = BalloonType.typeNone;
            BalloonOverlay.DrawRate = 0;
        }
        #endregion



        #region 入力ボックスEnterキー押下イベント
        /// <summary>
        /// 入力欄から Enter キー押下の検知
        /// </summary>
        /// <param name="sender">送信者オブジェクト</param>
        /// <param name="e">イベントの状態</param>
        private void OnInputTextConfirmed(object sender, EventArgs e)
        {
            // Parses the balloon's confirmed text, writes it into the active handle's box, calls
            // the mode's apply method and then pushes one history entry. CurrentFileState is
            // cleared first so an older message does not stay after a valid entry.
            float retVal = 0.0f;
            CurrentFileState = "";
            // GetText2CalcResult reads the text in the current input unit into retVal. On failure
            // the balloon stays open, the invalid-input message is set and the scene is redrawn,
            // and no history entry is made.
            if (!GetText2CalcResult(GetInputUnit(), BalloonOverlay.InputTextBox.Text, ref retVal))
            {
                CurrentFileState = telvoVia.Properties.Resources.mainInvalidInputMsg;
                ShowInputError();
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                return;
            }
            // A valid value hides the balloon by dropping its draw rate to 0.
            BalloonOverlay.DrawRate = 0;

            switch (InfoBar.Mode)
            {
                case ModelingMode.eModelingMove:
                    {
                        // Values below 10000 are divided by 1000 before the move: 250 becomes 0.25
                        // and -500 becomes -0.5, while 12000 is passed through unchanged.
                        if (retVal < 10000.0f) // mm以下
                            retVal /= 1000.0f;

                        // Operation 3 passes the value as the first of the three offsets, 2 as the
                        // second and 1 as the third, matching the X, Y and Z move boxes.
                        switch (InfoBar.Operation)
                        {
                            case 3: { ApplyTranslation(true, retVal, 0.0f, 0.0f); break; }
                            case 2: { ApplyTranslation(true, 0.0f, retVal, 0.0f); break; }
                            case 1: { ApplyTranslation(true, 0.0f, 0.0f, retVal); break; }
                            // An unknown operation returns here, before the history push at the
                            // end; the default branches of the other modes do the same.
                            default: { return; }
                        }
                        break;
                    }
                case ModelingMode.eModelingRotFree:
                    {
                        TextBox txbTarg = new TextBox();

                        // Operations 3 and 6 share the X box, 2 and 5 the Y box, and 1 and 4 the Z
                        // box, as in the highlight table.
                        switch (InfoBar.Operation)
                        {
                            case 3:
                            case 6:
                            { txbTarg = INPUT_ROTX; break; }
                            case 2:
                            case 5:
                            { txbTarg = INPUT_ROTY; break; }
                            case 1:
                            case 4:
                            { txbTarg = INPUT_ROTZ; break; }
                            default: { return; }
                        }
                        // The parsed number is written back in the mainNumberFormat format before
                        // ApplyOffset receives the box.
                        txbTarg.Text = retVal.ToString(telvoVia.Properties.Resources.mainNumberFormat);
                        ApplyOffset(true, txbTarg);
                        break;
                    }
                case ModelingMode.eModelingSize:
                    {
                        TextBox txbTarg = new TextBox();

                        // Operations 1 and 2 both size X but each has its own box, as do 3 and 4
                        // for Z; Operation 7 writes to the angle box.
                        switch (InfoBar.Operation)
                        {
                            case 1:
                                txbTarg = INPUT_MXADIST;
                                break;
                            case 2:
                                txbTarg = INPUT_MXADIST2;
                                break;
                            case 3:
                                txbTarg = INPUT_MZADIST;
                                break;
                            case 4:
                                txbTarg = INPUT_MZADIST2;
                                break;

                            case 7:
                                txbTarg = TXTB_Angle;
                                break;

                            case 5:
                            case 6:
                            default:
                                return;
                        }
                        txbTarg.Text = retVal.ToString(telvoVia.Properties.Resources.mainNumberFormat);
                        // Lengths go through ApplyLength. The protractor angle goes through
                        // mothBtn_KeyDownInput, which takes no arguments, so TXTB_Angle must
                        // already hold the value when it is called.
                        if (InfoBar.Operation != 7)
                        {
                            ApplyLength(true, txbTarg);
                        }
                        else
                        {
                            mothBtn_KeyDownInput();
                        }
                        break;
                    }
                case ModelingMode.eModelingCut:
                    {
                        TextBox txbTarg = new TextBox();

                        // Operations 1 to 4 pick the four cut-angle boxes in the same order
                        // PrepareNumericInput read the angles.
                        switch (InfoBar.Operation)
                        {
                            case 1:
                                txbTarg = INPUT_CUTXS;
                                break;
                            case 2:
                                txbTarg = INPUT_CUTXM;
                                break;
                            case 3:
                                txbTarg = INPUT_CUTXE;
                                break;

                            case 4:
                                txbTarg = INPUT_CUTXR;
                                break;
                            default: { return; }
                        }
                        txbTarg.Text = retVal.ToString(telvoVia.Properties.Resources.mainNumberFormat);
                        // ApplyCutAngle receives the box that now holds the typed angle.
                        ApplyCutAngle(true, txbTarg);
                        break;
                    }
                case ModelingMode.eModelingRound:
                    {
                        TextBox txbTarg = new TextBox();

                        // Operations 1 to 4 pick the four round-size boxes, which then go through
                        // ApplyMillimetreValue.
                        switch (InfoBar.Operation)
                        {
                            case 1:
                                txbTarg = INPUT_RNDXS;
                                break;
                            case 2:
                                txbTarg = INPUT_RNDXM;
                                break;
                            case 3:
                                txbTarg = INPUT_RNDXE;
                                break;
                            case 4:
                                txbTarg = INPUT_RNDXR;
                                break;
                            default: { return; }
                        }
                        txbTarg.Text = retVal.ToString(telvoVia.Properties.Resources.mainNumberFormat);
                        ApplyMillimetreValue(true, txbTarg);
                        break;
                    }
            }
            // Reached after every successful apply. It is also reached when Mode is none of the
            // five, in which case nothing was applied.
            PushHistoryState(false);
        }
        #endregion

        #region マウス位置編集時のポイントラインセンター作成(メソッド)
        /// <summary>
        /// 矢印マウス位置でのポイント／ライン／センター作成
        /// </summary>
        /// <param name="nothing">送信者オブジェクト</param>
        /// <param name="e">座標情報</param>
        private void FinishMouseDrag(object nothing, System.Windows.Forms.MouseEventArgs e)
        {
            // Ends a press in the GL view. On a left release, a layer that is still fading is
            // closed; otherwise TryHandleSelectedItem may take the event, and if it returns true
            // none of the cleanup below runs.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // DrawOpacity below 100 means the layer has not fully appeared; it is hidden and
                // its move timer is stopped.
                if (TextureRenderer.DrawOpacity < 100)
                {
                    TextureRenderer.IsVisibled = false;
                    timer_move_layer.Enabled = false;
                }
                else
                {
                    if (TryHandleSelectedItem(true))
                        return;
                }
                // The button animation and the hot-spot timer are reset only for the left button.
                InfoBar.ButtonAnimationIndex = 0;
                timer_hotspot.Enabled = false;
            }

            // Fades the balloon out in four redrawn steps with DrawRate 100, 67, 34 and 1; the
            // next value, -32, ends the loop.
            for (int a = 100; a >= 0; a -= 33)
            {
                BalloonOverlay.DrawRate = a;
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            }

            // Clears the drag state used by move and rotation: vertex marks, both snap values and
            // the six move and rotation boxes.
            InfoBar.Infomation = "";
            stvMouseOperation.ClearVertex();
            SnapXYR = 0.0f;
            snapXYZE = 0.0f;
            INPUT_MOVEX.Text = telvoVia.Properties.Resources.mainValZero;
            INPUT_MOVEY.Text = telvoVia.Properties.Resources.mainValZero;
            INPUT_MOVEZ.Text = telvoVia.Properties.Resources.mainValZero;
            INPUT_ROTX.Text = telvoVia.Properties.Resources.mainValZero;
            INPUT_ROTY.Text = telvoVia.Properties.Resources.mainValZero;
            INPUT_ROTZ.Text = telvoVia.Properties.Resources.mainValZero;

            // The dragged rectangle is converted from bottom-up GL window coordinates to the
            // top-down ones of the screen copy. This must happen before pMouseMoveRect is reset
            // below, because the capture later uses the converted copy.
            System.Drawing.Rectangle temporaryPaletteRect = pMouseMoveRect;
            // For example, a control 600 pixels high and a rectangle with Top 100 and Height 50
            // give Y = 600 - 100 - 50 = 450.
            temporaryPaletteRect.Y = GlControl.Height - pMouseMoveRect.Top - pMouseMoveRect.Height;
            // Only a snap message left in the status text is cleared when the drag ends; other
            // messages stay.
            if (CurrentFileState.IndexOf(telvoVia.Properties.Resources.mainWSmsgSnap) >= 0)
            {
                CurrentFileState = "";
            }

            pMouseMoveRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            // Both the window's own cursor and any application-wide override cursor are cleared.
            Cursor = null;
            System.Windows.Input.Mouse.OverrideCursor = null;

            // Move mode commits each selected model's snap vector through LocationMove.
            if (InfoBar.Mode == ModelingMode.eModelingMove)
            {
                foreach (ModelObject Mod in SelectedObjects)
                {
                    // A lone selected comment is handled differently. With ManiLocate 2 its arrow
                    // point takes SnapVector2, which is then zeroed; otherwise the whole comment
                    // moves by SnapVector. With more than one selection, comments move like any
                    // other model.
                    if (SelectedObjects.Count == 1 && Mod.ModelType == ModelType.eModelTypeComment)
                    {
                        CommentModel Comment;
                        Comment = Mod as CommentModel;
                        if (Comment != null)
                        {
                            if (InfoBar.ManiLocate == 2)
                            {
                                Comment.ArrowPoint += Comment.SnapVector2;
                                Comment.SnapVector2 = Vector3.Zero;
                            }
                            else
                                Comment.LocationMove(Comment.SnapVector);
                        }
                    }
                    else
                        Mod.LocationMove(Mod.SnapVector);
                }
            }
            // Size mode commits a new size only for models whose SnapSize is non-zero. Each commit
            // moves the model by SnapVector, adopts SnapSize and zeroes both snaps.
            if (InfoBar.Mode == ModelingMode.eModelingSize)
            {
                foreach (ModelObject Mod in SelectedObjects)
                {
                    // なんらかのサイズ変更が実施されているか
                    Vector3 tmpSnapSize = Mod.SnapSize;
                    // Any non-zero component makes the length non-zero, so a change along a single
                    // axis counts.
                    if (tmpSnapSize.Length != 0.0f)
                    {
                        Mod.LocationMove(Mod.SnapVector);              // 位置移動
                        Mod.Size = Mod.SnapSize;                       // スナップしたサイズで変更
                        Mod.SnapVector = Vector3.Zero;                 // スナップは破棄
                        Mod.SnapSize = Vector3.Zero;                   // スナップは破棄

                        // The four size boxes are overwritten for each committed model, so with
                        // several selected they end up showing the last one.
                        INPUT_MXADIST.Text = f2mmStrFullmm(Mod.Size.X);
                        INPUT_MXADIST2.Text = f2mmStrFullmm(Mod.Size.X);
                        INPUT_MZADIST.Text = f2mmStrFullmm(Mod.Size.Z);
                        INPUT_MZADIST2.Text = f2mmStrFullmm(Mod.Size.Z);
                    }

                    // サイズの詳細を表示する。
                    Mod.AutoCalculation = true;

                    // AABB AABBと座標系を算出する
                    Mod.SetSurfaceArea_AABB(true, true);
                    // Every selected model, changed or not, gets automatic calculation and a
                    // recomputed AABB. With nothing selected the AABB display keeps its previous
                    // state.
                    InfoBar.IsVisible_AABB = true;
                }
            }
            else if (InfoBar.Mode == ModelingMode.eModelingRotFree || InfoBar.Mode == ModelingMode.eModelingCut || InfoBar.Mode == ModelingMode.eModelingRound)
            {
                // Rotation, cut and round have no commit step here; they only refresh the
                // automatic calculation and AABB of each selected model.
                foreach (ModelObject Mod in SelectedObjects)
                {
                    // サイズの詳細を表示する。
                    Mod.AutoCalculation = true;

                    // AABB AABBと座標系を算出する
                    Mod.SetSurfaceArea_AABB(true, true);
                    InfoBar.IsVisible_AABB = true;
                }
            }

            // An area selection always returns to move mode on release, with the move toggle
            // checked to match.
            if (InfoBar.Mode == ModelingMode.eModelingAreaSelect)
            {
                InfoBar.Mode = ModelingMode.eModelingMove;
                ToggleButtonModelMove.IsChecked = new bool?(true);
            }

            // With shape capture on, the scene is redrawn, the converted rectangle is passed to
            // CaptureScreenArea, and the mode returns to move.
            if (buttonShapeCapture.IsChecked == true)
            {
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                CaptureScreenArea(temporaryPaletteRect);
                InfoBar.Mode = ModelingMode.eModelingMove;
            }
            // The condition timer and the icon selection flags are reset on every release,
            // whatever the button.
            timer_condition.Enabled = false;
            icons.Selected = false;
            icons.IsControlExecute = false;

            // The final redraw happens on every release, before any history push.
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            // A drag that changed the parts records its history entry once, when the drag ends.
            if (Draw_flag)
            {
                PushHistoryState(false);
                Draw_flag = false;
            }
        }
        #endregion

        #region マウスホイールの回転によって仮想クリッピングの拡大縮小
        /// <summary>
        /// マウスホイールの回転によって仮想クリッピングの拡大縮小
        /// </summary>
        /// <param name="nothing"></param>
        /// <param name="e"></param>
        private void OnMouseWheel(object nothing, System.Windows.Forms.MouseEventArgs e)
        {
            // A zero delta does nothing. Over a hot handle the wheel changes that handle's value
            // through per-box wheel handlers; otherwise it zooms the camera.
            if (e.Delta == 0)
                // マウスホイールが回転していない。
                return;

            if (InfoBar.IsHot)
            {
                // Wheel editing switches balloon input off and sets the lock, so
                // PrepareNumericInput stays silent while the wheel is in use.
                BalloonOverlay.InputMode = false;
                BalloonOverlay.InputModeLock = true;

                // The WinForms event is rebuilt as a WPF MouseWheelEventArgs with the same delta
                // and a timestamp of 0. Its RoutedEvent is set to the mouse-wheel event before the
                // args are handed on.
                MouseWheelEventArgs arg = new MouseWheelEventArgs(InputManager.Current.PrimaryMouseDevice, 0/*time*/, (int)e.Delta);
                arg.RoutedEvent = Mouse.MouseWheelEvent;

                if (InfoBar.Mode == ModelingMode.eModelingMove)
                {
                    object targ = null;
                    // Move: Operation 3 is X, 1 is Z and 2 is Y; any other operation leaves
                    // without changing a value.
                    if (InfoBar.Operation == 3)
                        targ = INPUT_MOVEX;
                    else if (InfoBar.Operation == 1)
                        targ = INPUT_MOVEZ;
                    else if (InfoBar.Operation == 2)
                        targ = INPUT_MOVEY;
                    else
                        return;

                    OnTextBoxWheelAdjustLength(targ, arg);
                }
                else if (InfoBar.Mode == ModelingMode.eModelingRotFree)
                {
                    object targ = null;

                    // Rotation: 3 and 6 map to X, 1 and 4 to Z, 2 and 5 to Y. Other operations
                    // leave targ null, which is still passed on.
                    if (InfoBar.Operation == 3)
                        targ = INPUT_ROTX;
                    if (InfoBar.Operation == 1)
                        targ = INPUT_ROTZ;
                    if (InfoBar.Operation == 2)
                        targ = INPUT_ROTY;

                    if (InfoBar.Operation == 6)
                        targ = INPUT_ROTX;
                    if (InfoBar.Operation == 4)
                        targ = INPUT_ROTZ;
                    if (InfoBar.Operation == 5)
                        targ = INPUT_ROTY;

                    OnValueBoxCoarseWheel(targ, arg);
                }
                else if (InfoBar.Mode == ModelingMode.eModelingSize)
                {
                    // The short-circuit && means SelectedObjects[0] is read only when Operation is
                    // 7. The protractor angle then goes through mothBtn_MouseWheel.
                    if (InfoBar.Operation == 7 && SelectedObjects[0].ModelType == ModelType.eModelTypeProtractor)
                    {
                        mothBtn_MouseWheel(arg);
                    }
                    else
                    {
                        object targ = null;

                        // Operations 1 to 4 pick the two X and two Z size boxes; others leave targ
                        // null.
                        if (InfoBar.Operation == 1)
                            targ = INPUT_MXADIST;
                        if (InfoBar.Operation == 2)
                            targ = INPUT_MXADIST2;
                        if (InfoBar.Operation == 3)
                            targ = INPUT_MZADIST;
                        if (InfoBar.Operation == 4)
                            targ = INPUT_MZADIST2;

                        OnTextBoxWheelAdjustInfo(targ, arg);
                    }
                }
                else if (InfoBar.Mode == ModelingMode.eModelingCut)
                {
                    object targ = null;

                    // Cut angles go through OnValueBoxFineWheel; operations outside 1 to 4 leave
                    // targ null.
                    if (InfoBar.Operation == 1)
                        targ = INPUT_CUTXS;
                    if (InfoBar.Operation == 2)
                        targ = INPUT_CUTXM;
                    if (InfoBar.Operation == 3)
                        targ = INPUT_CUTXE;
                    if (InfoBar.Operation == 4)
                        targ = INPUT_CUTXR;

                    OnValueBoxFineWheel(targ, arg);
                }
                else if (InfoBar.Mode == ModelingMode.eModelingRound)
                {
                    object targ = null;

                    // Round sizes go through OnMillimetreBoxWheel; operations outside 1 to 4 leave
                    // targ null.
                    if (InfoBar.Operation == 1)
                        targ = INPUT_RNDXS;
                    if (InfoBar.Operation == 2)
                        targ = INPUT_RNDXM;
                    if (InfoBar.Operation == 3)
                        targ = INPUT_RNDXE;
                    if (InfoBar.Operation == 4)
                        targ = INPUT_RNDXR;

                    OnMillimetreBoxWheel(targ, arg);
                }
            }
            else
            {
                // 自分のウィンドウ内だったら 仮想クリッピングをズームしていく
                if (e.Delta > 0)
                {
                    // Each event zooms by the same 0.05 step in the direction of the delta,
                    // whatever its size; this redraw passes true, unlike the other redraws in this
                    // file.
                    SceneCamera.ZoomIn(0.05f);
                }
                else
                {
                    SceneCamera.ZoomOut(0.05f);
                }
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
            }
        }
        #endregion

        /// <summary>
        /// Digit and operator keys start typed input in the balloon. Shift during a left-button
        /// move or size drag applies the pending mouse offset once. Every other key hides the
        /// balloon and runs the ribbon shortcuts, while save, help and F10 to F12 work even when
        /// the ribbon is disabled.
        /// </summary>
        private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // ポップアップ表示中だったら処理しない
            if (TextureRenderer.IsVisibled)
            {
                return;
            }

            // Keys that can begin a number or an expression: both digit rows, minus, period, plus,
            // semicolon, multiply, and question mark or divide, from the main keyboard or the
            // keypad.
            if (((int)e.KeyCode >= (int)System.Windows.Forms.Keys.NumPad0 && (int)e.KeyCode <= (int)System.Windows.Forms.Keys.NumPad9) ||
                ((int)e.KeyCode >= (int)System.Windows.Forms.Keys.D0 && (int)e.KeyCode <= (int)System.Windows.Forms.Keys.D9) ||
                (e.KeyCode == System.Windows.Forms.Keys.OemMinus || e.KeyCode == System.Windows.Forms.Keys.Subtract ||
                e.KeyCode == System.Windows.Forms.Keys.OemPeriod || e.KeyCode == System.Windows.Forms.Keys.Decimal ||
                e.KeyCode == System.Windows.Forms.Keys.Oemplus || e.KeyCode == System.Windows.Forms.Keys.Add ||
                e.KeyCode == System.Windows.Forms.Keys.OemSemicolon || e.KeyCode == System.Windows.Forms.Keys.Multiply ||
                e.KeyCode == System.Windows.Forms.Keys.OemQuestion || e.KeyCode == System.Windows.Forms.Keys.Divide))
            {
                // Acts only while the balloon accepts input. The old text is cleared, focus moves
                // to the balloon box and InputModeLock is set, so PrepareNumericInput will not
                // reset the box. The key itself is not written here.
                if (BalloonOverlay.InputMode)
                {
                    BalloonOverlay.InputTextBox.Text = "";
                    BalloonOverlay.InputTextBox.Focus();
                    BalloonOverlay.InputTextBox.CaretIndex = 1;
                    BalloonOverlay.InputModeLock = true;
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.ShiftKey && !e.Control)
            {
                // Needs the left button held, move or size mode, and altKeyDowned still false.
                // Setting altKeyDowned afterwards makes repeated Shift key-downs do nothing until
                // it is cleared.
                if ((System.Windows.Forms.Control.MouseButtons & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left
                    && (InfoBar.Mode == ModelingMode.eModelingMove || InfoBar.Mode == ModelingMode.eModelingSize) && !altKeyDowned)
                {
                    // The screen cursor position is converted to GlControl client coordinates so
                    // it can be subtracted from pMouseMoveStart.
                    System.Drawing.Point mouseLocation = System.Windows.Forms.Cursor.Position;
                    System.Drawing.Point po2 = GlControl.PointToClient(mouseLocation);

                    // The offset runs from the cursor back to the start: a start of (200, 150) and
                    // a cursor at (180, 160) give diffWidth 20 and diffHeight -10.
                    float diffWidth = pMouseMoveStart.X - po2.X;
                    float diffHeight = pMouseMoveStart.Y - po2.Y;
                    if (InfoBar.Mode == ModelingMode.eModelingMove)
                    {
                        DraggingOperateModel(diffWidth, diffHeight, true);
                    }
                    if (InfoBar.Mode == ModelingMode.eModelingSize)
                    {
                        // DragAdjustDimension is given an empty, button-less event because there
                        // is no real mouse event here.
                        System.Windows.Forms.MouseEventArgs mouseE = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, 0, 0, 0);
                        DragAdjustDimension(diffWidth, diffHeight, mouseE, true);
                    }
                    // Moving the start point to the cursor stops the same movement from being
                    // applied again when the drag continues.
                    pMouseMoveStart.X = po2.X;
                    pMouseMoveStart.Y = po2.Y;
                    altKeyDowned = true;
                    RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                }
            }
            else
            {
                /*******************************
                 * ここから
                 * ユーザー入力以外の キーインプット
                 * 入力イベント設定
                 *******************************/
                if (e.KeyValue == 18 && e.Alt == true)
                {
                    // Key value 18 is the Alt key itself, so pressing Alt alone returns here and
                    // does not hide the balloon.
                    return;
                }
                // Any other key hides the balloon and redraws before the shortcut checks.
                ClearBalloon();

                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);

                // Ribbon shortcuts run only while the ribbon is enabled and neither input-mode tab
                // is selected; each one also needs the control it checks to be enabled.
                if (MainRibbon.IsEnabled && !SetInputModeID.IsSelected && !SetCommentInputMode.IsSelected)
                {
                    // Plain A fits the view to the screen; Ctrl+A is handled further down as
                    // select all.
                    if (e.KeyCode == System.Windows.Forms.Keys.A && !e.Control && FitToScreenID.IsEnabled)
                    {
                        FitToScreenExecute(sender, new RoutedEventArgs());
                    }
                    // D, P, T, W, I, O and V have no modifier checks here, so they also fire with
                    // Ctrl or Alt held.
                    if (e.KeyCode == System.Windows.Forms.Keys.D && ToggleButtonOne.IsEnabled)
                    {
                        ToggleButtonOne.IsChecked = !ToggleButtonOne.IsChecked;
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.P && ToggleButtonTwo.IsEnabled)
                    {
                        ToggleButtonTwo.IsChecked = !ToggleButtonTwo.IsChecked;
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.T && TopViewID.IsEnabled)
                    {
                        AddComment(sender, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.W && WideViewID.IsEnabled)
                    {
                        WideViewExecue(sender, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.I && IsoViewID.IsEnabled)
                    {
                        OnAddPictureClick(sender, new RoutedEventArgs());
                    }
                    // L alone, Ctrl+L and Alt+L run three different view commands, and the
                    // modifier checks keep them from overlapping.
                    if (e.KeyCode == System.Windows.Forms.Keys.L && !e.Control && !e.Alt && RightLeftViewID.IsEnabled)
                    {
                        RightLeftViewExecute(sender, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.L && e.Control && !e.Alt && FrontBackViewID.IsEnabled)
                    {
                        FrontBackViewExecute(sender, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.L && !e.Control && e.Alt && BottomViewID.IsEnabled)
                    {
                        BottomViewExecute(sender, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.O && ViewOrthoID.IsEnabled)
                    {
                        ProjectionExecute(sender, new RoutedEventArgs());
                    }

                    // モード切替系
                    if (e.KeyCode == System.Windows.Forms.Keys.V)
                    {
                        // V selects move mode. offsetYAxis is set to 999999, and a button-less
                        // mouse move at (-1, -1) is replayed through OnGlMouseMove at once.
                        ToggleButtonModelMove.IsChecked = new bool?(true);

                        offsetYAxis = 999999.0f;
                        OnGlMouseMove(new object(), new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, -1, -1, 0, 0));
                    }
                    // Plain R checks the rotate toggle only when it is enabled, but offsetRotAxis
                    // is reset and the mouse move replayed either way. Alt+R is the explorer
                    // shortcut below.
                    if (e.KeyCode == System.Windows.Forms.Keys.R && !e.Alt)
                    {
                        if (MODADJ_ROTAT.IsEnabled)
                        {
                            MODADJ_ROTAT.IsChecked = new bool?(true);
                        }
                        offsetRotAxis = 0.0f;
                        OnGlMouseMove(new object(), new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, -1, -1, 0, 0));
                    }
                    // S, C and E without Ctrl pick the size, cut and round modes; with Ctrl they
                    // reach save, copy and the Ctrl+E handler instead.
                    if (e.KeyCode == System.Windows.Forms.Keys.S && !e.Control && MODADJ_SIZE.IsEnabled)
                    {
                        MODADJ_SIZE.IsChecked = new bool?(true);

                        OnGlMouseMove(new object(), new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, -1, -1, 0, 0));
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.C && !e.Control && MODADJ_CUT.IsEnabled)
                    {
                        MODADJ_CUT.IsChecked = new bool?(true);

                        OnGlMouseMove(new object(), new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, -1, -1, 0, 0));
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.E && !e.Control && MODADJ_ROUND.IsEnabled)
                    {
                        MODADJ_ROUND.IsChecked = new bool?(true);

                        OnGlMouseMove(new object(), new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, -1, -1, 0, 0));
                    }

                    // ツール実行系
                    if (e.KeyCode == System.Windows.Forms.Keys.Z && e.Control && !e.Shift)
                    {
                        // Ctrl+Z undoes and Ctrl+Shift+Z redoes; Z alone does nothing.
                        OnUndoClick(EditUndoID, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.Z && e.Control && e.Shift)
                    {
                        OnRedoClick(EditRedoID, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                    {
                        // Delete has neither a modifier check nor an enabled check.
                        OnDeleteClick(e, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.C && e.Control)
                    {
                        EditCopyExecute(e, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.R && e.Alt && ExplorerRunID.IsEnabled)
                    {
                        ExplorerRunExecute(e, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.E && e.Control && ExportSTLID.IsEnabled)
                    {
                        OnSetLengthClick(e, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.M && e.Control && ConfigID.IsEnabled)
                    {
                        ConfigID.IsSelected = true;
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.A && e.Control && SelectAllID.IsEnabled)
                    {
                        OnSelectAllClick(sender, new RoutedEventArgs());
                    }
                    // G has no Ctrl check, so Ctrl+G reaches this grouping branch when GroupingID
                    // is enabled as well as the Ctrl+G branch below. U likewise fires with any
                    // modifier.
                    if (e.KeyCode == System.Windows.Forms.Keys.G && GroupingID.IsEnabled)
                    {
                        GroupingExecute(e, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.U && UngroupingID.IsEnabled)
                    {
                        UngroupingExecute(e, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.H && e.Control && UnGroupAllID.IsEnabled)
                    {
                        OnHideSelectedClick(sender, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.G && e.Control && FuncGettingInternalInfoID.IsEnabled)
                    {
                        OnShowAllClick(sender, new RoutedEventArgs());
                    }
                    // F2 to F7 without Ctrl or Shift each open one view preset, passing that
                    // preset's list control as the sender.
                    if (e.KeyCode == System.Windows.Forms.Keys.F2 && !e.Control && !e.Shift)
                    {
                        SetViewPresetClick(ListDocumentShow, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.F3 && !e.Control && !e.Shift)
                    {
                        SetViewPresetClick(ListModifyShow, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.F4 && !e.Control && !e.Shift)
                    {
                        SetViewPresetClick(ListLaboratory, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.F5 && !e.Control && !e.Shift)
                    {
                        SetViewPresetClick(ListPartsDB, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.F6 && !e.Control && !e.Shift)
                    {
                        SetViewPresetClick(ListConfiguration, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.F7 && !e.Control && !e.Shift)
                    {
                        SetViewPresetClick(ListMapShow, new RoutedEventArgs());
                    }
                    if (e.KeyCode == System.Windows.Forms.Keys.F9)
                    {
                        // F9 has no modifier check.
                        OtherIntKeyboardReset(sender, new RoutedEventArgs());
                    }
                }

                // ファイル入出力
                if (e.KeyCode == System.Windows.Forms.Keys.S && e.Control && !e.Shift)
                {
                    // The save shortcuts run even when the ribbon is disabled or an input tab is
                    // selected. When IsLicensed is true, Ctrl+S only shows the restriction
                    // message; otherwise it saves.
                    if (IsLicensed)
                    {
                        System.Windows.MessageBox.Show(telvoVia.Properties.Resources.mainmsgFileSaveRestriction, telvoVia.Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    else
                    {
                        SaveDocument();
                    }
                }
                // Ctrl+Shift+S goes through the same IsLicensed check and opens Save As instead.
                if (e.KeyCode == System.Windows.Forms.Keys.S && e.Control && e.Shift)
                {
                    if (IsLicensed)
                    {
                        System.Windows.MessageBox.Show(telvoVia.Properties.Resources.mainmsgFileSaveRestriction, telvoVia.Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    else
                    {
                        PromptSaveAs();
                    }
                }

                // ツール実行 
                if (e.KeyCode == System.Windows.Forms.Keys.F1 && !e.Control && !e.Shift)
                {
                    // F1, F10, F11 and F12 also work outside the ribbon guard. F11 additionally
                    // needs AggregateButton to be visible and enabled.
                    OnOpenHelpPdfClick(SpecialOrderID,
                                        new RoutedEventArgs());
                }
                if (e.KeyCode == System.Windows.Forms.Keys.F10)
                {
                    OnShowPanelClick(sender, new RoutedEventArgs());
                }
                if (e.KeyCode == System.Windows.Forms.Keys.F11 && !e.Control && !e.Shift &&
                    AggregateButton.Visibility == System.Windows.Visibility.Visible && AggregateButton.IsEnabled)
                {
                    OnAggregateClick(sender, new RoutedEventArgs());
                }
                if (e.KeyCode == System.Windows.Forms.Keys.F12 && !e.Control && !e.Shift)
                {
                    OnShowCalculatorClick(sender, new RoutedEventArgs());
                }
            }
        }
    }
}
