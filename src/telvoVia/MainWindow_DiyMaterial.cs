/*
 * Edits and previews the DIY materials in the _AreaDiyMaterial list, and sets the colors used by
 * the DIY and wire-mesh previews. Both the add handler and the preview handler start from the
 * checked, visible list item, found with FindCheckedModelItem, and copy its DiyMaterialInfo, so
 * the stored entry in m_lDiyMatInfo is not changed in place. The entered millimetre sizes are
 * turned into metres and then into a mass in grams (density in g/cm³ times a cross-section area in
 * cm² times a length in cm). The preview handlers write into the shared _2xPolygon, and adding
 * appends the new info to m_lDiyMatInfo, puts a list item in the same panel as the source item,
 * and records an edit-history entry.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace telvoVia
{
    public partial class MainWindow
    {
        /// <summary>
        /// Event procedure
        /// [OK]for DIY material
        /// </summary>
        private void AddDiyMaterial(object sender, RoutedEventArgs e)
        {
            // These starting values go by ref into CheckDiyMaterialInput, which may replace them
            // with what was entered. If it returns false, nothing is added.
            float fThickness = 1.0f;
            float fDepth = 10.0f;
            float fWidth = 10.0f;
            float fHeight = 10.0f;
            float fPrice = 0.0f;
            float fPitch = 1.0f;
            float fWeight = 0.0f;
            
            // For checking display
            WrapPanel pActivePanel = new WrapPanel();

            // Acquisition of check items
            ModelListItem_DiyMat findedItem 
                = this.FindCheckedModelItem( _AreaDiyMaterial, ref pActivePanel, ModelListItemType.eTypeDiyMat ) as ModelListItem_DiyMat;
            // With no checked, visible DIY item there is no template to copy, so adding does
            // nothing.
            if (findedItem == null) 
                return;

            // A new DiyMaterialInfo is built from the checked entry, and the maker name and URL
            // are blanked. From here on this object is edited and appended as a new entry, leaving
            // the template entry in the list as a separate object.
            DiyMaterialInfo info = new DiyMaterialInfo(m_lDiyMatInfo[findedItem.DiyMatInfoIndex]);
            info.MakerName = "";
            info.URL = "";

            // A false return stops the add before any name, size or list change. The sizes come
            // back in millimetres.
            if ( !CheckDiyMaterialInput( ref fWidth, ref fDepth, ref fThickness, ref fHeight, ref fPrice, ref fWeight, ref fPitch, ref info ) )
                return;
            
            // Only the first space-separated word of Group is compared with the steel and
            // aluminium resource strings. When it matches, Weight is set to the density in g/cm³,
            // and the mass formulas below multiply it. Otherwise Weight keeps the value carried by
            // the copy.
            string[] strGroup = info.Group.Split( ' ' );
            if (strGroup[0] == Properties.Resources.MainWindowStandarddiyConstMatCustomSteel) {
                // steel 7.8g/cc
                info.Weight = 7.8f;
            }
            else if (strGroup[0] == Properties.Resources.MainWindowStandarddiyMatConstCustomAluminium) {
                // aluminium 2.7g/cc
                info.Weight = 2.7f;
            }
            // The display name has the entered values built into it, with the label texts of
            // txtBoxWidth, txtBoxDepth and txtBoxHeight between them. The values are rounded to
            // one decimal place, so 12.345 shows as 12.3.
            switch ( info.Type )
            {
                case DiyMaterialType.diyMatTypeWaveBoard1:
                case DiyMaterialType.diyMatTypeWaveBoard2:
                    // Wave boards use the name typed in txtDiyMatName and show width and height
                    // (fHeight), with no thickness.
                    info.Name = txtDiyMatName.Text.Trim()
                        + txtBoxWidth.Text.ToString() + Math.Round(fWidth, 1).ToString()
                        + txtBoxDepth.Text.ToString() + Math.Round(fHeight, 1).ToString()
                        + txtBoxHeight.Text.ToString();
                    break;
                default:
                    // Other materials keep only the first line of the template's name (the text
                    // before the first '\n') as a prefix.
                    App aplication = System.Windows.Application.Current as App;
                    //Material Input
                    string[] strNames = info.Name.Split( '\n' );
                    // The two cultures differ only in where the thickness resource text goes:
                    // after the last label in Japanese, and before the thickness value in English.
                    if( aplication.curCulture == CultureResources.JapanCulture)
                    {
                        // For Japanese version
                        info.Name = strNames[0]
                            + txtBoxWidth.Text.ToString() + Math.Round( fWidth, 1 ).ToString()
                            + txtBoxHeight.Text.ToString() + Math.Round( fThickness, 1 ).ToString()
                            + txtBoxDepth.Text.ToString() + Properties.Resources.DiyMaterialThickness;
                    }
                    else
                    {
                        // For English version
                        info.Name = strNames[0]
                            + txtBoxWidth.Text.ToString() + Math.Round(fWidth, 1).ToString()
                            + txtBoxHeight.Text.ToString() 
                            + Properties.Resources.DiyMaterialThickness + Math.Round(fThickness, 1).ToString()
                            + txtBoxDepth.Text.ToString();
                    }
                    break;
            }

            // From here on all sizes are in metres, for example 40 mm times 0.001 gives 0.04.
            const float fMillimeter = 0.001f;
            fHeight *= fMillimeter;
            fWidth *= fMillimeter;
            fDepth *= fMillimeter;
            fThickness *= fMillimeter;
            fPitch *= fMillimeter;

            // Size is stored as (width, depth, height).
            info.Thickness = fThickness;
            info.Size = new OpenTK.Vector3(fWidth, fDepth, fHeight);
            info.Price = fPrice;
            info.Pitch = fPitch;

            // For profiles, Weight (density) is multiplied by cross-section area times length. An
            // area in m² times 10000 gives cm², and the length in m times 100 gives cm. Worked for
            // type 1 with 40 mm depth and width, 3 mm thickness and 1000 mm height: (1.2 + 1.2 −
            // 0.09) cm² × 100 cm = 231 cm³, and at 7.8 that is 1801.8 g.
            switch ( info.Type )
            {
                case DiyMaterialType.diyMatTypeWaveBoard1:
                case DiyMaterialType.diyMatTypeWaveBoard2:
                    // Wave boards take the mass entered through CheckDiyMaterialInput directly,
                    // with no density formula.
                    info.Weight = fWeight;
                    break;
                case DiyMaterialType.diyMatTypeSteelMaterial1:
                case DiyMaterialType.diyMatTypeAlumiMaterial1:
                    info.Weight
                        *= ( fDepth * fThickness * 10000.0f + fWidth * fThickness * 10000.0f - fThickness * fThickness * 10000.0f )
                        * fHeight * 100.0f;
                    break;
                case DiyMaterialType.diyMatTypeSteelMaterial2:
                case DiyMaterialType.diyMatTypeAlumiMaterial2:
                    // Type 2 uses a single rectangle of width times thickness.
                    info.Weight *= fWidth * fThickness * 10000.0f * fHeight * 100.0f;
                    break;
                case DiyMaterialType.diyMatTypeSteelMaterial3:
                case DiyMaterialType.diyMatTypeAlumiMaterial3:
                    // Type 3 counts two depth strips and two width strips and takes off four
                    // thickness-squared overlaps.
                    info.Weight
                        *= ( fDepth * fThickness * 20000.0f + fWidth * fThickness * 20000.0f - fThickness * fThickness * 40000.0f )
                        * fHeight * 100.0f;
                    break;
                case DiyMaterialType.diyMatTypeAlumiMaterial4:
                    // Types 4 to 7 all use two depth strips plus one width strip minus two
                    // overlaps.
                    info.Weight
                        *= (fDepth * fThickness * 20000.0f + fWidth * fThickness * 10000.0f - fThickness * fThickness * 20000.0f)
                        * fHeight * 100.0f;
                    break;
                case DiyMaterialType.diyMatTypeSteelMaterial5:
                    info.Weight
                        *= (fDepth * fThickness * 20000.0f + fWidth * fThickness * 10000.0f - fThickness * fThickness * 20000.0f)
                        * fHeight * 100.0f;
                    break;
                case DiyMaterialType.diyMatTypeSteelMaterial6:
                    info.Weight
                        *= (fDepth * fThickness * 20000.0f + fWidth * fThickness * 10000.0f - fThickness * fThickness * 20000.0f)
                        * fHeight * 100.0f;
                    break;
                case DiyMaterialType.diyMatTypeSteelMaterial7:
                    info.Weight
                        *= (fDepth * fThickness * 20000.0f + fWidth * fThickness * 10000.0f - fThickness * fThickness * 20000.0f)
                        * fHeight * 100.0f;
                    break;
            }
            // The new entry's index is Count − 1 after the Add, and that index is how the list
            // item refers back to it.
            m_lDiyMatInfo.Add( info );
            ModelListItem_DiyMat newitem = this.CreateDiyMaterialItem( info, m_lDiyMatInfo.Count - 1, true );
            pActivePanel.Children.Add( newitem );
            // Recorded as an addition (null before, new item after), so the step can be undone.
            this.AddEditHistory(ModelType.eModelTypeDiyMaterial, null, newitem );

            // The template item is unchecked and the new one checked, which keeps one checked item
            // for FindCheckedModelItem.
            findedItem.IsChecked = false;
            newitem.IsChecked = true;

            newitem.BringIntoView();

            IsUnsaveData = true;
        }
        
        /// <summary>
        /// Event procedure
        /// [OK]for 3D model creations
        /// </summary>
        private void OnDiyInputTextChanged( object sender, TextChangedEventArgs e )
        {
            // Skipped while m_bLoading is set, and when there is no preview model to replace.
            if( m_bLoading )
                return;
            if( _2xPolygon == null)
                return;

            // Values that a material type's case does not read stay 0. pitch is never read from a
            // box, so it stays 0 here.
            float thickness = 0.0f;
            float height = 0.0f;
            float width = 0.0f;
            float depth = 0.0f;
            float pitch = 0.0f;

            // For checking display
            WrapPanel pActivePanel = new WrapPanel();
            // The checked item supplies the type and the stored size and weight. Its info is
            // copied, so typing only changes the preview.
            ModelListItem_DiyMat findedItem 
                = this.FindCheckedModelItem( _AreaDiyMaterial, ref pActivePanel, ModelListItemType.eTypeDiyMat ) as ModelListItem_DiyMat;
            if( findedItem == null )
                return;
            DiyMaterialInfo info = new DiyMaterialInfo( m_lDiyMatInfo[findedItem.DiyMatInfoIndex] );

            // Every type needs a positive depth_common value. Any empty, non-numeric or
            // non-positive box ends the update and leaves the previous preview in place.
            if ( !float.TryParse( depth_common.Text, out depth ) || depth <= 0 )
                return;

            // Each material type reads its own set of text boxes. For the profile types the box
            // whose name holds "depth" goes into `height`, and the box whose name holds "width"
            // goes into `width`.
            switch ( info.Type )
            {
                case DiyMaterialType.diyMatTypeWaveBoard1:
                case DiyMaterialType.diyMatTypeWaveBoard2:
                    // For wave boards, weight_common is parsed into `height`, which later becomes
                    // Size.X and scales the mass.
                    if( !float.TryParse(weight_common.Text, out height) || height <= 0 )
                        return;
                    break;
                case DiyMaterialType.diyMatTypeSteelMaterial1:
                case DiyMaterialType.diyMatTypeAlumiMaterial1:
                    if( !float.TryParse(thickness_flat.Text, out thickness) || thickness <= 0 )
                        return;
                    if( !float.TryParse(depth_flat.Text, out height) || height <= 0 )
                        return;
                    if( !float.TryParse(width_flat.Text, out width) || width <= 0 )
                        return;
                    break;
                case DiyMaterialType.diyMatTypeSteelMaterial2:
                case DiyMaterialType.diyMatTypeAlumiMaterial2:
                    if( !float.TryParse(height_Angle.Text, out height) || height <= 0 )
                        return;
                    if ( !float.TryParse( thickness_Angle.Text, out width ) || width <= 0 )
                        return;
                    // For type 2 the thickness_Angle value fills both `width` and `thickness`.
                    thickness = width;
                    break;
                case DiyMaterialType.diyMatTypeSteelMaterial3:
                case DiyMaterialType.diyMatTypeAlumiMaterial3:
                    if( !float.TryParse(thickness_channel.Text, out thickness) || thickness <= 0 )
                        return;
                    if( !float.TryParse(depth_channel.Text, out height) || height <= 0 )
                        return;
                    if( !float.TryParse(width_channel.Text, out width) || width <= 0 )
                        return;
                    break;
                case DiyMaterialType.diyMatTypeAlumiMaterial4:
                    if( !float.TryParse(thickness_h.Text, out thickness) || thickness <= 0 )
                        return;
                    if( !float.TryParse(depth_h.Text, out height) || height <= 0 )
                        return;
                    if( !float.TryParse(width_h.Text, out width) || width <= 0 )
                        return;
                    break;
                case DiyMaterialType.diyMatTypeSteelMaterial5:
                    if( !float.TryParse(thickness_I.Text, out thickness) || thickness <= 0 )
                        return;
                    if( !float.TryParse(depth_I.Text, out height) || height <= 0 )
                        return;
                    if( !float.TryParse(width_I.Text, out width) || width <= 0 )
                        return;
                    break;
                case DiyMaterialType.diyMatTypeSteelMaterial6:
                    if( !float.TryParse(thickness_T.Text, out thickness) || thickness <= 0 )
                        return;
                    if( !float.TryParse(depth_T.Text, out height) || height <= 0 )
                        return;
                    if( !float.TryParse(width_T.Text, out width) || width <= 0 )
                        return;
                    break;
                case DiyMaterialType.diyMatTypeSteelMaterial7:
                    if( !float.TryParse(thickness_Z.Text, out thickness) || thickness <= 0 )
                        return;
                    if( !float.TryParse(depth_Z.Text, out height) || height <= 0 )
                        return;
                    if( !float.TryParse(width_Z.Text, out width) || width <= 0 )
                        return;
                    break;
            }

            // The millimetre values become metres, the same as in AddDiyMaterial.
            const float fMillimeter = 0.001f;
            height *= fMillimeter;
            width *= fMillimeter;
            depth *= fMillimeter;
            thickness *= fMillimeter;
            pitch *= fMillimeter;

            switch (info.Type)
            {
                case DiyMaterialType.diyMatTypeWaveBoard1:
                case DiyMaterialType.diyMatTypeWaveBoard2:
                    {
                        // Board color comes from the preview rectangle, with each byte divided by
                        // 255. A transparency slider value of 30 gives alpha 1 − 0.3 = 0.7.
                        SolidColorBrush scb = (SolidColorBrush)recWoodGrainColor.Fill;
                        info.Color = new OpenTK.Graphics.Color4(
                            (float)((double)scb.Color.R / 255.0),
                            (float)((double)scb.Color.G / 255.0),
                            (float)((double)scb.Color.B / 255.0),
                            (float)(1.0 - (double)sldBoardTransparency.Value * 0.01));

                        // A glossy slider value of 40 gives Speculer 0.4.
                        info.Speculer = (float)((double)sldBoardGlossy.Value * 0.01);

                        //Theoretical Mass = Volume (divide by price by 1,000) * Specific Gravity
                        float weight = height * depth * info.Weight / info.Size.X / info.Size.Z;
                        // The stored mass scales by the ratio of the new area to the stored area.
                        // With a stored size of X 0.9 and Z 1.8 and a weight of 10, new values of
                        // 0.45 and 1.8 give 0.45 × 1.8 × 10 / 0.9 / 1.8 = 5.
                        int xx = (int)(weight);
                        // The whole number is truncated, and 0 is raised to 1, so txtBoardMass
                        // never shows 0.
                        if (xx == 0)
                            xx = 1;
                        txtBoardMass.Text = xx.ToString();
                        // Only X and Z change. The board keeps the stored Y.
                        info.Size = new OpenTK.Vector3(height, info.Size.Y, depth);
                    }
                    break;
                default:
                    {
                        // In this handler `width` holds the value stored as info.Thickness. The
                        // formulas below therefore use `width` as the plate term and `thickness`
                        // and `height` as the other two dimensions. This is the reverse of the
                        // naming in AddDiyMaterial.
                        info.Thickness = width;
                        info.Size = new OpenTK.Vector3(height, thickness, depth);

                        switch (info.Type)
                        {
                            // Here the density is fixed by the type (7.8 for steel, 2.7 for
                            // aluminium), not by the Group text as in AddDiyMaterial.
                            case DiyMaterialType.diyMatTypeSteelMaterial1:
                                //steel
                                info.Weight = 7.8f;
                                info.Weight
                                    *= (thickness * width * 10000.0f + height * width * 10000.0f - width * width * 10000.0f)
                                    * depth * 100.0f;
                                break;
                            case DiyMaterialType.diyMatTypeSteelMaterial2:
                                //steel
                                info.Weight = 7.8f;
                                info.Weight *= height * width * 10000.0f * depth * 100.0f;
                                break;
                            case DiyMaterialType.diyMatTypeSteelMaterial3:
                                //steel
                                info.Weight = 7.8f;
                                info.Weight
                                    *= (thickness * width * 20000.0f + height * width * 20000.0f - width * width * 40000.0f)
                                    * depth * 100.0f;
                                break;
                            case DiyMaterialType.diyMatTypeSteelMaterial5:
                                //steel
                                info.Weight = 7.8f;
                                info.Weight
                                    *= (thickness * width * 20000.0f + height * width * 10000.0f - width * width * 20000.0f)
                                    * depth * 100.0f;
                                break;
                            case DiyMaterialType.diyMatTypeSteelMaterial6:
                                //steel
                                info.Weight = 7.8f;
                                info.Weight
                                    *= (thickness * width * 20000.0f + height * width * 10000.0f - width * width * 20000.0f)
                                    * depth * 100.0f;
                                break;
                            case DiyMaterialType.diyMatTypeSteelMaterial7:
                                //steel
                                info.Weight = 7.8f;
                                info.Weight
                                    *= (thickness * width * 20000.0f + height * width * 10000.0f - width * width * 20000.0f)
                                    * depth * 100.0f;
                                break;
                            case DiyMaterialType.diyMatTypeAlumiMaterial1:
                                info.Weight = 2.7f;
                                info.Weight
                                    *= (thickness * width * 10000.0f + height * width * 10000.0f - width * width * 10000.0f)
                                    * depth * 100.0f;
                                break;
                            case DiyMaterialType.diyMatTypeAlumiMaterial2:
                                info.Weight = 2.7f;
                                info.Weight
                                    *= height * width * 10000.0f
                                    * depth * 100.0f;
                                break;
                            case DiyMaterialType.diyMatTypeAlumiMaterial3:
                                info.Weight = 2.7f;
                                info.Weight
                                    *= (thickness * width * 20000.0f + height * width * 20000.0f - width * width * 40000.0f)
                                    * depth * 100.0f;
                                break;
                            case DiyMaterialType.diyMatTypeAlumiMaterial4:
                                info.Weight = 2.7f;
                                info.Weight
                                    *= (thickness * width * 20000.0f + height * width * 10000.0f - width * width * 20000.0f)
                                    * depth * 100.0f;
                                break;
                        }
                    }
                    break;
            }
            // The old preview is passed to the new _2xDiyMaterial, and the result replaces
            // _2xPolygon as the shown model.
            ModelObject obj = null;
            obj = new _2xDiyMaterial( _2xPolygon, info );
            _2xPolygon = obj;
        }

        /// <summary>
        /// Event procedure
        /// [OK] For a Color Dialog of "Standard Settings"
        /// </summary>
        private void OpenStandardDiyColorDialog( object sender, RoutedEventArgs e )
        {
            // A false return (dialog not accepted) leaves the colors as they are.
            if ( !m_StandardDiyMatColorGallary.ShowColorDialog( sender, e ) )
                return;
            // ApplyStandardDiyColor is shared by the dialog path and the preset path, so both
            // update the gallery, the preview rectangle and the 3D model the same way.
            ApplyStandardDiyColor( m_StandardDiyMatColorGallary.ObjectColor );
        }

        /// <summary>
        /// Selects the color with a preset. 
        /// </summary>
        private void OnStandardDiyColorSelected( object sender, SelectionChangedEventArgs e )
        {
            // The gallery index is −1 when the selection is cleared, and that case is ignored.
            Fluent.Gallery gallery = sender as Fluent.Gallery;
            if ( gallery == null || gallery.SelectedIndex < 0 )
                return;
            Rectangle clickedmenu = gallery.SelectedItem as Rectangle;
            if ( clickedmenu == null )
                return;

            // Only R, G and B are taken from the preset. The brush's alpha is dropped because
            // opacity comes from the transparency slider.
            System.Windows.Media.SolidColorBrush obcolor = (System.Windows.Media.SolidColorBrush)clickedmenu.Fill;
            ApplyStandardDiyColor( System.Windows.Media.Color.FromRgb( obcolor.Color.R, obcolor.Color.G, obcolor.Color.B ) );
        }

        /// <summary>
        /// Set preview colors（2D）。
        /// </summary>
        private void ApplyStandardDiyColor( System.Windows.Media.Color obcolor )
        {
            // The color is written to the gallery state, to the preview rectangle and to the 3D
            // model. OnDiyInputTextChanged later reads the rectangle back, so the rectangle must
            // be updated.
            m_StandardDiyMatColorGallary.SelectedColor = obcolor;
            recWoodGrainColor.Fill = new SolidColorBrush( System.Windows.Media.Color.FromRgb(
                obcolor.R, obcolor.G, obcolor.B ) );

            if ( _2xPolygon != null )
            {
                // Diffuse keeps its current alpha, so changing the color does not reset the
                // transparency.
                _2xPolygon.Diffuse = new OpenTK.Graphics.Color4(
                    (float)( (double)obcolor.R / 255.0 ),
                    (float)( (double)obcolor.G / 255.0 ),
                    (float)( (double)obcolor.B / 255.0 ),
                    _2xPolygon.Diffuse.A );
            }
        }

        /// <summary>
        /// Event procedure
        /// [OK] For a Color Dialog of "Standard Settings"
        /// </summary>
        private void OpenWireMeshColorDialog( object sender, RoutedEventArgs e )
        {
            // Same flow as the DIY color dialog, but it targets the wire-mesh gallery and
            // rectangle.
            if ( !m_StandardWireMeshColorGallary.ShowColorDialog( sender, e ) )
                return;
            ApplyWireMeshColor( m_StandardWireMeshColorGallary.ObjectColor );
        }

        /// <summary>
        /// Selects the color with a preset.
        /// </summary>
        private void OnWireMeshColorSelected( object sender, SelectionChangedEventArgs e )
        {
            Fluent.Gallery gallery = sender as Fluent.Gallery;
            if ( gallery == null || gallery.SelectedIndex < 0 )
                return;
            Rectangle clickedmenu = gallery.SelectedItem as Rectangle;
            if ( clickedmenu == null )
                return;

            // Only R, G and B are kept from the preset brush.
            System.Windows.Media.SolidColorBrush obcolor = (System.Windows.Media.SolidColorBrush)clickedmenu.Fill;
            ApplyWireMeshColor( System.Windows.Media.Color.FromRgb( obcolor.Color.R, obcolor.Color.G, obcolor.Color.B ) );
        }

        /// <summary>
        ///  Set preview colors（2D）。
        /// </summary>
        private void ApplyWireMeshColor( System.Windows.Media.Color obcolor )
        {
            m_StandardWireMeshColorGallary.SelectedColor = obcolor;
            // Writes recWireMeshColor and also the same _2xPolygon diffuse color that the DIY
            // color uses.
            recWireMeshColor.Fill = new SolidColorBrush( System.Windows.Media.Color.FromRgb(
                obcolor.R, obcolor.G, obcolor.B ) );

            if ( _2xPolygon != null )
            {
                // Alpha is kept from the current diffuse color.
                _2xPolygon.Diffuse = new OpenTK.Graphics.Color4(
                    (float)( (double)obcolor.R / 255.0 ),
                    (float)( (double)obcolor.G / 255.0 ),
                    (float)( (double)obcolor.B / 255.0 ),
                    _2xPolygon.Diffuse.A );
            }
        }

        /// <summary>
        /// Clear color transition
        /// </summary>
        private void OnStandardDiyTransparencyChanged( object sender,
                                                       RoutedPropertyChangedEventArgs<double> e )
        {
            // The slider value is truncated to a whole number before scaling, so 25.7 gives 25 and
            // an alpha of 0.75.
            int alphavalue = (int)sldBoardTransparency.Value;

            // For checking display
            WrapPanel pActivePanel = new WrapPanel();
            // The handler needs a checked DIY item before it changes anything.
            ModelListItem_DiyMat findedItem 
                = this.FindCheckedModelItem( _AreaDiyMaterial, ref pActivePanel, ModelListItemType.eTypeDiyMat ) as ModelListItem_DiyMat;
            // With no list or no checked item there is no index to read.
            if ( m_lDiyMatInfo == null || findedItem == null )
                return;
            DiyMaterialInfo info = new DiyMaterialInfo( m_lDiyMatInfo[findedItem.DiyMatInfoIndex] );
            // Only a _2xDiyMaterial preview takes the new alpha. Other preview types are left
            // alone.
            _2xDiyMaterial diymat = _2xPolygon as _2xDiyMaterial;
            if ( diymat == null  )
                return;
            diymat.Diffuse_A = (float)( 1.0f - alphavalue * 0.01f );
        }

        /// <summary>
        /// Glossy
        /// </summary>
        private void OnStandardDiySpecularChanged( object sender, RoutedPropertyChangedEventArgs<double> e )
        {
            // Same truncation as transparency: a glossy value of 40.9 gives a specular value of
            // 0.40.
            int alphavalue = (int)sldBoardGlossy.Value;

            // For checking display
            WrapPanel pActivePanel = new WrapPanel();
            ModelListItem_DiyMat findedItem 
                = this.FindCheckedModelItem( _AreaDiyMaterial, ref pActivePanel, ModelListItemType.eTypeDiyMat ) as ModelListItem_DiyMat;
            // The specular value changes only when a DIY item is checked and the preview is a
            // _2xDiyMaterial.
            if ( m_lDiyMatInfo == null || findedItem == null )
                return;
            DiyMaterialInfo info = new DiyMaterialInfo( m_lDiyMatInfo[findedItem.DiyMatInfoIndex] );
            _2xDiyMaterial diymat = _2xPolygon as _2xDiyMaterial;
            if ( diymat == null )
                return;
            diymat.Specular = (float)( alphavalue * 0.01f );
        }
    }
}
