/*
 * Builds and drives the material catalogue side of the main window. InitializeMainView fills one
 * TreeView per standard type from StandardManager, grouping sizes under a material node by their
 * Text. It then builds the DIY material panel from DiyMaterialTable plus StandardManager's custom
 * entries, and finally selects the lumber type. Selecting a model type, toggling ButtonModelMode
 * or changing a tree selection all end in UpdatePropertyPanel, SelectDiyMaterialItem or
 * SelectPolygonItem, which refresh the detail fields and the 3D preview. The shared field
 * _ModelType decides which tree is current, and its order is used as a range: every type up to
 * eModelTypeRoundBoard is tree-based, while the add and copy handlers edit the current tree in
 * place and set _UpdateCounter.
 */
using Manipulation;
using OpenTK;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using WinForms = System.Windows.Forms;

namespace telvoVia
{
    public partial class MainWindow
    {
        #region 初期化
        /// <summary>
        /// Builds every list before any selection logic runs: the trees, the DIY panel and the
        /// polygon list must exist before ToggleListLayout and the type selection below refresh the
        /// detail panel from them.
        /// </summary>
        private void InitializeMainView()
        {
            InitializeMaterialInputs();
            // The view-preset buttons carry the texts SetViewPresetClick compares with.
            btnTop.Tag = EmbeddedStrings.ViewTagTop();
            btnLeft.Tag = EmbeddedStrings.ViewTagLeft();
            btnFront.Tag = EmbeddedStrings.ViewTagFront();
            btnBack.Tag = EmbeddedStrings.ViewTagBack();
            btnBottom.Tag = EmbeddedStrings.ViewTagBottom();
            btnRight.Tag = EmbeddedStrings.ViewTagRight();
            BuildSizePresetMenu(StandardManager);
            // Loops over StandardType by integer position, so the enum's values must run
            // contiguously from zero; a value that FillStandardTree's switch does not handle just
            // returns there.
            for (int i = 0; i < Enum.GetNames(typeof(StandardType)).Length; i++)
            {
                // 規格リストを作る
                FillStandardTree((StandardType)i, StandardManager);
            }
            // DIYマテリアルリストは最初にすべて呼んでおく
            InitializeStandardDiyMaterialList(StandardManager.ListDiyMaterial, ref m_lDiyMatInfo);

            // 標準ポリゴンリストを作る
            InitializeStandardPolygonList();

            // コンボボックスのイベントコントロールをしているので最後にやっておく
            ButtonLumber.IsChecked = true;
            // _ModelType is set directly, and the combo box index is then set to the same integer,
            // so the combo box items are expected to follow ModelType's numeric order.
            _ModelType = ModelType.eModelTypeLumber;
            comboBoxModelType.SelectedIndex = (int)_ModelType;
            // Called with placeholder arguments only to apply the initial mode layout; through
            // UpdatePropertyPanel this can also select the first size in the lumber tree.
            ToggleListLayout(new object(), new RoutedEventArgs());
            LoadHistoryItems();
            _UpdateCounter = false;
            // The timer is created disabled with a 500 ms interval and its Tick handler attached;
            // nothing in this file starts it, and mmdDivision_Chg is reset alongside it.
            _mmdTimer = new WinForms.Timer();
            _mmdTimer.Enabled = false;
            _mmdTimer.Interval = 500;
            _mmdTimer.Tick += new EventHandler(mmd_timerEvnet);
            mmdDivision_Chg = false;
        }
        #endregion

        #region 標準規格と標準DIYマテリアルの初期化
        /// <summary>
        /// 規格リストを作る
        /// </summary>
        private void FillStandardTree(StandardType type, _2xStandardManager in_std_list)
        {
            // The new TreeView and empty list are placeholders that every handled case replaces;
            // the default case returns before either is used.
            TreeView tv = new TreeView();
            List<_2xStandard> temp = new List<_2xStandard>();

            switch (type)
            {
                case StandardType.eStandardTypeLumber:
                    tv = tvLumber;
                    temp = in_std_list.ListLumber;
                    break;
                case StandardType.eStandardTypePineBoard:
                    tv = tvPineBoard;
                    temp = in_std_list.ListPineBoard;
                    break;
                case StandardType.eStandardTypePlywood:
                    tv = tvPlywood;
                    temp = in_std_list.ListPlywood;
                    break;
                case StandardType.eStandardTypeCylinder:
                    tv = tvCylinder;
                    temp = in_std_list.ListCylinder;
                    break;
                case StandardType.eStandardTypeRoundBoard:
                    tv = tvRoundBoard;
                    temp = in_std_list.ListRoundBoard;
                    break;
                default:
                    return;
            }

            // Clearing first lets the method be called again for the same type, replacing that
            // tree rather than appending a second copy of every node.
            tv.Items.Clear();

            // Groups standards by Text in list order: the first standard with a given Text creates
            // a material node plus its first size child, and later ones with the same Text become
            // further size children. For example, entries with Texts A, B, A give two material
            // nodes, A with two sizes and B with one. Matching uses exact, case-sensitive string
            // equality against each top node's Title.
            foreach (_2xStandard standard in temp)
            {
                bool isFind = false;
                foreach (StandardTreeViewItem item in tv.Items)
                {
                    if (item.Title == standard.Text)
                    {
                        StandardTreeViewItem item2x4 = new StandardTreeViewItem(standard, StandardCategoryType.eTypeSize);
                        item2x4.MouseDoubleClick += StandardMouseDoubleClick;
                        item.Items.Add(item2x4);
                        isFind = true;
                        break;
                    }
                }

                if (!isFind)
                {
                    // The material node holds a new _2xStandard built from the first standard,
                    // while each size child keeps the list's own instance; renaming the node is
                    // handled by editedgrid_EditClosingforTreeview, attached to the
                    // EditableTitleGrid that is the header's second child.
                    StandardTreeViewItem itemType = new StandardTreeViewItem(new _2xStandard(standard), StandardCategoryType.eTypeMaterial);
                    ((itemType.Header as StackPanel).Children[1] as EditableTitleGrid).EditClosing += editedgrid_EditClosingforTreeview;
                    tv.Items.Add(itemType);

                    // Size nodes, unlike material nodes, react to double-click through
                    // StandardMouseDoubleClick.
                    StandardTreeViewItem item2x4 = new StandardTreeViewItem(standard, StandardCategoryType.eTypeSize);
                    item2x4.MouseDoubleClick += StandardMouseDoubleClick;
                    itemType.Items.Add(item2x4);
                    itemType.IsExpanded = true;
                }
            }
        }

