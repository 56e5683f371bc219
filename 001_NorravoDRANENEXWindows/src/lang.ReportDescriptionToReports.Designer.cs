namespace Norravo.DRANENEX.Windows {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class lang {
        
        internal static string ReportDescription_B43E5F6D33B44745B94159A2C530323D {
            get {
                return ResourceManager.GetString("ReportDescription_B43E5F6D33B44745B94159A2C530323D", resourceCulture);
            }
        }
        
        internal static string ReportDescription_C28F9C45326A44048664D669AC09E5AF {
            get {
                return ResourceManager.GetString("ReportDescription_C28F9C45326A44048664D669AC09E5AF", resourceCulture);
            }
        }
        
        internal static string ReportDescription_CA1E9628DB83415EB051A474F07116BD {
            get {
                return ResourceManager.GetString("ReportDescription_CA1E9628DB83415EB051A474F07116BD", resourceCulture);
            }
        }
        
        internal static string ReportDescription_F3D0D6A4A5F44AA3824B6118754284DA {
            get {
                return ResourceManager.GetString("ReportDescription_F3D0D6A4A5F44AA3824B6118754284DA", resourceCulture);
            }
        }
        
        internal static string ReportEmptyValue_Invalid {
            get {
                return ResourceManager.GetString("ReportEmptyValue_Invalid", resourceCulture);
            }
        }
        
        internal static string ReportEmptyValue_Never {
            get {
                return ResourceManager.GetString("ReportEmptyValue_Never", resourceCulture);
            }
        }
        
        internal static string ReportEmptyValue_NoScore {
            get {
                return ResourceManager.GetString("ReportEmptyValue_NoScore", resourceCulture);
            }
        }
        
        internal static string ReportEmptyValue_NoValue {
            get {
                return ResourceManager.GetString("ReportEmptyValue_NoValue", resourceCulture);
            }
        }
        
        internal static string ReportExtraDataAnnotation_DiskFreeSpace {
            get {
                return ResourceManager.GetString("ReportExtraDataAnnotation_DiskFreeSpace", resourceCulture);
            }
        }
        
        internal static string ReportExtraDataCaption_DiskFreeSpace {
            get {
                return ResourceManager.GetString("ReportExtraDataCaption_DiskFreeSpace", resourceCulture);
            }
        }
        
        internal static string ReportExtraDataCaption_Group {
            get {
                return ResourceManager.GetString("ReportExtraDataCaption_Group", resourceCulture);
            }
        }
        
        internal static string ReportExtraDataCaption_Guid {
            get {
                return ResourceManager.GetString("ReportExtraDataCaption_Guid", resourceCulture);
            }
        }
        
        internal static string ReportExtraDataCaption_NetworkDeviceName {
            get {
                return ResourceManager.GetString("ReportExtraDataCaption_NetworkDeviceName", resourceCulture);
            }
        }
        
        internal static string ReportExtraDataCaption_NetworkDeviceState {
            get {
                return ResourceManager.GetString("ReportExtraDataCaption_NetworkDeviceState", resourceCulture);
            }
        }
        
        internal static string ReportFilterName_AgentVersion {
            get {
                return ResourceManager.GetString("ReportFilterName_AgentVersion", resourceCulture);
            }
        }
        
        internal static string ReportFilterName_Cpu {
            get {
                return ResourceManager.GetString("ReportFilterName_Cpu", resourceCulture);
            }
        }
        
        internal static string ReportFilterName_DriveType {
            get {
                return ResourceManager.GetString("ReportFilterName_DriveType", resourceCulture);
            }
        }
        
        internal static string ReportFilterName_GroupName {
            get {
                return ResourceManager.GetString("ReportFilterName_GroupName", resourceCulture);
            }
        }
        
        internal static string ReportFilterName_Host {
            get {
                return ResourceManager.GetString("ReportFilterName_Host", resourceCulture);
            }
        }
        
        internal static string ReportFilterName_HostState {
            get {
                return ResourceManager.GetString("ReportFilterName_HostState", resourceCulture);
            }
        }
        
        internal static string ReportFilterName_LogicalDisk {
            get {
                return ResourceManager.GetString("ReportFilterName_LogicalDisk", resourceCulture);
            }
        }
        
        internal static string ReportFilterName_NotSupported {
            get {
                return ResourceManager.GetString("ReportFilterName_NotSupported", resourceCulture);
            }
        }
        
        internal static string ReportFilterName_Time {
            get {
                return ResourceManager.GetString("ReportFilterName_Time", resourceCulture);
            }
        }
        
        internal static string ReportFilterName_Unknown {
            get {
                return ResourceManager.GetString("ReportFilterName_Unknown", resourceCulture);
            }
        }
        
        internal static string ReportGrouperName_CCRuleResultId {
            get {
                return ResourceManager.GetString("ReportGrouperName_CCRuleResultId", resourceCulture);
            }
        }
        
        internal static string ReportGrouperName_Cpu {
            get {
                return ResourceManager.GetString("ReportGrouperName_Cpu", resourceCulture);
            }
        }
        
        internal static string ReportGrouperName_Host {
            get {
                return ResourceManager.GetString("ReportGrouperName_Host", resourceCulture);
            }
        }
        
        internal static string ReportGrouperName_LogicalDisk {
            get {
                return ResourceManager.GetString("ReportGrouperName_LogicalDisk", resourceCulture);
            }
        }
        
        internal static string ReportGrouperName_NotSupported {
            get {
                return ResourceManager.GetString("ReportGrouperName_NotSupported", resourceCulture);
            }
        }
        
        internal static string ReportGrouperName_Os {
            get {
                return ResourceManager.GetString("ReportGrouperName_Os", resourceCulture);
            }
        }
        
        internal static string ReportGrouperName_Time {
            get {
                return ResourceManager.GetString("ReportGrouperName_Time", resourceCulture);
            }
        }
        
        internal static string ReportGrouperName_Unknown {
            get {
                return ResourceManager.GetString("ReportGrouperName_Unknown", resourceCulture);
            }
        }
        
        internal static string ReportGroupName_B94728574BF44826A9189CEDD9FE6EA3 {
            get {
                return ResourceManager.GetString("ReportGroupName_B94728574BF44826A9189CEDD9FE6EA3", resourceCulture);
            }
        }
        
        internal static string ReportGroupName_D141C482DECA4E94B0F0BA084D42A028 {
            get {
                return ResourceManager.GetString("ReportGroupName_D141C482DECA4E94B0F0BA084D42A028", resourceCulture);
            }
        }
        
        internal static string ReportGroupName_ED67C811E1A14E21848AC70F1536EDFA {
            get {
                return ResourceManager.GetString("ReportGroupName_ED67C811E1A14E21848AC70F1536EDFA", resourceCulture);
            }
        }
        
        internal static string ReportMeasure_Unknown {
            get {
                return ResourceManager.GetString("ReportMeasure_Unknown", resourceCulture);
            }
        }
        
        internal static string ReportMeasureName_10002 {
            get {
                return ResourceManager.GetString("ReportMeasureName_10002", resourceCulture);
            }
        }
        
        internal static string ReportMeasureName_172 {
            get {
                return ResourceManager.GetString("ReportMeasureName_172", resourceCulture);
            }
        }
        
        internal static string ReportMeasureName_239 {
            get {
                return ResourceManager.GetString("ReportMeasureName_239", resourceCulture);
            }
        }
        
        internal static string ReportMeasureName_240 {
            get {
                return ResourceManager.GetString("ReportMeasureName_240", resourceCulture);
            }
        }
        
        internal static string ReportMeasureName_310 {
            get {
                return ResourceManager.GetString("ReportMeasureName_310", resourceCulture);
            }
        }
        
        internal static string ReportMeasureName_313 {
            get {
                return ResourceManager.GetString("ReportMeasureName_313", resourceCulture);
            }
        }
        
        internal static string ReportMeasureName_314 {
            get {
                return ResourceManager.GetString("ReportMeasureName_314", resourceCulture);
            }
        }
        
        internal static string ReportMeasureName_315 {
            get {
                return ResourceManager.GetString("ReportMeasureName_315", resourceCulture);
            }
        }
        
        internal static string ReportMeasureName_316 {
            get {
                return ResourceManager.GetString("ReportMeasureName_316", resourceCulture);
            }
        }
        
        internal static string ReportMeasureName_317 {
            get {
                return ResourceManager.GetString("ReportMeasureName_317", resourceCulture);
            }
        }
        
        internal static string ReportMeasureName_320 {
            get {
                return ResourceManager.GetString("ReportMeasureName_320", resourceCulture);
            }
        }
        
        internal static string ReportMeasureName_51 {
            get {
                return ResourceManager.GetString("ReportMeasureName_51", resourceCulture);
            }
        }
        
        internal static string ReportMeasureName_52 {
            get {
                return ResourceManager.GetString("ReportMeasureName_52", resourceCulture);
            }
        }
        
        internal static string ReportMeasureName_92 {
            get {
                return ResourceManager.GetString("ReportMeasureName_92", resourceCulture);
            }
        }
        
        internal static string ReportName_0F341EE6983340BF9DE2886D3EF993D8 {
            get {
                return ResourceManager.GetString("ReportName_0F341EE6983340BF9DE2886D3EF993D8", resourceCulture);
            }
        }
        
        internal static string ReportName_220734756987493B82B2B903E97FF48A {
            get {
                return ResourceManager.GetString("ReportName_220734756987493B82B2B903E97FF48A", resourceCulture);
            }
        }
        
        internal static string ReportName_261B443FFF384612A5A7B888A88513A8 {
            get {
                return ResourceManager.GetString("ReportName_261B443FFF384612A5A7B888A88513A8", resourceCulture);
            }
        }
        
        internal static string ReportName_28847D742D454118971DC35C272DC3B8 {
            get {
                return ResourceManager.GetString("ReportName_28847D742D454118971DC35C272DC3B8", resourceCulture);
            }
        }
        
        internal static string ReportName_383F4F59A19843638900ECB052073363 {
            get {
                return ResourceManager.GetString("ReportName_383F4F59A19843638900ECB052073363", resourceCulture);
            }
        }
        
        internal static string ReportName_46D058C64B4243B09D249934E0120669 {
            get {
                return ResourceManager.GetString("ReportName_46D058C64B4243B09D249934E0120669", resourceCulture);
            }
        }
        
        internal static string ReportName_4AC824DE76884993B08237FC585CF9C6 {
            get {
                return ResourceManager.GetString("ReportName_4AC824DE76884993B08237FC585CF9C6", resourceCulture);
            }
        }
        
        internal static string ReportName_8DBC086FADF4430B8B04E30FBC6E5750 {
            get {
                return ResourceManager.GetString("ReportName_8DBC086FADF4430B8B04E30FBC6E5750", resourceCulture);
            }
        }
        
        internal static string ReportName_9619458B8E5644819D19AEAEEBBC76A6 {
            get {
                return ResourceManager.GetString("ReportName_9619458B8E5644819D19AEAEEBBC76A6", resourceCulture);
            }
        }
        
        internal static string ReportName_98647794B0BA4F21B4B9350B3C0A7C76 {
            get {
                return ResourceManager.GetString("ReportName_98647794B0BA4F21B4B9350B3C0A7C76", resourceCulture);
            }
        }
        
        internal static string ReportName_9D3B539E11CD413ABCECC41BDB8D4CB8 {
            get {
                return ResourceManager.GetString("ReportName_9D3B539E11CD413ABCECC41BDB8D4CB8", resourceCulture);
            }
        }
        
        internal static string ReportName_B43E5F6D33B44745B94159A2C530323D {
            get {
                return ResourceManager.GetString("ReportName_B43E5F6D33B44745B94159A2C530323D", resourceCulture);
            }
        }
        
        internal static string ReportName_C28F9C45326A44048664D669AC09E5AF {
            get {
                return ResourceManager.GetString("ReportName_C28F9C45326A44048664D669AC09E5AF", resourceCulture);
            }
        }
        
        internal static string ReportName_CA1E9628DB83415EB051A474F07116BD {
            get {
                return ResourceManager.GetString("ReportName_CA1E9628DB83415EB051A474F07116BD", resourceCulture);
            }
        }
        
        internal static string ReportName_F3D0D6A4A5F44AA3824B6118754284DA {
            get {
                return ResourceManager.GetString("ReportName_F3D0D6A4A5F44AA3824B6118754284DA", resourceCulture);
            }
        }
        
        internal static string ReportTableView_Count {
            get {
                return ResourceManager.GetString("ReportTableView_Count", resourceCulture);
            }
        }
        
        internal static string ReportTableView_YLabels {
            get {
                return ResourceManager.GetString("ReportTableView_YLabels", resourceCulture);
            }
        }
        
        internal static string ReportTimeUnit_1Day {
            get {
                return ResourceManager.GetString("ReportTimeUnit_1Day", resourceCulture);
            }
        }
        
        internal static string ReportTimeUnit_1Hour {
            get {
                return ResourceManager.GetString("ReportTimeUnit_1Hour", resourceCulture);
            }
        }
        
        internal static string ReportTimeUnit_1Minute {
            get {
                return ResourceManager.GetString("ReportTimeUnit_1Minute", resourceCulture);
            }
        }
        
        internal static string ReportTimeUnit_NDays {
            get {
                return ResourceManager.GetString("ReportTimeUnit_NDays", resourceCulture);
            }
        }
        
        internal static string ReportTimeUnit_NHours {
            get {
                return ResourceManager.GetString("ReportTimeUnit_NHours", resourceCulture);
            }
        }
        
        internal static string ReportTimeUnit_NMinutes {
            get {
                return ResourceManager.GetString("ReportTimeUnit_NMinutes", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_Day {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_Day", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_General {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_General", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_HalfYear1 {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_HalfYear1", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_HalfYear2 {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_HalfYear2", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_Hour {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_Hour", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_LessThan1MinuteAgo {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_LessThan1MinuteAgo", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_LessThan1MinuteLeft {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_LessThan1MinuteLeft", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_Month {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_Month", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_Quarter1 {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_Quarter1", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_Quarter2 {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_Quarter2", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_Quarter3 {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_Quarter3", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_Quarter4 {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_Quarter4", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_Week {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_Week", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_XDaysAgo {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_XDaysAgo", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_XDaysLeft {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_XDaysLeft", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_XDaysXHoursAgo {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_XDaysXHoursAgo", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_XDaysXHoursLeft {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_XDaysXHoursLeft", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_XDaysXHoursXMinutesAgo {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_XDaysXHoursXMinutesAgo", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_XDaysXHoursXMinutesLeft {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_XDaysXHoursXMinutesLeft", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_XDaysXMinutesAgo {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_XDaysXMinutesAgo", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_XDaysXMinutesLeft {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_XDaysXMinutesLeft", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_XHoursAgo {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_XHoursAgo", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_XHoursLeft {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_XHoursLeft", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_XHoursXMinutesAgo {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_XHoursXMinutesAgo", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_XHoursXMinutesLeft {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_XHoursXMinutesLeft", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_XMinutesAgo {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_XMinutesAgo", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_XMinutesLeft {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_XMinutesLeft", resourceCulture);
            }
        }
        
        internal static string ReportTimeValueFormat_Year {
            get {
                return ResourceManager.GetString("ReportTimeValueFormat_Year", resourceCulture);
            }
        }
        
        internal static string RP_ACTMEASFRM_Chk_Expires {
            get {
                return ResourceManager.GetString("RP_ACTMEASFRM_Chk_Expires", resourceCulture);
            }
        }
        
        internal static string RP_ACTMEASFRM_ddMeasurementNullText {
            get {
                return ResourceManager.GetString("RP_ACTMEASFRM_ddMeasurementNullText", resourceCulture);
            }
        }
        
        internal static string RP_ACTMEASFRM_EndDate {
            get {
                return ResourceManager.GetString("RP_ACTMEASFRM_EndDate", resourceCulture);
            }
        }
        
        internal static string RP_ACTMEASFRM_FormTitle {
            get {
                return ResourceManager.GetString("RP_ACTMEASFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string RP_ACTMEASFRM_IsActive {
            get {
                return ResourceManager.GetString("RP_ACTMEASFRM_IsActive", resourceCulture);
            }
        }
        
        internal static string RP_ACTMEASFRM_Measurement {
            get {
                return ResourceManager.GetString("RP_ACTMEASFRM_Measurement", resourceCulture);
            }
        }
        
        internal static string RP_ACTMEASFRM_Name {
            get {
                return ResourceManager.GetString("RP_ACTMEASFRM_Name", resourceCulture);
            }
        }
        
        internal static string RP_ACTMEASFRM_Sampling {
            get {
                return ResourceManager.GetString("RP_ACTMEASFRM_Sampling", resourceCulture);
            }
        }
        
        internal static string RP_ACTMEASFRM_StartDate {
            get {
                return ResourceManager.GetString("RP_ACTMEASFRM_StartDate", resourceCulture);
            }
        }
        
        internal static string RP_ACTMEASFRM_Tab_Devices {
            get {
                return ResourceManager.GetString("RP_ACTMEASFRM_Tab_Devices", resourceCulture);
            }
        }
        
        internal static string RP_ACTMEASFRM_Tab_General {
            get {
                return ResourceManager.GetString("RP_ACTMEASFRM_Tab_General", resourceCulture);
            }
        }
        
        internal static string RP_CHARTTYPE_Bar {
            get {
                return ResourceManager.GetString("RP_CHARTTYPE_Bar", resourceCulture);
            }
        }
        
        internal static string RP_CHARTTYPE_CrossTable {
            get {
                return ResourceManager.GetString("RP_CHARTTYPE_CrossTable", resourceCulture);
            }
        }
        
        internal static string RP_CHARTTYPE_Pie {
            get {
                return ResourceManager.GetString("RP_CHARTTYPE_Pie", resourceCulture);
            }
        }
        
        internal static string RP_CHARTTYPE_Table {
            get {
                return ResourceManager.GetString("RP_CHARTTYPE_Table", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_Actions {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_Actions", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_Actions_CreateNewMeasurement {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_Actions_CreateNewMeasurement", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_Actions_Refresh {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_Actions_Refresh", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_Column_Active {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_Column_Active", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_Column_EndTime {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_Column_EndTime", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_Column_Name {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_Column_Name", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_Column_SamplingInterval {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_Column_SamplingInterval", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_Column_StartTime {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_Column_StartTime", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_DataCollecting {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_DataCollecting", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_General_EndTime {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_General_EndTime", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_General_Measure {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_General_Measure", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_General_MeasuredDevices {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_General_MeasuredDevices", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_General_Name {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_General_Name", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_General_SamplePeriod {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_General_SamplePeriod", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_General_StartTime {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_General_StartTime", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_SelectedElement {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_SelectedElement", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_SelectedElement_Delete {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_SelectedElement_Delete", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_Tab_Devices {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_Tab_Devices", resourceCulture);
            }
        }
        
        internal static string RP_DATACOLCTRL_Tab_General {
            get {
                return ResourceManager.GetString("RP_DATACOLCTRL_Tab_General", resourceCulture);
            }
        }
        
        internal static string RP_PREDREPFRM_Column_Filter {
            get {
                return ResourceManager.GetString("RP_PREDREPFRM_Column_Filter", resourceCulture);
            }
        }
        
        internal static string RP_PREDREPFRM_ddGroupersNullText {
            get {
                return ResourceManager.GetString("RP_PREDREPFRM_ddGroupersNullText", resourceCulture);
            }
        }
        
        internal static string RP_PREDREPFRM_ddMeasurementNullText {
            get {
                return ResourceManager.GetString("RP_PREDREPFRM_ddMeasurementNullText", resourceCulture);
            }
        }
        
        internal static string RP_PREDREPFRM_DefaultView {
            get {
                return ResourceManager.GetString("RP_PREDREPFRM_DefaultView", resourceCulture);
            }
        }
        
        internal static string RP_PREDREPFRM_FormTitle {
            get {
                return ResourceManager.GetString("RP_PREDREPFRM_FormTitle", resourceCulture);
            }
        }
        
        internal static string RP_PREDREPFRM_GroupBy {
            get {
                return ResourceManager.GetString("RP_PREDREPFRM_GroupBy", resourceCulture);
            }
        }
        
        internal static string RP_PREDREPFRM_Measurement {
            get {
                return ResourceManager.GetString("RP_PREDREPFRM_Measurement", resourceCulture);
            }
        }
        
        internal static string RP_PREDREPFRM_Name {
            get {
                return ResourceManager.GetString("RP_PREDREPFRM_Name", resourceCulture);
            }
        }
        
        internal static string RP_PREDREPFRM_Tab_Filters {
            get {
                return ResourceManager.GetString("RP_PREDREPFRM_Tab_Filters", resourceCulture);
            }
        }
        
        internal static string RP_PREDREPFRM_Tab_General {
            get {
                return ResourceManager.GetString("RP_PREDREPFRM_Tab_General", resourceCulture);
            }
        }
        
        internal static string RP_PREDREPFRM_Tab_Group {
            get {
                return ResourceManager.GetString("RP_PREDREPFRM_Tab_Group", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_ChartOptions {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_ChartOptions", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_ChartTooSmallText {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_ChartTooSmallText", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_CreateTemporaryGroup {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_CreateTemporaryGroup", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_EmptyDataSetReturned {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_EmptyDataSetReturned", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_GridMenu_GoToHost {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_GridMenu_GoToHost", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_HistoricalReportEntry {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_HistoricalReportEntry", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_HistoricalReports {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_HistoricalReports", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_InvalidChartType {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_InvalidChartType", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_LatestHistoricalReportEntry {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_LatestHistoricalReportEntry", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_NoReportData {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_NoReportData", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_PieEnableTopN {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_PieEnableTopN", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_PieOthers {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_PieOthers", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_PrintExport {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_PrintExport", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_Report {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_Report", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_ReportType {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_ReportType", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_RunReport {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_RunReport", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_ShowLabels {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_ShowLabels", resourceCulture);
            }
        }
        
        internal static string RP_REPORTRESULTSCTRL_TooMuchDataInfo {
            get {
                return ResourceManager.GetString("RP_REPORTRESULTSCTRL_TooMuchDataInfo", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_Actions {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_Actions", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_Actions_CreateNewReport {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_Actions_CreateNewReport", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_Actions_Refresh {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_Actions_Refresh", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_Column_DefaultView {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_Column_DefaultView", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_Column_Description {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_Column_Description", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_Column_Group {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_Column_Group", resourceCulture);
            }
        }
        
        internal static string RP_REPORTSCTRL_Column_Measure {
            get {
                return ResourceManager.GetString("RP_REPORTSCTRL_Column_Measure", resourceCulture);
            }
        }
    }
}
