/*
 * Draws a part with three screws spaced along its X axis and, when showDimensions is set, a
 * measured drawing on the plane just above y = 0. The method first sets the part's half-extents
 * from VirtualSize or ModelSize and places the screw axes at +X/3, 0 and −X/3. With dimensions on,
 * it draws a gray outline, extension lines, and three X dimensions plus one Z dimension. Each
 * dimension gets arrowheads and a label drawn from display lists. Screw circles and the screws
 * themselves are drawn in every case. The method turns lighting, line stipple and face culling off
 * and on as it goes, and it reads entries 0–3 of HoleOffsets, partCodes and DisplayListBases.
 */
using System.Drawing;
using OpenTK.Graphics.OpenGL;

namespace telvoVia
{
    public partial class DimensionedScrew : ModelObject
    {
        private void RenderScrew()
        {
            // All label and arrow sizes grow with ArrowSize, so the annotations keep the same
            // on-screen size as the view zooms.
            float numberSpace = ArrowSize * 0.02f;
            // The same factor is passed to GL.Scale for every label below, so the label sizes
            // derived from HoleOffsets are in the same units as the labels drawn at that scale.
            float scaleScrew = ArrowSize * 0.15f;
            // Lines lie at y = mirror rather than 0, and the outline is pulled in by this amount
            // on each side.
            float mirror = 0.0001f;
            float numberScale = ArrowSize * 0.03f;

            // An empty VirtualSize (length exactly zero) means no override is set, so the part
            // falls back to ModelSize. Every coordinate below comes from this choice.
            OpenTK.Vector3 sizeToDraw = VirtualSize.Length == 0 ? ModelSize : VirtualSize;
            // Entries 0–2 size the labels of the three X dimensions and entry 3 sizes the Z label;
            // the X part acts as the label's width and the Y part as its depth offset.
            float number0X = HoleOffsets[0].X * scaleScrew;
            float number0Y = HoleOffsets[0].Y * scaleScrew;
            float number1X = HoleOffsets[1].X * scaleScrew;
            float number1Y = HoleOffsets[1].Y * scaleScrew;
            float number2X = HoleOffsets[2].X * scaleScrew;
            float number2Y = HoleOffsets[2].Y * scaleScrew;
            float number3X = HoleOffsets[3].X * scaleScrew;
            float number3Y = HoleOffsets[3].Y * scaleScrew;

            // Lines and labels are drawn in flat colour; lighting is switched back on only for the
            // screws.
            GL.Disable(EnableCap.Lighting);

            // The part is centred on the origin, so X = 0.6 gives maxRight 0.3 and maxLeft −0.3.
            float maxRight = sizeToDraw.X / 2f;
            float maxLeft = -sizeToDraw.X / 2f;
            float maxFront = sizeToDraw.Z / 2f;
            float maxBack = -sizeToDraw.Z / 2f;

            // Despite its name, maxUp is used as the Z coordinate of the screw row and of the back
            // end of the Z dimension.
            float maxUp = 0f;
            // With X = 0.6 the three axes fall at 0.2, 0 and −0.2.
            float screw0axis = sizeToDraw.X / 3f;
            float screw1axis = 0f;
            float screw2axis = -sizeToDraw.X / 3f;

            // Each value is the distance from maxRight to one screw axis, i.e. the length of that
            // X dimension: X/2 − X/3 = X/6, X/2 − 0 = X/2, X/2 + X/3 = 5X/6. For X = 0.6 these are
            // 0.1, 0.3 and 0.5.
            float screw0point = sizeToDraw.X / 6f;
            float screw1point = sizeToDraw.X / 2f;
            float screw2point = sizeToDraw.X / 6f * 5f;

            // Length of the Z dimension, from the screw row at z = 0 to the front edge.
            float screw3axis = sizeToDraw.Z / 2f;


            // These indents set how far each extension line reaches past the front edge; 0.03,
            // 0.05 and 0.07 match the rows on which the three X dimension lines are drawn.
            float openDoorLeftIndent = 0;
            float openDoorMiddleIndent = 0;
            float openDoorRightIndent = 0;
            if (showDimensions)
            {
                openDoorLeftIndent = 0.03f;
                openDoorMiddleIndent = 0.05f;
                openDoorRightIndent = 0.07f;
            }


            // Stipple is enabled whether or not dimensions are shown, but it is switched off again
            // before the screw circles are drawn.
            GL.Enable(EnableCap.LineStipple);
            GL.LineWidth(LineThickness);
            if (showDimensions)
            {
                // The outline uses a fixed stipple pattern and is inset by mirror so it sits just
                // inside the true edges.
                GL.Color4(Color.Gray);
                GL.LineStipple(1, 0x7777);
                GL.Begin(PrimitiveType.LineLoop);
                GL.Vertex3(maxRight - mirror, mirror, maxFront - mirror);
                GL.Vertex3(maxRight - mirror, mirror, maxBack + mirror);
                GL.Vertex3(maxLeft + mirror, mirror, maxBack + mirror);
                GL.Vertex3(maxLeft + mirror, mirror, maxFront - mirror);
                GL.End();
                GL.Color4(LineColor2);

                // The guide lines and dimension lines use the patterns returned by
                // ConvertLinePattern, so they can differ from the fixed outline pattern.
                GL.LineStipple(1, ConvertLinePattern(dashPatternA));
                GL.Begin(PrimitiveType.Lines);
                // The right-edge extension line reaches 0.07, the farthest row, so all three X
                // dimensions end on it.
                GL.Vertex3(maxRight, mirror, maxFront + openDoorRightIndent);
                GL.Vertex3(maxRight, mirror, maxFront);
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                // Each axis line runs from the back edge out to its own dimension row only.
                GL.Vertex3(screw0axis, mirror, maxFront + openDoorLeftIndent);
                GL.Vertex3(screw0axis, mirror, maxBack);
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(screw1axis, mirror, maxFront + openDoorMiddleIndent);
                GL.Vertex3(screw1axis, mirror, maxBack);
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(screw2axis, mirror, maxFront + openDoorRightIndent);
                GL.Vertex3(screw2axis, mirror, maxBack);
                GL.End();

                // Vertical lines at each screw axis span RailBottom to RailTop in Y at the screw
                // row.
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(screw0axis, RailBottom, maxUp);
                GL.Vertex3(screw0axis, RailTop, maxUp);

                GL.End();
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(screw1axis, RailBottom, maxUp);
                GL.Vertex3(screw1axis, RailTop, maxUp);
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(screw2axis, RailBottom, maxUp);
                GL.Vertex3(screw2axis, RailTop, maxUp);
                GL.End();

                // These two lines stick out 0.03 past the right edge at the front edge and at the
                // screw row; the Z dimension line is drawn at that x offset.
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(maxRight + openDoorLeftIndent, mirror, maxFront);
                GL.Vertex3(maxRight, mirror, maxFront);
                GL.End();
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(maxRight + openDoorLeftIndent, mirror, maxUp);
                GL.Vertex3(maxLeft, mirror, maxUp);
                GL.End();

                GL.LineStipple(1, ConvertLinePattern(dashPatternB));
                GL.Begin(PrimitiveType.Lines);
                // Fit test: if the span exceeds the label width plus twelve numberScale, the line
                // is drawn as two segments from each end, leaving a gap of the label's width in
                // the middle. For example, with span 0.1 and label width 0.02 each segment is 0.04
                // long. Otherwise one line runs past both ends, and the label and arrows go
                // outside.
                if (screw0point > number0X + numberScale * 12)
                {
                    GL.Vertex3(screw0axis, mirror, maxFront + 0.03f - number0Y / 2);
                    GL.Vertex3(screw0axis + (screw0point - number0X) / 2, mirror, maxFront + 0.03f - number0Y / 2);
                    GL.Vertex3(maxRight, mirror, maxFront + 0.03f - number0Y / 2);
                    GL.Vertex3(maxRight - (screw0point - number0X) / 2, mirror, maxFront + 0.03f - number0Y / 2);
                }
                else
                {
                    // Outside case: the line starts five numberScale beyond the right edge and
                    // ends beyond the screw axis, past the label plus six numberScale. It sits a
                    // full label depth lower than in the fit case.
                    GL.Vertex3(maxRight + numberScale * 5, mirror, maxFront + 0.03f - number0Y);
                    GL.Vertex3(screw0axis - (number0X + numberScale * 6), mirror, maxFront + 0.03f - number0Y);
                }

                if (screw1point > number1X + numberScale * 12)
                {
                    GL.Vertex3(screw1axis, mirror, maxFront + 0.05f - number1Y / 2);
                    GL.Vertex3(screw1axis + (screw1point - number1X) / 2, mirror, maxFront + 0.05f - number1Y / 2);
                    GL.Vertex3(maxRight, mirror, maxFront + 0.05f - number1Y / 2);
                    GL.Vertex3(maxRight - (screw1point - number1X) / 2, mirror, maxFront + 0.05f - number1Y / 2);
                }
                else
                {
                    GL.Vertex3(maxRight + numberScale * 5, mirror, maxFront + 0.05f - number1Y);
                    GL.Vertex3(screw1axis - (number1X + numberScale * 6), mirror, maxFront + 0.05f - number1Y);
                }

                if (screw2point > number2X + numberScale * 12)
                {
                    GL.Vertex3(screw2axis, mirror, maxFront + 0.07f - number2Y / 2);
                    GL.Vertex3(screw2axis + (screw2point - number2X) / 2, mirror, maxFront + 0.07f - number2Y / 2);
                    GL.Vertex3(maxRight, mirror, maxFront + 0.07f - number2Y / 2);
                    GL.Vertex3(maxRight - (screw2point - number2X) / 2, mirror, maxFront + 0.07f - number2Y / 2);
                }
                else
                {
                    GL.Vertex3(maxRight + numberScale * 5, mirror, maxFront + 0.07f - number2Y);
                    GL.Vertex3(screw2axis - (number2X + numberScale * 6), mirror, maxFront + 0.07f - number2Y);
                }

                GL.End();
                // The Z dimension is a separate batch that runs along Z at x = maxRight + 0.03. It
                // uses the same split-or-outside rule, driven by screw3axis and entry 3 of the
                // label sizes.
                GL.Begin(PrimitiveType.Lines);
                if (screw3axis > number3X + numberScale * 12)
                {
                    GL.Vertex3(maxRight + 0.03f - number3Y / 2, mirror, maxUp);
                    GL.Vertex3(maxRight + 0.03f - number3Y / 2, mirror, maxUp + (screw3axis - number3X) / 2);

                    GL.Vertex3(maxRight + 0.03f - number3Y / 2, mirror, maxFront);
                    GL.Vertex3(maxRight + 0.03f - number3Y / 2, mirror, maxFront - (screw3axis - number3X) / 2);
                }
                else
                {
                    // Outside case: the line runs from five numberScale behind the screw row to
                    // past the front edge by the label width plus six numberScale.
                    GL.Vertex3(maxRight + 0.03f - number3Y, mirror, maxUp - numberScale * 5);
                    GL.Vertex3(maxRight + 0.03f - number3Y, mirror, maxFront + number3X + numberScale * 6);
                }
                GL.End();

                // Arrowheads are drawn solid. Each is a three-point V with its tip at the
                // translated origin, arms four numberScale long and ±numberScale wide.
                GL.Disable(EnableCap.LineStipple);
                GL.PushMatrix();
                GL.Translate(screw0axis, mirror, maxFront + 0.03f - number0Y / 2);
                GL.Begin(PrimitiveType.LineStrip);
                // When the label fits, the arms point into the span so the tip touches the
                // extension line from inside. Otherwise they are mirrored to sit outside and are
                // moved a further half label depth, onto the lowered line.
                if (screw0point > number0X + numberScale * 12)
                {
                    GL.Vertex3(numberScale * 4, 0, numberScale);
                    GL.Vertex3(0, 0, 0);
                    GL.Vertex3(numberScale * 4, 0, -numberScale);
                }
                else
                {
                    GL.Vertex3(-numberScale * 4, 0, numberScale - number0Y / 2);
                    GL.Vertex3(0, 0, -number0Y / 2);
                    GL.Vertex3(-numberScale * 4, 0, -numberScale - number0Y / 2);
                }
                GL.End();
                GL.PopMatrix();
                GL.PushMatrix();
                // The right-hand arrowhead mirrors the left one; its X arms are negated because it
                // sits at maxRight.
                GL.Translate(maxRight, mirror, maxFront + 0.03f - number0Y / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (screw0point > number0X + numberScale * 12)
                {
                    GL.Vertex3(-numberScale * 4, 0, numberScale);
                    GL.Vertex3(0, 0, 0);
                    GL.Vertex3(-numberScale * 4, 0, -numberScale);
                }
                else
                {
                    GL.Vertex3(numberScale * 4, 0, numberScale - number0Y / 2);
                    GL.Vertex3(0, 0, -number0Y / 2);
                    GL.Vertex3(numberScale * 4, 0, -numberScale - number0Y / 2);
                }
                GL.End();
                GL.PopMatrix();

                GL.Disable(EnableCap.LineStipple);
                GL.PushMatrix();
                GL.Translate(screw1axis, mirror, maxFront + 0.05f - number1Y / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (screw1point > number1X + numberScale * 12)
                {
                    GL.Vertex3(numberScale * 4, 0, numberScale);
                    GL.Vertex3(0, 0, 0);
                    GL.Vertex3(numberScale * 4, 0, -numberScale);
                }
                else
                {
                    GL.Vertex3(-numberScale * 4, 0, numberScale - number1Y / 2);
                    GL.Vertex3(0, 0, -number1Y / 2);
                    GL.Vertex3(-numberScale * 4, 0, -numberScale - number1Y / 2);
                }
                GL.End();
                GL.PopMatrix();
                GL.PushMatrix();
                GL.Translate(maxRight, mirror, maxFront + 0.05f - number1Y / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (screw1point > number1X + numberScale * 12)
                {
                    GL.Vertex3(-numberScale * 4, 0, numberScale);
                    GL.Vertex3(0, 0, 0);
                    GL.Vertex3(-numberScale * 4, 0, -numberScale);
                }
                else
                {
                    GL.Vertex3(numberScale * 4, 0, numberScale - number1Y / 2);
                    GL.Vertex3(0, 0, -number1Y / 2);
                    GL.Vertex3(numberScale * 4, 0, -numberScale - number1Y / 2);
                }
                GL.End();
                GL.PopMatrix();

                GL.Disable(EnableCap.LineStipple);
                GL.PushMatrix();
                GL.Translate(screw2axis, mirror, maxFront + 0.07f - number2Y / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (screw2point > number2X + numberScale * 12)
                {
                    GL.Vertex3(numberScale * 4, 0, numberScale);
                    GL.Vertex3(0, 0, 0);
                    GL.Vertex3(numberScale * 4, 0, -numberScale);
                }
                else
                {
                    GL.Vertex3(-numberScale * 4, 0, numberScale - number2Y / 2);
                    GL.Vertex3(0, 0, -number2Y / 2);
                    GL.Vertex3(-numberScale * 4, 0, -numberScale - number2Y / 2);
                }
                GL.End();
                GL.PopMatrix();
                GL.PushMatrix();
                GL.Translate(maxRight, mirror, maxFront + 0.07f - number2Y / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (screw2point > number2X + numberScale * 12)
                {
                    GL.Vertex3(-numberScale * 4, 0, numberScale);
                    GL.Vertex3(0, 0, 0);
                    GL.Vertex3(-numberScale * 4, 0, -numberScale);
                }
                else
                {
                    GL.Vertex3(numberScale * 4, 0, numberScale - number2Y / 2);
                    GL.Vertex3(0, 0, -number2Y / 2);
                    GL.Vertex3(numberScale * 4, 0, -numberScale - number2Y / 2);
                }
                GL.End();
                GL.PopMatrix();

                // The Z arrowheads swap the roles of X and Z: arms run along Z and the width
                // offset is in X. The else branch shifts X by half the label depth to meet the
                // outside line.
                GL.PushMatrix();
                GL.Translate(maxRight + 0.03f - number3Y / 2, mirror, maxUp);
                GL.Begin(PrimitiveType.LineStrip);
                if (screw3axis > number3X + numberScale * 12)
                {
                    GL.Vertex3(numberScale, 0, numberScale * 4);
                    GL.Vertex3(0, 0, 0);
                    GL.Vertex3(-numberScale, 0, numberScale * 4);
                }
                else
                {
                    GL.Vertex3(numberScale - number3Y / 2, 0, -numberScale * 4);
                    GL.Vertex3(-number3Y / 2, 0, 0);
                    GL.Vertex3(-numberScale - number3Y / 2, 0, -numberScale * 4);
                }
                GL.End();
                GL.PopMatrix();
                GL.PushMatrix();
                GL.Translate(maxRight + 0.03f - number3Y / 2, mirror, maxFront);
                GL.Begin(PrimitiveType.LineStrip);
                if (screw3axis > number3X + numberScale * 12)
                {
                    GL.Vertex3(numberScale, 0, -numberScale * 4);
                    GL.Vertex3(0, 0, 0);
                    GL.Vertex3(-numberScale, 0, -numberScale * 4);
                }
                else
                {
                    GL.Vertex3(numberScale - number3Y / 2, 0, numberScale * 4);
                    GL.Vertex3(-number3Y / 2, 0, 0);
                    GL.Vertex3(-numberScale - number3Y / 2, 0, numberScale * 4);
                }
                GL.End();
                GL.PopMatrix();
            }
            GL.Disable(EnableCap.LineStipple);

            // Circles are drawn at every screw axis regardless of showDimensions, always at width
            // 2 rather than LineThickness.
            GL.Color4(LineColor2);
            GL.LineWidth(2);
            GL.PushMatrix();
            GL.Translate(screw0axis, mirror, maxUp);
            pPrimitive.DrawCircle(0.004f);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(screw1axis, mirror, maxUp);
            pPrimitive.DrawCircle(0.004f);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(screw2axis, mirror, maxUp);
            pPrimitive.DrawCircle(0.004f);
            GL.PopMatrix();

            if (showDimensions)
            {
                // With culling off, label faces are drawn whichever way they end up facing after
                // the rotations; culling is turned back on at the end of this block.
                GL.Disable(EnableCap.CullFace);
                GL.PushMatrix();
                if (screw0point > number0X + numberScale * 12)
                {
                    // In the fit case the label origin sits at the right end of the gap left in
                    // the dimension line, one label depth in from the line. With span 0.1 and
                    // width 0.02 on a part 0.6 wide, that is x = 0.3 − 0.04 = 0.26. In the outside
                    // case it is placed five numberScale beyond the screw axis.
                    GL.Translate(maxRight - (screw0point - number0X) / 2, mirror, maxFront + 0.03f - number0Y);
                }
                else
                {
                    GL.Translate(screw0axis - numberScale * 5, mirror, maxFront + 0.03f - number0Y + numberSpace);
                }
                // Order matters: scale first, then a 180° turn about Y, then −90° about X. The
                // −90° turn lays the lists' XY plane flat onto the XZ plane.
                GL.Scale(scaleScrew, scaleScrew, scaleScrew);
                GL.Rotate(180.0f, 0.0f, 1.0f, 0.0f);
                GL.Rotate(-90.0f, 1, 0, 0);
                // One display list is called per character of partCodes[0], so DisplayListBases[0]
                // must start a run of at least that many consecutive lists.
                for (int i = 0; i < partCodes[0].Length; i++)
                {
                    GL.CallList((int)DisplayListBases[0] + i);
                }
                GL.PopMatrix();
                GL.PushMatrix();
                if (screw1point > number1X + numberScale * 12)
                {
                    GL.Translate(maxRight - (screw1point - number1X) / 2, mirror, maxFront + 0.05f - number1Y);
                }
                else
                {
                    GL.Translate(screw1axis - numberScale * 5, mirror, maxFront + 0.05f - number1Y + numberSpace);
                }
                GL.Scale(scaleScrew, scaleScrew, scaleScrew);
                GL.Rotate(180, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[1].Length; i++)
                {
                    GL.CallList((int)DisplayListBases[1] + i);
                }
                GL.PopMatrix();
                GL.PushMatrix();
                if (screw2point > number2X + numberScale * 12)
                {
                    GL.Translate(maxRight - (screw2point - number2X) / 2, mirror, maxFront + 0.07f - number2Y);
                }
                else
                {
                    GL.Translate(screw2axis - numberScale * 5, mirror, maxFront + 0.07f - number2Y + numberSpace);
                }
                GL.Scale(scaleScrew, scaleScrew, scaleScrew);
                GL.Rotate(180, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[2].Length; i++)
                {
                    GL.CallList((int)DisplayListBases[2] + i);
                }
                GL.PopMatrix();
                GL.PushMatrix();
                // The Z label is placed halfway along the remaining span in the fit case, or five
                // numberScale past the front edge otherwise.
                if (screw3axis > number3X + numberScale * 12)
                {
                    GL.Translate(maxRight + 0.03f - number3Y, mirror, maxUp + (screw3axis - number3X) / 2);
                }
                else
                {
                    GL.Translate(maxRight + 0.03f - number3Y + numberSpace, mirror, maxFront + numberScale * 5);
                }
                GL.Scale(scaleScrew, scaleScrew, scaleScrew);
                // This label is turned −90° about Y instead of 180°, so it runs along the Z
                // dimension rather than along X.
                GL.Rotate(-90, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);
                for (int i = 0; i < partCodes[3].Length; i++)
                {
                    GL.CallList((int)DisplayListBases[3] + i);
                }
                GL.PopMatrix();
                GL.Enable(EnableCap.CullFace);
            }



            // Lighting is restored for the solid screws and is left enabled when the method
            // returns.
            GL.Enable(EnableCap.Lighting);
            GL.PushMatrix();
            // Screws sit at screwHeight in Y on each axis. Each is spun about Y by −turnAmount ×
            // 45000 degrees, so turnAmount 0.001 gives −45°.
            GL.Translate(screw0axis, screwHeight, maxUp);
            GL.Rotate(-turnAmount * 45.0f * 1000.0f, 0, 1, 0);
            pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(screw1axis, screwHeight, maxUp);
            GL.Rotate(-turnAmount * 45.0f * 1000.0f, 0, 1, 0);
            pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(screw2axis, screwHeight, maxUp);
            GL.Rotate(-turnAmount * 45.0f * 1000.0f, 0, 1, 0);
            pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();

        }
    }
}
