/*
 * Configures a RadialMenu with one item per name in StumpItemType_Drop, matching each array slot
 * to an item by casting its index to the enum. The PutFloor, Drop and AllPut items get an icon
 * bitmap, a tooltip and a message. Close gets no image, and its select colour is the same as its
 * normal colour. Enum values without a case become hidden items, which Draw skips. The menu starts
 * hidden but enabled, at full opacity, with no selection and no ring rotation.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Manipulation
{
    internal class DropStumpMenu : RadialMenu
	{
		public DropStumpMenu()
		{
            // The array length is the number of enum names, so only enum values 0 to Count-1 can
            // be matched by the loop below.
            this.Items = new MenuItem2[Enum.GetNames(typeof(telvoVia.StumpItemType_Drop)).Length];
			this.Visible = false;
			this.Enabled = true;
			this.DrawOrigin = new System.Drawing.Point(0, 0);
			// MaxRadius caps the distance of the centre caption's corners. Icons are centred at
			// (50+100)/2 = 75 pixels from DrawOrigin.
			this.MaxRadius = 40;
			this.InnerRadius = 50;
			this.OuterRadius = 100;
			this.IconSize = 64;
			// With no offset, item 1's icon sits half a slot clockwise from straight up.
			this.AngleOffset = 0.0;
			this.Margin = 10.0;
			this.Opacity = 100;
			this.SelectedIndex = -1;
			this.TextRenderer = new telvoVia.TextModel();
			this.LastMessage = "";
			this.DpiScale = new System.Windows.Point(1.0, 1.0);
			// RGBA colour arrays are shared by reference between items. Draw copies them into a
			// local array before scaling alpha, so the shared arrays are left unchanged.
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
			// Blue is 0, so the selected item is tinted yellow.
			float[] color_select = new float[]
			{
				0.9f,
				0.9f,
				0f,
				0.8f
			};
            for (int i = 0; i < Items.Count(); i++)
			{
                Items[i] = new MenuItem2();
				switch ((telvoVia.StumpItemType_Drop)i)
				{
				case telvoVia.StumpItemType_Drop.Close:
					// A null image means LoadTexture uploads no icon for this item.
					Items[i].TextureImage = null;
					Items[i].DiffuseNormal = color_normal;
                    Items[i].DiffuseSelect = color_normal;
                    Items[i].ToolTip = telvoVia.Properties.Resources.StumpMenuDropClosehint;
					Items[i].Message = telvoVia.Properties.Resources.StumpMenuDropItemClose;
					break;
				case telvoVia.StumpItemType_Drop.PutFloor:
					Items[i].TextureImage = new Bitmap(telvoVia.ResourceImage.StumpPut);
					Items[i].DiffuseNormal = color_normal2;
                    Items[i].DiffuseSelect = color_select;
                    Items[i].ToolTip = telvoVia.Properties.Resources.StumpMenuDropPutToFloorhint;
					Items[i].Message = telvoVia.Properties.Resources.StumpMenuDropItemPutToFloor;
					break;
				case telvoVia.StumpItemType_Drop.Drop:
					Items[i].TextureImage = new Bitmap(telvoVia.ResourceImage.StumpDrop);
					Items[i].DiffuseNormal = color_normal2;
                    Items[i].DiffuseSelect = color_select;
                    Items[i].ToolTip = telvoVia.Properties.Resources.StumpMenuDropDropToFloorhint;
					Items[i].Message = telvoVia.Properties.Resources.StumpMenuDropItemDropToFloor;
					break;
				case telvoVia.StumpItemType_Drop.AllPut:
					Items[i].TextureImage = new Bitmap(telvoVia.ResourceImage.StumpPutAll);
					Items[i].DiffuseNormal = color_normal2;
                    Items[i].DiffuseSelect = color_select;
                    Items[i].ToolTip = telvoVia.Properties.Resources.StumpMenuDropPutAllToFloorhint;
					Items[i].Message = telvoVia.Properties.Resources.StumpMenuDropItemPutAllToFloor;
					break;
                default:
                    // Hidden items are neither drawn nor given a slot outline by Draw.
                    Items[i].IsVisibed = false;
                    break;

                }
			}
		}
	}
}
