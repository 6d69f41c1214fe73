/*
 * Handles the main window's tool and view inputs and runs boolean operations on the selected
 * solids. Wheel handlers parse a numeric text box, step it, write it back and pass it to an apply
 * method; checkbox and combo handlers store display settings or the camera state and then call
 * RenderScene. ApplyOperationMode works on a copy of the camera, switches tabs, panels and view
 * presets for draw, walkthrough or real-print mode, then writes the copy back.
 * OnBooleanOperationClick turns the selection into Net3dBool solids through BuildSolidForObject,
 * combines them with ComputeBooleanSolid and adds the result as a new selected BooleanObject.
 * Handlers that change models push a history state, and the layer list handlers share drag state
 * across mouse down, move and up.
 */
using Manipulation;
using OpenTK;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;
namespace telvoVia
{
	public partial class MainWindow : Fluent.RibbonWindow, IComponentConnector, IStyleConnector
	{
		/// <summary>
		/// Steps the box by 0.5 per notch, up or down by wheel direction (text "2.0" becomes "2.5"
		/// on a forward notch), then applies it through ApplyOffset. With no selection, zero delta
		/// or text that does not parse, nothing changes and e.Handled stays false, so the event
		/// keeps routing.
		/// </summary>
		private void OnValueBoxCoarseWheel (object sender, MouseWheelEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (this.SelectedObjects.Count == 0)
			{
				return;
			}
			if (e.Delta != 0)
			{
				if (textBox != null)
				{
					float num = 0f;
					if (GeometryMath.GetText2Float(textBox.Text, ref num))
					{
						if (0 < e.Delta)
						{
							num += 0.5f;
						}
						else
						{
							num -= 0.5f;
						}
						if (e.Delta != 0)
						{
							// The total grows by the new box value, not by the step: two forward
							// notches from 2.0 add 2.5 and then 3.0. ClearBalloonInfo sets the
							// total to 999999 and ResetBalloonValues turns that back to 0, so a
							// new run starts from zero.
							this.mWheelTotal += num;
							this.InfoBar.Infomation = string.Format(EmbeddedStrings.ValueFormat(), this.mWheelTotal);
							// Empty type with rate 100 turns the balloon overlay on;
							// ResetBalloonValues and ClearBalloonInfo set it back to none and 0.
							this.BalloonOverlay.DrawType = BalloonType.typeEmpty;
							this.BalloonOverlay.DrawRate = 100;
							textBox.Text = string.Format(EmbeddedStrings.ValueFormat(), num);
							// Marked handled before the value is applied, so the wheel does not
							// also scroll a parent control.
							e.Handled = true;
							this.ApplyOffset(false, textBox);
						}
					}
				}
			}
		}

		/// <summary>
		/// Fine step of 0.1 per notch for the cut angle, applied through ApplyCutAngle. Unlike the
		/// coarse handler it leaves the info bar, balloon and wheel total untouched.
		/// </summary>
		private void OnValueBoxFineWheel (object sender, MouseWheelEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (this.SelectedObjects.Count == 0)
			{
				return;
			}
			if (textBox != null)
			{
				float num = 0f;
				if (GeometryMath.GetText2Float(textBox.Text, ref num))
				{
					if (0 < e.Delta)
					{
						num += 0.1f;
					}
					else
					{
						num -= 0.1f;
					}
					// A zero delta has already gone through the minus branch above; this check
					// drops that result, so the box text is not rewritten.
					if (e.Delta != 0)
					{
						textBox.Text = string.Format(EmbeddedStrings.ValueFormat(), num);
						e.Handled = true;
						this.ApplyCutAngle(false, textBox);
					}
				}
			}
		}

		/// <summary>
		/// The box value is divided by 1000 before stepping, so one notch moves it by 0.0005
		/// internal units, which is 0.5 in box units. Example: "12" becomes 0.012, a forward notch
		/// gives 0.0125, and the box is refilled through f2mmStrFullmm before ApplyMillimetreValue
		/// reads it.
		/// </summary>
		private void OnMillimetreBoxWheel (object sender, MouseWheelEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (this.SelectedObjects.Count == 0)
			{
				return;
			}
			if (e.Delta != 0)
			{
				if (textBox != null)
				{
					float num = 0f;
					if (GeometryMath.GetText2Float(textBox.Text, ref num))
					{
						num /= 1000f;
						if (0 < e.Delta)
						{
							num += 0.0005f;
						}
						else
						{
							num -= 0.0005f;
						}
						if (e.Delta != 0)
						{
							// Clamped after stepping, so a backward notch from 0.0003 gives 0 and
							// the value never goes below zero.
							if (num < 0f)
							{
								num = 0f;
							}
							this.InfoBar.Infomation = GeometryMath.f2mmStrFull(num);
							this.BalloonOverlay.DrawType = BalloonType.typeEmpty;
							this.BalloonOverlay.DrawRate = 100;
							textBox.Text = GeometryMath.f2mmStrFullmm(num);
							e.Handled = true;
							this.ApplyMillimetreValue(false, textBox);
						}
					}
				}
			}
		}

