/*
 * Checks what the configuration tool's Program prepares before MainForm runs: strings from
 * CultureManager, which Program.Translate prefixes with their id; the language's round trip
 * through SettingsHelper and Settings.Default; the config summary; and MainForm's title and icon.
 * Tests that change shared static state restore it in finally blocks, so later tests in the
 * ConfigTool collection see the defaults.
 */
using System.Globalization;
using Norravo.DRANENEX.ServiceConfigTool;
using Norravo.DRANENEX.ServiceConfigTool.Helpers;
using Norravo.DRANENEX.ServiceConfigTool.Properties;
using Norravo.DRANENEX.ServiceConfigTool.UI.Forms;
using Xunit;

namespace Norravo.DRANENEX.Tests.ConfigTool
{
    /// <summary>
    /// The steps Program.Main takes before the main window runs.
    /// </summary>
    [Collection("ConfigTool")]
    public class StartTests
    {
        [Fact]
        public void StringsComeFromTheEmbeddedResourceAndTranslateModeShowsTheId()
        {
            Assert.Equal("Management Service Configuration", CultureManager.Strings[TRS.CFGT_FormTitle]);
            Program.Translate = true;
            try
            {
                Assert.Equal("[2] Management Service Configuration", CultureManager.Strings[TRS.CFGT_FormTitle]);
            }
            finally
            {
                Program.Translate = false;
            }
        }

        [Fact]
        public void SavedLanguageIsLoadedAgain()
        {
            var before = CultureManager.Culture;
            try
            {
                CultureManager.Culture = CultureInfo.GetCultureInfo("de-DE");
                SettingsHelper.SaveSettings();
                // Overwriting Language in memory before loading proves that LoadSettings reads
                // back the saved value rather than keeping what Settings.Default already held.
                Settings.Default.Language = "en-US";
                SettingsHelper.LoadSettings();
                Assert.Equal("de-DE", Settings.Default.Language);
            }
            finally
            {
                CultureManager.Culture = before;
                // Saving again after restoring the culture keeps the stored language from leaking
                // into later runs.
                SettingsHelper.SaveSettings();
            }
        }

        [Fact]
        public void ConfigSummaryIsWrittenWhereTheWindowsCallsAreMissing()
        {
            string summary = Program.GetConfigSummary();
            Assert.Contains("Operating system:", summary);
            // The label is padded to 32 characters, so the summary is expected in fixed-width
            // columns.
            Assert.Contains("Log path:".PadRight(32) + SettingsHelper.GetLogsLocationPath(), summary);
        }

        [Fact]
        public void MainWindowIsBuiltWithItsStringsAndImages()
        {
            using (var form = new MainForm())
            {
                Assert.Equal(CultureManager.Strings[TRS.CFGT_FormTitle], form.Text);
                Assert.NotNull(form.Icon);
            }
        }
    }
}
