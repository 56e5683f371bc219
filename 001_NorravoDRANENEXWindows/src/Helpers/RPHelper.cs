using System;
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// Display names of report groups and predefined reports.
    /// </summary>
    public static class RPHelper
    {
        /// <summary>
        /// The report's name: the console's own text for a product report (key ReportName_ and the
        /// report's guid), else the name the service gave, else defaultName.
        /// </summary>
        public static string FindReportName(RPPredefinedReport report, string defaultName)
        {
            if (report == null)
            {
                return defaultName;
            }
            return FindName("ReportName_", report.Id, report.Name, defaultName);
        }

        /// <summary>
        /// The group's name: the console's own text for a product group (key ReportGroupName_ and
        /// the group's guid), else the name the service gave, else defaultName.
        /// </summary>
        public static string FindReportGroupName(RPReportGroup group, string defaultName)
        {
            if (group == null || group.Settings == null)
            {
                return defaultName;
            }
            return FindName("ReportGroupName_", group.Settings.Guid, group.Settings.Name, defaultName);
        }

        /// <summary>
        /// The key is the prefix and the guid's 32 hex digits in capitals, e.g.
        /// ReportName_9D3B539E11CD413ABCECC41BDB8D4CB8.
        /// </summary>
        private static string FindName(string prefix, string guid, string name, string defaultName)
        {
            TRS key;
            if (!string.IsNullOrEmpty(guid) && Enum.TryParse(prefix + guid.Replace("-", string.Empty).Trim('{', '}').ToUpperInvariant(), out key))
            {
                string text = CultureManager.Strings[key];
                if (!string.IsNullOrEmpty(text))
                {
                    return text;
                }
            }
            return string.IsNullOrEmpty(name) ? defaultName : name;
        }
    }
}
