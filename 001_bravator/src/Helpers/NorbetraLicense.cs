using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Web;
using System.Xml.Serialization;
using bravator.Models;

namespace bravator.Helpers
{
    /// <summary>
    /// The licence of one module: the signed content issued for this installation (stored in the
    /// Licenses table, or a trial made in memory by Licensing), and the seats reserved on it while
    /// the application runs.
    /// </summary>
    public class NorbetraLicense : IComparable<NorbetraLicense>
    {
        /// <summary>
        /// Public half of the licence issuer's signing key. The private half is not part of this
        /// application, so no licence made here (trials included) passes ValidateAuthenticity.
        /// </summary>
        private const string ISSUER_PUBLIC_KEY = "<RSAKeyValue><Modulus>9MtIXwi66eJ9xEPv0rfnxsGDIWCL4R344AgHeiMmtpxV2qPJkl5I7rcgN10GUZW5EUkY+TAw1Mz9k0KuquAxnQXJ7q/QI1v2sshsWYS2MH0BujC0nDmqFdqd2EFZL3ioneZkYlsTxfslaNwghxfxVo+MAzvkOXKvefarPsldAviZobLiziJiGjwgcssb0ye3XUJkp2sRITmxFaTe0dPmXKm0ozNFWvJZp/vS9sZlbQhQRN/+URYD34toTrlibn9Ehb55EoZHwXLvhqoaW4oEkObdsTse/nkFJGQhFU2mGoRsXXMmaGQQ7Ss/0yuU0AW/2VgWFkaNovt9ivQ+nyJuhQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        private const int TRIAL_DAYS = 30;
        private const int TRIAL_MAX_USERS = 5;

        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(NorbetraLicense));

        /// <summary>
        /// Seats held, by access token. Not part of the licence content.
        /// </summary>
        private readonly Dictionary<string, UsageInfo> reservations = new Dictionary<string, UsageInfo>();

        /// <summary>
        /// One reserved seat. Times are UTC; the offsets are those the browser reported at sign-in.
        /// </summary>
        public class UsageInfo
        {
            public string AccessToken { get; set; }
            public decimal UserUID { get; set; }
            public ModuleType LicenseType { get; set; }
            public DateTime SignIn { get; set; }
            public DateTime LastAccess { get; set; }
            public int UtcOffsetMinutes { get; set; }
            public int UtcBaseOffsetMins { get; set; }
            public int UtcDSTOffsetMins { get; set; }
        }

        public ModuleType Module { get; set; }

        /// <summary>
        /// Number of seats; -1 means unlimited.
        /// </summary>
        public int MaxUsers { get; set; }

        /// <summary>
        /// Last day of use; DateTime.MinValue means the licence does not expire.
        /// </summary>
        public DateTime Expiration { get; set; }

        /// <summary>
        /// The day the licence was issued (a trial: the day it started).
        /// </summary>
        public DateTime LicenseAdded { get; set; }

        public string METTEAMVersion { get; set; }
        public string InstanceKey { get; set; }
        public string SerialNumber { get; set; }
        public string UserData { get; set; }

        /// <summary>
        /// The issuer's signature over the serialized licence without this element.
        /// </summary>
        public byte[] Signature { get; set; }

        /// <summary>
        /// When the licence was stored in this database (MinValue when read from text).
        /// </summary>
        [XmlIgnore]
        public DateTime DatabaseAddedDate { get; set; }

        /// <summary>
        /// Past its expiration day, or the clock stands more than a day before the day the licence
        /// was added (clock rolled back). A licence without expiration never expires.
        /// </summary>
        public bool IsExpired
        {
            get
            {
                return Expiration != DateTime.MinValue && (Expiration < DateTime.Today ||
                    LicenseAdded.Date > DateTime.UtcNow.AddDays(1) ||
                    (LicenseAdded.Equals(DateTime.MinValue) && DatabaseAddedDate.Date > DateTime.UtcNow.AddDays(1)));
            }
        }

