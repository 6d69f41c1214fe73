// Stand-in for the Fluent.Ribbon WPF library (Fluent.dll), written for this project from its callers;
// it holds no code of the real library. The ribbon is a tab control of RibbonTabItem pages.
using System.Globalization;

namespace Fluent
{
    /// <summary>The ribbon: its items are RibbonTabItem pages.</summary>
    public class Ribbon : System.Windows.Controls.TabControl
    {
        private static readonly RibbonLocalization localization = new RibbonLocalization();

        /// <summary>The ribbon's language settings, shared by every ribbon.</summary>
        public static RibbonLocalization Localization => localization;
    }

    /// <summary>Language of the ribbon's own texts.</summary>
    public class RibbonLocalization
    {
        /// <summary>Culture the ribbon's texts follow.</summary>
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentUICulture;
    }
}
