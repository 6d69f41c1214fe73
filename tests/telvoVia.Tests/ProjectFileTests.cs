using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using OpenTK;
using telvoVia;
using Xunit;

namespace telvoVia.Tests
{
    /// <summary>
    /// A fact that runs only where WPF is installed (Windows); Mono has none.
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            // With an assembly-qualified name, Type.GetType returns null when PresentationCore
            // cannot be loaded. Setting Skip here makes xUnit skip every test marked with this
            // attribute.
            if (Type.GetType("System.Windows.Media.Brush, PresentationCore, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null)
            {
                Skip = "needs WPF, which Mono does not have";
            }
        }
    }

    public class ProjectFileTests
    {
        /// <summary>
        /// The same serializer writes and reads, so any attribute overrides apply in both
        /// directions.
        /// </summary>
        static FileStorage RoundTrip(XmlSerializer serializer, FileStorage file)
        {
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, file);
            return (FileStorage)serializer.Deserialize(new StringReader(writer.ToString()));
        }

        /// <summary>
        /// The rotation is only about Y, by angle in radians.
        /// </summary>
        static void Place(ModelObject model, Vector3 size, Vector3 location, float angle)
        {
            model.Size = size;
            model.Location = location;
            model.Quaternion = Quaternion.FromAxisAngle(Vector3.UnitY, angle);
        }

