using System.Linq;

using System.Windows;
using System.Windows.Controls;

//3D control
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;


namespace telvoVia
{    
    public partial class MainWindow
    {
        /// <summary>
        /// Returns the first checked and visible item of the list and the panel that holds it.
        /// </summary>
        private ModelListItem FindCheckedModelItem( StackPanel stackPanel, ref WrapPanel activePanel, ModelListItemType type )
        {
            ModelListItem findedItem = null;
            bool bFound = false;
            // Every child must be an Expander that holds a WrapPanel of ModelListItems, otherwise
            // the casts throw.
            foreach ( Expander expander in stackPanel.Children )
            {
                WrapPanel panel = (WrapPanel)expander.Content;
                foreach ( ModelListItem item in panel.Children )
                {
                    if ( item.IsChecked && item.Visibility == Visibility.Visible )
                    {
                        findedItem = item;
                        // activePanel changes only when a match is found. Otherwise the caller
                        // keeps the panel it passed in.
                        activePanel = panel;
                        bFound = true;
                        break;
                    }
                }
                if ( bFound )
                    break;
            }
            return findedItem;
        }

        /// <summary>
        /// Checks the visible item at the given position (counted from 1) and unchecks the others.
        /// </summary>
        private ModelListItem SelectModelItemByIndex( StackPanel stackPanel, int index )
        {
            bool bFound = false;
            ModelListItem findedItem = null;
            foreach ( Expander expander in stackPanel.Children )
            {
                foreach ( ModelListItem item in ((WrapPanel)expander.Content).Children )
                {
                    // Only visible items are counted, so index 1 means the first visible item.
                    if ( item.Visibility == Visibility.Visible )
                        index--;
                    if ( index == 0 && !bFound )
                    {
                        findedItem = item;
                        findedItem.IsChecked = true;
                        bFound = true;
                        continue;
                    }
                    // Every other item is unchecked, in the match's panel and in the panels after
                    // it.
                    item.IsChecked = false;
                }
            }
            return findedItem;
        }
    }
}
