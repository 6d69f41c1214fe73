using System.Windows;

namespace telvoVia
{
    /// <summary>
    /// Shown at start while the trial runs: the days left, and a choice of a normal start or a start
    /// with the quick-start guide. Closing it without a choice ends the program (App).
    /// </summary>
    public partial class NowTrialWindow : Window
    {
        /// <summary>How the trial start was chosen; read by App after the dialog returned true.</summary>
        public TrialStartMode StartMode { get; private set; } = TrialStartMode.e_TrialStarNormal;

        public NowTrialWindow(int remainDays)
        {
            InitializeComponent();
            RemainDaysText.Text = remainDays.ToString();
        }

        private void OnTrialClick(object sender, RoutedEventArgs e)
        {
            StartMode = TrialStartMode.e_TrialStarNormal;
            DialogResult = true;
        }

        private void OnQuickStartClick(object sender, RoutedEventArgs e)
        {
            StartMode = TrialStartMode.e_TrialQuickStart;
            DialogResult = true;
        }
    }
}
