/*
 * Handles the main window's ribbon, layer-list, help, undo and drag-and-drop events. It resets the
 * rotation of selected objects while keeping a chosen anchor fixed, rotates the 2D camera, and
 * applies object, line, screw, picture and layer colors. It also fills numeric boxes from a
 * calculator, builds the cost aggregation list, toggles the no-aggregate flag and switches the
 * background. Most handlers share SelectedObjects, SceneObjects, SceneCamera and the color gallery
 * fields. They usually change the models first, call PushHistoryState(false) when something
 * changed, and then call RenderScene to redraw the screen.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Fluent;
using OpenTK;

namespace telvoVia {
    public partial class MainWindow : RibbonWindow {

        //--------------------------------------
        // [2D図]タブ＞[回転]＞[回転]リボンをクリック
        //---------------------------------------
        private void OnRotateObjectsClick( object sender, RoutedEventArgs e ) {
            // l_mat is reused: it is first built from the object's current orientation and later
            // from the reset orientation. l_pt holds the anchor offset in object space, and
            // l_rotate holds that offset as it lies under the current orientation.
            Matrix4d l_mat;
            Vector3d l_pt = new Vector3d();
            Vector3d l_rotate = new Vector3d();

            //----配置回転処理
            foreach( ModelObject l_obj1 in SelectedObjects ) {

                ModelType model_type = ModelType.eModelTypeLumber;

                // Both vectors are reset for each object. An object that skips the adjustment
                // block below therefore keeps them at zero, and the later location update becomes
                // Location + 0 - 0, leaving it unmoved.
                l_pt = new Vector3d();
                l_rotate = new Vector3d();

                // 合成形状の場合は元の種類で判定する
                BooleanObject blob = l_obj1 as BooleanObject;
                // For a BooleanObject, the type it was built from decides both the exclusion test
                // and the target orientation. A composite made from a round board is therefore
                // reset like a round board.
                if( blob == null ) {
                    model_type = l_obj1.ModelType;

                } else {
                    model_type = blob.OriginalModelType;
                }

                // 寸法線・分度器・ねじは位置調整の対象外としています
                if( model_type != ModelType.eModelTypeDimension &&
                    model_type != ModelType.eModelTypeProtractor &&
                    model_type != ModelType.eModelTypeScrew &&
                    l_obj1.ModelType != ModelType.eModelTypePolygon &&
                    InfoBar.ManiLocate != 1 ) {

                    // 左下奥 中心 右下前 位置調整

                    if( InfoBar.ManiLocate == 0 ) {
                        // Dimensions, protractors and screws (by effective type) and polygons (by
                        // their own ModelType) skip this block. ManiLocate picks the anchor that
                        // stays fixed: 0 places it at +Size.Z/2 on the local Z axis and 2 at
                        // -Size.Z/2. With 1, both this block and the later move are skipped, so
                        // the object turns about its Location.
                        l_pt.Z = l_obj1.Size.Z / 2.0;
                    }

                    if( InfoBar.ManiLocate == 2 ) {
                        l_pt.Z = -( l_obj1.Size.Z ) / 2.0;
                    }

                    // まず現在の回転を打ち消す回転行列を作る
                    l_mat = Matrix4d.CreateFromQuaternion( new OpenTK.Quaterniond(
                        l_obj1.Quaternion.X, l_obj1.Quaternion.Y, l_obj1.Quaternion.Z, l_obj1.Quaternion.W ) );

                    // 回転を打ち消して X Y Z を移動した場合の移動ベクトルを作る
                    l_rotate = Vector3d.Transform( l_pt, l_mat );
                }


                //---------モデルを回転を  0 * 0 * 0 にする

                if( model_type == ModelType.eModelTypeRoundBoard ) {
                    //------X軸を90回転
                    Vector3 l_pt_up = new Vector3( 1.0f, 0.0f, 0.0f );
                    // Round boards are reset to a quarter turn (PiOver2) about +X and pictures to
                    // a quarter turn about -Y, not to identity. Every other type gets the identity
                    // quaternion (0,0,0,1).
                    l_obj1.Quaternion = Quaternion.FromAxisAngle( l_pt_up, MathHelper.PiOver2 );

                } else if( model_type == ModelType.eModelTypePicture ) {
                    //------Y軸を90回転
                    Vector3 l_pt_up = new Vector3( 0.0f, -1.0f, 0.0f );
                    l_obj1.Quaternion = Quaternion.FromAxisAngle( l_pt_up, MathHelper.PiOver2 );

                } else {
                    l_obj1.Quaternion = new Quaternion( 0.0f, 0.0f, 0.0f, 1.0f );
                }


                // 変位を 0 0 0 にする
                if( InfoBar.ManiLocate != 1 ) {

                    // 変位を打ち消したことになる位置まで移動する回転行列を作る
                    l_mat = Matrix4d.CreateFromQuaternion( new OpenTK.Quaterniond(
                        l_obj1.Quaternion.X, l_obj1.Quaternion.Y, l_obj1.Quaternion.Z, l_obj1.Quaternion.W ) );

                    // ベクトルを反映させて変位を打ち消した場合の移動ベクトルを作る
                    l_pt = Vector3d.Transform( l_pt, l_mat );

                    // 余分に必要となった移動分を取り除く移動ベクトルを作っておく
                    // 現在地 + 回転を打ち消したために必要になった移動量 - 左下奥 中心 右下前 まで移動する移動量
                    Vector3 l_move_pos = new Vector3();
                    // The new Location is the old Location plus the anchor offset under the old
                    // orientation, minus the offset under the new one, so the anchor keeps its
                    // world position. Example: Size.Z = 100 and ManiLocate 0 give l_pt = (0,0,50).
                    // An old orientation of 180° about Y gives l_rotate = (0,0,-50). After the
                    // reset to identity l_pt stays (0,0,50), so Location moves by (0,0,-100) and
                    // the anchor stays at old Location + (0,0,-50).
                    l_move_pos.X = (float)( l_obj1.Location.X + l_rotate.X - l_pt.X );
                    l_move_pos.Y = (float)( l_obj1.Location.Y + l_rotate.Y - l_pt.Y );
                    l_move_pos.Z = (float)( l_obj1.Location.Z + l_rotate.Z - l_pt.Z );
                    // The sum is computed in double and narrowed to float because Location is a
                    // Vector3.
                    l_obj1.Location = l_move_pos;
                }

            }

            // One history entry is pushed after the whole selection is processed, even when
            // nothing was selected; the wind sound and a screen render follow.
            PushHistoryState( false );

            SoundPlayer2.Play( SoundType.SoundTypeWind );

            RenderScene( RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false );
        }

        //--------------------------------------
        // [2D図]タブ＞[回転]＞[左回転]リボンをクリック
        //---------------------------------------
        private void OnRotateCcwClick( object sender, RoutedEventArgs e ) {
            // A new SceneCamera is built from the current one, rotated counter-clockwise in ortho
            // view, and handed to ApplyCamera, which puts it into effect.
            SceneCamera l_cam = new SceneCamera( SceneCamera );

            l_cam.OrthoRotCCW();

            ApplyCamera( l_cam );
        }

        //--------------------------------------
        // [2D図]タブ＞[回転]＞[右回転]リボンをクリック
        //---------------------------------------
        private void OnRotateCwClick( object sender, RoutedEventArgs e ) {
            // Same as the counter-clockwise handler, but OrthoRotCW turns the view the other way.
            SceneCamera l_cam = new SceneCamera( SceneCamera );

            l_cam.OrthoRotCW();

            ApplyCamera( l_cam );

        }

        //-----------------------------------------------
        //      [2D図]タブ＞[色]　現在の色を適用
        //-----------------------------------------------
        private void OnApplyObjectColorClick( object sender, RoutedEventArgs e ) {
            ApplyObjectColor();
        }

        //-----------------------------------------------
        //      [2D図]タブ＞[色]＞[標準色]をクリック
        //-----------------------------------------------
        private void OnDefaultObjectColorClick( object sender, RoutedEventArgs e ) {
            // ApplyObjectColor reads m_ObjectColorGallary.ObjectColor, so the fixed standard color
            // must be stored there before the call.
            m_ObjectColorGallary.ObjectColor = Color.FromRgb( 255, 255, 204 );
            ApplyObjectColor();
        }

        //-----------------------------------------------
        //      [2D図]タブ＞[色]＞[現在設定色]をクリック
        //-----------------------------------------------
        private void OnApplySelectedObjectColorClick( object sender, RoutedEventArgs e ) {
            // Copies the gallery's SelectedColor into ObjectColor, the value that ApplyObjectColor
            // actually applies.
            m_ObjectColorGallary.ObjectColor = m_ObjectColorGallary.SelectedColor;
            ApplyObjectColor();
        }

        //-----------------------------------------------
        //　　　[2D図]タブ＞[色]　選択した色を適用する
        //------------------------------------------------
        private void OnObjectColorGallerySelectionChanged(object sender, SelectionChangedEventArgs e) {
            // A negative SelectedIndex means the selection was cleared, and nothing is applied.
            // Only a Rectangle swatch is read, and its alpha is dropped because the color is
            // rebuilt with Color.FromRgb.
            Gallery l_GallaryColor = sender as Gallery;
            if (l_GallaryColor != null){
                if (l_GallaryColor.SelectedIndex >= 0){
                    Rectangle l_RectSelected = l_GallaryColor.SelectedItem as Rectangle;
                    if (l_RectSelected != null) {
                        // The direct cast requires the swatch Fill to be a SolidColorBrush; any
                        // other brush type throws InvalidCastException.
                        SolidColorBrush l_brush = (SolidColorBrush)l_RectSelected.Fill;

                        m_ObjectColorGallary.ObjectColor = Color.FromRgb(
                            (l_brush.Color).R, (l_brush.Color).G, (l_brush.Color).B);

                        ApplyObjectColor();
                    }
                }
            }
        }

        //-----------------------------------------------
        //　　　[2D図]タブ＞[色] [色調整]を実行
        //-----------------------------------------------
        private void OnObjectColorDialogClick(object sender, RoutedEventArgs e) {

            // The color is applied only when ShowColorDialog returns true; ApplyObjectColor then
            // reads the gallery's ObjectColor.
            if (m_ObjectColorGallary.ShowColorDialog(sender, e))
                ApplyObjectColor();
        }

        //-----------------------------
        //     色を一般部材に適用
        //-----------------------------

        void ApplyObjectColor() {

            // The three ribbon preview swatches are updated before the selection check, so they
            // show the new color even when nothing is selected and the method returns early.
            Color l_ColorSelected = m_ObjectColorGallary.ObjectColor;

            // SolidColorBrush の生成
            colorMainViewLumberSelectedFore1.Fill = new SolidColorBrush( Color.FromRgb( l_ColorSelected.R,
                l_ColorSelected.G, l_ColorSelected.B ) );
            colorMainViewLumberSelectedColor1.Fill = new SolidColorBrush( Color.FromRgb( l_ColorSelected.R,
                l_ColorSelected.G, l_ColorSelected.B ) );
            colorMainViewPictureSelectedColor1.Fill = new SolidColorBrush( Color.FromRgb( l_ColorSelected.R,
                l_ColorSelected.G, l_ColorSelected.B ) );

            // 形状に設定する色を作っておく
            OpenTK.Graphics.Color4 l_ColorSelected2 = new OpenTK.Graphics.Color4( l_ColorSelected.R / 255.0f,
                                                        l_ColorSelected.G / 255.0f, l_ColorSelected.B / 255.0f, 1.0f );

            // The color bytes above are scaled to OpenTK's 0..1 range with alpha fixed at 1 (e.g.
            // 204 / 255 = 0.8). An empty selection stops here, with no history entry and no
            // render.
            if ( SelectedObjects.Count == 0 ) {
                return;
            }

            // リストの全要素に色を設定
            foreach ( ModelObject l_obj1 in SelectedObjects ) {
                l_obj1.Diffuse = l_ColorSelected2;
                // Each object gets the diffuse color and is deselected. The list is cleared after
                // the loop, so applying again needs a new selection.
                l_obj1.Selected = false;

                if (l_obj1.ModelType == ModelType.eModelTypePicture) {
                    // The cast relies on every object of eModelTypePicture being a Picture. Its
                    // BackColor takes the alpha of the WPF color, unlike Diffuse, whose alpha is
                    // always 1.
                    Picture l_pc = (Picture)l_obj1;

                    // 長方形の塗りつぶし用色を描画する色にも適用しておく
                    l_pc.BackColor = System.Drawing.Color.FromArgb(
                        l_ColorSelected.A, l_ColorSelected.R, l_ColorSelected.G, l_ColorSelected.B);

                    l_pc.TextureChange = true;  // テクスチャの再描画
                }
            }

            // The selection is emptied before OnLumberChanged(true), the history push and the
            // render, so those steps see no selected objects.
            SelectedObjects.Clear();

            // 選択色が適用された一般部材が変更されたことを通知
            OnLumberChanged( true );

            PushHistoryState( false );

            // シーンを更新
            RenderScene( RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false );

        }


        //--------------------------------------
        // [2D図]タブ＞[色]＞線メニュー(コメント)をクリック
        // [2D図]タブ＞[色]＞線メニュー(ねじ）をクリック
        //---------------------------------------
        private void OnResetLineAndScrewColorClick( object sender, RoutedEventArgs e ) {

            // The menu item's name chooses the target: the comment default item resets the line
            // gallery, and any other sender resets the screw gallery. Both get the same fixed RGB
            // value and go through ApplyLineAndScrewColor.
            Fluent.MenuItem l_mnuItem = sender as Fluent.MenuItem;

            if( l_mnuItem.Name == "noAppend_mainViewCommentDef" ) {
                m_LineColorGallary.ObjectColor = System.Windows.Media.Color.FromRgb( 51, 51, 51 );
                ApplyLineAndScrewColor( m_LineColorGallary.ObjectColor );

            } else {
                m_ScrewColorGallary.ObjectColor = System.Windows.Media.Color.FromRgb( 51, 51, 51 );
                ApplyLineAndScrewColor( m_ScrewColorGallary.ObjectColor );
            }

        }


        //--------------------------------------
        // [2D図]タブ＞[色]＞線メニュー(コメント)をクリック
        // [2D図]タブ＞[色]＞線メニュー(ねじ）をクリック
        //---------------------------------------
        private void OnApplySelectedLineAndScrewColorClick( object sender, RoutedEventArgs e ) {

            Fluent.MenuItem l_mnuItem = sender as Fluent.MenuItem;

            // The comment "current color" item reuses the line gallery's SelectedColor, and any
            // other sender reuses the screw gallery's. The chosen color becomes that gallery's
            // ObjectColor before it is applied.
            if( l_mnuItem.Name == "noAppend_mainViewCommentNow" ) {
                m_LineColorGallary.ObjectColor = m_LineColorGallary.SelectedColor;
                ApplyLineAndScrewColor( m_LineColorGallary.ObjectColor );

            } else {
                m_ScrewColorGallary.ObjectColor = m_ScrewColorGallary.SelectedColor;
                ApplyLineAndScrewColor( m_ScrewColorGallary.ObjectColor );
            }



        }


        //-----------------------------------------------
        // [2D図]タブ＞[色]＞[線メニュー](コメント、寸法線、分度器)
        //      ＞[線メニュー1](コメント、寸法線、分度器)
        // [2D図]タブ＞[色]＞[線メニュー](ねじ)
        //      ＞[線メニュー1](ねじ)
        //-----------------------------------------------
        private void OnLineColorGallerySelectionChanged(object sender, SelectionChangedEventArgs e) {

            // The gallery's Name routes the swatch color. The three line galleries go to the line
            // color, and the three screw galleries to the screw color. The dimension-font
            // galleries go to the selected layer's color, and the picture-fore galleries to
            // picture text color. Any other name applies nothing.
            Gallery l_Gallary = sender as Gallery;

            if (l_Gallary != null) {
                if (l_Gallary.SelectedIndex >= 0) {

                    Rectangle l_RectSelected = l_Gallary.SelectedItem as Rectangle;
                    if (l_RectSelected != null) {
                        SolidColorBrush l_brush = (SolidColorBrush)l_RectSelected.Fill;

                        // 選択したギャラリー名と、線・ねじメニューギャラリー名が一致した場合

                        if (l_Gallary.Name == "mainViewLineMnuGallaryDimension" ||
                            l_Gallary.Name == "mainViewLineMnuGallaryProtractor" ||
                            l_Gallary.Name == "mainViewLineMnuGallaryComment") {

                            m_LineColorGallary.ObjectColor = Color.FromRgb(
                            (l_brush.Color).R, (l_brush.Color).G, (l_brush.Color).B);

                            ApplyLineAndScrewColor( m_LineColorGallary.ObjectColor );

                        } else if (l_Gallary.Name == "mainViewScrewLineMnuGallaryScrew1" ||
                            l_Gallary.Name == "mainViewScrewLineMnuGallaryScrew2" ||
                            l_Gallary.Name == "mainViewScrewLineMnuGallaryScrew3") {

                            m_ScrewColorGallary.ObjectColor = Color.FromRgb(
                                (l_brush.Color).R, (l_brush.Color).G, (l_brush.Color).B);

                            ApplyLineAndScrewColor( m_ScrewColorGallary.ObjectColor );

                        }


                        else if (l_Gallary.Name == "mainViewDimensionFontGallaryDimFont1" ||
                            l_Gallary.Name == "mainViewDimensionFontGallaryDimFont2" ||
                            l_Gallary.Name == "mainViewDimensionFontGallaryDimFont3") {

                            // The dimension-font galleries store the color in no gallery field.
                            // Their color goes straight to ApplyLayerColor, which recolors the row
                            // selected in LayerListBox.
                            ApplyLayerColor(Color.FromRgb(
                                (l_brush.Color).R, (l_brush.Color).G, (l_brush.Color).B));

                        }else if (l_Gallary.Name == "mainViewPictureForeGallaryPicForeColor1" ||
                            l_Gallary.Name == "mainViewPictureForeGallaryPicForeColor2" ||
                            l_Gallary.Name == "mainViewPictureForeGallaryPicForeColor3") {
                            m_PictureForeColorGallary.ObjectColor = Color.FromRgb(
                                (l_brush.Color).R, (l_brush.Color).G, (l_brush.Color).B);

                            ApplyPictureForeColor(m_PictureForeColorGallary.ObjectColor);
                        }

                    }
                }

            }
        }

         //--------------------------------------
        // [2D図]タブ＞[色]＞[線メニュー]＞[色調整]をクリック
        //---------------------------------------
        private void OnLineAndScrewColorDialogClick( object sender, RoutedEventArgs e ) {

            // Each dialog item opens its own gallery's color dialog and applies only when it
            // returns true; names matching none of the three items do nothing.
            Fluent.MenuItem l_mnuItem = sender as Fluent.MenuItem;

            if( l_mnuItem.Name == "noAppend_mainViewDimensionFontChange" ) {
                if (m_LineColorGallary.ShowColorDialog(sender, e))
                    ApplyLineAndScrewColor( m_LineColorGallary.ObjectColor );

            } else if (l_mnuItem.Name == "noAppend_mainViewScrewFontChange") {
                if (m_ScrewColorGallary.ShowColorDialog(sender, e))
                    ApplyLineAndScrewColor( m_ScrewColorGallary.ObjectColor );

            } else if (l_mnuItem.Name == "noAppend_mainViewPictureForeColorChange"){
                if (m_PictureForeColorGallary.ShowColorDialog(sender, e))
                    ApplyPictureForeColor(m_PictureForeColorGallary.ObjectColor);
            }


        }
        //--------------------------------------
        // [フォルダ制御]＞[フォルダの色]を変更する
        //---------------------------------------
        void OnLayerFolderColorClick( object sender, RoutedEventArgs e ) {

            // Only a LayerListItem sender is handled. ApplyLayerColor gives the chosen folder
            // color to whichever item LayerListBox has selected.
            LayerListItem layerListItem = sender as LayerListItem;

            if( layerListItem != null ) {
                if( layerListItem.FolderColorGallary.ShowColorDialog(sender, e) )
                    ApplyLayerColor( layerListItem.FolderColorGallary.ObjectColor );
            }
        }

        /// <summary>
        /// レイヤリストアイテム内でイベントが発生した場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLayerItemEvent( object sender, EventArgs e ) {

            // Any event raised inside a layer list item selects that item's row, so later layer
            // operations such as ApplyLayerColor act on it.
            SelectLayerFromVisual( sender );
        }

        /// <summary>
        /// ビジュアルツリーを遡り、該当するレイヤリストアイテムを選択する
        /// </summary>
        /// <param name="sender"></param>
        void SelectLayerFromVisual( object sender ) {

            // ビジュアルツリーを基点まで遡りレイヤリストアイテムに到達するのを目指す
            DependencyObject l_target = (DependencyObject)sender;

            // The cast above requires sender to be a DependencyObject. If sender is itself a
            // LayerListItem the loop is skipped; otherwise parents are followed until one is found
            // or GetParent returns null at the tree root.
            LayerListItem l_my_item = l_target as LayerListItem;

            while( l_target != null && l_my_item == null ) {

                l_target = VisualTreeHelper.GetParent( l_target );

                l_my_item = l_target as LayerListItem;

                if( l_my_item != null ) {
                    break;
                }
            }

            // レイヤリストアイテムに到達している場合
            if( l_my_item != null ) {
                var items = LayerListBox.Items;

                // The row index is found by a linear scan that compares each item with Equals. The
                // first match is selected, and nothing changes when the item is not in the list.
                for( int i = 0; i < items.Count; ++i ) {

                    LayerListItem item = LayerListBox.Items[i] as LayerListItem;

                    // ListBox上のクラスオブジェクトと一緒かどうかチェック
                    if( item != null && item.Equals( l_my_item ) ) {

                        LayerListBox.SelectedIndex = i;     // 合致した場合は選択状態にしておく

                        break;
                    }
                }
            }
        }

        private void ApplyPictureForeColor(Color l_Clr){
            bool l_b_change = false;

            // A null SelectedObjects ends the method before the preview swatch or the gallery is
            // touched.
            if (SelectedObjects == null){
                return;
            }

            // 図面の塗りつぶし色数値を変更
            picColor.Fill = new SolidColorBrush(Color.FromRgb(l_Clr.R, l_Clr.G, l_Clr.B));

            // The color is recorded as the picture gallery's SelectedColor as well as shown on the
            // picColor swatch.
            m_PictureForeColorGallary.SelectedColor = l_Clr;

            // 色が変更されていれば更新が必要になる
            foreach (ModelObject l_obj1 in SelectedObjects){
                // Pictures whose ForeColor already equals the new ARGB value are skipped, so only
                // real changes set TextureChange and l_b_change. History is pushed only when at
                // least one picture changed, while the render always runs.
                if (l_obj1.ModelType == ModelType.eModelTypePicture){
                    Picture l_pc = (Picture)l_obj1;
                    if ( l_pc.ForeColor == System.Drawing.Color.FromArgb(l_Clr.A, l_Clr.R, l_Clr.G, l_Clr.B) ) {
                        continue;
                    }

                    // 色を変更
                    l_pc.ForeColor = System.Drawing.Color.FromArgb(l_Clr.A, l_Clr.R, l_Clr.G, l_Clr.B);
                    l_pc.TextureChange = true;  // テクスチャを変更

                    l_b_change = true;
                }
            }

            // 装飾画像の色が変更された場合
            if ( l_b_change ) {
                PushHistoryState( false );
            }

            // シーンを更新
            RenderScene( RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false );
        }

        /// <summary>
        /// Sets LineColor on the selected comments, dimensions, protractors and screws; the screw
        /// and line menus share this method and differ only in the color passed.
        /// </summary>
        private void ApplyLineAndScrewColor(Color l_Clr) {

            if (SelectedObjects == null) {
                return;
            }

            // The line gallery's swatch (buttonLineColor) is what Apply gives the selected
            // dimensions and comments.
            m_LineColorGallary.SelectedColor = l_Clr;

            bool l_b_change = false;

            try {
                // リストの全要素に色を設定
                foreach (ModelObject l_obj1 in SelectedObjects) {

                    // Each object is tested against the four types independently, and every match
                    // sets LineColor as a 0..1 Color4 with alpha 1. For example, the default RGB
                    // 51 becomes 0.2.
                    CommentModel l_obj2 = l_obj1 as CommentModel;
                    _2xDimension l_obj3 = l_obj1 as _2xDimension;
                    _2xProtractor l_obj4 = l_obj1 as _2xProtractor;
                    DimensionedScrew l_obj5 = l_obj1 as DimensionedScrew;

                    // The four ribbon swatches are refreshed inside the loop, so with an empty
                    // selection they keep their previous fill.
                    noAppend_mainViewCommentLine.Fill = new SolidColorBrush(Color.FromRgb(l_Clr.R, l_Clr.G, l_Clr.B));
                    noAppend_mainViewDimensionLineColor.Fill = new SolidColorBrush(Color.FromRgb(l_Clr.R, l_Clr.G, l_Clr.B));
                    noAppend_mainViewProtractorLineColor.Fill = new SolidColorBrush(Color.FromRgb(l_Clr.R, l_Clr.G, l_Clr.B));
                    noAppend_mainViewScrewLineColor.Fill = new SolidColorBrush(Color.FromRgb(l_Clr.R, l_Clr.G, l_Clr.B));

                    if (l_obj3 != null) {
                        l_obj3.LineColor = new OpenTK.Graphics.Color4(l_Clr.R / 255.0f, l_Clr.G / 255.0f, l_Clr.B / 255f, 1.0f);
                        l_b_change = true;
                    }

                    if (l_obj4 != null) {
                        l_obj4.LineColor = new OpenTK.Graphics.Color4(l_Clr.R / 255.0f, l_Clr.G / 255.0f, l_Clr.B / 255f, 1.0f);
                        l_b_change = true;
                    }

                    if (l_obj2 != null) {
                        l_obj2.LineColor = new OpenTK.Graphics.Color4(l_Clr.R / 255.0f, l_Clr.G / 255.0f, l_Clr.B / 255f, 1.0f);
                        l_b_change = true;
                    }

                    if (l_obj5 != null) {
                        l_obj5.LineColor = new OpenTK.Graphics.Color4(l_Clr.R / 255.0f, l_Clr.G / 255.0f, l_Clr.B / 255f, 1.0f);
                        l_b_change = true;
                    }

                }
            } finally{
                // The finally block makes the history push (only when some LineColor was set) and
                // the render run even if the loop throws.
                if (l_b_change){
                    PushHistoryState( false );
                }

                RenderScene( RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false );
            }

        }
        //------------------ フォルダの色を変更 --------------------
        private void ApplyLayerColor( Color l_Clr ) {
            // Only the row selected in LayerListBox is recolored; with no selection the method
            // does nothing.
            LayerListItem layerListItem = LayerListBox.SelectedItem as LayerListItem;

            if( layerListItem != null ) {

                // WPFの色クラスを作っておく フォルダのプロパティを設定
                SolidColorBrush brush = new SolidColorBrush( Color.FromRgb( l_Clr.R, l_Clr.G, l_Clr.B ) );
                layerListItem.LayerColor = brush;

                // レイヤーカラー変更の通知
                CutControlArray.LayerColorChange();
                // 色を取り込んだ形状をシーンに反映
                RenderScene( RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false );

                // After the LayerColor brush is set, CutControlArray is notified, the scene is
                // redrawn and OnSceneEdited is called. No history entry is pushed here.
                OnSceneEdited();
            }
        }

/// <summary>
/// Opens a modal calculator beside the clicked calc button and writes its result into the matching
/// ribbon text box.
/// </summary>
private void OnOpenNumericInputClick( object sender, RoutedEventArgs e ) {

    Fluent.Button l_mnuButton = sender as Fluent.Button;

    System.Windows.Controls.TextBox l_TextBox = null;
    KeyEventHandler l_keyEventHandler = null;

    string l_title = "";

    // Each button name selects the text box to fill, the label text used as the window title, and
    // the KeyDown handler that commits that box. The checks are separate ifs, so an unmatched name
    // leaves l_TextBox null.
    if (l_mnuButton.Name == "ribbon_mainViewScaleCalc1") {
        l_TextBox = setScaleTextBox;
        l_keyEventHandler = OnLocationBoxKeyDown;

        l_title = setScaleLabel.Content.ToString();

    }

    if (l_mnuButton.Name == "ribbon_mainViewScaleCalc2") {
        l_TextBox = setScaleXTextBox;
        l_keyEventHandler = OnLocationBoxKeyDown;

        l_title = setScaleXLabel.Content.ToString();
    }

    if (l_mnuButton.Name == "ribbon_mainViewScaleCalc3") {
        l_TextBox = setScaleYTextBox;
        l_keyEventHandler = OnLocationBoxKeyDown;

        l_title = setScaleYLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewCommentCalc1" ) {
        l_TextBox = commentOffsetXTextBox;
        l_keyEventHandler = OnAabbBoxKeyDown;

        l_title = commentOffsetXLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewCommentCalc2" ) {
        l_TextBox = commentOffsetYTextBox;
        l_keyEventHandler = OnAabbBoxKeyDown;

        l_title = commentOffsetYLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewCommentCalc3" ) {
        l_TextBox = commentTextSizeTextBox;
        l_keyEventHandler = OnAabbBoxKeyDown;

        l_title = commentTextSizeLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewProtractorCalc1" ) {
        l_TextBox = protractorPositionXTextBox;
        l_keyEventHandler = OnLengthBoxKeyDown;

        l_title = protractorPositionXLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewProtractorCalc2" ) {
        l_TextBox = protractorPositionYTextBox;
        l_keyEventHandler = OnLengthBoxKeyDown;

        l_title = protractorPositionYLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewProtractorCalc3" ) {
        l_TextBox = protractorPositionZTextBox;
        l_keyEventHandler = OnLengthBoxKeyDown;

        l_title = protractorPositionZLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewProtractorCalc4" ) {
        l_TextBox = protractorPositionAXTextBox;
        l_keyEventHandler = OnLengthBoxKeyDown;

        l_title = protractorPositionAXLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewProtractorCalc5" ) {
        l_TextBox = protractorPositionAYTextBox;
        l_keyEventHandler = OnAngleBoxKeyDown;

        l_title = protractorPositionAYLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewProtractorCalc6" ) {
        l_TextBox = protractorPositionAZTextBox;
        l_keyEventHandler = OnAngleBoxKeyDown;

        l_title = protractorPositionAZLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewPictureCalc1" ) {
        l_TextBox = pictureSizeXTextBox;
        l_keyEventHandler = OnAngleBoxKeyDown;

        l_title = picSizeXLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewPictureCalc2" ) {
        l_TextBox = pictureSizeYTextBox;
        l_keyEventHandler = OnAngleBoxKeyDown;

        l_title = picSizeYLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewPictureCalc3" ) {
        l_TextBox = picAngleTextBox;
        l_keyEventHandler = OnValueBoxKeyDown;

        l_title = picAngleLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewPictureCalc4" ) {
        l_TextBox = pictureTimeTextBox;
        l_keyEventHandler = OnValueBoxKeyDown;

        l_title = picTimeLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewPictureCalc5" ) {
        l_TextBox = picLengtTextBox;
        l_keyEventHandler = OnValueBoxKeyDown;

        l_title = picLengtLabel.Content.ToString();
    }

    if( l_mnuButton.Name == "ribbon_mainViewPictureCalc6" ) {
        l_TextBox = picHeightTextBox;
        l_keyEventHandler = OnValueBoxKeyDown;

        l_title = picHeightLabel.Content.ToString();
    }

    // 現在の値
    float valNow = 0.0f;
    // The box's current text is parsed into valNow, which starts at 0 and becomes the calculator's
    // initial display.
    GeometryMath.GetText2Float( l_TextBox.Text, ref valNow );

    // ボタンの左上座標を獲得
    // 電卓ウィンドウの右上をボタンの右下に合わせる
    Point ptOpen = l_mnuButton.PointToScreen( new Point( 0 ,0) );
    // PointToScreen returns device pixels, and dividing by m_dpiScale converts them to WPF units.
    // Example: (1500,300) at scale 1.5 becomes (1000,200). A 60×40 button then gives a
    // bottom-right of (1060,240).
    ptOpen.X = ptOpen.X / m_dpiScale.X;
    ptOpen.Y = ptOpen.Y / m_dpiScale.Y;

   // ボタンの右下を計算
    ptOpen.X = ptOpen.X + l_mnuButton.Width ;
    ptOpen.Y = ptOpen.Y + l_mnuButton.Height ;

    Calculator calc = new Calculator();
    calc.WindowStyle = WindowStyle.ToolWindow;
    calc.Title = l_title;
    calc.Width = 210;
    // With Width 210, Left = right edge - 210 lines the calculator's right edge up with the
    // button's. In the example Left is 850 and Top is 240.
    calc.Left = ptOpen.X - calc.Width;
    calc.Top = ptOpen.Y;

    calc.calculatorDisplay.Value = (decimal)valNow;

    calc.Owner = this;

    //  OK押下時
        if (calc.ShowDialog() == true) {

            // After OK, a null display value writes nothing. Otherwise the number is written back,
            // with the angle unit appended only for ribbon_mainViewPictureCalc3.
            if (calc.calculatorDisplay.Value != null ) {
                decimal okValue = (decimal)calc.calculatorDisplay.Value;

                if (l_mnuButton.Name == "ribbon_mainViewPictureCalc3") {
                    l_TextBox.Text = okValue.ToString() + Properties.Resources.angleUnitText;
                } else {
                    l_TextBox.Text = okValue.ToString();
                }

                l_TextBox.Focus();
                // Focus is moved to the box first. A synthetic Enter KeyEventArgs is then passed
                // to the box's own KeyDown handler, so the value is committed the same way as
                // typing it and pressing Enter.
                l_keyEventHandler(l_TextBox, new KeyEventArgs(Keyboard.PrimaryDevice, Keyboard.PrimaryDevice.ActiveSource, 0, Key.Enter));
            }
        }
}
        //--------------------------------------
        // [電卓]をクリック
        //---------------------------------------
        private void OnShowCalculatorClick( object sender, RoutedEventArgs e ) {
            // This uses the shared Calculator.Instance, not a new window. It hides calculatorGroup
            // and shows the calculator modelessly, centered on the main window.
            Calculator calc = Calculator.Instance;
            calc.WindowStyle = WindowStyle.ToolWindow;
            calc.Width = 300;
            calc.calculatorGroup.Height = 0;
            calc.calculatorGroup.Visibility = Visibility.Hidden;
            calc.Owner = this;
            calc.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            calc.Show();
        }

        //--------------------------------------
        // [作業情報]＞[積算情報]をクリック
        //---------------------------------------
        private void OnAggregateClick( object sender, RoutedEventArgs e )
        {
            // Builds the cost list from SceneObjects and shows it in a modal
            // ObjectAggregateWindow.
            m_AggregateWindow = new ObjectAggregateWindow();

            List<ModelObject> l_lstTarget = new List<ModelObject>();
            List<ModelObject> l_lstSearch = new List<ModelObject>();

            List<AggregateItem> outputObjectList = new List<AggregateItem>();

            // 積算の対象になるオブジェクトを絞り込んでおく
            foreach( ModelObject l_obj in SceneObjects ) {
                // Annotation types (dimensions, protractors, comments, screws, pictures) and
                // objects flagged NoAggregated are never counted.
                if( l_obj.ModelType != ModelType.eModelTypeDimension &&
                    l_obj.ModelType != ModelType.eModelTypeProtractor &&
                    l_obj.ModelType != ModelType.eModelTypeComment &&
                    l_obj.ModelType != ModelType.eModelTypeScrew &&
                    l_obj.ModelType != ModelType.eModelTypePicture &&
                    !l_obj.NoAggregated ) {
                    l_lstTarget.Add( l_obj );
                }
            }

            // Grouping loop: take the first remaining object and copy the rest into l_lstSearch.
            // Matching objects are removed from the copy as they are counted, and the copy becomes
            // the next round's target list. Each round therefore emits one row and ends only when
            // every object is counted.
            int numberCounter = 0, l_totalprice = 0;
            float unitPrice = 0.0f;

            while( l_lstTarget.Count != 0 )
            {
                ModelObject targetObject = l_lstTarget[0];

                l_lstTarget.Remove( targetObject );

                unitPrice = targetObject.Price;
                numberCounter = 1;

                l_lstSearch.Clear();

                foreach( ModelObject l_obj in l_lstTarget ) {
                    l_lstSearch.Add( l_obj );
                }

                // 残りのオブジェクトから同じ品目を探索する
                foreach( ModelObject l_obj in l_lstTarget ) {

                    // Objects count as the same item when CommentText, StandardSize and the Dummy
                    // flag all match. Their Price values are summed into unitPrice, which is the
                    // group total, not a per-piece price.
                    if( l_obj.CommentText == targetObject.CommentText ) {
                        // 寸法とダミー設定が同じものを同一品目として集計する

                        if( l_obj.StandardSize.Equals( targetObject.StandardSize ) &&
                            l_obj.Dummy == targetObject.Dummy ) {

                            l_lstSearch.Remove( l_obj );
                            unitPrice += l_obj.Price;

                            ++numberCounter;
                        }
                    }
                }


                // The size fields are StandardSize Y as thickness, X as width and Z as length. The
                // group price is truncated down to a multiple of 10: three pieces at 300.5 sum to
                // 901.5, (int) gives 901, and /10*10 gives 900.
                AggregateItem aggregateItem = new AggregateItem
                {
                    Aggregated = true,
                    Text = targetObject.CommentText,
                    Tickness = GeometryMath.f2mmStrFull( targetObject.StandardSize.Y ),
                    Width = GeometryMath.f2mmStrFull( targetObject.StandardSize.X ),
                    Length = GeometryMath.f2mmStrFull( targetObject.StandardSize.Z ),

                    Num = numberCounter,
                    UnitPrice = string.Format( Properties.Resources.costTerm, (int)(targetObject.UnitPrice / 10.0f * 10.0f) ),
                    PriceText = string.Format( Properties.Resources.costTerm, ((int)(unitPrice) / 10 ) * 10),
                    Price = ((int)(unitPrice) / 10) * 10
                };

                // ダミーの場合はひと目で分かるようにしておく
                if( targetObject.Dummy ) {
                    aggregateItem.Comment = Properties.Resources.mainWndDummy;
                }

                // The grand total adds the already-truncated group prices, so it equals the sum of
                // the displayed row prices.
                l_totalprice += aggregateItem.Price;
                outputObjectList.Add(aggregateItem);

                // The uncounted leftovers become the next round's target list.
                l_lstTarget.Clear();

                foreach( ModelObject l_obj in l_lstSearch ) {
                    l_lstTarget.Add( l_obj );
                }

            }

            // The total is always formatted with JapanCulture, whatever the current UI culture is.
            m_AggregateWindow.totalCostText.Content = string.Format( CultureResources.JapanCulture, Properties.Resources.costTerm, l_totalprice );

            m_AggregateWindow.aggregateListView.ItemsSource = outputObjectList;
            m_AggregateWindow.Owner = this;
            m_AggregateWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            m_AggregateWindow.ShowDialog();
        }

        //--------------------------------------
        // [オブジェクト積算外フラグ]＞[オブジェクト積算外フラグ]
        //---------------------------------------
        private void OnNoAggregateToggleClick( object sender, RoutedEventArgs e ) {

            // チェックされた場合は、積算リストに掲載しない
            bool l_change = false;

            // nullの場合の処理
            if( !PropertyPaneNoAggregated.IsChecked.HasValue ) {
                // An indeterminate (null) check state is turned into false before it is read.
                PropertyPaneNoAggregated.IsChecked = false;
            }

            if( SelectedObjects == null ) {
                return;
            }

            // リストの全要素にフラグを設定
            foreach( ModelObject l_obj1 in SelectedObjects ) {

                // Only non-annotation objects are flagged, the same types the aggregation counts.
                // Objects whose flag already matches the checkbox are left alone, so l_change
                // marks a real change.
                if( l_obj1.ModelType != ModelType.eModelTypeDimension &&
                    l_obj1.ModelType != ModelType.eModelTypeProtractor &&
                    l_obj1.ModelType != ModelType.eModelTypeComment &&
                    l_obj1.ModelType != ModelType.eModelTypeScrew &&
                    l_obj1.ModelType != ModelType.eModelTypePicture ) {

                    if ( l_obj1.NoAggregated != PropertyPaneNoAggregated.IsChecked.Value ) {
                        l_obj1.NoAggregated = (bool)PropertyPaneNoAggregated.IsChecked;

                        l_change = true;
                    }
                }
            }

            // History is pushed only when some flag changed; no render is needed because the flag
            // does not affect drawing.
            if ( l_change ) {
                PushHistoryState( false );
            }
        }

        //--------------------------------------
        // [背景色切り替え]＞[[背景色切り替え]ボタンのチェック状態をチェックし、背景を切り替えて再描画
        //---------------------------------------
        private void OnSceneBackgroundChanged( object sender, RoutedEventArgs e ) {

            // The first checked button wins. If none is checked, SceneBackgroundMode keeps its old
            // value, but the scene is still redrawn.
            if ( backscene1.IsChecked == true ) {
                AppSettings.SceneBackgroundMode = BackgroundMode.e_Background1;

            } else if( backscene2 .IsChecked == true ){
                AppSettings.SceneBackgroundMode = BackgroundMode.e_Background2;

            } else if( backscene3.IsChecked == true ) {
                AppSettings.SceneBackgroundMode = BackgroundMode.e_Background3;

            }

            RenderScene( RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false );
        }

        //--------------------------------------
        // [ヘルプ]＞使い方のPDFを開く
        //---------------------------------------
        private void OnOpenHelpLinkClick( object sender, RoutedEventArgs e ) {

            // The PDF is looked up under Resources next to the executable: the Japanese culture
            // gets usemethod.pdf and any other culture usemethodEng.pdf.
            String l_strPath = System.IO.Path.GetDirectoryName( System.Windows.Forms.Application.ExecutablePath );
            if( (Application.Current as App).curCulture.Equals( CultureResources.JapanCulture ) ) {
                l_strPath = l_strPath + @"\Resources\usemethod.pdf";

            } else {
                l_strPath = l_strPath + @"\Resources\usemethodEng.pdf";

            }

            // The path is wrapped in quotes so that spaces in the install folder do not split the
            // argument passed to AcroRd32.exe.
            Process.Start( @"AcroRd32.exe", "\"" + l_strPath + "\"" );
        }

        private void OnOpenErrorLogClick( object sender, RoutedEventArgs e ) {

            App l_app = (Application.Current as App);

            // The error-log window gets the executable's file name without extension plus the
            // current culture, and is shown modelessly.
            String l_strPath = System.IO.Path.GetFileNameWithoutExtension( System.Windows.Forms.Application.ExecutablePath );

            m_ErrorReport = new telvoVia_ErrorLog.MainWindow( l_strPath, l_app.curCulture );
            m_ErrorReport.Owner = this;
            m_ErrorReport.Show();
        }

        private void OnUndoClick( object sender, RoutedEventArgs e ) {
            // Pop restores SceneObjects and SelectedObjects from history. The lumber list, render,
            // title, manipulator location and layer text colors are then refreshed to match.
            if ( RecentItems.IsUndoPossible() ) {
                RecentItems.Pop( SceneObjects, SelectedObjects );

                OnLumberChanged( true );
                RenderScene( RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false );
                UpdateWindowTitle( CurrentFileName );

                this.Manipulator.Location = InfoBar.Location;

                RefreshLayerTextColors();

                // アンドゥ関連ボタンの表示整理
                ribbon_redo.IsEnabled = true;

                // After an undo, redo is always possible, while undo is disabled once the history
                // has no earlier state.
                if ( !RecentItems.IsUndoPossible() ) {
                    ribbon_undo.IsEnabled = false;
                }
            }
        }

        private void OnRedoClick( object sender, RoutedEventArgs e ) {
            if ( RecentItems.IsRedoPossible() ) {
                // Mirrors undo: Redo restores the next state, undo is re-enabled, and redo is
                // disabled when no later state remains.
                RecentItems.Redo( SceneObjects, SelectedObjects );

                OnLumberChanged( true );
                RenderScene( RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false );
                UpdateWindowTitle( CurrentFileName );

                this.Manipulator.Location = InfoBar.Location;

                // アンドゥ関連ボタンの表示整理
                ribbon_undo.IsEnabled = true;

                if ( !RecentItems.IsRedoPossible() ) {
                    ribbon_redo.IsEnabled = false;
                }
            }
        }

        private void OnLayerRefreshClick( object sender, RoutedEventArgs e ) {
            // The layer refresh button just calls SaveDocument.
            SaveDocument();
        }

        private void OnOpenHelpPdfClick( object sender, RoutedEventArgs e ) {

            // ヘルプのPDFを開く
            String l_strPath = System.IO.Path.Combine( AppUtility.getSoftRootFolder(), @"resources\navigations", @"JHH-DIY6JP-NV01.pdf" );
            // b_Flag stays false unless Process.Start was reached without throwing; a false flag
            // shows the error message below.
            bool b_Flag = false;

            // Non-Japanese cultures switch to the English PDF only when that file exists;
            // otherwise the Japanese one is used.
            if( !(Application.Current as App).curCulture.Equals( CultureResources.JapanCulture ) ) {
                //---英語のPDFが見つかった場合
                string strPathCheck = System.IO.Path.Combine( AppUtility.getSoftRootFolder(), @"resources\navigations", @"JHH-DIY6EN-NV01.pdf" );
                if ( File.Exists( strPathCheck ) ) {
                    l_strPath = strPathCheck;
                }

            }

            // 例外が発生した場合は開けなかったものとする
            try {
                // A missing file and any exception from Process.Start both end as "could not
                // open".
                if( File.Exists( l_strPath ) ) {
                    Process.Start( l_strPath );
                    b_Flag = true;
                }

            } catch( Exception ) {
            }

            if( !b_Flag ) {

                MessageBox.Show( string.Format( Properties.Resources.mainrbnButtonHelpPDFOpenFailedMsg ),
                    Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Error );

            }
        }
        //-------------------------------------------------
        //  展開・ドラッグ＆ドロップが可能かどうかチェック
        //------------------------------------------------
        private void OnFigureDragOver( object sender, System.Windows.DragEventArgs e ) {

            // ダイアログを表示している場合は、ドラッグ＆ドロップを受け付けない
            if( dlg_Wiring != null || dlg_Water != null ) {
                // While either dialog is open, the event is left untouched: Effects and Handled
                // keep their defaults.
                return;
            }

            // 配置モードでない場合は受け付けない
            if( !icons.IsFigureMode ) {
                // Outside figure mode every drop is refused and the event is marked handled.
                e.Effects = DragDropEffects.None;
                e.Handled = true;
                return;
            }

            // ドラッグされたデータから、ファイル名を受け取る
            string[] pEventData = (string[])e.Data.GetData( System.Windows.Forms.DataFormats.FileDrop, false );

            // The default is no drop; Copy is allowed as soon as any dragged file has the lumber
            // extension, compared as an exact string.
            e.Effects = DragDropEffects.None;

            if( pEventData != null ) {
                foreach( string file_name in pEventData ) {
                    if( System.IO.Path.GetExtension( file_name ) == Properties.Resources.mainLumberFileExt ) {
                        e.Effects = DragDropEffects.Copy;
                        break;
                    }
                }
            }
            // イベント処理が完了したことを指示
            e.Handled = true;
        }

        //-----------------------------------------------------
        // ドラッグ＆ドロップによって追加を実行
        //------------------------------------------------------
        private void OnFileDrop( object sender, System.Windows.DragEventArgs e ) {
            // 配置モードでなければ、何もしない
            if( !icons.IsFigureMode ) {
                // Outside figure mode a drop does nothing; OnFigureDragOver refuses it there as
                // well.
                return;
            }

            // ドラッグされたデータから、ファイル名を受け取る
            string[] pEventData = (string[])e.Data.GetData( System.Windows.Forms.DataFormats.FileDrop, false );

            if( pEventData != null ) {
                foreach( string file_name in pEventData ) {
                    if( System.IO.Path.GetExtension( file_name ) == Properties.Resources.mainLumberFileExt ) {

                        // The window is activated so that the confirmation box appears in front.
                        this.Activate();

                        if ( MessageBox.Show( string.Format( Properties.Resources.mainmsgDropAdd, System.IO.Path.GetFileNameWithoutExtension( file_name ) ),
                            Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Information )
                            != MessageBoxResult.OK ) {
                            // Cancel stops the whole loop, so later files in the same drop are not
                            // considered.
                            break;
                        }

                        // On OK the file path is handed over through
                        // m_RemoteCtrl.RemoteMessage.Text with m_boMergeMode set to true; this
                        // handler itself loads nothing.
                        m_RemoteCtrl.RemoteMessage.Text = file_name;

                        m_boMergeMode = true;

                        break;  // 対象の拡張子のファイルを１つだけ読み取る
                    }
                }
            }

        }
    }
}
