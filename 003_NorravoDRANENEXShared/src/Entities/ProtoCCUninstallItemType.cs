using System;
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoCCUninstallItemType {
        
        private string idField;
        
        private string oldIdField;
        
        private string iconGuidField;
        
        private string programField;
        
        private string publisherField;
        
        private System.DateTime installDateField;
        
        private bool installDateFieldSpecified;
        
        private long sizeField;
        
        private bool sizeFieldSpecified;
        
        private string versionField;
        
        private string userField;
        
        private ProtoCCUninstallItemTypeTrait[] traitsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string oldId {
            get {
                return this.oldIdField;
            }
            set {
                this.oldIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string iconGuid {
            get {
                return this.iconGuidField;
            }
            set {
                this.iconGuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string program {
            get {
                return this.programField;
            }
            set {
                this.programField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string publisher {
            get {
                return this.publisherField;
            }
            set {
                this.publisherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime installDate {
            get {
                return this.installDateField;
            }
            set {
                this.installDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool installDateSpecified {
            get {
                return this.installDateFieldSpecified;
            }
            set {
                this.installDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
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
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("trait", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoCCUninstallItemTypeTrait[] traits {
            get {
                return this.traitsField;
            }
            set {
                this.traitsField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoCCUninstallItemType"/> class.
        /// </summary>
        public ProtoCCUninstallItemType() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoCCUninstallItemType"/> class.
        /// </summary>
        /// <param name="item">Uninstall item.</param>
        public ProtoCCUninstallItemType(CCUninstallItem item) {
            if (item == null)
                throw new ArgumentNullException("item");

            this.id = item.Id;
            this.iconGuid = item.IconId;
            this.program = item.Program;
            this.publisher = item.Publisher;
            // An install date left at its default is the one the reverse mapping makes of an
            // unspecified date, so it is not sent.
            if (item.InstallDate != DateTime.MinValue) {
                this.installDate = item.InstallDate;
                this.installDateSpecified = true;
            }
            this.size = item.Size;
            this.sizeSpecified = true;
            this.version = item.Version;
            this.user = item.User;
            if (item.Traits != null) {
                List<ProtoCCUninstallItemTypeTrait> list = new List<ProtoCCUninstallItemTypeTrait>();
                foreach (CCUninstallItemTrait trait in item.Traits) {
                    switch (trait) {
                    case CCUninstallItemTrait.Default:
                        list.Add(ProtoCCUninstallItemTypeTrait.@default);
                        break;
                    case CCUninstallItemTrait.Msi:
                        list.Add(ProtoCCUninstallItemTypeTrait.msi);
                        break;
                    }
                }
                this.traits = list.ToArray();
            }
        }
    }
}
