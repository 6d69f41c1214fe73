/*
 * Handles the standard 3D model library. It selects a library item and builds the matching preview
 * model in _2xPolygon, imports STL, OBJ or MQO files as a BooleanObject preview, and adds the
 * imported model to a genre panel. Selecting an item either loads its mesh through MeshManager or
 * wraps the item's stored import object. Importing fills the name, mass, price and color controls
 * and unchecks every list item. OnAddPolygonClick then checks those controls and builds the list
 * item from the current preview, so the import must come before the add. Scale and rotation radio
 * buttons and the color gallery act on the same preview object.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using OpenTK.Graphics;

//for file IO
using System.IO;

namespace telvoVia
{
    public partial class MainWindow
    {
        /// <summary>
        /// Polygon model list of the selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnPolygonItemClicked( object sender, System.EventArgs e )
        {
            // Clicks are not forced and do not scroll, so clicking the item that is already
            // checked changes nothing.
            ModelListItem_Polygon item = (ModelListItem_Polygon)sender;
            SelectPolygonItem( false, false, item );
        }

        /// <summary>
        /// Select polygon model or switch to a fixture
        /// </summary>
        private void SelectPolygonItem( bool bForce, bool bMoveTo, ModelListItem_Polygon selitem = null )
        {
            // Check on to off display
            expanderGallery.Visibility = Visibility.Collapsed;
            // The standard gallery and import preview are shown, and the loading panel is hidden
            // on every selection.
            expanderStandardGallery.Visibility = Visibility.Visible;
            areaPolygonInportPrw.Visibility = Visibility.Visible;

            panLoading_Std.Visibility = Visibility.Collapsed;
            // An item that is not visible cannot be selected, so the method falls back to the
            // checked item.
            if ( selitem != null && selitem.Visibility != Visibility.Visible )
                selitem = null;
            if ( selitem == null )
            {
                // For checking display
                WrapPanel pActivePanel = new WrapPanel();
                // Fallback order: the given item, then the checked visible item, then the first
                // visible item in the list.
                selitem = this.FindCheckedModelItem( m_StandardPolygonStackPanel, ref pActivePanel, ModelListItemType.eTypePolygon )
                    as ModelListItem_Polygon;
                if ( selitem == null )
                {
                    // Define names on the tab
                    if ( tabMain_Object.Header
                        == Properties.Resources.mainTabObjectHeaderObjRep )
                        return;
                    // Position 1 is the first visible item. SelectModelItemByIndex also unchecks
                    // every item after it.
                    selitem = this.SelectModelItemByIndex( m_StandardPolygonStackPanel, 1 )
                        as ModelListItem_Polygon;
                    if ( selitem == null )
                    {
                        // With an empty or fully hidden list, the preview is cleared and the scene
                        // is drawn again without it.
                        _2xPolygon = null;
                        this.RenderScene( RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false );
                        return;
                    }
                }
            }

            //Deletion of the selection state
            WrapPanel pNowPanel = new WrapPanel();
            // Only the selected item is checked and every other item is unchecked. pNowPanel
            // records the panel that holds the selected item, so it can be removed from there on
            // failure.
            foreach ( Expander item in m_StandardPolygonStackPanel.Children )
            {
                var base_panel = (WrapPanel)item.Content;
                foreach ( ModelListItem child in base_panel.Children )
                {
                    if ( child == selitem )
                    {
                        // Scroll the screen to the item
                        if ( bMoveTo )
                        {
                            // The expander is opened and its header scrolled into view first.
                            // DoEvents then runs pending UI work so the child has a layout before
                            // it is brought into view.
                            item.IsExpanded = true;
                            ((EditableTitleGrid)item.Header).BringIntoView();
                            AppUtility.DoEvents();
                            child.BringIntoView();
                        }

                        // Handle if you click on previously selected item again
                        if ( selitem.IsChecked && !bForce )
                            return;

                        // Select the active item
                        child.IsChecked = true;
                        pNowPanel = base_panel;
                    }
                    else
                    {
                        child.IsChecked = false;
                    }
                }
            }

            // Loading 3D information
            _2xPolygon = null;
            // Library polygons are loaded from a mesh file. Other item types show the stored
            // import object.
            if (selitem.Type == ModelListItemType.eTypePolygon)
            {
                // Create a 3D model
                string strModelName =
                    System.IO.Path.Combine(
                        System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(selitem.ImagePath)),
                        System.IO.Path.GetFileNameWithoutExtension(selitem.ImagePath) + Properties.Resources.CrystalFace2XFileExt
                    );
                int lmodelid = MeshManager.GenerateModel(strModelName);
                // A negative id means the mesh could not be built. The user is warned and the item
                // is removed from its panel.
                if (lmodelid < 0)
                {
                    System.Windows.MessageBox.Show(
                        String.Format(Properties.Resources.mainmsggallerybadmodel, selitem.ModelName),
                        Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
                    pNowPanel.Children.Remove( selitem );
                    return;
                }
                MeshInfoItem _MeshItem = MeshManager.GetItem( lmodelid );

                // Meshes that have no snap vertices use the MeshDiv constructor. Otherwise the
                // snap and bounding-box vertices are passed.
                if( _MeshItem.SnapVertex == null)
                    _2xPolygon = new PolygonModel( strModelName, lmodelid, _MeshItem.MeshDiv );
                else
                    _2xPolygon = new PolygonModel( strModelName, lmodelid, _MeshItem.SnapVertex, _MeshItem.AABBVertex );

                PolygonModel obj = _2xPolygon as PolygonModel;
                obj.CommentText = selitem.ModelName;
                obj.ModelName = strModelName;
                obj.ListLine = _MeshItem.EdgeListID;

                // Size and StandardSize both start at the mesh's bounding box, which gives the
                // unscaled size.
                obj.Size = _MeshItem.MeshAABB;
                obj.StandardSize = _MeshItem.MeshAABB;

                obj.Diffuse = _MeshItem.MeshColor;
                obj.Specular = _MeshItem.MeshSpecular;

                obj.SpecificGravity = _MeshItem.MeshWeight;
                obj.UnitPrice = _MeshItem.MeshPrice;

                obj.TextureID = 0;
                obj.Layer = GetActiveListBoxItemIndex();
            }
            else
            {
                _2xPolygon = new BooleanObject( selitem.InportPartObject );
            }

            // The preview is placed at the camera's X and Z centre and raised by half its Size.Y
            // plus 0.1.
            _2xPolygon.Location = new OpenTK.Vector3( (float)SceneCamera.vCenter.X, _2xPolygon.Size.Y / 2 + 0.1f, (float)SceneCamera.vCenter.Z );

            // Define names on the tab
            if ( tabMain_Object.Header
                == Properties.Resources.mainTabObjectHeaderObjRep )
            {
                // On the object-replace tab, the selection goes straight into the scene through
                // AddObjectsToScene instead of only drawing again.
                AddObjectsToScene();
                return;
            }
            this.RenderScene( RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false );
        }

        /// <summary>
        /// Event procedure
        /// [OK]for 2D image file selection
        /// </summary>
        private void OnBrowseImageClick( object sender, RoutedEventArgs e )
        {
            // ShowDialog's result is not checked. A cancelled dialog leaves FileName empty, which
            // is caught below.
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.Filter = Properties.Resources.maindlgFilterOpenImage;
            ofd.ShowDialog();
            if ( ofd.FileName == "" )
                return;

            this.LoadStandardTexture( ofd.FileName, maindlgPath_Polygon, StandardType.eStandardTypePolygon );
            // Tag keeps the chosen path, and OnAddPolygonClick copies that file into the user data
            // folder.
            maindlgPath_Polygon.Tag = ofd.FileName;
        }

        /// <summary>
        /// Event procedure
        /// [OK]for texture deletion of 3d model.
        /// </summary>
        private void OnClearImageClick( object sender, RoutedEventArgs e )
        {
            // An empty path is passed to LoadStandardTexture to clear the preview texture.
            this.LoadStandardTexture( "", maindlgPath_Polygon, StandardType.eStandardTypePolygon );
        }

        /// <summary>
        /// Event procedure
        /// [OK]for 3D model import
        /// </summary>
        private void OnImportModelClick( object sender, RoutedEventArgs e )
        {
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.Filter = Properties.Resources.MainWindowStandarddlgFilterImport3dModel;
            ofd.ShowDialog();
            if ( ofd.FileName == "" )
                return;

            // The extension is lower-cased before it is compared with the STL, OBJ and MQO
            // resource strings. Any other extension loads nothing and ends in the error below.
            string ext = System.IO.Path.GetExtension( ofd.FileName );
            BooleanObject obj = new BooleanObject();
            ext = ext.ToLower();
            // The 3D map timer is paused during the import and restarted afterwards.
            timer_map3D.Enabled = false;
            if( ext == Properties.Resources.CrystalFaceFileOfStlExt )
                obj.CreateModel_Inport_STL( ofd.FileName );
            else if( ext == Properties.Resources.CrystalFaceFileOfObjExt )
                obj.CreateModel_Inport_OBJ( ofd.FileName );
            else if( ext == Properties.Resources.CrystalFaceFileOfMqoExt )
                obj.CreateModel_Inport_MQO( ofd.FileName );
            timer_map3D.Enabled = true;

            // An import with no vertices or no face info is rejected, and the current preview
            // stays.
            if ( obj.MeshVertex == null || obj.MeshVertex.Length == 0 || obj.MeshFaceInfo == null || obj.MeshFaceInfo.Count == 0 )
            {
                System.Windows.MessageBox.Show(
                                Properties.Resources.MainWindowStandardError3dImport,
                                Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning );
                return;
            }

            Standard3DNameTextBox.Text = System.IO.Path.GetFileNameWithoutExtension( ofd.FileName );
            // Mass and price start at the resource default text and must be edited before adding.
            Standard3DMassTextBox.Text = Properties.Resources.FormCommonLable0;
            Standard3DPriceTextBox.Text = Properties.Resources.FormCommonLable0;

            this.LoadStandardTexture( "", maindlgPath_Polygon, StandardType.eStandardTypePolygon );

            // Only MQO files carry a color, transparency and specular value. Channels in 0..1
            // become bytes, and a stored alpha of 0.75 becomes a transparency of round(25) = 25.
            if ( ext == Properties.Resources.CrystalFaceFileOfMqoExt )
            {
                Standard3DColorRectangle.Fill = new SolidColorBrush( System.Windows.Media.Color.FromRgb(
                    (byte)( obj.Diffuse.R * 255f ),
                    (byte)( obj.Diffuse.G * 255f ),
                    (byte)( obj.Diffuse.B * 255f ) ) );
                Standard3DEditPropBordTransparency.Value
                    = (double)(int)System.Math.Round(((1.0f - obj.Diffuse.A) * 100), 0);
                Standard3DEditPropBordSpeculer.Value
                    = (double)(int)System.Math.Round(((obj.Specular) * 100), 0);
            }
            else
            {
                // Other formats get a turquoise color with no transparency or gloss.
                Standard3DColorRectangle.Fill = new SolidColorBrush( System.Windows.Media.Colors.Turquoise );
                Standard3DEditPropBordTransparency.Value = 0.0;
                Standard3DEditPropBordSpeculer.Value = 0.0;
            }

            ModelListItem_Polygon temphol = new ModelListItem_Polygon();
            // AddNewExpander creates the default genre expander. Its index becomes the combo
            // selection, and 0 is used if it is not found.
            Expander temp = this.AddNewExpander( ref temphol ); //Default GenreName
            int newitemindex = m_StandardPolygonStackPanel.Children.IndexOf( temp );
            if ( newitemindex < 0 )
                newitemindex = 0;
            // The combo lists every genre title, then a separator, then the new-genre entry.
            Standard3DAddComboBox.Items.Clear();
            foreach ( Expander item in m_StandardPolygonStackPanel.Children )
            {
                EditableTitleGrid tg = (EditableTitleGrid)item.Header;
                Standard3DAddComboBox.Items.Add( tg.Title );
            }
            Standard3DAddComboBox.Items.Add( new Separator() );
            Standard3DAddComboBox.Items.Add( this.SetComboItemContent( Properties.Resources.mainPartsAddComboItemnewgenre ) );
            Standard3DAddComboBox.SelectedIndex = newitemindex;

            obj.OriginalModelType = ModelType.eModelTypePolygon; // Category
            // The model is placed like a library item, centred on the camera and raised by half
            // its height plus 0.1.
            obj.Location = new OpenTK.Vector3( (float)SceneCamera.vCenter.X, obj.Size.Y / 2 + 0.1f, (float)SceneCamera.vCenter.Z );
            // StandardSize keeps the size as imported, before scaling.
            obj.StandardSize = new OpenTK.Vector3( obj.Size );
            obj.TextureID = 0;
            System.Windows.Media.SolidColorBrush scb
                = (System.Windows.Media.SolidColorBrush)Standard3DColorRectangle.Fill;
            // Diffuse and specular are rebuilt from the controls, so MQO and non-MQO files take
            // the same path. A transparency of 25 gives alpha 0.75.
            obj.Diffuse = new OpenTK.Graphics.Color4(
                (float)( (double)scb.Color.R / 255.0 ),
                (float)( (double)scb.Color.G / 255.0 ),
                (float)( (double)scb.Color.B / 255.0 ),
                (float)( 1.0 - Standard3DEditPropBordTransparency.Value * 0.01 ) );
            obj.Specular = (float)( Standard3DEditPropBordSpeculer.Value * 0.01 );

            _2xPolygon = obj;

            // Applies the checked zoom and rotation before the first draw.
            ApplyModelScale();

            // Scroll the screen
            SceneCamera newcamera = new SceneCamera( SceneCamera );
            OpenTK.Vector3d myvector = SceneCamera.vCenter;
            myvector.Y = 0.1f;
            newcamera.vCenter = myvector;
            newcamera.Position();
            this.ApplyCamera( newcamera );

            this.RenderScene( RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false );

            // Deselect all items
            this.SelectModelItemByIndex( m_StandardPolygonStackPanel, -1 );

            panLoading_Std.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Add of Polygon
        /// </summary>
        private void OnAddPolygonClick( object sender, RoutedEventArgs e )
        {
            // Name, mass and price are checked in that order, and only the first failure is
            // reported.
            string errmsg = "";
            Control errctl = null;
            float fMass = 0.0f;
            float fPrice = 0.0f;

            string strName = Standard3DNameTextBox.Text.Trim();
            if ( strName == "" )
            {
                errmsg = string.Format(
                    Properties.Resources.MainWindowStandardmsgEmptyInput,
                    Standard3DNameLabel.Content.ToString()
                );
                errctl = Standard3DNameTextBox;
            }
            else if ( !float.TryParse( Standard3DMassTextBox.Text, out fMass ) || fMass < 0 )
            {
                errmsg = string.Format(
                    Properties.Resources.MainWindowStandardmsgIncorectInt2,
                    Standard3DMassLabel.Content.ToString()
                );
                errctl = Standard3DMassTextBox;
            }
            else if ( !float.TryParse( Standard3DPriceTextBox.Text, out fPrice ) || fPrice < 0 )
            {
                errmsg = string.Format(
                    Properties.Resources.MainWindowStandardmsgIncorectInt2,
                    Standard3DPriceLabel.Content.ToString()
                );
                errctl = Standard3DPriceTextBox;
            }
            if ( errmsg != "" )
            {
                // The field that failed gets focus and all its text is selected before the warning
                // appears.
                errctl.Focus();
                TextBox tb = errctl as TextBox;
                if ( tb != null )
                {
                    tb.SelectionStart = 0;
                    tb.SelectionLength = tb.Text.Length;
                }
                System.Windows.MessageBox.Show(
                                errmsg,
                                Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning );
                return;
            }

            // obj takes the entered name, specific gravity and unit price, and its weight, price
            // and surface area are worked out. _2xPolygon then becomes a new BooleanObject, so the
            // preview is a different instance from the one that is stored.
            BooleanObject obj = new BooleanObject( _2xPolygon );
            obj.CommentText = strName;
            obj.SpecificGravity = fMass;
            obj.UnitPrice = fPrice;
            obj.SetWeightPrice();
            obj.SetSurfaceArea_AABB( true, true );
            _2xPolygon = new BooleanObject( _2xPolygon );

            // Save to the user data folder.
            string stdmodel = maindlgPath_Polygon.Tag.ToString();
            if( System.IO.File.Exists(stdmodel) )
            {
                string savefolder = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.UserAppDataPath) + Properties.Resources.CrystalFacePath2xStandard;
                if ( !System.IO.Directory.Exists( savefolder ) )
                    System.IO.Directory.CreateDirectory( savefolder );
                string savename = savefolder + Properties.Resources.CrystalFacePathSep + System.IO.Path.GetFileName(stdmodel);
                ChangeWorkingFolderToExe( ref savename );
                System.IO.File.Copy( stdmodel, savename, true );
                stdmodel = savename;
            }

            // The history entry for the new item is recorded before it is placed in a panel.
            ModelListItem_Polygon newhol = this.CreatePolygonItem( new _2xStandardInportModel(obj){ImagePath=stdmodel} );
            this.AddEditHistory( ModelType.eModelTypePolygon, null, newhol );

            // Add new Expander
            string newgenrename = Standard3DAddComboBox.Text;
            WrapPanel newwp = null;
            foreach ( Expander current in m_StandardPolygonStackPanel.Children )
            {
                if ( ((EditableTitleGrid)current.Header).Title == newgenrename )
                {
                    current.IsExpanded = true;
                    newwp = (WrapPanel)current.Content;
                    break;
                }
            }
            // With no matching title, a new genre expander is created, recorded in the history and
            // added at the end.
            if ( newwp == null )
            {
                newwp = new WrapPanel();
                Expander newex = this.CreateMaterialGroupExpander( newgenrename, ref newwp );
                EditableTitleGrid newtg = (EditableTitleGrid)newex.Header;
                this.AddEditHistory( ModelType.eModelTypePolygon, newtg, null );
                m_StandardPolygonStackPanel.Children.Add( newex );
                newex.BringIntoView();
            }
            newwp.Children.Add( newhol );
            
            // The new item is checked and scrolled to, and the loading panel is hidden again.
            newhol.IsChecked = true;
            newhol.BringIntoView();

            panLoading_Std.Visibility = Visibility.Collapsed;
            IsUnsaveData = true;
        }

        /// <summary>
        /// zoom rate
        /// </summary>
        private void OnScaleAxisChanged( object sender, RoutedEventArgs e )
        {
            ApplyModelScale();
        }

        /// <summary>
        /// Rotation of the direction
        /// </summary>
        private void OnScaleValueChanged( object sender, RoutedEventArgs e )
        {
            ApplyModelScale();
        }

        /// <summary>
        /// Update attribute 
        /// </summary>
        private void ApplyModelScale()
        {
            // Only an imported BooleanObject preview can be scaled. Library PolygonModel previews
            // are left alone.
            BooleanObject obj = _2xPolygon as BooleanObject;
            if ( obj == null )
                return;

            // Get 3D information
            float fModify = 1.0f;
            // If no radio button is checked, the factor stays 1.0 and the axis stays 1. If a Tag
            // cannot be parsed, TryParse sets the value to 0.
            int axis = 1;
            // Get Magnification
            foreach ( RadioButton child in Standard3DZoomRateStackPanel.Children )
            {
                if ( child.IsChecked == true )
                {
                    float.TryParse( child.Tag.ToString(), out fModify );
                    break;
                }
            }
            // Set Orientation
            foreach ( RadioButton child in Standard3DRotateStackPanel.Children )
            {
                if ( child.IsChecked == true )
                {
                    int.TryParse( child.Tag.ToString(), out axis );
                    break;
                }
            }
            // Reset the model
            obj.ModelScaleAxisChange( fModify, axis );
            // The model is moved again so it stays raised by half its new height plus 0.1 after
            // the size changes.
            obj.Location = new OpenTK.Vector3( (float)SceneCamera.vCenter.X, obj.Size.Y / 2 + 0.1f, (float)SceneCamera.vCenter.Z );
        }

        /// <summary>
        /// Event procedure
        /// [OK]for 3D model creations
        /// </summary>
        private void OpenPolygonColorDialog( object sender, RoutedEventArgs e )
        {
            // A false return (dialog not accepted) leaves the color unchanged.
            if ( !m_StandardPolygonColorGallary.ShowColorDialog( sender, e ) )
                return;
            SetPolygonColor( m_StandardPolygonColorGallary.ObjectColor );
        }

        /// <summary>
        /// Selects the color with a preset.
        /// </summary>
        private void OnPolygonColorSelected( object sender, SelectionChangedEventArgs e )
        {
            Fluent.Gallery gallery = sender as Fluent.Gallery;
            if ( gallery == null || gallery.SelectedIndex < 0 )
                return;
            Rectangle clickedmenu = gallery.SelectedItem as Rectangle;
            if ( clickedmenu == null )
                return;

            // Only R, G and B are passed on, so transparency is not taken from the preset.
            System.Windows.Media.SolidColorBrush obcolor
                = (System.Windows.Media.SolidColorBrush)clickedmenu.Fill;

            // Clearing SelectedItem raises this handler again with index −1, and that call returns
            // early. This lets the same preset be picked again.
            SetPolygonColor( System.Windows.Media.Color.FromRgb(
                            obcolor.Color.R,
                            obcolor.Color.G,
                            obcolor.Color.B ) );
            // Release the selection to be able to select again the same color
            gallery.SelectedItem = null;
        }
    }
}
