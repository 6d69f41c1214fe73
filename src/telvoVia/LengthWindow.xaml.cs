using System.Windows;

namespace telvoVia
{
    /// <summary>
    /// Asks for a new length: shows the longest and shortest length of the selection and takes
    /// the new one in tbNew; OK closes it with DialogResult true.
    /// </summary>
    public partial class LengthWindow : Window
    {
        public LengthWindow()
        {
            InitializeComponent();
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
