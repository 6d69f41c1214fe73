/*
 * Builds the editor's main window and the periodic animations that run inside it. The constructor
 * runs with the window disabled. It creates the camera, overlay, print, history and color-gallery
 * objects, wires the OpenTK GL control's input events, and creates a set of WinForms timers,
 * mostly stopped. It then restores window geometry, panel widths and toggle states from the XML
 * settings and applies product-version and limit-mode restrictions. Any exception is logged and
 * rethrown. The tick handlers below advance shared fields each tick and re-render the scene: the
 * camera spin, the auto-play countdown that walks the layers that hold cameras, the texture-menu
 * fade and the press-and-hold hot button.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Diy3D.ViewModels;
using Manipulation;
using Point = System.Drawing.Point;
using Timer = System.Windows.Forms.Timer;

namespace telvoVia;

/// <summary>
///     Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow
{
    /// <summary>
    /// Statement order matters here: named XAML controls can only be touched after
    /// InitializeComponent, settings are read only after AppSettings.LoadFromXmlFile, and the GL
    /// control's Load event, which runs InitializeRendering, fires only once the control is hosted.
    /// </summary>
    public MainWindow()
    {
        ListHistoryManagedByMatListPane = new List<HistoryMatListItems>();
        line_distance = 999999f;
        stip_move_distance = 999999f;
        // Unique IDs start at 1, so the first NextUniqueId call returns 1.
        idcount = 1;
        storyboard = new Storyboard();
        // Reuses OpenTK's default color format, depth, accumulator, buffer count and stereo
        // setting, but asks for an 8-bit stencil buffer and 8 samples.
        mode = new OpenTK.Graphics.GraphicsMode(OpenTK.Graphics.GraphicsMode.Default.ColorFormat,
            OpenTK.Graphics.GraphicsMode.Default.Depth, 8, 8, OpenTK.Graphics.GraphicsMode.Default.AccumulatorFormat,
            OpenTK.Graphics.GraphicsMode.Default.Buffers, OpenTK.Graphics.GraphicsMode.Default.Stereo);
        try
        {
            // Keeps the window disabled while setup runs; InitializeRendering, the last of it,
            // turns IsEnabled back on.
            IsEnabled = false;
            // Making this the application's main window, together with OnMainWindowClose, means
            // closing this window shuts the whole application down.
            Application.Current.MainWindow = this;
            Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;
            var app = Application.Current as App;
            // Any execute mode other than eModeRegisted counts as unregistered.
            isUnregistered = app.ExeMode != App.ExecuteMode.eModeRegisted;
            // Echoes Debug output to the console as well.
            Debug.Listeners.Add(new TextWriterTraceListener(Console.Out));
            // Placeholder panel widths; the saved settings overwrite all three further down,
            // before the grid columns are sized.
            SavedSidePanelWidth = 330;
            rbt_panel_3D_width = 1000;
            standard_panel_width = 360;
            InitializeComponent();
            if (app != null)
            {
                // IsLicensed takes the app's LimitMode; when it is true, the block near the end
                // disables many editing commands and registers the print-screen hotkeys.
                IsLicensed = app.LimitMode;
                allLimitMode = app.AllLimitMode;
            }

            // In debug mode the splash screen is closed here rather than left open.
            if (app.DebugMode)
            {
                if (app != null && app.Splash != null)
                {
                    app.Splash.Close();
                }
            }

            UpdateToolTipDisableReasons();
            // Ribbon strings follow the culture the application selected.
            Fluent.Ribbon.Localization.Culture = new CultureInfo(app.curCulture.Name);
            SceneCamera = new SceneCamera();
            s_Camera2D = new SceneCamera();
            stvMouseOperation = new VertexLabels();
            dim2DLines = new SnapLineMarker();
            dim90AngleLines = new SnapPointMarker();
            icons = new NavigationOverlay();
            iconDOF = new MakerLinkOverlay();
            AppSettings = _2xSettings.Instance;
            StandardManager = new _2xStandardManager();
            SceneObjects = new List<ModelObject>();
            SelectedObjects = new List<ModelObject>();
            // Fixed buffer of 8192 entries, allocated once for the window's lifetime.
            pickupBuffer = new uint[8192];
            m_civAlphabets = new TextModel();
            MeshManager = new MeshCache();
            RecentItems = new ToolPalette();
            BalloonOverlay = new BalloonRenderer();
            // Pressing Enter in the balloon overlay's input confirms the text through
            // OnInputTextConfirmed.
            BalloonOverlay.EnterKeyDown += OnInputTextConfirmed;
            trim = new PrintMarginOverlay();
            InitializeCutLayout();

            // The values below are the fallbacks: a 15-unit margin inside an 830 x 1170 page, in
            // PrintDocument's hundredths of an inch. They stay in effect when no printer is
            // installed or the printer query fails.
            PrintDoc = new PrintDocument();
            PrintDoc.PrintPage += OnPrintPage;
            PrintableArea = new RectangleF(15, 15, 800, 1140);
            paperSize = new Rectangle(0, 0, 830, 1170);

            string l = telvoVia.Properties.Resources.mainPrinterSettingError;

            try
            {
                // With zero installed printers the defaults are kept without a message; a warning
                // appears only when printers exist but no printer name is set, or when reading the
                // settings throws.
                if (PrinterSettings.InstalledPrinters.Count > 0)
                {
                    if (PrintDoc.PrinterSettings.PrinterName != "")
                    {
                        PrintableArea = PrintDoc.DefaultPageSettings.PrintableArea;
                        paperSize = new Rectangle(0, 0, PrintDoc.DefaultPageSettings.PaperSize.Width,
                            PrintDoc.DefaultPageSettings.PaperSize.Height);
                    }
                    else
                    {
                        MessageBox.Show(l, telvoVia.Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                    }
                }
            }
            catch
            {
                MessageBox.Show(l, telvoVia.Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK,
                    MessageBoxImage.Warning);
            }

            // The info bar's hover events drive the balloon: entering resets its values and
            // leaving clears them.
            InfoBar = new ModelingManipulator();
            InfoBar.HotChanged += HandleNoOpEvent;
            InfoBar.HotMouseEnter += ResetBalloonValues;
            InfoBar.HotMouseLeave += ClearBalloonInfo;

            // Five print-selection slots, with -1 meaning that slot has nothing selected, and no
            // last selection yet.
            print_select_Original = new[]
            {
                -1, -1, -1, -1, -1
            };
            print_select_Original_last = -1;

            CurrentFileState = "";
            myDoubleBuffering = null;

            PrintPages = new List<PrintListItem>();

            Target3DMove = false;

            second_open_panel = false;
            CurrentFileName = "";

            comment_window = new CommentInputWindow();
            comment_window.Visibility = Visibility.Hidden;
            comment_window.CommentChanged += OnCommentChanged;

            TutorialWindowInstance = new TutorialWindow();

            AutoPlayer = new MessageRenderer();
            AutoPlayer.MessageRenderingInfoUpdated += OnMessageRenderingInfoUpdated;

            keyDownWParam = new OpenTK.Vector3(0, 0, 0);

            // The first history state is pushed once SceneObjects and SelectedObjects exist.
            PushHistoryState(true);

            ElapsedTimer = new Stopwatch();
            ElapsedTimer.Reset();
            spt = new Stopwatch();
            spt.Reset();

            lastClickX = new Point();
            lastResizeRect = new Rectangle();
            lastResizePos = new Point();
            lastResizeSpace = new Point();

            //最初は編集できない設定
            dim_group.IsEnabled = false;
            // Editing groups start disabled; front cutting and medium text size are the initial
            // choices, and the text-size switch further down applies the saved size.
            RTC_operation.IsEnabled = false;
            Btn_MakeBridge.IsEnabled = false;
            tglBtn_front_cut.IsChecked = true;
            CutMode = CuttingMode.eCutFront;
            tglBtn_front_cut.IsEnabled = true;
            tglBtn_back_cut.IsEnabled = true;
            tglBtn_view_textsize_l.IsChecked = false;
            tglBtn_view_textsize_m.IsChecked = true;
            tglBtn_view_textsize_s.IsChecked = false;
            tglBtn_view_textsize_l.IsEnabled = true;
            tglBtn_view_textsize_m.IsEnabled = true;
            tglBtn_view_textsize_s.IsEnabled = true;
            btnLayerClear.IsEnabled = false;
            btnAddPen.IsEnabled = false;
            btnResetPen.IsEnabled = false;
            btnPost.IsEnabled = false;
            pencombo.IsEnabled = false;
            tglBtn_open_v.IsEnabled = false;
            tglBtn_close_v.IsEnabled = false;
            tglBtn_EdgeCut.IsEnabled = false;
            tglBtn_space_PointFixed.IsEnabled = false;
            tglBtn_space_Always.IsEnabled = false;
            tglBtn_StandUp_On.IsEnabled = false;
            tglBtn_StandUp_Clear.IsEnabled = false;
            tglBtn_StandUp_Off.IsEnabled = false;
            hole2d_tool_group_draw.IsEnabled = false;
            N_2D_mat_size_width.IsEnabled = false;
            N_2D_mat_size_height.IsEnabled = false;
            N_2D_mat_size_lock.IsEnabled = false;
            N_2d_mm_popup.IsEnabled = false;

            // The GL control is created with the stencil and multisample mode above and hosted in
            // MainViewHwhost. Its Load handler finishes rendering setup, and its mouse, wheel, key
            // and focus events feed the 3D view's interaction handlers.
            GlControl = new OpenTK.GLControl(mode);
            GlControl.Load += InitializeRendering;
            GlControl.Paint += GlWindow_Paint;
            GlControl.MouseDown += OnGlMouseDown;
            GlControl.MouseMove += OnGlMouseMove;
            GlControl.MouseUp += FinishMouseDrag;
            GlControl.MouseWheel += OnMouseWheel;
            GlControl.KeyDown += OnKeyDown;
            GlControl.KeyUp += GlWindow_KeyUp;
            GlControl.MouseDoubleClick += ResetDrawState;
            GlControl.LostFocus += ResetHoverState;
            MainViewHwhost.Child = GlControl;

            icons.FigureModeChanged += OnFigureModeChanged;

            // The navigation overlay gets the same limit flag read from the application.
            icons.IsLimitMode = IsLicensed;

            // Every timer here is a System.Windows.Forms.Timer, so every Tick runs on the UI
            // thread and can touch controls and render directly. This one has no Interval set and
            // keeps the WinForms default of 100 ms.
            timer_map3D = new Timer();
            timer_map3D.Enabled = false;
            timer_map3D.Tick += TimerMap3d_Tick;

            // The only timer besides the signage timer that starts running, polling every 30 ms
            // for wheel input.
            timer_wheel3D = new Timer();
            timer_wheel3D.Enabled = true;
            timer_wheel3D.Interval = 30;
            timer_wheel3D.Tick += TimerWheel3d_Tick;

            timer_condition = new Timer();
            timer_condition.Enabled = false;
            timer_condition.Interval = 30;
            timer_condition.Tick += ApplyPendingZoom;

            timer_tooltip = new Timer();
            timer_tooltip.Enabled = false;
            timer_tooltip.Interval = 3000;
            timer_tooltip.Tick += TimerTooltip_Tick;

            // IsAutoPlaying is a timer, not a flag; its 1-second interval means autoPlayCount
            // counts seconds in OnAutoPlayTimerTick.
            IsAutoPlaying = new Timer();
            IsAutoPlaying.Enabled = false;
            IsAutoPlaying.Interval = 1000;
            IsAutoPlaying.Tick += OnAutoPlayTimerTick;

            autoPlayCount = 0;

            // Drives OnRotationTimerTick every 10 ms once a spin is started.
            SpinTimer = new Timer();
            SpinTimer.Enabled = false;
            SpinTimer.Interval = 10;
            SpinTimer.Tick += OnRotationTimerTick;

            // Despite its name, this timer drives the texture-menu fade in OnDrawFadeTimerTick.
            timer_move_layer = new Timer();
            timer_move_layer.Enabled = false;
            timer_move_layer.Interval = 10;
            timer_move_layer.Tick += OnDrawFadeTimerTick;

            // Steps the hot-button press animation every 50 ms while the button is held.
            timer_hotspot = new Timer();
            timer_hotspot.Enabled = false;
            timer_hotspot.Interval = 50;
            timer_hotspot.Tick += OnHotButtonAnimationTick;

            // Each gallery is bound to its own set of four controls; m_StandardColorGallary is
            // created with no controls.
            m_ObjectColorGallary = new _2xColorGallary(this.ColorButton, this.ColorButtonBorder, this.icmb_obj_layer_shading,this.btn_selectUsedColor);
            m_LineColorGallary = new _2xColorGallary(this.mainViewLineMnuGallaryDimension, this.mainViewLineMnuGallaryProtractor, this.mainViewLineMnuGallaryComment, this.buttonLineColor);
            m_ScrewColorGallary = new _2xColorGallary(this.mainViewScrewLineMnuGallaryScrew1, this.mainViewScrewLineMnuGallaryScrew2, this.mainViewScrewLineMnuGallaryScrew3, this.btn_selectUsedColor_Screw);
            m_PictureForeColorGallary = new _2xColorGallary(this.mainViewPictureForeGallaryPicForeColor1, this.mainViewPictureForeGallaryPicForeColor2, this.mainViewPictureForeGallaryPicForeColor3, this.btn_selectUsedColor_PictureForeColor);
            m_StandardWireMeshColorGallary = new _2xColorGallary(this.ColorStandardWireMeshButton, this.ColorStandardWireMeshButtonBorder, this.icmb_standard_shading2, this.btn_selectUsedColor_StandardWireMesh);
            m_StandardDiyMatColorGallary = new _2xColorGallary(this.ColorStandardDiyMatButton, this.ColorStandardDiyMatButtonBorder, this.icmb_standard_shading3, this.btn_selectUsedColor_StandardDiyMat);
            m_StandardPolygonColorGallary = new _2xColorGallary(this.Color3DStandardObjectButton, this.Color3DStandardObjectButtonBorder, this.icmb_standard_shading4, this.btn_selectUsedColor_StandardPolygon);
            m_StandardColorGallary = new _2xColorGallary();
            SoundPlayer2 = new SoundManager();
            TextureRenderer = new ObjectStumpMenu();
            // Loads the XML settings and then re-reads the singleton, so every later AppSettings
            // read sees the loaded values.
            AppSettings.LoadFromXmlFile();
            AppSettings = _2xSettings.Instance;
            Left = AppSettings.FormLeft;
            Top = AppSettings.FormTop;
            Width = AppSettings.FormWidth;
            Height = AppSettings.FormHeight;
            SoundPlayer2.IsMute = !AppSettings.EffectSound;
            BalloonOverlay.IsHide = !AppSettings.Balloon;
            TextureRenderer.IsEnabled = AppSettings.StumpMenu;
            FirstComboBox.SelectedIndex = 0;
            SecondComboBox.SelectedIndex = 0;

            // The scene checkboxes are set here and again after the panel layout below; both
            // passes use the same setting values.
            ShadowCheckBox.IsChecked = AppSettings.SceneShadowEnabled;
            FloorCheckBox.IsChecked = AppSettings.SceneFloorEnabled;
            OutlineCheckBox.IsChecked = AppSettings.SceneOutlineEnabled;

            //設定
            SoundCheckBox.IsChecked = AppSettings.EffectSound;
            tglbtn_auto_snap.IsChecked = AppSettings.AutoSnap;
            m_btnLightFollow.IsChecked = AppSettings.LightFollow;
            BalloonCheckBox.IsChecked = AppSettings.Balloon;
            TextureCheckBox.IsChecked = AppSettings.StumpMenu;

            WindowState = WindowState.Normal;

            // Grid columns 6, 0 and 2 hold the side, layout and standard panel widths
            // respectively.
            SavedSidePanelWidth = AppSettings.SidePanelWidth;
            MainGrid.ColumnDefinitions[6].Width = new GridLength(SavedSidePanelWidth);
            rbt_panel_3D_width = AppSettings.LayoutPanelWidth;
            MainGrid.ColumnDefinitions[0].Width = new GridLength(rbt_panel_3D_width);
            standard_panel_width = AppSettings.StandardPanelWidth;
            MainGrid.ColumnDefinitions[2].Width = new GridLength(standard_panel_width);
            m_exdDigit.IsExpanded = AppSettings.ExpanderNumExpanded;
            m_exdDimension.IsExpanded = AppSettings.ExpanderDimExpanded;
            m_exdScrew.IsExpanded = AppSettings.ExpanderScrewExpanded;
            m_exdPhoto.IsExpanded = AppSettings.ExpanderPictureExpanded;

            folder_register_height = AppSettings.ExpanderFolderHeight;
            // A saved folder height of zero or less leaves row 4 at its XAML height.
            if (folder_register_height > 0)
            {
                m_grdFolderGrid.RowDefinitions[4].Height = new GridLength(folder_register_height);
            }
            m_exdFolder.IsExpanded = AppSettings.ExpanderFolderExpanded;

            ShadowCheckBox.IsChecked = AppSettings.SceneShadowEnabled;
            FloorCheckBox.IsChecked = AppSettings.SceneFloorEnabled;
            OutlineCheckBox.IsChecked = AppSettings.SceneOutlineEnabled;
            FloorMainSlider.Value = AppSettings.FloorMainGridBrightness;
            FloorSubSlider.Value = AppSettings.FloorSubGridBrightness;

            // Checks the radio that matches the camera's draw mode; an unlisted mode leaves none
            // of them checked.
            switch (SceneCamera.SceneDrawMode)
            {
                case ModelDrawMode.eDrawEdgeOnly:
                    {
                        DrawModeLine.IsChecked = true;
                        break;
                    }

                case ModelDrawMode.eDrawFaceOnly:
                    {
                        DrawModeFace.IsChecked = true;
                        break;
                    }

                case ModelDrawMode.eDrawFaceAndEdge:
                    {
                        DrawModeFaceLine.IsChecked = true;
                        break;
                    }

                case ModelDrawMode.eDrawFaceAndEdgeAll:
                    {
                        DrawModeFaceLineAll.IsChecked = true;
                        break;
                    }

                default:
                    break;
            }

            tglBtn_re_effect_none.IsChecked = true;

            // Selects the saved background radio; an unknown value leaves all three unchecked.
            switch (AppSettings.SceneBackgroundMode)
            {
                case BackgroundMode.e_Background1:
                    {
                        backscene1.IsChecked = true;
                        break;
                    }

                case BackgroundMode.e_Background2:
                    {
                        backscene2.IsChecked = true;
                        break;
                    }

                case BackgroundMode.e_Background3:
                    {
                        backscene3.IsChecked = true;
                        break;
                    }

                default:
                    break;
            }

            switch (AppSettings.ObjectTextSize)
            {
                case TextSize.e_TextSizeLarge:
                    {
                        tglBtn_view_textsize_l.IsChecked = true;
                        break;
                    }

                case TextSize.e_TextSizeMedium:
                    {
                        tglBtn_view_textsize_m.IsChecked = true;
                        break;
                    }

                case TextSize.e_TextSizeSmall:
                    {
                        tglBtn_view_textsize_s.IsChecked = true;
                        break;
                    }

                default:
                    break;
            }

            // Looks for the grid-pitch item whose Tag, parsed with the invariant culture, exactly
            // equals the saved pitch. The label shows the pitch times 1000, truncated, so a pitch
            // of 0.25 displays as 250.
            var flag = true;
            foreach (ComboBoxItem li in this.GridPitchComboBox.Items)
            {
                if (float.Parse(li.Tag.ToString(), System.Globalization.CultureInfo.InvariantCulture) == AppSettings.FloorGridPitch)
                {
                    this.GridPitchComboBox.SelectedItem = li;
                    flag = false;
                    break;
                }
            }

            this.GridPitchText.Text = string.Format((string)EmbeddedStrings.cqw(), (int)(AppSettings.FloorGridPitch * 1000F));

            // No exact match falls back to item index 5.
            if (flag)
            {
                this.GridPitchComboBox.SelectedIndex = 5;
            }

            // If no division item matches the saved value, the combo box keeps its current
            // selection.
            foreach (ComboBoxItem li in this.cbFloorGridDiv.Items)
            {
                if (float.Parse(li.Tag.ToString()) == AppSettings.FloorGridDiv)
                {
                    this.cbFloorGridDiv.SelectedItem = li;
                    break;
                }
            }

            // 使用可能なフォント名一覧を準備しておきます
            PropertyPanePictureStylecbom.Items.Clear();
            // Fills the font combo box with the name of every installed font family, then leaves
            // nothing selected.
            System.Drawing.Text.InstalledFontCollection f = new System.Drawing.Text.InstalledFontCollection();
            foreach (System.Drawing.FontFamily fontFamily in f.Families)
            {
                // ComboBoxItem生成
                var item = new ComboBoxItem();
                // ComboBoxItemのContentにFontFamily.Nameを渡す
                item.Content = fontFamily.Name;
                PropertyPanePictureStylecbom.Items.Add(item);
            }

            if (PropertyPanePictureStylecbom.Items.Count > 0)
            {
                PropertyPanePictureStylecbom.SelectedIndex = -1;
            }

            grd_object_text.Visibility = Visibility.Hidden;
            grd_object_text_order.Visibility = Visibility.Hidden;

            // The default object color 255, 255, 204 is the same color as col further down, since
            // 204 / 255 = 0.8.
            m_ObjectColorGallary.ObjectColor = System.Windows.Media.Color.FromRgb(255, 255, 204);
            System.Diagnostics.FileVersionInfo ver =
                System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            string autoFilename = Path.GetFileNameWithoutExtension(filename);
            // The file major version decides which base name is used: 2 uses filename2, while 1
            // and any other value use filename.
            switch (ver.FileMajorPart)
            {
                case 1:
                    {
                        autoFilename = Path.GetFileNameWithoutExtension(filename);
                        break;
                    }

                case 2:
                    {
                        autoFilename = Path.GetFileNameWithoutExtension(filename2);
                        break;
                    }

                default:
                    {
                        autoFilename = Path.GetFileNameWithoutExtension(filename);
                        break;
                    }
            }

            // Builds the temporary model path from the base name, an embedded middle part, the
            // process ID and an embedded suffix, inside the user's temp folder. The process ID
            // keeps instances running at the same time apart; with process ID 1234 the digits 1234
            // appear just before the suffix.
            var autoFileHeader = autoFilename;
            var autoFileBody = EmbeddedStrings.crm();
            var autoFileFooter = Process.GetCurrentProcess().Id;
            var autoFileFiled = autoFileHeader + autoFileBody + autoFileFooter.ToString() + EmbeddedStrings.deu();
            m_strNowModelFilename = Path.Combine(Path.GetTempPath(), autoFileFiled);

            print_select_Item1 = null;
            print_select_Item3 = null;

            // The main view model becomes the window's DataContext, so XAML bindings resolve
            // against it, and theme changes come back through OnThemeColorChanged.
            Manipulator = new ModelObject();
            labelList = new MainViewModel();
            DataContext = labelList;

            labelList.ColorViewModel.ThemeColorChanged += OnThemeColorChanged;

            col = new OpenTK.Graphics.Color4(1, 1, 0.8f, 1);
            f_text = new Font((string)EmbeddedStrings.cvt(), 20);

            // Layers, standard items, printers, the main view and language are set up only after
            // settings, galleries and the view model exist.
            InitializeDefaultLayer();
            StandardManager.LoadFile();
            PopulatePrinterList();
            InitializeMainView();
            setLanguage();
            cmbLanguage.SelectedItem = app.curCulture;

            // Product major version 2 shows the extra text-save and background features, version 1
            // shows the product information text instead, and any other version hides all four.
            switch (ver.ProductMajorPart)
            {
                case 1:
                    btnSWOn.Visibility = Visibility.Collapsed;
                    grd_object_text_save.Visibility = Visibility.Collapsed;
                    grd_object_background.Visibility = Visibility.Collapsed;
                    product_information_txt.Visibility = Visibility.Visible;
                    break;

                case 2:
                    btnSWOn.Visibility = Visibility.Visible;
                    grd_object_text_save.Visibility = Visibility.Visible;
                    grd_object_background.Visibility = Visibility.Visible;
                    product_information_txt.Visibility = Visibility.Collapsed;
                    break;

                default:
                    btnSWOn.Visibility = Visibility.Collapsed;
                    grd_object_text_save.Visibility = Visibility.Collapsed;
                    grd_object_background.Visibility = Visibility.Collapsed;
                    product_information_txt.Visibility = Visibility.Collapsed;
                    break;
            }

            // In limit mode, file, layer, duplicate, copy and cutting commands are disabled, and
            // the second and third FirstComboBox entries are hidden.
            if (IsLicensed)
            {
                RTCfile.IsEnabled = false;
                RTCfile1.IsEnabled = false;
                LayerAdd.IsEnabled = false;
                deleteButton.IsEnabled = false;
                deleteButton.IsEnabled = false;
                RTCduplicate.IsEnabled = false;
                RTCduplicate.IsEnabled = false;
                copyToolStripMenu.IsEnabled = false;
                copyToolStripMenu.IsEnabled = false;
                LayerAdd.IsEnabled = false;
                tglBtnCutting3D.IsEnabled = false;
                m_img_selectBackImage.IsEnabled = false;
                ToggleButtonOne.IsEnabled = false;
                ToggleButtonTwo.IsEnabled = false;
                tglBtnHandUpOfFaceD1.IsEnabled = false;
                tglBtnHandUpOfFaceD.IsEnabled = false;
                tglBtnOpenFront.IsEnabled = false;
                tglBtnCloseFront.IsEnabled = false;
                tglBtnEdgeFront.IsEnabled = false;
                tglBtnSpaceInFront.IsEnabled = false;
                btnSWOn.IsEnabled = false;
                grd_object_background.IsEnabled = false;

                ((ComboBoxItem)FirstComboBox.Items[1]).Visibility = Visibility.Collapsed;
                ((ComboBoxItem)FirstComboBox.Items[2]).Visibility = Visibility.Collapsed;

                // Registers PrintScreen with each of the 16 combinations of Alt, Control, Shift
                // and Win, from none to all four, using IDs 0 to 15. Every one raises
                // OnPrintScreenKeyPush.
                m_HotkeyWindows = new HotKeyMonitoring[16];

                m_HotkeyWindows[0] = new HotKeyMonitoring(MOD_KEY.NON, System.Windows.Forms.Keys.Snapshot, 0);
                m_HotkeyWindows[1] = new HotKeyMonitoring(MOD_KEY.ALT, System.Windows.Forms.Keys.Snapshot, 1);
                m_HotkeyWindows[2] = new HotKeyMonitoring(MOD_KEY.CONTROL, System.Windows.Forms.Keys.Snapshot, 2);
                m_HotkeyWindows[3] = new HotKeyMonitoring(MOD_KEY.SHIFT, System.Windows.Forms.Keys.Snapshot, 3);
                m_HotkeyWindows[4] = new HotKeyMonitoring(MOD_KEY.WIN, System.Windows.Forms.Keys.Snapshot, 4);
                m_HotkeyWindows[5] = new HotKeyMonitoring(MOD_KEY.ALT | MOD_KEY.CONTROL,
                    System.Windows.Forms.Keys.Snapshot, 5);
                m_HotkeyWindows[6] = new HotKeyMonitoring(MOD_KEY.ALT | MOD_KEY.SHIFT,
                    System.Windows.Forms.Keys.Snapshot, 6);
                m_HotkeyWindows[7] = new HotKeyMonitoring(MOD_KEY.ALT | MOD_KEY.WIN,
                    System.Windows.Forms.Keys.Snapshot, 7);
                m_HotkeyWindows[8] = new HotKeyMonitoring(MOD_KEY.CONTROL | MOD_KEY.SHIFT,
                    System.Windows.Forms.Keys.Snapshot, 8);
                m_HotkeyWindows[9] = new HotKeyMonitoring(MOD_KEY.CONTROL | MOD_KEY.WIN,
                    System.Windows.Forms.Keys.Snapshot, 9);
                m_HotkeyWindows[10] = new HotKeyMonitoring(MOD_KEY.SHIFT | MOD_KEY.WIN,
                    System.Windows.Forms.Keys.Snapshot, 10);
                m_HotkeyWindows[11] = new HotKeyMonitoring(MOD_KEY.ALT | MOD_KEY.CONTROL | MOD_KEY.SHIFT,
                    System.Windows.Forms.Keys.Snapshot, 11);
                m_HotkeyWindows[12] = new HotKeyMonitoring(MOD_KEY.ALT | MOD_KEY.CONTROL | MOD_KEY.WIN,
                    System.Windows.Forms.Keys.Snapshot, 12);
                m_HotkeyWindows[13] = new HotKeyMonitoring(MOD_KEY.ALT | MOD_KEY.SHIFT | MOD_KEY.WIN,
                    System.Windows.Forms.Keys.Snapshot, 13);
                m_HotkeyWindows[14] = new HotKeyMonitoring(MOD_KEY.CONTROL | MOD_KEY.SHIFT | MOD_KEY.WIN,
                    System.Windows.Forms.Keys.Snapshot, 14);
                m_HotkeyWindows[15] = new HotKeyMonitoring(
                    MOD_KEY.ALT | MOD_KEY.CONTROL | MOD_KEY.SHIFT | MOD_KEY.WIN,
                    System.Windows.Forms.Keys.Snapshot, 15);

                foreach (HotKeyMonitoring h in m_HotkeyWindows)
                {
                    h.HotKeyPush += OnPrintScreenKeyPush;
                }
            }

            // An unregistered copy shows the license button checked and locked.
            if ((System.Windows.Application.Current as App).ExeMode != App.ExecuteMode.eModeRegisted)
            {
                btn_invalidLicence.IsEnabled = false;
                btn_invalidLicence.IsChecked = true;
            }

            SetViewButtonsState(true);

            LoadReadmeText();
            // Zoom state starts idle with no pending zoom steps.
            zoomIN = false;
            zoomOut = false;
            hotzoom = 0;
            zoomTimeCount = 0;

            modelingState = new ModelingState();
            // Starts a 500 ms poll that calls OnRemoteMessageReceived for the whole life of the
            // window.
            timer_DigitalSignage = new System.Windows.Forms.Timer();
            timer_DigitalSignage.Enabled = true;
            timer_DigitalSignage.Interval = 500;
            timer_DigitalSignage.Tick += OnRemoteMessageReceived;
        }
        catch (Exception ex)
        {
            // Logs the full exception text, including its stack trace, and rethrows so that the
            // window is not created half-initialized.
            AppLogger.GetInstance().WriteException(new Exception(ex.ToString()));
            throw;
        }
    }

    /// <summary>
    /// Shown for any registered print-screen combination. The message names the executable and
    /// appears on the default desktop; afterwards the window is activated and focused again.
    /// </summary>
    private void OnPrintScreenKeyPush(object sender, EventArgs e)
    {
        var filename = Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
        System.Windows.Forms.MessageBox.Show(string.Format(Properties.Resources.mainMsgPrintScreenKey_Push, filename), filename,
            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
            System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
        this.Activate();
        this.Focus();
    }

    /// <summary>
    /// Post-increment: returns the current counter and then advances it, so successive calls give
    /// 1, 2, 3 and so on from a fresh start.
    /// </summary>
    private int NextUniqueId()
    {
        return idcount++;
    }

    /// <summary>
    /// Resets the ID counter to one more than the largest UniqueID in the list, with a floor of 1.
    /// IDs 3, 7 and 5 give idcount 8; an empty list, or IDs no higher than 1, give 2.
    /// </summary>
    private void RemoveHistoryItems(List<ModelObject> objlist)
    {
        int count = 1;
        foreach (ModelObject obj in objlist)
        {
            if (count < obj.UniqueID)
            {
                count = obj.UniqueID;
            }
        }

        count++;
        idcount = count;
    }

    /// <summary>
    /// Re-renders the screen whenever the message renderer reports changed rendering info.
    /// </summary>
    private void OnMessageRenderingInfoUpdated(object sender, EventArgs e)
    {
        RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
    }

    /// <summary>
    /// Entering figure mode enables and selects the standard wire-mesh tab and the figure tools.
    /// Leaving it hides the text grids and hot-spot panel, returns to the Home tab, turns off the
    /// camera's real print-frame mode and refreshes the layer controls for the current drawing
    /// mode. Both paths finish by updating figure-mode visibility.
    /// </summary>
    private void OnFigureModeChanged(object sender, EventArgs e)
    {
        if (icons.IsFigureMode)
        {
            tab_StandardWireMesh.IsEnabled = true;
            UpdateHistoryVisibility();
            tab_StandardWireMesh.IsSelected = true;
            btnFigureEdit.IsEnabled = true;
            grp_FigureTools.IsEnabled = true;
        }
        else
        {
            grd_object_text.Visibility = Visibility.Hidden;
            grd_object_text_order.Visibility = Visibility.Hidden;
            tab_StandardWireMesh.IsEnabled = false;
            if (hotspot_mode.Visibility == Visibility.Visible)
            {
                hotspot_mode.Visibility = Visibility.Collapsed;
            }

            tap_Home.IsSelected = true;
            btnFigureEdit.IsEnabled = false;
            grp_FigureTools.IsEnabled = false;
            SceneCamera.RealPrintFrameMode = false;
            this.UpdateLayerControls(GetSelectedDrawingMode());
        }

        this.UpdateFigureModeVisibility();
    }

    private void OnCommentChanged(object sender, EventArgs e)
    {
        commentFinish(true);
    }

    // 3Dマップの回転アニメーション
    private void OnRotationTimerTick(object sender, EventArgs e)
    {
        var vv = SceneCamera.theta;
        //回転中
        if (SpinStepIndex < 360 - SpinStepCount)
        {
            vv = vv + SpinStepCount;
            if (vv > 360.0)
            {
                vv = vv - 360;
            }

            SceneCamera.theta = vv;

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            SpinStepIndex = SpinStepIndex + SpinStepCount;
            return;
        }

        //回転終わり
        SceneCamera.theta = SpinStartTheta;
        IsEnabled = true;
        SpinTimer.Enabled = false;
        RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
    }

    // オートプレイのタイマー
    private void OnAutoPlayTimerTick(object sender, EventArgs e)
    {
        // The countdown length is 10 seconds by default; the 5-second toggle and then the 2-second
        // toggle override it, so 2 wins if both are checked.
        var auto_time = 10;

        if (tglbtn_5sec.IsChecked.Value)
        {
            auto_time = 5;
        }

        if (tglbtn_2sec.IsChecked.Value)
        {
            auto_time = 2;
        }

        // Each one-second tick counts up and shows the seconds remaining; with auto_time 5 the
        // display goes 4, 3, 2, 1, 0.
        autoPlayCount++;
        AutoPlayer.SetAutoPlay(auto_time - autoPlayCount);

        CurrentFileState = string.Format(Properties.Resources.mainRbtPlayAutoClick, auto_time - autoPlayCount);
        // Shows the same status text in the 3D comment box, with one embedded substring replaced
        // by another.
        Comment3D.Text = CurrentFileState.Replace((string)EmbeddedStrings.cpj(), (string)EmbeddedStrings.cxo());

        if (autoPlayCount < auto_time)
        {
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }
        else
        {
            autoPlayCount = 0;

            LayerListItem li = null;
            // The next layer is the one after the current selection, wrapping from the last item
            // to 0; with no selection the search starts at 0. With 4 items and item 3 selected,
            // the search starts at 0.
            int sc = LayerListBox.SelectedIndex;
            if (sc < 0)
            {
                sc = 0;
            }
            else
            {
                if (sc == LayerListBox.Items.Count - 1)
                {
                    sc = 0;
                }
                else
                {
                    sc++;
                }
            }

            // Checks at most Items.Count layers, wrapping around, and stops at the first one that
            // has a camera. If none has one, li is left pointing at the last layer checked.
            for (var i = 0; i < LayerListBox.Items.Count; i++)
            {
                li = (LayerListItem)LayerListBox.Items[sc];
                if (li != null)
                {
                    if (li.Camera != null)
                    {
                        break;
                    }
                }

                sc++;
                if (sc >= LayerListBox.Items.Count)
                {
                    sc = 0;
                }
            }

            if (li != null)
            {
                if (li.Camera != null)
                {
                    SetLayerColorMode(li.Camera.LayerColorMode);
                    LayerListBox.SelectedIndex = sc;
                    LayerListBox.ScrollIntoView(LayerListBox.SelectedItem);
                    li.ResetVisibleLayer(LayerListBox);

                    SoundPlayer2.Play(SoundType.SoundTypeJump);
                    // Applies a copy of the layer's camera, passed through RestoreViewMode first,
                    // so the stored layer camera is not changed by later view changes.
                    SceneCamera UpdateCamera = new SceneCamera(li.Camera);

                    this.RestoreViewMode(ref UpdateCamera, false);
                    this.ApplyCamera(UpdateCamera);

                    RefreshLayerSelection();

                    // Restarts the displayed countdown at the full length for the newly shown
                    // layer.
                    CurrentFileState = string.Format(Properties.Resources.mainRbtPlayAutoClick, auto_time);
                    AutoPlayer.SetAutoPlay(auto_time);
                }
                else
                {
                    // No layer with a camera was found, so auto-play stops and the layer panel,
                    // edit tab and view combo are usable again.
                    IsAutoPlaying.Enabled = false;
                    CurrentFileState = "";
                    AutoPlayer.ClearAutoPlay();
                    autoPlayCount = 0;
                    layerListPanel.IsEnabled = true;
                    tabGroupEdit.IsEnabled = true;
                    layerViewComboBox.IsEnabled = true;
                }
            }
            else
            {
                // An empty layer list also ends auto-play, the same way as a list with no cameras.
                IsAutoPlaying.Enabled = false;
                CurrentFileState = "";
                AutoPlayer.ClearAutoPlay();
                autoPlayCount = 0;
                layerListPanel.IsEnabled = true;
                tabGroupEdit.IsEnabled = true;
                layerViewComboBox.IsEnabled = true;
            }

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }
    }

    private void OnDrawFadeTimerTick(object sender, EventArgs e)
    {
        // Each tick raises the texture menu's opacity by 20 and stops once it reaches 100; from 0
        // that takes 5 ticks, about 50 ms.
        timer_move_layer.Interval = 10;

        TextureRenderer.DrawOpacity = TextureRenderer.DrawOpacity + 20;
        RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);

        if (TextureRenderer.DrawOpacity >= 100)
        {
            timer_move_layer.Enabled = false;
        }
    }

    private void OnHotButtonAnimationTick(object sender, EventArgs e)
    {
        // Releasing the left button at any point stops the animation and resets it, so the action
        // fires only if the button is held until the last animation frame.
        if ((System.Windows.Forms.Control.MouseButtons & System.Windows.Forms.MouseButtons.Left) !=
            System.Windows.Forms.MouseButtons.Left)
        {
            timer_hotspot.Enabled = false;
            InfoBar.ButtonAnimationIndex = 0;
        }
        else if (InfoBar.ButtonAnimationIndex < InfoBar.ButtonAnimationLastIndex)
        {
            InfoBar.ButtonAnimationIndex++;
        }

        // With 50 ms ticks, a last index of 10 means about half a second of holding. The action
        // then depends on the info bar's mode and operation code, and the animation and timer
        // reset afterwards.
        if (InfoBar.ButtonAnimationIndex >= InfoBar.ButtonAnimationLastIndex)
        {
            if (InfoBar.Mode == ModelingMode.eModelingNon)
            {
                if (InfoBar.Operation == 13)
                {
                    toolMenuspPutWithPanel_Click(new object(), new RoutedEventArgs());
                }
                else if (InfoBar.Operation == 14)
                {
                    toolMenuspPutAllFloorMenuBar_Click(new object(), new RoutedEventArgs());
                }
            }
            else if (InfoBar.Mode == ModelingMode.eModelingRotFree)
            {
                if (InfoBar.Operation == 13)
                {
                    OnRotateObjectsClick(new object(), new RoutedEventArgs());
                }
            }

            InfoBar.ButtonAnimationIndex = 0;
            timer_hotspot.Enabled = false;
        }

        // Re-renders on every tick so the button's animation frame is shown.
        RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
    }
}
