using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Diy3D.ViewModels;
using Manipulation;
using OpenTK;
using Timer = System.Windows.Forms.Timer;

namespace telvoVia
{
    /// <summary>
    /// The window's state: the objects the constructor (MainWindow.ConstructorAndTimers.cs) creates
    /// and the values the pieces keep between events, and the second names under which some
    /// pieces reach the window's controls.
    /// </summary>
    public partial class MainWindow
    {
        #region Scene, cameras and overlays

        private List<ModelObject> SceneObjects;
        private List<ModelObject> SelectedObjects;
        private SceneCamera SceneCamera;
        private SceneCamera s_Camera2D;
        // GL selection buffer read back when picking.
        private uint[] pickupBuffer;
        private ModelingManipulator InfoBar;
        // The view-preset, control and setting icons, and the figure (placing) mode flag.
        private NavigationOverlay icons;
        // The maker link icon; its text texture follows the background mode.
        private MakerLinkOverlay iconDOF;
        private VertexLabels stvMouseOperation;
        private SnapLineMarker dim2DLines;
        private SnapPointMarker dim90AngleLines;
        private TextModel m_civAlphabets;
        private MeshCache MeshManager;
        private ToolPalette RecentItems;
        private BalloonRenderer BalloonOverlay;
        private PrintMarginOverlay trim;
        // The message overlay: auto-play countdown and hover information.
        private MessageRenderer AutoPlayer;
        private ObjectStumpMenu TextureRenderer;
        private SoundManager SoundPlayer2;
        // Holds the manipulator's location and turn while a numeric entry or an undo is applied.
        private ModelObject Manipulator;
        private ModelingState modelingState;
        private MainViewModel labelList;
        private OpenTK.Graphics.GraphicsMode mode;
        private OpenTK.GLControl GlControl;
        // Device context of the GL window, taken in InitializeRendering.
        private IntPtr m_nhDC;
        private bool m_blReady;
        // GL names of the material textures (TextureCatalog.texFiles); TextureNo n uses entry n - 1.
        private int[] glTexId = new int[5];
        private int m_glTexId2;
        private System.Drawing.Bitmap m_renderBuffer;
        private System.Windows.Point m_dpiScale;
        private System.Drawing.SizeF ViewSize;
        private OpenTK.Graphics.Color4 col;
        private System.Drawing.Font f_text;
        private Storyboard storyboard;
        private Storyboard threadBalloonHelp;
        private object myDoubleBuffering;

        #endregion

        #region Settings, licence and document

        private _2xSettings AppSettings;
        private _2xStandardManager StandardManager;
        private bool IsLicensed;
        private bool allLimitMode;
        private bool isUnregistered;
        private string CurrentFileName;
        private string CurrentFileState;
        private string filename;
        private string filename2;
        // The temp backup of the scene (in %TEMP%, with the process id), also the merge snapshot.
        private string m_strNowModelFilename;
        private int m_SaveDelay;
        private bool isDocumentChanged;
        // Set when the catalogue or the libraries are edited; CanChangeCulture asks before they
        // are read again.
        private bool IsUnsaveData;
        private bool MenuFileRecentChange;
        private bool m_bLoading;
        private int idcount;

        #endregion

        #region Remote open

        // Carries the path of a file to open; OnRemoteMessageReceived polls it.
        // The hidden window that App fills with the file named on the command line, when there is one.
        private RemoteOpenWindow m_RemoteCtrl = System.Windows.Application.Current.Windows.OfType<RemoteOpenWindow>().FirstOrDefault() ?? new RemoteOpenWindow();
        private bool m_boMergeMode;
        private bool m_blRestoreMode;
        private bool RemoteOpenPending;
        private bool FileOpenRequested;
        // The open list's option box asks for the same merge as a drop.
        private bool OpenOptionRequested { get => m_boMergeMode; set => m_boMergeMode = value; }
        private OpenListWindow OpenListDialog;

        #endregion

        #region Timers

        private Timer timer_map3D;
        private Timer timer_wheel3D;
        // Applies mz (zoom) and ma (turn) while a control icon is held.
        private Timer timer_condition;
        private Timer timer_tooltip;
        private Timer IsAutoPlaying;
        private Timer SpinTimer;
        // Fades the texture popup in.
        private Timer timer_move_layer;
        // Animates the held button handles 13 and 14.
        private Timer timer_hotspot;
        private Timer timer_DigitalSignage;
        private Timer _mmdTimer;
        private Timer EditTimer;
        private Stopwatch ElapsedTimer;
        private Stopwatch spt;
        private int autoPlayCount;
        private int SpinStepCount;
        private int SpinStepIndex;
        private double SpinStartTheta;
        private bool zoomIN;
        private bool zoomOut;
        private int hotzoom;
        private int zoomTimeCount;

        #endregion

        #region Windows and panels

