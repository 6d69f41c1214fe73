namespace Manipulation
{
	partial class MakerLinkOverlay
	{
		/// <summary>
		/// 1 switches to the overlay lights before the logo, 0 switches back.
		/// </summary>
		private void lightModel(int mode)
		{
			OverlayLights.Set(mode);
		}
	}
}
