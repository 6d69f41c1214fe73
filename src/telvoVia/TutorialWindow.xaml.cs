using System.ComponentModel;
using System.Windows;

namespace telvoVia
{
    /// <summary>
    /// The tutorial's chapters, stepped through with the previous and next buttons. The main
    /// window keeps one instance and shows it again on request, so closing a shown window only
    /// hides it; a hidden window closes for good.
    /// </summary>
    public partial class TutorialWindow : Window
    {
        public TutorialWindow()
        {
            InitializeComponent();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (IsVisible)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnClosing(e);
        }

        private void OnPrevClick(object sender, RoutedEventArgs e)
        {
            if (chapterList.SelectedIndex > 0)
            {
                chapterList.SelectedIndex--;
            }
        }

        private void OnNextClick(object sender, RoutedEventArgs e)
        {
            if (chapterList.SelectedIndex < chapterList.Items.Count - 1)
            {
                chapterList.SelectedIndex++;
            }
        }
    }
}
