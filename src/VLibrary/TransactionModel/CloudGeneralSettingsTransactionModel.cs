/*
 * Wraps cloud email preferences in a settings object, all on by default, plus a generic envelope
 * that pairs an integer mode with any content and turns itself into JSON.
 */
namespace RalbeRex.VLibrary.TransactionModel
{
    public class CloudGeneralSettingsTransactionModel
    {
        public CloudGeneralSettings settings { get; set; }

        #region Constructor
        public CloudGeneralSettingsTransactionModel()
        {
            this.settings = new CloudGeneralSettings();
        }
        #endregion
    }

    public class CloudGeneralSettings
    {
        public bool email_show_part_change { get; set; }
        public bool email_show_ocv_change { get; set; }

        public bool email_show_new { get; set; }
        public bool email_show_modify { get; set; }

        #region Constructor
        public CloudGeneralSettings()
        {
            this.email_show_part_change = true;
            this.email_show_ocv_change = true;

            this.email_show_new = true;
            this.email_show_modify = true;
        }
        #endregion
    }

    /// <summary>
    /// mode and content are public fields set only through the constructor; there is no
    /// parameterless constructor.
    /// </summary>
    public class GenericEmailModel<T>
    {
        public int mode;
        public T content;

        #region Constructor
        public GenericEmailModel(int m_mode, T m_content)
        {
            this.mode = m_mode;
            this.content = m_content;
        }
        #endregion

        /// <summary>
        /// Serialises the whole envelope, closed over T, through the project's JsonManager
        /// serializer.
        /// </summary>
        public string SerializeToJson()
        {
            return RalbeRex.JsonManager.JsonSerializer<GenericEmailModel<T>>.SerializeObject((this));
        }
    }
}
