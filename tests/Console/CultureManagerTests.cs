/*
 * Checks a resource key's English text, and that translate mode prefixes that text with the key's
 * number in brackets.
 */
using Norravo.DRANENEX.Windows.Helpers;
using Xunit;

namespace Norravo.DRANENEX.Tests.Console
{
    /// <summary>
    /// The console's strings come from its embedded lang resources through CultureManager.
    /// </summary>
    public class CultureManagerTests
    {
        [Fact]
        public void StringsComeFromTheEmbeddedResourceAndTranslateModeShowsTheKey()
        {
            Assert.Equal("License expired", CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired]);
            CultureManager.Translate = true;
            try
            {
                Assert.Equal(string.Format("[{0}] License expired", (int)TRS.ACHELPER_LicenseKeyExpired), CultureManager.Strings[TRS.ACHELPER_LicenseKeyExpired]);
            }
            finally
            {
                // Translate is static, so it is reset even when the assertion fails; this keeps
                // later tests on plain strings.
                CultureManager.Translate = false;
            }
        }
    }
}
