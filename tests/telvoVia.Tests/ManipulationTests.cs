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
            Assert.Equal(0, menu.eo(new System.Drawing.Point(210, 190)));
            Assert.Equal(1, menu.eo(new System.Drawing.Point(200, 125)));
            Assert.Equal(1, menu.eo(At(200, 200, 75, -20)));
            Assert.Equal(8, menu.eo(At(200, 200, 75, -30)));
            Assert.Equal(3, menu.eo(new System.Drawing.Point(275, 200)));
            // Between the centre and the ring, and outside the ring.
            Assert.Equal(-1, menu.eo(new System.Drawing.Point(245, 200)));
            Assert.Equal(-1, menu.eo(new System.Drawing.Point(200, 90)));

            // Three ring items of 120 degrees, not turned: item 1 starts straight up.
            var drop = new DropStumpMenu();
            drop.DrawPoint = new System.Drawing.Point(0, 0);
            Assert.Equal(1, drop.eo(At(0, 0, 75, 10)));
            Assert.Equal(3, drop.eo(At(0, 0, 75, -10)));
            Assert.Equal(2, drop.eo(At(0, 0, 75, 180)));
        }

        // A window point at a distance and an angle clockwise from straight up (window Y grows down).
        static System.Drawing.Point At(int x, int y, double distance, double degrees)
        {
            double a = degrees * Math.PI / 180.0;
            return new System.Drawing.Point(x + (int)Math.Round(distance * Math.Sin(a)), y - (int)Math.Round(distance * Math.Cos(a)));
        }
    }
}
