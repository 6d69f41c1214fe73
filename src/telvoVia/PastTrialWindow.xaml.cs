using System.Windows;

namespace telvoVia
{
    /// <summary>
    /// Shown at start when the trial has ended: going on starts the program in limited mode (App),
    /// closing the window ends it.
    /// </summary>
    public partial class PastTrialWindow : Window
    {
        public PastTrialWindow()
        {
            InitializeComponent();
        }

        private void OnContinueClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
