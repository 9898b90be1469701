using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalbeRex.Algorithm.Data;
using EvtaRix.DataLayer;

namespace RalbeRex.Algorithm
{
    /// <summary>
    /// One device type of the legacy algorithm database: its legacy text block (name, part
    /// numbers, parameters), its algorithm and parameter XML lines, the other XML records naming
    /// it (OCV, lead ringer...), and the OCV algorithms and alternates linked to it.
    /// In a golden library each algorithm is a folder "jp_&lt;device&gt;" holding Legacy.jetalgo,
    /// OriAlgoName.jetalgo, AlgoXml.jetalgo, OtherXml.jetalgo, AlternateAlgo\&lt;device&gt;.alt,
    /// ocv\&lt;model&gt;\{Legacy,AlgoXml,OtherXml}.jetalgo with the model's files, and image\*.jpg,
    /// as AlgoDatabaseManager.LoadSingleAlgorithmFolder reads them.
    /// </summary>
    public class Algorithm
    {
        Legacy _legacy = new Legacy();

        public Legacy Legacy
        {
            get { return _legacy; }
            set
            {
                _legacy = value;
                AlgoType = TypeOfDevice(_legacy.Device);
            }
        }

        public string DeviceName
        {
            get { return _legacy.Device; }
            set { _legacy.Device = value; }
        }

        public List<string> UserPartNum
        {
            get { return _legacy.PartNumbers; }
            set { _legacy.PartNumbers = value; }
        }

        public string OriAlgoName { get; set; }
        public AlgorithmType AlgoType { get; set; }
        public List<XmlAlgoParamPair> AlgoXmlPairList { get; set; }
        public List<XmlGeneral> OtherXmlList { get; private set; }
        public Dictionary<string, OcvAlgorithm> OcvAlgorithms { get; private set; }
        public Dictionary<string, AltAlgorithm> AlternateAlgorithms { get; private set; }
        public AlgorithmImage AlgorithmImage { get; set; }
        public ExtendProperties EplxInfo { get; set; }
        public bool IsSelected { get; set; }

        public Algorithm()
        {
            OriAlgoName = string.Empty;
            AlgoType = AlgorithmType.UNKNOWN;
            AlgoXmlPairList = new List<XmlAlgoParamPair>();
            OtherXmlList = new List<XmlGeneral>();
            OcvAlgorithms = new Dictionary<string, OcvAlgorithm>();
            AlternateAlgorithms = new Dictionary<string, AltAlgorithm>();
            AlgorithmImage = new AlgorithmImage();
        }

        /// <summary>
        /// The type letter is the device name's first letter, as for JSON devices ("pa..." is P,
        /// other "p..." O); an OCV algorithm is marked OCV when its XML is read.
        /// </summary>
        static AlgorithmType TypeOfDevice(string deviceName)
        {
            if (string.IsNullOrEmpty(deviceName))
            {
                return AlgorithmType.UNKNOWN;
            }
            if (deviceName[0] == 'p')
            {
                return deviceName.StartsWith("pa") ? AlgorithmType.P : AlgorithmType.O;
            }
            AlgorithmType type;
            if (deviceName[0] != 'o' && System.Enum.TryParse(deviceName.Substring(0, 1).ToUpperInvariant(), out type))
            {
                return type;
            }
            return AlgorithmType.UNKNOWN;
        }

        /// <summary>
        /// Text, XML and the linked OCV algorithms are copied, so renaming the copy leaves the
        /// original as it was; alternates and the extended properties are shared.
        /// </summary>
        public Algorithm Clone()
        {
            Algorithm clone = new Algorithm()
            {
                _legacy = _legacy.Clone(),
                OriAlgoName = OriAlgoName,
                AlgoType = AlgoType,
                EplxInfo = EplxInfo,
                IsSelected = IsSelected
            };
            foreach (XmlAlgoParamPair pair in AlgoXmlPairList)
            {
                XmlAlgoParamPair pairCopy = new XmlAlgoParamPair();
                pairCopy.Algo = pair.Algo == null ? null : (XmlAlgorithm)pair.Algo.Clone();
                pairCopy.Parameters = pair.Parameters.Select(x => (XmlParameter)x.Clone()).ToList();
                clone.AlgoXmlPairList.Add(pairCopy);
            }
            clone.OtherXmlList.AddRange(OtherXmlList.Select(x => x.Clone()));
            foreach (KeyValuePair<string, OcvAlgorithm> ocv in OcvAlgorithms)
            {
                clone.OcvAlgorithms.Add(ocv.Key, new OcvAlgorithm(ocv.Value.Algo == this ? clone : ocv.Value.Algo.Clone())
                {
                    OcvXml = ocv.Value.OcvXml.Select(x => (XmlOcv)x.Clone()).ToList(),
                    OcvImagePath = new Dictionary<string, string>(ocv.Value.OcvImagePath)
                });
            }
            clone.AlternateAlgorithms = new Dictionary<string, AltAlgorithm>(AlternateAlgorithms);
            clone.AlgorithmImage.AlgorithmImagePathList.AddRange(AlgorithmImage.AlgorithmImagePathList);
            return clone;
        }

