/*
 * Holds a path together with a MemoryStream over the given bytes; it has no behavior of its own.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MetTeam_Mobile
{
    class WebConfig
    {
        public string fullPath;
        public MemoryStream file;

        public WebConfig(String path, byte[] data)
        {
            file = new MemoryStream(data);
            fullPath = path;
        }

    }//ED CLASS
}//ED NAMESPACE
