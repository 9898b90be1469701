/*
 * Pairs a file name with a start and end offset, all unsigned so never negative; the parameterless
 * constructor starts with an empty name and a zero range.
 */
namespace RalbeRex.VLibrary
{
    public class BinaryTransactionModel
    {
        public string file_name { get; set; }
        public uint start_offset { get; set; }
        public uint end_offset { get; set; }

        public BinaryTransactionModel()
        {
            this.file_name = string.Empty;
            this.start_offset = 0;
            this.end_offset = 0;
        }

        public BinaryTransactionModel(string file_name, uint start_offset, uint end_offset)
        {
            this.file_name      = file_name;
            this.start_offset   = start_offset;
            this.end_offset     = end_offset;
        }
    }
}
