/*
 * Backs a bulk edit of assets against one master asset. CreateChildrenAssetStore clears a session
 * list of child asset UIDs, and AddChildAsset adds to it one call at a time. Manage falls back to
 * that list when none is posted, drops the master and shows the remaining assets. Process copies
 * each field flagged Copy from the master onto every listed child and writes an audit note per
 * changed value, placed above the child's existing notes before saving. RetrieveAssetDetails
 * returns a single view row as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Text;
using Newtonsoft.Json;
using bravator.Models;
using System.Data.SqlClient;
using bravator.Helpers;
using bravator.Json;

namespace bravator.Controllers
{
    [System.Data.Linq.Mapping.Table(Name = "BulkChange")]
    public class BulkChangeController : ControllerBase
    {
        /// <summary>
        /// ACTION: BULK ASSET CHANGE SCREEN
        /// - Loads the assets to be changed, taken from the argument or, when missing,
        ///   from Session('ChildrenAssets'), leaving out the Master Asset.
        /// </summary>
        /// <returns></returns>
        public ActionResult Manage(Decimal masterAssetUID,List<Decimal> childrenAssets)
        {
            // The session list is read only when the request carries no list of its own.
            if(childrenAssets==null)
            {
                childrenAssets = (List<Decimal>)Session["ChildrenAssets"];
            }         

            // A missing or empty list returns null instead of a view.
            if(childrenAssets==null)
                return null;
            if(childrenAssets.Count ==0)
                return null;

            // Taking the master out keeps it from being shown as one of its own children.
            if(childrenAssets.Contains(masterAssetUID))
            {
                childrenAssets.Remove(masterAssetUID);
            }

            using (NorbetraWebDataContext context = new NorbetraWebDataContext())
            {
                // AsEnumerable loads the view's rows into memory, so the Contains filter runs in
                // .NET rather than in the query.
                var assets = context.vw_Assets.AsEnumerable().Where(c => childrenAssets.Contains(c.nAssetUID)).ToList();
                BulkChangeModel model = new BulkChangeModel
                {
                    MasterAssetUID = masterAssetUID,
                    ChildrenAssets = assets.ToList()
                };
                return View(model);
            }
        }

        [HttpPost]
        public JsonResult Process(IList<BulkChangeFields> contextElements, String additionalNote, List<Decimal> assets, Decimal masterAssetUID)
        {
            // get the master asset
            var masterAsset = Asset.Retrieve(masterAssetUID);

            // create new form collection from Context elements selected with new values
            FormCollection fc = new FormCollection();

            // Only fields flagged Copy are read from the master, by property name. A null value
            // becomes "", so the form collection holds only strings.
            foreach (var item in contextElements)
            {
                if (item.Copy == true)
                {
                    var value = (ConfigHelper.GetPropertyValueByName<object>(masterAsset, item.Field, "") ?? "").ToString();
                    fc.Add(item.Field, value);
                }
            }

            // get the user who is performing the bulk change
            var user = bravator.Models.User.Retrieve(NorbetraUser.CurrentUser.nUserUID);

            // get the assets to be changed
            List<Asset> children = new List<Asset>();
            using (NorbetraWebDataContext context = new NorbetraWebDataContext())
            {
                 children = context.Assets.AsEnumerable().Where(c => assets.Contains(c.nAssetUID)).ToList();
            }

            foreach (var asset in children)
            {
                StringBuilder notes = new StringBuilder();
                
                // create the base note annotation first - automatically add system-generated audit trail entry.
                notes.Append(string.Format(L.__("USER_TEXT_HAS_PERFORMED_BULK_CHANGE_OPERATION_TEXT"),user.FullName,DateTime.Now.ToString()) + Environment.NewLine + Environment.NewLine);


                // add context of the property changes now
                foreach (var item in contextElements)
                {
                    if (item.Copy == true  )
                    {
                        
                        // The child's value is turned into a string the same way. The test below
                        // is a plain string comparison: if both sides are null, "" equals "" and
                        // the field gets neither an update nor a note line.
                        var old_value = (ConfigHelper.GetPropertyValueByName<object>(asset, item.Field, "") ?? "").ToString();

                        if (fc[item.Field] != old_value)
                        {
                            string newValue = fc[item.Field];

                            // fetch info about the property Type
                            var p_info = asset.GetType().GetProperty(item.Field);
                            // Field must name a public property of Asset, or p_info is null and
                            // this line throws.
                            var p_type = p_info.PropertyType;

                            
                            // System.Nullable<int> = Performed by user because we need to clear it.
                            // System.Nullable<decimal> = Asset UID
                            // String

                            if (newValue == "" && 
                                (
                                    p_type == typeof(System.Nullable<int>)  || 
                                    p_type == typeof(System.Nullable<decimal>) || 
                                    p_type == typeof(string)
                                ))
                            {
                                // set null
                                ConfigHelper.SetPropertyByName(asset, item.Field, null);
                            }
                            else
                            {
                                // string
                                ConfigHelper.SetPropertyByName(asset, item.Field, newValue);
                            }

                            // do a bit of validation
                            if (newValue.Trim().Length == 0)
                            {
                                // The placeholder only changes the note text; by this point the
                                // property has already been set, to null for an empty nullable
                                // int, nullable decimal or string.
                                newValue = "[blank]";
                            }

                            var Label = item.Label;
                            var Old_Value = old_value;
                            var New_Value = newValue;

                            var oldDec = new Decimal();
                            var newDec = new Decimal();
                            // Any text that parses as a decimal, such as "12", is passed to
                            // Helper.GetLookupValue with the raw text as the third argument, and
                            // the result replaces the value shown in the note.
                            if (Decimal.TryParse(Old_Value, out oldDec))
                                Old_Value = Helper.GetLookupValue(item.Field, oldDec, Old_Value);

                            if (Decimal.TryParse(New_Value, out newDec))
                                New_Value = Helper.GetLookupValue(item.Field, newDec, New_Value);

                            notes.Append("Updated ");
                            notes.Append(Label);
                            notes.Append(" from ");
                            notes.Append(Old_Value);
                            notes.Append(" to ");
                            notes.Append(New_Value);
                            notes.Append(Environment.NewLine);

                        }
                    }
                }

                // append user's message into the stand notes, if any
                if (additionalNote != null && additionalNote.Length > 0)
                {
                    notes.Append(additionalNote);
                    notes.Append(Environment.NewLine);
                }

                // The new block comes first, with a blank line before the older notes, so the
                // newest bulk-change entry is at the top.
                var WholeNote = notes + Environment.NewLine + asset.mNotes;
                asset.mNotes = WholeNote;
                asset.Update();

                // This runs once for each child, after that child's Update.
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Assets");
            }

            // Success is reported once the loop finishes; there is no separate result for each
            // asset.
            return Json(new SimpleAjaxResult(true, L.__("SUCCESSFULLY_UPDATED_ALL_ASSETS_MSG")));
        }

        public JsonResult RetrieveAssetDetails(Decimal nAssetUID)
        {
            using (NorbetraWebDataContext context = new NorbetraWebDataContext())
            {
                // FirstOrDefault sends null as the JSON body when no asset has this UID.
                return Json(context.vw_Assets.Where(asset => asset.nAssetUID == nAssetUID)
                                            .FirstOrDefault());
            }
        }

        public void AddChildAsset(Decimal nAssetUID)
        {
            // The session value has to be a List<Decimal> or null for this cast to work.
            List<Decimal> children = (List<Decimal>)Session["ChildrenAssets"];

            if(children==null)
            {
                children = new List<Decimal>();
            }

            // UIDs are not checked for duplicates; Manage's Contains filter still loads each asset
            // only once.
            children.Add(nAssetUID);
            Session["ChildrenAssets"] = children;
        }

        public void CreateChildrenAssetStore()
        {
            // After this, Manage returns null unless a list is posted or AddChildAsset is called
            // first.
            Session["ChildrenAssets"]=null;
        }
    }
}
