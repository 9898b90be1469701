/*
 * Maps between eUserType and LibraryAssignmentType in both directions: Refdes, PartNumber and
 * Shape pair with REFDES, PARTNUMBER and SHAPE. Any other value takes the default case, which
 * gives NONE in one direction and Unknown in the other. An unmapped eUserType therefore comes back
 * as Unknown after a round trip.
 */
using RalbeRex.Application.Enum;

namespace RalbeRex.Algorithm.Enum
{
    public static class EnumCast
    {
        public static LibraryAssignmentType CastToLibraryAssignmentType(eUserType userType)
        {
            switch(userType)
            {
                case eUserType.Refdes:
                    return RalbeRex.Application.Enum.LibraryAssignmentType.REFDES;
                case eUserType.PartNumber:
                    return RalbeRex.Application.Enum.LibraryAssignmentType.PARTNUMBER;
                case eUserType.Shape:
                    return RalbeRex.Application.Enum.LibraryAssignmentType.SHAPE;
                default:
                    return RalbeRex.Application.Enum.LibraryAssignmentType.NONE;
            }
        }

        public static eUserType CastToUserType(LibraryAssignmentType libraryAssignmentType)
        {
            switch(libraryAssignmentType)
            {
                case LibraryAssignmentType.REFDES:
                    return eUserType.Refdes;
                case LibraryAssignmentType.PARTNUMBER:
                    return eUserType.PartNumber;
                case LibraryAssignmentType.SHAPE:
                    return eUserType.Shape;
                default:
                    return eUserType.Unknown;
            }
        }

    }
}
