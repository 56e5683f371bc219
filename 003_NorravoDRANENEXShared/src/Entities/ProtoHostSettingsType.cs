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
    public class ProtoHostSettingsType {
        
        private string guidField;
        
        private string nameField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private ProtoCredentialsModeType credentialsModeField;
        
        private bool credentialsModeFieldSpecified;
        
        private ProtoCredentialsType credentialsField;
        
        private ProtoHostSettingsTypeIpAddress[] ipAddressesField;
        
        private ProtoNSNameType[] nsNamesField;
        
        private bool isNonWindowsHostField;
        
        private bool isNonWindowsHostFieldSpecified;
        
        private ProtoHostStateType initialStateField;
        
        private bool initialStateFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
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
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoCredentialsModeType credentialsMode {
            get {
                return this.credentialsModeField;
            }
            set {
                this.credentialsModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool credentialsModeSpecified {
            get {
                return this.credentialsModeFieldSpecified;
            }
            set {
                this.credentialsModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoCredentialsType credentials {
            get {
                return this.credentialsField;
            }
            set {
                this.credentialsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ipAddress", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoHostSettingsTypeIpAddress[] ipAddresses {
            get {
                return this.ipAddressesField;
            }
            set {
                this.ipAddressesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("nsName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoNSNameType[] nsNames {
            get {
                return this.nsNamesField;
            }
            set {
                this.nsNamesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isNonWindowsHost {
            get {
                return this.isNonWindowsHostField;
            }
            set {
                this.isNonWindowsHostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isNonWindowsHostSpecified {
            get {
                return this.isNonWindowsHostFieldSpecified;
            }
            set {
                this.isNonWindowsHostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoHostStateType initialState {
            get {
                return this.initialStateField;
            }
            set {
                this.initialStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool initialStateSpecified {
            get {
                return this.initialStateFieldSpecified;
            }
            set {
                this.initialStateFieldSpecified = value;
            }
        }
        
        public ProtoHostSettingsType() {
        }
        
        /// <summary>
        /// The reverse of HostSettings(ProtoHostSettingsType). Port 0 (the value a message without a
        /// port reads back as) and CredentialsMode.Unknown are left unspecified; null addresses and
        /// names are skipped. initialState is not part of HostSettings and is set by the caller.
        /// </summary>
        public ProtoHostSettingsType(HostSettings settings) {
            if (settings == null)
                throw new ArgumentNullException("settings");

            this.guid = settings.Guid;
            this.name = settings.Name;

            if (settings.Port != 0) {
                this.port = settings.Port;
                this.portSpecified = true;
            }

            switch (settings.CredentialsMode) {
                case CredentialsMode.Inherit:
                    this.credentialsMode = ProtoCredentialsModeType.inherit;
                    this.credentialsModeSpecified = true;
                    break;
                case CredentialsMode.Custom:
                    this.credentialsMode = ProtoCredentialsModeType.custom;
                    this.credentialsModeSpecified = true;
                    break;
            }

            if (settings.Credentials != null)
                this.credentials = new ProtoCredentialsType(settings.Credentials);

            if (settings.IPAddresses != null) {
                List<ProtoHostSettingsTypeIpAddress> list = new List<ProtoHostSettingsTypeIpAddress>();
                foreach (IPAddressEx ip in settings.IPAddresses) {
                    if (ip != null)
                        list.Add(new ProtoHostSettingsTypeIpAddress(ip));
                }
                this.ipAddresses = list.ToArray();
            }

            if (settings.NSNames != null) {
                List<ProtoNSNameType> list = new List<ProtoNSNameType>();
                foreach (NSName nsName in settings.NSNames) {
                    if (nsName != null)
                        list.Add(new ProtoNSNameType(nsName));
                }
                this.nsNames = list.ToArray();
            }

            this.isNonWindowsHost = settings.IsNonWindowsHost;
            this.isNonWindowsHostSpecified = true;
        }
    }
}
