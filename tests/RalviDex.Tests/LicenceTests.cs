using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace RalviDex.Tests
{
    public class LicenceTests
    {
        // A fresh install runs its trial; the days count from the first run and stop at zero.
        [Fact]
        public void TrialRunsFromTheFirstRunDate()
        {
            var now = new DateTime(2026, 12, 13, 10, 0, 0);
            var licence = new AppLicense("RalviDex", now, 30, LicenseOptions.FreeAfterTrial);
            Assert.Equal(30, licence.TrialDaysLeft());
            Assert.False(licence.IsTrialExpired());
            Assert.False(licence.IsFreeware());

            licence.SetFirstRunDate(now.AddDays(-31));
            Assert.True(licence.IsTrialExpired());
            Assert.True(licence.IsFreeware());
        }

        // Setting the clock back does not give trial days back: the last run date stands for today.
        [Fact]
        public void ClockSetBackDoesNotExtendTheTrial()
        {
            var now = new DateTime(2026, 12, 13);
            var licence = new AppLicense("RalviDex", now, 30, LicenseOptions.None);
            licence.SetFirstRunDate(now.AddDays(-20));
            licence.SetLastRunDate(now.AddDays(5));
            Assert.Equal(now.AddDays(5), licence.Today());
            Assert.Equal(5, licence.TrialDaysLeft());
        }

        // Only a key signed with the maker's key counts; one signed with any other key is refused
        // and leaves the licence unregistered.
        [Fact]
        public void KeySignedByAnotherKeyIsRefused()
        {
            string text = "Someone\nPerpetual\nProfessional\n20991231";
            byte[] signature;
            using (var rsa = new RSACryptoServiceProvider(1024))
            {
                signature = rsa.SignData(Encoding.UTF8.GetBytes(text), "SHA1");
            }
            string key = Convert.ToBase64String(Encoding.UTF8.GetBytes(text + "\n" + Convert.ToBase64String(signature)));
            LicenseKey parsed = new RsaLicenseChecker().Parse(key);
            Assert.False(parsed.IsValid());

            var licence = new AppLicense("RalviDex", DateTime.Now, 30, LicenseOptions.None);
            licence.SetKey(parsed);
            Assert.False(licence.IsRegistered());
            Assert.False(new RsaLicenseChecker().Parse("not a key").IsValid());
        }
    }
}
