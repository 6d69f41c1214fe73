/*
 * Static helpers that receive the main window as a plain object and cast it to MainWindow to reach
 * its panels, lists and methods. Two helpers scan the window's expander panels for the list item
 * whose history ID matches a given one. They build a history entry wired to the window's
 * double-click and context-menu handlers and append it to the window's history list. The other
 * helpers restrict an OpenGL projection to a pick region, read printer resolution and page
 * geometry through a device-caps wrapper, show the driver's printer properties dialog and copy its
 * settings back, and load the window's XAML a single time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml.Serialization;


using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Input;
using MouseButton = OpenTK.Input.MouseButton;
using Key = OpenTK.Input.Key;

//Net3dBool
using Net3dBool;

using System.Drawing.Drawing2D;
using System.Windows.Threading;
using System.Security.Cryptography;
using System.Printing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Windows.Input;
using System.Data.SqlTypes;
using PdfSharp;
using Fluent;

namespace telvoVia
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        internal partial class Helpers
        {
			/// <summary>
			/// Finds the polygon list item whose history ID equals objectId, creates its scene
			/// object and adds one history entry for it to ListHistoryManagedByMatListPane.
			/// </summary>
			internal static void AddPolygonHistoryItem(object window, string objectId, bool pinned)
			{
				// The polygon panel may not exist yet; in that case nothing is added and no error
				// is raised.
				if (((MainWindow)window).m_StandardPolygonStackPanel == null)
				{
					return;
				}
				// Outer loop over expanders, inner loop over their items; each expander's Content
				// must be a WrapPanel of ModelListItem_Polygon, or the casts throw
				// InvalidCastException.
				IEnumerator expanderEnumerator = ((MainWindow)window).m_StandardPolygonStackPanel.Children.GetEnumerator();
				try
				{
					while (expanderEnumerator.MoveNext())
					{
						IEnumerator itemEnumerator = ((WrapPanel)((Expander)expanderEnumerator.Current).Content).Children.GetEnumerator();
						try
						{
							while (itemEnumerator.MoveNext())
							{
								ModelListItem_Polygon modelListItem_Polygon = (ModelListItem_Polygon)itemEnumerator.Current;
								// A temporary history item is built only to obtain the ID to
								// compare; the scene object is created only for the item that
								// matches.
								if (new HistoryMatListItem_Polygon(modelListItem_Polygon, pinned).ObjectID == objectId)
								{
									HistoryMatListItem_Polygon historyMatListItem_Polygon = null;
									ModelObject sceneObject = null;
									// Plain polygons are rebuilt through CreatePolygonObject;
									// every other item type wraps its InportPartObject in a
									// BooleanObject.
									if (modelListItem_Polygon.Type == ModelListItemType.eTypePolygon)
									{
										sceneObject = ((MainWindow)window).CreatePolygonObject(modelListItem_Polygon);
									}
									else
									{
										sceneObject = new BooleanObject((ModelObject)modelListItem_Polygon.InportPartObject);
									}
									// If no scene object comes back, nothing is added and the
									// search goes on to the following items.
									if (sceneObject != null)
									{
										historyMatListItem_Polygon = new HistoryMatListItem_Polygon(modelListItem_Polygon, sceneObject, pinned);
									}
									if (historyMatListItem_Polygon != null)
									{
										historyMatListItem_Polygon.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(((MainWindow)window).OnHistoryItemDoubleClick2);
										historyMatListItem_Polygon.contextMenuItemClicked += new EventHandler<EventArgs>(((MainWindow)window).OnHistoryItemMenuClicked);
										((MainWindow)window).ListHistoryManagedByMatListPane.Add(historyMatListItem_Polygon);
										// Stops at the first match, so later items with the same
										// ID are ignored; the finally blocks still dispose both
										// enumerators.
										return;
									}
								}
							}
						}
						finally
						{
							IDisposable itemDisposable = itemEnumerator as IDisposable;
							if (itemDisposable != null)
							{
								itemDisposable.Dispose();
							}
						}
					}
				}
				finally
				{
					IDisposable expanderDisposable = expanderEnumerator as IDisposable;
					if (expanderDisposable != null)
					{
						expanderDisposable.Dispose();
					}
				}
			}

			/// <summary>
			/// Same search as the polygon version but over the DIY material panel; each candidate
			/// history item is fully built, with handlers attached, before its ID is compared, and
			/// non-matching ones are discarded.
			/// </summary>
			internal static void AddDiyMatHistoryItem(object window, string objectId, bool pinned)
			{
				if (((MainWindow)window)._AreaDiyMaterial == null)
				{
					return;
				}
				IEnumerator expanderEnumerator = ((MainWindow)window)._AreaDiyMaterial.Children.GetEnumerator();
				try
				{
					while (expanderEnumerator.MoveNext())
					{
						IEnumerator itemEnumerator = ((WrapPanel)((Expander)expanderEnumerator.Current).Content).Children.GetEnumerator();
						try
						{
							while (itemEnumerator.MoveNext())
							{
								ModelListItem_DiyMat modelListItem_DiyMat = (ModelListItem_DiyMat)itemEnumerator.Current;
								// The item's stored index must be valid in m_lDiyMatInfo.
								DiyMaterialInfo diyMatInfoIndex = ((MainWindow)window).m_lDiyMatInfo[modelListItem_DiyMat.DiyMatInfoIndex];
								// The DIY entry takes the material info looked up by the item's
								// index, so it does not need a scene object.
								HistoryMatListItem_DiyMat historyMatListItem_DiyMat = new HistoryMatListItem_DiyMat(modelListItem_DiyMat, diyMatInfoIndex, pinned);
								historyMatListItem_DiyMat.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(((MainWindow)window).OnHistoryItemDoubleClick2);
								historyMatListItem_DiyMat.contextMenuItemClicked += new EventHandler<EventArgs>(((MainWindow)window).OnHistoryItemMenuClicked);
								if (historyMatListItem_DiyMat.ObjectID == objectId)
								{
									((MainWindow)window).ListHistoryManagedByMatListPane.Add(historyMatListItem_DiyMat);
									return;
								}
							}
						}
						finally
						{
							IDisposable itemDisposable = itemEnumerator as IDisposable;
							if (itemDisposable != null)
							{
								itemDisposable.Dispose();
							}
						}
					}
				}
				finally
				{
					IDisposable expanderDisposable = expanderEnumerator as IDisposable;
					if (expanderDisposable != null)
					{
						expanderDisposable.Dispose();
					}
				}
			}

			/// <summary>
			/// Returns the window's StandardManager.
			/// </summary>
			internal static _2xStandardManager GetStandardManager(object window)
			{
				return ((MainWindow)window).StandardManager;
			}

			/// <summary>
			/// Forwards to the window's own BuildSizePresetMenu with the given manager.
			/// </summary>
			internal static void BuildSizePresetMenu(object window, _2xStandardManager standardManager)
			{
				((MainWindow)window).BuildSizePresetMenu(standardManager);
			}

			/// <summary>
			/// Multiplies the current OpenGL matrix so that the pickWidth by pickHeight window
			/// region centred at (pickX, pickY) fills clip space; viewport is {x, y, width,
			/// height}. Because it multiplies onto the current matrix, it must be applied before
			/// the projection is multiplied in.
			/// </summary>
			internal static void ApplyPickMatrix(object window, double pickX, double pickY, double pickWidth, double pickHeight, int[] viewport)
			{
				// A zero or negative pick size would divide by zero, so the matrix is left
				// unchanged.
				if (pickWidth <= 0.0 || pickHeight <= 0.0)
				{
					return;
				}
				// Example: viewport {0, 0, 800, 600} with a 4 by 4 pick at (400, 300) gives a
				// translation of (0, 0) and a scale of (200, 150), so the centre pixel area is
				// magnified to the whole view.
				GL.Translate(((double)viewport[2] - 2.0 * (pickX - (double)viewport[0])) / pickWidth, ((double)viewport[3] - 2.0 * (pickY - (double)viewport[1])) / pickHeight, 0.0);
				GL.Scale((double)viewport[2] / pickWidth, (double)viewport[3] / pickHeight, 1.0);
			}

			/// <summary>
			/// Returns the printable rectangle and fills paperSize and dpi; sizes and margins are
			/// in hundredths of an inch, found as device units divided by dpi times 100.
			/// </summary>
			internal static System.Drawing.Rectangle GetPrintableArea(string printerName, ref System.Drawing.Rectangle paperSize, ref System.Windows.Point dpi)
			{
				if (printerName == null || printerName == "")
				{
					throw new ArgumentNullException("PrinterName");
				}
				using (GetDeviceCapsWrapper getDeviceCapsWrapper = new GetDeviceCapsWrapper())
				{
					// If the wrapper cannot be initialised these one-inch margins stay, dpi is
					// untouched and paperSize keeps the width and height passed in.
					int topMargin = 100;
					int leftMargin = 100;
					int rightMargin = 100;
					int bottomMargin = 100;
					paperSize.X = 0;
					paperSize.Y = 0;
					if (getDeviceCapsWrapper.Init(printerName))
					{
						int dpiX = getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.LOGPIXELSX);
						int dpiY = getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.LOGPIXELSY);
						dpi.X = (double)dpiX;
						dpi.Y = (double)dpiY;
						// Example: PHYSICALOFFSETX 100 at 600 dpi gives 100 / 600 * 100 = 16 after
						// truncation.
						leftMargin = (int)((float)getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.PHYSICALOFFSETX) / (float)dpiX * 100.0);
						topMargin = (int)((float)getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.PHYSICALOFFSETY) / (float)dpiY * 100.0);
						int paperWidth = (int)((float)getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.PHYSICALWIDTH) / (float)dpiX * 100.0);
						int paperHeight = (int)((float)getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.PHYSICALHEIGHT) / (float)dpiY * 100.0);
						int printableWidth = (int)((float)getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.HORZRES) / (float)dpiX * 100.0);
						int printableHeight = (int)((float)getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.VERTRES) / (float)dpiY * 100.0);
						// Right and bottom margins are what remains of the paper after the left or
						// top offset and the printable extent.
						rightMargin = paperWidth - printableWidth - leftMargin;
						bottomMargin = paperHeight - printableHeight - topMargin;
						paperSize.Width = paperWidth;
						paperSize.Height = paperHeight;
					}
					// Portrait paper uses the margins as measured; for landscape, width above
					// height, the top and bottom margins are used horizontally and left and right
					// vertically.
					if (paperSize.Width <= paperSize.Height)
					{
						return new System.Drawing.Rectangle(leftMargin, topMargin, paperSize.Width - leftMargin - rightMargin, paperSize.Height - topMargin - bottomMargin);
					}
					return new System.Drawing.Rectangle(topMargin, leftMargin, paperSize.Width - topMargin - bottomMargin, paperSize.Height - leftMargin - rightMargin);
				}
			}

			/// <summary>
			/// Returns the printer's logical dots per inch, or (0, 0) when the wrapper cannot be
			/// initialised.
			/// </summary>
			internal static System.Windows.Point GetPrinterDpi(string printerName)
			{
				if (printerName == null || printerName == "")
				{
					throw new ArgumentNullException("PrinterName");
				}
				using (GetDeviceCapsWrapper getDeviceCapsWrapper = new GetDeviceCapsWrapper())
				{
					System.Windows.Point result = default(System.Windows.Point);
					if (getDeviceCapsWrapper.Init(printerName))
					{
						int dpiX = getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.LOGPIXELSX);
						int dpiY = getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.LOGPIXELSY);
						result.X = (double)dpiX;
						result.Y = (double)dpiY;
					}
					return result;
				}
			}

			/// <summary>
			/// Shows the driver's document properties dialog for the document's printer, starting
			/// from its current DEVMODE, and writes the result back into both PrinterSettings and
			/// DefaultPageSettings.
			/// </summary>
			internal static DialogResult ShowPrinterProperties(IntPtr ownerHandle, PrintDocument printDocument)
			{
				IntPtr printerHandle = IntPtr.Zero;
				IntPtr devModeHandle = IntPtr.Zero;
				IntPtr outputDevMode = IntPtr.Zero;
				DialogResult result;
				try
				{
					if (!MainWindow.OpenPrinter(printDocument.PrinterSettings.PrinterName, out printerHandle, IntPtr.Zero))
					{
						throw new Win32Exception();
					}
					devModeHandle = printDocument.PrinterSettings.GetHdevmode(printDocument.DefaultPageSettings);
					IntPtr inputDevMode = MainWindow.GlobalLock(devModeHandle);
					if (inputDevMode == IntPtr.Zero)
					{
						throw new Win32Exception();
					}
					// Called with no buffers, DocumentProperties returns the DEVMODE size that the
					// output buffer needs.
					int devModeSize = MainWindow.DocumentProperties(ownerHandle, printerHandle, printDocument.PrinterSettings.PrinterName, IntPtr.Zero, IntPtr.Zero, 0);
					if (devModeSize < 0)
					{
						throw new Win32Exception();
					}
					outputDevMode = Marshal.AllocHGlobal(devModeSize);
					// A result of 1 means the user confirmed and the new settings are applied; 2
					// means cancelled and nothing changes; any other value throws.
					switch (MainWindow.DocumentProperties(ownerHandle, printerHandle, printDocument.PrinterSettings.PrinterName, outputDevMode, inputDevMode, 14))
					{
						case 1:
							printDocument.PrinterSettings.SetHdevmode(outputDevMode);
							printDocument.DefaultPageSettings.SetHdevmode(outputDevMode);
							result = System.Windows.Forms.DialogResult.OK;
							break;
						case 2:
							result = System.Windows.Forms.DialogResult.Cancel;
							break;
						default:
							throw new Win32Exception();
					}
				}
				finally
				{
					// Releases the output buffer, the locked DEVMODE and the printer handle
					// whether the dialog succeeded, was cancelled or threw.
					Marshal.FreeHGlobal(outputDevMode);
					MainWindow.GlobalUnlock(devModeHandle);
					MainWindow.GlobalFree(devModeHandle);
					MainWindow.ClosePrinter(printerHandle);
				}
				return result;
			}

			/// <summary>
			/// Loads main_window.xaml from the telvoVia.Core assembly into the window; the flag is
			/// set before loading, so later calls return at once even if the load threw.
			/// </summary>
			internal static void LoadComponentOnce(object window)
			{
				if (((MainWindow)window)._contentLoaded)
				{
					return;
				}
				((MainWindow)window)._contentLoaded = true;
				Uri resourceLocator = new Uri("/telvoVia.Core;component/main_window.xaml", UriKind.Relative);
				System.Windows.Application.LoadComponent(window, resourceLocator);
			}
		}
	}
}
