/*
 * Checks that the global manager returns the layout it was given and that components added to its
 * shared list count toward the totals. Components whose fifth value is N0000, in either case, also
 * count as omitted.
 */
using RalbeRex.Plx;
using RalbeRex.Tests.Cad;
using Xunit;

namespace RalbeRex.Tests.Application
{
    [Collection("GlobalPlxFileManager")]
    public class GlobalPlxFileManagerTests
    {
        [Fact]
        public void CurrentLayoutIsSharedAndOmittedComponentsAreCountedByTheirN0000Type()
        {
            // The manager state is global, so the previous layout and the starting counts are
            // captured first, and the layout and list are restored in finally.
            PlxFileParser previous = GlobalPlxFileManager.GetCurrentPlxFile();
            var all = GlobalPlxFileManager.GetAllComponents();
            int before = GlobalPlxFileManager.GetTotalComponentsCount();
            int omittedBefore = GlobalPlxFileManager.GetTotalOmitComponentsCount();
            var plx = PlxComponentTests.Parser(1);
            var parts = new[]
            {
                PlxComponentTests.Comp(1, "R1", "PN-R", "R0603", "r0603"),
                PlxComponentTests.Comp(1, "C1", "PN-C", "C0402", "N0000"),
                PlxComponentTests.Comp(1, "C2", "PN-C", "C0402", "n0000"),
            };
            try
            {
                GlobalPlxFileManager.SetCurrentPlxFile(plx);
                foreach (var part in parts)
                {
                    all.Add(part);
                }

                Assert.Same(plx, GlobalPlxFileManager.GetCurrentPlxFile());
                Assert.Equal(before + 3, GlobalPlxFileManager.GetTotalComponentsCount());
                // R1 adds to the total only; C1 and C2 both count as omitted, although N0000 and
                // n0000 differ in case.
                Assert.Equal(omittedBefore + 2, GlobalPlxFileManager.GetTotalOmitComponentsCount());
            }
            finally
            {
                GlobalPlxFileManager.SetCurrentPlxFile(previous);
                foreach (var part in parts)
                {
                    all.Remove(part);
                }
            }
        }
    }
}
