/*
 * Works out charges for call sheets and for procedure estimates, and looks up the facility, tax,
 * VAT and fee rates those charges need. GetCallSheetCost first picks a base price: a matching
 * contract pricing record, the procedure's standard price, or its standard hours times a labor
 * rate. It then adds labor, subcontractor and ISO cert costs, takes off a customer discount, adds
 * an expedite fee and the parts cost, and applies an administrative adjustment last. When asked,
 * it appends an InvoiceItemDetail line for each part of the charge to the caller's list.
 * GetEstimate takes a similar base-price path for one unit of a procedure without a call sheet,
 * and both read their settings from SystemDefault keys. The class has no fields, so every call
 * works only from its arguments and what it retrieves.
 */
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace bravator.Helpers
{
    public class Funding
    {
        /// <summary>
        /// True when the "Funding" system default is switched on; the check is passed straight to
        /// SystemDefault.
        /// </summary>
        public static bool IsActive()
        {
            return SystemDefault.IsActive("Funding");
        }

        /// <summary>
        /// A call sheet counts as level of effort only when it has a job number and that job's
        /// lLevelOfEffort is set and non-zero. A sheet with no job number is never level of effort.
        /// </summary>
        public static bool IsLevelOfEffortCallSheet(decimal nCallSheetUID)
        {
            var cs = CallSheet.Retrieve(nCallSheetUID);
            if (cs.nJobNumberUID != null)
            {
                JobNumber job = JobNumber.Retrieve(cs.nJobNumberUID.Value);
                return !((job.lLevelOfEffort ?? 0) == 0);
            }
            return false;
        }

        /// <summary>
        /// Overload for callers that want only the total: it passes a new list that is thrown away,
        /// so any detail lines built with createDetails are lost.
        /// </summary>
        public static double GetCallSheetCost(
            decimal nCallSheetUID
            , bool createDetails = false
            , string subContDescription = ""
            , int? quantity = null
            )
        {
            var x = new List<InvoiceItemDetail>();
            return GetCallSheetCost(nCallSheetUID, ref x, createDetails, subContDescription, quantity);
        }

        /// <summary>
        /// Return's the cost of this procedure based on the contract price, the standard price, or the sum of labor, subcontractor and iso certificate costs.
        /// </summary>
        /// <param name="nCallSheetUID">UID for the call informaiton (operation)</param>
        /// <param name="details">List of InvoiceItemDetail for tracking costing for documents</param>
        /// <param name="createDetails">Optional flag to tell the method to keep tracking the costing of all the items.</param>
        /// <param name="subContDescription">Optional parameter to override the default subcontractor description that shows up on documents.</param>
        public static double GetCallSheetCost(
            decimal nCallSheetUID
            , ref List<InvoiceItemDetail> details
            , bool createDetails = false
            , string subContDescription = ""
            , int? quantity = null
            )
        {
            //general variables
            double dblTotal = 0;
            double dblSubContCost = 0;
            double dblISOCertCost = 0;
            double dblLaborCost = 0;
            double dblPartCost = 0;
            // Besides the customer discount, this variable is reused further down to hold the
            // expedite fee.
            double dblCustomerDiscount = 0;
            decimal? nPricingUID = null;
            CostType costType = CostType.NA;

            // The Labor.GetList lambda below captures this copy.
            decimal nCallSheetUID2 = nCallSheetUID;
            CallSheet CallSheet = CallSheet.Retrieve(nCallSheetUID2);

            // A call sheet that cannot be retrieved costs 0 and adds no detail lines.
            if (CallSheet == null)
            {
                return 0;
            }

            TypeProcedureDefault TypeProcedureDefault = null;

            // Quantity comes from the argument first, then the call sheet's nQuantity, then 1; for
            // example a null argument with nQuantity 3 gives 3.
            quantity = quantity ?? CallSheet.nQuantity ?? 1;

            //if there is a contract price then we're doing a level of effort
            if (IsLevelOfEffortCallSheet(nCallSheetUID2))
            {
                // Level of effort only sets the cost type and leaves TypeProcedureDefault null, so
                // the standard price and standard time branches are skipped. A contract price
                // found below still replaces this cost type.
                costType = CostType.LevelOfEffort;
            }
            else if (CallSheet.nTypeProcedureDefaultUID != null) //otherwise let's get the service/procedure for the 3rd and 4th pricing calculations
            {
                // The procedure drives the standard price and standard time pricing and, later,
                // whether an ISO cert fee is charged.
                TypeProcedureDefault = TypeProcedureDefault.Retrieve(CallSheet.nTypeProcedureDefaultUID.Value);
            }

            //get the service facility (for expedite/customer discount purposes)
            Facility Facility = Facility.Retrieve(CallSheet.nFacilityUID);

            //get the working facility (for expedite/customer discount purposes)
            Facility WrkFacility = CallSheet.nWorkingFacilityUID != null ? Facility.Retrieve(CallSheet.nWorkingFacilityUID.Value) : null;

            //set the expedite fee (customer level expedite rate overrides the working facility one)
            decimal wrkExpediteFee = WrkFacility?.nRate3 ?? 0;
            // The customer facility's nRate3 is the expedite fee; the working facility's nRate3 is
            // used only when this value is not positive.
            decimal expediteFee = Facility.nRate3 ?? 0;

            //set the customer discount rate
            decimal dblCustomerDiscountRate = Facility.nRate2 ?? 0;

            // GetContractPrice writes the per-unit price into dblTotal and the matching record
            // into nPricingUID when it finds one. nPricingUID is not used again in this method.
            if (GetContractPrice(CallSheet.nTypeProcedureDefaultUID, CallSheet.nFacilityUID, CallSheet.nWorkingFacilityUID, CallSheet.tOpenDate ?? DateTime.Now, ref dblTotal, ref nPricingUID))
            {
                //we're using the customer's contract price and have retrieved it.
                costType = CostType.ContractPrice;
                // Contract prices are per unit: a price of 50 with quantity 3 gives 150.
                dblTotal = dblTotal * (quantity ?? 1);
                if (createDetails && details != null)
                {
                    // The contract line puts the whole total in nExtendedAmount with nCost 0.
                    // Unlike the other base-price lines, it is added even when the total is zero.
                    var lineItem = new InvoiceItemDetail
                    {
                        nCallSheetUID = nCallSheetUID2
                      ,
                        nCost = 0
                      ,
                        nExtendedAmount = (decimal)dblTotal
                      ,
                        nQuantity = quantity.Value
                      ,
                        cDescription = "Contract price"
                      ,
                        cTransActionType = "Contract price"
                    };
                    details.Add(lineItem);
                }
            }
            else
            {
                //handle default pricing
                var labRate = GetCallSheetRate(nCallSheetUID2, CallSheet.nFacilityUID, CallSheet.nWorkingFacilityUID);
                // Without a procedure, which covers every level-of-effort sheet that has no
                // contract price, the base total stays 0 and only labor, fees and parts make up
                // the cost.
                if (TypeProcedureDefault != null)
                {
                    //if there's a standard price then we'll use that
                    if ((TypeProcedureDefault.nStandardPrice ?? 0) > 0)
                    {
                        // The standard price is per unit: 120 with quantity 2 gives 240.
                        costType = CostType.StandardPrice;
                        dblTotal = (double)TypeProcedureDefault.nStandardPrice.Value; //retrieve it
                        dblTotal *= quantity.Value;
                        if (createDetails && details != null && dblTotal != 0)
                        {
                            var InvoiceItemDetail = new InvoiceItemDetail
                            {
                                nCallSheetUID = nCallSheetUID2
                                ,
                                nCost = TypeProcedureDefault.nStandardPrice.Value
                                ,
                                nQuantity = quantity.Value
                                ,
                                nExtendedAmount = (decimal)dblTotal
                                ,
                                cDescription = "Standard price"
                                ,
                                cTransActionType = "Standard price"
                            };
                            details.Add(InvoiceItemDetail);
                        }
                    } //if there's no standard price we'll use the standard time instead
                    else
                    {
                        costType = CostType.StandardTime;
                        // Standard hours times the labor rate from GetCallSheetRate, then times
                        // quantity. For example, 1.5 h at a rate of 80 is 120, and with quantity 2
                        // it becomes 240.
                        dblTotal = (double)(TypeProcedureDefault.nStandardTime ?? 0) * labRate; //hours * user rate
                        dblTotal *= quantity.Value;
                        if (createDetails && details != null && dblTotal != 0)
                        {
                            // This line's nQuantity holds the standard hours rather than the
                            // call-sheet quantity, so nCost × nQuantity matches nExtendedAmount
                            // only when the quantity is 1.
                            var InvoiceItemDetail = new InvoiceItemDetail
                            {
                                nCallSheetUID = nCallSheetUID2
                              ,
                                nCost = (decimal)labRate
                              ,
                                nQuantity = TypeProcedureDefault.nStandardTime ?? 0
                              ,
                                nExtendedAmount = (decimal)dblTotal
                              ,
                                cDescription = "Standard hours price"
                              ,
                                cTransActionType = "Standard hours price"
                            };
                            details.Add(InvoiceItemDetail);
                        }
                    }
                }
            }

            //regardless of pricing, we always count the labor, subcontractor and iso certificate costs.

            //add up the costs of the labor operations
            foreach (var w in Labor.GetList(
                x => x.nCallSheetUID == nCallSheetUID2, false))
            {
                // Labor is kept out of dblTotal until the final sum. The total adds each row's
                // nCost, while the detail line uses GetCost(), nRate and nDuration.
                dblLaborCost += (double)(w.nCost ?? 0);
                if (createDetails && details != null)
                {
                    // Labor with no category looks up -1; when that finds nothing or the
                    // description is blank, the line is described as plain "Labor".
                    var nCatUID = w.nCategoryUID ?? -1;
                    var cat = Category.Retrieve(nCatUID);
                    var cCatName = cat?.cDescription ?? "";
                    // A detail line is written only when GetCost() is non-zero, but nCost has
                    // already been added to the total above either way.
                    if (w.GetCost() != 0)
                    {
                        var strTemp = "";
                        if (!string.IsNullOrEmpty(cCatName))
                        {
                            strTemp = "'" + cCatName + "' Labor";
                        }
                        else
                        {
                            strTemp = "Labor";
                        }

                        var InvoiceItemDetail = new InvoiceItemDetail
                        {
                            nCallSheetUID = nCallSheetUID2
                          ,
                            nCost = w.nRate.Value
                          ,
                            nQuantity = w.nDuration.Value
                          ,
                            nExtendedAmount = w.GetCost()
                          ,
                            cDescription = strTemp
                          ,
                            cTransActionType = "Labor"
                        };
                        details.Add(InvoiceItemDetail);
                    }
                }
            }

            //add subcontractor cost
            if (CallSheet.nSubContCost != null)
            {
                // The subcontractor cost is kept apart until the final sum, so it is not part of
                // the ISO cert base or the customer discount.
                dblSubContCost = (double)(CallSheet.nSubContCost ?? 0);
                if (createDetails && details != null && dblSubContCost != 0)
                {
                    var InvoiceItemDetail = new InvoiceItemDetail
                    {
                        nCallSheetUID = nCallSheetUID2
                        ,
                        nCost = (decimal)dblSubContCost
                        ,
                        nQuantity = 1
                        ,
                        nExtendedAmount = (decimal)dblSubContCost
                        ,
                        cDescription = "Subcontractor fee"
                        ,
                        cTransActionType = "Subcontractor fee"
                    };
                    details.Add(InvoiceItemDetail);
                }
            }

            //add the ISO cert fee
            if (CallSheet.lISOCert != 0 || CallSheet.lISOCert == null)
            {
                if (CallSheet.nTypeProcedureDefaultUID != null)
                {
                    // The fee is added to dblTotal, so it is also counted in the customer discount
                    // below.
                    dblISOCertCost = GetISOCertFee(CallSheet.nTypeProcedureDefaultUID.Value, dblLaborCost + dblTotal);
                    if (dblISOCertCost != 0)
                    {
                        dblTotal += dblISOCertCost;
                    }

                    // The ISO cert line is added even when the fee works out to zero.
                    if (createDetails && details != null)
                    {
                        var InvoiceItemDetail = new InvoiceItemDetail
                        {
                            nCallSheetUID = nCallSheetUID2
                            ,
                            nCost = (decimal)dblISOCertCost
                            ,
                            nQuantity = 1
                            ,
                            nExtendedAmount = (decimal)dblISOCertCost
                            ,
                            cDescription = "ISO Cert fee"
                            ,
                            cTransActionType = "ISO Cert fee"
                        };
                        details.Add(InvoiceItemDetail);
                    }
                }
                // The fee already sits in dblTotal, so clearing the local changes nothing later.
                dblISOCertCost = 0;
            }

            // Contract-priced sheets get no customer discount. The rate is a percentage taken from
            // the facility's nRate2.
            if (costType != CostType.ContractPrice)
            {
                string notIncludeLabor = bravator.Models.SystemDefault.GetValue("Billing - Do not discount labor", "");
                // Any non-empty value for "Billing - Do not discount labor" leaves labor out of
                // the discount base. With a total of 200, labor of 100 and a rate of 10, the
                // discount is 20 when labor is left out and 30 otherwise.
                if (notIncludeLabor != "")
                {
                    dblCustomerDiscount = dblTotal * (double)dblCustomerDiscountRate * 0.01;
                }
                else
                {
                    dblCustomerDiscount = (dblTotal + dblLaborCost) * (double)dblCustomerDiscountRate * 0.01;
                }
                if (dblCustomerDiscount != 0)
                {
                    // The discount is taken off dblLaborCost even when it was worked out on the
                    // base total alone. All the parts are summed below, so the grand total drops
                    // by the same amount.
                    dblLaborCost -= dblCustomerDiscount;
                    if (createDetails && details != null && dblCustomerDiscount != 0)
                    {
                        // Discount lines carry negative amounts so that summing the detail lines
                        // matches the total.
                        var InvoiceItemDetail = new InvoiceItemDetail
                        {
                            nCallSheetUID = nCallSheetUID2
                            ,
                            nCost = (decimal)(dblCustomerDiscount * -1)
                            ,
                            nQuantity = 1
                            ,
                            nExtendedAmount = (decimal)(dblCustomerDiscount * -1)
                            ,
                            cDescription = "Customer discount"
                            ,
                            cTransActionType = "Customer discount"
                        };
                        details.Add(InvoiceItemDetail);
                    }
                }
            }

            // Cleared here so the variable can hold the expedite fee.
            dblCustomerDiscount = 0;
            // From this point on, dblTotal holds base price, ISO cert fee, labor less discount,
            // and subcontractor cost.
            dblTotal = dblLaborCost + dblSubContCost + dblTotal;

            // The expedite fee applies when lExpedite is non-zero or null. It is a flat amount,
            // not scaled by quantity: the customer facility's fee if positive, otherwise the
            // working facility's fee, or 0 without a working facility.
            if (CallSheet.lExpedite != 0 || CallSheet.lExpedite == null)
            {
                if (expediteFee > 0)
                {
                    dblCustomerDiscount = (double)expediteFee;
                }
                else
                {
                    dblCustomerDiscount = (double)wrkExpediteFee;
                }

                if (dblCustomerDiscount != 0)
                {
                    dblTotal += dblCustomerDiscount;

                    if (createDetails && details != null)
                    {
                        var InvoiceItemDetail = new InvoiceItemDetail
                        {
                            nCallSheetUID = nCallSheetUID2
                            ,
                            nCost = (decimal)dblCustomerDiscount
                            ,
                            nQuantity = 1
                            ,
                            nExtendedAmount = (decimal)dblCustomerDiscount
                            ,
                            cDescription = "Expedite fee"
                            ,
                            cTransActionType = "Expedite fee"
                        };
                        details.Add(InvoiceItemDetail);
                    }
                    dblCustomerDiscount = 0;
                }
            }

            //get the costs for all the allocated parts
            dblPartCost = GetCallSheetPartsCost(nCallSheetUID2, details: ref details, addAdminCosts: false, createDetails: createDetails);
            // Parts are added after the discount and expedite steps, so they are never discounted.
            // GetCallSheetPartsCost gets addAdminCosts false because the adjustment is applied
            // once to the full total below, and the list is passed by ref so the part lines land
            // in the same list.
            dblTotal += dblPartCost;

            // The administrative fee is the difference the adjustment makes: a total of 500 with
            // setting "0.05" becomes 525, so the fee line is 25.
            var dblTemp = AddAdministrativeCost(dblTotal) - dblTotal;
            dblTotal += dblTemp;
            if (dblTemp != 0)
            {
                if (createDetails && details != null)
                {
                    var InvoiceItemDetail = new InvoiceItemDetail
                    {
                        nCallSheetUID = nCallSheetUID2
                        ,
                        nCost = (decimal)dblTemp
                        ,
                        nQuantity = 1
                        ,
                        nExtendedAmount = (decimal)dblTemp
                        ,
                        cDescription = "Administrative fee"
                        ,
                        cTransActionType = "Administrative fee"
                    };
                    details.Add(InvoiceItemDetail);
                }
            }

            return dblTotal;
        }

        /// <summary>
        /// Overload that supplies its own list; any detail lines it builds are thrown away.
        /// </summary>
        public static double GetCallSheetPartsCost(
            decimal nCallSheetUID
            , bool addAdminCosts = false
            , bool createDetails = false
            )
        {
            var details = new List<InvoiceItemDetail>();
            return GetCallSheetPartsCost(nCallSheetUID, ref details, addAdminCosts, createDetails);
        }

        public static double GetCallSheetPartsCost(
            decimal nCallSheetUID
            , ref List<InvoiceItemDetail> details
            , bool addAdminCosts = false
            , bool createDetails = false
            )
        {
            double dblPartCost = 0;
            decimal nCallSheetUID2 = nCallSheetUID;
            CallSheet.Retrieve(nCallSheetUID2);

            foreach (var w in CallSheetPartsLink.GetList(x => x.nCallSheetUID == nCallSheetUID2, false))
            {
                // Each linked part adds quantity times cost; for example 4 × 2.50 adds 10.
                dblPartCost += (double)(w.nQuantity * w.nCost);
                // Detail lines need both a non-null list and createDetails.
                if (details != null)
                {
                    if (createDetails)
                    {
                        var InvoiceItemDetail = new InvoiceItemDetail
                        {
                            nCallSheetUID = nCallSheetUID2,
                            nCost = w.nCost,
                            nQuantity = w.nQuantity,
                            nExtendedAmount = w.nQuantity * w.nCost,
                            cDescription = "Part cost",
                            cTransActionType = "Part"
                        };
                        details.Add(InvoiceItemDetail);
                    }
                }
            }

            // When requested, the administrative adjustment is applied to the parts total alone.
            if (addAdminCosts)
            {
                dblPartCost = AddAdministrativeCost(dblPartCost);
            }

            return dblPartCost;
        }

        /// <summary>
        /// The "Administrative Cost Adjustment" setting is a fraction, not a percent: with "0.1",
        /// 200 becomes 220. A value that does not parse, such as one containing "%", leaves
        /// TryParse at 0 and the value unchanged.
        /// </summary>
        public static double AddAdministrativeCost(double value)
        {
            string AdjustmentString = SystemDefault.GetValue("Administrative Cost Adjustment", "0");
            double AdjustmentValue = 0;
            double.TryParse(AdjustmentString, out AdjustmentValue);
            return value + (value * AdjustmentValue);
        }

        public static double UpdateFundsAmount(decimal nJobNumberUID, string field, double laborCost)
        {
            return laborCost;
        }

        /// <summary>
        /// Explicit facility arguments take priority over the call sheet's values. Without a call
        /// sheet UID an empty CallSheet supplies nulls, so nFacilityUID must then be passed or
        /// .Value throws.
        /// </summary>
        public static double GetCallSheetRate(
            decimal? nCallSheetUID = null
            , decimal? nFacilityUID = null
            , decimal? nWorkingFacilityUID = null
            )
        {
            var CallSheet = new CallSheet();
            if (nCallSheetUID != null)
            {
                CallSheet = CallSheet.Retrieve(nCallSheetUID.Value);
            }

            nWorkingFacilityUID = nWorkingFacilityUID ?? CallSheet.nWorkingFacilityUID;
            nFacilityUID = nFacilityUID ?? CallSheet.nFacilityUID;
            var Facility = bravator.Models.Facility.Retrieve(nFacilityUID.Value);
            // The customer facility's labor rate wins when positive; otherwise the working
            // facility's rate is used, or 0 when there is no working facility.
            if (Facility.nRate1 != null && Facility.nRate1 > 0)
            {
                return (double)(Facility.nRate1 ?? 0);
            }
            else
            {
                if (nWorkingFacilityUID == null)
                {
                    return 0;
                }
                var workFac = bravator.Models.Facility.Retrieve(nWorkingFacilityUID.Value);
                return (double)(workFac.nRate1 ?? 0);
            }
        }

        /// <summary>
        /// Return's the price of this operation+procedure based on the contract price, the standard price, or the sum of labor, subcontractor and iso certificate costs.
        /// </summary>
        /// <param name="nTypeUID">Service label</param>
        /// <param name="nFacilityUID">Customer's Facility UID</param>
        /// <param name="nWorkingFacilityUID">Repair Center's Facility UID</param>
        /// <param name="service">The type of service as a single letter, e.g. A, C, F, S, etc</param>
        /// <param name="labRate">The rate for labor charges at the Repair Center (for which the service is recorded)</param>
        /// <param name="allocated">The calculated allocated amount for this service at this repair center + pricing</param>
        /// <param name="allocatedParts">Allocated parts amount, reset to zero</param>
        /// <param name="estimateDate">The date to use for date sensitive pricing determination, such as when for PM)</param>
        /// <param name="nTypeProcedureDefaultUID">Optional procedure to use instead of the procedure derived from the type,servicecode combination, such as when for PM)</param>
        /// <param name="addAdminCosts">Optional flag to tell the method to consider adding administrative costs to the total calculated allocated amount found for this service.</param>
        /// <param name="isoCert">Optional flag to tell the method to consider adding ISO Cert fees to the total calculated allocated amount </param>
        /// <param name="nPricingUID">output field with the found PricingUID for this service, or null if no pricing record is found</param>
        public static double GetEstimate(decimal nTypeUID, decimal nFacilityUID, decimal nWorkingFacilityUID,
            string service, double labRate, ref double allocated, ref double allocatedParts, DateTime estimateDate,
            ref decimal? nPricingUID, bool addAdminCosts = false, decimal? nTypeProcedureDefaultUID = null, bool isoCert = false)
        {
            // This copy is the value the Facilities query in the LINQ below compares against.
            decimal nFacilityUID2 = nFacilityUID;

            // Both ref outputs start at 0; allocatedParts is not set anywhere else in this method.
            allocated = 0;
            allocatedParts = 0;
            TypeProcedureDefault TypeProcedureDefault = null;

            //BILLING IS ALWAYS THE BILL TO FACILITIES PRICING!
            using (var db = new bravator.Models.NorbetraWebDataContext())
            {
                try
                {
                    // A positive procedure UID given by the caller wins. Otherwise the stored
                    // procedure spl_GetDefaultProcedure picks one from the type and service code,
                    // taking its first row.
                    if (nTypeProcedureDefaultUID != null && (nTypeProcedureDefaultUID ?? 0) > 0)
                    {
                        TypeProcedureDefault = TypeProcedureDefault.Retrieve(nTypeProcedureDefaultUID.Value, db);
                    }
                    else
                    {

                        // First pass on getting procedure default, use the type and service code
                        var data = db.spl_GetDefaultProcedure(nTypeUID, service, null).FirstOrDefault();
                        if (data != null)
                        {
                            TypeProcedureDefault = TypeProcedureDefault.Retrieve(data.nTypeProcedureDefaultUID, db);
                        }
                    }
                    // With no procedure the estimate is 0. Returning here still disposes the data
                    // context.
                    if (TypeProcedureDefault == null) { return 0; }

                    //if there is a contract price then we're doing a level of effort
                    if (GetContractPrice(TypeProcedureDefault.nTypeProcedureDefaultUID, nFacilityUID2, nWorkingFacilityUID, estimateDate, ref allocated, ref nPricingUID) == false)
                    {
                        //otherwise we'll get by standard price or time
                        // First look for a standard price if not call sheets can change cost from estimate that will then be
                        // updated by the standard price...this is a safety catch that will charge for a job before the economic
                        // resolution is accepted
                        if ((TypeProcedureDefault.nStandardPrice ?? 0) > 0)
                        {
                            // Reached only when no contract price matched. The standard price is
                            // used when it is positive; unlike GetCallSheetCost, there is no
                            // quantity and the estimate is for one unit.
                            allocated = (double)(TypeProcedureDefault.nStandardPrice ?? 0);
                        }
                        else
                        {
                            // Standard hours times the labor rate the caller passed in, e.g. 2 h
                            // at 75 is 150.
                            allocated = (labRate * (double)(TypeProcedureDefault.nStandardTime ?? 0));
                        }

                    }

                    // Add iso cert amount
                    if (isoCert)
                    {
                        // The ISO cert fee is added only when isoCert is set, and its base is the
                        // allocated amount alone, with no labor rows.
                        allocated = allocated + GetISOCertFee(TypeProcedureDefault.nTypeProcedureDefaultUID, allocated);
                    }
                    // Customer discount by facility code
                    var prepaidDiscountRate = (from fc in db.Facilities
                              where fc.nFacilityUID == nFacilityUID2
                                 && fc.lDeleted == 0
                                 && fc.lActive != 0
                              select fc.nRate2).FirstOrDefault();
                    // The customer facility's nRate2 discount applies only if that facility is
                    // active and not deleted. Unlike GetCallSheetCost, it also applies to contract
                    // prices: 300 at 5 gives 285.
                    if ((prepaidDiscountRate ?? 0) != 0)
                    {
                        allocated = allocated - (allocated * (double)prepaidDiscountRate.Value * 0.01);
                    }
                }
                finally
                {
                }
            }
            // The administrative adjustment comes after the discount, so it is worked out on the
            // discounted amount.
            if (addAdminCosts)
            {
                allocated = AddAdministrativeCost(allocated);
            }

            return allocated;

        }

        /// <summary>
        /// Turns a nullable decimal into a double, using defaultValue when there is no value.
        /// </summary>
        private static double ValueOrDefault(decimal? value, double defaultValue = 0)
        {
            if (value.HasValue) return (double)value.Value;
            return defaultValue;
        }

        public static double GetBalance(decimal nJobNumberUID)
        {
            JobNumber job = JobNumber.Retrieve(nJobNumberUID);
            if (job == null)
                return 0;
            // Remaining funds are the amount less allocated and used, with nulls counted as 0:
            // 1000 − 250 − 100 = 650. A missing job gives 0.
            return ValueOrDefault(job.nAmount) - ValueOrDefault(job.nAllocateAmount) - ValueOrDefault(job.nUsedAmount);
        }

        public JobNumber GetJobNumber(decimal nAssetUID)
        {
            return null;
        }

        public double ValidJobNumber(decimal nJobUID, decimal nCustomerUID, decimal nWorkingFacilityUID, bool includeOverhead = true)
        {
            return 0;
        }

        public static float GetVATRate()
        {
            // Returns the "VAT" setting as stored, parsed as a float; text that does not parse
            // gives 0.
            string vat = SystemDefault.GetValue("VAT", "0");
            float fVat = 0;
            float.TryParse(vat, out fVat);
            return fVat;
        }

        /// <summary>
        /// Reads the chosen rate field of a facility, treating null as 0. In this class nRate1 is
        /// used as the labor rate, nRate2 as the discount percent and nRate3 as the expedite fee.
        /// </summary>
        public static double GetFacilityRate(decimal nFacilityUID, FacilityRate nRate = FacilityRate.nRate1)
        {
            double retValue = 0;
            Facility Facility = Facility.Retrieve(nFacilityUID);

            switch (nRate)
            {
                case FacilityRate.nRate1:
                    return (double)(Facility.nRate1 ?? 0);
                case FacilityRate.nRate2:
                    return (double)(Facility.nRate2 ?? 0);
                case FacilityRate.nRate3:
                    return (double)(Facility.nRate3 ?? 0);
            }

            // Reached only for a value outside the three named enum members.
            return retValue;
        }

        public double GetCallSheetAvailableAllocatedParts(decimal nCallSheetUID, double nAllocatedParts, bool addAdminCosts = false)
        {
            return 0;
        }

        /// <summary>
        /// Get contract price for a procedure
        /// </summary>
        /// <param name="nTypeProcedureDefaultUID">Procedure UID</param>
        /// <param name="nFacilityUID">Customer facility UID</param>
        /// <param name="nWorkingFacilityUID">Repair facility UID, or null to ignore</param>
        /// <param name="priceDate">Date to retrieve price for (usually the job or task invoice date)</param>
        /// <param name="nPricing">Price output</param>
        /// <param name="nPricingUID">The pricing record used to determine this price</param>
        public static bool GetContractPrice(decimal? nTypeProcedureDefaultUID, decimal nFacilityUID, decimal? nWorkingFacilityUID, DateTime priceDate, ref double nPricing, ref decimal? nPricingUID)
        {
            bool retValue = false;
            // A null procedure never has a contract price, and the ref outputs are left untouched.
            if (nTypeProcedureDefaultUID == null) { return false; }
            using (var db = new bravator.Models.NorbetraWebDataContext())
            {
                var pricingRecord = new bravator.Models.Pricing();
                // A record matches on customer facility and procedure, and on the same working
                // facility or a null one that acts as a wildcard. It must be in effect on
                // priceDate, active and not deleted. Because expiry is compared with priceDate
                // minus one day, a record that expired up to a day before priceDate still matches.
                var rows = (from pr in db.Pricing
                            where pr.nFacilityUID == nFacilityUID
                               && pr.nTypeProcedureDefaultUID == nTypeProcedureDefaultUID.Value
                               && (pr.nWorkingFacilityUID == nWorkingFacilityUID || pr.nWorkingFacilityUID == null)
                               && pr.tEffectiveDate <= priceDate && pr.tExpireDate > priceDate.AddDays(-1)
                               && pr.lDeleted == 0 && pr.lActive != 0
                            select pr).ToList();

                // With no match the method returns false and leaves nPricing and nPricingUID as
                // they were.
                if (rows.Count == 0)
                {
                    return retValue;
                }

                // When several records match, the one whose working facility equals the argument
                // wins. If only wildcard records match, no single one can be picked and
                // Logger.LogAndThrow raises an error.
                if (rows.Count > 1)
                {
                    var x = rows.Where(w => w.nWorkingFacilityUID == nWorkingFacilityUID).FirstOrDefault();
                    if (x == null)
                    {
                        throw Logger.LogAndThrow(L.__("THERE_ARE_MULTIPLE_CONTRACT_PRICING_RECORDS_UNABLE_TO_DETERMINE_WHICH_APPLIES"), null);
                    }
                    pricingRecord = x;
                    nPricing = (double)(pricingRecord.nPrice);
                    retValue = true;
                }
                else if (rows.Count == 1)
                {
                    pricingRecord = rows.FirstOrDefault();
                    nPricing = (double)(pricingRecord.nPrice);
                    retValue = true;
                }

                // nPricingUID is written only when a price was found, because both earlier exits
                // return before this line.
                nPricingUID = pricingRecord.nPricingUID;
            }
            return retValue;
        }

        public void AddInvoiceDetail(decimal nCallSheetUID, decimal nCallSheetPartLinkUID, double nCost,
            double nQuantity, double nExtendedAmount, string cDescription, string cTransActionType)
        {
        }

        /// <summary>
        /// Succeeds only for a facility that exists and has lNoTax set to 0. A facility with a null
        /// lNoTax returns false, while a null nTaxRate still succeeds with a rate of 0, which stops
        /// GetTaxRate from trying the next facility.
        /// </summary>
        private static bool getFacilityTaxRate(decimal? nFacilityUID, ref double dblTaxRate)
        {
            if (nFacilityUID == null)
            {
                return false;
            }

            var customer = Facility.Retrieve(nFacilityUID.Value);
            if (customer == null)
            {
                return false;
            }

            if (customer.lNoTax != null)
            {
                if (customer.lNoTax == 0 || customer.lNoTax == null)
                {
                    dblTaxRate = (double)(customer.nTaxRate ?? 0);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tries the ship-to facility, then bill-to, then the service facility, and takes the rate
        /// from the first lookup that succeeds. It returns false and leaves dblTaxRate unchanged
        /// when none does.
        /// </summary>
        public static bool GetTaxRate(
            ref double dblTaxRate
            , decimal? nServiceFacilityUID = null
            , decimal? billToUID = null
            , decimal? shipToUID = null
            )
        {
            //service facility is the service location

            Facility a = new Facility();
            using (var r = new bravator.Models.NorbetraWebDataContext())
            {
                //start with ship to facility
                //if no rate found, proceed to bill to facility
                //if no rate again, last check on the service location facility
                if (getFacilityTaxRate(shipToUID, ref dblTaxRate) ||
                    getFacilityTaxRate(shipToUID, ref dblTaxRate) ||
                    getFacilityTaxRate(billToUID, ref dblTaxRate) ||
                getFacilityTaxRate(nServiceFacilityUID, ref dblTaxRate))
                {
                    return true;
                }

                return false;
            }
        }

        public decimal RoundDouble(double num, double precision)
        {
            throw new Exception("Use Math.Round()");
        }

        /// <summary>
        /// An empty "Cert - Detailed Fee" setting uses the procedure's own nISOCertFee. A value
        /// with "%" charges that percent of currentCharges, raised to "Cert - Detailed Fee Minimum"
        /// when that setting parses. Any other value is a fixed fee.
        /// </summary>
        public static double GetISOCertFee(decimal nTypeProcedureDefaultUID, double currentCharges)
        {
            double retFee = 0;
            string systemfee = bravator.Models.SystemDefault.GetValue("Cert - Detailed Fee", "");
            if (systemfee == "")
            {
                var tpd = TypeProcedureDefault.Retrieve(nTypeProcedureDefaultUID);
                retFee = (double)(tpd.nISOCertFee);
            }
            else
            {
                var CostAdj = 0.0;
                double.TryParse(systemfee.Replace("%", ""), out CostAdj);
                if (systemfee.Contains("%"))
                {
                    // For example, "2%" on 500 of charges gives 10; with a minimum of 25 the fee
                    // becomes 25. A percent that does not parse gives 0 before the minimum is
                    // applied.
                    retFee = currentCharges * (CostAdj / 100.0);
                    string systemMinimumText = bravator.Models.SystemDefault.GetValue("Cert - Detailed Fee Minimum", "");
                    if (systemMinimumText != "")
                    {
                        double systemMinimumValue = 0.00;
                        if (double.TryParse(systemMinimumText, out systemMinimumValue))
                        {
                            retFee = Math.Max(retFee, systemMinimumValue);
                        }
                    }
                }
                else
                {
                    //a fixed fee
                    retFee = CostAdj;
                }

            }
            return retFee;
        }

        /// <summary>
        /// Records which base-pricing path GetCallSheetCost took. Only ContractPrice changes
        /// anything later, by skipping the customer discount.
        /// </summary>
        private enum CostType
        {
            NA = 0,
            LevelOfEffort = 1,
            ContractPrice = 2,
            StandardPrice = 3,
            StandardTime = 4,
        }

        /// <summary>
        /// Names the facility rate field that GetFacilityRate returns.
        /// </summary>
        public enum FacilityRate
        {
            nRate1 = 0,
            nRate2 = 1,
            nRate3 = 2
        }

    }

}
