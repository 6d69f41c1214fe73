/*
 * Draws the layout guides for a four-screw pattern on the XZ plane of the bounds taken from
 * VirtualSize or ModelSize. Each hole sits inset from its two nearest edges by one sixth of that
 * extent, with a minimum of 0.010, and is marked with a circle and a screw model. When
 * showDimensions is true it also draws a gray outline of the bounds, dashed extension and
 * dimension lines with triangle arrowheads, vertical rail lines and four labels replayed from
 * display lists. HoleOffsets, partCodes and DisplayListBases need at least four entries, and index
 * n belongs to the same dimension in all three.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;
using OpenTK.Input;
using System.Drawing;

namespace telvoVia
{
    public partial class DimensionedScrew : ModelObject
    {
        /// <summary>
        /// Sizes come from ArrowSize, so ArrowSize 1 gives coordthick 0.03 and bottompiecescale
        /// 0.15. The hole inset and the 0.03/0.05 dimension offsets do not scale with it. The
        /// method changes shared GL state and ends with lighting on, stipple off and line width 2,
        /// whatever the caller had set.
        /// </summary>
        private void DrawScrewGuides()
        {
            // Used only in the crowded layouts below, where it shifts a label a further 0.02 *
            // ArrowSize away from its dimension line.
            float stylothick = ArrowSize * 0.02f;
            float bottompiecescale = ArrowSize * 0.15f;

            // All flat guides, circles and arrowheads are drawn at this Y rather than at exactly
            // 0. Only the rail lines and the screws use other heights.
            float height_offset = 0.0001f;


            // The arrowhead unit: each head is 4 units long and 2 wide, and each fit test below
            // reserves 12 units on top of the label length.
            float coordthick = ArrowSize * 0.03f;


            // Falls back to ModelSize when VirtualSize has zero length, so an unset VirtualSize never collapses every
            // screw onto the origin.
            Vector3 f_HGK_Bounds = this.VirtualSize.Length == 0 ? this.ModelSize : this.VirtualSize;

            // Each offset is scaled by the same bottompiecescale later applied to its display
            // lists, so the values stay in the labels' units. X is the length a label takes along
            // its dimension line, and the gap left in that line equals it. Y shifts the dimension
            // line and the label across the line. Parts 1 and 2 measure along X, parts 3 and 4
            // along Z.
            float bauteil1_X = HoleOffsets[0].X * bottompiecescale;
            float bauteil1_Z = HoleOffsets[0].Y * bottompiecescale;

            float bauteil2_X = HoleOffsets[1].X * bottompiecescale;
            float bauteil2_Z = HoleOffsets[1].Y * bottompiecescale;

            float bauteil3_X = HoleOffsets[2].X * bottompiecescale;
            float bauteil3_Z = HoleOffsets[2].Y * bottompiecescale;

            float bauteil4_X = HoleOffsets[3].X * bottompiecescale;
            float bauteil4_Z = HoleOffsets[3].Y * bottompiecescale;

            GL.Disable(EnableCap.Lighting);

            // The bounds are treated as centred on the origin, so each edge lies half an extent
            // from zero.
            float halfboundingx = f_HGK_Bounds.X / 2;
            float halfboundingxneg = -f_HGK_Bounds.X / 2;
            float halfboundingz = f_HGK_Bounds.Z / 2;
            float halfboundingzneg = -f_HGK_Bounds.Z / 2;

            // Example: X = 0.6 gives 0.6 / 6 = 0.1. X = 0.03 gives 0.005, which is below the
            // floor, so 0.010 is used and the holes never sit closer than 0.010 to an edge.
            float optixoffset = ((f_HGK_Bounds.X / 6) < 0.010f) ? 0.010f : f_HGK_Bounds.X / 6;
            // Distance from the -X hole to the +X edge. Dimension 2 spans this, so with X = 0.6 it
            // measures 0.6 - 0.1 = 0.5.
            float optixoffsetneg = f_HGK_Bounds.X - optixoffset;

            float optizoffset = ((f_HGK_Bounds.Z / 6) < 0.010f) ? 0.010f : f_HGK_Bounds.Z / 6;
            float optizoffsetneg = f_HGK_Bounds.Z - optizoffset;
            // Z coordinates of the +Z and -Z hole rows, half - offset and half - (Z - offset).
            // Example: Z = 0.03 gives 0.015 - 0.01 = 0.005 and 0.015 - 0.02 = -0.005.
            float optizoffsetscrews = halfboundingz - optizoffset;
            float optizoffsetscrewsneg = halfboundingz - optizoffsetneg;

            // X coordinates of the two hole columns, symmetric about the origin. With X = 0.6 they
            // are 0.3 - 0.1 = 0.2 and 0.3 - 0.5 = -0.2.
            float optixoffsetscrews = halfboundingx - optixoffset;
            float optixoffsetscrewsneg = halfboundingx - optixoffsetneg;

            // Lengths by which extension lines reach past the +X/+Z edges, out to the two
            // dimension-line offsets 0.03 and 0.05. They stay 0 when dimensions are hidden.
            float screwarrowstartshifttext1x = 0.0f;
            float screwarrowstartshifttext1z = 0.0f;

            if (showDimensions == true)
            {
                screwarrowstartshifttext1x = 0.03f;
                screwarrowstartshifttext1z = 0.05f;
            }

            // Stipple is turned on before the branch but turned off inside it and again after it.
            // Because of that, the circles and screws are never stippled on either path.
            GL.LineWidth(LineThickness);
            GL.Enable(EnableCap.LineStipple);

            if (showDimensions == true)
            {
                GL.Color4(Color.Gray);
                // The gray outline is inset by 0.0001 on every side, so it lies just inside the
                // dashed lines drawn exactly on the boundary.
                GL.LineStipple(1, 0x7777);
                GL.Begin(PrimitiveType.LineLoop);
                GL.Vertex3(new Vector3(halfboundingx - 0.0001f, height_offset, halfboundingz - 0.0001f));
                GL.Vertex3(new Vector3(halfboundingx - 0.0001f, height_offset, halfboundingzneg + 0.0001f));
                GL.Vertex3(new Vector3(halfboundingxneg + 0.0001f, height_offset, halfboundingzneg + 0.0001f));
                GL.Vertex3(new Vector3(halfboundingxneg + 0.0001f, height_offset, halfboundingz - 0.0001f));
                GL.End();

                // Extension lines parallel to Z: one at the +X edge and one through each hole
                // column. They run from past the +Z edge, where the X dimensions sit, across the
                // bounds.
                GL.Color4(LineColor2);
                GL.LineStipple(1, ConvertLinePattern(dashPatternA));
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(halfboundingx, height_offset, halfboundingz + screwarrowstartshifttext1z));
                GL.Vertex3(new Vector3(halfboundingx, height_offset, halfboundingz));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(optixoffsetscrews, height_offset, halfboundingz + screwarrowstartshifttext1x));
                GL.Vertex3(new Vector3(optixoffsetscrews, height_offset, halfboundingzneg));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(optixoffsetscrewsneg, height_offset, halfboundingz + screwarrowstartshifttext1z));
                GL.Vertex3(new Vector3(optixoffsetscrewsneg, height_offset, halfboundingzneg));
                GL.End();

                // One vertical line per hole, from RailBottom to RailTop in Y, at the four hole
                // positions also used for the circles and screws.
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(optixoffsetscrews, RailBottom, optizoffsetscrews));
                GL.Vertex3(new Vector3(optixoffsetscrews, RailTop, optizoffsetscrews));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(optixoffsetscrewsneg, RailBottom, optizoffsetscrews));
                GL.Vertex3(new Vector3(optixoffsetscrewsneg, RailTop, optizoffsetscrews));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(optixoffsetscrews, RailBottom, optizoffsetscrewsneg));
                GL.Vertex3(new Vector3(optixoffsetscrews, RailTop, optizoffsetscrewsneg));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(optixoffsetscrewsneg, RailBottom, optizoffsetscrewsneg));
                GL.Vertex3(new Vector3(optixoffsetscrewsneg, RailTop, optizoffsetscrewsneg));
                GL.End();

                // Extension lines parallel to X for the Z dimensions: one at the +Z edge and one
                // through each hole row, starting past the +X edge.
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(halfboundingx + screwarrowstartshifttext1z, height_offset, halfboundingz));
                GL.Vertex3(new Vector3(halfboundingx, height_offset, halfboundingz));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(halfboundingx + screwarrowstartshifttext1x, height_offset, optizoffsetscrews));
                GL.Vertex3(new Vector3(halfboundingxneg, height_offset, optizoffsetscrews));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(halfboundingx + screwarrowstartshifttext1z, height_offset, optizoffsetscrewsneg));
                GL.Vertex3(new Vector3(halfboundingxneg, height_offset, optizoffsetscrewsneg));
                GL.End();

                // Lines takes vertices in pairs. The fit branch therefore draws two segments that
                // leave a gap for the label, and the crowded branch draws a single segment.
                GL.LineStipple(1, ConvertLinePattern(dashPatternB));
                GL.Begin(PrimitiveType.Lines);
                // Fit test: the hole-to-edge span must exceed the label length plus 12 arrow
                // units. Example: ArrowSize 0.1 gives coordthick 0.003, and HoleOffsets[0].X = 2
                // gives bauteil1_X 0.03. Then 0.1 > 0.066, so the segments run from the hole at
                // 0.2 to 0.235 and from the edge at 0.3 to 0.265, leaving a gap of exactly
                // bauteil1_X centred in the span.
                if (optixoffset > bauteil1_X + coordthick * 12)
                {
                    GL.Vertex3(new Vector3(optixoffsetscrews, height_offset, halfboundingz + 0.03f - bauteil1_Z / 2));
                    GL.Vertex3(new Vector3(optixoffsetscrews + (optixoffset - bauteil1_X) / 2, height_offset, halfboundingz + 0.03f - bauteil1_Z / 2));
                    GL.Vertex3(new Vector3(halfboundingx, height_offset, halfboundingz + 0.03f - bauteil1_Z / 2));
                    GL.Vertex3(new Vector3(halfboundingx - (optixoffset - bauteil1_X) / 2, height_offset, halfboundingz + 0.03f - bauteil1_Z / 2));
                }
                else
                {
                    // Crowded case: one line from 5 units past the +X edge to past the hole by the
                    // label length plus 6 units, so the label sits outside the span. It is drawn a
                    // full bauteil1_Z across rather than half.
                    GL.Vertex3(new Vector3(halfboundingx + coordthick * 5, height_offset, halfboundingz + 0.03f - bauteil1_Z));
                    GL.Vertex3(new Vector3(optixoffsetscrews - (bauteil1_X + coordthick * 6), height_offset, halfboundingz + 0.03f - bauteil1_Z));
                }

                // Same scheme as dimension 1 for the span from the -X hole to the +X edge, drawn
                // at the 0.05 offset so the two X dimensions do not overlap.
                if (optixoffsetneg > bauteil2_X + coordthick * 12)
                {
                    GL.Vertex3(new Vector3(optixoffsetscrewsneg, height_offset, halfboundingz + 0.05f - bauteil2_Z / 2));
                    GL.Vertex3(new Vector3(optixoffsetscrewsneg + (optixoffsetneg - bauteil2_X) / 2, height_offset, halfboundingz + 0.05f - bauteil2_Z / 2));
                    GL.Vertex3(new Vector3(halfboundingx, height_offset, halfboundingz + 0.05f - bauteil2_Z / 2));
                    GL.Vertex3(new Vector3(halfboundingx - (optixoffsetneg - bauteil2_X) / 2, height_offset, halfboundingz + 0.05f - bauteil2_Z / 2));
                }
                else
                {
                    GL.Vertex3(new Vector3(halfboundingx + coordthick * 5, height_offset, halfboundingz + 0.05f - bauteil2_Z));
                    GL.Vertex3(new Vector3(optixoffsetscrewsneg - (bauteil2_X + coordthick * 6), height_offset, halfboundingz + 0.05f - bauteil2_Z));
                }
                GL.End();


                // Z dimensions mirror the X ones with the axes swapped: bauteil3_X is the length
                // along Z, and bauteil3_Z shifts the line in X.
                GL.Begin(PrimitiveType.Lines);
                if (optizoffset > bauteil3_X + coordthick * 12)
                {
                    GL.Vertex3(new Vector3(halfboundingx + 0.03f - bauteil3_Z / 2, height_offset, optizoffsetscrews));
                    GL.Vertex3(new Vector3(halfboundingx + 0.03f - bauteil3_Z / 2, height_offset, optizoffsetscrews + (optizoffset - bauteil3_X) / 2));
                    GL.Vertex3(new Vector3(halfboundingx + 0.03f - bauteil3_Z / 2, height_offset, halfboundingz));
                    GL.Vertex3(new Vector3(halfboundingx + 0.03f - bauteil3_Z / 2, height_offset, halfboundingz - (optizoffset - bauteil3_X) / 2));
                }
                else
                {
                    // Crowded Z case: the line starts 5 units short of the hole and ends the label
                    // length plus 6 units beyond the +Z edge, where the label is placed.
                    GL.Vertex3(new Vector3(halfboundingx + 0.03f - bauteil3_Z, height_offset, optizoffsetscrews - coordthick * 5));
                    GL.Vertex3(new Vector3(halfboundingx + 0.03f - bauteil3_Z, height_offset, halfboundingz + bauteil3_X + coordthick * 6));
                }

                if (optizoffsetneg > bauteil4_X + coordthick * 12)
                {
                    GL.Vertex3(new Vector3(halfboundingx + 0.05f - bauteil4_Z / 2, height_offset, optizoffsetscrewsneg));
                    GL.Vertex3(new Vector3(halfboundingx + 0.05f - bauteil4_Z / 2, height_offset, optizoffsetscrewsneg + (optizoffsetneg - bauteil4_X) / 2));
                    GL.Vertex3(new Vector3(halfboundingx + 0.05f - bauteil4_Z / 2, height_offset, halfboundingz));
                    GL.Vertex3(new Vector3(halfboundingx + 0.05f - bauteil4_Z / 2, height_offset, halfboundingz - (optizoffsetneg - bauteil4_X) / 2));
                }
                else
                {
                    GL.Vertex3(new Vector3(halfboundingx + 0.05f - bauteil4_Z, height_offset, optizoffsetscrewsneg - coordthick * 5));
                    GL.Vertex3(new Vector3(halfboundingx + 0.05f - bauteil4_Z, height_offset, halfboundingz + bauteil4_X + coordthick * 6));
                }
                GL.End(); //lines
                GL.Disable(EnableCap.LineStipple);

                // First part arrows
                GL.PushMatrix();
                // The arrow origin is at the hole end of the line. In the fit case the base is 4
                // units toward the edge, so the head points at the hole from inside the gap. In
                // the crowded case every vertex is shifted a further -bauteil1_Z / 2, which puts
                // the tip on the single line at halfboundingz + 0.03 - bauteil1_Z, pointing at the
                // hole from outside.
                GL.Translate(optixoffsetscrews, height_offset, halfboundingz + 0.03f - bauteil1_Z / 2);
                GL.Begin(PrimitiveType.Triangles);

                if (optixoffset > bauteil1_X + coordthick * 12)
                {
                    GL.Vertex3(new Vector3(coordthick * 4, 0.0f, coordthick));
                    GL.Vertex3(new Vector3(0, 0.0f, 0));
                    GL.Vertex3(new Vector3(coordthick * 4, 0.0f, -coordthick));
                }
                else
                {
                    GL.Vertex3(new Vector3(-coordthick * 4, 0, coordthick  - bauteil1_Z / 2));
                    GL.Vertex3(new Vector3(0, 0, -bauteil1_Z / 2));
                    GL.Vertex3(new Vector3(-coordthick * 4, 0, -coordthick  - bauteil1_Z / 2));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                // The matching head at the +X edge points the opposite way to the hole's head in
                // each case, so the two heads face each other across the gap or point inward from
                // outside.
                GL.Translate(halfboundingx, height_offset, halfboundingz + 0.03f - bauteil1_Z / 2);
                GL.Begin(PrimitiveType.Triangles);
                if (optixoffset > bauteil1_X + coordthick * 12)
                {
                    GL.Vertex3(new Vector3(-coordthick * 4, 0, coordthick));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-coordthick * 4, 0, -coordthick));
                }
                else
                {
                    GL.Vertex3(new Vector3(coordthick * 4, 0, coordthick  - bauteil1_Z / 2));
                    GL.Vertex3(new Vector3(0, 0, -bauteil1_Z / 2));
                    GL.Vertex3(new Vector3(coordthick * 4, 0, -coordthick  - bauteil1_Z / 2));
                }
                GL.End();
                GL.PopMatrix();

                // Second part arrows
                GL.Disable(EnableCap.LineStipple);

                GL.PushMatrix();
                // Dimension 2 repeats dimension 1's arrowheads at the -X hole and the +X edge, on
                // the 0.05 line.
                GL.Translate(optixoffsetscrewsneg, height_offset, halfboundingz + 0.05f - bauteil2_Z / 2);
                GL.Begin(PrimitiveType.Triangles);
                if (optixoffsetneg > bauteil2_X + coordthick * 12)
                {
                    GL.Vertex3(new Vector3(coordthick * 4, 0, coordthick));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(coordthick * 4, 0, -coordthick));
                }
                else
                {
                    GL.Vertex3(new Vector3(-coordthick * 4, 0, coordthick  - bauteil2_Z / 2));
                    GL.Vertex3(new Vector3(0, 0, -bauteil2_Z / 2));
                    GL.Vertex3(new Vector3(-coordthick * 4, 0, -coordthick  - bauteil2_Z / 2));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                GL.Translate(halfboundingx, height_offset, halfboundingz + 0.05f - bauteil2_Z / 2);
                GL.Begin(PrimitiveType.Triangles);
                if (optixoffsetneg > bauteil2_X + coordthick * 12)
                {
                    GL.Vertex3(new Vector3(-coordthick * 4, 0, coordthick));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-coordthick * 4, 0, -coordthick));
                }
                else
                {
                    GL.Vertex3(new Vector3(coordthick * 4, 0, coordthick  - bauteil2_Z / 2));
                    GL.Vertex3(new Vector3(0, 0, -bauteil2_Z / 2));
                    GL.Vertex3(new Vector3(coordthick * 4, 0, -coordthick  - bauteil2_Z / 2));
                }
                GL.End();
                GL.PopMatrix();


                // Third part arrows
                GL.PushMatrix();
                // Arrowheads for the Z dimensions lie along Z, with their 2-unit width in X. In
                // the crowded case the shift is applied to X, because bauteil3_Z offsets the line
                // in X.
                GL.Translate(halfboundingx + 0.03f - bauteil3_Z / 2, height_offset, optizoffsetscrews);
                GL.Begin(PrimitiveType.Triangles);
                if (optizoffset > bauteil3_X + coordthick * 12)
                {
                    GL.Vertex3(new Vector3(coordthick, 0, coordthick * 4));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-coordthick, 0, coordthick * 4));
                }
                else
                {
                    GL.Vertex3(new Vector3(coordthick - bauteil3_Z / 2, 0, -coordthick * 4));
                    GL.Vertex3(new Vector3(-bauteil3_Z / 2, 0, 0));
                    GL.Vertex3(new Vector3(-coordthick - bauteil3_Z / 2, 0, -coordthick * 4));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                // Head at the +Z edge; in each case it faces opposite to the hole's head above.
                GL.Translate(halfboundingx + 0.03f - bauteil3_Z / 2, height_offset, halfboundingz);
                GL.Begin(PrimitiveType.Triangles);
                if (optizoffset > bauteil3_X + coordthick * 12)
                {
                    GL.Vertex3(new Vector3(coordthick, 0, -coordthick * 4));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-coordthick, 0, -coordthick * 4));
                }
                else
                {
                    GL.Vertex3(new Vector3(coordthick - bauteil3_Z / 2, 0, coordthick * 4));
                    GL.Vertex3(new Vector3(-bauteil3_Z / 2, 0, 0));
                    GL.Vertex3(new Vector3(-coordthick - bauteil3_Z / 2, 0, coordthick * 4));
                }
                GL.End();
                GL.PopMatrix();

                // Fourth part arrows
                GL.PushMatrix();
                // Dimension 4 repeats dimension 3's arrowheads for the -Z hole row on the 0.05
                // line.
                GL.Translate(halfboundingx + 0.05f - bauteil4_Z / 2, height_offset, optizoffsetscrewsneg);
                GL.Begin(PrimitiveType.Triangles);
                if (optizoffsetneg > bauteil4_X + coordthick * 12)
                {
                    GL.Vertex3(new Vector3(coordthick, 0, coordthick * 4));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-coordthick, 0, coordthick * 4));
                }
                else
                {
                    GL.Vertex3(new Vector3(coordthick - bauteil4_Z / 2, 0, -coordthick * 4));
                    GL.Vertex3(new Vector3(-bauteil4_Z / 2, 0, 0));
                    GL.Vertex3(new Vector3(-coordthick - bauteil4_Z / 2, 0, -coordthick * 4));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                GL.Translate(halfboundingx + 0.05f - bauteil4_Z / 2, height_offset, halfboundingz);
                GL.Begin(PrimitiveType.Triangles);
                if (optizoffsetneg > bauteil4_X + coordthick * 12)
                {
                    GL.Vertex3(new Vector3(coordthick, 0, -coordthick * 4));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-coordthick, 0, -coordthick * 4));
                }
                else
                {
                    GL.Vertex3(new Vector3(coordthick - bauteil4_Z / 2, 0, coordthick * 4));
                    GL.Vertex3(new Vector3(-bauteil4_Z / 2, 0, 0));
                    GL.Vertex3(new Vector3(-coordthick - bauteil4_Z / 2, 0, coordthick * 4));
                }
                GL.End();
                GL.PopMatrix();
            } //if

            // Also needed when showDimensions is false, since stipple was enabled before the
            // branch.
            GL.Disable(EnableCap.LineStipple);


            GL.Color4(LineColor2);
            GL.LineWidth(2.0f);

            GL.PushMatrix();
            GL.Translate(optixoffsetscrews, height_offset, optizoffsetscrews);
            // Each circle has its own push/pop, so the four translations never add up. Every
            // circle passes the same 0.004 and takes LineColor2 and line width 2.
            this.pPrimitive.DrawCircle(0.004f);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(optixoffsetscrews, height_offset, optizoffsetscrewsneg);
            this.pPrimitive.DrawCircle(0.004f);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(optixoffsetscrewsneg, height_offset, optizoffsetscrews);
            this.pPrimitive.DrawCircle(0.004f);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(optixoffsetscrewsneg, height_offset, optizoffsetscrewsneg);
            this.pPrimitive.DrawCircle(0.004f);
            GL.PopMatrix();


            if (showDimensions == true)
            {
                // Culling is off while the labels are drawn, so their faces show whichever side is
                // toward the camera after the rotations. It is re-enabled afterwards.
                GL.Disable(EnableCap.CullFace);

                GL.PushMatrix();
                // Fit case: the label is anchored at the gap's +X end, halfboundingx -
                // (optixoffset - bauteil1_X) / 2, which is 0.265 in the earlier example. Crowded
                // case: it is placed 5 units inward of the hole and moved stylothick further
                // across.
                if (optixoffset > bauteil1_X + coordthick * 12)
                {
                    GL.Translate(halfboundingx - (optixoffset - bauteil1_X) / 2, height_offset, halfboundingz + 0.03f - bauteil1_Z);
                }
                else
                {
                    GL.Translate(optixoffsetscrews - coordthick * 5, height_offset, halfboundingz + 0.03f - bauteil1_Z + stylothick);
                }
                // The matrices apply to the list vertices in reverse order. The label is scaled,
                // turned -90° about X, then 180° about Y, which mirrors its local X and Z.
                GL.Scale(bottompiecescale, bottompiecescale, bottompiecescale);
                GL.Rotate(180, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);

                // Lists are called by consecutive ids from DisplayListBases[0], one per
                // partCodes[0] element. An empty entry draws nothing, and the lists must already
                // exist in the current GL context.
                for (int i = 0; i < partCodes[0].Length; i++)
                {
                    GL.CallList(DisplayListBases[0] + (uint)i);
                }
                GL.PopMatrix();


                GL.PushMatrix();
                if (optixoffsetneg > bauteil2_X + coordthick * 12)
                {
                    GL.Translate(halfboundingx - (optixoffsetneg - bauteil2_X) / 2, height_offset, halfboundingz + 0.05f - bauteil2_Z);
                }
                else
                {
                    GL.Translate(optixoffsetscrewsneg - coordthick * 5, height_offset, halfboundingz + 0.05f - bauteil2_Z + stylothick);
                }
                GL.Scale(bottompiecescale, bottompiecescale, bottompiecescale);
                GL.Rotate(180, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[1].Length; i++)
                {
                    GL.CallList(DisplayListBases[1] + (uint)i);
                }
                GL.PopMatrix();


                // The Z labels turn -90° about Y instead of 180°, so they run along Z beside their
                // dimension lines.
                GL.PushMatrix();
                if (optizoffset > bauteil3_X + coordthick * 12)
                {
                    GL.Translate(halfboundingx + 0.03f - bauteil3_Z, height_offset, optizoffsetscrews + (optizoffset - bauteil3_X) / 2);
                }
                else
                {
                    // Crowded Z label: placed 5 units past the +Z edge and moved stylothick
                    // further in X, inside the extended line from the crowded branch.
                    GL.Translate(halfboundingx + 0.03f - bauteil3_Z + stylothick, height_offset, halfboundingz + coordthick * 5);
                }
                GL.Scale(bottompiecescale, bottompiecescale, bottompiecescale);
                GL.Rotate(-90, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[2].Length; i++)
                {
                    GL.CallList(DisplayListBases[2] + (uint)i);
                }
                GL.PopMatrix();


                GL.PushMatrix();
                if (optizoffsetneg > bauteil4_X + coordthick * 12)
                {
                    GL.Translate(halfboundingx + 0.05f - bauteil4_Z, height_offset, optizoffsetscrewsneg + (optizoffsetneg - bauteil4_X) / 2);
                }
                else
                {
                    GL.Translate(halfboundingx + 0.05f - bauteil4_Z + stylothick, height_offset, halfboundingz + coordthick * 5);
                }
                GL.Scale(bottompiecescale, bottompiecescale, bottompiecescale);
                GL.Rotate(-90, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[3].Length; i++)
                {
                    GL.CallList(DisplayListBases[3] + (uint)i);
                }
                GL.PopMatrix();
                GL.Enable(EnableCap.CullFace);
            }//if

            // Lighting is restored only for the screw models, which are drawn with or without
            // dimensions.
            GL.Enable(EnableCap.Lighting);

            GL.PushMatrix();
            // Screws sit at screwHeight above each hole and turn about Y by -turnAmount * 45000
            // degrees. For example, turnAmount 0.001 gives -45°, and all four screws use the same
            // angle.
            GL.Translate(optixoffsetscrews, screwHeight, optizoffsetscrews);
            GL.Rotate(-turnAmount * 45 * 1000, 0f, 1.0f, 0.0f);
            this.pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(optixoffsetscrews, screwHeight, optizoffsetscrewsneg);
            GL.Rotate(-turnAmount * 45 * 1000, 0f, 1.0f, 0.0f);
            this.pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(optixoffsetscrewsneg, screwHeight, optizoffsetscrews);
            GL.Rotate(-turnAmount * 45 * 1000, 0f, 1.0f, 0.0f);
            this.pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(optixoffsetscrewsneg, screwHeight, optizoffsetscrewsneg);
            GL.Rotate(-turnAmount * 45 * 1000, 0f, 1.0f, 0.0f);
            this.pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();
        }
    }
}
