// Stand-in for the Net3dBool library, written for this project: BSP-tree polygon clipping.
using System;
using System.Collections.Generic;

namespace Net3dBool
{
    /// <summary>A vector used inside the clipping code.</summary>
    internal readonly struct Vector
    {
        public readonly double X, Y, Z;

        public Vector (double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Vector operator + (Vector a, Vector b) => new Vector(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector operator - (Vector a, Vector b) => new Vector(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector operator * (Vector a, double s) => new Vector(a.X * s, a.Y * s, a.Z * s);

        public double Dot (Vector b) => X * b.X + Y * b.Y + Z * b.Z;
        public Vector Cross (Vector b) => new Vector(Y * b.Z - Z * b.Y, Z * b.X - X * b.Z, X * b.Y - Y * b.X);
        public double Length () => Math.Sqrt(Dot(this));
    }

    /// <summary>An oriented plane: points p with Normal·p = W; the normal points to the front.</summary>
    internal sealed class Plane
    {
        private const int Coplanar = 0, Front = 1, Back = 2, Spanning = 3;

        public readonly Vector Normal;
        public readonly double W;

        public Plane (Vector normal, double w)
        {
            Normal = normal;
            W = w;
        }

        public Plane Flipped () => new Plane(Normal * -1.0, -W);

        /// <summary>
        /// Sorts a polygon against this plane into one of the four lists, splitting it in two
        /// when it lies on both sides. Points closer than epsilon count as on the plane.
        /// </summary>
        public void Split (Polygon polygon, List<Polygon> coplanarFront, List<Polygon> coplanarBack,
            List<Polygon> front, List<Polygon> back, double epsilon)
        {
            List<Vector> vertices = polygon.Vertices;
            var sides = new int[vertices.Count];
            int polygonSide = Coplanar;
            for (int i = 0; i < vertices.Count; i++)
            {
                double distance = Normal.Dot(vertices[i]) - W;
                sides[i] = distance < -epsilon ? Back : distance > epsilon ? Front : Coplanar;
                polygonSide |= sides[i];
            }

            switch (polygonSide)
            {
                case Coplanar:
                    (Normal.Dot(polygon.Plane.Normal) > 0 ? coplanarFront : coplanarBack).Add(polygon);
                    break;
                case Front:
                    front.Add(polygon);
                    break;
                case Back:
                    back.Add(polygon);
                    break;
                default:
                    var frontPart = new List<Vector>();
                    var backPart = new List<Vector>();
                    for (int i = 0; i < vertices.Count; i++)
                    {
                        int j = (i + 1) % vertices.Count;
                        Vector vi = vertices[i], vj = vertices[j];
                        if (sides[i] != Back) frontPart.Add(vi);
                        if (sides[i] != Front) backPart.Add(vi);
                        if ((sides[i] | sides[j]) == Spanning)
                        {
                            double t = (W - Normal.Dot(vi)) / Normal.Dot(vj - vi);
                            Vector cut = vi + (vj - vi) * t;
                            frontPart.Add(cut);
                            backPart.Add(cut);
                        }
                    }
                    if (frontPart.Count >= 3) front.Add(new Polygon(frontPart, polygon.Plane));
                    if (backPart.Count >= 3) back.Add(new Polygon(backPart, polygon.Plane));
                    break;
            }
        }
    }

    /// <summary>A convex polygon with its supporting plane; pieces keep the plane of their source.</summary>
    internal sealed class Polygon
    {
        public readonly List<Vector> Vertices;
        public readonly Plane Plane;

        public Polygon (List<Vector> vertices, Plane plane)
        {
            Vertices = vertices;
            Plane = plane;
        }

        public Polygon Flipped ()
        {
            var reversed = new List<Vector>(Vertices);
            reversed.Reverse();
            return new Polygon(reversed, Plane.Flipped());
        }
    }

    /// <summary>
    /// A node of a BSP tree of polygons. The front of every plane is outside the solid.
    /// All walks use explicit stacks so that large meshes do not overflow the call stack.
    /// </summary>
    internal sealed class BspNode
    {
        private readonly double epsilon;
        private Plane plane;
        private BspNode front;
        private BspNode back;
        private List<Polygon> polygons = new List<Polygon>();

        public BspNode (List<Polygon> polygons, double epsilon)
        {
            this.epsilon = epsilon;
            Build(polygons);
        }

        private BspNode (double epsilon)
        {
            this.epsilon = epsilon;
        }

        /// <summary>Adds polygons to the tree, splitting them where they cross node planes.</summary>
        public void Build (List<Polygon> list)
        {
            var work = new Stack<(BspNode Node, List<Polygon> Items)>();
            work.Push((this, list));
            while (work.Count > 0)
            {
                var (node, items) = work.Pop();
                if (items.Count == 0) continue;
                if (node.plane == null) node.plane = items[0].Plane;
                var frontItems = new List<Polygon>();
                var backItems = new List<Polygon>();
                foreach (Polygon polygon in items)
                {
                    node.plane.Split(polygon, node.polygons, node.polygons, frontItems, backItems, epsilon);
                }
                if (frontItems.Count > 0)
                {
                    node.front ??= new BspNode(epsilon);
                    work.Push((node.front, frontItems));
                }
                if (backItems.Count > 0)
                {
                    node.back ??= new BspNode(epsilon);
                    work.Push((node.back, backItems));
                }
            }
        }

        /// <summary>Returns the parts of the polygons that lie outside this tree's solid.</summary>
        public List<Polygon> ClipPolygons (List<Polygon> list)
        {
            var result = new List<Polygon>();
            var work = new Stack<(BspNode Node, List<Polygon> Items)>();
            work.Push((this, list));
            while (work.Count > 0)
            {
                var (node, items) = work.Pop();
                if (node.plane == null)
                {
                    result.AddRange(items);
                    continue;
                }
                var frontItems = new List<Polygon>();
                var backItems = new List<Polygon>();
                foreach (Polygon polygon in items)
                {
                    node.plane.Split(polygon, frontItems, backItems, frontItems, backItems, epsilon);
                }
                if (node.front != null) work.Push((node.front, frontItems));
                else result.AddRange(frontItems);
                if (node.back != null) work.Push((node.back, backItems));
            }
            return result;
        }

        /// <summary>Removes from this tree every polygon part inside the other tree's solid.</summary>
        public void ClipTo (BspNode other)
        {
            foreach (BspNode node in Nodes())
            {
                node.polygons = other.ClipPolygons(node.polygons);
            }
        }

        /// <summary>Turns the solid inside out.</summary>
        public void Invert ()
        {
            foreach (BspNode node in Nodes())
            {
                node.polygons = node.polygons.ConvertAll(p => p.Flipped());
                node.plane = node.plane?.Flipped();
                (node.front, node.back) = (node.back, node.front);
            }
        }

        public List<Polygon> AllPolygons ()
        {
            var result = new List<Polygon>();
            foreach (BspNode node in Nodes()) result.AddRange(node.polygons);
            return result;
        }

        private List<BspNode> Nodes ()
        {
            var result = new List<BspNode>();
            var work = new Stack<BspNode>();
            work.Push(this);
            while (work.Count > 0)
            {
                BspNode node = work.Pop();
                result.Add(node);
                if (node.front != null) work.Push(node.front);
                if (node.back != null) work.Push(node.back);
            }
            return result;
        }
    }
}
