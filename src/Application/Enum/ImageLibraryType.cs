/*
 * Kinds of image library; NONE comes last, so default(ImageLibraryType) is GOOD_IMAGES.
 */
namespace RalbeRex.Application.Enum
{
    public enum ImageLibraryType
    {
        GOOD_IMAGES,
        TILED_IMAGES,
        NONE
    }
}
