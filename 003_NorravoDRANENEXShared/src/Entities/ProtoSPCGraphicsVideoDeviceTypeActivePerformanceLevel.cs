namespace Norravo.DRANENEX.Shared.Entities {
    /// <summary>
    /// The active performance level of a video device. The library reads none of its content, so no member is declared.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProtoSPCGraphicsVideoDeviceTypeActivePerformanceLevel {
    }
}