        /// <summary>
        /// 標準DIYマテリアルリストを作ります
        /// </summary>
        /// <param name="standard_diy_list"></param>
        /// <param name="diy_material_list"></param>
        public void InitializeStandardDiyMaterialList(List<DiyMaterialInfo> standard_diy_list, ref List<DiyMaterialInfo> diy_material_list)
        {
            // A fresh list replaces whatever the caller passed and DiyMaterialTable fills it;
            // because InitializeMainView passes m_lDiyMatInfo by reference, that field ends up
            // referring to this new list.
            diy_material_list = new List<DiyMaterialInfo>();

            DiyMaterialTable.SetMaterialTable(ref diy_material_list);

            WrapPanel wp = null;
            string grouptitle = "";

            //いったん全部削除
            _AreaDiyMaterial.Children.Clear();

            // A new Expander is started whenever an entry's Group differs from the previous
            // entry's, so one group's entries must be adjacent in the table to share a panel; a
            // group that reappears later gets a second Expander.
            for (int i = 0; i < diy_material_list.Count; i++)
            {
                DiyMaterialInfo dm = diy_material_list[i];

                if (dm.Group != grouptitle)
                {
                    grouptitle = dm.Group;

                    //Expande用のヘッダ作成
                    TextBlock header = new TextBlock();
                    // The header text is a fixed prefix plus the group title;
                    // AddDiyMaterialsToGroups trims this text before comparing it with its own
                    // group titles.
                    header.Text = (string)EmbeddedStrings.cxo() + grouptitle;
                    header.FontSize = 16;
                    header.FontWeight = FontWeights.Bold;
                    header.Margin = new Thickness(4, 0, 2, 0);

                    Expander expander = new Expander();
                    expander.Header = header;
                    expander.IsExpanded = true;

                    wp = new WrapPanel();
                    expander.Content = wp;

                    _AreaDiyMaterial.Children.Add(expander);
                }

                // The table position is passed as the item's index, so DiyMatInfoIndex points back
                // into diy_material_list.
                ModelListItem_DiyMat mli = CreateDiyMaterialItem(dm, i, false);
                wp.Children.Add(mli);
            }

            // Custom materials are appended to m_lDiyMatInfo after the table entries, so their
            // indices continue after the table's; visibility is applied last, once every item is
            // in place.
            AddDiyMaterialsToGroups(standard_diy_list, ref m_lDiyMatInfo);
            UpdateItemVisibility(_AreaDiyMaterial);
        }

        private void AddDiyMaterialsToGroups(
                List<DiyMaterialInfo> in_list, ref List<DiyMaterialInfo> out_list)
        {
            // Each custom entry is appended before its item is built, so Count - 1 is exactly that
            // entry's index in out_list.
            foreach (DiyMaterialInfo cadiymat in in_list)
            {
                out_list.Add(cadiymat);

                ModelListItem_DiyMat mli = CreateDiyMaterialItem(cadiymat, out_list.Count - 1, true);
                
                string grouptitle = "";
                // Maps the material type to a resource group title; the two wave-board types share
                // one group, and each steel and aluminium type has its own.
                switch (cadiymat.Type)
                {
                    case DiyMaterialType.diyMatTypeWaveBoard1:
                    case DiyMaterialType.diyMatTypeWaveBoard2:
                        grouptitle = Properties.Resources.grpdiyMatWaveBoard;
                        break;
                    case DiyMaterialType.diyMatTypeSteelMaterial1:
                        grouptitle = Properties.Resources.grpdiyMatSteelAngle;
                        break;
                    case DiyMaterialType.diyMatTypeSteelMaterial2:
                        grouptitle = Properties.Resources.grpdiyMatSteelFlatbar;
                        break;
                    case DiyMaterialType.diyMatTypeSteelMaterial3:
                        grouptitle = Properties.Resources.grpdiyMatSteelPipe;
                        break;
                    case DiyMaterialType.diyMatTypeSteelMaterial5:
                        grouptitle = Properties.Resources.grpdiyMatSteel_h;
                        break;
                    case DiyMaterialType.diyMatTypeSteelMaterial6:
                        grouptitle = Properties.Resources.grpdiyMatSteel_c;
                        break;
                    case DiyMaterialType.diyMatTypeSteelMaterial7:
                        grouptitle = Properties.Resources.grpdiyMatSteel_t;
                        break;
                    case DiyMaterialType.diyMatTypeAlumiMaterial1:
                        grouptitle = Properties.Resources.grpdiyMatAlumiAngle;
                        break;
                    case DiyMaterialType.diyMatTypeAlumiMaterial2:
                        grouptitle = Properties.Resources.grpdiyMatAlumiFlatbar;
                        break;
                    case DiyMaterialType.diyMatTypeAlumiMaterial3:
                        grouptitle = Properties.Resources.grpdiyMatAlumiPipe;
                        break;
                    case DiyMaterialType.diyMatTypeAlumiMaterial4:
                        grouptitle = Properties.Resources.grpdiyMatAlumiChannel;
                        break;
                }

                // Custom items only join an Expander already created from the DIY table, matched
                // by trimmed header text; no Expander is created here, so an item whose title
                // matches no header reaches no panel while its entry still stays in out_list.
                foreach (Expander exp in _AreaDiyMaterial.Children)
                {
                    if (((TextBlock)exp.Header).Text.Trim() == grouptitle)
                    {
                        ((WrapPanel)exp.Content).Children.Add(mli);
                        break;
                    }
                }
            }
        }

