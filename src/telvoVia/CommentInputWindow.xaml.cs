using System;
using System.ComponentModel;
using System.Windows;

namespace telvoVia
{
    /// <summary>
    /// Takes the text of a comment. The main window keeps one hidden instance: OK raises
    /// CommentChanged and hides the window, and closing a shown window only hides it.
    /// </summary>
    public partial class CommentInputWindow : Window
    {
        public event EventHandler CommentChanged;

        public CommentInputWindow()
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

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            Hide();
            CommentChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
