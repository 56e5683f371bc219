using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProtoDFSettingsTypeApplicationOptions
    {

        private ProtoDFSettingsTypeApplicationOptionsAdvanced advancedField;

        private ProtoDFSettingsTypeApplicationOptionsDefrag defragField;

        private ProtoDFSettingsTypeApplicationOptionsQuickDefrag quickDefragField;

        private ProtoDFSettingsTypeApplicationOptionsItem[] excludeField;

        private ProtoDFSettingsTypeApplicationOptionsProcessPriority processPriorityField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFSettingsTypeApplicationOptionsAdvanced advanced
        {
            get
            {
                return this.advancedField;
            }
            set
            {
                this.advancedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFSettingsTypeApplicationOptionsDefrag defrag
        {
            get
            {
                return this.defragField;
            }
            set
            {
                this.defragField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFSettingsTypeApplicationOptionsQuickDefrag quickDefrag
        {
            get
            {
                return this.quickDefragField;
            }
            set
            {
                this.quickDefragField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public ProtoDFSettingsTypeApplicationOptionsItem[] exclude
        {
            get
            {
                return this.excludeField;
            }
            set
            {
                this.excludeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFSettingsTypeApplicationOptionsProcessPriority processPriority
        {
            get
            {
                return this.processPriorityField;
            }
            set
            {
                this.processPriorityField = value;
            }
        }

        public ProtoDFSettingsTypeApplicationOptions() { }

        public ProtoDFSettingsTypeApplicationOptions(Norravo.DRANENEX.Shared.Entities.Defraggler.DFApplicationOptions options)
        {
            if (options == null) throw new ArgumentNullException("options");


            if (options.AdvancedOptions != null)
            {
                this.advanced = new ProtoDFSettingsTypeApplicationOptionsAdvanced(options.AdvancedOptions);
            }

            if (options.DefragOptions != null)
            {
                this.defrag = new ProtoDFSettingsTypeApplicationOptionsDefrag(options.DefragOptions);
            }

            if (options.ExcludeOptions != null && options.ExcludeOptions.Items != null)
            {
                this.exclude = new ProtoDFSettingsTypeApplicationOptionsItem[options.ExcludeOptions.Items.Count];
                for (int i = 0; i < options.ExcludeOptions.Items.Count; i++)
                {
                    this.exclude[i] = new ProtoDFSettingsTypeApplicationOptionsItem(options.ExcludeOptions.Items[i]);
                }
            }

            switch (options.ProcessPriority)
            {
                case Norravo.DRANENEX.Shared.Entities.Defraggler.DFProcessPriority.Normal:
                    this.processPriority = ProtoDFSettingsTypeApplicationOptionsProcessPriority.normal;
                    break;
                case Norravo.DRANENEX.Shared.Entities.Defraggler.DFProcessPriority.Background:
                    this.processPriority = ProtoDFSettingsTypeApplicationOptionsProcessPriority.background;
                    break;
            }

            if (options.QuickDefragOptions != null)
            {
                this.quickDefrag = new ProtoDFSettingsTypeApplicationOptionsQuickDefrag(options.QuickDefragOptions);
            }
        }
    }
}
