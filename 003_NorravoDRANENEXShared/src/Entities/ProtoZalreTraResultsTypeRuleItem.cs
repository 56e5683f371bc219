using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraResultsTypeRuleItem {
        
        private string filepathField;
        
        private long sizeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filepath {
            get {
                return this.filepathField;
            }
            set {
                this.filepathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraResultsTypeRuleItem"/> class.
        /// </summary>
        public ProtoZalreTraResultsTypeRuleItem() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraResultsTypeRuleItem"/> class.
        /// </summary>
        /// <param name="item">Result item.</param>
        public ProtoZalreTraResultsTypeRuleItem(CCAppRuleResultItem item) {
            if (item == null)
                throw new ArgumentNullException("item");

            this.filepath = item.FullName;
            this.size = item.Size;
        }
    }
}
