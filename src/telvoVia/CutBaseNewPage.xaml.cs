using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace telvoVia
{
    /// <summary>
    /// A page break in the cut list.
    /// </summary>
    public partial class CutBaseNewPage : UserControl
    {
        private bool m_IsSelected;

        public CutBaseNewPage()
        {
            InitializeComponent();
        }

        public bool IsSelected
        {
            get { return m_IsSelected; }
            set
            {
                m_IsSelected = value;
                pageBorder.Background = value ? Brushes.LightSteelBlue : Brushes.Transparent;
            }
        }
    }
}
