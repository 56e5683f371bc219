using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraSettingsTypeWinRules {
        
        private ProtoRulesModeType modeField;
        
        private ProtoZalreTraRuleGroupType[] groupField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRulesModeType mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("group", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraRuleGroupType[] group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeWinRules"/> class.
        /// </summary>
        public ProtoZalreTraSettingsTypeWinRules() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeWinRules"/> class.
        /// </summary>
        /// <param name="rules">Rule set.</param>
        public ProtoZalreTraSettingsTypeWinRules(CCRules rules) {
            if (rules == null)
                throw new ArgumentNullException("rules");

            switch (rules.Mode) {
            case RulesMode.Default:
                this.mode = ProtoRulesModeType.Default;
                break;
            case RulesMode.Custom:
                this.mode = ProtoRulesModeType.Custom;
                break;
            }
            if (rules.Groups != null) {
                this.group = new ProtoZalreTraRuleGroupType[rules.Groups.Count];
                for (Int32 i = 0; i < rules.Groups.Count; i++)
                    this.group[i] = new ProtoZalreTraRuleGroupType(rules.Groups[i]);
            }
        }
    }
}
