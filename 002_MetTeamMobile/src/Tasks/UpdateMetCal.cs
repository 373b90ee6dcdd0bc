using System;

namespace MetTeam_Mobile.Tasks
{
    /// <summary>
    /// In this task, we call the MetCalMobile library to Check Out
    /// the MET/CAL database. This operation updates the database
    /// with data properties from the workstation doing the check out process,
    /// deletes any license keys associated with this machine, and moves (renames)
    /// the original MET/CAL database file to be used on the mobile machine.
    /// </summary>
    internal class UpdateMetCal : Procedure
    {
        public UpdateMetCal() : base(Lang.MOBILE_TASK_UPDATE_CAL) { }

        protected override ActionResultToken Execute()
        {
            SimpleLogger.Log("UpdateMetCal - Execute()");

            // The cast requires "METCAL_ENABLED" to be set in GlobalStore as a bool; when it is
            // false both directions succeed without touching MET/CAL.
            if (!(bool)GlobalStore.GetValue("METCAL_ENABLED"))
            {
                SimpleLogger.Log("METCAL_ENABLED is false - exiting");
                return new ActionResultToken(true, null);
            }

            try
            {
                SimpleLogger.Log("Performing MET/CAL Check Out...");
                // Uses the "localuri" value stored earlier, so this task must run after whatever
                // step sets it.
                Fluke.Calibration.MetCalMobile.McCheckOut(GlobalStore.GetValue("localuri").ToString(), Settings.SharedFilesUnc, Settings.CheckOutDirectory);
                SimpleLogger.Log("MET/CAL Check Out complete");
            }
            catch (System.Exception x)
            {
                SimpleLogger.Log(x);
                // We return false here, because we normally abort any process when it fails;
                // this method will prompt to Abort.
                return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TO_UPDATE_METCAL);
            }

            return new ActionResultToken(true, null);
        }

        /// <summary>
        /// Rollback undoes the check-out by checking MET/CAL back in, with the same enabled guard
        /// and failure handling as Execute.
        /// </summary>
        protected override ActionResultToken RollBack()
        {
            SimpleLogger.Log("UpdateMetCal - Rollback()");

            if (!(bool)GlobalStore.GetValue("METCAL_ENABLED"))
            {
                SimpleLogger.Log("METCAL_ENABLED is false - exiting");
                return new ActionResultToken(true, null);
            }

            try
            {
                SimpleLogger.Log("Performing MET/CAL Check In...");
                Fluke.Calibration.MetCalMobile.McCheckIn();
                SimpleLogger.Log("MET/CAL Check In complete");
            }
            catch (System.Exception ex)
            {
                SimpleLogger.Log(ex);
                // We return false here, because we normally abort any process when it fails;
                // this method will prompt to Abort.
                return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TO_UPDATE_METCAL);
            }

            return new ActionResultToken(true, null);
        }
    }
}
