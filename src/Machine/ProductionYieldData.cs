using System;

namespace RalbeRex.Machine
{
    /// <summary>
    /// First-pass-yield record of one lot of a program.
    /// </summary>
    public class ProductionYieldData
    {
        public string LotID { get; set; }
        public string ProgramName { get; set; }
        public DateTime LastInsert { get; set; }
    }
}
