/*
 * Defines the family and backup-table fields shared by OCV lookup requests, plus two variants. One
 * variant selects models by name along with an MPN. The other selects designators by either an
 * assignment type or an MPN. The designator variant uses a private flag, fixed by whichever
 * constructor is called, to decide which of assign_type and mpn reaches the serialized output.
 */
using RalbeRex.Application.Enum;
using System.Collections.Generic;

namespace RalbeRex.VLibrary.TransactionModel
{
     public class OCVTransactionModel
     {
         public string model_family { get; set; }
         public bool is_backup_table { get; set; }
     }

     public class OCVByModelsTransactionModel : OCVTransactionModel
     {
        public string mpn { get; set; }
        public List<string> model_name { get; set; }

         /// <summary>
         /// Stores the caller's list reference as given, so a null list stays null.
         /// </summary>
         public OCVByModelsTransactionModel(string model_family, string mpn, List<string> model_name, bool is_backup_table)
         {
             this.model_family = model_family;
             this.mpn = mpn;
             this.model_name = model_name;
             this.is_backup_table = is_backup_table;
         }
     }

     public class OCVByDesignatorsTransactionModel : OCVTransactionModel
     {
         bool _is_mpn_mode;

         public List<string> designators { get; set; }
         /// <summary>
         /// Held as an int so the value is sent as a number; the constructor casts
         /// LibraryAssignmentType to int.
         /// </summary>
         public int assign_type { get; set; }
         public string mpn { get; set; }

         public bool ShouldSerializeassign_type()
         {
             return !_is_mpn_mode;
         }

         public bool ShouldSerializempn()
         {
             return _is_mpn_mode;
         }

         public bool ShouldDeserializeassign_type()
         {
             return !_is_mpn_mode;
         }

         public bool ShoudDeserializempn()
         {
             return _is_mpn_mode;
         }

         /// <summary>
         /// Assignment-type variant: the model_name list becomes designators, and mpn stays null
         /// and is omitted.
         /// </summary>
         public OCVByDesignatorsTransactionModel(string model_family, List<string> model_name, LibraryAssignmentType assign_type, bool is_backup_table)
         {
             _is_mpn_mode = false;
             this.model_family = model_family;
             this.designators = model_name;
             this.assign_type = (int)assign_type;
             this.is_backup_table = is_backup_table;
         }

         /// <summary>
         /// MPN variant: is_backup_table is forced to false, and assign_type stays 0 but is left
         /// out of the output.
         /// </summary>
         public OCVByDesignatorsTransactionModel(string model_family, List<string> model_name, string mpn)
         {
             _is_mpn_mode = true;
             this.model_family = model_family;
             this.designators = model_name;
             this.mpn = mpn;
             this.is_backup_table = false;
         }
     }
}
