/*
 * Holds the shared result type returned by installer steps, a general event delegate, and the
 * entry point that starts the main window. Main enables visual styles and then runs Form1 until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace MetTeam_Mobile
{
    /// <summary>
    /// Outcome of one step: success flag, optional message, and an extra data slot the constructor
    /// never sets.
    /// </summary>
    public class ActionResultToken
    {
        public bool Success;
        public string Message;
        public object Data;
        
        public ActionResultToken(bool succeeded, string msg = null)
        {
            Success = succeeded;
            // A null message on failure becomes the generic error text, while a null message on
            // success stays null.
            Message = msg ?? (!succeeded ? "An unhandled error has occured." : msg);
        }
    }

    public delegate void ProcedureEvent(object sender, object args);

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
