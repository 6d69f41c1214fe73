using System.Windows;

namespace telvoVia
{
    /// <summary>
    /// Hands a file to open to the main window: App puts the command-line file into RemoteMessage,
    /// the list and file-drop handlers put theirs, and the main window's timer opens the file and
    /// clears the text.
    /// </summary>
    public partial class RemoteOpenWindow : Window
    {
        public RemoteOpenWindow()
        {
            InitializeComponent();
        }
    }
}
