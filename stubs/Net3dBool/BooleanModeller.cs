// Stand-in for the Net3dBool library, written for this project: union, difference and intersection.
using System;
using System.Collections.Generic;

namespace Net3dBool
{
    /// <summary>
    /// Combines two closed solids. Each call works on fresh copies, so the inputs are not changed
    /// and the calls can be made in any order.
    /// </summary>
    public class BooleanModeller
    {
        private enum Operation { Union, Difference, Intersection }

        private readonly Solid solid1;
        private readonly Solid solid2;

        public BooleanModeller (Solid solid1, Solid solid2)
        {
            this.solid1 = solid1;
            this.solid2 = solid2;
        }

        /// <summary>Returns the space inside either solid.</summary>
        public Solid getUnion () => Run(Operation.Union);

        /// <summary>Returns the space inside the first solid and outside the second.</summary>
        public Solid getDifference () => Run(Operation.Difference);

        /// <summary>Returns the space inside both solids.</summary>
        public Solid getIntersection () => Run(Operation.Intersection);

        private Solid Run (Operation operation)
        {
            // An empty tree would count as "nothing is inside", which is right for only some
            // operations, so empty inputs are answered directly.
            if (solid1.IsEmpty || solid2.IsEmpty)
            {
                if (operation == Operation.Intersection) return new Solid();
                if (solid1.IsEmpty) return operation == Operation.Union ? Copy(solid2) : new Solid();
                return Copy(solid1);
            }

            double epsilon = Tolerance(solid1, solid2);
            var a = new BspNode(ToPolygons(solid1, epsilon), epsilon);
            var b = new BspNode(ToPolygons(solid2, epsilon), epsilon);
            if (operation == Operation.Intersection)
            {
                a.Invert();
                b.ClipTo(a);
                b.Invert();
                a.ClipTo(b);
                b.ClipTo(a);
                a.Build(b.AllPolygons());
                a.Invert();
                return ToSolid(a.AllPolygons());
            }
            // The difference is the union with the first solid turned inside out, and back.
            if (operation == Operation.Difference) a.Invert();
            a.ClipTo(b);
            b.ClipTo(a);
            b.Invert();
            b.ClipTo(a);
            b.Invert();
            a.Build(b.AllPolygons());
            if (operation == Operation.Difference) a.Invert();
            return ToSolid(a.AllPolygons());
        }

        private static Solid Copy (Solid solid) => new Solid(solid.getVertices(), solid.getIndices());

        /// <summary>The distance below which a point counts as on a plane, scaled to the model size.</summary>
        private static double Tolerance (Solid first, Solid second)
        {
            double min = double.MaxValue, max = double.MinValue;
            foreach (Solid solid in new[] { first, second })
            {
                foreach (Point3d v in solid.getVertices())
                {
                    min = Math.Min(min, Math.Min(v.x, Math.Min(v.y, v.z)));
                    max = Math.Max(max, Math.Max(v.x, Math.Max(v.y, v.z)));
                }
            }
            return Math.Max(1e-5, (max - min) * 1e-6);
        }

        /// <summary>Turns the triangles of a solid into polygons, leaving out degenerate ones.</summary>
        private static List<Polygon> ToPolygons (Solid solid, double epsilon)
        {
            Point3d[] points = solid.getVertices();
            int[] indices = solid.getIndices();
            var result = new List<Polygon>();
            for (int i = 0; i < indices.Length; i += 3)
            {
                Vector a = ToVector(points[indices[i]]);
                Vector b = ToVector(points[indices[i + 1]]);
                Vector c = ToVector(points[indices[i + 2]]);
                Vector normal = (b - a).Cross(c - a);
                double length = normal.Length();
                if (length < epsilon * epsilon) continue;
                normal = normal * (1.0 / length);
                result.Add(new Polygon(new List<Vector> { a, b, c }, new Plane(normal, normal.Dot(a))));
            }
            return result;
        }

        /// <summary>Splits each convex polygon into a triangle fan and merges equal vertices.</summary>
        private static Solid ToSolid (List<Polygon> polygons)
        {
            var points = new List<Point3d>();
            var lookup = new Dictionary<(double, double, double), int>();
            var indices = new List<int>();
            foreach (Polygon polygon in polygons)
            {
                List<Vector> v = polygon.Vertices;
                for (int i = 1; i + 1 < v.Count; i++)
                {
                    // A zero-area triangle (three points on a line) adds nothing to the surface.
                    if ((v[i] - v[0]).Cross(v[i + 1] - v[0]).Length() == 0.0) continue;
                    int i0 = IndexOf(v[0], points, lookup);
                    int i1 = IndexOf(v[i], points, lookup);
                    int i2 = IndexOf(v[i + 1], points, lookup);
                    indices.Add(i0);
                    indices.Add(i1);
                    indices.Add(i2);
                }
            }
            return new Solid(points.ToArray(), indices.ToArray());
        }

        private static int IndexOf (Vector v, List<Point3d> points, Dictionary<(double, double, double), int> lookup)
        {
            var key = (v.X, v.Y, v.Z);
            if (!lookup.TryGetValue(key, out int index))
            {
                index = points.Count;
                points.Add(new Point3d(v.X, v.Y, v.Z));
                lookup.Add(key, index);
            }
            return index;
        }

        private static Vector ToVector (Point3d p) => new Vector(p.x, p.y, p.z);
    }
}
