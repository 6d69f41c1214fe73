using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace telvoVia
{
    /// <summary>
    /// A comment row of the cut list. The canvas that holds the parts lies over the list panel and
    /// takes the mouse, so the comment is edited in a text box put on that canvas over the row.
    /// </summary>
    public partial class CutBaseComment : UserControl
    {
        private bool m_IsSelected;
        private TextBox m_Editor;
        private Canvas m_EditCanvas;

        public CutBaseComment()
        {
            InitializeComponent();
        }

        public CutBaseComment(CutBaseComment comment) : this()
        {
            CommentText = comment.CommentText;
        }

        public string CommentText
        {
            get { return textComment.Text; }
            set { textComment.Text = value; }
        }

        public bool IsSelected
        {
            get { return m_IsSelected; }
            set
            {
                m_IsSelected = value;
                commentBorder.Background = value ? Brushes.LightSteelBlue : Brushes.Transparent;
            }
        }

        /// <summary>
        /// True while the comment is being edited.
        /// </summary>
        public bool Editing
        {
            get { return m_Editor != null; }
        }

        /// <summary>
        /// Opens the editor over the row on canvas; leaving it keeps the text, Escape drops it.
        /// </summary>
        public void textCommnet_Edited(Canvas canvas)
        {
            if (m_Editor != null)
            {
                return;
            }
            Point location = this.GetLocation();
            m_Editor = new TextBox();
            m_Editor.Text = CommentText;
            m_Editor.AcceptsReturn = true;
            m_Editor.TextWrapping = TextWrapping.Wrap;
            m_Editor.Width = ActualWidth;
            m_Editor.MinHeight = ActualHeight;
            Canvas.SetLeft(m_Editor, location.X);
            Canvas.SetTop(m_Editor, location.Y);
            m_Editor.KeyDown += OnEditorKeyDown;
            m_Editor.LostKeyboardFocus += OnEditorLostKeyboardFocus;
            m_EditCanvas = canvas;
            canvas.Children.Add(m_Editor);
            m_Editor.Focus();
            m_Editor.SelectAll();
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                EndEdit(false);
                e.Handled = true;
            }
        }

        private void OnEditorLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            EndEdit(true);
        }

        private void EndEdit(bool commit)
        {
            // Removing the editor takes its focus away and calls this again; that call finds it
            // closed.
            TextBox editor = m_Editor;
            if (editor == null)
            {
                return;
            }
            m_Editor = null;
            if (commit)
            {
                CommentText = editor.Text;
            }
            m_EditCanvas.Children.Remove(editor);
            m_EditCanvas = null;
        }
    }
}
