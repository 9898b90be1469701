namespace RalbeRex.Application
{
    /// <summary>
    /// Holds the prefix and postfix used when naming OCV items. A new instance starts with "ocv_"
    /// and "_".
    /// </summary>
    public class OcvRenameSetting
    {
        private string _ocvPrefix;
        private string _ocvPostfix;

        /// <summary>
        /// Constructor
        /// </summary>
        public OcvRenameSetting()
        {
            _ocvPrefix = "ocv_";
            _ocvPostfix = "_";
        }

        #region Properties
        /// <summary>
        /// Gets or sets of Ocv prefix
        /// </summary>
        public string OcvPrefix
        {
            get { return _ocvPrefix; }
            set { _ocvPrefix = value; }
        }

        /// <summary>
        /// Gets or sets of OCV postfix
        /// </summary>
        public string OcvPostfix
        {
            get { return _ocvPostfix; }
            set { _ocvPostfix = value; }
        }
        #endregion
    }

}