		/// <summary>
		/// Steps an integer size index between -10 and 100 and maps it to FontSize = 60 + 5 *
		/// index. Index 0 gives 60, 100 gives 560 and -10 gives 10. Every selected Picture gets the
		/// new size and rebuilds its text. Other selected objects are skipped.
		/// </summary>
		private void OnFontSizeBoxWheel (object sender, MouseWheelEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (this.SelectedObjects.Count == 0)
			{
				return;
			}
			if (textBox != null)
			{
				int num;
				if (int.TryParse(textBox.Text, out num))
				{
					if (0 < e.Delta)
					{
						// At 100 a forward notch leaves the index as it is, but the text and every
						// picture are still rewritten.
						if (num < 100)
						{
							num++;
						}
					}
					else
					{
						if (num > -10)
						{
							num--;
						}
					}
					if (e.Delta != 0)
					{
						// Writes to the property-pane size box, whichever box raised the event.
						this.PropertyPanePictureSizedisp.Text = num.ToString(EmbeddedStrings.IntegerFormat());
						e.Handled = true;
						foreach (ModelObject of in this.SelectedObjects)
						{
							if (of.ModelType == ModelType.eModelTypePicture)
							{
								Picture of2 = (Picture)of;
								of2.FontSize = 60 + 5 * num;
								of2.ResetText();
							}
						}
						this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
					}
				}
			}
		}

		/// <summary>
		/// Selects the combo entry that matches the checked view button (one radio group, so one is
		/// checked at a time). Entries hidden for the current mode are never selected.
		/// </summary>
		private void SyncViewModeSelection (object sender, RoutedEventArgs e)
		{
			// Defaults to 0 when no button is checked. The later checks override earlier ones, so
			// the wide button wins if more than one reads as checked.
			int num = 0;
			if (this.NarrowViewButton.IsChecked == true)
			{
				num = 0;
			}
			if (this.StandardViewButton.IsChecked == true)
			{
				num = 1;
			}
			if (this.WideViewButton.IsChecked == true)
			{
				num = 2;
			}
			// ApplyOperationMode collapses the entries a mode does not allow; the cast assumes all
			// three items are ComboBoxItems.
			if (((ComboBoxItem)this.SecondComboBox.Items[num]).Visibility == Visibility.Visible)
			{
				this.SecondComboBox.SelectedIndex = num;
			}
		}

