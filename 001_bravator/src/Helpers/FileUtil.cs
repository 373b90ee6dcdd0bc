/*
 * Lists the processes holding a file open by asking the Windows Restart Manager. WhoIsLocking
 * opens a session keyed by a fresh GUID and registers the one path. It then calls RmGetList twice:
 * first with no buffer to learn the entry count, then with a buffer of that size. Each returned
 * process id becomes a Process, and the session is ended in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace bravator.Util
{
    /// <summary>
    /// Finds the processes holding a file open, through the Windows Restart Manager.
    /// </summary>
    public static class FileUtil
    {
        /// <summary>
        /// Sequential layout keeps field order and packing as in the native struct, which the array
        /// marshaling of RmGetList relies on.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RM_UNIQUE_PROCESS
        {
            public int dwProcessId;
            public System.Runtime.InteropServices.ComTypes.FILETIME ProcessStartTime;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct RM_PROCESS_INFO
        {
            public RM_UNIQUE_PROCESS Process;
            /// <summary>
            /// ByValTStr with the Unicode charset makes these inline buffers of 256 and 64 UTF-16
            /// characters, not pointers, so each array element has the native size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string strAppName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string strServiceShortName;
            public int ApplicationType;
            public uint AppStatus;
            public uint TSSessionId;
            [MarshalAs(UnmanagedType.Bool)] public bool bRestartable;
        }

        [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
        private static extern int RmStartSession(out uint pSessionHandle, int dwSessionFlags, string strSessionKey);

        [DllImport("rstrtmgr.dll")]
        private static extern int RmEndSession(uint pSessionHandle);

        [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
        private static extern int RmRegisterResources(uint pSessionHandle, uint nFiles, string[] rgsFilenames, uint nApplications, RM_UNIQUE_PROCESS[] rgApplications, uint nServices, string[] rgsServiceNames);

        [DllImport("rstrtmgr.dll")]
        private static extern int RmGetList(uint dwSessionHandle, out uint pnProcInfoNeeded, ref uint pnProcInfo, [In, Out] RM_PROCESS_INFO[] rgAffectedApps, ref uint lpdwRebootReasons);

        private const int ERROR_MORE_DATA = 234;

        public static List<Process> WhoIsLocking(string path)
        {
            uint handle;
            var processes = new List<Process>();
            if (RmStartSession(out handle, 0, Guid.NewGuid().ToString()) != 0)
                throw new Exception("Could not begin restart session. Unable to determine file locker.");
            try
            {
                uint needed, count = 0, reasons = 0;
                if (RmRegisterResources(handle, 1, new[] { path }, 0, null, 0, null) != 0)
                    throw new Exception("Could not register resource.");
                // Probe call with count 0 and no buffer: when nobody holds the file it returns 0
                // and the list stays empty; any holder gives ERROR_MORE_DATA with the size in
                // needed.
                int res = RmGetList(handle, out needed, ref count, null, ref reasons);
                if (res == ERROR_MORE_DATA)
                {
                    var infos = new RM_PROCESS_INFO[needed];
                    // count tells the call how many entries infos can take, and on return it holds
                    // how many were written. If holders were added since the probe, the call
                    // returns nonzero and this throws.
                    count = needed;
                    if (RmGetList(handle, out needed, ref count, infos, ref reasons) != 0)
                        throw new Exception("Could not list processes locking resource.");
                    for (int i = 0; i < count; i++)
                    {
                        // A process that has ended since the list was made is skipped.
                        try { processes.Add(Process.GetProcessById(infos[i].Process.dwProcessId)); }
                        catch (ArgumentException) { }
                    }
                }
                else if (res != 0)
                    throw new Exception("Could not list processes locking resource.");
            }
            finally
            {
                // The session is closed whether the list was read or an exception was thrown.
                RmEndSession(handle);
            }
            return processes;
        }
    }
}
