/*
 * Connects the main window's library side panel to the 3D scene and to the material history list.
 * Picking a standard part or library model rebuilds the shared preview object _2xPolygon. In add
 * mode the preview is placed at the camera centre; otherwise copies of it replace the selected
 * parts in SceneObjects. Items in the polygon library can be dragged between genre groups:
 * BeginItemDrag records the pressed item, HandleItemMouseMove starts a blocking DoDragDrop, and
 * during it the preview, leave, drop and adorner handlers move one shared placeholder item through
 * the group WrapPanels. The history helpers detach HistoryListBox.ItemsSource, edit
 * ListHistoryManagedByMatListPane and the saved keys in AppSettings.MatUsedHistory, then call
 * RebuildHistoryItemsSource.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

using OpenTK;

using Manipulation;

namespace telvoVia
{
    #region >>> Interface Window Event handler <<<    
    public partial class MainWindow : Fluent.RibbonWindow
    {
        /// <summary>
        /// The chosen color goes to three places. The gallery keeps the full color. The swatch is
        /// filled from R, G and B only, so it is always opaque. The preview's diffuse scales each
        /// byte from 0–255 to 0–1 (255 gives 1.0, 128 gives about 0.502) and keeps the current
        /// alpha, so transparency set with the slider survives a color change.
        /// </summary>
        private void SetPolygonColor(Color e)
        {
            m_StandardPolygonColorGallary.ObjectColor = e;
            PolygonColor.Fill = new SolidColorBrush(Color.FromRgb(e.R, e.G, e.B));
            _2xPolygon.Diffuse = new OpenTK.Graphics.Color4(e.R / 255f, e.G / 255f, e.B / 255f, _2xPolygon.Diffuse.A);
        }       

        /// <summary>
        /// The slider value is truncated to a whole percent and turned into opacity: alpha = 1 -
        /// value * 0.01. So 0 gives 1.0 (opaque), 40 gives 0.6 and 100 gives 0.0. The diffuse RGB
        /// is carried over unchanged.
        /// </summary>
        private void OnTransparencySliderChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            int value = (int)sliderTransparent.Value;

            WrapPanel panel = new WrapPanel();
            ModelListItem_Polygon tempModel = (ModelListItem_Polygon)FindCheckedModelItem(m_StandardPolygonStackPanel, ref panel, ModelListItemType.eTypePolygon);
           _2xPolygon.Diffuse = new OpenTK.Graphics.Color4( _2xPolygon.Diffuse.R, _2xPolygon.Diffuse.G, _2xPolygon.Diffuse.B, 1.0f - value*0.01f);
        }

            /// <summary>
            /// The slider value is truncated and scaled by 0.01, so a value of 75 sets the
            /// preview's specular to 0.75.
            /// </summary>
            private void OnSpecularSliderChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
            {
            int value = (int)sliderSpecular.Value;
            WrapPanel panel = new WrapPanel();
            ModelListItem_Polygon tempModel = (ModelListItem_Polygon)FindCheckedModelItem(m_StandardPolygonStackPanel, ref panel, ModelListItemType.eTypePolygon);
          

            _2xPolygon.Specular = value * 0.01f;
        }
        /// <summary>
        /// Rebuilds _2xPolygon from the standard part in _StandardModel. Nothing happens when no
        /// standard is chosen. The add-object button's header selects the mode. If the header
        /// equals the add-object resource text, the new object stays a preview and is positioned
        /// here. With any other header, AddObjectsToScene uses it as the template that replaces the
        /// selected parts.
        /// </summary>
        private void ApplyStandardObject()
        {
            if (_StandardModel == null) return;
            Quaternion qTmpAngle = new Quaternion();
            ModelType modelType = ModelType.eModelTypeLumber;
            if (btnObjectAdd.Header == telvoVia.Properties.Resources.mainmenuTISetAddObj)
            {
                // The rotation and type of the preview being replaced are saved before it is
                // overwritten, so a user who switches between standards of the same kind keeps the
                // orientation already set.
                qTmpAngle = (_2xPolygon == null) ? new Quaternion() : _2xPolygon.Quaternion;
                modelType = (_2xPolygon != null ? _2xPolygon.ModelType : ModelType.eModelTypeLumber);


            }
            // Unknown standard types fall back to lumber. Pine board and plywood both become
            // BoardObject here. Only AddObjectsToScene marks a copy as plywood.
            switch (_StandardModel.StandardType)
            {
                case StandardType.eStandardTypeLumber:
                    _2xPolygon = new LumberObject();
                    break;
                case StandardType.eStandardTypePineBoard:
                    _2xPolygon = new BoardObject();
                    break;
                case StandardType.eStandardTypePlywood:
                    _2xPolygon = new BoardObject();
                    break;
                case StandardType.eStandardTypeCylinder:
                    _2xPolygon = new _2xCylinder();
                    break;
                case StandardType.eStandardTypeRoundBoard:
                    _2xPolygon = new _2xRoundBoard();
                    break;
                default:
                    _2xPolygon = new LumberObject();
                    break;
            }

            // TextureNo 0 means no texture. Any other value is a 1-based index into
            // glTexId.
            if (_StandardModel.TextureNo != 0)
            {
                _2xPolygon.TextureID = glTexId[_StandardModel.TextureNo - 1];
            }
            _2xPolygon.CommentText = _StandardModel.Text;
            // Size and StandardSize both start at the catalogue dimensions. Size can later be
            // changed (AddObjectsToScene calls SetLength on copies), while StandardSize keeps the
            // catalogue value.
            _2xPolygon.Size = _StandardModel.Size;
            _2xPolygon.StandardSize = _StandardModel.Size;
            _2xPolygon.SpecificGravity = _StandardModel.SpecificGravity;
            _2xPolygon.UnitPrice = _StandardModel.UnitPrice;
            _2xPolygon.Diffuse = _StandardModel.Diffuse;

            if (btnObjectAdd.Header == telvoVia.Properties.Resources.mainmenuTISetAddObj)
            {
                // The saved rotation is reused only if one was recorded and the new preview has
                // the same ModelType, so a lumber rotation is never put on a cylinder.
                if (qTmpAngle != new Quaternion() && modelType == _2xPolygon.ModelType)
                {
                    _2xPolygon.Quaternion = qTmpAngle;                   
                }

                // A round board is turned π/2 about the X axis. Its Z extent is then vertical, so
                // it is lifted by half of Size.Z instead of Size.Y. This quaternion overrides any
                // rotation restored just above.
                if(_2xPolygon.ModelType == ModelType.eModelTypeRoundBoard)
                {
                    // The centre is placed under the camera centre in X and Z, at half the part's
                    // height plus 0.1 above Y = 0. For example, a 20-thick round board gets Y =
                    // 10.1.
                    _2xPolygon.Location = new Vector3((float)SceneCamera.vCenter.X, _2xPolygon.Size.Z / 2 + 0.1f, (float)SceneCamera.vCenter.Z);

                    Vector3 axis = new Vector3(1, 0, 0);
                    _2xPolygon.Quaternion = Quaternion.FromAxisAngle(axis, (float)Math.PI / 2);
                }
                else
                {
                    // Example: a part with Size.Y = 38 gets its centre at Y = 19.1.
                    _2xPolygon.Location = new Vector3((float)SceneCamera.vCenter.X, _2xPolygon.Size.Y / 2 + 0.1f, (float)SceneCamera.vCenter.Z);
                }
            }
            else
            {
                // Any other header means replace mode: the freshly built _2xPolygon is used at
                // once as the template for the selected parts.
                AddObjectsToScene();
            }
        }

        /// <summary>
        /// Builds a template from _2xPolygon, removes every selected part from SceneObjects, then
        /// adds one copy of the template per qualifying entry in SelectedObjects. Each copy takes
        /// over that entry's placement, layer, group and ID. A ModelType that is not standard, DIY,
        /// polygon or boolean returns before the scene is touched. The method ends by refreshing
        /// the cut list and redrawing the screen.
        /// </summary>
        private void AddObjectsToScene()
        {
            ModelObject addObject;
            // Type numbers up to 4 count as catalogue kinds. For these the class is chosen again
            // from _StandardModel.StandardType, and the standard's weight, price, comment and
            // texture are reapplied to the template.
            if ((int)_2xPolygon.ModelType <= 4)
            {
                switch (_StandardModel.StandardType)
                {
                    case StandardType.eStandardTypeLumber:
                        addObject = new LumberObject(_2xPolygon);
                        break;
                    case StandardType.eStandardTypePineBoard:
                        addObject = new BoardObject(_2xPolygon);
                        break;
                    case StandardType.eStandardTypePlywood:
                        addObject = new BoardObject(_2xPolygon);
                        addObject.ModelType = ModelType.eModelTypePlyWood;
                        break;
                    case StandardType.eStandardTypeCylinder:
                        addObject = new _2xCylinder(_2xPolygon);
                        break;
                    case StandardType.eStandardTypeRoundBoard:
                        addObject = new _2xRoundBoard(_2xPolygon);
                        break;
                    default:
                        addObject = new LumberObject(_2xPolygon);
                        break;
                }

                Vector3 tempSize = _StandardModel.Size;
                addObject.StandardSize = _StandardModel.Size;
                addObject.SpecificGravity = _StandardModel.SpecificGravity;
                addObject.UnitPrice = _StandardModel.UnitPrice;
                addObject.CommentText = _StandardModel.Text;


                if (_StandardModel.TextureNo != 0)
                {
                    addObject.TextureID = glTexId[_StandardModel.TextureNo - 1];
                }
            }
            else if (_2xPolygon.ModelType == ModelType.eModelTypeDiyMaterial)
            {
                addObject = new _2xDiyMaterial(_2xPolygon);
                // A DIY material copy is put on the layer that is active in the layer list, not on
                // the preview's layer.
                addObject.Layer = GetActiveListBoxItemIndex();
            }
            else if (_2xPolygon.ModelType == ModelType.eModelTypePolygon)
            {
                addObject = new PolygonModel(_2xPolygon);
                // Polygon and boolean templates get TextureID 0. This is the same "no texture"
                // value the texture checks above test for.
                addObject.TextureID = 0;
            }
            else if (_2xPolygon.ModelType == ModelType.eModelTypeBoolean)
            {
                addObject = new BooleanObject(_2xPolygon);
                addObject.TextureID = 0;
            }
            else
            {
                return;
            }
            addObject.Style = ModelDrawStyle.eStyleNormal;

            // The loop runs backwards so RemoveAt does not shift items that have not been visited
            // yet. The loop below reads placement from SelectedObjects, not from SceneObjects.
            for (int index = SceneObjects.Count - 1; index >= 0; index--)
            {
                if (SceneObjects[index].Selected)
                {
                    SceneObjects.RemoveAt(index);
                }
            }

            // Each entry gets its own copy of addObject, chosen by ModelType, so no two scene
            // parts share one instance. A type not listed in the switch keeps the plain
            // ModelObject created just before it.
            for (int index = 0; index < SelectedObjects.Count; index++)
            {
                ModelObject newObject = new ModelObject();
                switch (addObject.ModelType)
                {
                    case ModelType.eModelTypeLumber:
                        newObject = new LumberObject(addObject);
                        break;
                    case ModelType.eModelTypePineBoard:
                    case ModelType.eModelTypePlyWood:
                        newObject = new BoardObject(addObject);
                        break;
                    case ModelType.eModelTypeCylinder:
                        newObject = new _2xCylinder(addObject);
                        break;
                    case ModelType.eModelTypeRoundBoard:
                        newObject = new _2xRoundBoard(addObject);
                        break;
                    case ModelType.eModelTypeDiyMaterial:
                        newObject = new _2xDiyMaterial(addObject);
                        break;
                    case ModelType.eModelTypePolygon:
                        newObject = new PolygonModel(addObject);
                        break;
                    case ModelType.eModelTypeBoolean:
                        newObject = new BooleanObject(addObject);
                        break;
                }

                ModelObject selectedObj = SelectedObjects[index];
                // Only entries still flagged Selected whose type number is 7 or less get a
                // replacement.
                if (selectedObj.Selected && (int)selectedObj.ModelType <= 7)
                {
                    // Types below 6 take the old part's Size.Z as their length through
                    // SetLength(..., 2). A replacement board therefore spans the same length as
                    // the part it replaces, and its other two dimensions come from the standard.
                    if ((int)(newObject.ModelType) < 6)
                        newObject.SetLength(selectedObj.Size.Z, 2);
                    // Location, rotation, layer, group and UniqueID are all copied, so the new
                    // part sits exactly where the old one was and keeps its group membership.
                    newObject.Location = selectedObj.Location;
                    newObject.Quaternion = selectedObj.Quaternion;
                    newObject.Layer = selectedObj.Layer;
                    newObject.GroupID = selectedObj.GroupID;
                    newObject.UniqueID = selectedObj.UniqueID;

                    // When both the old and the new type are 2 or below, the cut angles and corner
                    // rounding move across. CopyTo at index 0 needs the new arrays to be at least
                    // as long as the old ones.
                    if ((int)(newObject.ModelType) <= 2 && (int)selectedObj.ModelType <= 2)
                    {
                        selectedObj.CutAngles.CopyTo(newObject.CutAngles, 0);
                        selectedObj.RoundSizes.CopyTo(newObject.RoundSizes, 0);
                        selectedObj.RoundModes.CopyTo(newObject.RoundModes, 0);
                        // A rounding pair that no longer fits the new width is cleared. For
                        // example, roundings 20 and 20 on a new part with Size.X 30 sum to 40,
                        // which is more than 30, so both become 0. makeShape then rebuilds the
                        // geometry from the copied values.
                        if (newObject.RoundSizes[0] + newObject.RoundSizes[1] > newObject.Size.X)
                        {
                            newObject.RoundSizes[0] = 0.0f;
                            newObject.RoundSizes[1] = 0.0f;
                        }
                        if (newObject.RoundSizes[2] + newObject.RoundSizes[3] > newObject.Size.X)
                        {
                            newObject.RoundSizes[2] = 0.0f;
                            newObject.RoundSizes[3] = 0.0f;
                        }
                        newObject.makeShape();
                    }
                    else if (newObject.ModelType == ModelType.eModelTypeCylinder || newObject.ModelType == ModelType.eModelTypeRoundBoard)
                    {
                        // The test passes for any old type number up to 4, and in that case only
                        // the round sizes are copied to the cylinder or round board.
                        if ((int)(selectedObj.ModelType) <= 3 || (int)(selectedObj.ModelType) <= 4)
                            selectedObj.RoundSizes.CopyTo(newObject.RoundSizes, 0);
                    }

                    newObject.Selected = true;

                    SceneObjects.Add(newObject);
                }
            }
            // The cut list follows the new parts, which keep the replaced parts' UniqueIDs.
            OnLumberChanged(false);
            // The screen is redrawn from the updated SceneObjects with the current camera.
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }
        #endregion >>> Interface Window Event handler <<<


        #region >>> Mouse <<<       
        //drag and drop
        private void BeginItemDrag(object sender, MouseButtonEventArgs e)
        {
            // Reordering by drag is enabled only while toggleButtonLocal is checked.
            if (toggleButtonLocal.IsChecked == false)
                return;

            // The pressed item and the press point, in that item's own coordinates, are the state
            // HandleItemMouseMove compares against. A sender that is not a ModelListItem is stored
            // as null.
            _dragItem = sender as ModelListItem;
            _dragItemStartPoint = e.GetPosition(_dragItem);
        }

        private void ClearDragSource(object sender, MouseButtonEventArgs e)
        {
            // Releasing the button forgets the pressed item, so a later move with the button down
            // over that item cannot start a drag unless it is pressed again.
            _dragItem = null;
        }

        /// <summary>
        /// A drag starts only when all of these hold: the left button is down, no adorner is
        /// active, the pointer is over the item recorded by BeginItemDrag, and it has moved past
        /// the system minimum drag distance on at least one axis.
        /// </summary>
        private void HandleItemMouseMove(object sender, MouseEventArgs e)
        {
            ModelListItem item = sender as ModelListItem;
            if (e.LeftButton != MouseButtonState.Pressed || adorner != null)
                return;

            if (_dragItem != item)
                return;

            Point position = e.GetPosition(item);
            if (Math.Abs(position.X - _dragItemStartPoint.X) <= SystemParameters.MinimumHorizontalDragDistance && Math.Abs(position.Y - _dragItemStartPoint.Y) <= SystemParameters.MinimumVerticalDragDistance)
                return;

            // Dropping is switched on for every group header and item only for the length of the
            // drag. The casts assume each child is an Expander with an EditableTitleGrid header
            // and WrapPanel content; any other child throws InvalidCastException.
            foreach (Expander expanderItem in m_StandardPolygonStackPanel.Children)
            {
                ((EditableTitleGrid)expanderItem.Header).AllowDrop = true;
                WrapPanel wrapPanelItem = (WrapPanel)expanderItem.Content;
                foreach (ModelListItem modelListItem in wrapPanelItem.Children)
                {
                    modelListItem.AllowDrop = true;
                }
            }

            // One shared zero-size, empty-text item marks the insert position. PreviewDropPosition
            // moves it around, and DropItemIntoList swaps it for the dragged item.
            _dragItemPlaceholder = new ModelListItem();
            _dragItemPlaceholder.Width = 0;
            _dragItemPlaceholder.Height = 0;
            _dragItemPlaceholder.Text.Text = "";
            _dragItemPlaceholder.VerticalAlignment = VerticalAlignment.Stretch;

            // The adorner draws the dragged item over the side panel's scroll viewer.
            // UpdateDragAdorner moves it while the drag runs.
            AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this.sidePanelScrollViewer);
            adorner = new DragInsertionAdorner(this.sidePanelScrollViewer, item, 0.5, _dragItemStartPoint);
            adornerLayer.Add(adorner);
            // DoDragDrop blocks until the drop completes or is cancelled. The preview, leave, drop
            // and QueryContinueDrag handlers all run inside this call, and everything after it is
            // cleanup.
            DragDrop.DoDragDrop(item, item, DragDropEffects.Move);
            _dragItemPlaceholder = null;
            if (adorner != null)
            {
                adornerLayer.Remove(adorner);
            }
            adorner = null;
            _dragItem = null;

            // Dropping is switched off again on every header and item so later mouse actions are
            // not treated as drop targets.
            foreach (Expander expanderItem in m_StandardPolygonStackPanel.Children)
            {
                ((EditableTitleGrid)expanderItem.Header).AllowDrop = false;
                WrapPanel wrapPanelItem = (WrapPanel)expanderItem.Content;
                foreach (UIElement modelListItem in wrapPanelItem.Children)
                {
                    modelListItem.AllowDrop = false;
                    if (modelListItem == _dragItemPlaceholder)
                        wrapPanelItem.Children.Remove(modelListItem);
                }
            }
        }

        /// <summary>
        /// Runs for each QueryContinueDrag event while the drag lasts. It moves the adorner to the
        /// cursor and scrolls the panel when the cursor is near an edge.
        /// </summary>
        private void UpdateDragAdorner(object sender, QueryContinueDragEventArgs e)
        {
            if (adorner == null) return;
            // The WinForms cursor position is in physical screen pixels. TransformFromDevice turns
            // it into device-independent units; at 150% scaling, pixel 300 becomes 200.
            System.Drawing.Point drawingPoint = System.Windows.Forms.Control.MousePosition;
            Point wpfPoint = new Point(drawingPoint.X, drawingPoint.Y);
            Point wpfDisplayPoint = PresentationSource.FromVisual(this).CompositionTarget.TransformFromDevice.Transform(wpfPoint);

            // Mapping (0,0) of the scroll viewer to the screen and back through the window gives
            // its top-left in window coordinates. Adding the window's Left and Top then turns this
            // into screen units when the window is not maximized.
            Point controlPoint = this.PointFromScreen(sidePanelScrollViewer.PointToScreen(new Point(0, 0)));
            if (this.WindowState != System.Windows.WindowState.Maximized)
            {
                controlPoint.X += this.Left;
                controlPoint.Y += this.Top;
            }
            else
            {
                WindowInteropHelper helper = new WindowInteropHelper(this);
                System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromHandle(helper.Handle);
                // Scales to account for DPI and Position to account for multi-monitor
                controlPoint.X += screen.Bounds.X / m_dpiScale.X;
                controlPoint.Y += screen.Bounds.Y / m_dpiScale.Y;
            }

            // The offsets are the cursor position measured from the panel's top-left, both in
            // device-independent units.
            adorner.LeftOffset = wpfDisplayPoint.X - (controlPoint.X);
            adorner.TopOffset = wpfDisplayPoint.Y - controlPoint.Y;

            // Auto-scroll: when the adorner's top is within 10 units of the panel top, the panel
            // scrolls up 20. When its bottom is within 10 units of the panel bottom, it scrolls
            // down 20. This happens once per event, so holding the item near an edge keeps it
            // scrolling.
            ScrollViewer scrollViewer = m_StandardPolygonStackPanel.Parent as ScrollViewer;
            double offsetY = 10;
            double scrollOffset = 20;

            if (adorner.TopOffset < offsetY)
            {
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - scrollOffset);
            }
            else if (adorner.TopOffset + adorner.ActualHeight > scrollViewer.ActualHeight - offsetY)
            {
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + scrollOffset);
            }
        }

        /// <summary>
        /// Completes a drop. Dropping an item onto itself does nothing. Otherwise the item is first
        /// taken out of its current group, then put where the placeholder is. If the item has a
        /// history entry, that entry is rebuilt so it carries the new group title.
        /// </summary>
        private void DropItemIntoList(object sender, DragEventArgs e)
        {
            ModelListItem droppedData = e.Data.GetData(typeof(ModelListItem_Polygon)) as ModelListItem;
            if (sender == droppedData)
                return;

            // The search stops right after Remove so enumeration does not go on over the changed
            // collection. Only the first group that holds the item is changed.
            bool isDuplicate = false;
            foreach (Expander expanderItem in m_StandardPolygonStackPanel.Children)
            {
                WrapPanel wrapPanelItem = (WrapPanel)expanderItem.Content;
                foreach (UIElement item in wrapPanelItem.Children)
                {
                    if (item == droppedData)
                    {
                        isDuplicate = true;
                        wrapPanelItem.Children.Remove(item);
                        break;
                    }
                }
                if (isDuplicate) break;
            }

            isDuplicate = false;
            foreach (Expander expanderItem in m_StandardPolygonStackPanel.Children)
            {
                WrapPanel wrapPanelItem = (WrapPanel)expanderItem.Content;

                string expanderTitle = ((EditableTitleGrid)expanderItem.Header).Title;
                foreach (UIElement modelListItem in wrapPanelItem.Children)
                {
                    if (modelListItem == _dragItemPlaceholder)
                    {
                        isDuplicate = true;
                        // One-entry maps with key 0 are the shape RefreshPolygonHistoryItems
                        // takes. Through them it replaces just this history entry.
                        Dictionary<int, HistoryMatListItems> historyBackup = new Dictionary<int, HistoryMatListItems>();
                        Dictionary<int, ModelListItem_Polygon> polygonBackup = new Dictionary<int, ModelListItem_Polygon>();

                        ModelListItem_Polygon tempMatSrc = (ModelListItem_Polygon)droppedData;
                        HistoryMatListItem_Polygon tempHistorySrc = new HistoryMatListItem_Polygon(tempMatSrc, false);
                        HistoryMatListItems improvedPolygon = null;
                        foreach (HistoryMatListItems item in ListHistoryManagedByMatListPane)
                        {
                            if (item.ObjectID == tempHistorySrc.ObjectID)
                            {
                                improvedPolygon = item;
                                bool isPinned = item.IsPinned;
                                break;
                            }
                        }
                        if (improvedPolygon != null)
                        {
                            // GenreName is set to the target group's title only when the item
                            // already has a history entry.
                            tempMatSrc.Property.GenreName = expanderTitle;
                            historyBackup.Add(0, improvedPolygon);
                            polygonBackup.Add(0, tempMatSrc);
                            RefreshPolygonHistoryItems(historyBackup, polygonBackup);
                            droppedData = tempMatSrc;
                        }

                        // The item is inserted at the placeholder's index, which pushes the
                        // placeholder one slot on; the placeholder is then removed. Example:
                        // placeholder at 2 means the item goes to 2, the placeholder moves to 3
                        // and is removed.
                        wrapPanelItem.Children.Insert(wrapPanelItem.Children.IndexOf(modelListItem), droppedData);
                        wrapPanelItem.Children.Remove(modelListItem);

                        expanderItem.BringIntoView();
                        // Pending UI work runs between bringing the group into view and bringing
                        // the dropped item into view.
                        AppUtility.DoEvents();
                        droppedData.BringIntoView();

                        // Records that a drop completed. The return below ends the search once the
                        // placeholder has been replaced.
                        _bDragDropped = true;
                        break;
                    }
                }
                if (isDuplicate)
                    return;
            }
        }

        /// <summary>
        /// Keeps exactly one placeholder: any existing one is removed first. Then, unless the
        /// pointer is over the dragged item or the placeholder, the placeholder is inserted again.
        /// Over a group header it is appended to that group, and the group is expanded.
        /// </summary>
        private void PreviewDropPosition(object sender, DragEventArgs e)
        {
            ModelListItem data = e.Data.GetData(typeof(ModelListItem_Polygon)) as ModelListItem;

            //remove existing placeholder
            bool flag = false;
            foreach (Expander expanderItem in m_StandardPolygonStackPanel.Children)
            {
                WrapPanel wrapPanelItem = (WrapPanel)expanderItem.Content;
                foreach (UIElement modelListItem in wrapPanelItem.Children)
                {
                    if (modelListItem == _dragItemPlaceholder)
                    {
                        wrapPanelItem.Children.Remove(modelListItem);
                        flag = true;
                        break;
                    }
                }
                if (flag)
                    break;
            }

            // These returns run after the old placeholder has been removed, so hovering over the
            // dragged item leaves no placeholder anywhere.
            if (sender == data) return;
            if (sender == _dragItemPlaceholder) return;

            //add new placeholder
            if (data != null)
                e.Effects = DragDropEffects.Move;

            flag = false;
            foreach (Expander expanderItem in m_StandardPolygonStackPanel.Children)
            {
                WrapPanel wrapPanelItem = (WrapPanel)expanderItem.Content;
                // A header target expands its group so the appended placeholder is visible. The
                // loop then goes on through the remaining groups, because no item matches a
                // header.
                if (expanderItem.Header == sender)
                {
                    expanderItem.IsExpanded = true;
                    wrapPanelItem.Children.Add(_dragItemPlaceholder);
                }
                else
                {
                    foreach (UIElement modelListItem in wrapPanelItem.Children)
                    {
                        if (modelListItem == sender)
                        {
                            bool isAfter = false;
                            // Within the same group, a target after the dragged item gets the
                            // placeholder after it, and any other target gets it before. Example:
                            // children [A, B(dragged), C, D] with D hovered: index 3 > 1, so the
                            // insert is at 4, after D. With A hovered, the insert is at 0, before
                            // A.
                            if (wrapPanelItem == data.Parent && wrapPanelItem.Children.IndexOf(modelListItem) > wrapPanelItem.Children.IndexOf(data))
                                isAfter = true;
                            if (!isAfter)
                                wrapPanelItem.Children.Insert(wrapPanelItem.Children.IndexOf(modelListItem), _dragItemPlaceholder);
                            else
                                wrapPanelItem.Children.Insert(wrapPanelItem.Children.IndexOf(modelListItem) + 1, _dragItemPlaceholder);
                            flag = true;
                            break;
                        }
                    }

                    if (flag)
                        return;
                }
            }
        }

        /// <summary>
        /// Clears the placeholder when the pointer leaves a drop target, unless that target is the
        /// dragged item. Only the first placeholder found is removed.
        /// </summary>
        private void RemoveDropPlaceholder(object sender, DragEventArgs e)
        {
            ModelListItem target = sender as ModelListItem;
            ModelListItem data = e.Data.GetData(typeof(ModelListItem_Polygon)) as ModelListItem;
            if (target == data)
                return;

            bool isRemoved = false;
            foreach (Expander expanderItem in m_StandardPolygonStackPanel.Children)
            {
                WrapPanel wrapPanelItem = (WrapPanel)expanderItem.Content;
                foreach (UIElement modelListItem in wrapPanelItem.Children)
                {
                    if (modelListItem == _dragItemPlaceholder)
                    {
                        wrapPanelItem.Children.Remove(modelListItem);
                        isRemoved = true;
                        break;
                    }
                }
                if (isRemoved)
                    return;
            }
        }

        /// <summary>
        /// Gives keyboard focus to a text box under the mouse, so it can be typed in without a
        /// click.
        /// </summary>
        private void FocusTextBox(object sender, MouseEventArgs e)
        {
            var tb = sender as TextBox;

            if (tb != null)
            {
                tb.Focus();
            }
        }

        /// <summary>
        /// All text is selected on focus, so typing replaces the old value instead of adding to it.
        /// </summary>
        private void SelectAllTextOnFocus(object sender, RoutedEventArgs e)
        {
            var tb = sender as TextBox;

            if (tb != null)
            {                
                tb.SelectAll();
            }
        }

        /// <summary>
        /// Enter acts like Tab: focus moves to the next element. The key is marked handled so no
        /// other handler acts on it.
        /// </summary>
        private void MoveFocusOnEnter(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                UIElement uiElement = sender as UIElement;
                if (uiElement != null)
                {
                    uiElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                    e.Handled = true;
                }
            }
        }
        

        /// <summary>
        /// Each wheel event changes the number by exactly one, whatever the size of Delta: up adds
        /// 1, down takes 1, so "12" becomes "13" or "11". Text that is not an integer is left alone
        /// and the event is not handled. int.MaxValue plus one wraps to int.MinValue in the default
        /// unchecked context.
        /// </summary>
        private void AdjustNumberOnWheel(object sender, MouseWheelEventArgs e)
        {
            var tb = sender as TextBox;
            if (e.Delta == 0) return;
            if (tb != null)
            {
                int num;
                if (int.TryParse(tb.Text, out num))
                {
                    
                    if (0 < e.Delta)
                    {
                        num++;
                    }
                    else
                    {
                        num--;
                    }
                    
                    if (e.Delta != 0)
                    {
                        tb.Text = num.ToString();
                        e.Handled = true;
                    }
                }
            }
         }

        #endregion

        #region >>> History <<<

        /// <summary>
        /// Loads a library item's mesh through MeshManager and wraps it in a PolygonModel. Size,
        /// color, specular, weight and price come from the mesh data. It returns null when
        /// GenerateModel gives a negative index.
        /// </summary>
        private ModelObject CreatePolygonObject(ModelListItem_Polygon item)
        {
            ModelObject polygonObject = null;
            // Only the name of the folder that holds the item's image is used. With an image at
            // lib/Chairs/a.png, that part is "Chairs", followed by the two embedded strings around
            // ModelName.
            string modelPath = Path.GetFileName(Path.GetDirectoryName(item.ImagePath)) + (string)EmbeddedStrings.crf() + item.ModelName + (string)EmbeddedStrings.dfc();
            int modelIndex = MeshManager.GenerateModel(modelPath);
            if (modelIndex < 0)
                return polygonObject;

            MeshInfoItem meshInfo = MeshManager.GetItem(modelIndex);
            // Meshes without snap vertices use the constructor that takes MeshDiv. Otherwise the
            // snap and bounding-box vertices are passed.
            if (meshInfo.SnapVertex == null)
                polygonObject = new PolygonModel(modelPath, modelIndex, meshInfo.MeshDiv);
            else
                polygonObject = new PolygonModel(modelPath, modelIndex, meshInfo.SnapVertex, meshInfo.AABBVertex);

            // Both branches build a PolygonModel, so this conversion always succeeds here.
            PolygonModel polygon = polygonObject as PolygonModel;
            polygon.CommentText = item.ModelName;
            polygon.ModelName = modelPath;
            polygon.ListLine = meshInfo.EdgeListID;
            polygon.Size = meshInfo.MeshAABB;
            polygon.StandardSize = meshInfo.MeshAABB;
            polygon.Diffuse = meshInfo.MeshColor;
            polygon.Specular = meshInfo.MeshSpecular;
            polygon.SpecificGravity = meshInfo.MeshWeight;
            polygon.UnitPrice = meshInfo.MeshPrice;
            polygon.TextureID = 0;
            polygon.Layer = GetActiveListBoxItemIndex();
            return polygonObject;
        }

        /// <summary>
        /// Adds the source of the current preview to the front of the history list, chosen by its
        /// ModelType. Type numbers up to 4 use the standard selected in the current tree view, DIY
        /// uses the checked DIY item, and polygon or boolean uses the checked polygon item. If no
        /// source is found the method returns without a change.
        /// </summary>
        private void AddSelectionToHistory()
        {
            if ((int)_2xPolygon.ModelType <= 4)
            {
                TreeView treeView = GetCurrentTreeView();
                if (treeView == null) return;

                StandardTreeViewItem selectedItem = treeView.SelectedItem as StandardTreeViewItem;
                if (selectedItem == null) return;

                _2xStandard standard = null;
                // A Type 0 node is taken as a category: its first child stands for it, and an
                // empty category adds nothing.
                if (selectedItem.Type == 0)
                {
                    if (selectedItem.Items.Count > 0)
                        standard = ((StandardTreeViewItem)selectedItem.Items[0]).Property;
                }
                else
                {
                    standard = selectedItem.Property;
                }
                if (standard == null) return;

                HistoryMatListItem_STD historyItem = new HistoryMatListItem_STD(standard, false);
                historyItem.MouseDoubleClick += OnHistoryItemDoubleClick2;
                historyItem.contextMenuItemClicked += OnHistoryItemMenuClicked;
                MoveHistoryItemToFront(historyItem);
            }
            else if (_2xPolygon.ModelType == ModelType.eModelTypeDiyMaterial)
            {
                WrapPanel panel = null;
                ModelListItem item = FindCheckedModelItem(_AreaDiyMaterial, ref panel, ModelListItemType.eTypeDiyMat);
                if (item == null) return;

                ModelListItem_DiyMat diyItem = item as ModelListItem_DiyMat;
                DiyMaterialInfo diyInfo = m_lDiyMatInfo[diyItem.DiyMatInfoIndex];
                HistoryMatListItem_DiyMat historyItem = new HistoryMatListItem_DiyMat(diyItem, diyInfo, false);
                historyItem.MouseDoubleClick += OnHistoryItemDoubleClick2;
                historyItem.contextMenuItemClicked += OnHistoryItemMenuClicked;
                MoveHistoryItemToFront(historyItem);
            }
            else if (_2xPolygon.ModelType == ModelType.eModelTypePolygon || _2xPolygon.ModelType == ModelType.eModelTypeBoolean)
            {
                WrapPanel panel = null;
                ModelListItem item = FindCheckedModelItem(m_StandardPolygonStackPanel, ref panel, ModelListItemType.eTypePolygon);
                if (item == null) return;

                ModelListItem_Polygon polygonItem = (ModelListItem_Polygon)item;
                ModelObject historyObject = null;
                HistoryMatListItem_Polygon historyItem = null;

                // An item with no genre gets the title of the group that holds it before its
                // history entry is built.
                if (string.IsNullOrEmpty(polygonItem.Property.GenreName))
                {
                    foreach (Expander expanderItem in m_StandardPolygonStackPanel.Children)
                    {
                        if (((WrapPanel)expanderItem.Content).Children.Contains(polygonItem))
                        {
                            EditableTitleGrid titleGrid = expanderItem.Header as EditableTitleGrid;
                            polygonItem.Property.GenreName = titleGrid.Title;
                            break;
                        }
                    }
                }

                if (polygonItem.Type == ModelListItemType.eTypePolygon)
                {
                    // The model path is the image's folder name joined with the image file name,
                    // minus its extension, plus the embedded suffix. Path.Combine puts a separator
                    // between them.
                    string directory = Path.GetDirectoryName(polygonItem.ImagePath);
                    string fileName = Path.GetFileNameWithoutExtension(polygonItem.ImagePath);
                    string modelPath = Path.Combine(Path.GetFileName(directory), fileName + (string)EmbeddedStrings.dfc());
                    int modelIndex = MeshManager.GenerateModel(modelPath);
                    if (modelIndex < 0) return;

                    MeshInfoItem meshInfo = MeshManager.GetItem(modelIndex);
                    if (meshInfo.SnapVertex == null)
                        historyObject = new PolygonModel(modelPath, modelIndex, meshInfo.MeshDiv);
                    else
                        historyObject = new PolygonModel(modelPath, modelIndex, meshInfo.SnapVertex, meshInfo.AABBVertex);

                    historyObject.CommentText = polygonItem.ModelName;
                    historyObject.Size = meshInfo.MeshAABB;
                    historyObject.StandardSize = meshInfo.MeshAABB;
                    historyObject.Diffuse = meshInfo.MeshColor;
                    historyObject.Specular = meshInfo.MeshSpecular;
                    historyObject.SpecificGravity = meshInfo.MeshWeight;
                    historyObject.UnitPrice = meshInfo.MeshPrice;
                }
                else
                {
                    // Non-polygon items are treated as boolean parts and copied from
                    // InportPartObject.
                    historyObject = new BooleanObject((ModelObject)polygonItem.InportPartObject);
                }

                if (historyObject != null)
                    historyItem = new HistoryMatListItem_Polygon(polygonItem, historyObject, false);

                if (historyItem != null)
                {
                    historyItem.MouseDoubleClick += OnHistoryItemDoubleClick2;
                    historyItem.contextMenuItemClicked += OnHistoryItemMenuClicked;
                    MoveHistoryItemToFront(historyItem);
                }
            }
        }

        /// <summary>
        /// Maps each child's position in the tree item to its existing history entry, matched by
        /// ObjectID. Children with no history entry get no key, so keys can have gaps; with four
        /// children and history only for the second and fourth, the keys are {1, 3}.
        /// </summary>
        private Dictionary<int, HistoryMatListItems> BuildHistoryMap(StandardTreeViewItem treeItem)
        {
            Dictionary<int, HistoryMatListItems> historyMap = new Dictionary<int, HistoryMatListItems>();
            int index = 0;
            foreach (object child in treeItem.Items)
            {
                HistoryMatListItem_STD childHistory = new HistoryMatListItem_STD(((StandardTreeViewItem)child).Property, false);
                foreach (HistoryMatListItems historyItem in ListHistoryManagedByMatListPane)
                {
                    if (childHistory.ObjectID == historyItem.ObjectID)
                    {
                        historyMap.Add(index, historyItem);
                        break;
                    }
                }
                index++;
            }
            return historyMap;
        }

        /// <summary>
        /// For each position present in the old map, builds a new standard history entry from the
        /// child now at that position and keeps its pin state. Entries are paired by position only.
        /// Keys at positions the tree no longer has are dropped. The result has the same keys
        /// RefreshStandardHistoryItems pairs with the old map.
        /// </summary>
        private Dictionary<int, HistoryMatListItems> RebuildStandardHistoryMap(StandardTreeViewItem treeItem, Dictionary<int, HistoryMatListItems> oldHistoryMap)
        {
            Dictionary<int, HistoryMatListItems> historyMap = new Dictionary<int, HistoryMatListItems>();
            int index = 0;
            foreach (StandardTreeViewItem child in treeItem.Items)
            {
                if (oldHistoryMap.ContainsKey(index))
                {
                    HistoryMatListItems oldItem = oldHistoryMap[index];
                    HistoryMatListItem_STD newItem = new HistoryMatListItem_STD(child.Property, oldItem.IsPinned);
                    historyMap.Add(index, newItem);
                }
                index++;
            }
            return historyMap;
        }

        /// <summary>
        /// Replaces the history entry whose ObjectID matches oldItem with one built from the tree
        /// item's current standard. The new entry keeps the same position and pin state, and the
        /// first saved key that maps to the old ID is rewritten. If no entry matches, the new one
        /// goes to the front and its key is added to the saved history.
        /// </summary>
        private void AddOrUpdateHistoryItem(HistoryMatListItems oldItem, StandardTreeViewItem treeItem)
        {
            // Both early returns come before ItemsSource is detached, so they leave the list box
            // bound as it was.
            if (oldItem == null) return;

            string objectID = oldItem.ObjectID;
            bool isPinned = oldItem.IsPinned;
            _2xStandard standard = treeItem.Property;
            if (standard == null) return;

            // ItemsSource is detached while ListHistoryManagedByMatListPane changes and is set again by
            // RebuildHistoryItemsSource at the end.
            HistoryListBox.ItemsSource = new List<HistoryMatListItems>();

            int foundIndex = -1;
            for (int index = 0; index <= ListHistoryManagedByMatListPane.Count - 1; index++)
            {
                HistoryMatListItems historyItem = ListHistoryManagedByMatListPane[index];
                if (historyItem.ObjectID == objectID)
                {
                    foundIndex = index;
                    ListHistoryManagedByMatListPane.Remove(historyItem);
                    break;
                }
            }

            HistoryMatListItem_STD newItem = new HistoryMatListItem_STD(standard, isPinned);
            newItem.MouseDoubleClick += OnHistoryItemDoubleClick2;
            newItem.contextMenuItemClicked += OnHistoryItemMenuClicked;
            // The new key is read before the list is touched. It is the value stored in
            // AppSettings for both the update and the add case.
            string newKey = newItem.ModelObjectKey;

            if (foundIndex > -1)
            {
                ListHistoryManagedByMatListPane.Insert(foundIndex, newItem);
                // Saved keys are compared by running each through BuildHistoryKey and checking it
                // against the old ObjectID. Only the first match is updated.
                foreach (string historyKey in AppSettings.MatUsedHistory)
                {
                    if (objectID == BuildHistoryKey(historyKey))
                    {
                        AppSettings.UpdateMatHistory(historyKey, newKey);
                        break;
                    }
                }
            }
            else
            {
                ListHistoryManagedByMatListPane.Insert(0, newItem);
                AppSettings.AddMatHistory(newKey);
            }
            RebuildHistoryItemsSource();
        }

        /// <summary>
        /// For each key in both maps whose old entry is a standard history item, the entry with the
        /// same ObjectID in the list is swapped in place for the new one, and its saved key is
        /// updated. Old entries not found in the list are skipped.
        /// </summary>
        private void RefreshStandardHistoryItems(Dictionary<int, HistoryMatListItems> oldItems, Dictionary<int, HistoryMatListItems> newItems)
        {
            HistoryListBox.ItemsSource = new List<HistoryMatListItems>();
            foreach (KeyValuePair<int, HistoryMatListItems> pair in oldItems)
            {
                HistoryMatListItem_STD oldItem = pair.Value as HistoryMatListItem_STD;
                if (oldItem == null) continue;

                int key = pair.Key;
                if (!newItems.ContainsKey(key)) continue;

                string objectID = oldItem.ObjectID;
                bool isPinned = oldItem.IsPinned;
                HistoryMatListItem_STD newItem = newItems[key] as HistoryMatListItem_STD;
                oldItem.IsPinned = isPinned;
                newItem.MouseDoubleClick += OnHistoryItemDoubleClick2;
                newItem.contextMenuItemClicked += OnHistoryItemMenuClicked;

                int foundIndex = -1;
                for (int index = 0; index <= ListHistoryManagedByMatListPane.Count - 1; index++)
                {
                    if (ListHistoryManagedByMatListPane[index].ObjectID == objectID)
                    {
                        foundIndex = index;
                        break;
                    }
                }

                if (foundIndex > -1)
                {
                    // Removing then inserting at the same index keeps the entry's place in the
                    // history order.
                    ListHistoryManagedByMatListPane.RemoveAt(foundIndex);
                    ListHistoryManagedByMatListPane.Insert(foundIndex, newItem);
                    foreach (string historyKey in AppSettings.MatUsedHistory)
                    {
                        if (objectID == BuildHistoryKey(historyKey))
                        {
                            AppSettings.UpdateMatHistory(historyKey, newItem.ModelObjectKey);
                            break;
                        }
                    }
                }
            }
            RebuildHistoryItemsSource();
        }

        /// <summary>
        /// For each old entry that is still in the list and has a library item under the same key,
        /// a fresh history object is built: a mesh polygon through CreatePolygonObject, or
        /// otherwise a boolean copy. That object replaces the entry at the same index, with its pin
        /// state kept and its saved key updated.
        /// </summary>
        private void RefreshPolygonHistoryItems(Dictionary<int, HistoryMatListItems> oldItems, Dictionary<int, ModelListItem_Polygon> polygonItems)
        {
            HistoryListBox.ItemsSource = new List<HistoryMatListItems>();
            foreach (KeyValuePair<int, HistoryMatListItems> pair in oldItems)
            {
                HistoryMatListItem_Polygon oldItem = pair.Value as HistoryMatListItem_Polygon;
                string objectID = oldItem.ObjectID;
                bool isPinned = oldItem.IsPinned;
                int key = pair.Key;
                if (!polygonItems.ContainsKey(key)) continue;

                ModelListItem_Polygon polygonItem = polygonItems[key];
                if (polygonItem == null) continue;

                int foundIndex = -1;
                for (int index = 0; index <= ListHistoryManagedByMatListPane.Count - 1; index++)
                {
                    HistoryMatListItems historyItem = ListHistoryManagedByMatListPane[index];
                    if (objectID == historyItem.ObjectID)
                    {
                        foundIndex = index;
                        break;
                    }
                }
                if (foundIndex <= -1) continue;

                HistoryMatListItem_Polygon newItem = null;
                ModelObject historyObject = null;
                if (polygonItem.Type == ModelListItemType.eTypePolygon)
                    historyObject = CreatePolygonObject(polygonItem);
                else
                    historyObject = new BooleanObject((ModelObject)polygonItem.InportPartObject);

                // When the mesh cannot be loaded, CreatePolygonObject returns null and the old
                // entry stays as it was.
                if (historyObject != null)
                {
                    newItem = new HistoryMatListItem_Polygon(polygonItem, historyObject, isPinned);
                    newItem.MouseDoubleClick += OnHistoryItemDoubleClick2;
                    newItem.contextMenuItemClicked += OnHistoryItemMenuClicked;
                }

                if (newItem != null)
                {
                    ListHistoryManagedByMatListPane.RemoveAt(foundIndex);
                    ListHistoryManagedByMatListPane.Insert(foundIndex, newItem);
                    foreach (string historyKey in AppSettings.MatUsedHistory)
                    {
                        if (objectID == BuildHistoryKey(historyKey))
                        {
                            AppSettings.UpdateMatHistory(historyKey, newItem.ModelObjectKey);
                            break;
                        }
                    }
                }
            }
            RebuildHistoryItemsSource();
        }

        /// <summary>
        /// Builds a temporary standard history item only to get its ObjectID, then returns the
        /// first list entry with that ID, or null.
        /// </summary>
        private HistoryMatListItems FindHistoryItem(StandardTreeViewItem treeItem)
        {
            _2xStandard standard = treeItem.Property;
            if (standard == null) return null;

            HistoryMatListItem_STD searchItem = new HistoryMatListItem_STD(standard, false);
            foreach (HistoryMatListItems historyItem in ListHistoryManagedByMatListPane)
            {
                if (historyItem.ObjectID == searchItem.ObjectID)
                    return historyItem;
            }
            return null;
        }

        /// <summary>
        /// Returns the first history entry whose ObjectID matches a temporary history item built
        /// from the library item, or null when no entry matches or the item is null.
        /// </summary>
        private HistoryMatListItems FindHistoryItemFor(ModelListItem item)
        {
            if (item == null) return null;

            // The DIY branch is chosen by _ModelType. Any other type treats the item as a
            // polygon item, and the cast throws if it is not one.
            if (_ModelType == ModelType.eModelTypeDiyMaterial)
            {
                ModelListItem_DiyMat diyItem = (ModelListItem_DiyMat)item;
                if (diyItem == null) return null;

                // DiyMatInfoIndex indexes m_lDiyMatInfo directly. A null entry there means no
                // history lookup.
                DiyMaterialInfo diyInfo = m_lDiyMatInfo[diyItem.DiyMatInfoIndex];
                if (diyInfo == null) return null;

                HistoryMatListItem_DiyMat searchItem = new HistoryMatListItem_DiyMat(diyItem, diyInfo, false);
                foreach (HistoryMatListItems historyItem in ListHistoryManagedByMatListPane)
                {
                    if (searchItem.ObjectID == historyItem.ObjectID)
                        return historyItem;
                }
            }
            else
            {
                ModelListItem_Polygon polygonItem = (ModelListItem_Polygon)item;
                if (polygonItem == null) return null;

                HistoryMatListItem_Polygon searchItem = new HistoryMatListItem_Polygon(polygonItem, false);
                foreach (HistoryMatListItems historyItem in ListHistoryManagedByMatListPane)
                {
                    if (searchItem.ObjectID == historyItem.ObjectID)
                        return historyItem;
                }
            }
            return null;
        }

        #endregion

    }
}
