using System;
using System.Collections.Generic;
using Norravo.DRANENEX.Shared.Entities.ZalreTra;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraSettingsTypeStartupItems {
        
        private ProtoCCStartupItemType[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoCCStartupItemType[] items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeStartupItems"/> class.
        /// </summary>
        public ProtoZalreTraSettingsTypeStartupItems() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraSettingsTypeStartupItems"/> class.
        /// </summary>
        /// <param name="items">Startup items.</param>
        public ProtoZalreTraSettingsTypeStartupItems(List<CCStartupItem> items) {
            if (items == null)
                throw new ArgumentNullException("items");

            this.items = new ProtoCCStartupItemType[items.Count];
            for (Int32 i = 0; i < items.Count; i++)
                this.items[i] = new ProtoCCStartupItemType(items[i]);
        }
    }
}
