/*
 * Holds a texture id, a width and height and a balloon effect type; new instances start at id -1,
 * size 0 by 0 and effectRightTop.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Manipulation
{
    internal class BalloonTextureInfo
	{
		public int idTex;
		public int Width;
		public int Height;
		public telvoVia.BalloonEffectType Effect;
		public BalloonTextureInfo()
		{
			this.idTex = -1;
			this.Width = 0;
			this.Height = 0;
			this.Effect = telvoVia.BalloonEffectType.effectRightTop;
		}
	}
}
