// Stand-in for the Net3dBool library, written for this project: an indexed triangle mesh.
using System;

namespace Net3dBool
{
    /// <summary>
    /// A closed triangle mesh: a vertex list and an index list with three indices per
    /// triangle, counter-clockwise when seen from outside.
    /// </summary>
    public class Solid
    {
        private Point3d[] vertices = new Point3d[0];
        private int[] indices = new int[0];

        /// <summary>Creates an empty solid.</summary>
        public Solid ()
        {
        }

        /// <summary>Creates a solid from copies of the given vertices and triangle indices.</summary>
        public Solid (Point3d[] vertices, int[] indices)
        {
            this.vertices = Array.ConvertAll(vertices, v => new Point3d(v.x, v.y, v.z));
            this.indices = (int[])indices.Clone();
        }

        /// <summary>Returns a copy of the vertices.</summary>
        public Point3d[] getVertices ()
        {
            return Array.ConvertAll(vertices, v => new Point3d(v.x, v.y, v.z));
        }

        /// <summary>Returns a copy of the triangle indices, three per triangle.</summary>
        public int[] getIndices ()
        {
            return (int[])indices.Clone();
        }

        /// <summary>True when the solid has no triangles.</summary>
        internal bool IsEmpty => indices.Length == 0;
    }
}
