using System;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraSettingsTypeUninstallItems {
        
        private ProtoCCUninstallItemType[] itemsField;
        
        private ProtoZalreTraSettingsTypeUninstallItemsIcons[] iconsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoCCUninstallItemType[] items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("icons", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraSettingsTypeUninstallItemsIcons[] icons {
            get {
                return this.iconsField;
            }
            set {
                this.iconsField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeUninstallItems"/> class.
        /// </summary>
        public ProtoZalreTraSettingsTypeUninstallItems() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeUninstallItems"/> class.
        /// </summary>
        /// <param name="items">Uninstall items.</param>
        public ProtoZalreTraSettingsTypeUninstallItems(CCUninstallItems items) {
            if (items == null)
                throw new ArgumentNullException("items");

            if (items.Items != null) {
                this.items = new ProtoCCUninstallItemType[items.Items.Count];
                for (Int32 i = 0; i < items.Items.Count; i++)
                    this.items[i] = new ProtoCCUninstallItemType(items.Items[i]);
            }
        }
    }
}
