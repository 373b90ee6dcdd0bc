// Stand-in for the importer of the pressure-calibration software's results files, which is not part
// of this code and whose file format no file here shows. It lets CompassController and
// CallSheetResultController run: every import is reported as failed, through the same
// CompassImportState that CompassController.GetCurrentImportState reads.
using System.Web;
using bravator.Models;

namespace bravator.Helpers
{
    public class CompassHelper
    {
        const string NotAvailable = "Importing results files of the pressure calibration software is not available on this server.";

        public CompassHelper(double utcOffsetInHours) { }

        public void Import(string cFileName, decimal nCallSheetUID, HttpContext context)
        {
            context.Application["nCallSheetUID_" + nCallSheetUID] = new CompassImportState(NotAvailable, 100, true) { finished = true };
        }

        public void CancelImport() { }

        public static bool ValidateImportFile(string cFileName, decimal nCallSheetUID, out string ErrorMsg)
        {
            ErrorMsg = NotAvailable;
            return false;
        }

        public static void UpdateContext(decimal nCallSheetResultUID) { }
    }
}