        public static NorbetraLicense Deserialize(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                return (NorbetraLicense)serializer.Deserialize(stream);
            }
        }

        private byte[] Serialize()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, this);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// True only when Signature is the issuer's RSA (SHA-256) signature of this licence's
        /// content; any change to the content after signing fails.
        /// </summary>
        public bool ValidateAuthenticity()
        {
            byte[] signature = Signature;
            if (signature == null)
            {
                return false;
            }
            Signature = null;
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.PersistKeyInCsp = false;
                    rsa.FromXmlString(ISSUER_PUBLIC_KEY);
                    return rsa.VerifyData(Serialize(), "SHA256", signature);
                }
            }
            catch (CryptographicException)
            {
                return false;
            }
            finally
            {
                Signature = signature;
            }
        }

        /// <summary>
        /// A trial licence of TRIAL_DAYS days, made in memory and never signed. It starts today when
        /// useTodayStartDay is set, else on startDay, else on the day the database was set up (its
        /// server record was added).
        /// </summary>
        public static NorbetraLicense GenerateTrialLicense(ModuleType module, bool useTodayStartDay = false, DateTime? startDay = null, int maxUsers = TRIAL_MAX_USERS)
        {
            DateTime start = useTodayStartDay ? DateTime.Today : (startDay ?? Server.Retrieve().tAddTime).Date;
            return new NorbetraLicense
            {
                Module = module,
                MaxUsers = maxUsers,
                LicenseAdded = start,
                Expiration = start.AddDays(TRIAL_DAYS),
                METTEAMVersion = Assembly.GetAssembly(typeof(MvcApplication)).GetName().Version.ToString()
            };
        }

        /// <summary>
        /// The licence Licensing holds for the module, or null.
        /// </summary>
        public static NorbetraLicense Load(ModuleType module)
        {
            NorbetraLicense license;
            return Licensing.licensedModules.TryGetValue(module, out license) ? license : null;
        }

        /// <summary>
        /// Names the modules licensed here in the "Mobile Licenses" system default of a mobile
        /// instance's database, whose Licensing then generates that instance's licences for them.
        /// The record has to exist there; returns false when it does not.
        /// </summary>
        public static bool GenerateMobileLicenseSetting(string connectionString)
        {
            string modules = string.Join(",", Licensing.licensedModules.Where(m => !m.Value.IsExpired).Select(m => m.Key.ToString().ToUpper()));
            return SqlHelper.ExecuteNonQuery(connectionString, "UPDATE [dbo].[SystemDefaults] SET cValue = @value WHERE cProperty = @property",
                new SqlParameter("@value", modules), new SqlParameter("@property", "Mobile Licenses")) > 0;
        }

        /// <summary>
        /// Stores the licence as this database's licence of its module, replacing the one stored.
        /// </summary>
        public void Save()
        {
            string module = Module.ToString();
            License stored = License.GetList(l => l.cApplication == Licensing.InstanceKey && l.cModule == module).FirstOrDefault()
                ?? new License { cApplication = Licensing.InstanceKey, cModule = module };
            stored.iLicenseData = new Binary(Serialize());
            if (stored.nLicenseUID == -1)
                stored.Insert();
            else
                stored.Update();
        }

        /// <summary>
        /// Orders by module, so data licences (METTeam, Express) come before the modules that need
        /// them.
        /// </summary>
        public int CompareTo(NorbetraLicense other)
        {
            return Module.CompareTo(other.Module);
        }

        #region Seats

        private UsageInfo find(string Key)
        {
            UsageInfo usage;
            return Key != null && reservations.TryGetValue(Key, out usage) ? usage : null;
        }

        /// <summary>
        /// A copy of the seats held, so callers may release while enumerating.
        /// </summary>
        public List<UsageInfo> GetLoggedInUsers()
        {
            lock (reservations)
            {
                return reservations.Values.ToList();
            }
        }

        /// <summary>
        /// Free seats; -1 for an unlimited licence.
        /// </summary>
        public int GetAvailableLicenseCount()
        {
            if (MaxUsers == -1)
            {
                return -1;
            }
            lock (reservations)
            {
                return Math.Max(0, MaxUsers - reservations.Count);
            }
        }

        public UsageInfo GetLicenseUsageData(string Key)
        {
            lock (reservations)
            {
                return find(Key);
            }
        }

        public bool IsLicenseReserved(string Key)
        {
            lock (reservations)
            {
                return find(Key) != null;
            }
        }

        public bool IsLicenseReserved(decimal UserUID)
        {
            lock (reservations)
            {
                return reservations.Values.Any(u => u.UserUID == UserUID);
            }
        }

        /// <summary>
        /// Takes a seat under the access token, with the time zone offsets the sign-in stored in the
        /// session.
        /// </summary>
        public void ReserveLicense(string Key, decimal UserUID)
        {
            HttpContext context = HttpContext.Current;
            Func<string, int> offset = name =>
            {
                int minutes;
                return context != null && context.Session != null && int.TryParse(context.Session[name] as string, out minutes) ? minutes : 0;
            };
            DateTime now = DateTime.UtcNow;
            UsageInfo usage = new UsageInfo
            {
                AccessToken = Key,
                UserUID = UserUID,
                LicenseType = Module,
                SignIn = now,
                LastAccess = now,
                UtcOffsetMinutes = offset("timezoneoffset"),
                UtcBaseOffsetMins = offset("timezoneoffsetbase"),
                UtcDSTOffsetMins = offset("timezoneoffsetdst")
            };
            lock (reservations)
            {
                reservations[Key] = usage;
            }
        }

        /// <summary>
        /// Frees the seat; returns the UID of the user who held it, or null when none was held.
        /// </summary>
        public decimal? ReleaseLicense(string Key)
        {
            lock (reservations)
            {
                UsageInfo usage = find(Key);
                if (usage == null)
                {
                    return null;
                }
                reservations.Remove(Key);
                return usage.UserUID;
            }
        }

        public void UpdateAccessTime(string Key)
        {
            lock (reservations)
            {
                UsageInfo usage = find(Key);
                if (usage != null)
                {
                    usage.LastAccess = DateTime.UtcNow;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// What a licence request tells the licence vendor about this installation.
    /// </summary>
    public class LicenseRequestInfo
    {
        private const string REQUEST_START_TAG = "--- Begin License Request ---";
        private const string REQUEST_END_TAG = "--- End License Request ---";

        public string InstanceKey { get; set; }
        public string Module { get; set; }
        public string AppVersion { get; set; }
        public string PublicKey { get; set; }
        public string SerialNumber { get; set; }
        public string ProductCodes { get; set; }
        public string UserData { get; set; }

        /// <summary>
        /// The request as text: base64 lines of its XML between begin and end tags, the way licence
        /// data comes back.
        /// </summary>
        public string Serialize()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new XmlSerializer(typeof(LicenseRequestInfo)).Serialize(stream, this);
                return REQUEST_START_TAG + "\r\n" + Convert.ToBase64String(stream.ToArray(), Base64FormattingOptions.InsertLineBreaks) + "\r\n" + REQUEST_END_TAG;
            }
        }
    }
}
