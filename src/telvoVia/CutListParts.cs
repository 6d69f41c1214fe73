/*
 * Serializable part records for a cut list. CutListParts holds a part type that starts as
 * eCutListPartsTypeBase. CutParts links a model object to a cut ID, two orientation settings, a
 * part text and a 2D location; XML output leaves the object out and writes the location as one X,Y
 * string.
 */
using System;

namespace telvoVia
{
	
	// 用具クラス
	[Serializable]
	public class CutListParts
	{
		protected CutListPartsType	m_PartsType;            // 部品タイプまたは包含オブジェクを指定する	
        [System.Xml.Serialization.XmlElement("PartsType")]
        public CutListPartsType PartsType
		{
			get { return m_PartsType;  }
			set { m_PartsType = value; }
		}

		public CutListParts()
		{
			m_PartsType = CutListPartsType.eCutListPartsTypeBase;// yy.MM.dd V1.18:件名No.18100703【不具合改善】条件によって部品名が取得できない
		}
	}

	// 2X3D部品クラス
	// yy.MM.dd V1.18:件名No.18100703【不具合改善】条件によって部品名が取得できない
	[Serializable]
	public class CutParts
	{
        /// <summary>
        /// Marked XmlIgnore, so it is null after the object is read back from XML and must be
        /// linked again.
        /// </summary>
        private ModelObject m_Object;
        [System.Xml.Serialization.XmlIgnore]
		public ModelObject Object
		{
            get { return m_Object; }
            set { m_Object = value; }
		}

        private int m_CutID;
        [System.Xml.Serialization.XmlElement()]
		public int CutID		    // V1.20の追加属性。一意のパーツ番号
        {
            get { return m_CutID; }
            set { m_CutID = value; }
        }

        [System.Xml.Serialization.XmlElement()]
        public CutListPartsArrangeTB ArrangeTB      // 加工の向きの指定、「厚みあり」、「厚み無し」
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement()]
        public CutListPartsArrangeLR ArrangeLR      // 加工の向きの指定、「厚みあり」、「厚み無し」
        {
            get;
            set;
        }

        private string m_PartsText;
        [System.Xml.Serialization.XmlElement()]
        public string PartsText   // PartsTextは加工時に自動的に設定される。m_Objectが持つテキストではないから注意
        {
            get { return m_PartsText; }
            set { m_PartsText = value; }
        }

        /// <summary>
        /// XmlIgnore here; LocationStr is what XML reads and writes.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public OpenTK.Vector2 Location // m_Object._CenterPoint の xy成分と重複が、板の四隅とかで使いやすいためこちらを主登録とする
        {
            get;
            set;
        }
        [System.Xml.Serialization.XmlElement("Location")]
        public string LocationStr
        {
            // Saved as X,Y using the invariant number format, so the setter splits it
            // correctly in any culture.
            get { return Location.X.ToString(System.Globalization.CultureInfo.InvariantCulture) + ',' + Location.Y.ToString(System.Globalization.CultureInfo.InvariantCulture); }
            // Splits at the comma and parses each part with the invariant culture, so "12.5,3"
            // gives (12.5, 3); text without a comma, or with a part that is not a number, throws.
            set { string[] ary = value.Split(','); Location = new OpenTK.Vector2(float.Parse(ary[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(ary[1], System.Globalization.CultureInfo.InvariantCulture)); }
        }

		/// <summary>
		/// The parameterless constructor is what XmlSerializer uses when it creates the object
		/// during reading.
		/// </summary>
		public CutParts()
		{
			m_Object = null;
		}

        /// <summary>
        /// Copies values from the control; the Object reference is shared with it, not cloned.
        /// </summary>
        public CutParts(CutPartsControl parts)
		{
            m_Object = parts.Object;
            m_PartsText = parts.PartsText;
            ArrangeTB = parts.ArrangeTB;
            ArrangeLR = parts.ArrangeLR;
            Location = parts.Location;
            m_CutID = parts.CutID;
        }
	}
}
