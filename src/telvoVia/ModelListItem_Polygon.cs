using System.Windows;

namespace telvoVia
{
    /// <summary>
    /// A tile of the 3D model library: a standard model (its mesh is found from the picture path)
    /// or an imported one, whose part is kept in InportPartObject.
    /// </summary>
    public class ModelListItem_Polygon : ModelListItem
    {
        /// <summary>
        /// Raised with this tile as sender when the model-mode check box is clicked.
        /// </summary>
        public event RoutedEventHandler CheckBoxClick;

        public ModelListItem_Polygon()
            : this(ModelListItemType.eTypePolygon)
        {
        }

        public ModelListItem_Polygon(ModelListItemType type)
        {
            Type = type;
            CheckableArea.Click += OnCheckableAreaClick;
        }

        public _2xStandardInportModel Property
        {
            get;
            set;
        }

        public BooleanObject InportPartObject
        {
            get;
            set;
        }

        private void OnCheckableAreaClick(object sender, RoutedEventArgs e)
        {
            CheckBoxClick?.Invoke(this, e);
        }
    }
}
