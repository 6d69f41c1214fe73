/*
 * Handles ribbon commands of the main window: arranging copies of the selection, switching
 * modeling and view modes, and creating, opening and merging model files. The copy-and-arrange
 * command clones the eligible selected objects onto the active layer and orders them. It then lays
 * them out side by side along Z and animates them down and into place before recording one history
 * state. Opening a file goes through LoadFile, which deserializes the stored layers, objects, cut
 * lists and camera and either replaces the scene or appends to it, shifting layer, group and
 * unique ids past the existing ones. The temp model file named by m_strNowModelFilename is deleted
 * on New and on a replacing Open, and on a merge it is written and reloaded as a snapshot of the
 * scene before the merge.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Serialization;
using Fluent;
using OpenTK;

using FormsOpenFileDialog = System.Windows.Forms.OpenFileDialog;
using FormsApplication = System.Windows.Forms.Application;

namespace telvoVia
{
    public partial class MainWindow : RibbonWindow
    {
        /// <summary>
        /// Places a copy of the eligible selected objects in a row. Clones are sorted and given
        /// centres on a row centred on zero with 0.005 gaps, then added to the scene as the new
        /// selection. They are turned, moved down by their lowest Y, and slid along Z to positions
        /// relative to the first one. Renders run between steps, so the motion is shown as it
        /// happens.
        /// </summary>
        private void CopyAndArrangeSelection(object sender, System.Windows.RoutedEventArgs e)
        {
            Vector3 proc;
            proc = new Vector3();
            List<ModelObject> listSeparate = new List<ModelObject>();

            foreach (ModelObject member in SelectedObjects)
            {
                // These annotation-like and special types are never copied; dummy objects are
                // skipped further below as well.
                if (member.ModelType == ModelType.eModelTypeDimension ||
                    member.ModelType == ModelType.eModelTypeProtractor ||
                    member.ModelType == ModelType.eModelTypeComment ||
                    member.ModelType == ModelType.eModelTypeScrew ||
                    member.ModelType == ModelType.eModelTypePicture ||
                    member.ModelType == ModelType.eModelTypeDiyMaterial ||
                    member.ModelType == ModelType.eModelTypePolygon)
                {
                    continue;
                }
                else if (member.ModelType == ModelType.eModelTypeBoolean && (member as BooleanObject) != null)
                {
                    // A boolean result is skipped when its source type sits at or after the
                    // dimension entry in the ModelType enum order.
                    if ((member as BooleanObject).OriginalModelType >= ModelType.eModelTypeDimension)
                    {
                        continue;
                    }
                }
                if (member.Dummy) continue;

                ModelObject objsep = null;
                // Each clone gets a new unique id so it does not share identity with its source,
                // and every clone is marked NoAggregated.
                member.Clone(ref objsep);
                objsep.UniqueID = NextUniqueId();
                objsep.NoAggregated = true;
                listSeparate.Add(objsep);
            }
            // Empty when nothing in the selection passed the filters; the user is told and the
            // scene is left unchanged.
            if (listSeparate.Count == 0)
            {
                System.Windows.MessageBox.Show(Properties.Resources.mainmsgPutFigCopyNoObject, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // All copies go to the layer selected in the layer list, whatever layers their sources
            // were on.
            int selayer = GetActiveListBoxItemIndex();
            foreach (ModelObject member in listSeparate)
            {
                member.Layer = selayer;
            }
            List<ModelObject> listObj = new List<ModelObject>();
            List<ModelObject> listGroupModel = new List<ModelObject>();
            List<int> listGroupID = new List<int>();
            // Splits the copies into ungrouped ones, placed one by one, and grouped ones, placed
            // as one block per group; each group id is collected once, in first-seen order.
            foreach (ModelObject member in listSeparate)
            {
                if (member.GroupID > 0)
                {
                    listGroupModel.Add(member);
                    bool findgroup = false;
                    foreach (int groupid in listGroupID)
                    {
                        if (groupid == member.GroupID)
                        {
                            findgroup = true;
                        }
                    }
                    if (findgroup == false)
                    {
                        listGroupID.Add(member.GroupID);
                    }
                }
                else
                {
                    listObj.Add(member);
                }
            }
            // CompareByFootprint puts the largest X+Y first, so the pieces with the biggest
            // footprint lead the row.
            listObj.Sort(CompareByFootprint);

            List<ModelObject> listOrgnObj = new List<ModelObject>();
            List<ModelObject> listNameObj = new List<ModelObject>();
            foreach (ModelObject obj in listObj)
            {
                listOrgnObj.Add(obj);
            }
            listObj.Clear();
            // Walks the sorted list and cuts it into runs of equal footprint; each run is sorted
            // by CompareByDepth before it is appended back, so footprint ties go deepest first.
            for (int i = 0; i < listOrgnObj.Count; i++)
            {
                ModelObject obj = listOrgnObj[i];
                // The last element is added to the pending run and the loop ends; that final run
                // is flushed after the loop.
                if (obj == listOrgnObj.Last())
                {
                    listNameObj.Add(obj);
                    break;
                }
                ModelObject objnext = listOrgnObj[i+1];
                listNameObj.Add(obj);
                // Footprints are compared at 1e-4 resolution: X+Y of 0.30001 and 0.30004 both
                // truncate to 3000 and stay in one run, while 0.3001 gives 3001 and starts a new
                // run.
                if ((int)Math.Truncate((double)((obj.Size.X + obj.Size.Y) * 10000f)) != (int)Math.Truncate((double)((objnext.Size.X + objnext.Size.Y) * 10000f)))
                {
                    listNameObj.Sort(CompareByDepth);
                    foreach (ModelObject add in listNameObj)
                    {
                        listObj.Add(add);
                    }
                    listNameObj.Clear();
                }
            }
            // Flushes the run closed by the last element, which the loop above leaves unsorted and
            // unappended.
            if (listNameObj.Count > 0)
            {
                listNameObj.Sort(CompareByDepth);
                foreach (ModelObject add in listNameObj)
                {
                    listObj.Add(add);
                }
            }

            // Total row width is each ungrouped copy's X size, plus the widest member of each
            // group, plus a 0.005 gap between neighbours. Example: copies 0.2 and 0.1 wide and one
            // group whose widest member is 0.3 give 0.6 + 2 × 0.005 = 0.61.
            List<float> listGroupPitch = new List<float>();
            float totalWidth = 0f;
            foreach (ModelObject obj in listObj)
            {
                totalWidth += obj.Size.X;
            }
            foreach (int groupid in listGroupID)
            {
                float maxWidth = 0f;
                foreach (ModelObject obj in listGroupModel)
                {
                    if (groupid == obj.GroupID)
                    {
                        if (maxWidth < obj.Size.X) maxWidth = obj.Size.X;
                    }
                }
                totalWidth += maxWidth;
                listGroupPitch.Add(maxWidth);
            }
            totalWidth += (listObj.Count + listGroupID.Count - 1) * 0.005f;

            List<float> listPitch = new List<float>();
            // Starts at the left edge of a row centred on zero. Each ungrouped copy gets the
            // cursor plus half its width as its centre, then the cursor moves past its other half
            // and a gap. With the widths above the start is -0.305 and the centres are -0.205 and
            // -0.05.
            float currentWidthPos = -totalWidth / 2f;
            // listSeparate is rebuilt in final order, with ungrouped copies first and then each
            // group, and listPitch holds the target centre for the entry at the same index.
            listSeparate.Clear();
            for (int i = 0; i < listObj.Count; i++)
            {
                ModelObject obj = listObj[i];
                currentWidthPos += obj.Size.X / 2f;
                listSeparate.Add(obj);
                listPitch.Add(currentWidthPos);
                currentWidthPos += obj.Size.X / 2f + 0.005f;
            }
            int gid = 0;
            int newgid = 0;
            // New group ids start one above the largest group id in the scene, which does not yet
            // hold the copies, so each copied group gets its own id and does not join its source
            // group.
            foreach (ModelObject obj in SceneObjects)
            {
                if (obj.GroupID > 0 && newgid < obj.GroupID)
                {
                    newgid = obj.GroupID;
                }
            }
            newgid++;
            foreach (int groupid in listGroupID)
            {
                // Every member of a group gets the same centre, half the group's widest member
                // past the cursor; continuing the example, the group is centred at 0.155.
                currentWidthPos += listGroupPitch[gid]/2f;
                foreach (ModelObject obj in listGroupModel)
                {
                    if (groupid == obj.GroupID)
                    {
                        obj.GroupID = newgid;
                        listSeparate.Add(obj);
                        listPitch.Add(currentWidthPos);
                    }
                }

                currentWidthPos += listGroupPitch[gid] / 2f + 0.005f;
                gid++;
                newgid++;
            }

            // The copies replace the selection in listSeparate order. Later loops index listPitch
            // and listHeight by position in SelectedObjects, so this order must be kept.
            SelectedObjects.Clear();
            // Every scene object is deselected before the copies are added and selected.
            foreach (ModelObject member in SceneObjects)
            {
                member.Selected = false;
            }
            foreach (ModelObject member in listSeparate)
            {
                member.Selected = true;
                SceneObjects.Add(member);
                SelectedObjects.Add(member);
            }
            
            SetViewListObject(true);
            InfoBar.Mode = ModelingMode.eModelingMove;
            ToggleButtonModelMove.IsChecked = true;

            // Ungrouped copies get an absolute quarter turn that replaces the rotation they were
            // cloned with: about Y for most types and about X for round boards. Grouped copies
            // keep their rotation.
            foreach (ModelObject member in SelectedObjects)
            {
                if (member.GroupID != 0) continue;
                if (member.ModelType != ModelType.eModelTypeRoundBoard)
                {
                    Vector3 vertical = new Vector3(0f, 1f, 0f);
                    member.Quaternion = Quaternion.FromAxisAngle(vertical, (float)Math.PI / 2f);
                }
                else
                {
                    Vector3 vertical = new Vector3(1f, 0f, 0f);
                    member.Quaternion = Quaternion.FromAxisAngle(vertical, (float)Math.PI / 2f);
                }
            }

            List<float> listHeight = new List<float>();
            // Records a height per copy: for ungrouped copies the Y of the lowest world vertex,
            // and for grouped copies the value from UnitListHeightMethod for the member, so
            // members of one group drop together.
            foreach (ModelObject member in SelectedObjects)
            {
                if (member.GroupID > 0)
                {
                    proc = UnitListHeightMethod(member, AxisType.eAxisY);
                }
                else
                {
                    proc = member.GetWorldVertexMin(AxisType.eAxisY);
                }
                float objheight = proc.Y;
                listHeight.Add(objheight);
            }
            // In perspective view the drop is split into four moves of a quarter of the height
            // each, with wait(30) and a render after each, and a balloon is shown at the selection
            // centre. The four quarters add up to the single -height move made in other views.
            if (SceneCamera.viewMode == ViewMode.eViewPerspective)
            {
                // go down
                int max = 4;
                for (int j = 0; j < max; j++)
                {
                    int i = 0;
                    foreach (ModelObject member in SelectedObjects)
                    {
                        float currentHeight = -(listHeight[i]/(float)max);
                        // proc still holds the last value from the loop above, whose X and Z are
                        // zero; only Y is set here.
                        proc.Y = currentHeight;
                        member.LocationMove(proc);
                        i++;
                    }
                    wait(30);
                    RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
                }
                ShowBalloon(BalloonType.typeBump, GetSelectionCenter(false), "");
            }
            else
            {
                // go down
                int i = 0;
                foreach (ModelObject member in SelectedObjects)
                {
                    proc.Y = -listHeight[i];
                    member.LocationMove(proc);
                    i++;
                }
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            }

            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);

            SoundPlayer2.Play(SoundType.SoundTypeWind);
            RefreshSelectionPanel();
            SoundPlayer2.Play(SoundType.SoundTypeWind);

            // The target Z for each copy is its listPitch offset plus the Z of the first selected
            // copy, so the row is laid out around that copy, not the scene origin.
            float baseZ = SelectedObjects[0].Location.Z;
            float[] listZ = new float[SelectedObjects.Count];
            // Five passes: the first four each move a copy half of the distance still left, and
            // the last moves the rest. Example: 0.16 to go is covered by 0.08, 0.04, 0.02, 0.01
            // and then 0.01.
            for (int j = 4; j >= 0; j--)
            {
                for (int i = 0; i < SelectedObjects.Count; i++)
                {
                    ModelObject member = SelectedObjects[i];
                    Vector3 currentLocation;
                    // A grouped copy is measured from its group's centre, so all members get the
                    // same step and keep their spacing within the group.
                    if (member.GroupID > 0)
                    {
                        currentLocation = this.UnitListCenterMethod(member);
                    }
                    else
                    {
                        currentLocation = member.Location;
                    }

                    float tagetZ = listPitch[i] + baseZ;
                    if (j > 0)
                    {
                        listZ[i] = (tagetZ - currentLocation.Z) / 2f;
                    }
                    else
                    {
                        listZ[i] = tagetZ - currentLocation.Z;
                    }
                }

                // All steps are computed before any copy moves, so a group centre measured later
                // in the same pass is not shifted by moves of members earlier in it.
                int z = 0;
                proc = new Vector3();
                foreach (ModelObject member in SelectedObjects)
                {
                    proc.Z = listZ[z++];
                    member.LocationMove(proc);
                }
                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
            }
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            SoundPlayer2.Play(SoundType.SoundTypeWind);

            // Records one undo state after the whole arrange and leaves the ribbon, with the
            // shortcuts gated on it, enabled.
            RecentItems.Clear();
            PushHistoryState(true);
            outerMainRibbon.IsEnabled = true;
        }

        /// <summary>
        /// Sort comparer giving larger Size.Z first, returning 0 when either object is grouped. The
        /// difference is scaled by 1000 and truncated to int, so depths within 0.001 of each other
        /// compare as equal: 0.2503 against 0.2500 gives 0.
        /// </summary>
        static int CompareByDepth(ModelObject objB, ModelObject objC)
        {
            if (objC.GroupID > 0) return 0;
            if (objB.GroupID > 0) return 0;
            return (int)((objC.Size.Z - objB.Size.Z) * 1000f);
        }

        /// <summary>
        /// Same scheme as CompareByDepth applied to X+Y: B with 0.5 against C with 0.8 returns 300,
        /// which places C, the larger footprint, first.
        /// </summary>
        static int CompareByFootprint(ModelObject objB, ModelObject  objC)
        {
            if (objC.GroupID > 0) return 0;
            if (objB.GroupID > 0) return 0;
            return (int)(((objC.Size.X + objC.Size.Y) - (objB.Size.X + objB.Size.Y)) * 1000f);
        }

        /// <summary>
        /// Menu - Modling - Move
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetMoveModeClick(object sender, RoutedEventArgs e)
        {
            // Each mode handler unchecks both toggles, clears CurrentFileState, sets the InfoBar
            // mode, redraws and shows the matching SwitchPanel page. Move and both rotation modes
            // enable DesignDupli and DesignBent, while size, cut and round disable them.
            ToggleButtonOne.IsChecked = false;
            ToggleButtonTwo.IsChecked = false;
            CurrentFileState = "";
            InfoBar.Mode = ModelingMode.eModelingMove;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            SwitchPanel.SelectedIndex = 0;
            DesignDupli.IsEnabled = true;
            DesignBent.IsEnabled = true;
        }

        /// <summary>
        /// Menu - Modling - Rotation (fixed)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetRotateFixModeClick(object sender, RoutedEventArgs e)
        {
            ToggleButtonOne.IsChecked = false;
            ToggleButtonTwo.IsChecked = false;
            CurrentFileState = "";
            InfoBar.Mode = ModelingMode.eModelingRotFix;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            // The fixed and free rotation modes share panel page 1.
            SwitchPanel.SelectedIndex = 1;
            DesignDupli.IsEnabled = true;
            DesignBent.IsEnabled = true;
        }

        /// <summary>
        /// Menu - Modling - Rotation (free)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetRotateFreeModeClick(object sender, RoutedEventArgs e)
        {
            ToggleButtonOne.IsChecked = false;
            ToggleButtonTwo.IsChecked = false;
            CurrentFileState = "";
            InfoBar.Mode = ModelingMode.eModelingRotFree;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            SwitchPanel.SelectedIndex = 1;
            DesignDupli.IsEnabled = true;
            DesignBent.IsEnabled = true;
        }

        /// <summary>
        ///  Menu - Modling - Size
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetSizeModeClick(object sender, RoutedEventArgs e)
        {
            ToggleButtonOne.IsChecked = false;
            ToggleButtonTwo.IsChecked = false;
            CurrentFileState = "";
            InfoBar.Mode = ModelingMode.eModelingSize;
            // With exactly one protractor selected, its current angle is loaded into the InfoBar
            // before size editing starts.
            if (SelectedObjects.Count == 1)
            {
                if (SelectedObjects[0].ModelType == ModelType.eModelTypeProtractor)
                {
                    _2xProtractor pr = SelectedObjects[0] as _2xProtractor;
                    InfoBar.Angle = pr.Angle;
                }
            }
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            SwitchPanel.SelectedIndex = 2;
            DesignDupli.IsEnabled = false;
            DesignBent.IsEnabled = false;
        }

        /// <summary>
        /// Menu - Modling - Cut
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetCutModeClick(object sender, RoutedEventArgs e)
        {
            ToggleButtonOne.IsChecked = false;
            ToggleButtonTwo.IsChecked = false;
            CurrentFileState = "";
            InfoBar.Mode = ModelingMode.eModelingCut;
            // Hands the current CutMode to the InfoBar along with the mode switch.
            InfoBar.Type(CutMode);
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            SwitchPanel.SelectedIndex = 3;
            DesignDupli.IsEnabled = false;
            DesignBent.IsEnabled = false;
        }

        /// <summary>
        /// Menu - Modling - Round
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetRoundModeClick(object sender, RoutedEventArgs e)
        {
            ToggleButtonOne.IsChecked = false;
            ToggleButtonTwo.IsChecked = false;
            CurrentFileState = "";
            InfoBar.Mode = ModelingMode.eModelingRound;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            SwitchPanel.SelectedIndex = 4;
            DesignDupli.IsEnabled = false;
            DesignBent.IsEnabled = false;
        }

        /// <summary>
        /// Menu - UI - ViewMode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RedrawSceneClick(object sender, RoutedEventArgs e)
        {
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        /// <summary>
        /// Menu - UI - SelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckSelectionCount(object sender, RoutedEventArgs e)
        {
            if(SelectedObjects != null)
            {
                if (SelectedObjects.Count > 0)
                {
                }
            }
        }

        /// <summary>
        /// Menu - UI - View preset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetViewPresetClick(object sender, RoutedEventArgs e)
        {
            // Only senders whose runtime type is exactly Fluent.Button are handled; their Tag is
            // compared against each preset's tag in turn.
            if (sender.GetType() == typeof(Fluent.Button))
            {
                string tag = (string)((Fluent.Button)sender).Tag;
                if (tag == Manipulation.EmbeddedStrings.ViewTagFront())
                {
                    SetViewMode(ViewMode.eViewFront);
                }
                if (tag == Manipulation.EmbeddedStrings.ViewTagLeft())
                {
                    SetViewMode(ViewMode.eViewLeft);
                }
                if (tag == Manipulation.EmbeddedStrings.ViewTagTop())
                {
                    SetViewMode(ViewMode.eViewTop);
                }
                if (tag == Manipulation.EmbeddedStrings.ViewTagBack())
                {
                    SetViewMode(ViewMode.eViewBack);
                }
                if (tag == Manipulation.EmbeddedStrings.ViewTagRight())
                {
                    SetViewMode(ViewMode.eViewRight);
                }
                if (tag == Manipulation.EmbeddedStrings.ViewTagBottom())
                {
                    SetViewMode(ViewMode.eViewBottom);
                }
                // The four plan-view buttons are enabled only for the top and bottom views; any
                // other tag, including one that matches no preset, disables them.
                if (tag == Manipulation.EmbeddedStrings.ViewTagTop() || tag == Manipulation.EmbeddedStrings.ViewTagBottom())
                {
                    PlanViewButtonA.IsEnabled = true;
                    PlanViewButtonB.IsEnabled = true;
                    PlanViewButtonC.IsEnabled = true;
                    PlanViewButtonD.IsEnabled = true;
                    return;
                }
                PlanViewButtonA.IsEnabled = false;
                PlanViewButtonB.IsEnabled = false;
                PlanViewButtonC.IsEnabled = false;
                PlanViewButtonD.IsEnabled = false;
            }
        }

        /// <summary>
        /// Plays the jump sound, sets the requested view mode on the scene camera and redraws the
        /// scene with it.
        /// </summary>
        void SetViewMode(ViewMode mode)
        {
            SceneCamera newCam = new SceneCamera(SceneCamera);
            SoundPlayer2.Play(SoundType.SoundTypeJump);

            newCam.viewMode = mode;

            newCam.Position();

            SceneCamera.viewMode = mode;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
        }

        #region File Handling

        /// <summary>
        /// MenuFile - New
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewDocumentClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Leaves the scene untouched if the user declines to discard unsaved changes.
            if (ConfirmDiscardChanges() == false)
            {
                return;
            }
            CurrentFileName = "";
            SceneObjects.Clear();
            SelectedObjects.Clear();
            // Removes the temp model file; File.Delete does not throw when the file is absent.
            File.Delete(m_strNowModelFilename);
            InitializeDefaultLayer();
            CutControlArray.Clear();
            SceneCamera = null;
            SceneCamera = new SceneCamera();
            FirstComboBox.SelectedIndex = 0;
            SecondComboBox.SelectedIndex = 0;
            RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
            UpdateWindowTitle(CurrentFileName);
            // History is cleared and the empty scene is pushed as its first state, with the zoom
            // scale reset to 1.
            RecentItems.Clear();
            nowScale = 1;
            PushHistoryState(true);
            SetViewButtonsState(true);
        }

        /// <summary>
        /// MenuFile - Open
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenDocumentClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // When AddMenu is checked the chosen file is merged into the current scene, so no
            // discard confirmation is asked.
            if (AddMenu.IsChecked == false && ConfirmDiscardChanges() == false)
            {
                return;
            }
            var openFileDialog = new FormsOpenFileDialog();
            string path = "";
            // The dialog opens in the current file's folder. With no current file it opens in a
            // per-executable work folder under the user's documents, which is created if it does
            // not exist.
            if (CurrentFileName != "")
            {
                path = Path.GetDirectoryName(CurrentFileName);
            }
            if(path == "")
            {
                string processname = Path.GetFileNameWithoutExtension(FormsApplication.ExecutablePath);
                path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Properties.Resources.User_WORK_PATH + processname + Properties.Resources.User_WORK_SUB_PATH;
                if (Directory.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }
            }
            openFileDialog.InitialDirectory = path;
            openFileDialog.Filter = Properties.Resources.mainmsgFilterDataFile;
            openFileDialog.ShowDialog();

            // An empty FileName means the dialog was cancelled, and nothing changes.
            if (openFileDialog.FileName != "")
            {
                // The previous selection is dropped in both the replace and the merge path.
                foreach (ModelObject obj in SelectedObjects)
                {
                    obj.Selected = false;
                }
                SelectedObjects.Clear();
                if (AddMenu.IsChecked == false)
                {
                    // ColorBrushIndex is reset to -1 and the temp model file removed before the
                    // scene is replaced.
                    ColorBrushIndex = -1;
                    File.Delete(m_strNowModelFilename);

                    // On failure LoadFile has already emptied the scene and reset the camera and
                    // layers, so the window shows an untitled empty document.
                    if (LoadFile(openFileDialog.FileName, ref SceneObjects, ref SceneCamera, false, false, false))
                    {
                        ApplyLoadedFile(openFileDialog.FileName, SceneObjects);
                        CurrentFileName = openFileDialog.FileName;
                    }
                    else
                    {
                        CurrentFileName = "";
                    }
                    UpdateWindowTitle(CurrentFileName);
                    RecentItems.Clear();
                    PushHistoryState(true);
                    SetViewButtonsState(true);
                }
                else
                {
                    List<ModelObject> addListObject = new List<ModelObject>();

                    // Merge path: the scene is first written to and reloaded from the temp backup to
                    // take a snapshot of the existing objects, then the chosen file is appended.
                    // Whatever is not in the snapshot is newly added and becomes the selection.
                    SaveAutoBackup(m_strNowModelFilename);
                    // If this reload fails the snapshot stays empty and LoadFile has cleared the
                    // scene, so every object present after the merge ends up selected.
                    if (LoadFile(m_strNowModelFilename, ref SceneObjects, ref SceneCamera, false, false, false))
                    {
                        addListObject = new List<ModelObject>(SceneObjects);
                    }
                    // add is true here, so the file's objects are appended after the snapshot with
                    // shifted layer, group and unique ids.
                    if (LoadFile(openFileDialog.FileName, ref SceneObjects, ref SceneCamera, true, false, false))
                    {
                        foreach (ModelObject obj in SceneObjects)
                        {
                            obj.Selected = true;
                            SelectedObjects.Add(obj);
                        }
                        foreach (ModelObject obj in addListObject)
                        {
                            obj.Selected = false;
                            SelectedObjects.Remove(obj);
                        }

                        ApplyLoadedFile(openFileDialog.FileName, SelectedObjects);
                        SetViewButtonsState(false);
                        InfoBar.Mode = ModelingMode.eModelingMove;
                        PushHistoryState(false);
                    }
                }

                RenderScene(RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);

                // The file is recorded in the app's history whether or not it loaded.
                AppSettings.AddHistory(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// path file and import select
        /// </summary>
        private bool LoadFile(string path, ref List<ModelObject> listObj, ref SceneCamera cam, bool add, bool no_write_SNIH, bool backup)
        {
            // A missing file in replace mode leaves an empty scene with a new camera and the
            // default layer; in merge mode the scene is left as it is. Both cases return false.
            if (File.Exists(path) == false)
            {
                if (!add)
                {
                    listObj.Clear();
                    cam = new SceneCamera();
                    InitializeDefaultLayer();
                }
                MenuFileRecentChange = false;
                return false;
            }
            MenuFileRecentChange = false;

            FileStorage file = new FileStorage();
            XmlSerializer serializer = new XmlSerializer(typeof(FileStorage));
            // The file is read as UTF-8 into a FileStorage through XmlSerializer; any exception
            // during deserialization is reported to the user and turns into a false return.
            StreamReader sr = new StreamReader(path, new UTF8Encoding(false));
            
            try
            {
                file = (FileStorage)serializer.Deserialize(sr);
            }
            catch
            {
                string message = "";
                // A failure on the temp model file is reported as a failed backup recovery instead
                // of a load error naming the path.
                if (path != m_strNowModelFilename)
                {
                    message = string.Format(Properties.Resources.mainExmsgFileLoadProb, path);
                }
                else
                {
                    message = Properties.Resources.mainmsgFileBackupRecoverFailed;
                }
                System.Windows.MessageBox.Show(message, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Exclamation);

                sr.Close();
                if (!add)
                {
                    listObj.Clear();
                    cam = new SceneCamera();
                    InitializeDefaultLayer();
                }
                return false;
            }
            sr.Close();

            int addLayer = 0;
            int addGroup = 0;
            // Replace mode calls FinalizeGL on each current object, drops them all and empties the
            // layer list. Merge mode sets addLayer one above the highest layer id and addGroup to
            // the highest group id in use, so merged ids land past them. Example: layers 0 and 1
            // and groups up to 3 give addLayer 2 and addGroup 3, so a file's layer 0 becomes 2 and
            // its group 1 becomes 4.
            if (!add)
            {
                foreach (ModelObject obj in listObj)
                {
                    obj.FinalizeGL();
                }
                listObj.Clear();
                LayerListBox.Items.Clear();
            }
            else
            {
                foreach (UIElement item in LayerListBox.Items)
                {
                    LayerListItem li = item as LayerListItem;
                    if (li != null)
                    {
                        if (li.LayerID >= addLayer)
                        {
                            addLayer = li.LayerID + 1;
                        }
                    }
                }
                foreach (ModelObject obj in SceneObjects)
                {
                    if (obj.GroupID > addGroup)
                    {
                        addGroup = obj.GroupID;
                    }
                }
            }
            foreach (_2xLayerInfoItem item in file.listLayer)
            {
                LayerListItem li = new LayerListItem();
                item.GetInfo(li);
                // Each layer item gets the window's handlers for checks, locks, naming, clicks and
                // colors, and its id is shifted by addLayer, which is 0 in replace mode.
                li.CheckedChanged  += new EventHandler<EventArgs>(OnLayerCheckedChanged);
                li.LockedChanged += new EventHandler<EventArgs>(OnLayerLockedChanged);
                li.ViewClick += new EventHandler<EventArgs>(OnLayerViewClicked);
                li.NameChanging += new EventHandler<EventLayerTextArgs>(ValidateLayerName);
                li.NameChanged += new EventHandler<EventArgs>(OnLayerNameChanged);
                li.LayerClick += new EventHandler<MouseButtonEventArgs>(OnLayerItemEvent);
                li.LayerID += addLayer;
                li.ColorSelectionChanged += new EventHandler<SelectionChangedEventArgs>(OnLineColorGallerySelectionChanged);
                li.ColorGallaryClick += new EventHandler<RoutedEventArgs>(OnLayerFolderColorClick);
                li.DropDownOpened += new EventHandler<EventArgs>(OnLayerItemEvent);
                
                // Layers with a real print frame camera are sized to the current paper,
                // orientation and page layout.
                if (li.Camera != null)
                {
                    if (li.Camera.RealPrintFrameMode)
                    {
                        li.Camera.SetRealSize(paperSize, OrientationComboBox.SelectedIndex, PageLayoutComboBox.SelectedIndex);
                    }
                }
                if (li.LayerColor == null)
                {
                    li.LayerColor = NextColorBrush();
                }

                // Merged layers come in visible and unlocked with no camera, and are renamed until
                // their name differs from every layer already in the list.
                if (add)
                {
                    li.Camera = null;
                    li.IsLayerVisible = true;
                    li.IsLocked = false;
                    int n = 1;
                    string prefix = li.LayerText;
                    // A name ending in the header, a number and the trailer, with the trailer as
                    // its last character, is split into a prefix and n. Otherwise n is 1 and the
                    // whole name is the prefix. Example: a name already suffixed with 2 gives n =
                    // 2, and a clash turns it into 3.
                    int begin = prefix.LastIndexOf(Properties.Resources.mainfileSuffxHeader);
                    int end = 0;
                    if (begin >= 0)
                    {
                        end = prefix.LastIndexOf(Properties.Resources.mainfileSuffxTrailer);
                        if (end == prefix.Length - 1)
                        {
                            if (int.TryParse(prefix.Substring(begin + 1, end - begin - 1), out n))
                            {
                                prefix = prefix.Substring(0, begin);
                            }
                            else
                            {
                                n = 1;
                            }
                        }
                    }
                    bool findname;
                    // Each clash raises n, rebuilds the name and restarts the scan, since the new
                    // name may clash with a layer checked earlier. Example: incoming A, with A and
                    // A suffixed 2 already present, becomes A suffixed 2 and then A suffixed 3.
                    do
                    {
                        findname = true;
                        foreach (UIElement item2 in LayerListBox.Items)
                        {
                            LayerListItem li2 = item2 as LayerListItem;
                            if (li2 != null)
                            {
                                if (li2.LayerText == li.LayerText)
                                {
                                    n++;
                                    li.LayerText = prefix + Properties.Resources.mainfileSuffxHeader + n.ToString() + Properties.Resources.mainfileSuffxTrailer;
                                    findname = false;
                                    break;
                                }
                            }
                        }
                    }
                    while (findname == false);

                    file.camera.ViewingMode = SceneCamera.ViewingMode;
                    file.camera.dist = SceneCamera.dist;
                    file.camera.fov = SceneCamera.fov;

                }
                LayerListBox.Items.Add(li);

            }

            // The first layer is selected. LayerSend and LayerDel are enabled only with at least
            // two layers, and LayerAdd is disabled in both cases.
            LayerListBox.SelectedIndex = 0;
            LayerListBox.ScrollIntoView(LayerListBox.SelectedItem);
            if (LayerListBox.Items.Count < 2)
            {
                LayerSend.IsEnabled = false;
                LayerAdd.IsEnabled = false;
                LayerDel.IsEnabled = false;

            }
            else
            {
                LayerSend.IsEnabled = true;
                LayerAdd.IsEnabled = false;
                LayerDel.IsEnabled = true;
            }

            // The real-size commands are enabled when any layer in the list has a camera; merged
            // layers had theirs cleared above.
            bool realframe = false;
            foreach (UIElement item in LayerListBox.Items)
            {
                LayerListItem li = item as LayerListItem;
                if (li != null)
                {
                    if (li.Camera != null)
                    {
                        realframe = true;
                        break;
                    }
                }
            }
            ChangeRealSize.IsEnabled = realframe;
            ChangeRealDivCanvas.IsEnabled = realframe;
            ChangeRealMoveSheet.IsEnabled = realframe;
            ChangeRealFixCamera.IsEnabled = realframe;

            InitializeLayerColorMode();

            List<CutListParts> listCalParts = file.listCutListParts;
            // Cleared on each load, so ReplaceCutId only tracks parts renamed during this call.
            renamedCutParts.Clear();

            // Each stored object is moved onto the new layer and group numbering and rebuilt by
            // type. An object whose mesh, boolean data or image cannot be found is skipped and
            // never added to the scene.
            foreach (ModelObject member in file.listObject)
            {
                member.Layer += addLayer;
                if (member.GroupID > 0)
                {
                    member.GroupID += addGroup;
                }

                if (member.ModelType == ModelType.eModelTypeDiyMaterial)
                {
                    (member as _2xDiyMaterial).SetWeightPrice();
                }
                else if (member.ModelType == ModelType.eModelTypePolygon)
                {
                    PolygonModel poly = member as PolygonModel;
                    // A polygon's mesh is regenerated from its model name; a negative id means
                    // none was made, and the object is dropped.
                    poly.ListPolygon = MeshManager.GenerateModel(poly.ModelName);
                    if (poly.ListPolygon < 0) continue;
                    MeshInfoItem meshninfo = MeshManager.GetItem(poly.ListPolygon);
                    poly.DivEdge = meshninfo.MeshDiv;
                    poly.ListLine = meshninfo.EdgeListID;
                }
                else if (member.ModelType == ModelType.eModelTypeBoolean)
                {
                    BooleanObject bolobj = member as BooleanObject;
                    bool finBool = false;
                    // A boolean object gets its face and vertex data from the stored entry with
                    // the same MeshInfoID before its display list is built.
                    if (file.listBooleanMeshInfo.Count > 0)
                    {
                        foreach (_2xBooleanMeshInfo obj in file.listBooleanMeshInfo)
                        {
                            if (obj.MeshInfoID == bolobj.MeshInfoID)
                            {
                                bolobj.MeshFaceInfo = obj.MeshFaceInfo;
                                bolobj.MeshVertexStr = obj.MeshVertexStr;
                                finBool = true;
                                break;
                            }
                        }
                    }
                    if (!finBool)
                    {
                        continue;
                    }
                    bolobj.CreateBooleanDisplayList();
                    bolobj.SetSurfaceArea_AABB(true, true);
                }
                else if (member.ModelType == ModelType.eModelTypeDimension)
                {
                    // Dimension, protractor, comment and screw objects get the window's device
                    // context and have their text reset.
                    member.SetHDC(m_nhDC);
                    member.ResetText();

                }
                else if (member.ModelType == ModelType.eModelTypeProtractor)
                {
                    member.SetHDC(m_nhDC);
                    member.ResetText();
                }
                else if (member.ModelType == ModelType.eModelTypeComment)
                {
                    member.SetHDC(m_nhDC);
                    member.ResetText();
                }
                else if (member.ModelType == ModelType.eModelTypeScrew)
                {
                    member.SetHDC(m_nhDC);
                    member.ResetText();
                }
                else if (member.ModelType == ModelType.eModelTypePicture)
                {
                    // A picture takes its image from the stored entry with the same ImageBase64ID.
                    bool findpic = false;
                    if (file.listPictureImageInfo.Count > 0)
                    {
                        Picture pic = member as Picture;
                        foreach (_2xPictureImageInfo obj in file.listPictureImageInfo)
                        {
                            if (obj.ImageBase64ID == pic.ImageBase64ID)
                            {
                                pic.ImageBase64 = obj.ImageBase64;
                                findpic = true;
                                break;
                            }
                        }
                    }

                    if (!findpic)
                    {
                        continue;
                    }
                    member.SetHDC(m_nhDC);
                    member.ResetText();

                }
                // Every kept object gets its bounding box and surface area recomputed.
                member.SetOBB();
                member.SetSurfaceArea_AABB(true, true);

                // Change ID
                if(member.UniqueID == 0 || add)
                {
                    // Objects without an id, and every merged object, get a fresh one. On a merge,
                    // the cut-list part carrying the old id is moved to the new one.
                    int newid = NextUniqueId();
                    int oldid = member.UniqueID;
                    if(add) ReplaceCutId(listCalParts, oldid, newid);

                    member.UniqueID = newid;
                }

                // An unset style becomes edge-only for dummies and normal for all other objects.
                if(member.Style == ModelDrawStyle.eStyleNone)
                {
                    if (member.Dummy)
                        member.Style = ModelDrawStyle.eStyleEdge;
                    else
                        member.Style = ModelDrawStyle.eStyleNormal;
                }

                // Unless backup is set, hidden flags stored in the file are cleared.
                if (backup == false)
                {
                    member.Hide = false;
                }
                
                listObj.Add(member);
            }
            if (!add)
            {
                RemoveHistoryItems(listObj);
            }
            // Cut lists are loaded after the loop, so they carry the part ids already remapped by
            // ReplaceCutId.
            CutControlArray.Load(file, add);
            CutControlArray.RefreshAggregateList(SceneObjects);
            RefreshLayerTextColors();
            if (!add)
            {
                // Replace mode also takes the camera and display settings from the file: view
                // mode, text size, perspective and draw mode. An unknown perspective falls back to
                // weak and an unknown draw mode to face and edge.
                cam = file.camera;
                RestoreViewMode(ref cam, no_write_SNIH);
                switch (file.ObjectTextSize)
                {
                    case TextSize.e_TextSizeLarge:
                        tglBtn_view_textsize_l.IsChecked = true;
                        break;
                    case TextSize.e_TextSizeMedium:
                        tglBtn_view_textsize_m.IsChecked = true;
                        break;
                    case TextSize.e_TextSizeSmall:
                        tglBtn_view_textsize_s.IsChecked = true;
                        break;
                }
                switch (file.Perspective)
                {
                    case PersMode.e_PersWeak:
                        SecondComboBox.SelectedIndex = 0;
                        break;
                    case PersMode.e_PersMedium:
                        SecondComboBox.SelectedIndex = 1;
                        break;
                    case PersMode.e_PersStrong:
                        SecondComboBox.SelectedIndex = 2;
                        break;
                    default:
                        file.Perspective = PersMode.e_PersWeak;
                        SecondComboBox.SelectedIndex = 0;
                        break;
                }

                switch (cam.SceneDrawMode)
                {
                    case ModelDrawMode.eDrawEdgeOnly:
                        DrawModeLine.IsChecked = true;
                        break;
                    case ModelDrawMode.eDrawFaceOnly:
                        DrawModeFace.IsChecked = true;
                        break;
                    case ModelDrawMode.eDrawFaceAndEdge:
                        DrawModeFaceLine.IsChecked = true;
                        break;
                    case ModelDrawMode.eDrawFaceAndEdgeAll:
                        DrawModeFaceLineAll.IsChecked = true;
                        break;
                    default:
                        cam.SceneDrawMode = ModelDrawMode.eDrawFaceAndEdge;
                        DrawModeFaceLine.IsChecked = true;
                        break;
                }
                string colorEn = Properties.Resources.Color_on;
                string colorOff = Properties.Resources.Color_off;
                string TtlC_on = Properties.Resources.mainsPnlFldrTtipTtlColorOnObject;
                string TxtC_on = Properties.Resources.mainsPnlFldrTtipTxtColorOnObject;
                string TtlC_off = Properties.Resources.mainsPnlFldrTtipTtlColorOffObject;
                string TxtC_off = Properties.Resources.mainsPnlFldrTtipTxtColorOffObject;
                ScreenTip st = LayerColorButton.ToolTip as ScreenTip;
                // The button icon shows the current layer color state, while its tooltip offers
                // the opposite action.
                if (cam.LayerColorMode)
                {
                    LayerColorButton.Icon = colorEn;
                    st.Title = TtlC_off;
                    st.Text = TxtC_off;
                    SceneCamera.LayerColorMode = true;
                }
                else
                {
                    LayerColorButton.Icon = colorOff;
                    st.Title = TtlC_on;
                    st.Text = TxtC_on;
                    SceneCamera.LayerColorMode = false;
                }
            }
            InitializeLayerColorMode();

            return true;
        }


        /// <summary>
        /// Parts of the loaded cut lists already given a new id by this load.
        /// </summary>
        private readonly HashSet<CutParts> renamedCutParts = new HashSet<CutParts>();

        /// <summary>
        /// Renames only the first matching part across all cut lists that this load has not
        /// renamed yet, then returns, so each old id is mapped to its new one once.
        /// </summary>
        void ReplaceCutId(List<CutListParts> listItem, int oldID, int newID)
        {
            // Example: a merged object with old id 5 gets 12, then one with old id 12 gets 13. The
            // part already moved to 12 is in renamedCutParts, so only a part that came in with id
            // 12 becomes 13. When several parts share an old id, each call renames the next one
            // not yet renamed.
            foreach (CutListParts item2 in listItem)
            {
                // Only lists that are CutListPartsBase have their parts searched.
                if (item2 as CutListPartsBase != null)
                {
                    CutListPartsBase obj = (CutListPartsBase)item2;
                    foreach (CutParts part in obj.m_PartsList)
                    {
                        // HashSet.Add returns false for a part renamed earlier in this load, so
                        // such a part is passed over.
                        if(part.CutID == oldID && renamedCutParts.Add(part))
                        {
                            part.CutID = newID;
                            return;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
