/*
 * Holds one registry result item copied from its protocol message: id, rule id, selection flag,
 * problem text, data and key path.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    #region CCRegistryRuleResult
    public class CCRegistryRuleResult
    {
        #region Properties
        public long Id { get; set; }
        public int RuleId { get; set; }
        public bool Selected { get; set; }
        public string Issue { get; set; }
        public string Data { get; set; }
        public string Path { get; set; }
        #endregion

        public CCRegistryRuleResult() { }
        /// <summary>
        /// Throws ArgumentNullException on a null item. Selected is copied only when the message
        /// marks it as specified; otherwise it stays false.
        /// </summary>
        public CCRegistryRuleResult(ProtoZalreTraResultsTypeRegistryResultsItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            Id = item.id;
            RuleId = item.ruleId;
            if (item.selectedSpecified)
                Selected = item.selected;
            Issue = item.problem;
            Data = item.data;
            Path = item.key;
        }
    }
    #endregion Class CCRegistryRuleResult
}