		private void HandleNoOpEvent (object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Hides the balloon. Only a total still holding 999999 (set by ClearBalloonInfo) is reset
		/// to 0; any other total is kept, so later notches keep adding to it. Neither the info bar
		/// nor the scene is redrawn here.
		/// </summary>
		private void ResetBalloonValues (object sender, EventArgs e)
		{
			if (this.mWheelTotal == 999999f)
			{
				this.mWheelTotal = 0f;
			}
			if (this.mOperationTotal == 999999f)
			{
				this.mOperationTotal = 0f;
			}
			this.BalloonOverlay.DrawType = BalloonType.typeNone;
			this.BalloonOverlay.DrawRate = 0;
		}

		/// <summary>
		/// Puts both totals back to 999999, blanks the info bar, hides the balloon and redraws so
		/// the overlay disappears from the screen.
		/// </summary>
		private void ClearBalloonInfo (object sender, EventArgs e)
		{
			this.mOperationTotal = 999999f;
			this.mWheelTotal = 999999f;
			this.InfoBar.Infomation = "";
			this.BalloonOverlay.DrawType = BalloonType.typeNone;
			this.BalloonOverlay.DrawRate = 0;
			this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
		}

		/// <summary>
		/// The file is not loaded here. On OK with a non-empty path it raises the pending flags and
		/// puts the path into the remote control's message text, leaving the load to code that
		/// reads them. Cancel or an empty path changes nothing. OpenOptionRequested is only ever
		/// set to true here, never cleared.
		/// </summary>
		private void OnOpenFileClick (object sender, RoutedEventArgs e)
		{
			base.Cursor = System.Windows.Input.Cursors.Wait;
			this.OpenListDialog = new OpenListWindow();
			base.Cursor = null;
			this.OpenListDialog.Owner = this;
			if (this.OpenListDialog.ShowDialog() == true)
			{
				if (this.OpenListDialog.OpenFilePath != "")
				{
					this.RemoteOpenPending = true;
					this.FileOpenRequested = true;
					this.m_RemoteCtrl.RemoteMessage.Text = this.OpenListDialog.OpenFilePath;
					if (this.OpenOptionCheckBox.IsChecked == true)
					{
						this.OpenOptionRequested = true;
					}
				}
			}
		}

		/// <summary>
		/// Index 0 sets the normal style and index 1 the edge style, but only on the solid model
		/// types listed. Other indexes change nothing. History is pushed only when some object
		/// actually changed, while the redraw happens whenever a selection list exists.
		/// </summary>
		private void OnDrawStyleChanged (object sender, SelectionChangedEventArgs e)
		{
			bool changed = false;
			if (this.SelectedObjects != null)
			{
				foreach (ModelObject of in this.SelectedObjects)
				{
					if (of.ModelType == ModelType.eModelTypeLumber || of.ModelType == ModelType.eModelTypePineBoard || of.ModelType == ModelType.eModelTypePlyWood || of.ModelType == ModelType.eModelTypeCylinder || of.ModelType == ModelType.eModelTypeRoundBoard || of.ModelType == ModelType.eModelTypeDiyMaterial || of.ModelType == ModelType.eModelTypePolygon || of.ModelType == ModelType.eModelTypeBoolean)
					{
						if (this.DrawStyleComboBox.SelectedIndex == 0 && of.Style != ModelDrawStyle.eStyleNormal)
						{
							of.Style = ModelDrawStyle.eStyleNormal;
							changed = true;
						}
						else
						{
							if (this.DrawStyleComboBox.SelectedIndex == 1 && of.Style != ModelDrawStyle.eStyleEdge)
							{
								of.Style = ModelDrawStyle.eStyleEdge;
								changed = true;
							}
						}
					}
				}
				if (changed)
				{
					this.PushHistoryState(false);
				}
				this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
			}
		}

		/// <summary>
		/// GroupCriteria marks the base object that OnBooleanOperationClick picks first.
		/// Dimensions, protractors, comments, screws and pictures are never marked.
		/// </summary>
		private void OnGroupCriteriaClicked (object sender, RoutedEventArgs e)
		{
			bool refreshNeeded = true;
			bool? isChecked = this.PropertyPaneGroupCriteria.IsChecked;
			// An indeterminate (null) state is forced to unchecked, so the loop below clears the
			// flag.
			if (!isChecked.HasValue)
			{
				this.PropertyPaneGroupCriteria.IsChecked = new bool?(false);
			}
			if (this.SelectedObjects != null)
			{
				foreach (ModelObject of in this.SelectedObjects)
				{
					if (of.ModelType != ModelType.eModelTypeDimension && of.ModelType != ModelType.eModelTypeProtractor && of.ModelType != ModelType.eModelTypeComment && of.ModelType != ModelType.eModelTypeScrew && of.ModelType != ModelType.eModelTypePicture)
					{
						// When checked, only objects whose Criteria is already true get the flag;
						// others keep their current value. When unchecked, the flag is cleared on
						// every eligible object.
						if (this.PropertyPaneGroupCriteria.IsChecked == true)
						{
							bool criteria = of.Criteria;
							if (criteria)
							{
								of.GroupCriteria = true;
								refreshNeeded = true;
							}
						}
						else
						{
							of.GroupCriteria = false;
							refreshNeeded = true;
						}
					}
				}
				if (refreshNeeded)
				{
					this.RefreshSelectionPanel();
					this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
					this.PushHistoryState(false);
				}
			}
		}

		private void OnShadowToggled (object sender, RoutedEventArgs e)
		{
			// The setting is stored in AppSettings before the redraw, so RenderScene picks up the
			// new shadow state. The floor and outline handlers below follow the same pattern.
			bool isChecked = this.ShadowCheckBox.IsChecked.Value;
			this.AppSettings.SceneShadowEnabled = isChecked;
			this.ShadowCheckBox.IsChecked = new bool?(isChecked);
			this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
		}

		private void OnFloorToggled (object sender, RoutedEventArgs e)
		{
			bool isChecked = this.FloorCheckBox.IsChecked.Value;
			this.AppSettings.SceneFloorEnabled = isChecked;
			this.FloorCheckBox.IsChecked = new bool?(isChecked);
			this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
		}

		private void OnOutlineToggled (object sender, RoutedEventArgs e)
		{
			bool isChecked = this.OutlineCheckBox.IsChecked.Value;
			this.AppSettings.SceneOutlineEnabled = isChecked;
			this.OutlineCheckBox.IsChecked = new bool?(isChecked);
			this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
		}

		private void OnLightFollowToggled (object sender, RoutedEventArgs e)
		{
			// Stores whether the light follows the camera, then redraws so the lighting matches.
			this.AppSettings.LightFollow = this.m_btnLightFollow.IsChecked.Value;
			this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
		}

		private void OnRedrawClicked (object sender, RoutedEventArgs e)
		{
			this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
		}

		private void OnHideBalloonToggled (object sender, RoutedEventArgs e)
		{
			// The balloon is hidden when the box is unchecked. No redraw is done.
			this.BalloonOverlay.IsHide = !this.BalloonCheckBox.IsChecked.Value;
		}

		private void OnEnabledToggled (object sender, RoutedEventArgs e)
		{
			// Turning the texture renderer on or off needs a redraw to show.
			this.TextureRenderer.IsEnabled = this.TextureCheckBox.IsChecked.Value;
			this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
		}

		private void OnMuteToggled (object sender, RoutedEventArgs e)
		{
			// Sound is muted when the box is unchecked.
			this.SoundPlayer2.IsMute = !this.SoundCheckBox.IsChecked.Value;
		}

		/// <summary>
		/// Maps the preset to a field of view and checks the matching view button: index 1 gives
		/// 40, 2 gives 65, and any other index, including -1, gives 20. SyncViewModeSelection maps
		/// the buttons back to these indexes.
		/// </summary>
		private void OnViewPresetChanged (object sender, SelectionChangedEventArgs e)
		{
			switch (this.SecondComboBox.SelectedIndex)
			{
			case 1:
				this.SceneCamera.fov = 40.0;
				this.StandardViewButton.IsChecked = new bool?(true);
				break;
			case 2:
				this.SceneCamera.fov = 65.0;
				this.WideViewButton.IsChecked = new bool?(true);
				break;
			default:
				this.SceneCamera.fov = 20.0;
				this.NarrowViewButton.IsChecked = new bool?(true);
				break;
			}
			this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
		}

		/// <summary>
		/// Maps combo index 0, 1 and 2 to draw, walkthrough and real-print mode. Any other index,
		/// such as -1, does nothing. The scene camera is passed by ref, so ApplyOperationMode
		/// replaces it.
		/// </summary>
		private void OnOperationModeChanged (object sender, SelectionChangedEventArgs e)
		{
			switch (this.FirstComboBox.SelectedIndex)
			{
			case 0:
				this.ApplyOperationMode(MainWindow.DrawingOperationMode.DrawMode, ref this.SceneCamera);
				break;
			case 1:
				this.ApplyOperationMode(MainWindow.DrawingOperationMode.WalkthroughMode, ref this.SceneCamera);
				break;
			case 2:
				this.ApplyOperationMode(MainWindow.DrawingOperationMode.RealPrintMode, ref this.SceneCamera);
				break;
			}
		}

		/// <summary>
		/// In walkthrough mode both flags stay false, so all three layer buttons are disabled.
		/// Otherwise move and remove need at least two layers (one layer disables both), and the
		/// active button follows IsLayerActive for the selected layer.
		/// </summary>
		private void UpdateLayerControls (MainWindow.DrawingOperationMode mode)
		{
			bool hasSeveralLayers = false;
			bool selectedLayerActive = false;
			if (mode != MainWindow.DrawingOperationMode.WalkthroughMode)
			{
				if (this.LayerListBox != null)
				{
					if (this.LayerListBox.Items.Count >= 2)
					{
						hasSeveralLayers = true;
					}
					if (this.LayerListBox.Items.Count > 0 && this.LayerListBox.SelectedItem != null)
					{
						LayerListItem lli = this.LayerListBox.SelectedItem as LayerListItem;
						selectedLayerActive = this.IsLayerActive(lli);
					}
				}
			}
			this.LayerMoveButton.IsEnabled = hasSeveralLayers;
			this.LayerRemoveButton.IsEnabled = hasSeveralLayers;
			this.LayerActiveButton.IsEnabled = selectedLayerActive;
		}

		private void UpdateFigureModeVisibility ()
		{
			// Only builds whose product major version is 2 change the panel; in other builds its
			// visibility is left as it is.
			if (FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductMajorPart == 2)
			{
				this.FigureModePanel.Visibility = ((!this.icons.IsFigureMode) ? Visibility.Collapsed : Visibility.Visible);
			}
		}

		/// <summary>
		/// All camera changes go to newCamera, which is copied back into camera after the redraw.
		/// Any change made to the passed camera during the call, including by handlers fired by the
		/// combo changes below, is overwritten at the end.
		/// </summary>
		private void ApplyOperationMode (MainWindow.DrawingOperationMode mode, ref SceneCamera camera)
		{
			SceneCamera newCamera = new SceneCamera(camera);
			if (mode == MainWindow.DrawingOperationMode.WalkthroughMode)
			{
				// The camera is rebuilt only when it is not already in camera viewing mode, so
				// re-entering walkthrough keeps the current walk position.
				if (newCamera.ViewingMode != ViewingMode.eViewingCamera)
				{
					newCamera.RealPrintFrameMode = false;
					newCamera.viewMode = ViewMode.eViewPerspective;
					Vector3d vCenter = newCamera.vCenter;
					vCenter.Y = 0.0;
					newCamera.vCenter = vCenter;
					newCamera.Pitch = 8.0;
					// Position() runs after the center and pitch are set, but before the eye
					// height. The height written below therefore overrides the computed Y: a
					// slider value of 170 gives a height of 1.7.
					newCamera.Position();
					newCamera.ViewingMode = ViewingMode.eViewingCamera;
					newCamera.fov = 65.0;
					Vector3d vPosition = newCamera.vPosition;
					vPosition.Y = (double)this.slrFigureMode.Value / 100.0;
					newCamera.vPosition = vPosition;
					this.ApplyCamera(newCamera);
				}
				this.EditToolPanel.Visibility = Visibility.Hidden;
				this.PropertyPanel.Visibility = Visibility.Hidden;
				this.DrawTab.IsEnabled = false;
				if (this.FloatingPanel.Visibility == Visibility.Visible)
				{
					this.FloatingPanel.Visibility = Visibility.Collapsed;
				}
				this.ViewTab.IsSelected = true;
				this.ViewSettingsGroup.IsEnabled = false;
				// Walkthrough allows only the wide preset; the combo entries are collapsed further
				// down.
				this.SecondComboBox.SelectedIndex = 2;
				this.OpenOptionCheckBox.IsEnabled = false;
				this.icons.IsFigureMode = false;
				// Selection and hover are cleared because editing panels are hidden in
				// walkthrough, so nothing can stay selected or highlighted.
				foreach (ModelObject of in this.SelectedObjects)
				{
					of.Selected = false;
				}
				this.SelectedObjects.Clear();
				foreach (ModelObject of2 in this.SceneObjects)
				{
					of2.Hot = false;
				}
				this.HoverCount = 0;
				this.HoverObject = null;
				this.RefreshSelectionPanel();
			}
			else
			{
				if (mode == MainWindow.DrawingOperationMode.RealPrintMode)
				{
					// The camera is reset only when it is not already in frame mode or is coming
					// from walkthrough. Each time, real print uses fov 20, eye viewing and the
					// narrow preset.
					if (!newCamera.RealPrintFrameMode || newCamera.ViewingMode == ViewingMode.eViewingCamera)
					{
						newCamera.fov = 20.0;
						newCamera.ViewingMode = ViewingMode.eViewingEye;
						newCamera.RealPrintFrameMode = true;
						this.ApplyCamera(newCamera);
						this.SecondComboBox.SelectedIndex = 0;
					}
				}
				if (mode == MainWindow.DrawingOperationMode.DrawMode)
				{
					// Same reset as real print, with frame mode turned off.
					if (newCamera.RealPrintFrameMode || newCamera.ViewingMode == ViewingMode.eViewingCamera)
					{
						newCamera.fov = 20.0;
						newCamera.ViewingMode = ViewingMode.eViewingEye;
						newCamera.RealPrintFrameMode = false;
						this.ApplyCamera(newCamera);
						this.SecondComboBox.SelectedIndex = 0;
					}
				}
				this.DrawTab.IsEnabled = true;
				this.UpdateHistoryVisibility();
				this.DrawTab.IsSelected = true;
				this.ViewSettingsGroup.IsEnabled = true;
				this.OpenOptionCheckBox.IsEnabled = true;
				this.icons.IsFigureMode = true;
			}
			this.UpdateFigureModeVisibility();
			this.UpdateLayerControls(mode);
			ComboBoxItem comboBoxItem = (ComboBoxItem)this.SecondComboBox.Items[0];
			ComboBoxItem comboBoxItem2 = (ComboBoxItem)this.SecondComboBox.Items[1];
			ComboBoxItem comboBoxItem3 = (ComboBoxItem)this.SecondComboBox.Items[2];
			// Sets which presets are offered. Walkthrough offers only wide, real print only
			// narrow, and draw mode all three. The view buttons are enabled to match.
			if (mode == MainWindow.DrawingOperationMode.WalkthroughMode)
			{
				comboBoxItem.Visibility = Visibility.Collapsed;
				comboBoxItem2.Visibility = Visibility.Collapsed;
				comboBoxItem3.Visibility = Visibility.Visible;
				this.NarrowViewButton.IsEnabled = false;
				this.StandardViewButton.IsEnabled = false;
				this.WideViewButton.IsEnabled = true;
			}
			else
			{
				if (mode == MainWindow.DrawingOperationMode.RealPrintMode)
				{
					comboBoxItem.Visibility = Visibility.Visible;
					comboBoxItem2.Visibility = Visibility.Collapsed;
					comboBoxItem3.Visibility = Visibility.Collapsed;
					this.NarrowViewButton.IsEnabled = true;
					this.StandardViewButton.IsEnabled = false;
					this.WideViewButton.IsEnabled = false;
				}
				else
				{
					comboBoxItem.Visibility = Visibility.Visible;
					comboBoxItem2.Visibility = Visibility.Visible;
					comboBoxItem3.Visibility = Visibility.Visible;
					this.NarrowViewButton.IsEnabled = true;
					this.StandardViewButton.IsEnabled = true;
					this.WideViewButton.IsEnabled = true;
				}
			}
			this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
			camera = new SceneCamera(newCamera);
		}

		/// <summary>
		/// When licensed, resetOnly just puts the camera back to fov 20, eye viewing and no frame
		/// mode, without touching the UI; otherwise the camera is forced into draw mode. When not
		/// licensed, resetOnly does nothing; otherwise the operation combo index is chosen from the
		/// camera state, and OnOperationModeChanged maps 1 to walkthrough, 2 to real print and 0 to
		/// draw.
		/// </summary>
		private void RestoreViewMode (ref SceneCamera camera, bool resetOnly)
		{
			bool isLicensed = this.IsLicensed;
			if (isLicensed)
			{
				if (resetOnly)
				{
					camera.fov = 20.0;
					camera.RealPrintFrameMode = false;
					camera.ViewingMode = ViewingMode.eViewingEye;
				}
				else
				{
					this.ApplyOperationMode(MainWindow.DrawingOperationMode.DrawMode, ref camera);
				}
			}
			else
			{
				if (!resetOnly)
				{
					if (camera.ViewingMode == ViewingMode.eViewingCamera)
					{
						this.FirstComboBox.SelectedIndex = 1;
					}
					else
					{
						bool realPrintFrameMode = camera.RealPrintFrameMode;
						if (realPrintFrameMode)
						{
							this.FirstComboBox.SelectedIndex = 2;
						}
						else
						{
							this.FirstComboBox.SelectedIndex = 0;
						}
					}
				}
			}
		}

		private void OnShowPanelClick (object sender, RoutedEventArgs e)
		{
			// The same tutorial window instance is reused: a minimized one is restored, otherwise
			// Show brings it up.
			this.TutorialWindowInstance.Owner = this;
			if (this.TutorialWindowInstance.WindowState == System.Windows.WindowState.Minimized)
			{
				this.TutorialWindowInstance.WindowState = System.Windows.WindowState.Normal;
			}
			else
			{
				this.TutorialWindowInstance.Show();
			}
		}

		/// <summary>
		/// Static wrapper that passes the window handle and print document to
		/// Helpers.ShowPrinterProperties.
		/// </summary>
		public static System.Windows.Forms.DialogResult ShowPrinterProperties(IntPtr hwnd, PrintDocument pd)
		{
			return MainWindow.Helpers.ShowPrinterProperties(hwnd, pd);
		}

		private void OnPrinterSetupClick (object sender, RoutedEventArgs e)
		{
			// On OK the printable area and paper rectangle are cached from the default page
			// settings. Landscape maps to orientation index 0 and portrait to 1. Every print entry
			// whose camera is in real-print frame mode is resized to the new area, then the
			// preview is redrawn. On cancel nothing changes.
			if (System.Windows.Forms.DialogResult.OK == MainWindow.ShowPrinterProperties(new WindowInteropHelper(this).Handle, this.PrintDoc))
			{
				this.PrintableArea = this.PrintDoc.PrinterSettings.DefaultPageSettings.PrintableArea;
				this.paperSize = new System.Drawing.Rectangle(0, 0, this.PrintDoc.PrinterSettings.DefaultPageSettings.PaperSize.Width, this.PrintDoc.PrinterSettings.DefaultPageSettings.PaperSize.Height);
				this.OrientationComboBox.SelectedIndex = (this.PrintDoc.PrinterSettings.DefaultPageSettings.Landscape ? 0 : 1);
				foreach (object obj in this.PrintListBox.Items)
				{
					PrintListItem pli = (PrintListItem)obj;
					bool realPrintFrameMode = pli.Camera.RealPrintFrameMode;
					if (realPrintFrameMode)
					{
						pli.Camera.SetRealSize(this.PrintableArea, this.OrientationComboBox.SelectedIndex, this.PageLayoutComboBox.SelectedIndex);
					}
				}
				this.ShowPrintPreview(this.PrintListBox.SelectedIndex);
			}
		}

		private void OnRefreshClick (object sender, RoutedEventArgs e)
		{
			this.PromptSaveAs();
		}

		private void OnRadioButtonMouseDown (object sender, MouseEventArgs e)
		{
			RadioButton radioButton = sender as RadioButton;
			if (radioButton != null)
			{
				// The eight radio buttons come in pairs, one pair per operation. array3 maps each
				// button index to its operation slot, and InfoBar.Operation stores the slot plus
				// 1. For example, Operation3RadioB is index 5, which maps to slot 2, sets
				// operation 3 and focuses Operation3TextBox. A sender not in the list does
				// nothing.
				RadioButton[] array = new RadioButton[]
				{
					this.Operation1RadioA,
					this.Operation1RadioB,
					this.Operation2RadioA,
					this.Operation2RadioB,
					this.Operation3RadioA,
					this.Operation3RadioB,
					this.Operation4RadioA,
					this.Operation4RadioB
				};
				TextBox[] array2 = new TextBox[]
				{
					this.Operation1TextBox,
					this.Operation2TextBox,
					this.Operation3TextBox,
					this.Operation4TextBox
				};
				int[] array3 = new int[]
				{
					0,
					0,
					1,
					1,
					2,
					2,
					3,
					3
				};
				for (int i = 0; i < array.Count<RadioButton>(); i++)
				{
					if (radioButton == array[i])
					{
						this.InfoBar.Operation = array3[i] + 1;
						array2[array3[i]].Focus();
						this.UpdateModeHighlight();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Needs at least two selected objects; otherwise a status message is set and the scene
		/// redrawn. The button's Tag chooses the operation key and its Header titles the progress
		/// window. The main window stays disabled until the end of the method. Net3dBool's cancel
		/// flag is checked after each step and stops the loops.
		/// </summary>
		private void OnBooleanOperationClick (object sender, RoutedEventArgs e)
		{
			Fluent.Button item = (Fluent.Button)sender;
			if (this.SelectedObjects == null)
			{
				this.CurrentFileState = Properties.Resources.MainWindowscreenMsgProc2;
				this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
			}
			else
			{
				if (this.SelectedObjects.Count<ModelObject>() < 2)
				{
					this.CurrentFileState = Properties.Resources.MainWindowscreenMsgProc2;
					this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
				}
				else
				{
					ModelType modelType = ModelType.eModelTypeLumber;
					ModelObject of = null;
					ModelObject of2 = null;
					Net3dBool.Solid solid = new Net3dBool.Solid();
					string objStyle = ((FrameworkElement)item).Tag.ToString();
					string title = item.Header.ToString();
					bool skipBasePart = false;
					base.IsEnabled = false;
					ProgressWindow progressWindow = new ProgressWindow();
					progressWindow.Owner = this;
					progressWindow.Title = title;
					progressWindow.Show();
					// The first object with GroupCriteria that builds into a solid becomes the
					// base. Without one, the loops below use the first buildable object in
					// selection order.
					foreach (ModelObject of3 in this.SelectedObjects)
					{
						bool groupCriteria = of3.GroupCriteria;
						if (groupCriteria)
						{
							ModelObject of4 = this.BuildSolidForObject(of3);
							if (of4 != null)
							{
								of = new ModelObject(of4);
								solid = of.ConvertCadiyToNet3dBoolSolid(null);
								skipBasePart = true;
								BooleanObject of5 = of3 as BooleanObject;
								if (of5 != null)
								{
									modelType = of5.OriginalModelType;
								}
								else
								{
									modelType = of3.ModelType;
								}
								break;
							}
						}
					}
					// Union and difference fold the operation over the selection in order: with
					// base A, union gives ((A∪B)∪C) and difference gives (A−B)−C. Each other solid
					// is converted with the base passed in.
					if (objStyle != EmbeddedStrings.IntersectionKey())
					{
						foreach (ModelObject of6 in this.SelectedObjects)
						{
							// Skips the first object with GroupCriteria that it meets, so the base
							// picked above is not combined again.
							if (skipBasePart && of6.GroupCriteria)
							{
								skipBasePart = false;
							}
							else
							{
								ModelObject of7 = this.BuildSolidForObject(of6);
								if (of7 != null)
								{
									if (of == null)
									{
										of = new ModelObject(of7);
										solid = of.ConvertCadiyToNet3dBoolSolid(null);
										BooleanObject of5 = of6 as BooleanObject;
										if (of5 != null)
										{
											modelType = of5.OriginalModelType;
										}
										else
										{
											modelType = of6.ModelType;
										}
									}
									else
									{
										of2 = new ModelObject(of7);
										if (of2 != null)
										{
											Net3dBool.Solid subtrahend = of2.ConvertCadiyToNet3dBoolSolid(of);
											solid = this.ComputeBooleanSolid(solid, subtrahend, objStyle);
											bool cancel = Net3dBool.@global.cancel;
											if (cancel)
											{
												break;
											}
										}
									}
								}
							}
						}
					}
					else
					{
						// Intersection pairs the base with each other object separately, since
						// solid is not updated in this loop. It then unions the non-empty results:
						// A, B, C give (A∩B)∪(A∩C).
						List<Net3dBool.Solid> list = new List<Net3dBool.Solid>();
						foreach (ModelObject of8 in this.SelectedObjects)
						{
							if (skipBasePart && of8.GroupCriteria)
							{
								skipBasePart = false;
							}
							else
							{
								ModelObject of9 = this.BuildSolidForObject(of8);
								if (of9 != null)
								{
									if (of == null)
									{
										of = new ModelObject(of9);
										solid = of.ConvertCadiyToNet3dBoolSolid(null);
										BooleanObject of5 = of8 as BooleanObject;
										if (of5 != null)
										{
											modelType = of5.OriginalModelType;
										}
										else
										{
											modelType = of8.ModelType;
										}
									}
									else
									{
										of2 = new ModelObject(of9);
										if (of2 != null)
										{
											Net3dBool.Solid subtrahend2 = of2.ConvertCadiyToNet3dBoolSolid(of);
											Net3dBool.Solid item2 = this.ComputeBooleanSolid(solid, subtrahend2, objStyle);
											list.Add(item2);
											bool cancel2 = Net3dBool.@global.cancel;
											if (cancel2)
											{
												break;
											}
										}
									}
								}
							}
						}
						// Results with no vertices or no indices are dropped. If all are empty,
						// solid stays null and the result is not converted below.
						solid = null;
						foreach (Net3dBool.Solid solid2 in list)
						{
							if (!(solid2.getIndices().Count<int>() == 0 || solid2.getVertices().Count<Net3dBool.Point3d>() == 0))
							{
								if (solid == null)
								{
									solid = solid2;
								}
								else
								{
									solid = this.ComputeBooleanSolid(solid, solid2, EmbeddedStrings.UnionKey());
									bool cancel3 = Net3dBool.@global.cancel;
									if (cancel3)
									{
										break;
									}
								}
							}
						}
					}
					// of2 stays null when fewer than two selected objects build into solids. That
					// case and cancellation both clear the selection and show the status message,
					// with no new object added.
					if (of2 == null || Net3dBool.@global.cancel)
					{
						foreach (ModelObject of10 in this.SceneObjects)
						{
							of10.Selected = false;
						}
						this.SelectedObjects.Clear();
						this.RefreshSelectionPanel();
						this.CurrentFileState = Properties.Resources.MainWindowscreenMsgProc2;
					}
					else
					{
						// The result copies the base object. An empty mesh, such as an
						// intersection of solids that do not overlap, deselects everything and
						// shows a warning instead of adding it.
						BooleanObject of11 = new BooleanObject(of);
						if (solid != null)
						{
							of11.ConvertNet3dBoolSolidToCadiy(solid);
						}
						if (of11.MeshFaceInfo == null || of11.MeshFaceInfo.Count<FaceInfo>() == 0)
						{
							foreach (ModelObject of12 in this.SceneObjects)
							{
								of12.Selected = false;
							}
							this.SelectedObjects.Clear();
							this.RefreshSelectionPanel();
							MessageBox.Show(Properties.Resources.MainWindowscreenMsgProc1, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Exclamation);
						}
						else
						{
							// The new object gets a fresh unique id, group 0 and the base's model
							// type, or the base's stored original type if the base was itself a
							// boolean. It is appended and becomes the only selection. The source
							// objects are not removed from SceneObjects.
							of11.OriginalModelType = modelType;
							of11.GroupID = 0;
							of11.UniqueID = this.NextUniqueId();
							foreach (ModelObject of13 in this.SceneObjects)
							{
								of13.Selected = false;
							}
							this.SceneObjects.Add(of11);
							of11.Selected = true;
							this.SelectedObjects.Clear();
							this.SelectedObjects.Add(of11);
							this.RefreshSelectionPanel();
							// Objects that qualify for the cut list get their own report control
							// keyed by the new unique id, and the aggregate list is rebuilt from
							// all scene objects.
							if (AppUtility.IsCutListBoolean(of11))
							{
								CutPartsControl cutPartsControl = new CutPartsControl();
								cutPartsControl.CutID = of11.UniqueID;
								cutPartsControl.Object = of11;
								cutPartsControl.LayerColor = this.GetLayerColor(of11.Layer, true);
								this.CutControlArray.Add(cutPartsControl);
								this.reportView.Children.Add(cutPartsControl);
							}
							this.CutControlArray.RefreshAggregateList(this.SceneObjects);
							this.InfoBar.Mode = ModelingMode.eModelingMove;
							this.ToggleButtonModelMove.IsChecked = new bool?(true);
							this.PushHistoryState(false);
						}
					}
					this.RenderScene(MainWindow.RenderMode.RENDER_SCREEN, this.SceneObjects, this.SceneCamera, false);
					progressWindow.Close();
					base.IsEnabled = true;
				}
			}
		}

		/// <summary>
		/// Returns A op B for the union, difference or intersection key. An empty solid comes back
		/// when the cancel flag is set or the key matches none of the three.
		/// </summary>
		private Net3dBool.Solid ComputeBooleanSolid (Net3dBool.Solid solidA, Net3dBool.Solid solidB, string operation)
		{
			Net3dBool.BooleanModeller booleanModeller = new Net3dBool.BooleanModeller(solidA, solidB);
			Net3dBool.Solid result = new Net3dBool.Solid();
			bool cancel = Net3dBool.@global.cancel;
			Net3dBool.Solid result2;
			if (cancel)
			{
				result2 = result;
			}
			else
			{
				if (operation == EmbeddedStrings.UnionKey())
				{
					result = booleanModeller.getUnion();
				}
				else
				{
					if (operation == EmbeddedStrings.DifferenceKey())
					{
						result = booleanModeller.getDifference();
					}
					else
					{
						if (operation == EmbeddedStrings.IntersectionKey())
						{
							result = booleanModeller.getIntersection();
						}
					}
				}
				result2 = result;
			}
			return result2;
		}

		/// <summary>
		/// Returns a copy of the source shaped for Net3dBool conversion, or null for model types
		/// that are not solids. Boolean objects copy their mesh vertices into a new list. Polygons
		/// regenerate their mesh from ModelName and return null if the mesh index is negative. DIY
		/// material keeps the copy as constructed, and the other solids build faces from their
		/// outline.
		/// </summary>
		private ModelObject BuildSolidForObject (ModelObject source)
		{
			ModelObject result;
			if (source.ModelType != ModelType.eModelTypeLumber && source.ModelType != ModelType.eModelTypePineBoard && source.ModelType != ModelType.eModelTypePlyWood && source.ModelType != ModelType.eModelTypeCylinder && source.ModelType != ModelType.eModelTypeRoundBoard && source.ModelType != ModelType.eModelTypeDiyMaterial && source.ModelType != ModelType.eModelTypePolygon && source.ModelType != ModelType.eModelTypeBoolean)
			{
				result = null;
			}
			else
			{
				ModelObject of = new ModelObject(source);
				if (source.ModelType == ModelType.eModelTypeBoolean)
				{
					BooleanObject of2 = source as BooleanObject;
					List<Vector3> list = new List<Vector3>();
					foreach (Vector3 item in of2.MeshVertex)
					{
						list.Add(item);
					}
					of.SetPolygonFaceInfo(list, of2.MeshFaceInfo);
				}
				else
				{
					if (source.ModelType != ModelType.eModelTypeDiyMaterial)
					{
						if (source.ModelType == ModelType.eModelTypePolygon)
						{
							PolygonModel of3 = source as PolygonModel;
							// The generated mesh index is stored back on the source object, not on
							// the copy.
							of3.ListPolygon = this.MeshManager.GenerateModel(of3.ModelName);
							if (of3.ListPolygon < 0)
							{
								return null;
							}
							MeshInfoItem item2 = this.MeshManager.GetItem(of3.ListPolygon);
							of.SetPolygonFaceInfo(item2.MeshVertex, item2.MeshFaceInfo);
						}
						else
						{
							of.SetOutlineFaceInfo();
						}
					}
				}
				result = of;
			}
			return result;
		}

		private void OnLayerItemMouseDown (object sender, MouseButtonEventArgs e)
		{
			// Records the pressed item and the start point relative to it. OnLayerItemMouseMove
			// compares against these to decide when a drag begins.
			this.DragSourceItem = (sender as ListBoxItem);
			this.DragStartPoint = e.GetPosition(this.DragSourceItem);
		}

		private void OnLayerItemMouseUp (object sender, MouseButtonEventArgs e)
		{
			// Mouse up without a drag selects the pressed item. The cleared reference stops a
			// later move from starting a drag.
			if (this.DragSourceItem != null)
			{
				this.DragSourceItem.IsSelected = true;
			}
			this.DragSourceItem = null;
		}

		private void OnLayerItemMouseMove (object sender, MouseEventArgs e)
		{
			ListBoxItem listBoxItem = sender as ListBoxItem;
			// Layer entries whose drag handle is hidden cannot be dragged.
			if (!(listBoxItem.Content is LayerListItem && (listBoxItem.Content as LayerListItem).DragHandle.Visibility == Visibility.Hidden))
			{
				// Starts only when the left button is down, no drag is already running and the
				// pointer is on the pressed item, after it has moved past the system's minimum
				// drag distance on either axis.
				if (e.LeftButton == MouseButtonState.Pressed && this._dragIndicatorItem == null && this.DragSourceItem == listBoxItem)
				{
					Point position = e.GetPosition(listBoxItem);
					if (Math.Abs(position.X - this.DragStartPoint.X) > SystemParameters.MinimumHorizontalDragDistance || Math.Abs(position.Y - this.DragStartPoint.Y) > SystemParameters.MinimumVerticalDragDistance)
					{
						// AllowDrop is on only while this drag runs, and the placeholder is a
						// dashed gray bar half the item's height.
						this.LayerListBox.AllowDrop = true;
						this.DropPlaceholder = new Rectangle();
						this.DropPlaceholder.Height = listBoxItem.ActualHeight / 2.0;
						this.DropPlaceholder.Stretch = Stretch.Fill;
						this.DropPlaceholder.Fill = Brushes.LightGray;
						this.DropPlaceholder.Stroke = Brushes.Gray;
						this.DropPlaceholder.StrokeThickness = 1.0;
						this.DropPlaceholder.StrokeDashArray = new DoubleCollection
						{
							2.0
						};
						AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this.LayerListBox);
						this._dragIndicatorItem = new DragInsertionAdorner(this.LayerListBox, listBoxItem, 0.5, this.DragStartPoint);
						adornerLayer.Add(this._dragIndicatorItem);
						// DoDragDrop blocks until the drop completes or is cancelled, so the
						// cleanup after it runs once per drag. Removing the placeholder from Items
						// has no effect if it was never inserted.
						DragDrop.DoDragDrop(listBoxItem, listBoxItem, DragDropEffects.Move);
						this.LayerListBox.Items.Remove(this.DropPlaceholder);
						this.DropPlaceholder = null;
						adornerLayer.Remove(this._dragIndicatorItem);
						this._dragIndicatorItem = null;
						this.DragSourceItem = null;
						this.LayerListBox.AllowDrop = false;
					}
				}
			}
		}
	}
}
