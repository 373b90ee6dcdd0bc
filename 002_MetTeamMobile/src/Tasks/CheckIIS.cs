/*
 * Reports whether IIS appears to be installed by checking only whether the InetStp key exists
 * under HKEY_LOCAL_MACHINE; none of the key's values are read.
 */
using System.Windows.Forms;

using Microsoft.Win32;
using MetTeam_Mobile.Helpers;

namespace MetTeam_Mobile.Tasks
{
    class CheckIIS : Procedure
    {
        public CheckIIS() : base(Lang.MOBILE_TASK_CHECKIIS)
        {
        }

        protected override ActionResultToken Execute()
        {
            SimpleLogger.Log("CheckIIS - Execute()");
            RegistryKey rk = Registry.LocalMachine;

            RegistryKey iis = rk.OpenSubKey(@"SOFTWARE\Microsoft\InetStp");

            SimpleLogger.Log("Checking IIS");
            // A present key means success with no message; an absent key is logged and returned as
            // a failure.
            if (iis != null)
            {
                return new ActionResultToken(true, null);
            }
            else
            {
                SimpleLogger.Log(Lang.MOBILE_ERROR_NO_IIS);
                return new ActionResultToken(false, "");
            }
        }
    }
}
