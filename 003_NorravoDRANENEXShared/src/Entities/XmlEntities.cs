namespace Norravo.DRANENEX.Shared.Entities {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoSPCNetworkWinHttpType {
        
        private ProtoSPCNetworkWinHttpTypeAccessType accessTypeField;
        
        private string[] proxiesField;
        
        private string[] proxyBypassHostsField;
        
        private string proxyUsernameField;
        
        private string proxyPasswordField;
        
        private uint connectRetriesField;
        
        private bool connectRetriesFieldSpecified;
        
        private uint connectTimeoutField;
        
        private bool connectTimeoutFieldSpecified;
        
        private bool tracingEnabledField;
        
        private bool tracingEnabledFieldSpecified;
        
        private uint httpVersionMajorField;
        
        private bool httpVersionMajorFieldSpecified;
        
        private uint httpVersionMinorField;
        
        private bool httpVersionMinorFieldSpecified;
        
        private uint maxConnectionsPer10ServerField;
        
        private bool maxConnectionsPer10ServerFieldSpecified;
        
        private uint maxConnectionsPerServerField;
        
        private bool maxConnectionsPerServerFieldSpecified;
        
        private uint maxHttpAutomaticRedirectsField;
        
        private bool maxHttpAutomaticRedirectsFieldSpecified;
        
        private uint maxHttpStatusContinueField;
        
        private bool maxHttpStatusContinueFieldSpecified;
        
        private uint sendTimeoutField;
        
        private bool sendTimeoutFieldSpecified;
        
        private bool ieProxyAutoDetectField;
        
        private bool ieProxyAutoDetectFieldSpecified;
        
        private string ieProxyAutoConfigUrlField;
        
        private string[] ieProxiesField;
        
        private string[] ieProxyBypassHostsField;
        
        private ProtoSPCNetworkWinHttpTypeDefaultProxyAccessType defaultProxyAccessTypeField;
        
        private bool defaultProxyAccessTypeFieldSpecified;
        
        private string[] defaultProxiesField;
        
        private string[] defaultProxyBypassHostsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkWinHttpTypeAccessType accessType {
            get {
                return this.accessTypeField;
            }
            set {
                this.accessTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("proxy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] proxies {
            get {
                return this.proxiesField;
            }
            set {
                this.proxiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("proxyBypassHost", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] proxyBypassHosts {
            get {
                return this.proxyBypassHostsField;
            }
            set {
                this.proxyBypassHostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string proxyUsername {
            get {
                return this.proxyUsernameField;
            }
            set {
                this.proxyUsernameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string proxyPassword {
            get {
                return this.proxyPasswordField;
            }
            set {
                this.proxyPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint connectRetries {
            get {
                return this.connectRetriesField;
            }
            set {
                this.connectRetriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectRetriesSpecified {
            get {
                return this.connectRetriesFieldSpecified;
            }
            set {
                this.connectRetriesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint connectTimeout {
            get {
                return this.connectTimeoutField;
            }
            set {
                this.connectTimeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectTimeoutSpecified {
            get {
                return this.connectTimeoutFieldSpecified;
            }
            set {
                this.connectTimeoutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool tracingEnabled {
            get {
                return this.tracingEnabledField;
            }
            set {
                this.tracingEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tracingEnabledSpecified {
            get {
                return this.tracingEnabledFieldSpecified;
            }
            set {
                this.tracingEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint httpVersionMajor {
            get {
                return this.httpVersionMajorField;
            }
            set {
                this.httpVersionMajorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool httpVersionMajorSpecified {
            get {
                return this.httpVersionMajorFieldSpecified;
            }
            set {
                this.httpVersionMajorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint httpVersionMinor {
            get {
                return this.httpVersionMinorField;
            }
            set {
                this.httpVersionMinorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool httpVersionMinorSpecified {
            get {
                return this.httpVersionMinorFieldSpecified;
            }
            set {
                this.httpVersionMinorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint maxConnectionsPer10Server {
            get {
                return this.maxConnectionsPer10ServerField;
            }
            set {
                this.maxConnectionsPer10ServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxConnectionsPer10ServerSpecified {
            get {
                return this.maxConnectionsPer10ServerFieldSpecified;
            }
            set {
                this.maxConnectionsPer10ServerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint maxConnectionsPerServer {
            get {
                return this.maxConnectionsPerServerField;
            }
            set {
                this.maxConnectionsPerServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxConnectionsPerServerSpecified {
            get {
                return this.maxConnectionsPerServerFieldSpecified;
            }
            set {
                this.maxConnectionsPerServerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint maxHttpAutomaticRedirects {
            get {
                return this.maxHttpAutomaticRedirectsField;
            }
            set {
                this.maxHttpAutomaticRedirectsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxHttpAutomaticRedirectsSpecified {
            get {
                return this.maxHttpAutomaticRedirectsFieldSpecified;
            }
            set {
                this.maxHttpAutomaticRedirectsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint maxHttpStatusContinue {
            get {
                return this.maxHttpStatusContinueField;
            }
            set {
                this.maxHttpStatusContinueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxHttpStatusContinueSpecified {
            get {
                return this.maxHttpStatusContinueFieldSpecified;
            }
            set {
                this.maxHttpStatusContinueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint sendTimeout {
            get {
                return this.sendTimeoutField;
            }
            set {
                this.sendTimeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendTimeoutSpecified {
            get {
                return this.sendTimeoutFieldSpecified;
            }
            set {
                this.sendTimeoutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ieProxyAutoDetect {
            get {
                return this.ieProxyAutoDetectField;
            }
            set {
                this.ieProxyAutoDetectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ieProxyAutoDetectSpecified {
            get {
                return this.ieProxyAutoDetectFieldSpecified;
            }
            set {
                this.ieProxyAutoDetectFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ieProxyAutoConfigUrl {
            get {
                return this.ieProxyAutoConfigUrlField;
            }
            set {
                this.ieProxyAutoConfigUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ieProxy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] ieProxies {
            get {
                return this.ieProxiesField;
            }
            set {
                this.ieProxiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ieProxyBypassHost", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] ieProxyBypassHosts {
            get {
                return this.ieProxyBypassHostsField;
            }
            set {
                this.ieProxyBypassHostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkWinHttpTypeDefaultProxyAccessType defaultProxyAccessType {
            get {
                return this.defaultProxyAccessTypeField;
            }
            set {
                this.defaultProxyAccessTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultProxyAccessTypeSpecified {
            get {
                return this.defaultProxyAccessTypeFieldSpecified;
            }
            set {
                this.defaultProxyAccessTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("defaultProxy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] defaultProxies {
            get {
                return this.defaultProxiesField;
            }
            set {
                this.defaultProxiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("defaultProxyBypassHost", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] defaultProxyBypassHosts {
            get {
                return this.defaultProxyBypassHostsField;
            }
            set {
                this.defaultProxyBypassHostsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoSPCNetworkProfileType {
        
        private string profileNameField;
        
        private bool discoveryEnabledField;
        
        private bool discoveryEnabledFieldSpecified;
        
        private bool filePrinterSharingEnabledField;
        
        private bool filePrinterSharingEnabledFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string profileName {
            get {
                return this.profileNameField;
            }
            set {
                this.profileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool discoveryEnabled {
            get {
                return this.discoveryEnabledField;
            }
            set {
                this.discoveryEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discoveryEnabledSpecified {
            get {
                return this.discoveryEnabledFieldSpecified;
            }
            set {
                this.discoveryEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool filePrinterSharingEnabled {
            get {
                return this.filePrinterSharingEnabledField;
            }
            set {
                this.filePrinterSharingEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filePrinterSharingEnabledSpecified {
            get {
                return this.filePrinterSharingEnabledFieldSpecified;
            }
            set {
                this.filePrinterSharingEnabledFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoSPCNetworkTypeCurrentLinkSpeed {
        
        private int entityIdField;
        
        private bool entityIdFieldSpecified;
        
        private int entityTypeIdField;
        
        private bool entityTypeIdFieldSpecified;
        
        private long valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityIdSpecified {
            get {
                return this.entityIdFieldSpecified;
            }
            set {
                this.entityIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityTypeId {
            get {
                return this.entityTypeIdField;
            }
            set {
                this.entityTypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityTypeIdSpecified {
            get {
                return this.entityTypeIdFieldSpecified;
            }
            set {
                this.entityTypeIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public long Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoSPCNetworkShareType {
        
        private string nameField;
        
        private string pathField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoSPCNetworkAdapterType {
        
        private int idField;
        
        private string nameField;
        
        private string ipField;
        
        private string subnetMaskField;
        
        private string gatewayField;
        
        private ProtoSPCNetworkAdapterTypeLinkSpeed linkSpeedField;
        
        private string macField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ip {
            get {
                return this.ipField;
            }
            set {
                this.ipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string subnetMask {
            get {
                return this.subnetMaskField;
            }
            set {
                this.subnetMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gateway {
            get {
                return this.gatewayField;
            }
            set {
                this.gatewayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkAdapterTypeLinkSpeed linkSpeed {
            get {
                return this.linkSpeedField;
            }
            set {
                this.linkSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mac {
            get {
                return this.macField;
            }
            set {
                this.macField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoSPCNetworkAdapterTypeLinkSpeed {
        
        private int entityIdField;
        
        private bool entityIdFieldSpecified;
        
        private int entityTypeIdField;
        
        private bool entityTypeIdFieldSpecified;
        
        private long valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityIdSpecified {
            get {
                return this.entityIdFieldSpecified;
            }
            set {
                this.entityIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityTypeId {
            get {
                return this.entityTypeIdField;
            }
            set {
                this.entityTypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityTypeIdSpecified {
            get {
                return this.entityTypeIdFieldSpecified;
            }
            set {
                this.entityTypeIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public long Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoSPCNetworkTypeCurrentTcpConnections {
        
        private ProtoSPCNetworkTypeCurrentTcpConnectionsConnection[] connectionsField;
        
        private ProtoSPCNetworkTypeCurrentTcpConnectionsProcess[] processesField;
        
        private int entityIdField;
        
        private bool entityIdFieldSpecified;
        
        private int entityTypeIdField;
        
        private bool entityTypeIdFieldSpecified;
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("connection", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoSPCNetworkTypeCurrentTcpConnectionsConnection[] connections {
            get {
                return this.connectionsField;
            }
            set {
                this.connectionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("process", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoSPCNetworkTypeCurrentTcpConnectionsProcess[] processes {
            get {
                return this.processesField;
            }
            set {
                this.processesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityIdSpecified {
            get {
                return this.entityIdFieldSpecified;
            }
            set {
                this.entityIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityTypeId {
            get {
                return this.entityTypeIdField;
            }
            set {
                this.entityTypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityTypeIdSpecified {
            get {
                return this.entityTypeIdFieldSpecified;
            }
            set {
                this.entityTypeIdFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoSPCNetworkTypeCurrentTcpConnectionsConnection {
        
        private ProtoSPCNetworkTypeCurrentTcpConnectionsConnectionState stateField;
        
        private int processIdField;
        
        private uint localIp4Field;
        
        private ushort localPortField;
        
        private uint remoteIp4Field;
        
        private bool remoteIp4FieldSpecified;
        
        private ushort remotePortField;
        
        private bool remotePortFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkTypeCurrentTcpConnectionsConnectionState state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int processId {
            get {
                return this.processIdField;
            }
            set {
                this.processIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint localIp4 {
            get {
                return this.localIp4Field;
            }
            set {
                this.localIp4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ushort localPort {
            get {
                return this.localPortField;
            }
            set {
                this.localPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint remoteIp4 {
            get {
                return this.remoteIp4Field;
            }
            set {
                this.remoteIp4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remoteIp4Specified {
            get {
                return this.remoteIp4FieldSpecified;
            }
            set {
                this.remoteIp4FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ushort remotePort {
            get {
                return this.remotePortField;
            }
            set {
                this.remotePortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remotePortSpecified {
            get {
                return this.remotePortFieldSpecified;
            }
            set {
                this.remotePortFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoSPCNetworkTypeCurrentTcpConnectionsProcess {
        
        private int idField;
        
        private string filepathField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filepath {
            get {
                return this.filepathField;
            }
            set {
                this.filepathField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoMachineDebugInfoType {
        
        private ProtoMachineDebugInfoTypeProcessInfo processInfoField;
        
        private ProtoLogLevelMode logLevelField;
        
        private bool logLevelFieldSpecified;
        
        private ProtoMachineDebugInfoTypeStats statsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoMachineDebugInfoTypeProcessInfo processInfo {
            get {
                return this.processInfoField;
            }
            set {
                this.processInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoLogLevelMode logLevel {
            get {
                return this.logLevelField;
            }
            set {
                this.logLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool logLevelSpecified {
            get {
                return this.logLevelFieldSpecified;
            }
            set {
                this.logLevelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoMachineDebugInfoTypeStats stats {
            get {
                return this.statsField;
            }
            set {
                this.statsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoMachineDebugInfoTypeProcessInfo {
        
        private long memoryUsageField;
        
        private long peakMemoryUsageField;
        
        private long privateMemoryUsageField;
        
        private float cpuUsageField;
        
        private string imagePathNameField;
        
        private string commandLineField;
        
        private long handlesCountField;
        
        private long gdiObjectsCountField;
        
        private long userObjectsCountField;
        
        private long threadsCountField;
        
        private string imageVersionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long memoryUsage {
            get {
                return this.memoryUsageField;
            }
            set {
                this.memoryUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long peakMemoryUsage {
            get {
                return this.peakMemoryUsageField;
            }
            set {
                this.peakMemoryUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long privateMemoryUsage {
            get {
                return this.privateMemoryUsageField;
            }
            set {
                this.privateMemoryUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float cpuUsage {
            get {
                return this.cpuUsageField;
            }
            set {
                this.cpuUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string imagePathName {
            get {
                return this.imagePathNameField;
            }
            set {
                this.imagePathNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string commandLine {
            get {
                return this.commandLineField;
            }
            set {
                this.commandLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long handlesCount {
            get {
                return this.handlesCountField;
            }
            set {
                this.handlesCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long gdiObjectsCount {
            get {
                return this.gdiObjectsCountField;
            }
            set {
                this.gdiObjectsCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long userObjectsCount {
            get {
                return this.userObjectsCountField;
            }
            set {
                this.userObjectsCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long threadsCount {
            get {
                return this.threadsCountField;
            }
            set {
                this.threadsCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string imageVersion {
            get {
                return this.imageVersionField;
            }
            set {
                this.imageVersionField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoMachineDebugInfoTypeStats {
        
        private ProtoMachineDebugInfoTypeStatsDumps dumpsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoMachineDebugInfoTypeStatsDumps dumps {
            get {
                return this.dumpsField;
            }
            set {
                this.dumpsField = value;
            }
        }
    }
}
