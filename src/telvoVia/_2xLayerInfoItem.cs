/*
 * Holds a serializable snapshot of one layer: name, id, camera, visibility, lock, color mode,
 * color and a per-item visibility list. SetInfo fills it from a LayerListItem and GetInfo writes
 * it back. SceneCamera is a class, so the camera is shared by reference rather than copied. The
 * color is written to XML only through its string form.
 */
using System.Collections.Generic;
using System.Windows.Media;
using System.Xml.Serialization;


namespace telvoVia
{
    public class _2xLayerInfoItem
    {
        string layerName;
        int layerID;        
        SceneCamera cam;
        bool layer_Visible;
        List<LayerVisibleInfo> visibles;
        bool IsLayerLocked;
        bool IsLayerColorMode;
        object layerColor;  // a Brush, held as object so the project file loads where WPF is absent (tests)

        public string LayerName
        {
            get => layerName; set => layerName = value;
        }
        public int LayerID
        {
            get => layerID; set => layerID = value;
        }
        public SceneCamera Camera
        {
            get => cam; set => cam = value;
        }
        public bool LayerVisible
        {
            get => layer_Visible; set => layer_Visible = value;
        }
        [XmlArray("_2xLayerVisibleList")]
		public List<LayerVisibleInfo> LayerVisibleList
        {
            get => visibles; set => visibles = value;
        }
        public bool LayerLocked
        {
            get => IsLayerLocked; set => IsLayerLocked = value;
        }
        public bool LayerColorMode
        {
            get => IsLayerColorMode; set => IsLayerColorMode = value;
        }
        [XmlIgnore]
        public Brush LayerColor
        {
            get => (Brush)layerColor; set => layerColor = value;
        }
        [XmlElement("LayerColor")]
        public string LayerColorString
        {
            get
            {
                // The Brush's own ToString, e.g. "#AARRGGBB" for a SolidColorBrush; a missing
                // color becomes an empty string.
                return (layerColor != null ? layerColor.ToString() : "");
            }
            set
            {
                // An empty string clears the color; any other string is parsed and rebuilt as an
                // opaque SolidColorBrush through FromRgb, which drops the alpha, and an unparsable
                // string throws.
                if ("" != value)
                {
                    var rgb = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(value);
                    layerColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(rgb.R, rgb.G, rgb.B));
                }
                else
                    layerColor = null;
            }
        }
		
		public _2xLayerInfoItem()
        {
            layerName = Properties.Resources._2xFilefolder;
            layerID = 0;
            // The camera and the visibility list stay null until SetInfo or deserialization fills
            // them.
            cam = null;
            layer_Visible = true;
            IsLayerLocked = false;
            IsLayerColorMode = false;
            visibles = null;
            layerColor = null;
        }
        public void SetInfo(LayerListItem item)
        {
            layerName = item.LayerText;
            layerID = item.LayerID;
            cam = item.Camera;
            layer_Visible = item.IsLayerVisible;
            IsLayerLocked = item.IsLocked;
            IsLayerColorMode = item.LayerColorMode;
            layerColor = item.LayerColor;
            // The item supplies a new list through the out parameter, replacing the previous one.
            item.SaveLayerVisible(out visibles);
        }
        public void GetInfo(LayerListItem item)
        {
            item.LayerText = layerName;
            item.LayerID = layerID;
            item.Camera = cam;
            item.IsLayerVisible = layer_Visible;
            item.IsLocked = IsLayerLocked;
            item.LayerColorMode = IsLayerColorMode;
            // The cast accepts null but throws if layerColor holds something other than a Brush.
            item.LayerColor = (Brush)layerColor;
            item.LoadLayerVisible(visibles);
        }
    }
}
