/*
 * Keeps the recently used materials list in step with the stored history records, places a chosen
 * history entry into the 3D scene, and runs the cut-list report canvas. Stored records are
 * tab-separated strings. BuildHistoryKey reduces each record to the comma-joined ObjectID that
 * list items carry, so items and records are matched through that key.
 * ListHistoryManagedByMatListPane holds every loaded entry, and RebuildHistoryItemsSource derives
 * the displayed, pin-sorted and length-capped view from it after each change. On the cut side,
 * mouse and menu handlers share CutControlInContextMenu, CutControlInContextMenuParts and the drag
 * flags, and every edit goes through CutControlArray, followed by RefreshAggregateList where
 * totals depend on it.
 */
using Fluent;
using OpenTK;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using telvoVia.Properties;
using Manipulation;

namespace telvoVia
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        /// <summary>
        /// Returns the ObjectIDs of history entries behind a tree node, or an empty list for a null
        /// node. A material category node contributes one ID per child that has an entry. Any other
        /// node contributes at most its own.
        /// </summary>
        private List<string> CollectTreeObjectIds(StandardTreeViewItem aSTVI)
        {

            List<string> newlstString = new List<string>();
            if (aSTVI == null)
            {
                return newlstString;
            }

            if (aSTVI.Type == StandardCategoryType.eTypeMaterial)
            {
                foreach (StandardTreeViewItem tItem in aSTVI.Items)
                {
                    // Children without a history entry are skipped, so the result can be shorter
                    // than Items or empty.
                    HistoryMatListItems olsd = FindHistoryItem(tItem);
                    if (olsd != null)
                    {
                        newlstString.Add(olsd.ObjectID);
                    }
                }
            }
            else
            {
                HistoryMatListItems olsd = FindHistoryItem(aSTVI);
                if (olsd != null)
                {
                    newlstString.Add(olsd.ObjectID);
                    return newlstString;
                }
            }

            return newlstString;
        }

        /// <summary>
        /// Yields zero or one ID, depending on whether FindHistoryItemFor finds an entry for the
        /// model item.
        /// </summary>
        private List<string> CollectModelObjectIds(ModelListItem aModelItem)
        {
            List<string> newlstString = new List<string>();
            HistoryMatListItems olsd = FindHistoryItemFor(aModelItem);
            if (olsd != null)
            {
                newlstString.Add(olsd.ObjectID);
            }
            return newlstString;
        }


        /// <summary>
        /// Moves an entry to the top of the history and re-records it in the settings. The list and
        /// settings change only while fewer than INT_DISPLAY_MAT_CNT entries are pinned; the
        /// display is rebuilt either way.
        /// </summary>
        private void MoveHistoryItemToFront(HistoryMatListItems itemHistoryListDock)
        {
            bool blnPinned = false;
            int intPinItemsCt = 0;
            // Despite its name, true here means the reorder goes ahead; it turns false only when
            // the pin count reaches the display limit.
            bool blnSkipUpdate = true;

            for (int intIx = 0; intIx < ListHistoryManagedByMatListPane.Count; intIx++)
            {
                if ((ListHistoryManagedByMatListPane[intIx] as HistoryMatListItems).IsPinned == true)
                {
                    intPinItemsCt++;
                }

                // With a limit of 10, reaching the tenth pinned entry stops the scan and the list
                // stays as it is.
                if (intPinItemsCt >= _2xSettings.INT_DISPLAY_MAT_CNT)
                {
                    blnSkipUpdate = false;
                    break;
                }
            }

            // The dock shows an empty list from here until RebuildHistoryItemsSource assigns the
            // sorted one.
            if (blnSkipUpdate == true)
            {
                //dock
                (itemListDock_MatList.ItemsSource) = new List<HistoryMatListItems>();
                //operation
                for (int i = 0; i < ListHistoryManagedByMatListPane.Count; i++)
                {
                    HistoryMatListItems tItem = ListHistoryManagedByMatListPane[i] as HistoryMatListItems;
                    // An older entry with the same ObjectID is dropped and its pin state is
                    // carried to the new item, so re-using a pinned material keeps it pinned.
                    if (tItem.ObjectID == itemHistoryListDock.ObjectID)
                    {
                        blnPinned = tItem.IsPinned;
                        ListHistoryManagedByMatListPane.Remove(tItem);
                        tItem = null;
                        break;
                    }
                }
                itemHistoryListDock.IsPinned = blnPinned;
                ListHistoryManagedByMatListPane.Insert(0, itemHistoryListDock);

                // The stored record is found by comparing its comma key with the ObjectID, because
                // records hold tab-separated text, not IDs. Only the first match is removed before
                // the new record is added.
                foreach (string tkey in AppSettings.MatUsedHistory)
                {
                    if (BuildHistoryKey(tkey) == itemHistoryListDock.ObjectID)
                    {
                        AppSettings.RemoveMatHistory(tkey);
                        break;
                    }
                }

                // The record is re-added from ModelObjectKey, which is the form the settings
                // store.
                AppSettings.AddMatHistory(itemHistoryListDock.ModelObjectKey);
            }
            RebuildHistoryItemsSource();
        }
        /// <summary>
        /// Builds the displayed list from ListHistoryManagedByMatListPane. Pinned entries come
        /// first, then unpinned ones, each group in list order, and the tail is cut to
        /// INT_DISPLAY_MAT_CNT. The cut touches only the displayed copy, so the managed list keeps
        /// every entry.
        /// </summary>
        private void RebuildHistoryItemsSource()
        {
            //ListHistoryManagedByMaterialList sort with pin 
            (itemListDock_MatList.ItemsSource) = new List<HistoryMatListItems>();

            List<HistoryMatListItems> tSortHistory = new List<HistoryMatListItems>();

            //Pin
            foreach (HistoryMatListItems itemSort in ListHistoryManagedByMatListPane)
            {
                if (itemSort.IsPinned == true)
                {
                    tSortHistory.Add(itemSort);
                }
            }

            //not Pin
            foreach (HistoryMatListItems itemSort in ListHistoryManagedByMatListPane)
            {
                if (itemSort.IsPinned == false)
                {
                    tSortHistory.Add(itemSort);
                }
            }

            //Setting.HistiryCnt remove
            if (tSortHistory.Count > _2xSettings.INT_DISPLAY_MAT_CNT)
            {
                // Trims from the end, so unpinned entries go first. With a limit of 3, [A, B
                // pinned, C, D pinned] sorts to [B, D, A, C] and shows [B, D, A].
                for (int intIt = tSortHistory.Count - 1; intIt >= _2xSettings.INT_DISPLAY_MAT_CNT; intIt--)
                {
                    tSortHistory.RemoveAt(intIt);

                    if (tSortHistory.Count == _2xSettings.INT_DISPLAY_MAT_CNT)
                    {
                        break;
                    }
                }
            }

            (itemListDock_MatList.ItemsSource) = tSortHistory;

            // Runs after the ItemsSource assignment, because the visibility depends on the item
            // count that assignment produces.
            UpdateHistoryVisibility();

        }
        /// <summary>
        /// Hides the history label and the dock together when nothing is listed, and shows both
        /// otherwise.
        /// </summary>
        private void UpdateHistoryVisibility()
        {

            Visibility visibility = Visibility.Collapsed;

            if (itemListDock_MatList.Items.Count > 0)
            {
                visibility = Visibility.Visible;
            }

            label5.Visibility = visibility;
            itemListDock_MatList.Visibility = visibility;
        }


        /// <summary>
        /// Removes from the managed list, and from the stored settings, the first entry matching
        /// each given ObjectID, then redisplays. IDs with no entry are ignored.
        /// </summary>
        private void RemoveHistoryItems(List<string> AlstString)
        {
            //clear dock
            (itemListDock_MatList.ItemsSource) = new List<HistoryMatListItems>();

            foreach (string tKeyLsd in AlstString)
            {
                for (int i = 0; i <= ListHistoryManagedByMatListPane.Count - 1; i++)
                {
                    HistoryMatListItems tItem = ListHistoryManagedByMatListPane[i];
                    if (tItem.ObjectID == tKeyLsd)
                    {
                        // Breaking right after Remove keeps the index loop from running on the
                        // shortened list.
                        ListHistoryManagedByMatListPane.Remove(tItem);

                        foreach (string tkey in AppSettings.MatUsedHistory)
                        {
                            if (tItem.ObjectID == BuildHistoryKey(tkey))
                            {
                                AppSettings.RemoveMatHistory(tkey);
                                break;
                            }
                        }

                        tItem = null;
                        break;
                    }
                }
            }

            RebuildHistoryItemsSource();
        }

        /// <summary>
        /// Places the double-clicked history material in the scene. The sender's kind picks how a
        /// template object is built: standard stock from its _2xStandard, a DIY material from its
        /// info, a polygon mesh from the mesh library, or a boolean object. The template is then
        /// copied into a fresh scene object, which is positioned at the camera centre, selected,
        /// added to the cut list where applicable, and recorded with PushHistoryState.
        /// </summary>
        private void OnHistoryItemDoubleClick2(object sender, MouseButtonEventArgs e)
        {
            // Either check returning false ends the placement before anything is created.
            if (this.BalloonCheck() == false)
            {
                return;
            }
            if (this.DoneMaterialModel(Layer) == false)
            {
                return;
            }

            ModelObject objMatList = null;
            _2xStandard Standard = null;
            HistoryMatListItems objTemp = sender as HistoryMatListItems;
            // Relies on enum order: every model type up to eModelTypeCylinder is standard stock
            // described by a _2xStandard.
            if (objTemp.Model_Type <= ModelType.eModelTypeCylinder)
            {
                _2xStandard objDIY = null;
                objDIY = (sender as HistoryMatListItem_STD).Standard_object;

                if (objDIY == null)
                {
                    return;
                }
                // A copy is used, so later reads of Standard do not touch the item's own standard
                // object.
                Standard = new _2xStandard(objDIY);
                switch (Standard.StandardType)
                {
                    case StandardType.eStandardTypeLumber:
                        {
                            objMatList = new LumberObject();
                        }
                        break;
                    case StandardType.eStandardTypePineBoard:
                        {
                            objMatList = new BoardObject();
                        }
                        break;
                    case StandardType.eStandardTypePlywood:
                        {
                            objMatList = new BoardObject();
                        }
                        break;
                    case StandardType.eStandardTypeCylinder:
                        {
                            objMatList = new _2xCylinder();
                        }
                        break;
                    case StandardType.eStandardTypeRoundBoard:
                        {
                            objMatList = new _2xRoundBoard();
                        }
                        break;
                    default:
                        return;
                }

                // The rotation starts from this value and is replaced below, except for round
                // boards, which get their own rotation here.
                objMatList.Quaternion = new OpenTK.Quaternion();
                // TextureNo is 1-based, and 0 means no texture. So TextureNo 3 reads
                // glTexId[2].
                if (Standard.TextureNo != 0)
                {
                    objMatList.TextureID = glTexId[Standard.TextureNo - 1];
                }
                objMatList.CommentText = Standard.Text;

                objMatList.Size = Standard.Size;
                objMatList.StandardSize = Standard.Size;
                objMatList.SpecificGravity = Standard.SpecificGravity;
                objMatList.UnitPrice = Standard.UnitPrice;
                objMatList.Diffuse = Standard.Diffuse;
                if (objMatList.ModelType == ModelType.eModelTypeRoundBoard)
                {
                    // A round board is turned 90 degrees about X so its Z size becomes its height,
                    // so Z and not Y gives its half-height. The 0.1 lift is used only for this
                    // template; the final object sits exactly on y = 0.
                    objMatList.Location = new Vector3((float)SceneCamera.vCenter.X, objMatList.Size.Z / 2.0f + 0.1f, (float)SceneCamera.vCenter.Z);
                    Vector3 axis = new Vector3(1, 0, 0);
                    objMatList.Quaternion = OpenTK.Quaternion.FromAxisAngle(axis, MathHelper.PiOver2);
                }
                else
                {
                    objMatList.Location = new Vector3((float)SceneCamera.vCenter.X, objMatList.Size.Y / 2.0f + 0.1f, (float)SceneCamera.vCenter.Z);
                }
            }
            else if (objTemp.Model_Type == ModelType.eModelTypeDiyMaterial)
            {
                HistoryMatListItem_DiyMat objDIYMODEL = (HistoryMatListItem_DiyMat)sender as HistoryMatListItem_DiyMat;

                if (objDIYMODEL == null)
                {
                    return;
                }

                DiyMaterialInfo diyMatObj = objDIYMODEL.DiyMatInfo;

                if (diyMatObj == null)
                {
                    return;
                }

                _2xDiyMaterial objMatList_temp = new _2xDiyMaterial(diyMatObj);
                // Replaces the save-name character with the hyphen resource, the same substitution
                // the size preset menu makes.
                objMatList_temp.CommentText = diyMatObj.Name.Replace(Properties.Resources.defCharFromSaveToObjectName, Properties.Resources.defHyp);
                objMatList_temp.Location = new Vector3((float)SceneCamera.vCenter.X, objMatList_temp.Size.Y / 2.0f + 0.1f, (float)SceneCamera.vCenter.Z);
                objMatList_temp.TextureID = 0;  //No texture
                objMatList_temp.Layer = Layer;
                objMatList_temp.StandardSize = objMatList_temp.Size;

                objMatList = objMatList_temp;
            }
            else if (objTemp.Model_Type == ModelType.eModelTypePolygon
                     || objTemp.Model_Type == ModelType.eModelTypeBoolean)
            {
                if (objTemp.Type == ModelListItemType.eTypePolygon)
                {
                    // Derives the mesh library path from the thumbnail path: the parent folder
                    // name joined to the file name with the model suffix. For
                    // ".../chairs/seat.png" it is "chairs" combined with "seat" plus defStrMods.
                    string tlsdStandardPath = Path.GetDirectoryName(objTemp.ImagePath);
                    string tFileName = Path.GetFileNameWithoutExtension(objTemp.ImagePath);
                    string tString = Path.Combine(Path.GetFileName(tlsdStandardPath), tFileName + Properties.Resources.defStrMods);
                    int retResult = MeshManager.GenerateModel(tString);

                    // A negative handle means the mesh could not be generated; the user is warned
                    // with the model name and nothing is placed.
                    if (retResult < 0)
                    {
                        MessageBox.Show(String.Format(Properties.Resources.mainmsggallerybadmodel, objTemp.ModelName), Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    MeshInfoItem mtemItemID = MeshManager.GetItem(retResult);

                    // Meshes without snap vertices are built from their mesh divisions; otherwise
                    // the snap and bounding-box vertices are passed.
                    if (mtemItemID.SnapVertex == null)
                    {
                        objMatList = new PolygonModel(tString, retResult, mtemItemID.MeshDiv);
                    }
                    else
                    {
                        objMatList = new PolygonModel(tString, retResult, mtemItemID.SnapVertex, mtemItemID.AABBVertex);
                    }

                    (objMatList as PolygonModel).CommentText = objTemp.ModelName;
                    (objMatList as PolygonModel).ModelName = tString;
                    (objMatList as PolygonModel).ListLine = mtemItemID.EdgeListID;

                    (objMatList as PolygonModel).Size = mtemItemID.MeshAABB;
                    (objMatList as PolygonModel).StandardSize = mtemItemID.MeshAABB;
                    (objMatList as PolygonModel).Diffuse = mtemItemID.MeshColor;
                    (objMatList as PolygonModel).Specular = mtemItemID.MeshSpecular;
                    (objMatList as PolygonModel).SpecificGravity = mtemItemID.MeshWeight;
                    (objMatList as PolygonModel).UnitPrice = mtemItemID.MeshPrice;
                    (objMatList as PolygonModel).TextureID = 0;
                    (objMatList as PolygonModel).Layer = Layer;
                }
                else
                {
                    // Boolean entries carry their imported part, and the template is built
                    // straight from it.
                    objMatList = new BooleanObject((ModelObject)(sender as HistoryMatListItem_Polygon).ImportPartObject);
                }
            }

            // Reached when a branch matched no model type.
            if (objMatList == null)
            {
                return;
            }

            // Every non-round-board template is reset to the identity rotation (0, 0, 0, 1).
            if (objMatList.ModelType != ModelType.eModelTypeRoundBoard)
            {
                objMatList.Quaternion = new OpenTK.Quaternion(0, 0, 0, 1);
                wait(30);
            }

            ModelObject objModel;
            // Standard is non-null here only because this branch is entered for standard stock,
            // which is also the only path that sets it.
            if (objMatList.ModelType <= ModelType.eModelTypeCylinder)
            {
                switch (Standard.StandardType)
                {
                    case StandardType.eStandardTypeLumber:
                        {
                            objModel = new LumberObject(objMatList);

                        }
                        break;
                    case StandardType.eStandardTypePineBoard:
                        {
                            objModel = new BoardObject(objMatList);
                        }
                        break;
                    case StandardType.eStandardTypePlywood:
                        {
                            // Plywood shares the board class, so its model type is set afterwards
                            // to tell it apart.
                            objModel = new BoardObject(objMatList);
                            objModel.ModelType = ModelType.eModelTypePlyWood;
                        }
                        break;
                    case StandardType.eStandardTypeCylinder:
                        {
                            objModel = new _2xCylinder(objMatList);
                        }
                        break;
                    case StandardType.eStandardTypeRoundBoard:
                        {
                            objModel = new _2xRoundBoard(objMatList);
                        }
                        break;
                    default:
                        return;
                }

                Vector3 vNow = Standard.Size;

                objModel.Size = vNow;
                objModel.StandardSize = Standard.Size;
                objModel.SpecificGravity = Standard.SpecificGravity;
                objModel.UnitPrice = Standard.UnitPrice;
                objModel.CommentText = Standard.Text;

                if (Standard.StandardType == StandardType.eStandardTypeRoundBoard)
                {
                    // Unlike the template, the final object rests at half its height with no lift.
                    // A round board of Z size 0.02 gets y = 0.01.
                    objModel.Location = new Vector3((float)SceneCamera.vCenter.X, vNow.Z / 2.0f, (float)SceneCamera.vCenter.Z);
                    Vector3 axis = new Vector3(1, 0, 0);
                    objModel.Quaternion = OpenTK.Quaternion.FromAxisAngle(axis, MathHelper.PiOver2);

                }
                else
                {
                    objModel.Location = new Vector3((float)SceneCamera.vCenter.X, vNow.Y / 2.0f, (float)SceneCamera.vCenter.Z);
                }

                // TextureNo is 1-based, as in the template step above.
                if (Standard.TextureNo != 0)
                {
                    objModel.TextureID = glTexId[Standard.TextureNo - 1];
                }

                objModel.Layer = Layer;
            }
            else if (objMatList.ModelType == ModelType.eModelTypeDiyMaterial)
            {
                objModel = new _2xDiyMaterial(objMatList);

                objModel.Layer = Layer;
                objModel.Location = new Vector3((float)SceneCamera.vCenter.X, objModel.Size.Y / 2.0f, (float)SceneCamera.vCenter.Z);
            }
            else if (objMatList.ModelType == ModelType.eModelTypePolygon)
            {
                objModel = new PolygonModel(objMatList);

                objModel.TextureID = 0;  //No texture
                objModel.Layer = Layer;
                objModel.Location = new Vector3((float)SceneCamera.vCenter.X, objModel.Size.Y / 2.0f, (float)SceneCamera.vCenter.Z);
            }
            else if (objMatList.ModelType == ModelType.eModelTypeBoolean)
            {
                objModel = new BooleanObject(objMatList);

                objModel.TextureID = 0;  //No texture
                objModel.Layer = Layer;
                objModel.Location = new Vector3((float)SceneCamera.vCenter.X, objModel.Size.Y / 2.0f, (float)SceneCamera.vCenter.Z);
            }
            else
            {
                return;
            }

            // From here the steps are the same for every kind of object.
            objModel.Style = ModelDrawStyle.eStyleNormal;
            // The ID picks the part and is its cut-list key below, as for every other placement.
            objModel.UniqueID = NextUniqueId();
            SceneObjects.Add(objModel);

            // Everything is deselected so that the new object is the only selection the panel and
            // move mode act on.
            foreach (ModelObject element in SceneObjects)
            {
                element.Selected = false;
            }
            SelectedObjects.Clear();
            objModel.Selected = true;

            SelectedObjects.Clear();
            SelectedObjects.Add(objModel);

            RefreshSelectionPanel();

            // The ribbon toggle is checked to match, so the new object can be dragged at once.
            InfoBar.Mode = ModelingMode.eModelingMove;
            (ToggleButtonModelMove as System.Windows.Controls.Primitives.ToggleButton).IsChecked = true;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
            tReportModelListTab.IsSelected = true;

            // DIY materials and polygon meshes never get a cut-list part. Other objects get one
            // only when IsCutListBoolean allows it.
            if (objModel.ModelType != ModelType.eModelTypeDiyMaterial
                && objModel.ModelType != ModelType.eModelTypePolygon)
            {
                if (AppUtility.IsCutListBoolean(objModel) == true)
                {
                    CutPartsControl objPartsControl = new CutPartsControl();
                    // CutID is the object's UniqueID; FindPartsText relies on it to carry part
                    // text across a rebuild.
                    objPartsControl.CutID = objModel.UniqueID;
                    objPartsControl.Object = objModel;
                    objPartsControl.LayerColor = GetLayerColor(objModel.Layer, true);

                    CutControlArray.Add(objPartsControl);
                    reportView.Children.Add(objPartsControl);
                }
            }
            Vector3 balloonLoc = objModel.Location;
            ShowBalloon(BalloonType.typeBump, balloonLoc, "");

            PushHistoryState(false);
        }

        /// <summary>
        /// Handles a history item's context menu. Delete drops the entry from the managed list and
        /// its record from the settings. Any other choice rewrites the matching stored record with
        /// the item's current ModelObjectKey. The list is redisplayed in both cases.
        /// </summary>
        private void OnHistoryItemMenuClicked(object sender, EventArgs e)
        {
            HistoryMatListItems tItem = sender as HistoryMatListItems;

            eHistoryMenuItem tEItem = tItem.ClickedItem;

            string strKey = tItem.ModelObjectKey;

            if (tEItem == eHistoryMenuItem.Delete)
            {
                for (int i = 0; i <= ListHistoryManagedByMatListPane.Count - 1; i++)
                {
                    HistoryMatListItems lsd = ListHistoryManagedByMatListPane[i] as HistoryMatListItems;
                    if (lsd.ObjectID == tItem.ObjectID)
                    {
                        // RemoveAt by index is safe only because the loop breaks straight after.
                        ListHistoryManagedByMatListPane.RemoveAt(i);

                        foreach (string tkey in AppSettings.MatUsedHistory)
                        {
                            if (lsd.ObjectID == BuildHistoryKey(tkey))
                            {
                                AppSettings.RemoveMatHistory(tkey);
                                break;
                            }
                        }

                        lsd = null;
                        break;
                    }
                }
            }
            else
            {
                // The record is found by its comma key; if none matches, the settings are left as
                // they are.
                foreach (string tkey in AppSettings.MatUsedHistory)
                {
                    string wrex = BuildHistoryKey(tkey);
                    if (tItem.ObjectID == wrex)
                    {
                        AppSettings.UpdateMatHistory(tkey, strKey);
                        break;
                    }
                }
            }

            RebuildHistoryItemsSource();
        }

        /// <summary>
        /// Adds a polygon history entry for a stored key. Imported models are handed to
        /// Helpers.AddPolygonHistoryItem and are not added here.
        /// </summary>
        public void InitializeHistoryPolygonListFromPanel(string strKey, bool blnPinned)
        {
            HistoryMatListItem_Polygon item = new HistoryMatListItem_Polygon(strKey, blnPinned);
            // The key of an imported model names only its library item, which holds the mesh: the
            // entry is made from that item, as when the model was used.
            if (item.Type == ModelListItemType.eTypePolygonInport)
            {
                Helpers.AddPolygonHistoryItem(this, strKey, blnPinned);
                return;
            }
            // Each entry is wired to the same double-click and menu handlers, whatever its kind.
            item.MouseDoubleClick += OnHistoryItemDoubleClick2;
            item.contextMenuItemClicked += OnHistoryItemMenuClicked;
            ListHistoryManagedByMatListPane.Add(item);
        }


        /// <summary>
        /// Adds a DIY material entry, wired like the others, to the managed list. Display waits for
        /// RebuildHistoryItemsSource.
        /// </summary>
        public void InitializeHistoryDIYListFromPanel(string strKey, bool blnPinned)
        {
            HistoryMatListItem_DiyMat item = new HistoryMatListItem_DiyMat(strKey, blnPinned);
            item.MouseDoubleClick += OnHistoryItemDoubleClick2;
            item.contextMenuItemClicked += OnHistoryItemMenuClicked;
            ListHistoryManagedByMatListPane.Add(item);
        }

        /// <summary>
        /// Finds the standard material whose built ObjectID equals strKey and adds it as a history
        /// entry. The integer is matched to StandardType by position, so 0 selects the lumber tree.
        /// Only the first match is added; with no match, or with a value outside the handled types,
        /// nothing is added.
        /// </summary>
        private void AddStandardHistoryItem(string strKey, int objectTypeEnumInt, bool blnPinned)
        {
            System.Windows.Controls.TreeView standardTree = null;
            StandardType enumVal = StandardType.eStandardTypeLumber;

            for (int i = 0; i < System.Enum.GetNames(typeof(StandardType)).Length; i++)
            {
                enumVal = (StandardType)i;
                if (i == objectTypeEnumInt)
                {
                    switch (enumVal)
                    {
                        case StandardType.eStandardTypeLumber:
                            standardTree = tvLumber;
                            break;
                        case StandardType.eStandardTypePineBoard:
                            standardTree = tvPineBoard;
                            break;
                        case StandardType.eStandardTypePlywood:
                            standardTree = tvPlywood;
                            break;
                        case StandardType.eStandardTypeCylinder:
                            standardTree = tvCylinder;
                            break;
                        case StandardType.eStandardTypeRoundBoard:
                            standardTree = tvRoundBoard;
                            break;
                        default:
                            return;
                    }

                    if (standardTree != null)
                    {
                        // Walks two levels: the top items are groups, and their children hold the
                        // material properties that entries are built from.
                        foreach (StandardTreeViewItem stviObj in standardTree.Items)
                        {
                            foreach (StandardTreeViewItem item in stviObj.Items)
                            {

                                // An entry is built for every child until one matches, since the
                                // ObjectID exists only on the built item.
                                HistoryMatListItem_STD resultItem = new HistoryMatListItem_STD(item.Property, blnPinned);


                                if (resultItem.ObjectID == strKey)
                                {
                                    resultItem.MouseDoubleClick += OnHistoryItemDoubleClick2;
                                    resultItem.contextMenuItemClicked += OnHistoryItemMenuClicked;
                                    ListHistoryManagedByMatListPane.Add(resultItem);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Reads the pin flag from a stored record. A record is pinned only when it has exactly
        /// four tab-separated fields and the fourth equals defStrAggregated. Null, empty or shorter
        /// records are unpinned.
        /// </summary>
        private bool IsPinnedHistoryRecord(string strKey)
        {
            bool blnCol = false;
            if (string.IsNullOrEmpty(strKey))
            {
                return blnCol;
            }

            int iColumn = 3;
            string[] Split_String = strKey.Split('\t');
            if (Split_String.Length == 4)
            {
                if (Split_String[iColumn] == Properties.Resources.defStrAggregated) blnCol = true;
            }

            return blnCol;
        }

        /// <summary>
        /// Turns a stored record into the ObjectID form used by list items. The first three tab
        /// fields are joined with commas, so "a\tb\tc\td" gives "a,b,c". Null or empty input gives
        /// "", and records with fewer than three fields are returned unchanged.
        /// </summary>
        private string BuildHistoryKey(string strKey)
        {
            string rexKey = strKey;
            if (string.IsNullOrEmpty(strKey))
            {
                return "";
            }

            string[] Split_String = strKey.Split('\t');
            if (Split_String.Length >= 3)
            {
                rexKey = Split_String[0] + ',' + Split_String[1] + ',' + Split_String[2];
            }

            return rexKey;

        }
        /// <summary>
        /// Rebuilds the history list from the stored records at start-up. It creates an entry for
        /// each record whose first field parses as a supported model type, stops once
        /// INT_DISPLAY_MAT_CNT entries exist, and then displays them.
        /// </summary>
        private void LoadHistoryItems()
        {
            ListHistoryManagedByMatListPane = new List<HistoryMatListItems>();
            //clear dock
            (itemListDock_MatList.ItemsSource) = new List<HistoryMatListItems>();

            if (AppSettings.MatUsedHistory.Count == 0)
            {
                return;
            }


            List<string> tHistory = AppSettings.MatUsedHistory;
            ListHistoryManagedByMatListPane = new List<HistoryMatListItems>();
            foreach (string tKey in tHistory)
            {
                // The cap counts entries actually created, so skipped or unmatched records do not
                // use up places.
                if (ListHistoryManagedByMatListPane.Count == _2xSettings.INT_DISPLAY_MAT_CNT)
                {
                    break;
                }

                string[] Split_String = tKey.Split('\t');
                if (Split_String.Length == 0)
                {
                    continue;
                }

                string tString = Split_String[0];

                int ints = -1;
                // The first field is the numeric model type. Records where it is not a number are
                // skipped without error.
                if (int.TryParse(tString, out ints) == true)
                {
                    bool blnPin = IsPinnedHistoryRecord(tKey);
                    string tKeyWord_ObjectID = BuildHistoryKey(tKey);
                    // Types above cylinder other than DIY material and polygon create no entry.
                    if (ints <= (int)ModelType.eModelTypeCylinder)
                    {
                        AddStandardHistoryItem(tKeyWord_ObjectID, ints, blnPin);
                    }
                    else if (ints == (int)ModelType.eModelTypeDiyMaterial)
                    {
                        InitializeHistoryDIYListFromPanel(tKeyWord_ObjectID, blnPin);
                    }
                    else if (ints == (int)ModelType.eModelTypePolygon)
                    {
                        InitializeHistoryPolygonListFromPanel(tKeyWord_ObjectID, blnPin);
                    }
                }

            }

            RebuildHistoryItemsSource();
        }

        /// <summary>
        /// Sets itemEnabledDisable on every displayed item to the given value, false by default.
        /// Items cut off by the display limit are not touched.
        /// </summary>
        private void SetHistoryItemsEnabled(bool blnPin = false)
        {
            foreach (object tItem in itemListDock_MatList.Items)
            {
                (tItem as HistoryMatListItems).itemEnabledDisable = blnPin;
            }
        }


        /// <summary>
        /// Creates the cut-list manager and attaches it to the report canvas, its scroll viewer,
        /// the preview pane and the layer list. The handlers below that use CutControlArray without
        /// a null check expect this to have run.
        /// </summary>
        private void InitializeCutLayout()
        {
            CutControlArray = new CutListManager();
            CutControlArray.Initialize(reportViewScroll, reportView, ReportPreviewDockPane, LayerListBox);
            CutLineArray = new List<Canvas>();
            PartsDialog = new PrintDialog();
            PartsHopperOutButton.IsEnabled = false;
        }
        /// <summary>
        /// Fills the size preset menu: one entry per preset, then a separator, then one entry per
        /// distinct length. OnSizePresetClick depends on this order to tell preset entries from
        /// length entries.
        /// </summary>
        private void BuildSizePresetMenu(_2xStandardManager mStandardMgr)
        {
            SizePreset.Items.Clear();
            //Size Preset menu
            foreach (_2xStandard item in mStandardMgr.ListSizePreset)
            {
                System.Windows.Controls.MenuItem presetItem = new System.Windows.Controls.MenuItem();

                // Both the group hyphen character and the save-name character are shown as the
                // hyphen resource.
                presetItem.Header = item.FormatedText.Replace(Properties.Resources.defCharHyphenGroup, Properties.Resources.defHyp).Replace(Properties.Resources.defCharFromSaveToObjectName, Properties.Resources.defHyp);
                presetItem.Click += OnSizePresetClick;
                SizePreset.Items.Add(presetItem);
            }


            System.Windows.Controls.Separator separator = new System.Windows.Controls.Separator();
            SizePreset.Items.Add(separator);

            //Size Custom menu
            List<float> rp = GetDistinctLengths();
            foreach (float tlsdRp in rp)
            {
                System.Windows.Controls.MenuItem presetItem = new System.Windows.Controls.MenuItem();
                // Lengths are shown rounded to one decimal and suffixed with defMillimeter.
                // OnSizePresetClick strips the suffix and parses the number back.
                presetItem.Header = Math.Round(tlsdRp, 1) + Properties.Resources.defMillimeter;
                presetItem.Click += OnSizePresetClick;
                SizePreset.Items.Add(presetItem);
            }
        }

        /// <summary>
        /// Enables the cut-list context menu items for the element last found under the pointer.
        /// Round boards cannot take size or count changes. Base controls cannot use
        /// RearVRotOnStepPlane, while comments and page breaks can use only that one.
        /// </summary>
        private void UpdateCutContextMenu(object sender, ContextMenuEventArgs e)
        {
            if (CutControlInContextMenu == null) return;

            CutBaseControl baseCntrl = CutControlInContextMenu as CutBaseControl;
            CutBaseComment commentCntrl = CutControlInContextMenu as CutBaseComment;
            CutBaseNewPage newPageCntrl = CutControlInContextMenu as CutBaseNewPage;
            if (baseCntrl != null)
            {
                if (baseCntrl.ModelType != ModelType.eModelTypeRoundBoard)
                {
                    SizePreset.IsEnabled = true;
                    LumberNums.IsEnabled = true;
                    AutoFitSpecial.IsEnabled = true;
                }
                else
                {
                    SizePreset.IsEnabled = false;
                    LumberNums.IsEnabled = false;
                    AutoFitSpecial.IsEnabled = false;
                }
                RearVRotOnStepPlane.IsEnabled = false;

            }
            if (commentCntrl != null || newPageCntrl != null)
            {
                SizePreset.IsEnabled = false;
                LumberNums.IsEnabled = false;
                AutoFitSpecial.IsEnabled = false;
                RearVRotOnStepPlane.IsEnabled = true;
            }

            if (baseCntrl != null || commentCntrl != null || newPageCntrl != null)
            {
                // The call with true is used here only for its result, to enable or disable the
                // item. OnMoveUpClick and OnMoveDownClick make the same calls with false.
                if (CutControlArray.ExchangeUpperElement(CutControlInContextMenu, true) == true)
                {
                    MoveUpper.IsEnabled = true;
                }
                else
                {
                    MoveUpper.IsEnabled = false;
                }

                if (CutControlArray.ExchangeLowerElement(CutControlInContextMenu, true) == true)
                {
                    MoveLower.IsEnabled = true;
                }
                else
                {
                    MoveLower.IsEnabled = false;
                }
            }

            if (baseCntrl != null)
            {
                // Aggregation needs a hit part and more than one child in the base. Separation
                // needs only a hit part.
                if (CutControlInContextMenuParts != null && baseCntrl.ChildCount > 1)
                {
                    AggregateParts.IsEnabled = true;
                }
                else
                {
                    AggregateParts.IsEnabled = false;
                }
                if (CutControlInContextMenuParts != null)
                {
                    SeparateParts.IsEnabled = true;
                }
                else
                {
                    SeparateParts.IsEnabled = false;
                }
            }
        }



        /// <summary>
        /// Fits the base under the pointer to its parts, then refreshes the aggregate totals from
        /// the scene.
        /// </summary>
        private void OnFitSizeClick(object sender, RoutedEventArgs e)
        {
            if (CutControlInContextMenu == null) return;

            CutBaseControl baseCntrl = CutControlInContextMenu as CutBaseControl;
            if (baseCntrl != null)
            {
                baseCntrl.FitSize();
                //Rest Shape
                CutControlArray.RefreshAggregateList(SceneObjects);
            }
        }

        /// <summary>
        /// Swaps the context element with the one above it, as checked in UpdateCutContextMenu.
        /// </summary>
        private void OnMoveUpClick(object sender, RoutedEventArgs e)
        {
            if (CutControlInContextMenu == null) return;

            CutControlArray.ExchangeUpperElement(CutControlInContextMenu, false);
        }

        private void OnMoveDownClick(object sender, RoutedEventArgs e)
        {
            if (CutControlInContextMenu == null) return;

            CutControlArray.ExchangeLowerElement(CutControlInContextMenu, false);
        }

        private void OnArrangeBaseClick(object sender, RoutedEventArgs e)
        {
            if (CutControlInContextMenu == null) return;

            CutBaseControl baseCntrl = CutControlInContextMenu as CutBaseControl;
            if (baseCntrl != null)
            {
                CutControlArray.ArrangeBase(baseCntrl);
                //Rest Shape
                CutControlArray.RefreshAggregateList(SceneObjects);
            }
        }

        /// <summary>
        /// Needs both the base and the part hit by the last mouse-down; otherwise nothing happens.
        /// </summary>
        private void OnSeparatePartsClick(object sender, RoutedEventArgs e)
        {
            if (CutControlInContextMenu == null) return;

            CutBaseControl baseCntrl = CutControlInContextMenu as CutBaseControl;
            CutPartsControl partsCntrl = CutControlInContextMenuParts as CutPartsControl;
            if (baseCntrl != null && partsCntrl != null)
            {
                CutControlArray.PartsSeparate(partsCntrl, baseCntrl);
                //Rest Shape
                CutControlArray.RefreshAggregateList(SceneObjects);
            }
        }

        /// <summary>
        /// Marks the object NoAggregated before removing it, so OnRebuildCutListClick leaves it out
        /// later.
        /// </summary>
        private void OnDeletePartsClick(object sender, RoutedEventArgs e)
        {
            if (CutControlInContextMenu == null) return;

            CutPartsControl partsCntrl = CutControlInContextMenuParts as CutPartsControl;
            if (partsCntrl != null)
            {
                partsCntrl.Object.NoAggregated = true;
                CutControlArray.Delete(partsCntrl.Object);
                //Rest Shape
                CutControlArray.RefreshAggregateList(SceneObjects);
            }
        }

        private void OnDeleteElementClick(object sender, RoutedEventArgs e)
        {
            if (CutControlInContextMenu == null) return;

            CutControlArray.DeleteElement(CutControlInContextMenu);
        }


        /// <summary>
        /// Starts selection, editing or dragging on the cut-list canvas. A click on the bare canvas
        /// clears every selection and records the element under the pointer, and a double-click
        /// there edits a comment. A click on a part selects it in both the list and the 3D scene
        /// and arms a drag that FinishMouseDrag starts once the pointer moves far enough. A
        /// double-click on a part edits its text.
        /// </summary>
        private void OnCutCanvasMouseDown(object sender, MouseButtonEventArgs e)
        {
            PartsHopperOutButton.IsEnabled = false;

            // The canvas itself is the event source only when no child element took the click.
            if (reportView.Equals(e.Source))
            {
                CutControlArray.Select(null);
                foreach (ModelObject obj in SelectedObjects)
                {
                    obj.Selected = false;
                }
                SelectedObjects.Clear();
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);

                CutControlInContextMenu = CutControlArray.SearchElement(e.GetPosition(reportView));

                CutBaseComment commentCntrl = CutControlInContextMenu as CutBaseComment;
                if (commentCntrl != null)
                {
                    // While a comment or part is being edited, further clicks are ignored so the
                    // editor stays open.
                    if (commentCntrl.Editing == true)
                    {
                        return;
                    }
                    if (e.ClickCount >= 2)
                    {
                        commentCntrl.textCommnet_Edited(reportView);
                        e.Handled = true;
                    }
                }
                CutControlInContextMenuParts = null;
                return;
            }

            UIElement hitElement = null;
            // SearchParts also updates CutControlInContextMenu through ref to the base that holds
            // the hit part.
            hitElement = CutControlArray.SearchParts(e.GetPosition(reportView), ref CutControlInContextMenu);
            if (hitElement == null)
            {
                CutControlInContextMenuParts = null;
                return;
            }

            CutPartsControl partsCntrl = hitElement as CutPartsControl;
            if (partsCntrl != null)
            {
                if (partsCntrl.Editing == true)
                {
                    return;
                }
                if (e.ClickCount >= 2)
                {
                    partsCntrl.textInfo_Edited();
                    e.Handled = true;
                    return;
                    
                }
            }

            // Arms the drag: StartPoint is the origin for FinishMouseDrag's distance test and for
            // the adorner offsets.
            IsBalloonMove = true;
            CutControlInContextMenuParts = hitElement;
            StartPoint = e.GetPosition(null);

            CutControlArray.Select(partsCntrl);

            foreach (ModelObject obj in SceneObjects)
            {
                obj.Selected = false;
            }
            SelectedObjects.Clear();
            SelectedObjects.Add(partsCntrl.Object);
            partsCntrl.Object.Selected = true;
            if ((partsCntrl.Object.ModelType == ModelType.eModelTypePineBoard)
                 || (partsCntrl.Object.ModelType == ModelType.eModelTypePlyWood))
            {
                // The hopper-out button is offered only for pine boards and plywood whose Z size
                // is at most the X of their standard size.
                if (partsCntrl.Object.Size.Z <= partsCntrl.Object.StandardSize.X)
                {
                    PartsHopperOutButton.IsEnabled = true;
                }
            }

            // Shows the canvas position stored by the most recent BeginPartDrag, not the position
            // of the part just clicked.
            StatusBarObjectPos.Text = string.Format(Properties.Resources.defPosition, canvasPointOffsetInRelease.X, canvasPointOffsetInRelease.Y);

            //re-draw
            this.RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);


        }
        private void OnCutCanvasMouseUp(object sender, MouseButtonEventArgs e)
        {
            EndPartDrag();
        }

        /// <summary>
        /// Turns mouse moves into a part drag. Until a drag is active, the pointer must leave a
        /// 10-pixel circle around StartPoint with the button held. Once active, moves update the
        /// adorner and a released button ends the drag.
        /// </summary>
        private void FinishMouseDrag(object sender, MouseEventArgs e)
        {

            if (IsBalloonMove == false)
            {
                return;
            }
            if (IsDragActived == false)
            {
                System.Windows.Point mPosition = e.GetPosition(null);

                double mDiffX = Math.Abs(StartPoint.X - mPosition.X);
                double mDiffY = Math.Abs(StartPoint.Y - mPosition.Y);
                // The squared distance is compared with 100 to avoid a square root. A move of 6 by
                // 8 gives exactly 100 and does not start a drag; 6 by 9 gives 117 and does.
                if (mDiffX * mDiffX + mDiffY * mDiffY > 100.0)
                {
                    if (e.LeftButton == MouseButtonState.Pressed)
                    {
                        BeginPartDrag();
                    }
                    else
                    {
                        // The button was released outside the threshold before any drag began, so
                        // only the flags are cleared.
                        EndPartDrag();
                    }
                }

            }
            else
            {
                //ready for DND adorner is activated
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    UpdatePartDrag();

                }
                else
                {
                    EndPartDrag();
                }
            }
        }



        /// <summary>
        /// Records the part's canvas position as the drag origin and shows an adorner that follows
        /// the pointer while the part stays where it is.
        /// </summary>
        private void BeginPartDrag()
        {
            IsDragActived = true;

            canvasPointOffsetInRelease.X = Canvas.GetLeft(CutControlInContextMenuParts);
            canvasPointOffsetInRelease.Y = Canvas.GetTop(CutControlInContextMenuParts);
            dragBalloonAdorner = new PartDragAdorner(CutControlInContextMenuParts);
            AdornerLayer al = AdornerLayer.GetAdornerLayer(CutControlInContextMenuParts);
            al.Add(dragBalloonAdorner);
        }
        /// <summary>
        /// The offset is measured from StartPoint, so the adorner moves with the pointer relative
        /// to where the drag was armed.
        /// </summary>
        private void UpdatePartDrag()
        {
            Point pointPositionAbsolute = Mouse.GetPosition(this);

            dragBalloonAdorner.LeftOffset = pointPositionAbsolute.X - StartPoint.X;
            dragBalloonAdorner.TopOffset = pointPositionAbsolute.Y - StartPoint.Y;

            StatusBarObjectPos.Text = string.Format(Properties.Resources.defPosition, dragBalloonAdorner.LeftOffset, dragBalloonAdorner.TopOffset);
        }
        /// <summary>
        /// Ends a drag or an armed click. An active drag moves the part to origin plus adorner
        /// offset; a part at Left 40 dragged 25 right ends at 65. The flags are cleared in every
        /// case, so the next mouse-down starts fresh.
        /// </summary>
        private void EndPartDrag()
        {

            if (IsDragActived == true)
            {
                //completion of moving status
                Point newPoint = new Point();
                newPoint.X = canvasPointOffsetInRelease.X + dragBalloonAdorner.LeftOffset;
                newPoint.Y = canvasPointOffsetInRelease.Y + dragBalloonAdorner.TopOffset;

                // The adorner is removed before Move so that it does not stay on the layer after
                // the part is repositioned.
                AdornerLayer.GetAdornerLayer(dragBalloonAdorner.AdornedElement).Remove(dragBalloonAdorner);
                Point relPoint = Mouse.GetPosition(reportViewScroll);

                //store new data
                CutPartsControl partsCntrl = CutControlInContextMenuParts as CutPartsControl;
                if (partsCntrl != null)
                {
                    // The pointer position relative to the scroll viewer goes with the canvas
                    // point, then totals are refreshed for the new arrangement.
                    CutControlArray.Move(partsCntrl, relPoint, newPoint);
                    CutControlArray.RefreshAggregateList(SceneObjects);
                }

                dragBalloonAdorner = null;
            }

            //ready for DND
            IsDragActived = false;
            IsBalloonMove = false;

        }

        /// <summary>
        /// Zoom takes whole numbers, so the slider value is truncated; 2.9 becomes 2. Nothing
        /// happens before the manager exists.
        /// </summary>
        private void OnZoomSliderChanged2(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            System.Windows.Controls.Slider slider = sender as System.Windows.Controls.Slider;

            if ((slider != null) && (CutControlArray != null))
            {
                CutControlArray.Zoom((int)slider.Value);
            }
        }
        /// <summary>
        /// The cut offset is passed on only once the manager exists.
        /// </summary>
        private void OnCutOffsetChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (CutControlArray != null)
            {
                CutControlArray.CutOffset = (float)CutOffset.Value;
            }
        }

        private void OnReverseTopBottomClick(object sender, RoutedEventArgs e)
        {
            CutControlArray.ReverceTB();
        }

        private void OnReverseLeftRightClick(object sender, RoutedEventArgs e)
        {
            CutControlArray.ReverceLR();
        }

        /// <summary>
        /// Rotation also changes the 3D view, so the scene is redrawn, unlike after the reverse
        /// commands.
        /// </summary>
        private void OnRotate90Click(object sender, RoutedEventArgs e)
        {
            CutControlArray.Rotation90();
            this.RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
        }

        /// <summary>
        /// Sets the context base's length from the clicked size menu entry and scales its unit
        /// price to match. The totals are refreshed even when no base is targeted.
        /// </summary>
        private void OnSizePresetClick(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.MenuItem tItem = sender as System.Windows.Controls.MenuItem;
            if (tItem != null)
            {
                // Menu entries before the separator map one to one onto ListSizePreset. Later
                // entries are lengths parsed from their header text.
                int idx = SizePreset.Items.IndexOf(tItem);

                float length = 0.0f;
                // The separator sits at index ListSizePreset.Count, and parsing its empty header
                // would fail. TryParse leaves 0 for any header that does not parse.
                if (idx < StandardManager.ListSizePreset.Count)
                {
                    length = StandardManager.ListSizePreset[idx].Size.Z;
                }
                else
                {
                    float.TryParse(tItem.Header.ToString().Replace(Properties.Resources.defMillimeter, ""), out length);
                    // Header values are in millimetres and sizes are in metres, so "1820mm"
                    // becomes 1.82.
                    length *= 0.001f;
                }

                if (CutControlInContextMenu != null)
                {
                    CutBaseControl baseCntrl = CutControlInContextMenu as CutBaseControl;
                    if (baseCntrl != null)
                    {
                        Vector3 vSize = baseCntrl.Size;
                        // The unit price is scaled in proportion to length. A 1.82 board at 300
                        // becomes 150 at 0.91. A zero current length would divide by zero.
                        float tUnitPrice = baseCntrl.UnitPrice / vSize.Z * length;
                        vSize.Z = length;
                        baseCntrl.Size = vSize;
                        baseCntrl.UnitPrice = tUnitPrice;
                    }
                }
            }

            CutControlArray.RefreshAggregateList(SceneObjects);
        }

        /// <summary>
        /// Preview events reach the handler before the canvas MouseDown, so the context target is
        /// updated on every press, a right-click included, before a context menu opens.
        /// </summary>
        private void OnCutCanvasPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            CutControlInContextMenu = CutControlArray.SearchElement(e.GetPosition(reportView));
        }

        /// <summary>
        /// Rebuilds the cut list from the scene while keeping the user's part texts and comments. A
        /// copy of the current elements is taken before Clear, parts are re-created for each
        /// eligible scene object, and each old comment is re-attached to the last separator that
        /// came before it in the old order.
        /// </summary>
        private void OnRebuildCutListClick(object sender, RoutedEventArgs e)
        {
            CutControlInContextMenuParts = null;

            foreach (ModelObject obj in SelectedObjects)
            {
                obj.Selected = false;
            }
            SelectedObjects.Clear();

            PartsHopperOutButton.IsEnabled = false;

            // The copy must be taken before Clear, because both the part texts and the comments
            // are read from it afterwards.
            List<UIElement> ListElements = new List<UIElement>();
            CutControlArray.CopyPartsList(ListElements);
            CutControlArray.Clear();
            CutControlArray.PauseAggregateList = true;
            foreach (ModelObject tItem in SceneObjects)
            {
                // Only real material models count: dummies, NoAggregated objects, DIY materials
                // and polygon meshes get no part.
                if (AppUtility.IsMaterialModel(tItem) == true &&
                    tItem.Dummy == false && tItem.NoAggregated == false &&
                tItem.ModelType != ModelType.eModelTypeDiyMaterial &&
                tItem.ModelType != ModelType.eModelTypePolygon)
                {
                    if (AppUtility.IsCutListBoolean(tItem) == true)
                    {
                        CutPartsControl objPartsControl = new CutPartsControl();
                        objPartsControl.CutID = tItem.UniqueID;
                        objPartsControl.Object = tItem;
                        // The text is looked up by UniqueID in the old list, so a part keeps what
                        // the user typed before the rebuild.
                        objPartsControl.PartsText = FindPartsText(ListElements, tItem);
                        objPartsControl.LayerColor = GetLayerColor(tItem.Layer, true);

                        CutControlArray.Add(objPartsControl);
                        CutControlArray.RefreshAggregateList(SceneObjects);
                        reportView.Children.Add(objPartsControl);
                    }
                }
            }

            CutBaseSeparator baseCntrl = null;
            foreach (UIElement item in ListElements)
            {

                CutBaseSeparator tCntrl = item as CutBaseSeparator;
                CutBaseComment commentCntrl = item as CutBaseComment;
                if (tCntrl != null)
                {
                    baseCntrl = tCntrl;
                }
                // Comments that came before any separator have no base to attach to and are
                // dropped.
                if (commentCntrl != null && baseCntrl != null)
                {
                    CutControlArray.AddComment(commentCntrl, baseCntrl);
                }
            }

            // The layer colour mode is applied before the pause is lifted, so that the final
            // refresh uses the current colours.
            CutControlArray.LayerColorMode(ColorModeOnLayer.IsChecked.Value);
            CutControlArray.PauseAggregateList = false;

            //re-draw
            CutControlArray.RefreshAggregateList(SceneObjects);
            this.RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);

        }


        /// <summary>
        /// Returns the text of the old part whose CutID equals the object's UniqueID, searching
        /// each base's parts in list order, or "" when none matches.
        /// </summary>
        private string FindPartsText(List<UIElement> AlstCntrl, ModelObject tObject)
        {
            foreach (UIElement item in AlstCntrl)
            {
                CutBaseControl baseCntrl = item as CutBaseControl;
                if (baseCntrl != null)
                {
                    foreach (CutPartsControl tCntrl in baseCntrl.PartsList)
                    {
                        if (tCntrl.CutID == tObject.UniqueID)
                        {
                            return tCntrl.PartsText;
                        }
                    }
                }
            }

            return "";
        }

        private void OnAddCommentClick(object sender, RoutedEventArgs e)
        {
            CutControlArray.AddComment();
        }

        private void OnAddNewPageClick(object sender, RoutedEventArgs e)
        {
            CutControlArray.AddNewPage();
        }



        /// <summary>
        /// Applies the layer colour setting to both the cut list and the 3D camera, then redraws so
        /// the scene uses the new colours.
        /// </summary>
        private void OnLayerColorModeClick(object sender, RoutedEventArgs e)
        {
            if (ColorModeOnLayer != null)
            {
                CutControlArray.LayerColorMode(ColorModeOnLayer.IsChecked.Value);
                SceneCamera.LayerColorMode = ColorModeOnLayer.IsChecked.Value;
                this.RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera);
            }
        }
    }
}
