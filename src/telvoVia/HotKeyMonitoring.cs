using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace telvoVia
{
    /// <summary>
    /// Watches one system-wide hot key: a hidden window of its own registers the key combination
    /// with RegisterHotKey and raises HotKeyPush when Windows reports it. Dispose releases the key.
    /// </summary>
    public class HotKeyMonitoring : NativeWindow, IDisposable
    {
        private const int WM_HOTKEY = 0x0312;

        private readonly int hotKeyId;

        public event EventHandler HotKeyPush;

        /// <summary>
        /// The id must differ for every watcher of the same thread, because Windows tells the
        /// registrations apart by window and id.
        /// </summary>
        public HotKeyMonitoring(MOD_KEY modKey, Keys key, int id)
        {
            hotKeyId = id;
            CreateHandle(new CreateParams());
            RegisterHotKey(Handle, hotKeyId, (uint)modKey, (uint)key);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY && (int)m.WParam == hotKeyId)
            {
                HotKeyPush?.Invoke(this, EventArgs.Empty);
            }
            base.WndProc(ref m);
        }

        public void Dispose()
        {
            UnregisterHotKey(Handle, hotKeyId);
            DestroyHandle();
        }

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    }
}
