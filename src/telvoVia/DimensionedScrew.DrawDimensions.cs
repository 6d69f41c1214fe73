/*
 * Draws, with immediate-mode OpenGL, the dimension markings around two screws on a box centred on
 * the origin, then the two screws themselves. All sizes come from ArrowSize, the box from
 * VirtualSize or ModelSize, and HoleOffsets, where each entry's X is a label gap width and its Y
 * an offset. When showDimensions is set, the method adds a dashed outline, extension lines, three
 * dimension lines with arrowheads and three text labels drawn from display lists. The hole marks
 * and screws are drawn every time. Lighting is turned off for the line work and turned back on for
 * the screws, and line stipple is switched on and off around the dashed parts.
 */
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.Drawing;

namespace telvoVia
{
    public partial class DimensionedScrew : ModelObject
    {
        void DrawDimensions()
        {
            // Lift added to a label's position when it is placed outside its dimension line; at an
            // ArrowSize of 1 it is 0.02.
            float layerHeight = ArrowSize * 0.02f;

            // One factor scales both the label glyphs and the HoleOffsets values, so the gap left
            // in a dimension line grows with its label as ArrowSize changes; at an ArrowSize of 1
            // it is 0.15.
            float scaleFactor = ArrowSize * 0.15f;

            // Keeps lines just above the y=0 plane, and also insets the outline rectangle by the
            // same amount.
            float distanceEps = 0.0001f;

            // Base unit for arrowheads and label offsets. A dimension line is split around its
            // label only when its span exceeds the gap width plus 12 of these units.
            float arrowParameter = ArrowSize * 0.03f;

            OpenTK.Vector3 usedBBox;
            // An all-zero millimetre box falls back to ModelSize, so both boxes are read as X width
            // and Z length.
            if (VirtualSize.Length != 0)
            {
                usedBBox = VirtualSize;
            }
            else
            {
                usedBBox = ModelSize;
            }

            // Each HoleOffsets entry feeds one measurement: index 0 the length line, index 1 the
            // width line and index 2 the distance line. X gives the gap left for the label and Y
            // moves the line and its label away from the box edge.
            float xBoundingBoxWidth = HoleOffsets[0].X * scaleFactor;
            float yBoundingBoxWidth = HoleOffsets[1].X * scaleFactor;
            float r = HoleOffsets[2].X * scaleFactor;
            float screwPosX = HoleOffsets[1].Y * scaleFactor;
            float screwPosY = HoleOffsets[0].Y * scaleFactor;
            float screwPosR = HoleOffsets[2].Y * scaleFactor;

            GL.Disable(EnableCap.Lighting);

            // Half extents of the box in X and Z. The box spans from negative to positive half
            // extent on both axes.
            float bbw = usedBBox.X / 2;
            float neg_bbw = -usedBBox.X / 2;
            float bbl = usedBBox.Z / 2;
            float neg_bbl = -usedBBox.Z / 2;
            float middle = 0;

            // quarter and quarter_right hold the same value, X/4. quarter3_right is the span from
            // neg_quarter to bbw, that is X/4 + X/2.
            float quarter = usedBBox.X / 4;
            float neg_quarter = -usedBBox.X / 4;
            float quarter_right = usedBBox.X / 4;
            float quarter3_right = usedBBox.X / 4 * 3;

            // The distance line runs from middle (0) to bbl, so its span is this half length.
            float bbl_line = usedBBox.Z / 2;
            float distanceToBbl = 0;
            float distanceToBblLast = 0;
            // These extension offsets stay zero when dimensions are hidden. They match the 0.03
            // and 0.05 offsets that the length and width lines use below.
            if (showDimensions)
            {
                distanceToBbl = 0.03f;
                distanceToBblLast = 0.05f;
            }

            // WIDTH LINE
            GL.Enable(EnableCap.LineStipple);
            GL.LineWidth(LineThickness);
            if (showDimensions)
            {
                GL.Color4(Color.Gray);
                GL.LineStipple(1, unchecked((short)0x7777));
                // Gray dashed outline of the box, pulled in by distanceEps on every side.
                GL.Begin(PrimitiveType.LineLoop);
                GL.Vertex3(new Vector3(bbw - distanceEps, distanceEps, bbl - distanceEps));
                GL.Vertex3(new Vector3(bbw - distanceEps, distanceEps, neg_bbl + distanceEps));
                GL.Vertex3(new Vector3(neg_bbw + distanceEps, distanceEps, neg_bbl + distanceEps));
                GL.Vertex3(new Vector3(neg_bbw + distanceEps, distanceEps, bbl - distanceEps));
                GL.End();


                GL.Color4(LineColor2);
                GL.LineStipple(1, ConvertLinePattern(dashPatternA));

                GL.Begin(PrimitiveType.Lines);
                // Extension lines rise from the box to the dimension lines: bbw and neg_quarter
                // reach the width line at +0.05, and quarter_right reaches the length line at
                // +0.03.
                GL.Vertex3(new Vector3(bbw, distanceEps, bbl + distanceToBblLast));
                GL.Vertex3(new Vector3(bbw, distanceEps, bbl));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(quarter_right, distanceEps, bbl + distanceToBbl));
                GL.Vertex3(new Vector3(quarter_right, distanceEps, neg_bbl));
                GL.End();

                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(neg_quarter, distanceEps, bbl + distanceToBblLast));
                GL.Vertex3(new Vector3(neg_quarter, distanceEps, neg_bbl));
                GL.End();

