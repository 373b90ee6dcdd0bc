/*
 * Metadata classes attach validation to import records: descriptions are required and may not be
 * empty, and the import ID fields carry the project's ForeignKey attribute. ImportState holds one
 * import's progress message, percentage, and finished and failed flags.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    public class ImportSetup_MetaData
    {

        [bravator.Helpers.ForeignKey("ImportDefinition", "ImportDefinitions", "nImportDefinitionUID")]
        public decimal nImportDefinitionUID { get; set; }

        [Required(AllowEmptyStrings=false)]
        public string cDescription { get; set; }
    }

    public class Import_MetaData
    {
        [bravator.Helpers.ForeignKey("ImportSetup", "ImportSetup", "nImportSetupUID")]
        public decimal nImportSetupUID { get; set; }
    }

    public class ImportDefinition_MetaData
    {
        [Required(AllowEmptyStrings = false)]
        public string cDescription { get; set; }
    }

    public class ImportState
    {
        public string message = "";
        public bool finished = false;
        public bool failed = false;
        public Int16 percentage = 0;

        public ImportState()
        {
        }

        /// <summary>
        /// Sets message, percentage and failed after the empty constructor runs. The finished field
        /// keeps its default of false, so a caller has to set it separately.
        /// </summary>
        public ImportState(string message, Int16 percentComplete, bool failed)
            : this()
        {
            this.message = message;
            this.percentage = percentComplete;
            this.failed = failed;
        }
    }
}
