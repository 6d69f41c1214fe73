/*
 * Holds one triangle as three vertices. It gives the triangle's normal through GeometryMath and
 * tests whether a point lies inside the triangle when both are projected onto the XZ plane.
 */
using OpenTK;

namespace telvoVia
{
    public class Polygon3
    {
        public Vector3 [] vertex;

        public Polygon3()
        {
            vertex = new Vector3[3];
        }

        /// <summary>
        /// Vector3 is a struct, so the new triangle holds copies of c's vertices and not references
        /// to them.
        /// </summary>
        public Polygon3(Polygon3 c)
        {
            vertex = new Vector3[3];
            vertex[0] = c.vertex[0];
            vertex[1] = c.vertex[1];
            vertex[2] = c.vertex[2];
        }

        public Vector3 normalize()
        {
            return GeometryMath.GetNormal(vertex[0], vertex[1], vertex[2]);
        }

        /// <summary>
        /// Drops Y and takes the 2D cross product of each edge with the vector from that edge's end
        /// vertex to the point; the point is inside when all three signs agree.
        /// </summary>
        public bool IsHitPolygonXZ(Vector3 p)
        {
            // 3角形の各頂点を取得
            Vector2 p0 = new Vector2(vertex[0].X, vertex[0].Z);
            Vector2 p1 = new Vector2(vertex[1].X, vertex[1].Z);
            Vector2 p2 = new Vector2(vertex[2].X, vertex[2].Z);

            //判定結果
            Vector2 p_check = new Vector2(p.X, p.Z);

            //各頂点と各辺のベクトルを取得
            Vector2 a = new Vector2(p1.X - p0.X, p1.Y - p0.Y);
            Vector2 b = new Vector2(p_check.X - p1.X, p_check.Y - p1.Y);

            Vector2 c = new Vector2(p2.X - p1.X, p2.Y - p1.Y);
            Vector2 d = new Vector2(p_check.X - p2.X, p_check.Y - p2.Y);

            Vector2 e = new Vector2(p0.X - p2.X, p0.Y - p2.Y);
            Vector2 f = new Vector2(p_check.X - p0.X, p_check.Y - p0.Y);

            // For triangle (0,0),(1,0),(0,1) in XZ and point (0.2,0.2), the three values are 0.2,
            // 0.6 and 0.2, all positive, so the point is a hit.
            double craoss1 = ((a.X * b.Y) - (a.Y * b.X));
            double craoss2 = ((c.X * d.Y) - (c.Y * d.X));
            double craoss3 = ((e.X * f.Y) - (e.Y * f.X));

            //判定
            if ((craoss1 >= 0 && craoss2 >= 0 && craoss3 >= 0) || ((craoss1 <= 0 && craoss2 <= 0 && craoss3 <= 0)))
            {
                //p_check座標は3角形の上にあるので当たり判定あり
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
