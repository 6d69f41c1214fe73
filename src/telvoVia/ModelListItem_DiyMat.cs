namespace telvoVia
{
    /// <summary>
    /// A tile of the DIY material list; DiyMatInfoIndex points into the main window's list of
    /// DIY materials.
    /// </summary>
    public class ModelListItem_DiyMat : ModelListItem
    {
        public ModelListItem_DiyMat(ModelListItemType type)
        {
            Type = type;
        }

        public int DiyMatInfoIndex
        {
            get;
            set;
        }
    }
}
