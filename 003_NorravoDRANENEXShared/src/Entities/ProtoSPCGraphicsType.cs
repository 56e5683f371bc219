namespace Norravo.DRANENEX.Shared.Entities {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProtoSPCGraphicsVideoDeviceType {
        private string nameField;

        private string gpuField;

        private int vendorIdField;

        private bool vendorIdFieldSpecified;

        private int deviceIdField;

        private bool deviceIdFieldSpecified;

        private int revisionField;

        private bool revisionFieldSpecified;

        private string subvendorField;

        private string subsystemField;

        private string technologyField;

        private int dieSizeField;

        private bool dieSizeFieldSpecified;

        private double transistorsField;

        private bool transistorsFieldSpecified;

        private System.DateTime releaseDateField;

        private bool releaseDateFieldSpecified;

        private string dxSupportField;

        private string dxShaderModelField;

        private string openGlSupportField;

        private string busField;

        private uint pcieDownstreamWidthField;

        private bool pcieDownstreamWidthFieldSpecified;

        private ProtoSPCGraphicsVideoDeviceTypeGpuClock gpuClockField;

        private ProtoSPCGraphicsVideoDeviceTypeMemoryClock memoryClockField;

        private string driverField;

        private string driverVersionField;

        private string driverPackVersionField;

        private ProtoSPCGraphicsVideoDeviceTypeBiosCoreClock biosCoreClockField;

        private ProtoSPCGraphicsVideoDeviceTypeBiosMemoryClock biosMemoryClockField;

        private ProtoSPCGraphicsVideoDeviceTypeTemperature temperatureField;

        private ProtoSPCGraphicsVideoDeviceTypeCoreVoltage coreVoltageField;

        private string biosVersionField;

        private int ropsField;

        private bool ropsFieldSpecified;

        private int unifiedShadersField;

        private bool unifiedShadersFieldSpecified;

        private int shadersPixelsField;

        private bool shadersPixelsFieldSpecified;

        private int shadersVertexesField;

        private bool shadersVertexesFieldSpecified;

        private int shadersGeometryField;

        private bool shadersGeometryFieldSpecified;

        private string memoryTypeField;

        private long physicalMemoryField;

        private bool physicalMemoryFieldSpecified;

        private long virtualMemoryField;

        private bool virtualMemoryFieldSpecified;

        private string busWidthField;

        private int ropRateField;

        private bool ropRateFieldSpecified;

        private double bandwidthField;

        private bool bandwidthFieldSpecified;

        private ProtoSPCGraphicsVideoDeviceTypeVoltage voltageField;

        private ProtoSPCGraphicsVideoDeviceTypeActivePerformanceLevel activePerformanceLevelField;

        private ProtoSPCGraphicsVideoDevicePerformanceLevelType[] performanceLevelsField;

        private bool foundInLookupField;

        private bool foundInLookupFieldSpecified;

        private ProtoSPCGraphicsVideoDeviceTypeShaderClock shaderClockField;

        private uint agpApertureField;

        private bool agpApertureFieldSpecified;

        private uint apertureRateField;

        private bool apertureRateFieldSpecified;

        private ProtoSPCGraphicsVideoDeviceTypeBusInterface busInterfaceField;

        private bool busInterfaceFieldSpecified;

        private bool sliEnabledField;

        private bool sliEnabledFieldSpecified;

        private string[] sliAdaptersField;

        private string deviceStringField;

        private bool crossDisplayEnabledField;

        private bool crossDisplayEnabledFieldSpecified;

        private string[] crossDisplayAdaptersField;

        private string[] crossDisplayRenderingAdaptersField;

        private string manufacturerField;

        private int entityIdField;

        private bool entityIdFieldSpecified;

        private int entityTypeIdField;

        private bool entityTypeIdFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gpu {
            get {
                return this.gpuField;
            }
            set {
                this.gpuField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int vendorId {
            get {
                return this.vendorIdField;
            }
            set {
                this.vendorIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vendorIdSpecified {
            get {
                return this.vendorIdFieldSpecified;
            }
            set {
                this.vendorIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int deviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIdSpecified {
            get {
                return this.deviceIdFieldSpecified;
            }
            set {
                this.deviceIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revisionSpecified {
            get {
                return this.revisionFieldSpecified;
            }
            set {
                this.revisionFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string subvendor {
            get {
                return this.subvendorField;
            }
            set {
                this.subvendorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string subsystem {
            get {
                return this.subsystemField;
            }
            set {
                this.subsystemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string technology {
            get {
                return this.technologyField;
            }
            set {
                this.technologyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int dieSize {
            get {
                return this.dieSizeField;
            }
            set {
                this.dieSizeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dieSizeSpecified {
            get {
                return this.dieSizeFieldSpecified;
            }
            set {
                this.dieSizeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double transistors {
            get {
                return this.transistorsField;
            }
            set {
                this.transistorsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transistorsSpecified {
            get {
                return this.transistorsFieldSpecified;
            }
            set {
                this.transistorsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime releaseDate {
            get {
                return this.releaseDateField;
            }
            set {
                this.releaseDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool releaseDateSpecified {
            get {
                return this.releaseDateFieldSpecified;
            }
            set {
                this.releaseDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dxSupport {
            get {
                return this.dxSupportField;
            }
            set {
                this.dxSupportField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dxShaderModel {
            get {
                return this.dxShaderModelField;
            }
            set {
                this.dxShaderModelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string openGlSupport {
            get {
                return this.openGlSupportField;
            }
            set {
                this.openGlSupportField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bus {
            get {
                return this.busField;
            }
            set {
                this.busField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint pcieDownstreamWidth {
            get {
                return this.pcieDownstreamWidthField;
            }
            set {
                this.pcieDownstreamWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pcieDownstreamWidthSpecified {
            get {
                return this.pcieDownstreamWidthFieldSpecified;
            }
            set {
                this.pcieDownstreamWidthFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCGraphicsVideoDeviceTypeGpuClock gpuClock {
            get {
                return this.gpuClockField;
            }
            set {
                this.gpuClockField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCGraphicsVideoDeviceTypeMemoryClock memoryClock {
            get {
                return this.memoryClockField;
            }
            set {
                this.memoryClockField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string driverVersion {
            get {
                return this.driverVersionField;
            }
            set {
                this.driverVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string driverPackVersion {
            get {
                return this.driverPackVersionField;
            }
            set {
                this.driverPackVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCGraphicsVideoDeviceTypeBiosCoreClock biosCoreClock {
            get {
                return this.biosCoreClockField;
            }
            set {
                this.biosCoreClockField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCGraphicsVideoDeviceTypeBiosMemoryClock biosMemoryClock {
            get {
                return this.biosMemoryClockField;
            }
            set {
                this.biosMemoryClockField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCGraphicsVideoDeviceTypeTemperature temperature {
            get {
                return this.temperatureField;
            }
            set {
                this.temperatureField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCGraphicsVideoDeviceTypeCoreVoltage coreVoltage {
            get {
                return this.coreVoltageField;
            }
            set {
                this.coreVoltageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string biosVersion {
            get {
                return this.biosVersionField;
            }
            set {
                this.biosVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int rops {
            get {
                return this.ropsField;
            }
            set {
                this.ropsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ropsSpecified {
            get {
                return this.ropsFieldSpecified;
            }
            set {
                this.ropsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int unifiedShaders {
            get {
                return this.unifiedShadersField;
            }
            set {
                this.unifiedShadersField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unifiedShadersSpecified {
            get {
                return this.unifiedShadersFieldSpecified;
            }
            set {
                this.unifiedShadersFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int shadersPixels {
            get {
                return this.shadersPixelsField;
            }
            set {
                this.shadersPixelsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shadersPixelsSpecified {
            get {
                return this.shadersPixelsFieldSpecified;
            }
            set {
                this.shadersPixelsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int shadersVertexes {
            get {
                return this.shadersVertexesField;
            }
            set {
                this.shadersVertexesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shadersVertexesSpecified {
            get {
                return this.shadersVertexesFieldSpecified;
            }
            set {
                this.shadersVertexesFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int shadersGeometry {
            get {
                return this.shadersGeometryField;
            }
            set {
                this.shadersGeometryField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shadersGeometrySpecified {
            get {
                return this.shadersGeometryFieldSpecified;
            }
            set {
                this.shadersGeometryFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string memoryType {
            get {
                return this.memoryTypeField;
            }
            set {
                this.memoryTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long physicalMemory {
            get {
                return this.physicalMemoryField;
            }
            set {
                this.physicalMemoryField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool physicalMemorySpecified {
            get {
                return this.physicalMemoryFieldSpecified;
            }
            set {
                this.physicalMemoryFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long virtualMemory {
            get {
                return this.virtualMemoryField;
            }
            set {
                this.virtualMemoryField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool virtualMemorySpecified {
            get {
                return this.virtualMemoryFieldSpecified;
            }
            set {
                this.virtualMemoryFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string busWidth {
            get {
                return this.busWidthField;
            }
            set {
                this.busWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ropRate {
            get {
                return this.ropRateField;
            }
            set {
                this.ropRateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ropRateSpecified {
            get {
                return this.ropRateFieldSpecified;
            }
            set {
                this.ropRateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double bandwidth {
            get {
                return this.bandwidthField;
            }
            set {
                this.bandwidthField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bandwidthSpecified {
            get {
                return this.bandwidthFieldSpecified;
            }
            set {
                this.bandwidthFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCGraphicsVideoDeviceTypeVoltage voltage {
            get {
                return this.voltageField;
            }
            set {
                this.voltageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCGraphicsVideoDeviceTypeActivePerformanceLevel activePerformanceLevel {
            get {
                return this.activePerformanceLevelField;
            }
            set {
                this.activePerformanceLevelField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("performanceLevel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoSPCGraphicsVideoDevicePerformanceLevelType[] performanceLevels {
            get {
                return this.performanceLevelsField;
            }
            set {
                this.performanceLevelsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool foundInLookup {
            get {
                return this.foundInLookupField;
            }
            set {
                this.foundInLookupField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool foundInLookupSpecified {
            get {
                return this.foundInLookupFieldSpecified;
            }
            set {
                this.foundInLookupFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCGraphicsVideoDeviceTypeShaderClock shaderClock {
            get {
                return this.shaderClockField;
            }
            set {
                this.shaderClockField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint agpAperture {
            get {
                return this.agpApertureField;
            }
            set {
                this.agpApertureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agpApertureSpecified {
            get {
                return this.agpApertureFieldSpecified;
            }
            set {
                this.agpApertureFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uint apertureRate {
            get {
                return this.apertureRateField;
            }
            set {
                this.apertureRateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool apertureRateSpecified {
            get {
                return this.apertureRateFieldSpecified;
            }
            set {
                this.apertureRateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoSPCGraphicsVideoDeviceTypeBusInterface busInterface {
            get {
                return this.busInterfaceField;
            }
            set {
                this.busInterfaceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool busInterfaceSpecified {
            get {
                return this.busInterfaceFieldSpecified;
            }
            set {
                this.busInterfaceFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool sliEnabled {
            get {
                return this.sliEnabledField;
            }
            set {
                this.sliEnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sliEnabledSpecified {
            get {
                return this.sliEnabledFieldSpecified;
            }
            set {
                this.sliEnabledFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("adapter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] sliAdapters {
            get {
                return this.sliAdaptersField;
            }
            set {
                this.sliAdaptersField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string deviceString {
            get {
                return this.deviceStringField;
            }
            set {
                this.deviceStringField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool crossDisplayEnabled {
            get {
                return this.crossDisplayEnabledField;
            }
            set {
                this.crossDisplayEnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool crossDisplayEnabledSpecified {
            get {
                return this.crossDisplayEnabledFieldSpecified;
            }
            set {
                this.crossDisplayEnabledFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("adapter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] crossDisplayAdapters {
            get {
                return this.crossDisplayAdaptersField;
            }
            set {
                this.crossDisplayAdaptersField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("adapter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] crossDisplayRenderingAdapters {
            get {
                return this.crossDisplayRenderingAdaptersField;
            }
            set {
                this.crossDisplayRenderingAdaptersField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityIdSpecified {
            get {
                return this.entityIdFieldSpecified;
            }
            set {
                this.entityIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityTypeId {
            get {
                return this.entityTypeIdField;
            }
            set {
                this.entityTypeIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityTypeIdSpecified {
            get {
                return this.entityTypeIdFieldSpecified;
            }
            set {
                this.entityTypeIdFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProtoSPCGraphicsVideoDeviceTypeGpuClock {
        private int entityIdField;

        private bool entityIdFieldSpecified;

        private int entityTypeIdField;

        private bool entityTypeIdFieldSpecified;

        private long valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityIdSpecified {
            get {
                return this.entityIdFieldSpecified;
            }
            set {
                this.entityIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityTypeId {
            get {
                return this.entityTypeIdField;
            }
            set {
                this.entityTypeIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityTypeIdSpecified {
            get {
                return this.entityTypeIdFieldSpecified;
            }
            set {
                this.entityTypeIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public long Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProtoSPCGraphicsVideoDeviceTypeMemoryClock {
        private int entityIdField;

        private bool entityIdFieldSpecified;

        private int entityTypeIdField;

        private bool entityTypeIdFieldSpecified;

        private long valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityIdSpecified {
            get {
                return this.entityIdFieldSpecified;
            }
            set {
                this.entityIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityTypeId {
            get {
                return this.entityTypeIdField;
            }
            set {
                this.entityTypeIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityTypeIdSpecified {
            get {
                return this.entityTypeIdFieldSpecified;
            }
            set {
                this.entityTypeIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public long Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProtoSPCGraphicsVideoDeviceTypeBiosCoreClock {
        private int entityIdField;

        private bool entityIdFieldSpecified;

        private int entityTypeIdField;

        private bool entityTypeIdFieldSpecified;

        private long valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityIdSpecified {
            get {
                return this.entityIdFieldSpecified;
            }
            set {
                this.entityIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityTypeId {
            get {
                return this.entityTypeIdField;
            }
            set {
                this.entityTypeIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityTypeIdSpecified {
            get {
                return this.entityTypeIdFieldSpecified;
            }
            set {
                this.entityTypeIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public long Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProtoSPCGraphicsVideoDeviceTypeBiosMemoryClock {
        private int entityIdField;

        private bool entityIdFieldSpecified;

        private int entityTypeIdField;

        private bool entityTypeIdFieldSpecified;

        private long valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityIdSpecified {
            get {
                return this.entityIdFieldSpecified;
            }
            set {
                this.entityIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityTypeId {
            get {
                return this.entityTypeIdField;
            }
            set {
                this.entityTypeIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityTypeIdSpecified {
            get {
                return this.entityTypeIdFieldSpecified;
            }
            set {
                this.entityTypeIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public long Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProtoSPCGraphicsVideoDeviceTypeTemperature {
        private int entityIdField;

        private bool entityIdFieldSpecified;

        private int entityTypeIdField;

        private bool entityTypeIdFieldSpecified;

        private float valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityIdSpecified {
            get {
                return this.entityIdFieldSpecified;
            }
            set {
                this.entityIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int entityTypeId {
            get {
                return this.entityTypeIdField;
            }
            set {
                this.entityTypeIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entityTypeIdSpecified {
            get {
                return this.entityTypeIdFieldSpecified;
            }
            set {
                this.entityTypeIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProtoSPCGraphicsVideoDeviceTypeCoreVoltage {
        private double valueField;

        [System.Xml.Serialization.XmlTextAttribute()]
        public double Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
