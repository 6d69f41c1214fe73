using System.Collections.Generic;
using System.Windows.Controls;

namespace telvoVia
{
    /// <summary>
    /// Object panel: lists the standard stock of the catalogue (lumber, boards, plywood, cylinders,
    /// round boards) by name.
    /// </summary>
    public class ObjectGallery : UserControl
    {
        private readonly ListBox itemList = new ListBox();

        public ObjectGallery()
        {
            Content = itemList;
        }

        public void Initialize(MainWindow owner, _2xStandardManager standardManager)
        {
            itemList.Items.Clear();
            foreach (List<_2xStandard> list in new[] { standardManager.ListLumber, standardManager.ListPineBoard,
                standardManager.ListPlywood, standardManager.ListCylinder, standardManager.ListRoundBoard })
            {
                foreach (_2xStandard standard in list)
                {
                    itemList.Items.Add(standard.Text);
                }
            }
        }
    }
}
