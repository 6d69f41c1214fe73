using System.Windows;

namespace telvoVia
{
    /// <summary>
    /// Shown while a long job runs: a running bar with its text, or a message with a button that
    /// closes the window when the job is done.
    /// </summary>
    public partial class ProgressWindow : Window
    {
        public ProgressWindow()
        {
            InitializeComponent();
        }

        private void OnDialogButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
