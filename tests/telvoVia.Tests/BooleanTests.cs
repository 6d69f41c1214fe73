using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Net3dBool;
using OpenTK;
using telvoVia;
using Xunit;

namespace telvoVia.Tests
{
    // Boolean operations and mesh imports up to the mesh; the display lists (GL) are not made.
    public class BooleanTests
    {
        static ModelObject Box(Vector3 size, Vector3 location, float angleY)
        {
            ModelObject box = new ModelObject();
            box.Size = size;
            box.Quaternion = Quaternion.FromAxisAngle(Vector3.UnitY, angleY);
            box.Location = location;
            return box;
        }

        // The volume the faces enclose; positive when they run counter-clockwise seen from outside.
        static float Volume(BooleanObject model)
        {
            float volume = 0;
            foreach (FaceInfo face in model.MeshFaceInfo)
            {
                for (int i = 1; i + 1 < face.nVertex; i++)
                {
                    Vector3 a = model.MeshVertex[face.indices[0]];
                    Vector3 b = model.MeshVertex[face.indices[i]];
                    Vector3 c = model.MeshVertex[face.indices[i + 1]];
                    volume += Vector3.Dot(a, Vector3.Cross(b, c)) / 6;
                }
            }
            return volume;
        }

        static void AssertNear(Vector3 expected, Vector3 actual)
        {
            Assert.Equal(expected.X, actual.X, 4);
            Assert.Equal(expected.Y, actual.Y, 4);
            Assert.Equal(expected.Z, actual.Z, 4);
        }

        static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        [Theory]
        [InlineData("union", 0.032f, 0.8f, 0.1f)]
        [InlineData("difference", 0.016f, 0.4f, -0.1f)]
        [InlineData("intersection", 0.008f, 0.2f, 0.2f)]
        public void OverlappingBoxesCombineOnTheBasePart(string operation, float volume, float length, float centre)
        {
            // The base part lies along X after a quarter turn (its own Z axis), from -0.3 to 0.3;
            // the other box reaches from 0.1 to 0.5.
            ModelObject a = Box(new Vector3(0.2f, 0.2f, 0.6f), Vector3.Zero, (float)(Math.PI / 2));
            ModelObject b = Box(new Vector3(0.4f, 0.2f, 0.2f), new Vector3(0.3f, 0, 0), 0);
            BooleanModeller modeller = new BooleanModeller(a.ConvertCadiyToNet3dBoolSolid(null), b.ConvertCadiyToNet3dBoolSolid(a));
            Solid solid = operation == "union" ? modeller.getUnion() : operation == "difference" ? modeller.getDifference() : modeller.getIntersection();

            BooleanObject result = new BooleanObject(a);
            result.ConvertNet3dBoolSolidToCadiy(solid);

            Assert.Equal(volume, Volume(result), 4);
            // The mesh keeps the base part's rotation, so its length is along its own Z axis, and
            // the part moves to the centre of the result.
            AssertNear(new Vector3(0.2f, 0.2f, length), result.Size);
            AssertNear(new Vector3(centre, 0, 0), result.Location);
        }

        [Fact]
        public void DisjointBoxesIntersectInNothing()
        {
            ModelObject a = Box(new Vector3(0.2f, 0.2f, 0.2f), Vector3.Zero, 0);
            ModelObject b = Box(new Vector3(0.2f, 0.2f, 0.2f), new Vector3(1, 0, 0), 0);
            Solid solid = new BooleanModeller(a.ConvertCadiyToNet3dBoolSolid(null), b.ConvertCadiyToNet3dBoolSolid(a)).getIntersection();

            BooleanObject result = new BooleanObject(a);
            result.ConvertNet3dBoolSolidToCadiy(solid);

            // No faces: the caller warns and adds nothing to the scene.
            Assert.Empty(result.MeshFaceInfo);
            AssertNear(Vector3.Zero, result.Location);
        }

