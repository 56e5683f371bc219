namespace Norravo.DRANENEX.Shared.Entities {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProtoSPCNetworkType {
        
        private string netbiosNameField;
        
        private string dnsNameField;
        
        private bool isWorkgroupField;
        
        private string workgroupNameField;
        
        private bool isDomainField;
        
        private string domainNameField;
        
        private bool rdpEnabledField;
        
        private bool rdpEnabledFieldSpecified;
        
        private ProtoSPCNetworkRdpSessionType[] rdpSessionsField;
        
        private string connectionNameField;
        
        private ProtoSPCNetworkWifiType wifiField;
        
        private ProtoSPCNetworkWinHttpType winHttpField;
        
        private ProtoSPCNetworkProfileType[] networkProfilesField;
        
        private bool simpleFileSharingEnabledField;
        
        private bool simpleFileSharingEnabledFieldSpecified;
        
        private bool administrativeSharesField;
        
        private bool administrativeSharesFieldSpecified;
        
        private bool mediaSharingEnabledField;
        
        private bool mediaSharingEnabledFieldSpecified;
        
        private bool isConnectedField;
        
        private int connectedThroughAdapterField;
        
        private bool connectedThroughAdapterFieldSpecified;
        
        private string[] nameServersField;
        
        private bool dhcpEnabledField;
        
        private bool dhcpEnabledFieldSpecified;
        
        private string dhcpServerField;
        
        private string externalIpAddressField;
        
        private long adapterSpeedField;
        
        private bool adapterSpeedFieldSpecified;
        
        private ProtoSPCNetworkTypeAdapterType adapterTypeField;
        
        private bool adapterTypeFieldSpecified;
        
        private ProtoSPCNetworkTypeNetbiosOverTcpIp netbiosOverTcpIpField;
        
        private bool netbiosOverTcpIpFieldSpecified;
        
        private ProtoSPCNetworkTypeNodeType nodeTypeField;
        
        private bool nodeTypeFieldSpecified;
        
        private ProtoSPCNetworkTypeCurrentLinkSpeed currentLinkSpeedField;
        
        private ProtoSPCNetworkTypeConnectionType[] connectionTypesField;
        
        private ProtoSPCNetworkShareType[] sharesField;
        
        private ProtoSPCNetworkAdapterType[] adaptersField;
        
        private ProtoSPCNetworkTypeFilePrinterSharingServiceState filePrinterSharingServiceStateField;
        
        private bool filePrinterSharingServiceStateFieldSpecified;
        
        private ProtoSPCNetworkTypeCurrentTcpConnections currentTcpConnectionsField;

        private ProtoDataHashesType hashesField;

        private int entityIdField;

        private bool entityIdFieldSpecified;

        private int entityTypeIdField;

        private bool entityTypeIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string netbiosName {
            get {
                return this.netbiosNameField;
            }
            set {
                this.netbiosNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dnsName {
            get {
                return this.dnsNameField;
            }
            set {
                this.dnsNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isWorkgroup {
            get {
                return this.isWorkgroupField;
            }
            set {
                this.isWorkgroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string workgroupName {
            get {
                return this.workgroupNameField;
            }
            set {
                this.workgroupNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isDomain {
            get {
                return this.isDomainField;
            }
            set {
                this.isDomainField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string domainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool rdpEnabled {
            get {
                return this.rdpEnabledField;
            }
            set {
                this.rdpEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rdpEnabledSpecified {
            get {
                return this.rdpEnabledFieldSpecified;
            }
            set {
                this.rdpEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("rdpSession", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoSPCNetworkRdpSessionType[] rdpSessions {
            get {
                return this.rdpSessionsField;
            }
            set {
                this.rdpSessionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string connectionName {
            get {
                return this.connectionNameField;
            }
            set {
                this.connectionNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkWifiType wifi {
            get {
                return this.wifiField;
            }
            set {
                this.wifiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkWinHttpType winHttp {
            get {
                return this.winHttpField;
            }
            set {
                this.winHttpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("profile", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoSPCNetworkProfileType[] networkProfiles {
            get {
                return this.networkProfilesField;
            }
            set {
                this.networkProfilesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool simpleFileSharingEnabled {
            get {
                return this.simpleFileSharingEnabledField;
            }
            set {
                this.simpleFileSharingEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool simpleFileSharingEnabledSpecified {
            get {
                return this.simpleFileSharingEnabledFieldSpecified;
            }
            set {
                this.simpleFileSharingEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool administrativeShares {
            get {
                return this.administrativeSharesField;
            }
            set {
                this.administrativeSharesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool administrativeSharesSpecified {
            get {
                return this.administrativeSharesFieldSpecified;
            }
            set {
                this.administrativeSharesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool mediaSharingEnabled {
            get {
                return this.mediaSharingEnabledField;
            }
            set {
                this.mediaSharingEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaSharingEnabledSpecified {
            get {
                return this.mediaSharingEnabledFieldSpecified;
            }
            set {
                this.mediaSharingEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isConnected {
            get {
                return this.isConnectedField;
            }
            set {
                this.isConnectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int connectedThroughAdapter {
            get {
                return this.connectedThroughAdapterField;
            }
            set {
                this.connectedThroughAdapterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectedThroughAdapterSpecified {
            get {
                return this.connectedThroughAdapterFieldSpecified;
            }
            set {
                this.connectedThroughAdapterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("nameServer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] nameServers {
            get {
                return this.nameServersField;
            }
            set {
                this.nameServersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool dhcpEnabled {
            get {
                return this.dhcpEnabledField;
            }
            set {
                this.dhcpEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dhcpEnabledSpecified {
            get {
                return this.dhcpEnabledFieldSpecified;
            }
            set {
                this.dhcpEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dhcpServer {
            get {
                return this.dhcpServerField;
            }
            set {
                this.dhcpServerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string externalIpAddress {
            get {
                return this.externalIpAddressField;
            }
            set {
                this.externalIpAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long adapterSpeed {
            get {
                return this.adapterSpeedField;
            }
            set {
                this.adapterSpeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adapterSpeedSpecified {
            get {
                return this.adapterSpeedFieldSpecified;
            }
            set {
                this.adapterSpeedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkTypeAdapterType adapterType {
            get {
                return this.adapterTypeField;
            }
            set {
                this.adapterTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adapterTypeSpecified {
            get {
                return this.adapterTypeFieldSpecified;
            }
            set {
                this.adapterTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkTypeNetbiosOverTcpIp netbiosOverTcpIp {
            get {
                return this.netbiosOverTcpIpField;
            }
            set {
                this.netbiosOverTcpIpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netbiosOverTcpIpSpecified {
            get {
                return this.netbiosOverTcpIpFieldSpecified;
            }
            set {
                this.netbiosOverTcpIpFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkTypeNodeType nodeType {
            get {
                return this.nodeTypeField;
            }
            set {
                this.nodeTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeTypeSpecified {
            get {
                return this.nodeTypeFieldSpecified;
            }
            set {
                this.nodeTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkTypeCurrentLinkSpeed currentLinkSpeed {
            get {
                return this.currentLinkSpeedField;
            }
            set {
                this.currentLinkSpeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("connectionType", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoSPCNetworkTypeConnectionType[] connectionTypes {
            get {
                return this.connectionTypesField;
            }
            set {
                this.connectionTypesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("share", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoSPCNetworkShareType[] shares {
            get {
                return this.sharesField;
            }
            set {
                this.sharesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("adapter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoSPCNetworkAdapterType[] adapters {
            get {
                return this.adaptersField;
            }
            set {
                this.adaptersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkTypeFilePrinterSharingServiceState filePrinterSharingServiceState {
            get {
                return this.filePrinterSharingServiceStateField;
            }
            set {
                this.filePrinterSharingServiceStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filePrinterSharingServiceStateSpecified {
            get {
                return this.filePrinterSharingServiceStateFieldSpecified;
            }
            set {
                this.filePrinterSharingServiceStateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCNetworkTypeCurrentTcpConnections currentTcpConnections {
            get {
                return this.currentTcpConnectionsField;
            }
            set {
                this.currentTcpConnectionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDataHashesType hashes {
            get {
                return this.hashesField;
            }
            set {
                this.hashesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityIdSpecified {
            get {
                return this.entityIdFieldSpecified;
            }
            set {
                this.entityIdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityTypeId {
            get {
                return this.entityTypeIdField;
            }
            set {
                this.entityTypeIdField = value;
            }
        }

        /// <remarks/>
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
}