        [Fact]
        public void SceneRoundTripsThroughTheProjectFile()
        {
            BoardObject board = new BoardObject();
            Place(board, new Vector3(0.3f, 0.018f, 0.9f), new Vector3(0.1f, 0.2f, 0.3f), 0.5f);
            board.SetCutAngle(0, CutType.eCutPlusY, 30);
            LumberObject lumber = new LumberObject();
            Place(lumber, new Vector3(0.089f, 0.038f, 1.82f), new Vector3(-1, 0, 2), 1.0f);
            lumber.SetCutAngle(1, CutType.eCutPlusXZ, -15);
            _2xCylinder cylinder = new _2xCylinder();
            Place(cylinder, new Vector3(0.03f, 0.03f, 0.91f), new Vector3(0, 1, 0), 0.25f);
            CommentModel comment = new CommentModel();
            Place(comment, new Vector3(0.1f, 0.05f, 0), new Vector3(0.5f, 0.5f, 0.5f), 0);
            comment.CommentText = "shelf";

            BooleanObject mesh = new BooleanObject();
            mesh.MeshVertex = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0), new Vector3(0, 0, 1) };
            mesh.MeshFaceInfo = new List<FaceInfo>
            {
                new FaceInfo(3, new[] { 0, 2, 1 }, false, 0, new[] { 1, 1, 1 }),
                new FaceInfo(3, new[] { 0, 1, 3 }, false, 0, new[] { 1, 1, 1 }),
                new FaceInfo(3, new[] { 0, 3, 2 }, false, 0, new[] { 1, 1, 1 }),
                new FaceInfo(3, new[] { 1, 2, 3 }, false, 0, new[] { 1, 1, 1 }),
            };
            Place(mesh, new Vector3(1, 1, 1), new Vector3(2, 0, -1), 2.0f);
            mesh.MeshInfoID = 7;
            _2xBooleanMeshInfo meshInfo = new _2xBooleanMeshInfo(mesh);
            // The object and its mesh entry share ID 7, and that ID is the only link between them
            // after loading.
            meshInfo.MeshInfoID = 7;

            FileStorage file = new FileStorage();
            file.Version = "1";
            // A dimension builds GL display lists in its constructor, which XmlSerializer calls too, so
            // it cannot be made without a GL context and is left out here.
            file.listObject.AddRange(new ModelObject[] { board, lumber, cylinder, comment, mesh });
            file.listBooleanMeshInfo.Add(meshInfo);

            // The cut-list entries have constructors taking the WPF cut-list controls, which Mono
            // cannot load, so this serializer leaves that list out (see the test below).
            XmlAttributeOverrides overrides = new XmlAttributeOverrides();
            // The override names the FileStorage member, so renaming that member lets the cut-list
            // types back into this serializer.
            overrides.Add(typeof(FileStorage), "listCutListParts", new XmlAttributes { XmlIgnore = true });
            FileStorage loaded = RoundTrip(new XmlSerializer(typeof(FileStorage), overrides), file);

            Assert.Equal("1", loaded.Version);
            Assert.Equal(file.listObject.Count, loaded.listObject.Count);
            // The read list must hold the same derived types in the same order as written.
            for (int i = 0; i < file.listObject.Count; i++)
            {
                ModelObject written = file.listObject[i];
                ModelObject read = loaded.listObject[i];
                Assert.Equal(written.GetType(), read.GetType());
                Assert.Equal(written.ModelType, read.ModelType);
                Assert.Equal(written.Size, read.Size);
                Assert.Equal(written.Location, read.Location);
                Assert.Equal(written.Quaternion, read.Quaternion);
                Assert.Equal(written.CutValueStr, read.CutValueStr);
            }
            // Indices follow the order added: 0 board, 1 lumber, 3 comment, 4 mesh.
            Assert.Equal(30f, loaded.listObject[0].GetCutAngle(0, CutType.eCutPlusY));
            Assert.Equal(-15f, loaded.listObject[1].GetCutAngle(1, CutType.eCutPlusXZ));
            Assert.Equal("shelf", loaded.listObject[3].CommentText);

            // The mesh is stored once in the mesh list and found again by its ID, as LoadFile does.
            BooleanObject readMesh = (BooleanObject)loaded.listObject[4];
            _2xBooleanMeshInfo readInfo = loaded.listBooleanMeshInfo.Find(info => info.MeshInfoID == readMesh.MeshInfoID);
            // Copies faces and vertices from the matched entry onto the object, as the loader
            // would.
            readMesh.MeshFaceInfo = readInfo.MeshFaceInfo;
            readMesh.MeshVertexStr = readInfo.MeshVertexStr;
            Assert.Equal(mesh.MeshVertex, readMesh.MeshVertex);
            Assert.Equal(4, readMesh.MeshFaceInfo.Count);
            // The fourth face keeps its vertex order, which sets its winding.
            Assert.Equal(new[] { 1, 2, 3 }, readMesh.MeshFaceInfo[3].indices);
        }

        [WpfFact]
        public void CutListEntriesRoundTripInOrder()
        {
            CutListPartsBase stock = new CutListPartsBase();
            stock.ModelType = ModelType.eModelTypeLumber;
            stock.PartsName = "2x4";
            stock.Size = new Vector3(0.089f, 0.038f, 1.82f);
            stock.UnitPrice = 400;
            CutParts part = new CutParts();
            part.CutID = 3;
            part.PartsText = "A";
            part.ArrangeTB = CutListPartsArrangeTB.partsArrangeBottom;
            part.Location = new Vector2(0.25f, 0.5f);
            stock.m_PartsList.Add(part);
            CutListPartsSeparator separator = new CutListPartsSeparator();
            separator.ModleType = ModelType.eModelTypePlyWood;
            separator.Size = new Vector3(0.91f, 0.012f, 1.82f);
            separator.Title = "plywood";
            separator.Info = "12";
            CutListPartsComment comment = new CutListPartsComment();
            comment.Comment = "cut first";

            FileStorage file = new FileStorage();
            // Four kinds of entry, each checked by its position below.
            file.listCutListParts.AddRange(new CutListParts[] { stock, separator, comment, new CutListPartsNewPage() });
            // This serializer has no override, so building it loads the WPF-bound cut-list types.
            FileStorage loaded = RoundTrip(new XmlSerializer(typeof(FileStorage)), file);

            List<CutListParts> list = loaded.listCutListParts;
            Assert.Equal(4, list.Count);
            CutListPartsBase readStock = Assert.IsType<CutListPartsBase>(list[0]);
            Assert.Equal(CutListPartsType.eCutListPartsTypeBase, readStock.PartsType);
            Assert.Equal(ModelType.eModelTypeLumber, readStock.ModelType);
            Assert.Equal("2x4", readStock.PartsName);
            Assert.Equal(stock.Size, readStock.Size);
            Assert.Equal(400f, readStock.UnitPrice);
            CutParts readPart = Assert.Single(readStock.m_PartsList);
            Assert.Equal(3, readPart.CutID);
            Assert.Equal("A", readPart.PartsText);
            Assert.Equal(CutListPartsArrangeTB.partsArrangeBottom, readPart.ArrangeTB);
            Assert.Equal(part.Location, readPart.Location);
            CutListPartsSeparator readSeparator = Assert.IsType<CutListPartsSeparator>(list[1]);
            Assert.Equal(ModelType.eModelTypePlyWood, readSeparator.ModleType);
            Assert.Equal(separator.Size, readSeparator.Size);
            Assert.Equal("plywood", readSeparator.Title);
            Assert.Equal("12", readSeparator.Info);
            Assert.Equal("cut first", Assert.IsType<CutListPartsComment>(list[2]).Comment);
            // A new-page entry carries no data, so only its type is checked.
            Assert.Equal(CutListPartsType.eCutListPartsTypeNewPage, Assert.IsType<CutListPartsNewPage>(list[3]).PartsType);
        }
    }
}
