/*
 * Tests AlgoDatabaseManager on the legacy .dat text format. The tests cover loading devices with
 * their USER part numbers, embedded tagged parameter blocks, OCV records and alternates. They also
 * cover a round trip through Serialize, conflicts from repeated devices, in-memory edits, plx
 * merging and name validation. Each test writes its files into its own temporary directory through
 * WriteDat. In the shared Dat text, USER lines come before the DEVICE they belong to, and OCV
 * records follow the OCVDatabase marker.
 */
using System;
using System.IO;
using System.Linq;
using RalbeRex.Algorithm;
using Xunit;

namespace RalbeRex.Tests.Algorithm
{
    public class LegacyDatabaseTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "algo-" + Guid.NewGuid().ToString("N"));

        public LegacyDatabaseTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
            // the .alt beside the dat is looked for under a '\' join, a plain file name here
            foreach (string f in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(_dir) + "\\*")) File.Delete(f);
        }

        /// <summary>
        /// The two USER lines before r0402 give it two part numbers, while r0402_alt_1 and ocv1
        /// have no USER line of their own. Angle-bracket lines that follow a DEVICE line attach
        /// parameters to that device.
        /// </summary>
        const string Dat =
            "! Rev 2.0 August 2003\n" +
            "# resistors\n" +
            "USER PN-R1\n" +
            "USER PN-R2\n" +
            "DEVICE r0402 1 2\n" +
            "SEARCH 10 20\n" +
            "<Algorithm[r0402]> <Type[chip]> <Family[1]> <Parent[]>\n" +
            "<Parameter[Threshold]> <Value[50]>\n" +
            "DEVICE r0402_alt_1 1 2\n" +
            "SEARCH 12 22\n" +
            "USER PN-U1\n" +
            "DEVICE u100 0\n" +
            "BODY 5 5\n" +
            "DEVICE ocv1\n" +
            "<Algorithm[ocv1]> <Type[ocv]> <Family[9]> <Parent[]>\n" +
            "<Parameter[OCV Model Enabled]> <Value[1]>\n" +
            "\n! OCVDatabase\n\n" +
            "<OCV[ocv1]> <Model[ocv1]> <Designator[PN-U1]> <Type[1]>\n";

        string WriteDat(string name, string text)
        {
            string dat = Path.Combine(_dir, name + ".dat");
            File.WriteAllText(dat, text);
            return dat;
        }

        [Fact]
        public void LoadDatabaseWithAlternate_ReadsDevicesPartNumbersXmlOcvAndAlternates()
        {
            string dat = WriteDat("board", Dat);
            File.WriteAllText(_dir + "\\board.alt", "\na r0402 r0402_alt_1 \nm 0 5 \n");
            var db = new AlgoDatabaseManager();

            Assert.True(db.LoadDatabaseWithAlternate(dat));

            // Algorithms keep file order, with the alternate and the OCV device included.
            Assert.Equal(new[] { "r0402", "r0402_alt_1", "u100", "ocv1" }, db.Algorithms.Select(a => a.DeviceName));
            Assert.True(db.IsValidDatabaseHeader());
            var r = db.AlgoMapTable.AlgoPartNumMap["PN-R2"];
            Assert.Equal("r0402", r.DeviceName);
            Assert.Equal(AlgorithmType.R, r.AlgoType);
            Assert.Equal("Threshold", r.AlgoXmlPairList[0].Parameters[0].ParamName);
            // The 5 asserted here comes from the m line of board.alt.
            Assert.Equal(5, r.AlternateAlgorithms["r0402_alt_1"].AltFile.Parameter);
            var u = db.AlgoMapTable.AlgoDeviceMap["u100"];
            Assert.Equal(AlgorithmType.OCV, db.AlgoMapTable.AlgoDeviceMap["ocv1"].AlgoType);
            Assert.Equal("PN-U1", u.OcvAlgorithms["ocv1"].PartNums.Single());
            // GetProgramName is expected to return the dat path the algorithm was loaded from.
            Assert.Equal(dat, db.GetProgramName(u));
            Assert.Equal(0, db.AlgoConflictManager.TotalDeviceConflict);
        }

        [Fact]
        public void SerializedAlgorithmsLoadBackIdentical()
        {
            var db = new AlgoDatabaseManager();
            Assert.True(db.LoadDatabaseFromFile(WriteDat("a", Dat)));
            // Rebuilds a dat text from each algorithm's Serialize output, then the OCVDatabase
            // marker, then the serialized OCV records. A second load of that text is then compared
            // algorithm by algorithm.
            string text = string.Join(Environment.NewLine, db.Algorithms.Select(a => a.Serialize()))
                + Environment.NewLine + "! OCVDatabase" + Environment.NewLine
                + string.Join(Environment.NewLine, db.OtherXmlList.Select(x => x.Serialize()));

            var again = new AlgoDatabaseManager();
            Assert.True(again.LoadDatabaseFromFile(WriteDat("b", text)));

            Assert.Equal(db.Algorithms.Count, again.Algorithms.Count);
            for (int i = 0; i < db.Algorithms.Count; i++)
            {
                Assert.True(db.Algorithms[i].IsIdentical(again.Algorithms[i]));
                Assert.Equal(db.Algorithms[i].UserPartNum, again.Algorithms[i].UserPartNum);
            }
        }

        [Fact]
        public void SameDeviceTwice_IsADeviceConflictAndIdenticalWhenOnlyPartNumbersDiffer()
        {
            // c0603 appears three times: the first entry is mapped and the other two are
            // conflicts. P2's copy matches the first apart from its part number, while P3's has
            // different SEARCH values. P2 is not mapped because its device kept the first entry.
            string twice = "USER P1\nDEVICE c0603 1\nSEARCH 1 1\nUSER P2\nDEVICE c0603 1\nSEARCH 1 1\nUSER P3\nDEVICE c0603 1\nSEARCH 2 2\n";
            var db = new AlgoDatabaseManager();
            Assert.True(db.LoadDatabaseFromFile(WriteDat("c", twice)));

            Assert.Equal(2, db.AlgoConflictManager.TotalDeviceConflict);
            Assert.Equal(2, db.TotalDeviceConflicts);
            var first = db.AlgoMapTable.AlgoDeviceMap["c0603"];
            var conflicts = db.AlgoConflictManager.DeviceConflictAlgorithms["c0603"].AlgoProgramPairs;
            // IsIdentical ignores part numbers, so the P2 copy counts as identical and the P3 copy
            // does not.
            Assert.True(first.IsIdentical(conflicts[0].Algo));
            Assert.False(first.IsIdentical(conflicts[1].Algo));
            Assert.False(db.AlgoMapTable.AlgoPartNumMap.ContainsKey("P2"));
        }

        [Fact]
        public void ParseOCVAlgorithm_KeepsEveryParameterOfTheRawXmlAndAddsTheOcvRecord()
        {
            var db = new AlgoDatabaseManager();
            var algo = new RalbeRex.Algorithm.Algorithm();
            string raw = "<Algorithm Name=\"ocv7\" Type=\"ocv\" Family=\"9\" Parent=\"u1\">"
                + "<Parameter Name=\"OCV Model Enabled\"><Enabled><![CDATA[1]]></Enabled></Parameter>"
                + "<Parameter Name=\"Custom\"><OffsetX><![CDATA[5]]></OffsetX><SizeX><![CDATA[]]></SizeX></Parameter></Algorithm>";

            // The list supplies the OCV name, designator and type that make up the added OCV
            // record, as its serialized form below shows.
            db.ParseOCVAlgorithm(algo, raw, new System.Collections.Generic.List<string> { "ocv7", "PN-1", "1" });

            var pair = algo.AlgoXmlPairList.Single();
            Assert.Equal("ocv", pair.Algo.AlgoType);
            Assert.Equal(new[] { "OCV Model Enabled", "Custom" }, pair.Parameters.Select(p => p.ParamName));
            // Each parameter keeps its raw child values. Index 1 of Custom's list holds the 5 from
            // OffsetX.
            Assert.Equal("5", pair.Parameters[1].AlgoList[1].Value);
            Assert.Equal("<OCV[ocv7]> <Model[ocv7]> <Designator[PN-1]> <Type[1]>", algo.OtherXmlList.Single().Serialize());
        }

        [Fact]
        public void AddAlgorithm_MapsAndStoresACopy()
        {
            var source = new AlgoDatabaseManager();
            Assert.True(source.LoadDatabaseFromFile(WriteDat("s", Dat)));
            var golden = source.AlgoMapTable.AlgoDeviceMap["r0402"];

            var db = new AlgoDatabaseManager();
            // AddAlgorithm stores a copy: renaming the part number inside db leaves golden's list
            // unchanged. The part-number map still points at db's stored algorithm.
            db.AddAlgorithm(golden);
            db.AlgoMapTable.AlgoDeviceMap["r0402"].RenamePartNumber("PN-X", true);

            Assert.Same(db.Algorithms.Single(), db.AlgoMapTable.AlgoPartNumMap["PN-R1"]);
            Assert.Equal(new[] { "PN-R1", "PN-R2" }, golden.UserPartNum);
            Assert.Equal(new[] { "PN-X" }, db.Algorithms.Single().UserPartNum);
        }

        [Fact]
        public void InMemoryEdits_DropAndReattachOcvModelsAndPartNumbers()
        {
            var db = new AlgoDatabaseManager();
            // Appending a second copy of the OCV record gives PN-U1 two OCV entries.
            Assert.True(db.LoadDatabaseFromFile(WriteDat("e", Dat + "<OCV[ocv1]> <Model[ocv1]> <Designator[PN-U1]> <Type[1]>\n")));
            Assert.Equal(2, db.AlgoMapTable.OcvAlgoPartNumMap["PN-U1"].Count);
            var ocv = db.AlgoMapTable.OcvAlgoDeviceMap["ocv1"];

            // Deleting the OCV from u100 clears PN-U1's OCV list, u100's OCV map and the ocv1
            // algorithm itself. Adding it back restores a single entry.
            db.DeleteOCVFromDatabase("u100", "ocv1");
            Assert.Empty(db.AlgoMapTable.OcvAlgoPartNumMap["PN-U1"]);
            Assert.Empty(db.AlgoMapTable.AlgoDeviceMap["u100"].OcvAlgorithms);
            Assert.DoesNotContain(db.Algorithms, a => a.DeviceName == "ocv1");

            Assert.True(db.AddOCVIntoDatabase("u100", ocv));
            Assert.Same(ocv, db.AlgoMapTable.OcvAlgoPartNumMap["PN-U1"].Single());
            RalbeRex.Algorithm.Algorithm found = null;
            Assert.True(db.GetAlgorithm("ocv1", ref found));

            // After PN-R1 is deleted, r0402 is expected in AlgoWithoutPartnum. Deleting the device
            // type then removes r0402 from both the lookup and the list.
            db.DeletePartNumberFromDatabase("PN-R1");
            Assert.False(db.AlgoMapTable.AlgoPartNumMap.ContainsKey("PN-R1"));
            Assert.True(db.AlgoMapTable.AlgoWithoutPartnum.ContainsKey("r0402"));
            db.DeleteDeviceTypeFromDatabase("r0402");
            Assert.False(db.GetAlgorithm("r0402", ref found));
            Assert.DoesNotContain(db.Algorithms, a => a.DeviceName == "r0402");
        }

        [Fact]
        public void ParsePlx_AttachesPlxPartNumbersToTheFirstAlgorithmOfEachType()
        {
            string dat = WriteDat("q", Dat);
            string plx = Path.Combine(_dir, "q.plx");
            // PN-NEW and PN-U9 go to the first R and U algorithms of the dat, even though their
            // device names differ. C1 adds nothing, since the dat has no C algorithm. The short U8
            // line and the blank line must not break parsing.
            File.WriteAllText(plx, "d R5 1 lib:r0603 0 0 PN-NEW\nd C1 1 c0603 0 0 PN-C\n\nd U8\nd U9 1 u200 0 0 PN-U9\nd R6 1 r0603 0 0 PN-NEW\n");

            var algos = new AlgoDatabaseManager().ParsePlx(plx, dat);

            var r = algos.Single(a => a.AlgoType == AlgorithmType.R);
            Assert.Equal("r0402", r.DeviceName);
            Assert.Contains("PN-NEW", r.UserPartNum);
            Assert.Contains("PN-U9", algos.Single(a => a.AlgoType == AlgorithmType.U).UserPartNum);
            Assert.DoesNotContain(algos, a => a.AlgoType == AlgorithmType.C);
        }

        [Fact]
        public void IsValidAlgorithmName_ChecksLengthLeadingDigitCharactersTypeAndEnding()
        {
            var db = new AlgoDatabaseManager();
            string msg;
            string name = "r0402";
            Assert.True(db.IsValidAlgorithmName(ref name, out msg, 'r'));
            // Each bad name breaks one rule: too short, a leading digit, a space, the wrong type
            // letter, a trailing underscore, and a length of 64.
            foreach (string bad in new[] { "r", "1r", "r04 02", "c0402", "r0402_", "r" + new string('x', 63) })
            {
                name = bad;
                Assert.False(db.IsValidAlgorithmName(ref name, out msg, 'r'));
                Assert.NotEmpty(msg);
            }
        }
    }
}
