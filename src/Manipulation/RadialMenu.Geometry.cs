using System;
using System.Linq;
using OpenTK.Graphics.OpenGL;

namespace Manipulation
{
    internal partial class RadialMenu
    {
        /// <summary>
        /// Number of straight pieces an arc or the centre circle is drawn with.
        /// </summary>
        private const int ArcSteps = 24;

        /// <summary>
        /// Item under a point in window pixels: 0 within MaxRadius of DrawOrigin (the centre
        /// caption), the ring item whose slot holds the point's angle between InnerRadius and
        /// OuterRadius, and -1 elsewhere or on a hidden item. The angle runs clockwise from
        /// straight up and slot i spans (i - 1 + AngleOffset) to (i + AngleOffset) slot widths, as
        /// Draw lays the ring out. A disabled item is still hit; Draw then shows the centre caption.
        /// </summary>
        internal int HitTest(System.Drawing.Point mouse_point)
        {
            double dx = mouse_point.X - this.DrawOrigin.X;
            double dy = mouse_point.Y - this.DrawOrigin.Y;
            double distance = Math.Sqrt(dx * dx + dy * dy);
            if (distance <= this.MaxRadius)
            {
                return 0;
            }
            if (distance < this.InnerRadius || distance > this.OuterRadius)
            {
                return -1;
            }
            int count = this.Items.Count() - 1;
            double slot = 2.0 * Math.PI / count;
            // Window Y grows downward, so straight up is -dy.
            double angle = Math.Atan2(dx, -dy);
            int index = (int)Math.Floor(angle / slot - this.AngleOffset);
            index = (index % count + count) % count + 1;
            return this.Items[index].IsVisibed ? index : -1;
        }

        /// <summary>
        /// Fills the ring slot from angle start to end. The matrix stands at the slot's icon
        /// centre, so the menu centre lies at -center.
        /// </summary>
        private void FillSlot(double start, double end, System.Drawing.PointF center)
        {
            GL.Begin(PrimitiveType.QuadStrip);
            for (int k = 0; k <= ArcSteps; k++)
            {
                double angle = start + (end - start) * k / ArcSteps;
                GL.Vertex2(this.InnerRadius * Math.Sin(angle) - center.X, -this.InnerRadius * Math.Cos(angle) - center.Y);
                GL.Vertex2(this.OuterRadius * Math.Sin(angle) - center.X, -this.OuterRadius * Math.Cos(angle) - center.Y);
            }
            GL.End();
        }

        /// <summary>
        /// Draws the centre circle of MaxRadius with the given primitive: a loop gives its outline,
        /// separate lines a dashed one.
        /// </summary>
        private void DrawCentreCircle(PrimitiveType mode)
        {
            GL.Begin(mode);
            for (int k = 0; k < ArcSteps; k++)
            {
                double angle = 2.0 * Math.PI * k / ArcSteps;
                GL.Vertex2(this.MaxRadius * Math.Sin(angle), -this.MaxRadius * Math.Cos(angle));
            }
            GL.End();
        }

        /// <summary>
        /// Outlines the ring slot from angle start to end: the outer arc out, the inner arc back.
        /// </summary>
        private void OutlineSlot(double start, double end, System.Drawing.PointF center)
        {
            GL.Begin(PrimitiveType.LineLoop);
            for (int k = 0; k <= ArcSteps; k++)
            {
                double angle = start + (end - start) * k / ArcSteps;
                GL.Vertex2(this.OuterRadius * Math.Sin(angle) - center.X, -this.OuterRadius * Math.Cos(angle) - center.Y);
            }
            for (int k = ArcSteps; k >= 0; k--)
            {
                double angle = start + (end - start) * k / ArcSteps;
                GL.Vertex2(this.InnerRadius * Math.Sin(angle) - center.X, -this.InnerRadius * Math.Cos(angle) - center.Y);
            }
            GL.End();
        }
    }
}
