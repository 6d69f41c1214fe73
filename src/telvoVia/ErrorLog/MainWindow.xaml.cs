using System.Globalization;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Markup;

namespace telvoVia_ErrorLog
{
    /// <summary>
    /// Shows the program's error log: the file the logger writes, named after the program, in the
    /// parent folder of the per-user data folder. The text can be copied to the clipboard.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow(string appName, CultureInfo culture)
        {
            InitializeComponent();
            Language = XmlLanguage.GetLanguage(culture.IetfLanguageTag);

            string logFileName = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.UserAppDataPath), appName + ".log");
            // A program that has not logged anything yet has no file, and the window stays empty.
            if (File.Exists(logFileName))
            {
                // The logger keeps the file open for writing, so it is read with shared access.
                using (FileStream stream = new FileStream(logFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    logText.Text = reader.ReadToEnd();
                }
            }
        }

        private void OnCopyClick(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(logText.Text);
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
