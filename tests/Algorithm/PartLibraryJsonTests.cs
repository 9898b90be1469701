/*
 * Checks how a part library device drops users from both its user list and its stored JSON. It
 * also checks how device JSON is serialized for the library and database forms, and how the
 * modification block is written with fixed date and time formats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalbeRex.Algorithm;
using RalbeRex.Algorithm.Enum;
using RalbeRex.Algorithm.JsonLibrary;
using RalbeRex.Application.GeneralViewModel;
using RalbeRex.Library;
using Newtonsoft.Json.Linq;
using Xunit;

namespace RalbeRex.Tests.Algorithm
{
    public class PartLibraryJsonTests
    {
        /// <summary>
        /// Two Refdes users share R1 and differ only by plx file, and one part-number user has
        /// none, so a removal has to match designator, type and plx together.
        /// </summary>
        const string DeviceJson = "{\"id\":\"r0402\",\"type\":0,\"user\":[{\"id\":\"R1\",\"type\":0,\"plx\":\"a.plx\"},{\"id\":\"R1\",\"type\":0,\"plx\":\"b.plx\"},{\"id\":\"PN1\",\"type\":1}]}";

        [Fact]
        public void ExportAndUserRemoval_DropUsersByDesignatorTypeAndPlxFile()
        {
            var pn = new User(eUserType.PartNumber, "PN1", "", "");
            var device = new PartLibraryDeviceInfo("r0402", new List<User> { pn }, AlgorithmType.UNKNOWN, new UserModificationInfo(), DeviceJson);

            // Removing R1 with b.plx leaves two entries in the JSON, with the a.plx one first.
            device.RemoveUserNode(new User(eUserType.Refdes, "R1", "b.plx", ""));
            var users = (JArray)JObject.Parse(device.DeviceJson)["user"];
            Assert.Equal("a.plx", (string)users[0]["plx"]);
            Assert.Equal(2, users.Count);
            // Removing the part-number user empties Users, while the JSON keeps a single entry,
            // the a.plx R1.
            device.RemoveUserNode(pn);
            Assert.Empty(device.Users);
            Assert.Single((JArray)JObject.Parse(device.DeviceJson)["user"]);

            var library = JObject.Parse(JsonDatabaseDeserializer.SerializeLibraryAlgorithmViewModel(
                new LibraryAlgorithmViewModel { device_name = "r0402", model_family = "chip", device = device }));
            Assert.Equal("chip", (string)library["model_family"]);
            // The library form keeps the model family but has no user array under device.
            Assert.Null(library["device"]["user"]);

            // The default-constructed device is expected to be left out, so the database lists
            // only r0402.
            var db = JObject.Parse(JsonDatabaseDeserializer.SerializeToDatabase(new List<PartLibraryDeviceInfo> { device, new PartLibraryDeviceInfo() }));
            Assert.Equal("r0402", (string)db["device"].Single()["id"]);
        }

        [Fact]
        public void UpdateModifiedContent_WritesInvariantDateAndTime()
        {
            var model = new JsonDeviceModel(eTypeOfDevice.None);
            model.BuildParameter("{\"id\":\"r0402\",\"modified\":{\"user\":\"old\"}}");
            var mod = new UserModificationInfo { modifier_name = "ann", modified_datetime = new DateTime(2024, 3, 5, 14, 7, 9) };

            model.UpdateModifiedContent(mod);

            Assert.Equal("ann", model.GetStringValueByKey("modified.user"));
            // From 5 March 2024 14:07:09 the date becomes day, month abbreviation and year, and
            // the time 24-hour with seconds.
            Assert.Equal("05-Mar-2024", model.GetStringValueByKey("modified.date"));
            Assert.Equal("14:07:09", model.GetStringValueByKey("modified.time"));
        }
    }
}
