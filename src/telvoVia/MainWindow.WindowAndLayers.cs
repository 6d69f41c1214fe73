/*
 * Handles opening a model from a remote message, the window title, the info panels, the printer
 * list, the layer list, and OpenGL setup and teardown. All of it runs as members of one partial
 * window class that share its scene, selection, layer and settings state. A remote message
 * carrying a file path either replaces or merges the scene, rebuilds the selection, pushes an undo
 * state through PushHistoryState and resets the view buttons. Layer items raise visibility, lock,
 * rename, view and camera events; their handlers clear the selection and switch the editing tools
 * on or off for the selected layer. InitializeRendering sets m_blReady, which the remote handler
 * waits for, and SaveWindowSettings saves the layout and frees the OpenGL resources that
 * InitializeRendering created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Management;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using OpenTK.Graphics.OpenGL;
using Manipulation;
using MessageBox = System.Windows.MessageBox;
using Control = System.Windows.Forms.Control;
using Path = System.IO.Path;

namespace telvoVia
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Fluent.RibbonWindow
    {
        /// <summary>
        /// Reset the view buttons after a file has been opened
        /// </summary>
        /// <param name="just">disable undo / redo</param>
        private void SetViewButtonsState(bool just)
        {
            // When just is true, undo and redo are both disabled. In the replace path of
            // OnRemoteMessageReceived this runs right after PushHistoryState(true), so undo ends
            // up disabled for the new file even though that push enabled it.
            if ( just)
            {
                ribbon_undo.IsEnabled = false;
                ribbon_redo.IsEnabled = false;
            }

            // The spot colour controls work only in top or bottom view; any other view mode
            // disables all four of them.
            bool bj = SceneCamera.viewMode == ViewMode.eViewTop || SceneCamera.viewMode == ViewMode.eViewBottom;
            m_grdSpotColorPanel.IsEnabled = bj;
            m_dpdSpotColor.IsEnabled = bj;
            m_grdSpotColorPanel2.IsEnabled = bj;
            m_dpdSpotColor2.IsEnabled = bj;

            RefreshSelectionPanel();
            m_TgbtnFigureMode.IsChecked = true;

            if (SceneCamera.ViewingMode == ViewingMode.eViewingEye)
            {
                m_tabModelingSetting.IsSelected = true;
            }
            else if (SceneCamera.ViewingMode == ViewingMode.eViewingEye)
            {
                m_tabFigureSetting.IsSelected = true;
            }
            
            // Both toggle tools are unchecked on every call, whichever branch ran above.
            ToggleButtonOne.IsChecked = false;
            ToggleButtonTwo.IsChecked = false;
            
            // CurrentFileState is cleared to an empty string on each call.
            CurrentFileState = "";
        }

        /// <summary>
        /// Timer_Tick;	OpenFile処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void OnRemoteMessageReceived(object sender, System.EventArgs e)
        {
            // Until InitializeRendering sets m_blReady, this returns without clearing
            // RemoteMessage.Text, so a pending path is kept and handled on a later call once
            // rendering is ready.
            if (m_blReady == false)
            {
                return;
            }

            // The remote message text is the path of the file to open; an empty string means
            // nothing is pending.
            string rm = m_RemoteCtrl.RemoteMessage.Text;
            if (rm != "")
            {
                // The signage timer stays stopped until the message text has been cleared at the
                // end, so the same path is not picked up again while it is being handled.
                timer_DigitalSignage.Enabled = false;

                // The window is restored from minimized and activated, so the confirmation prompts
                // below appear over a visible window.
                if (WindowState == System.Windows.WindowState.Minimized)
                {
                    WindowState = System.Windows.WindowState.Normal;
                }

                Activate();

                string strHistoryFile = rm;
                // A path equal to the open file is skipped unless merging; in that case nothing is
                // reloaded, but the message is still cleared at the end.
                if (strHistoryFile != CurrentFileName || m_boMergeMode == true)
                {
                    // Backup current model
                    SaveAutoBackup(m_strNowModelFilename);

                    bool blRet = true;
                    // Only a replace asks whether to discard unsaved changes; a merge keeps the
                    // current scene and goes on without asking. If the user declines, nothing
                    // below runs, but the message is still consumed.
                    if (m_boMergeMode == false)
                    {
                        blRet = ConfirmDiscardChanges();
                    }

                    if (blRet == true)
                    {
                        // The object panel is closed, the modelling tab selected and every
                        // selection flag cleared before the scene list is replaced or extended.
                        m_bdrObjectPanel.IsOpen = false;
                        m_tabModelingSetting.IsSelected = true;

                        foreach (ModelObject obj in SelectedObjects)
                        {
                            obj.Selected = false;
                        }

                        SelectedObjects.Clear();

                        if (m_boMergeMode == false)
                        {
                            // ColorBrushIndex is set to -1 and the file at m_strNowModelFilename
                            // is deleted before the new file loads; File.Delete does not throw
                            // when that file is absent.
                            ColorBrushIndex = -1;
                            File.Delete(m_strNowModelFilename);

                            // LoadFile fills SceneObjects and SceneCamera by reference, with false
                            // as its fourth argument here and true in the merge branch. On failure
                            // CurrentFileName becomes empty, and UpdateWindowTitle then shows only
                            // the program name.
                            if (LoadFile(strHistoryFile, ref SceneObjects, ref SceneCamera, false, false, false) == true)
                            {
                                ApplyLoadedFile(strHistoryFile, SceneObjects);

                                CurrentFileName = strHistoryFile;
                            }
                            else
                            {
                                CurrentFileName = "";
                            }

                            // Any viewing mode other than eViewingEye puts the icons into figure
                            // mode.
                            if (SceneCamera.ViewingMode != ViewingMode.eViewingEye)
                            {
                                icons.IsFigureMode = true;
                            }
                            else
                            {
                                icons.IsFigureMode = false;
                            }

                            UpdateWindowTitle(CurrentFileName);

                            // The undo history is cleared, and a first state is pushed with true,
                            // which also sets RecentItems.Edited to false.
                            RecentItems.Clear();
                            
                            PushHistoryState(true);
                            SetViewButtonsState(true);
                        }
                        else
                        {
                            // This copy holds the scene list as it was before the merge; LoadFile
                            // then gets true as its fourth argument and updates SceneObjects by
                            // reference.
                            List<ModelObject> backupPObj = new List<ModelObject>(SceneObjects);
                            if (LoadFile(strHistoryFile, ref SceneObjects, ref SceneCamera, true, false, false) == true)
                            {
                                // Every object in the merged list is selected, then every object
                                // from the pre-load copy is deselected and removed. If the copy
                                // held A, B and the merged list is A, B, C, D, only C and D stay
                                // selected.
                                foreach (ModelObject obj in SceneObjects)
                                {
                                    obj.Selected = true;
                                    SelectedObjects.Add(obj);
                                }
                                foreach (ModelObject objb in backupPObj)
                                {
                                    objb.Selected = false;
                                    SelectedObjects.Remove(objb);
                                }

                                // ApplyLoadedFile is given the new selection here rather than the
                                // whole scene.
                                ApplyLoadedFile(strHistoryFile, SelectedObjects);

                                SetViewButtonsState(false);

                                // Switch to Move Mode.
                                InfoBar.Mode = ModelingMode.eModelingMove;

                                // The merge pushes with false, so RecentItems.Edited is not reset
                                // to false.
                                PushHistoryState(false);
                            }
                        }

                        // Both branches fall through to one screen redraw.
                        RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);

                        // In restore mode a replace keeps only the file name part of the loaded
                        // path, and the path is not added to the recent history. Otherwise the
                        // full path is recorded through AppSettings.AddHistory.
                        if (m_blRestoreMode == true)
                        {
                            if (m_boMergeMode == false)
                            {
                                CurrentFileName = Path.GetFileName(CurrentFileName);
                            }
                        }
                        else 
                        {
                            AppSettings.AddHistory(strHistoryFile);
                        }

                        // Each side library panel that is open is closed; each is checked for null
                        // first, because the field may hold no panel.
                        if (m_UcLeftFolder3D != null && m_UcLeftFolder3D.IsVisible)
                        {
                            m_UcLeftFolder3D.Close();
                        }
                        if (m_UcLeftFill != null && m_UcLeftFill.IsVisible)
                        {
                            m_UcLeftFill.Close();
                        }
                        if (m_ucLeftShapeLibrary != null && m_ucLeftShapeLibrary.IsVisible)
                        {
                            m_ucLeftShapeLibrary.Close();
                        }
                        if (m_UcLeftFamilyLibrary != null && m_UcLeftFamilyLibrary.IsVisible)
                        {
                            m_UcLeftFamilyLibrary.Close();
                        }
                        if (wp_DownloadLibrary != null && wp_DownloadLibrary.IsVisible)
                        {
                            wp_DownloadLibrary.Close();
                        }

                        // Both mode flags are reset after a confirmed open, so a merge or restore
                        // applies to one message only. If the discard prompt was declined, they
                        // keep their values.
                        m_boMergeMode = false;
                        m_blRestoreMode = false;
                    }
                }

                m_RemoteCtrl.RemoteMessage.Text = "";
                timer_DigitalSignage.Enabled = true;
            }
        }

        /// <summary>
        /// Set MainWindow title
        /// </summary>
        /// <param name="strFilePath">file path of the current model</param>
        private void UpdateWindowTitle(string strFilePath)
        {
            string tiStr = "";
            // The title starts with the executable's file name without extension, plus a suffix
            // chosen by whether the process is 64-bit.
            string strExeName = Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
            if (Environment.Is64BitProcess)
            {
                tiStr = strExeName + EmbeddedStrings.MainTitle64();
            }
            else
            {
                tiStr = strExeName + EmbeddedStrings.MainTitle32();
            }


            // With a non-empty path, the file name without extension is placed between " - "
            // separators, with " *" added when RecentItems.Edited or isDocumentChanged is set. For
            // executable telvoVia, a file named plan and an edit, the title is telvoVia, the
            // suffix, then " - plan * - ".
            if (strFilePath.Length != 0)
            {
                tiStr += " - ";
                tiStr += Path.GetFileNameWithoutExtension(strFilePath);
                if (RecentItems.Edited == true || isDocumentChanged == true)
                {
                    tiStr += " *";
                }
                tiStr += " - ";
            }

            // Title is assigned only when the text differs, so repeated calls with unchanged state
            // do not set the property.
            if (Title != tiStr)
            {
                Title = tiStr;
            }
        }

        /// <summary>
        /// Load the readme text into the start panel
        /// </summary>
        private void LoadReadmeText()
        {
            // The path is the executable's folder joined to the embedded name by plain
            // concatenation, with no separator added here. If the file is missing, the start panel
            // text is left unchanged.
            string xmlFileName = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + EmbeddedStrings.ReadmeFileName();
            if (File.Exists(xmlFileName) == true)
            {
                // The whole file is read as text into the quick start box, then wrapping is
                // switched on.
                string str = new System.IO.StreamReader(new FileStream(xmlFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read)).ReadToEnd();
                m_quickStart.Text = str;

                m_quickStart.TextWrapping = System.Windows.TextWrapping.Wrap;
            }
        }

        /// <summary>
        /// UserInfomation 作成の内容を変更
        /// </summary>
        private void ShowUserInfo()
        {

            // All three fields start as the not-registered text. Only a registered App.ExeMode
            // replaces them: name and mail address come from LicenseInfo, and the key line shows a
            // registered message instead of the key itself.
            LicenseInfo cNLC = LicenseInfo.Instance;

            string strUsrName = Properties.Resources.lcnmianNotRegist;
            string strMailAddress = Properties.Resources.lcnmianNotRegist;
            string strLicenseKey = Properties.Resources.lcnmianNotRegist;

            App appCrnt = (System.Windows.Application.Current as App);
            if (appCrnt.ExeMode == App.ExecuteMode.eModeRegisted)
            {
                strUsrName = cNLC.UserName;
                strMailAddress = cNLC.MailAddress;
                strLicenseKey = Properties.Resources.mainSetUserInfoMsgRegistered;
            }

            // Three labelled lines, each ending with the embedded line break, replace the old
            // text: the first assignment overwrites it and the next two append.
            xUserNeme.Text = Properties.Resources.mainSetUserInfoUsrName + strUsrName + EmbeddedStrings.LineBreak();
            xUserNeme.Text += Properties.Resources.mainSetUserInfomailAdd + strMailAddress + EmbeddedStrings.LineBreak();
            xUserNeme.Text += Properties.Resources.mainSetUserInfolicenseKey + strLicenseKey + EmbeddedStrings.LineBreak();
        }

        /// <summary>
        /// AboutPanel 作成の内容を変更
        /// </summary>
        private void ShowSystemInfo()
        {
            //-----
            // バージョン情報：文字列
            //-----
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            // The label shows only the product major, minor and build parts, for example 2.1.5,
            // and leaves out the private part.
            lblVersion.Content = EmbeddedStrings.VersionLabel() + version.ProductMajorPart.ToString() + "." + version.ProductMinorPart.ToString() + "." + version.ProductBuildPart.ToString();



            //-----
            // AboutPanel システム情報：文字列
            //-----
            ManagementClass mc = new ManagementClass("Win32_Processor");
            // Each WMI Win32_Processor instance adds two entries to the list, its Name and its
            // CurrentClockSpeed.
            ManagementObjectCollection moc = mc.GetInstances();

            List<string> strSysInfoes = new List<string>();


            foreach (ManagementObject mo in moc)
            {
                strSysInfoes.Add(mo["Name"].ToString());
                strSysInfoes.Add(mo["CurrentClockSpeed"].ToString());
            }

            // The collection and the class are disposed once their values have been copied into
            // strings.
            moc.Dispose();
            mc.Dispose();

            // These OpenGL queries need a current context; InitializeRendering calls this method
            // after GlControl.MakeCurrent.
            strSysInfoes.Add(GL.GetString(StringName.Vendor));
            strSysInfoes.Add(GL.GetString(StringName.Version));
            strSysInfoes.Add(GL.GetString(StringName.Renderer));
            strSysInfoes.Add(GL.GetString(StringName.ShadingLanguageVersion));


            // 情報表示
            string strInfo = "";
            // With one processor instance the list reads: 0 name, 1 clock speed, 2 vendor, 3 GL
            // version, 4 renderer, 5 shading language version. The first two go into xSysInfo,
            // with the clock speed shown under the version label, and the other four go into
            // xSysInfo2.
            strInfo = strSysInfoes[0] + EmbeddedStrings.LineBreak();
            strInfo += Properties.Resources.mainSetSysInfoVersion + strSysInfoes[1] + EmbeddedStrings.LineBreak();

            xSysInfo.Text = strInfo;
            strInfo = Properties.Resources.mainSetSysInfoVendor + strSysInfoes[2] + EmbeddedStrings.LineBreak();
            strInfo += Properties.Resources.mainSetSysInfoVersion + strSysInfoes[3] + EmbeddedStrings.LineBreak();
            strInfo += Properties.Resources.mainSetSysInfoRenderer + strSysInfoes[4] + EmbeddedStrings.LineBreak();
            strInfo += Properties.Resources.mainSetSysInfoShdLngVer + strSysInfoes[5];
            xSysInfo2.Text = strInfo;
        }

        /// <summary>
        /// Set after Creating or Editing Project files
        /// </summary>
        /// <param name="blGraph2xs">3D model update flag</param>
        private void PushHistoryState(bool blGraph2xs)
        {
            // Undo,Redo 対応
            RecentItems.Push(SceneObjects, SelectedObjects);

            // Passing true marks the pushed state as unedited; false leaves RecentItems.Edited
            // untouched here.
            if (blGraph2xs == true)
            {
                RecentItems.Edited = false;
            }

            UpdateWindowTitle(CurrentFileName);

            RefreshLayerTextColors();

            // Undo is enabled and redo disabled after every push.
            ribbon_undo.IsEnabled = true;
            ribbon_redo.IsEnabled = false;

            // m_SaveDelay is shared with OnSceneEdited. Each call below 10 increments it, and the
            // call that finds it at 10 writes the auto backup and resets it to 0. Starting from 0,
            // the eleventh combined call saves.
            if (m_SaveDelay >= 10)
            {
                SaveAutoBackup(m_strNowModelFilename);
                m_SaveDelay = 0;
            }
            else
            {
                m_SaveDelay++;
            }
        }

        /// <summary>
        /// Mark the scene as edited
        /// </summary>
        private void OnSceneEdited()
        {
            // The document is marked as changed without pushing an undo state, so
            // UpdateWindowTitle adds the " *" mark.
            isDocumentChanged = true;

            UpdateWindowTitle(CurrentFileName);

            RefreshLayerTextColors();

            // This uses the same backup counter as PushHistoryState, so edits and history pushes
            // together count towards the eleventh-call backup.
            if (m_SaveDelay >= 10)
            {
                SaveAutoBackup(m_strNowModelFilename);
                m_SaveDelay = 0;
            }
            else
            {
                m_SaveDelay++;
            }
        }

        /// <summary>
        /// Infomation	Initialize FolderPanel
        /// </summary>
        private void InitializeDefaultLayer()
        {
            // The list is rebuilt with exactly one layer, named from a format string and the
            // default layer number.
            LayerListBox.Items.Clear();

            LayerListItem lli = new LayerListItem();
            lli.LayerText = string.Format(Properties.Resources.mainbtnAddFldrFldrName, EmbeddedStrings.DefaultLayerNumber());


            // ColorBrushIndex and the layer colour both start at brush 0.
            ColorBrushIndex = 0;
            lli.LayerColor = ColorBrushes[ColorBrushIndex];

            LayerListBox.Items.Clear();
            LayerListBox.Items.Add(lli);

            // The item events are wired here; any other layer added to the list needs the same
            // handlers for its visibility, lock, rename, view and colour events to have any
            // effect.
            lli.CheckedChanged += new EventHandler<System.EventArgs>(OnLayerCheckedChanged);
            lli.LockedChanged += new EventHandler<EventArgs>(OnLayerLockedChanged);
            lli.ViewClick += new EventHandler<EventArgs>(OnLayerViewClicked);

            // NameChanging is handled by ValidateLayerName, which can reject the name, and
            // NameChanged by OnLayerNameChanged.
            lli.NameChanging += new EventHandler<EventLayerTextArgs>(ValidateLayerName);
            lli.NameChanged += new System.EventHandler<System.EventArgs>(OnLayerNameChanged);
            lli.LayerClick += new EventHandler<MouseButtonEventArgs>(OnLayerItemEvent);
            lli.FontWeight = System.Windows.FontWeights.Bold;

            lli.ColorSelectionChanged += new EventHandler<SelectionChangedEventArgs>(OnLineColorGallerySelectionChanged);
            lli.ColorGallaryClick += new EventHandler<RoutedEventArgs>(OnLayerFolderColorClick);

            // Custom Event
            lli.DropDownOpened += new EventHandler<EventArgs>(OnLayerItemEvent);

            // The first item is selected before SelectionChanged is subscribed, so
            // OnLayerSelectionChanged does not run for this initial selection.
            LayerListBox.SelectedIndex = 0;
            LayerListBox.ScrollIntoView(LayerListBox.SelectedItem);
            DefaultComboFill();
            LayerListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(OnLayerSelectionChanged);

            // A single layer cannot move up or down, and the delete button is disabled too.
            m_btnFolderUp.IsEnabled = false;
            m_btnFolderDown.IsEnabled = false;
            m_btnFolderDelete.IsEnabled = false;

            // The assist shape combo gets one entry that mirrors this layer: its text as content
            // and its LayerID as tag.
            System.Windows.Controls.ComboBoxItem cbi = new System.Windows.Controls.ComboBoxItem();
            cbi.Content = lli.LayerText;
            cbi.Tag = lli.LayerID;

            m_cmbAssistShape.Items.Clear();
            m_cmbAssistShape.Items.Add(cbi);
            m_cmbAssistShape.SelectedIndex = 0;
            // No layer has a camera yet, so the camera groups are disabled and the camera button
            // starts in add mode.
            m_grpCameraView.IsEnabled = false;
            m_grpCameraMove.IsEnabled = false;
            m_grpCountAdjust.IsEnabled = false;
            m_grpCameraProjection.IsEnabled = false;
            SetCameraButtonState(true);
        }

        /// <summary>
        /// ObjeziPanel 初期表示設定
        /// </summary>
        /// <param name="standardManager">standard shape data</param>
        public void InitializeObjectGallary(_2xStandardManager standardManager)
        {
            ObjectGallery.Initialize(this, standardManager);
        }

        /// <summary>
        /// Set Printer Information
        /// </summary>
        private void PopulatePrinterList()
        {
            // i counts printers in enumeration order, and no keeps the index of the one whose name
            // matches PrintDoc's printer. If none matches, index 0 is selected; with printers A,
            // B, C and B current, no is 1.
            int i = 0;
            int no = 0;
            try
            {
                // With no installed printers, the combo box is left as it was.
                if (PrinterSettings.InstalledPrinters.Count > 0)
                {
                    m_cmbPrinters.Items.Clear();

                    string strPrinterName = PrintDoc.PrinterSettings.PrinterName;
                    foreach (string strPort in PrinterSettings.InstalledPrinters)
                    {
                        // Each printer is shown as a grid 40 units high holding a vertically
                        // centred text block with its name.
                        System.Windows.Controls.Grid grd = new System.Windows.Controls.Grid();
                        grd.Height = 40;

                        System.Windows.Controls.TextBlock txt = new System.Windows.Controls.TextBlock();
                        txt.Text = strPort;
                        txt.Margin = new Thickness(5);
                        txt.VerticalAlignment = VerticalAlignment.Center;
                        grd.Children.Add(txt);
                        m_cmbPrinters.Items.Add(grd);

                        if (strPort == strPrinterName)
                        {
                            no = i;
                        }
                        i++;
                    }
                    m_cmbPrinters.SelectedIndex = no;
                    // Orientation index 0 sets landscape; any other index sets portrait.
                    PrintDoc.DefaultPageSettings.Landscape = (OrientationComboBox.SelectedIndex != 0) ? false : true;
                }
            }
            catch
            {
                // Any exception while listing replaces the list with one not-installed entry,
                // disables the page width, height and paper size controls, and hides the width and
                // height grids.
                m_cmbPrinters.Items.Clear();
                m_cmbPrinters.Items.Add(Properties.Resources.mainBksPrinteItemNotInstall);
                m_nudPageWidth.IsEnabled = false;
                m_nudPageHeight.IsEnabled = false;
                m_cmbPaperSize.IsEnabled = false;
                m_grdPageWidth.Visibility = System.Windows.Visibility.Hidden;
                m_grdPageHeight.Visibility = System.Windows.Visibility.Hidden;
                m_cmbPrinters.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Layer list 選択範囲変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLayerSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The same refresh also runs directly from OnLayerViewClicked.
            RefreshLayerSelection();
        }


        /// <summary>
        /// Update the controls for the selected layer
        /// </summary>
        private void RefreshLayerSelection()
        {
            // Without a selected layer nothing is updated.
            LayerListItem lli = (LayerListItem)LayerListBox.SelectedItem;
            if (lli == null)
            {
                return;
            }

            // The selected layer is drawn bold and every other layer in normal weight; list
            // entries that are not LayerListItem are skipped.
            foreach (UIElement ui in LayerListBox.Items)
            {
                LayerListItem lli2 = ui as LayerListItem;
                if (lli2 != null)
                {
                    if (lli2.Equals(lli) == false)
                    {
                        lli2.FontWeight = System.Windows.FontWeights.Normal;
                    }
                    else
                    {
                        lli2.FontWeight = System.Windows.FontWeights.Bold;
                    }
                }
            }

            // Move up is disabled on the first layer and move down on the last, so with one layer
            // both are disabled.
            if (LayerListBox.SelectedIndex == 0)
            {
                m_btnFolderUp.IsEnabled = false;
            }
            else
            {
                m_btnFolderUp.IsEnabled = true;
            }

            if (LayerListBox.SelectedIndex == LayerListBox.Items.Count - 1)
            {
                m_btnFolderDown.IsEnabled = false;
            }
            else
            {
                m_btnFolderDown.IsEnabled = true;
            }

            // The camera button goes to add mode when the layer has no stored camera, and to
            // delete mode when it has one.
            if (lli.Camera == null)
            {
                SetCameraButtonState(true);
            }
            else
            {
                SetCameraButtonState(false);
            }

            // A locked or hidden layer disables the editing tools, unchecks both toggle tools,
            // clears every object's selection flag and redraws. A visible, unlocked layer
            // re-enables the same tools without touching the selection.
            if (lli.IsLocked == true || lli.IsLayerVisible == false)
            {
                m_tgbtnFilter.IsEnabled = false;
                m_TgbtnWatermark.IsEnabled = false;
                m_TgbtnFigureMove.IsEnabled = false;
                SetHistoryItemsEnabled(false);

                ToggleButtonOne.IsEnabled = false;
                ToggleButtonTwo.IsEnabled = false;
                m_TgbtFigureMove2.IsEnabled = false;
                m_TgbteyeDropper.IsEnabled = false;
                m_TgbSelect.IsEnabled = false;

                // The modelling tab is selected only while the left screen panel is visible.
                if (m_bdrLeftScreen.Visibility == System.Windows.Visibility.Visible)
                {
                    // ModelingSetting
                    m_tabModelingSetting.IsSelected = true;
                }
                ToggleButtonOne.IsChecked = false;
                ToggleButtonTwo.IsChecked = false;

                // clear selections
                foreach (ModelObject obj in SceneObjects)
                {
                    obj.Selected = false;
                }
                SelectedObjects.Clear();

                RefreshSelectionPanel();
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            }
            else
            {
                m_tgbtnFilter.IsEnabled = true;
                m_TgbtnWatermark.IsEnabled = true;
                m_TgbtnFigureMove.IsEnabled = true;
                SetHistoryItemsEnabled(true);

                ToggleButtonOne.IsEnabled = true;
                ToggleButtonTwo.IsEnabled = true;
                m_TgbtFigureMove2.IsEnabled = true;
                m_TgbteyeDropper.IsEnabled = true;
                m_TgbSelect.IsEnabled = true;
            }
        }

        /// <summary>
        /// LayerVisibilityChanged 変更時は選択解除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLayerCheckedChanged(object sender, System.EventArgs e)
        {
            // clear selections
            foreach (ModelObject i in SceneObjects)
            {
                // Any visibility change clears every object's selection flag and the selection
                // list before the repaint.
                i.Selected = false;
            }
            SelectedObjects.Clear();
            RefreshSelectionPanel();

            // GlWindow_Paint is called directly, with null event args.
            GlWindow_Paint(sender, null);

            LayerListItem lliChecked = sender as LayerListItem;
            LayerListItem lliSelected = LayerListBox.SelectedItem as LayerListItem;

            // Lock状態変更による編集モード切り替え
            if (lliChecked == lliSelected)
            {
                // The tools change only when the toggled layer is the selected one; toggling
                // another layer leaves them as they are. The extra redraw happens only on the
                // disabling branch.
                if (lliChecked.IsLocked == true || lliChecked.IsLayerVisible == false)
                {
                    m_tgbtnFilter.IsEnabled = false;
                    m_TgbtnWatermark.IsEnabled = false;
                    m_TgbtnFigureMove.IsEnabled = false;
                    SetHistoryItemsEnabled(false);

                    ToggleButtonOne.IsEnabled = false;
                    ToggleButtonTwo.IsEnabled = false;
                    m_TgbtFigureMove2.IsEnabled = false;
                    m_TgbteyeDropper.IsEnabled = false;
                    m_TgbSelect.IsEnabled = false;

                    if (m_bdrLeftScreen.Visibility == System.Windows.Visibility.Visible)
                    {
                        // ModelingSetting
                        m_tabModelingSetting.IsSelected = true;
                    }
                    ToggleButtonOne.IsChecked = false;
                    ToggleButtonTwo.IsChecked = false;

                    // Render Screen
                    RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                }
                else
                {
                    m_tgbtnFilter.IsEnabled = true;
                    m_TgbtnWatermark.IsEnabled = true;
                    m_TgbtnFigureMove.IsEnabled = true;
                    SetHistoryItemsEnabled(true);

                    ToggleButtonOne.IsEnabled = true;
                    ToggleButtonTwo.IsEnabled = true;
                    m_TgbtFigureMove2.IsEnabled = true;
                    m_TgbteyeDropper.IsEnabled = true;
                    m_TgbSelect.IsEnabled = true;
                }
            }

            // This counts as a scene edit, which updates the title mark and advances the backup
            // counter.
            OnSceneEdited();
        }

        /// <summary>
        /// LockChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLayerLockedChanged(object sender, System.EventArgs e)
        {
            // SelectLayerFromVisual runs with the sender before the selection is cleared and the
            // tool state is checked.
            SelectLayerFromVisual(sender);

            // clear selections
            foreach (ModelObject i in SceneObjects)
            {
                i.Selected = false;
            }
            SelectedObjects.Clear();
            RefreshSelectionPanel();

            LayerListItem lliChecked = sender as LayerListItem;
            LayerListItem lliSelected = LayerListBox.SelectedItem as LayerListItem;
            // This switches tools the same way as a visibility change, and only when the sender is
            // the selected layer.
            if (lliChecked == lliSelected)
            {
                if (lliChecked.IsLocked == true || lliChecked.IsLayerVisible == false)
                {
                    m_tgbtnFilter.IsEnabled = false;
                    m_TgbtnWatermark.IsEnabled = false;
                    m_TgbtnFigureMove.IsEnabled = false;
                    SetHistoryItemsEnabled(false);

                    ToggleButtonOne.IsEnabled = false;
                    ToggleButtonTwo.IsEnabled = false;
                    m_TgbtFigureMove2.IsEnabled = false;
                    m_TgbteyeDropper.IsEnabled = false;
                    m_TgbSelect.IsEnabled = false;

                    if (m_bdrLeftScreen.Visibility == System.Windows.Visibility.Visible)
                    {
                        // ModelingSetting
                        m_tabModelingSetting.IsSelected = true;
                    }
                    ToggleButtonOne.IsChecked = false;
                    ToggleButtonTwo.IsChecked = false;
                }
                else
                {
                    m_tgbtnFilter.IsEnabled = true;
                    m_TgbtnWatermark.IsEnabled = true;
                    m_TgbtnFigureMove.IsEnabled = true;
                    SetHistoryItemsEnabled(true);

                    ToggleButtonOne.IsEnabled = true;
                    ToggleButtonTwo.IsEnabled = true;
                    m_TgbtFigureMove2.IsEnabled = true;
                    m_TgbteyeDropper.IsEnabled = true;
                    m_TgbSelect.IsEnabled = true;
                }
            }

            // Update ColorCode
            DefaultComboFill();

            // clear AssistShape
            m_cmbAssistShape.SelectedIndex = -1;

            // Render Screen
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);

            // Every lock change counts as an edit after the redraw.
            OnSceneEdited();
        }

        /// <summary>
        /// Check the new layer name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateLayerName(object sender, EventLayerTextArgs e)
        {
            // The new name is trimmed before any check, so a name of only spaces counts as empty.
            LayerListItem lliCurser = sender as LayerListItem;
            string strNewName = e.Text.Trim();

            // null name
            if (strNewName == "")
            {
                // A rejection sets e.Enabled to false and returns without marking the document
                // edited.
                MessageBox.Show(Properties.Resources.mainmsgFldrNameEmpty, Properties.Resources.mainmsgTtlFldrCheck, MessageBoxButton.OK, MessageBoxImage.Hand);
                e.Enabled = false;
                return;
            }
            // duplicate name
            foreach (UIElement ui in LayerListBox.Items)
            {
                // Names are compared with ==, an exact, case-sensitive match against every other
                // layer. The item being renamed is skipped, so keeping its own name is allowed.
                // With layers A and B, renaming B to "A " trims to A and is rejected.
                LayerListItem lli = ui as LayerListItem;
                if (lli != null)
                {
                    if (lli != lliCurser)
                    {
                        if (lli.LayerText == strNewName)
                        {
                            MessageBox.Show(Properties.Resources.mainmsgFldrNameDuplicate, Properties.Resources.mainmsgTtlFldrCheck, MessageBoxButton.OK, MessageBoxImage.Hand);
                            e.Enabled = false;
                            return;
                        }
                    }
                }
            }

            // An accepted name counts as an edit only when it differs from the layer's current
            // text.
            if (strNewName != lliCurser.LayerText)
            {
                OnSceneEdited();
            }
        }

        /// <summary>
        /// Layer name changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLayerNameChanged(object sender, System.EventArgs e)
        {
            // The renamed layer becomes the selection and is scrolled into view before
            // DefaultComboFill runs.
            LayerListBox.SelectedItem = sender;
            LayerListBox.ScrollIntoView(LayerListBox.SelectedItem);
            DefaultComboFill();
        }


        /// <summary>
        /// Change Add/Remove Camera Data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleLayerCamera(object sender, RoutedEventArgs e)
        {
            // Without a selected layer nothing happens.
            LayerListItem lli = LayerListBox.SelectedItem as LayerListItem;
            if (lli == null)
            {
                return;
            }
            // Add or delete is chosen by reading back the tooltip title, which
            // SetCameraButtonState sets, so that title is what records the current mode.
            if (((Fluent.ScreenTip)m_tgbtnCameraSave.ToolTip).Title == Properties.Resources.mainsPnlFldrTtipTtlCameraAdd)
            {
                //Add Camera Data!!
                SceneCamera new3Dwc = new SceneCamera(SceneCamera);

                // In real print frame mode, the copied camera is sized from paperSize and the
                // selected orientation and page layout indexes.
                if (new3Dwc.RealPrintFrameMode == true)
                {
                    new3Dwc.SetRealSize(paperSize, OrientationComboBox.SelectedIndex, PageLayoutComboBox.SelectedIndex);
                }

                SoundPlayer2.Play(SoundType.SoundTypeCamera);

                // The layer keeps the new camera instance rather than SceneCamera itself, and
                // SetVisibleLayer is then called with the list.
                lli.Camera = new3Dwc;

                lli.SetVisibleLayer(LayerListBox);

                SetCameraButtonState(false);

                // Storing a camera on one layer is enough to enable all four camera groups.
                m_grpCameraView.IsEnabled = true;
                m_grpCameraMove.IsEnabled = true;
                m_grpCountAdjust.IsEnabled = true;
                m_grpCameraProjection.IsEnabled = true;
            }
            else
            {
                //Delete Camera Data!!
                SoundPlayer2.Play(SoundType.SoundTypeDelete);

                lli.Camera = null;
                SetCameraButtonState(true);

                // After this layer's camera is removed, the groups stay enabled only if some other
                // layer still holds a camera. If layers 1 and 3 had cameras, deleting 3's keeps
                // them enabled; once both are gone they are disabled.
                bool enable = false;
                foreach (UIElement ui in LayerListBox.Items)
                {
                    LayerListItem lli2 = ui as LayerListItem;
                    if (lli2 != null && lli2.Camera != null)
                    {
                        enable = true;
                        break;
                    }
                }
                m_grpCameraView.IsEnabled = enable;
                m_grpCameraMove.IsEnabled = enable;
                m_grpCountAdjust.IsEnabled = enable;
                m_grpCameraProjection.IsEnabled = enable;
            }

            OnSceneEdited();
        }


        /// <summary>
        /// Change Add/Remove Camera Data ToolTips
        ///	</summary>
        /// <param name="True">Add mode</param>
        private void SetCameraButtonState(bool True)
        {
            // true selects the add icon and add tooltip text, and false the delete icon and text.
            // ToggleLayerCamera reads this title back to decide what a click does.
            string icon1 = EmbeddedStrings.CameraAddIcon();
            string icon2 = EmbeddedStrings.CameraDeleteIcon();
            Fluent.ScreenTip stp = (Fluent.ScreenTip)m_tgbtnCameraSave.ToolTip;

            if (True == true)
            {
                m_tgbtnCameraSave.Icon = icon1;
                stp.Title = Properties.Resources.mainsPnlFldrTtipTtlCameraAdd;
                stp.Text = Properties.Resources.mainsPnlFldrTtipTxtCameraAdd;
            }
            else
            {
                m_tgbtnCameraSave.Icon = icon2;
                stp.Title = Properties.Resources.mainsPnlFldrTtipTtlCameraDel;
                stp.Text = Properties.Resources.mainsPnlFldrTtipTxtCameraDel;
            }
        }

        /// <summary>
        /// Layerlist.TextBlock 選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLayerViewClicked(object sender, System.EventArgs e)
        {
            // The clicked layer becomes the selection in every case; the view jump below happens
            // only when the layer holds a camera.
            LayerListBox.SelectedItem = sender;
            LayerListBox.ScrollIntoView(LayerListBox.SelectedItem);

            LayerListItem lli = sender as LayerListItem;
            if (lli != null && lli.Camera != null)
            {
                //Set Visible Graph2x, and set facecolors
                lli.ResetVisibleLayer(LayerListBox);

                SoundPlayer2.Play(SoundType.SoundTypeJump);
                // RestoreViewMode gets, by ref, a new SceneCamera built from the stored one rather
                // than the layer's own instance.
                SceneCamera new3Dwc = new SceneCamera(lli.Camera);

                //Set Watermark Button Value
                SetLayerColorMode(new3Dwc.LayerColorMode);

                // The spot colour controls follow the stored camera's view mode and are enabled
                // only for top or bottom.
                bool enable = new3Dwc.viewMode == ViewMode.eViewTop || new3Dwc.viewMode == ViewMode.eViewBottom;
                m_grdSpotColorPanel.IsEnabled = enable;
                m_dpdSpotColor.IsEnabled = enable;
                m_grdSpotColorPanel2.IsEnabled = enable;
                m_dpdSpotColor2.IsEnabled = enable;

                //Set 3D camera
                RestoreViewMode(ref new3Dwc, false);

                // Set Spot Color No
                UpdateSpotColorNumber(new3Dwc);
            }
            // The redraw and RefreshLayerSelection run for any clicked layer, with or without a
            // camera.
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);

            RefreshLayerSelection();
        }

        /// <summary>
        /// MainWindow Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {

            // The DPI scale is read once the window has loaded and is passed to each overlay
            // renderer before UpdateLayoutScale runs.
            m_dpiScale = AppUtility.GetDpiScaleFactor(this);

            // Set DPI Scale
            AutoPlayer.SetDpiScale(m_dpiScale);
            TextureRenderer.SetDpiScale(m_dpiScale);
            BalloonOverlay.SetDpiScale(m_dpiScale);
            AutoPlayer.SetDpiScale(m_dpiScale);
            iconDOF.SetDpiScale(m_dpiScale);
            UpdateLayoutScale();

            // The splash window is given this window as owner when the current application is an
            // App.
            App appCrnt = (System.Windows.Application.Current as App);
            if (appCrnt != null)
            {
                appCrnt.Splash.Owner = this;
            }
        }

        /// <summary>
        /// Window Closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfirmWindowClose(object sender, CancelEventArgs e)
        {
            // Closing is cancelled if the discard prompt returns false. ConfirmExit is asked only
            // after that passes, and false from it also cancels.
            if (ConfirmDiscardChanges() == false)
            {
                e.Cancel = true;
                return;
            }
            if (ConfirmExit() == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// save window positions and release resources
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveWindowSettings(object sender, EventArgs e)
        {
            //save window positions
            if (m_bdrLayersPanel.IsExpanded && !m_bdrViewpoint.IsSelected && !m_bdrViewpoint.IsSelected)
            {
                // Each panel width is read from its MainGrid column only while that panel is
                // shown: side panel column 6, 3D panel column 0, standard panel column 2.
                // Otherwise the last remembered width is saved.
                AppSettings.SidePanelWidth = MainGrid.ColumnDefinitions[6].Width.Value;
            }
            if (m_bdrViewpoint.IsSelected)
            {
                rbt_panel_3D_width = MainGrid.ColumnDefinitions[0].Width.Value;
            }
            if (tabMain_Object.IsSelected)
            {
                standard_panel_width = MainGrid.ColumnDefinitions[2].Width.Value;
            }

            AppSettings.LayoutPanelWidth = rbt_panel_3D_width;
            AppSettings.StandardPanelWidth = standard_panel_width;

            // Expander states are saved, and the folder height is read from row 4 of the folder
            // grid only while that expander is open.
            AppSettings.ExpanderNumExpanded = m_exdDigit.IsExpanded;
            AppSettings.ExpanderDimExpanded = m_exdDimension.IsExpanded;
            AppSettings.ExpanderScrewExpanded = m_exdScrew.IsExpanded;
            AppSettings.ExpanderPictureExpanded = m_exdPhoto.IsExpanded;
            AppSettings.ExpanderFolderExpanded = m_exdFolder.IsExpanded;

            if (m_exdFolder.IsExpanded)
            {
                AppSettings.ExpanderFolderHeight =
                    this.m_grdFolderGrid.RowDefinitions[4].Height.Value;
            }

            // Checkbox and toggle states are copied straight into the settings.
            AppSettings.SceneShadowEnabled = ShadowCheckBox.IsChecked.Value;
            AppSettings.SceneFloorEnabled = FloorCheckBox.IsChecked.Value;
            AppSettings.SceneOutlineEnabled = OutlineCheckBox.IsChecked.Value;
            AppSettings.EffectSound = SoundCheckBox.IsChecked.Value;
            AppSettings.AutoSnap = tglbtn_auto_snap.IsChecked.Value;
            AppSettings.LightFollow = m_btnLightFollow.IsChecked.Value;
            AppSettings.Balloon = BalloonCheckBox.IsChecked.Value;
            AppSettings.StumpMenu = TextureCheckBox.IsChecked.Value;
            // Projection
            int nIndex = SecondComboBox.SelectedIndex;
            // SecondComboBox indexes 0, 1 and 2 map to weak, medium and strong perspective; any
            // other index leaves the saved value unchanged.
            switch (nIndex)
            {
                case 0: AppSettings.Perspective = PersMode.e_PersWeak; break;
                case 1: AppSettings.Perspective = PersMode.e_PersMedium; break;
                case 2: AppSettings.Perspective = PersMode.e_PersStrong; break;
                default:
                    break;
            }

            // Size and position are recorded only in the normal state, so the saved bounds are
            // those of the last normal window.
            if (WindowState != System.Windows.WindowState.Maximized && WindowState != System.Windows.WindowState.Minimized)
            {
                AppSettings.FormHeight = (int)Height;
                AppSettings.FormWidth = (int)Width;
                AppSettings.FormLeft = (int)Left;
                AppSettings.FormTop = (int)Top;
            }
            // WPF WindowState values are Normal 0, Minimized 1 and Maximized 2. A minimized window
            // is saved as normal, so InitializeRendering does not restore it minimized.
            AppSettings.WindowState = (int)WindowState;
            if (AppSettings.WindowState == 1)
            {
                AppSettings.WindowState = 0;
            }

            App appCrnt = (System.Windows.Application.Current as App);
            // The running App's culture name is saved too, and SaveToXmlFile then writes all of
            // these values.
            AppSettings.Culture = appCrnt.curCulture.Name;

            AppSettings.SaveToXmlFile();

            // release OpenGL resources
            ReleaseDC(((Control)GlControl).Handle, m_nhDC);
            // The textures in glTexId and m_glTexId2 are deleted, after the device context is
            // released, and the render buffer is disposed.
            for (int cnt = 0; cnt < 4; cnt++)
            {
                GL.DeleteTexture(glTexId[cnt]);
            }
            GL.DeleteTexture(m_glTexId2);
            m_renderBuffer.Dispose();

            // The hotkey monitors are disposed only when IsLicensed is true.
            if (IsLicensed)
            {
                foreach (HotKeyMonitoring monitor in m_HotkeyWindows)
                {
                    monitor.Dispose();
                }
            }

            // The working model file at m_strNowModelFilename is deleted on exit if it exists.
            if (File.Exists(m_strNowModelFilename))
            {
                File.Delete(m_strNowModelFilename);
            }

            if (m_RemoteCtrl != null)
            {
                m_RemoteCtrl = null;
            }
        }

        /// <summary>
        /// Initialize OpenGL rendering
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitializeRendering(object sender, System.EventArgs e)
        {
            try
            {
                // m_blReady is set first; OnRemoteMessageReceived ignores messages until it is
                // true.
                m_blReady = true;

                // The GDI device context of the WinForms GL control is kept in m_nhDC and passed
                // to the alphabet, icon, player, background and texture renderers below;
                // SaveWindowSettings releases it.
                m_nhDC = GetDC(((Control)GlControl).Handle);

                // Alphabet initialize from hDC
                m_civAlphabets.hDC = m_nhDC;
                m_civAlphabets.GenarateFontAlphabet(EmbeddedStrings.AlphabetFontName(), 20, 500);

                //3DGL initialize
                GL.Enable(EnableCap.StencilTest);
                // The stencil test is turned on with a clear value of 0, and a write mask of -1
                // makes every stencil bit writable.
                GL.ClearStencil(0x00);
                GL.StencilMask(-1);

                // OpenGL Panel Control
                GlControl.MakeCurrent();
                // The clear colour matches the control's WinForms BackColor.
                GL.ClearColor(((Control)GlControl).BackColor);

                // Load Texture
                for (int cnt = 0; cnt < 5; cnt++)
                {
                    // Each of five texture files, taken by index from TextureCatalog.texFiles in
                    // the texture folder, is uploaded into a newly generated GL texture name.
                    glTexId[cnt] = GL.GenTexture();
                    GL.BindTexture(TextureTarget.Texture2D, glTexId[cnt]);

                    Bitmap bitmap = new Bitmap(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + EmbeddedStrings.TextureFolder() + TextureCatalog.texFiles[cnt]);
                    // Rotate180FlipX flips the image vertically, which matches OpenGL's
                    // bottom-left texture origin.
                    bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
                    // Format32bppArgb stores each pixel in memory as bytes B, G, R, A, which is
                    // why the upload uses Bgra with unsigned bytes.
                    BitmapData bitdata = bitmap.LockBits(
                        new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height),
                        ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                    GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, bitdata.Width, bitdata.Height, 0,
                        OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, bitdata.Scan0);
                    // A linear minification filter replaces the default mipmap filter, under which
                    // a texture holding only level 0 would be incomplete.
                    GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
                    bitmap.Dispose();
                }

                InfoBar.LoadTexture();

                // ガイドモデル
                icons.SetHDC(m_nhDC);

                AutoPlayer.SetHDC(m_nhDC);

                // 背景
                iconDOF.SetTexture(m_nhDC, AppSettings.SceneBackgroundMode);

                //	Initialize For Model Speech Balloon
                BalloonOverlay.LoadTexture();
                BalloonOverlay.DrawType = BalloonType.typeNone;
                BalloonOverlay.InputWindowSetting(this, GlControl);

                TextureRenderer.SetHDC(m_nhDC);
                TextureRenderer.LoadTexture();

                // 背景グリッド、ガイドグリッド
                trim.LoadTexture();


                // The view controls, system info and user info are set up only after the GL
                // context and textures exist.
                InitializeViewControls();

                ShowSystemInfo();
                ShowUserInfo();

                // The map timer is started unless the App is in debug mode.
                if (!((System.Windows.Application.Current as App).DebugMode))
                {
                    timer_map3D.Enabled = true;
                }

                // MainWindow State
                this.WindowState = (System.Windows.WindowState)AppSettings.WindowState;
                // Setup is done: the window disabled in the constructor takes input again.
                IsEnabled = true;
            }
            catch (Exception ex)
            {
                // A failure is logged with its full text wrapped in a new Exception, then rethrown
                // unchanged.
                AppLogger.GetInstance().WriteException(new Exception(ex.ToString()));
                throw;
            }

        }

        /// <summary>
        /// Clear hover state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetHoverState(object sender, System.EventArgs e)
        {
            // The texture overlay is hidden, every object's Hot flag cleared, HoverCount and
            // HoverObject reset, and the scene redrawn, so no hover highlight remains.
            TextureRenderer.IsVisibled = false;

            foreach (ModelObject i in SceneObjects)
            {
                i.Hot = false;
            }

            HoverCount = 0;
            HoverObject = null;

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }
    }
}
