/*
 * Event data pairing a CCRuleGroup with an Analyze or Clean request; the constructor sets both
 * values, and the private setters keep them fixed afterward.
 */
using System;
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Windows.UI.Controls
{
    public class RuleGroupEventArgs : EventArgs
    {
        public enum ActionType
        {
            Analyze,
            Clean
        }
        
        public ActionType Action { get; private set; }
        public CCRuleGroup RuleGroup { get; private set; }
         
        /// <summary>
        /// The rule group is stored as passed, so a null argument gives a null RuleGroup.
        /// </summary>
        public RuleGroupEventArgs(CCRuleGroup ruleGroup, ActionType action)
        {
            RuleGroup = ruleGroup;
            Action = action;
        }
    }
}
