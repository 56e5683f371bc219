namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <summary>
    /// Extra data of one entity type (entityTypeId) that goes with each value or label of a report;
    /// type says which of the arrays b, d, f, i, s holds it.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPExtraDataSetType {
        
        private int entityTypeIdField;
        
        private ProtoRPExtraDataSetTypeB[] bField;
        
        private ProtoRPExtraDataSetTypeD[] dField;
        
        private ProtoRPExtraDataSetTypeF[] fField;
        
        private ProtoRPExtraDataSetTypeI[] iField;
        
        private ProtoRPExtraDataSetTypeS[] sField;
        
        private ProtoRPExtraDataSetTypeType typeField;
        
        public ProtoRPExtraDataSetType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int entityTypeId {
            get {
                return this.entityTypeIdField;
            }
            set {
                this.entityTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("b", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPExtraDataSetTypeB[] b {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("d", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPExtraDataSetTypeD[] d {
            get {
                return this.dField;
            }
            set {
                this.dField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("f", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPExtraDataSetTypeF[] f {
            get {
                return this.fField;
            }
            set {
                this.fField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("i", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPExtraDataSetTypeI[] i {
            get {
                return this.iField;
            }
            set {
                this.iField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("s", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPExtraDataSetTypeS[] s {
            get {
                return this.sField;
            }
            set {
                this.sField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPExtraDataSetTypeType type {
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
                case ProtoRPExtraDataSetTypeType.boolean:
                    return this.bField == null ? 0 : this.bField.Length;
                case ProtoRPExtraDataSetTypeType.dateTime:
                    return this.dField == null ? 0 : this.dField.Length;
                case ProtoRPExtraDataSetTypeType.@float:
                    return this.fField == null ? 0 : this.fField.Length;
                case ProtoRPExtraDataSetTypeType.integer:
                    return this.iField == null ? 0 : this.iField.Length;
                case ProtoRPExtraDataSetTypeType.@string:
                    return this.sField == null ? 0 : this.sField.Length;
            }
            return 0;
        }
        
        /// <summary>
        /// Number of entries in the array that type names; not sent, computed from the data.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.CountOfType();
            }
        }
    }
}
