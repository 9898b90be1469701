/*
 * Enums for library assignment, content, level, modification state, type and upload mode. Each
 * enum's first member is 0, so an unset field reads as REFDES, DATA, master, MODIFIED, DAT or
 * APPEND rather than NONE.
 */
namespace RalbeRex.Application.Enum
{
    public enum LibraryAssignmentType
    {
        REFDES,
        PARTNUMBER,
        SHAPE,
        NONE
    }

    public enum LibraryContentType
    {
        DATA,
        FILE,
        NONE
    }

    public enum LibraryLevel
    {
        master,
        server
    }

    public enum LibraryModificationMode
    {
        MODIFIED,
        NEW,
        DELETED,
        IDENTICAL,
        CONFLICT,
        NONE
    }

    public enum LibraryType
    {
        DAT,
        OCV,
        PROGRAM,
        NONE
    }

    public enum LibraryUploadMode
    {
        APPEND,
        REPLACE,
        NONE
    }
}
