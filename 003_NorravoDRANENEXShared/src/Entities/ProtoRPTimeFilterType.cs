namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPTimeFilterType {
        
        private ProtoRPTimeFilterTypeMode modeField;
        
        private System.DateTime absoluteBeginDateField;
        
        private bool absoluteBeginDateFieldSpecified;
        
        private System.DateTime absoluteEndDateField;
        
        private bool absoluteEndDateFieldSpecified;
        
        private ProtoRPTimeFilterRelativeType relativeDateField;
        
        private ProtoRPTimeFilterRelativeType relativeBeginDateField;
        
        private ProtoRPTimeFilterRelativeType relativeEndDateField;
        
        public ProtoRPTimeFilterType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPTimeFilterTypeMode mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime absoluteBeginDate {
            get {
                return this.absoluteBeginDateField;
            }
            set {
                this.absoluteBeginDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool absoluteBeginDateSpecified {
            get {
                return this.absoluteBeginDateFieldSpecified;
            }
            set {
                this.absoluteBeginDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime absoluteEndDate {
            get {
                return this.absoluteEndDateField;
            }
            set {
                this.absoluteEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool absoluteEndDateSpecified {
            get {
                return this.absoluteEndDateFieldSpecified;
            }
            set {
                this.absoluteEndDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPTimeFilterRelativeType relativeDate {
            get {
                return this.relativeDateField;
            }
            set {
                this.relativeDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPTimeFilterRelativeType relativeBeginDate {
            get {
                return this.relativeBeginDateField;
            }
            set {
                this.relativeBeginDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPTimeFilterRelativeType relativeEndDate {
            get {
                return this.relativeEndDateField;
            }
            set {
                this.relativeEndDateField = value;
            }
        }
        
        /// <summary>
        /// A copy that shares no object with this one: the relative dates are copied too.
        /// </summary>
        internal ProtoRPTimeFilterType Copy() {
            ProtoRPTimeFilterType copy = new ProtoRPTimeFilterType();
            copy.modeField = this.modeField;
            copy.absoluteBeginDateField = this.absoluteBeginDateField;
            copy.absoluteBeginDateFieldSpecified = this.absoluteBeginDateFieldSpecified;
            copy.absoluteEndDateField = this.absoluteEndDateField;
            copy.absoluteEndDateFieldSpecified = this.absoluteEndDateFieldSpecified;
            copy.relativeDateField = this.relativeDateField == null ? null : this.relativeDateField.Copy();
            copy.relativeBeginDateField = this.relativeBeginDateField == null ? null : this.relativeBeginDateField.Copy();
            copy.relativeEndDateField = this.relativeEndDateField == null ? null : this.relativeEndDateField.Copy();
            return copy;
        }
    }
}
