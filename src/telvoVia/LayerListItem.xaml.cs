using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace telvoVia
{
    /// <summary>
    /// One layer (folder) of the layer list: visibility check box, lock, folder colour with its
    /// colour drop-down, name (a double click renames it) and the button that jumps to the
    /// layer's saved camera. The events are raised with this item as sender, except
    /// ColorSelectionChanged, whose sender is the gallery that was clicked.
    /// </summary>
    public partial class LayerListItem : UserControl
    {
        private List<LayerVisibleInfo> visibleLayers;
        private Brush layerColor;

        public event EventHandler<EventArgs> CheckedChanged;
        public event EventHandler<EventArgs> LockedChanged;
        public event EventHandler<EventArgs> ViewClick;
        public event EventHandler<EventLayerTextArgs> NameChanging;
        public event EventHandler<EventArgs> NameChanged;
        public event EventHandler<MouseButtonEventArgs> LayerClick;
        public event EventHandler<SelectionChangedEventArgs> ColorSelectionChanged;
        public event EventHandler<RoutedEventArgs> ColorGallaryClick;
        public event EventHandler<EventArgs> DropDownOpened;

        public LayerListItem()
        {
            InitializeComponent();
            FolderColorGallary = new _2xColorGallary(mainViewDimensionFontGallaryDimFont1, mainViewDimensionFontGallaryDimFont2, mainViewDimensionFontGallaryDimFont3, null);
        }

        public _2xColorGallary FolderColorGallary
        {
            get;
            private set;
        }

        public SceneCamera Camera
        {
            get;
            set;
        }

        public int LayerID
        {
            get;
            set;
        }

        public bool LayerColorMode
        {
            get;
            set;
        }

        /// <summary>
        /// The name's text block, the title grid's (the main window greys the name of an empty layer).
        /// </summary>
        internal TextBlock PART_LayerTitleText => TitleGrid.TitleText;

        public string LayerText
        {
            get => TitleGrid.Title;
            set => TitleGrid.Title = value;
        }

        public bool IsLayerVisible
        {
            get => VisibleCheckBox.IsChecked == true;
            set => VisibleCheckBox.IsChecked = value;
        }

        public bool IsLocked
        {
            get => LockButton.IsChecked == true;
            set => LockButton.IsChecked = value;
        }

        public Brush LayerColor
        {
            get => layerColor;
            set
            {
                layerColor = value;
                FolderColorRect.Fill = value;
            }
        }

        /// <summary>
        /// Remembers the visibility of every layer in the list, to be restored with the camera.
        /// </summary>
        public void SetVisibleLayer(ListBox layerList)
        {
            visibleLayers = new List<LayerVisibleInfo>();
            foreach (object item in layerList.Items)
            {
                LayerListItem layer = item as LayerListItem;
                if (layer != null)
                {
                    LayerVisibleInfo info = new LayerVisibleInfo();
                    info.LayerID = layer.LayerID;
                    info.Visibled = layer.IsLayerVisible;
                    visibleLayers.Add(info);
                }
            }
        }

        /// <summary>
        /// Gives each layer of the list the visibility remembered for its ID; layers that were not
        /// remembered, or nothing at all when nothing was remembered, are left as they are.
        /// </summary>
        public void ResetVisibleLayer(ListBox layerList)
        {
            if (visibleLayers == null)
            {
                return;
            }
            foreach (object item in layerList.Items)
            {
                LayerListItem layer = item as LayerListItem;
                if (layer != null)
                {
                    LayerVisibleInfo info = visibleLayers.Find(v => v.LayerID == layer.LayerID);
                    if (info != null)
                    {
                        layer.IsLayerVisible = info.Visibled;
                    }
                }
            }
        }

        public void SaveLayerVisible(out List<LayerVisibleInfo> visibles)
        {
            visibles = visibleLayers;
        }

        public void LoadLayerVisible(List<LayerVisibleInfo> visibles)
        {
            visibleLayers = visibles;
        }

        private void OnItemMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            LayerClick?.Invoke(this, e);
        }

        private void OnVisibleClick(object sender, RoutedEventArgs e)
        {
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnLockClick(object sender, RoutedEventArgs e)
        {
            LockedChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnViewClick(object sender, RoutedEventArgs e)
        {
            ViewClick?.Invoke(this, EventArgs.Empty);
        }

        private void OnColorPopupOpened(object sender, EventArgs e)
        {
            DropDownOpened?.Invoke(this, EventArgs.Empty);
        }

        private void OnGallerySelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ColorButton.IsChecked = false;
            ColorSelectionChanged?.Invoke(sender, e);
        }

        private void OnOtherColorClick(object sender, RoutedEventArgs e)
        {
            ColorButton.IsChecked = false;
            ColorGallaryClick?.Invoke(this, e);
        }

        /// <summary>
        /// NameChanging may refuse the new name by setting Enabled to false; an accepted name is
        /// stored trimmed, as the check compares it.
        /// </summary>
        private void OnTitleEditClosing(object sender, EventLayerTextArgs e)
        {
            NameChanging?.Invoke(this, e);
            if (e.Enabled)
            {
                e.Text = e.Text.Trim();
                LayerText = e.Text;
                NameChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
