using System.IO;

namespace telvoVia
{
    /// <summary>
    /// A recently used library model. Its key is the picture's folder and file name, the same
    /// two parts the mesh path is built from; an imported model, which has no mesh file and may
    /// have no picture, is known by its name and keeps its part in ImportPartObject.
    /// </summary>
    public class HistoryMatListItem_Polygon : HistoryMatListItems
    {
        public HistoryMatListItem_Polygon(ModelListItem_Polygon item, bool pinned)
            : base(pinned)
        {
            SetKey(ModelType.eModelTypePolygon, item.Type, item.Type == ModelListItemType.eTypePolygonInport ? item.ModelName
                : Path.Combine(Path.GetFileName(Path.GetDirectoryName(item.ImagePath)), Path.GetFileNameWithoutExtension(item.ImagePath)));
            ModelName = item.ModelName;
            ImagePath = item.ImagePath;
        }

        public HistoryMatListItem_Polygon(ModelListItem_Polygon item, ModelObject importPartObject, bool pinned)
            : this(item, pinned)
        {
            ImportPartObject = importPartObject;
        }

        /// <summary>
        /// Builds the entry from a stored ObjectID; the key stands in for the picture path, which
        /// is enough to find the mesh of a standard model.
        /// </summary>
        public HistoryMatListItem_Polygon(string objectId, bool pinned)
            : base(pinned)
        {
            SetKey(objectId);
            ModelName = Path.GetFileName(MaterialKey);
            ImagePath = MaterialKey;
        }

        public ModelObject ImportPartObject
        {
            get;
            private set;
        }
    }
}
