using System;
using OpenTK;
using telvoVia;
using Xunit;

namespace telvoVia.Tests
{
    public class GeometryTests
    {
        [Fact]
        public void OrientedBoxStoresHalfLengthsAndRotatedAxes()
        {
            var box = new OrientedBox();
            Quaternion q = Quaternion.FromAxisAngle(Vector3.UnitZ, (float)(Math.PI / 2));
            box.Set(new Vector3(5, 6, 7), q, new Vector3(4, 2, 10));

            Assert.Equal(new Vector3(5, 6, 7), box.Position);
            Assert.Equal(2f, box.lenX);
            Assert.Equal(1f, box.lenY);
            Assert.Equal(5f, box.lenZ);
            // A quarter turn about Z takes the X axis to Y and the Y axis to -X.
            Assert.Equal(0f, box.X.X, 5);
            Assert.Equal(1f, box.X.Y, 5);
            Assert.Equal(-1f, box.Y.X, 5);
            Assert.Equal(1f, box.Z.Z, 5);
        }

        [Fact]
        public void OrientedBoxSnapOffsetWidensEachSide()
        {
            var box = new OrientedBox();
            box.Set(Vector3.Zero, Quaternion.Identity, new Vector3(1, 1, 1), true);

            // OffsetConstants.OFFSET_SIZE is 0.2, so a 1 mm side gives a half length of 0.6.
            Assert.Equal(0.6f, box.lenX, 5);
        }

        [Fact]
        public void FaceStringRoundTripsWithAndWithoutNormals()
        {
            var face = new FaceInfo(4, new[] { 0, 1, 2, 3 }, true, 2, new[] { 0, 1, 2, 3 },
                new[] { new Vector3(0, 1, 0), new Vector3(0, 1, 0), new Vector3(0, 0.5f, 0), new Vector3(1, 0, 0) });
            face.FaceNormalize = new Vector3(0, 1, 0);

            var copy = new FaceInfo { FacesStr = face.FacesStr };

            Assert.Equal(face.FacesStr, copy.FacesStr);
            Assert.Equal(new[] { 0, 1, 2, 3 }, copy.indices);
            Assert.True(copy.texture);
            Assert.Equal(2, copy.texture_dir);
            Assert.Equal(new Vector3(0, 0.5f, 0), copy.VertexNormalize[2]);

            var plain = new FaceInfo { FacesStr = "3#False#0#0,1,2#0,1,2#Null#0,0,1" };
            Assert.Null(plain.VertexNormalize);
            Assert.Equal(new Vector3(0, 0, 1), plain.FaceNormalize);
        }
    }
}
