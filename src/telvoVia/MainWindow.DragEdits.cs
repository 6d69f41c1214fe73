/*
 * Applies mouse drags and ribbon commands to the selected models: rotation about a shared pivot,
 * snapped changes of length, protractor angle, cut angles and corner rounds, bounding-box and
 * centre queries, and confirmed deletion. Every method works on the shared SelectedObjects list,
 * and the drag editors read the current operation, screen direction and anchor points from
 * InfoBar. Length and round drags scale mouse movement by camera distance (and field of view in
 * perspective) into millimetres, then snap it to a step chosen by Shift or Alt before applying it.
 * Cut-angle edits load the current angles through RefreshCutAngles before writing one back, and
 * deletion redraws the scene before pushing a history state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Fluent;
using Microsoft.Win32;
using System.Xaml;

namespace telvoVia
{
    public partial class MainWindow : RibbonWindow
    {
        // RotateSelection //
        

        private void RotateSelection(double angle, int operation)
        {

            // Rotates every selected object by angle degrees about a pivot, changing both its
            // location and its orientation quaternion. operation picks the unit axis: 1 and 4 set
            // Z, 2 and 5 set Y, 3 and 6 set X, and any other value leaves the axis at zero. With
            // the common-centre box checked the axis stays in world space. Otherwise it is first
            // turned by the first selected object's orientation, and the pivot comes from the
            // group base or the first object.
            OpenTK.Vector3d neworigin; // 回転軸の位置

            // Starts at zero so each case only sets one component; the same variable is later
            // reused for each object's offset from the pivot.
            OpenTK.Vector3d axis = new OpenTK.Vector3d(0, 0, 0);
            // Set unconditionally at the start of every rotation, before either branch runs.
            Draw_flag = true;

            switch (operation)
            {
                // X軸中心
                case 1:
                    // The paired cases (1 and 4, 2 and 5, 3 and 6) set the same component, so each
                    // pair produces the same rotation.
                    axis.Z = 1.0;
                    break;
                // Y軸中心
                case 2:
                    axis.Y = 1.0;
                    break;
                // Z軸中心
                case 3:
                    axis.X = 1.0;
                    break;
                // Xを軸に
                case 4:
                    axis.Z = 1.0;
                    break;
                // Yを軸に
                case 5:
                    axis.Y = 1.0;
                    break;
                // Zを軸に
                case 6:
                    axis.X = 1.0;
                    break;
            }
            // Common-centre mode builds the rotation directly from the world axis, so all objects
            // turn about the same fixed direction regardless of their own orientation.
            if (CB_Common_Center.IsChecked == true)
            {
                // Degrees are converted to radians, e.g. 90 becomes π/2 ≈ 1.5708.
                OpenTK.Quaterniond Q = OpenTK.Quaterniond.FromAxisAngle(axis, angle * Math.PI / 180.0);

                // With several objects the pivot is the selection centre, which is the group base
                // location when one is flagged and otherwise the mean location.
                if (SelectedObjects.Count > 1)
                {
                    // Passing false keeps SnapVector out of the average.
                    OpenTK.Vector3 temp_pos = GetSelectionCenter(false);
                    neworigin.X = temp_pos.X;
                    neworigin.Y = temp_pos.Y;
                    neworigin.Z = temp_pos.Z;
                }
                else
                {
                    // Single object: the pivot starts at the object's location and may be shifted
                    // by half its Z size along the object's own Z axis, so the turn happens about
                    // a face instead of the middle.
                    OpenTK.Matrix4d Q_ = new OpenTK.Matrix4d();
                    OpenTK.Vector3d tempVec = new OpenTK.Vector3d(0, 0, 0);

                    // An empty selection also reaches this branch and makes this index throw, so
                    // callers need at least one selected object.
                    ModelObject MyObj = SelectedObjects[0];



                    // Dimension, protractor, polygon and screw models skip the face offset and
                    // turn about their location.
                    if (MyObj.ModelType != ModelType.eModelTypeDimension && 
                        MyObj.ModelType != ModelType.eModelTypeProtractor && 
                        MyObj.ModelType != ModelType.eModelTypePolygon && 
                        MyObj.ModelType != ModelType.eModelTypeScrew)
                    {
                        // ManiLocate 0 offsets the pivot by +Size.Z/2 along local Z and 2 by
                        // -Size.Z/2; with Size.Z = 0.2 the offset is ±0.1.
                        if (InfoBar.ManiLocate == 0)
                        {
                            // 底面
                            tempVec.Z = MyObj.Size.Z / 2.0;
                        }
                        // Any ManiLocate value other than 0 or 2 leaves the offset at zero, so the
                        // pivot is the object's own location.
                        if (InfoBar.ManiLocate == 2)
                        {
                            // 上面
                            tempVec.Z = -MyObj.Size.Z / 2.0;
                        }
                    }
                    // The local offset is turned by the object's current orientation so it points
                    // along the object's own Z axis in world space, then added to the location to
                    // give the pivot.
                    Q_ = OpenTK.Matrix4d.CreateFromQuaternion(new OpenTK.Quaterniond(MyObj.Quaternion.X, MyObj.Quaternion.Y, MyObj.Quaternion.Z, MyObj.Quaternion.W));
                    tempVec = OpenTK.Vector3d.Transform(tempVec, Q_);
                    neworigin.X = tempVec.X + MyObj.Location.X;
                    neworigin.Y = tempVec.Y + MyObj.Location.Y;
                    neworigin.Z = tempVec.Z + MyObj.Location.Z;

                }

                // 回転
                OpenTK.Matrix4d rQ_ = new OpenTK.Matrix4d();
                // One rotation matrix is built from Q and shared by every object, so all positions
                // and comment arrows turn by exactly the same amount.
                rQ_ = OpenTK.Matrix4d.CreateFromQuaternion(Q);
                // すべてのレコードに対して繰り返す
                foreach (ModelObject MyObj in SelectedObjects)
                {
                    // Position
                    OpenTK.Vector3d obj_pos;
                    obj_pos.X = MyObj.Location.X;
                    obj_pos.Y = MyObj.Location.Y;
                    obj_pos.Z = MyObj.Location.Z;
                    // axis now holds the object's offset from the pivot; rotating that offset and
                    // adding the pivot back gives the new location. An object 1 unit from the
                    // pivot stays 1 unit away, only in the rotated direction.
                    axis = obj_pos - neworigin;

                    axis = OpenTK.Vector3d.Transform(axis, rQ_);

                    CommentModel Comment = MyObj as CommentModel;
                    // A comment's arrow point is turned about the same pivot only when more than
                    // one object is selected; a lone comment keeps its arrow where it was.
                    if (Comment != null && SelectedObjects.Count > 1)
                    {

                        OpenTK.Vector3d vec3d = OpenTK.Vector3d.Transform(new OpenTK.Vector3d(Comment.ArrowPoint.X, Comment.ArrowPoint.Y, Comment.ArrowPoint.Z) - neworigin, rQ_);
                        // Pivot plus rotated offset, narrowed from double to the float vector the
                        // model stores.
                        OpenTK.Vector3 relative_pos = new OpenTK.Vector3((float)(neworigin.X + vec3d.X), (float)(neworigin.Y + vec3d.Y), (float)(neworigin.Z + vec3d.Z));
                        Comment.ArrowPoint = relative_pos;

                    }

                    OpenTK.Vector3 temp_pos = new OpenTK.Vector3((float)(neworigin.X + axis.X), (float)(neworigin.Y + axis.Y), (float)(neworigin.Z + axis.Z));

                    // Attitude
                    OpenTK.Quaterniond newQ =
                        new OpenTK.Quaterniond(MyObj.Quaternion.X,
                                        MyObj.Quaternion.Y,
                                        MyObj.Quaternion.Z,
                                        MyObj.Quaternion.W);

                    // Q is multiplied on the left, so the new world rotation is applied after the
                    // object's existing orientation.
                    newQ = Q * newQ;
                    // Converted back to the single-precision quaternion the model keeps.
                    MyObj.Quaternion = new OpenTK.Quaternion((float)newQ.X, (float)newQ.Y, (float)newQ.Z, (float)newQ.W);

                    // Enter the changed position in all models
                    MyObj.Location = temp_pos;
                }
            }
            else
            {
                // Group mode: the pivot comes from the first object flagged GroupCriteria, or from
                // the first selected object when none is flagged.
                OpenTK.Matrix4d Q_ = new OpenTK.Matrix4d();
                ModelObject MyObj = null;
                OpenTK.Vector3d tempVec = new OpenTK.Vector3d(0, 0, 0);


                // Search Group Base
                foreach (ModelObject lMyObj in SelectedObjects)
                {
                    if (lMyObj.GroupCriteria)
                    {
                        MyObj = lMyObj;
                        break;
                    }
                }
                // With no group base the first selected object serves as base; an empty selection
                // throws here.
                if (MyObj == null)
                    MyObj = SelectedObjects[0];


                // 回転軸の中心を求める
                if (SelectedObjects.Count == 1)
                {
                    // The face offset applies only to a lone object; with several selected,
                    // tempVec stays zero and the pivot is the base object's location unchanged.
                    if (MyObj.ModelType != ModelType.eModelTypeDimension && 
                        MyObj.ModelType != ModelType.eModelTypeProtractor &&
                        MyObj.ModelType != ModelType.eModelTypePolygon &&
                        MyObj.ModelType != ModelType.eModelTypeScrew)
                    {
                        if (InfoBar.ManiLocate == 0)
                        {
                            // 底面
                            tempVec.Z = MyObj.Size.Z / 2.0;
                        }
                        if (InfoBar.ManiLocate == 2)
                        {
                            // 上面
                            tempVec.Z = -MyObj.Size.Z / 2.0;
                        }
                    }
                    Q_ = OpenTK.Matrix4d.CreateFromQuaternion(new OpenTK.Quaterniond(MyObj.Quaternion.X,
                                                                              MyObj.Quaternion.Y,
                                                                              MyObj.Quaternion.Z,
                                                                              MyObj.Quaternion.W));
                    tempVec = OpenTK.Vector3d.Transform(tempVec, Q_);
                }
                // For multi-object selections tempVec is still zero here, so this is just the base
                // location.
                neworigin.X = tempVec.X + MyObj.Location.X;
                neworigin.Y = tempVec.Y + MyObj.Location.Y;
                neworigin.Z = tempVec.Z + MyObj.Location.Z;

                // 第１軸を作成

                OpenTK.Quaterniond tempQ =
                    new OpenTK.Quaterniond(SelectedObjects[0].Quaternion.X,
                                    SelectedObjects[0].Quaternion.Y,
                                    SelectedObjects[0].Quaternion.Z,
                                    SelectedObjects[0].Quaternion.W);

                // The axis is turned by the first selected object's orientation, not the base
                // object's, so (0,0,1) becomes that object's local Z direction expressed in world
                // space.
                Q_ = OpenTK.Matrix4d.CreateFromQuaternion(tempQ);
                axis = OpenTK.Vector3d.Transform(axis, Q_);

                // Built from the transformed axis, this quaternion is a world-space rotation about
                // the object's local axis, so it is composed with each orientation the same way as
                // in the common-centre branch.
                OpenTK.Quaterniond Q = OpenTK.Quaterniond.FromAxisAngle(axis, angle * Math.PI / 180.0);
                OpenTK.Matrix4d rQ_ = new OpenTK.Matrix4d();
                rQ_ = OpenTK.Matrix4d.CreateFromQuaternion(Q);
                // すべてのレコードに対して繰り返す
                foreach (ModelObject MyObj2 in SelectedObjects)
                {

                    // Position
                    OpenTK.Vector3d obj_pos;
                    obj_pos.X = MyObj2.Location.X;
                    obj_pos.Y = MyObj2.Location.Y;
                    obj_pos.Z = MyObj2.Location.Z;
                    // Same offset-rotate-restore sequence as above: subtract the pivot, rotate,
                    // add the pivot back.
                    axis = obj_pos - neworigin;

                    axis = OpenTK.Vector3d.Transform(axis, rQ_);

                    CommentModel Comment = MyObj2 as CommentModel;
                    // As in the other branch, comment arrows move only for multi-object
                    // selections.
                    if (Comment != null && SelectedObjects.Count > 1)
                    {

                        OpenTK.Vector3d vec3d = OpenTK.Vector3d.Transform(new OpenTK.Vector3d(Comment.ArrowPoint.X, Comment.ArrowPoint.Y, Comment.ArrowPoint.Z) - neworigin, rQ_);
                        OpenTK.Vector3 relative_pos = new OpenTK.Vector3((float)(neworigin.X + vec3d.X), (float)(neworigin.Y + vec3d.Y), (float)(neworigin.Z + vec3d.Z));
                        Comment.ArrowPoint = relative_pos;
                    }

                    OpenTK.Vector3 temp_pos = new OpenTK.Vector3((float)(neworigin.X + axis.X), (float)(neworigin.Y + axis.Y), (float)(neworigin.Z + axis.Z));


                    // 姿勢
                    tempQ =
                        new OpenTK.Quaterniond(MyObj2.Quaternion.X,
                                        MyObj2.Quaternion.Y,
                                        MyObj2.Quaternion.Z,
                                        MyObj2.Quaternion.W);


                    // Left multiplication applies the turn after each object's current attitude,
                    // as in the common-centre branch.
                    OpenTK.Quaterniond newQ = Q * tempQ;
                    MyObj2.Quaternion = new OpenTK.Quaternion((float)newQ.X, (float)newQ.Y, (float)newQ.Z, (float)newQ.W);

                    // 変更した位置情報をすべてのモデルに入れる
                    MyObj2.Location = temp_pos;
                }
            }
        }
        // DragAdjustDimension //


        private bool DragAdjustDimension(float move_x, float move_y, System.Windows.Forms.MouseEventArgs e, Boolean flag=false)
        {
            // Turns a mouse drag into a snapped change of the first selected object's X or Z size,
            // or for Operation 5 and up into a protractor angle, and updates the ribbon fields.
            // Returns true only when a change was applied; an empty selection, a drag shorter than
            // one step or an undefined angle returns false. flag forces an update even below one
            // step, and the snapped change is then zero.
            Boolean ret = false;

            // Only SelectedObjects[0] is edited; any other selected objects are left alone.
            if (SelectedObjects.Count != 0)
            {
                //
                // Down/Up操作
                //
                if (InfoBar.Operation < 5)
                {
                    float single;

                    Single step;
                    // カーソル移動ベクトルの計算
                    float rad_x;
                    float rad_y;
                    // Pixels are scaled to model units by distance alone (dist/3000) in
                    // orthographic or print-frame view, and by distance and field of view
                    // (dist·fov/60000) in perspective. With dist 3 and fov 60, a 100-pixel drag
                    // gives 0.1 and 0.3 respectively.
                    if (SceneCamera.viewMode != ViewMode.eViewPerspective || SceneCamera.RealPrintFrameMode)
                    {
                        // 平行投影モードでは、倍率は距離で変化する
                        rad_x = move_x * (float)SceneCamera.dist / 3000;
                        rad_y = move_y * (float)SceneCamera.dist / 3000;
                    }
                    else
                    {
                        rad_x = move_x * (float)SceneCamera.dist * (float)SceneCamera.fov / 60000;
                        rad_y = move_y * (float)SceneCamera.dist * (float)SceneCamera.fov / 60000;
                    }

                    // 移動量[mm]の計算
                    float x = GeometryMath.FloatToMm(rad_x);
                    // Converted to millimetres by FloatToMm, the unit the step sizes below use;
                    // the result is divided by 1000 again before it reaches the model.
                    float y = GeometryMath.FloatToMm(rad_y);

                    int minus_flg = 0;
                    // Both sizes are read before the edit; only the one chosen by Operation is
                    // changed and written back.
                    float size_z = SelectedObjects[0].Size.Z;
                    float size_x = SelectedObjects[0].Size.X;

                    // Shift gives a fine 0.5 mm step, Alt a coarse 10 mm step, otherwise 1 mm;
                    // Shift wins when both are held.
                    if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift)
                    {
                        step = 0.5f;
                    }
                    else if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Alt) == System.Windows.Forms.Keys.Alt)
                    {
                        step = 10f;
                    }
                    else
                    {
                        step = 1f;
                    }
                    // The larger component of ScreenVector decides whether horizontal or vertical
                    // movement is used, and a ties goes to vertical. A negative component sets
                    // minus_flg, which subtracts the snapped amount instead of adding it. The
                    // snapped amount still carries the mouse movement's own sign, so the two signs
                    // combine.
                    OpenTK.Vector2 move_vector = InfoBar.ScreenVector;

                    if (Math.Abs(move_vector.X) > Math.Abs(move_vector.Y))
                    {
                        // Center_X_currpos - Center_X_prevpos < 0 のとき、単位ベクトルは (-1, 0)
                        single = x;
                        if (move_vector.X < 0)
                        {
                            minus_flg = 1;
                        }
                    }
                    else
                    {
                        // Center_Y_currpos - Center_Y_prevpos < 0 のとき、単位ベクトルは (0, -1)
                        single = y;
                        if (move_vector.Y < 0)
                        {
                            minus_flg = 1;
                        }
                    }
                    // Drags shorter than one step are ignored unless flag forces the update.
                    if (Math.Abs(single) >= step || flag == true)
                    {
                        Draw_flag = true;
                        // Truncation toward zero snaps to whole steps: single 23.7 with step 10
                        // gives stepCount 2, snappedMm 20 and mm 0.02.
                        Single stepCount = (Int32)(single / step);
                        Single snappedMm = stepCount * step;
                        Single mm = snappedMm / 1000.0f;
                        // Left/Right上下左右
                        if (InfoBar.Operation < 3)
                        {
                            // 計算後の寸法[mm]の取得
                            if (minus_flg != 0)
                            {
                                // Operations 1 and 2 change the X size, and 3 and 4 the Z size.
                                // SetLength gets the new value and Operation - 1 as its index,
                                // e.g. Operation 2 with size_x 0.5 and mm 0.02 sends 0.52 with
                                // index 1. No lower bound is applied here before the value reaches
                                // SetLength.
                                size_x -= mm;
                            }
                            else
                            {
                                size_x += mm;
                            }
                            SelectedObjects[0].SetLength(size_x, InfoBar.Operation - 1);
                        }
                        else
                        {
                            // Front/Back前後
                            // 寸法[mm]の計算
                            if (minus_flg != 0)
                            {
                                size_z -= mm;
                            }
                            else
                            {
                                size_z += mm;
                            }
                            // 計算後の寸法[mm]の取得
                            SelectedObjects[0].SetLength(size_z, InfoBar.Operation - 1);
                        }
                        // 自動計算
                        SelectedObjects[0].AutoCalculation = true;
                        // 集成材の自動計算モードの表面積・体積計算モードをON
                        SelectedObjects[0].SetSurfaceArea_AABB(false, true);

                        // When IsShortDesc_Num is true, the displayed size comes from SnapSize
                        // instead of Size and the info bar shows the snapped message instead of a
                        // number.
                        bool Short_desc = IsShortDesc_Num();
                        OpenTK.Vector3 new_size = new OpenTK.Vector3();

                        // フォームに寸法[mm]の表示
                        if (InfoBar.Operation < 3)
                        {
                            // A dimension model's X size is halved for display, so 0.8 shows as
                            // 0.4; other model types show it as is.
                            if (SelectedObjects[0].ModelType != ModelType.eModelTypeDimension)
                            {
                                if (!Short_desc)
                                {
                                    new_size.X = SelectedObjects[0].Size.X;
                                }
                                else
                                {
                                    new_size.X = SelectedObjects[0].SnapSize.X;
                                }
                            }
                            else if (!Short_desc)
                            {
                                new_size.X = SelectedObjects[0].Size.X / 2f;
                            }
                            else
                            {
                                new_size.X = SelectedObjects[0].SnapSize.X / 2f;
                            }

                            // Both dimension text boxes receive the same value, and both matching
                            // sliders are enabled.
                            RTB_Dim1_Size_1.Text = GeometryMath.f2mmStrFullmm(new_size.X);
                            RTB_Dim2_Size_1.Text = GeometryMath.f2mmStrFullmm(new_size.X);

                            SLD_Dim1_Size_1.IsEnabled = true;
                            SLD_Dim2_Size_1.IsEnabled = true;
                        }
                        else
                        {
                            if (!Short_desc)
                            {
                                new_size.Z = SelectedObjects[0].Size.Z;
                            }
                            else
                            {
                                new_size.Z = SelectedObjects[0].SnapSize.Z;
                            }

                            RTB_Dim1_Size_2.Text = GeometryMath.f2mmStrFullmm(new_size.Z);
                            RTB_Dim2_Size_2.Text = GeometryMath.f2mmStrFullmm(new_size.Z);

                            SLD_Dim1_Size_2.IsEnabled = true;
                            SLD_Dim2_Size_2.IsEnabled = true;
                        }

                        if (!Short_desc)
                        {
                            if (InfoBar.Operation < 3)
                            {
                                // Operations 3 and 4 use the same wfinfX format, with the Z size.
                                InfoBar.Infomation = string.Format(Properties.Resources.wfinfX, GeometryMath.FloatToMm(new_size.X));
                            }
                            else
                            {
                                InfoBar.Infomation = string.Format(Properties.Resources.wfinfX, GeometryMath.FloatToMm(new_size.Z));
                            }
                        }
                        else
                        {
                            InfoBar.Infomation = Properties.Resources.wfinfSnapped;
                        }

                        ret = true;
                    }
                }
                else
                {
                    //
                    // Round操作
                    //

                    // 画面の中心座標
                    System.Drawing.Point Center = InfoBar.CenterPoint;

                    // 現在位置
                    System.Drawing.Point pointCurrent = InfoBar.BasePoint;

                    // Round operation: measures the angle between the drag start and the current
                    // mouse position as seen from CenterPoint, then writes it to the first
                    // selected object as a protractor angle. The stored centre and base points are
                    // flipped against the GL control's height.
                    Center.Y = this.GlControl.Height - Center.Y;
                    pointCurrent.Y = this.GlControl.Height - pointCurrent.Y;

                    OpenTK.Vector2 Position, Now;
                    Position.X = pointCurrent.X - Center.X;
                    Position.Y = pointCurrent.Y - Center.Y;

                    // 現在のマウス座標
                    Now.X = e.X - Center.X;
                    Now.Y = e.Y - Center.Y;

                    double Position_len = Position.Length;
                    double Now_len = Now.Length;

                    // k is the cosine of the angle between the two vectors (dot product over the
                    // product of lengths). Rounding can push it slightly past ±1, so it is clamped
                    // before Acos.
                    double k = (Position.X * Now.X + Position.Y * Now.Y) / (Position_len * Now_len);
                    if (k > 1)
                    {
                        k = 1;
                    }
                    else if (k < -1)
                    {
                        // 逆向き
                        k = -1;
                    }
                    // Acos returns 0 to π, so the angle is unsigned and runs from 0 to 180 degrees
                    // whichever way the mouse turned; vectors (1,0) and (0,1) give k = 0 and 90°.
                    double angle = Math.Acos(k);
                    angle = angle * 180 / Math.PI;
                    // Without Shift the angle snaps: Alt rounds to the nearest 5° (37.4 → 7.48 → 7
                    // → 35), otherwise to whole degrees; Shift keeps the exact value. Math.Round
                    // uses banker's rounding, so 12.5 rounds to 12.
                    if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != System.Windows.Forms.Keys.Shift)
                    {
                        // SHIFTキーを押していない場合
                        if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Alt) == System.Windows.Forms.Keys.Alt)
                        {
                            // ALTキーを押している場合
                            angle = Math.Round(angle / 5.0, 0);
                            angle *= 5.0;
                        }
                        else
                        {
                            angle = Math.Round(angle, 0);
                        }
                    }
                    // If either point coincides with the centre, a length is zero and k is NaN.
                    // NaN passes both clamp tests and Acos unchanged, so the method returns false
                    // without touching the protractor.
                    if (double.IsNaN(angle))
                    {
                        return false;
                    }
                    // The as cast yields null for a non-protractor object and the next line then
                    // throws, so this operation expects a protractor as the first selected object.
                    _2xProtractor MyProc = SelectedObjects[0] as _2xProtractor;
                    MyProc.Angle = (float)angle;
                    MyProc.ResetText();

                    // 角度
                    InfoBar.Angle = angle;
                    // フォームに寸法[mm]の表示
                    InfoBar.Infomation = string.Format(Properties.Resources.deg_format, angle);
                    RTB_Deg_Name.Text = string.Format(Properties.Resources.trDim_Deg_Name, angle);

                    ret = true;
                }
            }
            return ret;
        }


        // ApplyCutAngleFromPoint //

        private bool ApplyCutAngleFromPoint(System.Drawing.Point MPosNow_Clicked)
        {
            // Sets one of four cut angles on the single selected object from the direction between
            // the clicked point and the screen position of InfoBar.DrawLocation. The direction is
            // taken relative to CutBaseAngle, snapped, clamped to 0..89 degrees and written
            // through SetCutAngle with the end, cut type and sign that CutMode and Operation
            // select. Returns true only when an angle was written.
            Boolean ret = false;
            // 新寸法[mm]
            float newsize = 0;

            // Holds the four cut angles indexed by Operation - 1; RefreshCutAngles fills it from
            // the model before one entry is replaced.
            float[] angle = new float[4];

            if (SelectedObjects.Count == 1)
            {

                OpenTK.Vector3 local_vector = InfoBar.DrawLocation();

                // DrawLocation is projected to screen pixels so it can be compared with the
                // clicked pixel.
                System.Drawing.Point tempPoint = ToScreenPoint(local_vector);

                double x = MPosNow_Clicked.X - tempPoint.X;
                double y = MPosNow_Clicked.Y - tempPoint.Y;

                double dir = 0;
                double angleStep = 1;
                // Atan alone covers -90..90 degrees, so for clicks left of the anchor 180 is
                // subtracted and the result wrapped. For x = -1, y = 1 that gives -45, then -225,
                // wrapped to 135. Overall dir runs from -180 up to but not including 180.
                if (x != 0)
                {
                    dir = Math.Atan(y / x) * 180.0 / Math.PI;
                    if (x < 0)
                        dir -= 180;
                    if (dir < -180)
                        dir += 360;
                }
                else
                {
                    // A click straight above or below the anchor gives ±90; a click on the anchor
                    // itself (y = 0) counts as -90.
                    if (y > 0)
                        dir = 90;
                    else
                        dir = -90;
                }

                // The click direction is measured against CutBaseAngle, so the same click gives
                // different angles for different base angles.
                double croll_dir = CutBaseAngle - dir;

                // Shift gives 0.1° steps, Alt 5° steps, otherwise 1°.
                if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift)
                {
                    angleStep = 0.1;
                } 
                else if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Alt) == System.Windows.Forms.Keys.Alt)
                {
                    angleStep = 5;
                }


                // This snaps to a step of angleStep degrees. Scaling by 10 lets the 0.1 step survive
                // integer division, and the division is on ints, so it truncates toward zero.
                // Example: 37.46 with angleStep = 5 gives 374 / 50 = 7, then 7 * 5 = 35.
                croll_dir = (int)(croll_dir * 10) / (int)(angleStep * 10);

                // With step 0.1 the quotient counts tenths: 12.34 gives 123 / 1 = 123, then 12.3
                // after this multiplication.
                croll_dir *= angleStep;

                // SubIndex 2 reverses the sign, so the same click direction produces the opposite
                // angle.
                if (InfoBar.SubIndex == 2)
                {
                    croll_dir *= -1;
                }                


                // Wraps into -180..180, which the difference from CutBaseAngle can leave; for
                // example 170 - (-100) = 270 becomes -90.
                if (croll_dir > 180)
                {
                    croll_dir -= 360;
                }
                if (croll_dir < -180)
                {
                    croll_dir += 360;
                }


                // A zero result leaves the model untouched and returns false.
                if (croll_dir != 0)
                {
                    ModelObject MyObj = SelectedObjects[0];

                    Draw_flag = true;

                    
                    // The current angles are loaded first so that only the entry for this
                    // operation changes and the other three are redisplayed unchanged.
                    RefreshCutAngles(MyObj, ref angle);

                    // 変更

                    newsize = (float)croll_dir;

                    // Clamped to 0..89 degrees, so -30 becomes 0 and 120 becomes 89; a negative
                    // direction never produces a reverse cut.
                    if (newsize > 89)
                        newsize = 89;
                    if(newsize < 0)
                        newsize = 0;
                    // Operation must be 1 to 4 here; any other value indexes outside the
                    // four-entry array.
                    angle[InfoBar.Operation - 1] = newsize;

                    // CutMode chooses the end (0 for front and back, 1 for left and any other
                    // mode) and the plus or minus cut type; Operation chooses the entry and its
                    // sign. The signs mirror between modes, e.g. Operation 3 writes +angle in
                    // front mode but -angle in back mode.
                    switch (CutMode)
                    {
                        case CuttingMode.eCutFront:
                            switch (InfoBar.Operation)
                            {
                                case 1:
                                    MyObj.SetCutAngle(0, CutType.eCutPlusY, -angle[0]);
                                    break;
                                case 2:
                                    MyObj.SetCutAngle(0, CutType.eCutPlusY, angle[1]);
                                    break;
                                case 3:
                                    MyObj.SetCutAngle(0, CutType.eCutPlusXZ, angle[2]);
                                    break;
                                case 4:
                                    MyObj.SetCutAngle(0, CutType.eCutPlusXZ, -angle[3]);
                                    break;
                            }
                            break;
                        case CuttingMode.eCutBack:
                            switch (InfoBar.Operation)
                            {
                                case 1:
                                    MyObj.SetCutAngle(0, CutType.eCutMinusY, -angle[0]);
                                    break;
                                case 2:
                                    MyObj.SetCutAngle(0, CutType.eCutMinusY, angle[1]);
                                    break;
                                case 3:
                                    MyObj.SetCutAngle(0, CutType.eCutMinusXZ, -angle[2]);
                                    break;
                                case 4:
                                    MyObj.SetCutAngle(0, CutType.eCutMinusXZ, angle[3]);
                                    break;
                            }
                            break;
                        case CuttingMode.eCutLeft:
                            switch (InfoBar.Operation)
                            {
                                case 1:
                                    MyObj.SetCutAngle(1, CutType.eCutPlusY, angle[0]);
                                    break;
                                case 2:
                                    MyObj.SetCutAngle(1, CutType.eCutPlusY, -angle[1]);
                                    break;
                                case 3:
                                    MyObj.SetCutAngle(1, CutType.eCutPlusXZ, -angle[2]);
                                    break;
                                case 4:
                                    MyObj.SetCutAngle(1, CutType.eCutPlusXZ, angle[3]);
                                    break;
                            }
                            break;
                        default:
                            switch (InfoBar.Operation)
                            {
                                case 1:
                                    MyObj.SetCutAngle(1, CutType.eCutMinusY, angle[0]);
                                    break;
                                case 2:
                                    MyObj.SetCutAngle(1, CutType.eCutMinusY, -angle[1]);
                                    break;
                                case 3:
                                    MyObj.SetCutAngle(1, CutType.eCutMinusXZ, -angle[2]);
                                    break;
                                case 4:
                                    MyObj.SetCutAngle(1, CutType.eCutMinusXZ, angle[3]);
                                    break;
                            }
                            break;


                    }

                    ret = true;

                    // The unsigned angles are copied into InfoBar.CutAngles and shown in the four
                    // text boxes, whose sliders are then enabled.
                    for (int i = 0; i < 4; i++)
                    {
                        InfoBar.CutAngles[i] = angle[i];
                    }

                    // フォームに寸法[mm]の表示
                    RTB_CutAngle_1.Text = string.Format(Properties.Resources.deg_format, angle[0]);
                    RTB_CutAngle_2.Text = string.Format(Properties.Resources.deg_format, angle[1]);
                    RTB_CutAngle_3.Text = string.Format(Properties.Resources.deg_format, angle[2]);
                    RTB_CutAngle_4.Text = string.Format(Properties.Resources.deg_format, angle[3]);

                    Sld_CutAngle_1.IsEnabled = true;
                    Sld_CutAngle_2.IsEnabled = true;
                    Sld_CutAngle_3.IsEnabled = true;
                    Sld_CutAngle_4.IsEnabled = true;

                    // フォームに寸法[mm]の表示
                    InfoBar.Infomation = string.Format(Properties.Resources.deg_format, newsize);
                }
            }
            return ret;
        }

        // RefreshCutAngles //

        private void RefreshCutAngles(ModelObject MyObj, ref float[] angle)
        {
            // Reads MyObj's cut angles for the active CutMode into angle, keeping for each entry
            // only the sign that entry stands for and zeroing the other. It then stores the
            // magnitudes in InfoBar.CutAngles and the ribbon fields. A null model returns before
            // anything is written.
            if (MyObj == null)
                return;
            switch (CutMode)
            {
                case CuttingMode.eCutFront:
                    // Entries 0 and 1 read the same Y cut and 2 and 3 the same XZ cut, and the
                    // sign tests split each value in two. A front Y cut of -20 leaves angle[0] =
                    // -20 and angle[1] = 0, while +15 gives 0 and 15.
                    angle[0] = MyObj.GetCutAngle(0, CutType.eCutPlusY);
                    angle[1] = MyObj.GetCutAngle(0, CutType.eCutPlusY);
                    angle[2] = MyObj.GetCutAngle(0, CutType.eCutPlusXZ);
                    angle[3] = MyObj.GetCutAngle(0, CutType.eCutPlusXZ);
                    if (angle[0] > 0)
                    {
                        angle[0] = 0;
                    }
                    if (angle[1] < 0)
                    {
                        angle[1] = 0;
                    }
                    if (angle[2] < 0)
                    {
                        angle[2] = 0;
                    }
                    if (angle[3] > 0)
                    {
                        angle[3] = 0;
                    }
                    break;
                // Back mode keeps the negative part of the XZ cut in entry 2 and the positive part
                // in entry 3, the reverse of front mode.
                case CuttingMode.eCutBack:
                    angle[0] = MyObj.GetCutAngle(0, CutType.eCutMinusY);
                    angle[1] = MyObj.GetCutAngle(0, CutType.eCutMinusY);
                    angle[2] = MyObj.GetCutAngle(0, CutType.eCutMinusXZ);
                    angle[3] = MyObj.GetCutAngle(0, CutType.eCutMinusXZ);
                    if (angle[0] > 0)
                    {
                        angle[0] = 0;
                    }
                    if (angle[1] < 0)
                    {
                        angle[1] = 0;
                    }
                    if (angle[2] > 0)
                    {
                        angle[2] = 0;
                    }
                    if (angle[3] < 0)
                    {
                        angle[3] = 0;
                    }
                    break;
                // Left mode keeps the positive Y part in entry 0 and the negative part in entry 1,
                // the reverse of front and back.
                case CuttingMode.eCutLeft:
                    angle[0] = MyObj.GetCutAngle(1, CutType.eCutPlusY);
                    angle[1] = MyObj.GetCutAngle(1, CutType.eCutPlusY);
                    angle[2] = MyObj.GetCutAngle(1, CutType.eCutPlusXZ);
                    angle[3] = MyObj.GetCutAngle(1, CutType.eCutPlusXZ);
                    if (angle[0] < 0)
                    {
                        angle[0] = 0;
                    }
                    if (angle[1] > 0)
                    {
                        angle[1] = 0;
                    }
                    if (angle[2] > 0)
                    {
                        angle[2] = 0;
                    }
                    if (angle[3] < 0)
                    {
                        angle[3] = 0;
                    }
                    break;
                // Any other mode reads the minus-side cuts of end 1 with the same sign split as
                // left mode.
                default:
                    angle[0] = MyObj.GetCutAngle(1, CutType.eCutMinusY);
                    angle[1] = MyObj.GetCutAngle(1, CutType.eCutMinusY);
                    angle[2] = MyObj.GetCutAngle(1, CutType.eCutMinusXZ);
                    angle[3] = MyObj.GetCutAngle(1, CutType.eCutMinusXZ);
                    if (angle[0] < 0)
                    {
                        angle[0] = 0;
                    }
                    if (angle[1] > 0)
                    {
                        angle[1] = 0;
                    }
                    if (angle[2] > 0)
                    {
                        angle[2] = 0;
                    }
                    if (angle[3] < 0)
                    {
                        angle[3] = 0;
                    }
                    break;
            }


            // Negative entries are flipped, so the array leaves this method holding magnitudes of
            // 0 and up; ApplyCutAngleFromPoint adds its own sign when writing back.
            for (int i = 0; i < 4; i++)
            {
                if (angle[i] < 0)
                {
                    angle[i] *= -1;
                }
                InfoBar.CutAngles[i] = angle[i];
            }

            // フォームに寸法[mm]の表示

            RTB_CutAngle_1.Text = string.Format(Properties.Resources.deg_format, angle[0]);
            RTB_CutAngle_2.Text = string.Format(Properties.Resources.deg_format, angle[1]); 
            RTB_CutAngle_3.Text = string.Format(Properties.Resources.deg_format, angle[2]); 
            RTB_CutAngle_4.Text = string.Format(Properties.Resources.deg_format, angle[3]);

            Sld_CutAngle_1.IsEnabled = true;
            Sld_CutAngle_2.IsEnabled = true;
            Sld_CutAngle_3.IsEnabled = true;
            Sld_CutAngle_4.IsEnabled = true;
        }

        // DragRoundSize //
        private bool DragRoundSize(float move_x, float move_y)
        {
            // Changes one corner round size of the single selected object by a snapped drag
            // amount. The result is limited so that the rounds on each side leave at least 0.001
            // of the object's size free. Operation 1 to 4 selects corner index 0 to 3, and the
            // method returns true when a change of at least one step was applied.
            Boolean ret = false;

            // モデルの寸法
            float newsize = 0;

            if (SelectedObjects.Count == 1)
            {
                float rad_x, single;

                // Minimum gap, in model units, kept between the sum of two rounds and the object's
                // size along that side.
                float x = 0.001f;

                // Same distance-based scaling as DragAdjustDimension; move_y is overwritten in
                // place with its scaled value.
                if (SceneCamera.viewMode != ViewMode.eViewPerspective || SceneCamera.RealPrintFrameMode)
                {
                    // 平行投影モードでは、倍率は距離で変化する
                    rad_x = move_x * (float)SceneCamera.dist / 3000;
                    move_y = move_y * (float)SceneCamera.dist / 3000;
                }
                else
                {
                    rad_x = move_x * (float)SceneCamera.dist * (float)SceneCamera.fov / 60000;
                    move_y = move_y * (float)SceneCamera.dist * (float)SceneCamera.fov / 60000;
                }

                // 移動量[mm]の計算
                float tx = GeometryMath.FloatToMm(rad_x);
                float y = GeometryMath.FloatToMm(move_y);

                int minus_flg = 0;

                float step;

                // Shift gives 0.5 mm steps, Alt 10 mm, otherwise 1 mm.
                if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift)
                {
                    step = 0.5f;
                }
                else if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Alt) == System.Windows.Forms.Keys.Alt)
                {
                    step = 10f;
                }
                else
                {
                    step = 1f;
                }
                OpenTK.Vector2 move_vector = InfoBar.ScreenVector;

                // The dominant ScreenVector component picks horizontal or vertical movement, with
                // ties going to vertical.
                if (Math.Abs(move_vector.X) > Math.Abs(move_vector.Y))
                {
                    // Center_X_currpos - Center_X_prevpos < 0 のとき、単位ベクトルは (-1, 0)
                    single = tx;
                    if (move_vector.X < 0)
                    {
                        minus_flg = 1;
                    }
                }
                else
                {
                    // Center_Y_currpos - Center_Y_prevpos < 0 のとき、単位ベクトルは (0, -1)
                    single = y;
                    if (move_vector.Y < 0)
                    {
                        minus_flg = 1;
                    }
                }
                if (Math.Abs(single) >= step)
                {
                    Draw_flag = true;
                    // Snapping: single 7.6 with step 0.5 gives 15 whole steps, 7.5 mm, then 0.0075
                    // in model units.
                    Single mm = (Int32)(single / step);
                    mm *= step;
                    mm /= 1000.0f;
                    int round_idx = InfoBar.Operation - 1;

                    newsize = SelectedObjects[0].GetRoundSize(round_idx);
                    // The sign rule is the reverse of DragAdjustDimension: a negative screen
                    // direction adds to the round size and a positive one subtracts.
                    if (minus_flg != 0)
                    {
                        newsize += mm;
                    }
                    else
                    {
                        newsize -= mm;
                    }
                    // A negative result becomes 0 and skips the neighbour limits.
                    if (newsize < 0)
                    {
                        // Not Negative
                        newsize = 0;
                    }
                    else
                    {
                        // Each corner is limited by its X partner (0 with 1, 2 with 3) against
                        // Size.X and by both corners of the other pair against Size.Z. The checks
                        // run in order and each may only lower newsize. With Size.X 0.1 and round
                        // 1 at 0.03, round 0 can reach at most 0.1 - 0.03 - 0.001 = 0.069.
                        if (round_idx == 0)
                        {
                            if (newsize + SelectedObjects[0].GetRoundSize(1) > SelectedObjects[0].Size.X - x)
                            {
                                newsize = SelectedObjects[0].Size.X - SelectedObjects[0].GetRoundSize(1) - x;
                            }
                            if (newsize + SelectedObjects[0].GetRoundSize(3) > SelectedObjects[0].Size.Z - x)
                            {
                                newsize = SelectedObjects[0].Size.Z - SelectedObjects[0].GetRoundSize(3) - x;
                            }
                            if (newsize + SelectedObjects[0].GetRoundSize(2) > SelectedObjects[0].Size.Z - x)
                            {
                                newsize = SelectedObjects[0].Size.Z - SelectedObjects[0].GetRoundSize(2) - x;
                            }
                        }
                        if (round_idx == 1)
                        {
                            if (newsize + SelectedObjects[0].GetRoundSize(0) > SelectedObjects[0].Size.X - x)
                            {
                                newsize = SelectedObjects[0].Size.X - SelectedObjects[0].GetRoundSize(0) - x;
                            }
                            if (newsize + SelectedObjects[0].GetRoundSize(2) > SelectedObjects[0].Size.Z - x)
                            {
                                newsize = SelectedObjects[0].Size.Z - SelectedObjects[0].GetRoundSize(2) - x;
                            }
                            if (newsize + SelectedObjects[0].GetRoundSize(3) > SelectedObjects[0].Size.Z - x)
                            {
                                newsize = SelectedObjects[0].Size.Z - SelectedObjects[0].GetRoundSize(3) - x;
                            }
                        }
                        if (round_idx == 2)
                        {
                            if (newsize + SelectedObjects[0].GetRoundSize(3) > SelectedObjects[0].Size.X - x)
                            {
                                newsize = SelectedObjects[0].Size.X - SelectedObjects[0].GetRoundSize(3) - x;
                            }
                            if (newsize + SelectedObjects[0].GetRoundSize(1) > SelectedObjects[0].Size.Z - x)
                            {
                                newsize = SelectedObjects[0].Size.Z - SelectedObjects[0].GetRoundSize(1) - x;
                            }
                            if (newsize + SelectedObjects[0].GetRoundSize(0) > SelectedObjects[0].Size.Z - x)
                            {
                                newsize = SelectedObjects[0].Size.Z - SelectedObjects[0].GetRoundSize(0) - x;
                            }
                        }
                        if (round_idx == 3)
                        {
                            if (newsize + SelectedObjects[0].GetRoundSize(2) > SelectedObjects[0].Size.X - x)
                            {
                                newsize = SelectedObjects[0].Size.X - SelectedObjects[0].GetRoundSize(2) - x;
                            }
                            if (newsize + SelectedObjects[0].GetRoundSize(0) > SelectedObjects[0].Size.Z - x)
                            {
                                newsize = SelectedObjects[0].Size.Z - SelectedObjects[0].GetRoundSize(0) - x;
                            }
                            if (newsize + SelectedObjects[0].GetRoundSize(1) > SelectedObjects[0].Size.Z - x)
                            {
                                newsize = SelectedObjects[0].Size.Z - SelectedObjects[0].GetRoundSize(1) - x;
                            }
                        }
                    }
                    // 計算後の寸法[mm]の取得
                    SelectedObjects[0].SetRoundSize(round_idx, newsize);

                    // All four round sizes are read back from the model after SetRoundSize and
                    // shown multiplied by 1000 as millimetres, so 0.069 shows as 69.
                    ret = true;

                    // フォームに寸法[mm]の表示
                    RTB_Round_Size_1.Text = string.Format(Properties.Resources.wfinfmm, SelectedObjects[0].GetRoundSize(0) * 1000);
                    RTB_Round_Size_2.Text = string.Format(Properties.Resources.wfinfmm, SelectedObjects[0].GetRoundSize(1) * 1000);
                    RTB_Round_Size_3.Text = string.Format(Properties.Resources.wfinfmm, SelectedObjects[0].GetRoundSize(2) * 1000);
                    RTB_Round_Size_4.Text = string.Format(Properties.Resources.wfinfmm, SelectedObjects[0].GetRoundSize(3) * 1000);

                    Sld_Round_Size_1.IsEnabled = true;
                    Sld_Round_Size_2.IsEnabled = true;
                    Sld_Round_Size_3.IsEnabled = true;
                    Sld_Round_Size_4.IsEnabled = true;

                    // フォームに寸法[mm]の表示
                    InfoBar.Infomation = string.Format(Properties.Resources.wfinfX, GeometryMath.FloatToMm(newsize));
                }
            }
            return ret;
        }

        // GetSelectionCenter //
        
        private OpenTK.Vector3 GetSelectionCenter(Boolean floor_available = false)
        {
            // Returns the group base location when a selected object is flagged GroupCriteria;
            // otherwise the mean of all selected locations, or zero for an empty selection.
            // Locations (0,0,0) and (2,0,0) average to (1,0,0). With floor_available, each
            // object's SnapVector is added to its location before averaging.
            OpenTK.Vector3 ret = new OpenTK.Vector3();
            // TryGetGroupLocation leaves ret untouched when it returns false, so the sum below
            // starts from zero.
            if (!TryGetGroupLocation(ref ret))
            {
                if (SelectedObjects.Count > 0)
                {
                    foreach (ModelObject MyObj in SelectedObjects)
                    {
                        ret += MyObj.Location;
                        if (floor_available)
                            ret += MyObj.SnapVector; // loation + SnapVector の座標でのcenter
                    }
                    // The sum becomes the mean here; the Count > 0 test above keeps this from
                    // dividing by zero.
                    ret = ret / SelectedObjects.Count;
                }
            }
            return ret;
        }
        // TryGetGroupLocation //
        private Boolean TryGetGroupLocation(ref OpenTK.Vector3 position)
        {
            // Copies the location of the first selected object with GroupCriteria set into
            // position. Returns false, leaving position unchanged, for an empty selection or when
            // no object is flagged.
            if (SelectedObjects.Count == 0)
                return false;
            foreach (ModelObject MyObj in SelectedObjects)
            {
                if (MyObj.GroupCriteria)
                {
                    position = MyObj.Location;
                    return true;
                }
            }
            return false;
        }


        // 対象オブジェクトのサイズと中心座標を算出

        // GetAabbBounds

        private OpenTK.Vector3 GetAabbBounds(ref OpenTK.Vector3 loc)
        {
            // Returns the size of the box enclosing every counted object's AABB_Min and AABB_Max
            // added to its Location, and writes the box centre to loc. An object at (1,0,0) with
            // corners ±0.5 gives size (1,1,1) and loc (1,0,0).
            OpenTK.Vector3 ret = new OpenTK.Vector3();

            if (SelectedObjects == null) { return ret; }
            // ローカル最小・最大でいいから、MinMaxを記録する
            OpenTK.Vector3 Min, Max;

            // Min starts at float.MaxValue and Max at float.MinValue, so the first counted object
            // replaces both. If none is counted, the size overflows to negative infinity and loc
            // comes out as zero.
            Min.X = Min.Y = Min.Z = float.MaxValue;
            Max.X = Max.Y = Max.Z = float.MinValue;

            // グループないもののAABB

            OpenTK.Vector3 temp_min_p;
            temp_min_p = new OpenTK.Vector3();
            foreach (ModelObject MyObj in SelectedObjects)
            {

                // Objects whose ModelType value is above 7 are left out of the box.
                if ((int)MyObj.ModelType > 7)
                {
                    continue;
                }
                
                // Location plus the stored local minimum gives the world minimum corner; the same
                // variable is reused below for the maximum corner.
                temp_min_p = MyObj.Location + MyObj.AABB_Min;

                if (Min.X > temp_min_p.X)
                {
                    Min.X = temp_min_p.X;
                }
                if (Min.Y > temp_min_p.Y)
                {
                    Min.Y = temp_min_p.Y;
                }
                if (Min.Z > temp_min_p.Z)
                {
                    Min.Z = temp_min_p.Z;
                }

                // AABBの最大値
                temp_min_p = MyObj.Location + MyObj.AABB_Max;

                if (Max.X < temp_min_p.X)
                {
                    Max.X = temp_min_p.X;
                }
                if (Max.Y < temp_min_p.Y)
                {
                    Max.Y = temp_min_p.Y;
                }
                if (Max.Z < temp_min_p.Z)
                {
                    Max.Z = temp_min_p.Z;
                }
            }

            // Size is the extent per axis and loc the midpoint: Min (0,0,0) and Max (2,4,6) give
            // size (2,4,6) and loc (1,2,3).
            ret = Max - Min;
            loc = (Min + Max) / 2;
            return ret;
        }


        // GetWorldBounds

        private OpenTK.Vector3 GetWorldBounds(ref OpenTK.Vector3 loc)
        {

            // Same box computation as GetAabbBounds, but built from each object's world vertex
            // extremes per axis and over every selected object, with no model-type filter. Empty
            // input gives the same infinite size and zero centre.
            OpenTK.Vector3 ret = new OpenTK.Vector3();

            if (SelectedObjects == null) { return ret; }
            OpenTK.Vector3 Min, Max;

            Min.X = Min.Y = Min.Z = float.MaxValue;
            Max.X = Max.Y = Max.Z = float.MinValue;

            OpenTK.Vector3 temp_min_p;
            foreach (ModelObject MyObj in SelectedObjects)
            {
                temp_min_p = new OpenTK.Vector3();
                // Only the component matching the queried axis is used from each returned vector:
                // X from the eAxisX query, Y from eAxisY, Z from eAxisZ.
                temp_min_p = MyObj.GetWorldVertexMin(AxisType.eAxisX);
                if (Min.X > temp_min_p.X) { Min.X = temp_min_p.X; }
                temp_min_p = MyObj.GetWorldVertexMin(AxisType.eAxisY);
                if (Min.Y > temp_min_p.Y) { Min.Y = temp_min_p.Y; }
                temp_min_p = MyObj.GetWorldVertexMin(AxisType.eAxisZ);
                if (Min.Z > temp_min_p.Z) { Min.Z = temp_min_p.Z; }
                temp_min_p = MyObj.GetWorldVertexMax(AxisType.eAxisX);
                if (Max.X < temp_min_p.X) { Max.X = temp_min_p.X; }
                temp_min_p = MyObj.GetWorldVertexMax(AxisType.eAxisY);
                if (Max.Y < temp_min_p.Y) { Max.Y = temp_min_p.Y; }
                temp_min_p = MyObj.GetWorldVertexMax(AxisType.eAxisZ);
                if (Max.Z < temp_min_p.Z) { Max.Z = temp_min_p.Z; }
            }

            ret = Max - Min;
            loc = (Min + Max) / 2;
            return ret;
        }
        /// <summary>
        /// Asks for confirmation showing the selection count, then removes each selected object
        /// from the scene and CutControlArray, clears the selection, redraws, shows a delete
        /// balloon and pushes a history state. Does nothing when the selection is empty or the
        /// dialog returns anything but OK.
        /// </summary>
        private void OnDeleteClick(object sender, RoutedEventArgs e)
        {
            if (SelectedObjects.Count <= 0)
                return;
            String m_delobjmess = string.Format(Properties.Resources.mainmsgrbnButtonEditDelete, SelectedObjects.Count);

            if (ShowConfirmDialog(m_delobjmess, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                // The centre is taken before removal, because once the selection is cleared
                // GetSelectionCenter would return zero.
                OpenTK.Vector3 sfc_loc = GetSelectionCenter(false);
                // Only the scene and CutControlArray lists change in this loop. SelectedObjects keeps its
                // length until it is cleared afterwards.
                for (int i = 0; i < SelectedObjects.Count; i++)
                {
                    SceneObjects.Remove(SelectedObjects[i]);
                    // The aggregate list is rebuilt after each removal, so it is refreshed once
                    // per deleted object.
                    CutControlArray.Delete(SelectedObjects[i]);
                    // フォルダーを再度描画し直す
                    CutControlArray.RefreshAggregateList(SceneObjects);
                }

                // Cleared only after the loop, so the indexes used inside it stay valid for the
                // whole pass.
                SelectedObjects.Clear();

                
                // 座標系を表示
                ClipCoordinateAxes(true);

                // Redrawn with the deleted objects already gone from SceneObjects.
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                ShowBalloon(BalloonType.typeDelete, sfc_loc, "");

                // Called last, after the scene list and selection have been updated and the scene
                // redrawn.
                PushHistoryState(false);

            }
        }

        /// <summary>
        /// Shows a WPF message box with the confirmation caption from resources and returns the
        /// chosen button; OnDeleteClick proceeds only on OK.
        /// </summary>
        private MessageBoxResult ShowConfirmDialog(String msg, MessageBoxButton MyButton, MessageBoxImage messageBoxImage)
        {

            String caption = Properties.Resources.mainmsgTtlConf;
            return System.Windows.MessageBox.Show(msg, caption, MyButton, messageBoxImage);
        }
    }
}
