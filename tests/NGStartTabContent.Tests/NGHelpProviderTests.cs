/*
 * Checks that every page name NGHelpProvider can open has a file in the Help folder, and that the
 * attached help properties store what is set on a control.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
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

            // Seven HOW_TO_ enum names plus six fixed names make thirteen; a new topic must change
            // this count.
            Assert.Equal(13, pages.Length);
            foreach (string page in pages)
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", page + ".html")), page);
        }

        [Fact]
        public void AControlCarriesItsHelpPageIDAndGroup()
        {
            // A plain DependencyObject is enough, since attached properties can be set on any
            // DependencyObject.
            DependencyObject button = new DependencyObject();

            NGHelpProvider.SetHelpPageID(button, "HLP10080");
            NGHelpProvider.SetHelpGroup(button, HelpGroup.FirmwareLink);

            Assert.Equal("HLP10080", button.GetValue(NGHelpProvider.HelpPageIDProperty));
            Assert.Equal(HelpGroup.FirmwareLink, button.GetValue(NGHelpProvider.HelpGroupProperty));
        }
    }
}
