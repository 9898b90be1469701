/*
 * Writes e-plx, e-pad and e-pin files into a temporary folder for each test and checks what reads
 * back. The e-plx file is parsed again with EPlxManager. The pad and pin files are compared line
 * by line, and adding a pin entry with no body makes the pin save fail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RalbeRex.CadManager;
using RalbeRex.E_Pad;
using RalbeRex.E_Pin;
using RalbeRex.EPlx;
using Xunit;

namespace RalbeRex.Tests.Cad
{
    // EPlxManager keeps the last parsed header in static fields.
    [Collection("EPlxManager")]
    public class EFileWriterTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets a fresh folder, so files stay apart; Dispose deletes the folder
        /// with its contents.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "cad-efiles-" + Guid.NewGuid().ToString("N"));

        public EFileWriterTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void WrittenEPlxReadsBackEveryColumn()
        {
            var writer = new EPlxFileParser();
            // Every column is filled so the read-back can check the ones the reader exposes.
            writer.ListOfEPlx.Add(new EPlx_Info
            {
                RefDes = "1:R1", Package = "R0603", Cad_Angle = 90, Side = "TOP", Placed = "Y", CPN = "RES-10K",
                Description = "10k", SMD_Or_THT = "SMD", Pin_Count = 2, MPN_ID = "MPN1", Comp_Type = "RES",
                Comp_Subtype = "CHIP", Cad_X = 50000, Cad_Y = 60000, Comp_Rotation = 90
            });
            string path = Path.Combine(_dir, "board.eplx");

            Assert.True(writer.SaveToFile(path));
            // Reads the written file back through the e-plx deserializer, keyed by refdes.
            var rows = EPlxManager.Deserialize(File.ReadAllLines(path));

            var row = rows["1:R1"];
            // The written header is expected to carry 18 columns.
            Assert.Equal(18, EPlxManager.EPlxHeader.Count);
            Assert.Equal("RES-10K", row.Cpn);
            Assert.Equal("MPN1", row.MpnID);
            Assert.Equal("RES", row.CompType);
            Assert.Equal("CHIP", row.CompSubType);
            int x;
            Assert.True(row.GetCadX(out x));
            Assert.Equal(50000, x);
        }

        [Fact]
        public void PadAndPinFilesListEachPartUnderItsName_APartWithoutABodyFailsThePinFile()
        {
            var pads = new EPadFileParser();
            pads.ListOfEPads.Add(new EPad_Info
            {
                PackageName = "R0603",
                ListOfPadDetails = new List<EPad_Details> { new EPad_Details { ID = 1, Name = "1", X = -800, Length = 900, Width = 1000 } }
            });
            var pins = new EPinFileParser();
            pins.ListOfEPin.Add(new EPin_Info
            {
                PartNumber = "RES-10K",
                Body = new EPin_Body { Index = 1, Height = 500, Length = 1600, Width = 800, ListOfBodyCoordinates = new List<Coordinate> { new Coordinate { X = -800, Y = 400 } } },
                ListOfPins = new List<EPin_Pin> { new EPin_Pin { PinIndex = 1, PinNumber = 1, X = -800, Length = 900, Width = 1000 } }
            });
            string padPath = Path.Combine(_dir, "board.epad");
            string pinPath = Path.Combine(_dir, "board.epin");

            Assert.True(pads.saveToFile(padPath));
            Assert.True(pins.saveToFile(pinPath));

            string[] padLines = File.ReadAllLines(padPath);
            // padLines[3] holds the package line and padLines[4] the tab-separated pad row: id,
            // name, x, then zeros where nothing was set, then length 900 and width 1000.
            Assert.Equal(new[] { "package=R0603", "1\t1\t-800\t0\t0\t900\t1000\t0" }, new[] { padLines[3], padLines[4] });
            string[] pinLines = File.ReadAllLines(pinPath);
            // The part block starts at pinLines[5]: the CPN line, then a BODY row with index,
            // height, length and width, then its one body coordinate, then a PIN row.
            Assert.Equal(new[]
            {
                "CPN=RES-10K",
                "BODY\t1\t500\t0\t0\t0\t0\t1600\t800\t0",
                "-800\t400",
                "PIN\t1\t0\t0\t0\t1\t-800\t0\t900\t1000\t0",
            }, new[] { pinLines[5], pinLines[6], pinLines[7], pinLines[8] });

            // CAP-1U has no Body, and the whole pin save now returns false.
            pins.ListOfEPin.Add(new EPin_Info { PartNumber = "CAP-1U" });
            Assert.False(pins.saveToFile(pinPath));
        }
    }
}
