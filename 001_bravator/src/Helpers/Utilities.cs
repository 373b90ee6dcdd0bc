/*
 * Reads settings from INI files through the Win32 GetPrivateProfileString call, retrying with a
 * doubled buffer until the answer fits. It also wraps an application user as an IPrincipal, so
 * role checks go to the user's group membership, and carries the user's culture and application
 * state.
 */
using System;
using System.Text;
using System.Web;
using System.Security.Principal;
using System.Runtime.InteropServices;
using bravator.Models;
using System.Globalization;

namespace bravator.Helpers
{
    public class IniFileName
    {
        /// <summary>
        /// Path of the INI file used by every lookup; it is read at call time, so changing it
        /// redirects later calls.
        /// </summary>
        public string path;

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(String Section, String Key, String Value, StringBuilder Result, int Size, String FileName);

        /// <summary>
        /// Byte-array overload called with Section 0, which passes a null section so the call lists
        /// every section name.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(int Section, String Key, String Value, [MarshalAs(UnmanagedType.LPArray)] byte[] Result, int Size, String FileName);

        public IniFileName(string INIPath)
        {
            path = INIPath;
        }

        //--------------------------------------------------------------------------------
        // Method: GetSectionNames
        // Description:   GetSectionNames returns all of the sections passed back as a list of strings
        //--------------------------------------------------------------------------------
        public string[] GetSectionNames()
        {
            int buffsize = 500;
            int dataLen;

            while (true)
            {
                byte[] buffer = new byte[buffsize];
                // The result is a run of names, each ended by a null char, with one more null at
                // the end; when the buffer is too small the call returns buffsize minus 2.
                dataLen = GetPrivateProfileString(0, "", "", buffer, buffsize, path);
                // is this the last chunk? 
                if (dataLen < buffsize - 2)
                {
                    // Drops the last separator so Split leaves no trailing empty entry: for
                    // "a\0b\0" dataLen is 4, three chars are kept and the result is {"a","b"};
                    // with no sections it holds one empty string.
                    String data = Encoding.ASCII.GetString(buffer, 0, dataLen - (dataLen > 0 ? 1 : 0));
                    return data.Split((char)0); // /0 split char 
                }
                else
                {
                    // Increment the buffer size
                    buffsize = buffsize * 2;
                }
            }
        }//-------------------------------------- GetSecions --------

        //--------------------------------------------------------------------------------
        // Method: GetEntryValue
        // Description:   GetEntryValue returns the value of an entry in the given section
        //--------------------------------------------------------------------------------
        public string GetEntryValue(string section, string entry)
        {
            int buffsize = 250;

            while (true)
            {

                StringBuilder result = new StringBuilder(buffsize);
                // A missing section or entry gives the empty default; a value that is too long is
                // cut and the call returns buffsize minus 1 (249 for 250), so the loop retries
                // with 500.
                int len = GetPrivateProfileString(section, entry, "", result, buffsize, path);

                if (len < buffsize - 1) // result returned so return it 
                {
                    return result.ToString();
                }
                // Increment the buffer size
                buffsize = buffsize * 2;
            }
        }//-------------------------------------- GetEntryValue --------
    }


   
    public class PrincipalWrapper : IPrincipal
    {
        private NorbetraUser currentuser = NorbetraUser.NullUser;
        private HttpApplicationState application;
        private CultureInfo userLocale;

        /// <summary>
        /// The given user replaces the NullUser default; locale and app stay null unless passed.
        /// </summary>
        public PrincipalWrapper(NorbetraUser user, CultureInfo locale = null , HttpApplicationState app = null )
        {

            currentuser = user;
            application = app;
            userLocale = locale;
            
        }

        public IIdentity Identity
        {
            get { return null; }
        }       

        /// <summary>
        /// A role counts as held only when the current user belongs to the group of that name.
        /// </summary>
        public bool IsInRole(string role)
        {
            return currentuser.IsMemberOfGroup(role);
        }

        public NorbetraUser CurrentUser
        {
            get
            {
                return currentuser;
            }
            set { currentuser = value; }
        }


        public CultureInfo UserLocale
        {
            get
            {
                return userLocale;
            }
            set { userLocale = value; }
        }

       

        public HttpApplicationState ApplicationState
        {
            get { return application; }
            set { application = value; }
        }
    }




}
