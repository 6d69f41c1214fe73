using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace telvoVia
{
    /// <summary>
    /// A see-through picture of a dragged element drawn over another element while dragging.
    /// LeftOffset and TopOffset are the pointer position relative to the adorned element; the
    /// picture is moved so the point where the drag started stays under the pointer.
    /// </summary>
    public class DragInsertionAdorner : Adorner
    {
        private readonly Rectangle ghost;
        private readonly Point dragStartPoint;
        private double leftOffset;
        private double topOffset;

        public DragInsertionAdorner(UIElement adornedElement, UIElement draggedElement, double opacity, Point dragStartPoint)
            : base(adornedElement)
        {
            this.dragStartPoint = dragStartPoint;
            ghost = new Rectangle();
            ghost.Width = draggedElement.RenderSize.Width;
            ghost.Height = draggedElement.RenderSize.Height;
            ghost.Fill = new VisualBrush(draggedElement);
            ghost.Opacity = opacity;
            AddVisualChild(ghost);
            IsHitTestVisible = false;
        }

        public double LeftOffset
        {
            get => leftOffset;
            set
            {
                leftOffset = value;
                UpdatePosition();
            }
        }

        public double TopOffset
        {
            get => topOffset;
            set
            {
                topOffset = value;
                UpdatePosition();
            }
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index)
        {
            return ghost;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            ghost.Measure(constraint);
            return ghost.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            ghost.Arrange(new Rect(ghost.DesiredSize));
            return finalSize;
        }

        public override GeneralTransform GetDesiredTransform(GeneralTransform transform)
        {
            GeneralTransformGroup result = new GeneralTransformGroup();
            result.Children.Add(base.GetDesiredTransform(transform));
            result.Children.Add(new TranslateTransform(leftOffset - dragStartPoint.X, topOffset - dragStartPoint.Y));
            return result;
        }

        private void UpdatePosition()
        {
            // The layer asks for the new transform; before the adorner is added there is no layer.
            AdornerLayer layer = Parent as AdornerLayer;
            if (layer != null)
            {
                layer.Update(AdornedElement);
            }
        }
    }
}
