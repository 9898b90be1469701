/*
 * Builds PLX parsers, boards, components and fiducials in memory and checks how PlxFileParser
 * keeps board lists and lookup maps in step. It also covers how the parser collects component
 * information, resolves devices and assignments, computes bounds and reloads fiducials from JSON.
 * Comp, Parser and Fiducial are shared with other test classes, which rely on Parser creating the
 * boards and on Comp filling every field the parser reads.
 */
using System.Collections.Generic;
using System.Linq;
using EvtaRix.DataLayer;
using RalbeRex.Algorithm;
using RalbeRex.Algorithm.Enum;
using RalbeRex.Algorithm.JsonLibrary;
using RalbeRex.Core;
using RalbeRex.Plx;
using Xunit;

namespace RalbeRex.Tests.Cad
{
    public class PlxComponentTests
    {
        /// <summary>
        /// ReferenceDesignator and ReferenceDesignator2 both take refdes, and the raw designator is
        /// board:refdes, such as 1:R1. The machine is m1, and the extended property list starts
        /// empty rather than null.
        /// </summary>
        internal static PlxComponentViewModel Comp(int board, string refdes, string partNumber, string shape, string type, int orientation = 0, int x = 0, int y = 0)
        {
            var c = new Component
            {
                X = x, Y = y, Orientation = orientation, ReferenceDesignator = refdes, ReferenceDesignator2 = refdes,
                ReferenceDesignatorRaw = board + ":" + refdes, PartNumber = partNumber, Shape = shape, DeviceType = type, Machine = "m1",
                ExtendProperties = new ExtendProperties { ExtendPropertiesList = new List<ExtendProperty>() },
            };
            return new PlxComponentViewModel(new PlxComponent { Component = c }) { BoardId = board };
        }

        internal static PlxFileParser Parser(params int[] boardIds)
        {
            var plx = new PlxFileParser { Panel = new PlxPanelViewModel() };
            PlxBoardViewModel board;
            foreach (int id in boardIds)
            {
                // The returned board is not used. The tests rely on each call leaving a board for
                // that id in Panel.Boards, in the order of boardIds, so Parser(1, 2) gives
                // Boards[0] for board 1 and Boards[1] for board 2.
                plx.Panel.GetBoard(id, out board);
            }
            return plx;
        }

        internal static PlxFiducialViewModel Fiducial(int board, int x, int y)
        {
            // A fiducial on board 0 is flagged as a panel fiducial; any other fiducial belongs to
            // its board.
            return new PlxFiducialViewModel(new PlxFiducial { Fiducial = new Fiducial(x, y) }, board == 0) { BoardId = board };
        }

        [Fact]
        public void AddedComponentsStayInStepOnBoardAndInMaps_RemovingDropsEmptyKeys()
        {
            var plx = Parser(1, 2);
            plx.AddComponent(1, Comp(1, "R1", "PN-R", "R0603", "r0603"));
            plx.AddComponent(1, Comp(1, "C1-1", "PN-C", "C0402", "c0402"));
            plx.AddComponent(1, Comp(1, "C1-2", "PN-C", "C0402", "c0402"));
            plx.AddComponent(2, Comp(2, "R1", "PN-R", "R0603", "r0603"));
            // Board 3 was never created, so R9 is not added.
            plx.AddComponent(3, Comp(3, "R9", "PN-R", "R0603", "r0603"));
            var again = Comp(1, "r1", "PN-R", "R0603", "r0603");
            // r1 matches R1 on board 1 regardless of case and replaces it in place. The count is
            // therefore 4: R1, C1-1 and C1-2 on board 1, plus R1 on board 2.
            plx.AddComponent(1, again);

            Assert.Equal(4, plx.GetAllComponents().Count);
            Assert.Same(again, plx.Panel.Boards[0].Components[0]);
            // Key PN-R is looked up as pn-r, so the map's keys ignore case, and the replacement is
            // now the entry at the head of its list.
            Assert.Same(again, plx.PartNumComponentMap["pn-r"][0]);
            // C1-1 and C1-2 are counted together under C1 with 2, while r1 stands alone with 1.
            Assert.Equal(new Dictionary<string, int> { { "C1", 2 }, { "r1", 1 } }, plx.GetAllGroupedRefDes(1));
            Assert.Empty(plx.GetAllGroupedRefDes(5));
            // 1:r1 is taken, so a suffix a is appended. 1:C9 is free and comes back unchanged.
            Assert.Equal("1:r1a", plx.ValidateDuplicateRefDes("1:r1"));
            Assert.Equal("1:C9", plx.ValidateDuplicateRefDes("1:C9"));
            // No board has a fiducial yet; adding one to board 2 makes a local fiducial exist.
            Assert.False(plx.IsLocalFiducialExists());
            plx.Panel.Boards[1].Fiducials.Add(Fiducial(2, 0, 0));
            Assert.True(plx.IsLocalFiducialExists());

            // the binary-search add replaces an equal component where it stands and inserts a new one in order
            plx.SortListForBinarySearch();
            var c11 = Comp(1, "C1-1", "PN-C", "C0402", "c0402");
            plx.AddComponentOptimized(1, c11);
            plx.AddComponentOptimized(1, Comp(1, "C0", "PN-C", "C0402", "c0402"));
            // The board list keeps its sorted order and C1-1 is replaced at index 0, but C0 goes
            // to the end. The shape map checked below holds C0 in order.
            Assert.Equal(new[] { "C1-1", "C1-2", "r1", "C0" }, plx.Panel.Boards[0].Components.Select(c => c.ReferenceDesignator));
            Assert.Same(c11, plx.Panel.Boards[0].Components[0]);
            Assert.Equal(new[] { "C0", "C1-1", "C1-2" }, plx.ShapeComponentMap["C0402"].Select(c => c.ReferenceDesignator));

            var copy = new PlxFileParser();
            // Clone gives the copy its own map lists holding the same components, so later
            // removals on plx leave the copy's lists untouched.
            copy.Clone(plx);
            Assert.Equal(plx.PartNumComponentMap["PN-C"], copy.PartNumComponentMap["PN-C"]);
            Assert.NotSame(plx.PartNumComponentMap["PN-C"], copy.PartNumComponentMap["PN-C"]);

            // Removing the last component under a key drops that key. Once both R1s are gone,
            // neither PN-R nor R0603 remains, and three components are left.
            plx.RemoveComponent(again);
            plx.RemoveComponent(plx.Panel.Boards[1].Components[0]);
            Assert.False(plx.PartNumComponentMap.ContainsKey("PN-R"));
            Assert.False(plx.ShapeComponentMap.ContainsKey("R0603"));
            Assert.Equal(3, plx.TotalComponents);
            Assert.Equal(2, copy.PartNumComponentMap["PN-R"].Count);
        }

