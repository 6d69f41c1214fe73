using System.Collections.Generic;
using OpenTK;

namespace telvoVia
{
    /// <summary>
    /// What follows the selection besides the property panel: the handles (InfoBar) and the maker
    /// logo.
    /// </summary>
    public partial class MainWindow
    {
        // The handles' axes: the world's, or with one part selected that part's own.
        private bool isWorldAxes = true;

        /// <summary>
        /// The selection is shown: with refreshPanel the property panel is rebuilt, and the handles
        /// get the size, rotation, type and box of the one selected part, or for several the box
        /// around them, unturned; the maker logo shows the one part's maker. The handles take the
        /// values in their present mode, so the render calls this again before drawing them.
        /// </summary>
        private void SetViewListObject(bool refreshPanel)
        {
            if (refreshPanel)
            {
                RefreshSelectionPanel();
            }
            // Hiding (which disables the button) is possible again once parts are selected.
            tsbHideSelected.IsEnabled = SelectedObjects.Count > 0;
            if (SelectedObjects.Count == 0)
            {
                iconDOF.UnSetMakerInfo();
                return;
            }
            ModelObject part = SelectedObjects[0];
            InfoBar.ModelType = part.ModelType;
            // A comment's handles run from its location to its arrow point; the corner handles
            // show the part's own corner sizes and shapes, but a cylinder or round board keeps
            // each pair's shape (corners 0 and 1, 2 and 3) in its first corner.
            CommentModel comment = part as CommentModel;
            if (comment != null)
            {
                InfoBar.Location2nd = comment.ArrowPoint;
            }
            bool pairedCorners = part.ModelType == ModelType.eModelTypeCylinder || part.ModelType == ModelType.eModelTypeRoundBoard;
            for (int i = 0; i < 4; i++)
            {
                InfoBar.SetRound(i, part.GetRoundSize(i));
                InfoBar.SetRoundType(i, part.RoundModes[pairedCorners ? i / 2 * 2 : i]);
            }
            InfoBar.IsWorldCrd = isWorldAxes;
            InfoBar.ManipulatorQuate = (isWorldAxes || SelectedObjects.Count != 1) ? Quaternion.Identity : part.Quaternion;
            if (SelectedObjects.Count == 1)
            {
                // An empty box list draws the box of ModelSize, turned with the part.
                InfoBar.ModelSize = part.Size;
                InfoBar.ModelQuate = part.Quaternion;
                InfoBar.ModelAABB(null);
                _2xDiyMaterial material = part as _2xDiyMaterial;
                iconDOF.SetMakerInfo(part.MakerName, material != null ? material.MaterialInfo.URL : "");
                return;
            }

            foreach (ModelObject o in SelectedObjects)
            {
                o.SetSurfaceArea_AABB(false, true);
            }
            Vector3 boxCenter = new Vector3();
            Vector3 size = GetAabbBounds(ref boxCenter);
            // GetAabbBounds counts no annotation; with none counted its size is negative.
            if (size.X < 0f)
            {
                size = new Vector3();
                boxCenter = GetSelectionCenter(false);
            }
            InfoBar.ModelSize = size;
            InfoBar.ModelQuate = Quaternion.Identity;
            // The corners as upper and lower pairs around the box, counted from the handles'
            // place, the selection centre.
            Vector3 offset = boxCenter - GetSelectionCenter(false);
            Vector3 half = size / 2f;
            List<Vector3> corners = new List<Vector3>();
            float[] ringX = { half.X, -half.X, -half.X, half.X };
            float[] ringZ = { half.Z, half.Z, -half.Z, -half.Z };
            for (int i = 0; i < 4; i++)
            {
                corners.Add(offset + new Vector3(ringX[i], half.Y, ringZ[i]));
                corners.Add(offset + new Vector3(ringX[i], -half.Y, ringZ[i]));
            }
            InfoBar.ModelAABB(corners);
            iconDOF.UnSetMakerInfo();
        }

        /// <summary>
        /// A mode button stays checked only while its mode is on, so that checking it again (a
        /// click, its key or the radial menu) enters the mode after another path (dimensions, area
        /// select, loading) changed it. The render calls it.
        /// </summary>
        private void UncheckLeftModeButton()
        {
            System.Windows.Controls.Primitives.ToggleButton[] buttons = { ToggleButtonModelMove, MODADJ_ROTAT, ModeToggleButton8, MODADJ_SIZE, MODADJ_CUT, MODADJ_ROUND };
            ModelingMode[] modes = { ModelingMode.eModelingMove, ModelingMode.eModelingRotFix, ModelingMode.eModelingRotFree, ModelingMode.eModelingSize, ModelingMode.eModelingCut, ModelingMode.eModelingRound };
            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i].IsChecked == true && InfoBar.Mode != modes[i])
                {
                    buttons[i].IsChecked = false;
                }
            }
        }

        /// <summary>
        /// The selection can be moved with the handles: they and the panel follow it, and with
        /// movable its box is shown.
        /// </summary>
        private void SetMovable(bool movable)
        {
            InfoBar.IsVisible_AABB = movable;
            SetViewListObject(true);
        }

        /// <summary>
        /// Puts the handles' axes on the world's (world) or on the one selected part's, and shows
        /// the selection with them.
        /// </summary>
        private void ClipCoordinateAxes(bool world)
        {
            isWorldAxes = world;
            SetViewListObject(true);
        }

        /// <summary>
        /// After an edit that undo is to restore: the selection's panel and handles follow the
        /// scene, and with edited the document is marked changed. The caller records the undo
        /// step (PushHistoryState).
        /// </summary>
        private void TreatUndo(bool edited)
        {
            SetViewListObject(true);
            if (edited)
            {
                OnSceneEdited();
            }
        }
    }
}