        private CommentInputWindow comment_window;
        private TutorialWindow TutorialWindowInstance;
        private ObjectAggregateWindow m_AggregateWindow;
        private telvoVia_ErrorLog.MainWindow m_ErrorReport;
        private Window m_UcLeftFolder3D;
        private Window m_UcLeftFill;
        private Window m_ucLeftShapeLibrary;
        private Window m_UcLeftFamilyLibrary;
        private Window wp_DownloadLibrary;
        private Window dlg_Wiring;
        private Window dlg_Water;
        private Window mpMainSoundWaveControl;
        private HotKeyMonitoring[] m_HotkeyWindows;
        private double SavedSidePanelWidth;
        private double rbt_panel_3D_width;
        private double standard_panel_width;
        private double folder_register_height;
        private bool second_open_panel;
        // The recent list merges with the merge toggle beside Recent, as the Open command does.
        private Fluent.ToggleButton btnFigureMode => AddMenu;
        // F2 to F7 press the view-preset buttons, in the order of the view-preset icons.
        private Fluent.Button ListDocumentShow => btnPerspective;
        private Fluent.Button ListModifyShow => btnTop;
        private Fluent.Button ListLaboratory => btnLeft;
        private Fluent.Button ListPartsDB => btnFront;
        private Fluent.Button ListConfiguration => btnBottom;
        private Fluent.Button ListMapShow => btnRight;
        // Ctrl+H, the radial menu and Ctrl+G test the Visibility group's hide and show-all buttons
        // under these names.
        private Fluent.Button UnGroupAllID => tsbHideSelected;
        private Fluent.Button hideSelectedButton => tsbHideSelected;
        private Fluent.Button FuncGettingInternalInfoID => tsbHideAll;
        // Ctrl+Z and Ctrl+Shift+Z hand the undo and redo buttons on under these names.
        private Fluent.Button EditUndoID => ribbon_undo;
        private Fluent.Button EditRedoID => ribbon_redo;

        #endregion

        #region Value boxes

        // The move, rotation, length and cut-angle boxes (and their frames) are the side panel's
        // INPUT_* boxes, in the same order.
        private TextBox MoveXTextBox => INPUT_MOVEX;
        private TextBox MoveYTextBox => INPUT_MOVEY;
        private TextBox MoveZTextBox => INPUT_MOVEZ;
        private TextBox RotateXTextBox => INPUT_ROTX;
        private TextBox RotateYTextBox => INPUT_ROTY;
        private TextBox RotateZTextBox => INPUT_ROTZ;
        private TextBox LengthXTextBox1 => INPUT_MXADIST;
        private TextBox LengthXTextBox2 => INPUT_MXADIST2;
        private TextBox LengthZTextBox1 => INPUT_MZADIST;
        private TextBox LengthZTextBox2 => INPUT_MZADIST2;
        private TextBox CutAngleTextBox1 => INPUT_CUTXS;
        private TextBox CutAngleTextBox2 => INPUT_CUTXM;
        private TextBox CutAngleTextBox3 => INPUT_CUTXE;
        private TextBox CutAngleTextBox4 => INPUT_CUTXR;
        private Border MoveXGroup => BD_MOVEX;
        private Border MoveYGroup => BD_MOVEY;
        private Border MoveZGroup => BD_MOVEZ;
        private Border RotateXGroup => BD_ROTX;
        private Border RotateYGroup => BD_ROTY;
        private Border RotateZGroup => BD_ROTZ;
        private Border LengthXGroup1 => BD_MXADIST;
        private Border LengthXGroup2 => BD_MXADIST2;
        private Border LengthZGroup1 => BD_MZADIST;
        private Border LengthZGroup2 => BD_MZADIST2;
        private Border CutAngleGroup1 => BD_CUTXS;
        private Border CutAngleGroup2 => BD_CUTXM;
        private Border CutAngleGroup3 => BD_CUTXE;
        private Border CutAngleGroup4 => BD_CUTXR;
        // The operation panel's handle buttons name the same boxes by handle (the move, rotation,
        // length, cut-angle and corner rows, in the operations the hover lists give them).
        private TextBox tbObjectSARight => INPUT_MOVEX;
        private TextBox tbObjectSARight_Min => INPUT_MOVEY;
        private TextBox tbObjectSARight_Max => INPUT_MOVEZ;
        private TextBox tbObjectSALeft => INPUT_ROTX;
        private TextBox tbObjectSALeft_Min => INPUT_ROTY;
        private TextBox tbObjectSALeft_Max => INPUT_ROTZ;
        private TextBox tbObjectSAR => INPUT_MXADIST;
        private TextBox tbObjectSAR_Min => INPUT_MXADIST2;
        private TextBox tbObjectSAH => INPUT_MZADIST;
        private TextBox tbObjectSAH_Min => INPUT_MZADIST2;
        private TextBox tbObjectSAA => INPUT_CUTXS;
        private TextBox tbObjectSAA_Min => INPUT_CUTXM;
        private TextBox tbObjectSAA_Max => INPUT_CUTXE;
        private TextBox tbObjectSAA_Min2 => INPUT_CUTXR;
        private TextBox tbObjectSAT => INPUT_RNDXS;
        private TextBox tbObjectSAT_Min => INPUT_RNDXM;
        private TextBox tbObjectSAT_Max => INPUT_RNDXE;
        private TextBox tbObjectSAT_Min2 => INPUT_RNDXR;

