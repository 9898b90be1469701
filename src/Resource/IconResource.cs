/*
 * Builds icon file paths under a base directory two levels above the working directory. The paths
 * are computed once at first use of the class.
 */
using System;
using System.IO;

namespace RalbeRex.Resource
{
    public static class IconResource
    {

        //All image is in here
        private static readonly String _PROJECT_DIR = Directory.GetParent(Directory.GetCurrentDirectory()).Parent.FullName;

        //MainWindow
        public static readonly String START_IMG_URI = _PROJECT_DIR + @"\proj\JPGui\Resources\Icon\png\MainGui\grey_run_inspection.png";
        public static readonly String STOP_IMG_URI = _PROJECT_DIR + @"\proj\JPGui\Resources\Icon\png\MainGui\grey_abort.png";

    }
}
