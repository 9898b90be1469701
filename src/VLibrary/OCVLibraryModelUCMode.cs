/*
 * Uploader and downloader modes for master and cloud, plus program-library uploaders for master
 * and cloud.
 */
using RalbeRex.JPEvent;

namespace RalbeRex.VLibrary
{
    public enum OCVLibraryModelUCMode
    {
        master_uploader,
        master_downloader,
        cloud_uploader,
        cloud_downloader,
        program_lib_master_uploader,
        program_lib_cloud_uploader
    }
}
