using System;
using System.Collections.Generic;
using System.Linq;
using Manipulation;
using OpenTK;
using OpenTK.Graphics;
using telvoVia;
using Xunit;

namespace telvoVia.Tests
{
    // The stock parts build their shape without GL, so these tests go through the parts themselves.
    public class ModelObjectTests
    {
        static BoardObject Board(float x, float y, float z)
        {
            var board = new BoardObject();
            board.Size = new Vector3(x, y, z);
            return board;
        }

        static void AssertNear(Vector3 expected, Vector3 actual)
        {
            Assert.Equal(expected.X, actual.X, 4);
            Assert.Equal(expected.Y, actual.Y, 4);
            Assert.Equal(expected.Z, actual.Z, 4);
        }

        [Fact]
        public void BoardWeighsItsVolumeAndCostsItsShareOfTheStandardPiece()
        {
            var board = Board(0.3f, 0.018f, 0.9f);
            board.SpecificGravity = 0.5f;
            board.StandardSize = new Vector3(0.3f, 0.018f, 1.8f);
            board.UnitPrice = 1000;

            // 0.3 x 0.018 x 0.9 m is 4860 cm³, at 0.5 g/cm³ 2430 g; half the standard length costs half.
            Assert.Equal(new Vector3(0.3f, 0.018f, 0.9f), board.Size);
            Assert.Equal(2430f, board.Weight, 1);
            Assert.Equal(500f, board.Price, 2);
            // The eight corners come first, at the half sizes.
            AssertNear(new Vector3(0.15f, 0.009f, 0.45f), board.GetWorldVertex(0));
            AssertNear(new Vector3(-0.15f, -0.009f, -0.45f), board.GetWorldVertex(6));
        }

        [Fact]
        public void RoundStockWeighsAsACylinder()
        {
            var bar = new _2xCylinder { Size = new Vector3(0.03f, 0.03f, 0.9f), SpecificGravity = 0.5f };

            // (0.015)² x π x 0.9 m is about 636 cm³, about 318 g at 0.5.
            Assert.Equal(318.1f, bar.Weight, 0);
            Assert.Equal(ModelType.eModelTypeCylinder, bar.ModelType);
        }

        [Fact]
        public void PlainCopyOfARoundPartRebuildsItsRoundOutline()
        {
            var bar = new _2xCylinder { Size = new Vector3(0.03f, 0.03f, 0.9f) };
            var copy = new ModelObject(bar);

            // The AR export copies each part into a plain ModelObject and rebuilds its outline.
            copy.SetOutlineFaceInfo();
            Assert.Equal(bar.VertexCount, copy.VertexCount);
            Assert.Equal(bar.FaceCount, copy.FaceCount);
        }

        [Fact]
        public void DiyMaterialTakesWeightAndPriceOfItsCatalogueEntryByLength()
        {
            var info = new DiyMaterialInfo("angle", "steel", "img", DiyMaterialType.diyMatTypeSteelMaterial1, new Vector3(0.02f, 0.02f, 1f), 0.003f,
                new Color4(0.1f, 0.1f, 0.2f, 1f), 0f, new Vector3(0f, 0f, 1f), 865.8f, 300f, 0f, "maker", "");
            var piece = new _2xDiyMaterial(info);
            piece.SetLength(0.5f, 2);

            Assert.Equal(ModelType.eModelTypeDiyMaterial, piece.ModelType);
            Assert.Equal(new Vector3(0f, 0f, 1f), piece.Edit);
            Assert.Equal(432.9f, piece.Weight, 1);
            Assert.Equal(150f, piece.Price, 2);
            Assert.Equal("maker", piece.MakerName);
        }

        [Fact]
        public void SetLengthKeepsTheOppositeEndOfEachMode()
        {
            var board = Board(0.4f, 0.02f, 1.0f);

            // Mode 0 grows X and keeps the -X end (vertex 1 is at -X).
            board.SetLength(0.6f, 0);
            Assert.Equal(0.6f, board.Size.X, 5);
            Assert.Equal(-0.2f, board.GetWorldVertex(1).X, 5);
            // Mode 1 keeps the +X end (vertex 0).
            board.SetLength(0.4f, 1);
            Assert.Equal(0.4f, board.Size.X, 5);
            Assert.Equal(0.4f, board.GetWorldVertex(0).X, 5);
            // Modes 2 and 3 do the same on Z: vertex 4 is at -Z, vertex 0 at +Z.
            board.SetLength(1.5f, 2);
            Assert.Equal(-0.5f, board.GetWorldVertex(4).Z, 5);
            board.SetLength(0.5f, 3);
            Assert.Equal(1.0f, board.GetWorldVertex(0).Z, 5);
            Assert.Equal(new Vector3(0.4f, 0.02f, 0.5f), board.Size);
            // A length below 1 mm is raised to 1 mm.
            board.SetLength(-1f, 2);
            Assert.Equal(0.001f, board.Size.Z, 5);
        }

