/*
 * Checks how LicenseInfo parses dot-separated features strings, with each test changing one field
 * and asserting the resulting permission and expiry flags.
 */
using System;
using Norravo.DRANENEX.Shared.Entities;
using Xunit;

namespace Norravo.DRANENEX.Tests.Shared
{
    /// <summary>
    /// The licence features text the service sends, which the console's licence checks read.
    /// </summary>
    public class LicenseInfoTests
    {
        /// <summary>
        /// Fixes the company name so that the tests differ only in the features text.
        /// </summary>
        private static LicenseInfo Read(string features)
        {
            return new LicenseInfo(new ProtoLicenseType { company = "Company", features = features });
        }

        [Fact]
        public void LicenceThatAllowsNothingAllowsNothing()
        {
            // Mostly zero fields still yield an active licence, but no module is allowed.
            LicenseInfo license = Read("0.0.0.0.0.0.0.1.0.0.00");

            Assert.True(license.LicenseActive);
            Assert.False(license.CanClean);
            Assert.False(license.CanDefrag);
            Assert.False(license.CleanExpired);
            Assert.False(license.DefragExpired);
            Assert.Equal("Company", license.Company);
        }

        [Fact]
        public void LicenceWithCleaningAndDefragEnabledAllowsBoth()
        {
            // The second field, 25, becomes MaxClients, and the final 11 enables both modules.
            LicenseInfo license = Read("0.25.0.3.0.3.0.1.0.0.11");

            Assert.Equal(25, license.MaxClients);
            Assert.True(license.CanClean);
            Assert.True(license.CanDefrag);
        }

        [Fact]
        public void ModuleThatIsLicensedButNotEnabledIsRefused()
        {
            // Only the last field differs from the previous test, and only defrag is refused.
            LicenseInfo license = Read("0.25.0.3.0.3.0.1.0.0.10");

            Assert.True(license.CanClean);
            Assert.False(license.CanDefrag);
        }

        [Fact]
        public void ExpiredDatesEndTheLicenceAndTheCleaning()
        {
            // A date in the first field ends the whole licence, and cleaning with it.
            LicenseInfo expiredLicence = Read("1010120.25.0.3.0.3.0.1.0.0.11");
            Assert.Equal(new DateTime(2020, 1, 1), expiredLicence.LicenseExpiryDate);
            Assert.False(expiredLicence.LicenseActive);
            Assert.False(expiredLicence.CanClean);

            // The same date in the fifth field expires only cleaning, and defrag stays allowed.
            LicenseInfo expiredCleaning = Read("0.25.0.3.1010120.3.0.1.0.0.11");
            Assert.True(expiredCleaning.LicenseActive);
            Assert.False(expiredCleaning.CanClean);
            Assert.True(expiredCleaning.CleanExpired);
            Assert.True(expiredCleaning.CanDefrag);
        }
    }
}
