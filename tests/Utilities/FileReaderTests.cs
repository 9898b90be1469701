/*
 * Checks FileReader's readers and writers for program files, merge history and machine text files,
 * and GeneralLog's exception and golden-library logs. FileReaderTests use fresh temporary folders
 * and can run in parallel. The machine-file tests change the current directory, so they run alone.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using RalbeRex.JsonManager;
using RalbeRex.Program;
using RalbeRex.UserManager;
using RalbeRex.Utilities;
using Xunit;

namespace RalbeRex.Tests.Utilities
{
    /// <summary>
    /// Tests that change or read process-wide state (current directory, registry, the Account and
    /// WebRequestManager singletons, ResourceManager's static lookup fields) run alone, after the
    /// parallel ones.
    /// </summary>
    [CollectionDefinition("process-wide state", DisableParallelization = true)]
    public class ProcessWideStateCollection { }

    public class FileReaderTests
    {
        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void PlxComponentsAndOmittedOnesAreCounted()
        {
            string plx = Path.Combine(NewFolder(), "board.plx");
            // Three d lines count as components and one of them as omitted. The blank line, the
            // double space in the C2 line and the p and f lines must not throw the counts off.
            File.WriteAllLines(plx, new[] { "p 1 100", "d R1 10 20 y", "", "d  C2 30 40 no", "f 1 2", "d U3 5" });

            int total = 0, omitted = 0;
            Assert.True(FileReader.PlxFileReader_GetTotalComponents(plx, ref total, ref omitted));
            Assert.Equal(3, total);
            Assert.Equal(1, omitted);
            // A missing file returns false and resets the total to 0. This overload takes no
            // omitted count.
            Assert.False(FileReader.PlxFileReader_GetTotalComponents(plx + ".missing", ref total));
            Assert.Equal(0, total);
        }

        [Fact]
        public void MergeHistoryIsFoundByItsBomFiles()
        {
            string dir = NewFolder();
            string log = Path.Combine(dir, "history.json");
            var first = new MergeHistoryInfo { program_name = "P1" };
            first.merged_bom.Add(new BOMHistoryInfo { bom_filename = Path.Combine(dir, "top.csv") });
            first.merged_bom.Add(new BOMHistoryInfo { bom_filename = Path.Combine(dir, "bottom.csv") });
            var second = new MergeHistoryInfo { program_name = "P2" };
            second.merged_bom.Add(new BOMHistoryInfo { bom_filename = Path.Combine(dir, "top.csv") });
            // Both programs merged top.csv, and only P1 also merged bottom.csv.
            JsonSerializer<List<MergeHistoryInfo>>.SerializeToFile(new List<MergeHistoryInfo> { first, second }, log);

            List<MergeHistoryInfo> found;
            Assert.True(FileReader.ExtractMergeHistoryLog(log, out found));
            Assert.Equal(2, found.Count);
            // A list of BOMs finds only a program whose merged BOMs are exactly those paths, in
            // any order and case. BOTTOM.csv plus top.csv finds P1, while P2, which has only
            // top.csv, is not returned.
            Assert.True(FileReader.ExtractMergeHistoryLogByBOM(log, new List<string> { Path.Combine(dir, "BOTTOM.csv"), Path.Combine(dir, "top.csv") }, out found));
            Assert.Equal("P1", Assert.Single(found).program_name);
            // A single path finds only an exact one-BOM match: P2, not P1, even though P1 also
            // merged top.csv.
            Assert.True(FileReader.ExtractMergeHistoryLogByBOM(log, Path.Combine(dir, "top.csv"), out found));
            Assert.Equal("P2", Assert.Single(found).program_name);
            // The same file name in another folder matches nothing, because the whole path is
            // compared.
            Assert.False(FileReader.ExtractMergeHistoryLogByBOM(log, Path.Combine(dir, "other", "top.csv"), out found));
        }
    }

    /// <summary>
    /// The machine files sit at fixed c:/drarotix paths, which are relative paths here: the tests
    /// write them under a temporary current directory.
    /// </summary>
    [Collection("process-wide state")]
    public class MachineTextFileTests
    {
        /// <summary>
        /// Creates the data and config folders that the fixed C: paths resolve to, runs the test
        /// with that folder as the current directory, and restores the previous directory in
        /// finally.
        /// </summary>
        private static void InTempDirectory(System.Action test)
        {
            string previous = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "C:", "drarotix", "data"));
            Directory.CreateDirectory(Path.Combine(dir, "C:", "DRAROTIX", "config"));
            Directory.SetCurrentDirectory(dir);
            try { test(); }
            finally { Directory.SetCurrentDirectory(previous); }
        }

        [Fact]
        public void FalseCallLimitsComeFromTheRowCoveringTheComponentCount()
        {
            InTempDirectory(() =>
            {
                // The four settings come from the name = value lines, and the rows after them each
                // pair a component-count limit with a max call count.
                File.WriteAllLines("C:/drarotix/data/FalseCallReduction.txt", new[] {
                    "Consecutive = 3", "", "SampleSize = 50", "", "Trigger = 4", "", "Max = 9", "", "", "",
                    "100,5", "500,12" });
                int cons = 0, sample = 0, trigger = 0, max = 0, maxCalls = 0, allowed;
                // 250 components is above the 100 row and within the 500 row, so the max call
                // count is 12.
                Assert.True(FileReader.FalseCallReduction_GetContent(250, ref cons, ref sample, ref trigger, ref max, ref maxCalls));
                Assert.Equal(new[] { 3, 50, 4, 9, 12 }, new[] { cons, sample, trigger, max, maxCalls });
                Assert.True(FileReader.FalseCallReduction_GetMaxAllowed(250, out allowed));
                Assert.Equal(12, allowed);
                // 900 is above every row, so the call fails and hands back the count itself as the
                // allowed value.
                Assert.False(FileReader.FalseCallReduction_GetMaxAllowed(900, out allowed));
                Assert.Equal(900, allowed);
            });
        }

        [Fact]
        public void LotCountersAreWrittenAndReadBack_ExternalTriggerMessageIsRead()
        {
            InTempDirectory(() =>
            {
                string lot = string.Empty; int qc = -1, c = -1;
                // In the fresh folder there is no config file yet, so the call still succeeds and
                // the lot reads as 000000.
                Assert.True(FileReader.BarcodeConfig_GetContent(ref lot, ref qc, ref c));
                Assert.Equal("000000", lot);
                Assert.True(FileReader.BarcodeConfig_SetContent("LOT7", 3, 12));
                Assert.True(FileReader.BarcodeConfig_GetContent(ref lot, ref qc, ref c));
                Assert.Equal("LOT7", lot);
                Assert.Equal(3, qc);
                Assert.Equal(12, c);

                File.WriteAllLines("C:/drarotix/data/ExternalTrigFalseCall.txt", new[] { "1 FF Triggered", "1 msg:board 2 failed" });
                int pos = 0, ffPos = 0; string msg = null;
                // The message is the text after msg on the second line, with its colon kept.
                Assert.True(FileReader.ExternalBarcode_GetContent(ref pos, ref ffPos, ref msg));
                Assert.Equal(":board 2 failed", msg);
                Assert.Equal(2, ffPos);
            });
        }
        [Fact]
        public void ExceptionLogsAreAppended_GoldenLibraryHistoryIsWrittenAndReadBack()
        {
            InTempDirectory(() =>
            {
                // Each call appends a line ending in " : " plus the message to the same file and
                // returns that file's path.
                string path = GeneralLog.WriteInternalExceptionLog("first");
                GeneralLog.WriteInternalExceptionLog("second");
                string[] lines = File.ReadAllLines(path);
                Assert.EndsWith(" : first", lines[0]);
                Assert.EndsWith(" : second", lines[1]);
                // An empty message to the VLibrary log writes nothing and returns an empty path.
                Assert.Equal(string.Empty, GeneralLog.WriteVLibraryExceptionLog(""));

                var none = new ObservableCollection<GLUserHistoryViewModel>();
                // With no history file yet, the fallback collection passed in is returned as the
                // same instance.
                Assert.Same(none, GeneralLog.ReadGLBuilderLog(none));
                GeneralLog.WriteGLBuilderLog(new ObservableCollection<GLUserHistoryViewModel> { new GLUserHistoryViewModel { username = "eng", transaction = "Upload R0402" } });
                // The written entry reads back as the only entry, with its transaction text kept.
                var read = GeneralLog.ReadGLBuilderLog(none);
                Assert.Equal("Upload R0402", Assert.Single(read).transaction);
            });
        }
    }
}
