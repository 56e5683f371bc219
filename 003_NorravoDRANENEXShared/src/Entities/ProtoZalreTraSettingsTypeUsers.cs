using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraSettingsTypeUsers {
        
        private ProtoUsersInclusionModeType modeField;
        
        private ProtoZalreTraSettingsTypeUsersUser[] userField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoUsersInclusionModeType mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("user", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeUsersUser[] user {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeUsers"/> class.
        /// </summary>
        public ProtoZalreTraSettingsTypeUsers() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeUsers"/> class.
        /// </summary>
        /// <param name="users">Users.</param>
        public ProtoZalreTraSettingsTypeUsers(CCUsers users) {
            if (users == null)
                throw new ArgumentNullException("users");

            switch (users.Mode) {
            case InclusionMode.All:
                this.mode = ProtoUsersInclusionModeType.all;
                break;
            case InclusionMode.Specific:
                this.mode = ProtoUsersInclusionModeType.specific;
                break;
            }
            if (users.Users != null) {
                this.user = new ProtoZalreTraSettingsTypeUsersUser[users.Users.Count];
                for (Int32 i = 0; i < users.Users.Count; i++)
                    this.user[i] = new ProtoZalreTraSettingsTypeUsersUser(users.Users[i]);
            }
        }
    }
}
