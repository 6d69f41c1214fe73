using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using System.Xml.Serialization;
using OpenTK;
using PdfSharp.Drawing;

namespace telvoVia
{
    /// <summary>
    /// The window's file, edit and print commands: writing the design file, copy, group and
    /// ungroup, printing the drawings and the cut list, the PDF image and the AR data file.
    /// </summary>
    public partial class MainWindow : Fluent.RibbonWindow
    {
        #region File Writing

        /// <summary>
        /// Writes the scene to path as LoadFile reads it: camera, text size, perspective, layers,
        /// objects, boolean meshes, picture images and the cut list, serialised in UTF-8 without a
        /// BOM. Equal boolean meshes and equal pictures are stored once, and each object keeps the
        /// id of its stored entry.
        /// </summary>
        private void WriteDocument(string path)
        {
            FileStorage file = new FileStorage();
            file.Version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            file.camera = SceneCamera;
            file.ObjectTextSize = AppSettings.ObjectTextSize;
            // The same index mapping as SaveWindowSettings; LoadFile maps it back.
            switch (SecondComboBox.SelectedIndex)
            {
                case 0: file.Perspective = PersMode.e_PersWeak; break;
                case 1: file.Perspective = PersMode.e_PersMedium; break;
                case 2: file.Perspective = PersMode.e_PersStrong; break;
                default:
                    break;
            }
            file.SceneDrawMode = SceneCamera.SceneDrawMode;

            foreach (UIElement item in LayerListBox.Items)
            {
                LayerListItem li = item as LayerListItem;
                if (li != null)
                {
                    _2xLayerInfoItem info = new _2xLayerInfoItem();
                    info.SetInfo(li);
                    file.listLayer.Add(info);
                }
            }

            foreach (ModelObject member in SceneObjects)
            {
                if (member.ModelType == ModelType.eModelTypeBoolean)
                {
                    BooleanObject bolobj = member as BooleanObject;
                    // Entries compare by their vertex text, so a mesh shared by several parts is
                    // written once. New entries are numbered in the order they are added.
                    _2xBooleanMeshInfo meshinfo = new _2xBooleanMeshInfo(bolobj);
                    int index = file.listBooleanMeshInfo.IndexOf(meshinfo);
                    if (index < 0)
                    {
                        meshinfo.MeshInfoID = file.listBooleanMeshInfo.Count;
                        file.listBooleanMeshInfo.Add(meshinfo);
                    }
                    else
                    {
                        meshinfo = file.listBooleanMeshInfo[index];
                    }
                    bolobj.MeshInfoID = meshinfo.MeshInfoID;
                }
                else if (member.ModelType == ModelType.eModelTypePicture)
                {
                    Picture pic = member as Picture;
                    _2xPictureImageInfo imageinfo = new _2xPictureImageInfo(pic);
                    int index = file.listPictureImageInfo.IndexOf(imageinfo);
                    if (index < 0)
                    {
                        imageinfo.ImageBase64ID = file.listPictureImageInfo.Count;
                        file.listPictureImageInfo.Add(imageinfo);
                    }
                    else
                    {
                        imageinfo = file.listPictureImageInfo[index];
                    }
                    pic.ImageBase64ID = imageinfo.ImageBase64ID;
                }
                file.listObject.Add(member);
            }
            CutControlArray.Save(file);

            XmlSerializer serializer = new XmlSerializer(typeof(FileStorage));
            StreamWriter sw;
            // A file held open by another program is reported and left as it is.
            try
            {
                sw = new StreamWriter(path, false, new UTF8Encoding(false));
            }
            catch (IOException)
            {
                MessageBox.Show(string.Format(Properties.Resources.mainmsgFileLockError, Path.GetFileName(path)), Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            try
            {
                serializer.Serialize(sw, file);
            }
            finally
            {
                sw.Close();
            }
        }

        /// <summary>
        /// True when the existing file at path may be overwritten: any file that is not a design
        /// file (an image, a PDF), a design file without a version, or one written by this major
        /// version or an older one. A design file from a newer version is not overwritten, as this
        /// version would drop what it cannot read.
        /// </summary>
        private bool IsCompatibleFile(string path)
        {
            string version = "";
            try
            {
                using (XmlReader reader = XmlReader.Create(path))
                {
                    if (new XmlSerializer(typeof(FileStorage)).CanDeserialize(reader) == false)
                    {
                        return true;
                    }
                    if (reader.ReadToDescendant("Version"))
                    {
                        version = reader.ReadElementContentAsString();
                    }
                }
            }
            catch (XmlException)
            {
                return true;
            }

            Version fileVersion;
            if (Version.TryParse(version, out fileVersion) == false)
            {
                return true;
            }
            return fileVersion.Major <= FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileMajorPart;
        }

        /// <summary>
        /// Offers a free name beside path, numbered with the same suffix as merged layer names
        /// ("name" + header + n + trailer, from 2 up). Returns that name if the user accepts it,
        /// otherwise "".
        /// </summary>
        private string AskAlternativeFileName(string path)
        {
            string folder = Path.GetDirectoryName(path);
            string prefix = Path.GetFileNameWithoutExtension(path);
            string ext = Path.GetExtension(path);
            string newName;
            int n = 1;
            do
            {
                n++;
                newName = Path.Combine(folder, prefix + Properties.Resources.mainfileSuffxHeader + n.ToString() + Properties.Resources.mainfileSuffxTrailer + ext);
            }
            while (File.Exists(newName));

            string message = string.Format(Properties.Resources.mainSceneFileVersionCheckMsg, Path.GetFileName(path), Path.GetFileName(newName));
            if (MessageBox.Show(message, Properties.Resources.mainmsgTtlConf, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return "";
            }
            return newName;
        }

        /// <summary>
        /// Writes the scene to the temp backup file, which a failed session can be restored from
        /// and which the merge paths reload as the snapshot of the scene before the merge.
        /// </summary>
        private void SaveAutoBackup(string path)
        {
            WriteDocument(path);
        }

        #endregion

        #region Recent Files

        /// <summary>
        /// Opening the recent-files popup lists the files of the settings' history, newest first.
        /// </summary>
        private void OnRecentFilesOpened(object sender, EventArgs e)
        {
            listboxRecentImages.Items.Clear();
            foreach (string file in AppSettings.History)
            {
                listboxRecentImages.Items.Add(new HistoryListItem() { FileName = file });
            }
        }

        /// <summary>
        /// Choosing a file in the list shows its preview.
        /// </summary>
        private void OnRecentFileSelected(object sender, SelectionChangedEventArgs e)
        {
            LoadHistoryPreview();
        }

        #endregion

        #region Copy, Group

        /// <summary>
        /// Ctrl+C, and the Copy item of the radial menu: copies the selected objects in place,
        /// each with a fresh unique id. Grouped copies get one new group id per source group, so
        /// they keep their grouping without joining the sources. The copies become the selection
        /// in move mode, and cut-list parts get their own cut-list entry.
        /// </summary>
        private void EditCopyExecute(object sender, RoutedEventArgs e)
        {
            // Copy is one of the commands the limited mode turns off (MainWindow.ConstructorAndTimers.cs).
            if (IsLicensed || SelectedObjects.Count == 0)
            {
                return;
            }

            List<ModelObject> listcopyObj = new List<ModelObject>();
            foreach (ModelObject item in SelectedObjects)
            {
                ModelObject obj = null;
                item.Clone(ref obj);
                obj.UniqueID = NextUniqueId();
                listcopyObj.Add(obj);
            }

            // New group ids start above the highest group id in the scene, one per source group;
            // e.g. groups 3 and 5 with a highest id of 7 become 8 and 9.
            int nGroupID = 0;
            foreach (ModelObject item in SceneObjects)
            {
                if (item.GroupID > 0 && nGroupID < item.GroupID)
                    nGroupID = item.GroupID;
            }
            nGroupID++;
            Dictionary<int, int> newGroups = new Dictionary<int, int>();
            foreach (ModelObject item in listcopyObj)
            {
                if (item.GroupID > 0)
                {
                    if (newGroups.ContainsKey(item.GroupID) == false)
                    {
                        newGroups.Add(item.GroupID, nGroupID);
                        nGroupID++;
                    }
                    item.GroupID = newGroups[item.GroupID];
                }
            }

            foreach (ModelObject item in SceneObjects)
            {
                item.Selected = false;
            }
            SelectedObjects.Clear();

            foreach (ModelObject item in listcopyObj)
            {
                item.Selected = true;
                SceneObjects.Add(item);
                SelectedObjects.Add(item);

                // The same parts as DuplicateLayer get a cut-list entry.
                if (!AppUtility.IsMaterialModel(item) || item.ModelType == ModelType.eModelTypeDiyMaterial ||
                    item.ModelType == ModelType.eModelTypePolygon || !AppUtility.IsCutListBoolean(item)) continue;
                CutPartsControl cutParts = new CutPartsControl();
                cutParts.CutID = item.UniqueID;
                cutParts.Object = item;
                cutParts.LayerColor = GetLayerColor(item.Layer, true);
                CutControlArray.Add(cutParts);
                CutControlArray.RefreshAggregateList(SceneObjects);
                reportView.Children.Add(cutParts);
            }

            InfoBar.Mode = ModelingMode.eModelingMove;
            ToggleButtonModelMove.IsChecked = true;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            PushHistoryState(false);
            ShowBalloon(BalloonType.typeCopy, default(Vector3), "");
        }

        /// <summary>
        /// G: puts the selected objects into one new group, numbered one above the highest group
        /// id in the scene. Group id 0 means ungrouped, as everywhere the id is read.
        /// </summary>
        private void GroupingExecute(object sender, RoutedEventArgs e)
        {
            if (SelectedObjects.Count < 2)
            {
                return;
            }
            int nGroupID = 0;
            foreach (ModelObject item in SceneObjects)
            {
                if (item.GroupID > 0 && nGroupID < item.GroupID)
                    nGroupID = item.GroupID;
            }
            nGroupID++;
            foreach (ModelObject item in SelectedObjects)
            {
                item.GroupID = nGroupID;
            }

            RefreshSelectionPanel();
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            PushHistoryState(false);
            ShowBalloon(BalloonType.typeGrouping, GetSelectionCenter(false), "");
        }

        /// <summary>
        /// U: takes the selected objects out of their groups (group id 0). Nothing happens when
        /// none of them is grouped.
        /// </summary>
        private void UngroupingExecute(object sender, RoutedEventArgs e)
        {
            bool changed = false;
            foreach (ModelObject item in SelectedObjects)
            {
                if (item.GroupID > 0)
                {
                    item.GroupID = 0;
                    changed = true;
                }
            }
            if (!changed)
            {
                return;
            }

            RefreshSelectionPanel();
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            PushHistoryState(false);
        }

        #endregion

        #region Print Drawings

        /// <summary>
        /// Pixels rendered per hundredth of an inch of the sheet, i.e. 200 dpi.
        /// </summary>
        private const int PRINT_SHEET_SCALE = 2;

        /// <summary>
        /// Fills the print list with the drawings: the current view first, then every layer that
        /// has a camera, each with a copy of its camera, so the page settings never move the view
        /// itself. Real-size cameras are fitted to the page as the page handlers fit them.
        /// </summary>
        private void RefreshPrintList()
        {
            PrintListBox.Items.Clear();
            AddPrintListItem(Path.GetFileNameWithoutExtension(CurrentFileName), SceneCamera);
            foreach (UIElement item in LayerListBox.Items)
            {
                LayerListItem li = item as LayerListItem;
                if (li != null && li.Camera != null)
                {
                    AddPrintListItem(li.LayerText, li.Camera);
                }
            }
        }

        private void AddPrintListItem(string title, SceneCamera camera)
        {
            PrintListItem pli = new PrintListItem();
            pli.Title = title;
            pli.Camera = new SceneCamera(camera);
            pli.Checked = true;
            if (pli.Camera.RealPrintFrameMode)
            {
                pli.Camera.SetRealSize(PrintableArea, OrientationComboBox.SelectedIndex, PageLayoutComboBox.SelectedIndex);
            }
            PrintListBox.Items.Add(pli);
        }

        /// <summary>
        /// Showing the print page rebuilds the list from the current scene and previews the first
        /// sheet.
        /// </summary>
        private void OnPrintTabSelected(object sender, RoutedEventArgs e)
        {
            RefreshPrintList();
            PrintListBox.SelectedIndex = 0;
        }

        private void OnPrintListSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (PrintListBox.SelectedIndex >= 0)
            {
                ShowPrintPreview(PrintListBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Prints the checked drawings on the selected printer. OnPrintPage prints one sheet per
        /// call and takes its drawings off PrintPages until none is left.
        /// </summary>
        private void OnPrintClick(object sender, RoutedEventArgs e)
        {
            PrintPages.Clear();
            foreach (PrintListItem item in PrintListBox.Items)
            {
                if (item.Checked)
                {
                    PrintPages.Add(item);
                }
            }
            if (PrintPages.Count == 0)
            {
                MessageBox.Show(Properties.Resources.mainmsgPrintselObject, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            Cursor = Cursors.Wait;
            try
            {
                PrintDoc.Print();
            }
            catch (System.Drawing.Printing.InvalidPrinterException)
            {
                MessageBox.Show(Properties.Resources.mainPrinterSettingError, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            finally
            {
                PrintPages.Clear();
                Cursor = null;
            }
        }

        /// <summary>
        /// Renders into PrintBitmap the sheet that starts at pages[start], with the print page's
        /// orientation and layout.
        /// </summary>
        private void DrawPrintPages(List<PrintListItem> pages, int start)
        {
            if (PrintBitmap != null)
            {
                PrintBitmap.Dispose();
            }
            PrintBitmap = DrawPrintSheet(pages, start, OrientationComboBox.SelectedIndex, PageLayoutComboBox.SelectedIndex, PrintableArea);
        }

        /// <summary>
        /// Renders into printCompositeImage the PDF sheet that starts at pages[start], with the
        /// real-print paper, orientation and layout.
        /// </summary>
        private void RealPrintDrawingOperate(List<PrintListItem> pages, int start)
        {
            if (printCompositeImage != null)
            {
                printCompositeImage.Dispose();
            }
            printCompositeImage = DrawPrintSheet(pages, start, OrientationComboBox.SelectedIndex, PageLayoutComboBox.SelectedIndex, paperSize);
        }

        /// <summary>
        /// One sheet: layout 0 draws pages[start] over the whole sheet, any other layout draws up
        /// to four drawings from start in a 2 x 2 grid, left to right, then top to bottom (the
        /// layout at which SetRealSize halves a real-size camera). Orientation 0 is landscape, so
        /// the area's width and height are swapped as OnPrintPage swaps them. The sheet is white
        /// where no drawing falls.
        /// </summary>
        private System.Drawing.Bitmap DrawPrintSheet(List<PrintListItem> pages, int start, int orientation, int layout, System.Drawing.RectangleF area)
        {
            int width = (int)(orientation == 0 ? area.Height : area.Width) * PRINT_SHEET_SCALE;
            int height = (int)(orientation == 0 ? area.Width : area.Height) * PRINT_SHEET_SCALE;
            int count = layout == 0 ? 1 : 4;
            int viewWidth = layout == 0 ? width : width / 2;
            int viewHeight = layout == 0 ? height : height / 2;

            System.Drawing.Bitmap sheet = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(sheet))
            {
                g.Clear(System.Drawing.Color.White);
                for (int i = 0; i < count && start + i < pages.Count; i++)
                {
                    System.Drawing.Bitmap view = new System.Drawing.Bitmap(viewWidth, viewHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    CaptureScene(ref view, SceneObjects, pages[start + i].Camera);
                    g.DrawImage(view, (i % 2) * viewWidth, (i / 2) * viewHeight, viewWidth, viewHeight);
                    view.Dispose();
                }
            }
            return sheet;
        }

        /// <summary>
        /// Shows the sheet the drawing at index prints on: with four a sheet it is the sheet that
        /// starts at the multiple of four at or below index. The shown sheet is kept in
        /// previewBitmap for Save Image.
        /// </summary>
        private void ShowPrintPreview(int index)
        {
            if (index < 0)
            {
                return;
            }
            List<PrintListItem> pages = new List<PrintListItem>();
            foreach (PrintListItem item in PrintListBox.Items)
            {
                pages.Add(item);
            }
            int start = PageLayoutComboBox.SelectedIndex == 0 ? index : index - index % 4;

            Cursor = Cursors.Wait;
            DrawPrintPages(pages, start);
            Cursor = null;

            if (previewBitmap != null)
            {
                previewBitmap.Dispose();
            }
            previewBitmap = new System.Drawing.Bitmap(PrintBitmap);

            System.Drawing.Imaging.BitmapData data = previewBitmap.LockBits(new System.Drawing.Rectangle(0, 0, previewBitmap.Width, previewBitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // BitmapSource.Create copies the pixels, so the bits are unlocked right after.
            BitmapSource source = BitmapSource.Create(previewBitmap.Width, previewBitmap.Height, 96, 96, PixelFormats.Bgra32, null, data.Scan0, data.Stride * previewBitmap.Height, data.Stride);
            previewBitmap.UnlockBits(data);
            PrintPreviewImage.Source = source;
        }

        /// <summary>
        /// PDFsharp reads a WPF image from an encoded stream: the sheet is encoded as PNG in
        /// memory. The stream stays open, as the image is read from it when the document is saved.
        /// </summary>
        private static XImage CreatePdfImage(BitmapSource source)
        {
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(source));
            MemoryStream stream = new MemoryStream();
            encoder.Save(stream);
            stream.Position = 0;
            return XImage.FromStream(stream);
        }

        #endregion

        #region Print Cut List

        /// <summary>
        /// The cut list as pages: the list and its parts canvas (one grid) are drawn on white at
        /// screen resolution and cut at every page break element. An empty list gives no page.
        /// </summary>
        private List<BitmapSource> BuildCutListPages()
        {
            List<BitmapSource> pages = new List<BitmapSource>();
            FrameworkElement sheet = (FrameworkElement)reportViewScroll.Parent;
            // The list's tab is hidden while the print tab is shown, so the list is laid out here
            // at its own size and the parts are put over the laid-out bases.
            sheet.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            sheet.Arrange(new Rect(sheet.DesiredSize));
            CutControlArray.LayoutRemake();
            sheet.UpdateLayout();
            int width = (int)Math.Ceiling(sheet.ActualWidth);
            int height = (int)Math.Ceiling(sheet.ActualHeight);
            if (width == 0 || height == 0)
            {
                return pages;
            }

            // A VisualBrush draws the grid at its own origin, wherever it sits in the scroller.
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                dc.DrawRectangle(Brushes.White, null, new Rect(0, 0, width, height));
                dc.DrawRectangle(new VisualBrush(sheet), null, new Rect(0, 0, width, height));
            }
            RenderTargetBitmap image = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            image.Render(visual);

            List<UIElement> elements = new List<UIElement>();
            CutControlArray.GetCutBaseList(elements);
            int top = 0;
            foreach (UIElement element in elements)
            {
                CutBaseNewPage newPage = element as CutBaseNewPage;
                if (newPage != null)
                {
                    int pageBreak = Math.Min((int)newPage.GetLocation().Y, height);
                    if (pageBreak > top)
                    {
                        pages.Add(new CroppedBitmap(image, new Int32Rect(0, top, width, pageBreak - top)));
                        top = pageBreak;
                    }
                }
            }
            if (height > top)
            {
                pages.Add(new CroppedBitmap(image, new Int32Rect(0, top, width, height - top)));
            }
            return pages;
        }

        /// <summary>
        /// Prints the pages on the printer chosen in the print dialog, one page of the list on one
        /// sheet at its screen size, shrunk to the printable area when it is larger.
        /// </summary>
        private void PrintCutListPages(List<BitmapSource> pages)
        {
            if (PartsDialog.ShowDialog() != true)
            {
                return;
            }
            FixedDocument document = new FixedDocument();
            foreach (BitmapSource page in pages)
            {
                FixedPage fixedPage = new FixedPage();
                fixedPage.Width = PartsDialog.PrintableAreaWidth;
                fixedPage.Height = PartsDialog.PrintableAreaHeight;
                Image image = new Image();
                image.Source = page;
                image.Stretch = Stretch.Uniform;
                image.StretchDirection = StretchDirection.DownOnly;
                image.MaxWidth = fixedPage.Width;
                image.MaxHeight = fixedPage.Height;
                fixedPage.Children.Add(image);
                PageContent content = new PageContent();
                ((IAddChild)content).AddChild(fixedPage);
                document.Pages.Add(content);
            }
            PartsDialog.PrintDocument(document.DocumentPaginator, Properties.Resources.CutListPrintPreviewWindowTitle);
        }

        private void OnCutListPrintClick(object sender, RoutedEventArgs e)
        {
            List<BitmapSource> pages = BuildCutListPages();
            if (pages.Count == 0)
            {
                MessageBox.Show(Properties.Resources.CutBasePrintPageError, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            PrintCutListPages(pages);
        }

        /// <summary>
        /// Shows the pages in the preview window; its Print button prints them.
        /// </summary>
        private void OnCutListPrintPreviewClick(object sender, RoutedEventArgs e)
        {
            List<BitmapSource> pages = BuildCutListPages();
            if (pages.Count == 0)
            {
                MessageBox.Show(Properties.Resources.CutBasePrintPageError, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            CutListPrintPreviewWindow preview = new CutListPrintPreviewWindow(pages);
            preview.Owner = this;
            if (preview.ShowDialog() == true)
            {
                PrintCutListPages(pages);
            }
        }

        #endregion

        #region AR Data

        /// <summary>
        /// Saves the scene as an AR data file (ExportSceneData's text with a fresh thumbnail) where
        /// the user chooses. A scene with nothing to export writes no file.
        /// </summary>
        private void OnSaveArFileClick(object sender, RoutedEventArgs e)
        {
            CaptureThumbnail();
            string data = ExportSceneData();
            if (data == "")
            {
                MessageBox.Show(Properties.Resources.ArFileExportFailedExport, Properties.Resources.ArFileExportTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.Title = Properties.Resources.mainArFileSavedlgTtl;
            dlg.Filter = Properties.Resources.mainArFileSavedlgFilter;
            dlg.FileName = Path.GetFileNameWithoutExtension(CurrentFileName);
            if (CurrentFileName != "")
            {
                dlg.InitialDirectory = Path.GetDirectoryName(CurrentFileName);
            }
            string fileName = PromptSavePath(dlg, true);
            if (fileName == "")
            {
                return;
            }
            File.WriteAllText(fileName, data, new UTF8Encoding(false));
            MessageBox.Show(Properties.Resources.ArFileExportSuccessExport, Properties.Resources.ArFileExportTitle, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        #endregion
    }
}
