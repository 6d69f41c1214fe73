using System;
using OpenTK;
using telvoVia;
using Xunit;

namespace telvoVia.Tests
{
    /// <summary>
    /// Checks of box, face string, camera, colour and triangle maths that need no GL context.
    /// </summary>
    public class GeometryTests
    {
        [Fact]
        public void OrientedBoxStoresHalfLengthsAndRotatedAxes()
        {
            var box = new OrientedBox();
            Quaternion q = Quaternion.FromAxisAngle(Vector3.UnitZ, (float)(Math.PI / 2));
            // Set takes full side lengths and the box keeps half of each, so 4, 2 and 10 give 2, 1
            // and 5.
            box.Set(new Vector3(5, 6, 7), q, new Vector3(4, 2, 10));

            Assert.Equal(new Vector3(5, 6, 7), box.Position);
            Assert.Equal(2f, box.lenX);
            Assert.Equal(1f, box.lenY);
            Assert.Equal(5f, box.lenZ);
            // A quarter turn about Z takes the X axis to Y and the Y axis to -X.
            Assert.Equal(0f, box.X.X, 5);
            Assert.Equal(1f, box.X.Y, 5);
            Assert.Equal(-1f, box.Y.X, 5);
            // A turn about Z leaves the Z axis where it was.
            Assert.Equal(1f, box.Z.Z, 5);
        }

        [Fact]
        public void OrientedBoxSnapOffsetWidensEachSide()
        {
            var box = new OrientedBox();
            // The fourth argument adds OFFSET_SIZE to each side before halving: (1 + 0.2) / 2 =
            // 0.6.
            box.Set(Vector3.Zero, Quaternion.Identity, new Vector3(1, 1, 1), true);

            // OffsetConstants.OFFSET_SIZE is 0.2, so a 1 mm side gives a half length of 0.6.
            Assert.Equal(0.6f, box.lenX, 5);
        }

        [Fact]
        public void FaceStringRoundTripsWithAndWithoutNormals()
        {
            // The body runs inside CommaCulture.Run, so a face string holding 0.5 must still read
            // back the same there.
            CommaCulture.Run(FaceStringRoundTrip);
        }

        private static void FaceStringRoundTrip()
        {
            // Four vertices, texture on, texture direction 2 and per-vertex normals, so that every
            // field of the string is filled.
            var face = new FaceInfo(4, new[] { 0, 1, 2, 3 }, true, 2, new[] { 0, 1, 2, 3 },
                new[] { new Vector3(0, 1, 0), new Vector3(0, 1, 0), new Vector3(0, 0.5f, 0), new Vector3(1, 0, 0) });
            face.FaceNormalize = new Vector3(0, 1, 0);

            // Assigning FacesStr parses the string, so an object built from it alone must match
            // the original field by field.
            var copy = new FaceInfo { FacesStr = face.FacesStr };

            Assert.Equal(face.FacesStr, copy.FacesStr);
            Assert.Equal(new[] { 0, 1, 2, 3 }, copy.indices);
            Assert.True(copy.texture);
            Assert.Equal(2, copy.texture_dir);
            Assert.Equal(new Vector3(0, 0.5f, 0), copy.VertexNormalize[2]);
            Assert.Equal(face.FaceNormalize, copy.FaceNormalize);
            // A copied part's faces keep their normal, which lights them.
            Assert.Equal(face.FaceNormalize, new FaceInfo(face).FaceNormalize);

            // "Null" in the vertex-normal field leaves VertexNormalize null, and the last field
            // still sets the face normal.
            var plain = new FaceInfo { FacesStr = "3#False#0#0,1,2#0,1,2#Null#0,0,1" };
            Assert.Null(plain.VertexNormalize);
            Assert.Equal(new Vector3(0, 0, 1), plain.FaceNormalize);
        }

        [Fact]
        public void PresetViewSnapsAnglesAndDragLeavesThePreset()
        {
            var camera = new SceneCamera();
            camera.dist = 10;
            camera.viewMode = ViewMode.eViewRight;
            // Position applies the preset. The right view fixes theta 90, pitch 0 and fov 20, and
            // puts the eye at dist along +X.
            camera.Position();

            Assert.Equal(90, camera.theta);
            Assert.Equal(0, camera.Pitch);
            Assert.Equal(20, camera.fov);
            // Eye mode orbits the target: from the right the camera stands on +X.
            Assert.Equal(10, camera.vPosition.X, 4);
            Assert.Equal(0, camera.vPosition.Z, 4);

            camera.fov = 45;
            // The drag adds 10 to theta and 100 to pitch. Pitch stops at -89.99 instead of
            // crossing the pole, the view becomes perspective, and fov keeps the 45 set just
            // before.
            camera.Rotation(10, 100);

            Assert.Equal(ViewMode.eViewPerspective, camera.viewMode);
            Assert.Equal(100, camera.theta);
            Assert.Equal(-89.99, camera.Pitch, 4);
            Assert.Equal(45, camera.fov);
        }

