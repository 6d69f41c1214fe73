/*
 * Static accessors read and write a DimensionedScrew's fields and rebuild its labels, resize it,
 * preview a resize and draw it. Label text in partCodes and the GL list bases in DisplayListBases
 * go together: lists are freed by the current text lengths before new text is written, then
 * TextOutline builds one base per non-empty label. Resize commits a new size and moves the model
 * so one edge stays put. PreviewResize holds the same result only in VirtualSize and
 * VirtualModelLocation. Draw sets a colour from selection state and dispatches on LayoutKind.
 */
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.Drawing;

namespace telvoVia
{
    public partial class DimensionedScrew : ModelObject
    {
        /// <summary>
        /// Each accessor casts its object argument, so passing anything but a DimensionedScrew
        /// throws InvalidCastException.
        /// </summary>
        internal class ScrewAccessors
        {
            internal static int GetPrimaryCount(object instance) { return ((DimensionedScrew)instance).dashPatternA; }
            internal static void SetPrimaryCount(object instance, int value) { ((DimensionedScrew)instance).dashPatternA = value; }
            internal static int GetSecondaryCount(object instance) { return ((DimensionedScrew)instance).dashPatternB; }
            internal static void SetSecondaryCount(object instance, int value) { ((DimensionedScrew)instance).dashPatternB = value; }
            internal static float GetThickness(object instance) { return ((DimensionedScrew)instance).LineThickness; }
            internal static void SetThickness(object instance, float value) { ((DimensionedScrew)instance).LineThickness = value; }
            internal static Color4 GetColor(object instance) { return ((DimensionedScrew)instance).LineColor2; }
            internal static void SetColor(object instance, Color4 value) { ((DimensionedScrew)instance).LineColor2 = value; }
            internal static ScrewLayout GetLayout(object instance) { return ((DimensionedScrew)instance).LayoutKind; }
            internal static void SetLayout(object instance, ScrewLayout value) { var target = (DimensionedScrew)instance; target.LayoutKind = value; target.ResetText(); }
            internal static float GetScrewSize(object instance) { return ((DimensionedScrew)instance).ScrewSize; }
            /// <summary>
            /// The rail and tick values scale with screw size: 0.004 gives RailBottom −0.006,
            /// RailTop 0.006, TickInset −0.002 and TickExtent 0.006. Draw recomputes the same four
            /// values on every non-picking pass.
            /// </summary>
            internal static void SetScrewSize(object instance, float value) { var target = (DimensionedScrew)instance; target.ScrewSize = value; target.RailBottom = -(target.ScrewSize * 1.5f); target.RailTop = target.ScrewSize * 1.5f; target.TickInset = -target.ScrewSize * 0.5f; target.TickExtent = target.ScrewSize * 1.5f; }
            internal static float GetOffset(object instance) { return ((DimensionedScrew)instance).turnAmount; }
            /// <summary>
            /// turnAmount feeds screwHeight in Draw, which adds 0.00025 to it.
            /// </summary>
            internal static void SetOffset(object instance, float value) { ((DimensionedScrew)instance).turnAmount = value; }
            internal static bool GetShowDimensions(object instance) { return ((DimensionedScrew)instance).showDimensions; }
            internal static void SetShowDimensions(object instance, bool value) { ((DimensionedScrew)instance).showDimensions = value; }

            /// <summary>
            /// Rebuilds the square vertices from ModelSize, then sets the oriented bounding box 0.1
            /// larger than the model on each axis.
            /// </summary>
            internal static void UpdateBounds(object instance) { var target = (DimensionedScrew)instance; target.SetSquareVertex(target.ModelSize, ref target.Vertexes); target.mOBBox.Set(target.ModelLocation, target.ModelRotation, target.ModelSize + new Vector3(0.1f, 0.1f, 0.1f), false); }

