// Stand-in for the Fluent.Ribbon WPF library (Fluent.dll), written for this project from its callers;
// it holds no code of the real library. Shared Header, Icon and LargeIcon properties of the ribbon controls.
using System.Windows;
using System.Windows.Controls;

namespace Fluent
{
    /// <summary>
    /// Registers Header, Icon and LargeIcon once; each ribbon control adds itself as an owner so that
    /// XAML and code can set them.
    /// </summary>
    internal static class RibbonProperties
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.RegisterAttached("Header", typeof(object), typeof(RibbonProperties), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty IconProperty =
            DependencyProperty.RegisterAttached("Icon", typeof(object), typeof(RibbonProperties), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty LargeIconProperty =
            DependencyProperty.RegisterAttached("LargeIcon", typeof(object), typeof(RibbonProperties), new FrameworkPropertyMetadata(null));

        /// <summary>Header for a content control: it is shown as the content while no other content was set.</summary>
        public static DependencyProperty ContentHeaderFor(System.Type owner) =>
            HeaderProperty.AddOwner(owner, new FrameworkPropertyMetadata(null, ShowHeaderAsContent));

        public static DependencyProperty IconFor(System.Type owner) => IconProperty.AddOwner(owner);

        public static DependencyProperty LargeIconFor(System.Type owner) => LargeIconProperty.AddOwner(owner);

        private static void ShowHeaderAsContent(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ContentControl control && (control.Content == null || Equals(control.Content, e.OldValue)))
            {
                control.Content = e.NewValue;
            }
        }
    }
}
