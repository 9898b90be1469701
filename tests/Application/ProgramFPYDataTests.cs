/*
 * Checks per-program yield records. Lot ids match without regard to case, so each lot keeps one
 * record, and the newest insert time counts as the latest. Cloning leaves out the BoardB record
 * whose lot id equals its program name. Removal by lot id ignores unknown lots and unknown
 * programs.
 */
using System;
using System.Collections.ObjectModel;
using RalbeRex.Application;
using RalbeRex.Machine;
using Xunit;

namespace RalbeRex.Tests.Application
{
    public class ProgramFPYDataTests
    {
        static ProductionYieldData Lot(string program, string lot, int day) =>
            new ProductionYieldData { ProgramName = program, LotID = lot, LastInsert = new DateTime(2026, 1, day) };

        [Fact]
        public void OneRecordPerLot_LatestInsertWins_CloneSkipsProgramSummary_RemoveByLot()
        {
            var fpy = new ProgramFPYData();
            fpy.AddYieldDataByProgram("BoardA", Lot("BoardA", "lot1", 1));
            fpy.AddYieldDataByProgram("BoardA", Lot("BoardA", "lot2", 3));
            var replaced = Lot("BoardA", "LOT1", 2);
            // LOT1 replaces lot1 instead of adding a third record, so BoardA keeps two.
            fpy.AddYieldDataByProgram("BoardA", replaced);
            fpy.AddYieldDataByProgram("BoardB", Lot("BoardB", "BoardB", 5));

            Assert.Equal(2, fpy.GetDataByProgram("BoardA").Count);
            Assert.Same(replaced, fpy.GetYieldDataByProgramID("BoardA", "lot1"));
            // lot2, dated the 3rd, is the latest, although the replacement dated the 2nd was added
            // after it.
            Assert.Equal("lot2", fpy.GetLastInsertYieldData("BoardA").LotID);

            ObservableCollection<ProductionYieldData> all = null;
            fpy.CloneProgramRecords(ref all);
            Assert.Equal(2, all.Count);
            Assert.DoesNotContain(all, r => r.ProgramName == "BoardB");

            fpy.RemoveYieldDataByProgramID("BoardA", "lot9");
            // An unknown lot and an unknown program both leave the data unchanged, without
            // throwing.
            fpy.RemoveYieldDataByProgramID("BoardZ", "lot1");
            Assert.Equal(2, fpy.GetDataByProgram("BoardA").Count);
            Assert.Null(fpy.GetLastInsertYieldData("BoardZ"));
            fpy.RemoveYieldDataByProgramID("BoardA", "LOT1");
            Assert.Equal("lot2", Assert.Single(fpy.GetDataByProgram("BoardA")).LotID);
        }
    }
}