        /// <summary>
        /// Same device name, parameters and XML; part numbers (USER lines) are not compared.
        /// </summary>
        public bool IsIdentical(Algorithm other)
        {
            if (other == null || _legacy.Serialize(false) != other._legacy.Serialize(false)
                || SerializeXml() != other.SerializeXml() || OtherXmlList.Count != other.OtherXmlList.Count)
            {
                return false;
            }
            for (int i = 0; i < OtherXmlList.Count; i++)
            {
                if (!OtherXmlList[i].IsIdentical(other.OtherXmlList[i]))
                {
                    return false;
                }
            }
            return true;
        }

        string SerializeXml()
        {
            List<string> lines = new List<string>();
            foreach (XmlAlgoParamPair pair in AlgoXmlPairList)
            {
                if (pair.Algo != null)
                {
                    lines.Add(pair.Algo.Serialize());
                }
                lines.AddRange(pair.Parameters.Select(x => x.Serialize()));
            }
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// The device as .dat lines: the legacy block, then its algorithm and parameter lines.
        /// The other XML records are written apart, after the "! OCVDatabase" line.
        /// </summary>
        public string Serialize()
        {
            string xml = SerializeXml();
            return xml.Length == 0 ? _legacy.Serialize() : _legacy.Serialize() + Environment.NewLine + xml;
        }

        public void RenamePartNumber(string partNumber, bool replace)
        {
            if (replace)
            {
                UserPartNum = new List<string>() { partNumber };
            }
            else if (!UserPartNum.Contains(partNumber))
            {
                UserPartNum.Add(partNumber);
            }
        }

        /// <summary>
        /// Renames the device and every XML value that named it: the algorithm lines' names and
        /// parents and the first value of its other records.
        /// </summary>
        public void RenameDeviceName(string newName)
        {
            string oldName = DeviceName;
            DeviceName = newName;
            foreach (XmlAlgoParamPair pair in AlgoXmlPairList.Where(x => x.Algo != null))
            {
                if (pair.Algo.AlgoName == oldName) pair.Algo.AlgoName = newName;
                if (pair.Algo.AlgoList.Count > 3 && pair.Algo.AlgoList[3].Value == oldName) pair.Algo.AlgoList[3].Value = newName;
            }
            foreach (XmlGeneral xml in OtherXmlList.Where(x => x.FirstValue == oldName))
            {
                xml.FirstValue = newName;
            }
        }

        /// <summary>
        /// Gives each linked OCV model the standard name prefix + part number + postfix + n (n
        /// counting the models of that part number from 1), renaming its records, its map entries
        /// and its files. In a .dat folder (isLibrary false) the files are copied under the new
        /// name beside the old ones, and keptFiles receives the files to keep. In a library
        /// (isLibrary true) they are copied into the sibling model folder of the new name, and
        /// keptFiles receives the old files, whose folders the caller removes.
        /// </summary>
        public void RenameOCVwithFormat(AlgoMapTable mapTable, ref List<string> keptFiles, string prefix, string postfix, bool isLibrary)
        {
            Dictionary<string, int> countPerPartNum = new Dictionary<string, int>();
            foreach (OcvAlgorithm ocv in OcvAlgorithms.Values.ToList())
            {
                string oldName = ocv.OcvModelName;
                string partNum = ocv.OcvXml.Count > 0 ? ocv.OcvXml[0].Designator : DeviceName;
                countPerPartNum[partNum] = countPerPartNum.ContainsKey(partNum) ? countPerPartNum[partNum] + 1 : 1;
                string newName = prefix + partNum + postfix + countPerPartNum[partNum];
                if (oldName == newName)
                {
                    if (!isLibrary) keptFiles.AddRange(ocv.OcvImagePath.Values);
                    continue;
                }

                Dictionary<string, string> newPaths = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> file in ocv.OcvImagePath)
                {
                    string newKey = newName + file.Key.Substring(oldName.Length);
                    string folder = Path.GetDirectoryName(file.Value);
                    if (isLibrary)
                    {
                        folder = Path.Combine(Path.GetDirectoryName(folder), newName);
                        Directory.CreateDirectory(folder);
                    }
                    string newPath = Path.Combine(folder, newKey);
                    File.Copy(file.Value, newPath, true);
                    newPaths.Add(newKey, newPath);
                    keptFiles.Add(isLibrary ? file.Value : newPath);
                }
                ocv.OcvImagePath = newPaths;
                ocv.ChangeOcvDeviceName(ocv, newName);
                foreach (XmlOcv xmlOcv in ocv.OcvXml)
                {
                    xmlOcv.Name = newName;
                    xmlOcv.Model = newName;
                }
                OcvAlgorithms.Remove(oldName);
                OcvAlgorithms[newName] = ocv;
                Rekey(mapTable.OcvAlgoDeviceMap, oldName, newName);
                Rekey(mapTable.OcvAlgos, oldName, newName);
                Rekey(mapTable.AlgoDeviceMap, oldName, newName);
            }
        }