        private ModelListItem_DiyMat CreateDiyMaterialItem(
                DiyMaterialInfo diyMat, int index, bool is_custom)
        {
            // The image path is built in the executable's folder from a fixed prefix, ImageName
            // and a fixed suffix; when that file is missing a fixed fallback path is used instead,
            // and the fallback itself is not checked for existence.
            string sDir = System.IO.Path.GetDirectoryName(WinForms.Application.ExecutablePath);
            string filepath = sDir + (string)EmbeddedStrings.dhp() + diyMat.ImageName + (string)EmbeddedStrings.cpm();

            if (!File.Exists(filepath))
            {
                filepath = sDir + (string)EmbeddedStrings.dhq();
            }

            // The default and the not-custom branch give the same type; only is_custom switches
            // the item to eTypeDiyMatCustom.
            ModelListItemType e_type = ModelListItemType.eTypeDiyMat;
            if (!is_custom)
            {
                e_type = ModelListItemType.eTypeDiyMat;
            }
            else
            {
                e_type = ModelListItemType.eTypeDiyMatCustom;
            }
            ModelListItem_DiyMat mli = new ModelListItem_DiyMat(e_type);
            mli.ImagePath = filepath;
            mli.ModelName = diyMat.Name;
            mli.ToolTip = diyMat.Name;
            mli.DiyMatInfoIndex = index;

            // Only types whose numeric value is below 13 get the selection and double-click
            // handlers; other items are displayed but react to neither.
            if ((int)(diyMat.Type) < 13)

            {
                mli.MouseDown += mli_MouseDown;
                mli.MouseDoubleClick += StandardMouseDoubleClick;
            }
            

            return mli;
        }
        #endregion

        /// <summary>
        /// 標準ポリゴン用のexpanderを追加
        /// </summary>
        /// <param name="title"></param>
        /// <param name="standard_data_area"></param>
        private Expander CreateMaterialGroupExpander(string title,
            ref WrapPanel standard_data_area)
        {

            // The header is an editable title that also accepts drag-and-drop, wired to the same
            // preview and drop handlers as the polygon items, so an item can be dropped onto a
            // group header as well as onto another item. The ref parameter is only read and
            // becomes the Expander's content.
            EditableTitleGrid expt_head = new EditableTitleGrid(title);
            expt_head.EditClosing += itemgrid_EditClosing;
            expt_head.PreviewDragEnter += PreviewDropPosition;
            expt_head.PreviewDragLeave += RemoveDropPlaceholder;
            expt_head.PreviewDrop += DropItemIntoList;
            return new Expander()
            {
                Header = expt_head,
                IsExpanded = true,
                Content = standard_data_area,
            };
        }

        /// <summary>
        /// インポートしたModelからModelListItem_Polygonを作成
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private ModelListItem_Polygon CreatePolygonItem(_2xStandardInportModel info)
        {
            ModelListItem_Polygon mli = new ModelListItem_Polygon();

            // A null MeshVertex marks a standard polygon, which gets no part object; an imported
            // mesh is rebuilt into a BooleanObject that carries the info's text, texture, gravity,
            // size, price and colour.
            if (info.MeshVertex == null)
            {
                // 標準ポリゴンをモデルビューに追加
                mli = new ModelListItem_Polygon(ModelListItemType.eTypePolygon);
            }
            else
            {
                // インポートしたポリゴンをモデルビューに追加
                mli = new ModelListItem_Polygon(ModelListItemType.eTypePolygonInport);

                BooleanObject boModel = new BooleanObject();
                boModel.CommentText = info.Text;
                boModel.TextureID = info.TextureNo;
                boModel.SpecificGravity = info.SpecificGravity;
                boModel.Size = info.Size;
                boModel.UnitPrice = info.UnitPrice;
                boModel.Diffuse = info.Diffuse;
                boModel.OriginalModelType = ModelType.eModelTypePolygon;
                // Vertices go into a new array and each FaceInfo through its copy constructor, so
                // the part object does not share these arrays and lists with info.
                boModel.MeshVertex = new Vector3[info.MeshVertex.Length];
                info.MeshVertex.CopyTo(boModel.MeshVertex, 0);
                boModel.MeshFaceInfo = new List<FaceInfo>();
                foreach (FaceInfo fi in info.MeshFaceInfo)
                {
                    boModel.MeshFaceInfo.Add(new FaceInfo(fi));
                }
                // The display list is created and then the surface area and bounding box are set,
                // only after the vertex and face data is complete.
                boModel.CreateBooleanDisplayList();
                boModel.SetSurfaceArea_AABB(true, true);
                mli.InportPartObject = boModel;
            }

            // The item keeps its own new _2xStandardInportModel built from info; the checkbox
            // starts from info.ItemVisibled, which UpdateItemVisibility reads to decide what shows
            // outside model mode.
            mli.Property = new _2xStandardInportModel(info);
            mli.ModelName = info.Text;
            mli.ImagePath = info.ImagePath;
            mli.CheckableArea.IsChecked = info.ItemVisibled;
            mli.ToolTip = mli.ModelName;
            mli.MouseDown += OnPolygonItemClicked;
            mli.MouseDoubleClick += StandardMouseDoubleClick;

            //DragDrop関連追加
            mli.MouseLeftButtonDown += BeginItemDrag;
            // Together these handlers let the item act as both drag source and drop target within
            // the polygon list; the checkbox click is handled separately by
            // StandardPolygon_CheckBox_Click.
            mli.MouseLeftButtonUp += ClearDragSource;
            mli.PreviewDragEnter += PreviewDropPosition;
            mli.PreviewDragLeave += RemoveDropPlaceholder;
            mli.PreviewDrop += DropItemIntoList;
            mli.PreviewMouseMove+= HandleItemMouseMove;
            mli.QueryContinueDrag+= UpdateDragAdorner;

            mli.CheckBoxClick += StandardPolygon_CheckBox_Click;

            return mli;
        }

