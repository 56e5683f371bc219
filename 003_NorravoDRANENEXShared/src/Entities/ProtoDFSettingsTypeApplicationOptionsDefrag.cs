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
    public class ProtoDFSettingsTypeApplicationOptionsDefrag
    {
        private ProtoDFSettingsTypeApplicationOptionsDefragMovement movementField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFSettingsTypeApplicationOptionsDefragMovement movement
        {
            get
            {
                return this.movementField;
            }
            set
            {
                this.movementField = value;
            }
        }

        public ProtoDFSettingsTypeApplicationOptionsDefrag() { }

        public ProtoDFSettingsTypeApplicationOptionsDefrag(DFApplicationDefragOptions options)
        {
            if (options == null) throw new ArgumentNullException("options");

            if (options.MovementOptions != null)
            {
                this.movement = new ProtoDFSettingsTypeApplicationOptionsDefragMovement(options.MovementOptions);
            }
        }
    }
}
