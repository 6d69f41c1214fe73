using OpenTK;
using telvoVia;
using Xunit;

namespace telvoVia.Tests
{
    public class CutListTests
    {
        // A part's place on its stock board is saved as "X,Y" in the invariant culture's numbers,
        // also where the machine's culture writes decimals with a comma.
        [Fact]
        public void PartLocationIsSavedAsXCommaY()
        {
            CommaCulture.Run(() =>
            {
                CutParts part = new CutParts();
                part.Location = new Vector2(0.25f, 1.5f);
                Assert.Equal("0.25,1.5", part.LocationStr);

                CutParts read = new CutParts();
                read.LocationStr = part.LocationStr;
                Assert.Equal(part.Location, read.Location);
            });
        }
    }
}
