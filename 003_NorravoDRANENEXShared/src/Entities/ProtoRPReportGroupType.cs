namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPReportGroupType {
        
        private ProtoRPReportGroupSettingsType settingsField;
        
        private ProtoRPReportGroupType[] groupsField;
        
        private ProtoRPPredefinedReportType[] reportsField;
        
        public ProtoRPReportGroupType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPReportGroupSettingsType settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("group", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoRPReportGroupType[] groups {
            get {
                return this.groupsField;
            }
            set {
                this.groupsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("report", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoRPPredefinedReportType[] reports {
            get {
                return this.reportsField;
            }
            set {
                this.reportsField = value;
            }
        }
    }
}
