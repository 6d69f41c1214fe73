/*
 * Draws a rectangular footprint in the X–Z plane with its hole layout and measurements, using
 * immediate-mode OpenGL through OpenTK. Every position is recomputed on each call from the
 * displayed size, ArrowSize and HoleOffsets. Five hole centers are shared by the rails, circles
 * and screws: four inset points symmetric about the middle, plus the middle itself. When
 * showDimensions is set, stippled extension lines, three dimension lines per axis with arrowheads,
 * and labels called from display lists measure those centers from the +X and +Z edges. Lines,
 * circles and labels are drawn with lighting off, and labels with culling off; lighting is
 * restored only before the screws.
 */
using System.Drawing;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace telvoVia
{
    public partial class DimensionedScrew : ModelObject
    {
        // Display in OpenTK Scene
        private void DrawCaliper()
        {
            // Every offset below scales with ArrowSize. With scale = 1, scale5 is 0.15, screw_dist
            // is 0.03 and scalb is 0.02.
            float scale = ArrowSize;

            // scalb is used only to nudge a label further off its dimension line when the label
            // cannot sit inline.
            float scalb = scale * 0.02f;
            // scale5 scales both the HoleOffsets values and the label glyphs, so the room reserved
            // for a label grows with the label itself.
            float scale5 = scale * 0.15f;
            // Every flat line, circle and label is drawn at this height, 0.0001 above y = 0,
            // rather than at zero.
            float tw = 0.0001f;
            // screw_dist is the arrowhead unit: arms are 4 * screw_dist long and reach screw_dist
            // to each side. Twelve times screw_dist is the extra room a span needs before its
            // label is placed inline.
            float screw_dist = scale * 0.03f;

            // A zero-magnitude VirtualSize means no explicit size was given, so the current
            // dimensions are measured instead. Only X and Z are used further down.
            Vector3 calculatedDimensionsForDisplay = VirtualSize.Length == 0 ? ModelSize : VirtualSize;

            // HoleOffsets needs at least six entries. Entries 0–2 serve the three X tiers and 3–5
            // the three Z tiers. In each pair, X is the gap left in the dimension line for the
            // label. Y shifts the line toward the part: by half of Y when the label fits inline,
            // by all of it when it does not.
            float SH0X = HoleOffsets[0].X * scale5;
            float SH0Y = HoleOffsets[0].Y * scale5;
            float SH1X = HoleOffsets[1].X * scale5;
            float SH1Y = HoleOffsets[1].Y * scale5;
            float SH2X = HoleOffsets[2].X * scale5;
            float SH2Y = HoleOffsets[2].Y * scale5;
            float SH3X = HoleOffsets[3].X * scale5;
            float SH3Y = HoleOffsets[3].Y * scale5;
            float SH4X = HoleOffsets[4].X * scale5;
            float SH4Y = HoleOffsets[4].Y * scale5;
            float SH5X = HoleOffsets[5].X * scale5;
            float SH5Y = HoleOffsets[5].Y * scale5;

            // Lighting is off so that lines, circles and labels take the plain colors set with
            // GL.Color4. It is switched back on just before the screws.
            GL.Disable(EnableCap.Lighting);

            // Only the +X and +Z edges serve as measuring references; the negative halves only
            // bound the outline and the extension lines.
            float half_x = calculatedDimensionsForDisplay.X / 2;
            float half_minx = -calculatedDimensionsForDisplay.X / 2;
            float half_z = calculatedDimensionsForDisplay.Z / 2;
            float half_minz = -calculatedDimensionsForDisplay.Z / 2;

            // X0 is X / 6, raised to at least 0.01. It is the distance from the +X edge to one
            // hole column; X1 reaches the center and X2 = X - X0 reaches the other column. For X =
            // 0.3: X0 = 0.05, X1 = 0.15, X2 = 0.25, so minx1 = 0.10 and minx2 = -0.10. For X =
            // 0.03, X / 6 = 0.005 is raised to 0.01, giving minx1 = 0.005 and minx2 = -0.005.
            float X0 = calculatedDimensionsForDisplay.X / 6 < 0.01f ? 0.01f : calculatedDimensionsForDisplay.X / 6;
            float X1 = calculatedDimensionsForDisplay.X / 2;
            float X2 = calculatedDimensionsForDisplay.X - X0;

            // Same rule on Z: Z0 is at least 0.01, Z1 is half the depth, and Z2 = Z - Z0, all
            // measured from the +Z edge.
            float Z0 = calculatedDimensionsForDisplay.Z / 6 < 0.01f ? 0.01f : calculatedDimensionsForDisplay.Z / 6;
            float Z1 = calculatedDimensionsForDisplay.Z / 2;
            float Z2 = calculatedDimensionsForDisplay.Z - Z0;

            // The hole centers are (minx1, minz1), (minx2, minz1), (minx1, minz2), (minx2, minz2)
            // and (minx3, minz3). Every rail, circle and screw below uses exactly these five.
            float minz1 = half_z - Z0;
            float minz3 = 0;
            float minz2 = half_z - Z2;

            float minx1 = half_x - X0;
            float minx3 = 0;
            float minx2 = half_x - X2;

            // rd0–rd2 are how far extension lines overshoot the +Z and +X edges. They match the
            // 0.03, 0.05 and 0.07 offsets of the three dimension tiers, so each extension line
            // reaches its own tier.
            float rd0 = 0;
            float rd1 = 0;
            float rd2 = 0;

            if (showDimensions)
            {
                rd0 = 0.03f;
                rd1 = 0.05f;
                rd2 = 0.07f;
            }

            /// Scene Rulers

            GL.Enable(EnableCap.LineStipple);
            // This width applies to the outline, the extension and dimension lines, and the
            // arrowheads. The circles later switch to width 2.
            GL.LineWidth(LineThickness);

            if (showDimensions)
            {
                // A gray stippled loop traces the footprint, inset 0.0001 on every side.
                GL.Color4(Color.Gray);
                GL.LineStipple(1, ((short)(30583)));
                GL.Begin(PrimitiveType.LineLoop);
                GL.Vertex3(new Vector3(half_x - 0.0001f, tw, half_z - 0.0001f));
                GL.Vertex3(new Vector3(half_x - 0.0001f, tw, half_minz + 0.0001f));
                GL.Vertex3(new Vector3(half_minx + 0.0001f, tw, half_minz + 0.0001f));
                GL.Vertex3(new Vector3(half_minx + 0.0001f, tw, half_z - 0.0001f));
                GL.End();

                GL.Color4(LineColor2);
                // Factor 2 repeats each bit of the pattern that ConvertLinePattern builds from
                // dashPatternA twice, stretching the dashes.
                GL.LineStipple(2, ConvertLinePattern(dashPatternA));
                GL.Begin(PrimitiveType.Lines);
                // Z-direction extension lines. The one at the +X edge stops at the edge because
                // that edge is the reference for all three X tiers. The ones at minx1, the center
                // and minx2 cross the whole footprint to half_minz.
                GL.Vertex3(new Vector3(half_x, tw, half_z + rd2));
                GL.Vertex3(new Vector3(half_x, tw, half_z));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(minx1, tw, half_z + rd0));
                GL.Vertex3(new Vector3(minx1, tw, half_minz));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(0, tw, half_z + rd1));
                GL.Vertex3(new Vector3(0, tw, half_minz));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(minx2, tw, half_z + rd2));
                GL.Vertex3(new Vector3(minx2, tw, half_minz));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                // Vertical lines from RailBottom to RailTop rise through each of the five hole
                // centers.
                GL.Vertex3(new Vector3(minx1, RailBottom, minz1));
                GL.Vertex3(new Vector3(minx1, RailTop, minz1));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(minx2, RailBottom, minz1));
                GL.Vertex3(new Vector3(minx2, RailTop, minz1));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(minx1, RailBottom, minz2));
                GL.Vertex3(new Vector3(minx1, RailTop, minz2));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(minx2, RailBottom, minz2));
                GL.Vertex3(new Vector3(minx2, RailTop, minz2));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(minx3, RailBottom, minz3));
                GL.Vertex3(new Vector3(minx3, RailTop, minz3));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                // X-direction extension lines run from past the +X edge to the -X edge. The first
                // marks the +Z reference edge; the others sit at minz1, the center and minz2.
                GL.Vertex3(new Vector3(half_x + rd2, tw, half_z));
                GL.Vertex3(new Vector3(half_x, tw, half_z));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(half_x + rd0, tw, minz1));
                GL.Vertex3(new Vector3(half_minx, tw, minz1));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(half_x + rd1, tw, minz3));
                GL.Vertex3(new Vector3(half_minx, tw, minz3));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(half_x + rd2, tw, minz2));
                GL.Vertex3(new Vector3(half_minx, tw, minz2));
                GL.End();

                // Dimension lines use dashPatternB at factor 1, so they read differently from the
                // extension lines.
                GL.LineStipple(1, ConvertLinePattern(dashPatternB));

                GL.Begin(PrimitiveType.Lines);
                // The first tier measures X0, from minx1 to the +X edge. If X0 exceeds SH0X + 12 *
                // screw_dist, the line is two segments of (X0 - SH0X) / 2, leaving a gap of SH0X
                // for the label. Otherwise it is one line that runs 5 * screw_dist past the edge
                // and SH0X + 6 * screw_dist past the hole line. Example: ArrowSize 0.1 and
                // HoleOffsets[0].X 0.5 give screw_dist 0.003 and SH0X 0.0075; X0 = 0.05 beats
                // 0.0435, so two segments of 0.02125 are drawn. The arrowheads and the label
                // repeat this same test.
                if (X0 > SH0X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(minx1, tw, half_z + 0.03f - SH0Y / 2));
                    GL.Vertex3(new Vector3(minx1 + (X0 - SH0X) / 2, tw, half_z + 0.03f - SH0Y / 2));
                    GL.Vertex3(new Vector3(half_x, tw, half_z + 0.03f - SH0Y / 2));
                    GL.Vertex3(new Vector3(half_x - (X0 - SH0X) / 2, tw, half_z + 0.03f - SH0Y / 2));
                }
                else
                {
                    GL.Vertex3(new Vector3(half_x + screw_dist * 5, tw, half_z + 0.03f - SH0Y));
                    GL.Vertex3(new Vector3(minx1 - (SH0X + screw_dist * 6), tw, half_z + 0.03f - SH0Y));
                }
                // The middle tier measures X1, from the center to the edge, at offset 0.05.
                if (X1 > SH1X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(minx3, tw, half_z + 0.05f - SH1Y / 2));
                    GL.Vertex3(new Vector3(minx3 + (X1 - SH1X) / 2, tw, half_z + 0.05f - SH1Y / 2));
                    GL.Vertex3(new Vector3(half_x, tw, half_z + 0.05f - SH1Y / 2));
                    GL.Vertex3(new Vector3(half_x - (X1 - SH1X) / 2, tw, half_z + 0.05f - SH1Y / 2));
                }
                else
                {
                    GL.Vertex3(new Vector3(half_x + screw_dist * 5, tw, half_z + 0.05f - SH1Y));
                    GL.Vertex3(new Vector3(minx3 - (SH1X + screw_dist * 6), tw, half_z + 0.05f - SH1Y));
                }
                // The outer tier measures X2, from minx2 to the edge, at offset 0.07.
                if (X2 > SH2X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(minx2, tw, half_z + 0.07f - SH2Y / 2));
                    GL.Vertex3(new Vector3(minx2 + (X2 - SH2X) / 2, tw, half_z + 0.07f - SH2Y / 2));
                    GL.Vertex3(new Vector3(half_x, tw, half_z + 0.07f - SH2Y / 2));
                    GL.Vertex3(new Vector3(half_x - (X2 - SH2X) / 2, tw, half_z + 0.07f - SH2Y / 2));
                }
                else
                {
                    GL.Vertex3(new Vector3(half_x + screw_dist * 5, tw, half_z + 0.07f - SH2Y));
                    GL.Vertex3(new Vector3(minx2 - (SH2X + screw_dist * 6), tw, half_z + 0.07f - SH2Y));
                }
                GL.End();

                //----------------------------------------------

                GL.Begin(PrimitiveType.Lines);
                // Z tiers mirror the X tiers, with lines along Z at x = half_x + 0.03, 0.05 or
                // 0.07 minus the SH Y shift. In the crowded case the overshoot is reversed: 5 *
                // screw_dist past the hole line and SH + 6 * screw_dist past the +Z edge. That is
                // where the label goes.
                if (Z0 > SH3X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(half_x + 0.03f - SH3Y / 2, tw, minz1));
                    GL.Vertex3(new Vector3(half_x + 0.03f - SH3Y / 2, tw, minz1 + (Z0 - SH3X) / 2));
                    GL.Vertex3(new Vector3(half_x + 0.03f - SH3Y / 2, tw, half_z));
                    GL.Vertex3(new Vector3(half_x + 0.03f - SH3Y / 2, tw, half_z - (Z0 - SH3X) / 2));
                }
                else
                {
                    GL.Vertex3(new Vector3(half_x + 0.03f - SH3Y, tw, minz1 - screw_dist * 5));
                    GL.Vertex3(new Vector3(half_x + 0.03f - SH3Y, tw, half_z + SH3X + screw_dist * 6));
                }
                if (Z1 > SH4X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(half_x + 0.05f - SH4Y / 2, tw, minz3));
                    GL.Vertex3(new Vector3(half_x + 0.05f - SH4Y / 2, tw, minz3 + (Z1 - SH4X) / 2));
                    GL.Vertex3(new Vector3(half_x + 0.05f - SH4Y / 2, tw, half_z));
                    GL.Vertex3(new Vector3(half_x + 0.05f - SH4Y / 2, tw, half_z - (Z1 - SH4X) / 2));
                }
                else
                {
                    GL.Vertex3(new Vector3(half_x + 0.05f - SH4Y, tw, minz3 - screw_dist * 5));
                    GL.Vertex3(new Vector3(half_x + 0.05f - SH4Y, tw, half_z + SH4X + screw_dist * 6));
                }
                if (Z2 > SH5X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(half_x + 0.07f - SH5Y / 2, tw, minz2));
                    GL.Vertex3(new Vector3(half_x + 0.07f - SH5Y / 2, tw, minz2 + (Z2 - SH5X) / 2));
                    GL.Vertex3(new Vector3(half_x + 0.07f - SH5Y / 2, tw, half_z));
                    GL.Vertex3(new Vector3(half_x + 0.07f - SH5Y / 2, tw, half_z - (Z2 - SH5X) / 2));
                }
                else
                {
                    GL.Vertex3(new Vector3(half_x + 0.07f - SH5Y, tw, minz2 - screw_dist * 5));
                    GL.Vertex3(new Vector3(half_x + 0.07f - SH5Y, tw, half_z + SH5X + screw_dist * 6));
                }
                GL.End();
                // Stippling is turned off so the arrowheads are drawn solid.
                GL.Disable(EnableCap.LineStipple);

                // Each arrowhead is a V with its tip at the translated point. When the label fits,
                // the arms point back into the span, so the arrows sit inside and point out at the
                // extension lines. Otherwise the arms point away, the arrows sit outside pointing
                // in, and every vertex moves by -SH0Y / 2 to land on the fully shifted line.
                GL.PushMatrix();
                GL.Translate(minx1, tw, half_z + 0.03f - SH0Y / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (X0 > SH0X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(screw_dist * 4, 0, screw_dist));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(screw_dist * 4, 0, -screw_dist));
                }
                else
                {
                    GL.Vertex3(new Vector3(-screw_dist * 4, 0, screw_dist - SH0Y / 2));
                    GL.Vertex3(new Vector3(0, 0, -SH0Y / 2));
                    GL.Vertex3(new Vector3(-screw_dist * 4, 0, -screw_dist - SH0Y / 2));

                }
                GL.End();
                GL.PopMatrix();

                // The arrowhead at the +X edge mirrors the one at the hole line, so both ends of
                // the tier point the same way.
                GL.PushMatrix();
                GL.Translate(half_x, tw, half_z + 0.03f - SH0Y / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (X0 > SH0X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(-screw_dist * 4, 0, screw_dist));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist * 4, 0, -screw_dist));
                }
                else
                {
                    GL.Vertex3(new Vector3(screw_dist * 4, 0, screw_dist - SH0Y / 2));
                    GL.Vertex3(new Vector3(0, 0, -SH0Y / 2));
                    GL.Vertex3(new Vector3(screw_dist * 4, 0, -screw_dist - SH0Y / 2));

                }
                GL.End();
                GL.PopMatrix();

                GL.Disable(EnableCap.LineStipple);

                // Middle-tier arrowheads, at the center and at the +X edge, chosen by the same X1
                // test as the middle dimension line.
                GL.PushMatrix();
                GL.Translate(minx3, tw, half_z + 0.05f - SH1Y / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (X1 > SH1X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(screw_dist * 4, 0, screw_dist));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(screw_dist * 4, 0, -screw_dist));
                }
                else
                {
                    GL.Vertex3(new Vector3(-screw_dist * 4, 0, screw_dist - SH1Y / 2));
                    GL.Vertex3(new Vector3(0, 0, -SH1Y / 2));
                    GL.Vertex3(new Vector3(-screw_dist * 4, 0, -screw_dist - SH1Y / 2));

                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                GL.Translate(half_x, tw, half_z + 0.05f - SH1Y / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (X1 > SH1X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(-screw_dist * 4, 0, screw_dist));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist * 4, 0, -screw_dist));
                }
                else
                {
                    GL.Vertex3(new Vector3(screw_dist * 4, 0, screw_dist - SH1Y / 2));
                    GL.Vertex3(new Vector3(0, 0, -SH1Y / 2));
                    GL.Vertex3(new Vector3(screw_dist * 4, 0, -screw_dist - SH1Y / 2));
                }
                GL.End();
                GL.PopMatrix();

                GL.Disable(EnableCap.LineStipple);

                // Outer-tier arrowheads at minx2 and at the +X edge, chosen by the X2 test.
                GL.PushMatrix();
                GL.Translate(minx2, tw, half_z + 0.07f - SH2Y / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (X2 > SH2X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(screw_dist * 4, 0, screw_dist));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(screw_dist * 4, 0, -screw_dist));
                }
                else
                {
                    GL.Vertex3(new Vector3(-screw_dist * 4, 0, screw_dist - SH2Y / 2));
                    GL.Vertex3(new Vector3(0, 0, -SH2Y / 2));
                    GL.Vertex3(new Vector3(-screw_dist * 4, 0, -screw_dist - SH2Y / 2));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                GL.Translate(half_x, tw, half_z + 0.07f - SH2Y / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (X2 > SH2X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(-screw_dist * 4, 0, screw_dist));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist * 4, 0, -screw_dist));
                }
                else
                {
                    GL.Vertex3(new Vector3(screw_dist * 4, 0, screw_dist - SH2Y / 2));
                    GL.Vertex3(new Vector3(0, 0, -SH2Y / 2));
                    GL.Vertex3(new Vector3(screw_dist * 4, 0, -screw_dist - SH2Y / 2));
                }
                GL.End();
                GL.PopMatrix();

                // Z-tier arrowheads swap the axes: the arms run along Z, and in the crowded case
                // the -SH3Y / 2 shift applies to x instead of z.
                GL.PushMatrix();
                GL.Translate(half_x + 0.03f - SH3Y / 2, tw, minz1);
                GL.Begin(PrimitiveType.LineStrip);
                if (Z0 > SH3X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(screw_dist, 0, screw_dist * 4));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist, 0, screw_dist * 4));
                }
                else
                {
                    GL.Vertex3(new Vector3(screw_dist - SH3Y / 2, 0, -screw_dist * 4));
                    GL.Vertex3(new Vector3( - SH3Y / 2, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist - SH3Y / 2, 0, -screw_dist * 4));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                GL.Translate(half_x + 0.03f - SH3Y / 2, tw, half_z);
                GL.Begin(PrimitiveType.LineStrip);
                if (Z0 > SH3X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(screw_dist, 0, -screw_dist * 4));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist, 0, -screw_dist * 4));
                }
                else
                {
                    GL.Vertex3(new Vector3(screw_dist - SH3Y / 2, 0, screw_dist * 4));
                    GL.Vertex3(new Vector3(- SH3Y / 2, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist - SH3Y / 2, 0, screw_dist * 4));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                GL.Translate(half_x + 0.05f - SH4Y / 2, tw, minz3);
                GL.Begin(PrimitiveType.LineStrip);
                if (Z1 > SH4X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(screw_dist, 0, screw_dist * 4));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist, 0, screw_dist * 4));
                }
                else
                {
                    GL.Vertex3(new Vector3(screw_dist - SH4Y / 2, 0, -screw_dist * 4));
                    GL.Vertex3(new Vector3(-SH4Y / 2, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist - SH4Y / 2, 0, -screw_dist * 4));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                GL.Translate(half_x + 0.05f - SH4Y / 2, tw, half_z);
                GL.Begin(PrimitiveType.LineStrip);
                if (Z1 > SH4X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(screw_dist, 0, -screw_dist * 4));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist, 0, -screw_dist * 4));
                }
                else
                {
                    GL.Vertex3(new Vector3(screw_dist - SH4Y / 2, 0, screw_dist * 4));
                    GL.Vertex3(new Vector3(-SH4Y / 2, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist - SH4Y / 2, 0, screw_dist * 4));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                GL.Translate(half_x + 0.07f - SH5Y / 2, tw, minz2);
                GL.Begin(PrimitiveType.LineStrip);
                if (Z2 > SH5X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(screw_dist, 0, screw_dist * 4));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist, 0, screw_dist * 4));
                }
                else
                {
                    GL.Vertex3(new Vector3(screw_dist - SH5Y / 2, 0, -screw_dist * 4));
                    GL.Vertex3(new Vector3(-SH5Y / 2, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist - SH5Y / 2, 0, -screw_dist * 4));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                GL.Translate(half_x + 0.07f - SH5Y / 2, tw, half_z);
                GL.Begin(PrimitiveType.LineStrip);
                if (Z2 > SH5X + screw_dist * 12)
                {
                    GL.Vertex3(new Vector3(screw_dist, 0, -screw_dist * 4));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist, 0, -screw_dist * 4));
                }
                else
                {
                    GL.Vertex3(new Vector3(screw_dist - SH5Y / 2, 0, screw_dist * 4));
                    GL.Vertex3(new Vector3(-SH5Y / 2, 0, 0));
                    GL.Vertex3(new Vector3(-screw_dist - SH5Y / 2, 0, screw_dist * 4));
                }
                GL.End();
                GL.PopMatrix();
            }

            // Stippling was enabled even when showDimensions is false, so it is turned off here
            // before the circles in every case.
            GL.Disable(EnableCap.LineStipple);

            // The hole circles have a fixed radius of 0.004 that does not depend on ArrowSize.
            // They are drawn at the same five positions where the screws are placed later.
            GL.Color4(LineColor2);
            // Width 2 is still in effect when the method returns.
            GL.LineWidth(2);
            GL.PushMatrix();
            GL.Translate(minx1, tw, minz1);
            pPrimitive.DrawCircle(4 * 0.001f);
            GL.PopMatrix();

            GL.LineWidth(2);
            GL.PushMatrix();
            GL.Translate(minx2, tw, minz1);
            pPrimitive.DrawCircle(4 * 0.001f);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(minx1, tw, minz2);
            pPrimitive.DrawCircle(4 * 0.001f);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(minx2, tw, minz2);
            pPrimitive.DrawCircle(4 * 0.001f);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(minx3, tw, minz3);
            pPrimitive.DrawCircle(4 * 0.001f);
            GL.PopMatrix();

            /// Object Series Designation

            if (showDimensions)
            {
                // Culling is off while the labels are drawn, so their faces show regardless of how
                // the rotations below leave their winding. It is re-enabled only inside this
                // branch.
                GL.Disable(EnableCap.CullFace);

                GL.PushMatrix();
                // When the label fits, it starts at the edge-side end of the gap and sits SH0Y / 2
                // beyond the line toward the part. When it does not fit, it sits 5 * screw_dist
                // past the hole line and scalb further out in +Z.
                if (X0 > SH0X + screw_dist * 12)
                {
                    GL.Translate(half_x - (X0 - SH0X) / 2, tw, half_z + 0.03f - SH0Y);
                }
                else
                {
                    GL.Translate(minx1 - screw_dist * 5, tw, half_z + 0.03f - SH0Y + scalb);
                }
                // Rotating -90° about X maps a glyph point (x, y) to (x, 0, -y); the 180° turn
                // about Y then gives (-x, 0, y). X-tier labels therefore lie flat, reading along
                // -X with their tops toward +Z.
                GL.Scale(scale5, scale5, scale5);
                GL.Rotate(180, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                // One display list is called per element of partCodes[0], with ids counting up
                // from DisplayListBases[0]. No translation happens between calls, so any spacing
                // from one list to the next must be built into the lists.
                for (int i = 0; i < partCodes[0].Length; i++)
                {
                    GL.CallList(DisplayListBases[0] + (uint)i);
                }
                GL.PopMatrix();

                // The middle X label follows the X1 test; in the crowded case it is anchored 5 *
                // screw_dist from the center instead of from minx1.
                GL.PushMatrix();
                if (X1 > SH1X + screw_dist * 12)
                {
                    GL.Translate(half_x - (X1 - SH1X) / 2, tw, half_z + 0.05f - SH1Y);
                }
                else
                {
                    GL.Translate(minx3 - screw_dist * 5, tw, half_z + 0.05f - SH1Y + scalb);
                }
                GL.Scale(scale5, scale5, scale5);
                GL.Rotate(180, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[1].Length; i++)
                {
                    GL.CallList(DisplayListBases[1] + (uint)i);
                }
                GL.PopMatrix();

                GL.PushMatrix();
                if (X2 > SH2X + screw_dist * 12)
                {
                    GL.Translate(half_x - (X2 - SH2X) / 2, tw, half_z + 0.07f - SH2Y);
                }
                else
                {
                    GL.Translate(minx2 - screw_dist * 5, tw, half_z + 0.07f - SH2Y + scalb);
                }
                GL.Scale(scale5, scale5, scale5);
                GL.Rotate(180, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[2].Length; i++)
                {
                    GL.CallList(DisplayListBases[2] + (uint)i);
                }
                GL.PopMatrix();

                GL.PushMatrix();
                // When a Z label fits, it starts at the hole-side end of the gap and is shifted by
                // the full SH3Y in x. Otherwise it sits 5 * screw_dist beyond the +Z edge and
                // scalb further out in +X.
                if (Z0 > SH3X + screw_dist * 12)
                {
                    GL.Translate(half_x + 0.03f - SH3Y, tw, minz1 + (Z0 - SH3X) / 2);
                }
                else
                {
                    GL.Translate(half_x + 0.03f - SH3Y + scalb, tw, half_z + screw_dist * 5);
                }
                GL.Scale(scale5, scale5, scale5);
                // With -90° about Y in place of 180°, a glyph point (x, y) ends at (y, 0, x), so Z
                // labels read along +Z with their tops toward +X.
                GL.Rotate(-90, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[3].Length; i++)
                {
                    GL.CallList(DisplayListBases[3] + (uint)i);
                }
                GL.PopMatrix();

                GL.PushMatrix();
                if (Z1 > SH4X + screw_dist * 12)
                {
                    GL.Translate(half_x + 0.05f - SH4Y, tw, minz3 + (Z1 - SH4X) / 2);
                }
                else
                {
                    GL.Translate(half_x + 0.05f - SH4Y + scalb, tw, half_z + screw_dist * 5);
                }
                GL.Scale(scale5, scale5, scale5);
                GL.Rotate(-90, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[4].Length; i++)
                {
                    GL.CallList(DisplayListBases[4] + (uint)i);
                }
                GL.PopMatrix();

                GL.PushMatrix();
                if (Z2 > SH5X + screw_dist * 12)
                {
                    GL.Translate(half_x + 0.07f - SH5Y, tw, minz2 + (Z2 - SH5X) / 2);
                }
                else
                {
                    GL.Translate(half_x + 0.07f - SH5Y + scalb, tw, half_z + screw_dist * 5);
                }
                GL.Scale(scale5, scale5, scale5);
                GL.Rotate(-90, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[5].Length; i++)
                {
                    GL.CallList(DisplayListBases[5] + (uint)i);
                }
                GL.PopMatrix();
                // After a call, face culling is enabled whenever showDimensions was set, whatever
                // its state on entry.
                GL.Enable(EnableCap.CullFace);
            }

            // Lighting is left on after the method returns, whatever its state on entry.
            GL.Enable(EnableCap.Lighting);

            /// Scene Objects

            GL.PushMatrix();
            // Each screw sits at one hole center at height screwHeight and turns about Y by
            // -turnAmount * 45 * 1000 degrees. For example, a turnAmount of 0.002 gives -90°. All
            // five screws share this angle.
            GL.Translate(minx1, screwHeight, minz1);
            GL.Rotate(-turnAmount * 45 * 1000, 0, 1, 0);
            pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(minx2, screwHeight, minz1);
            GL.Rotate(-turnAmount * 45 * 1000, 0, 1, 0);
            pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(minx1, screwHeight, minz2);
            GL.Rotate(-turnAmount * 45 * 1000, 0, 1, 0);
            pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(minx2, screwHeight, minz2);
            GL.Rotate(-turnAmount * 45 * 1000, 0, 1, 0);
            pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(minx3, screwHeight, minz3);
            GL.Rotate(-turnAmount * 45 * 1000, 0, 1, 0);
            pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();
        }
    }
}
