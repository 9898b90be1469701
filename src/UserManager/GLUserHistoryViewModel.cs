namespace RalbeRex.UserManager
{
    /// <summary>
    /// One entry of the Golden Library builder's transaction history (GeneralLog's XML file): who
    /// did what, and when.
    /// </summary>
    public class GLUserHistoryViewModel
    {
        public string username { get; set; }
        public string datetime { get; set; }
        public string transaction { get; set; }

        public GLUserHistoryViewModel()
        {
            username = string.Empty;
            datetime = string.Empty;
            transaction = string.Empty;
        }
    }
}
