/*
 * Checks client-side V-Library code that runs without a server. It covers how AutoSyncManager
 * reads pushed messages and history records, how GeneralManager builds quoted IN lists, how
 * FamilyManager resolves or assigns a library's family, and how requests look on the wire. The
 * wire checks include which JSON fields each remove or restore mode emits and how an upload chunk
 * is framed. Each test calls static helpers or the VLibraryManager singleton directly and compares
 * the strings, tuples, JSON or bytes they return.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using RalbeRex.Application.Enum;
using RalbeRex.JsonManager;
using RalbeRex.Utilities;
using RalbeRex.VLibrary;
using RalbeRex.VLibrary.Managers;
using RalbeRex.VLibrary.TransactionModel;
using Xunit;

namespace RalbeRex.Tests.VLibrary
{
    /// <summary>
    /// The V-Library client's jobs that need no server: what it reads out of pushed messages and
    /// histories, and what it puts on the wire.
    /// </summary>
    public class VLibraryClientTests
    {
        [Fact]
        public void PushedMessageGivesItsRequestIdOnlyForAServerAutoDownload()
        {
            // The first message yields its request id even though the level is written "Server"
            // with a capital S. A master level, another operation or text that is not JSON all
            // give an empty string rather than an exception.
            Assert.Equal("20261213_abc", AutoSyncManager.PreprocessAutoSyncMessage(
                "{\"operation\":\"AutoDownload\",\"library_level\":\"Server\",\"content\":{\"request_id\":\"20261213_abc\"}}"));
            Assert.Equal("", AutoSyncManager.PreprocessAutoSyncMessage(
                "{\"operation\":\"AutoDownload\",\"library_level\":\"master\",\"content\":{\"request_id\":\"x\"}}"));
            Assert.Equal("", AutoSyncManager.PreprocessAutoSyncMessage(
                "{\"operation\":\"Other\",\"library_level\":\"server\",\"content\":{\"request_id\":\"x\"}}"));
            Assert.Equal("", AutoSyncManager.PreprocessAutoSyncMessage("not json"));
        }

        [Fact]
        public void ProgramHistoryGivesOneSyncEntryPerCreatedPackageLibraryAndAuthorization()
        {
            // Each package CREATE record gives one entry holding the first model that has a
            // package_uuid (p1, not p2). UPDATE records give nothing. A library CREATE gives one
            // entry even with an empty models list. Non-object elements are skipped.
            var history = new HistoryTransactionModel
            {
                model_data = JArray.Parse(@"[
                    {mode:'package', action:'CREATE', models:[{name:'no id'}, {package_uuid:'p1'}, {package_uuid:'p2'}]},
                    {mode:'package', action:'UPDATE', models:[{package_uuid:'p3'}]},
                    {mode:'library', action:'CREATE', models:[]},
                    {mode:'authorization', action:'CREATE', models:[{authorization_uuid:'a1', username:'ann'}]},
                    'not an object']")
            };

            // The tuple holds the mode, the package uuid, the authorization uuid and the username,
            // with empty strings where a mode has no value.
            List<Tuple<ProgramAutoAsyncMode, string, string, string>> entries;
            AutoSyncManager.ExtractProgramHistoryModel(history, out entries);

            Assert.Equal(new[]
            {
                Tuple.Create(ProgramAutoAsyncMode.PACKAGE, "p1", "", ""),
                Tuple.Create(ProgramAutoAsyncMode.LIBRARY, "", "", ""),
                Tuple.Create(ProgramAutoAsyncMode.AUTHORIZATION, "", "a1", "ann"),
            }, entries);
        }

        [Fact]
        public void InListsQuoteEachValueAndGrowBeforeTheClosingParenthesis()
        {
            // Each value is put in single quotes, with embedded quotes doubled and null written as
            // ''. Values are joined by a comma and a space, and a null list gives ().
            string list = GeneralManager.GenerateMappingRequestString(new List<string> { "a", "O'Neil", null });
            Assert.Equal("('a', 'O''Neil', '')", list);
            // Appending inserts before the closing parenthesis, adding a separator only when the
            // list already holds values. A string that is not in list form comes back unchanged.
            Assert.Equal("('a', 'O''Neil', '', 'b', 'c')", GeneralManager.AppendMappingRequestString(list, new List<string> { "b", "c" }));
            Assert.Equal("()", GeneralManager.GenerateMappingRequestString(null));
            Assert.Equal("('b')", GeneralManager.AppendMappingRequestString("()", new List<string> { "b" }));
            Assert.Equal("no list", GeneralManager.AppendMappingRequestString("no list", new List<string> { "b" }));
        }

        [Fact]
        public void FamilyOfALibraryComesFromItsLinkageOrTheDefaultWhenAutoAssigned()
        {
            var linkages = new List<FamilyLibraryLinkageTransactionModel> { new FamilyLibraryLinkageTransactionModel("CAPS", "Boards/abc.dat") };
            bool need_update;

            // The library path /lib/Boards/abc.lib matches the linkage Boards/abc.dat. The result
            // is a separate object from the list element, and no update is flagged.
            var found = FamilyManager.RetrieveFamily("/lib/Boards/abc.lib", ref linkages, false, out need_update);
            Assert.Equal("CAPS", found.model_name);
            Assert.NotSame(linkages[0], found);
            Assert.False(need_update);

            Assert.Null(FamilyManager.RetrieveFamily("/lib/Boards/new.lib", ref linkages, false, out need_update));
            // With auto-assign on, an unknown library gets a default-family linkage whose
            // library_name is the .dat form of the path. That object is appended to the caller's
            // list through ref, and need_update is set.
            var assigned = FamilyManager.RetrieveFamily("/lib/Boards/new.lib", ref linkages, true, out need_update);
            Assert.True(need_update);
            Assert.Equal(FamilyManager.DEFAULT_FAMILY, assigned.model_name);
            Assert.Equal("Boards/new.dat", assigned.library_name);
            Assert.Same(assigned, linkages.Last());
        }

        [Fact]
        public void RequestsCarryTheRegisteredMachineAndWrapSinglePayloads()
        {
            // The registry value is written first. Both the request's machine_uuid and
            // VLibraryManager.Machine_UUID must then show it.
            RegistryManager.WriteBaseValue(RegistryManager.REG_JETPOWER_PATH, "PL_Registered_UUID", "machine-under-test");
            var single = JObject.Parse(new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, "x").SerializeToJson());
            var list = JObject.Parse(new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_SERVER, new List<string> { "x" }, false).SerializeToJson());

            Assert.Equal("machine-under-test", (string)single["machine_uuid"]);
            Assert.Equal("machine-under-test", VLibraryManager.Instance.Machine_UUID);
            // These constructors set no operation, so the key is absent from the JSON. A single
            // string payload is wrapped in a one-element array just like a list, and chunks_total
            // is 1.
            Assert.Null(single["operation"]);
            Assert.Equal(new JArray("x"), single["content"]);
            Assert.Equal(new JArray("x"), list["content"]);
            Assert.Equal(1, (int)single["chunks_total"]);
        }

        [Fact]
        public void RemoveAndRestoreModelsSendOnlyTheFieldsTheirModeNeeds()
        {
            // Serializes one request and returns the first content element. names true uses the
            // enum converter, so enums appear as names; false writes them as numbers.
            Func<object, bool, JObject> wire = (content, names) =>
            {
                var request = new GenericRequestModel(GenericRequestModel.LIB_TYPE_PART, GenericRequestModel.LIB_LEVEL_MASTER, content);
                string json = names ? JsonSerializer<GenericRequestModel>.SerializeObject(request) : JsonSerializer<GenericRequestModel>.SerializeObjectWithoutEnumConverter(request);
                return (JObject)JObject.Parse(json)["content"][0];
            };

            // By_Model removal sends mpn but omits assign_type, program_name and
            // permanently_delete. By_Model is written as 0.
            JObject by_mpn = wire(new PartRemoveTransactionModel(true, RemoveModelMode.By_Model, "PN1", "CAPS", "MPN1", LibraryAssignmentType.PARTNUMBER, "prog"), false);
            Assert.Equal("MPN1", (string)by_mpn["mpn"]);
            Assert.Null(by_mpn["assign_type"]);
            Assert.Null(by_mpn["program_name"]);
            Assert.Null(by_mpn["permanently_delete"]);
            Assert.Equal(0, (int)by_mpn["mode"]);

            // The family constructor gives mode 1 and keeps permanently_delete, but drops mpn and
            // model_name. The restore model built from a family omits model_name too.
            JObject by_family = wire(new PartRemoveTransactionModel(false, "CAPS", true, true), false);
            Assert.Equal(1, (int)by_family["mode"]);
            Assert.True((bool)by_family["permanently_delete"]);
            Assert.Null(by_family["mpn"]);
            Assert.Null(by_family["model_name"]);
            Assert.Null(wire(new PartRestoreTransactionModel("CAPS"), false)["model_name"]);

            // OCV removal sends the mode by name and part_model_name, with no mpn. The
            // by-designators model has no mpn key at all.
            JObject ocv = wire(new OCVRemoveTransactionModel(RemoveModelMode.By_Model, "OCV1", "CAPS", LibraryAssignmentType.PARTNUMBER, "PN1"), true);
            Assert.Equal("By_Model", (string)ocv["mode"]);
            Assert.Equal("PN1", (string)ocv["part_model_name"]);
            Assert.Null(ocv["mpn"]);
            Assert.False(wire(new OCVByDesignatorsTransactionModel("CAPS", new List<string> { "R1" }, LibraryAssignmentType.REFDES, false), true).ContainsKey("mpn"));
        }

        [Fact]
        public void UploadChunksCoverTheFileAndAreFramedLikeADownloadReply()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The content is one chunk plus 10 bytes, so the file spans 2 chunks and the last one
            // holds 10 bytes.
            byte[] content = Enumerable.Range(0, VLibraryManager.FILE_CHUNK_SIZE + 10).Select(i => (byte)(i % 251)).ToArray();
            File.WriteAllBytes(path, content);
            var file = new FileInfo(path);

            Assert.Equal(2, VLibraryManager.Instance.GetTotalFileChunks(file));
            // Chunks are numbered from 1. Chunk 2 gives bytes from FILE_CHUNK_SIZE to the end,
            // with that start offset as Item2 and the file length as Item3.
            Tuple<byte[], long, long> last = VLibraryManager.Instance.GetBytesBasedOnFileChunk(file, 2);
            Assert.Equal(VLibraryManager.FILE_CHUNK_SIZE, last.Item2);
            Assert.Equal(content.Length, last.Item3);
            Assert.Equal(content.Skip(VLibraryManager.FILE_CHUNK_SIZE), last.Item1);

            var request = new GenericRequestModel("req", 1, 1, 2, 2, GenericRequestModel.LIB_TYPE_OCV, GenericRequestModel.LIB_LEVEL_SERVER, "meta");
            byte[] body;
            Assert.True(VLibraryManager.Instance.GenerateBinaryRequest(last.Item1, request, out body));
            // The body starts with a 10-character decimal length of the JSON header, then the
            // UTF-8 JSON carrying chunks_id 2, then the raw chunk bytes.
            int json_length = int.Parse(Encoding.UTF8.GetString(body, 0, 10));
            Assert.Equal(2, (int)JObject.Parse(Encoding.UTF8.GetString(body, 10, json_length))["chunks_id"]);
            Assert.Equal(last.Item1, body.Skip(10 + json_length));
        }
    }
}
