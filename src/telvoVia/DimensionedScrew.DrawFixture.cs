/*
 * Draws a fixture diagram on the bed plane with OpenTK immediate-mode OpenGL: three screws and
 * their hole circles, plus optional dimension annotations. `DrawFixture` first derives every
 * length from `ArrowSize`, the bed size and the five `HoleOffsets` entries. It then draws stippled
 * extension and dimension lines, arrowheads and display-list labels while lighting is off, and
 * finally the lit screw models. Each annotation index `i` (0 to 4) ties together `HoleOffsets[i]`,
 * `partCodes[i]` and `DisplayListBases[i]`. The `showDimensions` flag switches every annotation on
 * or off, while the circles and screws are always drawn.
 */
namespace telvoVia
{
    using System.Drawing;
    using OpenTK;
    using OpenTK.Graphics.OpenGL;
    using OpenTK.Input;
    using Net3dBool;
    public partial class DimensionedScrew : ModelObject
    {
        /// <summary>
        /// Renders the whole fixture in one call. GL state is changed in place and restored only in
        /// part: lighting and face culling end up enabled, stipple disabled and line width 2. The
        /// pairs of `PushMatrix`/`PopMatrix` calls keep each translation local, so the caller's
        /// modelview matrix is left as it was found.
        /// </summary>
        private void DrawFixture()
        {

            // All sizes come from ArrowSize, so the layout keeps its proportions at any scale.
            // With ArrowSize 1, prop_one is 0.02, scaler 0.15 and padding 0.03.
            float prop_one = ArrowSize * 0.02f;
            // `scaler` converts the `HoleOffsets` values into bed units, and the same factor later
            // scales the label display lists, so a label's drawn size matches the gap reserved for
            // it.
            float scaler = ArrowSize * 0.15f;
            // Sits slightly above zero so lines and circles drawn "on" the bed are lifted just off
            // its surface.
            float pos_y = 0.0001f;
            float padding = ArrowSize * 0.03f;

            // An empty VirtualSize falls back to ModelSize, so the rest of the method
            // always has a bed size to work from.
            OpenTK.Vector3 bedSize = VirtualSize.Length == 0 ? ModelSize : VirtualSize;


            // `HoleOffsets` must hold at least five entries. In each pair, X is the length cut out
            // of a dimension line for its label and Y is the label's extent across the line, both
            // after scaling. With `HoleOffsets[0]` = (2, 1) and `ArrowSize` 1, `screwX_0` is 0.3
            // and `screwZ_0` is 0.15.
            float screwX_0 = HoleOffsets[0].X * scaler;
            float screwZ_0 = HoleOffsets[0].Y * scaler;
            float screwX_1 = HoleOffsets[1].X * scaler;
            float screwZ_1 = HoleOffsets[1].Y * scaler;
            float screwX_2 = HoleOffsets[2].X * scaler;
            float screwZ_2 = HoleOffsets[2].Y * scaler;
            float screwX_3 = HoleOffsets[3].X * scaler;
            float screwZ_3 = HoleOffsets[3].Y * scaler;
            float screwX_4 = HoleOffsets[4].X * scaler;
            float screwZ_4 = HoleOffsets[4].Y * scaler;

            // Lighting stays off for all lines, circles and labels so they keep flat colours; it
            // is switched back on only for the screw models.
            GL.Disable(EnableCap.Lighting);

            float halfBedX = bedSize.X / 2;
            float halfBedX_inv = -bedSize.X / 2;
            float halfBedZ = bedSize.Z / 2;
            float halfBedZ_inv = -bedSize.Z / 2;

            // The width is clamped to at least 0.001 for tiny beds. For bed X = 6 it is 1, so the
            // first screw sits one sixth of the bed in from the +X edge.
            float nutFaceWidth = (bedSize.X / 6.0f) < 0.001f ? 0.001f : bedSize.X / 6.0f;
            // Despite the name this equals `halfBedX`: the distance from the centre screw at x = 0
            // to the +X edge, which is the length the second dimension measures.
            float nutFaceWidthHalf = bedSize.X / 2;
            // The distance from the third screw to the +X edge. For X = 6 it is 6 − 1 = 5.
            float nutFaceWidth5_div_6 = bedSize.X - ((bedSize.X / 6.0f) < 0.001f ? 0.001f : bedSize.X / 6.0f);
            // The screws sit at z = ±Z/6, so the +X-edge-to-+Z-edge spans measured are Z/2 − Z/6 =
            // Z/3 for z = +Z/6 and Z/2 + Z/6 = 2Z/3 for z = −Z/6. For Z = 6 these are 2 and 4.
            float enderScrewSpreadZ = (float)bedSize.Z / 3;
            float enderScrewSpreadZ2 = (float)bedSize.Z / 3 * 2;
            float enderScrewSpreadZ6 = (float)bedSize.Z / 6;
            float enderScrewSpreadZ6_inv = (float)-bedSize.Z / 6;
            // For X = 6, `x_0` = 3 − 1 = 2 and `x_1` = 3 − 5 = −2, so the three screws stand at x
            // = 2, 0 and −2. Each of the three width values is that screw's distance to the +X
            // edge.
            float x_0 = halfBedX - nutFaceWidth;
            float x_center = 0;
            float x_1 = halfBedX - nutFaceWidth5_div_6;
            float x_padding = 0;
            float alignForNut = 0;
            float alignForAnyway = 0;
            // These offsets stagger the three parallel dimension lines beyond the bed edge (0.03,
            // 0.05, 0.07) so they and their labels do not overlap. With dimensions hidden they
            // stay 0 and are unused.
            if (showDimensions)
            {
                x_padding = 0.03f;
                alignForNut = 0.05f;
                alignForAnyway = 0.07f;
            }


            // Stipple is enabled even when `showDimensions` is false; the disable at the end of
            // the block covers both paths.
            GL.Enable(EnableCap.LineStipple);
            GL.LineWidth(LineThickness);
            if (showDimensions)
            {
                // For preventing inner bed surface to glitch
                GL.Color4(Color.Gray);
                GL.LineStipple(1, 0x7777);
                GL.Begin(PrimitiveType.LineLoop);
                GL.Vertex3(new OpenTK.Vector3(halfBedX - 0.0001f, pos_y, halfBedZ - 0.0001f));
                GL.Vertex3(new OpenTK.Vector3(halfBedX - 0.0001f, pos_y, halfBedZ_inv + 0.0001f));
                GL.Vertex3(new OpenTK.Vector3(halfBedX_inv + 0.0001f, pos_y, halfBedZ_inv + 0.0001f));
                GL.Vertex3(new OpenTK.Vector3(halfBedX_inv + 0.0001f, pos_y, halfBedZ - 0.0001f));
                GL.End();
                GL.Color4(LineColor2);
                // Extension lines use `dashPatternA`. Each one runs from the far bed edge out to
                // the stagger offset of the dimension line it bounds, so it meets that line's
                // arrowhead exactly.
                GL.LineStipple(1, this.ConvertLinePattern(dashPatternA));
                GL.Begin(PrimitiveType.Lines);
                // This short line marks the +X,+Z corner, where every X dimension ends, out to the
                // farthest stagger (`alignForAnyway`).
                GL.Vertex3(new OpenTK.Vector3(halfBedX, pos_y, halfBedZ + alignForAnyway));
                GL.Vertex3(new OpenTK.Vector3(halfBedX, pos_y, halfBedZ));
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new OpenTK.Vector3(x_0, pos_y, halfBedZ + x_padding));
                GL.Vertex3(new OpenTK.Vector3(x_0, pos_y, halfBedZ_inv));
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new OpenTK.Vector3(x_center, pos_y, halfBedZ + alignForNut));
                GL.Vertex3(new OpenTK.Vector3(x_center, pos_y, halfBedZ_inv));
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new OpenTK.Vector3(x_1, pos_y, halfBedZ + alignForAnyway));
                GL.Vertex3(new OpenTK.Vector3(x_1, pos_y, halfBedZ_inv));
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                // These vertical lines mark each screw position from `RailBottom` to `RailTop`, at
                // the same X/Z as the circles and screw models drawn later.
                GL.Vertex3(new OpenTK.Vector3(x_0, RailBottom, enderScrewSpreadZ6));
                GL.Vertex3(new OpenTK.Vector3(x_0, RailTop, enderScrewSpreadZ6));
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new OpenTK.Vector3(x_center, RailBottom, enderScrewSpreadZ6_inv));
                GL.Vertex3(new OpenTK.Vector3(x_center, RailTop, enderScrewSpreadZ6_inv));
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new OpenTK.Vector3(x_1, RailBottom, enderScrewSpreadZ6));
                GL.Vertex3(new OpenTK.Vector3(x_1, RailTop, enderScrewSpreadZ6));
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                // These extension lines run along X for the two Z dimensions (screws 3 and 4),
                // ending at `halfBedX` plus that dimension's own stagger.
                GL.Vertex3(new OpenTK.Vector3(halfBedX + alignForNut, pos_y, halfBedZ));
                GL.Vertex3(new OpenTK.Vector3(halfBedX, pos_y, halfBedZ));
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new OpenTK.Vector3(halfBedX + x_padding, pos_y, enderScrewSpreadZ6));
                GL.Vertex3(new OpenTK.Vector3(halfBedX_inv, pos_y, enderScrewSpreadZ6));
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new OpenTK.Vector3(halfBedX + alignForNut, pos_y, enderScrewSpreadZ6_inv));
                GL.Vertex3(new OpenTK.Vector3(halfBedX_inv, pos_y, enderScrewSpreadZ6_inv));
                GL.End();




                // Dimension lines themselves use `dashPatternB` so they read differently from the
                // extension lines.
                GL.LineStipple(1, this.ConvertLinePattern(dashPatternB));



                {
                    // One `Lines` batch covers the three X dimensions. Every branch emits an even
                    // number of vertices (4 or 2), so pairs never straddle two dimensions before
                    // the `End` at 171.
                    GL.Begin(PrimitiveType.Lines);
                    // This fit test asks whether the measured span leaves room for the label plus
                    // 12 paddings. With the figures above, 1 > 0.3 + 0.36, so two segments are
                    // drawn from each end, leaving a gap of `screwX_0` (0.3) in the middle for the
                    // label, at half the label's height past the stagger.
                    if (nutFaceWidth > screwX_0 + padding * 12)
                    {
                        GL.Vertex3(new OpenTK.Vector3(x_0, pos_y, halfBedZ + x_padding - screwZ_0 / 2));
                        GL.Vertex3(new OpenTK.Vector3(x_0 + ((nutFaceWidth - screwX_0) / 2), pos_y, halfBedZ + x_padding - screwZ_0 / 2));
                        GL.Vertex3(new OpenTK.Vector3(halfBedX, pos_y, halfBedZ + x_padding - screwZ_0 / 2));
                        GL.Vertex3(new OpenTK.Vector3(halfBedX - ((nutFaceWidth - screwX_0) / 2), pos_y, halfBedZ + x_padding - screwZ_0 / 2));
                    }
                    else
                    {
                        // When the label does not fit, one line is drawn past both ends instead: 5
                        // paddings beyond +X and label width plus 6 paddings beyond `x_0`. It is
                        // offset a full `screwZ_0` so the outside label sits beside it.
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + padding * 5, pos_y, halfBedZ + x_padding - screwZ_0));
                        GL.Vertex3(new OpenTK.Vector3(x_0 - (screwX_0 + (padding * 6)), pos_y, halfBedZ + x_padding - screwZ_0));
                    }
                }
                {
                    // The same test for the centre screw, whose span is `nutFaceWidthHalf`, drawn
                    // at the `alignForNut` stagger.
                    if (nutFaceWidthHalf > screwX_1 + padding * 12)
                    {
                        GL.Vertex3(new OpenTK.Vector3(x_center, pos_y, halfBedZ + alignForNut - screwZ_1 / 2));
                        GL.Vertex3(new OpenTK.Vector3(x_center + ((nutFaceWidthHalf - screwX_1) / 2), pos_y, halfBedZ + alignForNut - screwZ_1 / 2));
                        GL.Vertex3(new OpenTK.Vector3(halfBedX, pos_y, halfBedZ + alignForNut - screwZ_1 / 2));
                        GL.Vertex3(new OpenTK.Vector3(halfBedX - ((nutFaceWidthHalf - screwX_1) / 2), pos_y, halfBedZ + alignForNut - screwZ_1 / 2));
                    }
                    else
                    {
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + padding * 5, pos_y, halfBedZ + alignForNut - screwZ_1));
                        GL.Vertex3(new OpenTK.Vector3(x_center - (screwX_1 + (padding * 6)), pos_y, halfBedZ + alignForNut - screwZ_1));
                    }
                }
                {
                    // The same test for the third screw, whose span is the longest of the three,
                    // drawn at the `alignForAnyway` stagger.
                    if (nutFaceWidth5_div_6 > screwX_2 + padding * 12)
                    {
                        GL.Vertex3(new OpenTK.Vector3(x_1, pos_y, halfBedZ + alignForAnyway - screwZ_2 / 2));
                        GL.Vertex3(new OpenTK.Vector3(x_1 + ((nutFaceWidth5_div_6 - screwX_2) / 2), pos_y, halfBedZ + alignForAnyway - screwZ_2 / 2));
                        GL.Vertex3(new OpenTK.Vector3(halfBedX, pos_y, halfBedZ + alignForAnyway - screwZ_2 / 2));
                        GL.Vertex3(new OpenTK.Vector3(halfBedX - ((nutFaceWidth5_div_6 - screwX_2) / 2), pos_y, halfBedZ + alignForAnyway - screwZ_2 / 2));
                    }
                    else
                    {
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + padding * 5, pos_y, halfBedZ + alignForAnyway - screwZ_2));
                        GL.Vertex3(new OpenTK.Vector3(x_1 - (screwX_2 + (padding * 6)), pos_y, halfBedZ + alignForAnyway - screwZ_2));
                    }
                }
                GL.End();
                {
                    // A second batch draws the two Z dimensions as lines parallel to Z beyond the
                    // +X edge. X and Z swap roles: `screwZ_i` offsets the line in X, and
                    // `screwX_i` is the gap cut along Z.
                    GL.Begin(PrimitiveType.Lines);
                    // For Z = 6 the span is 2. With `ArrowSize` 1 it fits if `screwX_3` < 2 −
                    // 0.36, splitting the line around a centred gap.
                    if (enderScrewSpreadZ > screwX_3 + padding * 12)
                    {
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + x_padding - screwZ_3 / 2, pos_y, enderScrewSpreadZ6));
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + x_padding - screwZ_3 / 2, pos_y, enderScrewSpreadZ6 + (enderScrewSpreadZ - screwX_3) / 2));
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + x_padding - screwZ_3 / 2, pos_y, halfBedZ));
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + x_padding - screwZ_3 / 2, pos_y, halfBedZ - (enderScrewSpreadZ - screwX_3) / 2));
                    }
                    else
                    {

                        // Not fitting: one line from 5 paddings before the screw's z to past the
                        // +Z edge by the label length plus 6 paddings, offset a full `screwZ_3`.
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + x_padding - screwZ_3, pos_y, enderScrewSpreadZ6 - (padding * 5)));
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + x_padding - screwZ_3, pos_y, halfBedZ + screwX_3 + (padding * 6)));
                    }
                }
                {
                    // Screw 4 measures from z = −Z/6 to the +Z edge, twice the span of screw 3.
                    if (enderScrewSpreadZ2 > screwX_4 + padding * 12)
                    {
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + alignForNut - screwZ_4 / 2, pos_y, enderScrewSpreadZ6_inv));
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + alignForNut - screwZ_4 / 2, pos_y, enderScrewSpreadZ6_inv + (enderScrewSpreadZ2 - screwX_4) / 2));
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + alignForNut - screwZ_4 / 2, pos_y, halfBedZ));
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + alignForNut - screwZ_4 / 2, pos_y, halfBedZ - (enderScrewSpreadZ2 - screwX_4) / 2));
                    }
                    else
                    {
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + alignForNut - screwZ_4, pos_y, enderScrewSpreadZ6_inv - (padding * 5)));
                        GL.Vertex3(new OpenTK.Vector3(halfBedX + alignForNut - screwZ_4, pos_y, halfBedZ + screwX_4 + (padding * 6)));
                    }
                }
                GL.End();

                // Arrowheads are drawn solid, so stipple is turned off before them.
                GL.Disable(EnableCap.LineStipple);

                // Screw 0
                GL.PushMatrix();
                // Each arrowhead is a three-vertex chevron drawn around the origin after
                // translating to one end of the dimension line. The same fit test as the line
                // decides its direction.
                GL.Translate(x_0, pos_y, halfBedZ + x_padding - screwZ_0 / 2);
                GL.Begin(PrimitiveType.LineStrip);
                // When the label fits, the tip points outward onto the extension line with the
                // arms inside the span. Otherwise the arms point outward, as the line runs past
                // the ends.
                if (nutFaceWidth > screwX_0 + padding * 12)
                {
                    GL.Vertex3(new OpenTK.Vector3(padding * 4, 0.0f, padding));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, 0));
                    GL.Vertex3(new OpenTK.Vector3(padding * 4, 0.0f, -padding));
                }
                else
                {
                    // In the outside case the chevron is shifted a further −`screwZ_0`/2, which
                    // puts its tip on the full-`screwZ_0` offset used by the single line at 139.
                    GL.Vertex3(new OpenTK.Vector3(-padding * 4, 0.0f, padding - screwZ_0 / 2));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, -screwZ_0 / 2));
                    GL.Vertex3(new OpenTK.Vector3(-padding * 4, 0.0f, -padding - screwZ_0 / 2));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                // This is the opposite end at the +X edge, mirrored in X from the chevron at
                // `x_0`.
                GL.Translate(halfBedX, pos_y, halfBedZ + x_padding - screwZ_0 / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (nutFaceWidth > screwX_0 + padding * 12)
                {
                    GL.Vertex3(new OpenTK.Vector3(-padding * 4, 0.0f, padding));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, 0));
                    GL.Vertex3(new OpenTK.Vector3(-padding * 4, 0.0f, -padding));
                }
                else
                {
                    GL.Vertex3(new OpenTK.Vector3(padding * 4, 0.0f, padding - screwZ_0 / 2));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, -screwZ_0 / 2));
                    GL.Vertex3(new OpenTK.Vector3(padding * 4, 0.0f, -padding - screwZ_0 / 2));
                }
                GL.End();
                GL.PopMatrix();

                GL.Disable(EnableCap.LineStipple);

                // Screw 1
                GL.PushMatrix();
                // Screw 1's arrowheads repeat the screw 0 pattern at the centre screw and the +X
                // edge, on the `alignForNut` stagger.
                GL.Translate(x_center, pos_y, halfBedZ + alignForNut - screwZ_1 / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (nutFaceWidthHalf > screwX_1 + padding * 12)
                {
                    GL.Vertex3(new OpenTK.Vector3(padding * 4, 0.0f, padding));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, 0));
                    GL.Vertex3(new OpenTK.Vector3(padding * 4, 0.0f, -padding));
                }
                else
                {
                    GL.Vertex3(new OpenTK.Vector3(-padding * 4, 0.0f, padding - screwZ_1 / 2));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, -screwZ_1 / 2));
                    GL.Vertex3(new OpenTK.Vector3(-padding * 4, 0.0f, -padding - screwZ_1 / 2));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                GL.Translate(halfBedX, pos_y, halfBedZ + alignForNut - screwZ_1 / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (nutFaceWidthHalf > screwX_1 + padding * 12)
                {
                    GL.Vertex3(new OpenTK.Vector3(-padding * 4, 0.0f, padding));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, 0));
                    GL.Vertex3(new OpenTK.Vector3(-padding * 4, 0.0f, -padding));
                }
                else
                {
                    GL.Vertex3(new OpenTK.Vector3(padding * 4, 0.0f, padding - screwZ_1 / 2));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, -screwZ_1 / 2));
                    GL.Vertex3(new OpenTK.Vector3(padding * 4, 0.0f, -padding - screwZ_1 / 2));
                }
                GL.End();
                GL.PopMatrix();
                GL.Disable(EnableCap.LineStipple);

                // Screw 2

                GL.PushMatrix();
                // Screw 2's arrowheads repeat the pattern at `x_1` and the +X edge, on the
                // `alignForAnyway` stagger.
                GL.Translate(x_1, pos_y, halfBedZ + alignForAnyway - screwZ_2 / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (nutFaceWidth5_div_6 > screwX_2 + padding * 12)
                {
                    GL.Vertex3(new OpenTK.Vector3(padding * 4, 0.0f, padding));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, 0));
                    GL.Vertex3(new OpenTK.Vector3(padding * 4, 0.0f, -padding));
                }
                else
                {
                    GL.Vertex3(new OpenTK.Vector3(-padding * 4, 0.0f, padding - screwZ_2 / 2));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, -screwZ_2 / 2));
                    GL.Vertex3(new OpenTK.Vector3(-padding * 4, 0.0f, -padding - screwZ_2 / 2));
                }
                GL.End();
                GL.PopMatrix();
                GL.PushMatrix();
                GL.Translate(halfBedX, pos_y, halfBedZ + alignForAnyway - screwZ_2 / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (nutFaceWidth5_div_6 > screwX_2 + padding * 12)
                {
                    GL.Vertex3(new OpenTK.Vector3(-padding * 4, 0.0f, padding));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, 0));
                    GL.Vertex3(new OpenTK.Vector3(-padding * 4, 0.0f, -padding));
                }
                else
                {
                    GL.Vertex3(new OpenTK.Vector3(padding * 4, 0.0f, padding - screwZ_2 / 2));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, -screwZ_2 / 2));
                    GL.Vertex3(new OpenTK.Vector3(padding * 4, 0.0f, -padding - screwZ_2 / 2));
                }

                GL.End();
                GL.PopMatrix();

                // Screw 3

                GL.PushMatrix();
                // Screw 3's chevrons point along Z, so the padding terms swap axes: ±padding
                // across the line and 4 paddings along it.
                GL.Translate(halfBedX + x_padding - screwZ_3 / 2, pos_y, enderScrewSpreadZ6);
                GL.Begin(PrimitiveType.LineStrip);
                if (enderScrewSpreadZ > screwX_3 + padding * 12)
                {
                    GL.Vertex3(new OpenTK.Vector3(padding, 0.0f, padding * 4));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, 0));
                    GL.Vertex3(new OpenTK.Vector3(-padding, 0.0f, padding * 4));
                }
                else
                {
                    // In the outside case the chevron shifts −`screwZ_3`/2 in X so its tip lands
                    // on the line drawn a full `screwZ_3` in from the staggered edge.
                    GL.Vertex3(new OpenTK.Vector3(padding - screwZ_3 / 2, 0.0f, -padding * 4));
                    GL.Vertex3(new OpenTK.Vector3(-screwZ_3 / 2, 0.0f, 0));
                    GL.Vertex3(new OpenTK.Vector3(-padding - screwZ_3 / 2, 0.0f, -padding * 4));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                GL.Translate(halfBedX + x_padding - screwZ_3 / 2, pos_y, halfBedZ);
                GL.Begin(PrimitiveType.LineStrip);
                if (enderScrewSpreadZ > screwX_3 + padding * 12)
                {
                    GL.Vertex3(new OpenTK.Vector3(padding, 0.0f, -padding * 4));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, 0));
                    GL.Vertex3(new OpenTK.Vector3(-padding, 0.0f, -padding * 4));
                }
                else
                {
                    GL.Vertex3(new OpenTK.Vector3(padding - screwZ_3 / 2, 0.0f, padding * 4));
                    GL.Vertex3(new OpenTK.Vector3(-screwZ_3 / 2, 0.0f, 0));
                    GL.Vertex3(new OpenTK.Vector3(-padding - screwZ_3 / 2, 0.0f, padding * 4));
                }
                GL.End();
                GL.PopMatrix();

                // Screw 4

                GL.PushMatrix();
                // Screw 4 repeats the screw 3 pattern, starting at z = −Z/6 on the `alignForNut`
                // stagger.
                GL.Translate(halfBedX + alignForNut - screwZ_4 / 2, pos_y, enderScrewSpreadZ6_inv);
                GL.Begin(PrimitiveType.LineStrip);
                if (enderScrewSpreadZ2 > screwX_4 + padding * 12)
                {
                    GL.Vertex3(new OpenTK.Vector3(padding, 0.0f, padding * 4));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, 0));
                    GL.Vertex3(new OpenTK.Vector3(-padding, 0.0f, padding * 4));
                }
                else
                {
                    GL.Vertex3(new OpenTK.Vector3(padding - screwZ_4 / 2, 0.0f, -padding * 4));
                    GL.Vertex3(new OpenTK.Vector3(-screwZ_4 / 2, 0.0f, 0));
                    GL.Vertex3(new OpenTK.Vector3(-padding - screwZ_4 / 2, 0.0f, -padding * 4));
                }
                GL.End();
                GL.PopMatrix();
                GL.PushMatrix();
                GL.Translate(halfBedX + alignForNut - screwZ_4 / 2, pos_y, halfBedZ);
                GL.Begin(PrimitiveType.LineStrip);
                if (enderScrewSpreadZ2 > screwX_4 + padding * 12)
                {
                    GL.Vertex3(new OpenTK.Vector3(padding, 0.0f, -padding * 4));
                    GL.Vertex3(new OpenTK.Vector3(0, 0.0f, 0));
                    GL.Vertex3(new OpenTK.Vector3(-padding, 0.0f, -padding * 4));
                }
                else
                {
                    GL.Vertex3(new OpenTK.Vector3(padding - screwZ_4 / 2, 0.0f, padding * 4));
                    GL.Vertex3(new OpenTK.Vector3(-screwZ_4 / 2, 0.0f, 0));
                    GL.Vertex3(new OpenTK.Vector3(-padding - screwZ_4 / 2, 0.0f, padding * 4));
                }

                GL.End();
                GL.PopMatrix();
            }
            // This turns stipple off on both paths, so everything below draws solid.
            GL.Disable(EnableCap.LineStipple);


            // The line width set here is left in place when the method returns.
            GL.Color4(LineColor2);
            GL.LineWidth(2.0f);
            GL.PushMatrix();
            GL.Translate(x_0, pos_y, enderScrewSpreadZ6);
            // A small circle of radius 0.004 marks each screw hole on the bed plane, at the same
            // positions as the rail lines and screw models.
            pPrimitive.DrawCircle(0.004f);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(x_center, pos_y, enderScrewSpreadZ6_inv);
            pPrimitive.DrawCircle(0.004f);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(x_1, pos_y, enderScrewSpreadZ6);
            pPrimitive.DrawCircle(0.004f);
            GL.PopMatrix();



            if (showDimensions)
            {
                // Culling is off while labels are drawn, so their faces show whichever winding
                // faces the camera after the rotations below.
                GL.Disable(EnableCap.CullFace);

                GL.PushMatrix();
                // When the label fits, the translation puts its origin at the +X end of the gap
                // cut at 133–135, one full `screwZ_0` past the stagger. The line then runs through
                // the label's middle. Otherwise the label sits 5 paddings beyond `x_0`, next to
                // the outside line.
                if (nutFaceWidth > screwX_0 + padding * 12)
                {
                    GL.Translate(halfBedX - ((nutFaceWidth - screwX_0) / 2), pos_y, halfBedZ + x_padding - screwZ_0);
                }
                else
                {
                    GL.Translate(x_0 - padding * 5, pos_y, halfBedZ + x_padding - screwZ_0 + prop_one);
                }
                // The label is scaled by `scaler`. Then −90° about X followed by 180° about Y lays
                // it flat on the bed, with its glyph x-axis along −X and its up along +Z, so it
                // runs back across the gap from the +X end.
                GL.Scale(scaler, scaler, scaler);
                GL.Rotate(180, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                // One display list is called per entry of `partCodes[0]`, using consecutive list
                // ids that start at `DisplayListBases[0]`.
                for (int i = 0; i < partCodes[0].Length; i++)
                    GL.CallList(DisplayListBases[0] + (uint)i);
                GL.PopMatrix();

                GL.PushMatrix();
                if (nutFaceWidthHalf > screwX_1 + padding * 12)
                {
                    GL.Translate(halfBedX - ((nutFaceWidthHalf - screwX_1) / 2), pos_y, halfBedZ + alignForNut - screwZ_1);
                }
                else
                {
                    GL.Translate(x_center - padding * 5, pos_y, halfBedZ + alignForNut - screwZ_1 + prop_one);
                }
                GL.Scale(scaler, scaler, scaler);
                GL.Rotate(180, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[1].Length; i++)
                    GL.CallList(DisplayListBases[1] + (uint)i);
                GL.PopMatrix();

                GL.PushMatrix();
                if (nutFaceWidth5_div_6 > screwX_2 + padding * 12)
                {
                    GL.Translate(halfBedX - ((nutFaceWidth5_div_6 - screwX_2) / 2), pos_y, halfBedZ + alignForAnyway - screwZ_2);
                }
                else
                {
                    GL.Translate(x_1 - padding * 5, pos_y, halfBedZ + alignForAnyway - screwZ_2 + prop_one);
                }
                GL.Scale(scaler, scaler, scaler);
                GL.Rotate(180, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[2].Length; i++)
                    GL.CallList(DisplayListBases[2] + (uint)i);
                GL.PopMatrix();

                GL.PushMatrix();
                if (enderScrewSpreadZ > screwX_3 + padding * 12)
                {
                    // For Z labels the origin is at the start of the gap nearest the screw, offset
                    // a full `screwZ_3` in X so the dimension line crosses the label's middle.
                    GL.Translate(halfBedX + x_padding - screwZ_3, pos_y, enderScrewSpreadZ6 + (enderScrewSpreadZ - screwX_3) / 2);
                }
                else
                {
                    GL.Translate(halfBedX + x_padding - screwZ_3 + prop_one, pos_y, halfBedZ + (padding * 5));
                }
                GL.Scale(scaler, scaler, scaler);
                // −90° about Y instead of 180° turns the glyph x-axis to +Z and its up to +X, so
                // the label reads along the Z dimension line.
                GL.Rotate(-90, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[3].Length; i++)
                    GL.CallList(DisplayListBases[3] + (uint)i);
                GL.PopMatrix();

                GL.PushMatrix();
                if (enderScrewSpreadZ2 > screwX_4 + padding * 12)
                {
                    GL.Translate(halfBedX + alignForNut - screwZ_4, pos_y, enderScrewSpreadZ6_inv + (enderScrewSpreadZ2 - screwX_4) / 2);
                }
                else
                {
                    GL.Translate(halfBedX + alignForNut - screwZ_4 + prop_one, pos_y, halfBedZ + (padding * 5));
                }
                GL.Scale(scaler, scaler, scaler);
                GL.Rotate(-90, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[4].Length; i++)
                    GL.CallList(DisplayListBases[4] + (uint)i);
                GL.PopMatrix();



                // Culling is restored only inside this block, because it was disabled only here.
                GL.Enable(EnableCap.CullFace);
            }

            // Lighting comes back on so the screw models are shaded, unlike the annotations.
            GL.Enable(EnableCap.Lighting);

            GL.PushMatrix();
            // The screws stand at `screwHeight` above the same three hole positions marked by the
            // circles.
            GL.Translate(x_0, screwHeight, enderScrewSpreadZ6);
            // All three screws share one angle of −`turnAmount` × 45000 degrees about Y; for
            // example, `turnAmount` 0.001 gives −45°.
            GL.Rotate(-turnAmount * 45 * 1000, 0, 1, 0);
            pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(x_center, screwHeight, enderScrewSpreadZ6_inv);
            GL.Rotate(-turnAmount * 45 * 1000, 0, 1, 0);
            pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(x_1, screwHeight, enderScrewSpreadZ6);
            GL.Rotate(-turnAmount * 45 * 1000, 0, 1, 0);
            pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();
        }


    }
}
