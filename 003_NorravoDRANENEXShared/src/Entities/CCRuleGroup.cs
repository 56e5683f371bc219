/*
 * Wraps a rule group message as an object with an id, a name, an icon id and converted rules, and
 * compares groups by value. The list comparison pairs groups by Id regardless of order and defers
 * to the single-group comparison. That comparison in turn hands the rule lists to
 * CCRule.AreTheSame.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class CCRuleGroup
    {
        #region Properties
        public int Id { get; set; }
        public string Name { get; set; }
        public int IconId { get; set; }
        public List<CCRule> Rules { get; set; }
        #endregion

        public CCRuleGroup() { }
        /// <summary>
        /// Throws on a null group. Rules stays null when the message has no rules array and becomes
        /// an empty list for an empty array.
        /// </summary>
        public CCRuleGroup(ProtoZalreTraRuleGroupType group)
        {
            if (group == null)
                throw new ArgumentNullException("group");

            Id = group.id;
            IconId = group.iconId;
            Name = group.name;
            if (group.rules != null)
            {
                Rules = new List<CCRule>();
                for (int i = 0; i < group.rules.Length; i++)
                    Rules.Add(new CCRule(group.rules[i]));
            }
        }

        #region Static Methods
        /// <summary>
        /// Works on a copy of o1, so neither input is modified. Each group in o2 removes the first
        /// remaining group in the copy with the same Id, or a null for a null. If that first
        /// candidate differs in any field, the lists are unequal. Example: [A(1), B(2)] against
        /// [B(2), A(1)] is true; [A(1)] against [A(2)] fails at the Id lookup.
        /// </summary>
        public static bool AreTheSame(List<CCRuleGroup> o1, List<CCRuleGroup> o2)
        {
            if (o1 == o2 || (o1 == null && o2 == null))
                return true;
            if (o1 == null || o2 == null)
                return false;

            if (o1.Count != o2.Count) return false;
            var copy = new List<CCRuleGroup>(o1);
            foreach (var o2Item in o2)
            {
                if (o2Item == null)
                {
                    var index = copy.FindIndex(u => u == null);
                    if (index >= 0)
                        copy.RemoveAt(index);
                    else
                        return false;
                    continue;
                }
                var copyIndex = copy.FindIndex(u => u != null && u.Id == o2Item.Id);
                if (copyIndex >= 0)
                {
                    if (AreTheSame(o2Item, copy[copyIndex]))
                        copy.RemoveAt(copyIndex);
                    else
                        return false;
                }
                else return false;
            }
            return copy.Count == 0;
        }
        public static bool AreTheSame(CCRuleGroup o1, CCRuleGroup o2)
        {
            if (o1 == o2 || (o1 == null && o2 == null))
                return true;
            if (o1 == null || o2 == null)
                return false;

            // Name uses ordinal, case-sensitive string equality; rule lists are compared only
            // after the scalar fields match.
            if (o1.Id != o2.Id ||
                 o1.Name != o2.Name ||
                 o1.IconId != o2.IconId) return false;
            return CCRule.AreTheSame(o1.Rules, o2.Rules);
        }

        #endregion
    }
}
