/*
 * Maps one row of dbo.CallSheets onto a LINQ to SQL entity whose column properties raise change
 * notifications, and holds the rules for creating, numbering, validating and scheduling these
 * records. CreateCallSheet builds an unsaved instance from an asset and system settings; its key
 * stays -1 until Insert writes the row through a stored procedure and copies back the new key.
 * Validate runs field checks in a fixed order, then the closed-sheet checks, then certificate and
 * revision logic that can rewrite cCertificationNumber and nRevision, so it has to run before
 * Update. Data access uses stored procedures or the CallSheets table, on a context passed in or
 * opened per call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Web.Mvc;
using bravator.Helpers;
using System.ComponentModel.DataAnnotations;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace bravator.Models
{
  /// <summary>
  /// DataServiceKey and Table tie the class to its key and table. MetadataType names
  /// CallSheetMetadata, which the static constructor registers with TypeDescriptor.
  /// </summary>
  [DataServiceKey("nCallSheetUID")]
  [Table(Name = "dbo.CallSheets")]
  [MetadataType(typeof(CallSheetMetadata))]
  public class CallSheet : MetTrackModel
  {
    /// <summary>
    /// Row key. The constructor sets -1, and the cert logic and the stored-status lookup treat any
    /// value of zero or below as an unsaved record.
    /// </summary>
    private decimal _nCallSheetUID;

    private Nullable<decimal> _nGroupUID;

    private decimal _nAssetUID;

    private decimal _nTypeUID;

    private decimal _nFacilityUID;

    private Nullable<decimal> _nDepartmentUID;

    private Nullable<decimal> _nWorkingFacilityUID;

    private Nullable<decimal> _nOwningLabUID;

    private Nullable<decimal> _nCategoryUID;

    private Nullable<decimal> _nSubCategoryUID;

    private Nullable<decimal> _nProcedureUID;

    private Nullable<decimal> _nTypeProcedureDefaultUID;

    private Nullable<decimal> _nAssignedTechUID;

    private Nullable<decimal> _nTechnicianUID;

    private Nullable<decimal> _nQCApprovedByUID;

    private Nullable<decimal> _nReturnedByUID;

    private Nullable<decimal> _nSubContractorUID;

    private Nullable<decimal> _nJobNumberUID;

    private Nullable<decimal> _nCalendarUID;

    private Nullable<decimal> _nInvoiceUID;

    private Nullable<decimal> _nCallSheetAttributeUID;

    private Nullable<decimal> _nSubContHours;

    private Nullable<decimal> _nSubContCost;

    private Nullable<decimal> _nSubContLabCost;

    private Nullable<decimal> _nCost;

    private Nullable<decimal> _nAllocated;

    private Nullable<decimal> _nAllocatedParts;

    private string _cContactInfo;

    private string _cInitialCondition;

    private string _cServiceReason;

    private string _cCallSheetType;

    private string _cStickerType;

    private string _cCallSheetStatus;

    private string _cCallSheetNumber;

    private string _cCertificationNumber;

    private string _cInterval;

    private string _cIntervalUOM;

    private string _cTemperature;

    private string _cTemperatureUOM;

    private string _cHumidity;

    private string _cHumidityUOM;

    private string _cPressure;

    private string _cPressureUOM;

    private string _cLocation;

    private string _cArea;

    private string _cCertFormat;

    private string _cWorkOrderResults;

    /// <summary>
    /// tMaintDate and tMaintNextDate are checked against each other and against the clock in
    /// Validate, and feed CalculateNextMaintenance. CreateCallSheet sets tOpenDate and
    /// tRequiredDate.
    /// </summary>
    private Nullable<System.DateTime> _tOpenDate;

    private Nullable<System.DateTime> _tRequiredDate;

    private Nullable<System.DateTime> _tDelayDate;

    private Nullable<System.DateTime> _tMaintDate;

    private Nullable<System.DateTime> _tMaintNextDate;

    private Nullable<System.DateTime> _tQCApprovedDate;

    private Nullable<System.DateTime> _tClosedDate;

    private Nullable<System.DateTime> _tReturnedDate;

    private Nullable<int> _nQuantity;

    private Nullable<int> _nPriority;

    private Nullable<int> _nTechnicianPriority;

    private Nullable<int> _nRevision;

    /// <summary>
    /// Integer flags: 0 is off and any other value is on. They are nullable, and in the
    /// closed-sheet checks a null flag makes "== 0" false, so a null flag exempts the record just
    /// as a set one does.
    /// </summary>
    private Nullable<int> _lExpedite;

    private Nullable<int> _lISOCert;

    private Nullable<int> _lOnSite;

    private Nullable<int> _lReturnNoMaint;

    private Nullable<int> _lSubContracted;

    private Nullable<int> _lOOT;

    private Nullable<int> _lClosed;

    private Nullable<int> _lDelayed;

    private Nullable<int> _lCancelled;

    private string _mCallSheetNotes;

    private string _mAccuracyNotes;

    private string _mUncertaintyNotes;

    private string _mSubContractorNotes;

    private string _mOOTNotes;

    private string _mStickerNotes;

    /// <summary>
    /// Non-nullable control fields that override the base model. Insert and Update call
    /// UpdateControlFields with a stamp type before passing them to the stored procedures.
    /// </summary>
    private int _lActive;

    private int _lDeleted;

    private int _lApproved;

    private int _lAdded;

    private decimal _nAddFacilityUID;

    private decimal _nAddUserUID;

    private System.DateTime _tAddTime;

    private decimal _nUpdateFacilityUID;

    private decimal _nUpdateUserUID;

    private System.DateTime _tUpdateTime;

    private System.DateTime _tMobileTime;

    private System.Nullable<System.DateTime> _tSystemUpdateTime;

    private System.Nullable<decimal> _nImportUID;

    /// <summary>
    /// Backing fields for the association properties at the end of the class. Nothing in this class
    /// loads them, and setting one does not change its key column.
    /// </summary>
    private Asset _Asset;

    private Calendar _Calendar;

    private CallSheetAttribute _CallSheetAttribute;

    private Category _Category;

    private Facility _Facility;

    private Facility _OwningLab;

    private Facility _Department;

    private Facility _SubContractor;

    private Facility _WorkingFacility;

    private Invoice _Invoice;

    private JobNumber _JobNumber;

    private Procedure _Procedure;

    private TypeProcedureDefault _TypeProcedureDefault;

    private Type _Type;

    private User _Technician;

    private User _AssignedTech;

    private User _QCApprovedBy;

    private User _ReturnedBy;

    private SubCategory _SubCategory;

    /// <summary>
    /// Compares the status text without regard to case, so "Closed" and "CLOSED" both count. A null
    /// status compares as less than "closed" and yields false. The lClosed flag plays no part here.
    /// </summary>
    public bool IsClosed
    {
      get
      {
        return (string.Compare(this.cCallSheetStatus, "closed", true) == 0);
      }
    }

    /// <summary>
    /// Uses the same case-insensitive match as IsClosed, against "complete".
    /// </summary>
    public bool IsComplete
    {
      get
      {
        return (string.Compare(this.cCallSheetStatus, "complete", true) == 0);
      }
    }

    /// <summary>
    /// Runs the tag-map lookup on every read, using this record's key. For an unsaved sheet that
    /// key is -1.
    /// </summary>
    public bool HasPartialCals
    {
      get
      {
        return TagMapModel.HasTagMaps(this.nCallSheetUID);
      }
    }

    /// <summary>
    /// Uses the call sheet number as the label, or an empty string when no number is assigned yet.
    /// </summary>
    public string AuditDisplay
    {
      get
      {
        return (this.cCallSheetNumber ?? string.Empty);
      }
    }

    /// <summary>
    /// The job number, future-date and date-order checks each stop at the first failure. Once they
    /// pass, the closed-sheet checks add errors without stopping, so the cert logic still runs and
    /// can change cCertificationNumber and nRevision even when errors were added. formData is
    /// optional; without it revisionAnswer stays null and counts as not "yes".
    /// </summary>
    public override void Validate(NorbetraWebDataContext db, ModelStateDictionary state, IValueProvider formData = null)
    {
      string revisionAnswer = null;
      if (formData != null)
      {
        // The revision answer comes from the posted form, not from a model property. A missing key
        // leaves it null.
        var revAnswer = formData.GetValue("revisionAnswer");
        if (revAnswer != null)
        {
          revisionAnswer = revAnswer.AttemptedValue;
        }

      }

      // While funding is active a job number is required; null and 0 both count as missing.
      if (bravator.Helpers.Funding.IsActive())
      {
        if ((this.nJobNumberUID ?? 0) == 0)
        {
          state.AddModelError("nJobNumberUID", bravator.Helpers.L.__("JOB_NUMBER_REQUIRED_TEXT"));
          // Returning here skips every later check, and the cert number is left untouched.
          return;
        }
      }

      if (this.tMaintDate != null)
      {
        // Accepts any time before this moment tomorrow, on the machine's local clock. At 10:00 on
        // the 5th, 09:59 on the 6th passes and 10:00 on the 6th fails.
        if (this.tMaintDate >= DateTime.Now.AddDays(1))
        {
          state.AddModelError("tMaintDate", bravator.Helpers.L.__("DATE_CANNOT_BE_IN_THE_FUTURE_ERROR_MESSAGE"));
          return;
        }
      }

      if (this.tMaintNextDate != null && this.tMaintDate != null)
      {
        DateTime dtMaintNextDt;
        DateTime dtMaintDate;

        // Each value is cut to its local calendar date by formatting and reparsing the short date
        // string, so only whole days are compared. A next date of 09:00 with a maint date of 17:00
        // on the same day passes; a next date on the 4th with a maint date on the 5th fails. If
        // either string fails to parse, no error is added.
        if (DateTime.TryParse(this.tMaintNextDate.Value.ToLocalTime().ToShortDateString(), out dtMaintNextDt)
        && DateTime.TryParse(this.tMaintDate.Value.ToLocalTime().ToShortDateString(), out dtMaintDate)
        && dtMaintNextDt < dtMaintDate)
        {
          state.AddModelError("tMaintNextDate", bravator.Helpers.L.__("MUST_BE_AFTER_MAINT_DATE_MSG"));
          return;
        }

      }

      // These steps run only after the checks above pass, and base.Validate runs last.
      validateClosedCallsheet(db, state);

      checkFollowUpDate(state);

      executeCertLogic(db, state, revisionAnswer);

      base.Validate(state, formData);
    }

    /// <summary>
    /// Derives the certificate number for saved sheets. The template is the call sheet number when
    /// the cert is blank; a non-blank cert is kept unless the sheet is closed. For calibration
    /// service types the template replaces cCertificationNumber, with a revision suffix when the
    /// sheet is closed and both revision settings apply. Last, for closed sheets with revision
    /// tracking on, the stored cert is compared with the incoming one; if they differ, the incoming
    /// number is restored and nRevision is reset to 0.
    /// </summary>
    void executeCertLogic(NorbetraWebDataContext db, ModelStateDictionary state, string revisionAnswer)
    {
      // Unsaved records get no cert number here. The final step below reads the stored row and
      // needs one to exist.
      if (this.nCallSheetUID <= 0) return;

      var templateCN = "";
      if ((this.cCertificationNumber ?? "").Trim() != "")
      {
        // A sheet that is not closed keeps its existing cert unchanged, with no revision work.
        if (!this.IsClosed) return;
        templateCN = this._cCertificationNumber; // Use the first cert (see if any tags revision too).
      }
      else
      {
        // A blank cert starts from the call sheet number, whether or not the sheet is closed.
        templateCN = this.cCallSheetNumber;
      }



      var revisionSettingOn = SystemDefault.IsActive("Work Order - Revision Tracking");
      var revisoinSetting = SystemDefault.GetValue("Work Order - Revision Tracking", "");

      // Only the answer "yes", in any letter case, counts as a change. Null or any other text
      // counts as no.
      var wasChanged = ((revisionAnswer ?? string.Empty).ToLower() == "yes");
      // Holds the number as it arrived, before any rewrite below, for the comparison with the
      // stored row at the end.
      var tmpCN = this.cCertificationNumber;

      // Finds the active, undeleted service type whose name equals cCallSheetType. If none
      // matches, or its type is not calibration, this block is skipped and cCertificationNumber
      // keeps its current value.
      var type = db.ServiceTypes.FirstOrDefault(st => st.cServiceName == this.cCallSheetType && st.lDeleted == 0 && st.lActive != 0); // === CertificateType
      if (type != null && type.cServiceType.ToLower() == "calibration")
      {
        // Check if revision setting is on, if the logic is falled user entry and determine if tag changed
        var suffixSettingOn = SystemDefault.IsActive("Work Order - Revision Suffix"); // CertNumber-Rev{0} suffix on when setting is on
        // For these three setting values the suffix is used only when the user answered yes;
        // otherwise no new suffix is applied.
        if (revisoinSetting == "0a" || revisoinSetting == "1a" || revisoinSetting == "2a")
        {
          if (!wasChanged)
          {
            // note, User determines if the tag was really changed
            // When the calcUID is saved, use incremented number, else use existing counter. 
            suffixSettingOn = false;
          }
        }



        // Determine if rev is on, apply logic, 
        if (this.IsClosed)
        {
          // The suffix is applied only on closed sheets where revision tracking and the suffix
          // setting are both active.
          if (revisionSettingOn)
          {
            if (suffixSettingOn)
            {
              // Get the correct number for the incremented revisoin
              var tmplSuffix = SystemDefault.GetValue("Work Order - Revision Suffix", "");
              // This fixes if user selects No -> backspace -> selects YES -> then saves do not wipe name of cert.
              if ((this.cCertificationNumber ?? "").Contains("-Rev") && this.cCertificationNumber.Contains(this.cCallSheetNumber))
                templateCN = this.cCallSheetNumber;
              else
              {
                // Removes the previous revision's suffix before the current one is appended.
                // Example: cert "CERT7-Rev1", nRevision 2 and suffix template "-Rev{0}" give
                // revNum 1; "-Rev1" is removed to leave "CERT7", and the append below produces
                // "CERT7-Rev2". When the cert already holds the call sheet number plus a suffix,
                // the branch above instead restarts from the bare call sheet number, so
                // "WO100-Rev1" becomes "WO100".
                var revNum = this.nRevision - 1;
                if ((this.cCertificationNumber ?? "").Contains("-Rev"))
                  templateCN = this.cCertificationNumber.Replace("-Rev" + revNum, "");
              }

              // The suffix setting is a format string whose {0} takes nRevision, or 0 when it is
              // null. With "-Rev{0}" and nRevision 3, "WO100" becomes "WO100-Rev3".
              if ((tmplSuffix.Trim() ?? "").Trim() != "")
                templateCN += String.Format(tmplSuffix, this.nRevision ?? 0);
            }
          }
        }

        // Runs for every calibration type, open or closed, so an open calibration sheet with a
        // blank cert gets the call sheet number here.
        this.cCertificationNumber = templateCN;
      }


      // Only connected to rev setting
      if (this.IsClosed)
      {
        // This step applies to every service type, calibration or not.
        if (revisionSettingOn)
        {
          // Reads the stored cert number for this key. Single throws unless exactly one row
          // matches, so this step needs a saved record.
          var curCN = db.CallSheets.Where(c => c.nCallSheetUID == this.nCallSheetUID).Select(c => c.cCertificationNumber).Single();
          // If the submitted number differs from the stored one, it replaces whatever was computed
          // above and the revision counter starts again at 0.
          if (curCN != tmpCN)
          {
            this.cCertificationNumber = tmpCN;
            this.nRevision = 0; // Set this to zero as we started the the write part of the counter
          }
        }
      }
    }

    /// <summary>
    /// Applies only when the status is closed or complete, in any case. It requires tMaintDate,
    /// then tMaintNextDate for recallable service types, and returns after the first of these
    /// errors. It then blocks completion when no type-procedure default is set and the job number
    /// has a row with lLevelOfEffort 0.
    /// </summary>
    void validateClosedCallsheet(NorbetraWebDataContext db, ModelStateDictionary state)
    {
      wasCallSheetClosed(db);

      if (!(this.IsClosed || this.IsComplete))
        return;

      // Cancelled, returned-without-maintenance and delayed sheets need no maintenance date.
      // Because the flags are nullable, a null flag makes "== 0" false and also exempts the sheet.
      Boolean hasProcedure;
      //Dev3719 
      if (this.tMaintDate == null && this.lCancelled == 0 && this.lReturnNoMaint == 0 && this.lDelayed == 0)
      {
        state.AddModelError("tMaintDate", bravator.Helpers.L.__("THIS_VALUE_IS_REQUIRED_MSG") + " (tMaintDate)");
        return;
      }
      // Decides whether a next date is required from the service type's recall flag, not from its
      // calibration type text as the cert logic does.
      if (isCalibration(true))
      {
        if (this.lCancelled == 0 && this.lReturnNoMaint == 0 && this.lDelayed == 0 && this.tMaintNextDate == null)
        {
          state.AddModelError("tMaintNextDate", bravator.Helpers.L.__("THIS_VALUE_IS_REQUIRED_MSG") + " (tMaintNextDate)");
          return;
        }
      }

      // Unlike the date checks above, delayed sheets are not exempt here. Null and 0 both count as
      // having no procedure default.
      if ((this.nTypeProcedureDefaultUID ?? 0) == 0 && this.lCancelled == 0 && this.lReturnNoMaint == 0)
      {
        hasProcedure = false;
        if (this.nJobNumberUID != null)
        {
          // The error is raised only when a job number is set and JobNumber.GetList finds that job
          // with lLevelOfEffort 0. A sheet with no job number passes.
          hasProcedure = JobNumber.GetList(w => w.nJobNumberUID == this.nJobNumberUID.Value && w.lLevelOfEffort == 0).Any();
        }

        if (hasProcedure)
          state.AddModelError("GENERAL_VALIDATION_ERROR", bravator.Helpers.L.__("WORK_ORDER_CANNOT_BE_COMPLETE_MSG"));
      }
    }

    /// <summary>
    /// Builds a new number from the prefix, suffix and length settings and the counter named
    /// WORKORDERCOUNTER. On a mobile session the mobile ID is placed in front of the suffix, so it
    /// stays in the part kept after trimming.
    /// </summary>
    public static String GenerateCallSheetNumber()
    {
      var prefix = SystemDefault.GetValue("Work Order - Prefix", "");
      var suffix = SystemDefault.GetValue("Work Order - Suffix", "");
      var length = 10;

      int.TryParse(SystemDefault.GetValue("Work Order - Length", "10"), out length);


      var mobileId = "";
      if (NorbetraUser.CurrentUser.IsMobile)
      {
        mobileId = bravator.Helpers.MetMobile.RetrieveMobileID();
      }

      var result = bravator.Helpers.Helper.GenerateCountNumber(prefix, mobileId + suffix, "WORKORDERCOUNTER", length);

      // Keeps the rightmost length characters, so the prefix is lost first. "PRE_11017000000_SUF"
      // (19 characters) with length 10 becomes "000000_SUF".
      if (result.Length > length)
      { // Ex: PRE_11017000000_SUF limit is 50 currntly.
        result = result.Substring(result.Length - length);
      }


      return result;
    }

    /// <summary>
    /// Each argument falls back to the record. The date falls back to tMaintDate plus 10 seconds,
    /// or to the current time if that is null. The unit falls back to cIntervalUOM, then "days".
    /// The interval falls back to cInterval parsed as a float, or 0 if parsing fails. The offset
    /// date is then moved by the facility's district rule and passed to Helper.NextWorkingDay. The
    /// unit "none" or an unknown unit gives null.
    /// </summary>
    public DateTime? CalculateNextMaintenance(float? interval = null, String intervalUOM = null, DateTime? maintDate = null)
    {
      // The 10 seconds are added only to the stored tMaintDate, not to a passed date or to the
      // current time.
      DateTime maintDt = maintDate ?? ((this.tMaintDate == null) ? DateTime.Now : this.tMaintDate.Value.AddSeconds(10.0));

      String strUOM = (intervalUOM ?? cIntervalUOM ?? "days");
      float flInterval = 0.0f;
      if (interval != null)
        flInterval = interval.Value;
      else
        float.TryParse(cInterval, out flInterval);

      // Returns before the district rule and the working-day step, so a negative interval gives
      // back the start date exactly as chosen above, including the 10 seconds.
      if (flInterval < 0)
        return maintDt;

      // Units match in any case. Fractions are cut off: 1.9 days adds 1 day, and 1.5 weeks adds
      // (int)10.5 = 10 days. AddMonths clamps to the month's end, so Jan 31, 2024 plus one month
      // is Feb 29. "uses" adds nothing but still goes through the steps below.
      switch (strUOM.ToLower())
      {
        case "days":
        case "d":
          maintDt = maintDt.AddDays((int)flInterval);
          break;
        case "weeks":
        case "w":
          maintDt = maintDt.AddDays((int)(flInterval * 7.0f));
          break;
        case "months":
        case "m":
          maintDt = maintDt.AddMonths((int)flInterval);
          break;
        case "years":
        case "y":
          maintDt = maintDt.AddYears((int)flInterval);
          break;
        case "uses":
        case "u":
          break;
        case "none":
        case "n":
          // No offset
          return null;
        default:
          return null;
      }

      //You can do this in Lab District and Work Order
      //End of month - Adds a day to go to next month, then goes back to the last day of the previous month
      //Beginning of month - 1st day of the maintDate
      //Prevoius Presidence - 1st day before the maintDate
      //Config is set at the region/district/lab.
      if (nFacilityUID > 0)
      {
        // The district rule comes from the sheet's facility, looked up on every call. A facility
        // key of zero or below skips it.
        var district = Facility.Retrieve(this.nFacilityUID);
        if (!String.IsNullOrEmpty(district.cDistrict))
        {
          switch ((district.cDistrict).ToLower())
          {
            // Example: Mar 14 goes to Mar 1, then Apr 1, then back one day to Mar 31. In 2024, Feb
            // 10 ends on Feb 29.
            case "end of month":
              maintDt = maintDt.AddDays(-(maintDt.Day - 1));
              maintDt = maintDt.AddMonths(1);
              maintDt = maintDt.AddDays(-1);
              break;
            case "beginning of month":
              // Mar 14 becomes Mar 1, and the time of day is kept.
              maintDt = maintDt.AddDays(-(maintDt.Day - 1));
              break;
            case "previous sunday":
              string myDay = "Sunday";
              // DayOfWeek names are fixed English enum names, so this comparison does not depend
              // on culture. A date already on a Sunday stays where it is; a Wednesday moves back
              // three days.
              while (maintDt.DayOfWeek.ToString() != myDay)
              {
                maintDt = maintDt.AddDays(-1);
              }
              break;
            default:
              break;
          }
        }
      }

      return bravator.Helpers.Helper.NextWorkingDay(maintDt);
    }

    /// <summary>
    /// Finds the active, undeleted "Receiving - Priority" setting whose nOrder equals priority,
    /// reads its value as a number of days and sets end to start plus those days. Example: priority
    /// 2 with a row holding "3" and start Jan 1 sets end to Jan 4 and returns true. A null start,
    /// no matching row or a non-integer value returns false and leaves end unchanged. The method
    /// opens and disposes its own data context.
    /// </summary>
    public static Boolean CalculatePriorityOffset(int priority, Nullable<DateTime> start, ref Nullable<DateTime> end)
    {
      DateTime? dt = start;
      if (start != null)
      {
        using (var db = new NorbetraWebDataContext())
        {
          var systemDefault = SystemDefault.GetList(false, db).Where(w => w.cProperty == "Receiving - Priority" &&
                                                            w.lActive != 0 &&
                                                            w.lDeleted == 0 &&
                                                            w.nOrder == priority).FirstOrDefault();

          if (systemDefault != null)
          {
            int l;
            // The parsed value is used as it is, so a negative number puts end before start.
            if (int.TryParse(systemDefault.cValue, out l))
            {
              // Add 'l'
              dt = start.Value.AddDays(l);
              end = dt;
              return true;
            }
          }


        }
        return false;
      }

      return false;
    }

    /// <summary>
    /// Reloads the row to report the status stored in the database, not the status on this
    /// instance. Unsaved records return false without a query.
    /// </summary>
    private Boolean wasCallSheetClosed(NorbetraWebDataContext db)
    {
      if (this.nCallSheetUID <= 0)
        return false;

      var callSheet = CallSheet.Retrieve(this.nCallSheetUID, db);
      return callSheet.IsClosed;
    }

    /// <summary>
    /// Builds a new sheet for an asset but does not insert it. Values are applied in this order:
    /// combo defaults, the newest service type, the job number, the type's area, the default
    /// procedure for that type and service type, fixed values, priority and required date, the
    /// mobile on-site flag, the facilities and finally the number. The service type has to be set
    /// before the procedure lookup, and nPriority and tOpenDate before the required date is
    /// computed. Pass createCallSheetNumber false to skip numbering and leave cCallSheetNumber
    /// null.
    /// </summary>
    public static CallSheet CreateCallSheet(decimal nAssetUID, Nullable<decimal> nActiveFacilityUID = null, Boolean createCallSheetNumber = true)
    {
      var result = new CallSheet();
      using (var db = new NorbetraWebDataContext())
      {
        var asset = Asset.Retrieve(nAssetUID, db);
        // Uses combo rows for this table with nOrder 0 as defaults; TableName supplies
        // "CallSheets" for the match. A field is filled only while it is still null, so when two
        // rows target one field, the first to set a value wins.
        foreach (var item in ComboData.GetList(false, db).Where(w => w.cModel == result.TableName && w.nOrder == 0 && w.lDeleted == 0 && w.lActive != 0))
        {
          try
          {
            // Reads the current value by property name. Only a null value takes a default, so
            // non-nullable fields such as the key are never overwritten here.
            var defaultValue = bravator.Helpers.ConfigHelper.GetPropertyValueByName(result, item.cField);
            if (defaultValue == null)
            {
              if (item.nAvailableComboDataUID != null)
              {
                var comboDefaultValue = AvailableComboData.Retrieve(item.nAvailableComboDataUID.Value, db);
                if (comboDefaultValue == null)
                  continue;
                bravator.Helpers.ConfigHelper.SetPropertyByName(result, item.cField, comboDefaultValue.cText);
              }
            }
          }
          catch (Exception err)
          {
            // A failure on one field is logged and the loop moves on, so one bad field name or
            // value does not stop the sheet from being built.
            Logger.Log(err, System.Web.HttpContext.Current, null);
          }
        }

        // Uses the most recently updated active service type as the default. If none exists,
        // cCallSheetType stays null and the procedure lookup receives null.
        var serviceType = db.ServiceTypes.Where(w => w.lActive != 0 && w.lDeleted == 0)
                                        .OrderByDescending(w => w.tUpdateTime)
                                        .FirstOrDefault();

        if (serviceType != null)
        {
          result.cCallSheetType = serviceType.cServiceName;
        }

        using (var db2 = new NorbetraWebDataContext())
        {
          var myFacilityJobLinkss = FacilityJobLink.GetList(false, db2);
          {
            // Get the defulat job number
            var facilityJobLink = myFacilityJobLinkss.Where(w => w.nFacilityUID == asset.nFacilityUID && w.lDefault != 0).FirstOrDefault();
            // Only the facility link flagged as default supplies the job number. Without one,
            // nJobNumberUID stays null, which Validate rejects while funding is active.
            if (facilityJobLink != null)
            {
              result.nJobNumberUID = facilityJobLink.nJobNumberUID;
            }
          }

          result.nTypeUID = asset.nTypeUID;
          var type = bravator.Models.Type.Retrieve(asset.nTypeUID, db2);
          if (type != null)
          {
            result.cArea = type.cArea;
          }

          // The stored procedure picks the default procedure for this type and service type. Its
          // cert format is copied only when it is not empty; otherwise any combo default stays in
          // place.
          var procedure = db2.spl_GetDefaultProcedure(result.nTypeUID, result.cCallSheetType, "").FirstOrDefault();
          if (procedure != null)
          {
            result.nTypeProcedureDefaultUID = procedure.nTypeProcedureDefaultUID;
            var entity = bravator.Models.TypeProcedureDefault.Retrieve(procedure.nTypeProcedureDefaultUID);
            if (!string.IsNullOrEmpty(entity.cCertFormat))
            {
              result.cCertFormat = entity.cCertFormat;
            }
          }

          result.lClosed = 0;
          // The open date is stored in UTC, while Validate compares maintenance dates with local
          // time.
          result.tOpenDate = System.DateTime.UtcNow;
          result.nAssetUID = asset.nAssetUID;
          result.nFacilityUID = asset.nFacilityUID;
          // Quantity, the on-site flag, facility and department come directly from the asset; ISO
          // cert and expedite start off.
          result.nQuantity = asset.nQuantity;
          result.lISOCert = 0;
          result.lOnSite = asset.lOnSite;
          result.lExpedite = 0;
          result.nDepartmentUID = asset.nDepartmentUID;

          // A missing or non-numeric default leaves priority at 0, and 0 is then used to look up
          // the required-date offset.
          var priority = SystemDefault.GetValue("Receiving - Priority Default", "0");
          int i = 0;
          int.TryParse(priority, out i);
          result.nPriority = i;

          Nullable<DateTime> dt = null;
          // With no matching priority row, tRequiredDate stays null.
          if (CalculatePriorityOffset(result.nPriority ?? 0, result.tOpenDate, ref dt))
          {
            result.tRequiredDate = dt;
          }

          // handle on-site flag for mobile
          var mobileCanSetOnSite = SystemDefault.IsActive("Receiving - Mobile = On Site");
          // The asset's on-site value is replaced with 1 only when the mobile setting is active
          // and this is a mobile instance.
          if (mobileCanSetOnSite && MetMobile.IsMobileInstance())
          {
            result.lOnSite = 1;
          }

          // A facility passed by the caller sets both the working facility and the owning lab;
          // otherwise both come from the current user's active facility.
          if (nActiveFacilityUID.HasValue)
          {
            // Use the Facility from the parent object
            result.nWorkingFacilityUID = nActiveFacilityUID.Value;
            result.nOwningLabUID = nActiveFacilityUID.Value;
          }
          else
          {
            result.nWorkingFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;
            result.nOwningLabUID = NorbetraUser.CurrentUser.ActiveFacility;
          }
        }
      }

      // Generate the Callsheet Number
      if (createCallSheetNumber)
      {
        // Numbering is the last step and happens after both data contexts are closed.
        result.cCallSheetNumber = GenerateCallSheetNumber();
      }

      return result;
    }

    /// <summary>
    /// Takes the first service type from ServiceType.GetList() whose name equals cCallSheetType,
    /// and returns true when its recall flag is nonzero.
    /// </summary>
    Boolean isCalibration(Boolean AnyRecallable = false)
    {
      var serviceType = ServiceType.GetList().Where(w => w.cServiceName == this.cCallSheetType).FirstOrDefault();

      if (serviceType.lRecalled != 0)
      {
        return true;
      }

      return false;
    }

    void checkFollowUpDate(ModelStateDictionary state)
    {
    }

    /// <summary>
    /// Links each given asset to this sheet as a standard and skips assets that are already linked.
    /// A new link copies the maintenance dates of the asset's latest qualifying calibration sheet
    /// and records that sheet's key. Without such a sheet it copies the asset's newest active
    /// service record, and with neither the dates stay null. A null array does nothing.
    /// </summary>
    public void AddStandards(decimal[] nAssetUIDS)
    {
      if (nAssetUIDS == null)
        return;
      using (var db = new NorbetraWebDataContext())
      {
        var callsheetStandardLinks = CallSheetStandardLink.GetList(false, db).Where(w => w.nCallSheetUID == this.nCallSheetUID);

        foreach (var item in nAssetUIDS)
        {
          var nAssetUID = item;

          // An asset that is already linked to this sheet does not get a second link.
          if (callsheetStandardLinks.Where(w => w.nAssetUID == nAssetUID).FirstOrDefault() == null)
          {
            var csaUID = new CallSheetStandardLink();
            csaUID.nCallSheetUID = this.nCallSheetUID;
            csaUID.nAssetUID = nAssetUID;
            csaUID.tMaintNextDate = null;
            csaUID.tMaintDate = null;

            // Calibration service names are found by matching cServiceType without regard to case.
            // The list is rebuilt for every asset that needs a link.
            var calibrationTypes = db.ServiceTypes
              .Where(st => String.Compare(st.cServiceType, "calibration", true) == 0 && st.lDeleted == 0 && st.lActive != 0)
              .Select(st => st.cServiceName)
              .ToList();

            // Look for the most recent callsheet
            var lastCallSheet = db.CallSheets
              .Where(cs => cs.nAssetUID == nAssetUID && cs.lClosed != 0 && calibrationTypes.Contains(cs.cCallSheetType) && cs.lActive != 0 && cs.lDeleted == 0 && cs.lDelayed == 0)
              .OrderByDescending(cs => cs.tMaintDate)
              .ThenByDescending(cs => cs.tMaintNextDate)
              .ThenByDescending(cs => cs.nCallSheetUID)
              .FirstOrDefault();

            // A qualifying sheet is closed, active, undeleted, not delayed and of a calibration
            // service type. Ties on tMaintDate go to the later tMaintNextDate, then to the higher
            // key.
            decimal? nCallSheetUID = lastCallSheet != null ? (Decimal?)lastCallSheet.nCallSheetUID : null;



            if (nCallSheetUID != null && nCallSheetUID > 0)
            {
              var csa = CallSheet.Retrieve(nCallSheetUID.Value, db);
              // If that sheet cannot be reloaded, the asset is skipped with no link, rather than
              // given fallback dates.
              if (csa == null)
              {
                continue;
              }
              csaUID.tMaintDate = csa.tMaintDate;
              csaUID.tMaintNextDate = csa.tMaintNextDate;
              csaUID.nLastStandardCallSheetUID = csa.nCallSheetUID;
            }
            else
            {
              // Takes the newest active, undeleted service record by add time; its tNextMaintDate
              // fills the link's tMaintNextDate.
              var assetService = db.AssetServices
                .Where(ass => ass.nAssetUID == nAssetUID && ass.lDeleted == 0 && ass.lActive != 0)
                .OrderByDescending(ass => ass.tAddTime)
                .FirstOrDefault();

              if (assetService != null)
              {
                csaUID.tMaintDate = assetService.tMaintDate;
                csaUID.tMaintNextDate = assetService.tNextMaintDate;
              }

            }
            csaUID.Insert();
          }
        }
      }
    }

    /// <summary>
    /// Registers a type description provider so that TypeDescriptor-based consumers read attributes
    /// from the MetadataType class as well as from this class. It runs once, before CallSheet is
    /// first used.
    /// </summary>
    static CallSheet()
    {
      TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheet)), typeof(CallSheet));
    }

    /// <summary>
    /// Starts with key -1; Insert replaces it with the key the database assigns.
    /// </summary>
    public CallSheet()
    {
      this.nCallSheetUID = -1;
    }

    /// <summary>
    /// CreateCallSheet matches this name against ComboData.cModel. Both JSON serializers skip it.
    /// </summary>
    [ScriptIgnore]
    [JsonIgnore]
    public override string TableName
    {
      get
      {
        return "CallSheets";
      }
    }

    [ScriptIgnore]
    [JsonIgnore]
    public override string PrimaryKeyName
    {
      get
      {
        return "nCallSheetUID";
      }
    }

    /// <summary>
    /// Returns the row key, so an unsaved instance reports -1.
    /// </summary>
    [ScriptIgnore]
    [JsonIgnore]
    public override decimal PrimaryKey
    {
      get
      {
        return this.nCallSheetUID;
      }
    }


    /// <summary>
    /// Asks the UID stored procedure for the next CallSheets key as a string; Decimal.Parse throws
    /// if the result is empty or not numeric. This overload opens and disposes its own context.
    /// </summary>
    public static decimal GetNewUID()
    {
      using (var db = new NorbetraWebDataContext())
      {
        return GetNewUID(db);
      }
    }

    internal static decimal GetNewUID(NorbetraWebDataContext db)
    {
      string uid = "";
      db.spl_NextUID("CallSheets", "", false, ref uid);
      return Decimal.Parse(uid);
    }

    /// <summary>
    /// Opens a context for this one read, and the entity is returned after that context is
    /// disposed.
    /// </summary>
    public static CallSheet Retrieve(decimal id)
    {
      using (var db = new NorbetraWebDataContext())
      {
        return Retrieve(id, db);
      }
    }

    /// <summary>
    /// Returns the first row from the retrieve procedure, or null when the key has no row.
    /// </summary>
    internal static CallSheet Retrieve(decimal id, NorbetraWebDataContext db)
    {
      return db.spl_CallSheets_RETRIEVE(id).FirstOrDefault();
    }

    /// <summary>
    /// The inner overload copies the rows into a list, so the result is still usable after the
    /// context is disposed here.
    /// </summary>
    public static System.Linq.IQueryable<CallSheet> GetList(Boolean includeInactive = false)
    {

      using (var db = new NorbetraWebDataContext())
      {
        return GetList(includeInactive, db);
      }
    }

    internal static System.Linq.IQueryable<CallSheet> GetList(Boolean includeInactive, NorbetraWebDataContext db)
    {
      // ToList loads every row from the procedure before AsQueryable, so any later Where or
      // OrderBy runs in memory, not in SQL. includeInactive is passed to the procedure as 1 or 0.
      return db.spl_CallSheets_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
    }

    /// <summary>
    /// Applies the same filtering as the internal overload, on a context opened only for this call.
    /// </summary>
    public static IEnumerable<CallSheet> GetList(System.Linq.Expressions.Expression<Func<CallSheet, bool>> predicate, Boolean includeInactive = false)
    {

      using (var db = new NorbetraWebDataContext())
      {
        return GetList(predicate, includeInactive, db);
      }
    }

    /// <summary>
    /// The predicate is translated to SQL against the CallSheets table, so it can use only members
    /// mapped to columns; computed members such as IsClosed cannot be translated. Unless
    /// includeInactive is true, rows must also be undeleted and active, and any nonzero lActive
    /// counts as active.
    /// </summary>
    internal static IEnumerable<CallSheet> GetList(System.Linq.Expressions.Expression<Func<CallSheet, bool>> predicate, Boolean includeInactive, NorbetraWebDataContext db)
    {
      if (includeInactive)
      {
        var query1 = db.CallSheets.Where(predicate).Select(ob => ob);
        return query1.ToList();
      }
      else
        return db.CallSheets.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
    }


    /// <summary>
    /// Stamps the add control fields first so the procedure receives them; among the stamp fields,
    /// only the add user and facility are passed. The procedure returns the new key through uid,
    /// which is copied to nCallSheetUID so later Update calls target the new row. uid.Value throws
    /// if the procedure leaves it null.
    /// </summary>
    internal override decimal Insert(NorbetraWebDataContext db)
    {
      this.UpdateControlFields(db, StampType.AddStamp);
      Nullable<decimal> uid = 0;
      db.spl_CallSheets_INSERT(this.nGroupUID, this.nAssetUID, this.nTypeUID, this.nFacilityUID, this.nDepartmentUID, this.nWorkingFacilityUID, this.nOwningLabUID, this.nCategoryUID, this.nSubCategoryUID, this.nProcedureUID, this.nTypeProcedureDefaultUID, this.nAssignedTechUID, this.nTechnicianUID, this.nQCApprovedByUID, this.nReturnedByUID, this.nSubContractorUID, this.nJobNumberUID, this.nCalendarUID, this.nInvoiceUID, this.nCallSheetAttributeUID, this.nSubContHours, this.nSubContCost, this.nSubContLabCost, this.nCost, this.nAllocated, this.nAllocatedParts, this.cContactInfo, this.cInitialCondition, this.cServiceReason, this.cCallSheetType, this.cStickerType, this.cCallSheetStatus, this.cCallSheetNumber, this.cCertificationNumber, this.cInterval, this.cIntervalUOM, this.cTemperature, this.cTemperatureUOM, this.cHumidity, this.cHumidityUOM, this.cPressure, this.cPressureUOM, this.cLocation, this.cArea, this.cCertFormat, this.cWorkOrderResults, this.tOpenDate, this.tRequiredDate, this.tDelayDate, this.tMaintDate, this.tMaintNextDate, this.tQCApprovedDate, this.tClosedDate, this.tReturnedDate, this.nQuantity, this.nPriority, this.nTechnicianPriority, this.nRevision, this.lExpedite, this.lISOCert, this.lOnSite, this.lReturnNoMaint, this.lSubContracted, this.lOOT, this.lClosed, this.lDelayed, this.lCancelled, this.mCallSheetNotes, this.mAccuracyNotes, this.mUncertaintyNotes, this.mSubContractorNotes, this.mOOTNotes, this.mStickerNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, nImportUID, ref uid);
      this.nCallSheetUID = uid.Value;
      return uid.Value;
    }

    /// <summary>
    /// Stamps the update control fields, then writes every mapped column by key except the add
    /// stamps and the time columns. It returns true on every path.
    /// </summary>
    internal override bool Update(NorbetraWebDataContext db)
    {
      this.UpdateControlFields(db, StampType.UpdateStamp);
      db.spl_CallSheets_UPDATE(this.nCallSheetUID, this.nGroupUID, this.nAssetUID, this.nTypeUID, this.nFacilityUID, this.nDepartmentUID, this.nWorkingFacilityUID, this.nOwningLabUID, this.nCategoryUID, this.nSubCategoryUID, this.nProcedureUID, this.nTypeProcedureDefaultUID, this.nAssignedTechUID, this.nTechnicianUID, this.nQCApprovedByUID, this.nReturnedByUID, this.nSubContractorUID, this.nJobNumberUID, this.nCalendarUID, this.nInvoiceUID, this.nCallSheetAttributeUID, this.nSubContHours, this.nSubContCost, this.nSubContLabCost, this.nCost, this.nAllocated, this.nAllocatedParts, this.cContactInfo, this.cInitialCondition, this.cServiceReason, this.cCallSheetType, this.cStickerType, this.cCallSheetStatus, this.cCallSheetNumber, this.cCertificationNumber, this.cInterval, this.cIntervalUOM, this.cTemperature, this.cTemperatureUOM, this.cHumidity, this.cHumidityUOM, this.cPressure, this.cPressureUOM, this.cLocation, this.cArea, this.cCertFormat, this.cWorkOrderResults, this.tOpenDate, this.tRequiredDate, this.tDelayDate, this.tMaintDate, this.tMaintNextDate, this.tQCApprovedDate, this.tClosedDate, this.tReturnedDate, this.nQuantity, this.nPriority, this.nTechnicianPriority, this.nRevision, this.lExpedite, this.lISOCert, this.lOnSite, this.lReturnNoMaint, this.lSubContracted, this.lOOT, this.lClosed, this.lDelayed, this.lCancelled, this.mCallSheetNotes, this.mAccuracyNotes, this.mUncertaintyNotes, this.mSubContractorNotes, this.mOOTNotes, this.mStickerNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
      return true;
    }

    /// <summary>
    /// Sends the key together with the current update user and facility, and returns the
    /// procedure's byte result unchanged. result.Value throws if the procedure leaves it null.
    /// </summary>
    internal override byte Delete(NorbetraWebDataContext db)
    {
      Nullable<byte> result = 0;
      db.spl_CallSheets_DELETE(this.nCallSheetUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
      return result.Value;
    }

    /// <summary>
    /// Every column property follows this pattern: the setter does nothing when the value is equal;
    /// otherwise it raises the changing notification before the write and the changed notification,
    /// with the property name, after it. UpdateCheck.Never leaves the key out of LINQ to SQL's
    /// optimistic-concurrency check.
    /// </summary>
    [Column(Storage = "_nCallSheetUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
    [Required]
    public decimal nCallSheetUID
    {
      get
      {
        return this._nCallSheetUID;
      }
      set
      {
        if ((this._nCallSheetUID != value))
        {
          this.SendPropertyChanging();
          this._nCallSheetUID = value;
          this.SendPropertyChanged("nCallSheetUID");
        }
      }
    }

    [Column(Storage = "_nGroupUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    public Nullable<decimal> nGroupUID
    {
      get
      {
        return this._nGroupUID;
      }
      set
      {
        if ((this._nGroupUID != value))
        {
          this.SendPropertyChanging();
          this._nGroupUID = value;
          this.SendPropertyChanged("nGroupUID");
        }
      }
    }

    /// <summary>
    /// As a non-nullable decimal it holds 0 until assigned; CreateCallSheet copies it from the
    /// asset.
    /// </summary>
    [Required]
    [Column(Storage = "_nAssetUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
    [bravator.Helpers.ForeignKey("Asset", "Assets", "nAssetUID")]
    public decimal nAssetUID
    {
      get
      {
        return this._nAssetUID;
      }
      set
      {
        if ((this._nAssetUID != value))
        {
          this.SendPropertyChanging();
          this._nAssetUID = value;
          this.SendPropertyChanged("nAssetUID");
        }
      }
    }

    [Required]
    [Column(Storage = "_nTypeUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
    [bravator.Helpers.ForeignKey("Type", "Types", "nTypeUID")]
    public decimal nTypeUID
    {
      get
      {
        return this._nTypeUID;
      }
      set
      {
        if ((this._nTypeUID != value))
        {
          this.SendPropertyChanging();
          this._nTypeUID = value;
          this.SendPropertyChanged("nTypeUID");
        }
      }
    }

    [Required]
    [Column(Storage = "_nFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
    [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
    public decimal nFacilityUID
    {
      get
      {
        return this._nFacilityUID;
      }
      set
      {
        if ((this._nFacilityUID != value))
        {
          this.SendPropertyChanging();
          this._nFacilityUID = value;
          this.SendPropertyChanged("nFacilityUID");
        }
      }
    }

    /// <summary>
    /// The foreign key points at the Facilities table, as do the working facility, owning lab and
    /// subcontractor keys.
    /// </summary>
    [Column(Storage = "_nDepartmentUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
    public Nullable<decimal> nDepartmentUID
    {
      get
      {
        return this._nDepartmentUID;
      }
      set
      {
        if ((this._nDepartmentUID != value))
        {
          this.SendPropertyChanging();
          this._nDepartmentUID = value;
          this.SendPropertyChanged("nDepartmentUID");
        }
      }
    }

    [Column(Storage = "_nWorkingFacilityUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
    public Nullable<decimal> nWorkingFacilityUID
    {
      get
      {
        return this._nWorkingFacilityUID;
      }
      set
      {
        if ((this._nWorkingFacilityUID != value))
        {
          this.SendPropertyChanging();
          this._nWorkingFacilityUID = value;
          this.SendPropertyChanged("nWorkingFacilityUID");
        }
      }
    }

    [Column(Storage = "_nOwningLabUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
    public Nullable<decimal> nOwningLabUID
    {
      get
      {
        return this._nOwningLabUID;
      }
      set
      {
        if ((this._nOwningLabUID != value))
        {
          this.SendPropertyChanging();
          this._nOwningLabUID = value;
          this.SendPropertyChanged("nOwningLabUID");
        }
      }
    }

    [Column(Storage = "_nCategoryUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("Category", "Category", "nCategoryUID")]
    public Nullable<decimal> nCategoryUID
    {
      get
      {
        return this._nCategoryUID;
      }
      set
      {
        if ((this._nCategoryUID != value))
        {
          this.SendPropertyChanging();
          this._nCategoryUID = value;
          this.SendPropertyChanged("nCategoryUID");
        }
      }
    }

    [Column(Storage = "_nSubCategoryUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("SubCategory", "SubCategory", "nSubCategoryUID")]
    public Nullable<decimal> nSubCategoryUID
    {
      get
      {
        return this._nSubCategoryUID;
      }
      set
      {
        if ((this._nSubCategoryUID != value))
        {
          this.SendPropertyChanging();
          this._nSubCategoryUID = value;
          this.SendPropertyChanged("nSubCategoryUID");
        }
      }
    }

    [Column(Storage = "_nProcedureUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("Procedure", "Procedures", "nProcedureUID")]
    public Nullable<decimal> nProcedureUID
    {
      get
      {
        return this._nProcedureUID;
      }
      set
      {
        if ((this._nProcedureUID != value))
        {
          this.SendPropertyChanging();
          this._nProcedureUID = value;
          this.SendPropertyChanged("nProcedureUID");
        }
      }
    }

    /// <summary>
    /// On a closed or complete sheet, null or 0 here triggers the job-number procedure check in
    /// validateClosedCallsheet.
    /// </summary>
    [Column(Storage = "_nTypeProcedureDefaultUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("TypeProcedureDefault", "TypeProcedureDefaults", "nTypeProcedureDefaultUID")]
    public Nullable<decimal> nTypeProcedureDefaultUID
    {
      get
      {
        return this._nTypeProcedureDefaultUID;
      }
      set
      {
        if ((this._nTypeProcedureDefaultUID != value))
        {
          this.SendPropertyChanging();
          this._nTypeProcedureDefaultUID = value;
          this.SendPropertyChanged("nTypeProcedureDefaultUID");
        }
      }
    }

    [Column(Storage = "_nAssignedTechUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
    public Nullable<decimal> nAssignedTechUID
    {
      get
      {
        return this._nAssignedTechUID;
      }
      set
      {
        if ((this._nAssignedTechUID != value))
        {
          this.SendPropertyChanging();
          this._nAssignedTechUID = value;
          this.SendPropertyChanged("nAssignedTechUID");
        }
      }
    }

    [Column(Storage = "_nTechnicianUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
    public Nullable<decimal> nTechnicianUID
    {
      get
      {
        return this._nTechnicianUID;
      }
      set
      {
        if ((this._nTechnicianUID != value))
        {
          this.SendPropertyChanging();
          this._nTechnicianUID = value;
          this.SendPropertyChanged("nTechnicianUID");
        }
      }
    }

    [Column(Storage = "_nQCApprovedByUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
    public Nullable<decimal> nQCApprovedByUID
    {
      get
      {
        return this._nQCApprovedByUID;
      }
      set
      {
        if ((this._nQCApprovedByUID != value))
        {
          this.SendPropertyChanging();
          this._nQCApprovedByUID = value;
          this.SendPropertyChanged("nQCApprovedByUID");
        }
      }
    }

    [Column(Storage = "_nReturnedByUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
    public Nullable<decimal> nReturnedByUID
    {
      get
      {
        return this._nReturnedByUID;
      }
      set
      {
        if ((this._nReturnedByUID != value))
        {
          this.SendPropertyChanging();
          this._nReturnedByUID = value;
          this.SendPropertyChanged("nReturnedByUID");
        }
      }
    }

    [Column(Storage = "_nSubContractorUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
    public Nullable<decimal> nSubContractorUID
    {
      get
      {
        return this._nSubContractorUID;
      }
      set
      {
        if ((this._nSubContractorUID != value))
        {
          this.SendPropertyChanging();
          this._nSubContractorUID = value;
          this.SendPropertyChanged("nSubContractorUID");
        }
      }
    }

    /// <summary>
    /// Validate requires this while funding is active, and the closed-sheet procedure check uses
    /// it. CreateCallSheet fills it from the facility's default job link.
    /// </summary>
    [Column(Storage = "_nJobNumberUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
    public Nullable<decimal> nJobNumberUID
    {
      get
      {
        return this._nJobNumberUID;
      }
      set
      {
        if ((this._nJobNumberUID != value))
        {
          this.SendPropertyChanging();
          this._nJobNumberUID = value;
          this.SendPropertyChanged("nJobNumberUID");
        }
      }
    }

    [Column(Storage = "_nCalendarUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("Calendar", "Calendar", "nCalendarUID")]
    public Nullable<decimal> nCalendarUID
    {
      get
      {
        return this._nCalendarUID;
      }
      set
      {
        if ((this._nCalendarUID != value))
        {
          this.SendPropertyChanging();
          this._nCalendarUID = value;
          this.SendPropertyChanged("nCalendarUID");
        }
      }
    }

    [Column(Storage = "_nInvoiceUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("Invoice", "Invoices", "nInvoiceUID")]
    public Nullable<decimal> nInvoiceUID
    {
      get
      {
        return this._nInvoiceUID;
      }
      set
      {
        if ((this._nInvoiceUID != value))
        {
          this.SendPropertyChanging();
          this._nInvoiceUID = value;
          this.SendPropertyChanged("nInvoiceUID");
        }
      }
    }

    [Column(Storage = "_nCallSheetAttributeUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [bravator.Helpers.ForeignKey("CallSheetAttribute", "CallSheetAttributes", "nCallSheetAttributeUID")]
    public Nullable<decimal> nCallSheetAttributeUID
    {
      get
      {
        return this._nCallSheetAttributeUID;
      }
      set
      {
        if ((this._nCallSheetAttributeUID != value))
        {
          this.SendPropertyChanging();
          this._nCallSheetAttributeUID = value;
          this.SendPropertyChanged("nCallSheetAttributeUID");
        }
      }
    }

    /// <summary>
    /// Stored with two decimal places, like the cost and allocation columns below.
    /// </summary>
    [Column(Storage = "_nSubContHours", DbType = "Decimal(18,2)", CanBeNull = true)]
    public Nullable<decimal> nSubContHours
    {
      get
      {
        return this._nSubContHours;
      }
      set
      {
        if ((this._nSubContHours != value))
        {
          this.SendPropertyChanging();
          this._nSubContHours = value;
          this.SendPropertyChanged("nSubContHours");
        }
      }
    }

    [Column(Storage = "_nSubContCost", DbType = "Decimal(18,2)", CanBeNull = true)]
    public Nullable<decimal> nSubContCost
    {
      get
      {
        return this._nSubContCost;
      }
      set
      {
        if ((this._nSubContCost != value))
        {
          this.SendPropertyChanging();
          this._nSubContCost = value;
          this.SendPropertyChanged("nSubContCost");
        }
      }
    }

    [Column(Storage = "_nSubContLabCost", DbType = "Decimal(18,2)", CanBeNull = true)]
    public Nullable<decimal> nSubContLabCost
    {
      get
      {
        return this._nSubContLabCost;
      }
      set
      {
        if ((this._nSubContLabCost != value))
        {
          this.SendPropertyChanging();
          this._nSubContLabCost = value;
          this.SendPropertyChanged("nSubContLabCost");
        }
      }
    }

    [Column(Storage = "_nCost", DbType = "Decimal(18,2)", CanBeNull = true)]
    public Nullable<decimal> nCost
    {
      get
      {
        return this._nCost;
      }
      set
      {
        if ((this._nCost != value))
        {
          this.SendPropertyChanging();
          this._nCost = value;
          this.SendPropertyChanged("nCost");
        }
      }
    }

    [Column(Storage = "_nAllocated", DbType = "Decimal(18,2)", CanBeNull = true)]
    public Nullable<decimal> nAllocated
    {
      get
      {
        return this._nAllocated;
      }
      set
      {
        if ((this._nAllocated != value))
        {
          this.SendPropertyChanging();
          this._nAllocated = value;
          this.SendPropertyChanged("nAllocated");
        }
      }
    }

    [Column(Storage = "_nAllocatedParts", DbType = "Decimal(18,2)", CanBeNull = true)]
    public Nullable<decimal> nAllocatedParts
    {
      get
      {
        return this._nAllocatedParts;
      }
      set
      {
        if ((this._nAllocatedParts != value))
        {
          this.SendPropertyChanging();
          this._nAllocatedParts = value;
          this.SendPropertyChanged("nAllocatedParts");
        }
      }
    }

    /// <summary>
    /// StringLength(50) matches the NVarChar(50) column width. Every string column below uses the
    /// same limit, except the NVarChar(MAX) notes.
    /// </summary>
    [Column(Storage = "_cContactInfo", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cContactInfo
    {
      get
      {
        return this._cContactInfo;
      }
      set
      {
        if ((this._cContactInfo != value))
        {
          this.SendPropertyChanging();
          this._cContactInfo = value;
          this.SendPropertyChanged("cContactInfo");
        }
      }
    }

    [Column(Storage = "_cInitialCondition", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cInitialCondition
    {
      get
      {
        return this._cInitialCondition;
      }
      set
      {
        if ((this._cInitialCondition != value))
        {
          this.SendPropertyChanging();
          this._cInitialCondition = value;
          this.SendPropertyChanged("cInitialCondition");
        }
      }
    }

    [Column(Storage = "_cServiceReason", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cServiceReason
    {
      get
      {
        return this._cServiceReason;
      }
      set
      {
        if ((this._cServiceReason != value))
        {
          this.SendPropertyChanging();
          this._cServiceReason = value;
          this.SendPropertyChanged("cServiceReason");
        }
      }
    }

    /// <summary>
    /// Holds a service type name, not a key. The cert logic, isCalibration, CreateCallSheet and
    /// AddStandards all match it against ServiceType.cServiceName.
    /// </summary>
    [Column(Storage = "_cCallSheetType", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cCallSheetType
    {
      get
      {
        return this._cCallSheetType;
      }
      set
      {
        if ((this._cCallSheetType != value))
        {
          this.SendPropertyChanging();
          this._cCallSheetType = value;
          this.SendPropertyChanged("cCallSheetType");
        }
      }
    }

    [Column(Storage = "_cStickerType", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cStickerType
    {
      get
      {
        return this._cStickerType;
      }
      set
      {
        if ((this._cStickerType != value))
        {
          this.SendPropertyChanging();
          this._cStickerType = value;
          this.SendPropertyChanged("cStickerType");
        }
      }
    }

    /// <summary>
    /// IsClosed and IsComplete read this text without regard to case. It decides whether the
    /// closed-sheet checks and the revision steps run.
    /// </summary>
    [Column(Storage = "_cCallSheetStatus", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cCallSheetStatus
    {
      get
      {
        return this._cCallSheetStatus;
      }
      set
      {
        if ((this._cCallSheetStatus != value))
        {
          this.SendPropertyChanging();
          this._cCallSheetStatus = value;
          this.SendPropertyChanged("cCallSheetStatus");
        }
      }
    }

    [Column(Storage = "_cCallSheetNumber", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cCallSheetNumber
    {
      get
      {
        return this._cCallSheetNumber;
      }
      set
      {
        if ((this._cCallSheetNumber != value))
        {
          this.SendPropertyChanging();
          this._cCallSheetNumber = value;
          this.SendPropertyChanged("cCallSheetNumber");
        }
      }
    }

    /// <summary>
    /// Validate can rewrite this through executeCertLogic, for example by adding the revision
    /// suffix on a closed calibration sheet.
    /// </summary>
    [Column(Storage = "_cCertificationNumber", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cCertificationNumber
    {
      get
      {
        return this._cCertificationNumber;
      }
      set
      {
        if ((this._cCertificationNumber != value))
        {
          this.SendPropertyChanging();
          this._cCertificationNumber = value;
          this.SendPropertyChanged("cCertificationNumber");
        }
      }
    }

    /// <summary>
    /// CalculateNextMaintenance parses this text as a float; text that does not parse counts as 0.
    /// </summary>
    [Column(Storage = "_cInterval", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cInterval
    {
      get
      {
        return this._cInterval;
      }
      set
      {
        if ((this._cInterval != value))
        {
          this.SendPropertyChanging();
          this._cInterval = value;
          this.SendPropertyChanged("cInterval");
        }
      }
    }

    /// <summary>
    /// CalculateNextMaintenance accepts days, weeks, months, years, uses and none, or their first
    /// letters, in any case. Any other value gives no next date.
    /// </summary>
    [Column(Storage = "_cIntervalUOM", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cIntervalUOM
    {
      get
      {
        return this._cIntervalUOM;
      }
      set
      {
        if ((this._cIntervalUOM != value))
        {
          this.SendPropertyChanging();
          this._cIntervalUOM = value;
          this.SendPropertyChanged("cIntervalUOM");
        }
      }
    }

    [Column(Storage = "_cTemperature", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cTemperature
    {
      get
      {
        return this._cTemperature;
      }
      set
      {
        if ((this._cTemperature != value))
        {
          this.SendPropertyChanging();
          this._cTemperature = value;
          this.SendPropertyChanged("cTemperature");
        }
      }
    }

    [Column(Storage = "_cTemperatureUOM", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cTemperatureUOM
    {
      get
      {
        return this._cTemperatureUOM;
      }
      set
      {
        if ((this._cTemperatureUOM != value))
        {
          this.SendPropertyChanging();
          this._cTemperatureUOM = value;
          this.SendPropertyChanged("cTemperatureUOM");
        }
      }
    }

    [Column(Storage = "_cHumidity", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cHumidity
    {
      get
      {
        return this._cHumidity;
      }
      set
      {
        if ((this._cHumidity != value))
        {
          this.SendPropertyChanging();
          this._cHumidity = value;
          this.SendPropertyChanged("cHumidity");
        }
      }
    }

    [Column(Storage = "_cHumidityUOM", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cHumidityUOM
    {
      get
      {
        return this._cHumidityUOM;
      }
      set
      {
        if ((this._cHumidityUOM != value))
        {
          this.SendPropertyChanging();
          this._cHumidityUOM = value;
          this.SendPropertyChanged("cHumidityUOM");
        }
      }
    }

    [Column(Storage = "_cPressure", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cPressure
    {
      get
      {
        return this._cPressure;
      }
      set
      {
        if ((this._cPressure != value))
        {
          this.SendPropertyChanging();
          this._cPressure = value;
          this.SendPropertyChanged("cPressure");
        }
      }
    }

    [Column(Storage = "_cPressureUOM", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cPressureUOM
    {
      get
      {
        return this._cPressureUOM;
      }
      set
      {
        if ((this._cPressureUOM != value))
        {
          this.SendPropertyChanging();
          this._cPressureUOM = value;
          this.SendPropertyChanged("cPressureUOM");
        }
      }
    }

    [Column(Storage = "_cLocation", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cLocation
    {
      get
      {
        return this._cLocation;
      }
      set
      {
        if ((this._cLocation != value))
        {
          this.SendPropertyChanging();
          this._cLocation = value;
          this.SendPropertyChanged("cLocation");
        }
      }
    }

    [Column(Storage = "_cArea", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cArea
    {
      get
      {
        return this._cArea;
      }
      set
      {
        if ((this._cArea != value))
        {
          this.SendPropertyChanging();
          this._cArea = value;
          this.SendPropertyChanged("cArea");
        }
      }
    }

    [Column(Storage = "_cCertFormat", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cCertFormat
    {
      get
      {
        return this._cCertFormat;
      }
      set
      {
        if ((this._cCertFormat != value))
        {
          this.SendPropertyChanging();
          this._cCertFormat = value;
          this.SendPropertyChanged("cCertFormat");
        }
      }
    }

    [Column(Storage = "_cWorkOrderResults", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cWorkOrderResults
    {
      get
      {
        return this._cWorkOrderResults;
      }
      set
      {
        if ((this._cWorkOrderResults != value))
        {
          this.SendPropertyChanging();
          this._cWorkOrderResults = value;
          this.SendPropertyChanged("cWorkOrderResults");
        }
      }
    }

    [Column(Storage = "_tOpenDate", DbType = "DateTime", CanBeNull = true)]
    public Nullable<System.DateTime> tOpenDate
    {
      get
      {
        return this._tOpenDate;
      }
      set
      {
        if ((this._tOpenDate != value))
        {
          this.SendPropertyChanging();
          this._tOpenDate = value;
          this.SendPropertyChanged("tOpenDate");
        }
      }
    }

    [Column(Storage = "_tRequiredDate", DbType = "DateTime", CanBeNull = true)]
    public Nullable<System.DateTime> tRequiredDate
    {
      get
      {
        return this._tRequiredDate;
      }
      set
      {
        if ((this._tRequiredDate != value))
        {
          this.SendPropertyChanging();
          this._tRequiredDate = value;
          this.SendPropertyChanged("tRequiredDate");
        }
      }
    }

    [Column(Storage = "_tDelayDate", DbType = "DateTime", CanBeNull = true)]
    public Nullable<System.DateTime> tDelayDate
    {
      get
      {
        return this._tDelayDate;
      }
      set
      {
        if ((this._tDelayDate != value))
        {
          this.SendPropertyChanging();
          this._tDelayDate = value;
          this.SendPropertyChanged("tDelayDate");
        }
      }
    }

    /// <summary>
    /// Must be earlier than this time tomorrow. On closed or complete sheets it is required unless
    /// the sheet is cancelled, returned or delayed.
    /// </summary>
    [Column(Storage = "_tMaintDate", DbType = "DateTime", CanBeNull = true)]
    public Nullable<System.DateTime> tMaintDate
    {
      get
      {
        return this._tMaintDate;
      }
      set
      {
        if ((this._tMaintDate != value))
        {
          this.SendPropertyChanging();
          this._tMaintDate = value;
          this.SendPropertyChanged("tMaintDate");
        }
      }
    }

    /// <summary>
    /// Compared with tMaintDate by calendar day only, and required on closed or complete recallable
    /// sheets.
    /// </summary>
    [Column(Storage = "_tMaintNextDate", DbType = "DateTime", CanBeNull = true)]
    public Nullable<System.DateTime> tMaintNextDate
    {
      get
      {
        return this._tMaintNextDate;
      }
      set
      {
        if ((this._tMaintNextDate != value))
        {
          this.SendPropertyChanging();
          this._tMaintNextDate = value;
          this.SendPropertyChanged("tMaintNextDate");
        }
      }
    }

    [Column(Storage = "_tQCApprovedDate", DbType = "DateTime", CanBeNull = true)]
    public Nullable<System.DateTime> tQCApprovedDate
    {
      get
      {
        return this._tQCApprovedDate;
      }
      set
      {
        if ((this._tQCApprovedDate != value))
        {
          this.SendPropertyChanging();
          this._tQCApprovedDate = value;
          this.SendPropertyChanged("tQCApprovedDate");
        }
      }
    }

    [Column(Storage = "_tClosedDate", DbType = "DateTime", CanBeNull = true)]
    public Nullable<System.DateTime> tClosedDate
    {
      get
      {
        return this._tClosedDate;
      }
      set
      {
        if ((this._tClosedDate != value))
        {
          this.SendPropertyChanging();
          this._tClosedDate = value;
          this.SendPropertyChanged("tClosedDate");
        }
      }
    }

    [Column(Storage = "_tReturnedDate", DbType = "DateTime", CanBeNull = true)]
    public Nullable<System.DateTime> tReturnedDate
    {
      get
      {
        return this._tReturnedDate;
      }
      set
      {
        if ((this._tReturnedDate != value))
        {
          this.SendPropertyChanging();
          this._tReturnedDate = value;
          this.SendPropertyChanged("tReturnedDate");
        }
      }
    }

    [Column(Storage = "_nQuantity", DbType = "Int", CanBeNull = true)]
    public Nullable<int> nQuantity
    {
      get
      {
        return this._nQuantity;
      }
      set
      {
        if ((this._nQuantity != value))
        {
          this.SendPropertyChanging();
          this._nQuantity = value;
          this.SendPropertyChanged("nQuantity");
        }
      }
    }

    /// <summary>
    /// Matched against nOrder of the "Receiving - Priority" settings to derive tRequiredDate.
    /// </summary>
    [Column(Storage = "_nPriority", DbType = "Int", CanBeNull = true)]
    public Nullable<int> nPriority
    {
      get
      {
        return this._nPriority;
      }
      set
      {
        if ((this._nPriority != value))
        {
          this.SendPropertyChanging();
          this._nPriority = value;
          this.SendPropertyChanged("nPriority");
        }
      }
    }

    [Column(Storage = "_nTechnicianPriority", DbType = "Int", CanBeNull = true)]
    public Nullable<int> nTechnicianPriority
    {
      get
      {
        return this._nTechnicianPriority;
      }
      set
      {
        if ((this._nTechnicianPriority != value))
        {
          this.SendPropertyChanging();
          this._nTechnicianPriority = value;
          this.SendPropertyChanged("nTechnicianPriority");
        }
      }
    }

    /// <summary>
    /// Supplies the suffix number for closed calibration sheets. The cert logic resets it to 0 when
    /// the incoming cert number differs from the stored one.
    /// </summary>
    [Column(Storage = "_nRevision", DbType = "Int", CanBeNull = true)]
    public Nullable<int> nRevision
    {
      get
      {
        return this._nRevision;
      }
      set
      {
        if ((this._nRevision != value))
        {
          this.SendPropertyChanging();
          this._nRevision = value;
          this.SendPropertyChanged("nRevision");
        }
      }
    }

    [Column(Storage = "_lExpedite", DbType = "Int", CanBeNull = true)]
    public Nullable<int> lExpedite
    {
      get
      {
        return this._lExpedite;
      }
      set
      {
        if ((this._lExpedite != value))
        {
          this.SendPropertyChanging();
          this._lExpedite = value;
          this.SendPropertyChanged("lExpedite");
        }
      }
    }

    [Column(Storage = "_lISOCert", DbType = "Int", CanBeNull = true)]
    public Nullable<int> lISOCert
    {
      get
      {
        return this._lISOCert;
      }
      set
      {
        if ((this._lISOCert != value))
        {
          this.SendPropertyChanging();
          this._lISOCert = value;
          this.SendPropertyChanged("lISOCert");
        }
      }
    }

    [Column(Storage = "_lOnSite", DbType = "Int", CanBeNull = true)]
    public Nullable<int> lOnSite
    {
      get
      {
        return this._lOnSite;
      }
      set
      {
        if ((this._lOnSite != value))
        {
          this.SendPropertyChanging();
          this._lOnSite = value;
          this.SendPropertyChanged("lOnSite");
        }
      }
    }

    [Column(Storage = "_lReturnNoMaint", DbType = "Int", CanBeNull = true)]
    public Nullable<int> lReturnNoMaint
    {
      get
      {
        return this._lReturnNoMaint;
      }
      set
      {
        if ((this._lReturnNoMaint != value))
        {
          this.SendPropertyChanging();
          this._lReturnNoMaint = value;
          this.SendPropertyChanged("lReturnNoMaint");
        }
      }
    }

    [Column(Storage = "_lSubContracted", DbType = "Int", CanBeNull = true)]
    public Nullable<int> lSubContracted
    {
      get
      {
        return this._lSubContracted;
      }
      set
      {
        if ((this._lSubContracted != value))
        {
          this.SendPropertyChanging();
          this._lSubContracted = value;
          this.SendPropertyChanged("lSubContracted");
        }
      }
    }

    [Column(Storage = "_lOOT", DbType = "Int", CanBeNull = true)]
    public Nullable<int> lOOT
    {
      get
      {
        return this._lOOT;
      }
      set
      {
        if ((this._lOOT != value))
        {
          this.SendPropertyChanging();
          this._lOOT = value;
          this.SendPropertyChanged("lOOT");
        }
      }
    }

    /// <summary>
    /// Separate from cCallSheetStatus: IsClosed reads the status, while AddStandards filters
    /// earlier sheets on this flag. CreateCallSheet starts it at 0.
    /// </summary>
    [Column(Storage = "_lClosed", DbType = "Int", CanBeNull = true)]
    public Nullable<int> lClosed
    {
      get
      {
        return this._lClosed;
      }
      set
      {
        if ((this._lClosed != value))
        {
          this.SendPropertyChanging();
          this._lClosed = value;
          this.SendPropertyChanged("lClosed");
        }
      }
    }

    [Column(Storage = "_lDelayed", DbType = "Int", CanBeNull = true)]
    public Nullable<int> lDelayed
    {
      get
      {
        return this._lDelayed;
      }
      set
      {
        if ((this._lDelayed != value))
        {
          this.SendPropertyChanging();
          this._lDelayed = value;
          this.SendPropertyChanged("lDelayed");
        }
      }
    }

    [Column(Storage = "_lCancelled", DbType = "Int", CanBeNull = true)]
    public Nullable<int> lCancelled
    {
      get
      {
        return this._lCancelled;
      }
      set
      {
        if ((this._lCancelled != value))
        {
          this.SendPropertyChanging();
          this._lCancelled = value;
          this.SendPropertyChanged("lCancelled");
        }
      }
    }

    [Column(Storage = "_mCallSheetNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mCallSheetNotes
    {
      get
      {
        return this._mCallSheetNotes;
      }
      set
      {
        if ((this._mCallSheetNotes != value))
        {
          this.SendPropertyChanging();
          this._mCallSheetNotes = value;
          this.SendPropertyChanged("mCallSheetNotes");
        }
      }
    }

    [Column(Storage = "_mAccuracyNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mAccuracyNotes
    {
      get
      {
        return this._mAccuracyNotes;
      }
      set
      {
        if ((this._mAccuracyNotes != value))
        {
          this.SendPropertyChanging();
          this._mAccuracyNotes = value;
          this.SendPropertyChanged("mAccuracyNotes");
        }
      }
    }

    [Column(Storage = "_mUncertaintyNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mUncertaintyNotes
    {
      get
      {
        return this._mUncertaintyNotes;
      }
      set
      {
        if ((this._mUncertaintyNotes != value))
        {
          this.SendPropertyChanging();
          this._mUncertaintyNotes = value;
          this.SendPropertyChanged("mUncertaintyNotes");
        }
      }
    }

    [Column(Storage = "_mSubContractorNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mSubContractorNotes
    {
      get
      {
        return this._mSubContractorNotes;
      }
      set
      {
        if ((this._mSubContractorNotes != value))
        {
          this.SendPropertyChanging();
          this._mSubContractorNotes = value;
          this.SendPropertyChanged("mSubContractorNotes");
        }
      }
    }

    [Column(Storage = "_mOOTNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mOOTNotes
    {
      get
      {
        return this._mOOTNotes;
      }
      set
      {
        if ((this._mOOTNotes != value))
        {
          this.SendPropertyChanging();
          this._mOOTNotes = value;
          this.SendPropertyChanged("mOOTNotes");
        }
      }
    }

    [Column(Storage = "_mStickerNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mStickerNotes
    {
      get
      {
        return this._mStickerNotes;
      }
      set
      {
        if ((this._mStickerNotes != value))
        {
          this.SendPropertyChanging();
          this._mStickerNotes = value;
          this.SendPropertyChanged("mStickerNotes");
        }
      }
    }

    /// <summary>
    /// Any nonzero value counts as active in the list filters and lookups in this class.
    /// </summary>
    [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
    [Required]
    public override int lActive
    {
      get
      {
        return this._lActive;
      }
      set
      {
        if ((this._lActive != value))
        {
          this.SendPropertyChanging();
          this._lActive = value;
          this.SendPropertyChanged("lActive");
        }
      }
    }

    [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
    [Required]
    public override int lDeleted
    {
      get
      {
        return this._lDeleted;
      }
      set
      {
        if ((this._lDeleted != value))
        {
          this.SendPropertyChanging();
          this._lDeleted = value;
          this.SendPropertyChanged("lDeleted");
        }
      }
    }

    [Required]
    [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
    public override int lApproved
    {
      get
      {
        return this._lApproved;
      }
      set
      {
        if ((this._lApproved != value))
        {
          this.SendPropertyChanging();
          this._lApproved = value;
          this.SendPropertyChanged("lApproved");
        }
      }
    }

    [Required]
    [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
    public override int lAdded
    {
      get
      {
        return this._lAdded;
      }
      set
      {
        if ((this._lAdded != value))
        {
          this.SendPropertyChanging();
          this._lAdded = value;
          this.SendPropertyChanged("lAdded");
        }
      }
    }

    [Required]
    [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
    public override decimal nAddFacilityUID
    {
      get
      {
        return this._nAddFacilityUID;
      }
      set
      {
        if ((this._nAddFacilityUID != value))
        {
          this.SendPropertyChanging();
          this._nAddFacilityUID = value;
          this.SendPropertyChanged("nAddFacilityUID");
        }
      }
    }

    [Required]
    [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
    public override decimal nAddUserUID
    {
      get
      {
        return this._nAddUserUID;
      }
      set
      {
        if ((this._nAddUserUID != value))
        {
          this.SendPropertyChanging();
          this._nAddUserUID = value;
          this.SendPropertyChanged("nAddUserUID");
        }
      }
    }

    [Required]
    [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
    public override System.DateTime tAddTime
    {
      get
      {
        return this._tAddTime;
      }
      set
      {
        if ((this._tAddTime != value))
        {
          this.SendPropertyChanging();
          this._tAddTime = value;
          this.SendPropertyChanged("tAddTime");
        }
      }
    }

    [Required]
    [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
    public override decimal nUpdateFacilityUID
    {
      get
      {
        return this._nUpdateFacilityUID;
      }
      set
      {
        if ((this._nUpdateFacilityUID != value))
        {
          this.SendPropertyChanging();
          this._nUpdateFacilityUID = value;
          this.SendPropertyChanged("nUpdateFacilityUID");
        }
      }
    }

    [Required]
    [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
    public override decimal nUpdateUserUID
    {
      get
      {
        return this._nUpdateUserUID;
      }
      set
      {
        if ((this._nUpdateUserUID != value))
        {
          this.SendPropertyChanging();
          this._nUpdateUserUID = value;
          this.SendPropertyChanged("nUpdateUserUID");
        }
      }
    }

    [Required]
    [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
    public override System.DateTime tUpdateTime
    {
      get
      {
        return this._tUpdateTime;
      }
      set
      {
        if ((this._tUpdateTime != value))
        {
          this.SendPropertyChanging();
          this._tUpdateTime = value;
          this.SendPropertyChanged("tUpdateTime");
        }
      }
    }

    [Required]
    [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
    public override System.DateTime tMobileTime
    {
      get
      {
        return this._tMobileTime;
      }
      set
      {
        if ((this._tMobileTime != value))
        {
          this.SendPropertyChanging();
          this._tMobileTime = value;
          this.SendPropertyChanged("tMobileTime");
        }
      }
    }

    [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
    public override System.Nullable<System.DateTime> tSystemUpdateTime
    {
      get
      {
        return this._tSystemUpdateTime;
      }
      set
      {
        if ((this._tSystemUpdateTime != value))
        {
          this.SendPropertyChanging();
          this._tSystemUpdateTime = value;
          this.SendPropertyChanged("tSystemUpdateTime");
        }
      }
    }

    /// <summary>
    /// Passed to both the insert and the update procedures.
    /// </summary>
    [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    public Nullable<decimal> nImportUID
    {
      get
      {
        return this._nImportUID;
      }
      set
      {
        if ((this._nImportUID != value))
        {
          this.SendPropertyChanging();
          this._nImportUID = value;
          this.SendPropertyChanged("nImportUID");
        }
      }
    }
    /// <summary>
    /// A plain field-backed reference that both JSON serializers skip. The Association attribute
    /// ties nAssetUID to the asset key for LINQ to SQL mapping, and the setter does not change
    /// nAssetUID.
    /// </summary>
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "Asset_CallSheet", Storage = "_Asset", ThisKey = "nAssetUID", OtherKey = "nAssetUID", IsForeignKey = true)]
    public Asset Asset
    {
      get
      {
        return this._Asset;
      }
      set
      {
        this._Asset = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "Calendar_CallSheet", Storage = "_Calendar", ThisKey = "nCalendarUID", OtherKey = "nCalendarUID", IsForeignKey = true)]
    public Calendar Calendar
    {
      get
      {
        return this._Calendar;
      }
      set
      {
        this._Calendar = value;
      }
    }

    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "CallSheetAttribute_CallSheet", Storage = "_CallSheetAttribute", ThisKey = "nCallSheetAttributeUID", OtherKey = "nCallSheetAttributeUID", IsForeignKey = true)]
    public CallSheetAttribute CallSheetAttribute
    {
      get
      {
        return this._CallSheetAttribute;
      }
      set
      {
        this._CallSheetAttribute = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "Category_CallSheet", Storage = "_Category", ThisKey = "nCategoryUID", OtherKey = "nCategoryUID", IsForeignKey = true)]
    public Category Category
    {
      get
      {
        return this._Category;
      }
      set
      {
        this._Category = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "Facility_CallSheet", Storage = "_Facility", ThisKey = "nFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
    public Facility Facility
    {
      get
      {
        return this._Facility;
      }
      set
      {
        this._Facility = value;
      }
    }
    /// <summary>
    /// One of five Facility references. Each uses its own key column matched to nFacilityUID and
    /// has its own association name.
    /// </summary>
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "Facility_CallSheet1", Storage = "_OwningLab", ThisKey = "nOwningLabUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
    public Facility OwningLab
    {
      get
      {
        return this._OwningLab;
      }
      set
      {
        this._OwningLab = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "Facility_CallSheet2", Storage = "_Department", ThisKey = "nDepartmentUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
    public Facility Department
    {
      get
      {
        return this._Department;
      }
      set
      {
        this._Department = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "Facility_CallSheet3", Storage = "_SubContractor", ThisKey = "nSubContractorUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
    public Facility SubContractor
    {
      get
      {
        return this._SubContractor;
      }
      set
      {
        this._SubContractor = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "Facility_CallSheet4", Storage = "_WorkingFacility", ThisKey = "nWorkingFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
    public Facility WorkingFacility
    {
      get
      {
        return this._WorkingFacility;
      }
      set
      {
        this._WorkingFacility = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "Invoice_CallSheet", Storage = "_Invoice", ThisKey = "nInvoiceUID", OtherKey = "nInvoiceUID", IsForeignKey = true)]
    public Invoice Invoice
    {
      get
      {
        return this._Invoice;
      }
      set
      {
        this._Invoice = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "JobNumber_CallSheet", Storage = "_JobNumber", ThisKey = "nJobNumberUID", OtherKey = "nJobNumberUID", IsForeignKey = true)]
    public JobNumber JobNumber
    {
      get
      {
        return this._JobNumber;
      }
      set
      {
        this._JobNumber = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "Procedure_CallSheet", Storage = "_Procedure", ThisKey = "nProcedureUID", OtherKey = "nProcedureUID", IsForeignKey = true)]
    public Procedure Procedure
    {
      get
      {
        return this._Procedure;
      }
      set
      {
        this._Procedure = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "TypeProcedureDefault_CallSheet", Storage = "_TypeProcedureDefault", ThisKey = "nTypeProcedureDefaultUID", OtherKey = "nTypeProcedureDefaultUID", IsForeignKey = true)]
    public TypeProcedureDefault TypeProcedureDefault
    {
      get
      {
        return this._TypeProcedureDefault;
      }
      set
      {
        this._TypeProcedureDefault = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "Type_CallSheet", Storage = "_Type", ThisKey = "nTypeUID", OtherKey = "nTypeUID", IsForeignKey = true)]
    public Type Type
    {
      get
      {
        return this._Type;
      }
      set
      {
        this._Type = value;
      }
    }
    /// <summary>
    /// Technician, AssignedTech, QCApprovedBy and ReturnedBy all reference User rows through
    /// nUserUID.
    /// </summary>
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "User_CallSheet", Storage = "_Technician", ThisKey = "nTechnicianUID", OtherKey = "nUserUID", IsForeignKey = true)]
    public User Technician
    {
      get
      {
        return this._Technician;
      }
      set
      {
        this._Technician = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "User_CallSheet1", Storage = "_AssignedTech", ThisKey = "nAssignedTechUID", OtherKey = "nUserUID", IsForeignKey = true)]
    public User AssignedTech
    {
      get
      {
        return this._AssignedTech;
      }
      set
      {
        this._AssignedTech = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "User_CallSheet2", Storage = "_QCApprovedBy", ThisKey = "nQCApprovedByUID", OtherKey = "nUserUID", IsForeignKey = true)]
    public User QCApprovedBy
    {
      get
      {
        return this._QCApprovedBy;
      }
      set
      {
        this._QCApprovedBy = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "User_CallSheet3", Storage = "_ReturnedBy", ThisKey = "nReturnedByUID", OtherKey = "nUserUID", IsForeignKey = true)]
    public User ReturnedBy
    {
      get
      {
        return this._ReturnedBy;
      }
      set
      {
        this._ReturnedBy = value;
      }
    }
    [ScriptIgnore]
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "SubCategory_CallSheet", Storage = "_SubCategory", ThisKey = "nSubCategoryUID", OtherKey = "nSubCategoryUID", IsForeignKey = true)]
    public SubCategory SubCategory
    {
      get
      {
        return this._SubCategory;
      }
      set
      {
        this._SubCategory = value;
      }
    }

    /// <summary>
    /// The class is empty, so the provider registered in the static constructor currently adds no
    /// attributes.
    /// </summary>
    public class CallSheetMetadata
    {

    }
  }
}