                if (showDimensions)
                {
                    // Vertical lines from RailBottom to RailTop at both screw positions.
                    GL.Begin(PrimitiveType.Lines);
                    GL.Vertex3(new Vector3(quarter, RailBottom, middle));
                    GL.Vertex3(new Vector3(quarter, RailTop, middle));
                    GL.End();

                    GL.Begin(PrimitiveType.Lines);
                    GL.Vertex3(new Vector3(neg_quarter, RailBottom, middle));
                    GL.Vertex3(new Vector3(neg_quarter, RailTop, middle));
                    GL.End();
                }

                GL.Begin(PrimitiveType.Lines);
                // Short ticks out to bbw + 0.03, so the edge and the centre line reach the
                // distance line, which sits at about that X.
                GL.Vertex3(new Vector3(bbw + distanceToBbl, distanceEps, bbl));
                GL.Vertex3(new Vector3(bbw, distanceEps, bbl));
                GL.End();

                // Line middle horizontal
                GL.Begin(PrimitiveType.Lines);
                GL.Vertex3(new Vector3(bbw + distanceToBbl, distanceEps, middle));
                GL.Vertex3(new Vector3(neg_bbw, distanceEps, middle));
                GL.End();

                GL.LineStipple(1, ConvertLinePattern(dashPatternB));

                // LENGTH LINE
                GL.Begin(PrimitiveType.Lines);
                // One Lines primitive holds both the length and the width line, so every branch
                // must emit an even number of vertices to keep the pairs aligned. In the split
                // case the two segments each measure (quarter_right - xBoundingBoxWidth)/2 and
                // leave a gap exactly xBoundingBoxWidth wide, because bbw - quarter equals
                // quarter_right. For example, with ArrowSize 1, X = 2 and HoleOffsets[0].X = 0.5,
                // the span is 0.5 and the threshold is 0.075 + 0.36 = 0.435, so the line is split.
                if (quarter_right > xBoundingBoxWidth + arrowParameter * 12f)
                {
                    GL.Vertex3(new Vector3(quarter, distanceEps, bbl + 0.03f - screwPosY / 2));
                    GL.Vertex3(new Vector3(quarter + ((quarter_right - xBoundingBoxWidth) / 2), distanceEps, bbl + 0.03f - screwPosY / 2));
                    GL.Vertex3(new Vector3(bbw, distanceEps, bbl + 0.03f - screwPosY / 2));
                    GL.Vertex3(new Vector3(bbw - ((quarter_right - xBoundingBoxWidth) / 2), distanceEps, bbl + 0.03f - screwPosY / 2));
                }
                else
                {
                    // A span too short for the label gets one line past bbw instead, pushed a
                    // further screwPosY/2 outward, with the arrows pointing in from outside.
                    GL.Vertex3(new Vector3(bbw + (arrowParameter * 5), distanceEps, bbl + 0.03f - screwPosY));
                    GL.Vertex3(new Vector3(quarter - (xBoundingBoxWidth + (arrowParameter * 6)), distanceEps, bbl + 0.03f - screwPosY));
                }

