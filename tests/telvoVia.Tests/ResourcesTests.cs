using System.IO;
using System.Text.RegularExpressions;
using Manipulation;
using telvoVia;
using Xunit;

namespace telvoVia.Tests
{
    /// <summary>
    /// Checks of typed-length parsing, CSV headers, name tables and the log file.
    /// </summary>
    public class ResourcesTests
    {
        [Fact]
        public void TypedExpressionWithLeadingOperatorAppliesToCurrentSizeInMm()
        {
            float result = 0;

            // 0.5 m is 500 mm; "+100" becomes 500+100.
            Assert.True(GeometryMath.GetText2CalcResult(0.5f, "+100", ref result));
            Assert.Equal(600f, result);

            // A full expression is computed as typed; text that is no part of it (the unit) is dropped.
            Assert.True(GeometryMath.GetText2CalcResult(0.5f, "2*(100+25) mm", ref result));
            Assert.Equal(250f, result);
        }

        [Fact]
        public void TypedPlainNumberIsTakenAsIs()
        {
            float result = 0;

            // With no leading operator the number is taken as millimetres, not added to the
            // current 500.
            Assert.True(GeometryMath.GetText2CalcResult(0.5f, "320", ref result));
            Assert.Equal(320f, result);
        }

        /// <summary>
        /// Cases: doubled operator, percent, trailing operator, unit only, unclosed bracket,
        /// division by zero.
        /// </summary>
        [Theory]
        [InlineData("++100")]
        [InlineData("50%")]
        [InlineData("100+")]
        [InlineData("mm")]
        [InlineData("(100")]
        [InlineData("100/0")]
        public void TypedExpressionThatIsNoCalculationIsRejected(string input)
        {
            // Starting at 7 shows that a rejected input sets result to 0 rather than leaving it as
            // it was.
            float result = 7;

            Assert.False(GeometryMath.GetText2CalcResult(0.5f, input, ref result));
            Assert.Equal(0f, result);
        }

        [Fact]
        public void LengthTextWithUnitParsesBack()
        {
            float value = 0;

            // f2mmStrFullmm writes the text that GetText2Float reads back from a text box.
            Assert.True(GeometryMath.GetText2Float(GeometryMath.f2mmStrFullmm(0.0125f), ref value));
            // 0.0125 m is 12.5 mm.
            Assert.Equal(12.5f, value);
        }

        [Fact]
        public void CsvHeadersHaveTheColumnsOfTheirLayout()
        {
            // Headers are split on the same separator as rows. The lumber-style layouts have 9
            // columns, the custom DIY layout 7.
            string separator = CsvFormat.ITEM_SEPARATER;

            Assert.Equal(9, CsvDealingLanguage.getLumberHeader.Split(new[] { separator }, System.StringSplitOptions.None).Length);
            Assert.Equal(9, CsvDealingLanguage.getRoundBoardHeader.Split(new[] { separator }, System.StringSplitOptions.None).Length);
            Assert.Equal(9, CsvDealingLanguage.getCorogetedSheetHeader.Split(new[] { separator }, System.StringSplitOptions.None).Length);
            Assert.Equal(7, CsvDealingLanguage.getDIYCustomHeaer.Split(new[] { separator }, System.StringSplitOptions.None).Length);
        }

        [Fact]
        public void ModelNamesAreLookedUpInTheTableOfTheirType()
        {
            // Lumber types and size presets use the lumber table, every other type the base-model table.
            Assert.Equal("Brick_Common1", CsvDealingLanguage.getResoucesModelName("Brick_Common1", StandardType.eStandardTypeLumber));
            Assert.NotEqual("Brick_Common1", CsvDealingLanguage.getResoucesModelName("Brick_Common1", StandardType.eStandardTypePolygon));
            Assert.NotEqual("STD_SizeOf_6feet", CsvDealingLanguage.getResoucesModelName("STD_SizeOf_6feet", StandardType.eStandardTypeSizePreset));
            Assert.Equal("STD_SizeOf_6feet", CsvDealingLanguage.getResoucesModelName("STD_SizeOf_6feet", StandardType.eStandardTypePolygon));

            // The Japanese name maps to the same entry as the key; an unknown name passes through.
            Assert.Equal(CsvDealingLanguage.getResoucesModelName("STD_SPF2x4", StandardType.eStandardTypeLumber),
                CsvDealingLanguage.getResoucesModelName("標準部材 SPF材 2×4材", StandardType.eStandardTypeLumber));
            Assert.Equal("My shelf board", CsvDealingLanguage.getResoucesModelName("My shelf board", StandardType.eStandardTypeLumber));
            // A known genre is translated, and "Wood" comes back unchanged.
            Assert.NotEqual("Tile", CsvDealingLanguage.getGenre("Tile"));
            Assert.Equal(CsvDealingLanguage.getGenre("Tile"), CsvDealingLanguage.getGenre("タイル"));
            Assert.Equal("Wood", CsvDealingLanguage.getGenre("Wood"));
        }

        [Fact]
        public void LoggerAppendsTimedLinesToItsLogFile()
        {
            AppLogger.GetInstance().Write(AppLogger.LogType.Warning, "disk almost full");

            // The log sits one level above UserAppDataPath and is named after the executable.
            string path = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.UserAppDataPath),
                Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath) + ".log");
            string text;
            // FileShare.ReadWrite lets the file be read while the logger may still hold it open
            // for writing.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                text = reader.ReadToEnd();
            }
            // (?m) makes ^ and $ match per line, and \r? allows Windows line ends, since $ matches
            // only before \n. Fields are separated by two spaces.
            Assert.Matches(new Regex(@"(?m)^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}  Warning  disk almost full\r?$"), text);
        }
    }
}
