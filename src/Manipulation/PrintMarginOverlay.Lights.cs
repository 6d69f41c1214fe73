namespace Manipulation
{
  internal partial class PrintMarginOverlay
  {
    /// <summary>
    /// 1 switches to the overlay lights before the print icon, 0 switches back.
    /// </summary>
    private void SetOverlayState(int state)
    {
      OverlayLights.Set(state);
    }
  }
}
