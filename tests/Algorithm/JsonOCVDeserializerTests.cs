/*
 * Tests JsonOCVDeserializer on a model_info.ocv file with two device models, where m1 links to
 * designators PN1 and PN2. Removing PN1's link should rewrite model_info.ocv and write a backup
 * file that holds the content from before the removal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RalbeRex.Algorithm.Enum;
using RalbeRex.Algorithm.JsonLibrary;
using Xunit;

namespace RalbeRex.Tests.Algorithm
{
    public class JsonOCVDeserializerTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "ocv-" + Guid.NewGuid().ToString("N"));

        public JsonOCVDeserializerTests()
        {
            Directory.CreateDirectory(_dir);
            File.WriteAllText(Path.Combine(_dir, "model_info.ocv"),
                "{\"device\":[{\"id\":\"m1\",\"type\":2,\"ocv_link\":[{\"designator\":\"PN1\",\"assignment_type\":1},{\"designator\":\"PN2\",\"assignment_type\":1}]},{\"id\":\"m2\",\"type\":2}]}");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void ModelInfo_ListsModelsAndRemovingALinkRewritesFileAndBackup()
        {
            var models = new List<JsonDeviceModel>();
            Assert.True(JsonOCVDeserializer.GetAllOCVInModelInfo(_dir, ref models));
            Assert.Equal(2, models.Count);

            // Only PN1's link is removed from m1. The remaining link shifts to index 0, which the
            // asserts below read by path.
            JsonOCVDeserializer.RemoveOCVLinkFromModelInfo(_dir, "m1_backup.ocv", "PN1", 1, "m1", true, true);

            var info = new JsonDeviceModel(eTypeOfDevice.None);
            Assert.True(JsonOCVDeserializer.InitializeModelInfo(_dir, info));
            // Keys are paths with array indices, so a missing index 1 proves the link list shrank
            // to one entry.
            Assert.Equal("PN2", info.GetStringValueByKey("device[0].ocv_link[0].designator"));
            Assert.False(info.ContainsKey("device[0].ocv_link[1]"));
            var backup = new JsonDeviceModel(eTypeOfDevice.None);
            backup.BuildParameter(File.ReadAllText(Path.Combine(_dir, "m1_backup.ocv")));
            Assert.Equal(2, backup.GetModelListByKey("device[0].ocv_link").Count);
        }
    }
}
