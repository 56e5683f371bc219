using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProtoZalreTraResultsTypeRegistryResults {
        
        private ProtoZalreTraResultsTypeRegistryResultsItem[] itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraResultsTypeRegistryResultsItem[] item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraResultsTypeRegistryResults"/> class.
        /// </summary>
        public ProtoZalreTraResultsTypeRegistryResults() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraResultsTypeRegistryResults"/> class.
        /// </summary>
        /// <param name="results">Registry results.</param>
        public ProtoZalreTraResultsTypeRegistryResults(CCRegistryResults results) {
            if (results == null)
                throw new ArgumentNullException("results");

            if (results.Results != null) {
                this.item = new ProtoZalreTraResultsTypeRegistryResultsItem[results.Results.Count];
                for (Int32 i = 0; i < results.Results.Count; i++)
                    this.item[i] = new ProtoZalreTraResultsTypeRegistryResultsItem(results.Results[i]);
            }
        }
    }
}
