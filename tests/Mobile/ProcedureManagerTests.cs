/*
 * Each test registers Step objects that share one log, hooks the manager's callbacks to that log,
 * starts the manager on an exclusive scheduler and waits for the event that onFinish sets, then
 * compares the log with the expected order. The first test checks the callbacks around a failing
 * step. The second runs the same manager twice to check that a rollback covers only the run it
 * belongs to.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MetTeam_Mobile;
using Xunit;

namespace Tests.Mobile
{
    // The tool's run: ProcedureManager runs the steps in order and, on the first failure,
    // rolls back what ran, newest first, before it reports the failure and the end.
    public class ProcedureManagerTests
    {
        /// <summary>
        /// A Procedure whose Execute succeeds or fails as ok says, and whose Execute and RollBack
        /// calls are written into the shared log so their order can be checked. RollBack always
        /// reports success.
        /// </summary>
        class Step : Procedure
        {
            bool ok; readonly List<string> log;
            /// <summary>
            /// Set-only, so a test can make a step fail on a later run of the same manager.
            /// </summary>
            public bool Ok { set { ok = value; } }
            public Step(string name, bool ok, List<string> log) : base(name) { this.ok = ok; this.log = log; }
            /// <summary>
            /// A failing step carries the message "broken", which onFail prints after the step's
            /// name.
            /// </summary>
            protected override ActionResultToken Execute() { log.Add("execute " + GetName()); return new ActionResultToken(ok, ok ? null : "broken"); }
            protected override ActionResultToken RollBack() { log.Add("undo " + GetName()); return new ActionResultToken(true); }
        }

        [Fact]
        public void AFailingStepRollsBackTheRunInReverseThenReportsFailure()
        {
            GlobalStore.SetValue("METCAL_ENABLED", false);
            var log = new List<string>();
            // Signalled by onFinish. Waiting on it is how the test knows the run has ended, and
            // the wait fails the test after 10 seconds.
            var done = new ManualResetEventSlim();
            // An exclusive scheduler runs one task at a time.
            var manager = new ProcedureManager(new ConcurrentExclusiveSchedulerPair().ExclusiveScheduler);
            manager.RegisterAction(new Step("A", true, log));
            manager.RegisterAction(new Step("B", false, log));
            manager.RegisterAction(new Step("C", true, log));
            // p is the procedure the event concerns. For onFail, a is its result token. For
            // onFinish, a prints as the run's outcome, as in "finish False".
            manager.onBeforeAction = (p, a) => log.Add("before " + ((Procedure)p).GetName());
            manager.onSuccess = (p, a) => log.Add("success " + ((Procedure)p).GetName());
            manager.onRollBack = (p, a) => log.Add("rollback " + ((Procedure)p).GetName());
            manager.onFinishRollBack = (p, a) => log.Add("rolled back " + ((Procedure)p).GetName());
            manager.onFail = (p, a) => log.Add("fail " + ((Procedure)p).GetName() + ": " + ((ActionResultToken)a).Message);
            manager.onFinish = (p, a) => { log.Add("finish " + a); done.Set(); };

            manager.Start();

            Assert.True(done.Wait(10000));
            // The steps' own calls and the callbacks are checked as two separate sequences, each
            // in its own order. B, the step that failed, is undone too, before A.
            Assert.Equal(new[] {
                "execute A", "execute B", "undo B", "undo A", // the worker's own calls; C never runs
            }, log.FindAll(l => l.StartsWith("execute") || l.StartsWith("undo")));
            // B gets no success event, and each rolled-back step gets a rollback and a rolled-back
            // pair. The fail and finish events come only after the whole rollback.
            Assert.Equal(new[] {
                "before A", "success A", "before B",
                "rollback B", "rolled back B", "rollback A", "rolled back A",
                "fail B: broken", "finish False",
            }, log.FindAll(l => !l.StartsWith("execute") && !l.StartsWith("undo")));
        }

        [Fact]
        public void ASecondRunRollsBackOnlyItsOwnSteps()
        {
            GlobalStore.SetValue("METCAL_ENABLED", false);
            var log = new List<string>();
            // An AutoResetEvent clears itself after each WaitOne, so the same event can time both
            // runs. An event that stayed set would let the second wait pass at once.
            var done = new AutoResetEvent(false);
            var manager = new ProcedureManager(new ConcurrentExclusiveSchedulerPair().ExclusiveScheduler);
            var b = new Step("B", true, log);
            manager.RegisterAction(new Step("A", true, log));
            manager.RegisterAction(b);
            manager.onFinish = (p, a) => { log.Add("finish " + a); done.Set(); };

            manager.Start();
            Assert.True(done.WaitOne(10000));
            // Only the second run fails, and it fails at B.
            b.Ok = false;
            manager.Start();
            Assert.True(done.WaitOne(10000));

            Assert.Equal(new[] {
                "execute A", "execute B", "finish True",
                "execute A", "execute B", "undo B", "undo A", "finish False", // the first run's steps are not undone again
            }, log);
        }
    }
}
