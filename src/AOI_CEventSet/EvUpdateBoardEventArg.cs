namespace RalbeRex.AOI_CEventSet
{
   /// <summary>
   /// Names the board whose data changed.
   /// </summary>
   public class EvUpdateBoardEventArg
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="boardName">BoardName</param>
        public EvUpdateBoardEventArg(string boardName)
        {
            BoardName = boardName;
        }

        /// <summary>
        /// Gets or Sets the BoardName
        /// </summary>
        public string BoardName { get; set; }
    }
}