        // A tetrahedron with its corners at the origin and 1 on each axis.
        static readonly Vector3[][] Tetrahedron =
        {
            new[] { new Vector3(0, 0, 0), new Vector3(0, 1, 0), new Vector3(1, 0, 0) },
            new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 0, 1) },
            new[] { new Vector3(0, 0, 0), new Vector3(0, 0, 1), new Vector3(0, 1, 0) },
            new[] { new Vector3(1, 0, 0), new Vector3(0, 1, 0), new Vector3(0, 0, 1) },
        };

        [Fact]
        public void StlImportReadsAsciiAndBinaryFiles()
        {
            StringBuilder ascii = new StringBuilder("solid t\n");
            MemoryStream binary = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(binary);
            writer.Write(new byte[80]);
            writer.Write((uint)Tetrahedron.Length);
            foreach (Vector3[] triangle in Tetrahedron)
            {
                ascii.Append(" facet normal 0 0 0\n  outer loop\n");
                writer.Write(new byte[12]);
                foreach (Vector3 v in triangle)
                {
                    ascii.AppendFormat("   vertex {0} {1} {2}\n", v.X, v.Y, v.Z);
                    writer.Write(v.X);
                    writer.Write(v.Y);
                    writer.Write(v.Z);
                }
                ascii.Append("  endloop\n endfacet\n");
                writer.Write((ushort)0);
            }
            ascii.Append("endsolid t\n");
            string asciiFile = TempFile(".stl");
            string binaryFile = TempFile(".stl");
            File.WriteAllText(asciiFile, ascii.ToString());
            File.WriteAllBytes(binaryFile, binary.ToArray());

            foreach (string file in new[] { asciiFile, binaryFile })
            {
                BooleanObject model = new BooleanObject();
                model.CreateModel_Inport_STL(file);
                File.Delete(file);

                // The corners the facets share are one vertex each, and the mesh is centred.
                Assert.Equal(4, model.MeshVertex.Length);
                Assert.Equal(4, model.MeshFaceInfo.Count);
                Assert.Equal(1f / 6, Volume(model), 5);
                AssertNear(new Vector3(1, 1, 1), model.Size);
                Assert.Contains(new Vector3(-0.5f, -0.5f, -0.5f), model.MeshVertex);
            }
        }

        [Fact]
        public void ObjImportReadsPolygonsWithSlashedAndNegativeIndices()
        {
            // A square pyramid 2 wide and 3 high: the base as one quad, two sides with "v/vt/vn"
            // indices and two with negative ones.
            string file = TempFile(".obj");
            File.WriteAllText(file, "# pyramid\no p\nv -1 0 -1\nv 1 0 -1\nv 1 0 1\nv -1 0 1\nv 0 3 0\n"
                + "vt 0 0\nf 1 2 3 4\nf 1/1/1 5/1/1 2/1/1\nf 2//1 5//1 3//1\nf -3 -1 -2\nf -2 -1 -5\n");

            BooleanObject model = new BooleanObject();
            model.CreateModel_Inport_OBJ(file);
            File.Delete(file);

            Assert.Equal(5, model.MeshVertex.Length);
            Assert.Equal(5, model.MeshFaceInfo.Count);
            Assert.Equal(4, model.MeshFaceInfo[0].nVertex);
            Assert.Equal(4f, Volume(model), 4);
            AssertNear(new Vector3(2, 3, 2), model.Size);
        }

        [Fact]
        public void ImportAxisRadioTagsTurnTheModel()
        {
            // The pyramid above, 2 wide and 3 high; the import panel's X radio carries 0 and Z 2.
            string file = TempFile(".obj");
            File.WriteAllText(file, "v -1 0 -1\nv 1 0 -1\nv 1 0 1\nv -1 0 1\nv 0 3 0\nf 1 2 3 4\nf 1 5 2\nf 2 5 3\nf 3 5 4\nf 4 5 1\n");
            BooleanObject model = new BooleanObject();
            model.CreateModel_Inport_OBJ(file);
            File.Delete(file);

            var setScaledMesh = typeof(BooleanObject).GetMethod("SetScaledMesh", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            setScaledMesh.Invoke(model, new object[] { 1.0f, 0 });
            AssertNear(new Vector3(3, 2, 2), model.Size);
            setScaledMesh.Invoke(model, new object[] { 1.0f, 2 });
            AssertNear(new Vector3(2, 2, 3), model.Size);
        }

        [Fact]
        public void MqoImportReadsEveryObjectAndTheMaterial()
        {
            // Two tetrahedra, each object counting its faces from its own first vertex; MQO lists
            // the corners of a face clockwise.
            string tetra = "\tvertex 4 {\n\t\t{0} 0 0\n\t\t{1} 0 0\n\t\t{0} 1 0\n\t\t{0} 0 1\n\t}\n"
                + "\tface 4 {\n\t\t3 V(1 2 0) M(0)\n\t\t3 V(3 1 0) M(0)\n\t\t3 V(2 3 0) M(0)\n\t\t3 V(3 2 1) M(0) UV(0 0 0 0 0 0)\n\t}\n";
            string file = TempFile(".mqo");
            File.WriteAllText(file, "Metasequoia Document\nFormat Text Ver 1.0\n\nScene {\n\tpos 0 0 1500\n}\n"
                + "Material 1 {\n\t\"mat1\" shader(3) col(0.500 0.250 1.000 0.800) dif(0.800) amb(0.600) emi(0.000) spc(0.300) power(5.00)\n}\n"
                + "Object \"a\" {\n\tdepth 0\n" + tetra.Replace("{0}", "0").Replace("{1}", "1") + "}\n"
                + "Object \"b\" {\n\tdepth 0\n" + tetra.Replace("{0}", "2").Replace("{1}", "3") + "}\nEof\n");

            BooleanObject model = new BooleanObject();
            model.CreateModel_Inport_MQO(file);
            File.Delete(file);

            Assert.Equal(8, model.MeshVertex.Length);
            Assert.Equal(8, model.MeshFaceInfo.Count);
            Assert.Equal(2f / 6, Volume(model), 5);
            AssertNear(new Vector3(3, 1, 1), model.Size);
            Assert.Equal(0.25f, model.Diffuse.G, 5);
            Assert.Equal(0.8f, model.Diffuse.A, 5);
            Assert.Equal(0.3f, model.Specular, 5);
        }

        [Fact]
        public void MalformedImportLeavesTheMeshEmpty()
        {
            string file = TempFile(".obj");
            File.WriteAllText(file, "v 0 0 0\nv 1 0 0\nv 0 one 0\nf 1 2 3\n");

            BooleanObject model = new BooleanObject();
            model.CreateModel_Inport_OBJ(file);
            File.Delete(file);

            // The caller warns about an empty mesh; the error itself goes to the log.
            Assert.Empty(model.MeshVertex);
            Assert.Empty(model.MeshFaceInfo);
        }
    }
}
