namespace Norravo.DRANENEX.Shared.Entities
{
	using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoCredentialsType {
        
        private string usernameField;
        
        private string passwordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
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
        
        public ProtoCredentialsType() {
        }
        
        /// <summary>
        /// The reverse of Credentials(ProtoCredentialsType). Unlike that constructor, a null
        /// argument is accepted and gives empty credentials: GeneralPlugin's ValidateHostCredentials
        /// passes HostSettings.Credentials, which is null for a host without its own credentials.
        /// </summary>
        public ProtoCredentialsType(Credentials credentials) {
            if (credentials == null)
                return;

            this.username = credentials.Username;
            this.password = credentials.Password;
        }
    }
}
