/*
 * Round-trips folders through ZipManager. A folder is zipped into a named archive in another
 * folder and extracted into a third, optionally leaving out listed entries, and DotNetZip's
 * ZipFile reads the archive to count what is left. Each test makes its own fresh temporary
 * folders.
 */
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;
using JPGui.CustomUC.ProgramLibrary;
using Xunit;

namespace RalbeRex.Tests.JPGui
{
    public class ZipManagerTests
    {
        /// <summary>
        /// Returns a new empty folder under the system temp path. The random name keeps tests
        /// running in parallel apart.
        /// </summary>
        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void FolderZippedThenUnzipped_GivesTheSameFiles()
        {
            string src = NewFolder(), dest = NewFolder(), outDir = NewFolder();
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "a.plx"), "d 1 2");
            File.WriteAllText(Path.Combine(src, "sub", "b.dat"), "algo");

            // Subfolders are kept, so sub/b.dat comes back at the same relative path with the same
            // content.
            Assert.True(ZipManager.ZipDirectory(src, dest, "prog.zip"));
            Assert.True(ZipManager.ExtractZipFile(Path.Combine(dest, "prog.zip"), outDir));

            Assert.Equal("d 1 2", File.ReadAllText(Path.Combine(outDir, "a.plx")));
            Assert.Equal("algo", File.ReadAllText(Path.Combine(outDir, "sub", "b.dat")));
        }

        [Fact]
        public void ExtractExcept_SkipsAndRemovesExcludedEntries_EvenWhenListedTwice()
        {
            string src = NewFolder(), dest = NewFolder(), outDir = NewFolder();
            File.WriteAllText(Path.Combine(src, "keep.txt"), "k");
            File.WriteAllText(Path.Combine(src, "drop.txt"), "d");
            string zip = Path.Combine(dest, "p.zip");
            Assert.True(ZipManager.ZipDirectory(src, dest, "p.zip"));

            // Exclusion names match without regard to case, so DROP.txt and drop.txt name the same
            // entry, and listing it twice does no harm.
            Assert.True(ZipManager.ExtractZipFileExcept(zip, outDir, new List<string> { "DROP.txt", "drop.txt" }));

            Assert.True(File.Exists(Path.Combine(outDir, "keep.txt")));
            Assert.False(File.Exists(Path.Combine(outDir, "drop.txt")));
            // Excluded entries are also removed from the archive itself, leaving only keep.txt.
            using (ZipFile archive = ZipFile.Read(zip))
            {
                Assert.Equal(1, archive.Count);
            }
        }
    }
}
