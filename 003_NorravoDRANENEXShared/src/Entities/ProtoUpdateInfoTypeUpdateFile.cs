using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProtoUpdateInfoTypeUpdateFile
    {
        private int updateIdField;

        private string nameField;

        private string versionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int updateId
        {
            get
            {
                return this.updateIdField;
            }
            set
            {
                this.updateIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        public ProtoUpdateInfoTypeUpdateFile() { }

        public ProtoUpdateInfoTypeUpdateFile(UpdateFile file)
        {
            if (file == null) throw new ArgumentNullException("file");
            this.updateId = file.Id;
            this.name = file.Name;
        }
    }
}
