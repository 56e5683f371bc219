using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoZalreTraRuleType {
        
        private int idField;
        
        private string nameField;
        
        private bool selectedField;
        
        private bool defaultSelectedField;
        
        private string warningTextField;
        
        private int warningTextIdField;
        
        private bool warningTextIdFieldSpecified;
        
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool selected {
            get {
                return this.selectedField;
            }
            set {
                this.selectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool defaultSelected {
            get {
                return this.defaultSelectedField;
            }
            set {
                this.defaultSelectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string warningText {
            get {
                return this.warningTextField;
            }
            set {
                this.warningTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int warningTextId {
            get {
                return this.warningTextIdField;
            }
            set {
                this.warningTextIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool warningTextIdSpecified {
            get {
                return this.warningTextIdFieldSpecified;
            }
            set {
                this.warningTextIdFieldSpecified = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraRuleType"/> class.
        /// </summary>
        public ProtoZalreTraRuleType() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraRuleType"/> class.
        /// </summary>
        /// <param name="rule">Rule.</param>
        public ProtoZalreTraRuleType(CCRule rule) {
            if (rule == null)
                throw new ArgumentNullException("rule");

            this.id = rule.Id;
            this.name = rule.Name;
            this.selected = rule.Selected;
            this.defaultSelected = rule.DefaultSelected;
            this.warningText = rule.WarningText;
            // The reverse mapping reads an unspecified id as 0, so 0 is not sent.
            if (rule.WarningTextId != 0) {
                this.warningTextId = rule.WarningTextId;
                this.warningTextIdSpecified = true;
            }
        }
    }
}
