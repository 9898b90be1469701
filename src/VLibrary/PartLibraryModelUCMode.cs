
/*
 * Same six members in the same order as OCVLibraryModelUCMode, so the numeric values match.
 */
namespace RalbeRex.VLibrary
{
    public enum PartLibraryModelUCMode
    {
        master_uploader,
        master_downloader,
        cloud_uploader,
        cloud_downloader,
        program_lib_master_uploader,
        program_lib_cloud_uploader
    }
}
