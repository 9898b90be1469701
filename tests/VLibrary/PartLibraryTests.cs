/*
 * Takes a part model through its life at server level (the cloud calls) and at master level:
 * create, read by family, latest history, removal to backup, restore and final deletion. PartModel
 * builds one model assigned by part number and carrying its device. A removal with the flag false
 * moves models to backup; the removal at server level with true then removes the backup. Each test
 * uses its own family, so the two do not see each other's entries.
 */
using System.Collections.Generic;
using RalbeRex.Algorithm.JsonLibrary;
using RalbeRex.Application.Enum;
using RalbeRex.Library;
using RalbeRex.VLibrary.Managers;
using RalbeRex.VLibrary.TransactionModel;
using Xunit;

namespace RalbeRex.Tests.VLibrary
{
    public class PartLibraryTests : IClassFixture<VLibraryServerFixture>
    {
        /// <summary>
        /// A part model C0402 of the family assigned by part number in program Board1, carrying its device R0402.
        /// </summary>
        static List<PartLibraryModelViewModel> PartModel(string family)
        {
            // The model is named after the part number C0402, while its device is R0402 in program
            // Board1.
            LibraryAssignmentViewModel assignment = new LibraryAssignmentViewModel { model_name = "C0402", model_family = family, assign_type = LibraryAssignmentType.PARTNUMBER, device_name = "R0402", program_name = "Board1" };
            PartLibraryModelViewModel model = PartLibraryModelViewModel.TranformToPartLibraryModelVM(assignment, false, true);
            // The device JSON carries a "user" array, and the backup is expected to hold this
            // device without it.
            model.AppendDevice(new LibraryAlgorithmViewModel { device = new PartLibraryDeviceInfo { DeviceJson = "{\"id\":\"R0402\",\"length\":40,\"user\":[{\"id\":\"R1\"}]}" } });
            return new List<PartLibraryModelViewModel> { model };
        }

        [Fact]
        public void ServerPartModelIsCreatedReadRemovedToBackupRestoredAndDeletedForGood()
        {
            string request_id = GenericRequestModel.GenerateRequestID();
            Assert.True(PartManager.CreateCloud(PartModel("Chips"), request_id));

            List<LibraryAssignmentViewModel> models, backups;
            Assert.True(PartManager.GetModelsBasedOnFamilyFromCloud("Chips", out models));
            LibraryAssignmentViewModel stored = Assert.Single(models);
            Assert.Equal(new[] { "C0402", "R0402", "Board1" }, new[] { stored.model_name, stored.device_name, stored.program_name });
            Assert.Equal(LibraryAssignmentType.PARTNUMBER, stored.assign_type);
            HistoryTransactionModel history;
            // The latest update history for the fixture's machine carries the create's request id,
            // which ties the history to that upload.
            Assert.True(PartManager.GetCloudPartLatestHistory(VLibraryServerFixture.MACHINE_UUID, HistoryAction.Update.ToString(), out history));
            Assert.Equal(request_id, history.unique_id);

            List<PartRemoveTransactionModel> remove = new List<PartRemoveTransactionModel> { new PartRemoveTransactionModel(false, RemoveModelMode.By_Model, "C0402", "Chips", "", LibraryAssignmentType.PARTNUMBER, "Board1") };
            // Removing with false empties the live list but keeps the model and its device in
            // backup.
            Assert.True(PartManager.RemoveFromServer(remove, false));
            Assert.True(PartManager.GetModelsBasedOnFamilyFromCloud("Chips", out models));
            Assert.Empty(models);
            Assert.True(PartManager.GetAllBackupModelsBasedOnFamilyFromServer("Chips", out backups));
            Assert.Equal("C0402", Assert.Single(backups).model_name);
            List<LibraryAlgorithmViewModel> devices;
            Assert.True(PartManager.GetAllBackupDevicesBasedOnFamilyFromServer("Chips", out devices));
            Assert.DoesNotContain("user", Assert.Single(devices).device.DeviceJson);

            Assert.True(PartManager.RestoreFromServer(new List<PartRestoreTransactionModel> { new PartRestoreTransactionModel(RestorePackageMode.By_Model, "C0402", "Chips", LibraryAssignmentType.PARTNUMBER, "Board1") }));
            Assert.True(PartManager.GetModelsBasedOnFamilyFromCloud("Chips", out models));
            Assert.Single(models);

            // After the restore, removing with false sends the model to backup again, and the
            // removal with true then clears it from backup.
            Assert.True(PartManager.RemoveFromServer(remove, false));
            Assert.True(PartManager.RemoveFromServer(remove, true));
            Assert.True(PartManager.GetAllBackupModelsBasedOnFamilyFromServer("Chips", out backups));
            Assert.Empty(backups);
        }

        [Fact]
        public void MasterPartFamilyIsCountedRemovedAndRestoredByFamilyThenDeletedForGood()
        {
            string request_id = GenericRequestModel.GenerateRequestID();
            Assert.True(PartManager.CreateMaster(PartModel("Resistors"), request_id));

            List<LibraryAssignmentViewModel> models, backups;
            Assert.True(PartManager.GetModelsBasedOnFamilyFromMaster("Resistors", out models));
            Assert.Equal("C0402", Assert.Single(models).model_name);
            HistoryTransactionModel history;
            Assert.True(PartManager.GetMasterPartLatestHistory(VLibraryServerFixture.MACHINE_UUID, HistoryAction.Update.ToString(), out history));
            Assert.Equal(request_id, history.unique_id);
            int total;
            string last_modified;
            // One model is counted, and last_modified equals that model's datetime_modified.
            Assert.True(PartManager.GetTotalPartModelsFromMaster(out total, out last_modified));
            Assert.Equal(1, total);
            Assert.Equal(models[0].datetime_modified, last_modified);

            // This removal names only the family, so it takes every model of Resistors to backup.
            Assert.True(PartManager.RemoveFromMaster(new List<PartRemoveTransactionModel> { new PartRemoveTransactionModel(false, "Resistors") }, false));
            Assert.True(PartManager.GetAllBackupModelsBasedOnFamilyFromMaster("Resistors", out backups));
            Assert.Single(backups);
            Assert.True(PartManager.RestoreFromMaster(new List<PartRestoreTransactionModel> { new PartRestoreTransactionModel("Resistors") }));
            Assert.True(PartManager.GetModelsBasedOnFamilyFromMaster("Resistors", out models));
            Assert.Single(models);

            // With the two extra true arguments, the family-wide removal leaves neither live
            // models nor backups.
            Assert.True(PartManager.RemoveFromMaster(new List<PartRemoveTransactionModel> { new PartRemoveTransactionModel(false, "Resistors", true, true) }, false));
            Assert.True(PartManager.GetModelsBasedOnFamilyFromMaster("Resistors", out models));
            Assert.True(PartManager.GetAllBackupModelsBasedOnFamilyFromMaster("Resistors", out backups));
            Assert.Empty(models);
            Assert.Empty(backups);
        }
    }
}