        /// <summary>
        /// 各種長さのリストを返す
        /// </summary>
        private List<float> GetDistinctLengths()
        {
            // Collects Size.Z from four standard lists and returns the distinct values in
            // ascending order; for example, Z values 1.82, 0.91 and 1.82 yield about 1820 and 910,
            // returned as 910 then 1820.
            List<float> list = new List<float>();
            float temp = 0f;

            foreach (_2xStandard standard in StandardManager.ListLumber)
            {
                // Lengths are converted from metres to millimetres and duplicates are removed
                // by exact float equality, so values that differ only by rounding stay as separate
                // entries. RoundBoard is not included.
                temp = standard.Size.Z * 1000;
                if (list.IndexOf(temp) < 0) list.Add(temp);
            }
            foreach (_2xStandard standard in StandardManager.ListPineBoard)
            {
                temp = standard.Size.Z * 1000;
                if (list.IndexOf(temp) < 0) list.Add(temp);
            }
            foreach (_2xStandard standard in StandardManager.ListPlywood)
            {
                temp = standard.Size.Z * 1000;
                if (list.IndexOf(temp) < 0) list.Add(temp);
            }
            foreach (_2xStandard standard in StandardManager.ListCylinder)
            {
                temp = standard.Size.Z * 1000;
                if (list.IndexOf(temp) < 0) list.Add(temp);
            }
            list.Sort();

            return list;
        }

        /// <summary>
        /// 材料と諸元にツリーに表の表示
        /// </summary>
        private void RefreshTreeForMode()
        {
            // Relies on ModelType order: every value up to eModelTypeRoundBoard has a tree view,
            // while the DIY and polygon types refresh their own panels; the polygon call here
            // passes false as the first argument, unlike SelectModelTypeFromTag.
            if (_ModelType <= ModelType.eModelTypeRoundBoard)
            {
                TreeView tv = GetCurrentTreeView();
                UpdatePropertyPanel(tv);

                return;
            }
            if (_ModelType == ModelType.eModelTypeDiyMaterial)
            {
                SelectDiyMaterialItem(null);
                return;
            }
            if (_ModelType == ModelType.eModelTypePolygon)
            {
                SelectPolygonItem(false, true, null);
            }
        }

        /// <summary>
        /// ツリーの選択切り替わり処理
        /// </summary>
        private void tv_SelectedItemChanged(object sender,
                                            RoutedPropertyChangedEventArgs<object> e)
        {
            // A sender that is not a TreeView gives null, which UpdatePropertyPanel ignores.
            TreeView tv = sender as TreeView;
            UpdatePropertyPanel(tv);
        }

