/*
 * Groups an OCV algorithm's data: an Algorithm holding the device name and parameter lists, a list
 * of XmlOcv entries, and a map from file names to image paths. Comparison runs in two modes. One
 * IsIdentical gives a yes/no answer and records it in IsModified; the other appends per-parameter
 * differences to a conflict list. ChangeOcvDeviceName writes one name into fixed positions of the
 * algorithm's lists, and the yes/no comparison uses it to rename the other side for a while.
 */
using System;
using System.Collections.Generic;
using RalbeRex.Algorithm.Data;
using System.Windows.Media.Imaging;
using RalbeRex.ConflictManager;

namespace RalbeRex.Algorithm
{
    public class OcvAlgorithm
    {
        #region Members
        /// <summary>
        /// Set only by the yes/no IsIdentical; false until that runs.
        /// </summary>
        private bool _isModified;
        private Algorithm _algo;
        private List<XmlOcv> _ocvXml;
        private Dictionary<string, string> _ocvImagePath;
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves every field null, so Algo, OcvXml and OcvImagePath must be assigned before the
        /// other members are used.
        /// </summary>
        public OcvAlgorithm()
        {
        }

        public OcvAlgorithm(Algorithm algo)
        {
            _algo = algo;
            _ocvXml = new List<XmlOcv>();
            _ocvImagePath = new Dictionary<string, string>();
        }
        #endregion

        #region Public Function
        //There should only be one image per algorithm
        public KeyValuePair<string, BitmapImage> GetOcvImageAndName()
        {
            // The image key is the device name plus ".ocv3l", so device "LOGO" looks up
            // "LOGO.ocv3l". OnLoad reads the whole file during EndInit, so the file is not held
            // open afterwards and load errors surface inside the try. There they become a (null,
            // null) pair, the same as a missing entry.
            if (this.OcvModelName != null && this.OcvImagePath.ContainsKey(this.OcvModelName + ".ocv3l"))
            {
                try
                {
                    string path = this.OcvImagePath[this.OcvModelName + ".ocv3l"];
                    BitmapImage bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    
                    bitmapImage.UriSource = new Uri(path);
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.EndInit();
                    return new KeyValuePair<string, BitmapImage>(this.OcvModelName, bitmapImage);
                }
                catch 
                {
                    return new KeyValuePair<string, BitmapImage>(null, null);
                }
            }
            else 
            {
                return new KeyValuePair<string, BitmapImage>(null, null);
            }
        }

        /// <summary>
        /// Acts on ocvAlg, not on this instance. AlgoXmlPairList needs an entry at 0, and when it
        /// has more than one, entries at 1 and 2 whose AlgoList has at least four items.
        /// OtherXmlList[0] needs at least two AlgoList items; otherwise indexing throws.
        /// </summary>
        public void ChangeOcvDeviceName(OcvAlgorithm ocvAlg, string newName)
        {
            ocvAlg.Algo.DeviceName = newName;            
            ocvAlg.Algo.AlgoXmlPairList[0].Algo.AlgoName = newName;
            if (ocvAlg.Algo.AlgoXmlPairList.Count > 1)
            {
                ocvAlg.Algo.AlgoXmlPairList[1].Algo.AlgoList[3].Value = newName;
                ocvAlg.Algo.AlgoXmlPairList[2].Algo.AlgoList[3].Value = newName;
            }
            ocvAlg.Algo.OtherXmlList[0].FirstValue = newName;
            ocvAlg.Algo.OtherXmlList[0].AlgoList[1].Value = newName;
        }

        /// <summary>
        /// With isOcvCompared, other is renamed to this device name first, so a different name
        /// alone is not a difference, and swapName puts the old name back before every return.
        /// Checks run in this order: the algorithm, the XmlOcv count, each XmlOcv pair by position,
        /// then only the number of image paths. The first failure returns false; for example, equal
        /// algorithms with 2 and 3 XmlOcv entries stop at the count check.
        /// </summary>
        public bool IsIdentical(OcvAlgorithm other, bool isOcvCompared = false)
        {
            string tempValue = other.Algo.DeviceName;
            Action swapName = () =>
            {
                if (isOcvCompared)
                {
                    ChangeOcvDeviceName(other, tempValue);
                }
                return;
            };
            if (isOcvCompared) {
                ChangeOcvDeviceName(other, _algo.DeviceName);
            }

            if (!_algo.IsIdentical(other.Algo))
            {
                _isModified = true;
                swapName();
                return false;
            }

            if (_ocvXml.Count != other.OcvXml.Count)
            {
                _isModified = true;
                swapName();
                return false;
            }
            for (int i = 0; i < _ocvXml.Count; i++)
            {
                if (!_ocvXml[i].IsIdentical(other.OcvXml[i]))
                {
                    _isModified = true;
                    swapName();
                    return false;
                }
            }

            if (other.OcvImagePath.Count != _ocvImagePath.Count)
            {
                _isModified = true;
                swapName();
                return false;
            }

            _isModified = false;
            swapName();
            return true;
        }

        /// <summary>
        /// Does not stop at a difference: each pair at the same position adds its conflicts under
        /// "OCV Algorithm", and entries that only other has are added through GetSelf with isBase
        /// false. other.OcvXml is indexed at every position of this list, so it needs at least as
        /// many entries.
        /// </summary>
        public void IsIdentical(OcvAlgorithm other, ref List<GenericParameterConflictVM> conflict_parameters)
        {            
            for (int i = 0; i < _ocvXml.Count; i++)
            {
                _ocvXml[i].IsIdentical(other.OcvXml[i], ref conflict_parameters, "OCV Algorithm");
            }
            if (other.OcvXml.Count > _ocvXml.Count)
            {
                for (int i = _ocvXml.Count; i < other.OcvXml.Count; i++)
                {                    
                    other.OcvXml[i].GetSelf(ref conflict_parameters, "OCV Algorithm", false);
                }
            }
        }

        /// <summary>
        /// Adds every XmlOcv entry's parameters under "OCV Algorithm", passing isBase through to
        /// each entry.
        /// </summary>
        public void GetSelf(ref List<GenericParameterConflictVM> conflict_parameters, bool isBase = true)
        {            
            for (int i = 0; i < _ocvXml.Count; i++)
            {
                _ocvXml[i].GetSelf(ref conflict_parameters, "OCV Algorithm", isBase);
            }
        }
        #endregion

        #region Property
        public bool IsModified
        {
            get { return _isModified; }
        }

        public Algorithm Algo
        {
            get { return _algo; }
            set { _algo = value; }
        }

        public List<XmlOcv> OcvXml
        {
            get { return _ocvXml; }
            set { _ocvXml = value; }
        }

        public string OcvModelName
        {
            get { return _algo.DeviceName; }
        }

        /// <summary>
        /// Builds a new list on every read, holding each XmlOcv designator in list order, so
        /// changing the list leaves the entries as they are.
        /// </summary>
        public List<string> PartNums
        {
            get
            {
                List<string> str = new List<string>();
                foreach (XmlOcv o in _ocvXml)
                {
                    str.Add(o.Designator);
                }
                return str;
            }
        }

        public Dictionary<string, string> OcvImagePath
        {
            get { return _ocvImagePath; }
            set { _ocvImagePath = value; }
        }
        #endregion
    }
}
