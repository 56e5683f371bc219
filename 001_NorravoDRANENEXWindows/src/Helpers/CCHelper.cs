using System;

namespace Norravo.DRANENEX.Windows.Helpers
{
    /// <summary>
    /// Display names for the cleaner.
    /// </summary>
    public static class CCHelper
    {
        /// <summary>
        /// The rule's name: the console's own text for the rule id (key CCRule_ and the id, e.g.
        /// CCRule_1001), else defaultName.
        /// </summary>
        public static string FindRuleName(int ruleId, string defaultName)
        {
            TRS key;
            if (Enum.TryParse("CCRule_" + ruleId.ToString(), out key))
            {
                string text = CultureManager.Strings[key];
                if (!string.IsNullOrEmpty(text))
                {
                    return text;
                }
            }
            return defaultName;
        }
    }
}
