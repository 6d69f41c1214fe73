using System.Windows.Controls;

namespace telvoVia
{
    /// <summary>
    /// One drawing of the print list: the camera it is drawn from, its title and whether it is
    /// checked for printing.
    /// </summary>
    public partial class PrintListItem : UserControl
    {
        public PrintListItem()
        {
            InitializeComponent();
        }

        public SceneCamera Camera
        {
            get;
            set;
        }

        public string Title
        {
            get => TitleText.Text;
            set => TitleText.Text = value;
        }

        public bool Checked
        {
            get => PrintCheckBox.IsChecked == true;
            set => PrintCheckBox.IsChecked = value;
        }
    }
}
