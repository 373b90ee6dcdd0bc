/*
 * Creates invoice items from posted form values and deletes them by id. A delete first clears the
 * invoice reference on the linked call sheet. It then removes the detail records that match both
 * that call sheet and the item's invoice, and deletes the item last.
 */
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Models;

namespace bravator.Controllers
{
	[Table(Name = "InvoiceItems")]
	public class InvoiceItemController : ControllerBase
	{
		public void Create(FormCollection submitted)
		{
			var item = new InvoiceItem();
			// Create returns nothing, so when binding leaves ModelState invalid the item is simply
			// not inserted and the caller gets no error.
			UpdateModel(item, submitted);
            if (ModelState.IsValid)
            {
                item.Insert();
            }
		}

        [HttpPost]
        public JsonResult Delete(decimal id)
        {
            var item = InvoiceItem.Retrieve(id);
            // A missing item stops here, before any call sheet or detail record is changed.
            if (item == null) return Json(Helper.ProcessDeleteResult(ModelDeleteResult.RecordNotLocated));

            if (item.nCallSheetUID != null)
            {
                // Remove the reference
                var cs = CallSheet.Retrieve((decimal)item.nCallSheetUID);
                cs.nInvoiceUID = null;
                cs.Update();
            }

            if (item.nCallSheetUID != null)
            {
                // Remove the accounting records and the invoice records
                var details = InvoiceItemDetail.GetList(w => w.nCallSheetUID == item.nCallSheetUID && w.nInvoiceUID == item.nInvoiceUID).ToList();
                foreach (var detail in details)
                {
                    detail.Delete();
                }
            }

            var result = item.Delete();

            return Json( Helper.ProcessDeleteResult( result ) );
        }
	}
}
