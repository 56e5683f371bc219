/*
 * Stores application settings in one XML file under the common application data folder, as a
 * custom provider for the .NET settings system. Reads and writes both go through one cached
 * XmlDocument, which is loaded from disk on first access or built empty if loading fails. A
 * setting with a SettingsManageabilityAttribute is stored directly under the Settings root. Any
 * other setting is stored under a child element named after the current machine. Writing updates
 * the cached document first, then saves the whole document and grants Everyone modify rights on
 * the file.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Security.AccessControl;
using log4net;


namespace Norravo.DRANENEX.ServiceConfigTool
{
    public class PFSettingsProvider : SettingsProvider
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Root element name, and the first step of every XPath used to find a setting.
        /// </summary>
        private static readonly string SettingsRootNodeName = "Settings";

        /// <summary>
        /// Cached document, null until SettingsXML is first read. After that it is shared by
        /// GetValue and SetValue and is never reloaded.
        /// </summary>
        private XmlDocument settingsXml;        

        public override string ApplicationName
        {
            get
            {
                return Application.ProductName;
            }
            // The assigned value is discarded, so the getter always returns
            // Application.ProductName.
            set
            {
            }
        }

        public override string Name
        {
            get
            {
                return "Norravo Custom Settings Provider";
            }
        }

        public override void Initialize(string name, System.Collections.Specialized.NameValueCollection config)
        {
            // The provider is registered under ApplicationName rather than under the name passed
            // in, which is ignored.
            base.Initialize(this.ApplicationName, config);
        }

        public virtual string GetAppSettingsPath()
        {
            string path = null;
            try
            {
                // Builds CommonApplicationData\Norravo\ZalreTra Network\Management Service
                // Configuration and creates it if missing.
                path = Path.Combine(
                           Path.Combine(
                               Path.Combine(
                                   Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                   "Norravo")
                                   , "ZalreTra Network"),
                                   "Management Service Configuration");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception er)
            {
                // On failure the error is logged and null is returned. Path.Combine then throws in
                // its callers, and they catch it: reads fall back to an empty document and a save
                // is abandoned.
                log.Error("Error getting settings location", er);
            }
            return path;
        }

        public virtual string GetAppSettingsFilename()
        {
            return "ConfigTool.settings";
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            // Every value is written into the in-memory document before anything touches the disk.
            foreach (SettingsPropertyValue property in collection)
            {
                SetValue(property);
            }
            try
            {
                string path = Path.Combine(this.GetAppSettingsPath(), this.GetAppSettingsFilename());
                // The whole document is saved, not just the changed values. The save and the
                // access-rule change share one catch that ignores errors, so after a failure the
                // new values exist only in memory.
                this.SettingsXML.Save(path);

                //Add Modify rights to Everyone for this configuration file
                FileInfo fi = new FileInfo(path);
                FileSecurity fs = fi.GetAccessControl();
                fs.AddAccessRule(new FileSystemAccessRule("Everyone",
                                                          FileSystemRights.Modify,
                                                          AccessControlType.Allow));
                fi.SetAccessControl(fs);
            }
            catch
            {

            }
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty setting in collection)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(setting);
                // Values were just read from the store, so they start out unchanged.
                // SerializedValue is a string that SettingsPropertyValue converts to the
                // property's type when the value is accessed.
                value.IsDirty = false;
                value.SerializedValue = GetValue(setting);
                values.Add(value);
            }
            return values;
        }

        private XmlDocument SettingsXML
        {
            get
            {
                if (this.settingsXml == null)
                {
                    this.settingsXml = new XmlDocument();
                    try
                    {
                        // Loading fails when the file is missing or the XML is malformed, or when
                        // the path is null. In each case the catch builds a new document holding
                        // only an XML declaration and an empty Settings root.
                        this.settingsXml.Load(Path.Combine(this.GetAppSettingsPath(), this.GetAppSettingsFilename()));
                    }
                    catch
                    {
                        XmlDeclaration dec = this.settingsXml.CreateXmlDeclaration("1.0", "utf-8", String.Empty);
                        this.settingsXml.AppendChild(dec);
                        XmlNode docNode = this.settingsXml.CreateNode(XmlNodeType.Element, SettingsRootNodeName, "");
                        this.settingsXml.AppendChild(docNode);
                    }
                }
                return this.settingsXml;
            }
        }

        private string GetValue(SettingsProperty setting)
        {
            string ret = "";
            try
            {
                // For example, setting Port is looked up at Settings/Port if it has the attribute,
                // and at Settings/PC1/Port on machine PC1 if it does not.
                if (this.IsRoaming(setting))
                {
                    // A missing node makes SelectSingleNode return null, so reading InnerText
                    // throws and control goes to the catch.
                    ret = this.SettingsXML.SelectSingleNode(SettingsRootNodeName + "/" + setting.Name).InnerText;
                }
                else
                {
                    ret = this.SettingsXML.SelectSingleNode(SettingsRootNodeName + "/" + Environment.MachineName + "/" + setting.Name).InnerText;
                }
            }
            catch
            {
                // The fallback is the property's declared default as a string, or "" when it has
                // none.
                if (setting.DefaultValue != null)
                    ret = setting.DefaultValue.ToString();
                else
                    ret = "";
            }
            return ret;
        }

        private void SetValue(SettingsPropertyValue property)
        {
            XmlElement machineNode = null;
            XmlElement settingNode = null;
            //try to get setting node
            try
            {
                if (this.IsRoaming(property.Property))
                {
                    settingNode = (XmlElement)this.SettingsXML.SelectSingleNode(SettingsRootNodeName + "/" + property.Name);
                }
                else
                {
                    settingNode = (XmlElement)this.SettingsXML.SelectSingleNode(SettingsRootNodeName + "/" + Environment.MachineName + "/" + property.Name);
                }
            }
            catch
            {
            }
            // node found
            if (settingNode != null)
            {
                // An existing node is overwritten in place, so repeated saves do not add duplicate
                // elements.
                settingNode.InnerText = property.SerializedValue.ToString();
            }
            else
            {
                //no node, create new one
                if (this.IsRoaming(property.Property))
                {
                    settingNode = this.SettingsXML.CreateElement(property.Name);
                    settingNode.InnerText = property.SerializedValue.ToString();
                    this.SettingsXML.SelectSingleNode(SettingsRootNodeName).AppendChild(settingNode);
                }
                else
                {
                    try
                    {
                        //get machine node
                        machineNode = (XmlElement)this.SettingsXML.SelectSingleNode(SettingsRootNodeName + "/" + Environment.MachineName);
                    }
                    catch
                    {
                        //create it
                        machineNode = this.SettingsXML.CreateElement(Environment.MachineName);
                        this.SettingsXML.SelectSingleNode(SettingsRootNodeName).AppendChild(machineNode);
                    }
                    if (machineNode == null)
                    {
                        machineNode = this.SettingsXML.CreateElement(Environment.MachineName);
                        this.SettingsXML.SelectSingleNode(SettingsRootNodeName).AppendChild(machineNode);
                    }
                    // New per-machine settings are appended as children of the machine element.
                    settingNode = this.SettingsXML.CreateElement(property.Name);
                    settingNode.InnerText = property.SerializedValue.ToString();
                    machineNode.AppendChild(settingNode);
                }
            }
        }

        private bool IsRoaming(SettingsProperty property)
        {
            // Returns true as soon as any attribute on the property is a
            // SettingsManageabilityAttribute, regardless of its value.
            foreach (System.Collections.DictionaryEntry d in property.Attributes)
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
