using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Forms = System.Windows.Forms;

namespace telvoVia
{
    /// <summary>
    /// A message box whose Yes, No and Cancel buttons carry the texts set in ButtonText. Show
    /// answers like the Windows Forms message box; closing the window answers Cancel.
    /// </summary>
    public partial class CustmaizableMsgBox : Window
    {
        private Forms.DialogResult result = Forms.DialogResult.Cancel;

        public CustmaizableMsgBox()
        {
            InitializeComponent();
        }

        public MsgBoxButtonText ButtonText
        {
            get;
        } = new MsgBoxButtonText();

        /// <summary>
        /// YesNo shows Yes and No; any other choice shows Yes, No and Cancel.
        /// </summary>
        public Forms.DialogResult Show(string text, string caption, Forms.MessageBoxButtons buttons, Forms.MessageBoxIcon icon)
        {
            Title = caption;
            messageText.Text = text;
            yesButton.Content = ButtonText.Yes;
            noButton.Content = ButtonText.No;
            cancelButton.Content = ButtonText.Cancel;
            cancelButton.Visibility = buttons == Forms.MessageBoxButtons.YesNo ? Visibility.Collapsed : Visibility.Visible;
            messageIcon.Source = GetIconSource(icon);
            ShowDialog();
            return result;
        }

        private static BitmapSource GetIconSource(Forms.MessageBoxIcon icon)
        {
            Icon systemIcon;
            // Hand, Stop and Error share one value, as do Exclamation and Warning, and Asterisk
            // and Information.
            switch (icon)
            {
                case Forms.MessageBoxIcon.Hand:
                    systemIcon = SystemIcons.Hand;
                    break;
                case Forms.MessageBoxIcon.Question:
                    systemIcon = SystemIcons.Question;
                    break;
                case Forms.MessageBoxIcon.Exclamation:
                    systemIcon = SystemIcons.Exclamation;
                    break;
                case Forms.MessageBoxIcon.Asterisk:
                    systemIcon = SystemIcons.Asterisk;
                    break;
                default:
                    return null;
            }
            return Imaging.CreateBitmapSourceFromHIcon(systemIcon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

        private void OnYesClick(object sender, RoutedEventArgs e)
        {
            result = Forms.DialogResult.Yes;
            Close();
        }

        private void OnNoClick(object sender, RoutedEventArgs e)
        {
            result = Forms.DialogResult.No;
            Close();
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            result = Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The button texts; callers set them in an object initializer.
        /// </summary>
        public class MsgBoxButtonText
        {
            public string Yes { get; set; } = "Yes";
            public string No { get; set; } = "No";
            public string Cancel { get; set; } = "Cancel";
        }
    }
}
