// Stand-in for the Fluent.Ribbon WPF library (Fluent.dll), written for this project from its callers;
// it holds no code of the real library. A ribbon tab page holding its groups side by side.
using System.Windows.Controls;
using System.Windows.Markup;

namespace Fluent
{
    /// <summary>A ribbon tab; the groups written inside it in XAML are laid out in a row.</summary>
    [ContentProperty(nameof(Groups))]
    public class RibbonTabItem : TabItem
    {
        private readonly StackPanel groupsPanel = new StackPanel { Orientation = Orientation.Horizontal };

        public RibbonTabItem()
        {
            Content = groupsPanel;
        }

        /// <summary>The tab's groups (usually RibbonGroupBox).</summary>
        public UIElementCollection Groups => groupsPanel.Children;
    }
}