        /// <summary>
        /// ツリーの更新
        /// </summary>
        private void UpdatePropertyPanel(TreeView tv)
        {
            if (tv == null) return;

            // Labels follow the shape: types up to eModelTypePlyWood show thickness and length
            // with pitch, cylinders show diameter and length, and round boards show diameter and
            // thickness; other types leave the labels as they were.
            if (_ModelType <= ModelType.eModelTypePlyWood)
            {
                lblThickness.Content = Properties.Resources.mainMenuaddObjlblThicknessWithUnit;
                lblLength.Content = Properties.Resources.mainMenuaddObjlblLengthwithUnit;
                lblPitch.Visibility = Visibility.Visible;
                txtPitch.Visibility = Visibility.Visible;
            }
            else if (_ModelType == ModelType.eModelTypeCylinder)
            {
                lblThickness.Content = Properties.Resources.MainWindowStandarddiamete;
                lblLength.Content = Properties.Resources.mainMenuaddObjlblLengthwithUnit;
                lblPitch.Visibility = Visibility.Collapsed;
            }
            else if (_ModelType == ModelType.eModelTypeRoundBoard)
            {
                lblThickness.Content = Properties.Resources.MainWindowStandarddiamete;
                lblLength.Content = Properties.Resources.mainMenuaddObjlblThicknessWithUnit;
                lblPitch.Visibility = Visibility.Collapsed;
            }

            area_DetailsMaterial.Visibility = Visibility.Visible;
            areaPolygonInportPrw.Visibility = Visibility.Collapsed;

            // Either a material node or a size node may be selected, and the two are treated
            // differently below.
            StandardTreeViewItem item = tv.SelectedItem as StandardTreeViewItem;

            if (item == null)
            {
                // The tab header equal to this resource string is the check used here to tell that
                // the tree is being updated; in that case the panel is left untouched.
                if (tabMain_Object.Header == Properties.Resources.mainTabObjectHeaderObjRep)
                {
                    // ツリービューの更新中処理であれば何もしない
                    return;
                }

                // 未選択の場合は、先頭の子項目があれば選択にする
                foreach (StandardTreeViewItem topItem in tv.Items)
                {
                    // Selects the first size of the first material that has any and returns
                    // without filling the panel in this call; only when no material has a size
                    // does the code go on to blank everything.
                    if (topItem.Items.Count > 0)
                    {
                        ((StandardTreeViewItem)topItem.Items[0]).IsSelected = true;
                        topItem.BringIntoView();
                        return;
                    }
                }

                // The edit controls are reset only in model mode; the 3D preview is cleared in
                // either mode.
                if (ButtonModelMode.IsChecked == true)
                {
                    // 詳細情報をクリア
                    menu_itemSave.IsEnabled = false;
                    menu_itemCopy.IsEnabled = false;
                    menu_itemNew.IsEnabled = false;
                    menu_itemDelete.IsEnabled = false;
                    menu_itemAddSize.IsEnabled = false;
                    buttonCopy.IsEnabled = false;
                    buttonEdit.IsEnabled = false;

                    // 入力欄クリア
                    txtProductName.Text = "";
                    cbStdTexToAdd.SelectedIndex = 0;
                    comboBoxMaterialTexture.SelectedIndex = 0;
                    imgMaterialTexture.Source = null;
                    txtMaterialWidth.Text = "";
                    txtMaterialThickness.Text = "";
                    txtMaterialLength.Text = "";
                    txtMaterialUniteprice.Text = "";
                    txtMaterialWeight.Text = "";
                }
                // Clearing _2xPolygon and rendering again removes any previously shown part from
                // the 3D view.
                _2xPolygon = null;
                // 3Dビューによくわからないモノが表示されるため、非表示所理
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                return;
            }

            // ボタンの状態を更新
            menu_itemSave.IsEnabled = true;
            menu_itemNew.IsEnabled = true;
            menu_itemDelete.IsEnabled = true;
            menu_itemAddSize.IsEnabled = true;
            bool flag = false;
            foreach (StandardTreeViewItem topItem in tv.Items)
            {
                foreach (StandardTreeViewItem item1 in topItem.Items)
                {
                    if (item1 == item)
                    {
                        // Scrolls the parent material and then the selected size into view.
                        topItem.BringIntoView();
                        item1.BringIntoView();
                        break;
                    }
                }
                if (flag) break;
            }

            // A material node has no size of its own, so its first child's standard supplies the
            // dimensions; a material with no children leaves std null, which blanks the size
            // fields and clears the preview below.
            _2xStandard std = null;
            if (item.Type == StandardCategoryType.eTypeMaterial)
            {
                if (item.Items.Count > 0)
                {
                    std = ((StandardTreeViewItem)item.Items[0]).Property;
                }
            }
            else
            {
                std = item.Property;
            }

            if (ButtonModelMode.IsChecked == true)
            {
                // Name, texture and colour come from the node itself, which for a material node is
                // a standard built in FillStandardTree, AddNewStandardItem or
                // DuplicateStandardItem rather than one of its sizes.
                txtProductName.Text = item.Property.Text;
                cbStdTexToAdd.SelectedIndex = item.Property.TextureNo;
                LoadStandardTexture(item.Property.ImagePath, imgMaterialTexture, item.Property.StandardType);
                ApplyStandardDiyColor(item.Property.Diffuse);

                // Copy is offered only for materials and edit only for sizes, matching
                // DuplicateStandardItem, which ignores size nodes.
                if (item.Type == StandardCategoryType.eTypeMaterial)
                {
                    menu_itemEdit.IsEnabled = false;
                    menu_itemCopy.IsEnabled = true;
                    buttonCopy.IsEnabled = true;
                    buttonEdit.IsEnabled = false;
                }
                else
                {
                    menu_itemEdit.IsEnabled = true;
                    menu_itemCopy.IsEnabled = false;
                    buttonCopy.IsEnabled = false;
                    buttonEdit.IsEnabled = true;
                }

                foreach (MenuItem itm in tv.ContextMenu.Items)
                {
                    // Context-menu entries with these two tags are enabled only while a material
                    // node is selected, and other entries keep their state; every entry must be a
                    // MenuItem with a non-null Tag for this loop to run.
                    if (itm.Tag.ToString() == (string)EmbeddedStrings.dge()
                        || itm.Tag.ToString() == (string)EmbeddedStrings.dfj())
                        itm.IsEnabled = item.Type == StandardCategoryType.eTypeMaterial;
                }

                if (std != null)
                {
                    // Sizes are stored in metres, with X as thickness, Y as width and Z as length,
                    // each shown multiplied by 1000 and rounded to three decimals; for example, a
                    // Y of 0.089 shows as 89.
                    txtMaterialWidth.Text = Math.Round(std.Size.Y * 1000, 3).ToString();
                    txtMaterialThickness.Text = Math.Round(std.Size.X * 1000, 3).ToString();
                    txtMaterialLength.Text = Math.Round(std.Size.Z * 1000, 3).ToString();
                    txtMaterialUniteprice.Text = std.UnitPrice.ToString();
                    // Weight is volume times SpecificGravity, with the volume scaled by 1,000,000.
                    // A box of 0.038 × 0.089 × 1.82 with gravity 0.5 gives 0.00615524 × 1,000,000
                    // = 6155.24, times 0.5 = 3077.62, shown as 3078. Other types use a cylinder of
                    // diameter X: X = 0.03 and Z = 1 give 0.015² × π × 1,000,000 ≈ 706.86, times
                    // 0.5, shown as 353.
                    if (item.Property.Type <= ModelType.eModelTypePlyWood)
                    {
                        txtMaterialWeight.Text = Math.Round(std.Size.X * std.Size.Y * std.Size.Z * 1000000 * std.SpecificGravity).ToString();
                    }
                    else
                    {
                        txtMaterialWeight.Text = Math.Round(Math.Pow(std.Size.X / 2.0f, 2) * Math.PI * std.Size.Z * 1000000 * std.SpecificGravity).ToString();
                    }
                }
                else
                {
                    txtMaterialWidth.Text = "";
                    txtMaterialThickness.Text = "";
                    txtMaterialLength.Text = "";
                    txtMaterialUniteprice.Text = "";
                    txtMaterialWeight.Text = "";
                }
            }
            // The preview works on a new _2xStandard built from std rather than on the tree's own
            // instance, and ApplyStandardObject takes it from there.
            if (std != null)
            {
                _StandardModel = new _2xStandard(std);
                ApplyStandardObject();
            }
            else
            {
                _2xPolygon = null;
                // 3Dビューによくわからないモノが表示されるため、非表示所理
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            }
        }

