namespace RalbeRex.Plx
{
    /// <summary>
    /// A block-skip mark ("B X Y name" line): where to look for the mark and the board it stands
    /// for.
    /// </summary>
    public class PlxBlockSkipMark
    {
        public int BlockSkipXMark { get; set; }
        public int BlockSkipYMark { get; set; }
        public string BlockSkipName { get; set; }
        public int BlockSkipBoardNo { get; set; }
    }
}
