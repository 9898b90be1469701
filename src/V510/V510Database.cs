using System.Collections.Generic;
using System.IO;
using RalbeRex.Application;

namespace RalbeRex.V510
{
    /// <summary>
    /// Links a program (CAD file name without extension) to its algorithm database through the
    /// program-to-database map the inspection engine keeps. Database names are the engine's,
    /// relative to the CPI folder (for example "data/board.dat").
    /// </summary>
    public sealed class V510Database
    {
        private static readonly V510Database _instance = new V510Database();

        private V510Database()
        {
        }

        public static V510Database Instance => _instance;

        /// <summary>
        /// The engine's database name for the program, relative to the CPI folder; empty when the
        /// program maps to no database.
        /// </summary>
        public string GetShortLinkedDatabase(string program)
        {
            string dbName = string.Empty;
            V510Machine.Instance.GetV510ComWrapper().Database().GetMappedDatabaseFromFile(program, ref dbName);
            return dbName ?? string.Empty;
        }

        /// <summary>
        /// Full path of the program's database; empty when the program maps to no database.
        /// </summary>
        public string GetLinkedDatabase(string program)
        {
            string dbName = GetShortLinkedDatabase(program);
            return string.IsNullOrWhiteSpace(dbName) ? string.Empty : Path.Combine(V510General.FULL_CPI_PATH, dbName);
        }

        /// <summary>
        /// The programs of the CAD folder that map to a database.
        /// </summary>
        public List<string> GetLinkedPlx()
        {
            List<string> programs = new List<string>();
            if (!Directory.Exists(V510General.FULL_CAD_PATH))
            {
                return programs;
            }
            foreach (string file in Directory.GetFiles(V510General.FULL_CAD_PATH, "*.plx"))
            {
                string program = Path.GetFileNameWithoutExtension(file);
                if (!string.IsNullOrWhiteSpace(GetShortLinkedDatabase(program)))
                {
                    programs.Add(program);
                }
            }
            return programs;
        }

        /// <summary>
        /// The bare name of a database given by name or path ("data/board.dat" gives "board").
        /// </summary>
        public bool GetDatabaseName(string database, out string name)
        {
            string file = database ?? string.Empty;
            file = file.Substring(file.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            name = Path.GetFileNameWithoutExtension(file);
            return !string.IsNullOrEmpty(name);
        }
    }
}