        /// <summary>
        /// 現在のモデル種別に対応するツリービューを取得する
        /// </summary>
        /// <returns></returns>
        private TreeView GetCurrentTreeView()
        {
            // Returns null for the DIY and polygon types, which the callers here treat as nothing
            // to do; any unlisted value falls back to the lumber tree.
            switch (_ModelType)
            {
                case ModelType.eModelTypeLumber:
                    return tvLumber;
                case ModelType.eModelTypePineBoard:
                    return tvPineBoard;
                case ModelType.eModelTypePlyWood:
                    return tvPlywood;
                case ModelType.eModelTypeCylinder:
                    return tvCylinder;
                case ModelType.eModelTypeRoundBoard:
                    return tvRoundBoard;
                case ModelType.eModelTypeDiyMaterial:
                    return null; // DisplayMaterialTreeViewを利用しない
                case ModelType.eModelTypePolygon:
                    return null; // DisplayMaterialTreeViewを利用しない
                default:
                    return tvLumber;
            }
        }

        #region Menu Event Handler

        /// <summary>
        /// 部材基本型の切り替え
        /// </summary>
        private void SelectModelTypeFromTag(object sender, RoutedEventArgs e)
        {
            TreeView tv;
            // The sender must be a Fluent ToggleButton with a Tag. A tag that matches none of the
            // constants keeps the current _ModelType, but the combo box, detail panel and row
            // layout are still refreshed.
            string tag = ((Fluent.ToggleButton)sender).Tag.ToString();

            if (tag == (string)EmbeddedStrings.dgv())
            {
                _ModelType = ModelType.eModelTypeLumber;
            }
            else if (tag == (string)EmbeddedStrings.dgw())
            {
                _ModelType = ModelType.eModelTypePineBoard;
            }
            else if (tag == (string)EmbeddedStrings.dgx())
            {
                _ModelType = ModelType.eModelTypePlyWood;
            }
            else if (tag == (string)EmbeddedStrings.dgy())
            {
                _ModelType = ModelType.eModelTypeCylinder;
            }
            else if (tag == (string)EmbeddedStrings.dgz())
            {
                _ModelType = ModelType.eModelTypeRoundBoard;
            }
            else if (tag == (string)EmbeddedStrings.dho())
            {
                _ModelType = ModelType.eModelTypeDiyMaterial;
            }
            else if (tag == (string)EmbeddedStrings.dha())
            {
                _ModelType = ModelType.eModelTypePolygon;
            }
            comboBoxModelType.SelectedIndex = (int)_ModelType;

            if (_ModelType <= ModelType.eModelTypeRoundBoard)
            {
                tv = GetCurrentTreeView();
                UpdatePropertyPanel(tv);
            }
            else if (_ModelType == ModelType.eModelTypeDiyMaterial)
            {
                SelectDiyMaterialItem(null);
            }
            else if (_ModelType == ModelType.eModelTypePolygon)
            {
                SelectPolygonItem(true, true, null);
            }

            // Outside model mode rows 1 to 3 of materialDataArea all collapse. In model mode row 1
            // is auto-sized only for tree-based types, row 2 only for the DIY type and row 3 only
            // for the polygon type.
            if (ButtonModelMode.IsChecked == false)
            {
                materialDataArea.RowDefinitions[1].Height = new GridLength(0);
                materialDataArea.RowDefinitions[2].Height = new GridLength(0);
                materialDataArea.RowDefinitions[3].Height = new GridLength(0);
            }
            else
            {
                materialDataArea.RowDefinitions[1].Height = (_ModelType <= ModelType.eModelTypeRoundBoard) ? GridLength.Auto : new GridLength(0);
                materialDataArea.RowDefinitions[2].Height = (_ModelType == ModelType.eModelTypeDiyMaterial) ? GridLength.Auto : new GridLength(0);
                materialDataArea.RowDefinitions[3].Height = (_ModelType == ModelType.eModelTypePolygon) ? GridLength.Auto : new GridLength(0);
            }
        }

