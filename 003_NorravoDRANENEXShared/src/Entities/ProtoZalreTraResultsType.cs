using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoZalreTraResultsType {
        
        private float timeTakenField;
        
        private bool timeTakenFieldSpecified;
        
        private bool wasCleanBlockedField;
        
        private bool wasCleanBlockedFieldSpecified;
        
        private ProtoZalreTraResultsTypeRule[] appResultsField;
        
        private ProtoZalreTraResultsTypeRegistryResults registryResultsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float timeTaken {
            get {
                return this.timeTakenField;
            }
            set {
                this.timeTakenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeTakenSpecified {
            get {
                return this.timeTakenFieldSpecified;
            }
            set {
                this.timeTakenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool wasCleanBlocked {
            get {
                return this.wasCleanBlockedField;
            }
            set {
                this.wasCleanBlockedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wasCleanBlockedSpecified {
            get {
                return this.wasCleanBlockedFieldSpecified;
            }
            set {
                this.wasCleanBlockedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("rule", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProtoZalreTraResultsTypeRule[] appResults {
            get {
                return this.appResultsField;
            }
            set {
                this.appResultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoZalreTraResultsTypeRegistryResults registryResults {
            get {
                return this.registryResultsField;
            }
            set {
                this.registryResultsField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraResultsType"/> class.
        /// </summary>
        public ProtoZalreTraResultsType() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtoZalreTraResultsType"/> class.
        /// </summary>
        /// <param name="results">Results.</param>
        public ProtoZalreTraResultsType(CCResults results) {
            if (results == null)
                throw new ArgumentNullException("results");

            this.timeTaken = results.TimeTaken;
            this.timeTakenSpecified = true;
            if (results.WasCleanBlocked.HasValue) {
                this.wasCleanBlocked = results.WasCleanBlocked.Value;
                this.wasCleanBlockedSpecified = true;
            }
            if (results.AppResults != null) {
                if (results.AppResults.Results != null) {
                    this.appResults = new ProtoZalreTraResultsTypeRule[results.AppResults.Results.Count];
                    for (Int32 i = 0; i < results.AppResults.Results.Count; i++)
                        this.appResults[i] = new ProtoZalreTraResultsTypeRule(results.AppResults.Results[i]);
                }
                else {
                    this.appResults = new ProtoZalreTraResultsTypeRule[0];
                }
            }
            if (results.RegistryResults != null)
                this.registryResults = new ProtoZalreTraResultsTypeRegistryResults(results.RegistryResults);
        }
    }
}
