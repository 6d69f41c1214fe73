using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace telvoVia
{
    /// <summary>
    /// The program's settings, kept as one XML file at AppUtility.GetSettingPath(). LoadFromXmlFile
    /// replaces Instance with the loaded object, so callers read the values back through Instance.
    /// </summary>
    [XmlRootAttribute("_2xSettings")]
    public class _2xSettings
    {
        /// <summary>
        /// Number of recently used materials shown in the history pane.
        /// </summary>
        public const int INT_DISPLAY_MAT_CNT = 10;

        /// <summary>
        /// Number of recent project files kept.
        /// </summary>
        public const int INT_HISTORY_CNT = 10;

        // Floor grid defaults, restored by ResetFloorGrid. The pitch is in metres.
        const float DEFAULT_GRID_PITCH = 0.5f;
        const int DEFAULT_GRID_DIV = 5;
        const int DEFAULT_MAIN_GRID_BRIGHTNESS = 50;
        const int DEFAULT_SUB_GRID_BRIGHTNESS = 25;

        static _2xSettings instance;

        /// <summary>
        /// The settings in use; defaults until a file has been loaded.
        /// </summary>
        public static _2xSettings Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new _2xSettings();
                }
                return instance;
            }
        }

        public string Culture { get; set; }

        // Main window bounds and state (0 normal, 2 maximized).
        public int FormLeft { get; set; }
        public int FormTop { get; set; }
        public int FormWidth { get; set; }
        public int FormHeight { get; set; }
        public int WindowState { get; set; }

        // Panel widths and expanders of the main window.
        public double SidePanelWidth { get; set; }
        public double LayoutPanelWidth { get; set; }
        public double StandardPanelWidth { get; set; }
        public bool ExpanderNumExpanded { get; set; }
        public bool ExpanderDimExpanded { get; set; }
        public bool ExpanderScrewExpanded { get; set; }
        public bool ExpanderPictureExpanded { get; set; }
        public bool ExpanderFolderExpanded { get; set; }
        public double ExpanderFolderHeight { get; set; }

        // Scene display.
        public bool SceneShadowEnabled { get; set; }
        public bool SceneFloorEnabled { get; set; }
        public bool SceneOutlineEnabled { get; set; }
        public BackgroundMode SceneBackgroundMode { get; set; }
        public TextSize ObjectTextSize { get; set; }
        public PersMode Perspective { get; set; }

        // Floor grid.
        public float FloorGridPitch { get; set; }
        public int FloorGridDiv { get; set; }
        public int FloorMainGridBrightness { get; set; }
        public int FloorSubGridBrightness { get; set; }

        // Tool switches.
        public bool EffectSound { get; set; }
        public bool AutoSnap { get; set; }
        public bool LightFollow { get; set; }
        public bool Balloon { get; set; }
        public bool StumpMenu { get; set; }

        /// <summary>
        /// Recent project files, newest first.
        /// </summary>
        [XmlArray("History")]
        public List<string> History { get; set; }

        /// <summary>
        /// Keys of the recently used materials, newest first, the order the history pane shows.
        /// </summary>
        [XmlArray("MatUsedHistory")]
        public List<string> MatUsedHistory { get; set; }

        /// <summary>
        /// XmlSerializer needs this constructor; the values here stay for any element missing from
        /// the file.
        /// </summary>
        public _2xSettings()
        {
            Culture = "";
            FormLeft = 0;
            FormTop = 0;
            FormWidth = 1280;
            FormHeight = 800;
            WindowState = 0;
            SidePanelWidth = 330;
            LayoutPanelWidth = 500;
            StandardPanelWidth = 250;
            ExpanderNumExpanded = true;
            ExpanderDimExpanded = true;
            ExpanderScrewExpanded = true;
            ExpanderPictureExpanded = true;
            ExpanderFolderExpanded = true;
            ExpanderFolderHeight = 0;
            SceneShadowEnabled = true;
            SceneFloorEnabled = true;
            SceneOutlineEnabled = true;
            SceneBackgroundMode = BackgroundMode.e_Background1;
            ObjectTextSize = TextSize.e_TextSizeMedium;
            Perspective = PersMode.e_PersWeak;
            ResetFloorGrid();
            EffectSound = true;
            AutoSnap = true;
            LightFollow = true;
            Balloon = true;
            StumpMenu = true;
            History = new List<string>();
            MatUsedHistory = new List<string>();
        }

        /// <summary>
        /// Puts the floor grid pitch, division and brightness back to their defaults.
        /// </summary>
        public void ResetFloorGrid()
        {
            FloorGridPitch = DEFAULT_GRID_PITCH;
            FloorGridDiv = DEFAULT_GRID_DIV;
            FloorMainGridBrightness = DEFAULT_MAIN_GRID_BRIGHTNESS;
            FloorSubGridBrightness = DEFAULT_SUB_GRID_BRIGHTNESS;
        }

        /// <summary>
        /// Moves the file to the top of the recent files, keeping at most INT_HISTORY_CNT.
        /// </summary>
        public void AddHistory(string fileName)
        {
            History.Remove(fileName);
            History.Insert(0, fileName);
            if (History.Count > INT_HISTORY_CNT)
            {
                History.RemoveRange(INT_HISTORY_CNT, History.Count - INT_HISTORY_CNT);
            }
        }

        /// <summary>
        /// Adds a material key as the newest entry. Callers remove an older record of the same
        /// material first.
        /// </summary>
        public void AddMatHistory(string key)
        {
            MatUsedHistory.Insert(0, key);
        }

        /// <summary>
        /// Replaces a stored key in place, so the entry keeps its position.
        /// </summary>
        public void UpdateMatHistory(string oldKey, string newKey)
        {
            int index = MatUsedHistory.IndexOf(oldKey);
            if (index >= 0)
            {
                MatUsedHistory[index] = newKey;
            }
        }

        public void RemoveMatHistory(string key)
        {
            MatUsedHistory.Remove(key);
        }

        public void LoadFromXmlFile()
        {
            LoadFromXmlFile(AppUtility.GetSettingPath());
        }

        /// <summary>
        /// Loads the file into a new object that becomes Instance. A missing file, or one that is
        /// not valid XML, leaves Instance as it is, so the first start runs on the defaults.
        /// </summary>
        public void LoadFromXmlFile(string path)
        {
            if (!File.Exists(path))
            {
                return;
            }
            XmlSerializer serializer = new XmlSerializer(typeof(_2xSettings));
            using (StreamReader sr = new StreamReader(path, new UTF8Encoding(false)))
            {
                try
                {
                    instance = (_2xSettings)serializer.Deserialize(sr);
                }
                catch (System.InvalidOperationException)
                {
                }
            }
        }

        public void SaveToXmlFile()
        {
            SaveToXmlFile(AppUtility.GetSettingPath());
        }

        public void SaveToXmlFile(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(_2xSettings));
            using (StreamWriter sw = new StreamWriter(path, false, new UTF8Encoding(false)))
            {
                serializer.Serialize(sw, this);
            }
        }
    }
}
