namespace Norravo.DRANENEX.Shared.Entities
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlRootAttribute("message", Namespace = "", IsNullable = false)]
	public class ProtoMessage
	{

		private ProtoRequestType[] requestsField;

		private ProtoNotificationType[] notificationsField;

		private ProtoResponseType[] responsesField;

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlArrayItemAttribute("request", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
		public ProtoRequestType[] requests
		{
			get
			{
				return this.requestsField;
			}
			set
			{
				this.requestsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlArrayItemAttribute("notification", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
		public ProtoNotificationType[] notifications
		{
			get
			{
				return this.notificationsField;
			}
			set
			{
				this.notificationsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlArrayItemAttribute("response", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
		public ProtoResponseType[] responses
		{
			get
			{
				return this.responsesField;
			}
			set
			{
				this.responsesField = value;
			}
		}
	}
}
