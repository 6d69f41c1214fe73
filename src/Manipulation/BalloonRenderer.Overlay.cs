using OpenTK;

namespace Manipulation
{
    internal partial class BalloonRenderer
    {
        /// <summary>
        /// 1 switches to the overlay lights before the balloon quad, 0 switches back.
        /// </summary>
        private void SetOverlayMode(int mode)
        {
            OverlayLights.Set(mode);
        }

        /// <summary>
        /// In input mode the popup's text box is shown just under the info balloon drawn last,
        /// as wide as the balloon. It is shown once and stays until input mode is turned off.
        /// </summary>
        private void FinishBalloonInfo()
        {
            if (!inputMode || inputWindow.IsVisible) return;
            int w = (int)(balloonTextures[5].Width * drawRate);
            // drawPoint is the balloon's bottom-left corner in the GL control's pixels.
            System.Drawing.Point screen = ((GLControl)inputWindow.Tag).PointToScreen(drawPoint);
            inputWindow.ShowAt(screen, w);
        }
    }
}
