using System.Collections.Generic;

namespace RalbeRex.Algorithm
{
    /// <summary>
    /// Which program loaded which algorithms: each program is registered with the index of its
    /// first algorithm in the database's list, and owns the indexes up to the next program's.
    /// </summary>
    public class ProgramNameMap
    {
        readonly List<KeyValuePair<int, string>> _programs = new List<KeyValuePair<int, string>>();

        public int Count
        {
            get { return _programs.Count; }
        }

        public void AddNewProgramMap(int firstAlgoIndex, string name)
        {
            _programs.Add(new KeyValuePair<int, string>(firstAlgoIndex, name));
        }

        /// <summary>
        /// The program of the latest registration starting at or before algoIndex; empty for an
        /// index before every program (-1 included).
        /// </summary>
        public string GetProgramName(int algoIndex)
        {
            string name = string.Empty;
            int start = -1;
            foreach (KeyValuePair<int, string> program in _programs)
            {
                if (program.Key <= algoIndex && program.Key >= start)
                {
                    start = program.Key;
                    name = program.Value;
                }
            }
            return name;
        }
    }
}
