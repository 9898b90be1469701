using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace RalbeRex.Library
{
    /// <summary>
    /// The machine's own program-to-library link settings, read from the configured folder when
    /// first used.
    /// </summary>
    public class LocalProgramLinkManager
    {
        static LocalProgramLinkManager _instance;

        public static LocalProgramLinkManager Instance
        {
            get { return _instance ?? (_instance = new LocalProgramLinkManager()); }
        }

        public ProgramLinkManager ProgramLinkManager { get; private set; }

        LocalProgramLinkManager()
        {
            ProgramLinkManager = new ProgramLinkManager();
            ProgramLinkManager.Load(RalbeRex.Application.ConfigReader.Instance.Config.ProgramLinkSettingFolder);
        }
    }

    /// <summary>
    /// The link settings by program, one JSON file per program in the settings folder
    /// (Config.ProgramLinkSettingFolder).
    /// </summary>
    public class ProgramLinkManager
    {
        readonly Dictionary<string, ProgramLinkSetting> _settings = new Dictionary<string, ProgramLinkSetting>();

        /// <summary>
        /// Reads every *.json setting of the folder; a later file of the same program wins.
        /// </summary>
        public void Load(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(folder, "*.json"))
            {
                ProgramLinkSetting setting = JsonConvert.DeserializeObject<ProgramLinkSetting>(File.ReadAllText(file));
                if (setting != null && setting.ProgramName != null)
                {
                    _settings[setting.ProgramName] = setting;
                }
            }
        }

        /// <summary>
        /// The program's setting, or null when it has none.
        /// </summary>
        public ProgramLinkSetting GetSetting(string program)
        {
            ProgramLinkSetting setting;
            return program != null && _settings.TryGetValue(program, out setting) ? setting : null;
        }
    }

    public class ProgramLinkSetting
    {
        public string ProgramName { get; set; }

        /// <summary>
        /// Part numbers that are not linked from the library for this program.
        /// </summary>
        public List<string> IgnoreSyncPartNumber { get; set; }

        public ProgramLinkSetting()
        {
            IgnoreSyncPartNumber = new List<string>();
        }
    }
}