                // WIDTH LINE
                if (quarter3_right > yBoundingBoxWidth + arrowParameter * 12f)
                {
                    // Width line from neg_quarter to bbw, split the same way around a gap of
                    // yBoundingBoxWidth, since that span is quarter3_right.
                    GL.Vertex3(new Vector3(neg_quarter, distanceEps, bbl + 0.05f - screwPosX / 2));
                    GL.Vertex3(new Vector3(neg_quarter + ((quarter3_right - yBoundingBoxWidth) / 2), distanceEps, bbl + 0.05f - screwPosX / 2));
                    GL.Vertex3(new Vector3(bbw, distanceEps, bbl + 0.05f - screwPosX / 2));
                    GL.Vertex3(new Vector3(bbw - ((quarter3_right - yBoundingBoxWidth) / 2), distanceEps, bbl + 0.05f - screwPosX / 2));
                }
                else
                {
                    GL.Vertex3(new Vector3(bbw + (arrowParameter * 5), distanceEps, bbl + 0.05f - screwPosX));
                    GL.Vertex3(new Vector3(neg_quarter - (yBoundingBoxWidth + (arrowParameter * 6)), distanceEps, bbl + 0.05f - screwPosX));

                }
                GL.End();

                // DISTASNCE LINE
                GL.Begin(PrimitiveType.Lines);
                if (bbl_line > r + arrowParameter * 12f)
                {
                    // Distance line along Z from middle to bbl, split around a gap of r when the
                    // half length allows it.
                    GL.Vertex3(new Vector3(bbw + 0.03f - screwPosR / 2, distanceEps, middle));
                    GL.Vertex3(new Vector3(bbw + 0.03f - screwPosR / 2, distanceEps, middle + ((bbl_line - r) / 2)));
                    GL.Vertex3(new Vector3(bbw + 0.03f - screwPosR / 2, distanceEps, bbl));
                    GL.Vertex3(new Vector3(bbw + 0.03f - screwPosR / 2, distanceEps, bbl - ((bbl_line - r) / 2)));
                }
                else
                {
                    // The single line runs from just before middle to beyond bbl + r, so the label
                    // can sit outside it.
                    GL.Vertex3(new Vector3(bbw + 0.03f - screwPosR, distanceEps, middle - (arrowParameter * 5)));
                    GL.Vertex3(new Vector3(bbw + 0.03f - screwPosR, distanceEps, bbl + r + (arrowParameter * 6)));
                }
                GL.End();

                // Turned off so that the arrowheads are drawn solid.
                GL.Disable(EnableCap.LineStipple);

                // OUTER LENGHT
                GL.PushMatrix();
                // Each arrowhead is drawn at the origin after a translation to one end of its
                // line. In the split case the arms point back along the line. Otherwise the extra
                // -screwPosY/2 in Z moves the tip to bbl + 0.03 - screwPosY, the same Z as the
                // single line, and the arms point outward.
                GL.Translate(quarter, distanceEps, bbl + 0.03f - screwPosY / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (quarter_right > xBoundingBoxWidth + arrowParameter * 12f)
                {
                    // The arrow is four arrowParameter units long and one unit to each side. At a
                    // ArrowSize of 1 that is 0.12 by 0.03.
                    GL.Vertex3(new Vector3(arrowParameter * 4, 0, arrowParameter));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(arrowParameter * 4, 0, -arrowParameter));
                }
                else
                {
                    GL.Vertex3(new Vector3(-arrowParameter * 4, 0, arrowParameter - screwPosY / 2));
                    GL.Vertex3(new Vector3(0, 0, -screwPosY / 2));
                    GL.Vertex3(new Vector3(-arrowParameter * 4, 0, -arrowParameter - screwPosY / 2));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                // The arrowhead at the bbw end mirrors the one at quarter: the X signs are flipped
                // in both branches.
                GL.Translate(bbw, distanceEps, bbl + 0.03f - screwPosY / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (quarter_right > xBoundingBoxWidth + arrowParameter * 12f)
                {
                    GL.Vertex3(new Vector3(-arrowParameter * 4, 0, arrowParameter));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-arrowParameter * 4, 0, -arrowParameter));
                }
                else
                {
                    GL.Vertex3(new Vector3(arrowParameter * 4, 0, arrowParameter - screwPosY / 2));
                    GL.Vertex3(new Vector3(0, 0, -screwPosY / 2));
                    GL.Vertex3(new Vector3(arrowParameter * 4, 0, -arrowParameter - screwPosY / 2));
                }
                GL.End();
                GL.PopMatrix();



