using System.Windows;

namespace telvoVia
{
    /// <summary>
    /// A see-through picture of a cut-list part moved with it while it is dragged; the offsets
    /// are the pointer's travel since the drag began.
    /// </summary>
    public class PartDragAdorner : DragInsertionAdorner
    {
        public PartDragAdorner(UIElement adornedElement)
            : base(adornedElement, adornedElement, 0.5, new Point())
        {
        }
    }
}
