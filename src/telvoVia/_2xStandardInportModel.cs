using System.Collections.Generic;
using OpenTK;

namespace telvoVia
{
    /// <summary>
    /// A catalogue entry for a 3D model: the standard values plus the mesh of an imported model.
    /// A library model that is not imported has no mesh (MeshVertex is null).
    /// </summary>
    public class _2xStandardInportModel : _2xStandard
    {
        public Vector3[] MeshVertex { get; set; }

        public List<FaceInfo> MeshFaceInfo { get; set; }

        /// <summary>
        /// Title of the group (expander) the model is listed under.
        /// </summary>
        public string GenreName { get; set; }

        public _2xStandardInportModel()
        {
            Type = ModelType.eModelTypePolygon;
            StandardType = StandardType.eStandardTypePolygon;
            MeshVertex = null;
            MeshFaceInfo = null;
            GenreName = "";
        }

        /// <summary>
        /// The copy shares the mesh arrays with the source.
        /// </summary>
        public _2xStandardInportModel(_2xStandardInportModel model) : base(model)
        {
            MeshVertex = model.MeshVertex;
            MeshFaceInfo = model.MeshFaceInfo;
            GenreName = model.GenreName;
        }

        /// <summary>
        /// Takes the values and mesh of an imported model; the reverse of CreatePolygonItem
        /// (MainWindow.xaml.cs). The entry shares the mesh arrays with the model.
        /// </summary>
        public _2xStandardInportModel(BooleanObject model) : this()
        {
            Text = model.CommentText;
            TextureNo = model.TextureID;
            SpecificGravity = model.SpecificGravity;
            Size = model.Size;
            UnitPrice = model.UnitPrice;
            Diffuse = model.Diffuse;
            MeshVertex = model.MeshVertex;
            MeshFaceInfo = model.MeshFaceInfo;
        }
    }
}
