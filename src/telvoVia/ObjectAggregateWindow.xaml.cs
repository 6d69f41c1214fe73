using System.Windows;

namespace telvoVia
{
    /// <summary>
    /// The cost estimate: the main window fills aggregateListView with AggregateItem lines and
    /// totalCostText with the total.
    /// </summary>
    public partial class ObjectAggregateWindow : Window
    {
        public ObjectAggregateWindow()
        {
            InitializeComponent();
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
