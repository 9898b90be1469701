/*
 * Exercises OCV model storage at server level (the cloud calls) and at master level. Models are
 * uploaded as a family, read by model names and by designators, and downloaded. Tracker data is
 * checked, and models are removed, restored or deleted. Each test uploads in the same order under
 * one request id: zip the family package, create the models, then upload the family file. OcvModel
 * writes one model's files under the fixture folder, and Files reduces a folder to sorted
 * name=content pairs so a download can be compared with its source. Each test uses its own family
 * name, so folders and server entries do not clash across tests sharing the fixture.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JPGui.CustomUC.ProgramLibrary;
using RalbeRex.Application.Enum;
using RalbeRex.Library;
using RalbeRex.VLibrary.Managers;
using RalbeRex.VLibrary.TrackerModel;
using RalbeRex.VLibrary.TransactionModel;
using Xunit;

namespace RalbeRex.Tests.VLibrary
{
    public class OcvLibraryTests : IClassFixture<VLibraryServerFixture>
    {
        readonly string _folder;

        public OcvLibraryTests(VLibraryServerFixture fixture)
        {
            _folder = fixture.Folder;
        }

        /// <summary>
        /// OCV model M1 of the family, linked to part model C0402 by part number, with two model files on disk.
        /// </summary>
        List<LibraryViewModel> OcvModel(string family, string package_uuid = "")
        {
            // The family folder under the fixture folder is the source that downloads are later
            // compared against.
            string model_folder = Directory.CreateDirectory(Path.Combine(_folder, family)).FullName;
            List<ModelDataViewModel> files = new List<ModelDataViewModel>();
            foreach (string extension in new[] { ".ocv3l", ".infoOCV" })
            {
                // Each file's content is the family plus the extension, e.g. "Logos.ocv3l", so
                // files of different families or kinds differ.
                File.WriteAllText(Path.Combine(model_folder, "M1" + extension), family + extension);
                files.Add(new ModelDataViewModel { model_content = Path.Combine(model_folder, "M1" + extension) });
            }
            // package_uuid links the model to a program package for tracker data. It is empty
            // unless given.
            return new List<LibraryViewModel> { new LibraryViewModel { model_name = "M1", model_family = family, part_number = "C0402", assign_type = LibraryAssignmentType.PARTNUMBER, model_data = files, package_uuid = package_uuid } };
        }

        static string[] Files(string folder)
        {
            // Sorting name=content pairs makes the comparison ignore listing order and folder
            // paths.
            return Directory.GetFiles(folder).Select(x => Path.GetFileName(x) + "=" + File.ReadAllText(x)).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void ServerOcvFamilyIsUploadedReadByModelsAndDesignatorsDownloadedRemovedAndRestored()
        {
            string request_id = GenericRequestModel.GenerateRequestID();
            List<LibraryViewModel> models = OcvModel("Logos", "package-1"), incomplete;
            Assert.True(OCVManager.CreateZipOCVFamilyPackage(request_id, "Logos", models, false, out incomplete));
            // Every model has its files, so none are reported incomplete.
            Assert.Empty(incomplete);
            Assert.True(OCVManager.CreateCloud(models, request_id, 1, 1));
            Assert.True(OCVManager.CreateFileCloud("Logos", request_id, 1, 1));

            List<LibraryViewModel> read;
            // With the flag false the read finds the live model, which carries both files. After
            // the removal below, the same read with true still finds it.
            Assert.True(OCVManager.ReadOCVByModelsFromCloud(new List<OCVByModelsTransactionModel> { new OCVByModelsTransactionModel("Logos", "", new List<string> { "M1" }, false) }, out read));
            Assert.Equal(2, Assert.Single(read).model_data.Count);
            // Reading by designator C0402 finds M1 through its PARTNUMBER assignment.
            Assert.True(OCVManager.ReadOCVByDesignatorsFromCloud(new List<OCVByDesignatorsTransactionModel> { new OCVByDesignatorsTransactionModel("Logos", new List<string> { "C0402" }, LibraryAssignmentType.PARTNUMBER, false) }, out read));
            Assert.Equal("M1", Assert.Single(read).model_name);
            string download = Path.Combine(_folder, "download");
            Assert.True(OCVManager.ReadFileFromCloud("M1", "Logos", false, download));
            Assert.Equal(Files(Path.Combine(_folder, "Logos")), Files(download));

            ProgramOCVLinkageTracker linkage;
            List<ProgramOCVTracker> trackers;
            // Tracker data is found by the package uuid given to the model. The linkage names
            // C0402 as the part model, and the single tracker holds both model files.
            Assert.True(OCVManager.GetProgramTrackerData("package-1", out linkage, out trackers));
            Assert.Equal("C0402", Assert.Single(linkage.model_data).part_model_name);
            Assert.Equal(2, Assert.Single(trackers).new_model_data.Count);

            // After this removal the model is still found with the flag true and can still be
            // downloaded with true, and restoring it by model makes the live designator read find
            // it again.
            Assert.True(OCVManager.RemoveFromServer(new List<OCVRemoveTransactionModel> { new OCVRemoveTransactionModel(RemoveModelMode.By_Model, "M1", "Logos", LibraryAssignmentType.PARTNUMBER, "C0402") }, false));
            Assert.True(OCVManager.ReadOCVByModelsFromCloud(new List<OCVByModelsTransactionModel> { new OCVByModelsTransactionModel("Logos", "", new List<string> { "M1" }, true) }, out read));
            Assert.Single(read);
            Assert.True(OCVManager.ReadFileFromCloud("M1", "Logos", true, Path.Combine(_folder, "backup")));
            Assert.True(OCVManager.RestoreFromServer(new List<OCVRestoreTransactionModel> { new OCVRestoreTransactionModel(RestorePackageMode.By_Model, "M1", "Logos", LibraryAssignmentType.PARTNUMBER, "C0402") }));
            Assert.True(OCVManager.ReadOCVByDesignatorsFromCloud(new List<OCVByDesignatorsTransactionModel> { new OCVByDesignatorsTransactionModel("Logos", new List<string> { "C0402" }, LibraryAssignmentType.PARTNUMBER, false) }, out read));
            Assert.Single(read);
        }

        [Fact]
        public void ViaMpnTheFamilyZipKeepsEachModelUnderItsMpnAndTheModelIsDownloadedFromThere()
        {
            string request_id = GenericRequestModel.GenerateRequestID();
            List<LibraryViewModel> models = OcvModel("Labels"), incomplete;
            // Setting mpn, together with true for the zip call, is expected to key the model under
            // MPN-7 for the via-MPN calls that follow.
            models[0].mpn = "MPN-7";
            Assert.True(OCVManager.CreateZipOCVFamilyPackage(request_id, "Labels", models, true, out incomplete));
            Assert.True(OCVManager.CreateCloudViaMPN(models, request_id, 1, 1));
            Assert.True(OCVManager.CreateFileCloudViaMPN("Labels", request_id, 1, 1));

            List<LibraryViewModel> read;
            // The via-MPN designator read names MPN-7 instead of an assignment type.
            Assert.True(OCVManager.ReadOCVByDesignatorsFromCloudViaMPN(new List<OCVByDesignatorsTransactionModel> { new OCVByDesignatorsTransactionModel("Labels", new List<string> { "C0402" }, "MPN-7") }, out read));
            Assert.Equal("M1", Assert.Single(read).model_name);
            string download = Path.Combine(_folder, "mpn-download");
            Assert.True(OCVManager.ReadFileFromCloudViaMPN("M1", "Labels", "MPN-7", false, download));
            Assert.Equal(Files(Path.Combine(_folder, "Labels")), Files(download));
        }

        [Fact]
        public void MasterOcvFamilyIsUploadedThenPackedAgainFromItsDownloadedModels()
        {
            string request_id = GenericRequestModel.GenerateRequestID();
            List<LibraryViewModel> models = OcvModel("Marks"), incomplete;
            Assert.True(OCVManager.CreateZipOCVFamilyPackage(request_id, "Marks", models, false, out incomplete));
            Assert.True(OCVManager.CreateMaster(models, request_id, 1, 1));
            Assert.True(OCVManager.CreateFileMaster("Marks", request_id, 1, 1));

            List<LibraryViewModel> read;
            Assert.True(OCVManager.ReadOCVByModelsFromMaster(new List<OCVByModelsTransactionModel> { new OCVByModelsTransactionModel("Marks", "", new List<string> { "M1" }, false) }, out read));
            Assert.Single(read);
            string repack_id = GenericRequestModel.GenerateRequestID();
            // Repacking from the master read results builds a new family zip under the repack id
            // in the transactions folder. The zip holds one inner zip per model, here M1.zip.
            Assert.True(OCVManager.CreateZipOCVFamilyPackageFromMaster(repack_id, "Marks", read, false));
            string family_zip = Path.Combine("C://cpi/v-library/data/transactions/", repack_id, "Marks.zip");
            Assert.True(ZipManager.ExtractZipFile(family_zip, Path.Combine(_folder, "repacked")));
            Assert.True(ZipManager.ExtractZipFile(Path.Combine(_folder, "repacked", "M1.zip"), Path.Combine(_folder, "repacked", "M1")));
            // After both extractions, the repacked model matches the original files.
            Assert.Equal(Files(Path.Combine(_folder, "Marks")), Files(Path.Combine(_folder, "repacked", "M1")));

            // After this family-wide removal, the read with the flag true finds nothing and
            // fetching the file with true fails, so no copy of M1 remains.
            Assert.True(OCVManager.RemoveFromMaster(new List<OCVRemoveTransactionModel> { new OCVRemoveTransactionModel("Marks", true, true) }, false));
            Assert.True(OCVManager.ReadOCVByDesignatorsFromMaster(new List<OCVByDesignatorsTransactionModel> { new OCVByDesignatorsTransactionModel("Marks", new List<string> { "C0402" }, LibraryAssignmentType.PARTNUMBER, true) }, out read));
            Assert.Empty(read);
            Assert.False(OCVManager.ReadFileFromMaster("M1", "Marks", true, Path.Combine(_folder, "gone")));
        }
    }
}
