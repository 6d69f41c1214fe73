using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using OpenTK;
using OpenTK.Graphics;

namespace telvoVia
{
    /// <summary>
    /// One part of the cut list, drawn on the cut-list canvas over the stock board (CutBaseControl)
    /// it is laid on. It shows its text and, in the corner given by ArrangeTB and ArrangeLR, its
    /// number; it is filled with the part's colour, or with its layer's colour in layer colour mode.
    /// </summary>
    public partial class CutPartsControl : UserControl
    {
        private ModelObject m_Object;
        private int m_CutID;
        private CutListPartsArrangeTB m_ArrangeTB;
        private CutListPartsArrangeLR m_ArrangeLR;
        private Brush m_LayerColor;
        private bool m_LayerColorMode;
        private bool m_IsSelected;

        public CutPartsControl()
        {
            InitializeComponent();
        }

        public ModelObject Object
        {
            get { return m_Object; }
            set { m_Object = value; UpdateFill(); }
        }

        public int CutID
        {
            get { return m_CutID; }
            set { m_CutID = value; textIndex.Text = value.ToString(); }
        }

        public string PartsText
        {
            get { return textInfo.Text; }
            set { textInfo.Text = value; }
        }

        public CutListPartsArrangeTB ArrangeTB
        {
            get { return m_ArrangeTB; }
            set
            {
                m_ArrangeTB = value;
                textIndex.VerticalAlignment = value == CutListPartsArrangeTB.partsArrangeTop ? VerticalAlignment.Top : VerticalAlignment.Bottom;
            }
        }

        public CutListPartsArrangeLR ArrangeLR
        {
            get { return m_ArrangeLR; }
            set
            {
                m_ArrangeLR = value;
                textIndex.HorizontalAlignment = value == CutListPartsArrangeLR.partsArrangeLeft ? HorizontalAlignment.Left : HorizontalAlignment.Right;
            }
        }

        /// <summary>
        /// The part's top-left corner on its stock board, in metres from the board's top-left
        /// corner (X along the board's length, Y across it).
        /// </summary>
        public Vector2 Location { get; set; }

        public Brush LayerColor
        {
            get { return m_LayerColor; }
            set { m_LayerColor = value; UpdateFill(); }
        }

        public bool LayerColorMode
        {
            get { return m_LayerColorMode; }
            set { m_LayerColorMode = value; UpdateFill(); }
        }

        public bool IsSelected
        {
            get { return m_IsSelected; }
            set
            {
                m_IsSelected = value;
                partsBorder.BorderBrush = value ? Brushes.Blue : Brushes.Black;
                partsBorder.BorderThickness = new Thickness(value ? 2 : 1);
            }
        }

        /// <summary>
        /// True while the part's text is being edited.
        /// </summary>
        public bool Editing { get; private set; }

        /// <summary>
        /// Opens the editor of the part's text; Enter or leaving it keeps the text, Escape drops it.
        /// </summary>
        public void textInfo_Edited()
        {
            Editing = true;
            textInfoEditor.Text = PartsText;
            textInfoEditor.Visibility = Visibility.Visible;
            textInfoEditor.Focus();
            textInfoEditor.SelectAll();
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Escape)
            {
                EndEdit(e.Key == Key.Enter);
                e.Handled = true;
            }
        }

        private void OnEditorLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            EndEdit(true);
        }

        private void EndEdit(bool commit)
        {
            // Hiding the editor takes its focus away and calls this again; that call finds it
            // closed.
            if (!Editing)
            {
                return;
            }
            Editing = false;
            textInfoEditor.Visibility = Visibility.Collapsed;
            if (commit)
            {
                PartsText = textInfoEditor.Text;
            }
        }

        private void UpdateFill()
        {
            if (m_LayerColorMode && m_LayerColor != null)
            {
                partsBorder.Background = m_LayerColor;
            }
            else if (m_Object != null)
            {
                Color4 color = m_Object.Diffuse;
                partsBorder.Background = new SolidColorBrush(Color.FromRgb((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255)));
            }
        }
    }
}
