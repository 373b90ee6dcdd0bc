/*
 * Runs a recall escalation that emails each escalation contact about assets due for maintenance,
 * and serves the escalation pages and a settings check. Process reads SystemDefault settings, then
 * loads every contact row through GridHelper. For each facility it builds DataFilter lists,
 * serializes them to JSON, turns them into SQL with GridHelper.GetContextQuery, and runs that SQL
 * with SqlCommand. When the past-due setting is filled, it collects counts for past-due and
 * coming-due windows into one text message. Otherwise it renders an HTML report and attaches it to
 * the email. SendEmail reads SMTP settings on every call, and CheckSystemDefaults reports which of
 * those settings are blank.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;
using System.Web.Mail;

using Newtonsoft.Json;
using bravator.Models;
using bravator.Helpers;

using bravator.Json;


namespace bravator.Controllers
{
    /// <summary>
    /// The controller has no fields, so each action keeps its state in local variables and calls
    /// share nothing but SystemDefault settings and the database.
    /// </summary>
    [Table(Name = "EmailContacts")]
    public class EscalationController : ControllerBase
    {
        public ActionResult Index()
        {
            return View();
        }
        /// <summary>
        /// Loads one facility by its id for the details view; this view is not given a null model.
        /// </summary>
        public ActionResult ViewDetails(decimal id)
        {
            Facility f = Facility.Retrieve(id);
            // A missing facility is logged and raised as an exception rather than returning an
            // empty view.
            if (null == f)
            {
                throw Logger.LogAndThrow("Error. Facility passed into the ViewDetails function doesn't exist!");
            }

            return View(f);
        }

        /// <summary>
        /// The date anchors every due-date window. An emailGroup of "ALL" or blank sends to
        /// contacts of every group, and notes, when given, head each message. The action always
        /// returns null.
        /// </summary>
        [HttpPost]
        public JsonResult Process(DateTime date, string emailGroup, string notes = "")
        {
            // strTitle starts as "str1", so the facility-contacts lookup below runs even when no
            // summarize query is configured.
            string strGroup, strTitle = "str1";
            decimal drContactUID = 0;
            decimal drFacilityUID = 0;
            // splitGroupBy is set to true here and never reassigned, so the summary path and the
            // final digest send are the ones taken.
            bool splitGroupBy = true;
            bool splitSubGroup = false;
            string subGroupTitle = "";
            string commandText = "";
            string groupByString = "nContactUID";
            int groupByStart;

            List<DataFilter> filter = new List<DataFilter>();
            // A value of "(none)" for the summarize setting means no contact-title query is
            // loaded. A non-blank past-due setting also becomes the label printed before each
            // past-due count.
            strGroup = SystemDefault.GetValue("Escalation - Summarize Message", "(none)");
            subGroupTitle = SystemDefault.GetValue("Escalation - Summarize, separate past due", "");

            if (strGroup.Trim() != "(none)")
            {
                // The query text returned here is used later as a template: "strReplace1" in it is
                // replaced by the facility id before it runs.
                strTitle = GridHelper.GetContextQuery(strGroup, "");

                if (subGroupTitle.Trim() != "")
                {
                    splitSubGroup = true;
                }
            }

            // The group test trims and upper-cases its input, so " all " also skips the group
            // filter.
            if (emailGroup.Trim().Length > 0 && !emailGroup.Trim().ToUpper().Equals("ALL"))
            {
                filter.Add(new DataFilter() { Column = "ec.cGroup", Conjunction = "AND", Operation = "=", Value = emailGroup });
            }

            if (splitGroupBy)
            {
                // If "order by" appears after position 0, the text after it becomes the grouping
                // key, and any table prefix before a dot is removed. Otherwise the key stays
                // nContactUID.
                groupByStart = commandText.IndexOf("order by");

                if (groupByStart > 0)
                {
                    groupByString = commandText.Substring(groupByStart + 7);
                }

                if (groupByString.Contains("."))
                {
                    groupByString = groupByString.Substring(groupByString.IndexOf('.') + 1);
                }

                if (splitSubGroup)
                {
                    GridHelper.GetContextQuery("BuildEmailSummaryPastDue");
                }

                GridHelper.GetContextQuery("BuildEmailSummary");
            }
            else
            {
                GridHelper.GetContextQuery("BuildEmailReport");
            }

            string dueMsg = "";
            string summaryMsg = "";
            string customMsg = "";
            decimal sectionTotal = 0;
            decimal grandTotal = 0;
            DateTime startDate = DateTime.Now;
            DateTime endDate = DateTime.Now;
            // Null properties are left out of the JSON, so only the fields each DataFilter sets
            // reach the context query.
            string csvArgs = JsonConvert.SerializeObject(filter, Formatting.Indented, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });


            // Fetches every contact row in one page (start 0, size int.MaxValue) and filters it by
            // group when a group was chosen.
            GridPageData grd = GridHelper.GetJSONResults("GetEscalationContacts", csvArgs, 0, int.MaxValue, null, "");
            foreach (Dictionary<string, object> jsonObj in grd.records)
            {
                // customMsg is rebuilt for each contact row, so one contact's text never carries
                // into the next contact's email.
                customMsg = "";

                if (notes.Trim().Length > 0)
                {
                    customMsg = notes.Trim() + "\n\n";
                }


                // These are unboxing casts, so the columns must arrive as boxed decimals or an
                // InvalidCastException is thrown.
                drContactUID = (decimal)jsonObj["nContactUID"];
                drFacilityUID = (decimal)jsonObj["nFacilityUID"];

                // A non-positive contact id aborts the whole run with a logged exception instead
                // of skipping the row.
                if (drContactUID <= 0)
                {
                    throw Logger.LogAndThrow("Error. The context GetEscalationContacts doesn't supply the nFacilityUID data which is required to continue."); ;
                }

                Contact c = Contact.Retrieve(drContactUID);

                // Contacts without a primary email are skipped before any query runs for them.
                if ((c.cEmail1 ?? "").Length == 0)
                {
                    continue;
                }

                // Each row needs a positive facility id, because every later filter matches assets
                // by nFacilityUID or nDepartmentUID equal to it.
                if (drFacilityUID > 0)
                {
                    filter.Clear();
                    filter.Add(new DataFilter() { Column = "nFacilityUID", Conjunction = "AND", Operation = "=", Value = drFacilityUID.ToString() });
                    filter.Add(new DataFilter() { Column = "nDepartmentUID", Conjunction = "OR", Operation = "=", Value = drFacilityUID.ToString() });
                }
                else
                {
                    throw Logger.LogAndThrow("Error. The context GetEscalationContacts doesn't supply the nFacilityUID data which is required to continue."); ;
                }


                if (splitGroupBy)
                {
                    jsonObj[groupByString].ToString();
                    summaryMsg = jsonObj["cFacilityName"].ToString();
                    // Both offsets are unboxed as int and count in days from date: startOffset
                    // reaches back into the past and endOffset reaches forward.
                    int startOffset = (int)jsonObj["nStartOffset"];
                    int endOffset = (int)jsonObj["nEndOffset"];
                    startDate = date;
                    endDate = date;

                    if (splitSubGroup)
                    {
                        // Example with startOffset 30 and endOffset 14: the past-due window runs
                        // from date-30 to date-1. If endOffset were -5, the window would end at
                        // date-5 instead.
                        if (startOffset > 0)
                        {
                            startDate = date.AddDays(-startOffset);

                            if (endOffset < 0)
                            {
                                endDate = date.AddDays(endOffset);
                            }
                            else
                            {
                                endDate = date.AddDays(-1);
                            }

                            // A startOffset of 9999 switches to the "due before" wording, which
                            // shows only the end date.
                            if (startOffset == 9999)
                            {
                                dueMsg = String.Format(L.__("ASSETS_DUE_BEFORE_MSG"), endDate.ToString());
                            }
                            else
                            {
                                dueMsg = String.Format(L.__("ASSETS_DUE_BETWEEN_MSG"), startDate.ToString(), endDate.ToString());
                            }

                            // The query's upper bound is moved to date+1 so that the strict "<"
                            // test still includes items due on date itself.
                            endDate = date.AddDays(1);


                            filter = new List<DataFilter>();
                            filter.Add(new DataFilter() { Column = "tNextMaintDate", Conjunction = "AND", Operation = ">", Value = startDate.ToShortDateString() });
                            filter.Add(new DataFilter() { Column = "tNextMaintDate", Conjunction = "AND", Operation = "<", Value = endDate.ToShortDateString() });
                            // The facility and department tests sit in a nested Group, so their OR
                            // stays inside the group and does not loosen the two date bounds.
                            filter.Add(new DataFilter() { Group = new List<DataFilter>()
                            {
                                new DataFilter() { Column = "nFacilityUID", Conjunction = "AND", Operation = "=", Value = drFacilityUID.ToString() },
                                new DataFilter() { Column = "nDepartmentUID", Conjunction = "OR", Operation = "=", Value = drFacilityUID.ToString() }
                            } });

                            csvArgs = JsonConvert.SerializeObject(filter, Formatting.Indented, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });

                            commandText = GridHelper.GetContextQuery("BuildEmailSummaryPastDue", csvArgs, null, null);

                            // drContactUID is reused here to hold the past-due count. It is reset
                            // to 0 so that a query with no rows adds nothing to the totals.
                            drContactUID = 0;

                            using (SqlConnection cn = new SqlConnection(SqlHelper.ConnectionString))
                            {
                                cn.Open();
                                using (SqlCommand cmd = new SqlCommand(commandText, cn))
                                {
                                    using (SqlDataReader reader = cmd.ExecuteReader())
                                    {
                                        while (reader.Read())
                                        {
                                            // Only the last row's Count is kept, and it must come
                                            // back as an int, or the unboxing cast throws.
                                            drContactUID = (int)reader["Count"];
                                        }
                                    }
                                }
                            }

                            if (drContactUID > 0)
                            {
                                // Adds a line such as "  5 - <past-due label> <due message>" to
                                // the facility line, and adds the count to both totals.
                                summaryMsg += "  " + drContactUID + " - " + subGroupTitle + " " + dueMsg;
                                grandTotal += drContactUID;
                                sectionTotal += drContactUID;
                            }

                            // The coming-due window starts where the past-due window ended. In the
                            // 30/14 example it runs from date to date+14.
                            if (endOffset < 0)
                            {
                                startDate = date.AddDays(endOffset);
                            }
                            else
                            {
                                startDate = date;
                            }
                        }
                        else
                        {
                            // Without a past-due window, coming-due starts at date-startOffset. A
                            // negative startOffset therefore moves the start into the future.
                            startDate = date.AddDays(-startOffset);
                        }

                        endDate = date.AddDays(endOffset);

                        // The coming-due count runs only when endDate lies after startDate, or
                        // when endOffset is zero.
                        if (endDate.Subtract(startDate).Days > 0 || endOffset == 0)
                        {
                            dueMsg = String.Format(L.__("ASSETS_DUE_BETWEEN_MSG"), startDate.ToShortDateString(), endDate.ToShortDateString());
                            // 86399 seconds is one day less one second, so the bound is the last
                            // second of endDate before it is formatted as a short date.
                            endDate = endDate.AddSeconds(86399);

                            filter = new List<DataFilter>();
                            filter.Add(new DataFilter() { Column = "tNextMaintDate", Conjunction = "AND", Operation = ">", Value = startDate.ToShortDateString() });
                            filter.Add(new DataFilter() { Column = "tNextMaintDate", Conjunction = "AND", Operation = "<", Value = endDate.ToShortDateString() });
                            filter.Add(new DataFilter() { Group = new List<DataFilter>()
                            {
                                new DataFilter() { Column = "nFacilityUID", Conjunction = "AND", Operation = "=", Value = drFacilityUID.ToString() },
                                new DataFilter() { Column = "nDepartmentUID", Conjunction = "OR", Operation = "=", Value = drFacilityUID.ToString() }
                            } });

                            csvArgs = JsonConvert.SerializeObject(filter, Formatting.Indented, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });

                            commandText = GridHelper.GetContextQuery("BuildEmailSummary", csvArgs, null, null);

                            int sectionCount = 0;

                            using (SqlConnection cn = new SqlConnection(SqlHelper.ConnectionString))
                            {
                                cn.Open();
                                using (SqlCommand cmd = new SqlCommand(commandText, cn))
                                {
                                    using (SqlDataReader reader = cmd.ExecuteReader())
                                    {
                                        while (reader.Read())
                                        {
                                            // Only the last row's Count is kept. The line is added
                                            // only when that count is positive, so empty windows
                                            // leave no line in the message.
                                            if (reader["Count"] != null)
                                            {
                                                sectionCount = (int)reader["Count"];
                                            }
                                        }

                                        if (sectionCount > 0)
                                        {
                                            summaryMsg += "  " + sectionCount + " - " + dueMsg;
                                            grandTotal += sectionCount;
                                            sectionTotal += sectionCount;
                                        }
                                    }
                                }
                            }
                        }

                        // A facility that found nothing in either window adds no text. It also
                        // leaves sectionTotal at 0 for the next contact row.
                        if (sectionTotal > 0)
                        {
                            customMsg += summaryMsg;

                            if (strTitle.Length > 0)
                            {
                                if (drFacilityUID > 0)
                                {
                                    // The title query runs once per facility that has due items.
                                    // Each row's "Use" column is added after the localized
                                    // contacts heading.
                                    commandText = strTitle.Replace("strReplace1", drFacilityUID.ToString());
                                    customMsg += " " + L.__("FACILITY_CONTACTS_TITLE") + ": ";

                                    using (SqlConnection cn = new SqlConnection(SqlHelper.ConnectionString))
                                    {
                                        cn.Open();
                                        using (SqlCommand cmd = new SqlCommand(commandText, cn))
                                        {
                                            using (SqlDataReader reader = cmd.ExecuteReader())
                                            {
                                                while (reader.Read())
                                                {
                                                    if (reader["Use"] != null)
                                                    {
                                                        customMsg += "  " + reader["Use"];
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    throw Logger.LogAndThrow("Error. The context GetEscalationContacts doesn't contain an nFacilityUID value which is necessary."); ;
                                }
                            }

                            // sectionTotal is reset here, but grandTotal stays until the digest is
                            // sent below.
                            sectionTotal = 0;
                            customMsg += "\n";
                        }
                    }
                    else
                    {
                        // Report path: one window from date-startOffset to date+endOffset, with
                        // the localized range text also filling the template's [date] slot.
                        startDate = date.AddDays(-startOffset);
                        endDate = date.AddDays(endOffset);
                        dueMsg = " " + String.Format(L.__("ASSETS_DUE_BETWEEN_MSG"), startDate.ToShortDateString(), endDate.ToShortDateString());
                        endDate = endDate.AddSeconds(86399);

                        filter.Clear();
                        filter.Add(new DataFilter() { Column = "tNextMaintDate", Conjunction = "AND", Operation = ">", Value = startDate.ToShortDateString() });
                        filter.Add(new DataFilter() { Column = "tNextMaintDate", Conjunction = "AND", Operation = "<", Value = endDate.ToShortDateString() });
                        filter.Add(new DataFilter() { Group = new List<DataFilter>()
                        {
                            new DataFilter() { Column = "nFacilityUID", Conjunction = "AND", Operation = "=", Value = drFacilityUID.ToString() },
                            new DataFilter() { Column = "nDepartmentUID", Conjunction = "OR", Operation = "=", Value = drFacilityUID.ToString() }
                        } });

                        csvArgs = JsonConvert.SerializeObject(filter, Formatting.Indented, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
                        // The rows are ordered by due date and then by cID, so the rendered grid
                        // lists the earliest-due assets first.
                        commandText = GridHelper.GetContextQuery("BuildEmailReport", csvArgs, null, "", "");
                        commandText += " ORDER BY tNextMaintDate, cID";

                        customMsg += DateTime.Now.ToShortDateString() + " - " + L.__("EMAIL_ATTACHMENT_AUTOMATED_RECALL_PROCESS_MSG");

                        // The template's [date], [facility] and [grid] placeholders are each
                        // replaced with a plain string Replace.
                        string html = System.IO.File.ReadAllText(Request.MapPath("~/Reporting/System/Escalation/RecallEscalationTemplate.htm"));

                        html = html.Replace("[date]", dueMsg)
                            .Replace("[facility]", jsonObj["cFacilityName"].ToString());

                        HtmlString results = CrystalHelper.RenderHTMLReport(commandText);

                        html = html.Replace("[grid]", results.ToString());

                        // Encoding.ASCII turns every non-ASCII character into '?', so localized
                        // text in the report's HTML comes out that way in the attachment.
                        using (MemoryStream ms = new MemoryStream(Encoding.ASCII.GetBytes(html)))
                        {
                            // In this path each contact is emailed at once with the HTML attached.
                            // grandTotal is not increased here, so the digest send below does not
                            // also fire for this contact.
                            SendEmail(jsonObj["cEmail1"].ToString(), customMsg, emailGroup, ms);
                        }
                    }
                }

                // A contact gets the digest only when at least one of its windows counted items.
                // If the address is blank, grandTotal is not reset and carries into the next row's
                // test.
                if (splitGroupBy && grandTotal > 0)
                {
                    string to = jsonObj["cEmail1"].ToString();

                    if (to.Trim().Length > 0)
                    {
                        // Email this message
                        SendEmail(to, customMsg, emailGroup);

                        jsonObj[groupByString].ToString();
                        grandTotal = 0;

                        customMsg += DateTime.Now.ToShortDateString() + " - " + L.__("EMAIL_ATTACHMENT_AUTOMATED_RECALL_PROCESS_MSG");
                    }
                }
            }

            return null;
        }



        [HttpPost]
        public PartialViewResult ReloadPlugin()
        {
            // Sets up the nested services-due grid, whose parent and child rows are both linked on
            // nFacilityUID.
            ViewData["NestedGridContext"] = "FillgrdRecipients-Band1";
            ViewData["PluginName"] = "nestedServicesDue";
            ViewData["NestedGridListener"] = "nestedListener";
            ViewData["ParentLinkID"] = "nFacilityUID";
            ViewData["ChildLinkID"] = "nFacilityUID";

            return PartialView("~/Views/Grid/NestedGridPlugin.ascx");
        }

        /// <summary>
        /// Builds the SMTP call from SystemDefault settings each time it is called. The subject is
        /// the localized recall text, then " - ", then the group name.
        /// </summary>
        static void SendEmail(string to, string message, string group, Stream file = null)
        {
            // Get Smtp Settings
            string _smtpServer = SystemDefault.GetValue("Alerts.Smtp.Host");
            string _smtpPort = SystemDefault.GetValue("Alerts.Smtp.Port", "25");
            string _smtpUser = SystemDefault.GetValue("Alerts.Smtp.User");
            string _smtpPass = SystemDefault.GetValue("Alerts.Smtp.Password");
            string _from = SystemDefault.GetValue("Alerts.Email.FromAddress");

            bool useSSL = false;
            int iPort = 25;

            // TryParse always writes its out value, so a non-numeric port becomes 0, not 25, and
            // an unreadable SSL flag becomes false.
            Int32.TryParse(_smtpPort, out iPort);
            Boolean.TryParse(SystemDefault.GetValue("Alerts.Smtp.UseSSL", "false"), out useSSL);

            // Set Attachent
            List<EmailAttachment> _att = new List<EmailAttachment>();
            // With no stream, the email is sent with an empty attachment list. A stream is
            // attached under the fixed name "Attachment-0.html".
            if (file != null)
            {
                _att.Add(new EmailAttachment(file, "Attachment-0.html"));
            }

            Emailer.SendEmail(to, _from, L.__("AUTOMATED_RECALL_REPORT_MSG") + " - " + group, message, _smtpServer, iPort, _smtpUser, _smtpPass, _att, useSSL);
        }

        /// <summary>
        /// Checks the four SMTP and sender settings that SendEmail reads without a default. Port
        /// and SSL are not checked, because SendEmail gives them defaults.
        /// </summary>
        [HttpPost]
        public JsonResult CheckSystemDefaults()
        {
            var message = new StringBuilder();
            message.Append(L.__("SYSTEM_DEFAULTS_NOT_PROPERLY_SET_MSG") + "<br/><br/>");

            bool success = true;

            // Each blank setting adds its name in bold to the HTML message, so one response lists
            // every missing setting at once.
            if (string.IsNullOrEmpty(SystemDefault.GetValue("Alerts.Smtp.Host")))
            {
                success = false;
                message.Append("<b>Alerts.Smtp.Host</b><br/>");
            }
            if (string.IsNullOrEmpty(SystemDefault.GetValue("Alerts.Smtp.User")))
            {
                success = false;
                message.Append("<b>Alerts.Smtp.User</b><br/>");
            }
            if (string.IsNullOrEmpty(SystemDefault.GetValue("Alerts.Smtp.Password")))
            {
                success = false;
                message.Append("<b>Alerts.Smtp.Password</b><br/>");
            }
            if (string.IsNullOrEmpty(SystemDefault.GetValue("Alerts.Email.FromAddress")))
            {
                success = false;
                message.Append("<b>Alerts.Email.FromAddress</b><br/>");
            }
            // The result's flag is false when any setting is missing, and the message then carries
            // the list. When all four are set, the message is empty.
            if (!success)
            {
                return Json(new SimpleAjaxResult(false, message.ToString()));
            }

            return Json(new SimpleAjaxResult(true, ""));
      }
    }
}
