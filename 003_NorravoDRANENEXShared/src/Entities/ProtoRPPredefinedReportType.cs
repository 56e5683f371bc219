namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPPredefinedReportType {
        
        private string guidField;
        
        private int measureIdField;
        
        private bool measureIdFieldSpecified;
        
        private string nameField;
        
        private string descriptionField;
        
        private int[] dataOrderField;
        
        private ProtoRPSortingMode[] sortOrderField;
        
        private ProtoRPPredefinedReportTypeDefaultView defaultViewField;
        
        private bool defaultViewFieldSpecified;
        
        private ProtoRPGrouperType[] dataGroupersField;
        
        private ProtoRPFilterType[] dataFiltersField;
        
        public ProtoRPPredefinedReportType() {
        }
        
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
        public int measureId {
            get {
                return this.measureIdField;
            }
            set {
                this.measureIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool measureIdSpecified {
            get {
                return this.measureIdFieldSpecified;
            }
            set {
                this.measureIdFieldSpecified = value;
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
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("column", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public int[] dataOrder {
            get {
                return this.dataOrderField;
            }
            set {
                this.dataOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("sortingMode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoRPSortingMode[] sortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPPredefinedReportTypeDefaultView defaultView {
            get {
                return this.defaultViewField;
            }
            set {
                this.defaultViewField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultViewSpecified {
            get {
                return this.defaultViewFieldSpecified;
            }
            set {
                this.defaultViewFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("grouper", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoRPGrouperType[] dataGroupers {
            get {
                return this.dataGroupersField;
            }
            set {
                this.dataGroupersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("filter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoRPFilterType[] dataFilters {
            get {
                return this.dataFiltersField;
            }
            set {
                this.dataFiltersField = value;
            }
        }
    }
}
