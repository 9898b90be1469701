using System;
using System.Collections.Generic;
using System.IO;

namespace RalbeRex.Algorithm.Data
{
    /// <summary>
    /// Reads .alt files. After a leading empty line each device with alternates has two lines:
    /// "a &lt;device&gt; &lt;alt1&gt; &lt;alt2&gt; ..." and "m 0 &lt;p1&gt; &lt;p2&gt; ...", the parameters
    /// in the same order as the names (the form AlgoDatabaseManager.WriteDatabaseAndOCV writes).
    /// </summary>
    public class AlternateAlgoManager
    {
        List<AlternateAlgo> _pending = new List<AlternateAlgo>();

        public List<AlternateAlgo> AlternateAlgoList { get; set; }
        public Dictionary<string, List<AlternateAlgo>> AlternateAlgoMap { get; set; }

        public AlternateAlgoManager()
        {
            AlternateAlgoList = new List<AlternateAlgo>();
            AlternateAlgoMap = new Dictionary<string, List<AlternateAlgo>>();
        }

        /// <summary>
        /// Adds every entry of the file to what is already held; a device listed again replaces
        /// its earlier entry. The stream is closed. False when it cannot be read or a line is
        /// malformed.
        /// </summary>
        public bool LoadAlternateAlgo(FileStream altFs)
        {
            if (altFs == null || !altFs.CanRead)
            {
                return false;
            }

            try
            {
                using (StreamReader reader = new StreamReader(altFs))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Trim() == "") continue;

                        if (line[0] == 'a' && !DeserializeAltAlgo(line)) return false;
                        if (line[0] == 'm' && !DeserializeAltParam(line)) return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// "a dev alt1 alt2": the alternates of dev, each with the default parameter until the
        /// next "m" line sets them.
        /// </summary>
        public bool DeserializeAltAlgo(string aLine)
        {
            string[] tokens = aLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length < 2 || tokens[0] != "a")
            {
                return false;
            }

            _pending = new List<AlternateAlgo>();
            for (int i = 2; i < tokens.Length; i++)
            {
                _pending.Add(new AlternateAlgo() { AlgoName = tokens[i] });
            }
            AlternateAlgoList.AddRange(_pending);
            AlternateAlgoMap[tokens[1]] = _pending;
            return true;
        }

        /// <summary>
        /// "m 0 p1 p2": the parameters of the alternates named by the last "a" line, in order.
        /// </summary>
        public bool DeserializeAltParam(string mLine)
        {
            string[] tokens = mLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length < 2 || tokens[0] != "m" || tokens.Length - 2 > _pending.Count)
            {
                return false;
            }

            for (int i = 2; i < tokens.Length; i++)
            {
                int parameter;
                if (!int.TryParse(tokens[i], out parameter))
                {
                    return false;
                }
                _pending[i - 2].Parameter = parameter;
            }
            return true;
        }
    }
}
