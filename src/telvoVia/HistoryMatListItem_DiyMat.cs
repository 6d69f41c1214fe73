using System.Collections.Generic;

namespace telvoVia
{
    /// <summary>
    /// A recently used DIY material, known by its name.
    /// </summary>
    public class HistoryMatListItem_DiyMat : HistoryMatListItems
    {
        public HistoryMatListItem_DiyMat(ModelListItem_DiyMat item, DiyMaterialInfo info, bool pinned)
            : base(pinned)
        {
            DiyMatInfo = info;
            SetKey(ModelType.eModelTypeDiyMaterial, item.Type, info.Name);
            ModelName = item.ModelName;
            ImagePath = item.ImagePath;
        }

        /// <summary>
        /// Builds the entry from a stored ObjectID. The material is looked up by name in the
        /// standard DIY table; a custom material is not there and leaves DiyMatInfo null.
        /// </summary>
        public HistoryMatListItem_DiyMat(string objectId, bool pinned)
            : base(pinned)
        {
            SetKey(objectId);
            ModelName = MaterialKey;
            List<DiyMaterialInfo> table = new List<DiyMaterialInfo>();
            DiyMaterialTable.SetMaterialTable(ref table);
            DiyMatInfo = table.Find(info => info.Name == MaterialKey);
        }

        public DiyMaterialInfo DiyMatInfo
        {
            get;
            private set;
        }
    }
}
