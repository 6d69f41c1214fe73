/*
 * Prints queued scene pages, keeps printer and orientation settings and the preview in step,
 * captures the 3D scene into a bitmap, and drives the numeric input panel that moves, rotates,
 * resizes and cuts the selected models. On each print callback, OnPrintPage renders the head of
 * PrintPages into PrintBitmap, removes the pages it used, scales the image to the printer's DPI
 * and asks for another page while any remain. The key handlers share one pattern: clear
 * CurrentFileState, stop EditTimer, and on Return call an Apply method, select the box text, push
 * a history state and redraw. The Apply methods parse the box with the current input unit, divide
 * lengths by 1000 before they reach the model, animate the change in halving steps and report the
 * result in a balloon or on InfoBar. They share SelectedObjects, InfoBar, LocationOffset and
 * BalloonOverlay.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using OpenTK.Graphics.OpenGL;
using Manipulation;

namespace telvoVia
{

    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Fluent.RibbonWindow
    {
        /// <summary>
        /// Prints one sheet per call; PrintDocument keeps calling it while e.HasMorePages is true,
        /// so the PrintPages queue is the only thing that ends the job.
        /// </summary>
        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            // The printer combo items are Grids whose first child is a TextBlock holding the
            // printer name; any other item type makes this cast throw.
            Point dpi = GetPrinterDPI(((TextBlock)((Grid)m_cmbPrinters.SelectedItem).Children[0]).Text);
            System.Drawing.RectangleF destRect = new System.Drawing.RectangleF();
            destRect.X = 0f;
            destRect.Y = 0f;
            // Orientation index 0 is landscape (OnPageOrientationChanged sets Landscape from it),
            // so the printable area's height becomes the target width and its width the target
            // height.
            destRect.Width = OrientationComboBox.SelectedIndex == 0 ? PrintableArea.Height : PrintableArea.Width;
            destRect.Height = OrientationComboBox.SelectedIndex == 0 ? PrintableArea.Width : PrintableArea.Height;
            // PrintableArea is in hundredths of an inch, so multiplying by dpi/100 gives device
            // pixels: an 800-unit width at 600 DPI becomes 800 * 600 / 100 = 4800 pixels.
            destRect.Width = (int)(destRect.Width * dpi.X / 100d);
            destRect.Height = (int)(destRect.Height * dpi.Y / 100d);
            System.Drawing.Rectangle srcRect = new System.Drawing.Rectangle(0, 0, PrintBitmap.Width, PrintBitmap.Height);

            // The page is drawn from the front of the queue before anything is removed, so
            // DrawPrintPages must read PrintPages starting at index 0.
            DrawPrintPages(PrintPages, 0);

            // Layout 0 uses one queued page per sheet; any other layout uses up to four, and the
            // Count check stops RemoveAt from throwing when fewer than four are left on the last
            // sheet.
            if (PageLayoutComboBox.SelectedIndex == 0)
            {
                PrintPages.RemoveAt(0);
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    if (PrintPages.Count > 0)
                    {
                        PrintPages.RemoveAt(0);
                    }
                }
            }

            System.Drawing.Imaging.BitmapData data = PrintBitmap.LockBits(srcRect, System.Drawing.Imaging.ImageLockMode.ReadOnly, PrintBitmap.PixelFormat);
            // Wraps the locked pixel memory in a second Bitmap with the same size, stride and
            // pixel format, so the drawing below reads those same pixels.
            System.Drawing.Bitmap page = new System.Drawing.Bitmap(PrintBitmap.Width, PrintBitmap.Height, data.Stride, PrintBitmap.PixelFormat, data.Scan0);
            PrintBitmap.UnlockBits(data);

            // Pixel units make destRect, already converted to device pixels above, map straight
            // onto the printer's resolution; the whole source bitmap is stretched into it.
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;
            e.Graphics.DrawImage(page, destRect, new System.Drawing.RectangleF(0, 0, PrintBitmap.Width, PrintBitmap.Height), System.Drawing.GraphicsUnit.Pixel);

            // Another sheet is requested only while pages remain, so an empty queue ends the job
            // after this sheet.
            e.HasMorePages = PrintPages.Count != 0;
            page.Dispose();
        }

        /// <summary>
        /// Switches the document to the printer chosen in the combo and refreshes everything that
        /// depends on its page geometry.
        /// </summary>
        private void OnPrinterSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Does nothing until a print list item is selected, because the preview needs a
            // selected index.
            if (PrintListBox.SelectedIndex >= 0)
            {
                Grid printerItem = m_cmbPrinters.SelectedItem as Grid;
                if (printerItem == null)
                {
                    return;
                }
                TextBlock printerName = (TextBlock)printerItem.Children[0];
                PrintDoc.PrinterSettings.PrinterName = printerName.Text;
                // PrintableArea and paperSize are read only after PrinterName is set, so they come
                // from the new printer's default page settings.
                PrintableArea = PrintDoc.DefaultPageSettings.PrintableArea;
                paperSize = new System.Drawing.Rectangle(0, 0, PrintDoc.DefaultPageSettings.PaperSize.Width, PrintDoc.DefaultPageSettings.PaperSize.Height);

                foreach (PrintListItem item in PrintListBox.Items)
                {
                    // Only cameras in real print frame mode are resized to the page; the others
                    // keep their framing.
                    if (item.Camera.RealPrintFrameMode)
                    {
                        item.Camera.SetRealSize(PrintableArea, OrientationComboBox.SelectedIndex, PageLayoutComboBox.SelectedIndex);
                    }
                }
                // The preview is rebuilt after all cameras are resized, so it shows the new
                // printable area.
                ShowPrintPreview(PrintListBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Applies the orientation choice to the print document, re-fits real-size cameras and
        /// refreshes the preview.
        /// </summary>
        private void OnPageOrientationChanged(object sender, SelectionChangedEventArgs e)
        {
            // PrintListBox can still be null when this handler runs during window initialization,
            // so the handler leaves early in that case.
            if (PrintListBox == null)
            {
                return;
            }

            // Index 0 means landscape; OnPrintPage uses the same index to swap the target width
            // and height.
            PrintDoc.DefaultPageSettings.Landscape = OrientationComboBox.SelectedIndex == 0;

            foreach (PrintListItem item in PrintListBox.Items)
            {
                if (item.Camera.RealPrintFrameMode)
                {
                    item.Camera.SetRealSize(PrintableArea, OrientationComboBox.SelectedIndex, PageLayoutComboBox.SelectedIndex);
                }
            }

            // The page settings and cameras are updated even with no selection; only the preview
            // needs a selected item.
            if (PrintListBox.SelectedIndex >= 0)
            {
                ShowPrintPreview(PrintListBox.SelectedIndex);
            }
        }

        private void OnRefreshPreview(object sender, EventArgs e)
        {
            // Rebuilds the preview of the selected print list item; does nothing when no item is
            // selected.
            if (PrintListBox.SelectedIndex >= 0)
            {
                ShowPrintPreview(PrintListBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Passes straight to Helpers.GetPrintableArea; PageBounds and dpi are ref parameters, so
        /// the caller's variables can receive values from it.
        /// </summary>
        public static System.Drawing.Rectangle MarginBounds(string PrinterName, ref System.Drawing.Rectangle PageBounds, ref Point dpi)
        {
            return Helpers.GetPrintableArea(PrinterName, ref PageBounds, ref dpi);
        }

        /// <summary>
        /// Passes straight to Helpers.GetPrinterDpi; OnPrintPage uses the result to convert
        /// hundredths of an inch to pixels.
        /// </summary>
        public static Point GetPrinterDPI(string PrinterName)
        {
            return Helpers.GetPrinterDpi(PrinterName);
        }

        /// <summary>
        /// Renders the given objects through the given camera into the caller's bitmap, using an
        /// offscreen framebuffer on OpenGL 3 or later and the on-screen buffer otherwise. The
        /// bitmap must use 4 bytes per pixel, because ReadPixels writes width * height * 4 bytes of
        /// BGRA into it.
        /// </summary>
        private void CaptureScene(ref System.Drawing.Bitmap bitmap, List<ModelObject> objects, SceneCamera camera)
        {
            // Names start at 0 so the finally block can delete them even if creation fails
            // partway.
            uint colorBuffer = 0u;
            uint depthBuffer = 0u;
            uint frameBuffer = 0u;

            // When the GL context is not ready the bitmap is returned unchanged.
            if (!m_blReady)
            {
                return;
            }

            // ViewSize is set to the bitmap size before rendering, so the rendered area and the
            // rectangle read back match the bitmap exactly.
            ViewSize.Width = bitmap.Width;
            ViewSize.Height = bitmap.Height;

            // Without framebuffer objects the scene is drawn to the window's buffer and read back
            // from there.
            if (GetOpenGLMajorVersion() < 3)
            {
                // Without framebuffer objects, read the on-screen buffer
                bool outlineEnabled = AppSettings.SceneOutlineEnabled;
                // The outline effect is turned off for the capture and the saved value is restored
                // afterwards, so the on-screen setting is not changed.
                AppSettings.SceneOutlineEnabled = false;
                RenderScene(RenderMode.RENDER_IMAGE, objects, camera, false);
                System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, (int)ViewSize.Width, (int)ViewSize.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);
                // Bgra byte order matches the in-memory layout of a 32-bit GDI+ ARGB bitmap, so no
                // channel swap is needed.
                GL.ReadPixels(0, 0, (int)ViewSize.Width, (int)ViewSize.Height, PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
                bitmap.UnlockBits(data);
                // OpenGL returns rows bottom-up; Rotate180FlipX is the same as a vertical flip,
                // which puts the image upright.
                bitmap.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);
                AppSettings.SceneOutlineEnabled = outlineEnabled;
                return;
            }

            try
            {
                bool outlineEnabled = AppSettings.SceneOutlineEnabled;
                AppSettings.SceneOutlineEnabled = false;

                // The color and depth renderbuffers are sized to the bitmap, so the capture size
                // does not depend on the window size.
                GL.GenRenderbuffers(1, out colorBuffer);
                GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, colorBuffer);
                GL.RenderbufferStorage(RenderbufferTarget.Renderbuffer, RenderbufferStorage.Rgba8, (int)ViewSize.Width, (int)ViewSize.Height);

                GL.GenRenderbuffers(1, out depthBuffer);
                GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, depthBuffer);
                GL.RenderbufferStorage(RenderbufferTarget.Renderbuffer, RenderbufferStorage.DepthComponent24, (int)ViewSize.Width, (int)ViewSize.Height);

                GL.GenFramebuffers(1, out frameBuffer);
                // The framebuffer has to be bound while the two renderbuffers are attached to it;
                // it is bound again just before the scene is rendered into it.
                GL.BindFramebuffer(FramebufferTarget.Framebuffer, frameBuffer);
                GL.FramebufferRenderbuffer(FramebufferTarget.Framebuffer, FramebufferAttachment.ColorAttachment0, RenderbufferTarget.Renderbuffer, colorBuffer);
                GL.FramebufferRenderbuffer(FramebufferTarget.Framebuffer, FramebufferAttachment.DepthAttachment, RenderbufferTarget.Renderbuffer, depthBuffer);
                GL.BindFramebuffer(FramebufferTarget.Framebuffer, frameBuffer);

                RenderScene(RenderMode.RENDER_IMAGE, objects, camera, false);

                System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, (int)ViewSize.Width, (int)ViewSize.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);
                GL.ReadPixels(0, 0, (int)ViewSize.Width, (int)ViewSize.Height, PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
                bitmap.UnlockBits(data);
                bitmap.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);
                AppSettings.SceneOutlineEnabled = outlineEnabled;

                // The default framebuffer is bound again so later screen rendering goes back to
                // the window.
                GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);
            }
            finally
            {
                // glDelete* ignores names that are still 0, so this cleanup works whether creation
                // finished or not.
                GL.DeleteRenderbuffers(1, ref colorBuffer);
                GL.DeleteRenderbuffers(1, ref depthBuffer);
                GL.DeleteFramebuffers(1, ref frameBuffer);
            }
        }

        /// <summary>
        /// Puts the input panel back into its neutral state for the current selection: the move
        /// boxes are set to zero, and for a single object the length, rotation and cut-angle fields
        /// are filled in and enabled.
        /// </summary>
        private void ResetInputPanel()
        {
            // The manipulator is moved to the selection's centre and given InfoBar's orientation,
            // which ApplyTranslation later uses to rotate typed offsets.
            Manipulator.Location = GetSelectionCenter(false);
            Manipulator.Quaternion = InfoBar.ManipulatorQuate;
            LocationOffset = 0f;

            MoveXTextBox.Text = GeometryMath.f2mmStrFullmm(0f);
            MoveYTextBox.Text = GeometryMath.f2mmStrFullmm(0f);
            MoveZTextBox.Text = GeometryMath.f2mmStrFullmm(0f);
            ((UIElement)MoveXGroup).IsEnabled = true;
            ((UIElement)MoveYGroup).IsEnabled = true;
            ((UIElement)MoveZGroup).IsEnabled = true;

            if (SelectedObjects.Count == 1)
            {
                // Dimension objects show half their X size; ApplyLength doubles values typed into
                // the first two length boxes, so what is shown and what is entered use the same
                // scale.
                if (SelectedObjects[0].ModelType != ModelType.eModelTypeDimension)
                {
                    LengthXTextBox1.Text = GeometryMath.f2mmStrFullmm(SelectedObjects[0].Size.X);
                    LengthXTextBox2.Text = GeometryMath.f2mmStrFullmm(SelectedObjects[0].Size.X);
                }
                else
                {
                    LengthXTextBox1.Text = GeometryMath.f2mmStrFullmm(SelectedObjects[0].Size.X / 2f);
                    LengthXTextBox2.Text = GeometryMath.f2mmStrFullmm(SelectedObjects[0].Size.X / 2f);
                }
                LengthZTextBox1.Text = GeometryMath.f2mmStrFullmm(SelectedObjects[0].Size.Z);
                LengthZTextBox2.Text = GeometryMath.f2mmStrFullmm(SelectedObjects[0].Size.Z);

                RotateXTextBox.Text = GeometryMath.Rad2DegStrFull(0f);
                RotateYTextBox.Text = GeometryMath.Rad2DegStrFull(0f);
                RotateZTextBox.Text = GeometryMath.Rad2DegStrFull(0f);

                // RefreshCutAngles fills this scratch array through the ref parameter; it holds
                // room for four angles.
                float[] cutAngles = new float[4];
                RefreshCutAngles(SelectedObjects[0], ref cutAngles);

                SingleSelectionPanel.IsEnabled = true;
                ((UIElement)RotateXGroup).IsEnabled = true;
                ((UIElement)RotateYGroup).IsEnabled = true;
                ((UIElement)RotateZGroup).IsEnabled = true;
                ((UIElement)LengthXGroup1).IsEnabled = true;
                ((UIElement)LengthXGroup2).IsEnabled = true;
                ((UIElement)LengthZGroup1).IsEnabled = true;
                ((UIElement)LengthZGroup2).IsEnabled = true;
                ((UIElement)CutAngleGroup1).IsEnabled = true;
                ((UIElement)CutAngleGroup2).IsEnabled = true;
                ((UIElement)CutAngleGroup3).IsEnabled = true;
                ((UIElement)CutAngleGroup4).IsEnabled = true;
                return;
            }

            // With no selection or several objects, the per-object fields show placeholder text
            // and the single-object panel is disabled.
            LengthXTextBox1.Text = (string)EmbeddedStrings.SizeEmptyText();
            LengthXTextBox2.Text = (string)EmbeddedStrings.SizeEmptyText();
            LengthZTextBox1.Text = (string)EmbeddedStrings.SizeEmptyText();
            LengthZTextBox2.Text = (string)EmbeddedStrings.SizeEmptyText();
            CutAngleTextBox1.Text = (string)EmbeddedStrings.AngleEmptyText();
            CutAngleTextBox2.Text = (string)EmbeddedStrings.AngleEmptyText();
            CutAngleTextBox3.Text = (string)EmbeddedStrings.AngleEmptyText();
            CutAngleTextBox4.Text = (string)EmbeddedStrings.AngleEmptyText();
            SingleSelectionPanel.IsEnabled = false;
        }

        /// <summary>
        /// Turns free text into a float: one substring is replaced, every match of the filter
        /// pattern is removed, and the rest goes to float.TryParse with the current culture.
        /// Returns false and a value of 0 if parsing fails.
        /// </summary>
        private bool TryParseInput(string text, out float value)
        {
            value = 0f;
            Regex filter = new Regex((string)EmbeddedStrings.InputFilterPattern());
            string input = text.Replace((string)EmbeddedStrings.InputReplaceFrom(), (string)EmbeddedStrings.InputReplaceTo());
            input = filter.Replace(input, "");
            return float.TryParse(input, out value);
        }

        /// <summary>
        /// Handles keys in the three move boxes; on Return it validates all three values, scales
        /// them and moves the selection.
        /// </summary>
        private void OnLocationBoxKeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // The status message is cleared on every key, so an earlier input error disappears as
            // soon as the user types again.
            CurrentFileState = "";
            // With nothing selected it returns before rendering, so keys change nothing in the
            // scene.
            if (SelectedObjects.Count == 0)
            {
                return;
            }
            // The edit timer is stopped so a pending timed edit does not run alongside the change
            // made here.
            if (EditTimer != null)
            {
                EditTimer.Stop();
            }
            if (textBox != null)
            {
                float x = 0f;
                float y = 0f;
                float z = 0f;
                // These unchecked parses run on every key; on Return the three boxes are parsed
                // again with their results checked.
                GeometryMath.GetText2CalcResult(GetInputUnit(), MoveXTextBox.Text, ref x);
                GeometryMath.GetText2CalcResult(GetInputUnit(), MoveYTextBox.Text, ref y);
                GeometryMath.GetText2CalcResult(GetInputUnit(), MoveZTextBox.Text, ref z);

                if (e.Key == Key.Return)
                {
                    // Each box is checked in turn; the first invalid one shows the error, redraws
                    // and stops, so no axis moves unless all three parse.
                    if (!GeometryMath.GetText2CalcResult(GetInputUnit(), MoveXTextBox.Text, ref x))
                    {
                        CurrentFileState = Properties.Resources.mainInvalidInputMsg;
                        ShowInputError();
                        RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                        return;
                    }
                    if (!GeometryMath.GetText2CalcResult(GetInputUnit(), MoveYTextBox.Text, ref y))
                    {
                        CurrentFileState = Properties.Resources.mainInvalidInputMsg;
                        ShowInputError();
                        RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                        return;
                    }
                    if (!GeometryMath.GetText2CalcResult(GetInputUnit(), MoveZTextBox.Text, ref z))
                    {
                        CurrentFileState = Properties.Resources.mainInvalidInputMsg;
                        ShowInputError();
                        RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                        return;
                    }

                    // Values below 10000 are divided by 1000 here; larger values are left unscaled
                    // so ApplyTranslation can ask for confirmation and scale them itself. For
                    // example, 250 becomes 0.25, while 12000 stays 12000 and becomes 12 only after
                    // the user confirms.
                    if (x < 10000f)
                    {
                        x /= 1000f;
                    }
                    if (y < 10000f)
                    {
                        y /= 1000f;
                    }
                    if (z < 10000f)
                    {
                        z /= 1000f;
                    }

                    ApplyTranslation(true, x, y, z);
                    textBox.SelectAll();
                    // Pushing the history state after the move makes the whole translation one
                    // undo step.
                    PushHistoryState(false);
                }
            }
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// Moves the selection by x, y and z in the manipulator's frame, with an optional
        /// animation, then resets the move boxes.
        /// </summary>
        private void ApplyTranslation(bool animate, float x, float y, float z)
        {
            // Any component of 10000 or more triggers a confirmation; Cancel hides the balloon and
            // returns with nothing moved.
            if (x >= 10000f || y >= 10000f || z >= 10000f)
            {
                if (MessageBox.Show(Properties.Resources.mainValueLarger10mMsg, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation) == MessageBoxResult.Cancel)
                {
                    BalloonOverlay.DrawType = BalloonType.typeNone;
                    BalloonOverlay.DrawRate = 0;
                    RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                    return;
                }
                // After confirmation only the large components are divided by 1000; the others
                // were already scaled by the caller.
                if (x >= 10000f)
                {
                    x /= 1000f;
                }
                if (y >= 10000f)
                {
                    y /= 1000f;
                }
                if (z >= 10000f)
                {
                    z /= 1000f;
                }
            }

            OpenTK.Vector3 offset;
            // LocationAxis chooses which component has LocationOffset taken away: 1 is z, 2 is y,
            // 3 is x, and any other value leaves the offset unchanged.
            if (LocationAxis == 1)
            {
                offset = new OpenTK.Vector3(x, y, z - LocationOffset);
            }
            else if (LocationAxis == 2)
            {
                offset = new OpenTK.Vector3(x, y - LocationOffset, z);
            }
            else if (LocationAxis == 3)
            {
                offset = new OpenTK.Vector3(x - LocationOffset, y, z);
            }
            else
            {
                offset = new OpenTK.Vector3(x, y, z);
            }

            // The offset is typed in the manipulator's local frame; rotating it by the manipulator
            // quaternion turns it into a world-space displacement.
            OpenTK.Matrix4 rotation = OpenTK.Matrix4.CreateFromQuaternion(InfoBar.ManipulatorQuate);
            offset = OpenTK.Vector3.TransformPosition(offset, rotation);
            // A zero-length result returns before the boxes and LocationOffset are reset, so the
            // typed text stays in place.
            if (offset.Length == 0f)
            {
                return;
            }

            if (animate)
            {
                string message = "";
                // When only one component is non-zero, the balloon shows that component minus
                // LocationOffset; otherwise it shows the length of the rotated offset.
                if (z != 0f && x == 0f && y == 0f)
                {
                    message = string.Format((string)EmbeddedStrings.LengthFormat(), GeometryMath.FloatToMm(z - LocationOffset));
                }
                else if (y != 0f && x == 0f && z == 0f)
                {
                    message = string.Format((string)EmbeddedStrings.LengthFormat(), GeometryMath.FloatToMm(y - LocationOffset));
                }
                else if (x != 0f && y == 0f && z == 0f)
                {
                    message = string.Format((string)EmbeddedStrings.LengthFormat(), GeometryMath.FloatToMm(x - LocationOffset));
                }
                else
                {
                    message = string.Format((string)EmbeddedStrings.LengthFormat(), GeometryMath.FloatToMm(offset.Length));
                }

                // Move in halving steps so the motion is visible
                for (int step = 5; step >= 0; step--)
                {
                    // The six moves add up to the full offset: steps 5 to 1 move by 1/2, 1/4, 1/8,
                    // 1/16 and 1/32, and step 0 repeats the last 1/32 without halving. For an
                    // offset of 64 the moves are 32, 16, 8, 4, 2 and 2.
                    if (step != 0)
                    {
                        offset /= 2f;
                    }
                    MoveSelection(offset);
                    RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
                }

                // No balloon is shown when the only selected object is a comment.
                if (SelectedObjects.Count != 1 || SelectedObjects[0].ModelType != ModelType.eModelTypeComment)
                {
                    ShowBalloon(BalloonType.typeEmpty, new OpenTK.Vector3(), message);
                    InfoBar.Operation = 0;
                }
            }
            else
            {
                MoveSelection(offset);
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
            }

            // The manipulator follows the moved selection by taking InfoBar.Location; the typed
            // values are then cleared so the next entry starts from zero.
            Manipulator.Location = InfoBar.Location;
            LocationOffset = 0f;
            MoveXTextBox.Text = GeometryMath.f2mmStrFullmm(0f);
            MoveYTextBox.Text = GeometryMath.f2mmStrFullmm(0f);
            MoveZTextBox.Text = GeometryMath.f2mmStrFullmm(0f);
        }

        /// <summary>
        /// Moves a single comment by the part that ManiLocate picks, or moves every selected model
        /// as a whole.
        /// </summary>
        private void MoveSelection(OpenTK.Vector3 offset)
        {
            if (SelectedObjects.Count == 1 && SelectedObjects[0] is CommentModel)
            {
                CommentModel comment = SelectedObjects[0] as CommentModel;
                if (comment != null)
                {
                    // ManiLocate 0 moves only Location, 1 uses LocationMove, and any other value
                    // moves only the arrow point.
                    if (InfoBar.ManiLocate == 0)
                    {
                        comment.Location = comment.Location + offset;
                    }
                    else if (InfoBar.ManiLocate == 1)
                    {
                        comment.LocationMove(offset);
                    }
                    else
                    {
                        comment.ArrowPoint = comment.ArrowPoint + offset;
                    }
                    RefreshSelectionPanel();
                }
            }
            else
            {
                // With several objects, or one object that is not a comment, every selected model
                // is moved by the same world offset.
                foreach (ModelObject model in SelectedObjects)
                {
                    model.LocationMove(offset);
                }
            }
        }

        /// <summary>
        /// Steps a move box up or down by 0.001 of the model value when Up or Down is pressed;
        /// other keys and unparsable text leave it unchanged.
        /// </summary>
        private void OnSpinnerKeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            CurrentFileState = "";
            if (SelectedObjects.Count == 0)
            {
                return;
            }
            if (textBox != null)
            {
                float value = 0f;
                if (!GeometryMath.GetText2Float(textBox.Text, ref value))
                {
                    return;
                }
                // The box value is divided by 1000 before stepping and formatted back with
                // f2mmStrFullmm, so each arrow press changes the shown number by one unit: 25
                // becomes 0.025, then 0.026, and is shown again from that value.
                value /= 1000f;
                if (e.Key == Key.Up)
                {
                    value += 0.001f;
                }
                if (e.Key == Key.Down)
                {
                    value -= 0.001f;
                }
                if (e.Key == Key.Up || e.Key == Key.Down)
                {
                    textBox.Text = GeometryMath.f2mmStrFullmm(value);
                }
            }
        }

        /// <summary>
        /// On Return, applies the typed length to the single selected object, selects the text and
        /// records one history step.
        /// </summary>
        private void OnLengthBoxKeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            CurrentFileState = "";
            if (SelectedObjects.Count == 0)
            {
                return;
            }
            if (EditTimer != null)
            {
                EditTimer.Stop();
            }
            if (textBox != null && e.Key == Key.Return)
            {
                ApplyLength(true, textBox);
                textBox.SelectAll();
                PushHistoryState(false);
            }
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// Parses a length box, applies it to the first selected object on the side named by the
        /// box, refreshes the length fields and reports the new value.
        /// </summary>
        private void ApplyLength(bool showBalloon, TextBox textBox)
        {
            float length = 0f;
            int side = 0;
            CurrentFileState = "";

            if (!GeometryMath.GetText2CalcResult(GetInputUnit(), textBox.Text, ref length))
            {
                CurrentFileState = Properties.Resources.mainInvalidInputMsg;
                ShowInputError();
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                return;
            }

            // Values of 10000 or more need confirmation; Cancel hides the balloon and returns.
            // After OK the value is still divided by 1000 like any other, so 12000 becomes 12.
            if (length >= 10000f && MessageBox.Show(Properties.Resources.mainValueLarger10mMsg, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation) == MessageBoxResult.Cancel)
            {
                BalloonOverlay.DrawType = BalloonType.typeNone;
                BalloonOverlay.DrawRate = 0;
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                return;
            }
            length /= 1000f;

            // The side index comes from the box name; a name that matches none of the four leaves
            // side at 0.
            if (textBox.Name == (string)EmbeddedStrings.LengthTextBoxName1())
            {
                side = 0;
            }
            if (textBox.Name == (string)EmbeddedStrings.LengthTextBoxName2())
            {
                side = 1;
            }
            if (textBox.Name == (string)EmbeddedStrings.LengthTextBoxName3())
            {
                side = 2;
            }
            if (textBox.Name == (string)EmbeddedStrings.LengthTextBoxName4())
            {
                side = 3;
            }

            // Dimension objects on sides 0 and 1 get twice the typed value, matching the halved X
            // shown in the boxes. Every other case clears the snap size and snap vector before the
            // length is set.
            if (SelectedObjects[0].ModelType != ModelType.eModelTypeDimension || side >= 2)
            {
                SelectedObjects[0].SnapSize = new OpenTK.Vector3();
                SelectedObjects[0].SnapVector = new OpenTK.Vector3();
                SelectedObjects[0].SetLength(length, side);
            }
            else
            {
                SelectedObjects[0].SetLength(length * 2f, side);
            }

            // The length boxes are refilled from the object's resulting Size, so they show what
            // the model accepted rather than the raw input.
            if (SelectedObjects[0].ModelType != ModelType.eModelTypeDimension)
            {
                LengthXTextBox1.Text = GeometryMath.f2mmStrFullmm(SelectedObjects[0].Size.X);
                LengthXTextBox2.Text = GeometryMath.f2mmStrFullmm(SelectedObjects[0].Size.X);
            }
            else
            {
                LengthXTextBox1.Text = GeometryMath.f2mmStrFullmm(SelectedObjects[0].Size.X / 2f);
                LengthXTextBox2.Text = GeometryMath.f2mmStrFullmm(SelectedObjects[0].Size.X / 2f);
            }
            LengthZTextBox1.Text = GeometryMath.f2mmStrFullmm(SelectedObjects[0].Size.Z);
            LengthZTextBox2.Text = GeometryMath.f2mmStrFullmm(SelectedObjects[0].Size.Z);

            if (SelectedObjects[0].ModelType == ModelType.eModelTypeDimension)
            {
                CommentTextBox.Text = SelectedObjects[0].CommentText;
            }

            // The balloon text is taken from the box text again through GetText2Float, without the
            // input unit, and divided by 1000 for FloatToMm.
            GeometryMath.GetText2Float(textBox.Text, ref length);
            string message = string.Format((string)EmbeddedStrings.LengthFormat(), GeometryMath.FloatToMm(length / 1000f));

            // Some sides are merged for reporting: a dimension's side 1 is reported as side 0 and
            // a protractor's side 3 as side 2. InfoBar.Operation is then set to side + 1.
            if (SelectedObjects[0].ModelType == ModelType.eModelTypeDimension && side == 1)
            {
                side = 0;
            }
            else if (SelectedObjects[0].ModelType == ModelType.eModelTypeProtractor && side == 3)
            {
                side = 2;
            }
            InfoBar.Operation = side + 1;

            // With the balloon off, the message goes to InfoBar.Infomation instead.
            if (showBalloon)
            {
                ShowBalloon(BalloonType.typeEmpty, new OpenTK.Vector3(), message);
            }
            else
            {
                InfoBar.Infomation = message;
            }
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// On Return, rotates the selection by the typed angle. Automatic calculation and the
        /// bounding box display are off during the rotation, and afterwards each model's surface
        /// area and bounding box are recalculated once.
        /// </summary>
        private void OnAabbBoxKeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            CurrentFileState = "";
            if (SelectedObjects.Count == 0)
            {
                return;
            }
            if (EditTimer != null)
            {
                EditTimer.Stop();
            }
            if (textBox != null && e.Key == Key.Return)
            {
                foreach (ModelObject model in SelectedObjects)
                {
                    model.AutoCalculation = false;
                }
                InfoBar.IsVisible_AABB = false;

                ApplyOffset(true, textBox);
                textBox.SelectAll();

                foreach (ModelObject model in SelectedObjects)
                {
                    model.SetSurfaceArea_AABB(false, true);
                    model.AutoCalculation = true;
                }
                InfoBar.IsVisible_AABB = true;
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
                PushHistoryState(false);
            }
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// Parses a rotation box, rotates the selection about the axis named by the box, with
        /// optional animation, and sets all three rotation boxes back to zero text.
        /// </summary>
        private void ApplyOffset(bool animate, TextBox textBox)
        {
            float angle = 0f;
            int axis = 0;

            if (!GeometryMath.GetText2CalcResult(GetInputUnit(), textBox.Text, ref angle))
            {
                CurrentFileState = Properties.Resources.mainInvalidInputMsg;
                ShowInputError();
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                return;
            }

            // The message is built from the full angle before the animation halves it.
            string message = string.Format((string)EmbeddedStrings.AngleFormat(), angle);

            // The names are checked in the order 3, 2, 1; a box matching none of them leaves axis
            // at 0.
            if (textBox.Name == (string)EmbeddedStrings.RotateTextBoxName3())
            {
                axis = 3;
            }
            if (textBox.Name == (string)EmbeddedStrings.RotateTextBoxName2())
            {
                axis = 2;
            }
            if (textBox.Name == (string)EmbeddedStrings.RotateTextBoxName1())
            {
                axis = 1;
            }

            if (animate)
            {
                // Rotate in halving steps so the motion is visible
                for (int step = 5; step >= 0; step--)
                {
                    // As with translation, the six rotations add up to the full angle: 90 gives
                    // 45, 22.5, 11.25, 5.625, 2.8125 and 2.8125.
                    if (step != 0)
                    {
                        angle /= 2f;
                    }
                    RotateSelection(angle, axis);
                    RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
                }
                InfoBar.Operation = axis;
                ShowBalloon(BalloonType.typeEmpty, new OpenTK.Vector3(), message);
            }
            else
            {
                RotateSelection(angle, axis);
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
            }

            // All three rotation boxes are reset, whichever one was used, because each rotation is
            // applied relative to the current pose.
            RotateXTextBox.Text = (string)EmbeddedStrings.RotationZeroText();
            RotateYTextBox.Text = (string)EmbeddedStrings.RotationZeroText();
            RotateZTextBox.Text = (string)EmbeddedStrings.RotationZeroText();
        }

        /// <summary>
        /// Steps a rotation box by one whole unit on Up or Down and rewrites it with the angle
        /// format; unlike the other handlers it leaves CurrentFileState as it is.
        /// </summary>
        private void OnStepKeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (SelectedObjects.Count == 0)
            {
                return;
            }
            if (textBox != null)
            {
                float value = 0f;
                if (!GeometryMath.GetText2Float(textBox.Text, ref value))
                {
                    return;
                }
                if (e.Key == Key.Up)
                {
                    value++;
                }
                if (e.Key == Key.Down)
                {
                    value--;
                }
                if (e.Key == Key.Up || e.Key == Key.Down)
                {
                    textBox.Text = string.Format((string)EmbeddedStrings.AngleFormat(), value);
                }
            }
        }

        /// <summary>
        /// On Return, applies the typed cut angle to the first selected object, selects the text
        /// and records one history step.
        /// </summary>
        private void OnAngleBoxKeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            CurrentFileState = "";
            if (SelectedObjects.Count == 0)
            {
                return;
            }
            if (EditTimer != null)
            {
                EditTimer.Stop();
            }
            if (textBox != null && e.Key == Key.Return)
            {
                ApplyCutAngle(true, textBox);
                textBox.SelectAll();
                PushHistoryState(false);
            }
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// Clamps the typed angle, decides which of the four cut-angle boxes was used, and sets the
        /// matching end and cut type on the first selected object according to CutMode.
        /// </summary>
        private void ApplyCutAngle(bool showBalloon, TextBox textBox)
        {
            float angle = 0f;
            CurrentFileState = "";

            if (!GeometryMath.GetText2CalcResult(GetInputUnit(), textBox.Text, ref angle))
            {
                CurrentFileState = Properties.Resources.mainInvalidInputMsg;
                ShowInputError();
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                return;
            }

            // The angle is kept between 0 and 89 inclusive: 120 becomes 89 and -5 becomes 0.
            if (angle < 0f)
            {
                angle = 0f;
            }
            else if (angle > 89f)
            {
                angle = 89f;
            }

            string message = string.Format((string)EmbeddedStrings.AngleFormat(), angle);
            InfoBar.Infomation = string.Format((string)EmbeddedStrings.AngleFormat(), angle);
            // The balloon overlay is switched on at full rate before the cut is applied; the
            // message itself is shown at the end if showBalloon is set.
            BalloonOverlay.DrawType = BalloonType.typeEmpty;
            BalloonOverlay.DrawRate = 100;

            // A box whose name matches none of the four leaves InfoBar.Operation at its earlier
            // value, and the switch below then acts on that value.
            if (textBox.Name == (string)EmbeddedStrings.CutAngleTextBoxName1())
            {
                InfoBar.Operation = 1;
            }
            if (textBox.Name == (string)EmbeddedStrings.CutAngleTextBoxName2())
            {
                InfoBar.Operation = 2;
            }
            if (textBox.Name == (string)EmbeddedStrings.CutAngleTextBoxName3())
            {
                InfoBar.Operation = 3;
            }
            if (textBox.Name == (string)EmbeddedStrings.CutAngleTextBoxName4())
            {
                InfoBar.Operation = 4;
            }

            ModelObject target = SelectedObjects[0];
            // Front and back cuts set end 0 and left and other modes set end 1; front and left use
            // the Plus cut types, back and other use the Minus ones. The sign of the angle depends
            // on the box and the mode.
            if (CutMode == CuttingMode.eCutFront)
            {
                switch (InfoBar.Operation)
                {
                    case 1:
                        target.SetCutAngle(0, CutType.eCutPlusY, -angle);
                        break;
                    case 2:
                        target.SetCutAngle(0, CutType.eCutPlusY, angle);
                        break;
                    case 3:
                        target.SetCutAngle(0, CutType.eCutPlusXZ, angle);
                        break;
                    case 4:
                        target.SetCutAngle(0, CutType.eCutPlusXZ, -angle);
                        break;
                }
            }
            else if (CutMode == CuttingMode.eCutBack)
            {
                switch (InfoBar.Operation)
                {
                    case 1:
                        target.SetCutAngle(0, CutType.eCutMinusY, -angle);
                        break;
                    case 2:
                        target.SetCutAngle(0, CutType.eCutMinusY, angle);
                        break;
                    case 3:
                        target.SetCutAngle(0, CutType.eCutMinusXZ, -angle);
                        break;
                    case 4:
                        target.SetCutAngle(0, CutType.eCutMinusXZ, angle);
                        break;
                }
            }
            else if (CutMode == CuttingMode.eCutLeft)
            {
                // Left mode uses the opposite sign to front mode for boxes 1 to 4.
                switch (InfoBar.Operation)
                {
                    case 1:
                        target.SetCutAngle(1, CutType.eCutPlusY, angle);
                        break;
                    case 2:
                        target.SetCutAngle(1, CutType.eCutPlusY, -angle);
                        break;
                    case 3:
                        target.SetCutAngle(1, CutType.eCutPlusXZ, -angle);
                        break;
                    case 4:
                        target.SetCutAngle(1, CutType.eCutPlusXZ, angle);
                        break;
                }
            }
            else
            {
                // Any CutMode other than front, back or left lands here.
                switch (InfoBar.Operation)
                {
                    case 1:
                        target.SetCutAngle(1, CutType.eCutMinusY, angle);
                        break;
                    case 2:
                        target.SetCutAngle(1, CutType.eCutMinusY, -angle);
                        break;
                    case 3:
                        target.SetCutAngle(1, CutType.eCutMinusXZ, -angle);
                        break;
                    case 4:
                        target.SetCutAngle(1, CutType.eCutMinusXZ, angle);
                        break;
                }
            }

            // The cut-angle fields are refreshed from the object after the change, so they show
            // the stored angles rather than the typed one.
            float[] cutAngles = new float[4];
            RefreshCutAngles(target, ref cutAngles);
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            if (showBalloon)
            {
                ShowBalloon(BalloonType.typeEmpty, new OpenTK.Vector3(), message);
            }
        }

        /// <summary>
        /// On Return, passes the box to ApplyValueBox, selects the text and records one history
        /// step; every other key only clears the status and redraws.
        /// </summary>
        private void OnValueBoxKeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            CurrentFileState = "";
            if (SelectedObjects.Count == 0)
            {
                return;
            }
            if (EditTimer != null)
            {
                EditTimer.Stop();
            }
            if (textBox != null && e.Key == Key.Return)
            {
                ApplyValueBox(true, textBox);
                textBox.SelectAll();
                PushHistoryState(false);
            }
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }
    }

}
