using System.Globalization;
using System.Threading;
using OpenTK;
using telvoVia;
using Xunit;

namespace telvoVia.Tests
{
    public class CutListTests
    {
        // A part's place on its stock board is saved as "X,Y" in the current culture's numbers.
        [Fact]
        public void PartLocationIsSavedAsXCommaY()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                CutParts part = new CutParts();
                part.Location = new Vector2(0.25f, 1.5f);
                Assert.Equal("0.25,1.5", part.LocationStr);

                CutParts read = new CutParts();
                read.LocationStr = part.LocationStr;
                Assert.Equal(part.Location, read.Location);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
