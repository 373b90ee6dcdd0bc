/*
 * Keeps each user's held call sheets in a process-wide cache, and closes call sheets as they are
 * returned. The static dictionary is keyed by the current user's UID. CheckAssetList creates it
 * lazily, the public cache methods guard it with locker, and the constructor replaces it. Process
 * loads each call sheet by UID, validates it when a state is given, and marks it closed under a
 * group number. When funding is active it also adjusts job funding, and it then updates or inserts
 * the asset's service record and notes, returning how many call sheets it processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// Call sheets on hold.
    /// </summary>
    public class ReturningModel
    {
        /// <summary>
        /// Held call sheets keyed by the current user's UID, one list per user, shared across all
        /// requests because the field is static; they are read and changed only under locker.
        /// </summary>
        static Dictionary<decimal, List<CallSheet>> callsheets;

        /// <summary>
        /// Add, Remove, GetCachedCallSheets and ClearAll take this lock; CheckAssetList takes none,
        /// so it relies on its caller holding it.
        /// </summary>
        static readonly object locker = new object();

        /// <summary>
        /// Returns null, not an empty list, when the user has no list yet, so callers must check
        /// for null; otherwise a copy of the user's list.
        /// </summary>
        public static List<CallSheet> GetCachedCallSheets()
        {
            // Read before the lock, so each caller only ever reaches the list stored under their
            // own UID.
            decimal uid = NorbetraUser.CurrentUser.nUserUID;
            
            lock( locker )
            {
                // Before CheckAssetList or the constructor has created the dictionary, no user
                // has a list.
                if( callsheets != null && callsheets.ContainsKey(uid) )
                {
                    // Only the list is new; the CallSheet objects in it are the same ones held in
                    // the cache, so changes to them show in later reads.
                    return new List<CallSheet>(callsheets[uid]);
                }
            }

            return null;
        }

        /// <summary>
        /// Creates the dictionary, the entry for hashKey or a null list, whichever is missing.
        /// Calling it again for the same key leaves the existing list and its contents untouched.
        /// </summary>
        public static void CheckAssetList( decimal hashKey )
        {
            //Check if the collection of asset list exists.
            if( callsheets == null )
            {
                callsheets = new Dictionary<decimal, List<CallSheet>>();
            }

            //Check if the list exitsts.
            if( callsheets.ContainsKey(hashKey) == false )
            {
                callsheets.Add( hashKey, new List<CallSheet>() );
            }

            //Check if the list is instantiated.
            if( callsheets[hashKey] == null )
            {
                callsheets[hashKey] = new List<CallSheet>();
            }
        }

        /// <summary>
        /// Appends to the current user's list, creating it first if needed; adding the same call
        /// sheet twice holds it twice.
        /// </summary>
        public static void Add(CallSheet callsheet)
        {
            decimal uid = NorbetraUser.CurrentUser.nUserUID;

            lock( locker )
            {
                CheckAssetList(uid);

                callsheets[uid].Add(callsheet);
            }
        }

        /// <summary>
        /// Removes only the first held call sheet with that UID. An unknown UID changes nothing,
        /// though a list is still created for the user if none existed.
        /// </summary>
        public static void Remove(decimal nCallSheetUID)
        {
            decimal uid = NorbetraUser.CurrentUser.nUserUID;

            lock( locker )
            {
                CheckAssetList(uid);

                CallSheet cs = callsheets[uid].Where( w => w.nCallSheetUID == nCallSheetUID ).FirstOrDefault();
                if( cs != null )
                {
                    callsheets[uid].Remove(cs);
                }
            }
        }

        /// <summary>
        /// Empties the lists of every user, not only the current one; before the dictionary exists
        /// it does nothing.
        /// </summary>
        public static void ClearAll()
        {
            lock( locker )
            {
                if( callsheets != null )
                {
                    callsheets.Clear();
                }
            }
        }

        /// <summary>
        /// Assigns a new dictionary to the static field, so constructing an instance drops every
        /// user's held call sheets.
        /// </summary>
        public ReturningModel()
        {
            callsheets = new Dictionary<decimal, List<CallSheet>>();
        }

        private static long GenerateGroupUID()
        {
            return DateTime.UtcNow.Ticks / 100000000000000;
        }

        /// <summary>
        /// Just process the call sheet.
        /// </summary>
        public static int Process(List<decimal> callsheets, string groupUID, System.Web.Mvc.ModelStateDictionary state=null)
        {
            // Counts call sheets that passed validation, or every call sheet when no state is
            // given; this is the return value.
            int affectedRows = 0;

            // Call sheets are loaded, and service types and asset services queried, through this
            // one context; jobs, funding and assets go through their own calls.
            using( NorbetraWebDataContext db = new NorbetraWebDataContext() )
            {
                foreach( decimal callsheetUID in callsheets )
                {
                    CallSheet callsheet = CallSheet.Retrieve(callsheetUID, db);

                    //control the return
                    if( state != null )
                        callsheet.Validate(state);
                    
                    // The same state collects errors for the whole loop, so after an earlier call
                    // sheet fails validation, IsValid is false for every one after it too.
                    if( state == null || state.IsValid )
                    {
                        ++affectedRows;

                        decimal uid = NorbetraUser.CurrentUser.nUserUID;
                        // long.Parse throws a FormatException when groupUID is not a whole number,
                        // ending the loop; the same text is also stored as the location below.
                        long groupUid = long.Parse(groupUID);
                      
                        bool updatecallrate = SystemDefault.GetValue("Returning - Update Averages", "0")!= "0";
                        bool bActiveFunds = Funding.IsActive();

                        double costadded = -1;
                        

                        // Rounded to two decimals with the default banker's rounding, so 12.345
                        // becomes 12.34.
                        callsheet.nCost = Math.Round((decimal)Funding.GetCallSheetCost(callsheetUID), 2);

                        callsheet.cCallSheetStatus = "Closed";
                        callsheet.nReturnedByUID = NorbetraUser.CurrentUser.nUserUID;
                        callsheet.tReturnedDate = DateTime.UtcNow;
                        callsheet.nGroupUID = groupUid;
                        callsheet.cLocation = groupUID;
                        callsheet.lClosed= -1;
                        callsheet.tClosedDate= DateTime.UtcNow;
                        // Saves the closed state before the funding step; the record is saved
                        // again after it.
                        callsheet.Update();

                        if( bActiveFunds )
                        {
                            if( callsheet.nJobNumberUID != null && callsheet.nJobNumberUID.HasValue )
                            {
                                JobNumber jn= JobNumber.Retrieve(callsheet.nJobNumberUID.Value);

                                if( jn != null )
                                {
                                    //prepare total part cost to be subract to allocated,
                                    double partscost = Funding.GetCallSheetPartsCost(callsheet.nCallSheetUID, false, false);
                                    double totalparts = (double)(callsheet.nAllocatedParts != null ? callsheet.nAllocatedParts : 0);

                                    // Parts allocation left over after the actual parts cost,
                                    // floored at zero: nAllocatedParts 150 with partscost 100
                                    // gives 50, with partscost 200 gives 0.
                                    double allactivepartcost = totalparts - partscost;

                                    if( allactivepartcost < 0 )
                                        allactivepartcost = 0;

                                    double alloc = callsheet.nAllocated == null ? 0 : (double)callsheet.nAllocated;
                                    // Takes the call sheet's allocation plus the unused parts
                                    // allocation off the job, floored at zero below:
                                    // nAllocateAmount 1000, nAllocated 200 and 50 unused give 750.
                                    double allocamount = (double)((double)(jn.nAllocateAmount != null ? jn.nAllocateAmount : 0) - (alloc + allactivepartcost));

                                    jn.nAllocateAmount = (decimal)allocamount;

                                    if( jn.nAllocateAmount < 0 && jn.nAllocateAmount != null )
                                        jn.nAllocateAmount = 0;

                                    bool updatejobcosts = true;
                                    double usedadded = 0;

                                    //now update call rates, and costs
                                    if( updatejobcosts )
                                    {
                                        // Sums this call sheet's labour cost per other job number;
                                        // labour with no job number is skipped, and labour with no
                                        // cost adds its job at zero.
                                        Dictionary<decimal, double> jobsandcost = new Dictionary<decimal, double>();

                                        //get this call sheet's labour booked to the other jobs
                                        var jobcollection = Labor.GetList(j =>
                                                            j.nJobNumberUID != callsheet.nJobNumberUID &&
                                                            j.nCallSheetUID == callsheet.nCallSheetUID
                                                            , false).OrderBy(jobs => jobs.nJobNumberUID).Select(jobs => new { jobs.nJobNumberUID, jobs.nCost });


                                        //now calculate sum of labor per job.
                                        foreach (var tmp in jobcollection)
                                        {
                                            if (tmp.nJobNumberUID != null)
                                            {
                                                if (!jobsandcost.ContainsKey((decimal)tmp.nJobNumberUID))
                                                    jobsandcost.Add((decimal)tmp.nJobNumberUID, 0);

                                                if (tmp.nCost != null)
                                                    jobsandcost[(decimal)tmp.nJobNumberUID] += (double)tmp.nCost;
                                            }
                                        }

                                        //now, we must update per JobUID the total cots and calculate overhead.
                                        foreach (KeyValuePair<decimal, double> kvp in jobsandcost)
                                        {
                                            // Jobs whose labour sums to zero get no funds update
                                            // and no administrative cost.
                                            if (kvp.Value != 0)
                                            {
                                                double update = kvp.Value;

                                                // The first job reached passes its plain sum to
                                                // Funding.AddAdministrativeCost and keeps the
                                                // returned rate; later jobs have that rate added.
                                                // With sums 100 then 200 and a returned 0.1, the
                                                // updates are 100 and 220 and usedadded is 320.
                                                if (costadded == -1)
                                                {
                                                    costadded = Funding.AddAdministrativeCost(update);
                                                    usedadded += update;
                                                }
                                                else
                                                {
                                                    update += update * costadded;
                                                    usedadded += update;
                                                }

                                                Funding.UpdateFundsAmount(kvp.Key, "nUsedAmount", update);
                                            }
                                        }

                                    }//end if

                                    if (jn.nUsedAmount == null)
                                        jn.nUsedAmount = 0;

                                    // Adds the call sheet cost less parts cost and labour charged
                                    // to other jobs: nCost 500, partscost 100 and usedadded 320
                                    // add 80, and a negative result lowers nUsedAmount.
                                    jn.nUsedAmount = jn.nUsedAmount + (decimal)((double)(callsheet.nCost != null ? callsheet.nCost : 0) - (partscost + usedadded));
                                    jn.Update();

                                }//inner if
                            }//middle if
                        }//enddif

                       
                        callsheet.Update();

                        // Service and note updates run only for call sheets that were neither
                        // cancelled nor returned without maintenance.
                        if (callsheet.lCancelled== 0 && callsheet.lReturnNoMaint == 0)
                        {
                            // Required for Nested Linq
                            var aws = new { callsheet };

                            // prepares service update/insert
                            var serviceType = db.ServiceTypes.Where(st => st.cServiceName == aws.callsheet.cCallSheetType && st.lDeleted == 0 && st.lActive != 0)
                                      .Select(st => new
                                  {
                                    serviceType = st.cServiceType,
                                    serviceTypeUID = st.nServiceTypeUID,
                                    recall = st.lRecalled
                                  }).FirstOrDefault();

                            var asset = Asset.Retrieve(aws.callsheet.nAssetUID);

                            // Updates or Inserts service for asset
                            /// attempts to update service
                            var aws1 = serviceType == null ? null : db.vw_AssetsWithServices.Where(w => w.cServiceType == serviceType.serviceType && w.nAssetUID == aws.callsheet.nAssetUID)
                                .Select(w => new { w.nAssetServiceUID}).FirstOrDefault();

                            // Starts blank and is replaced by the stored record when the asset
                            // already has a service of this type; that choice decides update or
                            // insert below.
                            AssetService sa = new AssetService();
                            if (aws1 != null && aws1.nAssetServiceUID != null)
                                sa = AssetService.Retrieve((decimal)aws1.nAssetServiceUID);

                            // serviceType is null when no active, undeleted service type matches
                            // the call sheet type; the asset's services are then left as they are.
                            if (serviceType != null && serviceType.recall != 0)
                            {
                                sa.nServiceTypeUID = serviceType.serviceTypeUID;

                                sa.cInterval = aws.callsheet.cInterval;
                                sa.cIntervalUOM = aws.callsheet.cIntervalUOM;
                                sa.tMaintDate = aws.callsheet.tMaintDate;

                                //the next maintenace needs be a woking day!
                                DateTime dt; 

                                // A next maintenance date that parses as a date is moved to a
                                // working day by Helper.NextWorkingDay; otherwise it is copied
                                // unchanged.
                                if( DateTime.TryParse( aws.callsheet.tMaintNextDate.ToString(), out dt ) )
                                {
                                    sa.tNextMaintDate = Helper.NextWorkingDay(dt);
                                }
                                else
                                {
                                    sa.tNextMaintDate = aws.callsheet.tMaintNextDate;
                                }
                                
                                if ( aws1 != null && aws1.nAssetServiceUID != null && aws1.nAssetServiceUID != null)
                                {
                                    sa.lActive = 1;
                                    sa.Update();
                                }
                                else
                                {
                                /// other wise insert new service for asset (if recall = 1)
                                    var servicetype2 = db.ServiceTypes.Where(st => st.cServiceName == aws.callsheet.cCallSheetType && st.lDeleted == 0 && st.lActive != 0)
                                                .Select(st => new
                                            {
                                              serviceTypeUID = st.nServiceTypeUID
                                            }).FirstOrDefault();

                                    // The new service is inserted, with the call sheet's asset
                                    // UID, only when this second service type lookup finds a
                                    // match.
                                    if (servicetype2 != null)
                                    {
                                        sa.nServiceTypeUID = servicetype2.serviceTypeUID;
                                        sa.nAssetUID = aws.callsheet.nAssetUID;

                                        sa.Insert();
                                    }
                                }
                            }
                            //update notes for asset
                            if (aws.callsheet.lCancelled == 0 && aws.callsheet.lReturnNoMaint == 0
                                    && ServicesHelper.IsCalibration(aws.callsheet.cCallSheetType, db ) )
                            {

                                // Matched case-insensitively below: u copies the uncertainty
                                // notes, a the accuracy notes and b both; an empty or other value
                                // copies neither.
                                string cOption = SystemDefault.GetValue("Returning - Update notes", "");

                                if ( !string.IsNullOrEmpty( cOption ) )
                                {
                                    switch (cOption.ToLower())
                                    {
                                        case "u":
                                            asset.mUncertaintyNotes = aws.callsheet.mUncertaintyNotes;
                                            break;
                                        case "a":
                                            asset.mAccuracy = aws.callsheet.mAccuracyNotes;
                                            break;
                                        case "b":
                                            asset.mUncertaintyNotes = aws.callsheet.mUncertaintyNotes;
                                            asset.mAccuracy = aws.callsheet.mAccuracyNotes;
                                            break;
                                    }
                                }
                            }

                            // Saved whenever this branch runs, whether or not any notes were
                            // copied.
                            asset.Update();
                        }
                    }//endif isvalid
                }//endforeach
            }//endusing

            return affectedRows;
        }

    }//endclass
}
