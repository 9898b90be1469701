/*
 * Runs ProgramLibManager's program-library calls against the in-process server that
 * VLibraryServerFixture provides. _Package builds a package model with a fresh uuid.
 * _UploadPackage writes random feature files, zips them and sends them to the server, so later
 * queries have packages backed by real files. The tests then check chunked upload and download,
 * library records, lookups by revision and feature, delete and restore, local trace caches, and
 * failure when nothing listens on the port. Server data persists across tests, so most tests use
 * their own library uuids or program names and filter results by them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using JPGui.CustomUC.ProgramLibrary;
using RalbeRex.Application.Enum;
using RalbeRex.SQLManager;
using RalbeRex.VLibrary;
using RalbeRex.VLibrary.Managers;
using RalbeRex.VLibrary.TrackerModel;
using RalbeRex.VLibrary.TransactionModel;
using Xunit;

namespace RalbeRex.Tests.VLibrary
{
    /// <summary>
    /// xUnit creates one VLibraryServerFixture for this class and hands the same instance to every
    /// test's constructor, so records written by one test stay visible to the others.
    /// </summary>
    public class ProgramLibraryTests : IClassFixture<VLibraryServerFixture>
    {
        /// <summary>
        /// Read only by the no-server test, which uses it to point the client back at this server's
        /// port.
        /// </summary>
        private readonly VLibraryServerFixture _fixture;

        public ProgramLibraryTests(VLibraryServerFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Writes one program file of `size` random bytes per feature, zips the features into a
        /// package and uploads it as the program does: Create, then CreateFile. Gives the request id.
        /// </summary>
        internal static string _UploadPackage(PackageTransactionModel package, int size, out List<FeatureTransactionModel> features)
        {
            // The folder is programs/<package uuid> under the current directory, which the fixture
            // sets to a scratch folder, so each package's files stay apart.
            string folder = Path.GetFullPath(Path.Combine("programs", package.package_uuid));
            Directory.CreateDirectory(folder);
            // Seeding with revision_id makes the bytes repeatable for a given revision. One Random
            // is shared across the features of a package, so each feature file gets different
            // bytes.
            var random = new Random(package.revision_id);
            features = package.upload_content.ConvertAll(feature =>
            {
                // The file name is the program name plus the enum name of the feature, for example
                // board.OCI for the OCI feature of program board.
                string path = Path.Combine(folder, package.program_name + "." + feature);
                byte[] data = new byte[size];
                random.NextBytes(data);
                File.WriteAllBytes(path, data);
                // Each feature gets a new file uuid and one file entry pointing at the written
                // file. The first test later reads that path back as file_collection[0].file_name
                // to compare bytes.
                return new FeatureTransactionModel(Guid.NewGuid().ToString(), new FeatureViewModel(feature,
                    new ObservableCollection<FeatureFileViewModel> { new FeatureFileViewModel(path, true) }));
            });
            // One request id ties the zip, the package record and the file upload together. The
            // first test finds the zip under a transactions folder named by this id.
            string request_id = GenericRequestModel.GenerateRequestID();
            // Every step is wrapped in Assert.True, so a false return fails the test at the step
            // that broke instead of surfacing later as a missing package.
            Assert.True(ProgramLibManager.CreateZipPackage(request_id, package.package_uuid, features, null, null));
            Assert.True(ProgramLibManager.Create(package, request_id, 2, 1));
            Assert.True(ProgramLibManager.CreateFile(features, package.package_uuid, request_id, 2, 2, null, null));
            return request_id;
        }

        /// <summary>
        /// Each call gets a new random package uuid, so two calls with the same arguments still
        /// make distinct packages. The params list becomes upload_content, which yields one file
        /// per entry when uploaded.
        /// </summary>
        internal static PackageTransactionModel _Package(string program_name, string library_uuid, int revision_id, params ProgramFeatureMode[] features)
        {
            return new PackageTransactionModel { package_uuid = Guid.NewGuid().ToString(), program_name = program_name, library_uuid = library_uuid,
                revision_id = revision_id, upload_content = features.ToList() };
        }

        [Fact]
        public void PackageIsZippedUploadedInChunksAndDownloadedBack()
        {
            PackageTransactionModel package = _Package("board", "line", 1, ProgramFeatureMode.Program, ProgramFeatureMode.OCI);
            List<FeatureTransactionModel> features;
            // Each file is three quarters of a chunk. Two such files of random bytes barely
            // compress, so the zip comes to about 1.5 chunks, and the next assertion expects at
            // least 2.
            string request_id = _UploadPackage(package, VLibraryManager.FILE_CHUNK_SIZE * 3 / 4, out features);

            // The zip is expected in a folder named by the request id, under the package uuid with
            // a .zip extension.
            string zip = Path.Combine("C://drarotix/v-library/data/transactions/", request_id, package.package_uuid + ".zip");
            Assert.True(VLibraryManager.Instance.GetTotalFileChunks(new FileInfo(zip)) >= 2);
            // DeleteZipPackage removes the whole request folder, not just the zip file, which the
            // next assertion checks.
            ProgramLibManager.DeleteZipPackage(request_id);
            Assert.False(Directory.Exists(Path.GetDirectoryName(zip)));

            FeatureTransactionModel file_info;
            // features[1] is the OCI feature, second in upload_content. The server's file info
            // must report that category and the same checksum as the local model.
            Assert.True(ProgramLibManager.GetFileInfo(features[1].file_uuid, out file_info));
            Assert.Equal(ProgramFeatureMode.OCI, file_info.file_category);
            Assert.Equal(features[1].checksum, file_info.checksum);

            string destination = Path.GetFullPath("download");
            string zip_file_name;
            // A download by one file uuid returns the package's zip name and leaves one zip per
            // feature in destination, named by feature.
            Assert.True(ProgramLibManager.ReadFileFromServer(features[1].file_uuid, destination, out zip_file_name));
            Assert.Equal(package.package_uuid + ".zip", zip_file_name);
            // The names are sorted so the comparison does not depend on the order in which the
            // directory is listed.
            Assert.Equal(new[] { "OCI.zip", "Program.zip" }, Directory.GetFiles(destination).Select(Path.GetFileName).OrderBy(x => x));
            Assert.True(ZipManager.ExtractZipFile(Path.Combine(destination, "OCI.zip"), destination));
            string original = features[1].file_collection[0].file_name;
            // The extracted file may sit in a subfolder, so the search is recursive. Single also
            // fails if the name turns up twice. Its bytes must equal the random bytes written
            // before upload.
            Assert.Equal(File.ReadAllBytes(original), File.ReadAllBytes(Directory.GetFiles(destination, Path.GetFileName(original), SearchOption.AllDirectories).Single()));
        }

        [Fact]
        public void LibraryRecordsAreKeptOnServerAndMaster()
        {
            var top = new ProgramLibraryIDs { library_uuid = "records-top", library_name = "Top", layer_id = 0 };
            var line = new ProgramLibraryIDs { library_uuid = "records-line", library_name = "Line", layer_id = 1, parent_uuid = "records-top" };
            // Writes a layer 0 top record and a layer 1 child. The second update reuses the
            // child's uuid, so it renames the record instead of adding one, and the filtered list
            // holds two entries.
            Assert.True(ProgramLibManager.UpdateLibraryServer(new List<ProgramLibraryIDs> { top, line }));
            line.library_name = "Line 2";
            Assert.True(ProgramLibManager.UpdateLibraryServer(new List<ProgramLibraryIDs> { line }));

            List<ProgramLibraryIDs> libraries;
            Assert.True(ProgramLibManager.GetAllLibrariesServer(out libraries));
            // The top record has a null parent_uuid, which string concatenation turns into an
            // empty string, giving "Top:". The order top, then line, is also asserted.
            Assert.Equal(new[] { "Top:", "Line 2:records-top" }, libraries.Where(x => x.library_uuid.StartsWith("records-")).Select(x => x.library_name + ":" + x.parent_uuid));

            // A record for a different machine is written alongside, so the lookup below must pick
            // by machine uuid and name.
            Assert.True(ProgramLibManager.UpdateLibraryMaster(new ProgramLibraryIDs { library_uuid = "other-machine", library_name = "Other" }));
            Assert.True(ProgramLibManager.UpdateLibraryMaster(new ProgramLibraryIDs { library_uuid = VLibraryServerFixture.MACHINE_UUID, library_name = "AOI 1", layer_id = 2, parent_uuid = "records-line" }));
            ProgramLibraryIDs own;
            // The machine's own record comes back with the parent link written just above.
            Assert.True(ProgramLibManager.GetLibraryMaster(VLibraryServerFixture.MACHINE_UUID, "AOI 1", out own));
            Assert.Equal("records-line", own.parent_uuid);
        }

        [Fact]
        public void PackagesAreFoundByLatestRevisionRevisionFeatureAndFilters()
        {
            // Builds the chain query-top, then query-line, then the machine, so packages can be
            // stored at each level of the machine's ancestry.
            Assert.True(ProgramLibManager.UpdateLibraryServer(new List<ProgramLibraryIDs>
            {
                new ProgramLibraryIDs { library_uuid = "query-top" },
                new ProgramLibraryIDs { library_uuid = "query-line", parent_uuid = "query-top" },
                new ProgramLibraryIDs { library_uuid = VLibraryServerFixture.MACHINE_UUID, parent_uuid = "query-line" },
            }));
            List<FeatureTransactionModel> other_features, features_1, features_2, features_3;
            // A package of a different program in the top library, so lookups by program name have
            // something to exclude.
            _UploadPackage(_Package("panel", "query-top", 1, ProgramFeatureMode.OCI), 100, out other_features);
            PackageTransactionModel revision_1 = _Package("query", "query-line", 1, ProgramFeatureMode.Program, ProgramFeatureMode.OCI);
            PackageTransactionModel revision_2 = _Package("query", "query-line", 2, ProgramFeatureMode.Program);
            _UploadPackage(revision_1, 100, out features_1);
            _UploadPackage(revision_2, 100, out features_2);
            _UploadPackage(_Package("query", VLibraryServerFixture.MACHINE_UUID, 3, ProgramFeatureMode.Program), 100, out features_3);

            // Revision 3 is stored at the machine's own library, yet the latest revision returned
            // for the machine is revision 2 from its parent query-line.
            Assert.Equal(revision_2.package_uuid, ProgramLibManager.RetrieveCloudLatestRevisionPackage("query", VLibraryServerFixture.MACHINE_UUID).package_uuid);

            List<FeatureRevisionTracker> trackers;
            // Revision 2 holds only Program, yet its trackers also list OCI, taken from revision 1
            // with revision number 1. So each feature resolves to the newest revision that carries
            // it.
            Assert.True(ProgramLibManager.GetPackageByRevision(revision_2.package_uuid, "query-line", true, out trackers));
            Assert.Equal(new[] { "Program.zip " + features_2[0].file_uuid + " 2", "OCI.zip " + features_1[1].file_uuid + " 1" },
                trackers.Select(x => x.file_name + " " + x.file_tracker.file_uuid + " " + x.file_tracker.revision));

            string package_uuid;
            // OCI asked for at revision 2 resolves to revision 1's package. CPM was never
            // uploaded, so that call returns false.
            Assert.True(ProgramLibManager.GetPackageUuidByFeatureAndRevision(ProgramFeatureMode.OCI, revision_2.package_uuid, out package_uuid));
            Assert.Equal(revision_1.package_uuid, package_uuid);
            Assert.False(ProgramLibManager.GetPackageUuidByFeatureAndRevision(ProgramFeatureMode.CPM, revision_2.package_uuid, out package_uuid));

            List<PackageTransactionModel> packages;
            // program_name equal to "query" and revision_id at most 2 keep revisions 1 and 2,
            // dropping revision 3 and the panel package. They are expected in revision order.
            Assert.True(ProgramLibManager.GetPackagesByFilters(new List<GenericFilterModel>
            {
                new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_string, FilterMode.EQUALS, "program_name", "query"),
                new GenericFilterModel(PartLibrarySQLQuery.CLOUD_PACKAGE_TABLE_NAME, DBColumnType.column_int, FilterMode.LESS_THAN_EQUAL, "revision_id", "2"),
            }, out packages));
            Assert.Equal(new[] { revision_1.package_uuid, revision_2.package_uuid }, packages.Select(x => x.package_uuid));
        }

        [Fact]
        public void DeletedPackageLeavesTheQueriesAndARestoredOneComesBack()
        {
            PackageTransactionModel package = _Package("removed", "line", 1, ProgramFeatureMode.Program);
            // Only the package record is created, with no zip or files, which is enough for delete
            // and restore.
            Assert.True(ProgramLibManager.Create(package, GenericRequestModel.GenerateRequestID(), 1, 1));
            // The same list, keyed by package uuid, drives both the delete and the restore.
            var remove = new List<PackageRemoveTransactionModel> { new PackageRemoveTransactionModel { uuid = package.package_uuid } };

            Assert.True(ProgramLibManager.DeletePackage(remove));
            Assert.Null(ProgramLibManager.RetrieveCloudPackage(package.package_uuid));
            Assert.True(ProgramLibManager.RestorePackage(remove));
            Assert.Equal("removed", ProgramLibManager.RetrieveCloudPackage(package.package_uuid).program_name);
        }

        [Fact]
        public void MasterTracesTheLatestPackageUntilTheTracingIsDeleted()
        {
            List<FeatureTransactionModel> features_1, features_2;
            // Revision 1 carries Program and ZHeight, and revision 2 carries only ZHeight.
            PackageTransactionModel revision_2 = _Package("traced", "trace-line", 2, ProgramFeatureMode.ZHeight);
            _UploadPackage(_Package("traced", "trace-line", 1, ProgramFeatureMode.Program, ProgramFeatureMode.ZHeight), 100, out features_1);
            _UploadPackage(revision_2, 100, out features_2);

            Assert.True(ProgramLibManager.UpdateLocalCacheWithLatestPackage("traced", "trace-line", false));
            ProgramRevisionTracker cache = ProgramLibManager.RetrieveProgramCache("traced");
            Assert.Equal(revision_2.package_uuid, cache.package_uuid);
            // The cache lists revision 2's ZHeight file first, then revision 1's Program file, so
            // a feature missing from the newest revision is filled from the older one.
            Assert.Equal(new[] { features_2[0].file_uuid, features_1[0].file_uuid }, cache.file_data.Select(x => x.file_tracker.file_uuid));
            // The cloud copy of the trace must hold the same file uuids in the same order as the
            // local cache.
            Assert.Equal(cache.file_data.Select(x => x.file_tracker.file_uuid),
                ProgramLibManager.RetrieveCloudProgramCache("traced", "trace-line").file_data.Select(x => x.file_tracker.file_uuid));

            // Removing tracing by program name clears the local cache, which then reads as null.
            Assert.True(ProgramLibManager.DeleteTracing(new PackageRemoveTransactionModel { mode = RemovePackageMode.By_Program, uuid = "traced" }));
            Assert.Null(ProgramLibManager.RetrieveProgramCache("traced"));
        }

        [Fact]
        public void CallsWhileNoServerListensFailWithoutAnException()
        {
            // Port 0 lets the OS pick a free port. Stopping the listener right away leaves a port
            // with nothing listening, so connections are refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closed_port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            VLibraryServerFixture.PointClientAt(closed_port);
            // The port settings live on the client singleton that every test shares, so the
            // finally block restores them even when an assertion fails.
            try
            {
                List<ProgramLibraryIDs> libraries;
                // Each call must return false rather than throw. Create is tried with an empty
                // feature list, because _Package was given no features.
                Assert.False(ProgramLibManager.GetAllLibrariesServer(out libraries));
                Assert.False(ProgramLibManager.Create(_Package("board", "line", 1), GenericRequestModel.GenerateRequestID(), 1, 1));
                string zip_file_name;
                Assert.False(ProgramLibManager.ReadFileFromServer("file", Path.GetFullPath("nothing"), out zip_file_name));
            }
            finally
            {
                VLibraryServerFixture.PointClientAt(_fixture.Server.Port);
            }
        }
    }
}
