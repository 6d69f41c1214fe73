/*
 * Holds one mesh's name, OpenGL display-list IDs, bounding and division vectors, colour, specular,
 * weight and price values, and its vertex, face, snap and bounding-box vertex lists. The
 * constructor leaves the four lists null, so the caller must assign them, and Close frees only the
 * display lists that were assigned.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace telvoVia
{
	public class MeshInfoItem
	{
		/// <summary>
		/// Marks a display-list ID as not yet assigned; Close skips any ID still equal to it.
		/// </summary>
		const int emptyListNo = -1;

		public int MeshListID
		{
			get;
			set;
		}

		public int EdgeListID
		{
			get;
			set;
		}

		public string MeshName
		{
			get;
			set;
		}

		public Vector3 MeshAABB
		{
			get;
			set;
		}

		public Vector3 MeshDiv
		{
			get;
			set;
		}

		public Color4 MeshColor
		{
			get;
			set;
		}

		public float MeshSpecular
		{
			get;
			set;
		}

		public float MeshWeight
		{
			get;
			set;
		}

		public float MeshPrice
		{
			get;
			set;
		}

		public List<Vector3> MeshVertex
		{
			get;
			set;
		}

		public List<FaceInfo> MeshFaceInfo
		{
			get;
			set;
		}

		public List<Vector3> SnapVertex
		{
			get;
			set;
		}

		public List<Vector3> AABBVertex
		{
			get;
			set;
		}
		public MeshInfoItem()
		{
			this.MeshListID = emptyListNo;
			this.EdgeListID = emptyListNo;
			this.MeshName = "";
			this.MeshAABB = new Vector3();
			this.MeshDiv = new Vector3();
			this.MeshColor = new Color4();
			this.MeshSpecular = 0;
			this.MeshWeight = 0;
			this.MeshPrice = 0;
		}

		/// <summary>
		/// GL.DeleteLists needs a current OpenGL context on the calling thread.
		/// </summary>
		public void Close()
		{
			if (MeshListID != emptyListNo) GL.DeleteLists(MeshListID, 1);
			if (EdgeListID != emptyListNo) GL.DeleteLists(EdgeListID, 1);
		}
	}
}
