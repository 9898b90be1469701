/*
 * Flattens library view models into a modification report for one machine, program and model
 * family. ModificationModel copies five values, all as strings, from either a part assignment view
 * model or a library view model. ModificationTransactionModel builds one entry per part model and
 * one per OCV model, and keeps the two lists separate.
 */
using System.Collections.Generic;
using System.Globalization;
using RalbeRex.Library;
using RalbeRex.V510;

namespace RalbeRex.VLibrary.TransactionModel
{
    public class ModificationModel
    {        
        public string part_number;
        public string model_name;
        public string modification_status;
        public string modifier_name;
        public string datetime_modified;

        /// <summary>
        /// part_number takes the assignment's model_name, and model_name takes its device_name.
        /// </summary>
        public ModificationModel(LibraryAssignmentControlViewModel model)
        {
            part_number = model.local_assignment_model.model_name;
            model_name = model.local_assignment_model.device_name;
            modification_status = model.lib_modification_mode.ToString();
            modifier_name = model.last_modified_username;
            // Formatted with the shared V510 date format under the invariant culture, so the text
            // does not depend on the machine's regional settings.
            datetime_modified = model.last_modified_datetime.ToString(V510.V510General.DATETIME_FORMAT, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Copies the library view model's values as they are; datetime_modified is already a
        /// string on that model and is not reformatted.
        /// </summary>
        public ModificationModel(LibraryViewModel model)
        {
            part_number = model.part_number;
            model_name = model.model_name;
            modification_status = model.lib_modification_mode.ToString();
            modifier_name = model.modifier_name;
            datetime_modified = model.datetime_modified;
        }
    }

    public class ModificationTransactionModel
    {        
        public string machine_name;
        public string program_name;
        public string model_family;
        public List<ModificationModel> part_modification;
        public List<ModificationModel> ocv_modification;

        public ModificationTransactionModel(string m_machine_name, string m_program_name, string m_model_family,
            List<LibraryAssignmentControlViewModel> part_models, List<LibraryViewModel> ocv_models)
        {
            machine_name = m_machine_name;
            program_name = m_program_name;
            model_family = m_model_family;
            // Both lists are always created, so a null or empty input yields an empty list rather
            // than null.
            part_modification = new List<ModificationModel>();
            ocv_modification = new List<ModificationModel>();

            // The null check protects the foreach; the Count check only skips an empty loop.
            if (part_models != null && part_models.Count > 0)
            {
                foreach (LibraryAssignmentControlViewModel model in part_models)
                {
                    part_modification.Add(new ModificationModel(model));
                }
            }

            if (ocv_models != null && ocv_models.Count > 0)
            {
                foreach (LibraryViewModel model in ocv_models)
                {
                    ocv_modification.Add(new ModificationModel(model));
                }
            }
        }
    }
}
