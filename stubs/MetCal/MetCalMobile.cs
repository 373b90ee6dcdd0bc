// Stands in for the MET/CAL mobile interface (Fluke.Calibration.MetCalMobile) that the mobile
// tool's Tasks/UpdateMetCal.cs calls. MET/CAL is not installed on these machines: each call fails
// saying so, and the task reports its own failure message and rolls back.
using System;

namespace Fluke.Calibration
{
    public static class MetCalMobile
    {
        public static void McCheckOut(string localUri, string sharedFilesUnc, string checkOutDirectory)
        {
            throw new InvalidOperationException("MET/CAL is not installed on this machine: nothing was checked out.");
        }

        public static void McCheckIn()
        {
            throw new InvalidOperationException("MET/CAL is not installed on this machine: nothing was checked in.");
        }
    }
}
