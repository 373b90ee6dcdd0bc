/*
 * Reaches into Licensing's static per-module licence table through reflection: the private
 * licensedModules dictionary is read and overwritten, and the private DeserializeLicense and
 * refreshLicenses methods are invoked directly. One test pushes forged licences through the import
 * text format to check the signature check, one saves a forged licence and reloads the table to
 * see a trial take its place, and one plants trials with shifted start dates to check expiry. All
 * three write into the same static dictionary that CheckLicenseAvailability reads, so they rely on
 * the SqlServer collection running them one after another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;
using bravator.Helpers;
using bravator.Models;
using Xunit;

namespace Tests.Web
{
    // Licensing keeps one licence per module; sign-in (AuthenticationController.LogOn) asks it
    // CheckLicenseAvailability. Reading stored licences needs the SQL Server stand-in; these tests
    // keep to what does not.
    [Collection("SqlServer")]
    public class LicensingTests
    {
        /// <summary>
        /// GetValue on the static field hands back the dictionary object itself, so writing into it
        /// changes what CheckLicenseAvailability sees.
        /// </summary>
        static Dictionary<ModuleType, NorbetraLicense> Modules
        {
            get { return (Dictionary<ModuleType, NorbetraLicense>)typeof(Licensing).GetField("licensedModules", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        // Licence text as LicenseController.Import reads it, through Licensing.DeserializeLicense.
        static NorbetraLicense Import(NorbetraLicense license)
        {
            // Builds the text the import reads: the licence as XML, Base64-encoded with line
            // breaks, between the begin and end marker lines, handed to the parser as a
            // StringReader.
            var xml = new MemoryStream();
            new XmlSerializer(typeof(NorbetraLicense)).Serialize(xml, license);
            string text = "--- Begin License Data ---\r\n" + Convert.ToBase64String(xml.ToArray(), Base64FormattingOptions.InsertLineBreaks) + "\r\n--- End License Data ---";
            return (NorbetraLicense)typeof(Licensing).GetMethod("DeserializeLicense", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new StringReader(text) });
        }

        [Fact]
        public void LicenceWithoutTheIssuersSignatureFailsAuthenticity()
        {
            // MaxUsers of -1 marks this licence as the forged one, so a later check can tell it
            // apart from a generated trial.
            var forged = new NorbetraLicense { Module = ModuleType.METTeam, MaxUsers = -1, METTEAMVersion = "1.0.0.0", Signature = new byte[256] };
            // A fixed seed gives the same random signature bytes on every run.
            new Random(4).NextBytes(forged.Signature);
            NorbetraLicense read = Import(forged);
            // The fields survive the round trip, so the failure below comes from the signature
            // alone.
            Assert.Equal(-1, read.MaxUsers);
            Assert.False(read.ValidateAuthenticity());
            // A missing signature also reports false rather than throwing.
            read.Signature = null;
            Assert.False(read.ValidateAuthenticity());
            // Trials are unsigned, so one cannot be stored and read back as a licence.
            Assert.False(Import(NorbetraLicense.GenerateTrialLicense(ModuleType.METTeam, true)).ValidateAuthenticity());
        }

        [Fact]
        public void StoredLicenceThatFailsItsSignatureIsDroppedAndTheTrialIsGenerated()
        {
            // The save and the reload run with a signed-in administrator as the thread principal,
            // which finally clears so later code on this thread does not inherit it.
            var user = new NorbetraUser(new bravator.Models.User { nUserUID = 1, cUsername = "admin" });
            user.SetActiveFacility(1);
            Thread.CurrentPrincipal = new PrincipalWrapper(user);
            try
            {
                // By its dates this licence is still valid for five years, so the signature is the
                // only thing that can make the reload reject it.
                var forged = new NorbetraLicense { Module = ModuleType.METTeam, MaxUsers = -1, METTEAMVersion = "1.0.0.0", LicenseAdded = DateTime.Today, Expiration = DateTime.Today.AddYears(5), Signature = new byte[256] };
                forged.Save();
                // The error text parameter is passed by reference, and reflection writes the value
                // back into this array; an empty error[0] after the call means the reload reported
                // nothing.
                var error = new object[] { "" };
                typeof(Licensing).GetMethod("refreshLicenses", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, error);
                Assert.Equal("", error[0]);
                // What the table now holds is a generated trial: unsigned, without the forged
                // MaxUsers, and ending within a year.
                NorbetraLicense held = Modules[ModuleType.METTeam];
                Assert.Null(held.Signature);
                Assert.NotEqual(-1, held.MaxUsers);
                Assert.True(held.Expiration < DateTime.Today.AddYears(1));
            }
            finally
            {
                Thread.CurrentPrincipal = null;
            }
        }

        [Fact]
        public void TrialPastItsPeriodIsExpiredAndRefusesSignIn()
        {
            NorbetraLicense current = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeam, true);
            // The trial's length in days; for example, a 30-day trial makes the next licence start
            // 31 days back, so its expiration already fell yesterday.
            int period = (current.Expiration - current.LicenseAdded).Days;
            Assert.True(period > 0);
            // Puts the fresh trial straight into the live table, replacing whatever the module
            // held.
            Modules[ModuleType.METTeam] = current;
            Assert.Equal(CheckLicenseResult.Available, Licensing.CheckLicenseAvailability(ModuleType.METTeam));

            Modules[ModuleType.METTeam] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeam, false, DateTime.Today.AddDays(-period - 1));
            Assert.Equal(CheckLicenseResult.LicenseExpired, Licensing.CheckLicenseAvailability(ModuleType.METTeam));

            // A clock set back before the trial's start does not reopen it.
            Modules[ModuleType.METTeam] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeam, false, DateTime.Today.AddDays(3));
            // A start three days ahead of today still counts as expired, not as available.
            Assert.Equal(CheckLicenseResult.LicenseExpired, Licensing.CheckLicenseAvailability(ModuleType.METTeam));
        }
    }
}
