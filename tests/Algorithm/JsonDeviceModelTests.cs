/*
 * Checks JsonDeviceModel and the GenericParameterConverter helpers against small JSON documents.
 * The tests cover setters that build missing path levels, reads by a list of keys and indexes,
 * array elements picked by a field value, OCV links, user content and content comparison. Every
 * model comes from the Model helper. Results are read back through the model's key lookups, or
 * directly from its json_parameter token with Newtonsoft SelectToken.
 */
using System.Collections.Generic;
using RalbeRex.Algorithm;
using RalbeRex.Algorithm.Enum;
using RalbeRex.Algorithm.JsonLibrary;
using Xunit;

namespace RalbeRex.Tests.Algorithm
{
    public class JsonDeviceModelTests
    {
        /// <summary>
        /// Builds a model with no device type and loads the given JSON text into it.
        /// </summary>
        static JsonDeviceModel Model(string json)
        {
            var model = new JsonDeviceModel(eTypeOfDevice.None);
            model.BuildParameter(json);
            return model;
        }

        [Fact]
        public void PathSetters_CreateMissingLevelsAndKeepExistingSiblings()
        {
            var model = Model("{\"device\":[{\"id\":\"r1\",\"body\":[{\"len\":3}],\"a\":{\"b\":{\"c\":{\"old\":1}}}}]}");

            // body[0] already exists, so height is added beside len. search does not exist, so it
            // is created as an object on the way to mode. a.b.c exists and gains on while keeping
            // old.
            GenericParameterConverter.SetIntValue(model, "device[0].body[0].height", 7);
            GenericParameterConverter.SetStringValue(model, "device[0].search.mode", "x");
            GenericParameterConverter.SetBoolValue(model, "device[0].a.b.c.on", true);

            Assert.Equal(3, model.GetValueByKey("device[0].body[0].len"));
            Assert.Equal(7, model.GetValueByKey("device[0].body[0].height"));
            Assert.Equal("x", model.GetStringValueByKey("device[0].search.mode"));
            Assert.Equal(1, model.GetValueByKey("device[0].a.b.c.old"));
            Assert.True((bool)model.json_parameter.SelectToken("device[0].a.b.c.on"));
        }

        [Fact]
        public void DirectReads_IndexPastTheArrayEndGivesDefault()
        {
            var model = Model("{\"body\":[{\"len\":3,\"name\":\"b0\"}]}");

            // The key list mixes property names and array indexes. body holds one element, so
            // index 2 falls past the end and the default -1 comes back; the default "none" comes
            // back for index 1 in the same way.
            Assert.Equal(3, GenericParameterConverter.GetIntDirect(model, new List<object> { "body", 0, "len" }, -1));
            Assert.Equal(-1, GenericParameterConverter.GetIntDirect(model, new List<object> { "body", 2, "len" }, -1));
            Assert.Equal("b0", GenericParameterConverter.GetStringDirect(model, new List<object> { "body", 0, "name" }, "none"));
            Assert.Equal("none", GenericParameterConverter.GetStringDirect(model, new List<object> { "body", 1, "name" }, "none"));
        }

        [Fact]
        public void LegacyArrayObject_UpdatesAnExistingDottedValueInPlace()
        {
            var model = Model("{}");

            // The dotted key is stored as nested objects, search[0].area.width. The second call
            // overwrites that value with 20 instead of adding another element.
            GenericParameterConverter.AddLegacyArrayObject(model, "search", "area.width", 10);
            GenericParameterConverter.AddLegacyArrayObject(model, "search", "area.width", 20);

            Assert.Equal(20, model.GetValueByKey("search[0].area.width"));
            // Bracket notation looks for a single property literally named area.width, and that
            // property must not exist.
            Assert.Null(model.json_parameter.SelectToken("search[0]['area.width']"));
        }

