using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtoDFSettingsType
    {
        private ProtoDFSettingsTypeApplicationOptions applicationOptionsField;

        private ProtoDFSettingsTypeDriveSchedule[] schedulerOptionsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProtoDFSettingsTypeApplicationOptions applicationOptions
        {
            get
            {
                return this.applicationOptionsField;
            }
            set
            {
                this.applicationOptionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("driveSchedule", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public ProtoDFSettingsTypeDriveSchedule[] schedulerOptions
        {
            get
            {
                return this.schedulerOptionsField;
            }
            set
            {
                this.schedulerOptionsField = value;
            }
        }

        public ProtoDFSettingsType() { }

        public ProtoDFSettingsType(Norravo.DRANENEX.Shared.Entities.Defraggler.DFSettings settings)
        {
            if (settings == null) throw new ArgumentNullException("settings");

            if (settings.ApplicationOptions != null)
            {
                this.applicationOptions = new ProtoDFSettingsTypeApplicationOptions(settings.ApplicationOptions);
            }

            if (settings.SchedulerOptions != null && settings.SchedulerOptions.Schedules != null)
            {
                this.schedulerOptions =
                    new ProtoDFSettingsTypeDriveSchedule[settings.SchedulerOptions.Schedules.Count];

                int i = 0;
                foreach (var item in settings.SchedulerOptions.Schedules)
                {
                    this.schedulerOptions[i++] = new ProtoDFSettingsTypeDriveSchedule
                                                     {
                                                         driveGuid = item.Key,
                                                         schedule = new ProtoSettingsScheduleType(item.Value)
                                                     };
                }
            }
        }

        public ProtoDFSettingsType(Norravo.DRANENEX.Shared.Entities.Defraggler.DFProcessPriority priority)
        {
            this.applicationOptions = new ProtoDFSettingsTypeApplicationOptions();
            switch (priority)
            {
                case Norravo.DRANENEX.Shared.Entities.Defraggler.DFProcessPriority.Normal:
                    this.applicationOptions.processPriority = ProtoDFSettingsTypeApplicationOptionsProcessPriority.normal;
                    break;
                case Norravo.DRANENEX.Shared.Entities.Defraggler.DFProcessPriority.Background:
                    this.applicationOptions.processPriority = ProtoDFSettingsTypeApplicationOptionsProcessPriority.background;
                    break;
            }
        }
    }
}
