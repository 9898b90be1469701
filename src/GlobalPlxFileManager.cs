/*
 * Keeps process-wide state for the loaded board layout: the current PLX and PLZ parsers and a
 * single shared collection of component view models. Callers fetch the collection by reference and
 * fill or bind it directly, and the count methods read that same collection.
 */
using RalbeRex.Application;
using RalbeRex.Plx;
using RalbeRex.Plz;
using System;
using System.Collections.ObjectModel;

namespace RalbeRex
{
    public static class GlobalPlxFileManager
    {
        private static PlxFileParser currentPlxFile = new PlxFileParser();
        private static PlzFileParser currentPlzFile = new PlzFileParser();
        /// <summary>
        /// One instance for the whole process. Callers add to and bind this object, so replace its
        /// contents rather than the reference.
        /// </summary>
        private static ObservableCollection<PlxComponentViewModel> allComponents = new ObservableCollection<PlxComponentViewModel>();

        public static ObservableCollection<PlxComponentViewModel> GetAllComponents()
        {
            return allComponents;
        }

        public static PlxFileParser GetCurrentPlxFile()
        {
            return currentPlxFile;
        }

        public static PlzFileParser GetCurrentPlzFile()
        {
            return currentPlzFile;
        }

        public static void SetCurrentPlxFile(PlxFileParser plxFile)
        {
            currentPlxFile = plxFile;
        }

        public static string GetCurrentPlxFilePath()
        {
            // The file name comes from the machine's current board template, giving
            // "<template>.plx" inside a fixed CAD directory.
            var currentBoarPlxFileName = V510Machine.Instance.V510ComWrapper.Board().GetBoardTemplate();

            string plxFilePathToRead = "c://cpi/cad/" + currentBoarPlxFileName + ".plx";
            return plxFilePathToRead;
        }

        public static int GetTotalComponentsCount()
        {
            return allComponents.Count;
        }

        /// <summary>
        /// Counts components whose DeviceType equals "n0000", ignoring case. Any other value,
        /// including null, is not counted.
        /// </summary>
        public static int GetTotalOmitComponentsCount()
        {
            int totalOmitComponents = 0;
            foreach(var item in allComponents)
            {
                if (string.Equals(item.DeviceType, "n0000", StringComparison.InvariantCultureIgnoreCase))
                {
                    totalOmitComponents++;
                }
            }

            return totalOmitComponents;
        }
    }
}
