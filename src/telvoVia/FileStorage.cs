/*
 * Defines two XML-serializable root documents: one holds a saved scene (its camera, view settings,
 * layers, model objects, boolean mesh and picture data, and cut list), and the other holds
 * catalogs of standard material sizes and imported models. Both are plain property bags with
 * public parameterless constructors, as XmlSerializer needs. The constructors fill every list with
 * an empty one, so XML that leaves out one of these elements still gives an empty list, not null.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Collections.Generic;
using System.Windows;
using OpenTK;
using System.Windows.Controls;
using OpenTK.Graphics.OpenGL;


namespace telvoVia
{
    /// <summary>
    /// Root element name used when the scene is written to or read from XML.
    /// </summary>
    [XmlRootAttribute("_2xModel")]
    public class FileStorage
    {
        [XmlElement("Version")]
        public string Version { set; get; }

        [XmlElement("Camera")]
        public SceneCamera camera { set; get; }

        [XmlElement("ObjectTextSize")]
        public TextSize ObjectTextSize { set; get; }

        [XmlElement("Perspective")]
        public PersMode Perspective { set; get; }

        [XmlElement("SceneDrawMode")]
        public ModelDrawMode SceneDrawMode { set; get; }

        [XmlArray("_2xLayer")]
        public List<_2xLayerInfoItem> listLayer { set; get; }

        /// <summary>
        /// Each XmlArrayItem registers one concrete ModelObject subtype, and each one is written
        /// under an element named after its type. A subtype left out here cannot go through the
        /// serializer in this list.
        /// </summary>
        [XmlArray("_2xObject")]
        [XmlArrayItem(typeof(BooleanObject))]
        [XmlArrayItem(typeof(_2xDimension))]
        [XmlArrayItem(typeof(CommentModel))]
        [XmlArrayItem(typeof(_2xProtractor))]
        [XmlArrayItem(typeof(_2xRoundBoard))]
        [XmlArrayItem(typeof(PolygonModel))]
        [XmlArrayItem(typeof(Picture))]
        [XmlArrayItem(typeof(DimensionedScrew))]
        [XmlArrayItem(typeof(_2xCylinder))]
        [XmlArrayItem(typeof(_2xDiyMaterial))]
        [XmlArrayItem(typeof(BoardObject))]
        [XmlArrayItem(typeof(LumberObject))]
        public List<ModelObject> listObject { set; get; }

        [XmlArray("_2xBooleanMeshInfo")]
        public List<_2xBooleanMeshInfo>  listBooleanMeshInfo { set; get; }

        [XmlArray("_2xPictureImageInfos")]
        public List<_2xPictureImageInfo> listPictureImageInfo { set; get; }

        /// <summary>
        /// Cut list entries are polymorphic like the objects above: the base parts type and the
        /// separator, comment and page-break entries each get their own element name.
        /// </summary>
        [XmlArray("CutList")]
        [XmlArrayItem(typeof(CutListPartsBase))]
        [XmlArrayItem(typeof(CutListPartsSeparator))]
        [XmlArrayItem(typeof(CutListPartsComment))]
        [XmlArrayItem(typeof(CutListPartsNewPage))]
        public List<CutListParts> listCutListParts { set; get; }

        public FileStorage()
        {
            // These are the defaults for a new scene, and they stay in place when the XML lacks
            // the element: a default camera, no text size, no perspective mode, and faces with
            // edges.
            camera = new SceneCamera();
            ObjectTextSize = TextSize.e_TextSizeNon;
            Perspective = PersMode.e_PersNone;
            SceneDrawMode = ModelDrawMode.eDrawFaceAndEdge;
            listLayer = new List<_2xLayerInfoItem>();
            listBooleanMeshInfo = new List<_2xBooleanMeshInfo>();
            listPictureImageInfo = new List<_2xPictureImageInfo>();
            listObject = new List<ModelObject>();
            listCutListParts = new List<CutListParts>();
        }
    }


    /// <summary>
    /// Separate root for the standards catalog, with its own root element name.
    /// </summary>
    [XmlRootAttribute("_2xStandardFile")]
    public class _2xStandardFile
    {
        [XmlElement("Version")]
        public string Version { set; get; }

        [XmlArray("Lumber")]
        public List<_2xStandard> ListLumber { set; get; }

        [XmlArray("PineBoard")]
        public List<_2xStandard> ListPineBoard { set; get; }

        [XmlArray("Plywood")]
        public List<_2xStandard> ListPlywood { set; get; }

        [XmlArray("Cylinder")]
        public List<_2xStandard> ListCylinder { set; get; }

        [XmlArray("RoundBoard")]
        public List<_2xStandard> ListRoundBoard { set; get; }

        [XmlArray("DiyMaterial")]
        public List<DiyMaterialInfo> ListDiyMaterial { set; get; }

        [XmlArray("OtherObject")]
        public List<_2xStandardInportModel> ListOtherObject { set; get; }

        [XmlArray("SizePreset")]
        public List<_2xStandard> ListSizePreset { set; get; }

        /// <summary>
        /// All eight lists start empty. A catalog file missing any section then still reads as an
        /// empty list.
        /// </summary>
        public _2xStandardFile()
        {
            ListLumber = new List<_2xStandard>();
            ListPineBoard = new List<_2xStandard>();
            ListPlywood = new List<_2xStandard>();
            ListCylinder = new List<_2xStandard>();
            ListRoundBoard = new List<_2xStandard>();
            ListDiyMaterial = new List<DiyMaterialInfo>();
            ListOtherObject = new List<_2xStandardInportModel>();
            ListSizePreset = new List<_2xStandard>();
        }
    }
}
