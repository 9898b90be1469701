/*
 * Holds the list of image file paths gathered for one algorithm; the constructor starts it empty
 * and the setter can replace the list outright.
 */
using System.Collections.Generic;

namespace RalbeRex.Algorithm
{
    public class AlgorithmImage
    {
        private List<string> algorithmImagePathList;
        #region Public Accessor
        public AlgorithmImage()
        {
            algorithmImagePathList = new List<string>();
        }

        public List<string> AlgorithmImagePathList
        {
            get { return algorithmImagePathList; }
            set { algorithmImagePathList = value; }
        }
        #endregion
    }
}
