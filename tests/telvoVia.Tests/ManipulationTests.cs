using System;
using OpenTK;
using Manipulation;
using telvoVia;
using Xunit;

namespace telvoVia.Tests
{
    // The handles compute their positions, screen vectors and picks only while drawing with GL, so
    // these tests go through the rules that need no GL context: mode changes, the box size, the
    // pick filters and the radial menu's hit test.
    public class ManipulationTests
    {
        [Fact]
        public void ModeChangeResetsTheHandleOperationAndClearHotKeepsIt()
        {
            var manipulator = new ModelingManipulator();
            int leaves = 0;
            manipulator.HotMouseLeave += (s, e) => leaves++;

            manipulator.Mode = ModelingMode.eModelingSize;
            manipulator.Operation = 3;
            manipulator.Mode = ModelingMode.eModelingSize;
            Assert.Equal(3, manipulator.Operation);

            // Nothing hot keeps the chosen handle; the leave event is raised all the same.
            manipulator.ClearHot();
            Assert.Equal(3, manipulator.Operation);
            Assert.Equal(1, leaves);
            Assert.False(manipulator.IsHot);

            manipulator.Mode = ModelingMode.eModelingCut;
            Assert.Equal(0, manipulator.Operation);
            manipulator.Mode = ModelingMode.eModelingSize;
            Assert.Equal(0, manipulator.Operation);
        }

        [Fact]
        public void HiddenBoxReadsAsZeroSize()
        {
            var manipulator = new ModelingManipulator();
            manipulator.Mode = ModelingMode.eModelingRound;
            manipulator.ModelSize = new Vector3(0.6f, 0.02f, 0.3f);
            Assert.Equal(new Vector3(0.6f, 0.02f, 0.3f), manipulator.ModelSize);

            manipulator.IsVisible_AABB = false;
            Assert.Equal(Vector3.Zero, manipulator.ModelSize);
        }

        [Fact]
        public void LaterPicksOfConesCubesAndResetKeepTheFirstHandle()
        {
            // Cutting: arrows are names 1-4, face cones 5-8.
            var cutting = new CuttingManipulator();
            Assert.Equal(6, cutting.JudgeHit(6));
            Assert.Equal(6, cutting.JudgeHit(7));
            Assert.Equal(2, cutting.JudgeHit(2));
            cutting.HitInitial();
            Assert.Equal(7, cutting.JudgeHit(7));

            // Free rotation: position cubes are 10-12 and the reset button 13.
            var rotation = new FreeRotationManipulator();
            Assert.Equal(4, rotation.JudgeHit(4));
            Assert.Equal(4, rotation.JudgeHit(13));
            Assert.Equal(4, rotation.JudgeHit(11));
            Assert.Equal(9, rotation.JudgeHit(9));
        }

        [Fact]
        public void RadialMenuHitsTheItemByAngleAndRing()
        {
            // Eight ring items of 45 degrees, turned back half a slot: item 1 (Move) is centred
            // straight up, item 3 (Size) to the right, item 8 (Rotate) just left of up.
            var menu = new ObjectStumpMenu();
            menu.DrawPoint = new System.Drawing.Point(200, 200);
            Assert.Equal(0, menu.HitTest(new System.Drawing.Point(210, 190)));
            Assert.Equal(1, menu.HitTest(new System.Drawing.Point(200, 125)));
            Assert.Equal(1, menu.HitTest(At(200, 200, 75, -20)));
            Assert.Equal(8, menu.HitTest(At(200, 200, 75, -30)));
            Assert.Equal(3, menu.HitTest(new System.Drawing.Point(275, 200)));
            // Between the centre and the ring, and outside the ring.
            Assert.Equal(-1, menu.HitTest(new System.Drawing.Point(245, 200)));
            Assert.Equal(-1, menu.HitTest(new System.Drawing.Point(200, 90)));

            // Three ring items of 120 degrees, not turned: item 1 starts straight up.
            var drop = new DropStumpMenu();
            drop.DrawPoint = new System.Drawing.Point(0, 0);
            Assert.Equal(1, drop.HitTest(At(0, 0, 75, 10)));
            Assert.Equal(3, drop.HitTest(At(0, 0, 75, -10)));
            Assert.Equal(2, drop.HitTest(At(0, 0, 75, 180)));
        }

