namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <summary>
    /// A list of report values of one kind: type says which of the arrays b, d, f, i, s holds them.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPDataSetType {
        
        private ProtoRPDataSetTypeB[] bField;
        
        private ProtoRPDataSetTypeD[] dField;
        
        private ProtoRPDataSetTypeF[] fField;
        
        private ProtoRPDataSetTypeI[] iField;
        
        private ProtoRPDataSetTypeS[] sField;
        
        private ProtoRPDataSetTypeType typeField;
        
        public ProtoRPDataSetType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("b", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPDataSetTypeB[] b {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("d", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPDataSetTypeD[] d {
            get {
                return this.dField;
            }
            set {
                this.dField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("f", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPDataSetTypeF[] f {
            get {
                return this.fField;
            }
            set {
                this.fField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("i", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPDataSetTypeI[] i {
            get {
                return this.iField;
            }
            set {
                this.iField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("s", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPDataSetTypeS[] s {
            get {
                return this.sField;
            }
            set {
                this.sField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPDataSetTypeType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <summary>
        /// Number of entries in the array that type names (b for boolean, d for dateTime, f for
        /// float, i for integer, s for string); 0 when that array is absent.
        /// </summary>
        internal int CountOfType() {
            switch (this.typeField) {
                case ProtoRPDataSetTypeType.boolean:
                    return this.bField == null ? 0 : this.bField.Length;
                case ProtoRPDataSetTypeType.dateTime:
                    return this.dField == null ? 0 : this.dField.Length;
                case ProtoRPDataSetTypeType.@float:
                    return this.fField == null ? 0 : this.fField.Length;
                case ProtoRPDataSetTypeType.integer:
                    return this.iField == null ? 0 : this.iField.Length;
                case ProtoRPDataSetTypeType.@string:
                    return this.sField == null ? 0 : this.sField.Length;
            }
            return 0;
        }
    }
}
