using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraResultsTypeRule {
        
        private int idField;
        
        private long totalSizeField;
        
        private int totalFilesField;
        
        private ProtoZalreTraResultsTypeRuleItem[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long totalSize {
            get {
                return this.totalSizeField;
            }
            set {
                this.totalSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int totalFiles {
            get {
                return this.totalFilesField;
            }
            set {
                this.totalFilesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoZalreTraResultsTypeRuleItem[] items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraResultsTypeRule"/> class.
        /// </summary>
        public ProtoZalreTraResultsTypeRule() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraResultsTypeRule"/> class.
        /// </summary>
        /// <param name="result">Result of one rule.</param>
        public ProtoZalreTraResultsTypeRule(CCAppRuleResult result) {
            if (result == null)
                throw new ArgumentNullException("result");

            this.id = result.Id;
            this.totalSize = result.TotalSize;
            this.totalFiles = result.TotalItems;
            // The reverse mapping reads items without a null check, so an array is always sent.
            if (result.Items != null) {
                this.items = new ProtoZalreTraResultsTypeRuleItem[result.Items.Count];
                for (Int32 i = 0; i < result.Items.Count; i++)
                    this.items[i] = new ProtoZalreTraResultsTypeRuleItem(result.Items[i]);
            }
            else {
                this.items = new ProtoZalreTraResultsTypeRuleItem[0];
            }
        }
    }
}