        #endregion

        #region Colours

        private _2xColorGallary m_ObjectColorGallary;
        private _2xColorGallary m_LineColorGallary;
        private _2xColorGallary m_ScrewColorGallary;
        private _2xColorGallary m_PictureForeColorGallary;
        private _2xColorGallary m_StandardWireMeshColorGallary;
        private _2xColorGallary m_StandardDiyMatColorGallary;
        private _2xColorGallary m_StandardPolygonColorGallary;
        private _2xColorGallary m_StandardColorGallary;
        // Layer colours handed out in turn (NextColorBrush): the accent colours of the theme
        // palette (ColorViewModel.ThemeColors).
        private Brush[] ColorBrushes =
        {
            new SolidColorBrush(Color.FromRgb(79, 129, 189)),
            new SolidColorBrush(Color.FromRgb(192, 80, 77)),
            new SolidColorBrush(Color.FromRgb(155, 187, 89)),
            new SolidColorBrush(Color.FromRgb(128, 100, 162)),
            new SolidColorBrush(Color.FromRgb(75, 172, 198)),
            new SolidColorBrush(Color.FromRgb(247, 150, 70))
        };
        private int ColorBrushIndex;

        #endregion

        #region Standard library and preview

        private ModelType _ModelType;
        private bool _UpdateCounter;
        // The standard chosen in the library, and the preview object built from it (or from a DIY
        // material or a polygon model).
        private _2xStandard _StandardModel;
        private ModelObject _2xPolygon;
        private List<DiyMaterialInfo> m_lDiyMatInfo;
        private List<HistoryMatListItems> ListHistoryManagedByMatListPane;
        // The recent-materials list, under the name its pin and delete handlers use.
        private ListBox HistoryListBox => itemListDock_MatList;
        // The layer a material placed from the history list goes to: the active layer, as for the
        // other placing paths.
        private int Layer => GetActiveListBoxItemIndex();
        private bool mmdDivision_Chg;

        #endregion

        #region Mouse and editing

        private System.Drawing.Point pMouseMoveStart;
        private System.Drawing.Point pIconMouseDownPos;
        private System.Drawing.Point pMouseClick2D;
        private System.Drawing.Rectangle pMouseMoveRect;
        private System.Drawing.Point lastClickX;
        private System.Drawing.Rectangle lastResizeRect;
        private System.Drawing.Point lastResizePos;
        private System.Drawing.Point lastResizeSpace;
        // Set once the Shift replay of a drag has run; cleared when a drag starts.
        private bool altKeyDowned;
        private Vector3 keyDownWParam;
        private Vector3 LimitMove;
        private Vector3 local_Move;
        private int operationIndex;
        private float snapXYZE;
        private float SnapXYR;
        private float offsetYAxis;
        private float offsetRotAxis;
        private float LocationOffset;
        private int LocationAxis;
        private CuttingMode CutMode;
        private double CutBaseAngle;
        private bool Draw_flag;
        private bool Target3DMove;
        // Zoom and turn speeds read by ApplyPendingZoom.
        private float mz;
        private float ma;
        private float oldFMHeight;
        // Value-box wheel totals; 999999 marks "nothing in progress".
        private float mWheelTotal;
        private float mOperationTotal;
        private float line_distance;
        private float stip_move_distance;
        private int HoverCount;
        private ModelObject HoverObject;
        private int abnormalityCode;
        private RoutedEventArgs preRoutedEventArgs;
        private bool _historyPending;

        #endregion

        #region List drag and drop

        // Model list (side panel)
        private ModelListItem _dragItem;
        private System.Windows.Point _dragItemStartPoint;
        private ModelListItem _dragItemPlaceholder;
        private DragInsertionAdorner adorner;
        private bool _bDragDropped;
        // Layer list
        private ListBoxItem DragSourceItem;
        private System.Windows.Point DragStartPoint;
        private DragInsertionAdorner _dragIndicatorItem;
        private System.Windows.Shapes.Rectangle DropPlaceholder;
        private double _prevVMousePos;

        #endregion

        #region Cut list

        private CutListManager CutControlArray;
        private List<Canvas> CutLineArray;
        private PrintDialog PartsDialog;
        private UIElement CutControlInContextMenu;
        private UIElement CutControlInContextMenuParts;
        private PartDragAdorner dragBalloonAdorner;
        private System.Windows.Point StartPoint;
        private System.Windows.Point canvasPointOffsetInRelease;
        private bool IsBalloonMove;
        private bool IsDragActived;
        private int nowScale;

        #endregion

        #region Printing

        private System.Drawing.Printing.PrintDocument PrintDoc;
        private System.Drawing.RectangleF PrintableArea;
        private System.Drawing.Rectangle paperSize;
        private List<PrintListItem> PrintPages;
        private System.Drawing.Bitmap PrintBitmap;
        private System.Drawing.Bitmap printCompositeImage;
        private System.Drawing.Bitmap previewBitmap;
        private int[] print_select_Original;
        private int print_select_Original_last;
        private object print_select_Item1;
        private object print_select_Item3;

        #endregion
    }
}
