namespace RalbeRex.Plx
{
    /// <summary>
    /// How a component's algorithm was assigned: by its refdes, its part number or its shape.
    /// </summary>
    public enum Designator
    {
        Unkown,
        Refdes,
        Partnumber,
        Shape
    }
}
