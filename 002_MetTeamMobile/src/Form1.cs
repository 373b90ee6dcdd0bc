/*
 * Builds the tool's window: it reads the settings, stores the calibration-licence values in
 * GlobalStore and registers the check-in or check-out steps with a ProcedureManager. Each step
 * gets a list row whose Tag is the step object. The manager's callbacks find that row and update
 * its state column, the progress bar and the status label. The button starts the run once; after
 * onFinish it becomes the close button.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MetTeam_Mobile.Tasks;

namespace MetTeam_Mobile
{
    /// <summary>
    /// The tool's one window: lists the steps of a check-out (or, when the settings carry CHECK_IN_DIRECTIVE,
    /// of a check-in), runs them through ProcedureManager from the button and shows each step's progress,
    /// success, failure and roll-back as the manager reports them.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>The window title; Finish leaves the window with this title open when it closes MET/ browsers.</summary>
        public static string form_title = "";

        private readonly ListView steps = new ListView();
        private readonly ProgressBar progress = new ProgressBar();
        private readonly Label status = new Label();
        private readonly Button start = new Button();
        private readonly ProcedureManager manager;

        public Form1()
        {
            try
            {
                Settings.Initialize();
            }
            catch (Exception e)
            {
                // Without settings the first step fails with the tool's own message.
                SimpleLogger.Log(e);
            }

            // Title and button text both depend on CHECK_IN_DIRECTIVE, so they are set only after
            // Settings.Initialize has run.
            form_title = Settings.CHECK_IN_DIRECTIVE ? Lang.MOBILE_APP_CHECK_IN_TITLE : Lang.MOBILE_APP_CHECK_OUT_TITLE;
            Text = form_title;
            ClientSize = new Size(520, 400);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;

            steps.View = View.Details;
            steps.FullRowSelect = true;
            steps.HeaderStyle = ColumnHeaderStyle.None;
            steps.Columns.Add("", 300);
            steps.Columns.Add("", 190);
            steps.SetBounds(10, 10, 500, 270);
            progress.SetBounds(10, 290, 500, 20);
            status.SetBounds(10, 318, 500, 40);
            start.SetBounds(410, 365, 100, 26);
            start.Text = Settings.CHECK_IN_DIRECTIVE ? Lang.MOBILE_APP_CHECK_IN : Lang.MOBILE_APP_CHECK_OUT;
            start.Click += (s, e) => Run();
            Controls.AddRange(new Control[] { steps, progress, status, start });

            // An empty or null MetCalKey stores false here, and ABORTED is reset before any step
            // can run.
            GlobalStore.SetValue("METCAL_ENABLED", !string.IsNullOrEmpty(Settings.MetCalKey));
            GlobalStore.SetValue("METCAL_LICENSE", Settings.MetCalKey);
            GlobalStore.SetValue("ABORTED", false);

            // The scheduler comes from the current synchronization context, so the form must be
            // built on the UI thread for the manager to reach the controls through it.
            manager = new ProcedureManager(TaskScheduler.FromCurrentSynchronizationContext());
            // Check-in registers seven steps and check-out ten; both start with CheckEnvironment
            // and end with Finish.
            if (Settings.CHECK_IN_DIRECTIVE)
            {
                manager.RegisterAction(new CheckEnvironment());
                manager.RegisterAction(new UpdateMetCal());
                manager.RegisterAction(new UploadDatabase());
                manager.RegisterAction(new ConfigureSQL());
                manager.RegisterAction(new ConfigureIIS());
                manager.RegisterAction(new DownloadMetTeam());
                manager.RegisterAction(new Finish());
            }
            else
            {
                manager.RegisterAction(new CheckEnvironment());
                manager.RegisterAction(new CheckIIS());
                manager.RegisterAction(new CheckSQL());
                manager.RegisterAction(new DownloadMetTeam());
                manager.RegisterAction(new ConfigureIIS());
                manager.RegisterAction(new TransferData());
                manager.RegisterAction(new ConfigureSQL());
                manager.RegisterAction(new ConfigureMetTeam());
                manager.RegisterAction(new UpdateMetCal());
                manager.RegisterAction(new Finish());
            }
            // Tag keeps the step object so that Show can find its row by reference.
            foreach (Procedure p in manager.Procedures)
                steps.Items.Add(new ListViewItem(new[] { p.GetName(), "" }) { Tag = p });

            manager.onBeforeAction = (p, a) => Show(p, "...", null);
            // The completion amount is capped at 100 and then truncated by the cast: 57.9 shows as
            // 57, and 104.2 shows as 100.
            manager.onProgressChanged = (p, a) => progress.Value = (int)Math.Min(100, ((Procedure)p).GetCompletionAmount());
            manager.onSuccess = (p, a) => Show(p, Lang.COMPLETE, null);
            // For a failure, the second argument is an ActionResultToken whose Message goes to the
            // status label.
            manager.onFail = (p, a) => Show(p, Lang.ERROR_TITLE, ((ActionResultToken)a).Message);
            manager.onRollBack = (p, a) => Show(p, Lang.MOBILE_ROLL_BACK_MSG, null);
            manager.onFinishRollBack = (p, a) => Show(p, Lang.MOBILE_ROLL_BACK_MSG + " " + Lang.COMPLETE, null);
            manager.onFinish = (p, a) =>
            {
                // The second argument is a boxed bool. When it is false, the status keeps the last
                // failure message, but the button is still re-enabled as Close.
                if ((bool)a)
                    status.Text = Settings.CHECK_IN_DIRECTIVE ? Lang.MOBILE_APP_SUCCESSFUL_CHECKIN : Lang.MOBILE_APP_SUCCESSFUL_CHECKOUT;
                start.Text = Lang.CLOSE;
                start.Enabled = true;
            };
        }

        private void Run()
        {
            // The button's text doubles as its state: once onFinish has set it to Close, a click
            // closes the window instead of running again.
            if (start.Text == Lang.CLOSE)
            {
                Close();
                return;
            }
            // The button is disabled so that a second click cannot start the manager while a run
            // is in progress.
            start.Enabled = false;
            manager.Start();
        }

        private void Show(object procedure, string state, string message)
        {
            // Rows are compared by reference with the callback's procedure. A null message leaves
            // the status label unchanged.
            foreach (ListViewItem item in steps.Items)
                if (item.Tag == procedure)
                    item.SubItems[1].Text = state;
            if (message != null)
                status.Text = message;
        }
    }
}
