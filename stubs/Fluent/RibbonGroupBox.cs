// Stand-in for the Fluent.Ribbon WPF library (Fluent.dll), written for this project from its callers;
// it holds no code of the real library. A ribbon group: its controls in a row, its header below.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Fluent
{
    /// <summary>A named group of ribbon controls.</summary>
    public class RibbonGroupBox : HeaderedItemsControl
    {
        static RibbonGroupBox()
        {
            var header = new FrameworkElementFactory(typeof(ContentPresenter));
            header.SetValue(ContentPresenter.ContentSourceProperty, "Header");
            header.SetValue(DockPanel.DockProperty, Dock.Bottom);
            header.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);

            var items = new FrameworkElementFactory(typeof(ItemsPresenter));

            var dock = new FrameworkElementFactory(typeof(DockPanel));
            dock.AppendChild(header);
            dock.AppendChild(items);

            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BorderBrushProperty, Brushes.LightGray);
            border.SetValue(Border.BorderThicknessProperty, new Thickness(0, 0, 1, 0));
            border.SetValue(Border.PaddingProperty, new Thickness(2));
            border.AppendChild(dock);

            TemplateProperty.OverrideMetadata(typeof(RibbonGroupBox),
                new FrameworkPropertyMetadata(new ControlTemplate(typeof(RibbonGroupBox)) { VisualTree = border }));

            var row = new FrameworkElementFactory(typeof(StackPanel));
            row.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanelProperty.OverrideMetadata(typeof(RibbonGroupBox),
                new FrameworkPropertyMetadata(new ItemsPanelTemplate(row)));
        }
    }
}
