/*
 * Serves contact records to the UI through MVC actions. The POST Edit action loads an existing
 * Contact or starts a blank one, binds the form values and maps cType to its stored key. It then
 * validates and either updates or inserts the record, answering in JSON. ListData builds a dynamic
 * LINQ query from Contact.GetList, narrowing, ordering and paging it by request parameters. Find
 * leaves flags in TempData for the Shared controller's Find action, which is reached by the
 * redirect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using bravator.Models;
using bravator.Json;
using bravator.Helpers;
using bravator.Utility;
using System.Linq.Dynamic;

namespace bravator.Controllers
{
    [AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamMobile, ModuleType.METCal)]
    public class ContactController : ControllerBase
    {
        public ActionResult Index()
        {
            // A permanent redirect tells clients to go straight to List in future.
            return RedirectToActionPermanent("List");
        }

        public ActionResult SetEscalationData(decimal nFacilityUID, decimal nContactUID)
        {

            return View(new FacilityContactLink() { nFacilityUID = nFacilityUID, nContactUID = nContactUID });

        }

        public JsonResult GetGridData(decimal id)
        {


            // The contact id is the only grid argument, and only the store's row data is sent
            // back.
            ExtGridPanel gridPanel = HtmlGridHelper.RenderGrid("FillGrdFacilityContactLink", "", null, new string[1] { id.ToString() }, false);
            return Json(gridPanel.Store.Data);


        }


        public JsonResult Retrieve(decimal id)
        {
            return Json(Contact.Retrieve(id));
        }


        public ActionResult Create()
        {
            // An id of 0 makes Edit start a new Contact when Retrieve finds nothing.
            return RedirectToAction("Edit", new { id = 0 });
        }


        [HttpPost]
        public ActionResult Create(FormCollection submitted)
        {
            return RedirectToAction("Edit", new { id = 0, submitted = submitted });
        }

        public ActionResult Edit(decimal id)
        {
            // When Retrieve returns null, a blank Contact is shown.
            Contact contact = Contact.Retrieve(id) ?? new Contact();
            return View(contact);
        }

        [HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            Contact contact = Contact.Retrieve(id) ?? new Contact();
            UpdateModel(contact);
            using (var db = new NorbetraWebDataContext())
            {
                // Replaces the submitted dropdown text with its stored key; if no key is found,
                // the submitted value is kept.
                contact.cType = LocaleHelper.GetDropdownKey(db, "Addresses", "cType", contact.cType) ?? contact.cType;
            }

            contact.Validate(ModelState);
            if (!ModelState.IsValid)
            {
                // Validation errors go back as JSON for the client form, not as a re-rendered
                // view.
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                // A positive id updates the record; 0 or less inserts a new one.
                if (id > 0)
                {
                    contact.Update();
                }
                else
                {
                    id = contact.Insert();
                    // The new id is returned as the message so the client can refer to the saved
                    // record.
                    return Json(new SimpleAjaxResult(true, id.ToString()));
                }
            }
            catch (Exception e)
            {
                // The exception is logged and the client gets only a generic localized message.
                LogError(e);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("CONTACT_SAVED_MSG")));
        }

        [HttpPost]
        public JsonResult Delete(decimal id)
        {
            var contact= Contact.Retrieve(id);

            // A missing record yields RecordNotLocated without calling Delete.
            var result = contact == null ? ModelDeleteResult.RecordNotLocated : contact.Delete();

            return Json(Helper.ProcessDeleteResult(result));
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // On a remote instance adding is disabled, and the persist flag is then not set.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            TempData["Controller"] = "Contact";
            TempData["Context"] = "FindContacts";

            return RedirectToAction("Find", "Shared");
        }

        public ActionResult List()
        {
            return View();
        }

        public ActionResult Select()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {

            var Contacts = Contact.GetList(includeInactive);

            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
            {
                // Filtering applies only when both column and value are given. For column "cName"
                // and value "Sm" the predicate is cName.Contains(@0), with "Sm" bound as the
                // parameter.
                Contacts = Contacts.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
            {
                // For column "cName" and direction "desc" this orders by a string such as "cName
                // DESC".
                Contacts = Contacts.OrderBy(sortColumn.AsDbIdentifier() + " " + SafeSortDirection(sortDirection));
            }

            // Count runs on the filtered query before paging, so the total covers every match. A
            // recordStart of 25 with a recordCount of 25 returns the second page.
            JsonResult jsonResult = Json(new PaginatedResult<int, IQueryable<Contact>>(Contacts.Count(), Contacts.Paginate(recordStart, recordCount)));
            return jsonResult;

        }

    }
}
