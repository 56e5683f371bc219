namespace Norravo.DRANENEX.Shared.Entities {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum ProtoScheduleMode {
        
        /// <remarks/>
        atStartup,
        
        /// <remarks/>
        once,
        
        /// <remarks/>
        daily,
        
        /// <remarks/>
        weekly,
        
        /// <remarks/>
        monthly,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum ProtoScheduleMonthlyModeType {
        
        /// <remarks/>
        days,
        
        /// <remarks/>
        daysOfWeek,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum ProtoSettingsTypeConnectionMode {
        
        /// <remarks/>
        direct,
        
        /// <remarks/>
        autoDetectProxy,
        
        /// <remarks/>
        manualProxy,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    public enum ProtoUsersInclusionModeType {
        
        /// <remarks/>
        all,
        
        /// <remarks/>
        specific,
    }
}