        [Fact]
        public void ComponentInformationListsEachValueOnce_OrientationsKeepTheDefaultAngles()
        {
            var plx = Parser(1);
            plx.AddComponent(1, Comp(1, "R2", "PN-R", "R0603", "r0603", 90));
            plx.AddComponent(1, Comp(1, "R1", "PN-R2", "R0603", "r0603", 30));
            plx.AddComponent(1, Comp(1, "C1", "PN-C", "C0402", "c0402", 90));
            plx.AddComponent(1, Comp(1, "J1", "0", "J", "c0402", 0));

            // Collects sorted distinct values from all components. Part number 0 is left out of
            // PartNumbers but is still listed under its device type. Orientation 30 joins the
            // eight default angles, which run in 45-degree steps, in numeric order, and 90 is not
            // repeated.
            plx.MapComponentInfomation();

            Assert.Equal(new[] { "PN-C", "PN-R", "PN-R2" }, plx.PartNumbers);
            Assert.Equal(new[] { "c0402", "r0603" }, plx.DeviceTypes);
            Assert.Equal(new[] { "0", "30", "45", "90", "135", "180", "225", "270", "315" }, plx.Orientations);
            Assert.Equal(new[] { "0", "PN-C" }, plx.DeviceTypePartNumberMap["c0402"]);
            Assert.Equal(new[] { "PN-R", "PN-R2" }, plx.DeviceTypePartNumberMap["r0603"]);
        }

        [Fact]
        public void DevicesAreFoundByPartNumberThenShape_AssignmentsByRefdesPartNumberOrShape()
        {
            var plx = Parser(1);
            plx.ProgramName = "Board";
            var linked = Comp(1, "R1", "PN-R", "R0603", "r0603");
            // Only the Refdes R2 entry and the Shape entry name plx board, which matches
            // ProgramName Board apart from case.
            var device = new DeviceInfo("r0603", new List<User>
            {
                new User(eUserType.Refdes, "r2", "other", ""),
                new User(eUserType.Refdes, "R2", "board", ""),
                new User(eUserType.Shape, "r0603", "board", ""),
            }, new Search(), AlgorithmType.R);
            linked.Device = device;
            plx.AddComponent(1, linked);
            var byShape = Comp(1, "R2", "PN-X", "R0603", "r0603");
            plx.AddComponent(1, byShape);

            DeviceInfo found = null;
            // PN-X belongs only to byShape, which has no device. The search therefore falls back
            // to shape R0603 and finds linked's device.
            Assert.True(plx.GetDevice(ref found, "PN-X", "R0603", "r0603"));
            Assert.Same(device, found);
            found = null;
            // linked has PN-R, but the requested device type c0402 differs from the device's
            // r0603. Nothing is found, and found stays null.
            Assert.False(plx.GetDevice(ref found, "PN-R", "R0603", "c0402"));
            Assert.Null(found);

            var fresh = Comp(1, "R3", "pn-r", "X", "r0603");
            // fresh's part number pn-r matches linked's PN-R despite the case difference, so fresh
            // takes the same device.
            plx.AssignAlgo(fresh);
            Assert.Same(device, fresh.Device);

            byShape.Device = device;
            plx.MapAlgorithmAssignment(byShape);
            // byShape's refdes R2 matches a Refdes user, so the assignment is by refdes.
            Assert.Equal(Designator.Refdes, byShape.AssignmentRelation);
            Assert.Equal("R2", byShape.AssignmentName);
            plx.MapAlgorithmAssignment(linked);
            // linked's refdes R1 has no Refdes user, so the Shape user decides. The name reported
            // is the component's own shape, R0603, not the user's r0603.
            Assert.Equal(Designator.Shape, linked.AssignmentRelation);
            Assert.Equal("R0603", linked.AssignmentName);
        }

