/*
 * Event handlers of the main window that carry the option panels' controls into the app settings
 * and into the objects in SelectedObjects. Most handlers read a control, write to AppSettings or
 * to the selected objects, call PushHistoryState once something has changed, and then call
 * RenderScene to redraw. The picture handlers act only on items whose ModelType is
 * eModelTypePicture, and most of them set a null check-box state to false before casting it to
 * bool. The operation-panel handlers share mWheelTotal and mOperationTotal: 999999 marks an idle
 * total, a wheel, button or focus event turns it into 0, and the reset handlers put 999999 back.
 * Parallel arrays map each length box and its add button to an InfoBar.Operation number, while
 * other handlers size the operation panel row, fill the deflection calculator, and hide, show or
 * resize objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using OpenTK;
using System.Windows.Input;
using System.IO;

namespace telvoVia
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// テキスト変更通知（格子ピッチ）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFloorGridPitchTextChanged(object sender, TextChangedEventArgs e)
        {
            float iWork;
            // The pitch is typed in millimetres. If TryParse fails, iWork stays 0, and the check
            // below treats that like any pitch under 250: the handler returns and the setting is
            // left unchanged.
            float.TryParse(GridPitchText.Text, out iWork);
            if (iWork < 250)
            {
                return;
            }

            // The setting holds the pitch in millimetres divided by 1000, so typing 500 stores a
            // FloorGridPitch of 0.5.
            AppSettings.FloorGridPitch = iWork / 1000.0f;
            // Index 5 stays selected when no item's Tag equals the new pitch. A match found in the
            // loop replaces it, and the loop stops at the first match.
            GridPitchComboBox.SelectedIndex = 5;
            foreach (ComboBoxItem cbi in GridPitchComboBox.Items)
            {
                // Tags are parsed with the invariant culture, so a tag such as "0.5" reads the
                // same under any locale. The comparison is exact float equality against the value
                // just stored.
                if (float.Parse(cbi.Tag.ToString(), System.Globalization.CultureInfo.InvariantCulture) == AppSettings.FloorGridPitch)
                {
                    GridPitchComboBox.SelectedItem = cbi;
                    break;
                }
            }
            // Rewrites the box with the resource format and the pitch back in whole millimetres.
            // This assignment can raise TextChanged again, and that nested call stops at the 250
            // check unless the formatted text parses to a pitch of at least 250.
            GridPitchText.Text = string.Format(telvoVia.Properties.Resources.maindlgFloorGridPitch, (int)(AppSettings.FloorGridPitch * 1000));

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// 床面格子設定変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFloorGridDivSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cbi = (ComboBoxItem)cbFloorGridDiv.SelectedItem;
            // Precondition: an item is selected and its Tag holds an integer string. For example,
            // a Tag of "4" sets FloorGridDiv to 4.
            AppSettings.FloorGridDiv = int.Parse(cbi.Tag.ToString());

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// 格子設定初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnResetFloorGridClick(object sender, RoutedEventArgs e)
        {
            // The settings are reset first so that the sliders and both combo boxes below can be
            // matched to the reset values.
            AppSettings.ResetFloorGrid();

            FloorMainSlider.Value		= AppSettings.FloorMainGridBrightness;
            FloorSubSlider.Value	= AppSettings.FloorSubGridBrightness;
            // Same invariant-culture match as in the pitch handler. If no Tag equals the reset
            // pitch, the combo box keeps its current item.
            foreach (ComboBoxItem cbi in GridPitchComboBox.Items)
            {
                if (float.Parse(cbi.Tag.ToString(), System.Globalization.CultureInfo.InvariantCulture) == AppSettings.FloorGridPitch)
                {
                    GridPitchComboBox.SelectedItem = cbi;
                    break;
                }
            }
            foreach (ComboBoxItem cbi in cbFloorGridDiv.Items)
            {
                // Division tags are parsed as floats with the current culture and compared with
                // the integer FloorGridDiv. A Tag of "4" matches a FloorGridDiv of 4.
                if (float.Parse(cbi.Tag.ToString()) == AppSettings.FloorGridDiv)
                {
                    cbFloorGridDiv.SelectedItem = cbi;
                    break;
                }
            }

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        #region テキスト

        /// <summary>
        /// 塗り絵／テキスト入力画像を作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAddPictureClick(object sender, RoutedEventArgs e)
        {
            // Both toggle buttons are cleared before the balloon check, so they end up unchecked
            // even when BalloonCheck stops the creation.
            ToggleButtonOne.IsChecked = false;
            ToggleButtonTwo.IsChecked = false;

            // When BalloonCheck returns false, no picture is created and nothing else below runs.
            if (BalloonCheck() == false)
            {
                return;
            }

            // 最初に見える場所に
            Vector3 basedPosition = new Vector3((float)SceneCamera.vCenter.X, 0.0f, (float)SceneCamera.vCenter.Z);

            // The device context handle is given to the picture before the first ResetText.
            // ResetText runs here with default settings and runs again further down once a font
            // family is applied.
            var newPicture = new Picture();
            newPicture.SetHDC(m_nhDC);
            newPicture.ResetText();

            newPicture.Location = basedPosition;
            // The layer is the index of the active list-box item. The id comes from NextUniqueId
            // and is set before the picture joins SceneObjects.
            newPicture.Layer = GetActiveListBoxItemIndex();
            newPicture.UniqueID = NextUniqueId();
            var axis = new Vector3(0.0f, -1.0f, 0.0f);
            // Rotates the picture by π/2 (90 degrees) about the negative Y axis.
            newPicture.Quaternion = OpenTK.Quaternion.FromAxisAngle(axis, (float)(Math.PI / 2));

            // A three-state check box can report null. It is set to false first, because casting a
            // null bool? to bool throws InvalidOperationException.
            if (PropertyPanePictureDrawFrame.IsChecked == null)
            {
                PropertyPanePictureDrawFrame.IsChecked = false;
            }
            newPicture.FrameVisibled = ((bool)PropertyPanePictureDrawFrame.IsChecked) ? true : false;
            if (PropertyPanePictureRatioFixed.IsChecked == null)
            {
                PropertyPanePictureRatioFixed.IsChecked = false;
            }
            newPicture.AspectRatioFixed = ((bool)PropertyPanePictureRatioFixed.IsChecked) ? true : false;

            // Both index 0 and -1 (nothing selected) create an image picture. Any other index
            // creates a text picture.
            if (PropertyPanePictureMode.SelectedIndex <= 0)
            {
                // 画像
                newPicture.ImageMode = true;
            }
            else
            {
                // テキスト
                newPicture.ImageMode = false;
                // The text colour is taken from the picture colour gallery's swatch. Brushes
                // other than solid ones keep the panel's default colour.
                var scb = btn_selectUsedColor_PictureForeColor.Fill as SolidColorBrush;
                if (scb != null)
                {
                    newPicture.ForeColor = System.Drawing.Color.FromArgb(scb.Color.A, scb.Color.R, scb.Color.G, scb.Color.B);
                }

                // The style starts as Regular, and each ticked box ORs in its flag. With both
                // boxes ticked the style is Bold | Italic.
                System.Drawing.FontStyle font = System.Drawing.FontStyle.Regular;
                if (PropertyPanePictureBold.IsChecked == true) { font |= System.Drawing.FontStyle.Bold; }
                if (PropertyPanePictureItalic.IsChecked == true) { font |= System.Drawing.FontStyle.Italic; }
                newPicture.FontStyle = font;

                // Comparing with true treats a null state the same as unchecked.
                newPicture.BackColorMode = (PropertyPanePicturePathNotOwn.IsChecked == true) ? true : false;

                // The family is applied only when an item is selected and that item is a
                // ComboBoxItem. Its Content string is used as the family name, and ResetText then
                // runs again with it.
                if (PropertyPanePictureStylecbom.SelectedIndex >= 0)
                {
                    var cbi = PropertyPanePictureStylecbom.SelectedItem as ComboBoxItem;
                    if (cbi != null)
                    {
                        newPicture.FontFamily = cbi.Content.ToString();
                        newPicture.ResetText();
                    }
                }
            }

            // Every scene object is deselected, so the new picture ends up as the only selection,
            // both in the Selected flags and in SelectedObjects.
            foreach (var v in SceneObjects)
            {
                v.Selected = false;
            }

            SceneObjects.Add(newPicture);
            newPicture.Selected = true;
            SelectedObjects.Clear();
            SelectedObjects.Add(newPicture);

            RefreshSelectionPanel();
            // Switches the modelling mode to move and checks the matching ribbon button, so the
            // new picture can be dragged right away.
            InfoBar.Mode = ModelingMode.eModelingMove;

            ToggleButtonModelMove.IsChecked = true;
            SoundPlayer2.Play(SoundType.SoundTypeDim);

            // The input panel is reset and the history state is pushed only after the picture is
            // in SceneObjects and selected. RenderScene runs last.
            ResetInputPanel();
            PushHistoryState(false);
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// テキストの種類変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPictureFontFamilyChanged(object sender, SelectionChangedEventArgs e)
        {
            // Tracks whether any picture actually changed. Picking the family that the selected
            // pictures already use therefore adds no history entry, although the scene is still
            // redrawn.
            bool isSelectChanged = false;
            if (SelectedObjects == null)
            {
                return;
            }
            // Returns when the combo box has no selection (SelectedIndex -1), for example while
            // its items are being cleared.
            if (PropertyPanePictureStylecbom.SelectedIndex < 0)
            {
                return;
            }
            var cbi = (ComboBoxItem)PropertyPanePictureStylecbom.SelectedItem;
            foreach (var v in SelectedObjects)
            {
                if (v.ModelType == ModelType.eModelTypePicture)
                {
                    var picture = (Picture)v;
                    // Only pictures whose family differs are updated. ResetText follows the family
                    // change so the text picks it up.
                    if (picture.FontFamily != cbi.Content.ToString())
                    {
                        picture.FontFamily = cbi.Content.ToString();
                        picture.ResetText();
                        isSelectChanged = true;
                    }
                }
            }
            if (isSelectChanged)
            {
                PushHistoryState(false);
            }

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// テキスト読み込み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOpenImageClick(object sender, RoutedEventArgs e)
        {
            if (SelectedObjects == null)
            {
                return;
            }

            // ファイルダイアログ
            var dlgOpen = new System.Windows.Forms.OpenFileDialog();

            dlgOpen.Filter = telvoVia.Properties.Resources.maindlgFilterOpenImage;
            dlgOpen.ShowDialog();
            // FileName stays empty when the dialog is cancelled, and the handler then ends without
            // changing any picture.
            if (dlgOpen.FileName == "")
            {
                return;
            }

            // Only the file name, without its folder, is shown in the panel. Each picture stores
            // the full path.
            PropertyPanePictureFileName.Text = Path.GetFileName(dlgOpen.FileName);
            {
                foreach (var v in SelectedObjects)
                {
                    if (v.ModelType == ModelType.eModelTypePicture)
                    {
                        var picture = (Picture)v;
                        picture.ImagePath = dlgOpen.FileName;
                        // The texture is built from the new path before any size adjustment.
                        picture.CreateTextTexture();
                        if (picture.ImageMode)
                        {
                            // Forces the ratio lock on while SetLength is called with the current
                            // width and 0, then restores the user's setting. The SAH boxes are
                            // then filled with the resulting Size.Z, in millimetres.
                            bool flag = picture.AspectRatioFixed;
                            picture.AspectRatioFixed = true;
                            picture.SetLength(picture.Size.X, 0);
                            picture.AspectRatioFixed = flag;
                            tbObjectSAH.Text = tbObjectSAH_Min.Text = GeometryMath.f2mmStrFullmm(picture.Size.Z);
                        }
                    }
                }
            }

            // In this handler the scene is rendered before the history state is pushed.
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            PushHistoryState(false);
        }

        /// <summary>
        /// テキスト種類入力／テキスト変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPictureImageModeChanged(object sender, RoutedEventArgs e)
        {
            bool isTextChanged = false;
            if (SelectedObjects == null)
            {
                return;
            }
            foreach (var v in SelectedObjects)
            {
                if (v.ModelType == ModelType.eModelTypePicture)
                {
                    var picture = (Picture)v;
                    // Index 0 switches to image mode and index 1 switches to text mode. Any other
                    // index, including -1, leaves every picture as it is.
                    if (PropertyPanePictureMode.SelectedIndex == 0)
                    {
                        // 画像に変更
                        if (picture.ImageMode == false)
                        {
                            picture.ImageMode = true;
                            picture.TextureChange = true;
                            if (picture.AspectRatioFixed)
                            {
                                // Captures the current height-to-width ratio when the lock is on.
                                // With a Size.X of 0.2 and a Size.Z of 0.1, AspectRatio becomes
                                // 0.5.
                                picture.AspectRatio = picture.Size.Z / picture.Size.X;
                            }
                            isTextChanged = true;
                        }
                    }
                    else if (PropertyPanePictureMode.SelectedIndex == 1)
                    {
                        // テキストに変更
                        if (picture.ImageMode)
                        {
                            picture.ImageMode = false;
                            // TextureChange is set in both directions, so the texture is rebuilt
                            // for the new mode.
                            picture.TextureChange = true;
                            isTextChanged = true;
                        }
                    }
                }
            }

            // The selection panel is refreshed whether or not a picture changed, so the panel
            // always matches the combo box.
            RefreshSelectionPanel();

            if (isTextChanged)
            {
                PushHistoryState(false);
            }

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// ボタン無効化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonPropertyChangedDisable(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs only when IsLicensed is true, and then disables the sender. The type check uses
            // exact equality, so a class derived from Fluent.Button or Fluent.ToggleButton is left
            // enabled.
            if (IsLicensed)
            {
                Type type = sender.GetType();
                if (type == typeof(Fluent.Button))
                {
                    ((Fluent.Button)sender).IsEnabled = false;
                    return;
                }
                if (type == typeof(Fluent.ToggleButton))
                {
                    ((Fluent.ToggleButton)sender).IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// ボタン無効化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFluentButtonPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // While allLimitMode is set, a sender whose exact type is Fluent.Button is disabled.
            // Toggle buttons are not handled here.
            if (allLimitMode && sender.GetType() == typeof(Fluent.Button))
            {
                ((Fluent.Button)sender).IsEnabled = false;
            }
        }

        /// <summary>
        /// テキスト変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnItalicCheckChanged(object sender, RoutedEventArgs e)
        {
            bool isTextChanged = false;
            CheckBox cb = (CheckBox)sender;
            // A null state is set to false on the box that raised the event before anything else
            // runs.
            if (cb.IsChecked == null)
            {
                cb.IsChecked = false;
            }
            // With an empty selection the handler returns before the loop and before any redraw.
            if (SelectedObjects.Count == 0)
            {
                return;
            }

            foreach (var v in SelectedObjects)
            {
                if (v.ModelType == ModelType.eModelTypePicture)
                {
                    var picture = (Picture)v;
                    // The style is rebuilt from Regular on each pass, so only the two bits set
                    // below survive.
                    var font = System.Drawing.FontStyle.Regular;
                    // The italic bit is kept from the picture. Bold is taken from the bold check
                    // box, so this is the bold box's Click.
                    if ((picture.FontStyle & System.Drawing.FontStyle.Italic) != 0) font |= System.Drawing.FontStyle.Italic;
                    if (PropertyPanePictureBold.IsChecked == true) { font |= System.Drawing.FontStyle.Bold; }
                    // Only pictures whose rebuilt style differs are changed and re-rendered into
                    // text. The history is pushed only when at least one picture changed.
                    if (picture.FontStyle != font)
                    {
                        picture.FontStyle = font;
                        picture.ResetText();
                        isTextChanged = true;
                    }
                }
            }

            if (isTextChanged)
            {
                PushHistoryState(false);
            }

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// テキスト変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBoldCheckChanged(object sender, RoutedEventArgs e)
        {
            bool isTextChanged = false;
            CheckBox cb = (CheckBox)sender;
            // As in the italic handler, a null state is set to false on the sender.
            if (cb.IsChecked == null)
            {
                cb.IsChecked = false;
            }
            if (SelectedObjects.Count == 0)
            {
                return;
            }

            foreach (var v in SelectedObjects)
            {
                if (v.ModelType == ModelType.eModelTypePicture)
                {
                    var picture = (Picture)v;
                    // Same rebuild as in the italic handler, with the roles of the picture's own
                    // bit and the check box's bit reversed.
                    var font = System.Drawing.FontStyle.Regular;
                    // The bold bit is kept from the picture. Italic is taken from the italic check
                    // box, so this is the italic box's Click.
                    if ((picture.FontStyle & System.Drawing.FontStyle.Bold) != 0) font |= System.Drawing.FontStyle.Bold;
                    if (PropertyPanePictureItalic.IsChecked == true) { font |= System.Drawing.FontStyle.Italic; }
                    // Pictures whose style already matches are skipped, so repeated clicks add no
                    // history entries.
                    if (picture.FontStyle != font)
                    {
                        picture.FontStyle = font;
                        picture.ResetText();
                        isTextChanged = true;
                    }
                }
            }

            if (isTextChanged)
            {
                PushHistoryState(false);
            }

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// テキスト変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFontSizeEnterKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only the Return key applies the typed size. Every other key is left to the text box.
            if (e.Key != Key.Return)
            {
                return;
            }
            if (SelectedObjects.Count == 0)
            {
                return;
            }

            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return;
            }

            int iret = 0;
            // Text that does not parse leaves the pictures and the box untouched.
            if (!int.TryParse(tb.Text, out iret)) return;
            // Limits the size step to the range -10 through 100. For example, typing 150 becomes
            // 100.
            if (iret < -10) iret = -10;
            if (iret > 100) iret = 100;

            foreach (var v in SelectedObjects)
            {
                if (v.ModelType == ModelType.eModelTypePicture)
                {
                    var picture = (Picture)v;
                    // Maps the step to a font size: -10 gives 10, 0 gives 60, 100 gives 560.
                    picture.FontSize = 60 + (5 * iret);
                    picture.ResetText();
                }
            }
            // Writes the limited step back with the resource format, so a value that was out of
            // range shows as its limit.
            tb.Text = iret.ToString(telvoVia.Properties.Resources.maindlgFontSize);

            // The history is pushed on every accepted Return, even when no selected object is a
            // picture or the size is unchanged.
            PushHistoryState(false);
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// テキスト変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFontSizeArrowKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Up and Down change the step here. Other keys fall through to the text box.
            if (e.Key != Key.Up && e.Key != Key.Down)
            {
                return;
            }
            if (SelectedObjects.Count == 0)
            {
                return;
            }

            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return;
            }

            int iret = 0;
            if (!int.TryParse(tb.Text, out iret)) return;
            // Each press moves the step by 1 and stops at 100 or -10. A value typed outside that
            // range is not pulled back, so Down from 150 gives 149.
            if (e.Key == Key.Up)
            {
                if (iret < 100) iret++;
            }
            else if (e.Key == Key.Down)
            {
                if (iret > -10) iret--;
            }

            foreach (var v in SelectedObjects)
            {
                if (v.ModelType == ModelType.eModelTypePicture)
                {
                    var picture = (Picture)v;
                    // Uses the same step-to-size mapping as the Return handler, so one Up press
                    // adds 5 to the font size.
                    picture.FontSize = 60 + (5 * iret);
                    picture.ResetText();
                }
            }
            tb.Text = iret.ToString(telvoVia.Properties.Resources.maindlgFontSize);

            PushHistoryState(false);
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// テキスト変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFrameVisibleChanged(object sender, RoutedEventArgs e)
        {
            bool isTextChanged = false;
            // A null state is set to false so the casts in the loop below do not throw.
            if (PropertyPanePictureDrawFrame.IsChecked == null)
            {
                PropertyPanePictureDrawFrame.IsChecked = false;
            }

            foreach (var v in SelectedObjects)
            {
                if (v.ModelType == ModelType.eModelTypePicture)
                {
                    var picture = (Picture)v;
                    // Only pictures whose frame flag differs are changed, so the history entry is
                    // pushed only when something changed.
                    if (picture.FrameVisibled != (bool)PropertyPanePictureDrawFrame.IsChecked)
                    {
                        picture.FrameVisibled = (bool)PropertyPanePictureDrawFrame.IsChecked;
                        isTextChanged = true;
                    }
                }
            }

            if (isTextChanged)
            {
                PushHistoryState(false);
            }

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// テキスト変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAspectRatioFixedChanged(object sender, RoutedEventArgs e)
        {
            bool isTextChanged = false;
            // A null state is set to false for the same cast reason as the other check boxes.
            if (PropertyPanePictureRatioFixed.IsChecked == null)
            {
                PropertyPanePictureRatioFixed.IsChecked = false;
            }

            foreach (var v in SelectedObjects)
            {
                if (v.ModelType == ModelType.eModelTypePicture)
                {
                    var picture = (Picture)v;
                    if (picture.AspectRatioFixed != (bool)PropertyPanePictureRatioFixed.IsChecked)
                    {
                        picture.AspectRatioFixed = (bool)PropertyPanePictureRatioFixed.IsChecked;
                        // Turning the lock on captures the current height-to-width ratio. Turning
                        // it off keeps whatever AspectRatio was stored before.
                        if (picture.AspectRatioFixed)
                        {
                            picture.AspectRatio = picture.Size.Z / picture.Size.X;
                        }
                        isTextChanged = true;
                    }
                }
            }

            // This handler pushes the history state but does not call RenderScene.
            if (isTextChanged)
            {
                PushHistoryState(false);
            }
        }

        /// <summary>
        /// テキスト変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBackColorModeChanged(object sender, RoutedEventArgs e)
        {
            bool isTextChanged = false;
            // A null state is set to false before the cast in the loop.
            if (PropertyPanePicturePathNotOwn.IsChecked == null)
            {
                PropertyPanePicturePathNotOwn.IsChecked = false;
            }

            foreach (var v in SelectedObjects)
            {
                if (v.ModelType == ModelType.eModelTypePicture)
                {
                    var picture = (Picture)v;
                    // Only pictures whose back-color mode differs are updated. The history is
                    // pushed only if at least one was.
                    if (picture.BackColorMode != (bool)PropertyPanePicturePathNotOwn.IsChecked)
                    {
                        picture.BackColorMode = (bool)PropertyPanePicturePathNotOwn.IsChecked;
                        isTextChanged = true;
                    }
                }
            }

            if (isTextChanged)
            {
                PushHistoryState(false);
            }

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }
        #endregion

        #region 隠す
        /// <summary>
        /// 隠す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnHideSelectedClick(object sender, RoutedEventArgs e)
        {
            // Each selected object is flagged hidden before the selection is cleared.
            Vector3 cv = new Vector3();

            foreach (var v in SelectedObjects)
            {
                v.Hide = true;
                cv += v.Location;
            }
            // The balloon position is taken from GetSelectionCenter while SelectedObjects still
            // holds the hidden objects, because the list is cleared just below.
            cv = GetSelectionCenter(false);

            foreach (var v in SceneObjects)
            {
                v.Selected = false;
            }

            // Something is now hidden, so show-all is enabled. The selection is empty, so the two
            // buttons that act on a selection are disabled.
            tsbHideAll.IsEnabled = true;
            SelectedObjects.Clear();
            tsbHideClear.IsEnabled = false;
            tsbHideSelected.IsEnabled = false;

            PushHistoryState(false);
            RefreshSelectionPanel();

            // Shows the hide balloon at the center of the objects just hidden.
            ShowBalloon(BalloonType.typeHide, cv, "");

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// すべて隠す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnShowAllClick(object sender, RoutedEventArgs e)
        {
            // Clears Hide on every scene object, not only on the selected ones, and then disables
            // show-all because nothing is hidden anymore.
            foreach (var v in SceneObjects)
            {
                v.Hide = false;
            }
            tsbHideAll.IsEnabled = false;

            PushHistoryState(false);

            // This balloon is given the zero vector as its position.
            ShowBalloon(BalloonType.typeHi, new Vector3(), "");

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// サイズ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSetLengthClick(object sender, RoutedEventArgs e)
        {
            LengthWindow lw = new LengthWindow();
            lw.Owner = this;

            // 999999 serves as the starting minimum. If no selected object qualifies, the dialog
            // shows 0 as the maximum and 999999 as the minimum.
            float iMax = 0;
            float iMin = 999999;

            foreach (var v in SelectedObjects)
            {
                // 押し出せないものは無視
                if ((v.GroupID <= 0) &&
                    (v.ModelType != ModelType.eModelTypeComment) &&
                    (v.ModelType != ModelType.eModelTypeDimension) &&
                    (v.ModelType != ModelType.eModelTypeProtractor) &&
                    (v.ModelType != ModelType.eModelTypeScrew) &&
                    (v.ModelType != ModelType.eModelTypePicture) &&
                    (v.ModelType != ModelType.eModelTypePolygon) &&
                    (v.ModelType != ModelType.eModelTypeBoolean) &&
                    (v.GroupID <= 0))
                {
                    // Only ungrouped objects of a type that can be extruded count toward the
                    // largest and smallest height (Size.Z).
                    if (iMax < v.Size.Z)
                    {
                        iMax = v.Size.Z;
                    }
                    if (iMin > v.Size.Z)
                    {
                        iMin = v.Size.Z;
                    }
                }
            }

            lw.tbMax.Content = GeometryMath.f2mmStrFullmm(iMax);
            lw.tbMin.Content = GeometryMath.f2mmStrFullmm(iMin);
            // The proposed new height is the midpoint. With heights of 0.02 and 0.04, the box
            // shows the value for 0.03.
            lw.tbNew.Text = GeometryMath.f2mmStrFullmm((iMax + iMin) / 2);
            if (lw.ShowDialog() == true)
            {
                float value = 0;
                // The dialog text is in millimetres and is divided by 1000 to match Size.Z. If the
                // text does not parse, nothing is resized, but the history is still pushed below.
                if (GeometryMath.GetText2Float(lw.tbNew.Text, ref value))
                {
                    value /= 1000.0f;
                    var change = new List<float>();
                    float diff = 0;

                    SoundPlayer2.Play(SoundType.SoundTypeWind);

                    foreach (var v in SelectedObjects)
                    {
                        // 押し出せないものは無視
                        if ((v.GroupID > 0) ||
                            (v.ModelType == ModelType.eModelTypeComment) ||
                            (v.ModelType == ModelType.eModelTypeDimension) ||
                            (v.ModelType == ModelType.eModelTypeProtractor) ||
                            (v.ModelType == ModelType.eModelTypeScrew) ||
                            (v.ModelType == ModelType.eModelTypePicture) ||
                            (v.ModelType == ModelType.eModelTypePolygon) ||
                            (v.ModelType == ModelType.eModelTypeBoolean))
                        {
                            diff = 0;
                        }
                        else
                        {
                            // For each object that can be extruded, diff is the distance from its
                            // current height to the target. Other objects get 0, so the animation
                            // leaves them at their own height.
                            diff = v.Size.Z - value;
                        }
                        change.Add(diff);
                    }

                    // Animates the change in three frames, each moving by a quarter of diff, with
                    // a 30 ms wait and a redraw per frame. For a height of 0.04 and a target of
                    // 0.02, the frames give 0.035, 0.03 and 0.025, and the final pass then sets
                    // 0.02 exactly.
                    for (int i = 0; i < 3; i++)
                    {
                        for (int j = 0; j < SelectedObjects.Count; j++)
                        {
                            var v = SelectedObjects[j];
                            diff = change[j];
                            // The change list is indexed in step with SelectedObjects, so it
                            // relies on the selection not changing during the animation.
                            v.SetLength(v.Size.Z - (diff / 4.0f), 2);
                        }
                        wait(30);
                        RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                    }

                    foreach (var v in SelectedObjects)
                    {
                        // 押し出せないものは無視
                        if ((v.GroupID <= 0) &&
                            (v.ModelType != ModelType.eModelTypeComment) &&
                            (v.ModelType != ModelType.eModelTypeDimension) &&
                            (v.ModelType != ModelType.eModelTypeProtractor) &&
                            (v.ModelType != ModelType.eModelTypeScrew) &&
                            (v.ModelType != ModelType.eModelTypePicture) &&
                            (v.ModelType != ModelType.eModelTypePolygon) &&
                            (v.ModelType != ModelType.eModelTypeBoolean))
                        {
                            // Sets the exact target, turns on automatic calculation and updates
                            // the surface area and bounding box for each object that can be
                            // extruded.
                            v.SetLength(value, 2);
                            v.AutoCalculation = true;
                            v.SetSurfaceArea_AABB(false, true);
                        }
                    }
                }

                // Runs whenever the dialog returns true, including when the typed value did not
                // parse.
                PushHistoryState(false);
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            }
        }
        #endregion

        #region オペレーションパネル

        /// <summary>
        /// ＳＡＲ変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLengthTextKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null) 
            {
                float iLock = 0;
                // A box whose text does not parse is left unchanged.
                if (!GeometryMath.GetText2Float(tb.Text, ref iLock))
                {
                    return;
                }
                // Works in internal units (millimetres divided by 1000), so each arrow press moves
                // 0.01, which is 10 mm.
                iLock = iLock / 1000.0f;

                if (e.Key == Key.Up)
                {
                    iLock += 0.01f;
                }
                if (e.Key == Key.Down)
                {
                    // Down subtracts only while the value is positive. From 0.005, the result is
                    // -0.005.
                    if (iLock > 0) iLock -= 0.01f;
                }
                if ((e.Key == Key.Up) || (e.Key == Key.Down))
                {
                    // Only the text is rewritten. No object is changed by this handler.
                    tb.Text = GeometryMath.f2mmStrFullmm(iLock);
                }
            }
        }

        /// <summary>
        /// ＳＡＲ変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseWheel(object sender, System.Windows.Input.MouseEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                // 999999 marks an idle total. The first event turns it into 0 so that wheel steps
                // can accumulate from there.
                if (mOperationTotal == 999999.0f)
                    mOperationTotal = 0.0f;
                if (mWheelTotal == 999999.0f)
                    mWheelTotal = 0.0f;
                // Selects the text and moves focus to the box under the wheel, so the next wheel
                // steps go to it.
                tb.SelectAll();
                tb.Focus();
                TextBox[] tbs = new TextBox[]
                {
                    tbObjectSARight,
                    tbObjectSARight_Min,
                    tbObjectSARight_Max,
                    tbObjectSALeft,
                    tbObjectSALeft_Min,
                    tbObjectSALeft_Max,
                    tbObjectSAR,
                    tbObjectSAR_Min,
                    tbObjectSAH,
                    tbObjectSAH_Min,
                    tbObjectSAA,
                    tbObjectSAA_Min,
                    tbObjectSAA_Max,
                    tbObjectSAA_Min2,
                    tbObjectSAT,
                    tbObjectSAT_Min,
                    tbObjectSAT_Max,
                    tbObjectSAT_Min2,
                };
                // Parallel to tbs: the box at index i sets InfoBar.Operation to arrop[i]. For
                // example, tbObjectSAH maps to 3 and tbObjectSAH_Min maps to 4.
                int[] arrop = new int[]
                {
                    3, 2, 1, 3, 2, 1, 1, 2, 3, 4, 1, 2, 3, 4, 1, 2, 3, 4,
                };
                int funcCnt = tbs.Count();
                for (int i = 0; i < funcCnt; i++)
                {
                    if (tb == tbs[i])
                    {
                        // The first matching box sets the operation and refreshes the highlight. A
                        // box that is not in the list changes nothing.
                        InfoBar.Operation = arrop[i];
                        UpdateModeHighlight();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// ＳＡＲ変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetDrawState(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Puts both totals back to the idle marker and clears the info text and the balloon,
            // so the next wheel or button event starts from zero.
            mWheelTotal = 999999.0f;
            mOperationTotal = 999999.0f;
            InfoBar.Infomation = "";
            BalloonOverlay.DrawType = BalloonType.typeNone;
            BalloonOverlay.DrawRate = 0;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// ＳＡＲ変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonMouseDown(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Button b = sender as Button;
            if (b != null)
            {
                // Same idle-to-zero step as in the wheel handler.
                if (mOperationTotal == 999999.0f)
                    mOperationTotal = 0.0f;
                if (mWheelTotal == 999999.0f)
                    mWheelTotal = 0.0f;
                // Three parallel arrays: button i focuses text box i and sets the operation to
                // arrop[i]. For example, btnObjectSAA_Min2_Add focuses tbObjectSAA_Min2 with
                // operation 4.
                Button[] bs = new Button[]
                {
                    btnObjectSARight_Add,
                    btnObjectSARight_Min_Add,
                    btnObjectSARight_Max_Add,
                    btnObjectSALeft_Add,
                    btnObjectSALeft_Min_Add,
                    btnObjectSALeft_Max_Add,
                    btnObjectSAR_Add,
                    btnObjectSAR_Min_Add,
                    btnObjectSAH_Add,
                    btnObjectSAH_Min_Add,
                    btnObjectSAA_Add,
                    btnObjectSAA_Min_Add,
                    btnObjectSAA_Max_Add,
                    btnObjectSAA_Min2_Add,
                    btnObjectSAT_Add,
                    btnObjectSAT_Min_Add,
                    btnObjectSAT_Max_Add,
                    btnObjectSAT_Min2_Add,
                };
                TextBox[] tbs = new TextBox[]
                {
                    tbObjectSARight,
                    tbObjectSARight_Min,
                    tbObjectSARight_Max,
                    tbObjectSALeft,
                    tbObjectSALeft_Min,
                    tbObjectSALeft_Max,
                    tbObjectSAR,
                    tbObjectSAR_Min,
                    tbObjectSAH,
                    tbObjectSAH_Min,
                    tbObjectSAA,
                    tbObjectSAA_Min,
                    tbObjectSAA_Max,
                    tbObjectSAA_Min2,
                    tbObjectSAT,
                    tbObjectSAT_Min,
                    tbObjectSAT_Max,
                    tbObjectSAT_Min2,
                };
                int[] arrop = new int[]
                {
                    3, 2, 1, 3, 2, 1, 1, 2, 3, 4, 1, 2, 3, 4, 1, 2, 3, 4,
                };
                int funcCnt = bs.Count();
                for (int i = 0; i < funcCnt; i++)
                {
                    if (b == bs[i])
                    {
                        InfoBar.Operation = arrop[i];
                        // Focus moves to the matching box before the highlight update.
                        tbs[i].Focus();
                        UpdateModeHighlight();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// ＳＡＲ変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetSelectionState(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Same reset as ResetDrawState, but it takes WPF mouse arguments instead of Windows
            // Forms ones.
            mWheelTotal = 999999.0f;
            mOperationTotal = 999999.0f;
            InfoBar.Infomation = "";
            BalloonOverlay.DrawType = BalloonType.typeNone;
            BalloonOverlay.DrawRate = 0;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// ＳＡＲ変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                // Same idle-to-zero step as in the wheel handler. Focus itself also selects all of
                // the box's text.
                if (mOperationTotal == 999999.0f)
                    mOperationTotal = 0.0f;
                if (mWheelTotal == 999999.0f)
                    mWheelTotal = 0.0f;
                tb.SelectAll();
                // This map has 14 entries. tbObjectSAA_Min2 and tbObjectSAT_Min, _Max and _Min2
                // are not listed, so focusing them leaves InfoBar.Operation unchanged.
                TextBox[] tbs = new TextBox[]
                {
                    tbObjectSARight,
                    tbObjectSARight_Min,
                    tbObjectSARight_Max,
                    tbObjectSALeft,
                    tbObjectSALeft_Min,
                    tbObjectSALeft_Max,
                    tbObjectSAR,
                    tbObjectSAR_Min,
                    tbObjectSAH,
                    tbObjectSAH_Min,
                    tbObjectSAA,
                    tbObjectSAA_Min,
                    tbObjectSAA_Max,
                    tbObjectSAT,
                };
                int[] arrop = new int[]
                {
                    3, 2, 1, 3, 2, 1, 1, 2, 3, 4, 1, 2, 3, 4,
                };
                int funcCnt = tbs.Count();
                for (int i = 0; i < funcCnt; i++)
                {
                    if (tb == tbs[i])
                    {
                        InfoBar.Operation = arrop[i];
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// たわみ計算：材料選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDeflectionPresetChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns while the modulus box is still null, since selection changes can be raised
            // during window setup before that box is assigned.
            if (tbDeflectionModulus == null)
            {
                return;
            }
            // Material indices 0 through 12 each fill the modulus box from their own embedded
            // string. Any other index leaves the text as it is.
            switch (cbDeflectionMaterial.SelectedIndex)
            {
                case 0:
                    tbDeflectionModulus.Text = (string)Manipulation.EmbeddedStrings.DeflectionModulus0();
                    break;
                case 1:
                    tbDeflectionModulus.Text = (string)Manipulation.EmbeddedStrings.DeflectionModulus1();
                    break;
                case 2:
                    tbDeflectionModulus.Text = (string)Manipulation.EmbeddedStrings.DeflectionModulus2();
                    break;
                case 3:
                    tbDeflectionModulus.Text = (string)Manipulation.EmbeddedStrings.DeflectionModulus3();
                    break;
                case 4:
                    tbDeflectionModulus.Text = (string)Manipulation.EmbeddedStrings.DeflectionModulus4();
                    break;
                case 5:
                    tbDeflectionModulus.Text = (string)Manipulation.EmbeddedStrings.DeflectionModulus5();
                    break;
                case 6:
                    tbDeflectionModulus.Text = (string)Manipulation.EmbeddedStrings.DeflectionModulus6();
                    break;
                case 7:
                    tbDeflectionModulus.Text = (string)Manipulation.EmbeddedStrings.DeflectionModulus7();
                    break;
                case 8:
                    tbDeflectionModulus.Text = (string)Manipulation.EmbeddedStrings.DeflectionModulus8();
                    break;
                case 9:
                    tbDeflectionModulus.Text = (string)Manipulation.EmbeddedStrings.DeflectionModulus9();
                    break;
                case 10:
                    tbDeflectionModulus.Text = (string)Manipulation.EmbeddedStrings.DeflectionModulus10();
                    break;
                case 11:
                    tbDeflectionModulus.Text = (string)Manipulation.EmbeddedStrings.DeflectionModulus11();
                    break;
                case 12:
                    tbDeflectionModulus.Text = (string)Manipulation.EmbeddedStrings.DeflectionModulus12();
                    break;
            }
        }

        /// <summary>
        /// たわみ計算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDeflectionCalculateClick(object sender, RoutedEventArgs e)
        {
            float width = 0;
            float height = 0;
            float length = 0;
            float weight = 0;
            float inertia = 0;
            float supportedDeflection = 0;
            float cantileverDeflection = 0;
            float modulus = 0;

            // Text that does not parse leaves its value at 0, so the zero checks below also catch
            // unreadable input.
            GeometryMath.GetText2Float(tbDeflectionWidth.Text, ref width);
            GeometryMath.GetText2Float(tbDeflectionHeight.Text, ref height);
            GeometryMath.GetText2Float(tbDeflectionLength.Text, ref length);
            GeometryMath.GetText2Float(tbDeflectionWeight.Text, ref weight);
            GeometryMath.GetText2Float(tbDeflectionModulus.Text, ref modulus);

            // Length, weight, width and height are checked in that order, and only the first zero
            // one is reported and focused. The modulus is not checked.
            if (length == 0)
            {
                MessageBox.Show(telvoVia.Properties.Resources.mainmsgDeflactionLengthEmpty, telvoVia.Properties.Resources.mainmsgTtlDeflaction, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                tbDeflectionLength.Focus();
                return;
            }
            if (weight == 0)
            {
                MessageBox.Show(telvoVia.Properties.Resources.mainmsgDeflactionWeightEmpty, telvoVia.Properties.Resources.mainmsgTtlDeflaction, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                tbDeflectionWeight.Focus();
                return;
            }
            if (width == 0)
            {
                MessageBox.Show(telvoVia.Properties.Resources.mainmsgDeflactionWidthEmpty, telvoVia.Properties.Resources.mainmsgTtlDeflaction, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                tbDeflectionWidth.Focus();
                return;
            }
            if (height == 0)
            {
                MessageBox.Show(telvoVia.Properties.Resources.mainmsgDeflactionHeightEmpty, telvoVia.Properties.Resources.mainmsgTtlDeflaction, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                tbDeflectionHeight.Focus();
                return;
            }

            // mm → cm
            length /= 10.0f;
            // After this step the sizes are in centimetres. The second moment of area is width ×
            // height³ / 12, and the two deflection formulas divide by 48 (beam supported at both
            // ends, load in the middle) and by 3 (cantilever, load at the tip). The final × 10
            // turns centimetres back into millimetres.
            width /= 10.0f;
            height /= 10.0f;

            // 断面二次モーメント
            inertia = width * height * height * height / 12.0f;
            // 両端支持（中央集中荷重）
            supportedDeflection = weight * length * length * length / (48.0f * inertia * modulus * 1000.0f) * 10.0f;
            // 片持ち（先端集中荷重）
            cantileverDeflection = weight * length * length * length / (3.0f * inertia * modulus * 1000.0f) * 10.0f;

            // Worked example with length 1000, width 20, height 10, weight 10 and modulus 200: the
            // sizes become 100, 2 and 1, the second moment is 2/12 ≈ 0.1667, the supported
            // deflection is 10 × 10⁶ / (48 × 0.1667 × 200 × 1000) × 10 = 62.5, and the cantilever
            // deflection is 16 times that, 1000.
            lblDeflectionSupported.Content = string.Format((string)Manipulation.EmbeddedStrings.DeflectionResultFormat(), supportedDeflection);
            lblDeflectionCantilever.Content = string.Format((string)Manipulation.EmbeddedStrings.DeflectionResultFormat(), cantileverDeflection);
        }

        /// <summary>
        /// オペレーションパネル折りたたみ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExpanderCollapsed(object sender, RoutedEventArgs e)
        {
            // Only the expander whose Name equals the resource string affects the layout. Other
            // expanders that raise this routed event are ignored.
            Expander ex = e.Source as Expander;
            if (ex != null && ex.Name == telvoVia.Properties.Resources.mainOperationPanel) 
            {
                // Row 4 gets back the height saved in folder_register_height, with a minimum of
                // 150, and the splitter is shown at 5 pixels.
                grdMainMargin.RowDefinitions[4].Height = new GridLength(folder_register_height);
                grdMainMargin.RowDefinitions[4].MinHeight = 150;
                if (OperationPanelSplitter != null)
                {
                    OperationPanelSplitter.Height = 5;
                }
            }
        }

        /// <summary>
        /// オペレーションパネル折りたたみ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExpanderExpanded(object sender, RoutedEventArgs e)
        {
            Expander ex = e.Source as Expander;
            if (ex != null && ex.Name == telvoVia.Properties.Resources.mainOperationPanel)
            {
                // Saves the current height of row 4 before shrinking the row to 24 and hiding the
                // splitter. The saved height is also stored in AppSettings.
                folder_register_height = grdMainMargin.RowDefinitions[4].Height.Value;
                grdMainMargin.RowDefinitions[4].Height = new GridLength(24);
                grdMainMargin.RowDefinitions[4].MinHeight = 0;
                if (OperationPanelSplitter != null)
                {
                    OperationPanelSplitter.Height = 0;
                }
                AppSettings.ExpanderFolderHeight = folder_register_height;
            }
        }
        #endregion

        #region OperationSAR MouseWheel

        /// <summary>
        /// ＳＡＲ変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextBoxWheelAdjustLength(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (SelectedObjects.Count == 0)
            {
                return;
            }
            // A zero delta or an empty selection changes nothing.
            if (e.Delta == 0)
            {
                return;
            }
            if (tb != null) 
            {
                float iLock = 0;
                if (!GeometryMath.GetText2Float(tb.Text, ref iLock))
                {
                    return;
                }

                // Works in internal units: each wheel notch moves the value by 0.0005, which is
                // 0.5 mm, up for a positive delta and down for a negative one.
                iLock = iLock / 1000.0f;
                if (0 < e.Delta)
                {
                    iLock += 0.0005f;
                }
                else
                {
                    iLock -= 0.0005f;
                }
                if (e.Delta != 0)
                {
                    // What is added is the new field value; ApplyTranslation below puts the move
                    // boxes back to zero, so that is one 0.5 mm step.
                    mWheelTotal += iLock;
                    InfoBar.Infomation = GeometryMath.f2mmStrFull(mWheelTotal);
                    BalloonOverlay.DrawType = BalloonType.typeEmpty;
                    BalloonOverlay.DrawRate = 100;

                    // Writes the stepped value back and marks the event handled, so the wheel does
                    // not also scroll the surrounding panel.
                    tb.Text = GeometryMath.f2mmStrFullmm(iLock);
                    e.Handled = true;
                    // プロパティ変更
                    float fSAR = 0;
                    float fSAH = 0;
                    float fSAT = 0;

                    // The move amounts are always read from the three SARight boxes, whichever box
                    // raised the wheel event. If any of them does not parse, nothing is moved.
                    if (!GeometryMath.GetText2Float(tbObjectSARight.Text, ref fSAR))
                    {
                        return;
                    }
                    if (!GeometryMath.GetText2Float(tbObjectSARight_Min.Text, ref fSAH))
                    {
                        return;
                    }
                    if (!GeometryMath.GetText2Float(tbObjectSARight_Max.Text, ref fSAT))
                    {
                        return;
                    }

                    // The three amounts are converted from millimetres to internal units before
                    // they are passed to ApplyTranslation.
                    fSAR = fSAR / 1000.0f;
                    fSAH = fSAH / 1000.0f;
                    fSAT = fSAT / 1000.0f;

                    ApplyTranslation(false, fSAR, fSAH, fSAT);
                }
            }
        }

        /// <summary>
        /// ＳＡＲ変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextBoxWheelAdjustInfo(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (SelectedObjects.Count == 0)
            {
                return;
            }
            if (e.Delta == 0)
            {
                return;
            }

            if (tb != null)
            {
                float value = 0;
                if (!GeometryMath.GetText2Float(tb.Text, ref value))
                {
                    return;
                }
                // Uses the same 0.5 mm step as the move handler, but nothing is accumulated, and
                // the info bar shows the box's new value.
                value = value / 1000.0f;

                if (0 < e.Delta)
                {
                    value += 0.0005f;
                }
                else
                {
                    value -= 0.0005f;
                }
                if (e.Delta != 0)
                {
                    InfoBar.Infomation = GeometryMath.f2mmStrFull(value);
                    BalloonOverlay.DrawType = BalloonType.typeEmpty;
                    BalloonOverlay.DrawRate = 100;
                    tb.Text = GeometryMath.f2mmStrFullmm(value);
                    e.Handled = true;
                    // The box that raised the event is passed to ApplyLength, which applies the
                    // new value it now holds.
                    ApplyLength(false, tb);
                }
            }
        }

        #endregion
    }
}
