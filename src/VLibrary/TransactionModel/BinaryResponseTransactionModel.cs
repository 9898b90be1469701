/*
 * Describes a file's size, a byte range and a chunk count; all numbers start at zero and the name
 * empty.
 */
namespace RalbeRex.VLibrary.TransactionModel
{
    public class BinaryResponseTransactionModel
    {
        public int chunks_total { get; set; }
        public uint start_offset { get; set; }
        public uint end_offset { get; set; }
        public uint file_size { get; set; }
        public string file_name { get; set; }

        public BinaryResponseTransactionModel()
        {
            this.chunks_total   = 0;
            this.start_offset   = 0;
            this.end_offset     = 0;
            this.file_size      = 0;
            this.file_name      = string.Empty;
        }
    }
}
