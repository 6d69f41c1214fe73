/*
 * Fills the property panel's controls from SelectedObjects and then decides which control groups
 * are enabled. With nothing selected it clears the values that would otherwise linger. With one
 * object it copies that object's values straight into the controls, branching on its concrete
 * type. With several objects it folds each property into a small integer code that records whether
 * the objects agree, then shows the shared value, or a blank, an indeterminate checkbox or a -1
 * combo index where they differ. Local flags gathered along the way drive the IsEnabled
 * assignments at the end, and ResetInputPanel runs last.
 */
using Fluent;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.ServiceModel;
using System.Management;
using System.Windows.Controls.Primitives;
using Manipulation;
 
namespace telvoVia
{
    public partial class MainWindow : RibbonWindow
    {
        #region Property panel
        /// <summary>
        /// Reads SelectedObjects and the existing item lists of the layer, line-end, screw-length
        /// and font combo boxes. Its own statements assign only control state and InfoBar.Angle. It
        /// also changes the line-end combo's item list, which holds two entries for comments and
        /// four when a dimension or protractor is shown.
        /// </summary>
        private void RefreshSelectionPanel()
        {
            // The numbered flags start false and are raised by the branches below; they are read
            // only by the IsEnabled assignments at the end. By what they enable: 1 comment box, 2
            // style, 3 no-aggregated, 4 dummy, 5 board-slot group, 6 lumber style, 7 group
            // criteria, 8 picture controls, 9 any picture, 10 connect button, 11 line-style
            // groups, 12 screw groups. Flag 13 disables the second line pattern and text
            // visibility, and is true when the line objects are comments only.
            bool PropertyPaneDatumVisibility1 = false;
            bool PropertyPaneDatumVisibility2 = false;
            bool PropertyPaneDatumVisibility3 = false;
            bool PropertyPaneDatumVisibility4 = false;
            bool PropertyPaneDatumVisibility5 = false;
            bool PropertyPaneDatumVisibility6 = false;
            bool PropertyPaneDatumVisibility7 = false;
            bool PropertyPaneDatumVisibility8 = false;
            bool PropertyPaneDatumVisibility9 = false;
            bool PropertyPaneDatumVisibility10 = false;
            bool PropertyPaneDatumVisibility11 = false;
            bool PropertyPaneDatumVisibility12 = false;
            bool PropertyPaneDatumVisibility13 = false;
            // These start true and are cleared only for a single _2xDiyMaterial whose Edit.X or
            // Edit.Z is zero; they gate the X and Z edit boxes and their m-suffixed partners.
            bool Visibility0 = true;
            bool Visibility1 = true;

            // Assigned only after the branches, from SelectedObjects.Count; it enables the groups
            // that apply to any selection.
            bool SelectionVisibility;
            // Empty selection: no flag is raised and SelectionVisibility ends false, so every
            // group is disabled. This branch only blanks values, and an index of -1 shows no item.
            if (SelectedObjects.Count <= 0)
            {
                PropertyPaneComment.Text = "";
                PropertyPaneLayer.SelectedIndex = -1;
                PropertyPaneStyle.SelectedIndex = -1;
                PropertyPaneDummy.IsChecked = false;
                PropertyPaneNoAggregated.IsChecked = false;
                PropertyPaneGroupCriteria.IsChecked = false;
                PropertyPaneScrewDeep.Value = 0.0;
                // The zero depth goes through the same format string as a real screw depth, so the
                // label keeps the same layout as when a screw is shown.
                PropertyPaneScrewDeepm.Text = string.Format((string)EmbeddedStrings.ScrewDepthFormat(), 0);
                PropertyPanePictureSizedisp.Text = "";
                PropertyPanePictureFileName.Text = "";
            }
            else if (SelectedObjects.Count > 1)
            {
                // Several objects: the shared flag checkboxes start indeterminate (null). The
                // aggregates decoded after the loop overwrite them, so null survives only where
                // the objects really differ.
                PropertyPaneComment.Text = "";
                PropertyPaneDummy.IsChecked = null;
                PropertyPaneNoAggregated.IsChecked = null;
                PropertyPaneGroupCriteria.IsChecked = null;
                // Layer combo and layer list take their indexes from helper methods. A negative
                // list index leaves the list box selection and scroll position as they were.
                PropertyPaneLayer.SelectedIndex = GetSelectedLayerIndex();
                int current_list = GetSelectedLayerListIndex();
                if(current_list >= 0)
                {
                    LayerListBox.SelectedIndex = current_list;
                    LayerListBox.ScrollIntoView(LayerListBox.SelectedItem);
                }

                // Aggregate codes for values shown in combo boxes: -2 means no object has
                // contributed yet, -1 means the objects differ, and any other value is the shared
                // one. The update keeps the value when it is equal or when the aggregate is still
                // -2, and otherwise sets -1. Once -1, the aggregate stays -1. Example: widths 1,
                // 1, 2 give 1, 1, -1.
                int LStyle = -2;
                // Aggregate codes for checkboxes: -1 means no contributor, 0 means all false, 1
                // means all true, 2 means mixed. Example: true, true, false gives 1, 1, 2, and a
                // mixed box ends indeterminate.
                int LNoAggregated = -1;
                int LDummy = -1;
                int LGroupCriteria = -1;
                int LLinePattern1 = -2;
                int LLinePattern2 = -2;
                int LLineWidth = -2;
                int LLineEndType = -2;
                int LTextVisibled = -1;
                int LScrewType = -1;
                int LScrewLinePattern1 = -2;
                int LScrewLinePattern2 = -2;
                int LScrewLineWidth = -2;
                int LScrewLayout = -2;
                int LScrewLength = -2;
                // Depths can be negative, so whether one was seen and whether they differ are kept
                // apart from the value.
                int LScrewPosition = 0;
                // The first screw seeds LScrewPosition; any later screw with a different depth
                // sets Mixed, and the slider then shows 0 instead of one of the depths.
                bool LScrewPositionSeen = false;
                bool LScrewPositionMixed = false;
                // LComboboxIndex is the picture mode (0 when ImageMode, else 1) and Lint is the
                // font combo index. For both, -1 means mixed or not found and leaves the control's
                // current selection alone. FirstPicture switches picture handling from seeding the
                // controls to comparing against them.
                int LComboboxIndex = -1;
                int Lint = -1;
                bool FirstPicture = true;

                // On this path flag 13 starts true and any dimension or protractor clears it, so
                // it stays true only when the line objects are all comments.
                PropertyPaneDatumVisibility13 = true;
                foreach (ModelObject ob in SelectedObjects)
                {
                    // Flag 10 is raised only in this loop, so a single selection always leaves the
                    // connect button disabled.
                    if (ob.GroupID >= 1) PropertyPaneDatumVisibility10 = true;
                    if (ob.ModelType == ModelType.eModelTypeCube ||
                        ob.ModelType == ModelType.eModelTypePineBoard ||
                        ob.ModelType == ModelType.eModelTypePlyWood ||
                        ob.ModelType == ModelType.eModelTypeCylinder||
                        ob.ModelType == ModelType.eModelTypeRoundBoard ||
                        ob.ModelType == ModelType.eModelTypeDiyMaterial||
                        ob.ModelType == ModelType.eModelTypePolygon ||
                        ob.ModelType == ModelType.eModelTypeBoolean )
                    {
                        PropertyPaneDatumVisibility2 = true;
                        PropertyPaneDatumVisibility5 = true;
                        PropertyPaneDatumVisibility3 = true;
                        PropertyPaneDatumVisibility7 = true;
                        PropertyPaneDatumVisibility6 = true;
                        // Example: a deal object first makes LStyle 0. A non-deal object next
                        // finds 0, which is neither 1 nor -2, so LStyle becomes -1 and the style
                        // combo shows nothing.
                        if (ob.Style == WoodStyle.WoodStyleDeal)
                            LStyle = (LStyle == 0 || LStyle == -2) ? 0 : -1;
                        else
                            LStyle = (LStyle == 1 || LStyle == -2) ? 1 : -1;
                        if (ob.NoAggregated)
                            LNoAggregated = (LNoAggregated == 1 || LNoAggregated == -1) ? 1 : 2;
                        else
                            LNoAggregated = (LNoAggregated == 0 || LNoAggregated == -1) ? 0 : 2;
                        // LGroupCriteria is only ever raised to 1. One object with the flag ticks
                        // the box for the whole selection, and it never reaches the mixed value 2.
                        if (ob.GroupCriteria) LGroupCriteria = 1;
                        // Polygons, DIY materials and Boolean objects do not enable or fold the
                        // dummy flag. A selection of only those leaves LDummy at -1, which decodes
                        // to unchecked, with the box disabled.
                        if (ob.ModelType != ModelType.eModelTypePolygon && ob.ModelType != ModelType.eModelTypeDiyMaterial && ob.ModelType != ModelType.eModelTypeBoolean)
                        {
                            PropertyPaneDatumVisibility4 = true;
                            if (ob.Dummy)
                                LDummy = (LDummy == 1 || LDummy == -1) ? 1 : 2;
                            else
                                LDummy = (LDummy == 0 || LDummy == -1) ? 0 : 2;
                        }
                    }
                    else if (ob.ModelType == ModelType.eModelTypeDimension || ob.ModelType == ModelType.eModelTypeProtractor || ob.ModelType == ModelType.eModelTypeComment)
                    {
                        PropertyPaneDatumVisibility11 = true;
                        // The d* values default to -1 and null. Comments never set the second
                        // pattern or text visibility, so those are skipped in the fold for
                        // comments.
                        int dLinePattern1 = -1;
                        int dLinePattern2 = -1;
                        int dLineWidth = -1;
                        int dLineEndType = -1;
                        bool? dTextVisibled = null;
                        if (ob.ModelType == ModelType.eModelTypeDimension)
                        {
                            PropertyPaneDatumVisibility13 = false;
                            _2xDimension rob = (_2xDimension)ob;
                            dLinePattern1 = rob.LinePattern1;
                            dLinePattern2 = rob.LinePattern2;
                            // Width index is LineWidth×10/5 − 1, truncated: 0.5 gives 0, 1.0 gives
                            // 1, 1.5 gives 2. The single-selection and screw paths use the same
                            // formula, so indexes agree across paths.
                            dLineWidth = (int)(rob.LineWidth * 10f / 5f) - 1;
                            dLineEndType = (int)rob.LineEndType;
                            dTextVisibled = rob.TextVisibled;
                        }
                        else if (ob.ModelType == ModelType.eModelTypeProtractor)
                        {
                            PropertyPaneDatumVisibility13 = false;
                            _2xProtractor rob = (_2xProtractor)ob;
                            dLinePattern1 = rob.LinePattern1;
                            dLinePattern2 = rob.LinePattern2;
                            dLineWidth = (int)(rob.LineWidth * 10f / 5f) - 1;
                            dLineEndType = (int)rob.LineEndType;
                            dTextVisibled = rob.TextVisibled;
                        }
                        else if (ob.ModelType == ModelType.eModelTypeComment)
                        {
                            CommentModel rob = (CommentModel)ob;
                            dLinePattern1 = rob.LinePattern;
                            dLineWidth = (int)(rob.LineWidth * 10f / 5f) - 1;
                            dLineEndType = (int)rob.LineEndType;
                        }
                        LLinePattern1 = (LLinePattern1 == dLinePattern1 || LLinePattern1 == -2) ? dLinePattern1 : -1;
                        LLineWidth = (LLineWidth == dLineWidth || LLineWidth == -2) ? dLineWidth : -1;
                        LLineEndType = (LLineEndType == dLineEndType || LLineEndType == -2) ? dLineEndType : -1;
                        // Comments skip the second pattern. In a mix of comments and dimensions,
                        // that aggregate reflects only the dimensions and protractors.
                        if (ob.ModelType != ModelType.eModelTypeComment) LLinePattern2 = (LLinePattern2 == dLinePattern2 || LLinePattern2 == -2) ? dLinePattern2 : -1;
                        // A null text visibility, as for comments, leaves LTextVisibled unchanged.
                        if (dTextVisibled == true) LTextVisibled = (LTextVisibled == 1 || LTextVisibled == -1) ? 1 : 2;
                        else if (dTextVisibled == false) LTextVisibled = (LTextVisibled == 0 || LTextVisibled == -1) ? 0 : 2;
                    }
                    else if (ob.ModelType == ModelType.eModelTypeScrew)
                    {
                        PropertyPaneDatumVisibility12 = true;
                        DimensionedScrew rob = (DimensionedScrew)ob;
                        int dLinePattern1 = rob.LinePattern1;
                        int dLinePattern2 = rob.LinePattern2;
                        int dLineWidth = (int)(rob.LineWidth * 10f / 5f) - 1;
                        int dScrewLayout = (int)rob.ScrewLayout;
                        // The depth is negated and scaled by 1000 to match the slider the
                        // single-selection path fills. A ScrewPosition of 0.5 gives -500.
                        int dScrewPosition = -(int)(rob.ScrewPosition * 1000f);
                        int dindex = -1;
                        // Each length item's Label text, with ScrewLengthUnit removed, is parsed
                        // and divided by 1000. A label reading 30 gives 0.03, which is compared
                        // with ScrewLength without tolerance. float.Parse uses the current culture
                        // and throws if the remaining text is not a number.
                        foreach (ComboBoxItem cbi in PropertyPaneScrewLengthcbom.Items)
                        {
                            float sl = float.Parse((((Label)cbi.Content).Content.ToString().Replace((string)EmbeddedStrings.ScrewLengthUnit(), ""))) / 1000.0f;
                            if (rob.ScrewLength == sl)
                            {
                                dindex = PropertyPaneScrewLengthcbom.Items.IndexOf(cbi);
                                break;
                            }
                        }

                        if (rob.DispDimension)
                            LScrewType = (LScrewType == 1 || LScrewType == -1) ? 1 : 2;
                        else
                            LScrewType = (LScrewType == 0 || LScrewType == -1) ? 0 : 2;

                        LScrewLinePattern1 = (LScrewLinePattern1 == dLinePattern1 || LScrewLinePattern1 == -2) ? dLinePattern1 : -1;
                        LScrewLinePattern2 = (LScrewLinePattern2 == dLinePattern2 || LScrewLinePattern2 == -2) ? dLinePattern2 : -1;
                        LScrewLineWidth = (LScrewLineWidth == dLineWidth || LScrewLineWidth == -2) ? dLineWidth : -1;
                        LScrewLayout = (LScrewLayout == dScrewLayout || LScrewLayout == -2) ? dScrewLayout : -1;
                        if (!LScrewPositionSeen) { LScrewPosition = dScrewPosition; LScrewPositionSeen = true; }
                        else if (LScrewPosition != dScrewPosition) { LScrewPositionMixed = true; }
                        // An unmatched length leaves dindex at -1, which the fold treats like a
                        // mismatch, so the length combo shows nothing.
                        LScrewLength = (LScrewLength == dindex || LScrewLength == -2) ? dindex : -1;
                    }
                    else if (ob.ModelType == ModelType.eModelTypePicture)
                    {
                        Picture rob = (Picture)ob;
                        // Every picture raises the board-slot flag and the any-picture flag. The
                        // licence checks at the end read the latter.
                        PropertyPaneDatumVisibility5 = true;
                        PropertyPaneDatumVisibility9 = true;
                        // The first picture writes straight into the controls as a baseline. Flag
                        // 8, which enables the picture controls, is raised only here.
                        if (FirstPicture)
                        {
                            PropertyPaneDatumVisibility8 = true;
                            LComboboxIndex = (rob.ImageMode) ? 0 : 1;
                            // Fonts are matched by comparing each ComboBoxItem's content string
                            // with FontFamily. If nothing matches, Lint stays -1.
                            for (int i = 0; i < PropertyPanePictureStylecbom.Items.Count; i++)
                            {
                                if (((ComboBoxItem)PropertyPanePictureStylecbom.Items[i]).Content.ToString() == rob.FontFamily)
                                {
                                    Lint = i;
                                    break;
                                }
                            }
                            PropertyPanePictureDrawFrame.IsChecked = rob.FrameVisibled;
                            PropertyPanePictureRatioFixed.IsChecked = rob.AspectRatioFixed;
                            m_PictureForeColorGallary.SelectedColor = Color.FromArgb(rob.ForeColor.A, rob.ForeColor.R, rob.ForeColor.G, rob.ForeColor.B);
                            // The size box shows (FontSize − 60)/5, truncated, through
                            // FontSizeFormat. A FontSize of 80 gives 4.
                            int Lf = (int)((rob.FontSize - 60) / 5);
                            PropertyPanePictureSizedisp.Text = Lf.ToString((string)EmbeddedStrings.FontSizeFormat());
                            PropertyPanePictureItalic.IsChecked = ((rob.FontStyle & System.Drawing.FontStyle.Italic) != 0);
                            PropertyPanePictureBold.IsChecked = ((rob.FontStyle & System.Drawing.FontStyle.Bold) != 0);
                            PropertyPanePictureFileName.Text = System.IO.Path.GetFileName(rob.ImagePath);
                            PropertyPanePicturePathNotOwn.IsChecked = rob.BackColorMode;
                            FirstPicture = false;
                        }
                        else
                        {
                            int comboboxIndex = (rob.ImageMode) ? 0 : 1;
                            // A differing mode sets -1. Since -1 equals neither 0 nor 1, no later
                            // picture can restore a value.
                            if (LComboboxIndex != comboboxIndex)
                            {
                                LComboboxIndex = -1;
                            }
                            int f, f1;
                            // The loop stops at the first matching font item. The same index keeps
                            // Lint, and a different one sets it to -1. A picture whose font is not
                            // listed leaves Lint unchanged.
                            for (f = 0; f < PropertyPanePictureStylecbom.Items.Count; f++)
                            {
                                if (((ComboBoxItem)PropertyPanePictureStylecbom.Items[f]).Content.ToString() == rob.FontFamily)
                                {
                                    f1 = f;
                                    if (Lint == f1) break;
                                    else Lint = -1; break;
                                }
                            }
                            // A null checkbox compares unequal to any bool. Once a picture
                            // checkbox goes indeterminate, it stays so for the remaining pictures.
                            if (PropertyPanePictureDrawFrame.IsChecked != rob.FrameVisibled){
                                PropertyPanePictureDrawFrame.IsChecked = null;
                            }
                            if (PropertyPanePictureRatioFixed.IsChecked != rob.AspectRatioFixed){
                                PropertyPanePictureRatioFixed.IsChecked = null;
                            }
                            int Lf = (int)((rob.FontSize - 60) / 5);
                            // The size is compared as formatted text, the same string the first
                            // picture wrote. Any difference blanks the box.
                            if (PropertyPanePictureSizedisp.Text != Lf.ToString((string)EmbeddedStrings.FontSizeFormat()))
                            {
                                PropertyPanePictureSizedisp.Text = "";
                            }
                            if (PropertyPanePictureItalic.IsChecked != ((rob.FontStyle & System.Drawing.FontStyle.Italic) != 0))
                            {
                                PropertyPanePictureItalic.IsChecked = null;
                            }
                            if (PropertyPanePictureBold.IsChecked != ((rob.FontStyle & System.Drawing.FontStyle.Bold) != 0))
                            {
                                PropertyPanePictureBold.IsChecked = null;
                            }
                            // Only the file name part is compared, so pictures with the same name
                            // in different folders count as equal.
                            if (PropertyPanePictureFileName.Text != System.IO.Path.GetFileName(rob.ImagePath))
                            {
                                PropertyPanePictureFileName.Text = "";
                            }
                            if (PropertyPanePicturePathNotOwn.IsChecked != rob.BackColorMode){
                                PropertyPanePicturePathNotOwn.IsChecked = null;
                            }
                        }
                    }
                }
                // Decode the folded codes. Both -2 (no lumber-like object) and -1 (mixed) show no
                // style.
                if (LStyle >= 0) PropertyPaneStyle.SelectedIndex = LStyle;
                else PropertyPaneStyle.SelectedIndex = -1;
                // -1 (no contributor) and 0 show unchecked, 1 checked, and 2 indeterminate.
                if (LNoAggregated <= 0) { PropertyPaneNoAggregated.IsChecked = false; }
                else if (LNoAggregated == 1) { PropertyPaneNoAggregated.IsChecked = true; }
                else { PropertyPaneNoAggregated.IsChecked = null; }
                if (LDummy <= 0) { PropertyPaneDummy.IsChecked = false; }
                else if (LDummy == 1) { PropertyPaneDummy.IsChecked = true; }
                else { PropertyPaneDummy.IsChecked = null; }
                if (LGroupCriteria <= 0) { PropertyPaneGroupCriteria.IsChecked = false; }
                else if (LGroupCriteria == 1) { PropertyPaneGroupCriteria.IsChecked = true; }
                else { PropertyPaneGroupCriteria.IsChecked = null; }

                // The line-end combo must be reshaped before SelectedIndex is set, because indexes
                // 2 and 3 need the extra items present. Items 3 and 4 are kept as fields so they
                // can be reinserted at positions 2 and 3. The count checks make each insert or
                // remove happen at most once.
                if (PropertyPaneDatumVisibility11)
                {
                    if(!PropertyPaneDatumVisibility13)
                    {
                        if (PropertyPaneLineEndTypecbom.Items.Count == 2)
                        {
                            PropertyPaneLineEndTypecbom.Items.Insert(2, PropertyPaneLineEndTypeItem3);
                            PropertyPaneLineEndTypecbom.Items.Insert(3, PropertyPaneLineEndTypeItem4);
                        }
                    }
                    else if(PropertyPaneLineEndTypecbom.Items.Count == 4)
                    {
                        PropertyPaneLineEndTypecbom.Items.Remove(PropertyPaneLineEndTypeItem3);
                        PropertyPaneLineEndTypecbom.Items.Remove(PropertyPaneLineEndTypeItem4);
                    }

                    // Flag 11 means at least one line object contributed, so these aggregates are
                    // not -2. For a comments-only selection LLinePattern2 was never set and is
                    // shown as -1 instead.
                    PropertyPaneLinePattern1cbom.SelectedIndex = LLinePattern1;
                    PropertyPaneLinePattern2cbom.SelectedIndex = PropertyPaneDatumVisibility13 ? -1 : LLinePattern2;
                    PropertyPaneLineWidthcbom.SelectedIndex = LLineWidth;
                    PropertyPaneLineEndTypecbom.SelectedIndex = LLineEndType;

                    // If only comments contributed, LTextVisibled is still -1 and matches no case.
                    // The checkbox keeps its state, and flag 13 disables it.
                    if (LTextVisibled == 0) { PropertyPaneTextVisibled.IsChecked = false; }
                    else if (LTextVisibled == 1) { PropertyPaneTextVisibled.IsChecked = true; }
                    else if (LTextVisibled == 2) { PropertyPaneTextVisibled.IsChecked = null; }
                }

                if (PropertyPaneDatumVisibility12)
                {
                    // Each screw aggregate had at least one contributor, so -1 here means mixed,
                    // or for the length, a value no item matched.
                    if (LScrewType <= 0) { PropertyPaneScrewDispDimension.IsChecked = false; }
                    else if (LScrewType == 1) { PropertyPaneScrewDispDimension.IsChecked = true; }
                    else { PropertyPaneScrewDispDimension.IsChecked = null; }
                    PropertyPaneScrewLinePattern1cbom.SelectedIndex = LScrewLinePattern1;
                    PropertyPaneScrewNumber.SelectedIndex = LScrewLinePattern2;
                    PropertyPaneScrewD.SelectedIndex = LScrewLineWidth;
                    PropertyPaneScrewPattern.SelectedIndex = LScrewLayout;
                    PropertyPaneScrewLengthcbom.SelectedIndex = LScrewLength;
                    // The slider's Minimum and Maximum are not set on this path, so the bounds
                    // from the last single-screw refresh still apply.
                    if (LScrewPositionMixed)
                    {
                        PropertyPaneScrewDeep.Value = 0;
                    }
                    else PropertyPaneScrewDeep.Value = LScrewPosition;
                    PropertyPaneScrewDeepm.Text = string.Format((string)EmbeddedStrings.ScrewDepthFormat(), PropertyPaneScrewDeep.Value);
                }

                // The mode and font are written only when the pictures agree. The other picture
                // controls were already set or blanked inside the loop.
                if (PropertyPaneDatumVisibility8)
                {
                    if (LComboboxIndex > -1)
                        PropertyPanePictureMode.SelectedIndex = LComboboxIndex;
                    if (Lint > -1)
                        PropertyPanePictureStylecbom.SelectedIndex = Lint;
                }
            }
            else
            {
                // Single object: values go straight into the controls, and checkboxes are never
                // indeterminate.
                ModelObject ob = SelectedObjects[0];
                PropertyPaneComment.Text = ob.CommentText;
                PropertyPaneDummy.IsChecked = ob.Dummy;
                PropertyPaneNoAggregated.IsChecked = ob.NoAggregated;
                PropertyPaneGroupCriteria.IsChecked = ob.GroupCriteria;
                PropertyPaneDatumVisibility1 = true;
                int ind = 0;
                // Finds the LayerListItem whose LayerID equals the object's layer, skipping other
                // list entries. It then selects the combo item whose content text equals that
                // item's LayerText. If no layer matches, both controls keep their previous
                // selection.
                foreach (var i in LayerListBox.Items)
                {
                    if (i is LayerListItem)
                    {
                        LayerListItem lblac = (i as LayerListItem);
                        if (ob.Layer == lblac.LayerID)
                        {
                            foreach (ComboBoxItem cbi in PropertyPaneLayer.Items)
                            {
                                if ((lblac.LayerText == cbi.Content.ToString()))
                                {
                                    PropertyPaneLayer.SelectedItem = cbi;
                                    break;
                                }
                            }
                            LayerListBox.SelectedItem = lblac;
                            LayerListBox.ScrollIntoView(LayerListBox.SelectedItem);
                            break;
                        }
                        ind++;
                    }
                }

                if (ob.ModelType == ModelType.eModelTypeCube ||
                        ob.ModelType == ModelType.eModelTypePineBoard ||
                        ob.ModelType == ModelType.eModelTypePlyWood ||
                        ob.ModelType == ModelType.eModelTypeCylinder ||
                        ob.ModelType == ModelType.eModelTypeRoundBoard ||
                        ob.ModelType == ModelType.eModelTypeDiyMaterial ||
                        ob.ModelType == ModelType.eModelTypePolygon ||
                        ob.ModelType == ModelType.eModelTypeBoolean)
                {
                    PropertyPaneDatumVisibility2 = true;
                    PropertyPaneDatumVisibility5 = true;
                    PropertyPaneDatumVisibility3 = true;
                    PropertyPaneDatumVisibility7 = true;
                    PropertyPaneDatumVisibility6 = true;
                    // Same solid types as in the multi-selection loop: deal style selects index 0
                    // and any other style index 1. Other types clear the style combo.
                    if (ob.Style == WoodStyle.WoodStyleDeal) PropertyPaneStyle.SelectedIndex = 0;
                    else PropertyPaneStyle.SelectedIndex = 1;
                    if (ob.ModelType != ModelType.eModelTypePolygon && ob.ModelType != ModelType.eModelTypeDiyMaterial && ob.ModelType != ModelType.eModelTypeBoolean)
                    {
                        PropertyPaneDatumVisibility4 = true;
                    }
                }
                else PropertyPaneStyle.SelectedIndex = -1;

                // Any line object gets four line-end items here. The CommentModel block below
                // removes two again, so this must stay ahead of it.
                if(ob.ModelType == ModelType.eModelTypeDimension || ob.ModelType == ModelType.eModelTypeProtractor || ob.ModelType == ModelType.eModelTypeComment)
                {
                    PropertyPaneDatumVisibility11 = true;
                    if (PropertyPaneLineEndTypecbom.Items.Count == 2)
                    {
                        PropertyPaneLineEndTypecbom.Items.Insert(2, PropertyPaneLineEndTypeItem3);
                        PropertyPaneLineEndTypecbom.Items.Insert(3, PropertyPaneLineEndTypeItem4);
                    }
                }

                // The type checks that follow are independent ifs, each run when its test passes.
                // Diffuse and LineColor channels are scaled from 0–1 to bytes with truncation, so
                // 0.5 becomes 127.
                if (ob is LumberObject)
                {
                    LumberObject dob = (LumberObject)ob;
                    m_ObjectColorGallary.SelectedColor = Color.FromArgb((byte)(dob.Diffuse.A * 255), (byte)(dob.Diffuse.R * 255), (byte)(dob.Diffuse.G * 255), (byte)(dob.Diffuse.B * 255));

                    // Sizes are shown multiplied by 1000 through LengthFormat, so a Size.X of 0.25
                    // shows as 250. Corner radii use RoundRadiusFormat the same way.
                    PropertyPaneLengthX.Text = string.Format((string)EmbeddedStrings.LengthFormat(), ob.Size.X * 1000f);
                    PropertyPaneLengthY.Text = string.Format((string)EmbeddedStrings.LengthFormat(), ob.Size.Y * 1000f);
                    PropertyPaneLengthZ.Text = string.Format((string)EmbeddedStrings.LengthFormat(), ob.Size.Z * 1000f);
                    PropertyPaneRoundTopLeftRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(0) * 1000f);
                    PropertyPaneRoundTopRightRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(1) * 1000f);
                    PropertyPaneRoundBottomLeftRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(2) * 1000f);
                    PropertyPaneRoundBottomRightRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(3) * 1000f);

