/*
 * Holds the display state of one ribbon-style menu button: texture image and size, enabled and
 * visible flags, tooltip and message text, and four colour arrays, all with defaults set by the
 * constructor.
 */
using System.Drawing;
using System.Windows.Controls;
using Net3dBool;
using System.Windows.Input;
using System.Windows;
using telvoVia_ErrorLog;
using System.Runtime.Serialization.Formatters.Binary;
using System.Printing;
using System.Windows.Media.Media3D;
using System.Runtime.Remoting.Activation;
using System.Management;

namespace Manipulation
{
	#region Ribbon Button Style Class

	class MenuItem2
	{
		public Bitmap TextureImage;
		public int TextureID;
		public int TextureWidth;
		public int TextureHeight;
		public int ItemNo;
		public bool IsEnabled;
		public bool IsVisibed;
		public string Message;
		public float[] DiffuseNormal;
		public float[] DiffuseSelect;
		public float[] DiffuseDisable;
		public float[] DiffuseFrame;

		private string toolTip;

		public string ToolTip
		{
			get { return toolTip; }
			set { toolTip = value; }
		}

		public MenuItem2()
		{
			TextureID = -1;
			TextureWidth = 40;
			TextureHeight = 40;
			ItemNo = 0;
			IsEnabled = true;
			IsVisibed = true;
			ToolTip = "";
			Message = "";
			// The normal and select colours start as empty arrays rather than null, so code
			// reading their Length gets zero.
			DiffuseNormal = new float[0];
			DiffuseSelect = new float[0];
			// Only the disabled and frame colours get four-element defaults.
			DiffuseDisable = new float[] { 0.1f, 0.1f, 0.1f, 0.2f };
			DiffuseFrame = new float[] { 0.6f, 0.6f, 0.6f, 0.8f };
		}
	}

	#endregion

}
