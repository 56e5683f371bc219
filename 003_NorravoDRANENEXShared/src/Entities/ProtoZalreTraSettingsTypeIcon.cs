using System;
using System.Text;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraSettingsTypeIcon {
        
        private int idField;
        
        private byte[] binaryDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] binaryData {
            get {
                return this.binaryDataField;
            }
            set {
                this.binaryDataField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeIcon"/> class.
        /// </summary>
        public ProtoZalreTraSettingsTypeIcon() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeIcon"/> class.
        /// </summary>
        /// <param name="icon">Icon.</param>
        public ProtoZalreTraSettingsTypeIcon(CCIcon icon) {
            if (icon == null)
                throw new ArgumentNullException("icon");

            this.id = icon.Id;
            // The reverse mapping reads the bytes as the ASCII text of the base64 data.
            this.binaryData = icon.Base64Data != null ? Encoding.ASCII.GetBytes(icon.Base64Data) : new byte[0];
        }
    }
}
