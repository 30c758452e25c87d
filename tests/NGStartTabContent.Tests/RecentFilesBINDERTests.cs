/*
 * Tests RecentFilesBINDER against a real RecentFiles.xml written beside the test assembly. Each
 * test writes or deletes that file, builds a binder, and checks that the list always has ten rows,
 * with loaded entries first and blank rows after.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using NGSolutionGlobals;
using NGStartTabContent;
using Xunit;

namespace NGStartTabContent.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, which they must because all of them
    /// share the same file.
    /// </summary>
    [Collection("RecentFiles.xml")]
    public class RecentFilesBINDERTests : IDisposable
    {
        /// <summary>
        /// The same path GetRecentFileList reads, so the file written here is the store the binder
        /// loads.
        /// </summary>
        private readonly string recentFilesPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RecentFiles.xml");

        public void Dispose()
        {
            // xUnit disposes each test's instance after it runs, so no test leaves a store behind;
            // File.Delete does not throw when the file is absent.
            File.Delete(recentFilesPath);
        }

        /// <summary>
        /// A blank row has type AnyReadableFile, the minimum date, and strings that concatenate to
        /// empty, so null and empty strings both pass.
        /// </summary>
        private static void AssertBlank(FileItem item)
        {
            Assert.Equal(GlobalEnumerations.FileTypes.AnyReadableFile, item.FileTypeCode);
            Assert.Equal("", item.Name + item.Model + item.Version + item.FilenameWithPath);
            Assert.Equal(DateTime.MinValue, item.Date);
        }

        [Fact]
        public void LoadsTheStoreHidesStgcfgFilesAndPadsToTen()
        {
            // Three entries are written, one pointing at a .StgCfg file, which the binder is
            // expected to leave out.
            File.WriteAllText(recentFilesPath,
                "<RecentFiles>\n" +
                "  <File Type=\"SMSP\" Name=\"Package\" Model=\"M-200\" Version=\"1.0\" Path=\"data/package.smsp\" Date=\"2026-12-01T08:00:00\" />\n" +
                "  <File Type=\"STAT\" Name=\"Combined\" Model=\"M-100\" Version=\"2.1\" Path=\"data/line3.StgCfg\" Date=\"2026-11-30T15:00:00\" />\n" +
                "  <File Type=\"Firmware\" Name=\"Firmware 5.2\" Model=\"M-100\" Version=\"5.2\" Path=\"data/m100.dat\" Date=\"2026-11-28T09:30:00\" />\n" +
                "</RecentFiles>\n");

            RecentFilesBINDER binder = new RecentFilesBINDER();

            // Two entries remain after the .StgCfg one is dropped, and eight blank rows pad the
            // list to ten.
            Assert.Equal(10, binder.Count);
            Assert.Equal(GlobalEnumerations.FileTypes.SMSP, binder[0].FileTypeCode);
            Assert.Equal("Package", binder[0].Name);
            Assert.Equal("M-200", binder[0].Model);
            Assert.Equal("1.0", binder[0].Version);
            Assert.Equal("data/package.smsp", binder[0].FilenameWithPath);
            Assert.Equal(new DateTime(2026, 12, 1, 8, 0, 0), binder[0].Date);
            Assert.Equal(GlobalEnumerations.FileTypes.Firmware, binder[1].FileTypeCode);
            Assert.Equal("data/m100.dat", binder[1].FilenameWithPath);
            foreach (FileItem item in binder.Skip(2))
                AssertBlank(item);
        }

        [Fact]
        public void WithoutAStoreShowsTenBlankRows()
        {
            // Removes any store left by an earlier run, so the binder sees no file.
            File.Delete(recentFilesPath);

            RecentFilesBINDER binder = new RecentFilesBINDER();

            Assert.Equal(10, binder.Count);
            foreach (FileItem item in binder)
                AssertBlank(item);
        }

        [Fact]
        public void AnEntryWithoutAPathOrAnUnreadableStoreStillGivesTenRows()
        {
            // The first entry has no Path attribute and is still expected to appear as a row.
            File.WriteAllText(recentFilesPath,
                "<RecentFiles>\n" +
                "  <File Type=\"STAT\" Name=\"Unsaved\" Model=\"M-100\" Version=\"2.1\" Date=\"2026-12-02T10:00:00\" />\n" +
                "  <File Type=\"SMSP\" Name=\"Package\" Model=\"M-200\" Version=\"1.0\" Path=\"data/package.smsp\" Date=\"2026-12-01T08:00:00\" />\n" +
                "</RecentFiles>\n");

            RecentFilesBINDER binder = new RecentFilesBINDER();
            Assert.Equal(10, binder.Count);
            Assert.Equal(new[] { "Unsaved", "Package" }, binder.Take(2).Select(item => item.Name));
            AssertBlank(binder[2]);

            // An empty file is not valid XML; the binder must still produce ten blank rows instead
            // of failing.
            File.WriteAllText(recentFilesPath, "");
            binder = new RecentFilesBINDER();
            Assert.Equal(10, binder.Count);
            foreach (FileItem item in binder)
                AssertBlank(item);
        }

        [Fact]
        public void SortedRowsArePaddedToTenAndReplaceTheOldRows()
        {
            ObservableCollection<FileItem> four = new ObservableCollection<FileItem>(Enumerable.Range(0, 4).Select(i =>
                new FileItem(GlobalEnumerations.FileTypes.STAT, "File " + i, "M-100", "1", "data/" + i + ".stat", new DateTime(2026, 1, 1 + i))));
            // Twelve rows made of the four items repeated three times, to test more rows than the
            // padded length.
            ObservableCollection<FileItem> twelve = new ObservableCollection<FileItem>(Enumerable.Range(0, 3).SelectMany(i => four));

            RecentFilesBINDER binder = new RecentFilesBINDER(four);
            Assert.Equal(10, binder.Count);
            // Four given rows come first, followed by six blank rows to reach ten.
            Assert.Equal(four, binder.Take(4));
            AssertBlank(binder[4]);

            binder.LoadSortedRecentFilesList(twelve);
            // Loading twelve sorted rows replaces the earlier ten completely, without trimming to
            // ten or adding blank rows.
            Assert.Equal(twelve, binder);
        }
    }
}
