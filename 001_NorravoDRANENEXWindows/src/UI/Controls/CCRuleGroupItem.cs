using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// One cleaner rule group merged from the settings of several machines: the group as the
    /// first machine reported it, the machines that report it and its merged rules.
    /// </summary>
    public class CCRuleGroupItem
    {
        /// <summary>
        /// The id of the rule group.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The group as reported by the first machine that has it (name, icon).
        /// </summary>
        public CCRuleGroup RuleGroup { get; set; }

        /// <summary>
        /// The machines that report this group, by their settings' Guid.
        /// </summary>
        public Dictionary<string, ICCHost> Hosts { get; private set; }

        /// <summary>
        /// The merged rules of this group, by rule id.
        /// </summary>
        public Dictionary<int, CCRuleItem> Items { get; private set; }

        public CCRuleGroupItem()
        {
            Hosts = new Dictionary<string, ICCHost>();
            Items = new Dictionary<int, CCRuleItem>();
        }
    }
}
