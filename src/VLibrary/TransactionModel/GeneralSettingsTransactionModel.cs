/*
 * Wraps a single general setting, is_assigned_by_mpn_turned_on, which defaults to off.
 */
namespace RalbeRex.VLibrary.TransactionModel
{
    public class GeneralSettingsTransactionModel
    {
        public GeneralSettings settings { get; set; }

        #region Constructor
        public GeneralSettingsTransactionModel()
        {
            this.settings = new GeneralSettings();
        }
        #endregion
    }

    public class GeneralSettings
    {
        public bool is_assigned_by_mpn_turned_on { get; set; }

        #region Constructor
        public GeneralSettings()
        {
            this.is_assigned_by_mpn_turned_on = false;
        }
        #endregion
    }
}
