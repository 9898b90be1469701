namespace RalbeRex.Program
{
    /// <summary>
    /// Contents of a program's .global file (JSON): the master CAD it was built from and the
    /// current lot (BOM).
    /// </summary>
    public class ProgramGlobalDetailData
    {
        public ProgramGlobalDetailData()
        {
        }

        public ProgramGlobalDetailData(string program)
        {
            program_name = program;
        }

        public string program_name { get; set; }
        public string masted_cad { get; set; }
        public string current_lot { get; set; }
    }
}