        [Fact]
        public void BoundsPadComponentsByTheirSearchBoxAndFiducialsBy3000()
        {
            var plx = Parser(1, 2);
            plx.AddComponent(1, Comp(1, "R1", "PN-R", "R0603", "r0603", 0, 10000, 5000));
            var withDevice = Comp(1, "U1", "PN-U", "QFP", "u1", 0, 20000, 5000);
            withDevice.Device = new DeviceInfo("u1", new List<User>(), new Search(4000, 1000), AlgorithmType.U);
            plx.AddComponent(1, withDevice);
            plx.Panel.Boards[0].Fiducials.Add(Fiducial(1, 2000, 1000));
            plx.Panel.Fiducials = new List<PlxFiducialViewModel> { Fiducial(0, 30000, 10000) };

            // Fiducials are padded by 1500 each way. The panel fiducial at (30000, 10000) gives
            // right 31500 and top 11500, and the board fiducial at (2000, 1000) gives left 500 and
            // bottom -500. U1's Search(4000, 1000) spans 18000..22000 in x and 4500..5500 in y.
            CartesianRect all = plx.GetMinMaxLocation();
            Assert.Equal(new[] { 500, 11500, 31500, -500 }, new[] { all.Left, all.Top, all.Right, all.Bottom });

            CartesianRect panel = plx.CalculateBoundingBox();
            CartesianRect board = plx.Panel.Boards[0].BoardBound;
            // Board 1's bound takes its right edge, 22000, from U1 and its top, 6000, from R1 at y
            // 5000. Its left and bottom come from the board fiducial.
            Assert.Equal(new[] { 500, 6000, 22000, -500 }, new[] { board.Left, board.Top, board.Right, board.Bottom });
            // The panel box matches GetMinMaxLocation except for its left edge, which is 0;
            // RawPanelBound gets the same left edge.
            Assert.Equal(new[] { 0, 11500, 31500, -500 }, new[] { panel.Left, panel.Top, panel.Right, panel.Bottom });
            Assert.Equal(panel.Left, plx.Panel.RawPanelBound.Left);
        }

        [Fact]
        public void ReinitFiducialReplacesBoardFiducialsFromThePlxJson()
        {
            var plx = Parser(1, 2);
            plx.Panel.Boards[0].Fiducials.Add(Fiducial(1, 9, 9));
            plx.Panel.Fiducials = new List<PlxFiducialViewModel> { Fiducial(0, 9, 9) };
            string json = "{ \"PLXFILE\": { \"fiducial\": [" +
                "{ \"board_id\": 0, \"fid_pt\": [ { \"x\": 1, \"y\": 2 } ] }," +
                "{ \"board_id\": 2, \"fid_pt\": [ { \"x\": 5, \"y\": 6 }, { \"x\": 7, \"y\": 8 } ] }," +
                "{ \"board_id\": 9, \"fid_pt\": [] } ] } }";

            // Board 0 entries become panel fiducials, and other entries go to the board with that
            // id. Board 9 does not exist, so it is skipped without creating a board. Board 1 is
            // absent from the JSON and loses its old fiducial.
            Assert.True(plx.ReinitFiducial(json));

            Assert.Empty(plx.Panel.Boards[0].Fiducials);
            var local = plx.Panel.Boards[1].Fiducials;
            Assert.Equal(new[] { 5, 6 }, local.Select(f => f.NumberId));
            Assert.Equal(new[] { 7, 8 }, new[] { local[1].X, local[1].Y });
            Assert.Equal(2, local[1].BoardId);
            var global = Assert.Single(plx.Panel.Fiducials);
            Assert.Equal(new[] { 1, 2, 1 }, new[] { global.X, global.Y, global.NumberId });
            Assert.Equal(2, plx.Panel.Boards.Count);
        }
    }
}
