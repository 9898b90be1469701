/*
 * Four quad-tree quadrants; SIZE comes last and has value 4.
 */
using System.Windows;

namespace RalbeRex.Plx.JPAlgorithm.QuadTree
{
    public enum QUAD_DIRECTION
    {
        NORTH_WEST,
        NORTH_EAST,
        SOUTH_WEST,
        SOUTH_EAST,
        SIZE
    }
}
