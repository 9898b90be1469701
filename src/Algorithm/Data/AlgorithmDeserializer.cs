/*
 * Builds algorithm objects from a line-oriented text format that mixes plain legacy lines with
 * one-line XML-style tags, and registers each one in shared lookup maps while recording
 * device-name and part-number clashes with a conflict manager. Deserialize(string) buffers legacy
 * lines and Alg/Par tag pairs in the cur* fields. A header line (#, USER, DEVI) or any other tag
 * commits the buffered algorithm through DecodeNewLineAlgorithm, and CommitEndOfFile commits the
 * last one. Committed algorithms go through GenerateMapWithConflict and the OCV maps, after which
 * other tags, image folders and OCV paths are attached by device name. A second path takes already
 * built algorithms, including OCV ones decoded from raw tag text, and alternate-algorithm data
 * files are merged through an AlternateAlgoManager.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;


namespace RalbeRex.Algorithm.Data
{
    public class AlgorithmDeserializer
    {
        /// <summary>
        /// Caller-owned list that receives every algorithm committed by either Deserialize
        /// overload, in commit order; DecodeNewLineAlgorithm relies on its last element being the
        /// algorithm currently being built.
        /// </summary>
        private List<Algorithm> algorithmList;
        /// <summary>
        /// Caller-owned list of every non-Alg/Par tag decoded, whether or not a matching algorithm
        /// was found for it.
        /// </summary>
        private List<XmlGeneral> otherXmlList;

        private AlgoMapTable _algoMapTable;
        private AlgoConflictManager algoConflictManager;
        private AlternateAlgoManager _alternateAlgoManager;

        private long totalDeviceConflicts;
        private long totalPartNumConflicts;
        private long totalOcvDeviceConflicts;
        private long totalOcvPartNumConflicts;

        /// <summary>
        /// Counts algorithms appended by the line parser; it is only ever incremented.
        /// </summary>
        private long curAlgoIndex;
        /// <summary>
        /// Legacy lines for the algorithm being read accumulate here until a commit turns them into
        /// an Algorithm and starts a fresh Legacy.
        /// </summary>
        private Legacy curLegacy;
        /// <summary>
        /// Completed Alg/Par pairs waiting to be attached to the next committed algorithm.
        /// </summary>
        private List<XmlAlgoParamPair> curAlgoParamPairList;
        /// <summary>
        /// Pair being filled: an Alg tag sets its Algo and later Par tags add parameters; it is
        /// treated as complete only once Algo is non-null.
        /// </summary>
        private XmlAlgoParamPair curAlgoParamPair;

        /// <summary>
        /// Name given through AlgoOriName; while it is empty, each committed device uses its own
        /// device name as OriAlgoName.
        /// </summary>
        private String oriAlgoName;

        #region Internal Accessor
        /// <summary>
        /// Number of algorithms rejected because their device name was already mapped; part-number
        /// clashes are counted separately, and an algorithm adds to only one of the two counts.
        /// </summary>
        public long TotalDeviceConflicts
        {
            get { return totalDeviceConflicts; }
        }
        public long TotalPartNumConflicts
        {
            get { return totalPartNumConflicts; }
        }
        #endregion
        /*
         * Generate Ocv Device Map
         * */
        private void GenerateOcvDeviceMap(Algorithm algo)
        {
            // Only the first Alg/Par pair decides whether the algorithm is OCV. A device already
            // in the OCV map is reported as a conflict and the earlier entry is kept.
            if (algo.AlgoXmlPairList.Count > 0
             && algo.AlgoXmlPairList[0].Algo.AlgoType == "ocv")
            {
                algo.AlgoType = AlgorithmType.OCV;
                if (_algoMapTable.OcvAlgoDeviceMap.ContainsKey(algo.DeviceName))
                {
                    totalOcvDeviceConflicts++;
                    algoConflictManager.AddOcvNameConflict(algo, algo.DeviceName, String.Empty);
                }
                else
                {
                    OcvAlgorithm ocvAlgo = new OcvAlgorithm(algo);
                    _algoMapTable.OcvAlgoDeviceMap.Add(algo.DeviceName, ocvAlgo);
                }
            }
        }

        private void GenerateOcvPartNumMap(XmlOcv xmlOcv)
        {
            // OCV tags whose name matches no known OCV device are ignored entirely, so that device
            // must have been committed first.
            if (_algoMapTable.OcvAlgoDeviceMap.ContainsKey(xmlOcv.Name))
            {
                OcvAlgorithm currentOcvAlgo = _algoMapTable.OcvAlgoDeviceMap[xmlOcv.Name];
                currentOcvAlgo.OcvXml.Add(xmlOcv);
                // A designator maps to a list, so a repeated designator is still recorded: the OCV
                // algorithm is appended and the clash is only counted. Example: two OCV tags with
                // designator D give a list of two and one conflict.
                if (_algoMapTable.OcvAlgoPartNumMap.ContainsKey(xmlOcv.Designator))
                {
                    List<OcvAlgorithm> ocvAlgoList = _algoMapTable.OcvAlgoPartNumMap[xmlOcv.Designator];
                    ocvAlgoList.Add(currentOcvAlgo);
                    totalOcvPartNumConflicts++;

                    // In both branches, a regular algorithm mapped under the same part number gets
                    // the OCV algorithm linked by device name, at most once per device.
                    if (_algoMapTable.AlgoPartNumMap.ContainsKey(xmlOcv.Designator))
                    {
                        Algorithm algo = _algoMapTable.AlgoPartNumMap[xmlOcv.Designator];
                        if (!algo.OcvAlgorithms.ContainsKey(currentOcvAlgo.Algo.DeviceName))
                        {
                            algo.OcvAlgorithms.Add(currentOcvAlgo.Algo.DeviceName, currentOcvAlgo);
                        }
                    }
                }
                else
                {
                    List<OcvAlgorithm> ocvAlgoList = new List<OcvAlgorithm>();
                    ocvAlgoList.Add(currentOcvAlgo);
                    _algoMapTable.OcvAlgoPartNumMap.Add(xmlOcv.Designator, ocvAlgoList);

                    if (_algoMapTable.AlgoPartNumMap.ContainsKey(xmlOcv.Designator))
                    {
                        Algorithm algo = _algoMapTable.AlgoPartNumMap[xmlOcv.Designator];
                        if (!algo.OcvAlgorithms.ContainsKey(currentOcvAlgo.Algo.DeviceName))
                        {
                            algo.OcvAlgorithms.Add(currentOcvAlgo.Algo.DeviceName, currentOcvAlgo);
                        }
                    }
                }
            }
        }

        private void AddOtherXmlToAlgorithm(XmlGeneral xmlData)
        {
            String xmlDeviceName = String.Empty;
            // Lead-ringer tags carry their device in DeviceName; every other tag is matched by its
            // first attribute value.
            if (xmlData.xmlType == XmlGeneral.XmlType.LeadRinger)
            {
                XmlLeadRinger xmlLeadRinger = (XmlLeadRinger)xmlData;
                xmlDeviceName = xmlLeadRinger.DeviceName;
            }
            else
            {
                xmlDeviceName = xmlData.FirstValue;
            }

            // Tags for an unmapped device, including one rejected as a conflict, stay only in
            // otherXmlList.
            if (_algoMapTable.AlgoDeviceMap.ContainsKey(xmlDeviceName))
            {
                Algorithm currentAlgo = _algoMapTable.AlgoDeviceMap[xmlDeviceName];
                currentAlgo.OtherXmlList.Add(xmlData);
            }
        }

        private void DecodeNewLineAlgorithm()
        {
            bool newDeviceFlag = false;
            // A non-empty Device means legacy lines for a new algorithm were read, so that
            // algorithm is appended before the pending pairs are attached; otherwise those pairs
            // go to the previously appended algorithm.
            if (curLegacy.Device != String.Empty)
            {
                Algorithm algo = new Algorithm();
                algo.Legacy = curLegacy;
                algorithmList.Add(algo);
                curAlgoIndex++;
                //Start a new algo
                curLegacy = new Legacy();
                newDeviceFlag = true;
            }

            // The half-built pair is flushed only if it has an Alg tag; a pair with only Par tags
            // is left in place.
            if (curAlgoParamPair.Algo != null)
            {
                curAlgoParamPairList.Add(curAlgoParamPair);
                curAlgoParamPair = new XmlAlgoParamPair();
            }

            // Pairs are attached before mapping below, so GenerateOcvDeviceMap can set AlgoType to
            // OCV before GenerateMapWithConflict checks it to choose the OcvAlgos bucket. Last
            // throws if no algorithm has been appended yet.
            if (curAlgoParamPairList.Count > 0)
            {
                Algorithm algo = algorithmList.Last<Algorithm>();
                algo.AlgoXmlPairList = curAlgoParamPairList;

                GenerateOcvDeviceMap(algo);

                curAlgoParamPairList = new List<XmlAlgoParamPair>();
            }


            if (newDeviceFlag)
            {
                Algorithm algo = algorithmList.Last<Algorithm>();

                // oriAlgoName is not cleared after use, so a name set once applies to every later
                // committed device until AlgoOriName changes it.
                if (oriAlgoName == String.Empty)
                {
                    algo.OriAlgoName = algo.DeviceName;
                }
                else
                {
                    algo.OriAlgoName = oriAlgoName;
                }

                GenerateMapWithConflict(algo);
            }
        }

        /// <summary>
        /// The ref arguments are stored as references, so the caller's lists, map table and
        /// conflict manager are filled in place.
        /// </summary>
        public AlgorithmDeserializer(ref List<Algorithm> algoListInput, 
                                     ref List<XmlGeneral> otherXmlListInput,
                                     ref AlgoMapTable algoMapTableInput,
                                     ref AlgoConflictManager algoConflictManagerInput)
        {
            algorithmList = algoListInput;
            _algoMapTable = algoMapTableInput;
            algoConflictManager = algoConflictManagerInput;

            curAlgoIndex = 0;

            totalDeviceConflicts = 0;
            totalPartNumConflicts = 0;
            totalOcvDeviceConflicts = 0;
            totalOcvPartNumConflicts = 0;

            otherXmlList = otherXmlListInput;

            curLegacy = new Legacy();
            curAlgoParamPairList = new List<XmlAlgoParamPair>();
            curAlgoParamPair = new XmlAlgoParamPair();

            _alternateAlgoManager = new AlternateAlgoManager();

            oriAlgoName = String.Empty;
        }

        /// <summary>
        /// Needed after the last line, because a buffered algorithm is otherwise committed only
        /// when the next header line or non-Alg/Par tag arrives.
        /// </summary>
        public void CommitEndOfFile()
        {
            DecodeNewLineAlgorithm();
        }

        public void LoadOcvImageIntoAlgo(String folderPath, String algoName)
        {
            // Get OCV image from folder.
            string[] ocvImagePath = Directory.GetFiles(folderPath, algoName + ".*");
            // Collects files named after the algorithm plus those with the _0_0 suffix, keyed by
            // file name. Directory.GetFiles throws if the folder does not exist, and
            // Dictionary.Add throws on a repeated name.
            string[] ocvImageMainPath = Directory.GetFiles(folderPath, algoName + "_0_0.*");

            Dictionary<String, String> imageInfo = new Dictionary<String, String>();

            foreach (var image in ocvImagePath)
            {
                imageInfo.Add(Path.GetFileName(image), image);
            }

            foreach (var image in ocvImageMainPath)
            {
                imageInfo.Add(Path.GetFileName(image), image);
            }

            // The collected map replaces the OCV algorithm's existing one; for an unknown name the
            // files are listed but discarded.
            if (_algoMapTable.OcvAlgoDeviceMap.ContainsKey(algoName))
            {
                OcvAlgorithm ocvAlgo = _algoMapTable.OcvAlgoDeviceMap[algoName];
                ocvAlgo.OcvImagePath = imageInfo;
            }
        }

        public void LoadComponentImageFromLibrary(String folderPath, String algoName)
        {
            // Only .jpg files directly in the folder are taken, not subfolders, and the whole list
            // replaces any image set the algorithm already had.
            string[] algorithmImagePath = Directory.GetFiles(folderPath, "*.jpg");

            AlgorithmImage algorithmImages = new AlgorithmImage();

            foreach (var imagePath in algorithmImagePath)
            {
                algorithmImages.AlgorithmImagePathList.Add(imagePath);
            }

            if (_algoMapTable.AlgoDeviceMap.ContainsKey(algoName))
            {
                Algorithm algo = _algoMapTable.AlgoDeviceMap[algoName];
                algo.AlgorithmImage = algorithmImages;
            }
        }

        public Boolean LoadAlternateAlgo(FileStream datFs)
        {
            // On success the map table takes the manager's list and map; on failure it is left as
            // it was.
            if (_alternateAlgoManager.LoadAlternateAlgo(datFs) == true)
            {
                _algoMapTable.AlternateAlgoList = _alternateAlgoManager.AlternateAlgoList;
                _algoMapTable.AlternateAlgoMap = _alternateAlgoManager.AlternateAlgoMap;
                return true;
            }

            return false;
        }

        public Boolean Deserialize(String line)
        {
            // Blank lines are accepted and change nothing.
            if (line.Trim() == "")
                return true;

            if (line[0] == '<')
            {
                // The three characters after '<' select the handler. Alg and Par only buffer data;
                // any other tag first commits the pending algorithm so the tag can attach to it by
                // device name.
                String tag = line.Substring(1, 3);
                if (tag == "Alg")
                {
                    // A new Alg tag closes the previous pair, so each pair holds one Alg followed
                    // by its Par tags.
                    if (curAlgoParamPair.Algo != null)
                    {
                        curAlgoParamPairList.Add(curAlgoParamPair);
                        curAlgoParamPair = new XmlAlgoParamPair();
                    }

                    XmlAlgorithm xmlAlgo = new XmlAlgorithm();
                    xmlAlgo.Decode(line);
                    curAlgoParamPair.Algo = xmlAlgo;
                }
                else if (tag == "Par")
                {
                    XmlParameter xmlParam = new XmlParameter();
                    xmlParam.Decode(line);
                    curAlgoParamPair.Parameters.Add(xmlParam);
                }
                else
                {
                    DecodeNewLineAlgorithm();

                    String xmlTag = line.Substring(1, 3);
                    switch (xmlTag)
                    {
                        case "OCV":
                            XmlOcv ocv = new XmlOcv();
                            ocv.Decode(line);
                            otherXmlList.Add(ocv);
                            AddOtherXmlToAlgorithm(otherXmlList.Last<XmlGeneral>());
                            // OCV tags also feed the part-number map after being attached to their
                            // device.
                            GenerateOcvPartNumMap(ocv);
                            break;
                        case "Lea":
                            XmlLeadRinger leadRinger = new XmlLeadRinger();
                            leadRinger.Decode(line);
                            otherXmlList.Add(leadRinger);
                            AddOtherXmlToAlgorithm(otherXmlList.Last<XmlGeneral>());
                            break;
                        default:
                            XmlGeneral general = new XmlGeneral();
                            general.Decode(line);
                            otherXmlList.Add(general);
                            AddOtherXmlToAlgorithm(otherXmlList.Last<XmlGeneral>());
                            break;
                    }

                    
                }
            }
            else
            {
                bool newAlgo = false;

                // A # line, or one longer than four characters starting with USER or DEVI, starts
                // a new algorithm, so the buffered one is committed before this line is read into
                // the fresh Legacy.
                if (line[0] == '#')
                {
                    newAlgo = true;
                }

                if (!newAlgo && line.Count() > 4)
                {
                    String tag = line.Substring(0, 4);
                    if (tag == "USER" || tag == "DEVI")
                    {
                        newAlgo = true;
                    }   
                }

                if (newAlgo)
                {
                    DecodeNewLineAlgorithm();
                }

                // Every non-tag line, header or not, goes to the current Legacy.
                curLegacy.Deserialize(line);
            }

            // This overload never returns false.
            return true;
        }

        /// <summary>
        /// Adds a copy of an already built Algorithm; the copy is what gets mapped, stored and
        /// OCV-mapped, so edits never reach the caller's object.
        /// </summary>
        public void Deserialize(Algorithm algo)
        {
            // Here mapping runs before GenerateOcvDeviceMap, the reverse of the
            // DecodeNewLineAlgorithm order, so the OcvAlgos bucket is chosen only if the clone
            // already carries the OCV type.
            Algorithm clone = algo.Clone();

            GenerateMapWithConflict(clone);
            GenerateOcvDeviceMap(clone);
            List<XmlGeneral> tempList = clone.OtherXmlList;

            foreach (var xml in tempList)
            {
                otherXmlList.Add(xml);

                // Each OCV entry is rebuilt as an XmlOcv from the shared fields, because
                // GenerateOcvPartNumMap takes that type; other entries are only added to
                // otherXmlList.
                if (xml.xmlType == XmlGeneral.XmlType.Ocv)
                {
                    XmlOcv ocv = new XmlOcv();
                    ocv.AlgoList = xml.AlgoList;
                    ocv.xmlType = xml.xmlType;
                    ocv.FirstName = xml.FirstName;
                    ocv.FirstValue = xml.FirstValue;
                    GenerateOcvPartNumMap(ocv);
                }
            }

            algorithmList.Add(clone);
        }

        public void AddOcvPath(Dictionary<String,String> ocvPath, String ocvName)
        {
            // Replaces the image map of a known OCV device; unknown names are ignored.
            if (_algoMapTable.OcvAlgoDeviceMap.ContainsKey(ocvName))
            {
                OcvAlgorithm ocvAlgo = _algoMapTable.OcvAlgoDeviceMap[ocvName];
                ocvAlgo.OcvImagePath = ocvPath;
            }
        }

        /// <summary>
        /// This affects only devices committed by the line parser from now on;
        /// Deserialize(Algorithm) leaves the clone's OriAlgoName untouched.
        /// </summary>
        public void AlgoOriName(String name)
        {
            oriAlgoName = name;
        }

        public void GenerateMapWithConflict(Algorithm algo)
        {
            String tempPartNum = String.Empty;
            String tempDevice = String.Empty;
            // Finds the first part number that is already mapped. A device-name clash still takes
            // priority below, and each algorithm records at most one conflict.
            foreach (String partNum in algo.UserPartNum)
            {
                if (_algoMapTable.AlgoPartNumMap.ContainsKey(partNum))
                {
                    tempPartNum = partNum;
                    break;
                }
            }

            if (_algoMapTable.AlgoDeviceMap.ContainsKey(algo.DeviceName))
            {
                tempDevice = algo.DeviceName;
            }

            // A conflicting algorithm is handed to the conflict manager and left out of every map.
            if (tempDevice != String.Empty)
            {
                totalDeviceConflicts++;
                algoConflictManager.AddDeviceNameConflict(algo, String.Empty);
            }
            else if (tempPartNum != String.Empty)
            {
                totalPartNumConflicts++;
                algoConflictManager.AddPartNumberConflict(algo, tempPartNum, String.Empty);
            }
            else
            {
                // Example: device R1 with part numbers P1 and P2, neither mapped, goes into
                // AlgoDeviceMap and AlgoWithPartnum, and then P1 and P2 both map to it. Had P2
                // already been mapped, nothing would be added and one part-number conflict would
                // be counted.
                _algoMapTable.AlgoDeviceMap.Add(algo.DeviceName, algo);

                // A mapped algorithm lands in at most one bucket: with part numbers, OCV without
                // part numbers, or everything else.
                if (algo.UserPartNum.Count > 0)
                {
                    _algoMapTable.AlgoWithPartnum.Add(algo.DeviceName, algo);
                }
                else if (algo.AlgoType == AlgorithmType.OCV)
                {
                    if (!_algoMapTable.OcvAlgos.ContainsKey(algo.DeviceName))
                    {
                        _algoMapTable.OcvAlgos.Add(algo.DeviceName, new OcvAlgorithm(algo));
                    }
                }
                else
                {
                    _algoMapTable.AlgoWithoutPartnum.Add(algo.DeviceName, algo);
                }

                foreach (String partNum in algo.UserPartNum)
                {
                    // This check skips a part number listed twice in the algorithm's own list, so
                    // the first entry wins.
                    if (!_algoMapTable.AlgoPartNumMap.ContainsKey(partNum))
                    {
                        _algoMapTable.AlgoPartNumMap.Add(partNum, algo);
                    }
                }
            }
        }

        public void DeserializeOCVAlgorithm(Algorithm algo, String rawOcvAlgo, List<String> ocvParam)
        {
            Boolean skipLine;
            String paramName = String.Empty;
            XmlParameter xmlParam = new XmlParameter();
            // The non-greedy match yields each <...> segment of the raw text in order; text
            // outside angle brackets is dropped.
            String startPattern = @"\<(.*?)\>";
            Regex startRegEx = new Regex(startPattern);

            MatchCollection ocvLines = startRegEx.Matches(rawOcvAlgo);
            if (ocvLines == null || ocvLines.Count == 0) return;
            if (ocvLines.Count > 0)
            {
                // Replaces the shared pending pair state with one fresh pair, so Alg/Par data
                // buffered by the line parser but not yet committed is discarded.
                curAlgoParamPairList = new List<XmlAlgoParamPair>();
                curAlgoParamPair = new XmlAlgoParamPair();
                curAlgoParamPair.Algo = new XmlAlgorithm();
                curAlgoParamPair.Parameters = new List<XmlParameter>();

                for (int i = 0; i < ocvLines.Count; i++)
                {
                    skipLine = false;
                    _DecodeOCVAlgorithm(ocvLines[i].Value, ref skipLine, ref xmlParam, ref paramName);
                    // A segment whose tag starts with '_' also skips the segment right after it,
                    // through i++ here plus the loop step. Example: with segments 0, 1 and 2 and
                    // segment 0 starting with '_', decoding resumes at 2.
                    if (skipLine)
                    {
                        i++;
                        continue;
                    }
                }

                // Parameters are flushed when the next "Par" tag arrives; the last one is added here.
                if (xmlParam.AlgoList.Count > 0)
                {
                    curAlgoParamPair.Parameters.Add(xmlParam);
                }
                curAlgoParamPairList.Add(curAlgoParamPair);
                algo.AlgoXmlPairList = curAlgoParamPairList;

                XmlOcv xmlOcv = new XmlOcv();
                // ocvParam needs at least three entries: index 0 supplies both OCV and Model, 1
                // the designator and 2 the type. A shorter list throws here, outside any catch.
                xmlOcv.AlgoList.Add(_AssignXmlPair("OCV", ocvParam[0]));
                xmlOcv.AlgoList.Add(_AssignXmlPair("Model", ocvParam[0]));
                xmlOcv.AlgoList.Add(_AssignXmlPair("Designator", ocvParam[1]));
                xmlOcv.AlgoList.Add(_AssignXmlPair("Type", ocvParam[2]));
                algo.OtherXmlList.Add(xmlOcv);
            }
        }

        private void _DecodeOCVAlgorithm(String line, ref Boolean skipLine,
                                        ref XmlParameter xmlParam, ref String paramName)
        {
            try
            {
                // Substring throws on segments shorter than four characters; the catch below turns
                // that and any other decode error into a skipped segment. Closing tags and Val
                // tags are ignored.
                String tag = line.Substring(1, 3);
                if (line.Trim() == "" || line[1] == '/' || tag == "Val") return;

                // Splitting on quotes, brackets, '=' and spaces turns a tag with attributes
                // a1="v1" a2="v2" into tag, a1, v1, a2, v2; values containing those characters are
                // split further.
                String[] tokens = line.Split(new char[] { ' ', '=', '"', '<', '>', '!', '[', ']' }, StringSplitOptions.RemoveEmptyEntries);

                //Decode machine parameters
                if (tag == "Alg")
                {
                    // The first attribute's name is replaced with Algorithm, then names and values
                    // are paired from index 1. An odd token count makes tokens[i + 1] throw after
                    // the earlier pairs were already added.
                    tokens[1] = "Algorithm";

                    for (int i = 1; i < tokens.Count(); i += 2)
                    {
                        curAlgoParamPair.Algo.AlgoList.Add(_AssignXmlPair(tokens[i], tokens[i + 1]));
                    }
                }
                else if (tag == "Par")
                {
                    // This split keeps empty pieces, so <P k="v"> gives an empty string, P k, an
                    // empty string, v and two empty strings. Index 3 therefore holds the value,
                    // and index 2 is reused for the header.
                    String[] parToken = line.Split(new char[] { '=', '"', '<', '>' }); //GarbeTra parameter xml has no space between "Name:"Value" make split to certain length

                    // A new Par tag closes the previous parameter, so each XmlParameter collects
                    // the name/CDATA pairs that follow its own Par tag.
                    if (xmlParam != null && xmlParam.AlgoList != null && xmlParam.AlgoList.Count > 0)
                    {
                        curAlgoParamPair.Parameters.Add(xmlParam);
                    }

                    parToken[2] = "Parameter";

                    xmlParam = new XmlParameter();
                    xmlParam.AlgoList.Add(_AssignXmlPair(parToken[2], parToken[3]));
                }
                else if (tag[0] == '_')
                {
                    skipLine = true;
                    return;
                }
                else if (tag == "![C")
                {
                    // A CDATA segment supplies the value for the element name remembered just
                    // before it: <W> then <![CDATA[5]]> adds W with 5, and <![CDATA[]]> adds W
                    // with an empty string. The name is then cleared, so a second CDATA adds
                    // nothing.
                    if (String.IsNullOrWhiteSpace(paramName) == false)
                    {
                        if (tokens.Count() == 2)
                        {
                            xmlParam.AlgoList.Add(_AssignXmlPair(paramName, tokens[1]));
                        }
                        else
                        {
                            xmlParam.AlgoList.Add(_AssignXmlPair(paramName, ""));
                        }
                        paramName = String.Empty;
                    }
                }
                else
                {
                    // Any other opening tag records its element name to pair with the next CDATA
                    // value.
                    paramName = tokens[0];
                }
            }
            catch (Exception)
            {
                // Not critical if the line is not decoded. Simply ignore.
            }
        }

        private XmlPair _AssignXmlPair(String key, String value)
        {
            XmlPair returnVal = new XmlPair();
            returnVal.Header = key;
            returnVal.Value = value;
            return returnVal;
        }

        public Boolean DeserializeAlternateAlgorithm(FileStream datFs, String devName)
        {
            try
            {
                Boolean couldLoad = false;

                // A null or unreadable stream returns false before any reading. The using block
                // disposes the reader, which by default also closes datFs.
                if (datFs == null || datFs.CanRead == false)
                    return false;

                using (StreamReader streamReader = new
                   StreamReader(datFs))
                {
                    String inputLine = String.Empty;
                    while ((inputLine = streamReader.ReadLine()) != null)
                    {
                        if (inputLine.Trim() == "") continue;

                        // Only lines starting with a or m are handled; all others are skipped.
                        switch (inputLine[0])
                        {
                            case 'a':
                                // An a line names the device in its second whitespace-separated
                                // token and the alternate algorithms after it. A line with only
                                // one token throws, and the method returns false.
                                String[] tokens = inputLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

                                if (tokens[1] == devName)
                                {
                                    couldLoad = true;

                                    // Before re-parsing, the device's map entry is removed, and
                                    // for each listed name the first matching list entry is
                                    // removed, so the line replaces rather than duplicates them.
                                    if (_alternateAlgoManager.AlternateAlgoMap.ContainsKey(devName))
                                    {
                                        _alternateAlgoManager.AlternateAlgoMap.Remove(devName);
                                    }

                                    for (int i = 2; i < tokens.Length; i++)
                                    {
                                        IEnumerable<AlternateAlgo> y = _alternateAlgoManager.AlternateAlgoList.
                                                                        Where(x => x.AlgoName == tokens[i]);

                                        if (y != null && y.Count() > 0)
                                        {
                                            _alternateAlgoManager.AlternateAlgoList.Remove(y.First());
                                        }
                                    }

                                    if (!_alternateAlgoManager.DeserializeAltAlgo(inputLine))
                                    {
                                        return false;
                                    }
                                }
                                break;

                            case 'm':
                                // Only the first m line after a matching a line is parsed; the
                                // method then publishes the manager's list and map and returns at
                                // once. Any m lines before a match are ignored.
                                if (couldLoad)
                                {
                                    if (!_alternateAlgoManager.DeserializeAltParam(inputLine))
                                    {
                                        return false;
                                    }

                                    _algoMapTable.AlternateAlgoList = _alternateAlgoManager.AlternateAlgoList;
                                    _algoMapTable.AlternateAlgoMap = _alternateAlgoManager.AlternateAlgoMap;

                                    return true;
                                }
                                break;
                        }
                    }
                }

                // Reached when no m line follows a match, including when the device never appears;
                // true is returned and the map table is not updated here.
                return true;
            }
            catch (Exception)
            {
                // Any exception, including one from a short a line, yields false.
                return false;
            }
        }
    }
}
