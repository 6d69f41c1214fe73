using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace telvoVia
{
    /// <summary>
    /// Lists the project files of the user's work folder (the folder the open dialog starts in);
    /// opening one closes the window with DialogResult true and its path in OpenFilePath, which
    /// stays empty otherwise.
    /// </summary>
    public partial class OpenListWindow : Window
    {
        public OpenListWindow()
        {
            InitializeComponent();
            OpenFilePath = "";

            string processname = Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Properties.Resources.User_WORK_PATH + processname + Properties.Resources.User_WORK_SUB_PATH;
            if (Directory.Exists(folder))
            {
                // The open dialog's filter alternates descriptions and patterns, e.g.
                // "Data|*.xml", and a pattern part may hold several patterns split by ';'.
                string[] filter = Properties.Resources.mainmsgFilterDataFile.Split('|');
                for (int i = 1; i < filter.Length; i += 2)
                {
                    foreach (string pattern in filter[i].Split(';'))
                    {
                        foreach (string file in Directory.GetFiles(folder, pattern))
                        {
                            ListBoxItem item = new ListBoxItem();
                            item.Content = Path.GetFileName(file);
                            item.Tag = file;
                            fileList.Items.Add(item);
                        }
                    }
                }
            }
        }

        public string OpenFilePath
        {
            get;
            private set;
        }

        private void OnOpenClick(object sender, RoutedEventArgs e)
        {
            ListBoxItem item = fileList.SelectedItem as ListBoxItem;
            if (item != null)
            {
                OpenFilePath = (string)item.Tag;
                DialogResult = true;
            }
        }
    }
}
