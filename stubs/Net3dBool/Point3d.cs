// Stand-in for the Net3dBool library, written for this project: a point in space.
namespace Net3dBool
{
    /// <summary>A point (or vertex) with three coordinates.</summary>
    public class Point3d
    {
        public double x;
        public double y;
        public double z;

        public Point3d (double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
