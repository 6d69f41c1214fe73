using System;
using System.Runtime.InteropServices;

namespace telvoVia
{
    /// <summary>
    /// Reads device values of a printer through a device context: Init opens it by printer name,
    /// GetData reads one value and Dispose deletes the context.
    /// </summary>
    public class GetDeviceCapsWrapper : IDisposable
    {
        /// <summary>
        /// GetDeviceCaps indexes, with the values of the Windows headers.
        /// </summary>
        public enum CommandIndex
        {
            HORZRES = 8,
            VERTRES = 10,
            LOGPIXELSX = 88,
            LOGPIXELSY = 90,
            PHYSICALWIDTH = 110,
            PHYSICALHEIGHT = 111,
            PHYSICALOFFSETX = 112,
            PHYSICALOFFSETY = 113
        }

        private IntPtr hdc = IntPtr.Zero;

        /// <summary>
        /// Returns false when no device context can be created for the printer.
        /// </summary>
        public bool Init(string printerName)
        {
            hdc = CreateDC(null, printerName, null, IntPtr.Zero);
            return hdc != IntPtr.Zero;
        }

        public int GetData(CommandIndex index)
        {
            return GetDeviceCaps(hdc, (int)index);
        }

        public void Dispose()
        {
            // Init may have failed or never been called, and then there is nothing to delete.
            if (hdc != IntPtr.Zero)
            {
                DeleteDC(hdc);
                hdc = IntPtr.Zero;
            }
        }

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteDC(IntPtr hdc);
    }
}
