using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities;
using Norravo.DRANENEX.Shared.Interfaces;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    /// <summary>
    /// One cleaner rule merged from the settings of several machines: the rule as the first machine
    /// reported it, the machines that report it and each machine's selection of it.
    /// </summary>
    public class CCRuleItem
    {
        /// <summary>
        /// The id of the rule.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The rule as reported by the first machine that has it (name, default, warning).
        /// </summary>
        public CCRule Rule { get; set; }

        /// <summary>
        /// The machines that report this rule, by their settings' Guid.
        /// </summary>
        public Dictionary<string, ICCHost> Hosts { get; private set; }

        /// <summary>
        /// Whether each machine has this rule selected.
        /// </summary>
        public Dictionary<ICCHost, bool> SelectionMap { get; private set; }

        /// <summary>
        /// The merged selection shown in the rule tree.
        /// </summary>
        public bool IsSelected { get; set; }

        public CCRuleItem()
        {
            Hosts = new Dictionary<string, ICCHost>();
            SelectionMap = new Dictionary<ICCHost, bool>();
        }
    }
}
