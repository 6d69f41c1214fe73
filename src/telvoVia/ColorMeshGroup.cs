using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics;

namespace telvoVia
{
    /// <summary>
    /// One exported mesh: its world vertices, triangle indices (three per triangle), edge indices
    /// (two per edge) and its colour. The lists are kept as given, not copied.
    /// </summary>
    public class ColorMeshGroup
    {
        public List<Vector3> Vertices { get; }
        public List<int> Polygons { get; }
        public List<int> Lines { get; }
        public Color4 Color { get; }

        public ColorMeshGroup(List<Vector3> vertices, List<int> polygons, List<int> lines, Color4 color)
        {
            Vertices = vertices;
            Polygons = polygons;
            Lines = lines;
            Color = color;
        }
    }
}
