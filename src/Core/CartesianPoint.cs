namespace RalbeRex.Core
{
    /// <summary>
    /// Point in integer CAD units, Y up.
    /// </summary>
    public struct CartesianPoint
    {
        public int X { get; set; }
        public int Y { get; set; }
    }
}
