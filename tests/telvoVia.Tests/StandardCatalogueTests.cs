using System;
using System.IO;
using OpenTK;
using telvoVia;
using Xunit;

namespace telvoVia.Tests
{
    public class StandardCatalogueTests
    {
        [Fact]
        public void ShippedCatalogueLoadsEveryList()
        {
            _2xStandardManager manager = new _2xStandardManager();
            // The catalogue is read from the test output folder, so the file must be copied there
            // with the build.
            manager.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _2xStandardManager.STANDARD_FILE));

            // These counts are those of the shipped catalogue and must change with it.
            Assert.Equal(16, manager.ListLumber.Count);
            Assert.Equal(5, manager.ListPineBoard.Count);
            Assert.Equal(4, manager.ListPlywood.Count);
            Assert.Equal(2, manager.ListCylinder.Count);
            Assert.Equal(2, manager.ListRoundBoard.Count);
            Assert.Equal(2, manager.ListSizePreset.Count);
            Assert.Empty(manager.ListDiyMaterial);
            Assert.All(manager.ListPlywood, standard => Assert.Equal(StandardType.eStandardTypePlywood, standard.StandardType));

            // Sizes are in metres: X thickness, Y width, Z length; a 2x4 is 38 x 89 x 1820 mm.
            _2xStandard twoByFour = manager.ListLumber[9];
            Assert.Equal(ModelType.eModelTypeLumber, twoByFour.Type);
            Assert.Equal(new Vector3(0.038f, 0.089f, 1.82f), twoByFour.Size);
            Assert.Equal(0.45f, twoByFour.SpecificGravity);
            Assert.Equal(1.82f, manager.ListSizePreset[0].Size.Z);
        }

        [Fact]
        public void MissingCatalogueLeavesTheListsEmpty()
        {
            _2xStandardManager manager = new _2xStandardManager();
            // A missing file does not throw, and every list stays empty.
            manager.LoadFile(Path.Combine(Path.GetTempPath(), "no-such-catalogue-" + Guid.NewGuid() + ".xml"));

            Assert.Empty(manager.ListLumber);
            Assert.Empty(manager.ListSizePreset);
        }
    }
}
