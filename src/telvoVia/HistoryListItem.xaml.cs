using System.IO;
using System.Windows.Controls;

namespace telvoVia
{
    /// <summary>
    /// One recently used project file; it shows the file name and keeps the full path.
    /// </summary>
    public partial class HistoryListItem : UserControl
    {
        private string fileName = "";

        public HistoryListItem()
        {
            InitializeComponent();
        }

        public string FileName
        {
            get => fileName;
            set
            {
                fileName = value;
                FileNameText.Text = Path.GetFileName(value);
                ToolTip = value;
            }
        }
    }
}
