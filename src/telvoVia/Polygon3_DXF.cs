/*
 * Pairs a Polygon3 triangle with a one-byte colour index; the copy constructor duplicates the
 * triangle instead of sharing it.
 */
using OpenTK;

namespace telvoVia
{
    public class Polygon3_DXF
    {
        public Polygon3 Polygon;

        public byte ColorIndex;

        public Polygon3_DXF()
        {
            Polygon = new Polygon3();
            ColorIndex = 0;
        }

        public Polygon3_DXF(Polygon3_DXF p)
        {
            Polygon = new Polygon3(p.Polygon);
            ColorIndex = p.ColorIndex;
        }
    }
}
