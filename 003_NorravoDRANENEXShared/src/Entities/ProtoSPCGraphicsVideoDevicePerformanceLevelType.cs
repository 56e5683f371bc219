namespace Norravo.DRANENEX.Shared.Entities {
    /// <summary>
    /// One performance level of a video device (ProtoSPCGraphicsVideoDeviceType.performanceLevels). The library reads none of its content, so no member is declared.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProtoSPCGraphicsVideoDevicePerformanceLevelType {
    }
}
