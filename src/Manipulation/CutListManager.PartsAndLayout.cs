using telvoVia;
using OpenTK;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Manipulation
{
    // The members that CutListManager.cs calls on itself.
    partial class CutListManager
    {
        /// <summary>
        /// The kind a part is listed as: a boolean object counts as the part it was cut from.
        /// </summary>
        internal static ModelType GetModelType(ModelObject model)
        {
            BooleanObject boolean = model as BooleanObject;
            return boolean != null ? boolean.OriginalModelType : model.ModelType;
        }

        /// <summary>
        /// The size of the stock board a part is cut from, as AddParts takes it: the standard size;
        /// for a round board the part's own size, for a cylinder the part's diameter (X, Y).
        /// </summary>
        internal static Vector3 GetStockSize(ModelObject model)
        {
            Vector3 size = model.StandardSize;
            if (GetModelType(model) == ModelType.eModelTypeRoundBoard)
            {
                size = model.Size;
            }
            if (GetModelType(model) == ModelType.eModelTypeCylinder)
            {
                size.X = model.Size.X;
                size.Y = model.Size.Y;
            }
            return size;
        }

        /// <summary>
        /// The price of a new stock board for model: the unit price of a standard piece; a round
        /// board's stock is the piece itself, so its own price.
        /// </summary>
        float UnitPrice(ModelObject model)
        {
            return GetModelType(model) == ModelType.eModelTypeRoundBoard ? model.Price : model.UnitPrice;
        }

        /// <summary>
        /// The colour of the layer with this ID in the layer list; null when there is none.
        /// </summary>
        Brush LayerColor(int layer)
        {
            foreach (object item in layerList.Items)
            {
                LayerListItem layer_item = item as LayerListItem;
                if (layer_item != null && layer_item.LayerID == layer)
                {
                    return layer_item.LayerColor;
                }
            }
            return null;
        }

        /// <summary>
        /// A comment that grows or shrinks moves the bases below it, so all are laid out again.
        /// </summary>
        void SizeChanged(object sender, SizeChangedEventArgs e)
        {
            controlPanel.UpdateLayout();
            LayoutRemake();
        }

        /// <summary>
        /// The bases' places are known only once the panel is laid out (after a project is loaded,
        /// or parts were added while the cut list was hidden), so their parts are put over them
        /// again after each layout pass.
        /// </summary>
        void PanelLayoutUpdated(object sender, System.EventArgs e)
        {
            LayoutRemake();
        }

        /// <summary>
        /// Puts every base's parts over the base where it is laid out now.
        /// </summary>
        public void LayoutRemake()
        {
            foreach (UIElement element in elementList)
            {
                CutBaseControl cut_base = element as CutBaseControl;
                if (cut_base != null)
                {
                    cut_base.LayoutRemake();
                }
            }
        }

        /// <summary>
        /// Links a loaded part to the model whose UniqueID is its saved CutID; false when the model
        /// is gone.
        /// </summary>
        bool CutParts_Load(List<ModelObject> models, int cut_id, CutPartsControl parts)
        {
            foreach (ModelObject model in models)
            {
                if (model.UniqueID == cut_id)
                {
                    parts.CutID = cut_id;
                    parts.Object = model;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Takes a base out of the list. When it was all that stood between its heading and the
        /// next heading (or the end), the heading goes too and false tells that two rows went.
        /// </summary>
        bool RemoveCutBase(CutBaseControl cut_base)
        {
            int index = elementList.IndexOf(cut_base);

            elementList.RemoveAt(index);
            controlPanel.Children.RemoveAt(index);

            bool one_row = true;

            if (index > 0 && elementList[index - 1] is CutBaseSeparator &&
                (index == elementList.Count || elementList[index] is CutBaseSeparator))
            {
                elementList.RemoveAt(index - 1);
                controlPanel.Children.RemoveAt(index - 1);

                one_row = false;
            }

            if (controlPanel.Children.Count > 0)
            {
                controlPanel.UpdateLayout();
            }

            return one_row;
        }

        /// <summary>
        /// Adds the parts that are not laid on stock boards (DIY materials, polygons and meshes made
        /// from them) to the aggregate list, priced by the piece: one row per name and size.
        /// Returns their total.
        /// </summary>
        float SearchAgregateList_ByIgnoreModel(List<ModelObject> models)
        {
            List<ModelObject> rest = new List<ModelObject>();

            foreach (ModelObject model in models)
            {
                if (!rest.Contains(model))
                {
                    rest.Add(model);
                }
            }

            float sum = 0;

            while (rest.Count > 0)
            {
                ModelObject first = rest[0];
                int count = 0;

                for (int i = rest.Count - 1; i >= 0; i--)
                {
                    if (rest[i].CommentText == first.CommentText && rest[i].Size == first.Size)
                    {
                        count++;
                        rest.RemoveAt(i);
                    }
                }

                string size = GeometryMath.f2mmStr(first.Size.X) + EmbeddedStrings.DecodeSizeSeparatorText() + GeometryMath.f2mmStr(first.Size.Y) +
                    EmbeddedStrings.DecodeSizeSeparatorText() + GeometryMath.f2mmStr(first.Size.Z);

                sum += aggregateList.Add(first.CommentText, size, first.Price, count, null);
            }

            return sum;
        }
    }
}
