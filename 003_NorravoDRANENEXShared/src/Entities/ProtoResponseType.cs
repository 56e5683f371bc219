namespace Norravo.DRANENEX.Shared.Entities
{
	using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoResponseType {
        
        private string requestIdField;
        
        private int errorCodeField;
        
        private System.DateTime dataTimeStampField;
        
        private bool dataTimeStampFieldSpecified;
        
        private ProtoLicenseType licenseField;
        
        private ProtoResponseTypeServer serverField;
        
        private ProtoSettingsType settingsField;
        
        private ProtoResponseTypeNetwork networkField;
        
        private ProtoHostType hostField;
        
        private ProtoHostSettingsType hostSettingsField;
        
        private ProtoGroupSettingsType groupSettingsField;
        
        private ProtoFileType fileField;
        
        private ProtoUpdateInfoTypeUpdateFile[] updateInfoField;
        
        private ProtoOperationInfoType[] operationsInfoField;
        
        private string textMessageField;
        
        private ProtoADTree adTreeField;
        
        private ProtoZalreTraSettingsType zalretraSettingsField;
        
        private ProtoZalreTraResultsType zalretraResultsField;
        
        private ProtoDFDataType defragglerDataField;
        
        private ProtoRPSettingsType reportingSettingsField;
        
        private ProtoRPResultsType reportingResultsField;
        
        private ProtoSPCDataType speccyDataField;
        
        private ProtoGNDataType generalDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string requestId {
            get {
                return this.requestIdField;
            }
            set {
                this.requestIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int errorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataTimeStamp {
            get {
                return this.dataTimeStampField;
            }
            set {
                this.dataTimeStampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataTimeStampSpecified {
            get {
                return this.dataTimeStampFieldSpecified;
            }
            set {
                this.dataTimeStampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoLicenseType license {
            get {
                return this.licenseField;
            }
            set {
                this.licenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoResponseTypeServer server {
            get {
                return this.serverField;
            }
            set {
                this.serverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSettingsType settings {
            get {
                return this.settingsField;
            }
            set {
                this.settingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoResponseTypeNetwork network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoHostType host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoHostSettingsType hostSettings {
            get {
                return this.hostSettingsField;
            }
            set {
                this.hostSettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoGroupSettingsType groupSettings {
            get {
                return this.groupSettingsField;
            }
            set {
                this.groupSettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoFileType file {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("updateFile", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoUpdateInfoTypeUpdateFile[] updateInfo {
            get {
                return this.updateInfoField;
            }
            set {
                this.updateInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("operation", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoOperationInfoType[] operationsInfo {
            get {
                return this.operationsInfoField;
            }
            set {
                this.operationsInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string textMessage {
            get {
                return this.textMessageField;
            }
            set {
                this.textMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoADTree adTree {
            get {
                return this.adTreeField;
            }
            set {
                this.adTreeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsType zalretraSettings {
            get {
                return this.zalretraSettingsField;
            }
            set {
                this.zalretraSettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraResultsType zalretraResults {
            get {
                return this.zalretraResultsField;
            }
            set {
                this.zalretraResultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFDataType defragglerData {
            get {
                return this.defragglerDataField;
            }
            set {
                this.defragglerDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPSettingsType reportingSettings {
            get {
                return this.reportingSettingsField;
            }
            set {
                this.reportingSettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPResultsType reportingResults {
            get {
                return this.reportingResultsField;
            }
            set {
                this.reportingResultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCDataType speccyData {
            get {
                return this.speccyDataField;
            }
            set {
                this.speccyDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoGNDataType generalData {
            get {
                return this.generalDataField;
            }
            set {
                this.generalDataField = value;
            }
        }
        
        /// <summary>
        /// The request this response answers. It is not part of the message: ACManager attaches it
        /// when the response arrives (or builds it into a timeout response), and LongTaskManager
        /// reads its actionId.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ProtoRequestType Request { get; set; }
        
        /// <summary>
        /// errorCode read as an ErrorCode. Computed, never sent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ErrorCode Error {
            get {
                return (ErrorCode)this.errorCodeField;
            }
        }
    }
}
