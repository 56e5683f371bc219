/*
 * Stores application settings in one XML file whose folder and name come from the derived class.
 * The document is loaded on first use through SettingsXML and kept for the life of the provider.
 * GetPropertyValues reads each setting's text, falling back to its default; SetPropertyValues
 * writes every value into the in-memory document and then saves the whole file. A setting that
 * carries SettingsManageabilityAttribute lives directly under the Settings root; any other lives
 * under a child named after the machine.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Security.AccessControl;

namespace Norravo.DRANENEX.Shared.Common
{
	/// <summary>
	/// The settings of both programs in an XML file: each program's PFSettingsProvider derives from
	/// this one and names its settings folder and file.
	/// </summary>
	public abstract class PFSettingsProvider : SettingsProvider
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Null until SettingsXML first loads or creates it; changes collect here until the next
		/// save.
		/// </summary>
		private XmlDocument settingsXml;
        private static readonly string SettingsRootNodeName = "Settings";

		public override string ApplicationName
		{
			get
			{
				return Application.ProductName;
			}
			set
			{
				//Do nothing
			}
		}

		public override string Name
		{
			get
			{
				return "Norravo Custom Settings Provider";
			}
		}

		public override void Initialize(string name, NameValueCollection config)
		{
			// Registers under ApplicationName and ignores the given name.
			base.Initialize(ApplicationName,config);
		}

		public virtual string GetAppSettingsPath()
		{
			// Stays null only if GetSettingsFolder throws; if only CreateDirectory fails, the path
			// is still returned.
			string appSettingsPath = null;
			try
			{
				appSettingsPath = GetSettingsFolder();
				if (!Directory.Exists(appSettingsPath))
				{
					Directory.CreateDirectory(appSettingsPath);
				}
			}
			catch (Exception ex)
			{
                log.Error("Error getting settings location", ex);
			}
			return appSettingsPath;
		}

		protected abstract string GetSettingsFolder();

		public abstract string GetAppSettingsFilename();

		public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
		{
			// Every value is written, changed or not.
			foreach (SettingsPropertyValue settingsProperty in collection)
			{
				SetValue(settingsProperty);
			}

			try
			{
				var fullPath = Path.Combine(GetAppSettingsPath(), GetAppSettingsFilename());
				log.Info("Saving configuration");
				// Any failure here is logged and not rethrown, so the caller's save does not see
				// it.
				SettingsXML.Save(fullPath);
				FileInfo fi = new FileInfo(fullPath);
				FileSecurity fSecurity = fi.GetAccessControl();
				// After each save, a rule allowing Everyone to modify the file is added.
				fSecurity.AddAccessRule(new FileSystemAccessRule(
					"Everyone", FileSystemRights.Modify, AccessControlType.Allow));

				fi.SetAccessControl(fSecurity);
			}
			catch (Exception ex)
			{
				log.Error("Error saving configuration file", ex);
			}
		}

		public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
		{
			SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
			foreach (SettingsProperty setting in collection)
			{
				SettingsPropertyValue value = new SettingsPropertyValue(setting);
				value.IsDirty = false;
				// Handed over as a string; the settings framework converts it to the property's
				// type.
				value.SerializedValue = GetValue(setting);
				values.Add(value);
			}
			
			return values;
		}

		private XmlDocument SettingsXML
		{
			get
			{
				if (settingsXml == null)
				{
					settingsXml = new XmlDocument();
					// With no resolver, external references in the file are not loaded.
					settingsXml.XmlResolver = null;

					try
					{
						log.Info("Opening configuration file");
						settingsXml.Load(Path.Combine(GetAppSettingsPath(),GetAppSettingsFilename()));
					}
					catch(Exception ex)
					{
                        log.Error("Could not load configuration file", ex);

						// A missing or unreadable file starts a document with only a declaration
						// and an empty Settings root; it is written out at the next save.
						XmlDeclaration dec = settingsXml.CreateXmlDeclaration("1.0","utf-8",string.Empty);
						settingsXml.AppendChild(dec);
                        XmlNode mainNode = settingsXml.CreateNode(XmlNodeType.Element, SettingsRootNodeName, "");
						settingsXml.AppendChild(mainNode);
					}
				}
				return settingsXml;
			}
		}

		private string GetValue(SettingsProperty setting)
		{
			string ret="";

			try
			{
				if(IsRoaming(setting))
				{
					// Example: a roaming setting Language is read from Settings/Language, a
					// per-machine one on host PC01 from Settings/PC01/Language.
					ret = SettingsXML.SelectSingleNode(SettingsRootNodeName+"/"+ setting.Name).InnerText;
				}
				else
				{
                    ret = SettingsXML.SelectSingleNode(SettingsRootNodeName+"/" + Environment.MachineName + "/" + setting.Name).InnerText;
				}
			}
			catch 
			{
				// A missing node makes SelectSingleNode return null, so reading InnerText throws
				// and lands here; the default's text is used, or an empty string.
				if(setting.DefaultValue != null)
				{
					ret = setting.DefaultValue.ToString();
				}
				else
				{
					ret = "";
				}
			}
			return ret;
		}

		private void SetValue(SettingsPropertyValue property)
		{
			
			XmlElement machineNode=null;
			XmlElement valueNode=null;

			try
			{
				if(IsRoaming(property.Property ))
				{
					valueNode = (XmlElement) SettingsXML.SelectSingleNode(SettingsRootNodeName+"/"+property.Name);
				}
				else
				{
                    valueNode = (XmlElement)SettingsXML.SelectSingleNode(SettingsRootNodeName+"/" + Environment.MachineName + "/" + property.Name);
				}
			}
			catch
			{
			}

			// An existing node is overwritten; otherwise a new one is created in the proper place.
			if(valueNode != null)
			{
				valueNode.InnerText = property.SerializedValue.ToString();
			}
			else
			{
				if(IsRoaming(property.Property ))
				{
					valueNode = SettingsXML.CreateElement(property.Name);
					valueNode.InnerText = property.SerializedValue.ToString();
					SettingsXML.SelectSingleNode(SettingsRootNodeName).AppendChild(valueNode);
				}
				else
				{
					try
					{                        
                        machineNode = (XmlElement) SettingsXML.SelectSingleNode(SettingsRootNodeName+"/" + System.Environment.MachineName);                    
					}
					catch
					{
                        machineNode = SettingsXML.CreateElement(Environment.MachineName);
						SettingsXML.SelectSingleNode(SettingsRootNodeName).AppendChild(machineNode);
					}
					// SelectSingleNode returns null for a missing machine node rather than
					// throwing, so this check is what creates it on first save.
					if(machineNode == null)
					{
                        machineNode = SettingsXML.CreateElement(Environment.MachineName);
						SettingsXML.SelectSingleNode(SettingsRootNodeName).AppendChild(machineNode);
					}
					valueNode = SettingsXML.CreateElement(property.Name);
					valueNode.InnerText = property.SerializedValue.ToString();
					machineNode.AppendChild(valueNode);
				}
			}
		}

		/// <summary>
		/// Any SettingsManageabilityAttribute on the property counts, whatever its value.
		/// </summary>
		private bool IsRoaming(SettingsProperty property)
		{
			foreach (DictionaryEntry d in property.Attributes)
			{
				Attribute a = (Attribute)d.Value;
				if (a is SettingsManageabilityAttribute)
				{
					return true;
				}
			}

			return false;
		}
	}
}
