// Stand-in for the Fluent.Ribbon WPF library (Fluent.dll), written for this project from its callers;
// it holds no code of the real library. A tooltip with a title, a text, an image and a reason shown
// when its control is disabled.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Fluent
{
    /// <summary>Tooltip of a ribbon control, read back as <c>(ScreenTip)control.ToolTip</c>.</summary>
    public class ScreenTip : ToolTip
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(nameof(Text), typeof(string), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty DisableReasonProperty =
            DependencyProperty.Register(nameof(DisableReason), typeof(string), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register(nameof(Image), typeof(ImageSource), typeof(ScreenTip), new FrameworkPropertyMetadata(null));

        // The content this tip built itself; content set from outside is left alone.
        private object builtContent;

        /// <summary>Bold first line.</summary>
        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        /// <summary>Description under the title.</summary>
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>Shown as well while the control the tip belongs to is disabled.</summary>
        public string DisableReason
        {
            get => (string)GetValue(DisableReasonProperty);
            set => SetValue(DisableReasonProperty, value);
        }

        /// <summary>Picture between the title and the text.</summary>
        public ImageSource Image
        {
            get => (ImageSource)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        protected override void OnOpened(RoutedEventArgs e)
        {
            if (Content == null || ReferenceEquals(Content, builtContent))
            {
                builtContent = BuildContent();
                Content = builtContent;
            }
            base.OnOpened(e);
        }

        private StackPanel BuildContent()
        {
            var panel = new StackPanel { MaxWidth = 320 };
            if (!string.IsNullOrEmpty(Title))
            {
                panel.Children.Add(new TextBlock { Text = Title, FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap });
            }
            if (Image != null)
            {
                panel.Children.Add(new System.Windows.Controls.Image { Source = Image, Stretch = Stretch.None, Margin = new Thickness(0, 4, 0, 4) });
            }
            if (!string.IsNullOrEmpty(Text))
            {
                panel.Children.Add(new TextBlock { Text = Text, TextWrapping = TextWrapping.Wrap });
            }
            if (PlacementTarget is UIElement target && !target.IsEnabled && !string.IsNullOrEmpty(DisableReason))
            {
                panel.Children.Add(new TextBlock { Text = DisableReason, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 4, 0, 0) });
            }
            return panel;
        }
    }
}
