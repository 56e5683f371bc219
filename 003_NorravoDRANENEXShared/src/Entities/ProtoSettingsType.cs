namespace Norravo.DRANENEX.Shared.Entities
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoSettingsType {
        
        private ProtoSettingsTypeCommunication communicationField;
        
        private ProtoSettingsTypeNetworkScan networkScanField;
        
        private ProtoSettingsTypeUpdates updatesField;
        
        private ProtoSettingsTypeConnection connectionField;
        
        private ProtoSettingsTypeInstaller[] installersField;
        
        private ProtoSettingsTypeCredential[] credentialsField;
        
        private ProtoADLdapPathType[] adLdapPathsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSettingsTypeCommunication communication {
            get {
                return this.communicationField;
            }
            set {
                this.communicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSettingsTypeNetworkScan networkScan {
            get {
                return this.networkScanField;
            }
            set {
                this.networkScanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSettingsTypeUpdates updates {
            get {
                return this.updatesField;
            }
            set {
                this.updatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSettingsTypeConnection connection {
            get {
                return this.connectionField;
            }
            set {
                this.connectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("installer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoSettingsTypeInstaller[] installers {
            get {
                return this.installersField;
            }
            set {
                this.installersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("credential", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoSettingsTypeCredential[] credentials {
            get {
                return this.credentialsField;
            }
            set {
                this.credentialsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("adLdapPath", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoADLdapPathType[] adLdapPaths {
            get {
                return this.adLdapPathsField;
            }
            set {
                this.adLdapPathsField = value;
            }
        }
        
        public ProtoSettingsType() {
        }
        
        /// <summary>
        /// The reverse of AdministratorModel.UpdateNetworkOptions, UpdateRemoteInstallationOptions
        /// and UpdateActiveDirectoryOptions (and of Settings(ProtoSettingsType) for the LDAP paths).
        /// communication and networkScan are always filled, because UpdateNetworkOptions reads them
        /// without null checks; updates, connection and the lists are sent only when the entity has
        /// them. Null list entries are skipped.
        /// </summary>
        public ProtoSettingsType(Settings settings) {
            if (settings == null)
                throw new ArgumentNullException("settings");

            this.communication = new ProtoSettingsTypeCommunication();
            this.communication.analysisNotifyFrequency = settings.AnalysisNotifyFrequency;
            this.communication.checkHostFrequency = settings.CheckHostFrequency;
            this.communication.addressDetectionTimeout = settings.AddressDetectionTimeout;
            this.communication.timeout = settings.Timeout;
            this.communication.concurrentHostBackgroundRefreshes = settings.ConcurrentHostBackgroundRefreshes;
            // A null count is sent as "not specified", which reads back as null.
            if (settings.ConcurrentHostInstallations.HasValue) {
                this.communication.concurrentRemoteInstalls = settings.ConcurrentHostInstallations.Value;
                this.communication.concurrentRemoteInstallsSpecified = true;
            }

            this.networkScan = new ProtoSettingsTypeNetworkScan();
            this.networkScan.netbios = settings.NetbiosScan;
            this.networkScan.uc = settings.UCScan;
            this.networkScan.ad = settings.ADScan;
            // Null and Unknown have no protocol value and are left unspecified.
            if (settings.DefaultEndpointType.HasValue) {
                switch (settings.DefaultEndpointType.Value) {
                    case EndpointType.IPAddress:
                        this.networkScan.defaultEndpointType = ProtoEndpointType.ipAddress;
                        this.networkScan.defaultEndpointTypeSpecified = true;
                        break;
                    case EndpointType.NSName:
                        this.networkScan.defaultEndpointType = ProtoEndpointType.nsName;
                        this.networkScan.defaultEndpointTypeSpecified = true;
                        break;
                }
            }

            if (settings.Updates != null) {
                this.updates = new ProtoSettingsTypeUpdates();
                this.updates.automaticEaUpdates = settings.Updates.AutomaticEAUpdates;
            }

            if (settings.ConnectionSettings != null) {
                this.connection = new ProtoSettingsTypeConnection();
                switch (settings.ConnectionSettings.Mode) {
                    case ConnectionMode.AutoDetectProxy:
                        this.connection.mode = ProtoSettingsTypeConnectionMode.autoDetectProxy;
                        break;
                    case ConnectionMode.ManualProxy:
                        this.connection.mode = ProtoSettingsTypeConnectionMode.manualProxy;
                        break;
                    // Unknown reads back as Direct, as UpdateNetworkOptions does for unlisted modes.
                    default:
                        this.connection.mode = ProtoSettingsTypeConnectionMode.direct;
                        break;
                }

                ProxySettings proxySettings = settings.ConnectionSettings.ProxySettings;
                if (proxySettings != null) {
                    this.connection.proxy = new ProtoSettingsTypeConnectionProxy();
                    this.connection.proxy.server = proxySettings.Server;
                    this.connection.proxy.port = proxySettings.Port;
                    this.connection.proxy.user = proxySettings.User;
                    this.connection.proxy.password = proxySettings.Password;
                    this.connection.proxy.domain = proxySettings.Domain;
                }
            }

            if (settings.InstallersInfo != null) {
                List<ProtoSettingsTypeInstaller> list = new List<ProtoSettingsTypeInstaller>();
                foreach (InstallerInfo installer in settings.InstallersInfo) {
                    if (installer != null)
                        list.Add(new ProtoSettingsTypeInstaller(installer));
                }
                this.installers = list.ToArray();
            }

            if (settings.Credentials != null) {
                List<ProtoSettingsTypeCredential> list = new List<ProtoSettingsTypeCredential>();
                foreach (CredentialsEx credential in settings.Credentials) {
                    if (credential != null)
                        list.Add(new ProtoSettingsTypeCredential(credential));
                }
                this.credentials = list.ToArray();
            }

            if (settings.LdapPaths != null) {
                List<ProtoADLdapPathType> list = new List<ProtoADLdapPathType>();
                foreach (LdapPathInfo ldapPath in settings.LdapPaths) {
                    if (ldapPath != null)
                        list.Add(new ProtoADLdapPathType(ldapPath));
                }
                this.adLdapPaths = list.ToArray();
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoSettingsTypeCommunication {
        
        private int analysisNotifyFrequencyField;
        
        private int checkHostFrequencyField;
        
        private int addressDetectionTimeoutField;
        
        private int timeoutField;
        
        private int concurrentHostBackgroundRefreshesField;
        
        private int concurrentRemoteInstallsField;
        
        private bool concurrentRemoteInstallsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int analysisNotifyFrequency {
            get {
                return this.analysisNotifyFrequencyField;
            }
            set {
                this.analysisNotifyFrequencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int checkHostFrequency {
            get {
                return this.checkHostFrequencyField;
            }
            set {
                this.checkHostFrequencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int addressDetectionTimeout {
            get {
                return this.addressDetectionTimeoutField;
            }
            set {
                this.addressDetectionTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int concurrentHostBackgroundRefreshes {
            get {
                return this.concurrentHostBackgroundRefreshesField;
            }
            set {
                this.concurrentHostBackgroundRefreshesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int concurrentRemoteInstalls {
            get {
                return this.concurrentRemoteInstallsField;
            }
            set {
                this.concurrentRemoteInstallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool concurrentRemoteInstallsSpecified {
            get {
                return this.concurrentRemoteInstallsFieldSpecified;
            }
            set {
                this.concurrentRemoteInstallsFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoSettingsTypeNetworkScan {
        
        private bool netbiosField;
        
        private bool ucField;
        
        private bool adField;
        
        private ProtoEndpointType defaultEndpointTypeField;
        
        private bool defaultEndpointTypeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool netbios {
            get {
                return this.netbiosField;
            }
            set {
                this.netbiosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool uc {
            get {
                return this.ucField;
            }
            set {
                this.ucField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ad {
            get {
                return this.adField;
            }
            set {
                this.adField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoEndpointType defaultEndpointType {
            get {
                return this.defaultEndpointTypeField;
            }
            set {
                this.defaultEndpointTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultEndpointTypeSpecified {
            get {
                return this.defaultEndpointTypeFieldSpecified;
            }
            set {
                this.defaultEndpointTypeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoSettingsTypeUpdates {
        
        private bool automaticEaUpdatesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool automaticEaUpdates {
            get {
                return this.automaticEaUpdatesField;
            }
            set {
                this.automaticEaUpdatesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoSettingsTypeConnection {
        
        private ProtoSettingsTypeConnectionMode modeField;
        
        private ProtoSettingsTypeConnectionProxy proxyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSettingsTypeConnectionMode mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSettingsTypeConnectionProxy proxy {
            get {
                return this.proxyField;
            }
            set {
                this.proxyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoSettingsTypeConnectionProxy {
        
        private string serverField;
        
        private int portField;
        
        private string userField;
        
        private string passwordField;
        
        private string domainField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string server {
            get {
                return this.serverField;
            }
            set {
                this.serverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string user {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
    }
}
