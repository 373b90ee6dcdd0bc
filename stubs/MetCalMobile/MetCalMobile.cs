// Stand-in for MCMobile.dll, the calibration software's own mobile library, which these machines don't have.
// The mobile tool's UpdateMetCal step calls it only when the settings carry a calibration-software licence key;
// the web application embeds ~/bin/MCMobile.dll into the tool it hands out. Without the real library
// every call fails, and the step reports its own failure message.
using System;

namespace Fluke.Calibration
{
    public static class MetCalMobile
    {
        public static void McCheckOut(string localUri, string sharedFilesUnc, string checkOutDirectory)
        {
            throw new InvalidOperationException("The calibration software's mobile library is not installed on this machine.");
        }

        public static void McCheckIn()
        {
            throw new InvalidOperationException("The calibration software's mobile library is not installed on this machine.");
        }
    }
}
