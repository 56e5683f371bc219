namespace Norravo.DRANENEX.Shared.Entities
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRPSettingsType {
        
        private ProtoRPActiveMeasureType activeMeasureField;
        
        private ProtoRPActiveMeasureType[] activeMeasuresField;
        
        private long[] entityListField;
        
        private ProtoRPEntityType[] entitiesField;
        
        private ProtoRPEntityTopologyDefinitionType topologyDefinitionField;
        
        private ProtoRPMeasureType measureField;
        
        private ProtoRPMeasureType[] measuresField;
        
        private ProtoRPPredefinedReportType reportField;
        
        private ProtoRPPredefinedReportType[] predefinedReportsField;
        
        private ProtoRPSettingsTypeReports reportsField;
        
        private ProtoRPReportGroupSettingsType groupSettingsField;
        
        private ProtoRPGrouperType[] dataGroupersField;
        
        private ProtoRPFilterType[] dataFiltersField;
        
        private ProtoRPHistoricalReportDataType[] historicalReportsDataField;
        
        public ProtoRPSettingsType() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPActiveMeasureType activeMeasure {
            get {
                return this.activeMeasureField;
            }
            set {
                this.activeMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("activeMeasure", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoRPActiveMeasureType[] activeMeasures {
            get {
                return this.activeMeasuresField;
            }
            set {
                this.activeMeasuresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public long[] entityList {
            get {
                return this.entityListField;
            }
            set {
                this.entityListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entity", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoRPEntityType[] entities {
            get {
                return this.entitiesField;
            }
            set {
                this.entitiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPEntityTopologyDefinitionType topologyDefinition {
            get {
                return this.topologyDefinitionField;
            }
            set {
                this.topologyDefinitionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPMeasureType measure {
            get {
                return this.measureField;
            }
            set {
                this.measureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("measure", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoRPMeasureType[] measures {
            get {
                return this.measuresField;
            }
            set {
                this.measuresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPPredefinedReportType report {
            get {
                return this.reportField;
            }
            set {
                this.reportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("report", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoRPPredefinedReportType[] predefinedReports {
            get {
                return this.predefinedReportsField;
            }
            set {
                this.predefinedReportsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPSettingsTypeReports reports {
            get {
                return this.reportsField;
            }
            set {
                this.reportsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRPReportGroupSettingsType groupSettings {
            get {
                return this.groupSettingsField;
            }
            set {
                this.groupSettingsField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("historicalReportData", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoRPHistoricalReportDataType[] historicalReportsData {
            get {
                return this.historicalReportsDataField;
            }
            set {
                this.historicalReportsDataField = value;
            }
        }
    }
}
