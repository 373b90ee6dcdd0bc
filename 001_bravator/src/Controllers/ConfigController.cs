/*
 * Serves the configuration screens and the data behind them, and the
 * ConfigurationPermissionRequired attribute on the class covers every action. Two actions only
 * return views. GetMETCALNodes builds a tree from UCIData: one expanded node per security model,
 * with that model's field names as children. UpdateFieldConfig stores one field's visibility,
 * enablement, control type, label and tooltip as five separate UCI property rows, each fetched,
 * changed and updated in turn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Models;
using bravator.Json;

namespace bravator.Controllers
{
    [ConfigurationPermissionRequired]
    public class ConfigController : Controller 
    {
        public ActionResult Edit() 
        {
            return View();
        }

        public ActionResult EditMetCal() {
            return View();
        }


        [HttpPost]
        public JsonResult GetMETCALNodes() { 
            using (var db = new NorbetraWebDataContext())
            {
                List<TreeNode> type = new List<TreeNode>();

                // The list of models comes from SecurityHelper, and each model becomes one
                // top-level node. Children carry the model in nodeval, so a selected leaf still
                // tells which model it belongs to.
                List<string> cats = SecurityHelper.GetMETCALSecurityModels();

                foreach (var cat in cats) {
                    TreeNode bin = new TreeNode() { text = L.__(cat), id = cat, expanded = true, nodeval = cat };

                    // Takes rows whose UID lies strictly between 883 and 891, which is 884 through
                    // 890. The next query takes UIDs below 886 or above 889. Distinct removes
                    // repeated field names only within each list, not across the two.
                    var fields = db.UCIData.Where(uci => (uci.cModel == cat && (uci.nUCIDataUID > 883 && uci.nUCIDataUID < 891))).Select(uci => uci.cField).Distinct().ToList();
                    var size = db.UCIData.Where(uci => uci.cModel == cat && (uci.nUCIDataUID < 886 || uci.nUCIDataUID > 889)).Select(uci => uci.cField).Distinct().ToList();

                    foreach (var field in fields)
                    {
                        bin.children.Add(new TreeNode
                        {
                            nodeval = cat,
                            text = L.__(field),
                            id = field
                        });
                    }
                    foreach (var sz in size)
                    {
                        bin.children.Add(new TreeNode
                        {
                            nodeval = cat,
                            text = L.__(sz),
                            id = sz
                        });
                    }
                    type.Add(bin);
                }

                // The tree goes back as a JSON array, and the action is POST-only.
                return Json(type);
            }
        }
        
        #region UCI stuff
        [ConfigurationPermissionRequired]
        public ActionResult UpdateFieldConfig(string Model, string Field, string Label, string Tooltip, bool Hidden, bool Disabled, string Type) 
        {
            // Each property is its own UCI row, looked up by model, field and property name. The
            // value is always overwritten before Update, and Hidden is inverted, so Hidden = true
            // stores "0" under Visible.
            var UCI = UCIData.GetFieldProperty(Model, Field, "Visible", "1");
            UCI.cValue = Hidden ? "0" : "1";
            UCI.Update();

            UCI = UCIData.GetFieldProperty(Model, Field, "Enabled", "1");
            UCI.cValue = Disabled ? "0" : "1";
            UCI.Update();

            UCI = UCIData.GetFieldProperty(Model, Field, "ControlType", Type);
            UCI.cValue = Type;
            UCI.Update(); 

            // A blank or whitespace label falls back to Field.ToDefaultLabel(); any other label is
            // trimmed, so "  Serial  " becomes "Serial".
            Label = string.IsNullOrWhiteSpace(Label) ? Field.ToDefaultLabel() : Label.Trim();

            UCI = UCIData.GetFieldProperty(Model, Field, "Label", Label);
            UCI.cValue = Label;
            UCI.Update();

            UCI = UCIData.GetFieldProperty(Model, Field, "Tooltip", Label);
            // A null tooltip is stored as null, and any other tooltip is trimmed.
            UCI.cValue = Tooltip == null ? null : Tooltip.Trim();
            UCI.Update();
            
            // success = true is only reached once all five updates have run without throwing.
            return Json(new { success = true});
        } 
        #endregion

    }
}
