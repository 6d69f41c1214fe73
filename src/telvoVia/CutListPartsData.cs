using System;
using System.Collections.Generic;

namespace telvoVia
{
	// The cut-list entries as saved in the project file (FileStorage.listCutListParts). Each is
	// partial: its constructor from the matching cut-list control is written with the controls.

	// One stock board with the parts laid out on it
	[Serializable]
	public partial class CutListPartsBase : CutListParts
	{
		[System.Xml.Serialization.XmlElement("ModelType")]
		public ModelType ModelType { get; set; }

		[System.Xml.Serialization.XmlElement("PartsName")]
		public string PartsName { get; set; }

		[System.Xml.Serialization.XmlElement("Size")]
		public OpenTK.Vector3 Size { get; set; }

		[System.Xml.Serialization.XmlElement("UnitPrice")]
		public float UnitPrice { get; set; }

		// The parts laid out on the board
		[System.Xml.Serialization.XmlArray("PartsList")]
		public List<CutParts> m_PartsList;

		public CutListPartsBase()
		{
			m_PartsType = CutListPartsType.eCutListPartsTypeBase;
			PartsName = "";
			m_PartsList = new List<CutParts>();
		}
	}

	// Separator: heading with a material's name and size
	[Serializable]
	public partial class CutListPartsSeparator : CutListParts
	{
		[System.Xml.Serialization.XmlElement("Size")]
		public OpenTK.Vector3 Size { get; set; }

		[System.Xml.Serialization.XmlElement("ModelType")]
		public ModelType ModleType { get; set; }

		[System.Xml.Serialization.XmlElement("Title")]
		public string Title { get; set; }

		[System.Xml.Serialization.XmlElement("Info")]
		public string Info { get; set; }

		public CutListPartsSeparator()
		{
			m_PartsType = CutListPartsType.eCutListPartsTypeSeparator;
			Title = "";
			Info = "";
		}
	}

	// Comment
	[Serializable]
	public partial class CutListPartsComment : CutListParts
	{
		[System.Xml.Serialization.XmlElement("Comment")]
		public string Comment { get; set; }

		public CutListPartsComment()
		{
			m_PartsType = CutListPartsType.eCutListPartsTypeComment;
			Comment = "";
		}
	}

	// Page break
	[Serializable]
	public partial class CutListPartsNewPage : CutListParts
	{
		public CutListPartsNewPage()
		{
			m_PartsType = CutListPartsType.eCutListPartsTypeNewPage;
		}
	}
}