        static void Rekey<T>(Dictionary<string, T> map, string oldKey, string newKey)
        {
            if (map.ContainsKey(oldKey))
            {
                map[newKey] = map[oldKey];
                map.Remove(oldKey);
            }
        }

        string FolderIn(string libraryPath)
        {
            return Path.Combine(libraryPath, "jp_" + DeviceName);
        }

        void WriteTextFiles(string folder)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Legacy.jetalgo"), _legacy.Serialize() + Environment.NewLine);
            File.WriteAllText(Path.Combine(folder, "AlgoXml.jetalgo"), SerializeXml() + Environment.NewLine);
            File.WriteAllLines(Path.Combine(folder, "OtherXml.jetalgo"), OtherXmlList.Select(x => x.Serialize()));
        }

        static void CopyInto(string folder, string file)
        {
            string dest = Path.Combine(folder, Path.GetFileName(file));
            if (File.Exists(file) && Path.GetFullPath(file) != Path.GetFullPath(dest))
            {
                File.Copy(file, dest, true);
            }
        }

        /// <summary>
        /// Writes (over) this algorithm's folder jp_&lt;device&gt; under the library path. alts, when
        /// given, is written as its .alt file; the OCV models written are ocvs, or when null the
        /// linked ones, each with its files.
        /// </summary>
        public void SerializeIntoLibraryFolder(string path, List<AlternateAlgo> alts = null, List<OcvAlgorithm> ocvs = null)
        {
            string folder = FolderIn(path);
            WriteTextFiles(folder);
            File.WriteAllText(Path.Combine(folder, "OriAlgoName.jetalgo"), OriAlgoName + Environment.NewLine);

            if (alts != null)
            {
                string altFolder = Path.Combine(folder, "AlternateAlgo");
                Directory.CreateDirectory(altFolder);
                List<string> altLines = new List<string>() { "" };
                if (alts.Count > 0)
                {
                    altLines.Add("a " + DeviceName + " " + string.Concat(alts.Select(x => x.AlgoName + " ")));
                    altLines.Add("m 0 " + string.Concat(alts.Select(x => x.Parameter + " ")));
                }
                File.WriteAllLines(Path.Combine(altFolder, DeviceName + ".alt"), altLines);
            }

            foreach (OcvAlgorithm ocv in ocvs ?? OcvAlgorithms.Values.ToList())
            {
                string ocvFolder = Path.Combine(folder, "ocv", ocv.OcvModelName);
                ocv.Algo.WriteTextFiles(ocvFolder);
                foreach (string file in ocv.OcvImagePath.Values)
                {
                    CopyInto(ocvFolder, file);
                }
            }

            if (AlgorithmImage.AlgorithmImagePathList.Count > 0)
            {
                string imageFolder = Path.Combine(folder, "image");
                Directory.CreateDirectory(imageFolder);
                foreach (string file in AlgorithmImage.AlgorithmImagePathList)
                {
                    CopyInto(imageFolder, file);
                }
            }
        }

        /// <summary>
        /// Writes only the text files of the linked OCV models into the library folder.
        /// </summary>
        public void SerializeOCVIntoLibraryFolderWithoutImage(string path)
        {
            foreach (OcvAlgorithm ocv in OcvAlgorithms.Values)
            {
                ocv.Algo.WriteTextFiles(Path.Combine(FolderIn(path), "ocv", ocv.OcvModelName));
            }
        }

        /// <summary>
        /// Moves this algorithm's library folder into historyPath as jp_&lt;device&gt;_&lt;time&gt;.
        /// </summary>
        public void ArchiveAlgorithmFolder(string path, string historyPath)
        {
            string folder = FolderIn(path);
            if (Directory.Exists(folder))
            {
                Directory.CreateDirectory(historyPath);
                Directory.Move(folder, Path.Combine(historyPath, "jp_" + DeviceName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss")));
            }
        }

        public void DeleteAlgorithmFolder(string path)
        {
            string folder = FolderIn(path);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
