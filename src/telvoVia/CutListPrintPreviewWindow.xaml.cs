using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace telvoVia
{
    /// <summary>
    /// Preview of the cut-list pages: the display box shows all pages one under another or one
    /// page, stepped with the previous and next buttons. Print closes it with DialogResult true,
    /// and the caller prints.
    /// </summary>
    public partial class CutListPrintPreviewWindow : Window
    {
        private readonly List<BitmapSource> pages;

        public CutListPrintPreviewWindow(List<BitmapSource> pages)
        {
            InitializeComponent();
            this.pages = pages;

            // Item 0 is "all pages"; item n is page n.
            cmbDisp.Items.Add(Properties.Resources.CutListPrintPreviewWindowDispItemALL);
            for (int i = 1; i <= pages.Count; i++)
            {
                cmbDisp.Items.Add(i.ToString());
            }
            cmbDisp.SelectedIndex = 0;
        }

        private void OnDispSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            pagesPanel.Children.Clear();
            for (int i = 0; i < pages.Count; i++)
            {
                if (cmbDisp.SelectedIndex == 0 || cmbDisp.SelectedIndex == i + 1)
                {
                    Image image = new Image();
                    image.Source = pages[i];
                    image.Stretch = Stretch.None;
                    Border sheet = new Border();
                    sheet.Background = Brushes.White;
                    sheet.Margin = new Thickness(8);
                    sheet.Child = image;
                    pagesPanel.Children.Add(sheet);
                }
            }
            // Stepping works on single pages: from "all pages" next shows page 1.
            btnPrevPage.IsEnabled = cmbDisp.SelectedIndex > 1;
            btnNextPage.IsEnabled = cmbDisp.SelectedIndex < pages.Count;
        }

        private void OnPrevPageClick(object sender, RoutedEventArgs e)
        {
            cmbDisp.SelectedIndex--;
        }

        private void OnNextPageClick(object sender, RoutedEventArgs e)
        {
            cmbDisp.SelectedIndex++;
        }

        private void OnPrintClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
