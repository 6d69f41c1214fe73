using System.Collections.Generic;
using OpenTK;

namespace telvoVia
{
    public partial class ModelObject
    {
        /// <summary>
        /// The part's faces as a Net3dBool solid: each face as a fan of triangles, keeping its
        /// counter-clockwise order. The points are the world vertices taken into the frame of
        /// baseModel (relative to its location, turned back by its rotation), or into the part's
        /// own frame when baseModel is null, so a base part and the parts combined with it share
        /// one frame and a result made on the base part's placement lines up in the scene.
        /// </summary>
        public Net3dBool.Solid ConvertCadiyToNet3dBoolSolid(ModelObject baseModel)
        {
            ModelObject frame = baseModel == null ? this : baseModel;
            Matrix4 toFrame = Matrix4.CreateFromQuaternion(Quaternion.Invert(frame.ModelRotation));
            Net3dBool.Point3d[] points = new Net3dBool.Point3d[Vertexes.Length];
            for (int i = 0; i < Vertexes.Length; i++)
            {
                Vector3 v = Vector3.TransformPosition(GetWorldVertex(i) - frame.ModelLocation, toFrame);
                points[i] = new Net3dBool.Point3d(v.X, v.Y, v.Z);
            }
            List<int> indices = new List<int>();
            foreach (FaceInfo face in Faces)
            {
                for (int i = 1; i + 1 < face.nVertex; i++)
                {
                    indices.Add(face.indices[0]);
                    indices.Add(face.indices[i]);
                    indices.Add(face.indices[i + 1]);
                }
            }
            return new Net3dBool.Solid(points, indices.ToArray());
        }
    }
}