            /// <summary>
            /// Handles are reset to -1 after deletion so a second call skips them; the label list
            /// bases are reset to 0 after they are freed.
            /// </summary>
            internal static void ClearDisplayLists(object instance)
            {
                var target = (DimensionedScrew)instance;
                if (target.DrawModelList > 0)
                {
                    GL.DeleteLists(target.DrawModelList, 1);
                    target.DrawModelList = -1;
                }
                if (target.DrawSelectModelList > 0)
                {
                    GL.DeleteLists(target.DrawSelectModelList, 1);
                    target.DrawSelectModelList = -1;
                }
                if (target.DrawProcessModelList > 0)
                {
                    GL.DeleteLists(target.DrawProcessModelList, 1);
                    target.DrawProcessModelList = -1;
                }
                // Each range is deleted with a count equal to the label's current text length.
                // partCodes[i] must therefore still hold the text its lists were built from.
                for (int i = 0; i < 6; i++)
                {
                    if (target.DisplayListBases[i] != 0)
                    {
                        GL.DeleteLists(target.DisplayListBases[i], target.partCodes[i].Length);
                        target.DisplayListBases[i] = 0;
                    }
                }
            }
            internal static void BuildDimensionLabels(object instance)
            {
                var target = (DimensionedScrew)instance;
                float offset = 0f;
                int i;
                // This must run before the switch overwrites partCodes, because the delete count
                // comes from the old text lengths.
                for (i = 0; i < 6; i++)
                {
                    if (target.DisplayListBases[i] != 0)
                    {
                        GL.DeleteLists(target.DisplayListBases[i], target.partCodes[i].Length);
                        target.DisplayListBases[i] = 0;
                    }
                }

                ScrewLayout layout = target.LayoutKind;
                // Each layout puts labels at fixed fractions of the X size, then the Z size.
                // Unused slots are set empty and get no lists. A LayoutKind outside these six
                // cases keeps the previous strings, which are outlined again below.
                switch (layout)
                {
                    case ScrewLayout.eScrewLayout1:
                        target.partCodes[0] = GeometryMath.f2mmStr(target.ModelSize.X / 2f);
                        target.partCodes[1] = GeometryMath.f2mmStr(target.ModelSize.Z / 2f);
                        target.partCodes[2] = "";
                        target.partCodes[3] = "";
                        target.partCodes[4] = "";
                        target.partCodes[5] = "";
                        break;


                    case ScrewLayout.eScrewLayout2:
                        target.partCodes[0] = GeometryMath.f2mmStr(target.ModelSize.X / 4f);
                        target.partCodes[1] = GeometryMath.f2mmStr((target.ModelSize.X / 4f) * 3f);
                        target.partCodes[2] = GeometryMath.f2mmStr(target.ModelSize.Z / 2f);
                        target.partCodes[3] = "";
                        target.partCodes[4] = "";
                        target.partCodes[5] = "";
                        break;


                    case ScrewLayout.eScrewLayout3A:
                        target.partCodes[0] = GeometryMath.f2mmStr(target.ModelSize.X / 6f);
                        target.partCodes[1] = GeometryMath.f2mmStr(target.ModelSize.X / 2f);
                        target.partCodes[2] = GeometryMath.f2mmStr((target.ModelSize.X / 6f) * 5f);
                        target.partCodes[3] = GeometryMath.f2mmStr(target.ModelSize.Z / 2f);
                        target.partCodes[4] = "";
                        target.partCodes[5] = "";
                        break;


                    case ScrewLayout.eScrewLayout3B:
                        // The end labels sit X/6 from each end, at least 0.01. Example: X = 0.6
                        // gives 0.1, 0.3 and 0.5. X = 0.03 gives 0.005, raised to 0.01, so the
                        // labels are 0.01, 0.015 and 0.02.
                        offset = target.ModelSize.X / 6f;
                        offset = offset < 0.01f ? 0.01f : offset;
                        target.partCodes[0] = GeometryMath.f2mmStr(offset);
                        target.partCodes[1] = GeometryMath.f2mmStr(target.ModelSize.X / 2f);
                        target.partCodes[2] = GeometryMath.f2mmStr(target.ModelSize.X - offset);
                        target.partCodes[3] = GeometryMath.f2mmStr(target.ModelSize.Z / 3f);
                        target.partCodes[4] = GeometryMath.f2mmStr((target.ModelSize.Z / 3f) * 2f);
                        target.partCodes[5] = "";
                        break;


                    case ScrewLayout.eScrewLayout4:
                        offset = target.ModelSize.X / 6f;
                        offset = offset < 0.01f ? 0.01f : offset;
                        target.partCodes[0] = GeometryMath.f2mmStr(offset);
                        target.partCodes[1] = GeometryMath.f2mmStr(target.ModelSize.X - offset);
                        // The same clamped sixth is recomputed from Z for the depth labels.
                        offset = target.ModelSize.Z / 6f;
                        offset = offset < 0.01f ? 0.01f : offset;
                        target.partCodes[2] = GeometryMath.f2mmStr(offset);
                        target.partCodes[3] = GeometryMath.f2mmStr(target.ModelSize.Z - offset);
                        target.partCodes[4] = "";
                        target.partCodes[5] = "";
                        break;


                    case ScrewLayout.eScrewLayout5:
                        offset = target.ModelSize.X / 6f;
                        offset = offset < 0.01f ? 0.01f : offset;
                        target.partCodes[0] = GeometryMath.f2mmStr(offset);
                        target.partCodes[1] = GeometryMath.f2mmStr(target.ModelSize.X / 2f);
                        target.partCodes[2] = GeometryMath.f2mmStr(target.ModelSize.X - offset);
                        offset = target.ModelSize.Z / 6f;
                        offset = offset < 0.01f ? 0.01f : offset;
                        target.partCodes[3] = GeometryMath.f2mmStr(offset);
                        target.partCodes[4] = GeometryMath.f2mmStr(target.ModelSize.Z / 2f);
                        target.partCodes[5] = GeometryMath.f2mmStr(target.ModelSize.Z - offset);
                        break;
                }
                // The font is disposed once all labels are outlined. TextOutline takes the label's
                // hole offset and the shared offset variable by ref and writes the list base out.
                // Empty labels keep base 0, which both delete loops skip.
                using (Font font = new Font(target.FontFamilyName, (float)target.FontSize, target.TextStyle))
                {
                    for (int index = 0; index < 6; index++)
                    {
                        if (target.partCodes[index].Length != 0)
                        {
                            target.pText.TextOutline(target.partCodes[index], font, ref target.HoleOffsets[index], ref offset, out target.DisplayListBases[index]);
                        }
                    }
                }
                target.BuildLayoutVertices();
            }
            internal static void Resize(object instance, float value, int id)
            {
                var target = (DimensionedScrew)instance;
                float length = 0f;
                Vector3 trans = new Vector3();

                // Negative sizes become 0.001; zero is kept.
                if (value < 0f)
                {
                    value = 0.001f;
                }
                // Ids 0 and 1 resize X and ids 2 and 3 resize Z. Any other id changes neither size
                // nor location, but text, faces and box are still rebuilt.
                switch (id)
                {
                    case 0:
                    case 1:
                        length = target.ModelSize.X;
                        target.ModelSize.X = value;
                        break;


                    case 2:
                    case 3:
                        length = target.ModelSize.Z;
                        target.ModelSize.Z = value;
                        break;
                }

                // The centre moves by half the change, so one edge stays fixed. Example: X from
                // 1.0 to 1.4 with id 0 shifts by 0.2, keeping the −0.5 edge (0.2 − 0.7) and moving
                // the +0.5 edge to 0.9. Id 1 shifts by −0.2 and keeps the +0.5 edge.
                switch (id)
                {
                    case 0:
                        trans = new Vector3((value - length) / 2f, 0, 0);
                        break;

                    case 1:
                        trans = new Vector3((length - value) / 2f, 0, 0);
                        break;

                    case 2:
                        trans = new Vector3(0, 0, (value - length) / 2f);
                        break;

                    case 3:
                        trans = new Vector3(0, 0, (length - value) / 2f);
                        break;
                }
                Matrix4 rotation = new Matrix4();
                rotation = Matrix4.CreateFromQuaternion(target.ModelRotation);
                // The shift is along the model's local axes, so it is rotated by ModelRotation
                // before it is added to the world location.
                Vector3 moved = Vector3.TransformPosition(trans, rotation);
                target.ModelLocation = target.ModelLocation + moved;
                target.ResetText();
                // A zero-length VirtualSize selects the true form of DrawSquareFaces; a pending
                // preview size selects the false form.
                if (target.VirtualSize.Length == 0f)
                {
                    target.DrawSquareFaces(target.ModelSize, ref target.Vertexes, true);
                }
                else
                {
                    target.DrawSquareFaces(target.ModelSize, ref target.Vertexes, false);
                }
                target.mOBBox.Set(target.ModelLocation, target.ModelRotation, target.ModelSize + new Vector3(0.1f, 0.1f, 0.1f), false);
            }
            internal static void Draw(object instance, ModelDrawMode drawMode, ModelDrawOperation drawOperation, bool isDrawing, Color4 highlightColor)
            {
                var target = (DimensionedScrew)instance;
                // Shadow passes draw nothing for this model.
                if (drawMode == ModelDrawMode.eDrawShadow)
                    return;
                GL.PushMatrix();

                // The model is placed at VirtualLocation rather than ModelLocation, then rotated
                // by the model rotation.
                GL.Translate(target.VirtualLocation);
                Matrix4 rotation = new Matrix4();
                rotation = Matrix4.CreateFromQuaternion(target.ModelRotation);
                GL.MultMatrix(ref rotation);
                // Selection wins over hover for colour: red when selected, blue when only hovered,
                // near black otherwise.
                if (target.gIsSelected)
                {
                    GL.Color3(1.0f, 0.1f, 0.1f);
                }
                else if (target.gIsHovered)
                {
                    GL.Color3(0.1f, 0.1f, 1.0f);
                }
                else
                {
                    GL.Color3(0.1f, 0.1f, 0.1f);
                }

                // In the picking pass only the pick area is drawn under mSelectName, so a hit
                // reports this model and no layout routine runs.
                if (drawOperation == ModelDrawOperation.eOperationSelect)
                {
                    GL.PushName(target.mSelectName);
                    target.DrawPickArea();
                    GL.PopName();
                }
                else
                {
                    GL.Disable(EnableCap.Lighting);
                    // Line width is set only outside outline mode. Hover is tested first here, so
                    // a model that is both selected and hovered is red but drawn at width 2.
                    if (target.gIsSelected || target.gIsHovered)
                    {
                        if (drawMode != ModelDrawMode.eDrawOutLine)
                        {
                            if (target.gIsHovered)
                            {
                                GL.LineWidth(2);
                            }
                            else
                            {
                                GL.LineWidth((float)1.5);
                            }
                        }
                        target.MakeModelList(true, ref target.Vertexes, target.Faces);
                    }
                }
                if (drawOperation != ModelDrawOperation.eOperationSelect)
                {
                    target.RailBottom = -(target.ScrewSize * 1.5f);
                    target.RailTop = target.ScrewSize * 1.5f;
                    target.TickInset = -target.ScrewSize * 0.5f;
                    target.TickExtent = target.ScrewSize * 1.5f;
                    // These values are recomputed each pass from ScrewSize and turnAmount, so
                    // direct writes to those fields take effect without calling SetScrewSize.
                    target.screwHeight = target.turnAmount + (float)0.00025;
                    // One drawing routine per layout; an unknown layout draws no diagram.
                    switch (target.LayoutKind)
                    {
                        case ScrewLayout.eScrewLayout1:
                            target.DrawScrewDiagram();
                            break;

                        case ScrewLayout.eScrewLayout2:
                            target.DrawDimensions();
                            break;

                        case ScrewLayout.eScrewLayout3A:
                            target.RenderScrew();
                            break;

                        case ScrewLayout.eScrewLayout3B:
                            target.DrawFixture();
                            break;

                        case ScrewLayout.eScrewLayout4:
                            target.DrawScrewGuides();
                            break;

                        case ScrewLayout.eScrewLayout5:
                            target.DrawCaliper();
                            break;
                    }
                }
                GL.PopMatrix();
            }
            /// <summary>
            /// Same edge arithmetic as Resize, but the result is held in VirtualSize and
            /// VirtualModelLocation and the committed size and position stay untouched until Resize runs.
            /// </summary>
            internal static void PreviewResize(object instance, float value, int id)
            {
                var target = (DimensionedScrew)instance;
                float length = 0f;
                Vector3 trans = new Vector3();
                // Starting from ModelSize each time means only the axis named by id differs from
                // the committed size, even after earlier previews on the other axis.
                target.VirtualSize = target.ModelSize;
                if (value < 0f)
                {
                    value = 0.001f;
                }

                switch (id)
                {
                    case 0:
                    case 1:
                        length = target.ModelSize.X;
                        target.VirtualSize.X = value;
                        break;

                    case 2:
                    case 3:
                        length = target.ModelSize.Z;
                        target.VirtualSize.Z = value;
                        break;
                }

                switch (id)
                {
                    case 0:
                        trans = new Vector3((value - length) / 2f, 0, 0);
                        break;

                    case 1:
                        trans = new Vector3((length - value) / 2f, 0, 0);
                        break;

                    case 2:
                        trans = new Vector3(0, 0, (value - length) / 2f);
                        break;

                    case 3:
                        trans = new Vector3(0, 0, (length - value) / 2f);
                        break;
                }
                Matrix4 rotation = new Matrix4();
                rotation = Matrix4.CreateFromQuaternion(target.ModelRotation);
                Vector3 moved = Vector3.TransformPosition(trans, rotation);
                // Only the rotated shift is stored, not an absolute position. Resize instead adds
                // that shift to ModelLocation.
                target.VirtualModelLocation = moved;
                // A throwaway vertex array is passed, so the preview leaves the committed Vertexes
                // as they are.
                Vector3[] pathvertex = null;
                target.DrawSquareFaces(target.VirtualSize, ref pathvertex, true);
                // The preview box uses VirtualSize plus 0.1 on each axis.
                target.mOBBox.Set(target.Location, target.ModelRotation, target.VirtualSize + new Vector3(0.1f, 0.1f, 0.1f), false);
            }

        }
    }
}
