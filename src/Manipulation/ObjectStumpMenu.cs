/*
 * Configures a RadialMenu with one item per StumpItemType_Object name, matching slots to enum
 * values by index as the drop menu does. Move, Rotate, Size, Cut and Round share one pair of
 * colours. Copy, Delete and Hide use a cyan-tinted normal colour. Close has no icon and does not
 * change colour when selected. The ring is turned back half a slot so item 1 is centred straight
 * up. Setting EditModelType afterwards enables or disables items 2, 3 and 7, so it must come after
 * the constructor has filled Items.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Manipulation
{
    internal class ObjectStumpMenu : RadialMenu
	{
        /// <summary>
        /// Last value given to EditModelType. Null disables the same three items that several model
        /// types disable.
        /// </summary>
        protected telvoVia.ModelType? ModelTypeValue;

		public ObjectStumpMenu()
		{
            this.Items = new MenuItem2[Enum.GetNames(typeof(telvoVia.StumpItemType_Object)).Length];
			this.Visible = false;
			this.Enabled = true;
			this.Opening = false;
			this.DrawOrigin = new System.Drawing.Point(0, 0);
			this.MaxRadius = 40;
			this.InnerRadius = 50;
			this.OuterRadius = 100;
			this.IconSize = 64;
			// Worked example with five items (four slots of π/2): item 1's angle is
			// π/2·(1−0.5−0.5) = 0, so its icon sits at (0, −75), directly above the centre.
			this.AngleOffset = -0.5;
			this.Margin = 10.0;
			this.Opacity = 100;
			this.SelectedIndex = -1;
			this.ModelTypeValue = null;
			this.TextRenderer = new telvoVia.TextModel();
			this.LastMessage = "";
			this.DpiScale = new System.Windows.Point(1.0, 1.0);
			float[] color_normal = new float[]
			{
				0.9f,
				0.9f,
				0.9f,
				0.8f
			};
			float[] color_normal2 = new float[]
			{
				0.9f,
				0.9f,
				0.8f,
				0.8f
			};
			float[] color_select = new float[]
			{
				0.9f,
				0.9f,
				0f,
				0.8f
			};
			// Red is lowered instead of blue, giving the last three items a cyan tint.
			// color_select2 holds the same values as color_select, but in a separate array.
			float[] color_normal3 = new float[]
			{
				0.8f,
				0.9f,
				0.9f,
				0.8f
			};
			float[] color_select2 = new float[]
			{
				0.9f,
				0.9f,
				0f,
				0.8f
			};
            for (int i = 0; i < Items.Count(); i++)
			{
                Items[i] = new MenuItem2();
				switch ((telvoVia.StumpItemType_Object)i)
				{
				// Only colours, tooltip and message are set here. When this item is at index 0,
				// its message is the caption shown while no usable item is hovered.
				case telvoVia.StumpItemType_Object.Close:
				    //无图像，就是关闭
					Items[i].DiffuseNormal = color_normal;
                    Items[i].DiffuseSelect = color_normal;
                    Items[i].ToolTip = telvoVia.Properties.Resources.StumpMenuClosehint;
					Items[i].Message = telvoVia.Properties.Resources.StumpMenuItemClose;
					break;
				case telvoVia.StumpItemType_Object.Move:
				    //移动
					Items[i].TextureImage = new Bitmap(telvoVia.ResourceImage.StumpMove);
					Items[i].DiffuseNormal = color_normal2;
                    Items[i].DiffuseSelect = color_select;
                    Items[i].ToolTip = telvoVia.Properties.Resources.StumpMenuMovehint;
					Items[i].Message = telvoVia.Properties.Resources.StumpMenuItemMove;
					break;
				case telvoVia.StumpItemType_Object.Rotate:
				    //旋转
					Items[i].TextureImage = new Bitmap(telvoVia.ResourceImage.StumpRotate);
					Items[i].DiffuseNormal = color_normal2;
                    Items[i].DiffuseSelect = color_select;
                    Items[i].ToolTip = telvoVia.Properties.Resources.StumpMenuRotationhint;
					Items[i].Message = telvoVia.Properties.Resources.manipulatorItemRotation;
					break;
				case telvoVia.StumpItemType_Object.Size:
				    //尺寸
					Items[i].TextureImage = new Bitmap(telvoVia.ResourceImage.StumpSize);
					Items[i].DiffuseNormal = color_normal2;
                    Items[i].DiffuseSelect = color_select;
                    Items[i].ToolTip = telvoVia.Properties.Resources.StumpMenuSizeChangehint;
					Items[i].Message = telvoVia.Properties.Resources.StumpMenuItemSizeChange;
					break;
				case telvoVia.StumpItemType_Object.Cut:
				    //切角
					Items[i].TextureImage = new Bitmap(telvoVia.ResourceImage.StumpCut);
					Items[i].DiffuseNormal = color_normal2;
                    Items[i].DiffuseSelect = color_select;
                    Items[i].ToolTip = telvoVia.Properties.Resources.StumpMenuDiagProchint;
					Items[i].Message = telvoVia.Properties.Resources.StumpMenuItemDiagProc;
					break;
				case telvoVia.StumpItemType_Object.Round:
				    //圆角
					Items[i].TextureImage = new Bitmap(telvoVia.ResourceImage.StumpRound);
					Items[i].DiffuseNormal = color_normal2;
                    Items[i].DiffuseSelect = color_select;
                    Items[i].ToolTip = telvoVia.Properties.Resources.StumpMenuCornerRoundhint;
					Items[i].Message = telvoVia.Properties.Resources.StumpMenuItemCornerRound;
					break;
				case telvoVia.StumpItemType_Object.Copy:
				    //复制
					Items[i].TextureImage = new Bitmap(telvoVia.ResourceImage.StumpCopy);
					Items[i].DiffuseNormal = color_normal3;
                    Items[i].DiffuseSelect = color_select2;
                    Items[i].ToolTip = telvoVia.Properties.Resources.StumpMenuCopyhint;
					Items[i].Message = telvoVia.Properties.Resources.StumpMenuItemCopy;
					break;
				case telvoVia.StumpItemType_Object.Delete:
				    //删除
					Items[i].TextureImage = new Bitmap(telvoVia.ResourceImage.StumpDelete);
					Items[i].DiffuseNormal = color_normal3;
                    Items[i].DiffuseSelect = color_select2;
                    Items[i].ToolTip = telvoVia.Properties.Resources.StumpMenuDeletehint;
					Items[i].Message = telvoVia.Properties.Resources.StumpMenuItemDelete;
					break;
				case telvoVia.StumpItemType_Object.Hide:
				    //临时隐藏
					Items[i].TextureImage = new Bitmap(telvoVia.ResourceImage.StumpHide);
					Items[i].DiffuseNormal = color_normal3;
                    Items[i].DiffuseSelect = color_select2;
                    Items[i].ToolTip = telvoVia.Properties.Resources.StumpMenuHideTemphint;
					Items[i].Message = telvoVia.Properties.Resources.StumpMenuItemHideTemp;
					break;
				}
			}
		}
		/// <summary>
		/// Write-only switch that enables or disables items 2, 3 and 7, indexed by enum value as in
		/// the constructor. It never changes visibility. Disabled items are still drawn, with
		/// DiffuseDisable colour and no icon. Hovering a disabled item shows the centre message and
		/// the generic tooltip.
		/// </summary>
		public telvoVia.ModelType? EditModelType
		{
            set
            {
                this.ModelTypeValue = value;
                
                // Polygon, Boolean and Comment break out of the switch and fall through to the
                // block below. That block disables all three items, the same as passing null.
                if (value.HasValue)
                {
                    switch (value.Value)
                    {
                        case telvoVia.ModelType.eModelTypePolygon:
                        case telvoVia.ModelType.eModelTypeBoolean:
                        case telvoVia.ModelType.eModelTypeComment:
                            break;
                        // Lumber, PineBoard and PlyWood enable all three items. Cylinder and
                        // RoundBoard enable 2 and 3 but not 7. Any other type enables only 2.
                        case telvoVia.ModelType.eModelTypeLumber:
                        case telvoVia.ModelType.eModelTypePineBoard:
                        case telvoVia.ModelType.eModelTypePlyWood:
                            this.Items[2].IsEnabled = true;
                            this.Items[7].IsEnabled = true;
                            this.Items[3].IsEnabled = true;
                            return;
                        case telvoVia.ModelType.eModelTypeCylinder:
                        case telvoVia.ModelType.eModelTypeRoundBoard:
                            this.Items[2].IsEnabled = true;
                            this.Items[7].IsEnabled = false;
                            this.Items[3].IsEnabled = true;
                            return;
                        default:
                            this.Items[2].IsEnabled = true;
                            this.Items[7].IsEnabled = false;
                            this.Items[3].IsEnabled = false;
                            return;
                    }
                }
                // Reached for null and for the three model types that break out of the switch.
                this.Items[2].IsEnabled = false;
                this.Items[7].IsEnabled = false;
                this.Items[3].IsEnabled = false; //其余类型
            }
        }
	}
}
