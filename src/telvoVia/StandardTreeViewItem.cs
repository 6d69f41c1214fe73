using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace telvoVia
{
    /// <summary>
    /// A node of a standard stock tree: a material (a group whose title can be renamed in place)
    /// or one of its sizes. The header is a StackPanel of the material icon and the title; a
    /// material's title is an EditableTitleGrid.
    /// </summary>
    public class StandardTreeViewItem : TreeViewItem
    {
        private readonly Rectangle icon;
        private readonly EditableTitleGrid titleGrid;
        private readonly TextBlock sizeText;

        public StandardTreeViewItem(_2xStandard property, StandardCategoryType type)
        {
            Property = property;
            Type = type;

            icon = new Rectangle();
            icon.Width = 12;
            icon.Height = 12;
            icon.Margin = new System.Windows.Thickness(0, 0, 4, 0);

            StackPanel header = new StackPanel();
            header.Orientation = Orientation.Horizontal;
            header.Children.Add(icon);
            if (type == StandardCategoryType.eTypeMaterial)
            {
                titleGrid = new EditableTitleGrid(property.Text);
                header.Children.Add(titleGrid);
            }
            else
            {
                sizeText = new TextBlock();
                sizeText.Text = property.FormatedText;
                header.Children.Add(sizeText);
            }
            Header = header;
            SetTreeViewMaterialIcon();
        }

        /// <summary>
        /// The copy gets its own copy of the standard, so changing one node leaves the other.
        /// </summary>
        public StandardTreeViewItem(StandardTreeViewItem item)
            : this(new _2xStandard(item.Property), item.Type)
        {
            if (titleGrid != null)
            {
                titleGrid.Title = item.Title;
            }
        }

        public _2xStandard Property
        {
            get;
            set;
        }

        public StandardCategoryType Type
        {
            get;
            private set;
        }

        /// <summary>
        /// A material's title is its name, and setting it renames the material's own standard too.
        /// A size shows its formatted size.
        /// </summary>
        public string Title
        {
            get => titleGrid != null ? titleGrid.Title : sizeText.Text;
            set
            {
                Property.Text = value;
                if (titleGrid != null)
                {
                    titleGrid.Title = value;
                }
                else
                {
                    sizeText.Text = Property.FormatedText;
                }
            }
        }

        /// <summary>
        /// Shows the texture picture when its file exists, otherwise the material colour.
        /// </summary>
        public void SetTreeViewMaterialIcon()
        {
            BitmapImage image = ModelListItem.LoadImage(Property.ImagePath);
            if (image != null)
            {
                icon.Fill = new ImageBrush(image);
            }
            else
            {
                icon.Fill = new SolidColorBrush(Color.FromRgb((byte)(Property.Diffuse.R * 255), (byte)(Property.Diffuse.G * 255), (byte)(Property.Diffuse.B * 255)));
            }
        }
    }
}
