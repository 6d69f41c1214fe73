/*
 * Runs the layer panel of the main window and several commands next to it. Layers can be reordered
 * by drag and drop, given or stripped of a camera, shown or hidden all at once, and duplicated
 * together with their objects. The rest covers screen capture to the clipboard, PDF export of the
 * checked print pages, dimension text visibility, surface area, exclusive expanders and a
 * selected-item dispatcher. During a drag, UpdateDragOffsetAndScroll moves DropPlaceholder into
 * the slot under the pointer, and DropLayerItem later moves the dragged layer to where the last
 * Rectangle sits in LayerListBox.Items. LayerListBox.Items, SceneObjects and SelectedObjects are
 * shared throughout, and edits finish with OnSceneEdited or PushHistoryState.
 */
using Fluent;
using OpenTK;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using resourceString = telvoVia.Properties.Resources;


namespace telvoVia
{
    public partial class MainWindow : RibbonWindow
    {
        #region Layer 조작

        #region Layer Drag & Drop

        /// <summary>
        /// Dragging
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateDragOffsetAndScroll(object sender, QueryContinueDragEventArgs e)
        {
            // Does nothing unless a drag indicator item is set. The offsets it computes are
            // relative to the top-left of the layer list and drive both the placeholder slot and
            // auto-scrolling.
            if (_dragIndicatorItem != null)
            {
                // Get mouse position
                var p = System.Windows.Forms.Cursor.Position;
                // The WinForms cursor position is in physical screen pixels, so the next line
                // turns it into WPF device-independent units with the window's device transform.
                var mousePos = new System.Windows.Point(p.X, p.Y);
                Point cursorToClient = PresentationSource.FromVisual(this).CompositionTarget.TransformFromDevice.Transform(mousePos);
                // This is the list's top-left in window coordinates. Adding the window's screen
                // origin below gives its screen position in device-independent units, to compare
                // with the cursor.
                var posWindow = PointFromScreen(LayerListBox.PointToScreen(new System.Windows.Point(0, 0)));
                if (WindowState != System.Windows.WindowState.Maximized)
                {
                    // A normal window's Left and Top are already in device-independent units, so
                    // they are added directly.
                    posWindow.X += Left;
                    posWindow.Y += Top;
                }
                else
                {
                    // When maximized, the origin of the screen holding the window is used instead
                    // of Left/Top, turned from physical pixels by the DPI scale.
                    var wih = new WindowInteropHelper(this);
                    var hScreen = System.Windows.Forms.Screen.FromHandle(wih.Handle);
                    // Both axes are divided by m_dpiScale.X, so the Y offset is right only when
                    // horizontal and vertical DPI are equal.
                    posWindow.X += hScreen.Bounds.X / m_dpiScale.X;
                    posWindow.Y += hScreen.Bounds.Y / m_dpiScale.X;
                }
                // Example: a cursor at (500, 320) and a list origin at (300, 200) give LeftOffset
                // 200 and TopOffset 120.
                _dragIndicatorItem.LeftOffset = cursorToClient.X - posWindow.X;
                _dragIndicatorItem.TopOffset = cursorToClient.Y - posWindow.Y;

                var dropPositionY = _dragIndicatorItem.TopOffset;
                // The vertical offset inside the list is kept in _prevVMousePos.
                _prevVMousePos = dropPositionY;

                var dropIndex = -1;

                // Each realized layer row is split in half. A pointer in the upper half targets
                // slot i and one in the lower half targets i + 1. For a row at Y 40 with height
                // 20, Y 45 gives i and Y 55 gives i + 1. The comparisons are strict, so a pointer
                // exactly on a row edge or midpoint matches nothing.
                for (int i = 0; i < LayerListBox.Items.Count; i++)
                {
                    var listboxItem = LayerListBox.Items[i] as LayerListItem;
                    var listItem = LayerListBox.ItemContainerGenerator.ContainerFromIndex(i) as ListBoxItem;

                    // Non-layer entries, such as the placeholder itself, and rows with no
                    // generated container yet are skipped.
                    if (listItem is null || listboxItem is null)
                        continue;

                    var posItem = LayerListBox.PointFromScreen(listItem.PointToScreen(new System.Windows.Point(0, 0)));
                    if (posItem.Y < dropPositionY && posItem.Y + listItem.ActualHeight / 2 > dropPositionY)
                    {
                        dropIndex = i;
                    }
                    else if (posItem.Y + listItem.ActualHeight / 2 < dropPositionY && posItem.Y + listItem.ActualHeight > dropPositionY)
                    {
                        dropIndex = i + 1;
                    }

                    // The first row that matches decides the slot.
                    if (dropIndex >= 0)
                        break;
                }

                // If found, remove the item and insert at new index.
                if (dropIndex >= 0)
                {
                    // The placeholder is removed before it is reinserted, so it appears in the
                    // list only once. A slot at or past the end appends it.
                    LayerListBox.Items.Remove(DropPlaceholder);
                    if (dropIndex < LayerListBox.Items.Count) LayerListBox.Items.Insert(dropIndex, DropPlaceholder);
                    else LayerListBox.Items.Add(DropPlaceholder);

                    // If dragging above or below the list scroll the view to compensate.
                    if (VisualTreeHelper.GetChild(LayerListBox, 0) is not Border border)
                        return;
                    if (border.Child is not ScrollViewer scrollViewer)
                        return;

                    // Each drag callback scrolls one unit up when the pointer is within 10 units
                    // of the list top, or one unit down within 30 units of its bottom. It only
                    // happens when a slot was found above.
                    var scrollAreaHeight = 10.0;
                    var scrollSpeed = 1.0;
                    if (_dragIndicatorItem.TopOffset < scrollAreaHeight)
                    {
                        scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - scrollSpeed);
                    }
                    else if (_dragIndicatorItem.TopOffset > LayerListBox.ActualHeight - 30)
                    {
                        scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + scrollSpeed);
                    }
                }
            }
        }

        #region DropLayerItem

        /// <summary>
        /// allow to drop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DropLayerItem(object sender, DragEventArgs e)
        {
            // The drop reads the dragged container from the ListBoxItem data format; any other
            // payload is ignored.
            if (e.Data.GetData(typeof(ListBoxItem)) is not ListBoxItem container)
            {
                return;
            }
            var dropIndex = -1;

            // The dragged layer's index is taken before it is removed, to adjust the target slot
            // later.
            var dragIndicatorItem = container.Content as LayerListItem;
            var index = LayerListBox.Items.IndexOf(dragIndicatorItem);

            // Every item is scanned, so the last Rectangle in the list is the target. With no
            // placeholder present the drop does nothing.
            for (int i = 0; i < LayerListBox.Items.Count; i++)
            {
                if (LayerListBox.Items[i] is Rectangle)
                {
                    dropIndex = i;
                }
            }

            if (dropIndex < 0)
            {
                return;
            }

            // Removing the dragged layer shifts every later item up by one. Example: a layer at 1
            // and a placeholder at 4 gives a target of 3 after removal, so the layer lands just
            // before the placeholder.
            LayerListBox.Items.Remove(dragIndicatorItem);

            if (index < dropIndex)
                dropIndex--;

            LayerListBox.Items.Insert(dropIndex, dragIndicatorItem);
            // The moved layer becomes the selection, the combo contents are refilled and the scene
            // is marked edited.
            LayerListBox.SelectedIndex = dropIndex;
            DefaultComboFill();

            OnSceneEdited();
        }
        #endregion

        /// <summary>
        /// Evaluate the Drag scope.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLayerDragOver(object sender, DragEventArgs e)
        {
            // Check that it is a list view item before allowing dropping.
            if (e.Data.GetDataPresent(typeof(LayerListItem)))
            {
                // The Move effect is set only when LayerListItem data is present; for any other
                // data the effect is left as it was.
                e.Effects = DragDropEffects.Move;
            }
        }

        #endregion

        /// <summary>
        /// 선택된 작업 모드
        /// </summary>
        /// <returns></returns>
        private DrawingOperationMode GetSelectedDrawingMode()
        {
            // The index is mapped to a mode; any other index, including -1 when nothing is
            // selected, falls back to DrawMode.
            switch (FirstComboBox.SelectedIndex)
            {
                case 0:
                    return DrawingOperationMode.DrawMode;
                case 1:
                    return DrawingOperationMode.WalkthroughMode;
                case 2:
                    return DrawingOperationMode.RealPrintMode;
                default:
                    return DrawingOperationMode.DrawMode;
            }
        }

        #region Layer 버튼 설정

        /// <summary>
        /// Layer 컨텍스트 메뉴 (카메라 버튼) 설정
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateLayerContextMenu(object sender, ContextMenuEventArgs e)
        {
            // Ignored when the selection is not a layer, for example when nothing is selected.
            if (LayerListBox.SelectedItem is not LayerListItem layer)
            {
                return;
            }
            // Exactly one of the two camera menu items is enabled: "new" when the layer has no
            // camera, "delete" when it has one.
            if (layer.Camera == null)
            {
                button_NewCameraContextMenu.IsEnabled = true;
                button_DeleteCameraContextMenu.IsEnabled = false;
            }
            else
            {
                button_NewCameraContextMenu.IsEnabled = false;
                button_DeleteCameraContextMenu.IsEnabled = true;
            }
            // The color mode check mirrors the global SceneCamera setting, and the layer controls
            // are refreshed for the current work mode.
            layerColorModeMenuItem.IsChecked = SceneCamera.LayerColorMode;
            UpdateLayerControls(GetSelectedDrawingMode());
        }

        /// <summary>
        /// 새로운 카메라 생성. Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateCameraForLayer(object sender, RoutedEventArgs e)
        {
            if (LayerListBox.SelectedItem is not LayerListItem layer)
            {
                return;
            }
            // The layer camera is built from the current scene camera. In real-print frame mode it
            // is sized from the paper size and the orientation and layout indices.
            SceneCamera cameraLayer = new(SceneCamera);
            //only for realprint mode
            if (cameraLayer.RealPrintFrameMode)
            {
                cameraLayer.SetRealSize(paperSize, OrientationComboBox.SelectedIndex, PageLayoutComboBox.SelectedIndex);
            }

            SoundPlayer2.Play(SoundType.SoundTypeCamera);

            // The layer takes the camera's color mode, and the yaw, pitch and roll calibration
            // controls are enabled now that at least one camera exists.
            layer.Camera = cameraLayer;
            layer.LayerColorMode = cameraLayer.LayerColorMode;
            layer.SetVisibleLayer(LayerListBox);
            SetCameraButtonState(false);
            calSetYaw.IsEnabled = true;
            calSetPitch.IsEnabled = true;
            calSetRoll.IsEnabled = true;
            resetCalSetYPR.IsEnabled = true;
            OnSceneEdited();
        }


        /// <summary>
        /// 기존 카메라 삭제
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteLayerCamera(object sender, RoutedEventArgs e)
        {
            if (LayerListBox.SelectedItem is not LayerListItem layer)
            {
                return;
            }
            SoundPlayer2.Play(SoundType.SoundTypeDelete);
            // After the camera is removed, the calibration controls stay enabled only if some
            // layer still has a camera. The scan stops at the first one it finds.
            layer.Camera = null;
            SetCameraButtonState(true);
            var currCameraExisted = false;
            foreach (var rollTopLayerItemItem in LayerListBox.Items)
            {
                if (rollTopLayerItemItem is LayerListItem l && l.Camera != null)
                {
                    currCameraExisted = true;
                    break;
                }
            }
            calSetYaw.IsEnabled = currCameraExisted;
            calSetPitch.IsEnabled = currCameraExisted;
            calSetRoll.IsEnabled = currCameraExisted;
            resetCalSetYPR.IsEnabled = currCameraExisted;
            OnSceneEdited();
        }
        #endregion

        #region ShowAllLayers : 모든 layer 보이기
        /// <summary>
        /// 모든 Layer 보이기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowAllLayers(object sender, RoutedEventArgs e)
        {
            //모든 Layer 보이게 설정하기
            foreach (var layer in LayerListBox.Items)
            {
                // Only layer entries change, so the placeholder or other items in the list are
                // skipped.
                if (layer is LayerListItem l)
                {
                    l.IsLayerVisible = true;
                }
            }

            // With no layer selected (or the drop indicator rectangle), no lock holds.
            var currlayerEditable = !((LayerListBox.SelectedItem as LayerListItem)?.IsLocked ?? false);
            // After showing everything, the editing controls follow the lock state of the selected
            // layer.
            copyToolStripMenu.IsEnabled = currlayerEditable;
            CtSltProductGroup.IsEnabled = currlayerEditable;
            CtSltProductUngroup.IsEnabled = currlayerEditable;
            SetHistoryItemsEnabled(currlayerEditable);

            ToggleButtonOne.IsEnabled = currlayerEditable;
            ToggleButtonTwo.IsEnabled = currlayerEditable;
            toolbarInCamera.IsEnabled = currlayerEditable;
            toolbarOutCamera.IsEnabled = currlayerEditable;
            toolbarReset.IsEnabled = currlayerEditable;

            // The scene is redrawn so the newly visible layers appear before the edit is recorded.
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            OnSceneEdited();
        }
        #endregion

        #region HideAllLayers : layer 숨김설정
        /// <summary>
        /// Layer 숨김 설정
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HideAllLayers(object sender, RoutedEventArgs e)
        {
            //선택 모델 선택 해지
            foreach (ModelObject o in SelectedObjects)
            {
                // The selection is cleared first so no object stays selected once its layer is
                // hidden.
                o.Selected = false;
            }
            SelectedObjects.Clear();

            //모든 Layer 숨김 설정
            foreach (var layer in LayerListBox.Items)
            {
                if (layer is LayerListItem l)
                {
                    l.IsLayerVisible = false;
                }
            }
            // With every layer hidden, the copy, group, history and toolbar controls are disabled
            // whatever the lock state, and the two toggle buttons are unchecked.
            copyToolStripMenu.IsEnabled = false;

            CtSltProductGroup.IsEnabled = false;
            CtSltProductUngroup.IsEnabled = false;
            SetHistoryItemsEnabled(false);

            ToggleButtonOne.IsEnabled = false;
            ToggleButtonTwo.IsEnabled = false;
            toolbarInCamera.IsEnabled = false;
            toolbarOutCamera.IsEnabled = false;
            toolbarReset.IsEnabled = false;

            ToggleButtonOne.IsChecked = false;
            ToggleButtonTwo.IsChecked = false;

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            OnSceneEdited();
        }
        #endregion


        #region Layer 선택

        private void ActivateCurrentLayer(object sender, RoutedEventArgs e)
        {
            // Re-applies the current index, which is -1 when nothing is selected.
            SelectedLayerChange(LayerListBox.SelectedIndex);
        }
        private void ActivateNextLayer(object sender, RoutedEventArgs e)
        {
            // No range check is made here: with the last layer selected, the index passed equals
            // Items.Count.
            SelectedLayerChange(LayerListBox.SelectedIndex + 1);
        }
        #endregion

        #region layerCopy Button Click: 복사 버튼

        private void ForwardLayerCommand(object sender, RoutedEventArgs e)
        {
            // Forwards to DuplicateLayer with the same arguments.
            DuplicateLayer(sender, e);
        }


        private void DuplicateLayer(object sender, RoutedEventArgs e)
        {
            if (LayerListBox.SelectedItem is not LayerListItem selectLayer)
            {
                return;
            }
            var listcopyObj = new List<ModelObject>();

            // Every object on the selected layer is cloned and given a fresh UniqueID. The
            // originals are left untouched.
            foreach (var item in SceneObjects)
            {
                if (selectLayer.LayerID == item.Layer)
                {
                    ModelObject obj = null;
                    item.Clone(ref obj);

                    obj.UniqueID = NextUniqueId();
                    listcopyObj.Add(obj);

                }
            }

            // An empty layer is not duplicated, so no new layer item is created.
            if (listcopyObj.Count == 0)
                return;

            // CreateLayerItem adds and selects the new layer and returns its ID, which the clones
            // are then moved to.
            var nLayerId = CreateLayerItem(selectLayer);

            foreach (var o in listcopyObj)
            {
                o.Layer = nLayerId;
            }

            // The selection is replaced by the clones, which are added to the scene and forced
            // visible.
            SelectedObjects.Clear();

            foreach (var item in SceneObjects)
            {
                item.Selected = false;
            }


            foreach (var item in listcopyObj)
            {
                item.Selected = true;
                SceneObjects.Add(item);
                if (item.Hide)
                {
                    item.Hide = false; // 무조건 표시되게
                }
                SelectedObjects.Add(item);

                // A cut-part entry is made only for material models that are not DIY materials or
                // polygons and pass IsCutListBoolean. The aggregate list is refreshed after each
                // one.
                if (!AppUtility.IsMaterialModel(item) || item.ModelType == ModelType.eModelTypeDiyMaterial ||
                    item.ModelType == ModelType.eModelTypePolygon || !AppUtility.IsCutListBoolean(item)) continue;
                CutPartsControl cutParts = new();

                cutParts.CutID = item.UniqueID;
                cutParts.Object = item;
                cutParts.LayerColor = GetLayerColor(item.Layer, true);

                CutControlArray.Add(cutParts);
                CutControlArray.RefreshAggregateList(SceneObjects);
                reportView.Children.Add(cutParts);
            }

            RefreshSelectionPanel();


            // New group IDs start one above the highest positive GroupID in the scene. That scan
            // includes the clones, which still carry their original IDs, so new IDs cannot collide
            // with existing ones.
            int nGroupID = 0;
            foreach (var item in SceneObjects)
            {
                if (item.GroupID > 0 && nGroupID < item.GroupID)
                    nGroupID = item.GroupID;
            }
            nGroupID++;
            var listOrigiGroup = new List<int>();
            var listNewGroup = new List<int>();
            // Each distinct original group gets the next free ID, in first-seen order. Example:
            // with a highest ID of 5 and clones in groups 2 and 4, group 2 becomes 6 and group 4
            // becomes 7.
            foreach (var item in listcopyObj)
            {
                var match = false;
                if (item.GroupID > 0)
                {
                    foreach (var inta in listOrigiGroup)
                    {
                        if (inta == item.GroupID)
                        {
                            match = true;
                        }
                    }

                    if (!match)
                    {
                        listOrigiGroup.Add(item.GroupID);
                        listNewGroup.Add(nGroupID);
                        nGroupID++;
                    }
                }
            }

            // The mapping is applied to all clones. Clones with a GroupID of 0 or less stay
            // ungrouped.
            for (var i = 0; i < listOrigiGroup.Count; i++)
            {
                foreach (var item in listcopyObj)
                {
                    if (item.GroupID == listOrigiGroup[i])
                    {
                        item.GroupID = listNewGroup[i]; // 새로운 그룹ID
                    }
                }
            }

            // After copying, the editor switches to move mode so the selected clones can be
            // placed, then redraws, clears recent items and records history.
            InfoBar.Mode = ModelingMode.eModelingMove;
            ToggleButtonModelMove.IsChecked = true;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            RecentItems.Clear();
            PushHistoryState(true);

            ToggleButtonPatternDone.IsEnabled = false;
            ShowBalloon(BalloonType.typeCopy, default(Vector3), "");
        }



        #endregion



        /// <summary>
        /// 레이어가 잠기지 않고 보여지고 있는 상태이고, 화면에 표시될 개체가 존재하는지 확인
        /// </summary>
        /// <param name="layerListItem"></param>
        /// <returns></returns>
        private bool IsLayerActive(LayerListItem layerListItem)
        {
            // Null, locked and hidden layers are inactive. A visible, unlocked layer counts as
            // active only if at least one scene object belongs to it.
            if (layerListItem is null) return false;
            if (layerListItem.IsLocked) return false;
            if (!layerListItem.IsLayerVisible) return false;

            foreach (var item in SceneObjects)
            {
                if (layerListItem.LayerID == item.Layer) return true;
            }

            return false;
        }
        /// <summary>
        /// 주어진 레이어와 동일한 레이어를 목록에 추가
        /// </summary>
        /// <param name="selectLayer"></param>
        /// <returns></returns>
        private int CreateLayerItem(LayerListItem selectLayer)
        {
            // idMax ends one above the largest layer ID, or 0 when no layers exist. Example: IDs 0
            // and 3 give idMax 4, and the name then uses the number 5.
            var idMax = 0;

            foreach (var item in LayerListBox.Items)
            {
                if (item is LayerListItem layerItem && layerItem.LayerID >= idMax)
                    idMax = layerItem.LayerID + 1;
            }

            var strMultiple = resourceString.MainWindowStandardConstCopySuffix;
            var text = selectLayer.LayerText + strMultiple + resourceString.MainWindowStandardConstCopyNumberPrefix + (idMax + 1) + resourceString.MainWindowStandardConstCopySuffix2;

            // While another layer already has the generated name, idMax is raised and the name
            // rebuilt. The returned ID therefore only grows and stays unused.
            while (true)
            {
                var flagSame = true;
                foreach (var item in LayerListBox.Items)
                {
                    if (item is not LayerListItem layerItem) continue;
                    if (layerItem.LayerText != text) continue;
                    idMax++;
                    text = selectLayer.LayerText + strMultiple + resourceString.MainWindowStandardConstCopyNumberPrefix + (idMax + 1) + resourceString.MainWindowStandardConstCopySuffix2;
                    flagSame = false;
                    break;
                }

                if (flagSame)
                {
                    break;
                }
            }
            #region Layer ADD
            // Only the name is derived from the given layer. The color comes from NextColorBrush,
            // and the item is wired to the same handlers as the other layers.
            LayerListItem newLayer = new();
            newLayer.LayerColor = NextColorBrush();
            newLayer.LayerID = idMax;
            newLayer.LayerText = text;

            newLayer.CheckedChanged += OnLayerCheckedChanged;
            newLayer.LockedChanged += OnLayerLockedChanged;
            newLayer.ViewClick += OnLayerViewClicked;
            newLayer.NameChanging += ValidateLayerName;
            newLayer.NameChanged += OnLayerNameChanged;
            newLayer.LayerClick += OnLayerItemEvent;
            newLayer.ColorSelectionChanged += OnLineColorGallerySelectionChanged;
            newLayer.ColorGallaryClick += OnLayerFolderColorClick;
            newLayer.DropDownOpened += OnLayerItemEvent;

            // The new layer is appended, selected and scrolled into view. The combos and layer
            // controls are refreshed before the edit is recorded.
            LayerListBox.Items.Add(newLayer);
            LayerListBox.SelectedItem = newLayer;
            LayerListBox.ScrollIntoView(LayerListBox.SelectedItem);

            DefaultComboFill();
            UpdateLayerControls(GetSelectedDrawingMode());

            OnSceneEdited();
            #endregion

            return idMax;
        }

        #endregion

        #region Layer color mode toggle
        private void ToggleOptionAndApply(object sender, RoutedEventArgs e)
        {
            var toggleButton = LayerColorButton;
            // IsChecked is a nullable bool, so negating it flips true and false and leaves null as
            // null. The color mode handler then applies the new state.
            toggleButton.IsChecked = !toggleButton.IsChecked;
            OnLayerColorModeClick2(sender, e);
        }
        #endregion


        #region Layer text color

        private void RefreshLayerTextColors()
        {
            foreach (var item in LayerListBox.Items)
            {
                // Layers that own at least one scene object get dark grey titles (51, 51, 51), and
                // empty layers lighter grey (136, 136, 136).
                if (item is not LayerListItem layerItem) continue;
                var existLayerToObjects = false;

                foreach (var item1 in SceneObjects)
                {
                    if (layerItem.LayerID == item1.Layer)
                    {
                        existLayerToObjects = true;
                        break;
                    }
                }

                layerItem.PART_LayerTitleText.Foreground = existLayerToObjects
                    ? new SolidColorBrush(Color.FromRgb(51, 51, 51))
                    : new SolidColorBrush(Color.FromRgb(136, 136, 136));
            }
        }
        #endregion

        #region Capture: 캡쳐
        /// <summary>
        /// Capture
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplyCaptureLicenseState(object sender, RoutedEventArgs e)
        {
            // Turning capture on puts a status text and message in place, disables the scene
            // controls, clears the three disable reasons and unchecks the two toggles. Turning it
            // off restores those controls and reasons and clears the message.
            if (buttonShapeCapture.IsChecked == true)
            {
                CurrentFileState = resourceString.mainmenurbnButtonCaptureStatusBar;
                ParentsChange.IsEnabled = false;
                button_SetScene.IsEnabled = false;

                Item_Diy.DisableReason = "";
                Item_Selection.DisableReason = "";
                buttonPopupShapePaste.DisableReason = "";

                ToggleButtonOne.IsChecked = false;
                ToggleButtonTwo.IsChecked = false;

                Item_StatusbarMessage(resourceString.MainWindowCaptureStatusMessage);
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            }
            else
            {
                CurrentFileState = "";
                ParentsChange.IsEnabled = true;
                button_SetScene.IsEnabled = true;

                Item_Diy.DisableReason = resourceString.mainmenuTtipDisableLicense;
                Item_Selection.DisableReason = resourceString.mainmenuTtipDisableLicense;
                buttonPopupShapePaste.DisableReason = resourceString.mainmenuTtipDisableLicense;
                Item_StatusbarMessage("");
            }
        }

        private void CaptureScreenArea(System.Drawing.Rectangle rect)
        {
            // The capture button is unchecked first, so capture mode ends whether or not the area
            // is accepted.
            buttonShapeCapture.IsChecked = false;
            Item_StatusbarMessage("");
            // An area narrower or shorter than 5 pixels is rejected with an error, and the
            // controls disabled by capture mode are re-enabled.
            if (rect.Width < 5 || rect.Height < 5)
            {
                MessageBox.Show(this, resourceString.mainmenurbnButtonCaptureMsg1, resourceString.mainmenurbnButtonCaptureMsgTtl1,
                                                                        MessageBoxButton.OK, MessageBoxImage.Error);
                button_SetScene.IsEnabled = true;
                ParentsChange.IsEnabled = true;
                CurrentFileState = "";
                return;
            }

            var handle = GetHwnd();


            // The window style is read before the screen copy and written back right after it.
            var prevStyle = GetStyle(handle);

            RECT rc = new();
            GetWindowRect(handle, ref rc);

            // start point of the capture area
            var point = PointFromScreen(openTK.PointToScreen(new System.Windows.Point(0, 0)));
            point.X *= m_dpiScale.X;
            point.Y *= m_dpiScale.Y;
            point.X += rc.left;
            point.Y += rc.top;

            var bitmap = new System.Drawing.Bitmap(rect.Width, rect.Height);
            var graphics = System.Drawing.Graphics.FromImage(bitmap);
            // The selection rectangle is taken relative to that origin and copied from the screen
            // into the bitmap's top-left.
            graphics.CopyFromScreen((int)point.X + rect.X, (int)point.Y + rect.Y, 0, 0, bitmap.Size, System.Drawing.CopyPixelOperation.SourceCopy);
            graphics.Dispose();
            SetStyle(handle, prevStyle);

            // save to the clipboard with PixelFormat: 32bits
            var bmpData = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);
            var request = bitmap.Width * bitmap.Height * 4; // 1 pixel = 4 bytes (BGRA)
            var source = BitmapSource.Create(bitmap.Width, bitmap.Height, bitmap.HorizontalResolution, bitmap.VerticalResolution, PixelFormats.Bgra32, null, bmpData.Scan0, request, bmpData.Stride);
            bitmap.UnlockBits(bmpData);
            System.Windows.Clipboard.SetImage(source);
            bmpData = null;
            // After the success message, the controls disabled during capture are re-enabled and
            // the file state is cleared.
            MessageBox.Show(this, resourceString.mainmenurbnButtonCaptureMsg2, resourceString.mainmenurbnButtonCaptureMsgTtl2, MessageBoxButton.OK, MessageBoxImage.Information);

            ParentsChange.IsEnabled = true;
            button_SetScene.IsEnabled = true;
            Item_Diy.DisableReason = resourceString.mainmenuTtipDisableLicense;
            Item_Selection.DisableReason = resourceString.mainmenuTtipDisableLicense;
            CurrentFileState = "";
        }
        #endregion

        #region Print_Start : 프린팅

        private void ExportPrintToPdf(object sender, RoutedEventArgs e)
        {

            // Only the checked print items are exported, in list order. With none checked the user
            // is told and nothing is written.
            PrintPages.Clear();

            foreach (var item in PrintListBox.Items)
            {
                if (item is PrintListItem pItem)
                {
                    if (pItem.Checked == true)
                        PrintPages.Add(pItem);
                }
            }

            if (PrintPages.Count == 0)
            {
                MessageBox.Show(resourceString.mainmsgPrintselObject,
                                resourceString.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }


            System.Windows.Forms.SaveFileDialog saveFileDialog = new();

            var sFileName = "";
            // The dialog starts in the folder of the current file. Without one, a folder under the
            // user's documents named after the executable is used and created if missing.
            var path = CurrentFileName.Replace(resourceString.MainWindowFilePath1, resourceString.MainWindowFileName1);
            if (path != "")
            {
                sFileName = System.IO.Path.GetDirectoryName(path);
            }

            if (sFileName == "")
            {
                var xmlFile = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
                sFileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Properties.Resources.MainWindowFileName1 + xmlFile + resourceString.MainWindowFilePath2;
                if (!Directory.Exists(sFileName))
                {
                    Directory.CreateDirectory(sFileName);
                }

            }
            saveFileDialog.Title = resourceString.mainwindowpdfDlgTitle;
            saveFileDialog.FileName = System.IO.Path.GetFileName(path);
            saveFileDialog.InitialDirectory = sFileName;
            saveFileDialog.Filter = Properties.Resources.MainWindowFilter;
            var fullName = PromptSavePath(saveFileDialog, true);

            // An empty path from the save prompt means the user cancelled.
            if (fullName is "")
                return;
            // The window is disabled while exporting. The progress window shows only its button,
            // kept disabled until the file is saved, and DoEvents lets it paint before the long
            // loop.
            IsEnabled = false;

            var dlgProgreesWindow = new ProgressWindow();
            dlgProgreesWindow.Owner = this;
            dlgProgreesWindow.Title = resourceString.mainwindowprogressWindowTitle;
            dlgProgreesWindow.progressbarPrint.Visibility = Visibility.Collapsed;
            dlgProgreesWindow.progressTextPrint.Visibility = Visibility.Collapsed;
            dlgProgreesWindow.dialogButton.Visibility = Visibility.Visible;
            dlgProgreesWindow.dialogButton.IsEnabled = false;
            dlgProgreesWindow.Height = 120;
            dlgProgreesWindow.Show();

            {
                Cursor = Cursors.Wait;
                AppUtility.DoEvents();
            }

            using (var document = new PdfDocument())
            {
                // Each pass writes one PDF page. Layout index 0 takes one print item per page; any
                // other layout takes up to four, so seven items give two pages.
                while (PrintPages.Count > 0)
                {
                    var page = document.AddPage();
                    var gfx = XGraphics.FromPdfPage(page);
                    var fontResolution = new System.Windows.Point(96, 96);
                    var rectResolution = new System.Drawing.RectangleF
                    {
                        X = 0,
                        Y = 0
                    };
                    // Orientation index 0 makes the page landscape.
                    if (OrientationComboBox.SelectedIndex == 0)
                    {
                        page.Orientation = PdfSharp.PageOrientation.Landscape;
                    }
                    rectResolution.Width = OrientationComboBox.SelectedIndex == 0 ? paperSize.Height : paperSize.Width;
                    rectResolution.Height = OrientationComboBox.SelectedIndex == 0 ? paperSize.Width : paperSize.Height;
                    rectResolution.Width = (int)(rectResolution.Width * fontResolution.X / 100);
                    rectResolution.Height = (int)(rectResolution.Height * fontResolution.Y / 100);
                    // The composite image is rendered from the head of the remaining list before
                    // those items are removed, and is read back below.
                    RealPrintDrawingOperate(PrintPages, 0);
                    System.Drawing.Rectangle sRectangle = new(0, 0, printCompositeImage.Width, printCompositeImage.Height);
                    if (PageLayoutComboBox.SelectedIndex == 0)
                    {
                        PrintPages.RemoveAt(0);
                    }
                    else
                    {
                        for (var k = 0; k < 4; k++)
                        {
                            if (PrintPages.Count > 0)
                            {
                                PrintPages.RemoveAt(0);
                            }
                        }
                    }

                    // The pixels are copied out while the image is locked.
                    var bmpData = printCompositeImage.LockBits(sRectangle, System.Drawing.Imaging.ImageLockMode.ReadOnly, printCompositeImage.PixelFormat);

                    var requestImage = printCompositeImage.Width * printCompositeImage.Height * 4; // 1 pixel = 4 bytes (BGRA)
                    var source = BitmapSource.Create(printCompositeImage.Width, printCompositeImage.Height, printCompositeImage.HorizontalResolution, printCompositeImage.VerticalResolution, PixelFormats.Bgra32, null, bmpData.Scan0, requestImage, bmpData.Stride);
                    printCompositeImage.UnlockBits(bmpData);
                    var ximage = CreatePdfImage(source);
                    // The image is stretched to fill the page with a 20-point margin on every
                    // side.
                    gfx.DrawImage(ximage, 20, 20, page.Width.Value - 40, page.Height.Value - 40);
                }
                // The file is written only once all pages are built, and the document is disposed
                // afterwards.
                document.Save(fullName);
            }

            // The progress button and completion text are enabled, the cursor is restored and the
            // main window is re-enabled.
            dlgProgreesWindow.dialogButton.IsEnabled = true;
            dlgProgreesWindow.dialogMessageLabel.Content = resourceString.mainwindowprogressWindowTxt;

            Cursor = null;

            IsEnabled = true;
        }
        #endregion

        #region 치수 텍스트 표시

        private void ApplyTextVisibilityToMeasures(object sender, RoutedEventArgs e)
        {
            var changed = false;
            // An indeterminate check box is forced to unchecked so that .Value below cannot throw.
            if (!PropertyPaneTextVisibled.IsChecked.HasValue)
            {
                PropertyPaneTextVisibled.IsChecked = false;
            }

            // Only dimensions and protractors whose text flag differs are updated and have their
            // text rebuilt. Other selected objects are ignored.
            foreach (ModelObject item in SelectedObjects)
            {
                if (item.ModelType == ModelType.eModelTypeDimension)
                {
                    var dimension = (_2xDimension)item;
                    if (dimension.TextVisibled != PropertyPaneTextVisibled.IsChecked.Value)
                    {
                        dimension.TextVisibled = PropertyPaneTextVisibled.IsChecked.Value;
                        dimension.ResetText();
                        changed = true;
                    }
                }
                else if (item.ModelType == ModelType.eModelTypeProtractor)
                {
                    var protractor = (_2xProtractor)item;
                    if (protractor.TextVisibled != PropertyPaneTextVisibled.IsChecked.Value)
                    {
                        protractor.TextVisibled = PropertyPaneTextVisibled.IsChecked.Value;
                        protractor.ResetText();
                        changed = true;
                    }
                }
            }

            // History is recorded only when something changed, but the scene is always redrawn.
            if (changed)
            {
                PushHistoryState(false);
            }
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }
        #endregion

        #region 표면적 계산

        private float CalculateSurfaceArea(ModelObject model)
        {
            var area = 0f;
            var faceObject = new ModelObject();
            // Model types whose enum value is above 7, and dummy models, count as having no area.
            if ((int)model.ModelType > 7)
            {
                return area;
            }
            if (model.Dummy)
            {
                return area;
            }

            if (model.ModelType == ModelType.eModelTypePolygon)
            {
                // The polygon mesh is generated from the model name, and a negative mesh index
                // yields 0. Faces are built on a new ModelObject made from the model rather than
                // on the model itself.
                var polygon = model as PolygonModel;
                polygon.ListPolygon = MeshManager.GenerateModel(polygon.ModelName);
                if (polygon.ListPolygon < 0)
                {
                    return area;
                }
                var meshItem = MeshManager.GetItem(polygon.ListPolygon);
                faceObject = new ModelObject(model);
                faceObject.SetPolygonFaceInfo(meshItem.MeshVertex, meshItem.MeshFaceInfo);
            }
            else if (model.ModelType == ModelType.eModelTypeBoolean)
            {
                var booleanObject = (BooleanObject)model;
                var vertices = new List<Vector3>();
                // The boolean mesh vertices are copied into a list before face info is set on the
                // new object.
                foreach (Vector3 vertex in booleanObject.MeshVertex)
                {
                    vertices.Add(vertex);
                }
                faceObject = new ModelObject(model);
                faceObject.SetPolygonFaceInfo(vertices, booleanObject.MeshFaceInfo);
            }
            else if (model.ModelType == ModelType.eModelTypeDiyMaterial)
            {
                // A DIY material gets no explicit face setup, so its area comes from the faces the
                // ModelObject constructor gives it.
                faceObject = new ModelObject(model);
            }
            else
            {
                faceObject = new ModelObject(model);
                faceObject.SetOutlineFaceInfo();
            }

            // Each face is fanned into n - 2 triangles from vertex 0, and each adds half the
            // length of the cross product of its two edges, in world coordinates. Example: a unit
            // square gives two triangles of 0.5, so 1. Faces with fewer than three vertices add
            // nothing.
            for (var faceIndex = 0; faceIndex < faceObject.FaceCount; faceIndex++)
            {
                var face = faceObject.GetFace(faceIndex);
                for (var i = 0; i < face.nVertex - 2; i++)
                {
                    var triangle = faceObject.GetWorldFacePolygon(faceIndex, i);
                    var edge1 = triangle.vertex[1] - triangle.vertex[0];
                    var edge2 = triangle.vertex[2] - triangle.vertex[0];
                    area += Vector3.Cross(edge1, edge2).Length / 2f;
                }
            }
            return area;
        }
        #endregion

        #region Expander

        /// <summary>
        /// The three panels behave like an accordion: opening one collapses the other two. The
        /// second panel is also re-enabled whenever it is not the sender. A sender that is not an
        /// Expander is ignored.
        /// </summary>
        private void CollapseOtherExpanders(object sender, RoutedEventArgs e)
        {
            if (sender is not System.Windows.Controls.Expander expander)
            {
                return;
            }
            if (expander != firstPanelExpander)
            {
                firstPanelExpander.IsExpanded = false;
            }
            if (expander != secondPanelExpander)
            {
                secondPanelExpander.IsExpanded = false;
                secondPanelExpander.IsEnabled = true;
            }
            if (expander != thirdPanelExpander)
            {
                thirdPanelExpander.IsExpanded = false;
            }
        }
        #endregion

        #region 선택 항목 처리

        /// <summary>
        /// Works in two phases. With execute false it only checks that the selected item type is
        /// between 0 and 8, and closes the texture renderer otherwise. With execute true it
        /// performs that item's action. It returns false whenever the renderer is not visible.
        /// </summary>
        private bool TryHandleSelectedItem(bool execute)
        {
            var handled = false;
            if (!TextureRenderer.IsVisibled)
            {
                return false;
            }

            handled = true;
            if (!execute)
            {
                var itemType = TextureRenderer.SelectItemType;
                if (itemType < 0 || itemType > 8)
                {
                    TextureRenderer.IsVisibled = false;
                    TextureRenderer.IsOpning = false;
                    handled = false;
                }
            }
            else
            {
                // A pending history entry is pushed only while the renderer is opening, and the
                // flag is cleared so it is pushed once.
                if (TextureRenderer.IsOpning && _historyPending)
                {
                    PushHistoryState(false);
                    _historyPending = false;
                }
                TextureRenderer.IsVisibled = false;
                switch (TextureRenderer.SelectItemType)
                {
                    // Type 0 keeps the renderer visible only while it is opening. Types 1, 8, 2, 7
                    // and 3 switch a mode button, the size, cut and round ones only when enabled.
                    case 0:
                        if (TextureRenderer.IsOpning)
                        {
                            TextureRenderer.IsVisibled = true;
                        }
                        break;
                    case 1:
                        ToggleButtonModelMove.IsChecked = true;
                        break;
                    case 8:
                        ModeToggleButton8.IsChecked = true;
                        break;
                    case 2:
                        if (MODADJ_SIZE.IsEnabled)
                        {
                            MODADJ_SIZE.IsChecked = true;
                        }
                        break;
                    case 7:
                        if (MODADJ_CUT.IsEnabled)
                        {
                            MODADJ_CUT.IsChecked = true;
                        }
                        break;
                    case 3:
                        if (MODADJ_ROUND.IsEnabled)
                        {
                            MODADJ_ROUND.IsChecked = true;
                        }
                        break;
                    // Types 4, 6 and 5 run copy, delete and hide, each only when its control is
                    // enabled. Any other type reports the item as not handled.
                    case 4:
                        if (copyToolStripMenu.IsEnabled)
                        {
                            EditCopyExecute(new object(), new RoutedEventArgs());
                        }
                        break;
                    case 6:
                        if (deleteButton.IsEnabled)
                        {
                            OnDeleteClick(new object(), new RoutedEventArgs());
                        }
                        break;
                    case 5:
                        if (hideSelectedButton.IsEnabled)
                        {
                            OnHideSelectedClick(new object(), new RoutedEventArgs());
                        }
                        break;
                    default:
                        handled = false;
                        break;
                }
                // The opening flag is always cleared after an execute pass, whatever type was
                // dispatched.
                TextureRenderer.IsOpning = false;
            }
            return handled;
        }
        #endregion
    }
}
