/*
 * Returns the all-users desktop folder with a trailing backslash, so a file name can be appended
 * directly. If the folder is unavailable, it logs and returns null.
 */
using System;

namespace MetTeam_Mobile
{
    class Helper
    {
        public static string GetDesktopPath()
        {
            string value = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
            if (String.IsNullOrEmpty(value))
            {
                SimpleLogger.Log("Desktop location cannot be found. Skipping creation of icon.");
                return null;
            }
            if (!value.EndsWith("\\"))
            {
                value += "\\";
            }
            return value;
        }

    }
}
