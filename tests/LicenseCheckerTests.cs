/*
 * Checks LicenseChecker against keys built here: a product key from five fields, and licence keys
 * that License encrypts and hex-encodes from six fields joined by '#', the last an expiry date a
 * number of days from today. The tests read the fields back, then check which mismatches make a
 * licence invalid, when it stops being active, where the seven-day trial ends and how keys that
 * decode to nothing fail.
 */
using System;
using RaldaTec;
using Xunit;

namespace Tests
{
    public class LicenseCheckerTests
    {
        private readonly LicenseChecker checker = new LicenseChecker();
        /// <summary>
        /// The product key every test compares against; licences made with License's defaults match
        /// all five of its fields.
        /// </summary>
        private readonly string productkey = new LicenseChecker().GenerateProductKey("TestApp", "2.1.0", "Acme", "alice", "box1");

        // a licence key as the vendor issues it, for a made-up application and machine; kept nowhere
        internal static string License(string application = "TestApp", string version = "2.1.0", string company = "Acme", string username = "alice", string machine = "box1", int days = 30)
        {
            // With days 30 the expiry is today plus 30, written dd-MM-yyyy; a negative days gives
            // a date already past.
            string info = string.Join("#", application, version, company, username, machine, DateTime.Today.AddDays(days).ToString("dd-MM-yyyy"));
            return LicenseEncryption.ConvertStringToHex(LicenseEncryption.EncryptKey(info, "KEY2HERE"));
        }

        [Fact]
        public void ProductKeyReadsBackItsFiveFields()
        {
            ProductInfo info = checker.ExtractProductKey(productkey);
            Assert.Equal(new[] { "TestApp", "2.1.0", "Acme", "alice", "box1" },
                new[] { info.Application, info.Version, info.Company, info.Username, info.Machine });
        }

        [Fact]
        public void LicenseKeyReadsBackItsSixFields()
        {
            LicenseInfo info = checker.ExtractLicenseKey(License(version: "2.0.0", days: 400));
            Assert.Equal(new[] { "TestApp", "2.0.0", "Acme", "alice", "box1" },
                new[] { info.Application, info.Version, info.Company, info.Username, info.Machine });
            Assert.Equal(DateTime.Today.AddDays(400), info.ExpiryDate);
        }

        [Fact]
        public void LicenseIsValidOnlyForTheSameProductAndMajorVersion()
        {
            Assert.True(checker.IsLicenseValid(productkey, License()));
            // Here 2.7.3 passes against the product key's 2.1.0 while 3.1.0 fails, so only the
            // first version number has to agree.
            Assert.True(checker.IsLicenseValid(productkey, License(version: "2.7.3")));
            Assert.False(checker.IsLicenseValid(productkey, License(application: "OtherApp")));
            Assert.False(checker.IsLicenseValid(productkey, License(version: "3.1.0")));
            Assert.False(checker.IsLicenseValid(productkey, License(company: "Other")));
            Assert.False(checker.IsLicenseValid(productkey, License(username: "bob")));
            Assert.False(checker.IsLicenseValid(productkey, License(machine: "box2")));
        }

        [Fact]
        public void LicenseIsActiveUntilItsExpiryDate()
        {
            Assert.True(checker.IsLicenseActive(License(days: 1)));
            // A licence that expired yesterday is inactive, and an empty string is no licence at
            // all.
            Assert.False(checker.IsLicenseActive(License(days: -1)));
            Assert.False(checker.IsLicenseActive(""));
        }

        [Fact]
        public void TrialLastsSevenDaysFromInstall()
        {
            // Installed seven days ago is still inside the trial; eight days is past it.
            Assert.True(checker.IsTrialRemain(DateTime.Today.AddDays(-7)));
            Assert.False(checker.IsTrialRemain(DateTime.Today.AddDays(-8)));
        }

        [Fact]
        public void KeysThatAreNotKeysGiveEmptyFieldsAndFalse()
        {
            // Plain text and the hex of unencrypted text both fail to decode into fields, so
            // Version comes back null or empty.
            foreach (string key in new[] { "not a key", LicenseEncryption.ConvertStringToHex("hello") })
            {
                Assert.True(string.IsNullOrEmpty(checker.ExtractProductKey(key).Version));
                Assert.True(string.IsNullOrEmpty(checker.ExtractLicenseKey(key).Version));
                Assert.False(checker.IsLicenseValid(key, key));
                Assert.False(checker.IsLicenseActive(key));
            }
        }
    }
}
