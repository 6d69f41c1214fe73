/*
 * Manages the standard-material tree and turns its entries into placed scene objects.
 * ApplyStandardMaterial and CreateStandardMaterialItem read the name, texture index and colour
 * from the input panel. They get the checked name and any other same-named material node from
 * GetSettingValueFromStdInfomationTreeInput, then edit, merge or add tree nodes and set
 * IsUnsaveData. Material nodes sit at the tree's top level, with size nodes as their children. A
 * double click on a node runs StandardMouseDoubleClick, which either places a new object built
 * from _2xPolygon and _StandardModel via AddStandardObject, or rebuilds the selection and restores
 * the add headers via RefreshSelectedObjects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.Windows.Interop;
using System.Windows.Controls.Primitives;

namespace telvoVia
{
	/// <summary>
	/// MainWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class MainWindow : Fluent.RibbonWindow
	{
		/// <summary>
		/// Applies the panel's name, texture and colour to the selected tree node. A material node
		/// is renamed in place or merged into another material. A size node is moved under a new or
		/// existing material and removed from its old parent.
		/// </summary>
		private void ApplyStandardMaterial(object sender, RoutedEventArgs e)
		{
			TreeView tvStandard = GetCurrentTreeView();
			if (tvStandard == null)
			{
				return;
			}

			// The selection may be a material node or a size node; the branch below depends on its
			// Type, and the name check can replace it with its parent material.
			StandardTreeViewItem selection = (StandardTreeViewItem)tvStandard.SelectedItem;
			if (selection == null)
			{
				return;
			}

			// The combo index is stored directly as TextureNo. When placing, 0 leaves the texture
			// alone and n selects glTexId[n - 1].
			int texture_no = cbStdTexToAdd.SelectedIndex;
			// The colour is taken from the Fill of the first child Rectangle in the WrapPanel that
			// forms the selected colour item's content.
			SolidColorBrush scb = (SolidColorBrush)((System.Windows.Shapes.Rectangle)((WrapPanel)((ComboBoxItem)cbStdColToAdd.SelectedItem).Content).Children[0]).Fill;
		
			// Byte channels are scaled to 0..1 and alpha is fixed at 1. For example, R = 128 gives
			// 128 / 255 ≈ 0.502.
			Color4 col = new Color4(scb.Color.R / 255.0f, scb.Color.G / 255.0f, scb.Color.B / 255.0f, 1.0f);

			string inputStdName = "";
			StandardTreeViewItem duplicatedSize = null;
			// On Yes, duplicatedSize holds another top-level material with the same name, which
			// the user agreed to merge into. selection is passed by ref because typing a size
			// node's own parent name swaps it for that parent.
			if (GetSettingValueFromStdInfomationTreeInput(ref inputStdName, ref duplicatedSize, ref selection) == false)
			{
				return;
			}

			// The image control's Tag holds the chosen texture path. It is only replaced below
			// when the file exists and is copied.
			string imagePath = imgMaterialTexture.Tag.ToString();
			if (selection.Type == StandardCategoryType.eTypeMaterial)
			{
				Dictionary<int, HistoryMatListItems> tempHistMatlist;
				Dictionary<int, HistoryMatListItems> saveHistMatlist = new Dictionary<int, HistoryMatListItems>();

				// Texture File Check
				if (File.Exists(imagePath))
				{
					// Model types outside these five cases leave typename empty, so the copy goes
					// into the base folder.
					string typename = "";
					switch (_ModelType)
					{
					case ModelType.eModelTypeLumber:
						typename = Properties.Resources.Stdfoldername0;
						break;
					case ModelType.eModelTypePineBoard:
						typename = Properties.Resources.Stdfoldername1;
						break;
					case ModelType.eModelTypePlyWood:
						typename = Properties.Resources.Stdfoldername2;
						break;
					case ModelType.eModelTypeCylinder:
						typename = Properties.Resources.Stdfoldername3;
						break;
					case ModelType.eModelTypeRoundBoard:
						typename = Properties.Resources.Stdfoldername4;
						break;
					}

					// フォルダが存在しなかったら作る
					string folderPath = Path.GetDirectoryName(System.Windows.Forms.Application.UserAppDataPath) + Properties.Resources.Stdfoldername5 + typename;
					// The per-type folder is created on first use, so the copy below has a target
					// directory.
					if (Directory.Exists(folderPath) == false)
					{
						Directory.CreateDirectory(folderPath);
					}

					string tempName = System.IO.Path.GetFileNameWithoutExtension(imagePath);
					string tempExt = System.IO.Path.GetExtension(imagePath);

					// The first candidate keeps the source file name inside the data folder.
					string tempPath = folderPath + Properties.Resources.Stdfoldername6 + System.IO.Path.GetFileName(imagePath);
					// フォルダにファイルが存在するか
					while (File.Exists(tempPath))
					{
						// Each collision appends the suffix resource again before the extension.
						// With suffix s, name.png becomes names.png, then namess.png, until an
						// unused name is found.
						tempName = tempName + Properties.Resources.Stdfoldername7;
						tempPath = folderPath + Properties.Resources.Stdfoldername6 + tempName + tempExt;
					}
					// 同じファイル名を上書きしないようにする

					// ファイルを内部フォルダにコピーする
					System.IO.File.Copy(imagePath, tempPath, true);

					// From here on the node and its children store the copied path, not the source
					// path.
					imagePath = tempPath;
				}

				tempHistMatlist = new Dictionary<int, HistoryMatListItems>();
				// The history map is built from the material before any edits. Its keys are
				// matched against child indexes in the merge loop below.
				tempHistMatlist = BuildHistoryMap(selection);
				// No other material has the typed name, so the node is edited where it is.
				if (duplicatedSize == null)
				{
					// カテゴリ内にその名前が存在しない場合(含む新規登録:treeView.SelectedItem == null)
					selection.Title = inputStdName;
					selection.Property.TextureNo = texture_no;
					selection.Property.Diffuse = col;
					selection.Property.ImagePath = imagePath;
					selection.SetTreeViewMaterialIcon();
					// Every size child gets the same name, texture, colour and path, so sizes
					// always carry their material's values.
					foreach (StandardTreeViewItem sti in selection.Items)
					{
						sti.Property.Text = inputStdName;
						sti.Property.TextureNo = texture_no;
						sti.Property.Diffuse = col;
						sti.Property.ImagePath = imagePath;
					}

					if (tempHistMatlist.Count > 0)
					{
						// History entries are rebuilt only when the material had any; otherwise
						// saveHistMatlist stays empty.
						saveHistMatlist = RebuildStandardHistoryMap(selection, tempHistMatlist);
					}
				}
				else
				{
					// i counts the children in order, so it is the key that matches an entry in
					// tempHistMatlist.
					int i = 0;
					foreach (StandardTreeViewItem item in selection.Items)
					{
						// duplicatedSize.Propertyのすべてのメンバ変数を上書きしない
						StandardTreeViewItem ns = new StandardTreeViewItem(item);
						ns.Property.Text = duplicatedSize.Property.Text;
						ns.Property.TextureNo = duplicatedSize.Property.TextureNo;
						ns.Property.SpecificGravity = duplicatedSize.Property.SpecificGravity;
						ns.Property.Diffuse = duplicatedSize.Property.Diffuse;
						ns.Property.ImagePath = duplicatedSize.Property.ImagePath;

						// The clone is a new node, so the double-click handler has to be attached
						// again.
						ns.MouseDoubleClick += StandardMouseDoubleClick;
						duplicatedSize.Items.Add(ns);
						if (tempHistMatlist.ContainsKey(i))
						{
							HistoryMatListItems oldMatListItem = tempHistMatlist[i];
							// The rebuilt history entry points at the clone's Property and keeps
							// the old entry's pinned state.
							saveHistMatlist.Add(i, new HistoryMatListItem_STD(ns.Property, oldMatListItem.IsPinned));
						}

						i++;
					}

					// The source material is removed only after all its sizes are copied. The
					// merged target is then selected.
					tvStandard.Items.Remove(selection);
					duplicatedSize.IsSelected = true;
					duplicatedSize.BringIntoView();
				}

				if (tempHistMatlist.Count > 0)
				{
					// Old and rebuilt entries are passed together, so the history list can swap
					// the old entries for the new ones.
					RefreshStandardHistoryItems(tempHistMatlist, saveHistMatlist);
				}
			}
			else
			{
				// A size node whose typed name matches no other material becomes the only child of
				// a new material node.
				if (duplicatedSize == null)
				{
					// The size node and the material node each get their own _2xStandard copy of
					// the selection's Property, with the typed values applied.
					StandardTreeViewItem item = new StandardTreeViewItem(new _2xStandard(selection.Property) { Text = inputStdName, TextureNo = texture_no, Diffuse = col, ImagePath = imagePath }, StandardCategoryType.eTypeSize);
					item.MouseDoubleClick += StandardMouseDoubleClick;

					StandardTreeViewItem new_item_m = new StandardTreeViewItem(new _2xStandard(selection.Property) { Text = inputStdName, TextureNo = texture_no, Diffuse = col, ImagePath = imagePath }, StandardCategoryType.eTypeMaterial);
					new_item_m.IsExpanded = true;
					tvStandard.Items.Add(new_item_m);
					// The material is added to the tree before the child is added and selected, so
					// BringIntoView can reach the child.
					new_item_m.Items.Add(item);
					item.IsSelected = true;
					item.BringIntoView();
				}
				else
				{
					// The size moves into the existing material. It keeps its dimensions but takes
					// that material's name, texture, gravity, colour and path.
					StandardTreeViewItem ns = new StandardTreeViewItem(selection);
					ns.Property.Text = duplicatedSize.Property.Text;
					ns.Property.TextureNo = duplicatedSize.Property.TextureNo;
					ns.Property.SpecificGravity = duplicatedSize.Property.SpecificGravity;
					ns.Property.Diffuse = duplicatedSize.Property.Diffuse;
					ns.Property.ImagePath = duplicatedSize.Property.ImagePath;

					ns.MouseDoubleClick += StandardMouseDoubleClick;
					duplicatedSize.Items.Add(ns);
					ns.IsSelected = true;
					ns.BringIntoView();
				}

				// 上書きしたサイズ要素を削除
				bool flag = false;
				// In both size cases the original size node is still under its old material and is
				// removed here.
				foreach (StandardTreeViewItem item_m in tvStandard.Items)
				{
					foreach (StandardTreeViewItem item_s in item_m.Items)
					{
						if (item_s == selection)
						{
							item_m.Items.Remove(selection);

							// The search stops right after the removal, so neither loop keeps
							// iterating a collection that has just changed.
							flag = true;
							break;
						}
					}

					if (flag)
					{
						break;
					}
				}
			}

			// Every path that reaches here has changed the tree.
			IsUnsaveData = true;
		}

		/// <summary>
		/// Checks the typed product name against the top-level material names. It returns false on
		/// an empty name or when the user declines to overwrite. Otherwise it returns true with
		/// name set; category is set only when the user accepted merging into another material.
		/// </summary>
		private bool GetSettingValueFromStdInfomationTreeInput(ref string name, ref StandardTreeViewItem category, ref StandardTreeViewItem target)
		{
			// Surrounding spaces are trimmed, so an entry of only spaces counts as empty.
			string tempName = txtProductName.Text.Trim();
			if (tempName == "")
			{
				System.Windows.MessageBox.Show(String.Format(Properties.Resources.MainWindowStandardmsgEmptyInput, lbNameToAdd.Content.ToString()), Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
				txtProductName.Focus();
				return false;
			}

			// Reset first, so the caller sees null whenever no other material matches.
			category = null;
			TreeView tvStandard = GetCurrentTreeView();
			// Only top-level nodes are compared, so names are matched against materials, not
			// sizes.
			foreach (StandardTreeViewItem item in tvStandard.Items)
			{
				if (item.Property.Text == tempName)
				{
					if (item != target)
					{
						bool noChange = false;
						// Example: a size under material Pine with Pine typed in. The loop finds
						// Pine, sees the target among its children, and swaps target for Pine
						// without asking. The caller then takes the material branch and edits Pine
						// in place.
						if (target.Type == StandardCategoryType.eTypeSize)	// サイズタイプを指定しているかどうか
						{
							foreach (StandardTreeViewItem itemc in item.Items)
							{
								if (itemc == target)
								{
									target = item;	// DragDrop時の名前変更を行わない場合(測材<->サイズをグループ登録間)
									noChange = true;
									break;
								}
							}
						}

						if (noChange == false)
						{
							// If several materials match, a prompt appears for each one, and the
							// last one accepted becomes category.
							if (System.Windows.MessageBox.Show(String.Format(Properties.Resources.MainWindowStandardmsgRegistered, tempName), Properties.Resources.mainmsgTtlConf, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
							{
								return false;
							}

							category = item;
						}
					}
				}
			}
			name = tempName;
			return true;
		}

		/// <summary>
		/// Reads width, optional thickness, length, unit price and specific gravity from the add
		/// panel. Width, thickness and length must be above 0, while price and gravity may be 0.
		/// </summary>
		private bool GetSettingValueFromSxTreeInput(ref Vector3 size, ref float unit_price, ref float specific_gravity, bool focus)
		{
			// サイズ・単価・比重のテキストボックスの値の処理を行う
			float size_x = 0.0f;
			float size_y = 0.0f;
			float size_z = 0.0f;
			float uprice = 0.0f;
			bool f = true;
			string message = "";
			TextBox focus_obj = null;

			// 幅(Y)のチェック
			if (float.TryParse(txtMaterialWidth.Text, out size_y) == false || size_y <= 0.0f)
			{
				message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lbSizeYToAdd.Content.ToString());
				focus_obj = txtMaterialWidth;
				f = false;
			}
			else if (grdSizeXToAdd.Visibility == Visibility.Visible)
			{
				// 厚み(X)のチェック(可視の場合)
				if (float.TryParse(txtMaterialThickness.Text, out size_x) == false || size_x <= 0.0f)
				{
					message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblThickness.Content.ToString());
					focus_obj = txtMaterialThickness;
					f = false;
				}
			}

			// 長さ(Z)のチェック
			if (f == true)
			{
				if (float.TryParse(txtMaterialLength.Text, out size_z) == false || size_z <= 0.0f)
				{
					message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblLength.Content.ToString());
					focus_obj = txtMaterialLength;
					f = false;
				}
				else if (float.TryParse(txtMaterialUniteprice.Text, out uprice) == false || uprice < 0.0f)
				{
					message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt2, lbUnitPriceToAdd.Content.ToString());
					focus_obj = txtMaterialUniteprice;
					f = false;
				}
				else if (float.TryParse(txbSpecificGravityToAdd.Text, out specific_gravity) == false || specific_gravity < 0.0f)
				{
					message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt2, lbSpecificGravityToAdd.Content.ToString());
					focus_obj = txbSpecificGravityToAdd;
					f = false;
				}
			}

			// With the thickness row hidden, the cross-section is square: X takes the width value.
			if (grdSizeXToAdd.Visibility != Visibility.Visible)
			{
				// 側部・背部・底部の板材以外
				size_x = size_y;
			}

			// どこかがエラーだった場合
			size = new Vector3(size_x / 1000.0f, size_y / 1000.0f, size_z / 1000.0f);
			// size and unit_price are written even when a check failed. The size is each value
			// divided by 1000; for example 38, 89, 1820 becomes 0.038, 0.089, 1.82.
			unit_price = uprice;
			if (f == false)
			{
				// With focus false, a failure returns false silently, without a message or
				// highlight.
				if (focus)
				{
					focus_obj.Focus();
					// textboxの文字列のハイライト化
					focus_obj.SelectionStart = 0;
					focus_obj.SelectionLength = focus_obj.Text.Length;
					System.Windows.MessageBox.Show(message, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
				}
				return f;
			}

			return true;
		}

		/// <summary>
		/// Validates the custom-material panel for info.Type. It sets the out sizes, adjusts info's
		/// image name (and colour for wave boards), and returns false on bad input or when the user
		/// cancels a warning.
		/// </summary>
		private bool GetSettingValueFormSxTreeInput(ref float width, ref float depth, ref float height, ref float unit_price, ref float specific_gravity, ref float thickness1, ref float thickness2, ref DiyMaterialInfo info)
		{
			// サイズ・単価・比重のテキストボックスの値の処理を行う
			string message = "";
			// Shared text for the warning shown when the thickness value is large relative to
			// depth or width.
			string message2 = Properties.Resources.mainStdEditCheckLargerThickness;
			TextBox focus_obj = null;

			// 単価のチェック
			if (float.TryParse(txbUnitPricePx.Text, out unit_price) == false || unit_price <= 0.0f)
			{
				message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblUnitPricePx.Content.ToString());
				focus_obj = txbUnitPricePx;
			}
			else if (float.TryParse(txbSpecificGravityPx.Text, out specific_gravity) == false || specific_gravity < 0.0f)
			{ // 比重のチェック
				message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt2, lblSpecificGravityPx.Content.ToString());
				focus_obj = txbSpecificGravityPx;
			}
			else
			{
				// その他のコンポーネントのチェック
				switch (info.Type)
				{
				// Both wave-board types share these fields. Their height box feeds thickness1
				// rather than height.
				case DiyMaterialType.diyMatTypeWaveBoard1:
				case DiyMaterialType.diyMatTypeWaveBoard2:
					// 凹部に必要なデータのチェック
					if (txbNameInfPx.Text.Trim() == "")
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgEmptyInput, lblNameInfPx.Content.ToString());
						focus_obj = txbNameInfPx;
					}
					else if (float.TryParse(txbWidthInfPx.Text, out width) == false || width <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblWidthInfPx.Content.ToString());
						focus_obj = txbWidthInfPx;
					}
					else if (float.TryParse(txbHeightInfPx.Text, out thickness1) == false || thickness1 < 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt2, lblHeightInfPx.Content.ToString());
						focus_obj = txbHeightInfPx;
					}

					// Alpha comes from the transparency slider: 25 gives 1 - 0.25 = 0.75. The
					// specular slider is scaled the same way, so 40 gives 0.4. Both are written
					// even if a field above failed.
					info.Color = new Color4((CoordPx.Fill as SolidColorBrush).Color.R / 255.0f, (CoordPx.Fill as SolidColorBrush).Color.G / 255.0f, (CoordPx.Fill as SolidColorBrush).Color.B / 255.0f, (float)(1.0 - SlrTransPx.Value * 0.01));
					info.Speculer = (float)(SlrSpeculer.Value * 0.01);
					// Only the stored image differs between the two wave-board types.
					if (info.Type == DiyMaterialType.diyMatTypeWaveBoard1)
					{
						info.ImageName = Properties.Settings.Default.ImagePathPx1;
					}
					else
					{
						info.ImageName = Properties.Settings.Default.ImagePathPx2;
					}

					break;
				case DiyMaterialType.diyMatTypeSteelMaterial1:
				case DiyMaterialType.diyMatTypeAlumiMaterial1:
					if (float.TryParse(txbDepthPx.Text, out depth) == false || depth <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblDepthPx.Content.ToString());
						focus_obj = txbDepthPx;
					}
					else if (float.TryParse(txbWidthPx.Text, out width) == false || width <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblWidthPx.Content.ToString());
						focus_obj = txbWidthPx;
					}
					else if (float.TryParse(txbBaseThicknessPx.Text, out height) == false || height <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblBaseThicknessPx.Content.ToString());
						focus_obj = txbBaseThicknessPx;
					}
					else
					{
						// Warns when the thickness exceeds a third of depth or width. For example,
						// depth 30, width 30 and thickness 12 give 10 < 12, so a prompt appears.
						// OK carries on, and Cancel returns false without the field message.
						if (depth / 3f < height || width / 3f < height)
						{
							if (System.Windows.MessageBox.Show(message2, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.Cancel)
							{
								return false;
							}
						}
					}

					info.ImageName = Properties.Settings.Default.ImagePathPx4;
					break;
				case DiyMaterialType.diyMatTypeSteelMaterial2:
				case DiyMaterialType.diyMatTypeAlumiMaterial2:
					if (float.TryParse(txbWidth2Px.Text, out width) == false || width <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblWidthThicknes2Px.Content.ToString());
						focus_obj = txbWidth2Px;
					}

					// This check runs even when the width check failed, so its message replaces
					// the width message.
					if (float.TryParse(txbHeight2Px.Text, out height) == false || height <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblDepthHeight2Px.Content.ToString());
						focus_obj = txbHeight2Px;
					}
					// These shapes have one outer dimension, so depth mirrors height.
					depth = height;
					info.ImageName = Properties.Settings.Default.ImagePathPx7;
					break;
				case DiyMaterialType.diyMatTypeSteelMaterial3:
				case DiyMaterialType.diyMatTypeAlumiMaterial3:
					float.TryParse(txbDepthPx4_3.Text, out depth);
					float.TryParse(txbWidthPx4_3.Text, out width);
					float.TryParse(txbHeightPx4_3.Text, out height);
					// Check args
					if (float.TryParse(txbDepthPx4_3.Text, out depth) == false || depth <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblDepthPx4_3.Content.ToString());
						focus_obj = txbDepthPx4_3;
					}
					else if (float.TryParse(txbWidthPx4_3.Text, out width) == false || width <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblWidthPx4_3.Content.ToString());
						focus_obj = txbWidthPx4_3;
					}
					else if (float.TryParse(txbHeightPx4_3.Text, out height) == false || height <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblHeightPx4_3.Content.ToString());
						focus_obj = txbHeightPx4_3;
					}
					else
					{
						if (depth / 3f < height || width / 3f < height)
						{
							if (System.Windows.MessageBox.Show(message2, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.Cancel)
							{
								return false;
							}
						}
					}
					info.ImageName = Properties.Settings.Default.ImagePathPx3;
					break;
				// Types not listed in this switch pass with no checks beyond price and gravity,
				// and info's image name stays unchanged.
				case DiyMaterialType.diyMatTypeAlumiMaterial4:
					if (float.TryParse(txbDepthPx4.Text, out depth) == false || depth <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblDepthPx4.Content.ToString());
						focus_obj = txbDepthPx4;
					}
					else if (float.TryParse(txbWidthPx4.Text, out width) == false || width <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblWidthPx4.Content.ToString());
						focus_obj = txbWidthPx4;
					}
					else if (float.TryParse(txbHeightPx4.Text, out height) == false || height <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblHeightPx4.Content.ToString());
						focus_obj = txbHeightPx4;
					}
					else
					{
						if (depth / 3f < height || width / 3f < height)
						{
							if (System.Windows.MessageBox.Show(message2, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.Cancel)
							{
								return false;
							}
						}
					}

					info.ImageName = Properties.Settings.Default.ImagePathPx8;
					break;
				case DiyMaterialType.diyMatTypeSteelMaterial5:
					if (float.TryParse(txbDepth5Px.Text, out depth) == false || depth <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblDepth5Px.Content.ToString());
						focus_obj = txbDepth5Px;
					}
					else if (float.TryParse(txbWidth5Px.Text, out width) == false || width <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblWidth5Px.Content.ToString());
						focus_obj = txbWidth5Px;
					}
					else if (float.TryParse(txbHeight5Px.Text, out height) == false || height <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblHeight5Px.Content.ToString());
						focus_obj = txbHeight5Px;
					}
					else
					{
						if (depth / 3f < height || width / 3f < height)
						{
							if (System.Windows.MessageBox.Show(message2, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.Cancel)
							{
								return false;
							}
						}
					}

					info.ImageName = Properties.Settings.Default.ImagePathPx5;
					break;
				case DiyMaterialType.diyMatTypeSteelMaterial6:
					if (float.TryParse(txbDepthPx6.Text, out depth) == false || depth <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblDepthPx6.Content.ToString());
						focus_obj = txbDepthPx6;
					}
					else if (float.TryParse(txbWidthPx6.Text, out width) == false || width <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblWidthPx6.Content.ToString());
						focus_obj = txbWidthPx6;
					}
					else if (float.TryParse(txbHeightPx6.Text, out height) == false || height <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblHeightPx6.Content.ToString());
						focus_obj = txbHeightPx6;
					}
					else
					{
						if (depth / 3f < height || width / 3f < height)
						{
							if (System.Windows.MessageBox.Show(message2, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.Cancel)
							{
								return false;
							}
						}
					}

					info.ImageName = Properties.Settings.Default.ImagePathPx6;
					break;
				case DiyMaterialType.diyMatTypeSteelMaterial7:
					if (float.TryParse(txbDepthPx7.Text, out depth) == false || depth <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblDepthPx7.Content.ToString());
						focus_obj = txbDepthPx7;
					}
					else if (float.TryParse(txbWidthPx7.Text, out width) == false || width <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblWidthPx7.Content.ToString());
						focus_obj = txbWidthPx7;
					}
					else if (float.TryParse(txbHeightPx7.Text, out height) == false || height <= 0.0f)
					{
						message = String.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, lblHeightPx7.Content.ToString());
						focus_obj = txbHeightPx7;
					}
					else
					{
						if (depth / 3f < height || width / 3f < height)
						{
							if (System.Windows.MessageBox.Show(message2, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.Cancel)
							{
								return false;
							}
						}
					}

					info.ImageName = Properties.Settings.Default.ImagePathPx9;
					break;
				}
			}

			// A failure found above is reported once here: the field is focused, its text
			// highlighted and the message shown.
			if (message != "")
			{
				focus_obj.Focus();
				// textboxの文字列のハイライト化
				focus_obj.SelectionStart = 0;
				focus_obj.SelectionLength = focus_obj.Text.Length;
				System.Windows.MessageBox.Show(message, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Double-click handler attached to every standard tree node. It does nothing while
		/// btnImportStdMat is checked.
		/// </summary>
		private void StandardMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{

			// 規格登録ツリーアクティブかどうか（ダブルクリックで起動するかどうか）
			if (btnImportStdMat.IsChecked == false)
			{
				// When the tab header shows the add text, a double click places an object;
				// otherwise it ends the replace through RefreshSelectedObjects.
				if (this.tbiModelStdAdd.Header == Properties.Resources.mainmenuTISetAddObj)
				{
					AddStandardObject(new object(), new RoutedEventArgs());
					return;
				}

				RefreshSelectedObjects(new object(), new RoutedEventArgs());
			}
		}

		// 規格登録ツリーを配置したとき
		private void AddStandardObject(object sender, RoutedEventArgs e)
		{
			// While the button reads replace, it ends the replace as a double click does.
			if (this.btnObjectAdd.Header != Properties.Resources.mainmenuTISetAddObj)
			{
				// Ending the replace also switches the headers back to the add text.
				RefreshSelectedObjects(sender, e);
				return;
			}
			// Places a copy of the previewed part in the scene. The preview is briefly animated,
			// then the part is built from the standard values, selected, added to the cut list and
			// history, and the tab switches.
			if (_2xPolygon == null)
			{
				return;
			}

			// A false balloon check cancels placement before anything is animated or added.
			if (BalloonCheck() == false)
			{
				return;
			}

			// 配置画面の姿勢リセット
			if (_2xPolygon.ModelType != ModelType.eModelTypeRoundBoard)
			{
				// The identity quaternion clears the preview's rotation before the short drop;
				// round boards keep their orientation.
				_2xPolygon.Quaternion = new OpenTK.Quaternion(0.0f, 0.0f, 0.0f, 1.0f);
				wait(30);
				RenderScene(MainWindow.RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
			}

			// 配置画面を一段下へ移す（一瞬だけ段下げ）
			float step_depth = 0.02f;
			// Copied because Location is a struct value; changes take effect only when assigned
			// back.
			Vector3 sel_obj_loc = _2xPolygon.Location;

			if (_2xPolygon.ModelType == ModelType.eModelTypePolygon)
			{
				// For polygon models the step is a fifth of the lowest world-space Y, so five
				// steps move by that full amount. A minimum Y of 0.1 gives steps of 0.02, which
				// matches the 0.1 total of the default.
				step_depth = (_2xPolygon as PolygonModel).GetWorldVertexMin(AxisType.eAxisY).Y / 5.0f;
			}

			// The original position is kept so a balloon-button call can put the preview back.
			Vector3 save_loc = _2xPolygon.Location;
			// Five steps with a wait and a render between each make the drop visible.
			for (int i = 0; i < 5; i++)
			{
				sel_obj_loc.Y -= step_depth;
				_2xPolygon.Location = sel_obj_loc;

				wait(30);
				RenderScene(MainWindow.RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, true);
			}
			// バルーンを出す
			ShowBalloon(BalloonType.typeBump, sel_obj_loc, "");

			// 配置画面の選択中の物体を使って規格登録ツリーのタイプに合わせて、配置オブジェクトの生成
			ModelObject selobj;
			// Model types up to RoundBoard are standard parts. Their class is chosen by
			// _StandardModel.StandardType, not by the preview's own type.
			if (_2xPolygon.ModelType <= ModelType.eModelTypeRoundBoard)
			{
				switch (_StandardModel.StandardType)
				{
				case StandardType.eStandardTypeLumber:
					selobj = new LumberObject(_2xPolygon);
					break;
				case StandardType.eStandardTypePineBoard:
					selobj = new BoardObject(_2xPolygon);
					break;
				case StandardType.eStandardTypePlywood:
					selobj = new BoardObject(_2xPolygon);
					// Plywood shares the board class, so only its ModelType is changed afterwards.
					selobj.ModelType = ModelType.eModelTypePlyWood;
					break;
				case StandardType.eStandardTypeCylinder:
					selobj = new _2xCylinder(_2xPolygon);
					break;
				case StandardType.eStandardTypeRoundBoard:
					selobj = new _2xRoundBoard(_2xPolygon);
					break;
				default:
					selobj = new LumberObject(_2xPolygon);
					break;
				}

				// 規格登録のツリーに合わせて、規格登録ツリーからオブジェクトに寸法読み込み
				Vector3 org_size = _StandardModel.Size;
				// Size and StandardSize both start from the standard values, so the placed part
				// begins at its catalogue size.
				selobj.Size = org_size;
				selobj.StandardSize = _StandardModel.Size;
				selobj.SpecificGravity = _StandardModel.SpecificGravity;
				selobj.UnitPrice = _StandardModel.UnitPrice;
				selobj.CommentText = _StandardModel.Text;

				if (_StandardModel.StandardType == StandardType.eStandardTypeRoundBoard)
				{
					// Round boards are rotated 90 degrees about X, and their centre is lifted by
					// half the Z extent. Other parts are lifted by half the Y extent. Both are
					// centred on the camera's X and Z.
					selobj.Location = new Vector3((float)SceneCamera.vCenter.X, org_size.Z / 2.0f, (float)SceneCamera.vCenter.Z);
					Vector3 raxis = new Vector3(1f, 0f, 0f);
					selobj.Quaternion = Quaternion.FromAxisAngle(raxis, (float)(Math.PI / 2.0d));
				}
				else
				{
					selobj.Location = new Vector3((float)SceneCamera.vCenter.X, org_size.Y / 2.0f, (float)SceneCamera.vCenter.Z);
				}

				// 材質番号から配置要素に材質を入れる
				if (_StandardModel.TextureNo != 0)
				{
					// TextureNo 3, for example, selects glTexId[2]. At 0 no assignment is made.
					selobj.TextureID = glTexId[_StandardModel.TextureNo - 1];
				}
				selobj.Layer = GetActiveListBoxItemIndex();	// 配置要素にレイヤを入れる
			}
			else if (_2xPolygon.ModelType == ModelType.eModelTypeDiyMaterial)
			{
				selobj = new _2xDiyMaterial(_2xPolygon);
				selobj.Layer = GetActiveListBoxItemIndex();	// 配置要素にレイヤを入れる
				// Custom materials keep their own Size, so the lift uses that Y.
				selobj.Location = new Vector3((float)SceneCamera.vCenter.X, selobj.Size.Y / 2.0f, (float)SceneCamera.vCenter.Z);
			}
			else if (_2xPolygon.ModelType == ModelType.eModelTypePolygon)
			{
				// Polygon models keep the preview's location and get TextureID 0.
				selobj = new PolygonModel(_2xPolygon);
				selobj.TextureID = 0;
				selobj.Layer = GetActiveListBoxItemIndex();	// 配置要素にレイヤを入れる
			}
			else if (_2xPolygon.ModelType == ModelType.eModelTypeBoolean)
			{
				selobj = new BooleanObject(_2xPolygon);
				selobj.TextureID = 0;
				selobj.Layer = GetActiveListBoxItemIndex();	// 配置要素にレイヤを入れる
			}
			else
			{
				// Any other model type places nothing.
				return;
			}

			selobj.Style = ModelDrawStyle.eStyleNormal;	// 配置していることを表す描画スタイル style=0

			// A fresh unique ID lets the cut-list entry below reference the object.
			selobj.UniqueID = NextUniqueId();	// 配置要素にユニークなIDを割り振る
			SceneObjects.Add(selobj);	// 配置画面オブジェクトコレクションに追加 
			selobj.Selected = true;		// 配置したものを選択
			SelectedObjects.Add(selobj);	// 配置したものを格納
			RefreshSelectionPanel();
			InfoBar.Mode = ModelingMode.eModelingMove; // 配置状態を視点移動に切り替える
			this.ToggleButtonModelMove.IsChecked = true;	// 「視点移動」アイコンオンにする

			// 切断リストの登録
			if (selobj.ModelType != ModelType.eModelTypeDiyMaterial && selobj.ModelType != ModelType.eModelTypePolygon && AppUtility.IsCutListBoolean(selobj))
			{
				// Only parts that are neither custom materials nor polygons, and pass
				// IsCutListBoolean, get a cut-list control. Its CutID equals the object's
				// UniqueID.
				CutPartsControl cpc = new CutPartsControl();
				cpc.CutID = selobj.UniqueID;
				cpc.Object = selobj;
				cpc.LayerColor = GetLayerColor(selobj.Layer, true);
				CutControlArray.Add(cpc);
				reportView.Children.Add(cpc);
			}

			// Pushes the history state before recording the new selection in history.
			PushHistoryState(false);
			AddSelectionToHistory();

			// 呼び出し元判定 バルーンのボタンから呼ばれた場合は設置位置を元に戻す
			Button btn = sender as Button;
			// When the balloon's button called this, the preview goes back to its saved spot and
			// the tab is not switched.
			if (btn != null && btn.Name == Properties.Resources.btnBalloonSTipName)
			{
				_2xPolygon.Location = save_loc;
				return;
			}

			// 物体設置タブに切り替え
			this.tbiModelStdAdd.Visibility = Visibility.Collapsed;
			// Switches to the object tab and renders once more without the drop animation.
			this.tabMain_Object.IsSelected = true;
			RenderScene(MainWindow.RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);
		}

		/// <summary>
		/// Drops the selected objects whose type is at or below Boolean and re-adds every scene
		/// object of those types still marked Selected. It then ends a replace by restoring the
		/// headers and switching tabs.
		/// </summary>
		private void RefreshSelectedObjects(object sender, RoutedEventArgs e)
		{
			// 選択中の配置要素を選び直す
			for (int i = SelectedObjects.Count - 1; i >= 0; i--)
			{
				// Walking backwards lets RemoveAt run without skipping the element that shifts
				// into the freed index.
				if (SelectedObjects[i].ModelType <= ModelType.eModelTypeBoolean)
				{
					SelectedObjects.RemoveAt(i);
				}
			}

			foreach (ModelObject obj in SceneObjects)
			{
				if (obj.Selected && obj.ModelType <= ModelType.eModelTypeBoolean)
				{
					// Selected objects of other types are left in SelectedObjects by the loop
					// above, so they are not added twice.
					SelectedObjects.Add(obj);
				}
			}

			RefreshSelectionPanel();
			RenderScene(MainWindow.RenderMode.RENDER_SCREEN, SceneObjects, SceneCamera, false);

			// The replace ends here: the headers name the adding again.
			btnObjectAdd.Header = Properties.Resources.mainmenuTISetAddObj;
			// Together with btnObjectAdd, this header is what StandardMouseDoubleClick and
			// AddStandardObject check to choose between adding and ending a replace.
			tbiModelStdAdd.Header = Properties.Resources.mainmenuTISetAddObj;
			tabMain_Object.Header = Properties.Resources.mainmenuTIMat;

			// 物体設置タブに切り替え
			this.tbiModelStdAdd.Visibility = Visibility.Collapsed;
			// A history state is pushed after the selection has been rebuilt.
			this.tabMain_Object.IsSelected = true;
			PushHistoryState(false);
		}

		// 配置材から規格材に追加
		private void CreateStandardMaterialItem(object sender, RoutedEventArgs e)
		{
			// Adds a new material node, without sizes, from the panel values. It returns early
			// when no tree or selection exists, or when the name check fails.
			TreeView tvStandard = GetCurrentTreeView();
			if (tvStandard == null)
			{
				return;
			}

			StandardTreeViewItem selection = (StandardTreeViewItem)tvStandard.SelectedItem;
			if (selection == null)
			{
				return;
			}

			int texture_no = cbStdTexToAdd.SelectedIndex;
			string inputStdName = "";
			StandardTreeViewItem dup = null;
			// The name check needs a selected node, because it compares the target against the
			// same-named material's children.
			if (GetSettingValueFromStdInfomationTreeInput(ref inputStdName, ref dup, ref selection) == false)
			{
				return;
			}

			// Both the selection's own name and an accepted match with another material lead to a
			// generated name, so this path never overwrites or merges.
			if (selection.Property.Text == inputStdName || dup != null)
			{
				// 指定のカテゴリが重複した時、且つその名前が指定の物と同じでない場合
				inputStdName = GetNewItemIndex(tvStandard, inputStdName);
			}

			// Unlike the apply path, the texture path is stored as given and the file is not
			// copied into the data folder. The material is of the tree's type (as in AddNewStandardItem,
			// StandardType set before Text), so its sizes place as that part.
			_2xStandard std = new _2xStandard() { Type = _ModelType, StandardType = (StandardType)_ModelType, Text = inputStdName, TextureNo = texture_no, ImagePath = imgMaterialTexture.Tag.ToString() };


			// Colour is read the same way as in ApplyStandardMaterial: bytes scaled to 0..1 with
			// alpha 1.
			SolidColorBrush scb = (SolidColorBrush)((System.Windows.Shapes.Rectangle)((WrapPanel)((ComboBoxItem)cbStdColToAdd.SelectedItem).Content).Children[0]).Fill;
			std.Diffuse = new Color4(scb.Color.R / 255.0f, scb.Color.G / 255.0f, scb.Color.B / 255.0f, 1.0f);
			StandardTreeViewItem item = new StandardTreeViewItem(std, StandardCategoryType.eTypeMaterial);
			// The new material goes to the end of the tree and is selected and scrolled into view.
			tvStandard.Items.Add(item);
			item.IsSelected = true;
			item.BringIntoView();

			IsUnsaveData = true;
		}

		private void OnApplyStandardMaterialClick(object sender, RoutedEventArgs e)
		{
			DeleteStandardTreeViewItem();
		}
	}
}
