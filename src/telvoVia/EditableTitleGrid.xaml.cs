using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace telvoVia
{
    /// <summary>
    /// A title that can be renamed in place: a double click or EditMode = true opens an editor;
    /// Enter or leaving it ends the edit, Escape drops it. EditClosing gets the new text first,
    /// and setting Enabled to false in it keeps the old title.
    /// </summary>
    public partial class EditableTitleGrid : Grid
    {
        public event EventHandler<EventLayerTextArgs> EditClosing;

        /// <summary>
        /// For XAML (LayerListItem); the title starts empty.
        /// </summary>
        public EditableTitleGrid() : this("")
        {
        }

        public EditableTitleGrid(string title)
        {
            InitializeComponent();
            TitleText.Text = title;
        }

        public string Title
        {
            get => TitleText.Text;
            set => TitleText.Text = value;
        }

        public bool EditMode
        {
            get => TitleEditor.Visibility == Visibility.Visible;
            set
            {
                if (value)
                {
                    BeginEdit();
                }
                else
                {
                    EndEdit(false);
                }
            }
        }

        private void BeginEdit()
        {
            TitleEditor.Text = Title;
            TitleText.Visibility = Visibility.Collapsed;
            TitleEditor.Visibility = Visibility.Visible;
            TitleEditor.Focus();
            TitleEditor.SelectAll();
        }

        private void EndEdit(bool commit)
        {
            // Hiding the editor takes its focus away and calls this again; the second call finds
            // the editor hidden and returns.
            if (!EditMode)
            {
                return;
            }
            TitleEditor.Visibility = Visibility.Collapsed;
            TitleText.Visibility = Visibility.Visible;
            if (commit)
            {
                EventLayerTextArgs args = new EventLayerTextArgs();
                args.Text = TitleEditor.Text;
                EditClosing?.Invoke(this, args);
                if (args.Enabled)
                {
                    Title = args.Text;
                }
            }
        }

        private void OnTitleMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                EditMode = true;
                e.Handled = true;
            }
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                EndEdit(true);
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                EndEdit(false);
                e.Handled = true;
            }
        }

        private void OnEditorLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            EndEdit(true);
        }
    }
}
