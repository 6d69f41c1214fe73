// Stand-in for the Fluent.Ribbon WPF library (Fluent.dll), written for this project from its callers;
// it holds no code of the real library. A gallery is a list box whose items wrap in rows.
using System.Windows;
using System.Windows.Controls;

namespace Fluent
{
    /// <summary>A gallery of items (the program's colour swatches); callers use only ListBox members.</summary>
    public class Gallery : ListBox
    {
        static Gallery()
        {
            ItemsPanelProperty.OverrideMetadata(typeof(Gallery),
                new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(WrapPanel)))));
            ScrollViewer.HorizontalScrollBarVisibilityProperty.OverrideMetadata(typeof(Gallery),
                new FrameworkPropertyMetadata(ScrollBarVisibility.Disabled));
        }
    }
}
