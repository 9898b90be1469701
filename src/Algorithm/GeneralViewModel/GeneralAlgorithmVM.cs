/*
 * Carries an algorithm's id, type, u_type, u_family and enabled flag in public mutable fields. The
 * constructor overloads differ only in which of id and type the caller supplies.
 */
namespace RalbeRex.Algorithm.GeneralViewModel
{
    /// <summary>
    /// Because this is a struct, default(GeneralAlgorithmVM) has null strings and m_type 0, not the
    /// "" and -1 the constructors set.
    /// </summary>
    public struct GeneralAlgorithmVM
    {
        #region variable
        public string m_id;
        public int m_type;
        public string m_u_type;
        public int m_u_family;
        public int m_inspection_enabled;
        #endregion

        #region constructor
        /// <summary>
        /// Without an id or type, m_id becomes "" and m_type becomes -1.
        /// </summary>
        public GeneralAlgorithmVM(string u_type, int u_family, int inspection_enabled)
        {
            m_id = "";
            m_type = -1;
            m_u_type = u_type;
            m_u_family = u_family;
            m_inspection_enabled = inspection_enabled;
        }

        /// <summary>
        /// Only m_type is defaulted here, to -1.
        /// </summary>
        public GeneralAlgorithmVM(string id, string u_type, int u_family, int inspection_enabled)
        {
            m_id = id;
            m_type = -1;
            m_u_type = u_type;
            m_u_family = u_family;
            m_inspection_enabled = inspection_enabled;
        }

        public GeneralAlgorithmVM(string id, int type, string u_type, int u_family, int inspection_enabled)
        {
            m_id = id;
            m_type = type;
            m_u_type = u_type;
            m_u_family = u_family;
            m_inspection_enabled = inspection_enabled;
        }
        #endregion
    }
}
