using System;
using System.Windows;
using System.Windows.Input;

namespace telvoVia
{
    /// <summary>
    /// The small popup with the text box for typed values, shown under the 3D view's info balloon
    /// (BalloonRenderer). Enter in the box is passed on as EnterKeyDown.
    /// </summary>
    public partial class BallonInputWindow : Window
    {
        private Point dpiScale = new Point(1, 1);

        public event EventHandler<EventArgs> EnterKeyDown;

        public BallonInputWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The scale of device pixels to WPF units, used to place the popup at a point given in
        /// the GL control's device pixels.
        /// </summary>
        public void SetDpiScale(Point dpi_scale)
        {
            dpiScale = dpi_scale;
        }

        /// <summary>
        /// Shows the popup with its top-left corner at a screen point and the given width, both in
        /// device pixels.
        /// </summary>
        public void ShowAt(System.Drawing.Point screen_point, int width)
        {
            Left = screen_point.X / dpiScale.X;
            Top = screen_point.Y / dpiScale.Y;
            Width = width / dpiScale.X;
            Show();
        }

        private void OnInputPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                EnterKeyDown?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