                // OUTER WIDTH
                GL.Disable(EnableCap.LineStipple);
                GL.PushMatrix();
                // Width arrowheads follow the same pattern, with screwPosX and the 0.05 offset in
                // place of screwPosY and 0.03.
                GL.Translate(neg_quarter, distanceEps, bbl + 0.05f - screwPosX / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (quarter3_right > yBoundingBoxWidth + arrowParameter * 12f)
                {
                    GL.Vertex3(new Vector3(arrowParameter * 4, 0, arrowParameter));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(arrowParameter * 4, 0, -arrowParameter));
                }
                else
                {
                    GL.Vertex3(new Vector3(-arrowParameter * 4, 0, arrowParameter - screwPosX / 2));
                    GL.Vertex3(new Vector3(0, 0, -screwPosX / 2));
                    GL.Vertex3(new Vector3(-arrowParameter * 4, 0, -arrowParameter - screwPosX / 2));

                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                GL.Translate(bbw, distanceEps, bbl + 0.05f - screwPosX / 2);
                GL.Begin(PrimitiveType.LineStrip);
                if (quarter3_right > yBoundingBoxWidth + arrowParameter * 12f)
                {
                    GL.Vertex3(new Vector3(-arrowParameter * 4, 0, arrowParameter));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-arrowParameter * 4, 0, -arrowParameter));
                }
                else
                {
                    GL.Vertex3(new Vector3(arrowParameter * 4, 0, arrowParameter - screwPosX / 2));
                    GL.Vertex3(new Vector3(0, 0, -screwPosX / 2));
                    GL.Vertex3(new Vector3(arrowParameter * 4, 0, -arrowParameter - screwPosX / 2));
                }
                GL.End();
                GL.PopMatrix();