        [Fact]
        public void ArrayFilterHelpers_FindUpdateAndMissReturnMinusOne()
        {
            var model = Model("{\"orient\":[{\"name\":\"o0\",\"v\":1},{\"name\":\"o90\",\"v\":2}]}");

            // Picks the orient element whose name is o90 and reads its v.
            Assert.Equal(2, GenericParameterConverter.GetJsonValueByArrayFilter(model, "orient", "name", "o90", "v"));
            // One call renames o90 to o180 and sets v to 5. Afterwards the old name no longer
            // matches and the read gives -1, while an absent array makes the update return false.
            Assert.True(GenericParameterConverter.UpdateJsonObjectByArrayFilter(model, "orient", "name", "o90", "o180", "v", 5));
            Assert.Equal(5, GenericParameterConverter.GetJsonValueByArrayFilter(model, "orient", "name", "o180", "v"));
            Assert.Equal(-1, GenericParameterConverter.GetJsonValueByArrayFilter(model, "orient", "name", "o90", "v"));
            Assert.False(GenericParameterConverter.UpdateJsonObjectByArrayFilter(model, "missing", "name", "o0", "o1", "v", 1));

            // Appends each given model as a new element of the orient array.
            GenericParameterConverter.AppendArrayJson("orient", model, new List<JsonDeviceModel> { Model("{\"name\":\"o270\",\"v\":4}") });
            Assert.Equal(4, GenericParameterConverter.GetJsonValueByArrayFilter(model, "orient", "name", "o270", "v"));
        }

        [Fact]
        public void OcvLinks_AddOnceAndRemoveTheDeviceOnlyWhenAsked()
        {
            string json = "{\"device\":[{\"id\":\"m1\",\"type\":2},{\"id\":\"r1\",\"type\":0}]}";
            var model = Model(json);
            // Adding the same link twice leaves one entry, placed only under the device whose id
            // is m1.
            model.AddOCVLink("m1", "PN1", 1);
            model.AddOCVLink("m1", "PN1", 1);
            Assert.Single(model.GetModelListByKey("device[0].ocv_link"));
            Assert.True(model.ContainsKey("device[0].ocv_link[0].designator"));
            Assert.False(model.ContainsKey("device[1].ocv_link"));

            // With false, only the link is removed: the returned model holds it, and both devices
            // remain. With true, as below, the m1 device is removed as well, leaving only r1.
            var removed = model.RemoveOCVLink("m1", "PN1", 1, false);
            Assert.Equal("PN1", removed.GetStringValueByKey("ocv_link[0].designator"));
            Assert.Equal(2, model.GetAllModelsByID().Count);

            model.AddOCVLink("m1", "PN1", 1);
            model.RemoveOCVLink("m1", "PN1", 1, true);
            Assert.Equal(new[] { "r1" }, model.GetAllModelsByID().Keys);
        }

        [Fact]
        public void UserContentAndChecksum_ReflectEdits()
        {
            var model = Model("{\"id\":\"r1\",\"type\":0}");
            // The raw copy is the compact serialization of the model, so the two start identical.
            var raw = new RawJsonDeviceModel(model.json_parameter.ToString(Newtonsoft.Json.Formatting.None));
            Assert.True(model.IsJsonContentIdentical(raw));

            // The test expects plx to be stored for the Refdes user but not for the PartNumber
            // user, which instead keeps its mpn M1. After this edit the model no longer matches
            // raw.
            model.UpdateUserContent(new List<User> { new User(eUserType.Refdes, "R1", "board.plx", ""), new User(eUserType.PartNumber, "PN1", "board.plx", "M1") });

            Assert.Equal("board.plx", model.GetStringValueByKey("user[0].plx"));
            Assert.Null(model.json_parameter.SelectToken("user[1].plx"));
            Assert.Equal("M1", model.GetStringValueByKey("user[1].mpn"));
            Assert.False(model.IsJsonContentIdentical(raw));

            var listed = Model("{\"device\":[{\"id\":\"r1\",\"user\":[]}]}");
            // user sits inside device[0] rather than at the top level, and RemoveNode still finds
            // and deletes it.
            Assert.True(listed.RemoveNode("user"));
            Assert.False(listed.ContainsKey("device[0].user"));
        }
    }
}