        [Fact]
        public void WalkthroughPanSlidesTheEyeAtItsHeight()
        {
            var camera = new SceneCamera();
            camera.dist = 15;
            // The eye is tilted by pitch 8, yet after the pan Y is still 1.65, so the pan moves
            // only in the horizontal plane.
            camera.Pitch = 8;
            camera.ViewingMode = ViewingMode.eViewingCamera;
            camera.vPosition = new Vector3d(2, 1.65, 3);
            camera.Position();

            // A sideways drag of 30 pixels at dist 15 moves the eye by 30 * 15 / 3000 * 0.8 = 0.12.
            camera.Pan(30, 0, false);
            camera.Position();

            Assert.Equal(1.65, camera.vPosition.Y, 4);
            Assert.Equal(0.12, (camera.vPosition - new Vector3d(2, 1.65, 3)).Length, 4);
        }

        [Fact]
        public void TopViewTurnsByQuarterTurnsAndWraps()
        {
            var camera = new SceneCamera();
            camera.viewMode = ViewMode.eViewTop;

            // One counter-clockwise quarter turn from 0 wraps to 270. Two clockwise ones then go
            // 270, 0, 90.
            camera.OrthoRotCCW();
            Assert.Equal(270, camera.theta);
            camera.OrthoRotCW();
            camera.OrthoRotCW();
            Assert.Equal(90, camera.theta);

            camera.viewMode = ViewMode.eViewFront;
            // From 90 in the front view the result is 0, not 180, so the front view does not take
            // the top view's quarter turns.
            camera.OrthoRotCW();
            Assert.Equal(0, camera.theta);
        }

        [Fact]
        public void HslColourRoundTripsThroughRgb()
        {
            var pink = System.Drawing.Color.FromArgb(255, 0, 128);
            // For (255, 0, 128) the max is 255 and the min is 0, so lightness is about 0.5 and
            // saturation 1. The hue is 360 - 128 / 255 * 60 ≈ 330.
            _2xHslColor hsl = _2xHslColor.FromRgb(pink);

            Assert.Equal(330, hsl.Hue, 0);
            Assert.Equal(1f, hsl.Saturation, 4);
            Assert.Equal(0.5f, hsl.Lightness, 2);
            var back = _2xHslColor.ToRgb(hsl);
            Assert.Equal(pink.ToArgb(), back.ToArgb());

            // With max equal to min there is no hue, so saturation is 0.
            var grey = _2xHslColor.FromRgb(System.Drawing.Color.FromArgb(128, 128, 128));
            Assert.Equal(0f, grey.Saturation);
            // Hue must stay below 360, and 360 itself is rejected.
            Assert.Throws<ArgumentException>(() => new _2xHslColor(360f, 0.5f, 0.5f));
        }

        [Fact]
        public void TriangleHitTestIgnoresHeightAndWinding()
        {
            var triangle = new Polygon3();
            triangle.vertex[0] = new Vector3(0, 5, 0);
            triangle.vertex[1] = new Vector3(0, 5, 10);
            triangle.vertex[2] = new Vector3(10, 5, 0);

            // Only X and Z count, so a point 105 below the plane is still inside. (8, 8) is
            // outside because 8 + 8 exceeds the legs of 10.
            Assert.True(triangle.IsHitPolygonXZ(new Vector3(2, -100, 2)));
            Assert.False(triangle.IsHitPolygonXZ(new Vector3(8, 5, 8)));

            // Swapping two vertices reverses the winding. The hit test is unaffected, while the
            // normal's Y changes sign.
            var reversed = new Polygon3(triangle);
            reversed.vertex[1] = triangle.vertex[2];
            reversed.vertex[2] = triangle.vertex[1];
            Assert.True(reversed.IsHitPolygonXZ(new Vector3(2, 5, 2)));
            Assert.Equal(-triangle.normalize().Y, reversed.normalize().Y, 4);
        }
    }
}
