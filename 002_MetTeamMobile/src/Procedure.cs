using System.Windows.Forms;

namespace MetTeam_Mobile
{
    abstract class Procedure
    {
        private static int uidcounter = 0;

        /// <summary>
        /// Gives each new instance a unique ID starting at 10001. The counter is not thread-safe.
        /// </summary>
        private long _uid = (uidcounter += 1) + 10000;
        public long UID { get { return _uid; } }

        string _name = "";

        protected float _completionRate = 0;
        public ProcedureEvent onExecuted;
        public ProcedureEvent onPercentageUpdated;

        public Procedure(string TaskName)
        {
            _name = TaskName;
        }

        /// <summary>
        /// Returns a string that identifies this task.
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            return _name;
        }

        /// <summary>
        /// Gets the progress percentage of completion
        /// </summary>
        /// <returns></returns>
        public float GetCompletionAmount()
        {
            return _completionRate;
        }

        protected void SetCompletionAmount(float percent)
        {
            _completionRate = percent;

            if (onPercentageUpdated != null)
            {
                onPercentageUpdated(this, null);
            }

        }

        /// <summary>
        /// Executes action.  Calling on execution via the Monitor.
        /// </summary>
        public ActionResultToken DoAction(bool rollback = false)
        {
            ActionResultToken token = null;

            // In check-in mode every procedure runs its rollback path instead of Execute.
            if (Settings.CHECK_IN_DIRECTIVE || rollback)
                token = RollBack();
            else
                token = Execute();

            //Reusable event can be overwritten
            if (onExecuted != null)
                onExecuted(this, token);

            // Runs after onExecuted, so a progress callback follows the result notice, and
            // rollbacks also report 100.
            SetCompletionAmount(100);

            return token;
        }

        protected abstract ActionResultToken Execute();

        /// <summary>
        /// Rolls back the execution
        /// </summary>
        protected virtual ActionResultToken RollBack()
        {
            // The default treats a step with no undo as rolled back successfully.
            return new ActionResultToken(true, null);
        }
    }
}