                // Distance
                GL.PushMatrix();
                // Distance arrowheads lie along Z. In the unsplit case the -screwPosR/2 X shift
                // lands the tip at bbw + 0.03 - screwPosR, on the single distance line.
                GL.Translate(bbw + 0.03f - screwPosR / 2, distanceEps, middle);
                GL.Begin(PrimitiveType.LineStrip);
                if (bbl_line > r + arrowParameter * 12f)
                {
                    GL.Vertex3(new Vector3(arrowParameter, 0, arrowParameter * 4));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-arrowParameter, 0, arrowParameter * 4));
                }
                else
                {
                    GL.Vertex3(new Vector3(arrowParameter - screwPosR / 2, 0, -arrowParameter * 4));
                    GL.Vertex3(new Vector3(-screwPosR / 2, 0, 0));
                    GL.Vertex3(new Vector3(-arrowParameter - screwPosR / 2, 0, -arrowParameter * 4));
                }
                GL.End();
                GL.PopMatrix();

                GL.PushMatrix();
                // The end at bbl flips the Z sign of the arms relative to the end at middle.
                GL.Translate(bbw + 0.03f - screwPosR / 2, distanceEps, bbl);
                GL.Begin(PrimitiveType.LineStrip);
                if (bbl_line > r + arrowParameter * 12f)
                {
                    GL.Vertex3(new Vector3(arrowParameter, 0, -arrowParameter * 4));
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Vertex3(new Vector3(-arrowParameter, 0, -arrowParameter * 4));
                }
                else
                {
                    GL.Vertex3(new Vector3(arrowParameter - screwPosR / 2, 0, arrowParameter * 4));
                    GL.Vertex3(new Vector3(-screwPosR / 2, 0, 0));
                    GL.Vertex3(new Vector3(-arrowParameter - screwPosR / 2, 0, arrowParameter * 4));
                }
                GL.End();
                GL.PopMatrix();
            }

            // Line state is reset here, because this path runs even when dimensions are hidden.
            GL.Disable(EnableCap.LineStipple);
            GL.Color4(LineColor2);
            GL.LineWidth(2f);

            // The hole marks are drawn whether or not dimensions are shown. The radius is fixed
            // and does not depend on ArrowSize.
            GL.PushMatrix();
            GL.Translate(quarter, distanceEps, middle);
            pPrimitive.DrawCircle(0.004f);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(neg_quarter, distanceEps, middle);
            pPrimitive.DrawCircle(0.004f);
            GL.PopMatrix();

            // FONT
            if (showDimensions)
            {
                // Face culling is off while the labels are drawn and is turned back on only in
                // this branch, where it was turned off.
                GL.Disable(EnableCap.CullFace);

                GL.PushMatrix();
                if (quarter_right > xBoundingBoxWidth + arrowParameter * 12f)
                {
                    // In the split case the label is anchored at the bbw-side end of the gap and
                    // pushed the full screwPosY outward, half again beyond the line.
                    GL.Translate(bbw - ((quarter_right - xBoundingBoxWidth) / 2), distanceEps, bbl + 0.03f - screwPosY);
                }
                else
                {
                    // Outside the short line, the label goes just before quarter and is lifted by
                    // layerHeight.
                    GL.Translate(quarter - (arrowParameter * 5), distanceEps, bbl + 0.03f - screwPosY + layerHeight);
                }
                GL.Scale(scaleFactor, scaleFactor, scaleFactor);
                // Together with the scaling, these rotations lay the label flat on the XZ plane.
                GL.Rotate(180, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);


                // Each character of a part code has its own display list, at DisplayListBases[k] +
                // i, so the code's length sets how many lists are called.
                for (int i = 0; i < partCodes[0].Length; i++)
                {
                    GL.CallList(DisplayListBases[0] + (uint)i);
                }
                GL.PopMatrix();

                GL.PushMatrix();
                if (quarter3_right > yBoundingBoxWidth + arrowParameter * 12f)
                {
                    GL.Translate(bbw - ((quarter3_right - yBoundingBoxWidth) / 2), distanceEps, bbl + 0.05f - screwPosX);
                }
                else
                {
                    GL.Translate(neg_quarter - (arrowParameter * 5), distanceEps, bbl + 0.05f - screwPosX + layerHeight);
                }
                GL.Scale(scaleFactor, scaleFactor, scaleFactor);
                GL.Rotate(180, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);

                for (int i = 0; i < partCodes[1].Length; i++)
                {
                    GL.CallList(DisplayListBases[1] + (uint)i);
                }
                GL.PopMatrix();

                GL.PushMatrix();

                if (bbl_line > r + arrowParameter * 12f)
                {
                    GL.Translate(bbw + 0.03f - screwPosR, distanceEps, middle + ((bbl_line - r) / 2));
                }
                else
                {
                    GL.Translate(bbw + 0.03f - screwPosR + layerHeight, distanceEps, bbl + (arrowParameter * 5));
                }
                GL.Scale(scaleFactor, scaleFactor, scaleFactor);
                // The distance label turns -90 degrees about Y instead of 180, so it lines up with
                // the Z-running distance line.
                GL.Rotate(-90, 0, 1, 0);
                GL.Rotate(-90, 1, 0, 0);

                for (int i = 0; i < partCodes[2].Length; i++)
                {
                    GL.CallList(DisplayListBases[2] + (uint)i);
                }
                GL.PopMatrix();

                // Lighting ends enabled whatever its state on entry, because the screws are drawn
                // lit.
                GL.Enable(EnableCap.CullFace);
            }

            GL.Enable(EnableCap.Lighting);
            GL.PushMatrix();
            GL.Translate(quarter, screwHeight, middle);
            // Both screws share one angle of -turnAmount × 45000 degrees about Y; a turnAmount of
            // 0.001, for example, gives -45 degrees.
            GL.Rotate(-turnAmount * 45 * 1000, 0, 1, 0);
            pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();

            GL.PushMatrix();
            GL.Translate(neg_quarter, screwHeight, middle);
            GL.Rotate(-turnAmount * 45 * 1000, 0, 1, 0);
            pPrimitive.DrawScrew(ScrewSize);
            GL.PopMatrix();

        }
    }
}
