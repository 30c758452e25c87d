using System;
using System.IO;
using System.Linq;
using NGHelp;
using Xunit;

namespace NGStartTabContent.Tests
{
    public class NGHelpProviderTests
    {
        [Fact]
        public void EveryHelpTopicHasItsPageInTheHelpFolder()
        {
            string[] pages = Enum.GetNames(typeof(HelpScreenState)).Where(name => name.StartsWith("HOW_TO_"))
                .Concat(new[] { "FeatureMatrix", "ReleaseNotes", "QuickStart", "AutoDetectRSMOverview", "LEDBeepStates", "DataView" })
                .ToArray();

            Assert.Equal(13, pages.Length);
            foreach (string page in pages)
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", page + ".html")), page);
        }
    }
}
