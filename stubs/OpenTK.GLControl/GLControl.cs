// Stand-in for OpenTK.GLControl (OpenTK's WinForms OpenGL control, OpenTK.GLControl.dll), written for
// this project from its callers; it holds no code of the real library. It is the renderer's window as a
// plain WinForms control: it creates no OpenGL context and renders nothing itself.
using System.Windows.Forms;
using OpenTK.Graphics;

namespace OpenTK
{
    /// <summary>The 3D view's window, hosted in the main window's WindowsFormsHost.</summary>
    public class GLControl : UserControl
    {
        /// <summary>Creates the control; the pixel format is not used, as no OpenGL context is made.</summary>
        public GLControl(GraphicsMode mode)
        {
        }

        /// <summary>Makes this window the target of the following drawing calls; a no-op here, as the
        /// control holds no OpenGL context.</summary>
        public void MakeCurrent()
        {
        }

        /// <summary>Shows the frame drawn into the back buffer; a no-op here, as the control holds no
        /// OpenGL context.</summary>
        public void SwapBuffers()
        {
        }
    }
}
