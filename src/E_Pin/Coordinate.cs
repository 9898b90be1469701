namespace RalbeRex.E_Pin
{
    /// <summary>
    /// A point of a component body outline, in CAD units.
    /// </summary>
    public class Coordinate
    {
        public int X { get; set; }
        public int Y { get; set; }
    }
}