        // A window point at a distance and an angle clockwise from straight up (window Y grows down).
        static System.Drawing.Point At(int x, int y, double distance, double degrees)
        {
            double a = degrees * Math.PI / 180.0;
            return new System.Drawing.Point(x + (int)Math.Round(distance * Math.Sin(a)), y - (int)Math.Round(distance * Math.Cos(a)));
        }

        [Fact]
        public void LibraryMeshSizeIsItsExtentInHundredths()
        {
            var cache = new MeshCache();
            var vertices = new System.Collections.Generic.List<Vector3>
            {
                new Vector3(-50, 0, 10), new Vector3(150, 20, 10), new Vector3(0, -30, 60)
            };

            Assert.Equal(new Vector3(2f, 0.5f, 0.5f), cache.MeasureAABB(vertices));
            Assert.Equal(Vector3.Zero, cache.MeasureAABB(new System.Collections.Generic.List<Vector3>()));
        }

        [Fact]
        public void MeshNormalsBlendGentleBendsAndKeepSharpCreases()
        {
            var cache = new MeshCache();
            // Two triangles share the edge 0-1 along X; the second is lifted by 20 degrees.
            float lift = (float)Math.Tan(20 * Math.PI / 180);
            var bent = new System.Collections.Generic.List<Vector3>
            {
                new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 0, 1), new Vector3(0, lift, -1)
            };
            var bentFaces = new System.Collections.Generic.List<FaceInfo>
            {
                new FaceInfo(3, new[] { 0, 1, 2 }, false, 0, new int[3]),
                new FaceInfo(3, new[] { 1, 0, 3 }, false, 0, new int[3])
            };
            cache.GenNormals(bent, bentFaces);

            Vector3 shared = bentFaces[0].VertexNormalize[0];
            Assert.Equal(1f, shared.Length, 4);
            Assert.Equal(shared, bentFaces[1].VertexNormalize[1]);
            Assert.True(Vector3.Dot(shared, bentFaces[0].FaceNormalize) > Math.Cos(11 * Math.PI / 180));
            Assert.True(Vector3.Dot(shared, bentFaces[1].FaceNormalize) > Math.Cos(11 * Math.PI / 180));
            // The corner no other face touches keeps the face's own normal.
            Assert.Equal(bentFaces[0].FaceNormalize, bentFaces[0].VertexNormalize[2]);
            Assert.Equal(new[] { 0, 0, 0 }, bentFaces[0].lines);

            // A right angle is sharper than 35 degrees: no blending, and the shared edge is drawn.
            var square = new System.Collections.Generic.List<Vector3>
            {
                new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 0, 1), new Vector3(0, 1, 0)
            };
            var squareFaces = new System.Collections.Generic.List<FaceInfo>
            {
                new FaceInfo(3, new[] { 0, 1, 2 }, false, 0, new int[3]),
                new FaceInfo(3, new[] { 1, 0, 3 }, false, 0, new int[3])
            };
            cache.GenNormals(square, squareFaces);

            Assert.Equal(squareFaces[0].FaceNormalize, squareFaces[0].VertexNormalize[0]);
            Assert.Equal(squareFaces[1].FaceNormalize, squareFaces[1].VertexNormalize[1]);
            Assert.Equal(1, squareFaces[0].lines[0]);
            Assert.Equal(1, squareFaces[1].lines[0]);

            // A face of five corners gets no vertex normals, and the mesh beside it still gets its own.
            var pentagon = new System.Collections.Generic.List<Vector3>
            {
                new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1.3f, 0, 1), new Vector3(0.5f, 0, 1.6f), new Vector3(-0.3f, 0, 1)
            };
            var pentagonFaces = new System.Collections.Generic.List<FaceInfo>
            {
                new FaceInfo(5, new[] { 0, 1, 2, 3, 4 }, false, 0, new int[5]),
                new FaceInfo(3, new[] { 0, 1, 2 }, false, 0, new int[3])
            };
            cache.GenNormals(pentagon, pentagonFaces);
            Assert.Null(pentagonFaces[0].VertexNormalize);
            Assert.Equal(pentagonFaces[1].FaceNormalize, pentagonFaces[1].VertexNormalize[2]);
        }
    }
}
