using RalbeRex.Application;

namespace RalbeRex.Plx
{
    public static class PlxFileManager
    {
        /// <summary>
        /// The program (board template) the machine has loaded.
        /// </summary>
        public static string Program => V510Machine.Instance.GetV510ComWrapper().Board().GetBoardTemplate();
    }
}
