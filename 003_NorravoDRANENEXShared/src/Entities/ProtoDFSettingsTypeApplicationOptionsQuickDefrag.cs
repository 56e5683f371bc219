using System;
using Norravo.DRANENEX.Shared.Entities.Defraggler;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProtoDFSettingsTypeApplicationOptionsQuickDefrag
    {
        private ProtoRulesModeType modeField;
        private bool withFragmentsSmallerThanEnabledField;
        private bool withFragmentsSmallerThanEnabledFieldSpecified;
        private int withFragmentsSmallerThanField;
        private bool withFragmentsSmallerThanFieldSpecified;
        private bool withMoreFragmentsThanEnabledField;
        private bool withMoreFragmentsThanEnabledFieldSpecified;
        private int withMoreFragmentsThanField;
        private bool withMoreFragmentsThanFieldSpecified;
        private bool largerThanEnabledField;
        private bool largerThanEnabledFieldSpecified;
        private int largerThanField;
        private bool largerThanFieldSpecified;
        private bool smallerThanEnabledField;
        private bool smallerThanEnabledFieldSpecified;
        private int smallerThanField;
        private bool smallerThanFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoRulesModeType mode
        {
            get
            {
                return this.modeField;
            }
            set
            {
                this.modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool withFragmentsSmallerThanEnabled
        {
            get
            {
                return this.withFragmentsSmallerThanEnabledField;
            }
            set
            {
                this.withFragmentsSmallerThanEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool withFragmentsSmallerThanEnabledSpecified
        {
            get
            {
                return this.withFragmentsSmallerThanEnabledFieldSpecified;
            }
            set
            {
                this.withFragmentsSmallerThanEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int withFragmentsSmallerThan
        {
            get
            {
                return this.withFragmentsSmallerThanField;
            }
            set
            {
                this.withFragmentsSmallerThanField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool withFragmentsSmallerThanSpecified
        {
            get
            {
                return this.withFragmentsSmallerThanFieldSpecified;
            }
            set
            {
                this.withFragmentsSmallerThanFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool withMoreFragmentsThanEnabled
        {
            get
            {
                return this.withMoreFragmentsThanEnabledField;
            }
            set
            {
                this.withMoreFragmentsThanEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool withMoreFragmentsThanEnabledSpecified
        {
            get
            {
                return this.withMoreFragmentsThanEnabledFieldSpecified;
            }
            set
            {
                this.withMoreFragmentsThanEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int withMoreFragmentsThan
        {
            get
            {
                return this.withMoreFragmentsThanField;
            }
            set
            {
                this.withMoreFragmentsThanField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool withMoreFragmentsThanSpecified
        {
            get
            {
                return this.withMoreFragmentsThanFieldSpecified;
            }
            set
            {
                this.withMoreFragmentsThanFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool largerThanEnabled
        {
            get
            {
                return this.largerThanEnabledField;
            }
            set
            {
                this.largerThanEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largerThanEnabledSpecified
        {
            get
            {
                return this.largerThanEnabledFieldSpecified;
            }
            set
            {
                this.largerThanEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int largerThan
        {
            get
            {
                return this.largerThanField;
            }
            set
            {
                this.largerThanField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largerThanSpecified
        {
            get
            {
                return this.largerThanFieldSpecified;
            }
            set
            {
                this.largerThanFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool smallerThanEnabled
        {
            get
            {
                return this.smallerThanEnabledField;
            }
            set
            {
                this.smallerThanEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool smallerThanEnabledSpecified
        {
            get
            {
                return this.smallerThanEnabledFieldSpecified;
            }
            set
            {
                this.smallerThanEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int smallerThan
        {
            get
            {
                return this.smallerThanField;
            }
            set
            {
                this.smallerThanField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool smallerThanSpecified
        {
            get
            {
                return this.smallerThanFieldSpecified;
            }
            set
            {
                this.smallerThanFieldSpecified = value;
            }
        }

        public ProtoDFSettingsTypeApplicationOptionsQuickDefrag() { }

        public ProtoDFSettingsTypeApplicationOptionsQuickDefrag(DFQuickDefragOptions options)
        {
            if (options == null) throw new ArgumentNullException("options");

            switch (options.Mode)
            {
                case RulesMode.Default:
                    this.mode = ProtoRulesModeType.Default;
                    break;
                case RulesMode.Custom:
                    this.mode = ProtoRulesModeType.Custom;
                    break;
            }
            this.largerThanEnabled = options.LargerThanEnabled;
            this.largerThanEnabledSpecified = true;
            this.largerThan = options.LargerThan;
            this.largerThanSpecified = true;
            this.smallerThanEnabled = options.SmallerThanEnabled;
            this.smallerThanEnabledSpecified = true;
            this.smallerThan = options.SmallerThan;
            this.smallerThanSpecified = true;
            this.withFragmentsSmallerThanEnabled = options.WithFragmentsSmallerThanEnabled;
            this.withFragmentsSmallerThanEnabledSpecified = true;
            this.withFragmentsSmallerThan = options.WithFragmentsSmallerThan;
            this.withFragmentsSmallerThanSpecified = true;
            this.withMoreFragmentsThanEnabled = options.WithFragmentsMoreThanEnabled;
            this.withMoreFragmentsThanEnabledSpecified = true;
            this.withMoreFragmentsThan = options.WithFragmentsMoreThan;
            this.withMoreFragmentsThanSpecified = true;
        }
    }
}
