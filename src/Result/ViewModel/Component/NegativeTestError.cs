/*
 * Negative test error kinds: ESCAPE 0, FALSECALL 1, OUTOFBOUND 2.
 */
using RalbeRex.Plx.JPAlgorithm.QuadTree;

namespace RalbeRex.Result.ViewModel.Component
{
    public enum NegativeTestError
    {
        ESCAPE,
        FALSECALL,
        OUTOFBOUND
    }
}
