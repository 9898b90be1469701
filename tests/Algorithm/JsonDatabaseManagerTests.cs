/*
 * Exercises JsonDatabaseManager with devices built in memory: lookups by user, parameter-path
 * helpers with input clamping, and mapping devices onto PLX components. Each test starts from a
 * new manager, so the order of AddDevice calls within a test decides the device indexes and which
 * device a shared part number resolves to.
 */
using System.Collections.Generic;
using RalbeRex.Algorithm;
using RalbeRex.Algorithm.Enum;
using RalbeRex.Algorithm.JsonLibrary;
using RalbeRex.Plx;
using RalbeRex.Tests.Cad;
using Xunit;

namespace RalbeRex.Tests.Algorithm
{
    public class JsonDatabaseManagerTests
    {
        /// <summary>
        /// Copies the users into a new list and gives every device an empty Search, so tests vary
        /// only the name, type and users.
        /// </summary>
        static DeviceInfo Device(string name, AlgorithmType type, params User[] users)
        {
            return new DeviceInfo(name, new List<User>(users), new Search(), type);
        }

        [Fact]
        public void QueriesOfLoadedDevices_FindByUserOcvAndName()
        {
            var db = new JsonDatabaseManager();
            var r = Device("r0402", AlgorithmType.UNKNOWN, new User(eUserType.PartNumber, "PN1", "b.plx", ""), new User(eUserType.Refdes, "R1", "b.plx", ""));
            var ocv = Device("ocv1", AlgorithmType.OCV, new User(eUserType.PartNumber, "PN1"));
            db.AddDevice(ocv);
            db.AddDevice(r);
            // r is added a second time; the index checks below still find it at 1, right after
            // ocv.
            db.AddDevice(r);

            // AddDevice has changed r's type from UNKNOWN to R.
            Assert.Equal(AlgorithmType.R, r.AlgoType);
            // Both devices list part number PN1. The plain lookup returns the OCV device, which
            // was added first, and passing true returns r instead.
            Assert.Same(ocv, db.GetDeviceOfGivenUser(eUserType.PartNumber, "PN1"));
            Assert.Same(r, db.GetDeviceOfGivenUser(eUserType.PartNumber, "PN1", true));
            // The user type must match as well as the name, so a Shape query for PN1 finds
            // nothing.
            Assert.Null(db.GetDeviceOfGivenUser(eUserType.Shape, "PN1"));
            Assert.Equal(new[] { "PN1", "R1" }, db.GetUsersAssociatedToSameDevice("r0402"));
            // ocv counts as an OCV of r0402 because the two share the PN1 user.
            Assert.Equal(new[] { ocv }, db.GetOCVsOfGivenDeviceType("r0402"));
            Assert.Equal(1, db.GetDeviceIndex("r0402"));
            Assert.Empty(db.GetAlternateDevice("r0402"));

            db.DeleteDevice("ocv1");
            Assert.Equal(-1, db.GetDeviceIndex("ocv1"));
            // Removing ocv from index 0 shifts r down to 0.
            Assert.Equal(0, db.GetDeviceIndex(r));
        }

        [Fact]
        public void ParameterHelpers_MapSummaryColumnsToPathsAndClampInput()
        {
            var db = new JsonDatabaseManager();

            string path = db.GetExactParameterName(AlgorithmType.R, CRBParamaters.missing);
            Assert.Equal("ctype_3d[0].missingThreshold", path);
            Assert.Equal(eParamsType.CRTYPE3D, db.GetParamsType(path));
            Assert.Equal(eParamsType.THRESHOLD, db.GetParamsType(db.GetExactParameterName(AlgorithmType.S, SParamaters.skew)));
            Assert.Equal(string.Empty, db.GetExactParameterName(AlgorithmType.U, SParamaters.skew));

            // Values are rounded and clamped to 10..100: 250 becomes 100, -3 becomes 10, 41.6
            // rounds to 42, 12.345 gives 12, and -0.123 ends at the lower bound 10.
            Assert.Equal(100, db.ValidateInputValue("250", 10, 100));
            Assert.Equal(10, db.ValidateInputValue("-3", 10, 100));
            Assert.Equal(42, db.ValidateInputValue("41.6", 10, 100));
            Assert.Equal(12, db.ValidateInputValue("12.345", 10, 100));
            Assert.Equal(10, db.ValidateInputValue("-0.123", 10, 100));
        }

        [Fact]
        public void ProgramComponentsTakeTheirDevice_DatabaseAssignmentsOverrideTheType()
        {
            var db = new JsonDatabaseManager();
            var r = Device("r0402", AlgorithmType.UNKNOWN, new User(eUserType.PartNumber, "PN1", "b.plx", ""));
            db.AddDevice(r);
            db.AddDevice(Device("c0603", AlgorithmType.UNKNOWN, new User(eUserType.Shape, "S1", "b.plx", "")));
            db.AddDevice(Device("u1", AlgorithmType.UNKNOWN, new User(eUserType.PartNumber, "PN1", "b.plx", "")));
            var plx = PlxComponentTests.Parser(1);
            var known = PlxComponentTests.Comp(1, "R1", "PN1", "S1", "r0402");
            var unknown = PlxComponentTests.Comp(1, "Z1", "PN9", "S9", "zz");
            plx.AddComponent(1, known);
            plx.AddComponent(1, unknown);

            // known gets r, whose name equals its device type and whose user is PN1. unknown
            // matches no device, so it gets a null Device and the device type n0000.
            db.MapAlgorithm(ref plx);
            Assert.Same(r, known.Device);
            Assert.Null(unknown.Device);
            Assert.Equal("n0000", unknown.DeviceType);

            // For PN1, both r0402 and u1 list that part number, and the test expects u1. For PN2,
            // only the shape S1 matches, giving c0603. When neither matches, the type set by the
            // previous call stays.
            db.MapDBAssignment(known, "PN1", "S1");
            Assert.Equal("u1", known.DeviceType);
            db.MapDBAssignment(known, "PN2", "S1");
            Assert.Equal("c0603", known.DeviceType);
            db.MapDBAssignment(known, "PN2", "S2");
            Assert.Equal("c0603", known.DeviceType);
        }
    }
}
