/*
 * Backs label editing for table and column fields. Edit loads one Label row for a view, and
 * GetLabel reads the current label text from the view cache. SetLabel replaces the stored label
 * property and then refreshes that cache, and List returns a table's screen configuration.
 * LabelInfo is the JSON shape GetLabel returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using bravator.Models;
using bravator.Json;

namespace bravator.Controllers
{
    public class LabelController : Controller
    {
        public ActionResult Edit(decimal id)
        {
            using (NorbetraWebDataContext context = new NorbetraWebDataContext())
            {
                // FirstOrDefault yields null when no labelUID matches, so the view then receives a
                // null model.
                Label label = context.Label.Where(p => p.labelUID == id).FirstOrDefault();
                return View(label);
            }
        }

        public JsonResult GetLabel(string Table, string Column)
        {
            LabelInfo newLabelInfo = new LabelInfo() { Table = Table, Column = Column, Text = Helpers.ViewCache.GetFieldConfig(Table, Column, null).fieldLabel };
            return Json(newLabelInfo);
        }

        public JsonResult SetLabel(string Table, string Column, string Text)
        {
            using (NorbetraWebDataContext context = new NorbetraWebDataContext())
            {
                // Every active, undeleted label row for this field is deleted first, so only the
                // row written below stays active.
                List<UCIData> labels = context.UCIData.Where(l => l.cProperty == "Label" && l.cModel == Table && l.cField == Column && l.lActive != 0 && l.lDeleted == 0).ToList();
                foreach (UCIData label in labels)
                {
                    label.Delete();
                }
            }
            // A null Text becomes a single space here and in the next two uses, so the stored
            // value, the row and the cache agree.
            UCIData newLabel = UCIData.GetFieldProperty(Table, Column, "Label", Text ?? " ");
            newLabel.cValue = Text ?? " ";
            newLabel.lDeleted = 0;
            // -1 marks the row active, since the lookup above treats any nonzero lActive as
            // active.
            newLabel.lActive = -1;
            newLabel.Update();

            // Update label cache
            UCIData.UpdateFieldPropertyCache(Table, Column, "Label", Text ?? " ");

            return Json(new ExtValidationSuccess());
        }

        public JsonResult List(string Table)
        {
            var config = Helpers.ViewCache.GetScreenConfig(Table);

            IEnumerable<spl_GetScreenConfigResult> filteredConfig = config.Select(c => c);
            // The client reads totalCount and configList; Count() enumerates the whole
            // configuration.
            var viewData = new { totalCount = filteredConfig.Count(), configList = filteredConfig };
            return Json(viewData);
        }
    }

    /// <summary>
    /// GetLabel fills only Table, Column and Text; the remaining properties keep their defaults.
    /// </summary>
    public class LabelInfo
    {
        public string Table { get; set; }
        public string Column { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public int Position { get; set; }
    }
}
