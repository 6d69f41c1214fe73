/*
 * Holds a mesh's vertex string, face list and ID for XML serialization. Equality and hashing use
 * only the vertex string, so two instances with the same vertices compare equal and hash alike as
 * set or dictionary keys.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using OpenTK;

namespace telvoVia
{
	[Serializable]
	public class _2xBooleanMeshInfo
	{
		[XmlElement("BooleanMeshInfoID")]
		public int MeshInfoID { get; set; }
		[XmlElement("MeshVertex")]
		public string MeshVertexStr { get; set; }
		[XmlElement("MeshFaceInfo")]
		public List<FaceInfo> MeshFaceInfo { get; set; }

		//コンストラクタ
		public _2xBooleanMeshInfo()
		{
			MeshInfoID = -1;
			MeshFaceInfo = new List<FaceInfo>();
			MeshVertexStr = "";
		}
		/// <summary>
		/// The ID starts at -1, and the face list reference is shared with the source object rather
		/// than copied.
		/// </summary>
		public _2xBooleanMeshInfo(BooleanObject objBooleanMeshVertex)
		{
			MeshInfoID = -1;
			MeshVertexStr = objBooleanMeshVertex.MeshVertexStr;
			MeshFaceInfo = objBooleanMeshVertex.MeshFaceInfo;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			_2xBooleanMeshInfo objBoolMeshInfo = (_2xBooleanMeshInfo)obj;
			if (objBoolMeshInfo != null && this.MeshVertexStr == objBoolMeshInfo.MeshVertexStr)
				return true;
			return false;
		}
		public override int GetHashCode()
		{
			// A null vertex string hashes to 0, which keeps it consistent with Equals, where two
			// nulls compare equal.
			return MeshVertexStr == null ? 0 : MeshVertexStr.GetHashCode();
		}

	}
}