                    if (dob.RoundModes[0] == 0) PropertyPaneRoundTopLeftLeftModeO.IsChecked = true; else PropertyPaneRoundTopLeftLeftModeI.IsChecked = true;
                    if (dob.RoundModes[1] == 0) PropertyPaneRoundTopRightLeftModeO.IsChecked = true; else PropertyPaneRoundTopRightLeftModeI.IsChecked = true;
                    if (dob.RoundModes[2] == 0) PropertyPaneRoundBottomLeftLeftModeO.IsChecked = true; else PropertyPaneRoundBottomLeftLeftModeI.IsChecked = true;
                    if (dob.RoundModes[3] == 0) PropertyPaneRoundBottomRightLeftModeO.IsChecked = true; else PropertyPaneRoundBottomRightLeftModeI.IsChecked = true;
                }

                if (ob is BoardObject)
                {
                    BoardObject dob = (BoardObject)ob;
                    m_ObjectColorGallary.SelectedColor = Color.FromArgb((byte)(dob.Diffuse.A * 255), (byte)(dob.Diffuse.R * 255), (byte)(dob.Diffuse.G * 255), (byte)(dob.Diffuse.B * 255));

                    PropertyPaneLengthX.Text = string.Format((string)EmbeddedStrings.LengthFormat(), ob.Size.X * 1000f);
                    PropertyPaneLengthY.Text = string.Format((string)EmbeddedStrings.LengthFormat(), ob.Size.Y * 1000f);
                    PropertyPaneLengthZ.Text = string.Format((string)EmbeddedStrings.LengthFormat(), ob.Size.Z * 1000f);

                    PropertyPaneRoundTopLeftRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(0) * 1000f);
                    PropertyPaneRoundTopRightRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(1) * 1000f);
                    PropertyPaneRoundBottomLeftRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(2) * 1000f);
                    PropertyPaneRoundBottomRightRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(3) * 1000f);

                    if (dob.RoundModes[0] == 0) PropertyPaneRoundTopLeftLeftModeO.IsChecked = true; else PropertyPaneRoundTopLeftLeftModeI.IsChecked = true;
                    if (dob.RoundModes[1] == 0) PropertyPaneRoundTopRightLeftModeO.IsChecked = true; else PropertyPaneRoundTopRightLeftModeI.IsChecked = true;
                    if (dob.RoundModes[2] == 0) PropertyPaneRoundBottomLeftLeftModeO.IsChecked = true; else PropertyPaneRoundBottomLeftLeftModeI.IsChecked = true;
                    if (dob.RoundModes[3] == 0) PropertyPaneRoundBottomRightLeftModeO.IsChecked = true; else PropertyPaneRoundBottomRightLeftModeI.IsChecked = true;
                }

                // Cylinders fill no size boxes and read only RoundModes[0] and [2]. Index 0 sets
                // both top corners and index 2 both bottom corners, while the four radius boxes
                // still come from GetRoundSize(0..3).
                if (ob is _2xCylinder)
                {
                    _2xCylinder dob = (_2xCylinder)ob;
                    m_ObjectColorGallary.SelectedColor = Color.FromArgb((byte)(dob.Diffuse.A * 255), (byte)(dob.Diffuse.R * 255), (byte)(dob.Diffuse.G * 255), (byte)(dob.Diffuse.B * 255));

                    PropertyPaneRoundTopLeftRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(0) * 1000f);
                    PropertyPaneRoundTopRightRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(1) * 1000f);
                    PropertyPaneRoundBottomLeftRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(2) * 1000f);
                    PropertyPaneRoundBottomRightRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(3) * 1000f);

                    if (dob.RoundModes[0] == 0) {
                        PropertyPaneRoundTopLeftLeftModeO.IsChecked = true;
                        PropertyPaneRoundTopRightLeftModeO.IsChecked = true;
                    }
                    else{
                        PropertyPaneRoundTopLeftLeftModeI.IsChecked = true;
                        PropertyPaneRoundTopRightLeftModeI.IsChecked = true;
                    }
                    if (dob.RoundModes[2] == 0) {
                        PropertyPaneRoundBottomLeftLeftModeO.IsChecked = true;
                        PropertyPaneRoundBottomRightLeftModeO.IsChecked = true;
                    }
                    else{
                        PropertyPaneRoundBottomLeftLeftModeI.IsChecked = true;
                        PropertyPaneRoundBottomRightLeftModeI.IsChecked = true;
                    }
                }

                if (ob is _2xRoundBoard)
                {
                    _2xRoundBoard dob = (_2xRoundBoard)ob;
                    m_ObjectColorGallary.SelectedColor = Color.FromArgb((byte)(dob.Diffuse.A * 255), (byte)(dob.Diffuse.R * 255), (byte)(dob.Diffuse.G * 255), (byte)(dob.Diffuse.B * 255));

                    PropertyPaneRoundTopLeftRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(0) * 1000f);
                    PropertyPaneRoundTopRightRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(1) * 1000f);
                    PropertyPaneRoundBottomLeftRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(2) * 1000f);
                    PropertyPaneRoundBottomRightRadius.Text = string.Format((string)EmbeddedStrings.RoundRadiusFormat(), dob.GetRoundSize(3) * 1000f);

                    if (dob.RoundModes[0] == 0) {
                        PropertyPaneRoundTopLeftLeftModeO.IsChecked = true;
                        PropertyPaneRoundTopRightLeftModeO.IsChecked = true;
                    }
                    else{
                        PropertyPaneRoundTopLeftLeftModeI.IsChecked = true;
                        PropertyPaneRoundTopRightLeftModeI.IsChecked = true;
                    }
                    if (dob.RoundModes[2] == 0) {
                        PropertyPaneRoundBottomLeftLeftModeO.IsChecked = true;
                        PropertyPaneRoundBottomRightLeftModeO.IsChecked = true;
                    }
                    else{
                        PropertyPaneRoundBottomLeftLeftModeI.IsChecked = true;
                        PropertyPaneRoundBottomRightLeftModeI.IsChecked = true;
                    }
                }

                if (ob is _2xDiyMaterial)
                {
                    _2xDiyMaterial dob = (_2xDiyMaterial)ob;
                    m_ObjectColorGallary.SelectedColor = Color.FromArgb((byte)(dob.Diffuse.A * 255), (byte)(dob.Diffuse.R * 255), (byte)(dob.Diffuse.G * 255), (byte)(dob.Diffuse.B * 255));

                    // A zero Edit component disables the matching X or Z edit boxes through
                    // Visibility0 or Visibility1.
                    if (dob.Edit.X == 0) Visibility0 = false;
                    if (dob.Edit.Z == 0) Visibility1 = false;
                }

                if (ob is PolygonModel)
                {
                    PolygonModel dob = (PolygonModel)ob;
                    m_ObjectColorGallary.SelectedColor = Color.FromArgb((byte)(dob.Diffuse.A * 255), (byte)(dob.Diffuse.R * 255), (byte)(dob.Diffuse.G * 255), (byte)(dob.Diffuse.B * 255));
                }

                if (ob is BooleanObject)
                {
                    BooleanObject dob = (BooleanObject)ob;
                    m_ObjectColorGallary.SelectedColor = Color.FromArgb((byte)(dob.Diffuse.A * 255), (byte)(dob.Diffuse.R * 255), (byte)(dob.Diffuse.G * 255), (byte)(dob.Diffuse.B * 255));
                }

                if (ob is _2xDimension)
                {
                    // Dimensions disable the comment box. Their line colour goes to the line
                    // gallery, and widths use the same index formula as elsewhere.
                    PropertyPaneDatumVisibility1 = false;
                    _2xDimension dob = (_2xDimension)ob;
                    m_LineColorGallary.SelectedColor = Color.FromArgb((byte)(dob.LineColor.A * 255), (byte)(dob.LineColor.R * 255), (byte)(dob.LineColor.G * 255), (byte)(dob.LineColor.B * 255));
                    PropertyPaneLinePattern1cbom.SelectedIndex = dob.LinePattern1;
                    PropertyPaneLinePattern2cbom.SelectedIndex = dob.LinePattern2;
                    PropertyPaneLineWidthcbom.SelectedIndex = (int)(dob.LineWidth * 10 / 5f) - 1;
                    PropertyPaneLineEndTypecbom.SelectedIndex = (int)(dob.LineEndType);
                    PropertyPaneTextVisibled.IsChecked = (dob.TextVisibled);
                }

                if (ob is _2xProtractor)
                {
                    _2xProtractor dob = (_2xProtractor)ob;
                    m_LineColorGallary.SelectedColor = Color.FromArgb((byte)(dob.LineColor.A * 255), (byte)(dob.LineColor.R * 255), (byte)(dob.LineColor.G * 255), (byte)(dob.LineColor.B * 255));
                    PropertyPaneLinePattern1cbom.SelectedIndex = dob.LinePattern1;
                    PropertyPaneLinePattern2cbom.SelectedIndex = dob.LinePattern2;
                    PropertyPaneLineWidthcbom.SelectedIndex = (int)(dob.LineWidth * 10 / 5f) - 1;
                    // A protractor also pushes its angle to InfoBar.
                    InfoBar.Angle = dob.Angle;
                    PropertyPaneLineEndTypecbom.SelectedIndex = (int)(dob.LineEndType);
                    PropertyPaneTextVisibled.IsChecked = (dob.TextVisibled);
                }

                if (ob is CommentModel)
                {
                    // For a comment, flag 13 disables the second pattern and text visibility.
                    // Removing the extra items leaves two line-end entries, so a LineEndType of 0
                    // or 1 selects directly, and the second pattern is cleared to -1.
                    PropertyPaneDatumVisibility13 = true;
                    CommentModel dob = (CommentModel)ob;
                    m_LineColorGallary.SelectedColor = Color.FromArgb((byte)(dob.LineColor.A * 255), (byte)(dob.LineColor.R * 255), (byte)(dob.LineColor.G * 255), (byte)(dob.LineColor.B * 255));
                    int index = (int)dob.LineEndType;

                    if (PropertyPaneLineEndTypecbom.Items.Count == 4)
                    {
                        PropertyPaneLineEndTypecbom.Items.Remove(PropertyPaneLineEndTypeItem3);
                        PropertyPaneLineEndTypecbom.Items.Remove(PropertyPaneLineEndTypeItem4);
                    }
                    PropertyPaneLinePattern1cbom.SelectedIndex = dob.LinePattern;
                    PropertyPaneLinePattern2cbom.SelectedIndex = -1;
                    PropertyPaneLineWidthcbom.SelectedIndex = (int)(dob.LineWidth * 10 / 5f) - 1;
                    PropertyPaneLineEndTypecbom.SelectedIndex = index;
                }

                if (ob is DimensionedScrew)
                {
                    PropertyPaneDatumVisibility12 = true;
                    DimensionedScrew dob = (DimensionedScrew)ob;
                    m_ScrewColorGallary.SelectedColor = Color.FromArgb((byte)(dob.LineColor.A * 255), (byte)(dob.LineColor.R * 255), (byte)(dob.LineColor.G * 255), (byte)(dob.LineColor.B * 255));

                    PropertyPaneScrewDispDimension.IsChecked = (dob.DispDimension);
                    PropertyPaneScrewLinePattern1cbom.SelectedIndex = dob.LinePattern1;
                    PropertyPaneScrewNumber.SelectedIndex = dob.LinePattern2;
                    PropertyPaneScrewD.SelectedIndex = (int)(dob.LineWidth * 10 / 5f) - 1;
                    // Uses the same unit-stripping parse as the multi-selection loop. If no item
                    // matches, the length combo keeps its previous selection.
                    foreach (ComboBoxItem cbi in PropertyPaneScrewLengthcbom.Items)
                    {
                        float sl = float.Parse((((Label)cbi.Content).Content.ToString().Replace((string)EmbeddedStrings.ScrewLengthUnit(), ""))) / 1000.0f;
                        if (dob.ScrewLength == sl)
                        {
                            PropertyPaneScrewLengthcbom.SelectedItem = cbi;
                            break;
                        }
                    }
                    // The slider range depends on this screw's length: from −1.5× to +0.5× the
                    // length, in thousandths. A length of 0.5 gives −750 to 250. The range is set
                    // before Value, so the depth is placed against this screw's bounds rather than
                    // the previous ones.
                    PropertyPaneScrewDeep.Minimum = -(int)(dob.ScrewLength * 1.5 * 1000);
                    PropertyPaneScrewDeep.Maximum = (int)(dob.ScrewLength * 0.5 * 1000);
                    PropertyPaneScrewDeep.Value = -(int)(dob.ScrewPosition * 1000);
                    // The label reads Value back after assignment, so it shows what the slider
                    // holds.
                    PropertyPaneScrewDeepm.Text = string.Format((string)EmbeddedStrings.ScrewDepthFormat(), PropertyPaneScrewDeep.Value);
                    PropertyPaneScrewPattern.SelectedIndex = (int)(dob.ScrewLayout);
                }

                if (ob is Picture)
                {
                    // Pictures enable the board-slot group and the picture controls. Their colour
                    // channels are used directly without scaling, and the object colour gallery
                    // shows BackColor.
                    PropertyPaneDatumVisibility5 = true;
                    PropertyPaneDatumVisibility8 = true;
                    Picture dob = (Picture)ob;

                    if (dob.ImageMode) PropertyPanePictureMode.SelectedIndex = 0; else PropertyPanePictureMode.SelectedIndex = 1;
                    m_PictureForeColorGallary.SelectedColor = Color.FromArgb(dob.ForeColor.A, dob.ForeColor.R, dob.ForeColor.G, dob.ForeColor.B);
                    if (PropertyPanePictureDrawFrame.IsChecked == null) { PropertyPanePictureDrawFrame.IsChecked = false; }
                    PropertyPanePictureDrawFrame.IsChecked = (dob.FrameVisibled);
                    PropertyPanePictureRatioFixed.IsChecked = (dob.AspectRatioFixed);
                    int Lf = (int)((dob.FontSize - 60) / 5);
                    PropertyPanePictureSizedisp.Text = Lf.ToString((string)EmbeddedStrings.FontSizeFormat());
                    PropertyPanePictureItalic.IsChecked = ((dob.FontStyle & System.Drawing.FontStyle.Italic) != 0);
                    PropertyPanePictureBold.IsChecked = ((dob.FontStyle & System.Drawing.FontStyle.Bold) != 0);
                    PropertyPanePicturePathNotOwn.IsChecked = (dob.BackColorMode);
                    // Matches the font by item content text. An unlisted FontFamily leaves the
                    // font combo's previous selection.
                    foreach (ComboBoxItem cbi in PropertyPanePictureStylecbom.Items)
                    {
                        if (cbi.Content.ToString() == dob.FontFamily)
                        {
                            PropertyPanePictureStylecbom.SelectedItem = cbi;
                            break;
                        }
                    }
                    PropertyPanePictureFileName.Text = System.IO.Path.GetFileName(dob.ImagePath);
                    m_ObjectColorGallary.SelectedColor = Color.FromArgb(dob.BackColor.A, dob.BackColor.R, dob.BackColor.G, dob.BackColor.B);
                    PropertyPaneDatumVisibility9 = true;
                }
            }
            // The datum group needs more than one group counted in the selection.
            GroupBoxDatum.IsEnabled = CountSelectedGroups() > 1;
            PropertyPaneConnect.IsEnabled = PropertyPaneDatumVisibility10;
            SelectionVisibility = SelectedObjects.Count > 0;
            PropertyPaneGroupBox1.IsEnabled = SelectionVisibility;
            PropertyPaneGroupBox2.IsEnabled = SelectionVisibility;
            PutObjectButton.IsEnabled = SelectionVisibility;
            PropertyPaneGroupTranslation.IsEnabled = SelectionVisibility;
            PropertyPaneGroupScale.IsEnabled = SelectionVisibility;
            PropertyPaneGroupMirro.IsEnabled = SelectionVisibility;
            PropertyPaneGroupFillet.IsEnabled = SelectionVisibility;
            PropertyPaneLumberStyle.IsEnabled = PropertyPaneDatumVisibility6;
            // When IsLicensed is true, a picture anywhere in the selection disables the board-slot
            // group and the comment box. Otherwise flags 5 and 1 decide alone.
            PropertyPaneGroupBoardSlot.IsEnabled = PropertyPaneDatumVisibility5 && (!IsLicensed || !PropertyPaneDatumVisibility9);
            PropertyPaneComment.IsEnabled = PropertyPaneDatumVisibility1 && (!IsLicensed || !PropertyPaneDatumVisibility9);
            PropertyPaneLayer.IsEnabled = SelectionVisibility;
            PropertyPaneStyle.IsEnabled = PropertyPaneDatumVisibility2;
            PropertyPaneNoAggregated.IsEnabled = PropertyPaneDatumVisibility3;
            PropertyPaneDummy.IsEnabled = PropertyPaneDatumVisibility4;
            PropertyPaneGroupCriteria.IsEnabled = PropertyPaneDatumVisibility7;
            PropertyPaneLengthXm.IsEnabled = SelectionVisibility;
            PropertyPaneLengthYm.IsEnabled = SelectionVisibility;
            PropertyPaneLengthZm.IsEnabled = SelectionVisibility;
            PropertyPaneEditX.IsEnabled = SelectionVisibility & Visibility0;
            PropertyPaneEditX2.IsEnabled = SelectionVisibility & Visibility0;
            PropertyPaneEditZ.IsEnabled = SelectionVisibility & Visibility1;
            PropertyPaneEditZ2.IsEnabled = SelectionVisibility & Visibility1;
            // The m-suffixed edit boxes copy their partner's IsEnabled, so they must be assigned
            // after the partners.
            PropertyPaneEditXm.IsEnabled = PropertyPaneEditX.IsEnabled;
            PropertyPaneEditX2m.IsEnabled = PropertyPaneEditX2.IsEnabled;
            PropertyPaneEditZm.IsEnabled = PropertyPaneEditZ.IsEnabled;
            PropertyPaneEditZ2m.IsEnabled = PropertyPaneEditZ2.IsEnabled;
            // The dimension-style groups, screw groups and picture frame and mode controls are
            // enabled only when IsLicensed is false.
            PropertyPaneGroupDimensionStyle.IsEnabled = PropertyPaneDatumVisibility11 && !IsLicensed;
            PropertyPaneGroupDimensionStyle1.IsEnabled = PropertyPaneDatumVisibility11 && !IsLicensed;
            // The second line pattern and text visibility also need flag 13 false, meaning a
            // dimension or protractor is present.
            PropertyPaneLinePattern2cbom.IsEnabled = PropertyPaneDatumVisibility11 & !PropertyPaneDatumVisibility13 && !IsLicensed;
            PropertyPaneTextVisibled.IsEnabled = PropertyPaneDatumVisibility11 & !PropertyPaneDatumVisibility13 && !IsLicensed;
            PropertyPaneGroupScrewColor.IsEnabled = PropertyPaneDatumVisibility12 && !IsLicensed;
            PropertyPaneGroupScrewColor1.IsEnabled = PropertyPaneDatumVisibility12 && !IsLicensed;
            PropertyPanePictureGroup1.IsEnabled = PropertyPaneDatumVisibility8;
            PropertyPanePictureDrawFrame.IsEnabled = PropertyPaneDatumVisibility8 && !IsLicensed;
            PropertyPanePictureMode.IsEnabled = PropertyPaneDatumVisibility8 && !IsLicensed;
            // The value boxes follow the selection too.
            ResetInputPanel();
        }
        #endregion
    }
}
