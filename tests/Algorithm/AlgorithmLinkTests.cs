/*
 * Tests how AlgorithmLinker builds a program database from a legacy library, and how
 * AlgoDatabaseManager attaches component images and extended properties to algorithms. Each test
 * gets a fresh temporary directory. Library writes a small dat file with part-number, shape and
 * device records, plus an .alt file that links r0402 to an alternate, and loads both. Components
 * come from the PlxComponentTests helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvtaRix.DataLayer;
using RalbeRex.Algorithm;
using RalbeRex.Tests.Cad;
using Xunit;

namespace RalbeRex.Tests.Algorithm
{
    public class AlgorithmLinkTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "link-" + Guid.NewGuid().ToString("N"));

        public AlgorithmLinkTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
            // the .alt beside the dat is looked for under a '\' join, a plain file name here
            File.Delete(_dir + "\\lib.alt");
        }

        /// <summary>
        /// Returns a manager loaded from the dat and alt files. The assertion makes a failed load
        /// fail the test here, not in a later assert.
        /// </summary>
        AlgoDatabaseManager Library()
        {
            string dat = Path.Combine(_dir, "lib.dat");
            File.WriteAllText(dat,
                "! Rev 2.0 August 2003\n" +
                "USER PN-R1\nUSER SHAPE-R\nDEVICE r0402 1 2\nSEARCH 10 20\n" +
                "DEVICE r0402_alt_1 1 2\nSEARCH 12 22\n" +
                "USER PN-U1\nDEVICE u100 0\nBODY 5 5\n" +
                "USER PN-Q1\nDEVICE q1 0\n");
            File.WriteAllText(_dir + "\\lib.alt", "\na r0402 r0402_alt_1 \nm 0 5 \n");
            var db = new AlgoDatabaseManager();
            Assert.True(db.LoadDatabaseWithAlternate(dat));
            return db;
        }

        [Fact]
        public void ProgramDatabaseTakesAlgorithmsByPartNumberThenShapeWithTheirAlternates()
        {
            var plx = PlxComponentTests.Parser(1);
            plx.AddComponent(1, PlxComponentTests.Comp(1, "R1", "PN-R1", "R0603", "r"));
            plx.AddComponent(1, PlxComponentTests.Comp(1, "R2", "PN-R9", "SHAPE-R", "r"));
            plx.AddComponent(1, PlxComponentTests.Comp(1, "U1", "PN-U1", "QFP", "u"));
            plx.AddComponent(1, PlxComponentTests.Comp(1, "C1", "PN-C", "C0402", "c"));
            var linker = new AlgorithmLinker();

            // Linking goes by part number first, then by shape code. R1 matches PN-R1. R2's part
            // number is unknown, but its shape SHAPE-R is a USER entry in the library. U1 matches
            // PN-U1. C1 matches neither, so PN-C ends up unlinked.
            AlgoDatabaseManager db = linker.GenerateBasedOnPartNumAndShape(plx, new AlgoLibraryManager(Library()), null);

            Assert.Equal(new[] { "PN-R1", "PN-U1" }, linker.LinkedPartNum.Keys.OrderBy(k => k));
            Assert.Equal(new[] { "SHAPE-R" }, linker.LinkedShapeCode.Keys);
            Assert.Equal("R2", linker.LinkedShapeCode["SHAPE-R"].Components.Single().ReferenceDesignator);
            Assert.Equal(new[] { "PN-C" }, linker.UnlinkedPartNum.Keys);
            // q1, filed under PN-Q1, is linked by no component and is left out. The alternate of
            // r0402 comes along with it.
            Assert.Equal(new[] { "r0402", "r0402_alt_1", "u100" }, db.Algorithms.Select(a => a.DeviceName).OrderBy(n => n));
            Assert.Equal("r0402_alt_1", db.AlgoMapTable.AlternateAlgoMap["r0402"].Single().AlgoName);
        }

        [Fact]
        public void ComponentImagesAndEplxInfoGoToTheAlgorithmOfTheirDeviceType()
        {
            var db = Library();
            var plx = PlxComponentTests.Parser(1);
            plx.AddComponent(1, PlxComponentTests.Comp(1, "R1", "PN-R1", "R0603", "r0402"));
            plx.AddComponent(1, PlxComponentTests.Comp(1, "R2", "PN-R1", "R0603", "r0402"));
            plx.AddComponent(1, PlxComponentTests.Comp(1, "X1", "PN-X", "X", "x9"));
            plx.RefDesImgPath["R1"] = "img/R1.jpg";
            plx.RefDesImgPath["X1"] = "img/X1.jpg";
            var info = new ExtendProperties { ExtendPropertiesList = new List<ExtendProperty>() };

            // Images are keyed by reference designator and go to the algorithm named by the
            // component's device type. R1's image lands on r0402 and R2 has none. X1's type, x9,
            // has no algorithm, so its image is dropped.
            Assert.True(db.LoadComponentImage(plx));
            Assert.True(db.LoadEplxInfo(new List<Dictionary<string, ExtendProperties>>
            {
                new Dictionary<string, ExtendProperties> { { "u100", new ExtendProperties() }, { "x9", info } },
                new Dictionary<string, ExtendProperties> { { "u100", info } },
            }));

            Assert.Equal(new[] { "img/R1.jpg" }, db.AlgoMapTable.AlgoDeviceMap["r0402"].AlgorithmImage.AlgorithmImagePathList);
            Assert.Empty(db.AlgoMapTable.AlgoDeviceMap["u100"].AlgorithmImage.AlgorithmImagePathList);
            // For u100, the entry from the later dictionary is the one kept.
            Assert.Same(info, db.AlgoMapTable.AlgoDeviceMap["u100"].EplxInfo);
        }
    }
}
