using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoZalreTraRuleGroupType {
        
        private int idField;
        
        private int iconIdField;
        
        private string nameField;
        
        private ProtoZalreTraRuleType[] rulesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int iconId {
            get {
                return this.iconIdField;
            }
            set {
                this.iconIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("rule", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoZalreTraRuleType[] rules {
            get {
                return this.rulesField;
            }
            set {
                this.rulesField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraRuleGroupType"/> class.
        /// </summary>
        public ProtoZalreTraRuleGroupType() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraRuleGroupType"/> class.
        /// </summary>
        /// <param name="group">Rule group.</param>
        public ProtoZalreTraRuleGroupType(CCRuleGroup group) {
            if (group == null)
                throw new ArgumentNullException("group");

            this.id = group.Id;
            this.iconId = group.IconId;
            this.name = group.Name;
            if (group.Rules != null) {
                this.rules = new ProtoZalreTraRuleType[group.Rules.Count];
                for (Int32 i = 0; i < group.Rules.Count; i++)
                    this.rules[i] = new ProtoZalreTraRuleType(group.Rules[i]);
            }
        }
    }
}
