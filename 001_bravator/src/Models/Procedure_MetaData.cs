/*
 * Holds validation metadata requiring a procedure name; null, empty or whitespace-only names fail
 * with the given message string.
 */
#region Using Directives
using System.ComponentModel.DataAnnotations;
#endregion Using Directives

namespace bravator.Models
{
    public class Procedure_MetaData
    {
        #region Properties

        [Required(ErrorMessage = "YOU_MUST_SUPPLY_PROCEDURE_NAME_MSG")]
        public string cProcedureName { get; set; }


        #endregion Properties


    }


}
