using System;
using System.IO;
using telvoVia;
using Xunit;

namespace telvoVia.Tests
{
    /// <summary>
    /// Each instance uses its own temporary settings file, and Dispose removes it.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        readonly string path = Path.Combine(Path.GetTempPath(), "telvoVia-settings-" + Guid.NewGuid() + ".xml");

        public void Dispose()
        {
            File.Delete(path);
        }

        [Fact]
        public void SettingsSavedAndLoadedThroughInstance()
        {
            _2xSettings settings = new _2xSettings();
            settings.Culture = "en-US";
            settings.FormWidth = 1400;
            settings.WindowState = 2;
            settings.SidePanelWidth = 412.5;
            settings.SceneOutlineEnabled = false;
            settings.SceneBackgroundMode = BackgroundMode.e_Background3;
            settings.ObjectTextSize = TextSize.e_TextSizeLarge;
            settings.Perspective = PersMode.e_PersStrong;
            settings.FloorGridPitch = 0.25f;
            settings.AddHistory(@"C:\work\shelf.xml");
            settings.AddMatHistory("0\tSPF\t2x4");
            settings.SaveToXmlFile(path);

            // Loading sets Instance to the object read from the file, so values are checked on
            // Instance, not on the object the load was called on.
            new _2xSettings().LoadFromXmlFile(path);
            _2xSettings loaded = _2xSettings.Instance;

            Assert.NotSame(settings, loaded);
            Assert.Equal("en-US", loaded.Culture);
            Assert.Equal(1400, loaded.FormWidth);
            Assert.Equal(2, loaded.WindowState);
            Assert.Equal(412.5, loaded.SidePanelWidth);
            Assert.False(loaded.SceneOutlineEnabled);
            Assert.Equal(BackgroundMode.e_Background3, loaded.SceneBackgroundMode);
            Assert.Equal(TextSize.e_TextSizeLarge, loaded.ObjectTextSize);
            Assert.Equal(PersMode.e_PersStrong, loaded.Perspective);
            Assert.Equal(0.25f, loaded.FloorGridPitch);
            Assert.Equal(new[] { @"C:\work\shelf.xml" }, loaded.History);
            Assert.Equal(new[] { "0\tSPF\t2x4" }, loaded.MatUsedHistory);
        }

        [Fact]
        public void MissingOrBrokenFileKeepsTheSettingsInUse()
        {
            _2xSettings before = _2xSettings.Instance;

            // A missing file leaves Instance as it was.
            new _2xSettings().LoadFromXmlFile(path);
            Assert.Same(before, _2xSettings.Instance);

            // The XML is unclosed and "wide" is no number, and the load still keeps the old
            // Instance.
            File.WriteAllText(path, "<_2xSettings><FormWidth>wide</FormWidth>");
            new _2xSettings().LoadFromXmlFile(path);
            Assert.Same(before, _2xSettings.Instance);
        }

        [Fact]
        public void MaterialHistoryKeepsNewestFirstAndEditsInPlace()
        {
            _2xSettings settings = new _2xSettings();
            settings.AddMatHistory("a");
            settings.AddMatHistory("b");
            settings.AddMatHistory("c");

            // Adds put the newest on top: c, b, a. The update keeps b in its place, and removing c
            // leaves b2, a.
            settings.UpdateMatHistory("b", "b2");
            settings.RemoveMatHistory("c");

            Assert.Equal(new[] { "b2", "a" }, settings.MatUsedHistory);
        }

        [Fact]
        public void RecentFilesMoveToTopWithoutRepeatsAndStayCapped()
        {
            _2xSettings settings = new _2xSettings();
            // The asserts below imply INT_HISTORY_CNT is 10. Adding file0 to file11 drops file0
            // and file1, then re-adding file5 moves it above file11 without a second copy.
            for (int i = 0; i < _2xSettings.INT_HISTORY_CNT + 2; i++)
            {
                settings.AddHistory("file" + i);
            }
            settings.AddHistory("file5");

            Assert.Equal(_2xSettings.INT_HISTORY_CNT, settings.History.Count);
            Assert.Equal("file5", settings.History[0]);
            Assert.Equal("file11", settings.History[1]);
            Assert.Single(settings.History.FindAll(name => name == "file5"));
            Assert.DoesNotContain("file0", settings.History);
        }
    }
}