        /// <summary>
        /// モード切り替えボタンのOn/Offによる表示切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleListLayout(object sender, RoutedEventArgs e)
        {
            // Outside model mode the object view tab shows and the detail rows collapse, except
            // that row 1 is left as it is when the current type is DIY or polygon; in model mode
            // the rep view tab shows and the rows are sized as in SelectModelTypeFromTag.
            if (ButtonModelMode.IsChecked == false)
            {
                tabdata_ObjectView.Visibility = Visibility.Visible;
                tabdata_RepView.Visibility = Visibility.Collapsed;

                if (_ModelType <= ModelType.eModelTypeRoundBoard)
                {
                    materialDataArea.RowDefinitions[1].Height = new GridLength(0);
                }
                materialDataArea.RowDefinitions[2].Height = new GridLength(0);
                materialDataArea.RowDefinitions[3].Height = new GridLength(0);
            }
            else
            {
                tabdata_ObjectView.Visibility = Visibility.Collapsed;
                tabdata_RepView.Visibility = Visibility.Visible;

                materialDataArea.RowDefinitions[1].Height = (_ModelType <= ModelType.eModelTypeRoundBoard) ? GridLength.Auto : new GridLength(0);
                materialDataArea.RowDefinitions[2].Height = (_ModelType == ModelType.eModelTypeDiyMaterial) ? GridLength.Auto : new GridLength(0);
                materialDataArea.RowDefinitions[3].Height = (_ModelType == ModelType.eModelTypePolygon) ? GridLength.Auto : new GridLength(0);
            }

            // Item visibility depends on the mode, so both panels are recomputed on every toggle
            // before the detail panel is refreshed for the current type.
            UpdateItemVisibility(_AreaDiyMaterial);
            UpdateItemVisibility(m_StandardPolygonStackPanel);
            ChangeButtonTextAndImage();

            if (_ModelType <= ModelType.eModelTypeRoundBoard)
            {
                TreeView tv = GetCurrentTreeView();
                UpdatePropertyPanel(tv);
                return;
            }
            if (_ModelType == ModelType.eModelTypeDiyMaterial)
            {
                SelectDiyMaterialItem(null);
                return;
            }
            if (_ModelType == ModelType.eModelTypePolygon)
            {
                SelectPolygonItem(true, false, null);
            }
        }

