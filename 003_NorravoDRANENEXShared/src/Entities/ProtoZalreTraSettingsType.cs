using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoZalreTraSettingsType {
        
        private ProtoZalreTraSettingsTypeSettings settingsField;
        
        private ProtoZalreTraSettingsTypeAppRules appRulesField;
        
        private ProtoZalreTraSettingsTypeWinRules winRulesField;
        
        private ProtoZalreTraSettingsTypeRegistryRules registryRulesField;
        
        private ProtoZalreTraSettingsTypeUsers usersField;
        
        private ProtoZalreTraSettingsTypeStartupItems startupItemsField;
        
        private ProtoZalreTraSettingsTypeUninstallItems uninstallItemsField;
        
        private ProtoZalreTraSettingsTypeIcon[] iconsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeSettings settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeAppRules appRules {
            get {
                return this.appRulesField;
            }
            set {
                this.appRulesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeWinRules winRules {
            get {
                return this.winRulesField;
            }
            set {
                this.winRulesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeRegistryRules registryRules {
            get {
                return this.registryRulesField;
            }
            set {
                this.registryRulesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeUsers users {
            get {
                return this.usersField;
            }
            set {
                this.usersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeStartupItems startupItems {
            get {
                return this.startupItemsField;
            }
            set {
                this.startupItemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeUninstallItems uninstallItems {
            get {
                return this.uninstallItemsField;
            }
            set {
                this.uninstallItemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("icon", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoZalreTraSettingsTypeIcon[] icons {
            get {
                return this.iconsField;
            }
            set {
                this.iconsField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsType"/> class.
        /// </summary>
        public ProtoZalreTraSettingsType() { }
    }
}
