// Stand-in for the Fluent.Ribbon WPF library (Fluent.dll), written for this project from its callers;
// it holds no code of the real library. Ribbon controls: WPF's own controls with a Header (shown as
// the content while no other content is set) and, where the program sets them, an Icon and a LargeIcon.
using System.Windows;

namespace Fluent
{
    /// <summary>Ribbon push button.</summary>
    public class Button : System.Windows.Controls.Button
    {
        public static readonly DependencyProperty HeaderProperty = RibbonProperties.ContentHeaderFor(typeof(Button));

        // A disabled button still opens its tip, which then says why (ScreenTip.DisableReason).
        static Button() => System.Windows.Controls.ToolTipService.ShowOnDisabledProperty.OverrideMetadata(typeof(Button), new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty IconProperty = RibbonProperties.IconFor(typeof(Button));

        public static readonly DependencyProperty LargeIconProperty = RibbonProperties.LargeIconFor(typeof(Button));

        /// <summary>The control's label.</summary>
        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        /// <summary>Small icon (an image or an image path).</summary>
        public object Icon
        {
            get => GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        /// <summary>Large icon (an image or an image path).</summary>
        public object LargeIcon
        {
            get => GetValue(LargeIconProperty);
            set => SetValue(LargeIconProperty, value);
        }
    }

    /// <summary>Ribbon toggle button.</summary>
    public class ToggleButton : System.Windows.Controls.Primitives.ToggleButton
    {
        public static readonly DependencyProperty HeaderProperty = RibbonProperties.ContentHeaderFor(typeof(ToggleButton));

        // A disabled button still opens its tip, which then says why (ScreenTip.DisableReason).
        static ToggleButton() => System.Windows.Controls.ToolTipService.ShowOnDisabledProperty.OverrideMetadata(typeof(ToggleButton), new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty IconProperty = RibbonProperties.IconFor(typeof(ToggleButton));

        public static readonly DependencyProperty GroupNameProperty = DependencyProperty.Register(nameof(GroupName), typeof(string), typeof(ToggleButton));

        /// <summary>
        /// Toggle buttons of one parent that share a group name are checked one at a time:
        /// checking one unchecks the others, and clicking the checked one keeps it checked.
        /// </summary>
        public string GroupName
        {
            get => (string)GetValue(GroupNameProperty);
            set => SetValue(GroupNameProperty, value);
        }

        protected override void OnToggle()
        {
            if (string.IsNullOrEmpty(GroupName) || IsChecked != true)
                base.OnToggle();
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            if (string.IsNullOrEmpty(GroupName) || Parent == null)
                return;
            foreach (object child in LogicalTreeHelper.GetChildren(Parent))
            {
                if (child != this && child is ToggleButton other && other.GroupName == GroupName)
                    other.IsChecked = false;
            }
        }

        /// <summary>The control's label.</summary>
        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        /// <summary>Small icon (an image or an image path).</summary>
        public object Icon
        {
            get => GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
    }

    /// <summary>Ribbon radio button.</summary>
    public class RadioButton : System.Windows.Controls.RadioButton
    {
        public static readonly DependencyProperty HeaderProperty = RibbonProperties.ContentHeaderFor(typeof(RadioButton));

        /// <summary>The control's label.</summary>
        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }
    }

    /// <summary>Ribbon check box.</summary>
    public class CheckBox : System.Windows.Controls.CheckBox
    {
        public static readonly DependencyProperty HeaderProperty = RibbonProperties.ContentHeaderFor(typeof(CheckBox));

        /// <summary>The control's label.</summary>
        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }
    }

    /// <summary>Ribbon combo box; the program only names the type.</summary>
    public class ComboBox : System.Windows.Controls.ComboBox
    {
    }

    /// <summary>Ribbon menu item; Header and Icon are WPF's own.</summary>
    public class MenuItem : System.Windows.Controls.MenuItem
    {
    }
}