        /// <summary>
        /// モードとチェック状態に応じて項目の表示を切り替える
        /// </summary>
        /// <param name="area"></param>
        private void UpdateItemVisibility(StackPanel area)
        {
            // Every child of area must be an Expander whose Content is a WrapPanel holding only
            // ModelListItem children; otherwise the casts here throw.
            foreach (Expander expander in area.Children)
            {
                WrapPanel wp = (WrapPanel)expander.Content;
                int visibleCount = 0;

                foreach (ModelListItem item in wp.Children)
                {
                    // In model mode polygon items always show together with their checkbox so they
                    // can be toggled; every other item hides its checkbox and shows only when
                    // checked.
                    if (ButtonModelMode.IsChecked == true
                        && (item.Type == ModelListItemType.eTypePolygon || item.Type == ModelListItemType.eTypePolygonInport))
                    {
                        item.CheckableArea.Visibility = Visibility.Visible;
                        item.Visibility = Visibility.Visible;
                        continue;
                    }

                    item.CheckableArea.Visibility = Visibility.Collapsed;
                    if (item.CheckableArea.IsChecked == true)
                    {
                        item.Visibility = Visibility.Visible;
                        visibleCount++;
                    }
                    else
                    {
                        item.Visibility = Visibility.Collapsed;
                    }
                }

                // Outside model mode a group with no checked items is hidden entirely; in model
                // mode every group stays visible, even when none of its items shows.
                if (ButtonModelMode.IsChecked == false && visibleCount == 0)
                {
                    expander.Visibility = Visibility.Collapsed;
                }
                else
                {
                    expander.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// 規格タブを選択する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectStandardTab(object sender, RoutedEventArgs e)
        {
            tab_Standard.IsSelected = true;
        }

        /// <summary>
        /// 材料の新規
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddNewStandardItem(object sender, RoutedEventArgs e)
        {
            // Works only for tree-based types, since GetCurrentTreeView returns null for the
            // others.
            TreeView tv = GetCurrentTreeView();
            if (tv == null) return;

            _2xStandard boty = new _2xStandard();
            boty.Type = _ModelType;
            // The cast maps ModelType to StandardType by numeric value, so for tree-based types
            // the two enums' members must line up in order.
            boty.StandardType = (StandardType)boty.Type;
            StandardTreeViewItem item = new StandardTreeViewItem(boty, StandardCategoryType.eTypeMaterial);

            // GetNewItemIndex derives a title from the new-kind resource text and the current
            // tree; both the node and its EditableTitleGrid get that title.
            string NewCategoryTitle = GetNewItemIndex(tv, Properties.Resources.MainWindowStandardConstNewKind);
            item.Title = NewCategoryTitle;

            var editgrid = (item.Header as StackPanel).Children[1] as EditableTitleGrid;
            editgrid.EditClosing += editedgrid_EditClosingforTreeview;
            editgrid.Title = NewCategoryTitle;

            tv.Items.Add(item);
            item.IsSelected = true;
            item.BringIntoView();
            // Pending UI work is processed before edit mode is switched on, so the new node is in
            // place and scrolled into view when the title editor opens.
            AppUtility.DoEvents();
            editgrid.EditMode = true;
        }

        /// <summary>
        /// 製品の新規
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddSizeVariant(object sender, RoutedEventArgs e)
        {
            TreeView tv = GetCurrentTreeView();
            if (tv == null) return;

            StandardTreeViewItem selected_item = tv.SelectedItem as StandardTreeViewItem;
            if (selected_item == null) return;

            // These defaults, 0.1 per side and zero for price and weight, stand unless
            // _GetStandardMaterialLDIP fills them from the inputs.
            Vector3 temp_vec3 = new Vector3(0.1f, 0.1f, 0.1f);
            float temp_float1 = 0.0f;
            float temp_float2 = 0.0f;

            // When reading fails, any non-positive value falls back to 0.1 for a dimension and 100
            // for unit price or weight, while positive values it did fill are kept; on success the
            // values are used as given.
            if (!_GetStandardMaterialLDIP(ref temp_vec3, ref temp_float1, ref temp_float2, false))
            {
                if (temp_vec3.X <= 0.0f)
                {
                    temp_vec3.X = 0.1f;
                }

                if (temp_vec3.Y <= 0.0f)
                {
                    temp_vec3.Y = 0.1f;
                }

                if (temp_vec3.Z <= 0.0f)
                {
                    temp_vec3.Z = 0.1f;
                }

                if (temp_float1 <= 0.0f)
                {
                    temp_float1 = 100.0f;
                }

                if (temp_float2 <= 0.0f)
                {
                    temp_float2 = 100.0f;
                }
            }

            _2xStandard itemP = new _2xStandard(selected_item.Property);
            itemP.Size = temp_vec3;
            itemP.UnitPrice = temp_float1;
            
            // The third value is treated as a weight and turned into SpecificGravity by dividing
            // by the same volume term that UpdatePropertyPanel multiplies by, so the display gives
            // back the entered weight up to rounding; for example, 0.038 × 0.089 × 1.82 with
            // weight 3078 gives 3078 / 6155.24 ≈ 0.5.
            if(itemP.Type <= ModelType.eModelTypePlyWood)
            {
                itemP.SpecificGravity = temp_float2 / (temp_vec3.X * temp_vec3.Y * temp_vec3.Z * 1000000);
            }
            else
            {
                // The round-stock formula uses X as the diameter, the same as the weight display
                // in UpdatePropertyPanel.
                itemP.SpecificGravity = (float)(temp_float2 / (Math.Pow(temp_vec3.X / 2.0f, 2) * Math.PI * temp_vec3.Z * 1000000)); // 円柱系の体積は(X/2)²×π×Z
            }

            StandardTreeViewItem item2x4 = new StandardTreeViewItem(itemP, StandardCategoryType.eTypeSize);
            item2x4.MouseDoubleClick += StandardMouseDoubleClick;

            // A new size goes under the selected material or, when a size is selected, under the
            // top node whose Title equals that size's Text.
            if (selected_item.Type == StandardCategoryType.eTypeMaterial)
            {
                selected_item.Items.Add(item2x4);
            }
            else
            {
                foreach (StandardTreeViewItem item in tv.Items)
                {
                    if (item.Title == selected_item.Property.Text)
                    {
                        item.Items.Add(item2x4);
                        break;
                    }
                }
            }

            item2x4.IsSelected = true;
            item2x4.BringIntoView();
            // _UpdateCounter, cleared at start-up, is set after each change these handlers make to
            // a tree.
            _UpdateCounter = true;
        }

        /// <summary>
        /// 材料のコピー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DuplicateStandardItem(object sender, RoutedEventArgs e)
        {
            TreeView tv = GetCurrentTreeView();
            if (tv == null) return;
            StandardTreeViewItem selectedItem = (StandardTreeViewItem)tv.SelectedItem;

            if (selectedItem == null) return;
            // Only material nodes can be copied; a size node or no selection does nothing.
            if (selectedItem.Type == StandardCategoryType.eTypeSize) return;

            // The node and each of its sizes are cloned through the copy constructor, and the
            // double-click handler is attached to each cloned size.
            StandardTreeViewItem itemClone = new StandardTreeViewItem(selectedItem);

            foreach (StandardTreeViewItem item in selectedItem.Items)
            {
                StandardTreeViewItem item2x4Clone = new StandardTreeViewItem(item);
                item2x4Clone.MouseDoubleClick += StandardMouseDoubleClick;
                itemClone.Items.Add(item2x4Clone);
            }

            // The title gets the copy suffix and passes through GetNewItemIndex before the clone
            // is added, and the rename handler is attached to the clone's own title grid.
            itemClone.Title = GetNewItemIndex(tv, itemClone.Title + Properties.Resources.MainWindowStandardConstCopySuffix);
            ((itemClone.Header as StackPanel).Children[1] as EditableTitleGrid).EditClosing += editedgrid_EditClosingforTreeview;
            tv.Items.Add(itemClone);
            itemClone.IsSelected = true;
            itemClone.BringIntoView();
            _UpdateCounter = true;
        }
        #endregion

    }
}
