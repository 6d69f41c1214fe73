using System.Globalization;

namespace telvoVia
{
    /// <summary>
    /// A recently used standard stock size (lumber, board, plywood, cylinder, round board). Its
    /// key is the name with the size in millimetres, so each size of a material is its own entry.
    /// </summary>
    public class HistoryMatListItem_STD : HistoryMatListItems
    {
        public HistoryMatListItem_STD(_2xStandard standard, bool pinned)
            : base(pinned)
        {
            Standard_object = standard;
            // The list item type has no meaning for stock, so the stock type fills that field.
            SetKey(standard.Type, (ModelListItemType)standard.StandardType,
                string.Format(CultureInfo.InvariantCulture, "{0} {1}x{2}x{3}", standard.Text, standard.Size.X * 1000, standard.Size.Y * 1000, standard.Size.Z * 1000));
            ModelName = standard.Text;
            ImagePath = standard.ImagePath;
        }

        public _2xStandard Standard_object
        {
            get;
            private set;
        }
    }
}