        [Fact]
        public void SetLengthMovesAlongTheRotatedAxis()
        {
            var board = Board(0.4f, 0.02f, 1.0f);
            board.Quaternion = Quaternion.FromAxisAngle(Vector3.UnitY, (float)(Math.PI / 2));

            board.SetLength(1.4f, 2);

            // Local +Z points to world +X after the quarter turn, so the centre moves 0.2 along X.
            AssertNear(new Vector3(0.2f, 0, 0), board.Location);
        }

        [Fact]
        public void CutAngleTakesMaterialFromOneEndOnly()
        {
            var board = Board(0.1f, 0.02f, 1.0f);

            board.SetCutAngle(0, CutType.eCutPlusY, 45);

            Assert.Equal(45f, board.GetCutAngle(0, CutType.eCutPlusY));
            Assert.Equal(0f, board.GetCutAngle(0, CutType.eCutMinusY));
            Assert.Equal(0f, board.GetCutAngle(1, CutType.eCutPlusY));
            // The front (+Z) top edge keeps the length, the bottom edge loses the thickness at 45°.
            Assert.Equal(0.5f, board.GetWorldVertex(0).Z, 5);
            Assert.Equal(0.48f, board.GetWorldVertex(3).Z, 5);
            Assert.Equal(-0.5f, board.GetWorldVertex(7).Z, 5);

            // A negative angle shortens the top edge instead; side 1 cuts the X ends.
            board.SetCutAngle(0, CutType.eCutPlusY, -45);
            board.SetCutAngle(1, CutType.eCutPlusY, 45);
            Assert.Equal(0.48f, board.GetWorldVertex(0).Z, 5);
            Assert.Equal(0.5f, board.GetWorldVertex(3).Z, 5);
            Assert.Equal(0.05f, board.GetWorldVertex(4).X, 5);
            Assert.Equal(0.03f, board.GetWorldVertex(7).X, 5);
            Assert.Equal(-0.05f, board.GetWorldVertex(6).X, 5);
        }

        [Fact]
        public void CornerRoundingReplacesOnlyItsCornerByAnArc()
        {
            var board = Board(0.1f, 0.02f, 1.0f);

            board.SetRoundMode(0, 1);
            board.SetRoundSize(0, 0.03f);
            board.SetRoundSize(2, 0.02f);

            Assert.Equal(0.03f, board.GetRoundSize(0));
            Assert.Equal(0f, board.GetRoundSize(1));
            FaceInfo top = board.GetFace(0);
            // The top outline loses corners 0 (+X,+Z) and 5 (-X,-Z) and keeps 4 and 1.
            Assert.DoesNotContain(0, top.indices);
            Assert.DoesNotContain(5, top.indices);
            Assert.Contains(4, top.indices);
            Assert.Contains(1, top.indices);
            var outline = top.indices.Select(i => board.GetWorldVertex(i)).ToList();
            // Corner 0 is cut inward around its corner point (0.05, 0.5); corner 2 is rounded
            // outward around (-0.03, -0.48).
            Assert.Contains(outline, v => Math.Abs((new Vector2(v.X, v.Z) - new Vector2(0.05f, 0.5f)).Length - 0.03f) < 1e-5 && v.X < 0.05f && v.Z < 0.5f);
            Assert.Contains(outline, v => Math.Abs((new Vector2(v.X, v.Z) - new Vector2(-0.03f, -0.48f)).Length - 0.02f) < 1e-5 && v.X < -0.03f && v.Z < -0.48f);
            Assert.All(outline, v => Assert.True(Math.Abs(v.X) <= 0.05f + 1e-6 && Math.Abs(v.Z) <= 0.5f + 1e-6));
            // The fan of the top face covers the board less the corners: the outward round takes
            // (1 - π/4) r² off, the inward cut π/4 r².
            float area = 0;
            for (int i = 0; i < top.nVertex - 2; i++)
            {
                Polygon3 t = board.GetWorldFacePolygon(0, i);
                area += Vector3.Cross(t.vertex[1] - t.vertex[0], t.vertex[2] - t.vertex[0]).Length / 2;
            }
            Assert.Equal(0.1 - (1 - Math.PI / 4) * 0.0004 - Math.PI / 4 * 0.0009, area, 4);
        }

        [Fact]
        public void CutValuesAreSavedAndLoadedWithTheShape()
        {
            var board = Board(0.1f, 0.02f, 1.0f);
            board.SetCutAngle(0, CutType.eCutMinusXZ, -10);
            board.SetRoundSize(3, 0.01f);
            board.SetRoundMode(3, 1);

            var loaded = Board(0.1f, 0.02f, 1.0f);
            loaded.CutValueStr = board.CutValueStr;

            Assert.Equal(board.CutAngles, loaded.CutAngles);
            Assert.Equal(board.RoundSizes, loaded.RoundSizes);
            Assert.Equal(board.RoundModes, loaded.RoundModes);
            Assert.Equal(board.VertexCount, loaded.VertexCount);
            for (int i = 0; i < board.VertexCount; i++)
            {
                AssertNear(board.GetWorldVertex(i), loaded.GetWorldVertex(i));
            }
        }

