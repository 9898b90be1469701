/*
 * Points to a byte range inside a named file by its start and end offsets. The default constructor
 * gives an empty name and a 0 to 0 range; the other constructor copies its arguments unchanged.
 */
namespace RalbeRex.VLibrary.TransactionModel
{
   public class OCVBinaryTransactionModel
    {
        public string file_name { get; set; }
        public uint start_offset { get; set; }
        public uint end_offset { get; set; }

        public OCVBinaryTransactionModel()
        {
            file_name = string.Empty;
            start_offset = 0;
            end_offset = 0;
        }

        public OCVBinaryTransactionModel(string file_name, uint start_offset, uint end_offset)
        {
            this.file_name = file_name;
            this.start_offset = start_offset;
            this.end_offset = end_offset;
        }
    } 
}
