/*
 * Names a program linked to an MPN, together with a mode number that both constructors set to 0.
 * The default constructor leaves the program name empty.
 */
namespace RalbeRex.VLibrary.TransactionModel
{
   public class MpnLinkedProgramTransactionModel
   {
      public string program_name { get; set; }
      public int mode { get; set; }

       public MpnLinkedProgramTransactionModel()
       {
           program_name = string.Empty;
           mode = 0;
       }

       public MpnLinkedProgramTransactionModel(string program_name)
       {
           this.program_name = program_name;
           mode = 0;
       }
   }
}
