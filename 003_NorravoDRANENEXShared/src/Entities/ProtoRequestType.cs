namespace Norravo.DRANENEX.Shared.Entities
{
	using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoRequestType {
        
        private int actionIdField;
        
        private System.DateTime dataTimeStampField;
        
        private bool dataTimeStampFieldSpecified;
        
        private string itemGuidField;
        
        private ProtoTimeSpanType timeSpanField;
        
        private ProtoLicenseType licenseField;
        
        private ProtoSettingsType settingsField;
        
        private ProtoZalreTraSettingsType zalretraSettingsField;
        
        private ProtoZalreTraResultsType zalretraResultsField;
        
        private ProtoHostType hostField;
        
        private ProtoHostSettingsType hostSettingsField;
        
        private ProtoIPRangeType ipRangeField;
        
        private ProtoGroupSettingsType groupSettingsField;
        
        private string[] hostListField;
        
        private ProtoPasswordChangeType newApplicationPasswordField;
        
        private ProtoUpdateInfoTypeUpdateFile[] updateInfoField;
        
        private ProtoOperationInfoType[] operationsInfoField;
        
        private ProtoCredentialsType loginInfoField;
        
        private ProtoNetworkProfileOptionsType networkProfileInfoField;
        
        private ProtoDFDataType defragglerDataField;

        private ProtoRPSettingsType reportingSettingsField;

        private ProtoRPResultsType reportingResultsField;

        private ProtoSPCDataType speccyDataField;

        private ProtoTimeSettingsType timeSettingsField;

        private ProtoMachineDebugInfoType machineDebugInfoField;
        
        private ProtoRequestTypeNotificationOptions notificationOptionsField;
        
        private ProtoRCDataType recuvaDataField;

		private ProtoGNDataType generalDataField;

		private string idField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int actionId
		{
			get
			{
				return this.actionIdField;
			}
			set
			{
				this.actionIdField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.DateTime dataTimeStamp
		{
			get
			{
				return this.dataTimeStampField;
			}
			set
			{
				this.dataTimeStampField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool dataTimeStampSpecified	
		{
			get
			{
				return this.dataTimeStampFieldSpecified;
			}
			set
			{
				this.dataTimeStampFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string itemGuid
		{
			get
			{
				return this.itemGuidField;
			}
			set
			{
				this.itemGuidField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoTimeSpanType timeSpan
		{
			get
			{
				return this.timeSpanField;
			}
			set
			{
				this.timeSpanField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoLicenseType license
		{
			get
			{
				return this.licenseField;
			}
			set
			{
				this.licenseField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoSettingsType settings
		{
			get
			{
				return this.settingsField;
			}
			set
			{
				this.settingsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoZalreTraSettingsType zalretraSettings
		{
			get
			{
				return this.zalretraSettingsField;
			}
			set
			{
				this.zalretraSettingsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoZalreTraResultsType zalretraResults
		{
			get
			{
				return this.zalretraResultsField;
			}
			set
			{
				this.zalretraResultsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoHostType host
		{
			get
			{
				return this.hostField;
			}
			set
			{
				this.hostField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoHostSettingsType hostSettings
		{
			get
			{
				return this.hostSettingsField;
			}
			set
			{
				this.hostSettingsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoIPRangeType ipRange
		{
			get
			{
				return this.ipRangeField;
			}
			set
			{
				this.ipRangeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoGroupSettingsType groupSettings
		{
			get
			{
				return this.groupSettingsField;
			}
			set
			{
				this.groupSettingsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlArrayItemAttribute("hostName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public string[] hostList
		{
			get
			{
				return this.hostListField;
			}
			set
			{
				this.hostListField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoPasswordChangeType newApplicationPassword
		{
			get
			{
				return this.newApplicationPasswordField;
			}
			set
			{
				this.newApplicationPasswordField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlArrayItemAttribute("updateFile", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public ProtoUpdateInfoTypeUpdateFile[] updateInfo
		{
			get
			{
				return this.updateInfoField;
			}
			set
			{
				this.updateInfoField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlArrayItemAttribute("operation", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public ProtoOperationInfoType[] operationsInfo
		{
			get
			{
				return this.operationsInfoField;
			}
			set
			{
				this.operationsInfoField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoCredentialsType loginInfo
		{
			get
			{
				return this.loginInfoField;
			}
			set
			{
				this.loginInfoField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoNetworkProfileOptionsType networkProfileInfo
		{
			get
			{
				return this.networkProfileInfoField;
			}
			set
			{
				this.networkProfileInfoField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoDFDataType defragglerData
		{
			get
			{
				return this.defragglerDataField;
			}
			set
			{
				this.defragglerDataField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoRPSettingsType reportingSettings
		{
			get
			{
				return this.reportingSettingsField;
			}
			set
			{
				this.reportingSettingsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoRPResultsType reportingResults
		{
			get
			{
				return this.reportingResultsField;
			}
			set
			{
				this.reportingResultsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoSPCDataType speccyData
		{
			get
			{
				return this.speccyDataField;
			}
			set
			{
				this.speccyDataField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoTimeSettingsType timeSettings
		{
			get
			{
				return this.timeSettingsField;
			}
			set
			{
				this.timeSettingsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoMachineDebugInfoType machineDebugInfo
		{
			get
			{
				return this.machineDebugInfoField;
			}
			set
			{
				this.machineDebugInfoField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoRequestTypeNotificationOptions notificationOptions
		{
			get
			{
				return this.notificationOptionsField;
			}
			set
			{
				this.notificationOptionsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoRCDataType recuvaData
		{
			get
			{
				return this.recuvaDataField;
			}
			set
			{
				this.recuvaDataField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ProtoGNDataType generalData
		{
			get
			{
				return this.generalDataField;
			}
			set
			{
				this.generalDataField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}
    }
}
