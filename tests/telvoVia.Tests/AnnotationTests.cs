using OpenTK;
using telvoVia;
using Xunit;

namespace telvoVia.Tests
{
    // Dimensions, protractors and the screw board's labels build GL display lists in their
    // constructors and in ResetText, so these tests go only through the paths that make no GL call.
    public class AnnotationTests
    {
        [Fact]
        public void CommentKeepsItsTextAndCarriesTheLeaderOnMove()
        {
            var comment = new CommentModel();
            comment.CommentText = "Shelf\nback";
            comment.ArrowPoint = new Vector3(4, 0, 0);
            comment.SnapVector = new Vector3(0, 1, 0);

            comment.LocationMove(new Vector3(0.5f, 0, -1));

            Assert.Equal("Shelf\nback", comment.CommentText);
            Assert.Equal(new Vector3(0.5f, 0, -1), comment.Location);
            // The arrow point moves with the note, and the snap offsets of both leader ends are
            // absorbed by the move.
            Assert.Equal(new Vector3(4.5f, 0, -1), comment.ArrowPoint);
            Assert.Equal(Vector3.Zero, comment.SnapVector);
            Assert.Equal(Vector3.Zero, comment.SnapVector2);
        }

        // A picture with a size preview under way, as during a drag: its lists are then not rebuilt.
        class DraggedPicture : Picture
        {
            public DraggedPicture()
            {
                VirtualSize = new Vector3(1, 0, 1);
            }
        }

        [Fact]
        public void PictureKeepsItsAspectOnlyInImageMode()
        {
            var picture = new DraggedPicture { ImageMode = true, AspectRatio = 0.5f };

            picture.SetLengthExec(0.4f, 0);
            Assert.Equal(0.4f, picture.Size.X, 5);
            Assert.Equal(0.2f, picture.Size.Z, 5);
            // Mode 0 keeps the -X edge: the centre moves by half the change, 0.2 to 0.4.
            Assert.Equal(0.1f, picture.Location.X, 5);

            // The depth is raised to 0.001 at least, and the width follows it through the ratio.
            picture.SetLengthExec(0, 2);
            Assert.Equal(0.001f, picture.Size.Z, 5);
            Assert.Equal(0.002f, picture.Size.X, 5);

            picture.ImageMode = false;
            picture.SetLengthExec(0.3f, 2);
            Assert.Equal(0.002f, picture.Size.X, 5);
        }

        [Fact]
        public void SizeAndCutValueRoundTripThroughTheProjectFileStrings()
        {
            CommaCulture.Run(SizeAndCutValueRoundTrip);
        }

        private static void SizeAndCutValueRoundTrip()
        {
            var comment = new CommentModel { SizeStr = "0.25,0.05,0" };
            var commentCopy = new CommentModel { SizeStr = comment.SizeStr, CutValueStr = comment.CutValueStr };
            Assert.Equal(new Vector3(0.25f, 0.05f, 0), commentCopy.Size);

            var polygon = new PolygonModel { SizeStr = "0.6,0.018,0.9" };
            var polygonCopy = new PolygonModel { SizeStr = polygon.SizeStr, CutValueStr = polygon.CutValueStr };
            Assert.Equal(new Vector3(0.6f, 0.018f, 0.9f), polygonCopy.Size);
            Assert.Equal("", polygonCopy.CutValueStr);
            // The box is rebuilt from the loaded size: corner 0 is half the size on every axis.
            Assert.Equal(new Vector3(0.3f, 0.009f, 0.45f), polygonCopy.AABBVertex[2]);
        }
    }
}
