/*
 * Handles the camera and file work behind several ribbon and list commands: a per-tick step that
 * applies pending zoom (mz) and turn (ma) to the camera, the eye-height slider and its three
 * presets, opening or previewing a history file, saving the document or preview image, and
 * creating or editing comment notes. ApplyPendingZoom either zooms the camera or, with button40
 * checked, walks the eye across the ground, sliding along faces it hits and easing up or down
 * steps. Saving goes through SaveDocument or PromptSaveAs, and both share PromptSavePath and
 * GetFilteredFilePath to pick a target. Both write the document and then the m_strNowModelFilename
 * temp file. Most handlers end by rendering SceneObjects through SceneCamera and, where the scene
 * changed, calling PushHistoryState.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using MessageBox = System.Windows.MessageBox;
using Color = System.Windows.Media.Color;

namespace telvoVia
{
    public partial class MainWindow : Fluent.RibbonWindow
    {
        /// <summary>
        /// Applies the zoom amount mz and turn amount ma to SceneCamera, then renders once. With
        /// button40 unchecked, mz is a plain zoom of 1% per unit. With it checked the eye walks on
        /// the ground instead: a horizontal step is probed for collisions and ground height, then
        /// the camera slides along a hit face or follows the ground.
        /// </summary>
        private void ApplyPendingZoom(object sender, EventArgs e)
        {
            // No zoom or walk happens when mz is 0; the rotation and render below still run.
            if (mz > 0 || mz < 0)
            {
                // Plain zoom path, with no ground or collision checks. For example, mz = 20 calls
                // ZoomIn(0.2) and mz = -20 calls ZoomOut(0.2).
                if (this.button40.IsChecked == false)
                {
                    if (mz > 0)
                    {
                        SceneCamera.ZoomIn((float)0.01 * mz);
                    }
                    if (mz < 0)
                    {
                        SceneCamera.ZoomOut((float)0.01 * (-mz));
                    }
                }
                else
                {
                    // Walk path: wPos is the camera position moved by the step computed below.
                    Vector3d wPos = SceneCamera.vPosition;
                    Vector3d vMove = Vector3d.Normalize(Vector3d.Subtract(SceneCamera.vCenter, SceneCamera.vPosition));

                    // The step is 1% of mz along the view direction. For example, direction
                    // (0.6, 0, 0.8) with mz = 10 gives a step of (0.06, 0, 0.08); a negative mz
                    // steps against the view direction. The camera height logic further down uses
                    // wPos either way.
                    vMove.X = vMove.X * 0.01f * mz;
                    // Zeroing Y keeps the step horizontal, so looking up or down does not lift or
                    // sink the eye.
                    vMove.Y = 0;
                    vMove.Z = vMove.Z * 0.01f * mz;

                    wPos.X += vMove.X;
                    wPos.Z += vMove.Z;

                    // Filled by GetNearestGroundObject with the objects the collision box touches.
                    List<ModelObject> selectObj = new List<ModelObject>();
                    // Eye height above the ground in scene units, taken from the slider. For
                    // example, a value of 165 gives 1.65.
                    float height = (float)slrFigureMode.Value / 100;

                    // pos is the probe point for both boxes, and later the new camera position.
                    Vector3d pos = wPos;
                    pos.Y += 0.15f;  // offset for ground error ;

                    OrientedBox boxCol = new OrientedBox();
                    OrientedBox boxFile = new OrientedBox();
                    // Small cube at the probe point used for collisions with obstacles.
                    boxCol.Set((Vector3)pos, new OpenTK.Quaternion(0, 0, 0, 1), new Vector3(0.3f, 0.3f, 0.3f), false);
                    // Narrow column at the probe point whose height is twice the probe's Y, used
                    // to find the ground below the eye.
                    boxFile.Set((Vector3)pos, new OpenTK.Quaternion(0, 0, 0, 1), new Vector3(0.4f, (float)pos.Y * 2, 0.4f), false);

                    
                    float groundH;
                    // Returns the drop from the eye to the ground under boxFile and fills
                    // selectObj with anything boxCol hits. Only the first hit is examined below.
                    groundH = GetNearestGroundObject(boxFile, (float)SceneCamera.vPosition.Y, boxCol, selectObj);

                    // Collision branch: look for the face of the first hit object that the step
                    // runs into and slide along it.
                    if (selectObj.Count > 0)
                    {
                        ModelObject obj = selectObj[0];
                        Vector3d normalF = new Vector3d();
                        // Sentinel so that the first qualifying polygon always replaces it.
                        double minLen = 99999999;
                        Polygon3 minPolygon = null;
                        for (int i = 0; i < obj.FaceCount; i++)
                        {
                            FaceInfo fi = obj.GetFace(i);
                            Polygon3 polygonF = new Polygon3();
                            // A face with nVertex corners is visited as nVertex - 2 world
                            // polygons, indexed by k. For example, a quad gives 2 and a triangle
                            // gives 1.
                            for (int k = 0; k < fi.nVertex - 2; k++)
                            {
                                polygonF = obj.GetWorldFacePolygon(i, k);
                                normalF = (Vector3d)polygonF.normalize();

                                // 視点と原点を含む面上の点を特定
                                Vector3d pT = (Vector3d)polygonF.vertex[0];
                                // pT becomes normal * (normal · vertex), the point on the face's
                                // plane nearest the origin. The len computed from it is the
                                // distance from the probe to that plane.
                                double d = Vector3d.Dot(pT, normalF);
                                pT.X = normalF.X * d;
                                pT.Y = normalF.Y * d;
                                pT.Z = normalF.Z * d;

                                // 視点と原点の距離を面と平行に取得した際の距離
                                double len = Math.Abs(Vector3d.Dot(new Vector3d(pos.X - pT.X, pos.Y - pT.Y, pos.Z - pT.Z), normalF));

                                // 視線方向は重要
                                d = Vector3d.Dot(vMove, normalF);

                                // Only polygons whose normal opposes the step (d < 0), meaning the
                                // walk heads into their front side, qualify. Among those the
                                // nearest plane wins.
                                if (d < 0 && minLen > len)
                                {
                                    minLen = len;
                                    minPolygon = polygonF;
                                }
                            }
                        }
                        // When no polygon faces the step, the camera is left where it is for this
                        // tick.
                        if (minPolygon != null)
                        {
                            normalF = (Vector3d)minPolygon.normalize();
                            // Removes the part of the step along the face normal, leaving motion
                            // parallel to the face. For example, step (0.06, 0, 0.08) against
                            // normal (0, 0, -1) has a dot product of -0.08 and becomes (0.06, 0,
                            // 0).
                            vMove = vMove - Vector3d.Dot(vMove, normalF) * normalF;
                            pos.X += vMove.X / 2; //   some sensitivity
                            pos.Z += vMove.Z / 2;
                            // The probe lift is dropped before the position is set, so the eye
                            // keeps its height while sliding. Zoom is skipped in this branch.
                            pos.Y = wPos.Y;
                            SceneCamera.vPosition = pos;
                        }
                    }
                    else
                    {
                        // hPos is the height of the ground found under the eye. dH is how much
                        // that has changed since the last settled value in oldFMHeight.
                        float hPos = (float)wPos.Y - groundH;
                        // A ground change smaller than 0.0001 counts as none. A change of a third
                        // of the eye height or more (0.55 for an eye height of 1.65) is also
                        // ignored: the height stays and oldFMHeight is not updated.
                        float dH = hPos - oldFMHeight;
                        float absDH = Math.Abs(dH);

                        if (absDH > 0.0001f && absDH < height / 3)
                        {
                            // Changes above 0.1 are eased in over several rendered frames; smaller
                            // ones snap at once.
                            if (absDH > 0.1f)
                            {
                                // Worked case: oldFMHeight 0, hPos 0.4 and height 1.65 give dH 0.4
                                // and deltaH 0.05. The seven frames, 30 ms apart, set Y to 1.65,
                                // 1.70 … 1.95, and the line after the loop lands on 2.05.
                                float deltaH = dH / 8;
                                for (int i = 0; i < 7; i++)
                                {
                                    pos.Y = deltaH * i + height + oldFMHeight;
                                    SceneCamera.vPosition = pos;
                                    wait(30);
                                    RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
                                }
                                // Final height is ground plus eye height. oldFMHeight then records
                                // the new ground so the next tick measures from it.
                                pos.Y = hPos + height;
                                SceneCamera.vPosition = pos;
                                oldFMHeight = hPos;
                            }
                            else if (absDH > 0.001f)
                            {
                                pos.Y = hPos + height;
                                SceneCamera.vPosition = pos;
                                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
                                oldFMHeight = hPos;
                            }
                        }

                        // After ground following, the walk branch still applies mz as an ordinary
                        // camera zoom.
                        if (mz > 0)
                        {
                            SceneCamera.ZoomIn((float)0.01 * mz);
                        }
                        if (mz < 0)
                        {
                            SceneCamera.ZoomOut((float)0.01 * (-mz));
                        }
                    }
                }
            }
            // Turning runs in every mode, even when mz is 0. The sign of ma is flipped before it
            // reaches SceneCamera.Rotation.
            if (ma != 0)
            {
                SceneCamera.Rotation(ma * (-1), 0);
            }
            // Renders every call so that zoom, walk and turn show up at once.
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
        }
        /// <summary>
        /// Keeps the eye height, the label and the three preset buttons in step with slrFigureMode.
        /// The whole body is skipped while grpFigurePOV is null.
        /// </summary>
        private void OnZoomSliderChanged(object sender, RoutedPropertyChangedEventArgs<Double> e)
        {
            // 0.95 , 1.25 , 1.65
            if (grpFigurePOV != null)
            {
                grpFigurePOV.Content = String.Format(Manipulation.EmbeddedStrings.dcq(), (int)this.slrFigureMode.Value);
                Vector3d vPos = SceneCamera.vPosition;
                // The slider value divided by 100 becomes the camera's Y. For example, 125 puts
                // the eye at 1.25.
                vPos.Y = this.slrFigureMode.Value / 100;
                SceneCamera.vPosition = vPos;
                this.RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);

                // All three buttons are cleared first and then only the one that matches is set.
                // At most one preset ends up checked, and none is checked for values in between
                // such as 140.
                if (slrFigureMode.Value != 95) this.btnFMViewPoint095.IsChecked = false;
                if (slrFigureMode.Value != 125) this.btnFMViewPoint125.IsChecked = false;
                if (slrFigureMode.Value != 165) this.btnFMViewPoint165.IsChecked = false;

                if (slrFigureMode.Value == 95) this.btnFMViewPoint095.IsChecked = true;
                if (slrFigureMode.Value == 125) this.btnFMViewPoint125.IsChecked = true;
                if (slrFigureMode.Value == 165) this.btnFMViewPoint165.IsChecked = true;
            }
        }
        /// <summary>
        /// Maps the checked preset button, by its Name, to a slider value of 95, 125 or 165.
        /// Senders that are not a Fluent.RadioButton are ignored. Only the slider value is set
        /// here; eye height and button states follow from the slider's own change event.
        /// </summary>
        private void OnZoomPresetChecked(object sender, RoutedEventArgs e)
        {
            Fluent.RadioButton rb = sender as Fluent.RadioButton;
            if (rb != null)
            {
                if (rb.Name == Manipulation.EmbeddedStrings.dcn()) slrFigureMode.Value = 95;
                if (rb.Name == Manipulation.EmbeddedStrings.dco()) slrFigureMode.Value = 125;
                if (rb.Name == Manipulation.EmbeddedStrings.dcp()) slrFigureMode.Value = 165;
            }
        }
        /// <summary>
        /// Shows a preview image of the history entry selected in listboxRecentImages without
        /// touching the open scene. The file is loaded into local objects and a local camera,
        /// rendered off-screen into a Bitmap, and put into imgImage as a BitmapSource.
        /// </summary>
        private void LoadHistoryPreview()
        {
            HistoryListItem hi = listboxRecentImages.SelectedItem as HistoryListItem;
            // Snapshot of the layer list, put back after the preview load. On the two early
            // returns below it is not put back.
            List<LayerListItem> layerinfolist = new List<LayerListItem>();
            foreach (var item in LayerListBox.Items)
            {
                LayerListItem l = item as LayerListItem;
                if (l != null)
                {
                    layerinfolist.Add(l);
                }
            }

            if (hi != null)
            {
                // A missing file is reported, dropped from the history list, and the preview is
                // cleared.
                if (File.Exists(hi.FileName) == false)
                {
                    MessageBox.Show(String.Format(Properties.Resources.mainmsgFileHistoryfileNotFound, hi.FileName), Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
                    listboxRecentImages.Items.Remove(hi);
                    imgImage.Source = null;
                    return;
                }

                List<ModelObject> allObjects = new List<ModelObject>();
                SceneCamera UpdateCamera = new SceneCamera();
                Bitmap captureimage = null;

                // DeleteTempFiles runs before every preview load.
                DeleteTempFiles();

                imgImage.Stretch = Stretch.Uniform;
                RenderOptions.SetBitmapScalingMode(imgImage, BitmapScalingMode.HighQuality);
                // The target lists are the local allObjects and UpdateCamera, so SceneObjects and
                // SceneCamera stay as they are. On a failed load, ApplyLoadedFile still runs with
                // whatever allObjects holds, and the preview is cleared.
                if (LoadFile(hi.FileName, ref allObjects, ref UpdateCamera, false, true, false) == false)
                {
                    ApplyLoadedFile(hi.FileName, allObjects);
                    imgImage.Source = null;
                    return;
                }

                int w, h;
                // Off-screen capture size depends on the OpenGL major version: 800x600 below 3,
                // otherwise 2400x1800.
                if (GetOpenGLMajorVersion() < 3)
                {
                    w = 800;
                    h = 600;
                }
                else
                {
                    w = 2400;
                    h = 1800;
                }
                using (captureimage = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
                {
                    this.Cursor = Cursors.Wait;

                    CaptureScene(ref captureimage, allObjects, UpdateCamera);
                    this.Cursor = null;
                    System.Drawing.Imaging.BitmapData datab = captureimage.LockBits(new System.Drawing.Rectangle(0, 0, captureimage.Width, captureimage.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, captureimage.PixelFormat);
                    // Four bytes per pixel for 32bpp ARGB. For example, 2400 x 1800 x 4 =
                    // 17,280,000 bytes; the row stride comes from LockBits.
                    int bufsize = captureimage.Width * captureimage.Height * 4;
                    BitmapSource bitmapSrc = BitmapSource.Create(captureimage.Width, captureimage.Height, captureimage.HorizontalResolution, captureimage.VerticalResolution, PixelFormats.Bgra32, null, datab.Scan0, bufsize, datab.Stride);

                    // The BitmapSource is created from Scan0 while the bits are still locked and
                    // before the using block disposes the Bitmap.
                    captureimage.UnlockBits(datab);

                    imgImage.Source = bitmapSrc;
                    datab = null;
                }

                // The preview objects are temporary, so FinalizeGL is called on each one once the
                // image is captured.
                foreach (var item in allObjects)
                {
                    item.FinalizeGL();
                }
                allObjects = null;
                UpdateCamera = null;

                // Puts back the layer entries saved before loading, replacing whatever the load
                // left in LayerListBox.
                LayerListBox.Items.Clear();
                foreach (var item in layerinfolist)
                {
                    LayerListBox.Items.Add(item);
                }

            }
        }
        /// <summary>
        /// Writes the current on-screen view to fileName in the given GDI+ format. It renders in
        /// capture mode at the GL control's size and reads back the framebuffer.
        /// </summary>
        private void CaptureViewToFile(string fileName, System.Drawing.Imaging.ImageFormat format)
        {

            Bitmap captureimage = null;
            // The capture size follows the GL control's current size, so the saved image matches
            // what is visible.
            ViewSize.Width = GlControl.Width;
            ViewSize.Height = GlControl.Height;

            using (captureimage = new Bitmap((int)ViewSize.Width, (int)ViewSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                this.Cursor = Cursors.Wait;
                RenderScene(RenderMode.RENDER_CAPTURE, SceneObjects, SceneCamera, false);
                System.Drawing.Imaging.BitmapData data = captureimage.LockBits(new System.Drawing.Rectangle(0, 0, (int)ViewSize.Width, (int)ViewSize.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, captureimage.PixelFormat);
                // Reads BGRA bytes straight into the locked Bitmap memory. This matches
                // Format32bppArgb, which stores its bytes in B, G, R, A order.
                GL.ReadPixels(0, 0, (int)ViewSize.Width, (int)ViewSize.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
                captureimage.UnlockBits(data);
                // OpenGL returns rows bottom-up. Rotate180FlipX amounts to a vertical flip, which
                // puts the image upright before it is saved.
                captureimage.RotateFlip(RotateFlipType.Rotate180FlipX);
                captureimage.Save(fileName, format);
            }
            this.Cursor = null;
        }
        /// <summary>
        /// Opens the selected history file on double-click. With btnFigureMode unchecked, the file
        /// replaces the scene after a discard check. With it checked, the file's objects are added
        /// to the current scene and only those new objects are left selected for moving.
        /// </summary>
        private void OnHistoryItemDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The timer is stopped before any prompt or load, and nothing here restarts it.
            if (_mmdTimer.Enabled == true)
            {
                _mmdTimer.Enabled = false;
                _mmdTimer.Stop();
            }

            // With the merge toggle (AddMenu) checked the file is merged into the current scene,
            // so no discard prompt is needed.
            if (this.btnFigureMode.IsChecked==false && !ConfirmDiscardChanges())
            {
                return ;
            }

            HistoryListItem hi = listboxRecentImages.SelectedItem as HistoryListItem;
            if (hi != null )
            {
                if (File.Exists(hi.FileName) == false)
                {
                    MessageBox.Show(String.Format(Properties.Resources.mainmsgFileHistoryfileNotFound, hi.FileName), Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
                    imgImage.Source = null;
                    listboxRecentImages.Items.Remove(hi);
                    return;
                }
                // Closes the panel and drops the current selection before either load path runs.
                pnPanel.IsOpen = false;
                foreach (var item in SelectedObjects)
                {
                    item.Selected = false;
                }
                SelectedObjects.Clear();
                if (this.btnFigureMode.IsChecked==false)
                { 
                    ColorBrushIndex = -1;
                    // Removes the temp model file before replacing the scene. File.Delete does not
                    // throw when the file is absent.
                    File.Delete(m_strNowModelFilename);// clear temporal file
                    // Fourth argument false: the file replaces SceneObjects and SceneCamera. On
                    // failure CurrentFileName becomes "", so the title and later saves treat the
                    // scene as unnamed.
                    if (LoadFile(hi.FileName, ref SceneObjects, ref SceneCamera, false, false, false))
                    {   //   main window open with update
                        ApplyLoadedFile(hi.FileName, SceneObjects);
                        CurrentFileName = hi.FileName;
                    }
                    else { CurrentFileName = "";}
                    
                    // The icon set's figure mode follows the viewing mode stored with the loaded
                    // camera.
                    if (SceneCamera.ViewingMode == ViewingMode.eViewingEye)
                    {
                        icons.IsFigureMode = true;
                    }
                    else
                    {
                        icons.IsFigureMode = false;
                    }
                    UpdateWindowTitle(CurrentFileName);
                    // A full open clears RecentItems and starts history again with
                    // PushHistoryState(true).
                    RecentItems.Clear();
                    PushHistoryState(true);
                    SetViewButtonsState(true);
                }
                else 
                {
                    // Holds the objects that were in the scene before the merge, so that they can
                    // be taken out of the selection afterwards.
                    List<ModelObject> befList = new List<ModelObject>();
                    // Reloads the figure temp file to capture which objects already existed before
                    // the merge; the current scene is written to it first.
                    SaveAutoBackup(m_strNowModelFilename);
                    if (LoadFile(m_strNowModelFilename, ref SceneObjects, ref SceneCamera, false, false, false))
                    {   //   figure window do not open with update
                        befList = new List<ModelObject>(SceneObjects);
                    }

                    // Fourth argument true: the file's objects are added to SceneObjects rather
                    // than replacing them.
                    if (LoadFile(hi.FileName, ref SceneObjects, ref SceneCamera, true, false, false))
                    {   //   temporally open with update

                        // Selects everything and then deselects the objects from before the merge.
                        // The result is that only the newly added objects are selected and passed
                        // to ApplyLoadedFile.
                        foreach (var item in SceneObjects)
                        {
                            item.Selected = true;
                            SelectedObjects.Add(item);
                        }
                        foreach (var item in befList)
                        {
                            item.Selected = false;
                            SelectedObjects.Remove(item);
                        }
                        ApplyLoadedFile(hi.FileName, SelectedObjects);
                        SetViewButtonsState(false);
                        InfoBar.Mode = ModelingMode.eModelingMove;
                        PushHistoryState(false);
                    }
                }
                // The file is added to the history settings even when the load above failed.
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
                AppSettings.AddHistory(hi.FileName);
            }
        }
        private void OnSaveClicked(object sender, RoutedEventArgs e)
        {
            SaveDocument();
        }
        private void OnSaveAsClicked(object sender, RoutedEventArgs e)
        {
            PromptSaveAs();
        }
        /// <summary>
        /// Returns true when the caller may discard the current document, after offering Yes
        /// (save), No (discard) or Cancel. It returns at once without prompting when IsLicensed is
        /// true or when neither RecentItems.Edited nor isDocumentChanged is set.
        /// </summary>
        private bool ConfirmDiscardChanges()
        {
            if (IsLicensed)
            {
                return true;
            }
            if (RecentItems.Edited || isDocumentChanged)
            {
                pnPanel.IsOpen = false;
                string message = "";
                // An unnamed document gets the plain save question; a named one gets the update
                // question with the file name, without its extension.
                if (CurrentFileName == "")
                {
                    message = Properties.Resources.mainSaveCnfSaveCnf;
                }
                else
                {
                    message = String.Format(Properties.Resources.mainSaveCnfUpdCnf, Path.GetFileNameWithoutExtension(CurrentFileName));
                }
                CustmaizableMsgBox msgBox = new CustmaizableMsgBox()
                {
                    ButtonText =
                    {
                        Yes = Properties.Resources.mainSaveCnfBtnYes + Manipulation.EmbeddedStrings.dck(),
                        No = Properties.Resources.mainSaveCnfBtnNo + Manipulation.EmbeddedStrings.dcl(),
                        Cancel = Properties.Resources.mainSaveCnfBtnCancel + Manipulation.EmbeddedStrings.dcm()
                    }
                };
                System.Windows.Forms.DialogResult result = msgBox.Show(message, Properties.Resources.mainmsgTtlConf, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Exclamation);
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
                // Yes saves through SaveDocument, which may open Save As. If that save is
                // cancelled or fails, the discard is refused.
                if (result == System.Windows.Forms.DialogResult.Yes && !SaveDocument())
                {
                    return false;
                }
                // No clears isDocumentChanged only; RecentItems.Edited is left as it is.
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    isDocumentChanged = false;
                }
            }
            return true;
        }
        /// <summary>
        /// Saves to CurrentFileName when that file exists and is writable, asking for another name
        /// first if IsCompatibleFile rejects it. Otherwise it falls back to PromptSaveAs. Returns
        /// false only when the user backs out.
        /// </summary>
        private bool SaveDocument()
        {
            bool canOverwrite = false;
            // An empty or missing CurrentFileName fails File.Exists, so a new document always goes
            // through Save As.
            if (File.Exists(CurrentFileName) && (File.GetAttributes(CurrentFileName) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
            {
                canOverwrite = true;
            }
            if (canOverwrite && !IsCompatibleFile(CurrentFileName))
            {
                string newName = AskAlternativeFileName(CurrentFileName);
                if (newName == "")
                {
                    return false;
                }
                CurrentFileName = newName;
            }
            if (canOverwrite)
            {
                // The document is written twice, to its own path and to the temp model file
                // m_strNowModelFilename. After that the edited flags are cleared and the title
                // refreshed.
                WriteDocument(CurrentFileName);
                WriteDocument(m_strNowModelFilename);
                AppSettings.AddHistory(CurrentFileName);
                RecentItems.Edited = false;
                isDocumentChanged = false;
                UpdateWindowTitle(CurrentFileName);
                ShowBalloon(BalloonType.typeSave, new Vector3(), "");
            }
            else
            {
                // Read-only or missing targets are handed to the Save As dialog, and its result
                // becomes this method's result.
                return PromptSaveAs();
            }
            return true;
        }
        /// <summary>
        /// Asks for a path with a SaveFileDialog and writes the document there and to the temp
        /// model file. It updates CurrentFileName, history, flags and title. Returns false if the
        /// dialog is cancelled.
        /// </summary>
        private bool PromptSaveAs()
        {
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            string folder = "";
            if (CurrentFileName != "")
            {
                folder = Path.GetDirectoryName(CurrentFileName);
            }
            string fileName;
            // With no current file, the dialog starts in a folder under the user's Personal folder
            // built from the executable's name. That folder is created if it does not exist.
            if (folder == "")
            {
                string appName = Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
                folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Manipulation.EmbeddedStrings.crf() + appName + Manipulation.EmbeddedStrings.cwc();
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
            }
            dlg.Title = Properties.Resources.maindlgTtlSaveAs;
            dlg.FileName = Path.GetFileName(CurrentFileName);
            dlg.InitialDirectory = folder;
            dlg.Filter = Manipulation.EmbeddedStrings.dcj();
            // PromptSavePath handles the overwrite, read-only and compatibility checks, and
            // returns "" on cancel.
            fileName = PromptSavePath(dlg, true);
            if (fileName != "")
            {
                CurrentFileName = fileName;
                WriteDocument(CurrentFileName);
                WriteDocument(m_strNowModelFilename);
                AppSettings.AddHistory(CurrentFileName);
                RecentItems.Edited = false;
                isDocumentChanged = false;
                UpdateWindowTitle(CurrentFileName);
                return true;
            }
            return false;
        }
        private void OnSaveImageClicked(object sender, RoutedEventArgs e)
        {
            SaveImage();
        }
        /// <summary>
        /// Saves previewBitmap as BMP, JPEG, PNG or TIFF, chosen by the extension the user picks.
        /// Returns true whenever a path was chosen.
        /// </summary>
        private bool SaveImage()
        {
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.Title = Properties.Resources.maindlgTtlSaveImageAs;
            // Needs a selected PrintListItem, whose Title becomes the default file name; a null
            // selection throws here.
            dlg.FileName = ((PrintListItem)PrintListBox.SelectedItem).Title;
            dlg.Filter = Properties.Resources.maindlgFilterbmp;
            string fileName;
            // BMP is always offered. JPEG, PNG and TIFF filters are appended only for encoders
            // that GDI+ reports as installed, so FilterIndex positions depend on the machine.
            foreach (System.Drawing.Imaging.ImageCodecInfo codec in System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatDescription == Manipulation.EmbeddedStrings.dce())
                {
                    dlg.Filter += Properties.Resources.maindlgFilterjpeg;
                }
                else if (codec.FormatDescription == Manipulation.EmbeddedStrings.dcf())
                {
                    dlg.Filter += Properties.Resources.maindlgFilterpng;
                }
                else if (codec.FormatDescription == Manipulation.EmbeddedStrings.dcg())
                {
                    dlg.Filter += Properties.Resources.maindlgFiltertiff;
                }
            }
            fileName = PromptSavePath(dlg, true);
            if (fileName != "")
            {
                // The extension is compared with exact, case-sensitive strings. A path whose
                // extension matches none of the four writes no file but still returns true.
                string ext = Path.GetExtension(fileName);
                if (ext == Manipulation.EmbeddedStrings.dch())
                {
                    previewBitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                else if (ext == Manipulation.EmbeddedStrings.crc())
                {
                    previewBitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                else if (ext == Manipulation.EmbeddedStrings.cpm())
                {
                    previewBitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
                }
                else if (ext == Manipulation.EmbeddedStrings.dci())
                {
                    previewBitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Tiff);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Shows the dialog until the user picks a usable path or cancels, and returns "" on
        /// cancel. A new path is accepted at once. A read-only file is refused with a warning. A
        /// file failing IsCompatibleFile is renamed through AskAlternativeFileName when allowRename
        /// is true. Any other existing file needs an overwrite confirmation.
        /// </summary>
        private string PromptSavePath(System.Windows.Forms.SaveFileDialog dialog, bool allowRename = true)
        {
            string path = "";
            // The dialog's own overwrite prompt is turned off because this loop does its own
            // checks and confirmation.
            dialog.OverwritePrompt = false;
            while (true)
            {
                // After a rejected pick, the dialog reopens in that path's folder with its base
                // name filled in.
                if (path != "")
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(path);
                    dialog.FileName = Path.GetFileNameWithoutExtension(path);
                }
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return "";
                }
                // The returned path always takes the extension of the selected filter, whatever
                // the user typed.
                path = GetFilteredFilePath(dialog);
                if (!File.Exists(path))
                {
                    break;
                }
                if ((File.GetAttributes(path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    MessageBox.Show(String.Format(Properties.Resources.mainmsgFileReadonly, Path.GetFileName(path)), dialog.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else
                {
                    // With allowRename false, an incompatible file just reopens the dialog with no
                    // message.
                    if (!IsCompatibleFile(path))
                    {
                        if (!allowRename)
                        {
                            continue;
                        }
                        string newName = AskAlternativeFileName(path);
                        if (newName == "")
                        {
                            continue;
                        }
                        path = newName;
                        if (File.Exists(path) && (File.GetAttributes(path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            MessageBox.Show(String.Format(Properties.Resources.mainmsgFileReadonly, Path.GetFileName(path)), dialog.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                            continue;
                        }
                        // A renamed path is returned straight away, with no overwrite confirmation
                        // even if that file exists.
                        return path;
                    }
                    // The overwrite question defaults to No; answering No reopens the dialog.
                    if (MessageBox.Show(String.Format(Properties.Resources.mainmsgFileOverwrite, Path.GetFileName(path)), dialog.Title, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) != MessageBoxResult.No)
                    {
                        break;
                    }
                }
            }
            return path;
        }
        /// <summary>
        /// Returns the dialog's FileName with its extension replaced by the one belonging to the
        /// selected filter. The pattern is the second half of each "description|pattern" pair, with
        /// the dcd() text removed.
        /// </summary>
        private string GetFilteredFilePath(System.Windows.Forms.SaveFileDialog dialog)
        {
            // For example, "A|x|B|y" splits into 4 parts; indices 1 and 3 give the two extensions.
            string[] filterParts = dialog.Filter.Split('|');
            string[] extensions = new string[filterParts.Count() / 2];
            int extIndex = 0;
            for (int i = 0; i < filterParts.Count(); i++)
            {
                if (i % 2 == 1)
                {
                    extensions[extIndex] = filterParts[i].Replace(Manipulation.EmbeddedStrings.dcd(), "");
                    extIndex++;
                }
            }
            // FilterIndex is 1-based, hence the -1. Path.ChangeExtension replaces any extension
            // already typed.
            return Path.ChangeExtension(dialog.FileName, extensions[dialog.FilterIndex - 1]);
        }
        private void OnExitClicked(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Adds a new comment note to the scene, pointing at the first selected object or, with
        /// nothing selected, at the camera centre on the ground. It is placed and turned to face
        /// the current view, made the only selection, and the property panel is opened for editing
        /// its text.
        /// </summary>
        private void AddComment(object sender, RoutedEventArgs e)
        {
            ToggleButtonOne.IsChecked = false;
            ToggleButtonTwo.IsChecked = false;
            // Nothing is created when BalloonCheck returns false; the two toggles have already
            // been unchecked by then.
            if (!BalloonCheck()) return;
            
            Vector3 pos = new Vector3();
            // Anchor point for the note's arrow. Without a selection it is the camera centre with
            // Y set to 0.
            if (SelectedObjects.Count > 0)
            {
                pos = SelectedObjects[0].Location;
            }
            else
            {
                pos = new Vector3((float)SceneCamera.vCenter.X, 0f, (float)SceneCamera.vCenter.Z);
            }

            foreach (var obj in SceneObjects)
            {
                obj.Selected = false;
            }
            CommentModel c = new CommentModel();
            c.SetHDC(m_nhDC);
            c.CommentText = Manipulation.EmbeddedStrings.dcc();
            c.ResetText();

            Vector3 r = new Vector3(0, 0, 0);

            // Each view moves the note box 0.05 along each axis from the anchor, towards the
            // viewer, and turns it to face that view. Front view sets no rotation here.
            switch (SceneCamera.viewMode)
            {
                case ViewMode.eViewTop:
                    c.Location = new Vector3(pos.X + 0.05f, pos.Y + 0.05f, pos.Z - 0.05f);
                    r.X = 1;
                    c.Quaternion = OpenTK.Quaternion.FromAxisAngle(r, (float)(Math.PI * 1.5));
                    r.X = 0; r.Y = 1;
                    // In top and bottom views theta, in degrees, selects a quarter turn about Y on
                    // top of the base tilt: [45,135) gives 90°, [135,225) gives 180° and [225,315)
                    // gives 270°. Values below 45 or from 315 up keep only the base tilt. For
                    // example, theta 100 adds 90°.
                    if (SceneCamera.theta >= 45.0 && SceneCamera.theta < 135.0)
                    {
                        c.Location = new Vector3(pos.X - 0.05f, pos.Y + 0.05f, pos.Z - 0.05f);
                        var q = OpenTK.Quaternion.FromAxisAngle(r, (float)(Math.PI * 0.5));
                        c.Quaternion = q* c.Quaternion ;
                    }
                    else if (SceneCamera.theta >= 135.0 && SceneCamera.theta < 225.0)
                    {
                        c.Location = new Vector3(pos.X - 0.05f, pos.Y + 0.05f, pos.Z + 0.05f);
                        var q = OpenTK.Quaternion.FromAxisAngle(r, (float)(Math.PI * 1.0));
                        c.Quaternion = q * c.Quaternion;
                    }
                    else if (SceneCamera.theta >= 225.0 && SceneCamera.theta < 315.0)
                    {
                        c.Location = new Vector3(pos.X + 0.05f, pos.Y + 0.05f, pos.Z + 0.05f);
                        var q = OpenTK.Quaternion.FromAxisAngle(r, (float)(Math.PI * 1.5));
                        c.Quaternion = q * c.Quaternion;
                    }

                    break;
                case ViewMode.eViewBottom:
                    c.Location = new Vector3(pos.X + 0.05f, pos.Y - 0.05f, pos.Z + 0.05f);
                    r.X = 1;
                    c.Quaternion = OpenTK.Quaternion.FromAxisAngle(r, (float)(Math.PI * 0.5));
                    r.X = 0; r.Y = 1;
                    if (SceneCamera.theta >= 45.0 && SceneCamera.theta < 135.0)
                    {
                        c.Location = new Vector3(pos.X + 0.05f, pos.Y - 0.05f, pos.Z - 0.05f);                       
                        var q = OpenTK.Quaternion.FromAxisAngle(r, (float)(Math.PI * 0.5));
                        c.Quaternion = q * c.Quaternion;
                    }
                    else if (SceneCamera.theta >= 135.0 && SceneCamera.theta < 225.0)
                    {
                        c.Location = new Vector3(pos.X - 0.05f, pos.Y - 0.05f, pos.Z - 0.05f);
                        var q = OpenTK.Quaternion.FromAxisAngle(r, (float)(Math.PI * 1.0));
                        c.Quaternion = q * c.Quaternion;
                    }
                    else if (SceneCamera.theta >= 225.0 && SceneCamera.theta < 315.0)
                    {
                        c.Location = new Vector3(pos.X - 0.05f, pos.Y - 0.05f, pos.Z + 0.05f);
                        var q = OpenTK.Quaternion.FromAxisAngle(r, (float)(Math.PI * 1.5));
                        c.Quaternion = q * c.Quaternion;
                    }
                 
                    break;
                // Side views turn only about Y: left by 90°, right by 270° and back by 180°. Views
                // not listed get the default offset with no rotation.
                case ViewMode.eViewLeft:
                    c.Location = new Vector3(pos.X + 0.05f, pos.Y + 0.05f, pos.Z - 0.05f);
                    r.Y = 1;
                    c.Quaternion = OpenTK.Quaternion.FromAxisAngle(r, (float)(Math.PI * 0.5));
                    break;
                case ViewMode.eViewRight:
                    c.Location = new Vector3(pos.X - 0.05f, pos.Y + 0.05f, pos.Z + 0.05f);
                    r.Y = 1;
                    c.Quaternion = OpenTK.Quaternion.FromAxisAngle(r, (float)(Math.PI * 1.5));
                    break;
                case ViewMode.eViewFront:
                     c.Location = new Vector3(pos.X + 0.05f, pos.Y + 0.05f, pos.Z + 0.05f);
                     break;
                case ViewMode.eViewBack:
                    c.Location = new Vector3(pos.X - 0.05f, pos.Y + 0.05f, pos.Z - 0.05f);
                    r.Y = 1;
                    c.Quaternion = OpenTK.Quaternion.FromAxisAngle(r, (float)(Math.PI * 1.0));
                    break;
                default:
                    c.Location = new Vector3(pos.X + 0.05f, pos.Y + 0.05f, pos.Z - 0.05f);
                    break;
            }

            // The arrow ends at the anchor itself, while the box sits 0.05 away on each axis.
            c.ArrowPoint = pos;
            c.LineEndType = ArrowType.eEndQube;
            c.Layer = GetActiveListBoxItemIndex();
            c.UniqueID = NextUniqueId();

            // Line settings are taken from the property panel only when both style and width show
            // a value; otherwise the note keeps its defaults.
            if (PropertyPaneLinePattern1cbom.SelectedIndex >= 0 && PropertyPaneLineWidthcbom.SelectedIndex >= 0)
            {
                c.LineColor = new Color4(
                    ((SolidColorBrush)buttonLineColor.Fill).Color.R / 255F,
                    ((SolidColorBrush)buttonLineColor.Fill).Color.G / 255F,
                    ((SolidColorBrush)buttonLineColor.Fill).Color.B / 255F,
                    1);
                c.LinePattern = PropertyPaneLinePattern1cbom.SelectedIndex;
                // Width is (index + 1) x 0.5, so index 0 gives 0.5 and index 3 gives 2.0. Colour
                // channels are bytes divided by 255, with alpha fixed at 1.
                c.LineWidth = (PropertyPaneLineWidthcbom.SelectedIndex + 1) * 0.5F;
            }

            foreach (var obj in SceneObjects)
            {
                obj.Selected = false;
            }

            // The new note is added last and becomes the only selected object.
            SceneObjects.Add(c);
            c.Selected = true;

            SelectedObjects.Clear();
            SelectedObjects.Add(c);
            
            // TreatUndo(true) runs before the mode switch, and PushHistoryState is called last,
            // once the panel is set up.
            TreatUndo(true);

            InfoBar.Mode = ModelingMode.eModelingMove;
            ToggleButtonModelMove.IsChecked = true;
            SoundPlayer2.Play(SoundType.SoundTypeDim);

            ButtonDimension_Click(false);
            PropertyPaneComment.Focus();
            combPropertyPanel.Visibility = Visibility.Hidden;
            tabPropertyTab.IsSelected = true;
            this.PushHistoryState(false);
        }
        /// <summary>
        /// Copies the property panel's text, layer and line settings onto every selected object.
        /// Text is applied to any object, line settings to comments and dimensions. The scene is
        /// rendered in the finally block even when a cast or index throws, and the exception still
        /// reaches the caller.
        /// </summary>
        private void ApplyPropertyChanges(object sender, RoutedEventArgs e)
        {
            try
            {
                // Throws when PropertyPaneLayer has no valid selection. In that case nothing is
                // changed and only the render in the finally block runs.
                LayerListItem item = (LayerListItem)LayerListBox.Items[PropertyPaneLayer.SelectedIndex];
                foreach (var selected in SelectedObjects)
                {
                    CommentModel comment = selected as CommentModel;
                    _2xDimension dimeObj = selected as _2xDimension;

                    // Empty or disabled text leaves each object's CommentText as it was.
                    if (PropertyPaneComment.Text.Length != 0 && PropertyPaneComment.IsEnabled == true)
                    {
                        selected.CommentText = PropertyPaneComment.Text;
                        if (comment != null)
                        {
                            comment.ResetText();
                        }
                        // A picture draws its text from glyph lists that CommentText has just freed.
                        if (selected is Picture) selected.ResetText();
                    }
                    // Every selected object moves to the chosen layer, whatever its type.
                    selected.Layer = item.LayerID;

                    if (dimeObj != null)
                    {
                        dimeObj.LineColor = new Color4(
                            ((SolidColorBrush)buttonLineColor.Fill).Color.R / 255F,
                            ((SolidColorBrush)buttonLineColor.Fill).Color.G / 255F,
                            ((SolidColorBrush)buttonLineColor.Fill).Color.B / 255F,
                            1);
                        dimeObj.LinePattern1 = PropertyPaneLinePattern1cbom.SelectedIndex;
                        dimeObj.LinePattern2 = PropertyPaneLinePattern2cbom.SelectedIndex;
                        dimeObj.LineWidth = (PropertyPaneLineWidthcbom.SelectedIndex + 1) * 0.5F;
                        // The end-type list index is cast straight to ArrowType, so the list order
                        // must match the enum order.
                        dimeObj.LineEndType = (ArrowType)PropertyPaneLineEndTypecbom.SelectedIndex;
                        dimeObj.ResetText();
                    }
                    if (comment != null)
                    {
                        comment.LineColor = new Color4(
                            ((SolidColorBrush)buttonLineColor.Fill).Color.R / 255F,
                            ((SolidColorBrush)buttonLineColor.Fill).Color.G / 255F,
                            ((SolidColorBrush)buttonLineColor.Fill).Color.B / 255F,
                            1);
                        comment.LinePattern = PropertyPaneLinePattern1cbom.SelectedIndex;
                        comment.LineWidth = (PropertyPaneLineWidthcbom.SelectedIndex + 1) * 0.5F;
                    }
                }

                // Moving objects onto a hidden layer clears the selection, so no invisible object
                // stays selected.
                if (item.IsLayerVisible == false)
                {
                    SelectedObjects.Clear();
                    TreatUndo(true);
                }
                PushHistoryState(false);
            }
            finally
            {
                // Renders whether or not the body finished.
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            }
        }
    }
}
