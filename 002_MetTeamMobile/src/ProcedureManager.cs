/*
 * Runs a list of registered Procedure objects one after another on a background task and, on the
 * first failure, rolls back everything already run in reverse order. Every event is posted to the
 * TaskScheduler given to the constructor, so UI handlers run there rather than on the worker.
 * Process wires each procedure's onExecuted and onPercentageUpdated callbacks before calling
 * DoAction, while RollBack rewires onExecuted and calls DoAction(true). Stop only raises a flag
 * that Process checks before the next procedure, which turns that procedure into a failure and so
 * into the rollback path.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;

namespace MetTeam_Mobile
{
    class ProcedureManager
    {
        private List<Procedure> procedures;
        /// <summary>
        /// Holds the procedures processed in the current run with the newest on top, which gives
        /// the reverse order used for rollback.
        /// </summary>
        Stack<Procedure> completed;
        /// <summary>
        /// Set by Stop and cleared by Start. While it is set, Process throws, so the run fails at
        /// the next procedure.
        /// </summary>
        private bool gotoFail = false;
        public List<Procedure> Procedures { get { return procedures; } }
        
        public ProcedureEvent onSuccess;
        public ProcedureEvent onFail;
        public ProcedureEvent onFinish;
        public ProcedureEvent onBeforeAction;
        public ProcedureEvent onProgressChanged;
        public ProcedureEvent onRollBack;
        public ProcedureEvent onFinishRollBack;
        
        /// <summary>
        /// The scheduler that every event handler is posted to.
        /// </summary>
        private TaskScheduler uxContext;

        public ProcedureManager(TaskScheduler uxThread)
        {
            completed = new Stack<Procedure>();
            procedures = new List<Procedure>();
            uxContext = uxThread;
        }

        public void RegisterAction(Procedure proc)
        {
            procedures.Add(proc);
        }

        /// <summary>
        /// Starts a run and returns at once; results are reported only through the events.
        /// Procedures run in registration order from a copy held in a queue, so the list itself is
        /// not consumed. The do-while dequeues before checking the count, so at least one procedure
        /// needs to be registered.
        /// </summary>
        public void Start()
        {
            Queue<Procedure> actions = new Queue<Procedure>();
            completed.Clear();
            gotoFail = false;

            //Enqueue the actions so each procedure
            //is handled once per done customly.
            for (int i = 0; i < procedures.Count; i++)
                actions.Enqueue(procedures[i]);

            //Run this in a separate thread.
            Task.Factory.StartNew(() =>
            {
                //////////////////////////
                // Wire Up Assembly Load. 
                AppDomain.CurrentDomain.AssemblyResolve += (sender, args) => AssemblyHelper.LoadEmbeddedAssembly("MetTeam_Mobile.ThirdParty." + args.Name.Substring(0, args.Name.IndexOf(",")) + ".dll");                
                //////////////////////////

                bool status = true;
                //Loop through the actions and execute.
                do
                {
                    // Each pass takes the next procedure. A null entry ends the run early and
                    // still counts as success.
                    var con = actions.Dequeue();
                    if (con == null)
                        break;

                    // Process does not throw for a failing procedure; exceptions come back as a
                    // failed token.
                    ActionResultToken result = Process(con);

                    //Push the completed procedure to the stack.
                    completed.Push(con);

                    //If procedure doesn't execute...
                    if (!result.Success)
                    {
                        // The failing procedure was pushed before this check, so it is rolled back
                        // too, and first.
                        status = false;

                        //Go through the completed stack and roll-back
                        //in reverse order.

                        while (completed.Count > 0)
                        {
                            // In check-in mode the stack is drained without rolling anything back;
                            // in that mode DoAction already routes the forward pass to each
                            // procedure's RollBack.
                            Procedure proc = completed.Pop();
                            if (!Settings.CHECK_IN_DIRECTIVE)
                            {
                                try
                                {
                                    // An exception in one rollback is logged, and the loop moves
                                    // on to the next procedure.
                                    RollBack(proc);
                                }
                                catch (Exception e)
                                {
                                    SimpleLogger.Log(String.Format("Rollback exception in {0}: {1}", proc.ToString(), e.Message));
                                }
                            }
                        }

                        // Remote cleanup depends on the mode: check-in cleans up the check-in
                        // package, while check-out releases a held license and aborts the checkout
                        // package. Any exception here is logged and does not stop the failure
                        // report.
                        try
                        {
                            //Cleanup based upon context
                            if (Settings.CHECK_IN_DIRECTIVE)
                            {
                                //Cleanup check-in package
                                Helpers.ODataManager.InvokeMethod(Settings.ParentURI + "/Remote/Cleanup/?nPackageUID=" + Settings.CheckOutPackageUID);
                            }
                            else
                            {
                                // The license release below unboxes METCAL_ENABLED from
                                // GlobalStore. If that value is missing, the cast throws, and the
                                // catch also skips the AbortCheckOut call.
                                SimpleLogger.Log("Aborting Check-Out...");

                                // Release MetCal license
                                if ((bool)GlobalStore.GetValue("METCAL_ENABLED"))
                                {
                                    SimpleLogger.Log("A MET/CAL License has been detected. Releasing the license...");

                                    string key = GlobalStore.GetValue("METCAL_LICENSE").ToString();

                                    Helpers.ODataManager.InvokeMethod(Settings.AppURI + "/Remote/ReleaseLicense/?type=metcal&encKey=" + key);

                                    SimpleLogger.Log("MET/CAL License has been released.");
                                }

                                SimpleLogger.Log("Cleaning Up...");

                                //Cleanup check-out package
                                Helpers.ODataManager.InvokeMethod(Settings.AppURI + "/Remote/AbortCheckOut/?nCheckOutPackageUID=" + Settings.nPackageUID + "&authToken=" + Settings.EncUserKey);
                            }

                        }
                        catch (Exception e)
                        {
                            SimpleLogger.Log(e);
                        }

                        //Tell the user it didn't work.
                        Task.Factory.StartNew(() =>
                        {
                            // onFail receives the failing procedure and its token, and is posted
                            // to the UI scheduler.
                            if (onFail != null)
                                onFail(con, result);
                        }, Task.Factory.CancellationToken, TaskCreationOptions.None, uxContext);

                        // Leaves the loop; procedures still in the queue are never run.
                        break;
                    }

                } while (actions.Count > 0);

                //Tell the user it went smooth.
                if (onFinish != null)
                {
                    // onFinish fires at the end of every run, with status true only when no
                    // procedure failed; its first argument is null.
                    Task.Factory.StartNew(() =>
                    {
                        onFinish(null, status);
                    }, Task.Factory.CancellationToken, TaskCreationOptions.None, uxContext);
                }
            });//End task factory.

        }

        /// <summary>
        /// Executes the action.  Any exceptions are valid fail points.
        /// </summary>
        /// <param name="procedure"></param>
        /// <returns></returns>
        private ActionResultToken Process(Procedure procedure)
        {
            //Setup event to poke back to the UX.
            procedure.onExecuted = (x, y) =>
            {
                // Replaces any earlier onExecuted handler. It forwards only successful results to
                // onSuccess; failures are handled by Start.
                ActionResultToken token = y as ActionResultToken;
                if (token.Success)
                {
                    //Notify onSuccess 
                    Task.Factory.StartNew(() =>
                    {
                        if (onSuccess != null)
                            onSuccess(procedure, y);
                    }, Task.Factory.CancellationToken, TaskCreationOptions.None, uxContext);
                }
            };

            //Register Before Action.
            if (onBeforeAction != null)
            {
                // onBeforeAction is posted, not awaited, so it may run on the UI thread after the
                // procedure has already started.
                Task.Factory.StartNew(() =>
                {
                    onBeforeAction(procedure, null);
                }, Task.Factory.CancellationToken, TaskCreationOptions.None, uxContext);
            }

            //Register progress.
            if (onProgressChanged != null)
            {
                // The progress hook is set only when onProgressChanged has a handler; otherwise
                // any earlier hook on the procedure stays in place.
                procedure.onPercentageUpdated = (x, y) =>
                {
                    Task.Factory.StartNew(() =>
                    {
                        onProgressChanged(procedure, null);
                    }, Task.Factory.CancellationToken, TaskCreationOptions.None, uxContext);
                };
            }

            //Call the execute.
            try
            {
                // After Stop, the next procedure is not run, and the thrown exception becomes a
                // failed token whose message is cancel.
                if (gotoFail)
                    throw new Exception("cancel");

                return procedure.DoAction();
            }
            catch (Exception x)
            {
                SimpleLogger.Log(x);
                return new ActionResultToken(false, x.Message);
            }
        }

        /// <summary>
        /// Takes effect at the next procedure boundary; the procedure running now continues to
        /// completion.
        /// </summary>
        public void Stop()
        {
            this.gotoFail = true;
        }

        /// <summary>
        /// Runs a procedure's rollback through DoAction(true) and returns its token, which Start
        /// ignores. onRollBack is posted before the call.
        /// </summary>
        public ActionResultToken RollBack(Procedure procedure)
        {
            //Notify before roll-back
            if (onRollBack != null)
            {
                Task.Factory.StartNew(() =>
                {
                    onRollBack(procedure, null);
                }, Task.Factory.CancellationToken, TaskCreationOptions.None, uxContext);
            }

            //Integrate after roll-back
            if (onFinishRollBack != null)
            {
                // Replacing onExecuted here also drops the onSuccess forwarding that Process
                // installed. Without an onFinishRollBack handler, the Process handler stays in
                // place and a successful rollback fires onSuccess.
                procedure.onExecuted = (x, y) =>
                {
                    Task.Factory.StartNew(() =>
                    {
                        onFinishRollBack(procedure, null);
                    }, Task.Factory.CancellationToken, TaskCreationOptions.None, uxContext);
                };
            }

            try
            {
                // Exceptions from the rollback become a failed token instead of propagating.
                return procedure.DoAction(true);
            }
            catch (Exception x)
            {
                SimpleLogger.Log(x);
                return new ActionResultToken(false, x.Message);
            }
        }
    }//End class
}