        [Fact]
        public void WorldVerticesFollowAMoveAndARotation()
        {
            var board = Board(0.2f, 0.02f, 1.0f);
            board.Location = new Vector3(1, 2, 3);
            board.Quaternion = Quaternion.FromAxisAngle(Vector3.UnitY, (float)(Math.PI / 2));

            // Corner 0 at (0.1, 0.01, 0.5) turns to (0.5, 0.01, -0.1) and is moved by the location.
            AssertNear(new Vector3(1.5f, 2.01f, 2.9f), board.GetWorldVertex(0));
            AssertNear(new Vector3(1.5f, 2.01f, 2.9f), board.WorldVertex(0));
            Assert.Equal(0.5f, board.GetWorldVertexMin(AxisType.eAxisX).X, 4);

            board.LocationMove(new Vector3(0, -1, 0));
            AssertNear(new Vector3(1.5f, 1.01f, 2.9f), board.WorldVertex(0));
            Polygon3 triangle = board.GetWorldFacePolygon(0, 0);
            AssertNear(board.GetWorldVertex(board.GetFace(0).indices[1]), triangle.vertex[1]);
        }

        [Fact]
        public void WorldVertexExtremesCarryOnlyTheQueriedAxis()
        {
            var board = Board(0.2f, 0.02f, 1.0f);
            board.Location = new Vector3(1, 2, 3);

            // Lay flat and drop use the whole vector: the other axes must not move the part.
            AssertNear(new Vector3(0, 1.99f, 0), board.GetWorldVertexMin(AxisType.eAxisY));
            AssertNear(new Vector3(0, 0, 3.5f), board.GetWorldVertexMax(AxisType.eAxisZ));
        }

        [Fact]
        public void CloneKeepsTheClassAndCopiesTheValues()
        {
            var board = Board(0.3f, 0.012f, 0.9f);
            board.ModelType = ModelType.eModelTypePlyWood;
            board.Location = new Vector3(1, 0, 0);
            board.Diffuse = new Color4(0.5f, 0.4f, 0.3f, 1f);
            board.SetCutAngle(0, CutType.eCutPlusXZ, 30);
            board.SetRoundSize(1, 0.05f);
            board.UniqueID = 7;

            ModelObject copy = null;
            board.Clone(ref copy);

            Assert.IsType<BoardObject>(copy);
            Assert.Equal(ModelType.eModelTypePlyWood, copy.ModelType);
            Assert.Equal(board.Size, copy.Size);
            Assert.Equal(board.Location, copy.Location);
            Assert.Equal(board.Diffuse, copy.Diffuse);
            Assert.Equal(30f, copy.GetCutAngle(0, CutType.eCutPlusXZ));
            Assert.Equal(0.05f, copy.GetRoundSize(1));
            AssertNear(board.GetWorldVertex(board.VertexCount - 1), copy.GetWorldVertex(copy.VertexCount - 1));
            // The ID stays with the source and the arrays are the copy's own.
            Assert.Equal(0, copy.UniqueID);
            board.CutAngles[1] = 0;
            Assert.Equal(30f, copy.GetCutAngle(0, CutType.eCutPlusXZ));

            var info = new DiyMaterialInfo { Size = new Vector3(0.01f, 0.01f, 1f), Edit = new Vector3(0, 0, 1) };
            ModelObject diyCopy = null;
            new _2xDiyMaterial(info).Clone(ref diyCopy);
            Assert.IsType<_2xDiyMaterial>(diyCopy);
            Assert.Equal(new Vector3(0, 0, 1), ((_2xDiyMaterial)diyCopy).Edit);
        }

        [Fact]
        public void ToolPaletteUndoesAndRedoesTheScene()
        {
            var palette = new ToolPalette();
            var scene = new List<ModelObject>();
            var select = new List<ModelObject>();
            var first = new LumberObject { Size = new Vector3(0.04f, 0.04f, 1f), UniqueID = 1 };
            scene.Add(first);
            select.Add(first);
            palette.Push(scene, select);
            Assert.False(palette.IsUndoPossible());

            first.Location = new Vector3(2, 0, 0);
            scene.Add(new BoardObject { UniqueID = 2 });
            palette.Push(scene, select);

            palette.Pop(scene, select);
            Assert.Single(scene);
            Assert.IsType<LumberObject>(scene[0]);
            Assert.NotSame(first, scene[0]);
            Assert.Equal(1, scene[0].UniqueID);
            Assert.Equal(Vector3.Zero, scene[0].Location);
            // The selection is restored on the restored object.
            Assert.Same(scene[0], Assert.Single(select));
            Assert.True(scene[0].Selected);
            Assert.True(palette.IsRedoPossible());

            palette.Redo(scene, select);
            Assert.Equal(2, scene.Count);
            Assert.Equal(new Vector3(2, 0, 0), scene[0].Location);
            Assert.Equal(2, scene[1].UniqueID);
            Assert.False(palette.IsRedoPossible());
            Assert.True(palette.IsUndoPossible());

            // A redo with nothing left to redo leaves the scene and selection as they are.
            palette.Redo(scene, select);
            Assert.Equal(2, scene.Count);
            Assert.Single(select);
        }
    }
}
