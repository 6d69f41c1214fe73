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
			internal static void AddPolygonHistoryItem(object window, string objectId, bool flag)
			{
				if (((MainWindow)window).m_StandardPolygonStackPanel == null)
				{
					return;
				}
				IEnumerator enumerator = ((MainWindow)window).m_StandardPolygonStackPanel.Children.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						// Every child is assumed to be an Expander that holds a WrapPanel, and any
						// other layout throws an InvalidCastException.
						IEnumerator enumerator2 = ((WrapPanel)((Expander)enumerator.Current).Content).Children.GetEnumerator();
						try
						{
							while (enumerator2.MoveNext())
							{
								ModelListItem_Polygon modelListItem_Polygon = (ModelListItem_Polygon)enumerator2.Current;
								// A throwaway item is built only to compute the ID in the same way
								// the stored item would, so that the match uses identical rules.
								if (new HistoryMatListItem_Polygon(modelListItem_Polygon, flag).ObjectID == objectId)
								{
									HistoryMatListItem_Polygon historyMatListItem_Polygon = null;
									ModelObject sceneObject = null;
									// Plain polygons are built from their list item; any other
									// type wraps the imported part as a boolean object.
									if (modelListItem_Polygon.Type == ModelListItemType.eTypePolygon)
									{
										sceneObject = ((MainWindow)window).CreatePolygonObject(modelListItem_Polygon);
									}
									else
									{
										sceneObject = new BooleanObject((ModelObject)modelListItem_Polygon.InportPartObject);
									}
									if (sceneObject != null)
									{
										historyMatListItem_Polygon = new HistoryMatListItem_Polygon(modelListItem_Polygon, sceneObject, flag);
									}
									if (historyMatListItem_Polygon != null)
									{
										historyMatListItem_Polygon.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(((MainWindow)window).OnHistoryItemDoubleClick2);
										historyMatListItem_Polygon.contextMenuItemClicked += new EventHandler<EventArgs>(((MainWindow)window).OnHistoryItemMenuClicked);
										((MainWindow)window).ListHistoryManagedByMatListPane.Add(historyMatListItem_Polygon);
										// Only the first match is added; if the object cannot be
										// created, the search goes on.
										return;
									}
								}
							}
						}
						finally
						{
							IDisposable disposable = enumerator2 as IDisposable;
							if (disposable != null)
							{
								disposable.Dispose();
							}
						}
					}
				}
				finally
				{
					IDisposable disposable2 = enumerator as IDisposable;
					if (disposable2 != null)
					{
						disposable2.Dispose();
					}
				}
			}

			internal static void AddDiyMatHistoryItem(object window, string objectId, bool flag)
			{
				if (((MainWindow)window)._AreaDiyMaterial == null)
				{
					return;
				}
				IEnumerator enumerator = ((MainWindow)window)._AreaDiyMaterial.Children.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						IEnumerator enumerator2 = ((WrapPanel)((Expander)enumerator.Current).Content).Children.GetEnumerator();
						try
						{
							while (enumerator2.MoveNext())
							{
								ModelListItem_DiyMat modelListItem_DiyMat = (ModelListItem_DiyMat)enumerator2.Current;
								// The item's stored index must be valid in m_lDiyMatInfo.
								DiyMaterialInfo diyMatInfoIndex = ((MainWindow)window).m_lDiyMatInfo[modelListItem_DiyMat.DiyMatInfoIndex];
								// Handlers are attached before the ID check, but only the item
								// that matches is kept.
								HistoryMatListItem_DiyMat historyMatListItem_DiyMat = new HistoryMatListItem_DiyMat(modelListItem_DiyMat, diyMatInfoIndex, flag);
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
							IDisposable disposable = enumerator2 as IDisposable;
							if (disposable != null)
							{
								disposable.Dispose();
							}
						}
					}
				}
				finally
				{
					IDisposable disposable2 = enumerator as IDisposable;
					if (disposable2 != null)
					{
						disposable2.Dispose();
					}
				}
			}

			internal static _2xStandardManager GetStandardManager(object window)
			{
				return ((MainWindow)window).StandardManager;
			}

			internal static void BuildSizePresetMenu(object window, _2xStandardManager standardManager)
			{
				((MainWindow)window).BuildSizePresetMenu(standardManager);
			}

			internal static void ApplyPickMatrix(object window, double pickX, double pickY, double pickWidth, double pickHeight, int[] viewport)
			{
				// A zero or negative pick size would divide by zero below, so the matrix is left
				// unchanged.
				if (pickWidth <= 0.0 || pickHeight <= 0.0)
				{
					return;
				}
				// Maps the pick rectangle to the full clip volume, so only geometry inside it
				// survives; it must run after the projection is reset and before the projection
				// itself is multiplied in. For example, viewport 0,0,800,600 and a 10x10 pick at
				// its centre gives translate (0,0) and scale (80,60).
				GL.Translate(((double)viewport[2] - 2.0 * (pickX - (double)viewport[0])) / pickWidth, ((double)viewport[3] - 2.0 * (pickY - (double)viewport[1])) / pickHeight, 0.0);
				GL.Scale((double)viewport[2] / pickWidth, (double)viewport[3] / pickHeight, 1.0);
			}

			internal static System.Drawing.Rectangle GetPrintableArea(string printerName, ref System.Drawing.Rectangle paperSize, ref System.Windows.Point dpi)
			{
				// An empty name is rejected the same way as null.
				if (printerName == null || printerName == "")
				{
					throw new ArgumentNullException("PrinterName");
				}
				using (GetDeviceCapsWrapper getDeviceCapsWrapper = new GetDeviceCapsWrapper())
				{
					// These 100 values (one inch) are the margins returned when the printer cannot
					// be opened; the paper size then keeps whatever width and height the caller
					// passed in.
					int num = 100;
					int num2 = 100;
					int num3 = 100;
					int num4 = 100;
					paperSize.X = 0;
					paperSize.Y = 0;
					if (getDeviceCapsWrapper.Init(printerName))
					{
						int data = getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.LOGPIXELSX);
						int data2 = getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.LOGPIXELSY);
						dpi.X = (double)data;
						dpi.Y = (double)data2;
						// Device values are in device pixels; dividing by the dots per inch and
						// multiplying by 100 gives hundredths of an inch. For example, an offset
						// of 60 pixels at 600 dpi becomes 10.
						num2 = (int)((float)getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.PHYSICALOFFSETX) / (float)data * 100.0);
						num = (int)((float)getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.PHYSICALOFFSETY) / (float)data2 * 100.0);
						int num5 = (int)((float)getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.PHYSICALWIDTH) / (float)data * 100.0);
						int num6 = (int)((float)getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.PHYSICALHEIGHT) / (float)data2 * 100.0);
						int num7 = (int)((float)getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.HORZRES) / (float)data * 100.0);
						int num8 = (int)((float)getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.VERTRES) / (float)data2 * 100.0);
						// The right and bottom margins are what is left of the physical page after
						// the left offset and the printable extent. For example, a width of 850,
						// printable 820 and left 15 gives 15.
						num3 = num5 - num7 - num2;
						num4 = num6 - num8 - num;
						paperSize.Width = num5;
						paperSize.Height = num6;
					}
					// A page wider than it is tall is treated as landscape, so the X and Y margins
					// trade places.
					if (paperSize.Width <= paperSize.Height)
					{
						return new System.Drawing.Rectangle(num2, num, paperSize.Width - num2 - num3, paperSize.Height - num - num4);
					}
					return new System.Drawing.Rectangle(num, num2, paperSize.Width - num - num4, paperSize.Height - num2 - num3);
				}
			}

			internal static System.Windows.Point GetPrinterDpi(string printerName)
			{
				if (printerName == null || printerName == "")
				{
					throw new ArgumentNullException("PrinterName");
				}
				using (GetDeviceCapsWrapper getDeviceCapsWrapper = new GetDeviceCapsWrapper())
				{
					// Stays at 0,0 when the printer cannot be opened, so callers must not divide
					// by it unchecked.
					System.Windows.Point result = default(System.Windows.Point);
					if (getDeviceCapsWrapper.Init(printerName))
					{
						int data = getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.LOGPIXELSX);
						int data2 = getDeviceCapsWrapper.GetData(GetDeviceCapsWrapper.CommandIndex.LOGPIXELSY);
						result.X = (double)data;
						result.Y = (double)data2;
					}
					return result;
				}
			}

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
					IntPtr intPtr = MainWindow.GlobalLock(devModeHandle);
					if (intPtr == IntPtr.Zero)
					{
						throw new Win32Exception();
					}
					// With a null output and mode 0 the call returns the buffer size the settings
					// need, and a negative value means failure.
					int num = MainWindow.DocumentProperties(ownerHandle, printerHandle, printDocument.PrinterSettings.PrinterName, IntPtr.Zero, IntPtr.Zero, 0);
					if (num < 0)
					{
						throw new Win32Exception();
					}
					outputDevMode = Marshal.AllocHGlobal(num);
					// Mode 14 asks for the dialog, feeds in the current settings and writes the
					// result into outputDevMode; 1 means OK and 2 means Cancel.
					switch (MainWindow.DocumentProperties(ownerHandle, printerHandle, printDocument.PrinterSettings.PrinterName, outputDevMode, intPtr, 14))
					{
						case 1:
							// Both the printer and the page settings take the edited values, so
							// the page size and orientation follow the dialog too.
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
					// The cleanup runs on every path, including when an exception is thrown before
					// a handle is set; in that case the handles are still zero.
					Marshal.FreeHGlobal(outputDevMode);
					MainWindow.GlobalUnlock(devModeHandle);
					MainWindow.GlobalFree(devModeHandle);
					MainWindow.ClosePrinter(printerHandle);
				}
				return result;
			}

			internal static void LoadComponentOnce(object window)
			{
				// The flag is set before loading, so a second call, even a re-entrant one, never
				// loads the XAML twice.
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
